using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
	/// <summary>
	/// clsPatientPayTypeVO:病人付费类型业务对象类
	/// </summary>
	/// 
	[Serializable]
	public class clsPatientPayTypeVO
	{
		/// <summary>
		/// 付费类型ID
		/// </summary>
		public string m_strPAYTYPEID_CHR;
		/// <summary>
		/// 付费类型名称
		/// </summary>
		public string m_strPAYTYPENAME_VCHR;
				/// <summary>
		/// 对药品/材料/项目收取的折扣
		/// </summary>
		public float m_fltDISCOUNT_DEC;
		/// <summary>
		/// 处方费用结算上限
		/// </summary>
		public double m_dblRECIPELIMIT_DEC;
		/// <summary>
		/// 住院床位费结算上限
		/// </summary>
		public double m_dblBEDFEELIMIT_DEC;
		/// <summary>
		/// 药品费用结算上限
		/// </summary>
		public double m_dblMEDLIMIT_DEC;
		/// <summary>
		/// 院内描述专用标记
		/// </summary>
		public int m_intINTERNALFLAG_INT;
		/// <summary>
		/// 付费标志：
		/// 0-全额付费；
		/// 1- 按比例
		/// </summary>
		public int m_intPAYFLAG_DEC;
		/// <summary>
		/// Read-only aliases; setting the ID or name goes through the underlying _CHR and _VCHR
		/// fields.
		/// </summary>
		public string m_strPayTypeID
		{
			get{return this.m_strPAYTYPEID_CHR;}
		}
		public string m_strPayTypeName
		{
			get{return this.m_strPAYTYPENAME_VCHR;}
		}
	}
}
