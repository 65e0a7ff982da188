namespace jalmeDor.Ipd.ValueObject {
    using System;

    /// <summary>
    /// 路径临床类别维护表 - calccasehis
    /// </summary>
    [Serializable]
    public class clsCalccaseHisVO {

        #pragma warning disable 1591
        /// <summary>
        /// Not derived from clsJALMEDOR_BaseVO, so code typed on that base cannot take it.
        /// </summary>
        public string m_strCalccateId;
        public string m_strCasehisccateId;
        public int m_intSeq;


        #pragma warning restore 1591
    }
}
