/*
 * Holds one clinic examination record as serializable public fields, plus three read-only
 * properties exposing the key, the check date text and the object itself. Many findings are kept
 * twice, once as an int and once as a string, with no code linking the pair.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Women in the clinic to check information Description：women in the clinic record inspection.
    /// </summary>
    [Serializable()]
    public class clsWomanExamineInfo_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public long m_lngSEQID_int;
        public string m_strINHABITANTCODE_CHR;
        public string m_strNOWSICK_VCHR;
        public int m_intCLIMACTERICAGE_INT;
        public string m_strSYMPTOM_CHR;
        public string m_strPUDENDUMSTATUS_CHR;
        public string m_strPUDENDUMREMARK_VCHR;
        public string m_strCUNTFACADE_CHR;
        public string m_strCUNTREMARK_VCHR;
        public string m_strCUNTSECRETION_CHR;
        public int m_intCUNTSECRETIONCOUNT_INT;
        public string m_strCERVICESSTATUS_CHR;
        public string m_strCERVICESREMARK_VCHR;
        /// <summary>
        /// Each int here has a string twin with the same name stem and an _INT suffix; set both,
        /// since a reader of one will not see changes made to the other.
        /// </summary>
        public int m_intUTERUSSTATION_INT;
        public string m_strUTERUSSTATION_INT;
        public int m_intUTERUSSIZE_INT;
        public string m_strUTERUSSIZE_INT;
        public int m_intUTERUSREGIDITY_INT;
        public string m_strUTERUSREGIDITY_INT;
        public int m_intUTERUSMOVE_INT;
        public string m_strUTERUSMOVE_INT;
        public int m_intUTERUSFACADE_INT;
        public string m_strUTERUSFACADE_INT;
        public int m_intUTERUSPRESSACHE_INT;
        public string m_strUTERUSPRESSACHE_INT;
        public string m_strACCESSORIESLEFT_CHR;
        public string m_strACCESSORIESLEFTREMARK_VCHR;
        public string m_strACCESSORIESRIGHT_CHR;
        public string m_strACCESSORIESRIGHTREMARK_VCHR;
        public string m_strGALACTOPHORELEFT_CHR;
        public string m_strGALACTOPHORELEFTREMARK_VCHR;
        public string m_strGALACTOPHORERIGHT_CHR;
        public string m_strGALACTOPHORERIGHTREMARK_VCHR;
        public int m_intGALACTOPHORECHECKRESULT_INT;
        public string m_strGALCHECKRESULTREMARK_VCHR;
        public int m_intASSAYRESULT_INT;
        /// <summary>
        /// Here the string twin is named with an int prefix.
        /// </summary>
        public string m_intASSAYRESULT;
        public string m_strASSAYRESULTREMARK_VCHR;
	    //Assayregimens
        public string m_strADVICE_VCHR;
        public string m_strDEALWITH_VCHR;
        public int m_intCERVICESCELLCHECK_INT;
        public string m_strCERVICESCELLCHECKREMARK_VCHR;
        public string m_strFIRSTDIAGNOSE_VCHR;
        public string	m_strDOCSIGN_CHR;
        public string m_strDOCSIGN;
        /// <summary>
        /// The check date is a string, so M_strCheckDat returns it exactly as stored, with no
        /// formatting.
        /// </summary>
        public string m_strCHECKDATE_DAT;
        public int m_intSTATUS_INT;
       	//Add a field for the screening of women signed the doctor (archived)
        //used ageStatus enum type
        public int m_intAGESTATUS_INT;
        /// <summary>
        /// These two fields break the usual prefix pattern: one starts m_str in lower case, the
        /// other has no type prefix.
        /// </summary>
        public string	m_struterusprolapse_CHR;
        public string	m_urinaryfistula_CHR;
        public string	m_strB_ULTRASONIC_CHR;
        public string	m_strB_ULTRASONICREMARK_VCHR;
        public string	m_strVISITRESULT_CHR;
        public string	m_strVISITRESULTREMARK_VCHR;
        public string m_strEntryPersonID_chr;      //添加操作数
        public string m_strEntryPersonName_vchr;   //添加操作数

        /// <summary>
        /// Returns the long key under a public property name.
        /// </summary>
        public long M_lngSEQID
        {
            get { return m_lngSEQID_int; }
        }

        public string M_strCheckDat
        {
            get { return m_strCHECKDATE_DAT; }
        }

        /// <summary>
        /// Returns this instance itself, so edits made through it change the record.
        /// </summary>
        public clsWomanExamineInfo_VO M_objExamineInfo
        {
            get { return this; }
        }
        #endregion

    }
}
