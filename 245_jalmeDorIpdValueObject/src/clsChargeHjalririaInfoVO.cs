namespace jalmeDor.Ipd.ValueObject
{
    using jalmeDor.Base.ValueObject;
    using System;

    /// <summary>
    /// OrganizeVO 的描述：单位信息值对象类
    /// </summary>
    [Serializable]
    public class clsChargeHjalririaInfoVO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 单位ID
        /// </summary>
        public string strID;
        /// <summary>
        /// 单位名称
        /// </summary>
        public string strName;
    }
}
