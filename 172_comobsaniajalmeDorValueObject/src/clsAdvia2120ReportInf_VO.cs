using System;
using System.Collections.Generic;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// 质控报告信息对象
    /// </summary>
    [Serializable()]
    public class clsAdvia2120ReportInf_VO : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 送检日期
        /// </summary>
        public string strInputDate;
        /// <summary>
        /// 质控样本编号
        /// </summary>
        public string strSampleID;
        /// <summary>
        /// 用户ID
        /// </summary>
        public string strPatientID;
        /// <summary>
        /// 质控级别
        /// </summary>
        public int intType;
        /// <summary>
        /// 质控级别名称
        /// </summary>
        public string strPatineType;
        /// <summary>
        /// 科室编号
        /// </summary>
        public int intDeptCode;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string strDeptName;
        /// <summary>
        /// 病区编号
        /// </summary>
        public int intPatientZone;
        /// <summary>
        /// 送检样本类型
        /// </summary>
        public int intSampleType;
        /// <summary>
        /// 采样时间
        /// </summary>
        public string strGetDate;
        /// <summary>
        /// 报告时间
        /// </summary>
        public string strTestDate;
        /// <summary>
        /// 送检医生编号
        /// </summary>
        public int intSendDoctorID;
        /// <summary>
        /// 送检医生名称
        /// </summary>
        public string strSendDoctorName;
        /// <summary>
        /// 检查医生编号
        /// </summary>
        public int intTestDoctorID;
        /// <summary>
        /// 疾病编号
        /// </summary>
        public int intSickID;
        /// <summary>
        /// 姓名
        /// </summary>
        public string strPatientName;
        /// <summary>
        /// 性别
        /// </summary>
        public string strSex;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string strBirth;
        /// <summary>
        /// 状态
        /// </summary>
        public string strState;
        /// <summary>
        /// 审核者编号
        /// </summary>
        public int intCheckerID;
        /// <summary>
        /// 报告编号
        /// </summary>
        public string strReportCode;
        /// <summary>
        /// ADVIA2120结果集
        /// </summary>
        public List<clsAdvia2120ResultInf_VO> objResutlArr = null;
    }
}
