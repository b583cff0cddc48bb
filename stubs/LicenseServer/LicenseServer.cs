// Stand-in for the licence server (www/aservice.erdtool.example): answers every activation and check as for an unknown licence.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace LicenseServer
{
    public static class Server
    {
        // Run: mono LicenseServer.exe [port]; point the program at it with http_proxy=http://127.0.0.1:port
        public static void Main(string[] args)
        {
            TcpListener listener = Start(args.Length > 0 ? int.Parse(args[0]) : 8089);
            Console.WriteLine("Licence server stand-in on " + listener.LocalEndpoint);
            Thread.Sleep(Timeout.Infinite);
        }

        public static TcpListener Start(int port)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Thread loop = new Thread(() =>
            {
                try
                {
                    while (true)
                        Answer(listener.AcceptTcpClient());
                }
                catch (SocketException) { }
                catch (ObjectDisposedException) { }
            });
            loop.IsBackground = true;
            loop.Start();
            return listener;
        }

        // The request target is absolute when it comes through a proxy, so it is matched by its path words.
        private static void Answer(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                string[] request = (reader.ReadLine() ?? string.Empty).Split(' ');
                while (!string.IsNullOrEmpty(reader.ReadLine())) { }
                string method = request[0];
                string target = request.Length > 1 ? request[1].ToLowerInvariant() : string.Empty;

                string body = "InvalidLicense";
                if (target.Contains("menustatuscontroller"))
                    body = "{\"ENC74\":\"\"}";
                else if (target.Contains("webtoken"))
                    body = "{\"uuid\":\"\"}";
                string status = method == "GET" ? "200 OK" : "404 Not Found";

                Console.WriteLine(method + " " + target + " -> " + status + " " + body);
                byte[] data = Encoding.UTF8.GetBytes(body);
                byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + data.Length + "\r\nConnection: close\r\n\r\n");
                stream.Write(head, 0, head.Length);
                if (method != "HEAD")
                    stream.Write(data, 0, data.Length);
            }
        }
    }
}
