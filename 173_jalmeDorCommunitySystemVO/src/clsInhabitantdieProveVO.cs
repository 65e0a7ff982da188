/*
 * Carries one record as public serializable fields with no behaviour. Several values appear twice,
 * once as a number or DateTime and once as a string: m_intDieaddress_int and m_strDieaddress_int,
 * the two HIGHDIAGNOSEORG and HIGHACCORDING pairs, m_datREPORTDATE_DAT and m_datREPORTDATE_VCHR,
 * and m_datDieDate and m_datDeathDate. Nothing in the class converts between the two forms, so
 * each side has to be set separately.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
	/// <summary>
	/// 死亡表
	/// </summary>
	[Serializable]
	public class clsInhabitantdieProveVO : clsJALMEDOR_BaseVO
        {
            public string m_strName;//不入库
            public string m_strSex;//不入库
            public string m_strMarried;//不入库
            public string m_strIDCard;//不入库
            public string m_strRacr;//不入库
            public string m_strCulture;//不入库
            public string m_strEmployer;//不入库
            public string m_strOccupation;//不入库
            public string m_strBirth;//不入库
        /// <summary>
        /// The key is an int here, while five of the other record classes in this namespace use
        /// long.
        /// </summary>
        public int m_intSeqid_int;
        public string m_strINHABITANTCODE_CHR;
        public int m_intDieaddress_int;
         public string m_strDieaddress_int;//不入库
        public string m_strPERMANENTADDRESS_VCHR;
        public string m_strRELATIONERNAME_VCHR;
        public string m_strBEFOREDIEINWHERE_VCHR;
        public string m_strLEADDIEREASONSAAA_VCHR;
        public string m_strLEADAAASICKBBB_VCHR;
        public string m_strLEADBBBSICKORSITUACTION_VCHR;
        public string m_strORTHERLEADTODIEREASON_VCHR;
        public string m_strLEADAAADATE_VCHR;
        public string m_strLEADBBBDATE_VCHR;
        public string m_strLEADCCCDATE_VCHR;
        public string m_strLEADOTHERSICKDATE_VCHR;
        public int m_intHIGHDIAGNOSEORG_INT;
        public string m_strHIGHDIAGNOSEORG_INT;//不入库
        public int m_intHIGHACCORDING_INT;
        public string m_strHIGHACCORDING_INT;//不入库
        public string m_strDOCSIGN_CHR;
        
        public string m_strDOCSIGN;//不入库
        public DateTime m_datREPORTDATE_DAT;
        public string m_datREPORTDATE_VCHR;
        public string m_strREPORTORG_VCHR;
        public string m_strDIEREASON_VCHR;
        public string m_strICDCODE_VCHR;
        public string m_strSTATID_VCHR;
        public string m_strMARREASON_VCHR;
        public string m_strECODE_VCHR;
        public string m_strSTATSEQID_VCHR;
        public int m_intSTATUS_INT;
        public string m_strFIRSTICDCODE_VCHR;
        public string m_strSECONDICDCODE_VCHR;
        public string m_strTHIRDICDCODE_VCHR;
        /// <summary>
        /// Defaults to DateTime.MinValue while m_datDeathDate defaults to null; neither is filled
        /// from the other.
        /// </summary>
        public DateTime m_datDieDate;
        public string m_datDeathDate;

	}
}
