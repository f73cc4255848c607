/*
 * Tests the SelviRio and CytaRex loaders against a local catalogue server. Each test starts a
 * server on a free loopback port with token "token-5", calls a loader singleton, then checks both
 * the parsed result and the JSON body the server recorded. The xUnit collection keeps these tests
 * from running in parallel with others in it, which matters because Start rewrites the global
 * BaseHttpUtils settings. The last test instead holds a raw TcpListener to see where the CytaRex
 * proxy connects.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.WCFProxy.CytaRex;
using ZalvaVel.WCFProxy.SelviRio;
using CytaRexLoader = ZalvaVel.CytaRex.WCFProxy.WcfDataLoader;
using SelviRioLoader = ZalvaVel.SelviRio.WCFProxy.WcfDataLoader;
using CytaRexProxy = ZalvaVel.CytaRex.WCFProxy.WcfProxy;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// The SelviRio (001) and CytaRex (015) loaders against the stand-in catalogue server.
    /// </summary>
    [Collection("EpcServer")]
    public class WcfProxyTests
    {
        /// <summary>
        /// Runs once, before any test in this class, so the module assemblies can be found under
        /// the base directory's Modules folder.
        /// </summary>
        static WcfProxyTests()
        {
            // The two module assemblies are loaded from Modules\, as in the program.
            AppDomain.CurrentDomain.AppendPrivatePath("Modules");
        }

        /// <summary>
        /// Starts the stand-in on Data/EpcServer/{folder} and points the server settings at it.
        /// </summary>
        private static Server Start(string folder = "") => TestServer.Start("token-5", folder);

        /// <summary>
        /// Unlike TestServer.Body, which takes the last matching request, this demands exactly one
        /// call to fn. A loader that sends twice or not at all fails here. It also checks that the
        /// token set by Start reached the server.
        /// </summary>
        private static JObject Body(Server server, string fn)
        {
            var request = Assert.Single(server.Requests, r => r.Path == "/api/v1/" + fn);
            Assert.Equal("token-5", request.Token);
            return JObject.Parse(request.Body);
        }

        [Fact]
        public void Catalogue_sends_maker_and_condition_and_reads_the_series()
        {
            using (var server = Start())
            {
                // para is a raw JSON fragment held as a string; the body check below expects it
                // passed through verbatim, not parsed.
                var list = SelviRioLoader.Instance.GetDALDARACatalog("M07", new DALDARACusCondition { version = "v3", para = "\"fac_number\":\"F01\"" });

                Assert.Equal(new[] { "F30", "G20" }, list.Select(s => s.series_number));
                Assert.Equal("3系", list[0].series_aliase);
                Assert.Equal("2019", list[0].model_endyear);
                var body = Body(server, "getapccatalogbycompress");
                Assert.Equal("M07", (string)body["manufacturerId"]);
                Assert.Equal("v3", (string)body["data"]["version"]);
                Assert.Equal("\"fac_number\":\"F01\"", (string)body["data"]["para"]);
            }
        }

        [Fact]
        public void Vin_decode_sends_the_captcha_answer_and_1040_gives_one_empty_row()
        {
            var condition = new DALDARACusCondition { version = "v3", para = "", vin = "WBA8E9C50GK000001" };
            using (var server = Start())
            {
                // The captcha Id comes from the server and must come back unchanged in the decode
                // request body as CaptchaId.
                var captcha = SelviRioLoader.Instance.GetCaptcha();
                var rows = SelviRioLoader.Instance.GetGetDALDARAVinDescListCompress("M07", condition, captcha.Id, "7K3F");

                Assert.Equal("N20B20", Assert.Single(rows).keyvalue);
                Assert.Equal("发动机", rows[0].keyname);
                var body = Body(server, "getapcvindesclistcompress");
                Assert.Equal("cap-42", (string)body["CaptchaId"]);
                Assert.Equal("7K3F", (string)body["CaptchaCode"]);
                Assert.Equal("WBA8E9C50GK000001", (string)body["data"]["vin"]);
            }
            // A second server, on the 1040 folder, points the settings at a new port after the
            // first server's block ends.
            using (Start("1040"))
            {
                var row = Assert.Single(SelviRioLoader.Instance.GetGetDALDARAVinDescListCompress("M07", condition, "cap-42", "0000"));
                // A single row whose keyid is null is expected here, rather than an empty list or
                // an exception.
                Assert.Null(row.keyid);
            }
        }

        [Fact]
        public void Part_spec_is_unpacked_text()
        {
            using (var server = Start())
            {
                // The part spec comes back as one plain string, not as a list of objects.
                Assert.Equal("11127588412|11127588413", SelviRioLoader.Instance.GetDALDARAPartSpec("M07", new DALDARACusCondition { version = "v3", para = "\"id\":\"9\"" }));
                Assert.Equal("\"id\":\"9\"", (string)Body(server, "getapcpartspec")["data"]["para"]);
            }
        }

        [Fact]
        public void CytaRex_brand_list_sends_auth_and_condition_and_reads_the_brands()
        {
            using (var server = Start())
            {
                var brand = Assert.Single(CytaRexLoader.Instance.GetHorBrandList("80000002", new HorCusCondition { version = "v4", para = "\"fac_type\":\"1\"" }));

                Assert.Equal("B01", brand.brand_number);
                Assert.Equal("宝马", brand.brand_name_cn);
                var body = Body(server, "gethorbrandlist");
                // The CytaRex calls send the first argument as authId, where SelviRio sends
                // manufacturerId.
                Assert.Equal("80000002", (string)body["authId"]);
                Assert.Equal("v4", (string)body["data"]["version"]);
                Assert.Equal("\"fac_type\":\"1\"", (string)body["data"]["para"]);
            }
        }

        [Fact]
        public async Task A_CytaRex_service_call_goes_to_the_address_given_to_Invoke()
        {
            // Port 0 lets the system pick a free port. The listener stays open so that no other
            // process can take that port during the test.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                var address = new EndpointAddress("net.tcp://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/cytaRexService");
                // The channel is made for the contract, so its Begin operations each need an End.
                var call = Task.Run(() => { Exception ex = null; return CytaRexProxy.Invoke<ICytaRexContract, HorFactureBrandExtend[]>(c => c.GetHorFactureBrand("80000002", new HorCusCondition()), ref ex, false, address); });
                var accepted = listener.AcceptTcpClientAsync();
                // WhenAny returns whichever task finishes first. The test passes only if the
                // connection is accepted before the call ends or the 10-second delay runs out.
                Assert.Same(accepted, await Task.WhenAny(accepted, call, Task.Delay(10000)));
                (await accepted).Close();
            }
            finally
            {
                // The listener is stopped even when an assertion fails, so the port is released;
                // the call task is not awaited.
                listener.Stop();
            }
        }
    }
}
