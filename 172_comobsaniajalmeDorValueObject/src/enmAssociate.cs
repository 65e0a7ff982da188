/*
 * Serializable pair flag: Disease is 0 (the default), Operation is 1.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    #region 业务枚举类型声明
    
    /// <summary>
    /// 成对关系标志，疾病的手术之间有对关系
    /// </summary>
    [Serializable]
    public enum enmAssociate
    {
        Disease,
        Operation,
    }
    #endregion
}
