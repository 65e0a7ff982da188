using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStorageOrd_VO 入库单基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialStorageOrd_VO:clsJALMEDOR_BaseVO
	{
		public string m_strORDERID_CHR;		//入库单ID
		public string m_strORDERNO_VCHR;		//入库单NO
		/// <summary>
		/// Dates are kept as strings, not DateTime, so sorting or comparing them depends on the
		/// text format the filler uses.
		/// </summary>
		public string m_strORDERDATE_DAT;		//入库单日期
		public string m_strOPERATOR_CHR;		//入库操作员
		public string m_strCREATEDATE_DAT;		//创建日期
		public string m_strDEPTID_CHR;			//入库科室ID
		public string m_strVENDORID_CHR;		//供应商ID
		/// <summary>
		/// Stored, not summed from detail rows here; whoever fills it keeps it in step.
		/// </summary>
		public double m_dbTOLMNY_MNY;			//入库总金额
		public string m_strPERIODID_CHR;		//会计月
		public string m_strMEMO_VCHR;			//备注
		public string m_strADUITEMP_CHR;		//审核操作员
		public string m_strADUITDATE_DAT;		//审核日期
		public string m_strACCTEMP_CHR;			//记帐操作员
		public string m_strACCTDATE_DAT;		//记帐日期

		public int m_intPSTATUS_INT;			//单据状态（1-建立 2-审核 3-记账）
		public string m_strMATSTORAGEORDTYPID_CHR;		//单据类型ID

		public clsMaterialStorageOrd_VO()
		{
		}
	}
}
