// AES (CBC, PKCS7) for the program's own files: raw key/IV byte arrays, or Base64 text keyed by a password and salt.
using System;
using System.Security.Cryptography;
using System.Text;

namespace YellowLib
{
    public static class CAES
    {
        /// <summary>
        /// The Base64 methods use this password when the caller passes none. They always use
        /// DefaultSalt as the salt.
        /// </summary>
        private const string DefaultPassword = "YellowLib.CAES";
        private const string DefaultSalt = "YellowLib.CAES.Salt";

        public static byte[] EncryptStringToBytes(string plainText, byte[] key, byte[] iv)
        {
            // Aes.Create gives CBC with PKCS7 padding by default, so the output is the UTF-8
            // length rounded up to the next multiple of 16: 5 bytes give 16 and 16 bytes give 32.
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateEncryptor(Fit(key, 16, 24, 32), Fit(iv, 16)))
            {
                byte[] data = Encoding.UTF8.GetBytes(plainText);
                return t.TransformFinalBlock(data, 0, data.Length);
            }
        }

        public static string DecryptStringFromBytes(byte[] cipherText, byte[] key, byte[] iv)
        {
            // Decryption needs the same key and IV, after Fit, that encryption used. A wrong key
            // usually fails with a CryptographicException on the padding.
            using (Aes aes = Aes.Create())
            using (ICryptoTransform t = aes.CreateDecryptor(Fit(key, 16, 24, 32), Fit(iv, 16)))
                return Encoding.UTF8.GetString(t.TransformFinalBlock(cipherText, 0, cipherText.Length));
        }

        // Keys and IVs of other lengths (the licence keys) are cut or zero-padded to an AES size.
        private static byte[] Fit(byte[] bytes, params int[] sizes)
        {
            // When the length already matches one of the sizes, the same array comes back, not a
            // copy. Otherwise the last size is used: a 20-byte key becomes 32 bytes with 12
            // trailing zeros, a 40-byte key keeps its first 32, and a 10-byte IV gets 6 zeros.
            foreach (int n in sizes)
                if (bytes.Length == n) return bytes;
            byte[] fitted = new byte[sizes[sizes.Length - 1]];
            Array.Copy(bytes, fitted, Math.Min(bytes.Length, fitted.Length));
            return fitted;
        }

        /// <summary>
        /// Passes a null IV, so DeriveKey also derives the IV from the password.
        /// </summary>
        public static string encryptFromStringToBse64(string plainText, string password = DefaultPassword)
            => CAES2.encryptFromStringToBse64(password, DefaultSalt, plainText, null);

        public static string decryptFromBase64ToString(string cipherText, string password = DefaultPassword)
            => CAES2.decryptFromBase64ToString(password, DefaultSalt, cipherText, null);
    }

    public static class CAES2
    {
        public static string encryptFromStringToBse64(string password, string salt, string plainText, byte[] iv)
        {
            byte[] key = DeriveKey(password, salt, ref iv);
            return Convert.ToBase64String(CAES.EncryptStringToBytes(plainText, key, iv));
        }

        public static string decryptFromBase64ToString(string password, string salt, string cipherText, byte[] iv)
        {
            byte[] key = DeriveKey(password, salt, ref iv);
            return CAES.DecryptStringFromBytes(Convert.FromBase64String(cipherText), key, iv);
        }

        private static byte[] DeriveKey(string password, string salt, ref byte[] iv)
        {
            byte[] saltBytes;
            // The salt text is hashed to 32 bytes with SHA-256 before PBKDF2 runs. A null password
            // or salt counts as empty.
            using (SHA256 sha = SHA256.Create()) saltBytes = sha.ComputeHash(Encoding.UTF8.GetBytes(salt ?? string.Empty));
            using (var kdf = new Rfc2898DeriveBytes(password ?? string.Empty, saltBytes, 10000))
            {
                // Key and IV come from one PBKDF2 stream in this order, so swapping the two calls
                // would change both values. A caller's IV replaces only the derived IV, and the
                // key is the same either way.
                byte[] key = kdf.GetBytes(32);
                byte[] derivedIv = kdf.GetBytes(16);
                iv = iv ?? derivedIv;
                return key;
            }
        }
    }
}
