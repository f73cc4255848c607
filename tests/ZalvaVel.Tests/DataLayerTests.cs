/*
 * Checks the shared transport under BaseWcfDataLoader: how a catalogue call is addressed and
 * packed, what each loader returns when the server refuses or cannot be reached, and how
 * DepressString treats packed and plain text.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.Tests
{
    [Collection("EpcServer")]
    public class DataLayerTests
    {
        private static Server Start() => TestServer.Start("token-7");

        [Fact]
        public void Catalogue_call_sends_token_and_body_and_unpacks_the_reply()
        {
            using (var server = Start())
            {
                // The request goes to /api/v1/ plus the lower-case function name and carries the
                // token. Its body wraps version and para under data beside authId, and the reply
                // is unpacked into models.
                var list = BaseWcfDataLoader.Instance.GetHorNameExplainList("80000001", new CusCondition { version = "v9", para = "\"detailid\":\"7\"" });

                Assert.Equal(new[] { "A01", "A02" }, list.Select(m => m.code));
                Assert.Equal("前刹车片", list[0].name);
                Assert.Equal("配套", list[0].memo3);
                // Assert.Single also checks that the loader made exactly one request.
                var request = Assert.Single(server.Requests);
                Assert.Equal("/api/v1/gethornameexplainlistcompress", request.Path);
                Assert.Equal("token-7", request.Token);
                var body = JObject.Parse(request.Body);
                Assert.Equal("80000001", (string)body["authId"]);
                Assert.Equal("v9", (string)body["data"]["version"]);
                Assert.Equal("\"detailid\":\"7\"", (string)body["data"]["para"]);
            }
        }

        [Fact]
        public void Failure_status_and_absent_server_give_the_loaders_fallback()
        {
            using (Start())
            {
                Assert.Null(BaseWcfDataLoader.Instance.GetAuthList());
                Assert.False(BaseWcfDataLoader.Instance.DeletePartsSaleCart(3));
            }

            // Nothing listens at a free port, so the calls fail: the list loader gives null, while
            // QueryPublishPartCount gives an object whose TotalCount is 0.
            BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();
            Assert.Null(BaseWcfDataLoader.Instance.GetHorNameExplainList("80000001", new CusCondition()));
            Assert.Equal(0, BaseWcfDataLoader.Instance.QueryPublishPartCount(new PublishPartQueryCondition()).TotalCount);
        }

        [Fact]
        public void Licence_server_refusal_gives_no_address_and_no_sms()
        {
            using (var server = Start())
            {
                Assert.Null(BaseWcfDataLoader.Instance.GetServerAddress("C1", "P1", "A1"));
                Assert.False(BaseWcfDataLoader.Instance.SendMSM("C1", "P1", "A1", "op", 1, 60));

                // Licence calls use the /LicenseServer.svc paths, and the 1 passed to SendMSM is
                // sent as flg.
                Assert.Equal(new[] { "/LicenseServer.svc/StoreStatusCheck", "/LicenseServer.svc/SendSMSVerificationCode" }, server.Requests.Select(r => r.Path));
                Assert.Equal(1, (int)JObject.Parse(server.Requests[1].Body)["flg"]);
            }
        }

        [Fact]
        public void DepressString_unpacks_packed_text_and_keeps_plain_text()
        {
            Assert.Equal("[{\"name\":\"宝马\"}]", BaseWcfDataLoader.Instance.DepressString(ZipHelper.StrZip("[{\"name\":\"宝马\"}]")));
            // Text that is not packed comes back unchanged instead of failing.
            Assert.Equal("BMW", BaseWcfDataLoader.Instance.DepressString("BMW"));
            Assert.Equal("TEST", BaseWcfDataLoader.Instance.DepressString("TEST"));
        }
    }
}
