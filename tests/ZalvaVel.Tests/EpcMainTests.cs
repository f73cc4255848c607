/*
 * Drives the catalogue loaders EPCXmlHelper and DataLoader against a local test server. Each test
 * checks both what a call returns and the request body the server recorded for it, which it reads
 * back through TestServer.Body. Several tests then point the shared BaseHttpUtils address at a
 * port with no listener, to show how each loader answers when no reply comes. Both the server and
 * that address are process-wide, so the class sits in the EpcServer collection, and xUnit never
 * runs its tests in parallel with other tests of that collection.
 */
using System;
using System.Linq;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Infrastructure.Models;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 007 ZalvaVel.Epc.EpcMain: the loaders under the original-manufacturer catalogue screen,
    /// against the stand-in server.
    /// </summary>
    [Collection("EpcServer")]
    public class EpcMainTests
    {
        /// <summary>
        /// A static constructor runs before any test in the class touches a type from the module
        /// assembly, so the Modules probing path is in place before the runtime first tries to load
        /// that assembly.
        /// </summary>
        static EpcMainTests()
        {
            // 007 is a module assembly and is loaded from Modules\, as in the program.
            AppDomain.CurrentDomain.AppendPrivatePath("Modules");
        }

        /// <summary>
        /// Every test starts a fresh server and disposes of it at the end of its using block.
        /// </summary>
        private static Server Start() => TestServer.Start("token-7", "EpcMain");

        /// <summary>
        /// Returns the data.para string of the body recorded for the named function. para is a
        /// hand-built list of quoted key:value pairs joined by " , ", so the tests compare it as
        /// exact text.
        /// </summary>
        private static string Para(Server server, string fn) => (string)TestServer.Body(server, fn)["data"]["para"];

        [Fact]
        public void Catalogue_follows_the_makers_filter_order_and_reads_each_level()
        {
            using (var server = Start())
            {
                // The filter sequence keeps the reply's order, 10001 then 10002, with each level's
                // CanClick flag. The request names the maker as manufacturerId.
                var sequence = new EPCXmlHelper().GetSequenceData("M07");
                Assert.Equal(new[] { "10001", "10002" }, sequence.Select(s => s.Code));
                Assert.Equal(new[] { false, true }, sequence.Select(s => s.CanClick));
                Assert.Equal("M07", (string)TestServer.Body(server, "getapcseriesorderlistbycompress")["manufacturerId"]);

                // Unset fields are still sent, as empty strings, in a fixed order, so reordering
                // para breaks the exact comparison below. Series_Numbers comes back as one
                // comma-joined string.
                var brands = DataLoader.GetCustomeModel("M07", new CustomeFilterCodition { pfiltercode = "10001", pfac_number = "BMW" }, "A1");
                Assert.Equal(new[] { "宝马", "MINI" }, brands.Select(b => b.CusName));
                Assert.Equal("F30,G20", brands[0].Series_Numbers);
                Assert.Equal("\"filtercode\":\"10001\" , \"fac_number\":\"BMW\" , \"brand_number\":\"\" , \"series_number\":\"\" , \"ModelCondition\":\"\" , \"AuthID\":\"A1\"",
                    Para(server, "getapccustomefilterlistbycompress"));
            }

            // Without a reply the screen still gets a list to show, an empty one.
            BaseUrlGone();
            // Without a reply the loader yields an empty list, not null. An empty condition object
            // is enough here because nothing reaches a server.
            Assert.Empty(DataLoader.GetCustomeModel("M07", new CustomeFilterCodition(), "A1"));
        }

        [Fact]
        public void Vin_analysis_maps_filters_to_vin_keys_and_reads_car_info_with_the_captcha()
        {
            using (var server = Start())
            {
                // The maker's filter list becomes a map from filter code to numeric VIN key, in
                // reply order.
                var map = new EPCXmlHelper().GetEpcMapData("BMW");
                // The entry whose vin_id is no number is left out.
                Assert.Equal(new[] { "10001", "10002" }, map.Keys);
                Assert.Equal(new[] { 14, 11 }, map.Values);

                // NeedCaptcha is true for this VIN, so the VIN query carries the fetched captcha:
                // its Id goes into the body as CaptchaId, beside data.
                Assert.True(DataLoader.NeedCaptcha("WBA8E9C50GK000001"));
                var captcha = DataLoader.GetCaptcha();
                var info = DataLoader.GetGetDALDARAVinDescList("M07", "WBA8E9C50GK000001", "BMW", "MD1", captcha.Id, "7K3F");

                Assert.Equal("N20B20", Assert.Single(info).keyvalue);
                var body = TestServer.Body(server, "getapcvindesclistcompress");
                Assert.Equal("cap-7", (string)body["CaptchaId"]);
                Assert.Equal("WBA8E9C50GK000001", (string)body["data"]["vin"]);
                // The VIN is sent twice, as data.vin and as vinCode inside para.
                Assert.Equal("\"vinCode\":\"WBA8E9C50GK000001\" , \"fac_number\":\"BMW\" , \"models\":\"MD1\"", (string)body["data"]["para"]);
            }

            // A maker with no filter map gives no map, and the screen keeps asking for a captcha
            // when it cannot tell.
            BaseUrlGone();
            // With no reply the map is null rather than empty, so a caller has to test for null
            // before reading keys.
            Assert.Null(new EPCXmlHelper().GetEpcMapData("BMW"));
            // A failed check still answers true, so the captcha step follows.
            Assert.True(DataLoader.NeedCaptcha("WBA8E9C50GK000001"));
        }

        [Fact]
        public void Condition_query_sends_the_vehicle_filters_and_the_part_name()
        {
            using (var server = Start())
            {
                // pcount is an int but goes out as the string "30". type and fac_number come from
                // the loader's own arguments, and the model condition is passed through untouched.
                var parts = DataLoader.GetCondVinList("M07", new CondCondition { pbrand = "B01", pseries = "F30", pnum = "机油", pcount = 30, pModelCondition = "10004:2.0T" }, "A1", "BMW", "1");

                var part = Assert.Single(parts);
                Assert.Equal("11427953129", part.part_number);
                Assert.Equal(501, part.detailid);
                var para = Para(server, "getapccondvinlistbycompress");
                Assert.Contains("\"brand\":\"B01\"", para);
                Assert.Contains("\"num\":\"机油\" , \"count\":\"30\" , \"AuthID\":\"A1\" , \"fac_number\":\"BMW\" , \"type\":\"1\" , \"ModelCondition\":\"10004:2.0T\"", para);
            }
        }

        [Fact]
        public void Part_groups_add_the_pattern_only_when_there_is_one()
        {
            var condition = new MainSubCondition { pfiltercode = "10101", pseries_number = "F30", pModelId = "MD1" };
            using (var server = Start())
            {
                // The last argument is the pattern; a non-blank one is appended to para as
                // "pattern".
                var groups = DataLoader.GetMainSubGroupList("M07", condition, "VIN1", "BMW", "C9");
                Assert.Equal("曲轴", groups[1].CusName2);
                Assert.EndsWith("\"vincode\":\"VIN1\" , \"fac_number\":\"BMW\" , \"pattern\":\"C9\"", Para(server, "getapcmainsubgrouplistbycompress"));

                // A pattern of a single space counts as none, so para then ends at fac_number.
                DataLoader.GetMainSubGroupList("M07", condition, "VIN1", "BMW", " ");
                Assert.EndsWith("\"fac_number\":\"BMW\"", Para(server, "getapcmainsubgrouplistbycompress"));

                // Every image-group field is sent even when empty. The empty VIN argument and the
                // unset year, model and sub group all go out as empty strings.
                var images = DataLoader.GetImageGroupVinList("M07", new ImageVinCondition { pseries = "F30", pmain = "11" }, "BMW", "", "10004:2.0T");
                Assert.Equal("11_1", Assert.Single(images).CusCode2);
                Assert.Equal("\"vincode\":\"\" , \"series\":\"F30\" , \"myear\":\"\" , \"models\":\"\" , \"main\":\"11\" , \"sub\":\"\" , \"fac_number\":\"BMW\" , \"ModelCondition\":\"10004:2.0T\"",
                    Para(server, "getapcimagegroupvinlistbycompress"));
            }
        }

        [Fact]
        public void Part_page_asks_a_refresh_type_when_refreshing_or_for_the_first_image_kind()
        {
            var condition = new HorPartVinCondition { pseries = "F30", pimageid = "IMG1" };
            using (var server = Start())
            {
                // The last argument is the refresh type. A nonzero one, 2 here, is appended after
                // ModelCondition as an unquoted FreshType number.
                var part = Assert.Single(DataLoader.GetImagePartVinList("M07", condition, "1", "BMW", "", "", 2));
                Assert.Equal("3", part.pots_number);
                Assert.Equal(10.5, part.pots_X1);
                Assert.EndsWith("\"imgflg\":\"1\" , \"fac_number\":\"BMW\" , \"ModelCondition\":\"\" , \"FreshType\":2", Para(server, "getapcimagepartvinlistbycompress"));

                // Refresh type 0 with image flag "0" asks for FreshType 1.
                DataLoader.GetImagePartVinList("M07", condition, "0", "BMW", "", "", 0);
                Assert.EndsWith("\"FreshType\":1", Para(server, "getapcimagepartvinlistbycompress"));

                // Refresh type 0 with image flag "1" sends no FreshType at all.
                DataLoader.GetImagePartVinList("M07", condition, "1", "BMW", "", "", 0);
                Assert.DoesNotContain("FreshType", Para(server, "getapcimagepartvinlistbycompress"));
            }
        }

        [Fact]
        public void Prices_of_dealer_and_original_parts()
        {
            using (var server = Start())
            {
                // Brand number and pattern are optional trailing arguments that follow fac_number
                // in para when given.
                var price = Assert.Single(DataLoader.Get4SPriceList("M07", new HorPartNumCondition { pnumber = "11427953129" }, "BMW", "B01", "C9"));
                Assert.Equal("150", price.sale_price);
                Assert.Equal("\"id\":\"11427953129\" , \"fac_number\":\"BMW\" , \"brandnumber\":\"B01\" , \"pattern\":\"C9\"", Para(server, "getapc4spricelistbycompress"));

                // When left out they are dropped from para, not sent empty.
                DataLoader.Get4SPriceList("M07", new HorPartNumCondition { pnumber = "11427953129" }, "BMW");
                Assert.Equal("\"id\":\"11427953129\" , \"fac_number\":\"BMW\"", Para(server, "getapc4spricelistbycompress"));

                // Its body carries authId at the top level, apart from data.
                var original = Assert.Single(DataLoader.GetOri4SPriceList("BMW", "11427953129", "3", "B01"));
                Assert.Equal("L1", original.label_number);
                var body = TestServer.Body(server, "getori4spricelist");
                Assert.Equal("80000001", (string)body["authId"]);
                Assert.Contains("\"part_number\":\"11427953129\" , \"fac_type\":\"3\"", (string)body["data"]["para"]);
            }
        }

        [Fact]
        public void A_refused_catalogue_reaches_the_auth_check_and_closing_releases_the_seat()
        {
            using (var server = Start())
            {
                // The server refuses the catalogue, and CheckServerStatus hands the refusal text
                // back in ErrorMsg instead of throwing. The auth code goes under data.
                var status = DataLoader.CheckServerStatus("guid-1", "AUTH1", "", false);
                Assert.Equal("此客户端不能使用当前EPC,请先绑定", status.ErrorMsg);
                Assert.Equal("AUTH1", (string)TestServer.Body(server, "refreshepc")["data"]["authCode"]);

                // CloseEpc posts the same client guid with isHor false.
                DataLoader.CloseEpc("guid-1");
                var body = TestServer.Body(server, "closeepc");
                Assert.Equal("guid-1", (string)body["data"]["clientGuid"]);
                Assert.False((bool)body["data"]["isHor"]);
            }
        }

        [Fact]
        public void Sale_quotation_rows_are_added_listed_for_the_chain_and_deleted()
        {
            var quotation = new ZalvaVel.Epc.Models.Models.PartsSaleQuotation { Amount = 2, BrandPartId = "BP1", ClientName = "王先生", CreateUser = "U1", ModelName = "3系", Price = 150, SupplierId = "S1", VinCode = "WBA8E9C50GK000001" };
            using (var server = Start())
            {
                // AddPartsSaleQuotation returns 1 when the server accepts the row. Its properties
                // are posted under data by their own names, and Price keeps its decimal value.
                Assert.Equal(1, DataLoader.AddPartsSaleQuotation(quotation));
                var data = TestServer.Body(server, "addsalequotation")["data"];
                Assert.Equal("BP1", (string)data["BrandPartId"]);
                Assert.Equal("王先生", (string)data["ClientName"]);
                Assert.Equal(150m, (decimal)data["Price"]);

                // Rows are asked for by chain id. A row's QuoId is what DeletePartsSaleQuotation
                // takes, sent as a top-level saleQuotationId.
                var row = Assert.Single(DataLoader.GetPartsSaleQuotationList("C1"));
                Assert.Equal(31, row.QuoId);
                Assert.Equal("机油滤清器", row.PartName);
                Assert.Equal("C1", (string)TestServer.Body(server, "querysalequotation")["data"]["chainId"]);

                Assert.Equal(1, DataLoader.DeletePartsSaleQuotation(31));
                Assert.Equal(31, (int)TestServer.Body(server, "deletesalequotation")["saleQuotationId"]);
            }

            // Without a reply nothing counts as written, and the sale button reports it.
            BaseUrlGone();
            // With no reply the add returns 0 rather than throwing.
            Assert.Equal(0, DataLoader.AddPartsSaleQuotation(quotation));
        }

        [Fact]
        public void Stock_details_are_read_a_page_at_a_time_for_the_part_numbers()
        {
            using (var server = Start())
            {
                // Part numbers travel as one comma-separated string, alongside the page index and
                // size.
                var stock = Assert.Single(DataLoader.GetStockDetails("11427953129,11427953130", 2, 1000));
                Assert.Equal("一号库", stock.WarehouseName);
                Assert.Equal(5, stock.StockAmount);
                Assert.Equal(160m, stock.SalePrice);
                var data = TestServer.Body(server, "querystockdetails")["data"];
                Assert.Equal("11427953129,11427953130", (string)data["partId"]);
                Assert.Equal(2, (int)data["pageIndex"]);
                Assert.Equal(1000, (int)data["pageSize"]);
            }
        }

        private static void BaseUrlGone()
        {
            // Points the shared address at a port from TestServer.FreePort where nothing answers,
            // so the next loader call fails to connect. The address stays set until something
            // resets it.
            ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();
        }
    }
}
