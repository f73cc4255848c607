/*
 * Drives the purchase cart, sale cart and publish-price view models and DataLoader against a local
 * test server. Each test checks two things: what the code made of the server's reply, and the
 * request body it sent, which is read back through TestServer.Body. Several tests then point the
 * shared HTTP address at a port with no server to check the failure result: null, false or an
 * empty list. The tests change process-wide state, BaseHttpUtils.Instance.SvAddress and
 * CommonGlobal.Instance.BrandTypeList. Membership in the EpcServer xUnit collection keeps them
 * from running in parallel with the other tests of that collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.PurchaseCart.ViewModel;
using ZalvaVel.Epc.SaleCart.ViewModel;
using ZalvaVel.PublishPrice.Common;
using ZalvaVel.PublishPrice.ViewModel;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 012 purchase cart, 013 sale cart and 017 publish price: what their screens send and read,
    /// against the stand-in server.
    /// </summary>
    [Collection("EpcServer")]
    public class CartsPublishTests
    {
        static CartsPublishTests()
        {
            // 012, 013 and 017 are module assemblies and are loaded from Modules\, as in the program.
            AppDomain.CurrentDomain.AppendPrivatePath("Modules");
        }

        private static Server Start(string folder = "CartsPublish") => TestServer.Start("token-17", folder);

        /// <summary>
        /// Sets the shared address to a loopback port from TestServer.FreePort, so the calls that
        /// follow fail. The address is not put back afterwards. Every test here calls this only
        /// after its last use of a running server.
        /// </summary>
        private static void ServerGone() => BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();

        [Fact]
        public void Purchase_plan_shares_the_checked_cart_ids_and_gives_null_when_the_server_is_gone()
        {
            var vm = new AddPurchasePlanViewModel { SupplierName = "华胜配件", SupplierContact = "赵强", Remark = "急件" };
            using (var server = Start())
            {
                var share = vm.SaveShareBuyCart("12,15");

                Assert.Equal("https://share.example/p/9001", share.ShareUrl);
                Assert.Equal(new[] { "04465-33450", "90915-YZZE1" }, share.ShareParts.Select(p => p.PartId));
                // Body gives the JSON the server received on that path; the view model's fields
                // arrive under "condition".
                var condition = TestServer.Body(server, "sharebuycart")["condition"];
                Assert.Equal("12,15", (string)condition["ShareCartIds"]);
                Assert.Equal("华胜配件", (string)condition["SupplierName"]);
                Assert.Equal("急件", (string)condition["Remark"]);
            }

            ServerGone();
            Assert.Null(vm.SaveShareBuyCart("12"));
        }

        [Fact]
        public void Sale_quote_shares_the_checked_cart_ids_with_the_client_as_the_sheet_party()
        {
            using (var server = Start())
            {
                var share = new AddSaleQuoteViewModel { SupplierName = "顺达汽修", ContactPhone = "13900000000" }.SaveShareSaleCart("40");

                Assert.Equal(1282.0m, share.TotalMoney);
                var condition = TestServer.Body(server, "sharesalecart")["condition"];
                Assert.Equal("40", (string)condition["ShareCartIds"]);
                Assert.Equal("顺达汽修", (string)condition["SupplierName"]);
                Assert.Equal("13900000000", (string)condition["ContactPhone"]);
            }
        }

        [Fact]
        public void Publish_query_reads_the_rows_for_the_conditions_sent()
        {
            using (var server = Start())
            {
                var rows = DataLoader.QueryPublishPart(new PublishPartQueryCondition { OENumber = "04465", PubStatus = "DIC015010", PageIndex = 1, PageSize = 1000 });

                Assert.Equal(new long[] { 501, 502 }, rows.Select(r => r.Id));
                Assert.Equal("李娜", rows[0].ContactUserName);
                Assert.Equal(1, rows[0].HasOeInfo);
                var model = TestServer.Body(server, "querypublishpart")["model"];
                Assert.Equal("04465", (string)model["OENumber"]);
                Assert.Equal("DIC015010", (string)model["PubStatus"]);
                Assert.Equal(1000, (int)model["PageSize"]);
            }
        }

        [Fact]
        public void Publish_withdraw_and_delete_send_the_record_ids()
        {
            using (var server = Start())
            {
                Assert.True(DataLoader.PublishPart(new List<long> { 501, 502 }));
                Assert.True(DataLoader.CancelPublishPart(new List<long> { 501 }));
                Assert.True(DataLoader.DeletePublishPart(new List<long> { 502 }));

                // Values<long>() reads the publishIds array of the body recorded for each path, so
                // each of the three calls is checked separately.
                Assert.Equal(new long[] { 501, 502 }, TestServer.Body(server, "publishpart")["publishIds"].Values<long>());
                Assert.Equal(new long[] { 501 }, TestServer.Body(server, "cancelpublishpart")["publishIds"].Values<long>());
                Assert.Equal(new long[] { 502 }, TestServer.Body(server, "deletepublishpart")["publishIds"].Values<long>());
            }

            ServerGone();
            Assert.False(DataLoader.PublishPart(new List<long> { 501 }));
        }

        [Fact]
        public void Brand_details_name_known_brand_types_and_keep_unknown_codes()
        {
            // BrandTypeList is global. The view model maps a DictCode to its DictName through it,
            // so DIC016099, which is not in the list, comes back as the raw code.
            CommonGlobal.Instance.BrandTypeList = new List<EpcDictModel> { new EpcDictModel { DictCode = "DIC016001", DictName = "原厂件" } };
            var vm = new PubDetailViewModel { SelPublishData = new PublishPartModel { Id = 501 } };
            using (var server = Start())
            {
                vm.GetPartBrandDetails();

                Assert.Equal(new[] { "原厂件", "DIC016099" }, vm.PartBrandDetails.Select(d => d.BrandType));
                Assert.Equal(new[] { 320.5m, 180m }, vm.PartBrandDetails.Select(d => d.Price));
                Assert.Equal(501, (long)TestServer.Body(server, "getpublishprice")["publishId"]);
            }

            ServerGone();
            // With no server the list ends up empty; it does not keep the two rows from the
            // earlier call.
            vm.GetPartBrandDetails();
            Assert.Empty(vm.PartBrandDetails);
        }

        [Fact]
        public void Original_part_check_is_true_only_for_flag_1_and_null_when_it_cannot_be_made()
        {
            using (var server = Start())
            {
                Assert.True(DataLoader.CheckOrigPart("04465-33450"));
                // The part number travels inside data.para as a JSON string, so it is matched as
                // text rather than as a parsed field.
                Assert.Contains("\"part_number\":\"04465-33450\"", (string)TestServer.Body(server, "checkorigpart")["data"]["para"]);
            }
            using (Start("CartsPublish/NotOrig"))
            {
                Assert.False(DataLoader.CheckOrigPart("X-1"));
            }

            ServerGone();
            // CheckOrigPart has a nullable result: true or false from the server, and null when
            // the request cannot be made.
            Assert.Null(DataLoader.CheckOrigPart("04465-33450"));
        }
    }
}
