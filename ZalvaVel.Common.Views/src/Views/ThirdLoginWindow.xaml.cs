/*
 * Hosts an embedded WebBrowser that opens a third-party login page and captures the authorization
 * code from the redirect that follows. On load it silences script errors when the login type is 1,
 * hooks navigation events, then navigates to Uri. Each navigation is checked: a target URL that
 * starts with RedirectUrl plus "?" has its query searched for "code=", and the value is stored on
 * the view model. A code found this way is passed with the login type to LoginSuccessAction, and
 * the window closes; otherwise an error is logged.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.ViewModel;
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// ThirdLoginWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ThirdLoginWindow : Window
    {
        ThirdLoginViewModel MainVM;

        public ThirdLoginWindow(int type, string uri,string redirectUrl)
        {
            InitializeComponent();
            this.Uri = uri;
            this.RedirectUrl = redirectUrl;
            this.DataContext = MainVM = new ThirdLoginViewModel(type);
        }

        public string Uri { get; set; }

        public string RedirectUrl { get; set; }

        public Action<int, string> LoginSuccessAction { get; set; }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            if (MainVM.LoginType == 1)
            {
                // Runs here rather than in the constructor so that the browser's COM object is
                // more likely to exist when reflection reads it.
                SuppressScriptErrors(true);
            }
            browser.Navigating += Browser_Navigating;
            browser.LoadCompleted += Browser_LoadCompleted;
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                browser.Navigate(this.Uri);
            }));

        }

        private void Browser_LoadCompleted(object sender, NavigationEventArgs e)
        {
            WebBrowser webBrowser = sender as WebBrowser;
            if (webBrowser!=null)
            {
                var doc = (mshtml.HTMLDocument)webBrowser.Document;
                // Hides the scrollbars of every loaded page by setting overflow on the document's
                // root element.
                doc.documentElement.style.overflow = "hidden";
            }
        }

        private void Browser_Navigating(object sender, NavigatingCancelEventArgs e)
        {
            string flag = RedirectUrl + "?";
            if (e.Uri != null && !string.IsNullOrWhiteSpace(e.Uri.AbsoluteUri)
                && e.Uri.AbsoluteUri.StartsWith(flag))
            {
                var data = e.Uri.AbsoluteUri.Replace(flag, "").Split('&');
                if (data != null && data.Length > 0)
                {
                    foreach (var item in data)
                    {
                        string tempFlag = "code=";
                        if (item.StartsWith(tempFlag))
                        {
                            MainVM.AuthorCode=item.Replace(tempFlag,"");
                            // Only the first "code=" parameter is used.
                            break;
                        }
                    }
                }
                if (!string.IsNullOrWhiteSpace(MainVM.AuthorCode))
                {
                    if (LoginSuccessAction != null)
                    {
                        this.LoginSuccessAction(MainVM.LoginType, MainVM.AuthorCode);
                    }
                    // The navigation itself is not cancelled; closing the window ends it.
                    this.Close();
                }
                else
                {
                    Logger.Error("未获取到AuthorCode");
                }
            }
        }

        public void SuppressScriptErrors(bool Hide)
        {
            // Reads WebBrowser's private ActiveX field and sets its Silent property; if the field
            // or its value is null, nothing changes.
            FieldInfo fiComWebBrowser = typeof(WebBrowser).GetField("_axIWebBrowser2", BindingFlags.Instance | BindingFlags.NonPublic);
            if (fiComWebBrowser != null)
            {
                object objComWebBrowser = fiComWebBrowser.GetValue(browser);
                if (objComWebBrowser != null)
                { objComWebBrowser.GetType().InvokeMember("Silent", BindingFlags.SetProperty, null, objComWebBrowser, new object[] { Hide }); }
            }
        }
    }
}
