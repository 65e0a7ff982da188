namespace jalmeDor.Ipd.ValueObject {
    using System;

    /// <summary>
    /// 路径的费用统计表 - casehischargestat
    /// </summary>
    [Serializable]
    public class clsCaseHisChargeStatVO {
        #pragma warning disable 1591
        /// <summary>
        /// Not a clsJALMEDOR_BaseVO. m_strCasehisccateId matches the field of the same name on
        /// clsCalccaseHisVO. The amount is a float.
        /// </summary>
        public float m_fltCateMoney;
        public int m_intSeq;
        public string m_strCasehisccateId;
        public string m_strPatientId;
        public string m_strRegisterId;


        #pragma warning restore 1591
    }
}
