using System;
using System.Collections.Generic;

namespace jalmeDor.Pe.ValueObject
{
    /// <summary>
    /// Lab request for a third-party service. m_lstLisItems starts null, unlike the strings, which
    /// start empty. m_datBloodTime stays DateTime.MinValue until set.
    /// </summary>
    [Serializable]
    public class clsThirdPartyLisVO
    {
        /// <summary>
        /// 检测项目
        /// </summary>
        public List<clsTPLisItem> m_lstLisItems;
        /// <summary>
        /// 条码号
        /// </summary>
        public string m_strHjalririaBarCode = string.Empty;
        /// <summary>
        /// 病历号
        /// </summary>
        public string m_strPatientID = string.Empty;
        /// <summary>
        /// 体检登记号
        /// </summary>
        public string m_strRegNO = string.Empty;
        /// <summary>
        /// 姓名
        /// </summary>
        public string m_strPatientName = string.Empty;
        /// <summary>
        /// 性别
        /// </summary>
        public string m_strPatientSex = string.Empty;
        /// <summary>
        /// 出生日期
        /// </summary>
        public string m_strBirthday = string.Empty;
        /// <summary>
        /// 年龄
        /// </summary>
        public string m_strPatientAge = string.Empty;
        /// <summary>
        /// 年龄单位
        /// </summary>
        public string m_strPatientAgeUnit = string.Empty;
        /// <summary>
        /// 电话
        /// </summary>
        public string m_strTel = string.Empty;
        /// <summary>
        /// 床位
        /// </summary>
        public string m_strBedNO = string.Empty;
        /// <summary>
        /// 科室编码
        /// </summary>
        public string m_strDeptID = string.Empty;
        /// <summary>
        /// 科室名称
        /// </summary>
        public string m_strDeptName = string.Empty;
        /// <summary>
        /// 医生编码
        /// </summary>
        public string m_strDocID = string.Empty;
        /// <summary>
        /// 医生姓名
        /// </summary>
        public string m_strDocName = string.Empty;
        /// <summary>
        /// 医生手机号码
        /// </summary>
        public string m_strDocTel = string.Empty;
        /// <summary>
        /// 临床诊断
        /// </summary>
        public string m_strDocClinicalDiag = string.Empty;
        /// <summary>
        /// 试管类型
        /// </summary>
        public string m_strSampleName = string.Empty;
        /// <summary>
        /// 采血时间
        /// </summary>
        public DateTime m_datBloodTime = DateTime.MinValue;
        /// <summary>
        /// 标本来源
        /// </summary>
        public string m_strSampleFrom = string.Empty;
        public string m_strHjalririaID = string.Empty;
        public string m_strHjalririaName = string.Empty;
    }
    /// <summary>
    /// m_lstLisSubItems is also null until assigned, so walking items and sub-items needs null
    /// checks at both levels.
    /// </summary>
    [Serializable]
    public class clsTPLisItem
    {
        public List<clsTPLisSubItem> m_lstLisSubItems;
        public string m_strLisItemCode = string.Empty;
        public string m_strLisItemName = string.Empty;
    }
    [Serializable]
    public class clsTPLisSubItem
    {
        public string m_strLisSubItemCode = string.Empty;
        public string m_strLisSubItemName = string.Empty;
    }
    /// <summary>
    /// One lab result line keyed by registration, recipe and item codes. The result is text, so
    /// numeric values need parsing before comparison.
    /// </summary>
    [Serializable]
    public class clsResultItem
    {
        /// <summary>
        /// 体检登记号
        /// </summary>
        public string m_strRegNO = string.Empty;
        /// <summary>
        ///处方号
        /// </summary>
        public string m_strRecipe = string.Empty;
        /// <summary>
        /// 就诊病历号
        /// </summary>
        public string m_strPatientID = string.Empty;
        /// <summary>
        /// HIS系统医嘱执行ID号
        /// </summary>
        public string m_strPeRecordIdx = string.Empty;
        /// <summary>
        /// 医院检验单位编码
        /// </summary>
        public string m_strLisUnitID = string.Empty;
        /// <summary>
        /// 医院检验项目编码
        /// </summary>
        public string m_strLisItemID = string.Empty;
        /// <summary>
        /// 检验结果
        /// </summary>
        public string m_strLitItemResult = string.Empty;
        /// <summary>
        /// 检验方法
        /// </summary>
        public string m_strLisMethod = string.Empty;
        /// <summary>
        /// 体检科室id
        /// </summary>
        public string m_strPeItemGroupID = string.Empty;
        /// <summary>
        /// 体检项目id
        /// </summary>
        public string m_strPeItemID = string.Empty;

    }
}
