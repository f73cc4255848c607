/*
 * Checks the inputs locally, then sends the trimmed mobile number with the password run through
 * Md5Helper.Encrypt. The window closes only when ResultCode is "1".
 */
using System.Windows;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 车豆空间账户登录 (acarbeanuserlogin); IsLogin tells the caller whether the account signed in.
    /// </summary>
    public partial class ZalvavelBeanUserLoginWindow : CustomWindow
    {
        public bool IsLogin { get; private set; }

        public ZalvavelBeanUserLoginWindow()
        {
            InitializeComponent();
        }

        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            // A whitespace-only mobile number is rejected, but a password made of spaces passes,
            // since only IsNullOrEmpty checks it.
            if (string.IsNullOrWhiteSpace(txtMobile.Text) || string.IsNullOrEmpty(pwdBox.Password))
            {
                txtMsg.Text = "手机号和密码不能为空";
                return;
            }
            UserOperateResult result = BaseWcfDataLoader.Instance.ZalvavelBeanUserLogin(txtMobile.Text.Trim(), Md5Helper.Encrypt(pwdBox.Password));
            if (result == null || result.ResultCode != "1")
            {
                // The fixed failure text appears when either the result or its ResultMsg is null,
                // and the window stays open.
                txtMsg.Text = result?.ResultMsg ?? "登录失败";
                return;
            }
            // Set before Close so a caller reading IsLogin after the dialog returns sees true.
            IsLogin = true;
            Close();
        }
    }
}
