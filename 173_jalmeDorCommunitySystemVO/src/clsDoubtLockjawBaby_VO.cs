/*
 * Holds one investigation form as public fields on the shared base value object, with no behaviour
 * of its own. Coded and flag answers are ints that start at 0, so this class alone cannot tell an
 * unset answer from a stored 0. Dates are strings that start as null. The class is marked
 * Serializable, so every field goes along when the object is serialized.
 */
using System;

using jalmeDor;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// DoubtLockjawBaby_VO实体类
	/// </summary>
	[Serializable]
	public class clsDoubtLockjawBaby_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		#region 私有变量及属性
		
		public string m_strPATIENTID_CHR;

		public string m_strREPORTCODE_CHR;

		public string m_strCHECKORGANI_VCHR;

		public string m_strRECORDORGANI_VCHR;

		public string m_strRECORDID_VCHR;

		public string m_strWRITEORGANI_VCHR;

		public string m_strSICKERCASE_VCHR;

		/// <summary>
		/// Status is a plain int; this class checks no range.
		/// </summary>
		public int m_intSTATUS_INT;

		public int m_intSICKCASENATIVETYPE_INT;

		public string m_strNOWLIVEIN_VCHR;

		public string m_strSICKBABYNAME_VCHR;

		public string m_strSICKBABYBIRTHDAY_DAT;

		public string m_strSICKBABYBOTHIN_VCHR;

		public string m_strSICKBABYPARENTNAME_VCHR;

		public string m_strSICKBABYFAMILYADDRESS_VCHR;

		public string m_strTOWNRECEIVEDATE_DAT;

		public string m_strCOUNTYRECEIVE_DAT;

		public int m_intISFLOAT_INT;

		public int m_intMOTHERIMMUNITYSITUACTION_INT;

		public int m_intMOTHERAGE_INT;

		public int m_intLAYINPLAN_INT;

		public int m_intMOTHERIMMUNITYBEFORELAY_INT;

		public int m_intHAVEIMMUNITYCARD_INT;

		/// <summary>
		/// Count fields such as this one and the check count below are plain ints with no lower
		/// bound enforced here.
		/// </summary>
		public int m_intIMMUNITYCOUNT_INT;

		public string m_strLASTIMMUNITYDATE_DAT;

		public int m_intMOTHERHAVECHECKBEFORELAY_INT;

		public int m_intMOTHERCHECKCOUNT_INT;

		public int m_intBABYACCOUCHEER_INT;

		public int m_intBEERYISNATURAL_INT;

		public int m_intTHESICKDATE_INT;

		public int m_intBEERYAFTERSICK_INT;

		public int m_intISCONVULSION_INT;

		public int m_intISGOHJALRIRIA_INT;

		public string m_strGOHJALRIRIADATE_DAT;

		public int m_intHJALRIRIALEVEL_INT;

		public int m_intBEINHJALRIRIA_INT;

		public int m_intBABYDIEBYLOCKJAW_INT;

		public string m_strBABYDIEDATE_DAT;

		public int m_intDIAGNOSEINHJALRIRIA_INT;

		public int m_intHAVECASEAROUND_INT;

		public int m_intCASEAROUNDCOUNT_INT;

		public int m_intTHEBABYISLOCKJAW_INT;

		public string m_strLOCKJAWCHECKDATE_DAT;

		public string m_strLOCKJAWCHECKERNAME_CHR;

		/// <summary>
		/// The checker's workplace and level are ints, unlike the checker name above, which is
		/// text.
		/// </summary>
		public int m_intLOCKJAWCHECKERWORKADDRESS_INT;

		public int m_intLOCKJAWCHECKERLEVEL_INT;

		public string m_strLOCKJAWREPORTERNAME_CHR;

		public int m_intLOCKJAWREPORTERCOMPANY_INT;

		public string m_strLOCKJAWREPORTDATE_DAT;

		public string m_strCOUNTYRECEIVEREPORT_DAT;

		public string m_strPROVICERECEIVEREPORT_DAT;
		#endregion
	}
}
