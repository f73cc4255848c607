// Stand-in for the two servers the client talks to: the catalogue server ("EPC single server",
// POST {SvAddress}/api/v1/{fn}) and the licence server ({LicServAddress}/LicenseServer.svc/{fn}).
// Catalogue calls are answered from <data folder>/{fn}.json, or with 404 when there is no such
// file; the pay-state calls answer "unpaid" unless a test has set one (SetPayState); every licence call
// is refused (403). Each request is recorded (path, token, body) for the tests to check. Run as a
// program (EpcServer.exe <data folder> <port>) it serves on 127.0.0.1:<port> until it is stopped.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace EpcServer
{
    public class EpcRequest
    {
        public string Path { get; set; }

        public string Token { get; set; }

        public string Body { get; set; }
    }

    public class Server : IDisposable
    {
        /// <summary>
        /// 未付款 (ZalvaVel.Epc.Models.Enum.PayStateEnum.DIC009001)
        /// </summary>
        public const string UnpaidState = "DIC009001";

        private readonly HttpListener listener = new HttpListener();
        private readonly string dataFolder;
        private readonly Dictionary<string, string> payStates = new Dictionary<string, string>();
        private readonly List<EpcRequest> requests = new List<EpcRequest>();

        public static void Main(string[] args)
        {
            using (var server = new Server(args[0], int.Parse(args[1])))
            {
                Console.WriteLine(server.Address);
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public Server(string dataFolder, int port)
        {
            this.dataFolder = dataFolder;
            Address = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Both BaseHttpUtils.SvAddress and LicServAddress point here.
        /// </summary>
        public string Address { get; }

        public List<EpcRequest> Requests
        {
            get { lock (requests) { return new List<EpcRequest>(requests); } }
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                string body;
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                string path = context.Request.Url.AbsolutePath;
                lock (requests)
                {
                    requests.Add(new EpcRequest { Path = path, Token = context.Request.Headers["Token"], Body = body });
                }
                Answer(context.Response, path, body);
            }
        }

        private void Answer(HttpListenerResponse response, string path, string body)
        {
            string reply = null;
            response.StatusCode = 404;
            if (path.StartsWith("/LicenseServer.svc/", StringComparison.OrdinalIgnoreCase))
            {
                response.StatusCode = 403;
            }
            else if (path.StartsWith("/api/v1/", StringComparison.OrdinalIgnoreCase))
            {
                string fn = path.Substring("/api/v1/".Length);
                reply = PayState(fn, body);
                string file = Path.Combine(dataFolder, fn + ".json");
                if (reply == null && File.Exists(file))
                {
                    reply = File.ReadAllText(file, Encoding.UTF8);
                }
                if (reply != null)
                {
                    response.StatusCode = 200;
                }
            }
            byte[] data = Encoding.UTF8.GetBytes(reply ?? string.Empty);
            response.ContentType = "application/json; charset=utf-8";
            response.ContentLength64 = data.Length;
            response.OutputStream.Write(data, 0, data.Length);
            response.Close();
        }

        /// <summary>
        /// getpaystate/querypayorderstatus read the state of a pay number (unpaid until a test sets
        /// one); other functions give null.
        /// </summary>
        private string PayState(string fn, string body)
        {
            JObject args = string.IsNullOrEmpty(body) ? new JObject() : JObject.Parse(body);
            lock (payStates)
            {
                switch (fn.ToLowerInvariant())
                {
                    case "getpaystate":
                        return Ok(State((string)args["payNo"], UnpaidState));
                    case "querypayorderstatus":
                        string payNo = (string)args["condition"]?["PayNo"];
                        // "-1": 未支付
                        return Ok(new { PayNo = payNo, Status = State(payNo, "-1") });
                }
            }
            return null;
        }

        /// <summary>Only a test sets a pay number's state; no call over the network can.</summary>
        public void SetPayState(string payNo, string state)
        {
            lock (payStates)
                payStates[payNo] = state;
        }

        private string State(string payNo, string unpaid)
        {
            string state;
            return payNo != null && payStates.TryGetValue(payNo, out state) ? state : unpaid;
        }

        private static string Ok(object content)
        {
            return JsonConvert.SerializeObject(new { Status = "1", Message = "", Content = content });
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
