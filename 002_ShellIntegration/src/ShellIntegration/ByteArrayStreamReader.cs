using System.IO;

namespace ShellIntegration
{
    /// <summary>Reads a stream to its end; the length is only the first buffer size.</summary>
    static class ByteArrayStreamReader
    {
        public static byte[] ReadFullStream(int length, Stream stream)
        {
            using (MemoryStream result = new MemoryStream())
            {
                byte[] buffer = new byte[length > 0 ? length : 4096];
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                    result.Write(buffer, 0, read);
                return result.ToArray();
            }
        }
    }
}
