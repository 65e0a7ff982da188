using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialStorageOrdDe_VO 入库单明细基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialStorageOrdDe_VO:clsJALMEDOR_BaseVO
	{
		public string m_strORDERDEID_CHR;		//入库单明细ID
		public string m_strORDERID_CHR;		//入库单ID
		public string m_strROWNO_CHR;			//序号
		public string m_strMATERIALID_CHR;		//耗材ID
		public string m_strPRODUCTOR_CHR;		//厂家
		/// <summary>
		/// Quantity is an int, so fractional amounts cannot be held.
		/// </summary>
		public int m_intQTY_DEC;			//数量
		public string m_strUNITID_CHR;			//单位
		public double m_dbUNITPRICE_MNY;		//单价
		/// <summary>
		/// Stored, not computed: 3 units at 2.5 would give 7.5, but nothing here ties it to
		/// quantity and price.
		/// </summary>
		public double m_dbTOLPRICE_MNY;			//金额
		public string m_strINVOICENO_VCHR;		//发票号
		public string m_strSYSLOTNO_CHR;		//系统批号

		public clsMaterialStorageOrdDe_VO()
		{
		}
	}
}
