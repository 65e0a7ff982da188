using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// 门诊医生排班计划
    /// </summary>
    [Serializable]
    public class clsOPDoctorPlan_VO : clsJALMEDOR_BaseVO
    {
        public string m_strOPDrPlanID;          //门诊医生计划ID
        public clsEmployeeVO m_objOPDoctor;     //医生
        public clsDepartmentVO m_objOPDept;     //科室
        public clsRegisterType_VO m_objRegisterType;//挂号类型
        public string m_strPlanDate;            //计划日期(天)
        public string m_strStartTime;           //开始时间
        public string m_strEndTime;             //结束时间
        public string m_strPlanPeriod;          //诊疗时段
        public int m_intMaxDiagTimes;           //最大诊疗数
        public string m_strOPAddress;           //诊疗地址
        public string m_strOPTIMES;             //诊疗次数
        public string m_strTimeInterval;        //每号间隔(分钟)
        public string m_strOnlineView;          //网上预约时段
        public int m_intStatus;                 //状态
        public int m_intAllowAppoint;           //允许网上预约(1 允许)
        public clsEmployeeVO m_objRecordEmp;    //记录人
        public string m_objRecordDate;          //记录日期
    }
}
