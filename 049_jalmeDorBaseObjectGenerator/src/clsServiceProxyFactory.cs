/*
 * Hands out transparent proxies for a contract T. Remote proxies send each call over a WCF
 * channel, selected by endpoint name or by a ServiceEndpoint. Local proxies send calls to the
 * in-process COM invoker. m_mthLoadConfig builds the InfInvoker endpoint once from the first
 * Address element in LoginFile.xml. It adds a WSHttpBinding with large quotas and ten-minute
 * timeouts, then caches the result for every later call.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;



using System.Xml;

namespace jalmeDor.Base.ObjectGenerator
{
	/// <summary>
	/// 远程对象代理工厂
    /// </summary>
	public class clsServiceProxyFactory
	{
		/// <summary>
		/// Filled on the first m_mthLoadConfig call and returned unchanged after that.
		/// </summary>
		private static ServiceEndpoint m_objEndPoint;         

		/// <summary>
		/// 创建远程代理服务重载函数
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="endpointName"></param>
		/// <returns></returns>
		internal static T Create<T>(string endpointName)
		{
			if (string.IsNullOrEmpty(endpointName)) throw new System.ArgumentNullException("endpointName");
			// The real proxy sends every call made on the returned T to a new channel for the
			// named endpoint.
			return (T)((new clsServiceRealProxy<T>(endpointName)).GetTransparentProxy());
		}

		internal static T Create<T>(ServiceEndpoint endPoint)
		{
			if (endPoint == null) throw new System.ArgumentNullException("endpoint");
			return (T)((new clsServiceRealProxy<T>(endPoint)).GetTransparentProxy());
		}

		/// <summary>
		/// 创建本地代理服务重载函数
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <returns></returns>
		public static T Create<T>()
		{
			// No endpoint is involved. T must carry ComImportAttribute, otherwise each call fails.
			return (T)((new clsServiceFakeProxy<T>()).GetTransparentProxy());
		}


        /// <summary>
        /// 根据服务器配置文件加载配置，调用并访问工厂模式类,动态获得在服务器端绑定的地址
        /// </summary>
        /// <returns></returns>
        internal static ServiceEndpoint m_mthLoadConfig()
		{
			//如果已经获取则继续
			if (m_objEndPoint != null) {return m_objEndPoint;}
			
			// Later calls skip everything from here on, because the cached endpoint is returned
			// above.
			XmlDocument doc = new System.Xml.XmlDocument();
			// With no resolver, loading does not fetch external DTDs or entities.
			doc.XmlResolver = null;

			// This relative path resolves against the current working directory, unlike the
			// startup-folder path used in clsObjectGenerator.
			doc.Load("LoginFile.xml");

			XmlElement root = doc.DocumentElement;

			//标准
			XmlNodeList xmlListAddress = root.GetElementsByTagName("Address");

			//InfInvoker接口约定发布协定
			ContractDescription cd = ContractDescription.GetContract(typeof(InfInvoker));

			//服务点
			m_objEndPoint = new ServiceEndpoint(cd);

			// The text of the first Address element anywhere in the document is used. If there is
			// none, Item(0) is null and this line throws.
			m_objEndPoint.Address = new EndpointAddress(xmlListAddress.Item(0).InnerText);

			doc = null;
			//绑定
			System.ServiceModel.WSHttpBinding wsBinding = new System.ServiceModel.WSHttpBinding();

			//收发消息
			wsBinding.MaxBufferPoolSize = 268435456;

			// The same limit is set for the buffer pool, the message size and most reader quotas,
			// so large serialized argument arrays fit.
			wsBinding.MaxReceivedMessageSize = 268435456;

			// A fresh quota object replaces the defaults before each limit is set.
			wsBinding.ReaderQuotas = new XmlDictionaryReaderQuotas();

			//允许的嵌套深度
			wsBinding.ReaderQuotas.MaxDepth = 32;

			//允许把消息数据简单放入字符串中的最大字符长度
			wsBinding.ReaderQuotas.MaxStringContentLength = 268435456;

			//允许数组的最大长度
			wsBinding.ReaderQuotas.MaxArrayLength = 268435456;

			//允许在网络上发送或接收消息的情况下每次读取（访问）的最大字节数
			wsBinding.ReaderQuotas.MaxBytesPerRead = 268435456;

            wsBinding.ReaderQuotas.MaxNameTableCharCount = 268435456;

			// All four timeouts are ten minutes, so long COM calls are not cut off.
			wsBinding.ReceiveTimeout = TimeSpan.FromMinutes(10); //超时时间

            wsBinding.SendTimeout = TimeSpan.FromMinutes(10);

			wsBinding.OpenTimeout = TimeSpan.FromMinutes(10);

			wsBinding.CloseTimeout = TimeSpan.FromMinutes(10);

			// Messages go without message or transport security.
			wsBinding.Security.Mode = SecurityMode.None;

            m_objEndPoint.Binding = wsBinding;
			return m_objEndPoint;

		}

		
	}
}
