/*
 * Serializable drug record built on clsJALMEDOR_BaseVO. It carries identity, naming, unit, price
 * and packaging values as public fields and has no behavior, so callers fill and read the fields
 * directly.
 */
using System;


namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// 药品表。
    /// </summary>
    [Serializable]
	public class clsAnaDrugDesc : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string strDrugID;			// 药物ID
		public DateTime dtmModifyDate;
		public string strCategoryID;
		public string strDrugName;
		public float  fltQuantity;
		public string strUnitID;
		public string strUnitName;
		public string strEnglishName;
		public string strSpecificationDesc;
		public string strUsualDoseage;
		public string strOperatorID;
		public int intStatus;
        public string strDescXML;

        public decimal m_decPrice;         // 单价
        public string m_strUsage;          // 用法
        public int m_intPackaging_int;     // 包装系数
        public decimal m_decsmallunitprice ;//最小计量单价
        public int m_intClaimPackang_int;// 领药单位包装系数
        public int m_intPrice ;//计量系数，用于单价除法计算。
        /// <summary>
        /// These four string fields start as empty strings, so they are non-null on a new instance,
        /// while the other string fields start as null.
        /// </summary>
        public string m_strRateunit="" ;//制剂比例分子
        public string m_strBasicUnit_vchr = "";//基本单位
        public string m_strSmallestUnit_vchr = "";//最小单位
        public string m_strClaimUnits_vchr = string.Empty;   //领药单位
	}
}
