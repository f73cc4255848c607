/*
 * Creates WCF client channels over net.tcp in one of two ways. The first uses endpoint
 * configuration named "NetTcpBinding_" plus the contract interface's simple name, and can override
 * its address. The second builds the endpoint in code: GetTcpServiceEndpoint joins a host string
 * and a service path into a net.tcp URI, resolves the contract from a type name, and attaches the
 * binding from GetNetTcpBinding. The parameterless CreateChannel reads the static
 * S_Address_SelviRioService, so that property must be set first.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ZalvaVel.SelviRio.WCFProxy
{
	/// <summary>
	/// WCF调用，生成的代理类工厂类
	/// </summary>
	public static class ProxyFactory
	{
		public const string C_SelviRioService= "selviRioService";
		public const string C_SelviRioService_NS = "ZalvaVel.WCFProxy.SelviRio.ISelviRioContract";


		/// <summary>
		/// 创建服务代理类的工厂类
		/// </summary>
		public static TContract CreateProxy<TContract>(EndpointAddress address)
		{
			//以TContract接口类型的名称拼出终结点配置名
			string strContractType = ("NetTcpBinding_" + typeof(TContract).Name);
			ChannelFactory<TContract> factory = null;
			if (address != null)
			{
				// A non-null address overrides the configured one, but the binding settings still
				// come from configuration.
				factory = new ChannelFactory<TContract>(strContractType, address);
			}
			else
			{
				factory = new ChannelFactory<TContract>(strContractType);
			}
			// The factory itself is not returned, so the caller can't close it. The other overload
			// returns the factory instead.
			return factory.CreateChannel();
		}

		/// <summary>
		/// 创建服务代理类的工厂信道类
		/// </summary>
		public static ChannelFactory<TContract> CreateChannel<TContract>(EndpointAddress address)
		{
			//以TContract接口类型的名称拼出终结点配置名
			string strContractType = ("NetTcpBinding_" + typeof(TContract).Name);

			ChannelFactory<TContract> factory = null;
			if (address != null)
			{
				factory = new ChannelFactory<TContract>(strContractType, address);
			}
			else
			{
				factory = new ChannelFactory<TContract>(strContractType);
			}
			return factory;
		}

		#region SelviRio

		public static string S_Address_SelviRioService { get; set; }

		public static TContract CreateChannel<TContract>()
		{
			return CreateChannel<TContract>(S_Address_SelviRioService, C_SelviRioService, C_SelviRioService_NS);
		}
		/// <summary>
		///  创建工厂类，获取通道
		/// </summary>
		public static TContract CreateChannel<TContract>(string address, string icontract, string ns)
		{
			return new ChannelFactory<TContract>(GetTcpServiceEndpoint(address, icontract, ns)).CreateChannel();
		}

		/// <summary>
		///  获取WCF服务端点
		/// </summary>
		public static ServiceEndpoint GetTcpServiceEndpoint(string address, string icontract, string ns)
		{
			address = string.Format("net.tcp://{0}/{1}", address, icontract);
			EndpointAddress endpointAddress = new EndpointAddress(address);
			// If the type name does not resolve, Type.GetType returns null and GetContract throws.
			return new ServiceEndpoint(ContractDescription.GetContract(Type.GetType(ns)))
			{
				Binding = GetNetTcpBinding(),
				Address = endpointAddress
			};
		}
		public static NetTcpBinding GetNetTcpBinding()
		{
			NetTcpBinding tcpbinding = new NetTcpBinding();

			// Five minutes, used for all four timeouts below.
			TimeSpan timeoutspan = new TimeSpan(0, 5, 0);
			// The service binding must also use no security, or the channel won't connect.
			tcpbinding.Security.Mode = SecurityMode.None;
			tcpbinding.Security.Transport.ClientCredentialType = TcpClientCredentialType.None;
			tcpbinding.CloseTimeout = timeoutspan;
			tcpbinding.OpenTimeout = timeoutspan;
			tcpbinding.ReceiveTimeout = timeoutspan;
			tcpbinding.SendTimeout = timeoutspan;
			// Int32.MaxValue, which lifts the size limits.
			tcpbinding.MaxBufferPoolSize = 2147483647;
			tcpbinding.MaxBufferSize = 2147483647;
			tcpbinding.MaxReceivedMessageSize = 2147483647;
			tcpbinding.MaxConnections = 1000;
			tcpbinding.ReaderQuotas.MaxDepth = 2147483647;
			tcpbinding.ReaderQuotas.MaxStringContentLength = 2147483647;
			tcpbinding.ReaderQuotas.MaxArrayLength = 2147483647;
			tcpbinding.ReaderQuotas.MaxBytesPerRead = 2147483647;
			tcpbinding.ReaderQuotas.MaxNameTableCharCount = 2147483647;
			// This has an effect only when reliable sessions are enabled, and this code doesn't
			// enable them.
			tcpbinding.ReliableSession.InactivityTimeout = new TimeSpan(24, 0, 0);
			return tcpbinding;
		}

		#endregion
	}
}
