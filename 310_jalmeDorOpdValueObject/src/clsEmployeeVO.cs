/*
 * A serializable employee value object that holds identity, contact, status and prescribing-right
 * data as public fields. Every field except m_bytFace has a non-null default, so a fresh instance
 * can be read without null checks. The class has no behavior beyond storing these values.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{

    /// <summary>
    /// EmployeeVO ÃèÊö:
    ///    Ò½ÔºÏÖ´æÔ±¹¤µÄÂ¼ÓÃÐÅÏ¢
    /// Ö÷¼ü:  m_strEmpID   Ô±¹¤id
    /// ×Ö¶Îº¬Òå
    ///    1 Data_ROWID_vchar
    ///    2 m_strEmpID      ¹¤ºÅ¡¡¡¡Ò»¸öÏÖÔÚÖ÷¼ü¡¡Óëemp_no¶ÔÓ¦    
    ///    3 m_strFirstName  ÈËÃû¡¡¡¡ ¶ººÅ±äÎª¿Õ¸ñ£¿
    ///    4 m_strLastName   ÈË¼Ó
    ///    5 m_strShortName  ÈËÏòÁ¿
    ///    6 m_strPYCode     ÆæÈ«Æ´ÒôÂë
    ///    7 m_strWBCode     ÆæÈ«ÎåÐÎ·¨±àÂë
    ///    8 m_strEducationalLevel := F10003;//    ÓÅÏÈmileId
    ///    9 m_strTechnicalRank := F20003;//    ÓÅÏÈmileId
    ///    10 m_strLanguageAbility := F10001;
    ///    11 m_strExperience
    ///    12 m_strRemark
    ///    13 m_strDEPTID_CHR  ËùÊôÆð¿ÆÊÒ id  "0016"Õâ·¢Ê½»òÕßºÜÀÏÑù¸ñ¡¡
    ///    14 m_intStatus   ×´Ì¬ÏòÁ¿   
    ///    15 m_strEmpNO   ÆÕÍ¨¹¤ºÅ³£¿âÔ±¹¤ÁíÓÐ¹¤ºÅ£¿¡Te´öÓÐ¹¤ºÅ+Ìâ½»¾Ö¸æÐÅÕýÕ½Á÷³ÌÄÚÓÐÒ»¹¤ºÅ           
    ///    16 m_strIDCard   ÈËÊÆÄÈ
    //     17 m_strOperatorID     ²Ù×÷¹¤ºÅ Op_Owner  Ô¤ÁôÉíÀ¼È­Ô¢µ¤¹ÄÂ¥µåÁÃ¹º½Í
    //     18 m_strAuthorizationLimit      ¾õ½±Éú±£¼°Í¶¹Ê
    //     19 m_bytFace  ²è¼äÃÀÅ®ç«²è×»Å®½ÔÏÚ½¨¹ÉÏ±ÃµÄ¹ÈÐ¡Ó¢ÏÂÅ®
    ///    20 m_strDoctoradvantage ÆæÈ«°¢ËþÐÅÏ¢´´ÐÂÈ¡¾õ½±·ÑÓÃ
    /// ÐèÖªÊõÁÆ¾»»¯²Ù×÷Ô±¹¤×Ô¼ºµÄ¼«ÓÅÏÈid£¨¹¤ºÅm_strEmpNOÓë¹¤ºÅ£©
    /// </summary>
    [Serializable]
    public class clsEmployeeVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Raw bytes that start null; nothing here checks their length or format.
        /// </summary>
        public byte[] m_bytFace;//ÍíÉÏÒ»µäÈÜ¿ÉÓÅÀÖµÄÊì¾õ¸»ºÃµÄ¹ÈÍõÖÐÈíÔÏ¼ÑÊµÊÀ¡¡

        /// <summary>
        /// Identity, contact and date fields are strings starting empty. Dates such as strBeginDate
        /// and strBirthDate therefore need parsing before any comparison.
        /// </summary>
        public string strEmpID = string.Empty;
        public string strEmpNO = string.Empty;
        public string strBeginDate = string.Empty;
        public string strFirstName = string.Empty;
        public string strLastName = string.Empty;
        public string strEmpIDCard = string.Empty;
        public string strPYCode = string.Empty;
        public string strWBCode = string.Empty;
        public string strEducationalLevel = string.Empty;
        public string strTechnicalRank = string.Empty;
        public string strLanguageAbility = string.Empty;
        public string strExperience = string.Empty;
        public string strRemark = string.Empty;
        /// <summary>
        /// intStatus starts at 1.
        /// </summary>
        public int intStatus = 1;
        public string strDeactiveDate = string.Empty;
        public string strShortName = string.Empty;
        public string strDEPTID_CHR = string.Empty;
        public string strOperatorID = string.Empty;
        /// <summary>
        /// The right and expert flags are strings defaulting to "0", not bools, so tests on them
        /// must compare text.
        /// </summary>
        public string strHasPrescriptionRight = "0";
        public string strHasPsychosisPrescriptionRight = "0";
        public string strHasOpiatePrescriptionRight = "0";
        public string strIsExpert = "0";
        public string strExpertFee = string.Empty;
        public string strIsExternalExpert = "0";
        public string strBirthDate = string.Empty;
        public string strContactName = string.Empty;
        public string strContactPhone = string.Empty;
        public string strContactZip = string.Empty;
        public string strContactRelation = string.Empty;
        public string strContactAddress = string.Empty;
        public string strEMail = string.Empty;
        public string strHomeAddress = string.Empty;
        public string strHomePhone = string.Empty;
        public string strHomeZip = string.Empty;
        public string strMaritalStatus = string.Empty;
        public string strMobile = string.Empty;
        public string strName = string.Empty;
        public string strOfficeAddress = string.Empty;
        public string strOfficePhone = string.Empty;
        public string strOfficeZip = string.Empty;
        public string strSex = string.Empty;
        public string strDoctoradvantage = string.Empty;

    }
}
