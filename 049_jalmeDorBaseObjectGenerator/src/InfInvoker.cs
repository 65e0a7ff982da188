namespace jalmeDor.Base.ObjectGenerator
{
    /// <summary>
    /// 类名:InfInvoker
    /// 功能描述: 用于中间服务器方法调用
    /// </summary>
    [System.ServiceModel.ServiceContract]
    public interface InfInvoker
    {
        /// <summary>
        /// 执行程序集中的Com组件方法，并返回值
        /// </summary>
        /// <param name="bytParamsOut">返回out参数数组</param>
        /// <param name="strAssemblyName">程序集名称</param>
        /// <param name="strClassName">类名称</param>
        /// <param name="strMethodName">方法名称</param>
        /// <param name="bytParamsIn">输入参数集合</param>
        /// <param name="tParamsTypes">输入参数类型数组</param>
        /// <returns>返回对象</returns>
        [System.ServiceModel.OperationContract()]
        object objInvokeCom(out byte[] bytParamsOut, string strAssemblyName, string strClassName, string strMethodName, byte[] bytParamsIn, string[] tParamsTypes);
    
    }
}
