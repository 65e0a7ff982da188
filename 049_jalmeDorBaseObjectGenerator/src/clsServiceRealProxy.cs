/*
 * Forwards each call on interface T to a WCF service through a .NET remoting RealProxy. Each call
 * opens a new channel from the factory cached in clsChannelFactoryCreator, keyed by endpoint or by
 * endpoint name. It invokes the same method on that channel by reflection and copies the arguments
 * back into a ReturnMessage. It closes the channel on success. On communication or timeout errors
 * it aborts the channel and passes the unwrapped exception to the caller.
 */
using System;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.Windows.Forms;
using System.ServiceModel;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

using System.Reflection;

using System.Runtime.Serialization.Formatters.Binary;


namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// 类说明：远程对象调用
    /// </summary>    
	class clsServiceRealProxy<T> : RealProxy
	{
		/// <summary>
		/// Exactly one of these two fields is set, depending on which constructor was used.
		/// </summary>
		private String _endpointName;

		private ServiceEndpoint _serviceEndPoint;

        /// <summary>
        /// 创建远程代理
        /// </summary>
        /// <param name="endpointName"></param>
        internal clsServiceRealProxy(string endpointName)
			: base(typeof(T))
		{
			if (string.IsNullOrEmpty(endpointName)) throw new System.ArgumentNullException("endpointName");
			_endpointName = endpointName;
		}

        /// <summary>
        /// 根据服务端点创建远程代理
        /// </summary>
        /// <param name="endPoint"></param>
		internal clsServiceRealProxy(ServiceEndpoint endPoint)
			: base(typeof(T))
		{
			if (endPoint == null) throw new System.ArgumentNullException("endpoint");
			_serviceEndPoint = endPoint;
		}

        /// <summary>
        /// 实现接口方法在执行调用任务过程
        /// </summary>
        /// <param name="msg">封装方法调用信息</param>
        /// <returns></returns>
        public override IMessage Invoke(IMessage msg)
		{
			T obj;

			// An endpoint object takes precedence over an endpoint name.
			if (_serviceEndPoint != null)
			{
				// A new channel is created for every call, and it is closed or aborted before
				// Invoke returns, except when other exceptions occur.
				obj = clsChannelFactoryCreator.Create<T>(_serviceEndPoint).CreateChannel();

			}
			else
			{
				obj = clsChannelFactoryCreator.Create<T>(_endpointName).CreateChannel();

			}


			//包含有方法名/参数/参数类型的方法消息
			IMethodCallMessage rqstWcfServiceMethodMsg = (IMethodCallMessage)msg;

			//需要返回的消息
			IMethodReturnMessage ret = null;

			//获取参数
			object[] para = Array.CreateInstance(typeof(object), rqstWcfServiceMethodMsg.Args.Length) as object[];
			// The copy lets MethodBase.Invoke write out/ref results into para, which is then
			// returned to the caller.
			rqstWcfServiceMethodMsg.Args.CopyTo(para, 0);

			// Reflection wraps service faults in TargetInvocationException, so the catch block
			// checks InnerException to decide on Abort and to choose the exception to return.
			try
			{
				//方法调用算法实现
				object obj2 = rqstWcfServiceMethodMsg.MethodBase.Invoke(obj, para);
				
				//组合返回值，ref/out参数，消息
				ret = new ReturnMessage(obj2, para, para.Length, rqstWcfServiceMethodMsg.LogicalCallContext, rqstWcfServiceMethodMsg);

                ((ICommunicationObject)obj).Close();

			}
			catch (Exception ex)
			{
                //关闭Channel
				if (ex.InnerException is CommunicationException || ex.InnerException is TimeoutException)
                    ((ICommunicationObject)obj).Abort();
				
                // Returning the exception in the message makes the transparent proxy throw it at
                // the caller.
                if (ex.InnerException != null)
					ret = new ReturnMessage(ex.InnerException, rqstWcfServiceMethodMsg);
				else
					ret = new ReturnMessage(ex, rqstWcfServiceMethodMsg);
			}
			return ret;     

		}
        
    }
}
