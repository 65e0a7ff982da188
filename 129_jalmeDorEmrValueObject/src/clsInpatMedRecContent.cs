/*
 * Base content for inpatient record classes such as clsCaseHistorySummary: identifiers, several
 * dates, status ints, and arrays of items, pictures and signers. Every date starts as
 * DateTime.MinValue, so an unset date compares equal to it, and every string starts empty. The
 * three arrays have no initializer and stay null until assigned.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 用于存储病历中的各种具体信息内容，该类主要用于记录病历内容的具体信息，包括病历ID，病人ID，医院ID，病历类型ID
    /// 、病人住院表ID，开始记录日期，病历创建日期，病历首次打印日期等信息
    /// </summary>
    [Serializable]
    public class clsInpatMedRecContent
    {
        #region 成员变量定义 用于存储病历中的各种具体信息内容

        public string m_strRegisterID = string.Empty;
        public string m_strTypeID = string.Empty;
        public string m_strInPatientID = string.Empty;
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        public DateTime m_dtmCreateDate = DateTime.MinValue;
        public DateTime m_dtmRecordDate = DateTime.MinValue;
        public string m_strCreateUserID = string.Empty;
        /// <summary>
        /// This is an int defaulting to 0, as are m_bytStatus and m_intMarkStatus.
        /// </summary>
        public int m_bytIfConfirm;
        public DateTime m_dtmFirstPrintDate = DateTime.MinValue;
        public string m_strCredibility = string.Empty;
        public string m_strRepresentor = string.Empty;
        public DateTime m_dtmDeActivedDate = DateTime.MinValue;
        public string m_strDeActivedOperatorID = string.Empty;
        public int m_bytStatus;
        public string m_strDiseaseID = string.Empty;
        public string m_strDeptID = string.Empty;
        public string m_strTypeName = string.Empty;
        /// <summary>
        /// The item, picture and signer arrays are separate fields, and nothing here ties their
        /// lengths together.
        /// </summary>
        public clsInpatMedRec_Item[] m_objItemContents;
        public clsPictureBoxValue[] m_objPics;
        public clsEmrSigns_VO[] objSignerArr;
        public int m_intMarkStatus;
        #endregion
    }
}
