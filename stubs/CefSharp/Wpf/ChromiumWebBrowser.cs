// Stand-in for CefSharp 49's CefSharp.Wpf.ChromiumWebBrowser (not served here). A plain WPF control:
// it shows the address it was given instead of the page, holds the objects registered for script,
// and creates its browser (whose scripts never run, see Cef.cs) once it is loaded.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace CefSharp.Wpf
{
    public class ChromiumWebBrowser : ContentControl
    {
        public static readonly DependencyProperty AddressProperty = DependencyProperty.Register("Address", typeof(string), typeof(ChromiumWebBrowser),
            new PropertyMetadata(null, (d, e) => ((ChromiumWebBrowser)d).Content = e.NewValue));

        private readonly Dictionary<string, object> jsObjects = new Dictionary<string, object>();
        private IBrowser browser;

        public ChromiumWebBrowser()
        {
            Loaded += (s, e) => browser = browser ?? new Browser();
        }

        public string Address
        {
            get { return (string)GetValue(AddressProperty); }
            set { SetValue(AddressProperty, value); }
        }

        public void Load(string url)
        {
            Address = url;
        }

        /// <summary>The underlying browser; null until the control has been loaded.</summary>
        public IBrowser GetBrowser()
        {
            return browser;
        }

        /// <summary>Makes objectToBind reachable from the page's script as window[name].</summary>
        public void RegisterJsObject(string name, object objectToBind, bool camelCaseJavascriptNames = true)
        {
            jsObjects[name] = objectToBind;
        }

        private class Browser : IBrowser, IFrame
        {
            public IFrame MainFrame => this;

            public Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout = null)
            {
                return Task.FromResult(new JavascriptResponse { Success = false, Message = "No script engine in the CefSharp stand-in." });
            }
        }
    }
}
