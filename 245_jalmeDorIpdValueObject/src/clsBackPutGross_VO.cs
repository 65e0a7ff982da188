using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// The serial number and all three decimal amounts start at 0.
    /// </summary>
    [Serializable]
    public class clsBackPutGross_VO:clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 取药序号
        /// </summary>
        public int m_intSerNo;
        /// <summary>
        /// 门诊金额
        /// </summary>
        public decimal m_dclOPGross;
        /// <summary>
        /// 住院金额
        /// </summary>
        public decimal m_dclIPGross;
        /// <summary>
        /// 包装量
        /// </summary>
        public decimal m_dclPACKQTY_DEC;
  }
}
