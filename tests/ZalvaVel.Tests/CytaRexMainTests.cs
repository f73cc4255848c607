/*
 * Checks the loaders that the CytaRex catalogue screens call, by running each against a local test
 * server. Each test checks the models parsed from the server's replies and the request bodies it
 * recorded. Most loaders send their query as a para string inside data, which Para reads back.
 * Some put fields such as authId, facNum or Data at the top of the body instead, and those are
 * read with TestServer.Body. The last test needs no server.
 */
using System;
using System.Linq;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using ZalvaVel.Epc.Infrastructure.Models;
using InfraLoader = ZalvaVel.Epc.Infrastructure.Common.DataLoader;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 014 ZalvaVel.CytaRex.EpcMain: what the catalogue screen loads, through the module's own
    /// loaders, against the stand-in server.
    /// </summary>
    [Collection("EpcServer")]
    public class CytaRexMainTests
    {
        /// <summary>
        /// Runs once, before the first instance of the class is made, and so before any of its
        /// tests.
        /// </summary>
        static CytaRexMainTests()
        {
            // 014, 009 and 015 are module assemblies and are loaded from Modules\, as in the program.
            AppDomain.CurrentDomain.AppendPrivatePath("Modules");
        }

        private static Server Start() => TestServer.Start("token-14", "CytaRex");

        /// <summary>
        /// The para value is text, not nested JSON: key-value pairs such as "sysid":"7" joined by "
        /// , " with no braces, so the tests match substrings of it.
        /// </summary>
        private static string Para(Server server, string fn) => (string)TestServer.Body(server, fn)["data"]["para"];

        [Fact]
        public void Catalogues_are_listed_and_opened_only_as_the_server_allows()
        {
            using (var server = Start())
            {
                var catalogues = DataLoader.GetBaseAllCytaRexList();
                // The refreshepc body carries the catalogue code as horAuthCode and the final true
                // as isLockVin.
                var status = DataLoader.CheckServerStatus("guid-1", "", "A001", true);
                // CloseEpc is still called after the refusal, and its true flag is sent as isHor.
                DataLoader.CloseEpc("guid-1", true);

                Assert.Equal(new[] { "A001", "A002" }, catalogues.Select(c => c.EpcAuthor));
                // Catalogue 7 is the id that later tests pass to GetPartGroupList and as sys_id.
                Assert.Equal(7, catalogues[0].ID);
                // A refusal comes back as the error the screen shows, and the catalogue is not opened.
                Assert.Equal("授权已过期", status.ErrorMsg);
                var body = TestServer.Body(server, "refreshepc")["data"];
                Assert.Equal("A001", (string)body["horAuthCode"]);
                Assert.True((bool)body["isLockVin"]);
                Assert.True((bool)TestServer.Body(server, "closeepc")["data"]["isHor"]);
            }
        }

        [Fact]
        public void A_home_page_query_opens_the_catalogue_of_its_manufacturer()
        {
            using (var server = Start())
            {
                // The query carries only the manufacturer (and the VIN); a manufacturer without a catalogue finds none.
                var catalogue = DataLoader.GetCytaRexByManufacturer("A002");

                Assert.Equal(8, catalogue.ID);
                Assert.Equal("刹车片", catalogue.EpcName);
                // A manufacturer code that maps to no catalogue gives null rather than an empty
                // model.
                Assert.Null(DataLoader.GetCytaRexByManufacturer("F01"));
            }
        }

        [Fact]
        public void Subsystems_and_part_groups_are_read_for_the_catalogue_id()
        {
            using (var server = Start())
            {
                var groups = DataLoader.GetPartGroupList(7, "");

                Assert.Equal(new[] { "PG1", "PG2" }, groups.Select(g => g.partgroup_id));
                Assert.All(groups, g => Assert.Equal("S1", g.subsys_id));
                // The numeric id 7 is sent as the string "7" under sysid.
                Assert.Contains("\"sysid\":\"7\"", Para(server, "getpartgrouplistcompress"));
            }
        }

        [Fact]
        public void Maker_choice_lists_makers_and_loads_the_makers_navigation()
        {
            using (var server = Start())
            {
                var makers = DataLoader.GetSearchBrandModelList();
                var byDefault = DataLoader.GetDefaultSearchBrandModel("A001");
                // GetEpcMapData gives a dictionary keyed by filter code with numeric values; its
                // request carries facNum at the top level of the body.
                var map = new EPCXmlHelper().GetEpcMapData("F01");
                var sequence = new EPCXmlHelper().GetSequenceData("A001", "F01");

                Assert.Equal("F01", makers.Single().fac_number);
                Assert.Equal("奥迪", byDefault.bra_brand_cn);
                // A filter whose VIN key is no number is left out of the map.
                Assert.Equal(new[] { "10003", "10002" }, map.Keys);
                Assert.Equal(24, map["10002"]);
                Assert.Equal("F01", (string)TestServer.Body(server, "getfacmaplist")["facNum"]);
                // Ordering by Seq before reading CanClick keeps the check independent of the order
                // in which the list comes back.
                Assert.Equal(new[] { false, true }, sequence.OrderBy(s => s.Seq).Select(s => s.CanClick));
                Assert.Contains("\"fac_number\":\"F01\"", Para(server, "gethorseriesorderlistcompress"));
            }
        }

        [Fact]
        public void Catalogue_dialog_reads_series_next_condition_and_catalogues_of_several_series()
        {
            using (var server = Start())
            {
                var series = DataLoader.GetHorBrandSeriesList("A001", "F01");
                var years = DataLoader.GetCustomeModel(new HorCustomeFilterCodition { pfiltercode = "10003", pfac_number = "F01", pbrand_number = "B01", pseries_number = "G5", pModelCondition = "10004:1.8T", pauthorcode = "A12" });
                // The pipe-wrapped series list is sent unchanged under series in para.
                var catalogues = DataLoader.GetCatalog("A001", "F01", "|S5A|,|S5B|");

                // Series keep the order of the reply, G5 before G3, rather than being sorted.
                Assert.Equal(new[] { "G5", "G3" }, series.Select(s => s.grpid));
                Assert.Contains("\"fac_number\":\"F01\"", Para(server, "gethorbrandserieslistcompress"));
                Assert.Equal("S5A,S5B", years.Single().Series_Numbers);
                // Manu holds the two-character suffixes of the 80000 authorities that contain the catalogue's code.
                var para = Para(server, "gethorcustomefilterlistcompress");
                Assert.Contains("\"filtercode\":\"10003\" , \"fac_number\":\"F01\" , \"brand_number\":\"B01\" , \"series_number\":\"G5\" , \"ModelCondition\":\"10004:1.8T\" , \"Manu\":\"|AB|,|CD|\"", para);
                // pauthorcode is not part of para; it is sent as the authId of the body.
                Assert.Equal("A12", (string)TestServer.Body(server, "gethorcustomefilterlistcompress")["authId"]);
                Assert.Equal(new[] { "2010", "2014" }, catalogues.Select(c => c.model_beginyear));
                Assert.Contains("\"series\":\"|S5A|,|S5B|\"", Para(server, "gethorcatalogcompress"));
            }
        }

        [Fact]
        public void Brands_are_read_for_the_brand_picker()
        {
            using (var server = Start())
            {
                var brands = DataLoader.GetHorBrandList("A001");

                Assert.Equal("MAHLE", brands.Single().brand_name_en);
                Assert.Equal("A001", (string)TestServer.Body(server, "gethorbrandlist")["authId"]);
            }
        }

        [Fact]
        public void Parts_of_a_group_are_queried_with_the_vehicle_and_brand_filters()
        {
            using (var server = Start())
            {
                // Arguments are positional: the VIN goes to vincode, "4" to fac_type, "PG1" to
                // partgroupID, and the last two to fac_number2 and brand_number2, as the para
                // checks below show.
                var parts = DataLoader.GetPartBaseInfoListByPart("A001", "LBV5S3102ESJ12345", "4", "F01", "G5", "B01", "S5", "M1", "2015", "", "PG1", "1", "F90", "L01");

                Assert.Equal(new[] { "OC 91", "11427512300" }, parts.Select(p => p.part_number));
                Assert.Equal(501, parts[0].detail_id);
                var para = Para(server, "getpartbaseinfolistbypart");
                Assert.Contains("\"vincode\":\"LBV5S3102ESJ12345\"", para);
                Assert.Contains("\"fac_type\":\"4\"", para);
                Assert.Contains("\"partgroupID\":\"PG1\"", para);
                Assert.Contains("\"fac_number2\":\"F90\" , \"brand_number2\":\"L01\"", para);
            }
        }

        [Fact]
        public void Part_detail_tabs_read_vehicles_replacements_prices_kits_and_stock()
        {
            using (var server = Start())
            {
                Assert.Equal("5系", DataLoader.GetOriCarExtendModelList("A001", "F01", "11427512300", "1", "B01").Single().series_name);
                Assert.Equal("11427512301", DataLoader.GetOriRepPartList("A001", "F01", "11427512300", "1", "B01").Single().part_number);
                Assert.Equal("90", DataLoader.GetOri4SPriceList("A001", "F01", "11427512300", "1", "B01").Single().sale_price);
                Assert.Equal("L01", DataLoader.GetBrandRepPartList("A001", "F01", "11427512300", "1", "B01").Single().label_number);
                Assert.Equal("45", DataLoader.GetBrand4SPriceList("A001", "F01", "11427512300", "1", "B01").Single().sale_price2);
                Assert.Equal("密封圈", DataLoader.GetPartKitList("A001", "F01", "11427512300", "1", "B01").Single().part_name);
                // Stock is looked up by part number alone, through a request whose fields sit
                // under Data rather than in para.
                Assert.Equal("12", DataLoader.GetEpcStockList("OC 91").Single().stock_amount);

                // Original rows are asked with output 1, brand rows with output 2.
                Assert.Contains("\"output\":\"1\"", Para(server, "getorireppartlist"));
                Assert.Contains("\"output\":\"1\"", Para(server, "getori4spricelist"));
                Assert.Contains("\"output\":\"2\"", Para(server, "getbrandreppartlist"));
                Assert.Contains("\"output\":\"2\"", Para(server, "getbrand4spricelist"));
                Assert.Equal("OC 91", (string)TestServer.Body(server, "erpquerypartstockdetail")["Data"]["part_number"]);
            }
        }

        [Fact]
        public void Drawings_are_listed_for_the_group_and_a_part_is_found_on_its_drawing()
        {
            using (var server = Start())
            {
                // The condition's fields, the numeric sys_id included, are written into para as
                // strings.
                var drawings = DataLoader.GetHorImageGpList("A001", new HorImageGpCondition { fac_number = "F01", series_number = "S5", sys_id = 7, subsys_id = "S1", partgroup_id = "PG1" });
                // The viewer (009): the drawings holding a part, then the parts on a drawing.
                var holding = InfraLoader.GetStructImageFromPartId("80000001", new HorStructImageCondition { fac_number = "F01", part_number = "11427512300" });
                // The drawing found for the part feeds this second query, so it relies on
                // GetStructImageFromPartId returning at least one image.
                var onDrawing = InfraLoader.GetImagePartVinList("F01", new HorPartVinCondition { pfac = "F01", pimageid = holding[0].image_id });

                Assert.Equal("11/img1_s.png", drawings.Single().image_abbr);
                // This request's function name is in mixed case, and Para is asked for it with
                // exactly that spelling.
                Assert.Contains("\"sys_id\":\"7\" , \"subsys_id\":\"S1\" , \"partgroup_id\":\"PG1\"", Para(server, "GetHorImageGpList"));
                Assert.Equal("IMG1", holding.Single().image_id);
                Assert.Contains("\"part_number\":\"11427512300\"", Para(server, "getstructimagefrompartidcompress"));
                Assert.Equal("11427512300", onDrawing.Single().part_number);
                Assert.Equal(30.0, onDrawing[0].pots_X2);
            }
        }

        [Fact]
        public void Real_images_of_a_part_are_read_with_its_spec()
        {
            using (var server = Start())
            {
                // The last argument is sent as brand_number in para.
                var images = DataLoader.GetHorRealImage("A001", "F90", "OC 91", "4", "L01");

                Assert.Equal("M20x1.5", images.Single().part_spec);
                Assert.Contains("\"brand_number\":\"L01\"", Para(server, "gethorrealimage"));
            }
        }

        [Fact]
        public void A_vin_is_queried_only_when_made_of_letters_and_digits()
        {
            // Only letters and digits pass: a hyphen fails, and empty or null input returns false
            // rather than throwing.
            Assert.True(EpcBase.IsNumAndEnCh("LBV5S3102ESJ12345"));
            Assert.False(EpcBase.IsNumAndEnCh("LBV5S-3102"));
            Assert.False(EpcBase.IsNumAndEnCh(""));
            Assert.False(EpcBase.IsNumAndEnCh(null));
        }
    }
}
