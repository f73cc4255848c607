using System;
using System.Collections.Generic;
using System.ServiceModel;
using Microsoft.CSharp.RuntimeBinder;

namespace ZalvaVel.SelviRio.WCFProxy
{
	/// <summary>
	/// WCF服务代理类
	/// </summary>
	public static class WcfProxy
	{
		/// <summary>
		/// 通讯异常事件;已经将此方法整合在 Invoke 方法中，不需要外部手工调用了
		/// </summary>
		private static void RaiseException(Exception ex)
		{
      // The pattern runs over ex.ToString(), so a marked message inside an inner exception's text
      // is found too. For example, "{12345}-Not found{12345}" yields "Not found". The .* is
      // greedy, so the match runs to the last five-digit marker.
      System.Text.RegularExpressions.Match errorMsgMatch = System.Text.RegularExpressions.Regex.Match(ex.ToString(), regMatch);
		  // Subscribers hear only about exceptions that carry the marker, and nothing is raised
		  // while no handler is attached.
		  if (errorMsgMatch.Success && OnWcfException != null)
		  {
		    // The id passed to subscribers is always 1.
		    OnWcfException(1, errorMsgMatch.Groups["errorMsg"].Value);
    }
    
		}

		/// <summary>
		/// The signature is (id, message). RaiseException is the only place that raises it.
		/// </summary>
		public delegate void WcfException(int id, string error);
	    public static event WcfProxy.WcfException OnWcfException;

		/// <summary>
		/// 调用WCF服务
		/// </summary>
		public static TResult Invoke<TContract, TResult>(Func<TContract, TResult> func, ref Exception refex, bool isAsync = false,EndpointAddress address=null)
			where TContract : class
		{
			// A failed call returns this default value, so a null or zero result can also mean the
			// call threw.
			TResult result = default(TResult); 
			// The channel is created outside the try, so a failure here reaches the caller without
			// being logged or raised to subscribers.
			// A given address is reached over the same binding as the default service address.
			TContract channel = address == null ? ProxyFactory.CreateChannel<TContract>() : new ChannelFactory<TContract>(ProxyFactory.GetNetTcpBinding(), address).CreateChannel();
			try
			{
				// Every exception from the call is caught below, and none of them is thrown to the
				// caller; it is handed back through refex.
				result = func(channel);
			}
			catch (Exception ex)
			{
				refex = ex;
				// Log first, so the fault is recorded even if a subscriber throws.
				Common.Log.Logger.Error(ex.Message, ex);
				RaiseException(ex);//将异常信息抛到公共事件，日志
			}
			finally
			{
				// The channel is typed as the contract, so closing needs this cast. A
				// non-communication object is skipped.
				var communicationObj = channel as ICommunicationObject;
				if (communicationObj != null)
				{
					try
					{
						// Close can throw on a faulted channel, and Abort then releases it without
						// a graceful shutdown.
						communicationObj.Close();
					}
					catch (CommunicationException ex)
					{
						communicationObj.Abort();
					}
					catch (TimeoutException ex)
					{
						communicationObj.Abort();
					}
					catch (Exception ex)
					{
						// Other exceptions are aborted and rethrown out of finally, so they do
						// reach the caller.
						communicationObj.Abort();
						throw;
					}
				}
			}
			return result;
		}

		#region 代理相关
		private static object _lockObj = new object();
		private static Dictionary<string, object> _ChannelList = new Dictionary<string, object>();
    //匹配异常中的错误信息
		private  static string regMatch ="\\{\\d{5}\\}-(?<errorMsg>.*)\\{\\d{5}\\}";
    #endregion
	}
}
