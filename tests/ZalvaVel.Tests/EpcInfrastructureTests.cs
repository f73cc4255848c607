/*
 * Checks loaders of the Epc infrastructure module against a local test server: VIN decoding,
 * cached image unpacking, real-photo paths, car bean rules, the ad sale and payment chain, and
 * system parameters. Each test reads recorded requests through Body, which needs exactly one
 * request per function, and checks the parsed models. The ad sale test chains its calls, so the
 * sale and pay numbers from the first reply feed the calls after it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using EpcServer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.Epc.Infrastructure.Vin;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 009 ZalvaVel.Epc.Infrastructure: the loaders its screens call, against the stand-in server.
    /// </summary>
    [Collection("EpcServer")]
    public class EpcInfrastructureTests
    {
        /// <summary>
        /// Runs once, before the first test of the class, so the probing path is set before module
        /// types are needed.
        /// </summary>
        static EpcInfrastructureTests()
        {
            // 009 and 001 are module assemblies and are loaded from Modules\, as in the program.
            AppDomain.CurrentDomain.AppendPrivatePath("Modules");
        }

        private static Server Start() => TestServer.Start("token-9", "EpcInfrastructure");

        /// <summary>
        /// Single throws unless exactly one recorded request has this path, so each use also checks
        /// that the function was called once.
        /// </summary>
        private static JObject Body(Server server, string fn)
        {
            return JObject.Parse(server.Requests.Single(r => r.Path == "/api/v1/" + fn).Body);
        }

        [Fact]
        public void GetHorVin_decodes_the_vin_and_gives_an_empty_list_when_the_server_is_gone()
        {
            using (var server = Start())
            {
                var list = VinHelper.GetHorVin("10", "LBV5S3102ESJ12345");

                Assert.Equal(new[] { "宝马", "530Li" }, list.Select(v => v.KeyValue));
                Assert.Equal("车辆品牌", list[0].KeyName);
                var body = Body(server, "gethorvinlist");
                Assert.Equal("LBV5S3102ESJ12345", (string)body["vinCode"]);
                Assert.Equal("10", (string)body["manufacturerId"]);
            }

            // With nothing listening at the new address, GetHorVin returns an empty list rather
            // than null.
            BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();
            Assert.Empty(VinHelper.GetHorVin("10", "LBV5S3102ESJ12345"));
        }

        [Fact]
        public void Image_stream_is_unpacked_into_the_cache_and_then_read_from_it()
        {
            // A fresh manufacturer id gives a cache folder that no earlier run has filled, so the
            // first read has to come from the server; the finally block removes the folder.
            string fac = "T" + Guid.NewGuid().ToString("N");
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Image", "Location", fac);
            try
            {
                using (var server = Start())
                {
                    // Clearing the image server address makes the helper look it up first, which
                    // is the getbaseconfigvaluebyid request before getbaseimage; the address it
                    // finds is then sent as imgAdd.
                    CommonGlobal.Instance.HorImageSvAdd = null;
                    byte[] image = ImageExtendHelper.UncompressionFile(1, fac, "a.png");

                    // The reply packs two [int32 nameLen][UTF-16 name][int32 size][bytes] records: a.png and b.png.
                    Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, image.Take(4));
                    // The 300000 generated bytes check that the whole of a large record is
                    // unpacked intact.
                    Assert.Equal(Enumerable.Range(0, 300000).Select(i => (byte)((i * 7 + i / 251) % 256)), image.Skip(4));
                    // b.png is read without a new request, so unpacking a.png also wrote the other
                    // record into the folder.
                    Assert.Equal("PNG-b", System.Text.Encoding.ASCII.GetString(ImageExtendHelper.ReadImageToArray(1, fac, "b.png"), 1, 5));
                    var body = Body(server, "getbaseimage");
                    Assert.Equal(fac, (string)body["manufacturerId"]);
                    Assert.Equal("a.png", (string)body["imgName"]);
                    Assert.Equal("http://127.0.0.1/img", (string)body["imgAdd"]);

                    // A second read of a.png is served from the cache: the request list still
                    // holds only the two calls.
                    Assert.Equal(image, ImageExtendHelper.UncompressionFile(1, fac, "a.png"));
                    Assert.Equal(new[] { "/api/v1/getbaseconfigvaluebyid", "/api/v1/getbaseimage" }, server.Requests.Select(r => r.Path));
                }
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }

        [Fact]
        public void Real_photo_paths_of_a_part_are_read_for_the_manufacturer()
        {
            using (var server = Start())
            {
                // The paths come back as one comma-joined string.
                string paths = DataLoader.GetQCJAPCRealImage("10", "8E0615301");

                Assert.Equal(new[] { "real/8E0615301/1.jpg", "real/8E0615301/2.jpg" }, paths.Split(','));
                var body = Body(server, "getqcjapcrealimage");
                Assert.Equal("10", (string)body["manufacturerId"]);
                // para holds key-value pairs without braces, so it is wrapped in braces before it
                // is parsed.
                var para = JObject.Parse("{" + (string)body["data"]["para"] + "}");
                Assert.Equal("8E0615301", (string)para["part_number"]);
                Assert.Equal("10", (string)para["fac_number"]);
            }
        }

        [Fact]
        public void Car_bean_rules_are_read_for_the_popup_from_the_rule_service()
        {
            using (var server = Start())
            {
                var result = WcfDataLoader.Instance.PlatformCarBeanRule("DIC0070006");
                // ResultContent is JSON text, which is deserialized here into the rule models; the
                // code passed in is sent as the para itself.
                var rules = JsonConvert.DeserializeObject<List<Model_CarBeanRule>>(result.ResultContent);

                Assert.Equal("10008", result.ResultCode);
                Assert.Equal(new[] { "宝马" }, rules.Where(r => r.manufacture_id == "10").Select(r => r.brand));
                Assert.Equal("2", rules[0].consumeAmount);
                Assert.Equal("DIC0070006", (string)Body(server, "platformcarbeanrulenew")["data"]["para"]);
            }
        }

        [Fact]
        public void Ad_sale_writes_sale_licence_order_and_pay_order_and_stays_unpaid()
        {
            using (var server = Start())
            {
                // The header goes under data.data1 and the details under data.data2; the reply
                // supplies the SaleNo and PayNo used by the two calls that follow.
                var sale = DataLoader.CreateSaleAndPaySheet(
                    new AdSaleHeaderExtend { CompanyCode = 7, AdUri = "ad.png", Amount = 3, ManufacturerId = "10", TotalMoney = 207.9m },
                    new[] { new AdSaleDetailsExtend { BrandNum = "B1", GrpId = "G1", MainCode = "M1", SubCode = "S1", TotalPrice = 207.9m } });
                var order = WcfDataLoader.Instance.GenerateADSaleOrder(sale.SaleNo, new GenerateLincensCompayModel { companyCode = "7" },
                    new[] { new ADDetailModel { SaleNo = sale.SaleNo, brandCode = "B1" } });
                var pay = WcfDataLoader.Instance.CreateADPayOrder(new[] { new ADPayItemModel { PayNo = sale.PayNo, SaleNo = sale.SaleNo } },
                    new ADPayMasterModel { PayNo = sale.PayNo, PaymentType = "DIC006001" });

                Assert.Equal("SALE001", sale.SaleNo);
                Assert.Equal("100001", order.ResultCode);
                Assert.Equal("100001", pay.ResultCode);
                // The pay window's poll sees the unpaid state, not the paid one ("DIC009005").
                Assert.Equal(Server.UnpaidState, DataLoader.GetAdPayState(sale.PayNo));
                // Substring(8) strips the 8-character /api/v1/ prefix, and the sequence checks
                // that the four calls came in this order.
                Assert.Equal(new[] { "createsaleandpaysheet", "generateadsaleorder", "createadpayorder", "getpaystate" }, server.Requests.Select(r => r.Path.Substring(8)));
                Assert.Equal("ad.png", (string)Body(server, "createsaleandpaysheet")["data"]["data1"]["AdUri"]);
                Assert.Equal("S1", (string)Body(server, "createsaleandpaysheet")["data"]["data2"][0]["SubCode"]);
                Assert.Equal("SALE001", (string)Body(server, "generateadsaleorder")["item"]["AdDetialModel"][0]["SaleNo"]);
                Assert.Equal("PAY001", (string)Body(server, "createadpayorder")["item"]["PayMaster"]["PayNo"]);
            }
        }

        [Fact]
        public void Ad_settings_are_loaded_from_the_system_parameters()
        {
            using (Start())
            {
                // ExpiredSec is preset so the test can see it unchanged after LoadParameters meets
                // a value that is not a number.
                EpcGlobal.Instance.ExpiredSec = 60;
                EpcGlobal.Instance.LoadParameters();

                Assert.Equal(6, EpcGlobal.Instance.MaxMonth);
                Assert.Equal(0.5m, EpcGlobal.Instance.ClickPrice);
                Assert.Equal("127.0.0.1", EpcGlobal.Instance.FTPServer);
                Assert.Equal(2121, EpcGlobal.Instance.FTPPort);
                // A value that is no number is skipped and leaves the setting as it was.
                Assert.Equal(60, EpcGlobal.Instance.ExpiredSec);
            }
        }
    }
}
