using System;

namespace jalmeDor.Pe.ValueObject
{
    /// <summary>
    /// Start and end default to DateTime.MinValue, so an unset range reads as 0001-01-01. The
    /// keyword type defaults to "1", search by diagnosis.
    /// </summary>
    [Serializable]
    public class clsTemplateSetVo
    {
        /// <summary>
        /// 模板集ID
        /// </summary>
        public string m_strSet_ID=string.Empty;
        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime m_dtmStart_Date = DateTime.MinValue;
        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime m_dtmEnd_Date = DateTime.MinValue;
        /// <summary>
        /// 模板名称
        /// </summary>
        public string m_strSet_Name=string.Empty;
        /// <summary>
        /// 使用范围
        /// 1医院 科室 个人
        /// </summary>
        public string m_strVisiblity_Level = string.Empty;
        /// <summary>
        /// 个人id
        /// </summary>
        public string m_strEmployee_ID=string.Empty;
        /// <summary>
        /// 查找关键字
        /// </summary>
        public string m_strKeyword = string.Empty;
        /// <summary>
        /// 查找类型 
        /// 1按诊断
        /// 2按decode名称
        /// </summary>
        public string m_strKeyword_Type = "1";
        /// <summary>
        /// 查找拼音
        /// </summary>
        public string m_strKeyword_PY = string.Empty;
        /// <summary>
        /// 排序编号
        /// </summary>
        public string m_strOrder_No = string.Empty;

        public string m_strForm_ID = string.Empty;
                

    }

    /// <summary>
    /// A new item's XML is already a well-formed document, root r with empty D and S children, so
    /// it parses before any content is set.
    /// </summary>
    [Serializable]
    public class clsTemplateItem
    {
        /// <summary>
        /// 模板明细ID
        /// </summary>
        public string m_strTemplateID=string.Empty;
        /// <summary>
        /// 模板
        /// </summary>
        public string m_strContent=string.Empty;
        /// <summary>
        /// 模板Xml
        /// </summary>
        public string m_strContentXml = "<r><D /><S /></r>";
        /// <summary>
        /// 控件ID
        /// </summary>
        public string m_strControlID = string.Empty;
        /// <summary>
        /// 模板集合ID
        /// </summary>
        public string m_strTemplateSet_ID = string.Empty;
        /// <summary>
        /// 表单ID
        /// </summary>
        public string m_strForm_ID=string.Empty;
        /// <summary>
        /// 排序号
        /// </summary>
        public string m_strOrder_No = string.Empty;
    }

    
}
