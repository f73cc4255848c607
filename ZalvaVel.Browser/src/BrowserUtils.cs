/*
 * Wraps CefSharp startup and shutdown and one current ZalvaVelBrowser behind a lazily created
 * shared instance. InitCef should run before browsers are created. GetZalvaVelBrowser builds a
 * browser, registers its JavaScript callback and stores it in Browser, which EvaluateScript then
 * targets. CloseCef shuts CEF down.
 */
using CefSharp;
using System;
using System.Windows;

namespace ZalvaVel.Browser
{

    public class BrowserUtils
    {
        private static BrowserUtils _Instance;
        public static BrowserUtils Instance
        {
            get
            {
                if (_Instance == null)
                    _Instance = new BrowserUtils();
                return _Instance;
            }
        }

        /// <summary>
        /// Browser
        /// </summary>
        public ZalvaVelBrowser Browser { get; set; }

        public void InitCef(bool noProxyServer)
        {
            try {
                CefSettings cefSetting = new CefSettings();
                // When true, Chromium connects directly and ignores any configured proxy.
                if (noProxyServer)
                {
                    cefSetting.CefCommandLineArgs.Add("no-proxy-server", "1");
                }
                //设置执行参数  禁用GPU
                cefSetting.CefCommandLineArgs.Add("disable-gpu", "1");
                Cef.Initialize(cefSetting, true, false);
            }
            catch (Exception ex) {
                throw ex;
            }
        }

        public void CloseCef()
        {
            Cef.Shutdown();
        }

        /// <summary>
        /// GetBrowser
        /// </summary>
        public UIElement GetZalvaVelBrowser(string address,Action callback)
        {
            ZalvaVelBrowser browser = new ZalvaVelBrowser();
            browser.Address = address;
            browser.RegisterJs(callback);
            // Each call replaces Browser, so EvaluateScript only reaches the most recently created
            // browser.
            Browser = browser;
            return browser;
        }
        /// <summary>
        /// EvaluateScript
        /// </summary>
        public bool EvaluateScript(string js)
        {
            if (Browser != null)
            {
                try {
                    IBrowser webBro = Browser.GetBrowser();
                    if (webBro != null)
                    {
                        // The returned task is not awaited, so true means the script was sent, not
                        // that it ran successfully.
                        webBro.MainFrame.EvaluateScriptAsync(js);
                        return true;
                    }
                }
                catch (Exception ex) {
                    throw ex;
                }
            }
            // Reached when no browser was created yet or its CEF browser is not available.
            return false;
        }

    }
}
