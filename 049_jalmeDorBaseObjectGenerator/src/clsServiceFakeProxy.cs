/*
 * Turns calls on interface T into calls on an in-process InfInvoker (clsComInvoker) through a .NET
 * remoting RealProxy. Each call reads the DLL and class names from T's ComImportAttribute. It
 * sends the method name, the binary-serialized arguments and the assembly-qualified parameter
 * types to objInvokeCom. The returned out-parameter bytes are then deserialized into the argument
 * array of the reply. Errors and a missing attribute come back to the caller as exceptions inside
 * the ReturnMessage.
 */
using System;
using System.Reflection;

using System.Runtime.Remoting.Proxies;

using System.Runtime.Serialization.Formatters.Binary;

using System.Runtime.Remoting.Messaging;
using System.IO;

namespace jalmeDor.Base.ObjectGenerator
{
	/// <summary>
	/// 远程对象调用
	/// （模拟本地调用）
	/// </summary>
	/// <typeparam name="T"></typeparam>
	class clsServiceFakeProxy<T> : RealProxy
	{
		/// <summary>
		/// Registers T as the proxied type, so GetTransparentProxy returns an object that can be
		/// cast to T.
		/// </summary>
		public clsServiceFakeProxy(): base(typeof(T))
		{
		}
	

		public override IMessage Invoke(IMessage msg)
		{
			//中间层在本进程内执行
			InfInvoker channel = new clsComInvoker();

			IMethodCallMessage msgCall = (IMethodCallMessage)msg;
			//包含有方法名/参数/参数类型的方法消息
			IMethodMessage rqstLocalServiceMethodMsg = (IMethodMessage)msg;
			//需要返回的消息
			IMethodReturnMessage ret = null;

			//获取参数
			object[] para = Array.CreateInstance(typeof(object), msgCall.Args.Length) as object[];
			// The arguments are copied so that the original call message is never changed.
			msgCall.Args.CopyTo(para, 0);

            //获取ComImportAttribute
            ComImportAttribute ci = getComImport(typeof(T));
            // Only interfaces marked with ComImportAttribute are forwarded. Others fail at the
            // caller with NotImplementedException.
            if (ci != null)
            {
                //获取方法参数类型
                MethodBase mi = rqstLocalServiceMethodMsg.MethodBase;
      
                string dll = ci.Dll;

                string className = ci.Class;

                string methodName = mi.Name;

                string[] paraTypes = getMethodParaTypes(mi);

                try
                {
                    byte[] bytParams;
                   
                    // All arguments are packed into one byte array, and the invoker returns the
                    // possibly changed argument values through bytParams.
                    object obj = channel.objInvokeCom(out bytParams, dll, className, methodName, clsWcfParamsUtil.CreateWcfInvokeParams(para), paraTypes);

                    //对调用后的参数进行反序列化还原到输出参数中
                    para = clsWcfParamsUtil.DeserializeObject(bytParams) as object[];

                    // The deserialized array supplies the out/ref values. A null array reports
                    // zero out arguments.
                    ret = new ReturnMessage(obj, para, para == null ? 0 : para.Length, msgCall.LogicalCallContext, msgCall);
                }
                catch (Exception ex)
                {
                    // The inner exception is unwrapped so that, for example, a
                    // TargetInvocationException from reflection surfaces as the real error.
                    if (ex.InnerException != null)
                        ret = new ReturnMessage(ex.InnerException, msgCall);
                    else
                        ret = new ReturnMessage(ex, msgCall);
                }
            }
            else
            {
                ret = new ReturnMessage(new NotImplementedException(string.Format("接口{0}没有ComImport特性", typeof(T))), msgCall);
            }       
        
            return ret;
		}

        /// <summary>
        /// 判断接口是否有ComImport特性
        /// </summary>
        /// <param name="t"></param>
        /// <returns></returns>
        private ComImportAttribute getComImport(Type t)
        {
            // Only attributes declared directly on T count, because inherit is false.
            if (t.IsDefined(typeof(ComImportAttribute), false))
            {
                ComImportAttribute a = Attribute.GetCustomAttribute(t, typeof(ComImportAttribute), false) as ComImportAttribute;
                if (a != null) return a;                
            }
            return null;
        }

        /// <summary>
        /// 获取Method的参数类型,用于WCF获取要调用的方法
        /// </summary>
        /// <param name="mi"></param>
        /// <returns></returns>
        private string[] getMethodParaTypes(MethodBase mi)
        {
            ParameterInfo[] pis=mi.GetParameters();
            if (pis == null) return null;
            string[] types = new string[pis.Length];
            for (int i = 0; i < pis.Length; i++) 
            {
                // The assembly-qualified name lets the other side resolve each type by name. A
                // by-ref parameter's type name ends in '&'.
                types[i] = pis[i].ParameterType.AssemblyQualifiedName;
            }
            return types;
        }
    }
}
