using System;
using System.Collections.Generic;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 配伍禁忌界面使用的值对象
    /// </summary>
    [Serializable]
    public class clsIncompatibility_VO_Sellanor
    {
        /// <summary>
        /// 工号
        /// </summary>
        public string m_strJob_Number = string.Empty;

        /// <summary>
        /// 开方日期
        /// </summary>
        public DateTime m_dtPrescriptionDate = DateTime.MinValue;

        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDoctor_Name = string.Empty;

        /// <summary>
        /// 医师类型
        /// </summary>
        public string m_strDoctor_Type = string.Empty;

        /// <summary>
        /// 科室编码
        /// </summary>
        public string m_strDepartment_Code = string.Empty;

        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDepartment_Name = string.Empty;

        /// <summary>
        /// 病人编码
        /// </summary>
        public string m_strCase_ID = string.Empty;

        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInHos_Code = string.Empty;

        /// <summary>
        /// 床位号
        /// </summary>
        public string m_strBed_NO = string.Empty;

        /// <summary>
        /// 体重
        /// </summary>
        public string m_strWeight = string.Empty;

        /// <summary>
        /// 身高
        /// </summary>
        public string m_strHeight = string.Empty;

        /// <summary>
        /// 出生日期
        /// </summary>
        public DateTime m_dtBirthDate = DateTime.MinValue;

        /// <summary>
        /// 病人姓名
        /// </summary>
        public string m_strPatrent_Name = string.Empty;

        /// <summary>
        /// 病人性别
        /// </summary>
        public string m_strPatrent_Sex = string.Empty;

        /// <summary>
        /// 病人生理状态
        /// </summary>
        public string m_strPhysiological_Statms = string.Empty;

        /// <summary>
        /// 细菌标本结果
        /// </summary>
        public string m_strBoacterioscopy_Effect = string.Empty;

        /// <summary>
        /// 血压
        /// </summary>
        public string m_strBloodpressure = string.Empty;

        /// <summary>
        /// 肝肾清除率
        /// </summary>
        public string m_strLiver_Clean = string.Empty;

        /// <summary>
        /// 怀孕日期
        /// </summary>
        public DateTime m_dtPregnantDateTime = DateTime.MinValue;

        /// <summary>
        /// 批准文号
        /// </summary>
        public string m_strPdw = string.Empty;

        /// <summary>
        /// 过敏状态集合
        /// </summary>
        public List<clsAllergic_Sellanor> m_lstAllergicArr = new List<clsAllergic_Sellanor>();

        /// <summary>
        /// ICD10疾病信息
        /// </summary>
        public List<clsICD10_Sellanor> m_lstICD10Arr = new List<clsICD10_Sellanor>();

        /// <summary>
        /// 处方信息
        /// </summary>
        public List<clsPrescriptionInfo_Sellanor> m_lstPrescriptionInfo = new List<clsPrescriptionInfo_Sellanor>();
    }

    /// <summary>
    /// 处方信息
    /// </summary>
    [Serializable]
    public class clsPrescriptionInfo_Sellanor
    {
        /// <summary>
        /// 处方Id
        /// </summary>
        public string m_strPrescriptionID = string.Empty;

        /// <summary>
        /// 药物组号
        /// </summary>
        public string m_strGroup_Number = string.Empty;

        /// <summary>
        /// 药物名称编码
        /// </summary>
        public string m_strGeneral_Name = string.Empty;

        /// <summary>
        /// 批准文号
        /// </summary>
        public string m_strLicense_Number = string.Empty;

        /// <summary>
        /// 药物商品名编码
        /// </summary>
        public string m_strMedicine_Name = string.Empty;

        /// <summary>
        /// 药物单次剂量
        /// </summary>
        public string m_strSingle_Dose = string.Empty;

        /// <summary>
        /// 药物用药频率
        /// </summary>
        public string m_strFrequency = string.Empty;

        /// <summary>
        /// 用药次数
        /// </summary>
        public string m_strTimes = string.Empty;

        /// <summary>
        /// 给药天数
        /// </summary>
        public string m_strDays = string.Empty;

        /// <summary>
        /// 剂量单位
        /// </summary>
        public string m_strUnit = string.Empty;

        /// <summary>
        /// 给药途径
        /// </summary>
        public string m_strAdminister_Drugs = string.Empty;

        /// <summary>
        /// 开始用药时间
        /// </summary>
        public DateTime m_dtUseMed_BeginDateTime = DateTime.MinValue;

        /// <summary>
        /// 结束用药时间
        /// </summary>
        public DateTime m_dtUseMed_EndDateTime = DateTime.MinValue;

        /// <summary>
        /// 开方时间
        /// </summary>
        public DateTime m_dtPrescriptionDatetime = DateTime.MinValue;

        /// <summary>
        /// true 在用，false 停用
        /// </summary>
        public bool m_blnIsCurrent = true;

        /// <summary>
        /// 处方类型
        /// </summary>
        public string m_strType = string.Empty;
    }

    /// <summary>
    /// 过敏信息
    /// </summary>
    [Serializable]
    public class clsAllergic_Sellanor
    {
        /// <summary>
        /// 过敏源编码
        /// </summary>
        public string m_strAllergicCode = string.Empty;

        /// <summary>
        /// 过敏源名称
        /// </summary>
        public string m_strAllergicName = string.Empty;
    }

    /// <summary>
    /// ICD10
    /// </summary>
    [Serializable]
    public class clsICD10_Sellanor
    {
        /// <summary>
        /// icd10类型
        /// </summary>
        public string m_strType = "0";

        /// <summary>
        /// icd10编码
        /// </summary>
        public string m_strIcd10Code = string.Empty;

        /// <summary>
        /// icd10名称
        /// </summary>
        public string m_strIcd10Name = string.Empty;
    }    
}
