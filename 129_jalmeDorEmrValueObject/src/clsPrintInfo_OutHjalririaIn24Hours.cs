/*
 * Collects patient header data, demographic and contact text, HIS admission identifiers and one
 * 24-hour discharge summary record into a single serializable object for printing.
 */
using System;

namespace jalmeDor.Emr.ValueObject
{
    // 打印出院24小时病情与治疗小结 各个表格的信息，把所有信息集中在一个类。
    [Serializable]
    public class clsPrintInfo_OutHjalririaIn24Hours
    {
        // 病人基本信息
        public string m_strInPatentID;
        public string m_strPatientName;
        public string m_strSex;
        public string m_strAge;
        public string m_strBedName;
        public string m_strDeptName;
        public string m_strAreaName;
        public DateTime m_dtmInPatientDate;
        /// <summary>
        /// Unassigned date fields here read as DateTime.MinValue.
        /// </summary>
        public DateTime m_dtmOutPatientDate;
        public DateTime m_dtmOpenDate;

        // 出院24小时病情与治疗小结信息
        public string m_strOccupation;
        public string m_strNative;
        public string m_strFolk;
        public string m_strIsMarried;
        public string m_strCARDID;
        //新增加字段信息
        public DateTime m_dtmHISInDate;//HIS住院日期
        public string m_strHISInPatientID;//HIS住院流水号
        public string m_strCompany;//单位
        public string m_strCompanyPhone;//单位电话
        public string m_strAddress;//现在家庭地址
        public string m_strAddressPhone;//现在家庭电话
        public string m_strSickTeller;//陪人姓名
        public string m_strIDCard;//联系人身份证

        /// <summary>
        /// This field is null until assigned, so a record must be attached before a print routine
        /// reads record fields through it.
        /// </summary>
        public clsEMR_OutHjalririaIn24HoursValue m_objRecordContent;
    }
}
