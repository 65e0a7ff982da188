namespace jalmeDor.Pub.Utility
{
    /// <summary>
    /// 公式解析引擎的令牌接口：StrClass、NumClass、LookupClass、SysFunctionClass、UsrFunctionClass 都实现它，
    /// MakeCalClass 返回它，CalculateOprand 调用 CalValue 取值
    /// </summary>
    public interface CalClass
    {
        /// <summary>
        /// 计算令牌的值
        /// </summary>
        /// <returns></returns>
        object CalValue();
    }
}
