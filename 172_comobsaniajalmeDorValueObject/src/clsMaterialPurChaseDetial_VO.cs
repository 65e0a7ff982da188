/*
 * Serializable purchase detail row of string ids, names, unit and producer, double unit price,
 * total and discount, and an int quantity. Nothing here ties the total to price times quantity, so
 * each field is only what the caller set.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialPurChaseDetial_VO 耗材请领明细基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialPurChaseDetial_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALPURCHASEDEID_CHR;		//采购单明细ID
		public string m_strMATERIALID_CHR;		//耗材ID
		public string m_strMATERIALNAME_VCHR;
		public string m_strMATERIALPURCHASEID_CHR;	//采购单ID
		public string m_strUNITNAME_VCHR;
		public string m_strUNIT_CHR;			//单位
		public double m_dbUNITPRICE_MNY;		//单价
		public double m_dbTOLPRICE_MNY;			//金额
		public int m_intQTY_DEC;			//数量
		public double m_dbDISCOUNT_DEC;			//折扣
		public string m_strPRODUCTOR_CHR;		//生产厂家

		public clsMaterialPurChaseDetial_VO()
		{
		}
	}
}
