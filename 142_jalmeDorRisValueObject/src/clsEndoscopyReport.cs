using System;

namespace jalmeDor.Ris.ValueObject
{
    /// <summary>
    /// Endoscopy report data for one examination. Every string field starts as an empty string, not
    /// null. The apply, check and report dates have no initializer, so each reads DateTime.MinValue
    /// until set, and m_intStatus starts at 0. Age is kept as free text in m_strAge, not as a
    /// number, so any unit in it is passed along unchanged. The machine ID and name are separate
    /// strings with no link checked here. Because the class is [Serializable], binary serialization
    /// stores these fields by name. Renaming, removing or changing the type of a field therefore
    /// changes the serialized form that other parts of the system read back.
    /// </summary>
    [Serializable]
    public class clsEndoscopyReport : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 申请类别编号
        /// </summary>
        public string m_strTypeID = string.Empty;

        /// <summary>
        /// 申请类别
        /// </summary>
        public string m_strTypeName = string.Empty;

        /// <summary>
        /// 报告单号
        /// </summary>
        public string m_strReportID = string.Empty;

        /// <summary>
        /// 医保号
        /// </summary>
        public string m_strOtherID = string.Empty;

        /// <summary>
        /// 患者姓名
        /// </summary>
        public string m_strPatientName = string.Empty;

        /// <summary>
        /// 性别
        /// </summary>
        public string m_strSex = string.Empty;

        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strAge = string.Empty;

        /// <summary>
        /// 申请科室名称
        /// </summary>
        public string m_strDepName = string.Empty;

        /// <summary>
        /// 申请科室编号
        /// </summary>
        public string m_strDeptID = string.Empty;

        /// <summary>
        /// 病床号
        /// </summary>
        public string m_strBedNo = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientID = string.Empty;

        /// <summary>
        /// 申请医师
        /// </summary>
        public string m_strApplyDoctor = string.Empty;

        /// <summary>
        /// 申请医师编号
        /// </summary>
        public string m_strApplyDoctorID = string.Empty;

        /// <summary>
        /// 申请日期
        /// </summary>
        public DateTime m_dtmApplyDate;

        /// <summary>
        /// 检查日期
        /// </summary>
        public DateTime m_dtmCheckDate;

        /// <summary>
        /// 报告日期
        /// </summary>
        public DateTime m_dtmReportDate;

        /// <summary>
        /// 检查部位
        /// </summary>
        public string m_strCheckPart = string.Empty;

        /// <summary>
        /// 检查室
        /// </summary>
        public string m_strCheckRoom = string.Empty;

        /// <summary>
        /// 申请单号
        /// </summary>
        public string m_strApplyID = string.Empty;

        /// <summary>
        /// 申请目的
        /// </summary>
        public string m_strApplyPurpose = string.Empty;

        /// <summary>
        /// 标本类型
        /// </summary>
        public string m_strSourceType = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strPatientCardID = string.Empty;

        /// <summary>
        /// 主索引号 
        /// </summary>
        public string m_strPatientID = string.Empty;

        /// <summary>
        /// 病案号
        /// </summary>
        public string m_strInhjalririaNumber = string.Empty;

        /// <summary>
        /// 住址
        /// </summary>
        public string m_strAddress = string.Empty;

        /// <summary>
        ///  联系电话
        /// </summary>
        public string m_strTelephone = string.Empty;

        /// <summary>
        /// 既往史
        /// </summary>
        public string m_strPreviousHistory = string.Empty;

        /// <summary>
        /// 备注
        /// </summary>
        public string m_strRemark = string.Empty;

        /// <summary>
        /// 提示
        /// </summary>
        public string m_strChargeDetail = string.Empty;

        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strClinicalDiano = string.Empty;

        /// <summary>
        /// 内镜所见
        /// </summary>
        public string m_strEndoscopyFindings = string.Empty;

        /// <summary>
        /// 手术所见
        /// </summary>
        public string m_strOperationFindings = string.Empty;

        /// <summary>
        /// 内镜诊断
        /// </summary>
        public string m_strEndoscopyDiagnose = string.Empty;

        /// <summary>
        /// 意见
        /// </summary>
        public string m_strAdvise = string.Empty;

        /// <summary>
        /// 报告医师
        /// </summary>
        public string m_strReportDoctor = string.Empty;

        /// <summary>
        /// 报告医师编号
        /// </summary>
        public string m_strReportDoctorID = string.Empty;

        /// <summary>
        /// 病理诊断
        /// </summary>
        public string m_strPathologyDiagnosis = string.Empty;

        /// <summary>
        /// 病理编号
        /// </summary>
        public string m_strPathologyID = string.Empty;

        /// <summary>
        /// 状态
        /// </summary>
        public int m_intStatus;

        /// <summary>
        /// 地区
        /// </summary>
        public string m_strArea = string.Empty;

        /// <summary>
        /// HP
        /// </summary>
        public string m_strHP = string.Empty;

        /// <summary>
        /// 机器编码
        /// </summary>
        public string m_strMachineID = string.Empty;

        /// <summary>
        /// 机器名称
        /// </summary>
        public string m_strMachineName = string.Empty;

        /// <summary>
        /// 取活组织检查部位
        /// </summary>
        public string m_strBiopsyPart = string.Empty;
    }
}
