/*
 * Runs one call on a service contract channel and returns a default result instead of throwing
 * when the call fails. Invoke gets a channel from ProxyFactory and hands it to the caller's
 * delegate. A thrown exception is logged and stored in refex, and the channel is then closed or
 * aborted in finally. RaiseException looks for a coded error message in the exception text and
 * passes only that message to OnWcfException subscribers.
 */
using ZalvaVel.Common.Log;
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Text.RegularExpressions;

namespace ZalvaVel.CytaRex.WCFProxy
{
    public static class WcfProxy
    {
        private static object _lockObj = new object();
        static Dictionary<string, object> _ChannelList = new Dictionary<string, object>();

        /// <summary>
        /// 调用wcf 异常时抛出
        /// </summary>
        /// <param name="id"></param>
        /// <param name="error"></param>
        public delegate void WcfException(int id, string error);
        public static event WcfException OnWcfException;
        /// <summary>
        /// Captures the text between a braced five-digit code followed by a hyphen and a later
        /// braced five-digit code; for "{12345}-Disk full{67890}" errorMsg is "Disk full".
        /// </summary>
        static string regMatch = @"\{\d{5}\}-(?<errorMsg>.*)\{\d{5}\}";

        /// <summary>
        /// On failure the default of TResult is returned; exceptions from func are logged, never
        /// rethrown, and handed back to the caller through refex.
        /// </summary>
        public static TResult Invoke<TContract, TResult>(Func<TContract, TResult> func, ref Exception refex, bool isAsync = false, EndpointAddress address = null)
          where TContract : class
        {
          
                TResult result = default(TResult);
                TContract channel = ProxyFactory.CreateChannel<TContract>(address);
                try
                {
                    result = func(channel);
                 
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                    // refex is assigned only here, so after a successful call it still holds
                    // whatever the caller passed in.
                    refex = ex;
                    RaiseException(ex);
                                  
                }
                finally
                {
                    var ch = channel as ICommunicationObject;
                    if (ch != null)
                    {
                        try
                        {
                            // Runs whether func returned or threw, so the channel is closed or
                            // aborted either way.
                            ch.Close();
                        }
                        catch (CommunicationException)
                        {
                            ch.Abort();
                          
                        }
                        catch (TimeoutException)
                        {
                            ch.Abort();
                        }
                        catch (Exception)
                        {
                            ch.Abort();
                            // Close failures other than communication or timeout errors are
                            // rethrown after Abort, so they do leave Invoke.
                            throw;
                        }
                    }
                }

                return result;
        }

        #region Private Methods
        
        private static void RaiseException(Exception ex)
        {
            // ex.ToString() includes inner exceptions, so a coded message inside an inner
            // exception is still found; with no match or no subscribers nothing is raised.
            var match = Regex.Match(ex.ToString(), regMatch);
            if (match.Success)
            {
                if (OnWcfException != null)
                {
                    OnWcfException(1, match.Groups["errorMsg"].Value);
                }
            }
        }
        #endregion Private Methods
    }
}
