using CefSharp.Wpf;
using System;

namespace ZalvaVel.Browser
{
    /// <summary>
    /// The embedded browser of the chat and inquiry pages. A page reaches the screen that opened
    /// it through the object registered as window.zalvaVel: zalvaVel.callback(value).
    /// </summary>
    public class ZalvaVelBrowser : ChromiumWebBrowser
    {
        public const string JsObjectName = "zalvaVel";

        /// <summary>
        /// Registers a callback that ignores the value the page passes. Must be called before the
        /// browser is shown, as the engine binds script objects when it creates the page.
        /// </summary>
        public void RegisterJs(Action callback)
        {
            RegisterJs(value => callback());
        }

        public void RegisterJs(Action<string> callback)
        {
            RegisterJsObject(JsObjectName, new JsCallback(callback));
        }

        /// <summary>
        /// The object page script calls; the engine calls it on its own thread.
        /// </summary>
        public class JsCallback
        {
            private readonly Action<string> callback;

            public JsCallback(Action<string> callback)
            {
                this.callback = callback;
            }

            public void Callback(string value)
            {
                callback(value);
            }
        }
    }
}
