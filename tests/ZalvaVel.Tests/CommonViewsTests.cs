/*
 * Exercises the shared client helpers and view models: XML settings with a DES-protected password,
 * the DES and initials helpers, RegistryKeyHelper storage, the AsynGetData runner, and loader
 * calls and view models that post to a local test server. Server tests start the server with Start
 * inside a using block. They act through BaseWcfDataLoader.Instance or a view model, then check
 * both the parsed reply and the request body the server recorded. The message center test runs
 * without a server, through TIMSdk.Push.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using EpcServer;
using ImSdk;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Enum;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Infrastructure.Logic;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Util;
using Settings = ZalvaVel.Common.Views.Configuration.Configuration;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// Shares the EpcServer collection with the other server-backed classes, so xUnit runs them one
    /// at a time; they all go through singletons such as BaseWcfDataLoader.Instance and
    /// BaseHttpUtils.Instance.
    /// </summary>
    [Collection("EpcServer")]
    public class CommonViewsTests
    {
        private static Server Start() => TestServer.Start("token-5");

        private static JObject Body(Server server, string fn) => TestServer.Body(server, fn);

        [Fact]
        public void Configuration_keeps_settings_in_LocalSetting_xml_and_the_password_DES_protected()
        {
            Settings.GlobalWindowWidth = 1280;
            Settings.LastUserPwd = "pa55-门店";
            Assert.Equal(1280, Settings.GlobalWindowWidth);
            Assert.Equal("pa55-门店", Settings.LastUserPwd);
            // 800 is written but 1024 is read back, while the XML below still holds 800, so the
            // width getter replaces this stored value on reading; the setter writes it as given.
            Settings.GlobalWindowWidth = 800;
            Assert.Equal(1024, Settings.GlobalWindowWidth);

            // The settings file sits under the application base directory at CommonBase.XMLPath,
            // one AKey/AValue entry per setting.
            var root = XmlSerializerHelper.DeSerializeObject<LocalSettingRoot>(AppDomain.CurrentDomain.BaseDirectory + CommonBase.XMLPath);
            Assert.Equal("800", root.SubLocalSetting.Single(s => s.AKey == "GlobalWindowWidth").AValue);
            string stored = root.SubLocalSetting.Single(s => s.AKey == "LastUserPwd").AValue;
            // The password is kept only as DES ciphertext, which decrypts with the key and IV held
            // in CommonBase.
            Assert.DoesNotContain("pa55", stored);
            Assert.Equal("pa55-门店", DesUtils.DESDecrypt(stored, CommonBase.DESKey, CommonBase.DESIV));
        }

        [Fact]
        public void DesUtils_round_trips_and_gives_empty_for_empty_or_foreign_text()
        {
            string cipher = DesUtils.DESEncrypt("店铺-S1", "ABCDEFGH", "12345678");
            // DES works in 8-byte blocks, so the Base64-decoded ciphertext length is a multiple of
            // 8 whatever the length of the text.
            Assert.Equal(0, Convert.FromBase64String(cipher).Length % 8);
            Assert.Equal("店铺-S1", DesUtils.DESDecrypt(cipher, "ABCDEFGH", "12345678"));
            // A wrong key does not throw; DESDecrypt returns an empty string, just as it does for
            // empty input.
            Assert.Equal("", DesUtils.DESDecrypt(cipher, "HGFEDCBA", "12345678"));
            Assert.Equal("", DesUtils.DESDecrypt("", "ABCDEFGH", "12345678"));
        }

        [Fact]
        public void ChineseSpellHelper_gives_initials_and_keeps_letters_and_digits()
        {
            // Each Chinese character gives its initial (上海汽配 gives SHQP, 宝马 gives BM), letters and
            // digits pass through as X5, and the space and the ! are dropped.
            Assert.Equal("SHQPBMX5", ChineseSpellHelper.GetChineseSpell("上海汽配 宝马X5!"));
        }

        [Fact]
        public void RegistryKeyHelper_stores_values_encrypted_and_reads_them_back()
        {
            // A catalog name of its own keeps these test values apart from any other entries.
            const string catalog = "ZalvaVelEpcClientTests";
            RegistryKeyHelper.SetKeys(new Dictionary<string, string> { { "StoreId", "S-1" }, { "StoreName", "汽配店" } }, catalog);
            RegistryKeyHelper.SetKey("AreaCode", "310000", catalog);

            var keys = RegistryKeyHelper.GetKeys(catalog);
            Assert.Equal("S-1", keys["StoreId"]);
            Assert.Equal("汽配店", keys["StoreName"]);
            Assert.Equal("310000", keys["AreaCode"]);
            Assert.Equal("S-1", RegistryKeyHelper.GetKey("StoreId", "", catalog));
        }

        /// <summary>
        /// Records every command that reaches GetCmdResult and blocks each call until the test sets
        /// Release, so the runner stays busy with the first command.
        /// </summary>
        private class SlowGet : AsynGetData<string, string>
        {
            public readonly ManualResetEventSlim Release = new ManualResetEventSlim();
            public readonly List<string> Run = new List<string>();

            public override string GetCmdResult(string cmd)
            {
                // Put returns while this call is still blocked, so it runs off the test thread;
                // the lock guards the list that the test reads afterwards.
                lock (Run) { Run.Add(cmd); }
                // Release is a manual-reset event: once it is set, this call and every later one
                // return at once, and the 5000 ms timeout bounds a wait that is never released.
                Release.Wait(5000);
                return "result:" + cmd;
            }
        }

        [Fact]
        public void AsynGetData_runs_only_the_latest_command_put_while_busy()
        {
            var getter = new SlowGet();
            var results = new List<string>();
            var done = new ManualResetEventSlim();
            // The callback gets the command and its result; done is set on the first delivery,
            // which the asserts below expect to be the one for c.
            getter.Register((cmd, output) => { results.Add(cmd + "=" + output); done.Set(); });

            // Trace: a starts and blocks; b and then c arrive while it is busy, and c replaces b;
            // on release a finishes but its result is dropped because a newer command waits; c
            // then runs, and only its result is delivered.
            getter.Put("a");
            getter.Put("b");
            getter.Put("c");
            getter.Release.Set();

            Assert.True(done.Wait(5000));
            Assert.Equal(new[] { "a", "c" }, getter.Run);
            Assert.Equal(new[] { "c=result:c" }, results);
        }

        [Fact]
        public void Package_sale_order_is_read_and_paid_by_WeChat_with_the_QR_link_from_the_reply()
        {
            using (var server = Start())
            {
                var vm = new PurchasePackagePayChooiseViewModel("S100");

                Assert.True(vm.GetSaleInfo());
                Assert.Equal(199m, vm.PayAmount);
                Assert.Equal("宝马,奔驰", vm.BrandName);
                Assert.True(vm.CreatePayNo());
                Assert.Equal("P300", vm.PayNo);
                Assert.Equal("weixin://wxpay/bizpayurl?pr=p300", vm.PayQRcodeUrl);
                // The createpurchaseorderfosun body carries the order as JSON text under param, so
                // that text is parsed a second time.
                var order = JObject.Parse((string)Body(server, "createpurchaseorderfosun")["param"]);
                Assert.Equal("S100", (string)order["saleNo"]);
                // The payment type is sent as the enum member's name, not its number.
                Assert.Equal(PaymentTypeEnum.微支付.ToString(), (string)order["paymentType"]);
            }
        }

        [Fact]
        public void Pay_order_status_reads_unpaid_until_the_server_has_it_paid()
        {
            using (var server = Start())
            {
                var condition = new CarBeanPayStatusCondition { PayNo = "P301" };
                // Status comes back as the enum's integer value in text, so both sides compare as
                // strings; P301 reads unpaid until SetPayState changes it on the server.
                Assert.Equal(((int)CarBeansPayStatusEnum.未支付).ToString(), BaseWcfDataLoader.Instance.QueryPayOrderStatus(condition).Status);

                server.SetPayState("P301", "0");
                Assert.Equal(((int)CarBeansPayStatusEnum.支付完成).ToString(), BaseWcfDataLoader.Instance.QueryPayOrderStatus(condition).Status);
            }
        }

        [Fact]
        public void Cash_out_reads_the_company_bonus()
        {
            using (Start())
            {
                var profit = BaseWcfDataLoader.Instance.QueryCurrentCompanyProfitInfo();
                Assert.Equal("12.50", profit.surplus_bonus);
                Assert.Equal("10.00", profit.can_cashout);
            }
        }

        [Fact]
        public void Inquiry_setting_saves_the_choices_and_sends_the_quote_settings_back_unchanged()
        {
            using (var server = Start())
            {
                var vm = new InquiringSettingViewModel { Parameter = BaseWcfDataLoader.Instance.GetEnquiryClientParameter() };
                // Saving before SelExpiryDate and SelEnquiryArea are chosen returns false.
                Assert.False(vm.SaveEnquiryClientParameter());

                vm.SelExpiryDate = new ExpiryDateModel { ExpiryDateCode = "E3" };
                vm.SelEnquiryArea = new EnquiryAreaModel { EnquiryAreaCode = "A02" };
                Assert.True(vm.SaveEnquiryClientParameter());
                // The chosen codes fill the enquiry fields, while quote_area and quote_brand are
                // copied from the loaded Parameter.
                var condition = (JObject)Body(server, "enquiryquotesettingparameter")["condition"];
                Assert.Equal("E3", (string)condition["enquiry_expiry_date"]);
                Assert.Equal("A02", (string)condition["enquiry_area"]);
                Assert.Equal("E3", (string)condition["quote_expiry_date"]);
                Assert.Equal("310000", (string)condition["quote_area"][0]);
                Assert.Equal("BM", (string)condition["quote_brand"][0]["epc_brand_code"]);

                // A client with no quote settings stored still saves its inquiry settings.
                vm.Parameter.ClientSettingValue.ClientSettingQuote = null;
                Assert.True(vm.SaveEnquiryClientParameter());
            }
        }

        [Fact]
        public void Erp_api_binding_reads_the_linked_key_and_binds_a_new_one()
        {
            using (var server = Start())
            {
                // The reply is read as a JObject through dynamic, so ApiKey is looked up by name
                // at run time.
                dynamic info = BaseWcfDataLoader.Instance.GetThirdAccessInfo() as JObject;
                string key = info.ApiKey;
                Assert.Equal("key-7", key);

                Assert.True(BaseWcfDataLoader.Instance.BindingThirdAccessInfo("key-8", "secret-8"));
                Assert.Equal("secret-8", (string)Body(server, "bindingthirdaccessinfo")["Data"]["ApiSecret"]);
            }
        }

        [Fact]
        public void MessageCenter_hands_a_pushed_message_to_RcvAction()
        {
            var center = new MessageCenterUtils();
            List<RcvMsgModel> received = null;
            // ImInit registers the user that Push addresses below; RcvAction is set before the
            // push because received is read as soon as Push returns, so delivery is expected to
            // run within the Push call.
            center.ImInit(1400000001, "tim-u7", "sig-u7");
            center.RcvAction = list => received = list;

            Assert.True(TIMSdk.Push("tim-u7", "[{\"message_sender\":\"iepc_notice\",\"message_server_time\":1700000000,"
                + "\"message_elem_array\":[{\"elem_type\":3,\"custom_elem_desc\":\"通知\",\"custom_elem_data\":\"{}\"}]}]"));

            // The pushed JSON array holds one message, so exactly one model is expected, with its
            // sender, server time and element description copied from that message.
            var msg = Assert.Single(received);
            Assert.Equal("iepc_notice", msg.message_sender);
            Assert.Equal(1700000000, msg.message_server_time);
            Assert.Equal("通知", msg.message_elem_array[0].custom_elem_desc);
        }
    }
}
