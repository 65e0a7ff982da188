using System;

namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// This adds a duty and a plan date to the member-to-group relation. The plan date is a string,
    /// so sorting by it is textual, not chronological.
    /// </summary>
    [Serializable]
    public class clsRelation_AnaLineDutyEmpAllValue : clsRelation_AnaEmpDutyLineValue
    {
        /// <summary>
        /// 班次ID
        /// </summary>
        public string m_strDuty_ID;
        /// <summary>
        /// 班次名称
        /// </summary>
        public string m_strDutyName;
        /// <summary>
        /// 排班日期
        /// </summary>
        public string m_strPlanDate;
    }

    /// <summary>
    /// The standby flag is an int and not a bool. Its description and date travel alongside it.
    /// </summary>
    [Serializable]
    public class clsDeptDoctorTechnicalPost
    {
        /// <summary>
        /// 医师ID
        /// </summary>
        public string m_strEmployeeID;
        /// <summary>
        /// 医师姓名
        /// </summary>
        public string m_strEmployeeName;
        /// <summary>
        /// 医师简码
        /// </summary>
        public string m_strShortName;
        /// <summary>
        /// 技术职务ID
        /// </summary>
        public string m_strPostID;
        /// <summary>
        /// 技术职务名称
        /// </summary>
        public string m_strPostName;
        /// <summary>
        /// 技术职务优先级
        /// </summary>
        public int m_intPostPriority;
        /// <summary>
        /// 是否备班
        /// </summary>
        public int m_intRemark;
        /// <summary>
        /// 备班描述
        /// </summary>
        public string m_strRemarkDesc;
        /// <summary>
        /// 备班日期
        /// </summary>
        public DateTime m_dtmRemarkDate;
    }

    /// <summary>
    /// The duty name is added on top of the doctor and post fields, so this type can stand in
    /// wherever the base type is expected.
    /// </summary>
    [Serializable]
    public class clsDeptDoctorTechnicalPostAndDutyRecord : clsDeptDoctorTechnicalPost
    {
        /// <summary>
        /// 排班记录名称
        /// </summary>
        public string m_strDutyName;
    }

    /// <summary>
    /// This is the root of the group relation chain. Every class derived from it must stay
    /// serializable for serialization to keep working.
    /// </summary>
    [Serializable]
    public class clsAnaDutyLine
    {
        /// <summary>
        /// 专业分组ID
        /// </summary>
        public string m_strLineID;
        /// <summary>
        /// 专业分组名称
        /// </summary>
        public string m_strLineName;
    }

    /// <summary>
    /// This links one doctor to one group. The modify date is held as a string and not as a
    /// DateTime.
    /// </summary>
    [Serializable]
    public class clsRelation_AnaEmpDutyLineValue : clsAnaDutyLine
    {
        /// <summary>
        /// 修改日期
        /// </summary>
        public string m_strModifyDate;
        /// <summary>
        /// 医师ID
        /// </summary>
        public string m_strEmployeeID;
        /// <summary>
        /// 医师姓名
        /// </summary>
        public string m_strEmployeeName;
        /// <summary>
        /// 医师简码
        /// </summary>
        public string m_strShortName;
        /// <summary>
        /// 序列号值
        /// </summary>
        public int m_intSeqID;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string m_strOperatorID;
    }
}
