/*
 * Serializable field holder for one case record, extending the shared base value object with
 * public fields and no behaviour. Fields are grouped by NT1 to NT5 prefixes, with key, status and
 * modifier fields around them. Most date fields are strings, so no date parsing or checking
 * happens here; only m_datRECORDDATE_DAT is a DateTime.
 */
using System;

using jalmeDor.Base.ValueObject;

/// <summary>
/// 破伤风接收表
/// </summary>

namespace jalmeDor.CommunitySystemVO
{
    [Serializable]
    public class clsLockjaw_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Key typed long, so it is 0 until assigned, while the string fields start as null.
        /// </summary>
        public long m_lngSEQID_INT;
        public string m_strPATIENTID_CHR;
        public string m_strLISTNO_VCHR; 
        public string m_strTABDEPARTMENT_VCHR; 
        public string m_strRECORDPARTMENT_VCHR; 
        public string m_strRECORDWRIT_VCHR; 
        public string m_strWRITEUNIT_VCHR; 
        public string m_strNT1ACASENO_VCHR;
        public string m_strNT1BCASEREGTYPE_CHR;
        public string m_strNT1CCASEREGLOCUS_VCHR;
        public string m_strNT1DNOWFAMILYADRESS_VCHR;
        public string m_strNT1HSICKCHILDNAME_VCHR;
        /// <summary>
        /// Coded sex value; the string field below holds its text form, and nothing here keeps the
        /// two in step.
        /// </summary>
        public int m_intNT1ESICKCHILDSEX_INT;
        public string m_strNT1ESICKCHILDSEX_VHCR;
        /// <summary>
        /// Although suffixed _DAT, this and the other string _DAT fields hold dates as text in
        /// whatever format the caller stores.
        /// </summary>
        public string m_strNT1FBIRTHDATE_DAT;
        public string m_strNT1GBIRTHPLACE_CHR;
        public string m_strNT1IPARENTNAME_NAME;
        public string m_strNT1IFAMILYDETALADRESS_VCHR;
        public string m_strNT1ISTREETINCEPT_DAT;
        public string m_strNT1ICOUNTYINCEPT_DAT;
        public string m_strNT1ICOURSEPOPULATION_CHR;
        public string m_strNT2MOTHERCHECK_CHR;
        public string m_strNT2AMATHERAGE_INT;
        public string m_strNT2APLANBEARING_CHR;
        public string m_strNT2BMATHERINOCULATION_CHR;
        public string m_strNT2BINOCULATIONCARD_CHR;
        public string m_strNT2CINOCULATIONNUMB_CHR;
        public string m_strNT2CINOCULATIONDATE_DAT;
        public string m_strNT2DMOTHERCHECK_CHR;
        public string m_strNT2DCHECKNUMB_VCHR;
        public string m_strNT3ASICKCHILDACCOUCHE_CHR;
        public string m_strNT3AMILKCRY_CHR;
        public string m_strNT3ASICKNODATE_VCHR;
        public string m_strNT3ANOMILKFOOD_CHR;
        public string m_strNT3AMUSCLETIC_CHR;
        public string m_strNT3CSEEDOC_CHR;
        public string m_strNT3DFISTCHECKDATE_DAT;
        /// <summary>
        /// Another code and text pair like the sex fields, with the integer level here and its text
        /// in the next field.
        /// </summary>
        public int m_intNT3EHOSPUNITLEVEL_INT;
        public string m_strNT3EHOSPUNITLEVEL_VCHR;
        public string m_strNT3EBEINHOSP_CHR;
        public string m_strNT3GDEATH_CHR;
        public string m_strNT3GDEATHDATE_DAT;
        public string m_strNT3FDIAGNOSE_CHR;
        public string m_strNT3HANALOGYCASE_CHR;
        public string m_strNT3ICASENUMB_VCHR;
        public string m_strNT4ANEONATETETANUS_CHR;
        public string m_strNT4BRESEARCHDATE_DAT;
        public string m_strNT4FRESEARCHNAME_VCHR;
        /// <summary>
        /// Shares a stem with the _VCHR field above, as the speaker name pair does; all four are
        /// independent strings.
        /// </summary>
        public string m_strNT4FRESEARCHNAME; 
        public string m_strNT4GRESEARCHWORKPLACE_CHR;
        public string m_strNT4GRESEARCHPOST_VCHR;
        public string m_strNT4CSPEAKERNAME_VCHR;
        public string m_strNT4CSPEAKERNAME;
        public string m_strNT4DSPEAKERUNIT_CHR;
        public string m_strNT4ESPEAKDATE_DAT;
        public string m_strNT5ACOUNTYINCEPT_DAT;
        public string m_strNT5BPROVINCEINCEPT_DAT;
        public int m_intSTATUS_INT;
        /// <summary>
        /// The one real DateTime here; unassigned it holds DateTime.MinValue.
        /// </summary>
        public DateTime m_datRECORDDATE_DAT;

        public string m_strModifyID;
        public string m_strModifyName;
        public string m_strModifyDat;

    }
}
