/*
 * Carries one examination record as public fields, serializable and derived from
 * clsJALMEDOR_BaseVO. It declares no constructor, so the compiler supplies a public parameterless
 * one. No field has an initializer, so strings start as null, numbers as 0 and the check date as
 * DateTime.MinValue.
 */
using System;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    #region class clsMedicalExaminationVO
    /// <summary>
    /// clsMedicalExaminationVO
    /// </summary>
    [Serializable]
    public class clsMedicalExaminationVO : clsJALMEDOR_BaseVO
    {

        #region Model
        public int m_intSEQID_INT;
        public string m_strINHABITANTCODE_CHR;
        public DateTime m_dtmCHECKDATE_DAT;
        /// <summary>
        /// These two values are plain ints, and nothing checks their range or their relation to
        /// each other.
        /// </summary>
        public int m_intCONTRACTIONBARO_INT;
        public int m_intDIASTOLEBARO_INT;
        /// <summary>
        /// Height and weight are floats despite the _INT suffix, so fractional values are kept.
        /// </summary>
        public float m_fltBODYHEIGHT_INT;
        public float m_fltBODYWEIGHT_INT;
        public string m_strGROWTHSITUATION_CHR;
        public string m_strNUTRITIONSITUATION_CHR;
        public string m_strCONSCIOUSNESSSITUATION_CHR;
        public string m_strSKINSITUATION_CHR;
        /// <summary>
        /// Many findings below come as a _CHR field paired with a DES or OTHER text field of the
        /// same stem; the class neither links nor validates the pairs.
        /// </summary>
        public string m_strSKINOTHER_CHR;
        public string m_strLYMPHADEN_CHR;
        public string m_strLYMPHADENDES_CHR;
        public string m_strHEAD_CHR;
        public string m_strHEADDES_CHR;
        public string m_strFACIALFEATURES_CHR;
        public string m_strFACIALFEATURESDES_CHR;
        public string m_strRESISTANCE_CHR;
        public string m_strWINDPIPE_CHR;
        public string m_strPYPOTHYROID_CHR;
        public string m_strPYPOTHYROIDDES_CHR;
        public string m_strNECKOTHER_CHR;
        public string m_strCHEST_CHR;
        public string m_strCHESTDES_CHR;
        public string m_strNIPPLE_CHR;
        public string m_strBREATHSOUND_CHR;
        public string m_strBREATHSOUNDDES_CHR;
        public string m_strLUNGOTHER_CHR;
        /// <summary>
        /// This is the only int among the findings; it stays 0 until set, which reads the same as a
        /// recorded zero.
        /// </summary>
        public int m_intHEARTRATE_INT;
        public string m_strHEARTRHYTHM_CHR;
        public string m_strSOUFFLE_CHR;
        public string m_strSOUFFLEDES_CHR;
        public string m_strHEARTOTHER_CHR;
        public string m_strTENDERNESS_CHR;
        public string m_strSCAR_CHR;
        public string m_strLIVER_CHR;
        public string m_strLIVERDES_CHR;
        public string m_strSPLEEN_CHR;
        public string m_strSPLEENDES_CHR;
        public string m_strEDEMA_CHR;
        public string m_strCAMBER_CHR;
        public string m_strCAMBERDES_CHR;
        public string m_strSPINEOTHER_CHR;
        public string m_strFOURLIMBS_CHR;
        public string m_strFOURLIMBSDES_CHR;
        public string m_strSCRUTATOR_CHR;
        public string m_strSCRUTATOR;
        /// <summary>
        /// This plain int has no initializer, so an instance that is never given a value carries 0.
        /// </summary>
        public int m_intFSTSEQID_INT;
	
        #endregion

    }

    #endregion
}
