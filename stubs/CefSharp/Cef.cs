// Stand-in for CefSharp 49's Cef, CefSettings, IBrowser, IFrame and JavascriptResponse (not served
// here). The Chromium engine is a renderer that cannot be had here: nothing is started and no script
// runs; each evaluation completes at once with an unsuccessful response that says so.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace CefSharp
{
    public class CefSettings
    {
        /// <summary>Command-line switches handed to the engine when it starts.</summary>
        public IDictionary<string, string> CefCommandLineArgs { get; } = new Dictionary<string, string>();
    }

    public static class Cef
    {
        public static bool Initialize(CefSettings cefSettings, bool shutdownOnProcessExit, bool performDependencyCheck) => true;

        public static void Shutdown()
        {
        }
    }

    public interface IBrowser
    {
        IFrame MainFrame { get; }
    }

    public interface IFrame
    {
        Task<JavascriptResponse> EvaluateScriptAsync(string script, TimeSpan? timeout = null);
    }

    public class JavascriptResponse
    {
        public string Message { get; set; }
        public bool Success { get; set; }
        public object Result { get; set; }
    }
}
