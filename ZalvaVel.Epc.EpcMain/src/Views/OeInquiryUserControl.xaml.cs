/*
 * Hosts an embedded browser page that looks up OE numbers. The constructor subscribes
 * OpenOeInquiry to OpenOeInquiryEvent. That event does nothing until LoadedControl has created the
 * browser. The browser is created once, and only when Cef is present. Calls from page script reach
 * OpenChartWindow, which publishes OpenChartEvent.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Events;
using Microsoft.Practices.Prism.Events;
using System;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// OeInquiryUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class OeInquiryUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// URL last sent to the browser; it decides between reload and navigation.
        /// </summary>
        private string webUrl;

        private ZalvaVel.Browser.ZalvaVelBrowser browser;

        public OeInquiryUserControl()
        {
            InitializeComponent();

            OpenOeInquiryEvent.Instance.Subscribe(OpenOeInquiry);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            LoadedControl();
        }

        public void LoadedControl()
        {
            try
            {
                if (!CommonGlobal.Instance.IsNotExistsCef && null == browser)
                {
                    browser = new Browser.ZalvaVelBrowser();
                    // Lets page JavaScript call OpenChartWindow.
                    browser.RegisterJs(OpenChartWindow);
                    this.AddChild(browser);
                    // Opens the page with an empty OE number.
                    OpenOeInquiry("");
                }

            }
            catch
            {
            }
        }

        private void OpenOeInquiry(string oeNumber)
        {
            if (browser != null)
            {
                // Adds the session token, company and user identifiers to the URL on every call,
                // so values current at event time are sent.
                string url = CommonGlobal.Instance.EnquiryWebUrl + "/iepc/myQuote/myOeQuote.html?tid="
                        + CommonGlobal.Instance.TimUserId + "&oe=" + oeNumber + "&t=" + CommonGlobal.Instance.LsToken + "&epcId=" + CommonGlobal.Instance.CompnayId + "&epcName=" + CommonGlobal.Instance.CompanyName + "&userId=" + CommonGlobal.Instance.UserId + "&userName=" + CommonGlobal.Instance.LoginName;
                if (webUrl == url)
                {
                    // An unchanged address would not navigate again, so Load forces a reload of
                    // the same URL.
                    browser.Load(url);
                }
                else
                {
                    browser.Address = url;
                }
                webUrl = url;
                // Only the base URL and OE number are logged, not the token or user parameters.
                Logger.Warn("OpenOeInquiry:" + CommonGlobal.Instance.EnquiryWebUrl + "/iepc/myQuote/myOeQuote.html?oe=" + oeNumber);
            }
        }

        public void OpenChartWindow(string code)
        {
            // The browser may call this off the UI thread; publishing through the dispatcher runs
            // subscribers there.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                OpenChartEvent.Instance.Publish(code);
            }));
        }
    }
}
