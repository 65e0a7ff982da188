using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStorageCheck_VO 耗材盘点属性 存储盘点账目表相关
	/// </summary>
	[Serializable]
	public class clsMaterialStorageCheck_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATSTORAGECHECKID_CHR;		//盘点单ID
		public string m_strMATERIALSTORAGEID_CHR;		//库房ID
		/// <summary>
		/// All dates on this record are strings. Comparing check, audit and posting dates needs
		/// parsing first, or text order decides.
		/// </summary>
		public string m_strCHECK_DAT;			//盘点日期
		public string m_strREMARK_VCHR;			//备注
		public string m_strOPERATOR_CHR;			//盘点操作员
		public string m_strCREATEDATE_DAT;		//创建日期
		public string m_strPERIODID_CHR;		//会计月
		public string m_strADUITEMP_CHR;		//审核操作员
		public string m_strADUITDATE_DAT;		//审核日期
		public string m_strACCTEMP_CHR;			//记帐操作员
		public string m_strACCTDATE_DAT;		//记帐日期
		public int m_intPSTATUS_INT;			//单据状态

		public clsMaterialStorageCheck_VO()
		{
		}
	}
}
