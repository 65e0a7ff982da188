/*
 * Defines two patient visit records. clsVisit_VO holds contact, diagnosis, visit date, department,
 * doctor and history text, and clsVisitRecord_VO holds return and follow-up dates and notes for
 * one patient. Neither has methods.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsVisit_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量

        public string m_strPatientCardID;
        public string m_strName;
        public string m_strCellPhone;
        public string m_strSex;

        /// <summary>
        /// This int starts at 0, like m_intSatus and m_intFrom.
        /// </summary>
        public int m_intType;
        public string m_strDiagnosis;

        /// <summary>
        /// Set explicitly to DateTime.MinValue. m_dtOverDue and the dates in clsVisitRecord_VO have
        /// no initializer, but default(DateTime) is the same value, so every date here reads as
        /// MinValue until set.
        /// </summary>
        public DateTime m_dtVisitDate = DateTime.MinValue;
        public string m_strDeptID;
        public string m_strDoctorID;

        public int m_intSatus;
        public int m_intFrom;
        public string m_strRemark;

        public string m_strPatientID;
        public DateTime m_dtRecordDate = DateTime.MinValue;
        public DateTime m_dtOverDue;

        public string m_strNote;
        public string m_strOtherHistory;
        public string m_strOprHistory;
        public string m_strIdxID;
        public string m_strDocName;

        //单张表单字段--------------------
        public string m_strXianbings;
        public string m_strJiwangs;
        public string m_strGuomings;
        public string m_strMainInfo;

        #endregion 成员变量
    }

    /// <summary>
    /// 病人回访用ＶＯ
    /// </summary>
    [Serializable]
    public class clsVisitRecord_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量

        public string m_strPatientID;
        public DateTime m_dtRetVisitDat;
        public DateTime m_dtFuzhenDat;
        public string m_strHuifangRecord;
        public string m_strMedDetails;
        public string m_strAdvice;
        public string m_strFuzhenRecord;
        public DateTime m_dtOldReturn;
        public string m_strMainDoctorID;
        public string m_strIndex;

        #endregion 成员变量
    }
}
