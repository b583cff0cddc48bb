// Network helpers: a plain GET with a result, the local IP and MAC address, and a web client with a timeout.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;

namespace YellowLib
{
    public class CResult
    {
        public bool result { get; set; }
        public string Message { get; set; }
    }

    public static class CSEND
    {
        public static CResult SEND(string url)
        {
            try
            {
                WebRequest request = WebRequest.Create(url);
                request.Timeout = 5000;
                using (WebResponse response = request.GetResponse())
                using (var reader = new StreamReader(response.GetResponseStream()))
                    return new CResult { result = true, Message = reader.ReadToEnd() };
            }
            catch (Exception ex)
            {
                return new CResult { result = false, Message = ex.Message };
            }
        }

        public static IPAddress GetRealIpAddress()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .SelectMany(n => n.GetIPProperties().UnicastAddresses)
                .Select(a => a.Address)
                .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork) ?? IPAddress.Loopback;
        }

        public static string GetMacAddress(string ipAddress)
        {
            NetworkInterface nic = NetworkInterface.GetAllNetworkInterfaces()
                .FirstOrDefault(n => n.GetIPProperties().UnicastAddresses.Any(a => a.Address.ToString() == ipAddress));
            return nic == null ? string.Empty : nic.GetPhysicalAddress().ToString();
        }
    }

    public class YellowWebClient : WebClient
    {
        public YellowWebClient()
        {
            Encoding = Encoding.UTF8;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            if (request != null) request.Timeout = 10000;
            return request;
        }
    }
}
