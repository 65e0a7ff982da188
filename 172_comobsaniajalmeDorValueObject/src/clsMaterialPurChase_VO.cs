using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialPurChase_VO 耗材采购基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialPurChase_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALPURCHASEID_CHR;	//采购ID
		public string m_strPURCHASENO_VCHR;		//采购单号
		public string m_strPURCHASE_DAT;		//采购日期
		public string m_strAPPLEMP_CHR;			//申请操作员
		public string m_strAPPLDEPT_CHR;		//申请科室
		/// <summary>
		/// Status is a plain int with no range check; unlike the storage order, its values are not
		/// listed here.
		/// </summary>
		public int m_intPSTATUS_INT;			//单据状态
		public string m_strVENDORID_CHR;		//供应商ID
		public string m_strMATERIALSTORAGEID_CHR;	//库房ID

		public clsMaterialPurChase_VO()
		{
		}
	}
}
