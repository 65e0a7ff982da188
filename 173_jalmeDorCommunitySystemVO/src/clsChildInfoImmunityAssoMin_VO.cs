/*
 * Holds a short child record with uppercase field names as a serializable value object with no
 * behaviour.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    [Serializable()]
    public class clsChildInfoImmunityAssoMin_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量
        public string m_strCHILDINNERCODE_VCHR;
        //儿童免疫卡号
        public string m_strIMMUNITYCARD_VCHR;
        public string m_strCHILDCODE_VCHR;
        public string m_strCHILDNAME_VCHR;
        public string m_strCHILDSEX_VCHR;
        /// <summary>
        /// Unlike the string birthdays in the other child classes, this one is a DateTime, so
        /// copying across needs parsing, and an unset value is DateTime.MinValue rather than null.
        /// </summary>
        public DateTime m_datBIRTHDAY_DAT;
        public string m_strCENSUSADDRESS_VCHR;
        public string m_strHOMEADDRESS_VCHR;
        public string m_strCOMMUNICATEADDRESS_VCHR;
        public string m_strHOMEPHONE_VCHR;
        public string m_strFATHERNAME_VCHR;
        public string m_strMOTHERNAME_VCHR;
        public string m_strAREACOVERAGE_VCHR;
        public string m_strNATIVEATTRIBUTE_CHR;
        public string m_strINHABITANT_VCHR;
        //与免疫关联
        public int    m_intISRELEVANCY_INT;
        #endregion
    }
}
