using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 医嘱项目相关单位实体
    /// </summary>
    [Serializable]
    public class clsBIHOrderGroupOPUnit_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 门诊计费单位
        /// </summary>
        public string m_strOPUnit = "";
        /// <summary>
        /// 是否门诊计费
        /// </summary>
        public int m_intOPChargeFlag = 1;
        /// <summary>
        /// 是否住院计费
        /// </summary>
        public int m_intIPChargeFlag = 1;
        /// <summary>
        /// 住院计费单位
        /// </summary>
        public string m_strIPUnit = "";
        /// <summary>
        /// 医嘱单位
        /// </summary>
        public string m_strItemUnit = "";
    }
}
