using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// Pairs an evaluation header with its content. Neither field has an initializer, so both are
    /// null until assigned and must be checked before use.
    /// </summary>
    [Serializable]
    public class clsInPatientEvaluate_All
    {
        /// <summary>
        /// Null until set. The class does not keep it in step with the content field.
        /// </summary>
        public clsInPatientEvaluate m_objclsInPatientEvaluate;
        public clsInPatientEvaluateContent m_objclsInPatientEvaluateContent;
    }
    /// <summary>
    /// Every string starts as string.Empty and every date as DateTime.MinValue, never null. Test
    /// for an unset date by comparing with DateTime.MinValue.
    /// </summary>
    [Serializable]
    public class clsInPatientOutEvaluate_VO
    {
        /// <summary>
        /// 住院号
        /// </summary>
        public string m_strInPatientID = string.Empty;
        /// <summary>
        /// 入院时间
        /// </summary>
        public DateTime m_dtmInPatientDate = DateTime.MinValue;
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime m_dtmCreatedDate = DateTime.MinValue;
        /// <summary>
        /// 激活时间
        /// </summary>
        public DateTime m_dtmOpenDate = DateTime.MinValue;
        /// <summary>
        /// 修改时间
        /// </summary>
        public DateTime m_dtmModifyDate = DateTime.MinValue;
        /// <summary>
        /// 修改人
        /// </summary>
        public string m_strModifyUserID = string.Empty;
        /// <summary>
        /// 健康宣教1
        /// </summary>
        public string m_strHEDU_First = string.Empty;
        /// <summary>
        /// 健康宣教2
        /// </summary>
        public string m_strHEDU_Second = string.Empty;
        /// <summary>
        /// 健康宣教3
        /// </summary>
        public string m_strHEDU_Three = string.Empty;
        /// <summary>
        /// 出院诊断
        /// </summary>
        public string m_strOutHjalririaDiagnose = string.Empty;
        /// <summary>
        /// 生活自理能力
        /// </summary>
        public string m_strLiveAbility = string.Empty;
        /// <summary>
        /// 饮食指导
        /// </summary>
        public string m_strDieteticCircs = string.Empty;
        /// <summary>
        /// 出院方式
        /// </summary>
        public string m_strOutHjalririaMode = string.Empty;
        /// <summary>
        /// 护理诊断
        /// </summary>
        public string m_strNorseSyndrome = string.Empty;
        /// <summary>
        /// 护理问题
        /// </summary>
        public string m_strNorseIssue = string.Empty;
        /// <summary>
        /// 常用护理操作指导
        /// </summary>
        public string m_strCommonlyCoach = string.Empty;
        /// <summary>
        /// 带药指导
        /// </summary>
        public string m_strAdviceDrug = string.Empty;
        /// <summary>
        /// 专科操作指导
        /// </summary>
        public string m_strSpecialtiesCoach = string.Empty;

        /// <summary>
        /// 护士签字
        /// </summary>
        public string m_strNorseSign_ID = string.Empty;
        /// <summary>
        /// 护士签字名
        /// </summary>
        public string m_strNorseSign_Name = string.Empty;
        /// <summary>
        /// 主管护士署名
        /// </summary>
        public string m_strChargeNurse_ID = string.Empty;
        /// <summary>
        /// 主管护士署名
        /// </summary>
        public string m_strChargeNurse_Name = string.Empty;
    }
    /// <summary>
    /// The amount is a double starting at 0.0. The type name and register ID start as empty
    /// strings.
    /// </summary>
    [Serializable]
    public class clsInHjalririaMainCharge
    {
        /// <summary>
        /// 钱
        /// </summary>
        public double m_dblMoney = 0.0D;
        /// <summary>
        /// 类型名称
        /// </summary>
        public string m_strTypeName = string.Empty;
        /// <summary>
        /// 病人挂号ID
        /// </summary>
        public string m_strRegisterID = string.Empty;
    }
}
