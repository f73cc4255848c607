using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using EpcServer;
using Newtonsoft.Json.Linq;
using Xunit;
using ZalvaVel.Epc.Main.Utils;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Modules;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.Tests
{
    /// <summary>
    /// 010 main program: the start-up version check, finding a password, the registration calls
    /// and photo, and the account panel's ERP binding, against the stand-in server (which refuses
    /// every licence call). The login, account and main view models hold WPF types, and the
    /// licence windows fill their lists through the WPF dispatcher, so none of them can run here.
    /// </summary>
    [Collection("EpcServer")]
    public class MainTests
    {
        private static Server Start() => TestServer.Start("token-10", "Main");

        [Fact]
        public void Version_check_offers_a_newer_version_and_forces_only_a_newer_one()
        {
            using (var server = Start())
            {
                UpdaterHelper.CheckVersion("8.8.2023.0223");
                Assert.Equal("8.8.2023.0223", (string)TestServer.Body(server, "checkversion")["clientVersion"]);
                Assert.True(UpdaterHelper.HasNew);
                Assert.True(UpdaterHelper.IsForce);
                Assert.Equal("8.8.2024.0101", UpdaterHelper.NewVersion);
                Assert.Equal("EPC有新版本了", UpdaterHelper.VersionSummary);
                Assert.Equal("http://127.0.0.1/update/epc_8.8.2024.0101.zip", UpdaterHelper.Url);

                // Already on that version: nothing new, so nothing is forced either.
                UpdaterHelper.CheckVersion("8.8.2024.0101");
                Assert.False(UpdaterHelper.HasNew);
                Assert.False(UpdaterHelper.IsForce);
            }
            BaseHttpUtils.Instance.SvAddress = "http://127.0.0.1:" + TestServer.FreePort();
            UpdaterHelper.CheckVersion("8.8.2023.0223");
            Assert.False(UpdaterHelper.HasNew);
            Assert.Null(UpdaterHelper.Url);
        }

        [Fact]
        public void Find_password_checks_the_form_then_sends_code_request_and_md5_password_to_the_registered_store()
        {
            var vm = new FindPasswordViewModel();
            vm.UpdatePwd();
            Assert.Equal("电话号码不能为空!", vm.DoningText);
            vm.RegPhoneNum = "1380013800";
            vm.SendValidate();
            Assert.Equal("手机号码不正确", vm.DoningText);
            vm.RegPhoneNum = "13800138000";
            vm.UpdatePwd();
            Assert.Equal("验证码不能为空!", vm.DoningText);
            vm.ValidateCode = "6688";
            vm.Pwd1 = "abc123";
            vm.Pwd2 = "abc124";
            vm.UpdatePwd();
            Assert.Equal("二次密码输入不一致!", vm.DoningText);
            vm.Pwd1 = vm.Pwd2 = "abc12";
            vm.UpdatePwd();
            Assert.Equal("密码长度为6-12", vm.DoningText);
            vm.Pwd1 = vm.Pwd2 = "abc123";

            var saved = RegistryKeyHelper.GetKeys("ZalvaVelEpcClient") ?? new Dictionary<string, string>();
            using (var server = Start())
            {
                try
                {
                    // The store as registration or binding leaves it in the registry.
                    RegistryKeyHelper.SetKeys(new Dictionary<string, string> { { "StoreId", "1024" }, { "AreaCode", "310100" }, { "EpcSingleAddress", server.Address } }, "ZalvaVelEpcClient");

                    vm.SendValidate();
                    Assert.True(SpinWait.SpinUntil(() => vm.DoningText == "短信已发送", 10000));
                    // The send button stays off while the server's countdown (1 s) runs.
                    Thread.Sleep(300);
                    Assert.False(vm.ValidateIsEnabled);
                    Assert.True(SpinWait.SpinUntil(() => vm.ValidateIsEnabled, 10000));
                    var codeRequest = TestServer.Body(server, "getbackpasswordverificationcode");
                    Assert.Equal("1024", (string)codeRequest["mchCode"]);
                    Assert.Equal("310100", (string)codeRequest["areaCode"]);
                    Assert.Equal("13800138000", (string)codeRequest["phone"]);

                    vm.UpdatePwd();
                    Assert.True(SpinWait.SpinUntil(() => vm.DoningText == "修改密码成功", 10000));
                    var reset = TestServer.Body(server, "getbackpassword");
                    Assert.Equal("6688", (string)reset["code"]);
                    Assert.Equal(Md5Helper.Encrypt("abc123"), (string)reset["newPassword"]);
                }
                finally
                {
                    RegistryKeyHelper.SetKeys(new[] { "StoreId", "AreaCode", "EpcSingleAddress" }.ToDictionary(k => k, k => saved.ContainsKey(k) ? saved[k] : ""), "ZalvaVelEpcClient");
                }
            }
        }

        [Fact]
        public void Account_panel_reads_a_shop_without_an_erp_binding_as_none()
        {
            // As AccountViewModel.GetThirdAccessInfo reads it (the view model holds WPF types):
            // without a binding the loader answers a boxed false, which is no JObject. A shop with
            // one is read in CommonViewsTests.
            using (Start())
            {
                Assert.Null(BaseWcfDataLoader.Instance.GetThirdAccessInfo() as JObject);
            }
        }

        [Fact]
        public void A_chosen_photo_is_turned_landscape_and_shrunk_into_the_file_registration_reads()
        {
            // As the registration's photo chooser does for the ID card photo (GetImageList reads
            // carid.jpg beside the exe): a 1000x2000 photo is turned and drawn 800x400 on 800x600.
            string source = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".png");
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "carid.jpg");
            try
            {
                using (var photo = new Bitmap(1000, 2000))
                {
                    using (var g = Graphics.FromImage(photo))
                    {
                        g.Clear(Color.Red);
                    }
                    photo.Save(source, ImageFormat.Png);
                }
                Assert.True(ImageExHelper.GetPicThumbnail(source, file, 800, 600, 80));
                using (var saved = new Bitmap(file))
                {
                    Assert.Equal(ImageFormat.Jpeg.Guid, saved.RawFormat.Guid);
                    Assert.Equal(new Size(800, 600), saved.Size);
                    Assert.True(saved.GetPixel(400, 300).R > 200 && saved.GetPixel(400, 300).G < 80);
                    Assert.True(saved.GetPixel(400, 40).G > 200);
                }
            }
            finally
            {
                File.Delete(source);
                File.Delete(file);
            }
        }

        [Fact]
        public void Store_registration_binding_and_areas_go_to_the_licence_server_which_refuses_them()
        {
            using (var server = Start())
            {
                var ps = new JsonParameter();
                ps.Add("UserId", "13800138000");
                ps.Add("ukeyid", "client-guid");
                Assert.Null(HttpUtils.Instance.HttpPost<StoreRegisterResult>("StoreRegistration", ps.GetString("data")));
                Assert.Null(HttpUtils.Instance.HttpPost<StoreBandingResult>("GetWebCompany", ps.GetString("")));
                Assert.Null(HttpUtils.Instance.HttpPostJArray("GetStoreArea", ""));
                Assert.Equal(new[] { "StoreRegistration", "GetWebCompany", "GetStoreArea" },
                    server.Requests.Select(r => r.Path.Replace("/LicenseServer.svc/", "")).ToArray());
            }
        }
    }
}
