using System;

namespace jalmeDor.Emr.ValueObject
{
    /// <summary>
    /// 文件名：clsCaseGrade_VO.cs
    /// 文件功能描述：病程评分值类
    /// </summary>
    [Serializable]
    public class clsCaseGradeValue
    {
        /// <summary>
        /// Item集合值
        /// </summary>
        public clsCaseGrade_ItemValue[] m_objItemValueArr;
        /// <summary>
        /// 病人住院号
        /// </summary>
        public string m_strInPatientID = String.Empty;
        /// <summary>
        /// 入院时间
        /// </summary>
        public string m_strInPatientDate = String.Empty;
        /// <summary>
        /// 病程开始时间
        /// </summary>
        public string m_strOpenDate = String.Empty;
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisterID = String.Empty;
    }
    /// <summary>
    /// 每个病程中Item值
    /// </summary>
    [Serializable]
    public class clsCaseGrade_ItemValue
    {
        /// <summary>
        /// 内容编码
        /// </summary>
        public string m_strItemID=String.Empty;
        /// <summary>
        /// 内容
        /// </summary>
        public string m_strItemContent = String.Empty;
        /// <summary>
        /// 描述
        /// </summary>
        public string m_strDescription = String.Empty;
    }
    
}
