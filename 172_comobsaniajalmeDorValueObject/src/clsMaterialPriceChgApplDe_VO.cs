using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMaterialPriceChgApplDe_VO 耗材调价明细基本属性
	/// </summary>
	[Serializable]
	public class clsMaterialPriceChgApplDe_VO:clsJALMEDOR_BaseVO
	{
		public string m_strMATERIALPRICEAPPLDEID_CHR;		//调价单明细ID
		public string m_strSYSLOTNO_CHR;		//系统批号
		public double m_dblCURPRICE_MNY;		//当前价
		public double m_dblCHANGEPRICE_MNY;		//调后价
		public string m_strROWNO_CHR;			//序号
		public int m_intQTY_DEC;				//数量
		public string m_strUNITID_CHR;			//单位ID
		public string m_strMATERIALPRICECHGAPPLID_CHR;//调价申请ID
		public string m_strMATERIALID_CHR;		//耗材ID
		public string m_strMATERIALNAME_CHR;	//耗材名称
		/// <summary>
		/// Stored, not derived: 4 units changed to 2.5 each would give 10, but nothing here
		/// enforces it.
		/// </summary>
		public double m_dblCHANGEPRICETOL_MNY;		//调后额

		public clsMaterialPriceChgApplDe_VO()
		{
		}
	}
}
