using System;
using jalmeDor.Base.ValueObject;
namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// VO:REGCHARGETYPE 的摘要说明。
	/// </summary>
	[Serializable]
	public class clstPatientPaytype_VO : clsJALMEDOR_BaseVO
	{
		#region 列名量

		public string		   m_strPAYTYPEID_CHR       ;	//付款类型ID
		public string		   m_strPAYTYPENAME_VCHR    ;	//付款类型名
		public string		   m_strMEMO_VCHR           ;	//备注
		public string		   m_strPAYLIMIT_MNY        ;
		public string		   m_strPAYFLAG_DEC         ;
		public string		   m_strPAYPERCENT_DEC      ;
		public string		   m_strPAYTYPENO_VCHR      ;	//结算类别代码
		public string		   m_strISUSING_NUM         ;	//是否在用
		public string		   m_strCOPAYID_CHR         ;	//未扩展
		public string		   m_strCHARGEPERCENT_DEC   ;
		/// <summary>
		/// The only int field here; the other flags, limits and rates arrive as strings and need
		/// parsing before any math.
		/// </summary>
		public int			   m_intINTERNALFLAG_INT    ;	//诊疗标记
		/// <summary>
		/// Despite the _INT suffix, this is a string.
		/// </summary>
		public string          m_strCOALITIONRECIPEFLAG_INT; //药品是否合并打印
		public string          m_strBIHLIMITRATE_DEC;        //医保自负比例
		#endregion
	}
}
