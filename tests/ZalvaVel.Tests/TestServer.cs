using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using EpcServer;
using Newtonsoft.Json.Linq;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// Starts the stand-in server for a test and points the program's server settings at it, as
    /// login does.
    /// </summary>
    internal static class TestServer
    {
        public static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        /// <summary>Serves Data/EpcServer/{folder}.</summary>
        public static Server Start(string token, string folder = "")
        {
            var server = new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "EpcServer", folder), FreePort());
            BaseHttpUtils.Instance.SvAddress = server.Address;
            BaseHttpUtils.Instance.LicServAddress = server.Address;
            BaseHttpUtils.Instance.Token = token;
            return server;
        }

        /// <summary>The body of the last catalogue call to fn.</summary>
        public static JObject Body(Server server, string fn)
        {
            return JObject.Parse(server.Requests.Last(r => r.Path == "/api/v1/" + fn).Body);
        }
    }
}
