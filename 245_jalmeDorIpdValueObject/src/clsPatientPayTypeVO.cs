/*
 * Describes one payment type with its discount and limit figures. The two read-only properties
 * return the raw ID and name fields, so they always match those fields.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// 病人费用类型VO
	/// </summary>
	[SerializableAttribute]
	public class clsPatientPayTypeVO
	{
		public clsPatientPayTypeVO()
		{}
		public string m_strPAYTYPEID_CHR;
		public string m_strPAYTYPENAME_VCHR;
		public float m_fltDISCOUNT_DEC;
		public double m_dblRECIPELIMIT_DEC;
		public double m_dblBEDFEELIMIT_DEC;
		public double m_dblMEDLIMIT_DEC;
		public int m_intINTERNALFLAG_INT;
		public int m_intPAYFLAG_DEC;
		
		public string m_strPayTypeID{get{return m_strPAYTYPEID_CHR;}}
		public string m_strPayTypeName{get{return m_strPAYTYPENAME_VCHR;}}
	}
}
