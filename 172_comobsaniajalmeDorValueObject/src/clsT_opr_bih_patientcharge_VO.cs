/*
 * Holds one patient charge line: the item, unit, unit price, amount and discount, the ordering and
 * area links, and the creation, modification, deactivation and activation audit fields.
 * m_strDAYACCOUNTID_CHR and m_strPAYMONEYID_CHR share their names with the key fields of
 * clsT_opr_bih_dayaccount_VO and clsT_opr_bih_paymoney_VO. The trailing name fields start as ""
 * and are for display only.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsT_opr_bih_patientcharge_VO:门诊住院病人收费明细表
	/// </summary>
	/// 
	[Serializable]
	public class clsT_opr_bih_patientcharge_VO:clsJALMEDOR_BaseVO
	{
		public string m_strPCHARGEID_CHR;
		public string m_strPATIENTID_CHR;
		public string m_strREGISTERID_CHR;
		public string m_strACTIVE_DAT;
		public string m_strORDERID_CHR;
		public int m_intORDEREXECTYPE_INT;
		public string m_strORDEREXECID_CHR;
		public string m_strCLACAREA_CHR;
		public string m_strCREATEAREA_CHR;
		public string m_strCALCCATEID_CHR;
		public string m_strINVCATEID_CHR;
		public string m_strCHARGEITEMID_CHR;
		public string m_strCHARGEITEMNAME_CHR;
		public string m_strUNIT_VCHR;
		/// <summary>
		/// The unit price is a double while amount and discount are floats, so a computed total
		/// promotes the floats to double.
		/// </summary>
		public double m_dblUNITPRICE_DEC;
		public float m_fltAMOUNT_DEC;
		public float m_fltDISCOUNT_DEC;
		public int m_intISMEPAY_INT;
		public string m_strDES_VCHR;
		public int m_intCREATETYPE_INT;
		public string m_strCREATOR_CHR;
		public string m_strCREATE_DAT;
		public string m_strOPERATOR_CHR;
		public string m_strMODIFY_DAT;
		public string m_strDEACTIVATOR_CHR;
		public string m_strDEACTIVATE_DAT;
		/// <summary>
		/// Both status ints start at 0, and this class gives them no mapping to labels.
		/// </summary>
		public int m_intSTATUS_INT;
		public int m_intPSTATUS_INT;
		public string m_strCHEARACCOUNT_DAT;
		public string m_strDAYACCOUNTID_CHR;
		public string m_strPAYMONEYID_CHR;
		public string m_strACTIVATOR_CHR;
		public int m_intACTIVATETYPE_INT;
		public int m_intISRICH_INT;

//		非表字段
		public string m_strClacAreaName = "";
		public string m_strCreateAreaName = "";
		public string m_strItemIpcalcTypeName = "";
		public string m_strItemIpinvTypeName = "";
		public string m_strCreatorName = "";
		public string m_strOperatorName = "";
		public string m_strDeactivatorName = "";
		public string m_strIsmePayName = "";
		public string m_strCreateTypeName = "";
		public string m_strActivatorName = "";
		public string m_strActivateTypeName = "";
	}
}
