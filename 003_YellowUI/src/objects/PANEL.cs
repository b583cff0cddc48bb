/*
 * Holds static string values in _KEY and _IV pairs for each stored field, two-entry lists of
 * '|'-joined strings, a delimiter, and a helper that turns a hex string into bytes. Every field is
 * public, static and writable, so an assignment anywhere changes it for the whole process.
 */
using System;
using System.Linq;

namespace YellowUI.objects
{
    public class PANEL
    {
        /// <summary>
        /// Both entries in each array share the text before '|' and differ only after it.
        /// </summary>
        public static string[] KEYS = { @"Software\SpeedERD|89b7778b76a6f78eca7617cd5524c45b", @"Software\SpeedERD|4ce258e24f44f4505128905f5b5a9fa4" };
        public static string[] DKEYS = { @"Software\SpeedERD|73930b31a77a12e4a6a22ad8093605cc", @"Software\SpeedERD|e27b3aa78b9f57a276c8de49765c428e" };
        /// <summary>
        /// ToLower runs once during type initialization, and these four fields hold equal strings.
        /// </summary>
        public static string ISOK_KEY = "isok".ToLower();
        public static string ISOK_IV = "isok".ToLower();
        public static string MACAddress_KEY = "isok".ToLower();
        public static string MACAddress_IV = "isok".ToLower();
        public static string EMail_KEY = "chs1b77232c58828f1e";
        public static string EMail_IV = "chsd8a2284493e923f1";
        public static string TrialStart_KEY = "chs8360373dc0e2c12b";
        public static string TrialStart_IV = "chs5907aadaad5fa4d2";
        public static string TrialEnd_KEY = "chse19fb3087ab5f054";
        public static string TrialEnd_IV = "chs697b1e94247e1a34";
        /// <summary>
        /// The ProductType, ActivateCode, ActivateDate and ActivateVersion pairs repeat the
        /// TrialEnd values, but each is a separate field, so changing one leaves the others as they
        /// are.
        /// </summary>
        public static string ProductType_KEY = "chse19fb3087ab5f054";
        public static string ProductType_IV = "chs697b1e94247e1a34";
        public static string ActivateCode_KEY = "chse19fb3087ab5f054";
        public static string ActivateCode_IV = "chs697b1e94247e1a34";
        public static string ActivateDate_KEY = "chse19fb3087ab5f054";
        public static string ActivateDate_IV = "chs697b1e94247e1a34";
        public static string ActivateVersion_KEY = "chse19fb3087ab5f054";
        public static string ActivateVersion_IV = "chs697b1e94247e1a34";
        public static string Message_KEY = "chsa0cd0dc39b8fb61d";
        public static string Message_IV = "chsa0cd0dc39b8fb61d";
        public static string DSKEY = "chs697b1e94247e1a34";
        public static string DSIV = "chsd8a2284493e923f1";
        public static string div = "Δ";

        public static byte[] StringToByteArray(string hex)
        {
            // Takes each even index and parses the two characters there as base 16, so "0aFF"
            // gives {10, 255}. Empty input gives an empty array. An odd length makes the last
            // Substring throw, and non-hex characters make Convert.ToByte throw FormatException.
            return Enumerable.Range(0, hex.Length)
                 .Where(x => x % 2 == 0)
                 .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                 .ToArray();
        }
    }
}
