using System;
using System.Reflection;
using System.Windows.Forms;

namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// 类名:clsComInvoker
    /// 功能描述: InfInvoker的实现，在本进程内执行中间层程序集中的组件方法
    /// </summary>
    public class clsComInvoker : InfInvoker
    {
        /// <summary>
        /// 执行程序集中的Com组件方法，并返回值
        /// </summary>
        public object objInvokeCom(out byte[] bytParamsOut, string strAssemblyName, string strClassName, string strMethodName, byte[] bytParamsIn, string[] tParamsTypes)
        {
            // Names are matched as Windows matches file names: surrounding blanks do not count.
            Assembly objAssembly = Assembly.LoadFrom(Application.StartupPath + "\\" + strAssemblyName.Trim());
            Type objType = objAssembly.GetType(strClassName.Trim(), true);

            Type[] arrTypes = new Type[tParamsTypes == null ? 0 : tParamsTypes.Length];
            for (int i = 0; i < arrTypes.Length; i++)
            {
                arrTypes[i] = Type.GetType(tParamsTypes[i], true);
            }
            MethodInfo objMethod = objType.GetMethod(strMethodName, arrTypes);
            if (objMethod == null)
            {
                throw new MissingMethodException(strClassName, strMethodName);
            }

            object[] objParams = clsWcfParamsUtil.DeserializeObject(bytParamsIn) as object[];
            object objRet;
            try
            {
                objRet = objMethod.Invoke(Activator.CreateInstance(objType), objParams);
            }
            catch (TargetInvocationException objEx) when (objEx.InnerException is NotImplementedException
                && objEx.InnerException.TargetSite != null
                && (objEx.InnerException.TargetSite.DeclaringType.FullName == "System.EnterpriseServices.ContextUtil" || objEx.InnerException.TargetSite.DeclaringType.Assembly == objAssembly))
            {
                // Mono 未实现 COM+ 的 ContextUtil.SetAbort (其异常可能内联在调用它的中间层方法中):
                // 中间层方法在 catch 中已记下失败并调用它, 按失败(-1)返回
                objRet = objMethod.ReturnType == typeof(long) ? (object)-1L : objMethod.ReturnType == typeof(int) ? (object)(-1) : null;
            }
            bytParamsOut = clsWcfParamsUtil.SerializeObject(objParams);
            return objRet;
        }
    }
}
