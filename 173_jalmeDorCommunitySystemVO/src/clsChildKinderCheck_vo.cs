/*
 * Holds one kindergarten child check-up as public fields only, on a serializable base VO. There
 * are no properties or methods, so callers read and write the fields, and nothing validates or
 * derives a value.
 */
using System;
using jalmeDor;
namespace jalmeDor.CommunitySystemVO
{
  /// <summary>
  /// Every field type must stay serializable for this attribute to work.
  /// </summary>
  [Serializable]
    public class clsChildKinderCheck_VO:jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO 
    {
        #region 变量定义
            #region Model
        public long m_lngSeqId;
		public string m_strINHABITANTCODE_CHR;
		/// <summary>
		/// The check date is text, not a DateTime.
		/// </summary>
		public string m_strCHECKEDDATE_DAT;
		public double m_dblAVOIRDUPOIS_INT;
		public string m_strAVOIRDUPOISGRADED;
		public double m_intSTATURE_INT;
		public string m_strSTATUREGRADED;
		public string m_strSKIN_VCHR;
		public string m_strTONSIL_VCHR;
		public float m_fltLEFTEYE_INT;
		public float m_fltRIGHTEYE_INT;
		public string m_strLEFTEAR_VCHR;
		public string m_strRIGHTEAR_VCHR;
        public string m_strHEART_VCHR;
        public string m_strLUNG_VCHR;
		/// <summary>
		/// The total tooth count is stored apart from the four caries counts below, one per
		/// quadrant; nothing sums them or checks them against each other.
		/// </summary>
		public int m_intTOOTHCOUNT_INT;
		public int m_intCARIESTOPLEFT_INT;
		public int m_intCARIESTOPRIGHT_INT;
		public int m_intCARIESBOTTOMLEFT_INT;
        public int m_intCARIESBOTTOMRIGHT_INT;
		public string m_strLIVER_VCHR;
		public string m_strSPLEEN_VCHR;
		public string m_strGENITALIA_VCHR;
		public string m_strBODYOTHER_VCHR;
        public string m_strSWEAT_CHR;
        public string m_strNIGHTCRY_CHR;
		public string m_strFANTOD_CHR;
		public double m_intHEALTHXIMEN_INT;
		public string m_strSKULL_VCHR;
		public string m_strKINSKULL_VCHR;
		public string m_strBOLL_VCHR;
		public string m_strKINRIB_VCHR;
        public string m_strKINBREAST;
		public string m_strSPINE;
		public string m_strKINLIMB;
		public string m_strBANGLE;
		public string m_strKINOTHER;
		public float m_fltHEMATIN_INT;
		public string m_strHBSAG_VCHR;
		public string m_strLIVERACTION_VCHR;
		public string m_strKINOTHER2_VCHR;
		public string m_strDOCTOROPINION_VCHR;
		/// <summary>
		/// Doctor ID and name are separate fields, as are entry person ID and name below.
		/// </summary>
		public string m_strDOCID_CHR;
        public string m_strDocName;
		public int m_intSTATUS_INT;
		/// <summary>
		/// A float, though named int.
		/// </summary>
		public float m_intALKAL_INT;
		public float m_intGBZAM_INT;
        public string m_strEntryPersonID_chr;
        public string m_strEntryPersonName_vchr;
		public string m_strOPERATORID_CHR;
		public DateTime m_dtmOPERATEDATE_DAT;
		#endregion
            #endregion

    }
}
