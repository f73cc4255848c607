/*
 * Checks the self-sale models and loaders: service and renewal prices computed from the price
 * regions a test server sends, the operator SMS send and check, and the recommend-code discount
 * query. The pricing test loads the regions into the shared PriceRegion.Instance list once, then
 * prices locally without a server. The other tests check the posted bodies and how a refusal or a
 * missing reply is reported.
 */
using System;
using System.Linq;
using System.Threading;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.SelfSale.Events;
using ZalvaVel.SelfSale.Models;
using ZalvaVel.SelfSale.ViewModel;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 019 self-purchase of EPC services: pricing by the server's price regions, the operator's SMS
    /// check (licence server, which refuses) and the recommend-code discount lookup.
    /// </summary>
    [Collection("EpcServer")]
    public class SelfSaleTests
    {
        private static Server Start() => TestServer.Start("token-19", "SelfSale");

        /// <summary>
        /// Polls until done is true, and fails the test if that takes longer than ten seconds.
        /// </summary>
        private static void WaitFor(Func<bool> done)
        {
            Assert.True(SpinWait.SpinUntil(done, 10000));
        }

        [Fact]
        public void Services_and_renewals_are_priced_by_the_price_regions_the_server_sends()
        {
            using (Start())
            {
                // What the self-sale window loads first (SelfSaleEpcViewModel.GetPriceRegion).
                PriceRegion.Instance.PriceRegionList.Clear();
                PriceRegion.Instance.PriceRegionList.AddRange(BaseWcfDataLoader.Instance.GetSelfPriceRegions());
            }
            int totals = 0;
            Action<string> onTotal = _ => totals++;
            // The static event is unsubscribed in finally so later tests don't keep counting into
            // this closure.
            SaleTotalPriceEvent.Instance.Subscribe(onTotal);
            try
            {
                var item = new EpcItemModel { PromotionPrice = 100m, SaleCount = 2 };
                item.Month = 12;
                // 100 × 2 × 12 = 2400, and the 12-month region brings it to 2160 with 30 free
                // days. A nonzero total also ticks the row.
                Assert.Equal(2160m, item.TotalPrice);
                Assert.Equal(30, item.FreeDays);
                Assert.True(item.IsChecked);
                Assert.True(totals > 0);

                item.Month = 3;
                // Three months gets no region: 100 × 2 × 3 = 600, with no free days.
                Assert.Equal(600m, item.TotalPrice);
                Assert.Equal(0, item.FreeDays);

                // Month 0 keeps the total until a period in days prices it: 45 days are 1.5 months.
                item.Month = 0;
                Assert.Equal(600m, item.TotalPrice);
                item.Duration1 = 45;
                // 45 days are 1.5 months, and 100 × 2 × 1.5 = 300.
                Assert.Equal(300m, item.TotalPrice);

                // A zero total drops the row out of the order.
                item.Month = 12;
                item.SaleCount = 0;
                Assert.Equal(0m, item.TotalPrice);
                Assert.False(item.IsChecked);
                // Adding one again puts it back.
                item.AddCmd.Execute(null);
                Assert.True(item.IsChecked);

                var renew = new LicenseRenewModel { Amount = 1, SalePrice = 50m };
                renew.Month = 24;
                // 50 × 24 = 1200, brought to 960 by the 24-month region, with 60 free days.
                Assert.Equal(960m, renew.TotalMoney);
                Assert.Equal(60, renew.FreeDays);
                // Beyond every region: full price, no free days.
                renew.Month = 48;
                Assert.Equal(2400m, renew.TotalMoney);
                Assert.Equal(0, renew.FreeDays);
            }
            finally
            {
                SaleTotalPriceEvent.Instance.Unsubscribe(onTotal);
            }
        }

        [Fact]
        public void Operator_sms_code_is_sent_and_checked_by_the_licence_server_which_refuses()
        {
            using (var server = Start())
            {
                var vm = new SMSValidateViewModel("OP7", "张三");
                // With no code typed, Validate returns false before any request is sent.
                Assert.False(vm.Validate());
                Assert.Empty(server.Requests);

                vm.ReSendCmd.Execute(null);
                // After the send, the button is enabled again once its countdown ends, and its
                // caption is restored.
                WaitFor(() => vm.BtnValidateEnable);
                Assert.Equal("获取验证码", vm.BtnContent);

                vm.ValidateValue = "123456";
                Assert.False(vm.Validate());

                // Both calls carry the operator code and flg 0, and the check also carries the
                // typed code. The server's refusal made Validate return false.
                Assert.Equal(new[] { "/LicenseServer.svc/SendSMSVerificationCode", "/LicenseServer.svc/ValidateSMSCode" }, server.Requests.Select(r => r.Path));
                var send = JObject.Parse(server.Requests[0].Body);
                var check = JObject.Parse(server.Requests[1].Body);
                Assert.Equal("OP7", (string)send["operatorCode"]);
                Assert.Equal(0, (int)send["flg"]);
                Assert.Equal("OP7", (string)check["operatorCode"]);
                Assert.Equal("123456", (string)check["validateCode"]);
                Assert.Equal(0, (int)check["flg"]);
            }
        }

        [Fact]
        public void Recommend_code_lookup_sends_code_and_amount_and_reads_the_discount()
        {
            // What PayChooseViewModel asks once a six-character code is typed (it holds WPF types,
            // which Mono lacks, so the loader it calls is run directly).
            using (var server = Start())
            {
                // 300m.ToString() gives "300", sent as order_money inside a top-level condition
                // object. The discount comes back as text.
                var discount = BaseWcfDataLoader.Instance.QueryShareCodeDiscountMoney(new ShareCodedDiscountCondition { ShareCode = "AB12CD", order_money = 300m.ToString() });

                Assert.Equal("20.00", discount.DiscountMoney);
                Assert.Equal("DB-1", discount.Business_no);
                var condition = TestServer.Body(server, "querysharecodediscountmoney")["condition"];
                Assert.Equal("AB12CD", (string)condition["ShareCode"]);
                Assert.Equal("300", (string)condition["order_money"]);
            }

            BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();
            // With no reply the lookup returns null.
            Assert.Null(BaseWcfDataLoader.Instance.QueryShareCodeDiscountMoney(new ShareCodedDiscountCondition { ShareCode = "ZZ99ZZ", order_money = "300" }));
        }
    }
}
