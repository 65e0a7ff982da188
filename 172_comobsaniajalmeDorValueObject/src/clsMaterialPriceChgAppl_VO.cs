using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialPriceChgAppl_VO 耗材调价申请基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialPriceChgAppl_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALPRICECHGAPPLID_CHR;	//调价单ID
		public string m_strMATERIALPRICECHGAPPLNO_CHR;	//调价单NO
		public string m_strAPPLDATE_DAT;		//申请日期
		/// <summary>
		/// Status is a plain int with no range check.
		/// </summary>
		public int m_intPSTATUS_INT;			//单据状态
		public string m_strMEMO_VCHR;			//备注
		public string m_strCREATORID_CHR;		//申请操作员ID
		/// <summary>
		/// Several IDs travel with a copied display name: creator, period, storage type and
		/// storage. A rename after loading leaves these names stale. All dates on this record are
		/// strings.
		/// </summary>
		public string m_strCREATORNAME_CHR;		//申请操作员名称
		public string m_strADUITEMP_CHR;		//审核操作员
		public string m_strADUITDATE_DAT;		//审核日期
		public string m_strCREATEDATE_DAT;		//创建日期
		public string m_strACCTEMP_CHR;			//记帐操作员
		public string m_strACCTDATE_DAT;		//记帐日期
		public string m_strPERIODID_CHR;		//会计月ID
		public string m_strPERIODNAME_CHR;		//会计月名称
		public string m_strMATSTORAGETYPEID_CHR;	//库房类型ID
		public string m_strMATSTORAGETYPENAME_CHR;	//库房类型名称
		public string m_strMATERIALSTORAGEID_CHR;	//库房ID
		public string m_strMATERIALSTORAGENAME_CHR;	//库房名称

		public clsMaterialPriceChgAppl_VO()
		{
		}
	}
}
