/*
 * Exercises the purchase and sale cart dialogs and list queries against a local test server,
 * checking the posted bodies and how replies become rows. A dialog's Save validates first, then
 * posts to an add or an update function depending on IsUpdate. It writes the id from the reply
 * into the dialog's own copy of the line. The list queries rename their arguments to the server's
 * field names, and PreviewPartLogic.ToModel turns each reply row into a line.
 */
using System;
using System.Linq;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.PurchaseSaleList.ViewModel;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 018 purchase and sale carts: the add/edit dialogs' saves and the list loaders, against the
    /// stand-in server.
    /// </summary>
    [Collection("EpcServer")]
    public class PurchaseSaleListTests
    {
        private static Server Start() => TestServer.Start("token-18", "PurchaseSaleList");

        /// <summary>
        /// Returns the data object of the body recorded for the named function.
        /// </summary>
        private static JToken Data(Server server, string fn) => TestServer.Body(server, fn)["data"];

        [Fact]
        public void Adding_a_part_to_the_purchase_cart_posts_the_line_and_keeps_its_new_id()
        {
            using (var server = Start())
            {
                // As the main window fills the dialog for a part picked in the catalogue.
                var vm = new AddPurchaseCartViewModel();
                vm.PartModel = new PreviewPurchasePartModel { PartId = "04465-33450", Amount = 2, VinCode = "LVGBE40K5BG123456", SupplierName = "华胜配件", PurchasePrice = 320.5m };
                vm.PartName = "前刹车片";
                vm.Spec = "凯美瑞";

                // With no SelectedStatus the line is posted with an empty Status, and the reply's
                // id, 501, is stored on PartModel.
                Assert.True(vm.Save());

                Assert.Equal(501, vm.PartModel.Id);
                var data = Data(server, "addbuycart");
                Assert.Equal("04465-33450", (string)data["PartId"]);
                Assert.Equal("前刹车片", (string)data["PartName"]);
                Assert.Equal("凯美瑞", (string)data["Spec"]);
                Assert.Equal("华胜配件", (string)data["SupplierName"]);
                Assert.Equal(2, (int)data["Amount"]);
                Assert.Equal(320.5m, (decimal)data["PurchasePrice"]);
                Assert.Equal("", (string)data["Status"]);

                // A line without part code or name is refused before anything is sent.
                int sent = server.Requests.Count;
                vm.PartName = "";
                Assert.False(vm.Save());
                vm.PartName = "前刹车片";
                vm.PartModel.PartId = null;
                Assert.False(vm.Save());
                Assert.Equal(sent, server.Requests.Count);
            }
        }

        [Fact]
        public void Editing_a_purchase_line_updates_it_by_id_and_changes_the_row_only_once_saved()
        {
            using (var server = Start())
            {
                var row = new PreviewPurchasePartModel { Id = 77, PartId = "04465-33450", PartName = "前刹车片", Amount = 1, Status = "待采购", No = 3 };
                var vm = new AddPurchaseCartViewModel();
                // A row with an id puts the dialog in update mode. The dialog edits its own copy,
                // so the row keeps Amount 1 until Update copies the saved values back.
                vm.SetPart(row);
                Assert.True(vm.IsUpdate);
                Assert.True(vm.IsEditPartId);

                vm.PartModel.Amount = 5;
                vm.SelectedStatus = new DictCodeDesc { Name = "已下单" };
                Assert.Equal(1, row.Amount);
                Assert.True(vm.Save());

                // Update mode posts the row's id and the status name to updatebuycart, not to
                // addbuycart.
                var data = Data(server, "updatebuycart");
                Assert.Equal(77, (int)data["Id"]);
                Assert.Equal(5, (int)data["Amount"]);
                Assert.Equal("已下单", (string)data["Status"]);
                Assert.DoesNotContain(server.Requests, r => r.Path.EndsWith("/addbuycart"));

                // Update copies amount and status, while the row keeps its id.
                row.Update(vm.PartModel);
                Assert.Equal(5, row.Amount);
                Assert.Equal("已下单", row.Status);
                Assert.Equal(77, row.Id);
            }
        }

        [Fact]
        public void Copying_a_sale_line_adds_it_as_a_new_line_for_its_client()
        {
            using (var server = Start())
            {
                var row = new PreviewSalePartModel { Id = 40, PartId = "90915-YZZE1", PartName = "机油滤清器", ClientName = "顺达汽修", Amount = 4, BrandPartId = "BP-40" };
                var vm = new AddSaleCartViewModel();
                vm.SetPart(row);
                // Clearing IsUpdate after SetPart turns the edit into a copy: IsEditPartId follows
                // to false and Save adds a new line.
                vm.IsUpdate = false;
                Assert.False(vm.IsEditPartId);

                Assert.True(vm.Save());

                // The new id, 601, goes only to the dialog's copy; the source row keeps 40.
                Assert.Equal(601, vm.PartModel.Id);
                Assert.Equal(40, row.Id);
                var data = Data(server, "addsalecart");
                Assert.Equal("顺达汽修", (string)data["ClientName"]);
                Assert.Equal("机油滤清器", (string)data["PartName"]);
                Assert.Equal(4, (int)data["Amount"]);
            }
        }

        [Fact]
        public void Purchase_cart_page_is_queried_with_the_filters_and_read_into_lines()
        {
            var args = new QueryPreviewPurchasePartArgs { OrderType = "1", AssId = "S3", PartId = "04465", PartName = "刹车", PartSpec = "凯美瑞", PageIndex = 2, PageSize = 30, CreateUser = "U9", Day = 7, Status = "待采购" };
            using (var server = Start())
            {
                // AssId is sent as SupplierId and OrderType as Flg. CreateUser, PageIndex, Day and
                // Status keep their own names.
                var page = new QueryPreviewPurchasePartImpl().GetCmdResult(args);

                var data = Data(server, "querybuycart");
                Assert.Equal("U9", (string)data["CreateUser"]);
                Assert.Equal("S3", (string)data["SupplierId"]);
                Assert.Equal("1", (string)data["Flg"]);
                Assert.Equal(2, (int)data["PageIndex"]);
                Assert.Equal(7, (int)data["Day"]);
                Assert.Equal("待采购", (string)data["Status"]);

                // ToModel reads id, amount, supplier, price, creator code and name, and the
                // creation time as a DateTime.
                var line = PreviewPartLogic.ToModel(page.DataInfi.Single());
                Assert.Equal(12, line.Id);
                Assert.Equal(2, line.Amount);
                Assert.Equal("华胜配件", line.SupplierName);
                Assert.Equal("U9", line.CreateUser);
                Assert.Equal("赵强", line.CreateUserName);
                Assert.Equal(new DateTime(2024, 3, 2, 10, 15, 0), line.CreateTime);
                Assert.Equal(320.5m, line.PurchasePrice);
            }

            // A failed load is null, not an empty page.
            BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();
            // A failed load returns null, so callers have to tell it apart from an empty page.
            Assert.Null(new QueryPreviewPurchasePartImpl().GetCmdResult(args));
        }

        [Fact]
        public void Sale_cart_page_is_queried_by_client_and_the_reply_supplier_becomes_the_client()
        {
            using (var server = Start())
            {
                // The sale query sends AssId as clientId and Days as day, lower-case unlike the
                // purchase query.
                var page = new QueryPreviewSalePartImpl().GetCmdResult(new QueryPreviewSalePartArgs { AssId = "K8", OrderType = "0", PageIndex = 1, PageSize = 30, Days = 15 });

                var data = Data(server, "querysalecart");
                Assert.Equal("K8", (string)data["clientId"]);
                Assert.Equal(15, (int)data["day"]);
                // ToModel fills the line's ClientId and ClientName from the reply row.
                var line = PreviewPartLogic.ToModel(page.DataInfi.Single());
                Assert.Equal(40, line.Id);
                Assert.Equal("K8", line.ClientId);
                Assert.Equal("顺达汽修", line.ClientName);
                Assert.Equal("李敏", line.CreateUserName);
            }
        }

        [Fact]
        public void Row_check_box_reports_the_users_clicks_but_not_values_set_by_select_all()
        {
            var heard = new System.Collections.Generic.List<bool>();
            var row = new PreviewPurchasePartModel();
            row.Register(heard.Add);

            // Setting IsChecked directly, as select-all does, calls nothing back.
            row.IsChecked = true;
            Assert.Empty(heard);

            // CheckCmd reports the row's current IsChecked value, true here, to the registered
            // callback.
            row.CheckCmd.Execute(null);
            Assert.Equal(new[] { true }, heard);
        }
    }
}
