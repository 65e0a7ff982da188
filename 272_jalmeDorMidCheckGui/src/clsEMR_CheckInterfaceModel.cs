using System;

namespace jalmeDor.Mid.Check.Gui
{
    /// <summary>
    /// 检查报告(超声、放射、心电、病理、影像等)的统一显示模型, 由 clsLisInterface.m_mthGetCheckResults 填充
    /// </summary>
    public class clsEMR_CheckInterfaceModel
    {
        /// <summary>住院登记号</summary>
        public string m_strRegisterID = string.Empty;
        /// <summary>住院号</summary>
        public string m_strHisinpatientid = string.Empty;
        /// <summary>申请单号</summary>
        public string m_strApplyNo = string.Empty;
        /// <summary>报告ID</summary>
        public string m_strReportid = string.Empty;
        /// <summary>检查号</summary>
        public string m_strCheckNo = string.Empty;
        /// <summary>病人姓名</summary>
        public string m_strPatientName = string.Empty;
        /// <summary>性别</summary>
        public string m_strSex = string.Empty;
        /// <summary>年龄</summary>
        public string m_strAge = string.Empty;
        /// <summary>床号</summary>
        public string m_strBedNo = string.Empty;
        /// <summary>科室/病区</summary>
        public string m_strDeptName = string.Empty;
        /// <summary>临床诊断</summary>
        public string m_strDiagnose = string.Empty;
        /// <summary>检查类别(B超、放射...)</summary>
        public string m_strCategoryName = string.Empty;
        /// <summary>检查项目/部位</summary>
        public string m_strCheckName = string.Empty;
        /// <summary>检查所见</summary>
        public string m_strExaminedesc = string.Empty;
        /// <summary>检查提示(结论)</summary>
        public string m_strCheckContent = string.Empty;
        /// <summary>检查日期</summary>
        public DateTime m_dtmCheckDate = DateTime.MinValue;
        /// <summary>报告医生ID</summary>
        public string m_strReportdoctorID = string.Empty;
        /// <summary>报告医生</summary>
        public string m_strReportdoctorName = string.Empty;
        /// <summary>审核医生</summary>
        public string m_strAduitdoctorName = string.Empty;
        /// <summary>操作医生</summary>
        public string m_strOprdoctorName = string.Empty;
        /// <summary>数据来源</summary>
        public int m_intDataSource;
        /// <summary>数据类型</summary>
        public int m_intDateType;
    }
}
