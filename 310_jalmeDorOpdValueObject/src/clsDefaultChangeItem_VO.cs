/*
 * Describes one default charge item: identifiers, hospital code, name, spec, unit, quantity, unit
 * price and total price, plus a flag for whether its fee is charged.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// Quantity, price and total are doubles starting at zero and are stored separately. Nothing
    /// here multiplies quantity by price to fill the total.
    /// </summary>
    [Serializable]
	public class clsDefaultChangeItem_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
		#region 属性区域

		/// <summary>项目ID</summary>
		public string m_strITEMID_CHR = string.Empty;
        /// <summary>项目来源ID</summary>
        public string m_strITEMSRCID_VCHR = string.Empty;
		/// <summary>医院项目编码</summary>
		public string m_strITEMCODE_VCHR =string.Empty  ;
		/// <summary>医疗项目名称</summary>
		public string m_strITEMNAME_VCHR =string.Empty  ;
		/// <summary>医疗项目规格</summary>
		public string m_strITEMSPEC_VCHR =string.Empty  ;
		/// <summary>医疗服务项目单位</summary>
		public string m_strITEMUNIT_VCHR =string.Empty  ;
		/// <summary>数量</summary>
		public double m_dblQTY_DEC =0  ;
		/// <summary>单价</summary>
		public double m_dblPRICE_MNY =0  ;
		/// <summary>总价</summary>
		public double m_dblTOLPRICE_MNY =0  ;
        /// <summary>是否收项目费用</summary>
        public int m_intOPCHARGEFLG_INT;
		#endregion
    }
}
