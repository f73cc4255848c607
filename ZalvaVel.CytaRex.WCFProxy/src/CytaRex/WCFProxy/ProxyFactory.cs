using System;
using System.ServiceModel;

namespace ZalvaVel.CytaRex.WCFProxy
{
	/// <summary>
	/// WCF调用，生成的代理类工厂类 (CytaRex服务, net.tcp 与 SelviRio 的 ProxyFactory 相同)
	/// </summary>
	public static class ProxyFactory
	{
		public const string C_CytaRexService = "cytaRexService";

		public static string S_Address_CytaRexService { get; set; }

		/// <summary>
		///  创建工厂类，获取通道 (无地址时用 S_Address_CytaRexService)
		/// </summary>
		public static TContract CreateChannel<TContract>(EndpointAddress address = null)
		{
			address = address ?? new EndpointAddress(string.Format("net.tcp://{0}/{1}", S_Address_CytaRexService, C_CytaRexService));
			return new ChannelFactory<TContract>(new NetTcpBinding(SecurityMode.None), address).CreateChannel();
		}
	}
}
