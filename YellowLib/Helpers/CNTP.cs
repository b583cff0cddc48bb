// Network time (SNTP). A short wait; when the server can't be reached the local time is returned.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace App.Images
{
    public static class CNTP
    {
        const string Server = "pool.ntp.org";
        const int TimeoutMs = 1500;

        public static DateTime GetNetTime()
        {
            try
            {
                Task<DateTime> query = Task.Run(() => Query());
                // Wait returns false once 1500 ms pass. A failure inside Query, such as no IPv4
                // address or a DNS or socket error, shows up here as an exception. Both cases fall
                // back to the local clock, which, like the network result, is local time.
                if (query.Wait(TimeoutMs)) return query.Result;
            }
            catch (Exception) { }
            return DateTime.Now;
        }

        private static DateTime Query()
        {
            byte[] data = new byte[48];
            data[0] = 0x1B;
            IPAddress address = Dns.GetHostAddresses(Server).First(a => a.AddressFamily == AddressFamily.InterNetwork);
            using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.SendTimeout = socket.ReceiveTimeout = TimeoutMs;
                socket.Connect(new IPEndPoint(address, 123));
                socket.Send(data);
                socket.Receive(data);
            }
            // Bytes 40 to 47 are read big-endian as whole seconds and a 32-bit fraction. A
            // fraction of 0x80000000 adds 2147483648 × 1000 / 2^32 = 500 ms.
            ulong seconds = (ulong)data[40] << 24 | (ulong)data[41] << 16 | (ulong)data[42] << 8 | data[43];
            ulong fraction = (ulong)data[44] << 24 | (ulong)data[45] << 16 | (ulong)data[46] << 8 | data[47];
            double ms = seconds * 1000.0 + fraction * 1000.0 / 0x100000000L;
            return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(ms).ToLocalTime();
        }
    }
}
