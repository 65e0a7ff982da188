/*
 * Holds one hospital injury card record as a serializable value object that declares only public
 * fields and no methods. Strings start as string.Empty and DateTime fields as DateTime.MinValue,
 * so an unset field reads as empty or minimum rather than null; the one int, the status, defaults
 * to zero. Many fields come as DD_ and OT_ pairs on one subject, and the product fields repeat in
 * two numbered slots.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 功能：医院伤害卡
    /// </summary>
    [Serializable]
    public class clsINJURY_CARD_HISVO : clsJALMEDOR_BaseVO
    {
        #region fields
        /// <summary>
        /// 状态
        /// </summary>
        public int m_intSTATUS_INT;

        /// <summary>
        /// ID
        /// </summary>
        public string m_strID_CARD = string.Empty;

        /// <summary>
        /// Second identifier beside m_strID_CARD; it starts as string.Empty rather than null.
        /// </summary>
        public string m_strID_HIS = string.Empty;

        public string m_strNO_HOS = string.Empty;

        public string m_strNO_CARD = string.Empty;

        public string m_strNM_CASE = string.Empty;

        public string m_strDD_SEX = string.Empty;

        /// <summary>
        /// DateTime.MinValue stands for an unset birth date, so compare against it before using the
        /// value.
        /// </summary>
        public DateTime m_dtDT_BIRTH = DateTime.MinValue;

        /// <summary>
        /// Age is text and sits apart from m_dtDT_BIRTH and m_strHIS_AGE; nothing here keeps the
        /// three in step.
        /// </summary>
        public string m_strNUM_AGE = string.Empty;

        public string m_strNO_TEL = string.Empty;

        public string m_strDD_STREET = string.Empty;

        public string m_strNM_STREET = string.Empty;

        public string m_strNO_IDCARD = string.Empty;

        public string m_strDD_CENSUS = string.Empty;

        public string m_strDD_EDUCATION = string.Empty;

        public string m_strDD_WORKTYPE = string.Empty;

        public string m_strNM_SCHOOL = string.Empty;

        /// <summary>
        /// Injury and visit times both default to DateTime.MinValue, and the class does not check
        /// their order.
        /// </summary>
        public DateTime m_dtTM_INJURY = DateTime.MinValue;

        public DateTime m_dtTM_SEE = DateTime.MinValue;

        /// <summary>
        /// A DD_ field and the OT_ field after it are independent strings; nothing here links or
        /// validates them, so either may be empty while the other is set.
        /// </summary>
        public string m_strDD_INJURY_WHY = string.Empty;

        public string m_strOT_INJURY_WHY = string.Empty;

        public string m_strDD_INJURY_SITE = string.Empty;

        public string m_strOT_INJURY_SITE = string.Empty;

        public string m_strDD_INJURY_DO = string.Empty;

        public string m_strOT_INJURY_DO = string.Empty;

        public string m_strDD_INJURY_INTEND = string.Empty;

        public string m_strOT_INJURY_INTEND = string.Empty;

        public string m_strDD_ALCOHOL = string.Empty;

        public string m_strDD_INJURY_TYPE = string.Empty;

        public string m_strOT_INJURY_TYPE = string.Empty;

        public string m_strDD_INJURY_BODY = string.Empty;

        public string m_strDD_INJURY_INNER = string.Empty;

        public string m_strOT_INJURY_INNER = string.Empty;

        public string m_strDD_INJURY_SEVERE = string.Empty;

        public string m_strNOTE_DIAGNOSE = string.Empty;

        public string m_strDD_INJURY_RESULT = string.Empty;

        public string m_strOT_INJURY_RESULT = string.Empty;

        /// <summary>
        /// First of two product slots built from NM_, NM_..._TYPE, DD_ and OT_ strings; slot 2
        /// repeats the same layout.
        /// </summary>
        public string m_strNM_IJRYPRODUCT1 = string.Empty;

        public string m_strNM_IJRYPRODUCT1_TYPE = string.Empty;

        public string m_strDD_IJRYPRODUCT1 = string.Empty;

        public string m_strOT_IJRYPRODUCT1 = string.Empty;

        public string m_strNM_IJRYPRODUCT2 = string.Empty;

        public string m_strNM_IJRYPRODUCT2_TYPE = string.Empty;

        public string m_strDD_IJRYPRODUCT2 = string.Empty;

        public string m_strOT_IJRYPRODUCT2 = string.Empty;

        public string m_strDDS_TYPICALCASE = string.Empty;

        public string m_strNM_CREATE = string.Empty;

        public DateTime m_dtTM_CREATE = DateTime.MinValue;

        public string m_strNM_UPDATE = string.Empty;

        /// <summary>
        /// Update time is a string while creation time above is a DateTime, so an unset value here
        /// is string.Empty, not DateTime.MinValue.
        /// </summary>
        public string m_strTM_UPDATE = string.Empty;

        /// <summary>
        /// 传输标志
        /// </summary>
        public string m_strDD_TRANSMIT = string.Empty;

        /// <summary>
        /// 审核标志
        /// </summary>
        public string m_strDD_AUDIT = string.Empty;

        /// <summary>
        /// HIS年龄
        /// </summary>
        public string m_strHIS_AGE = string.Empty;

        /// <summary>
        /// 创建人
        /// </summary>
        public string m_strCREATEID = string.Empty;

         /// <summary>
        /// 更新人
        /// </summary>
        public string m_strUPDATEID = string.Empty;

        /// <summary>
        /// 审核人
        /// </summary>
        public string m_strNM_AUDIT = string.Empty;

        /// <summary>
        /// 审核人ID
        /// </summary>
        public string m_strAUDITID = string.Empty;

        /// <summary>
        /// 审核时间
        /// </summary>
        public string m_strTM_AUDIT = string.Empty;

        /// <summary>
        /// Patient id is separate from m_strID_CARD and m_strID_HIS; the class does not tie these
        /// identifiers together.
        /// </summary>
        public string m_strPatientID = string.Empty;

        /// <summary>
        /// 病案号
        /// </summary>
        public string m_strPatinetCardno = string.Empty;
        #endregion
    }
}
