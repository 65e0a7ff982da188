using System;
namespace jalmeDor.Ana.ValueObject
{
    /// <summary>
    /// This has the same shape as clsTeamEmployee but is a separate type. One cannot be cast or
    /// deserialized as the other, so sender and receiver must agree on which is used. The array is
    /// never initialised here and may be null, so check it before iterating. Each clsAS_Employee
    /// carries its own sequence number, and the array order is not guaranteed to follow it.
    /// </summary>
    [Serializable]
    public class clsAS_TeamEmployee
    {
        /// <summary>
        /// 排班小组人员
        /// </summary>
        public clsAS_Employee[] m_objTeamEmpArr;
    }

    /// <summary>
    /// 排班小组人员值对象。
    /// </summary>
    [Serializable]
    public class clsAS_Employee
    {
        /// <summary>
        /// 排班人员ID。
        /// </summary>
        public string m_strEmpID;

        /// <summary>
        /// 排班人员姓名。
        /// </summary>
        public string m_strEmpName;

        /// <summary>
        /// 排班人员姓名简码。
        /// </summary>
        public string m_strEmpShortName;

        /// <summary>
        /// 排序号。
        /// </summary>
        public int m_intSeqID;
    }

    /// <summary>
    /// 排班人员信息
    /// </summary>
    [Serializable]
    public class clsPlanEmployeeInfo
    {
        /// <summary>
        /// 排班类型
        /// </summary>
        public enmPlanTypeInfo enmPlanType;
        /// <summary>
        /// 人员数组
        /// </summary>
        public clsAS_Employee[] m_objEmployeeArr;
    }

    /// <summary>
    /// 排班计划
    /// </summary>
    [Serializable]
    public class clsPlanInfo
    {
        /// <summary>
        /// 排班日期
        /// </summary>
        public DateTime m_dtmPlanDate;
        /// <summary>
        /// 排班日期是周几
        /// </summary>
        public DayOfWeek m_dowWeekDayNum;
        /// <summary>
        /// 排班人员
        /// </summary>
        public clsPlanEmployeeInfo[] m_objPlanEmployeeInfo;
    }

    /// <summary>
    /// 班组排班人员信息
    /// </summary>
    [Serializable]
    public class clsTeamEmployee
    {
        /// <summary>
        /// 班组排班人员信息详细
        /// </summary>
        public clsAS_Employee[] m_objTeamEmpArr;
    }

    /// <summary>
    /// 记录手术间与在院标识ID的对应关系表结构
    /// </summary>
    [Serializable]
    public class clsRelation_OperationRoomPatientValue
    {
        /// <summary>
        /// 在院ID
        /// </summary>
        public string m_strInPatientID;
        /// <summary>
        /// 在院日期
        /// </summary>
        public string m_strInPatientDate;
        /// <summary>
        /// 开始日期
        /// </summary>
        public string m_strOpenDate;
        /// <summary>
        /// 手术间ID
        /// </summary>
        public string m_strRoom_ID;
        /// <summary>
        /// 修改日期
        /// </summary>
        public string m_strModifyDate;
        /// <summary>
        /// 优先级
        /// </summary>
        public int m_intPriority;
        /// <summary>
        /// 操作员ID
        /// </summary>
        public string m_strOperatorID;
        /// <summary>
        /// 标识是否已更删除记录
        /// </summary>
        public string m_strDeActivedDate;
    }
}
