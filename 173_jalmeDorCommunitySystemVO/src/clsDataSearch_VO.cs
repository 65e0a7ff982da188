using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.CommunitySystemVO
{
    /// <summary>
    /// Holds one search condition. All five fields start as null, so check them before calling
    /// string methods.
    /// </summary>
    [Serializable()]
    public class clsDataSearch : clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// 查询窗口名称
        /// </summary>
        public string m_strPanelName;
        /// <summary>
        /// 查询下拉框名称
        /// </summary>
        public string m_strComboxName;
        /// <summary>
        /// 查询下拉框内容
        /// </summary>
        public string m_strComboxContent;
        /// <summary>
        /// 值1
        /// </summary>
        public string m_strText1;
        /// <summary>
        /// 值2
        /// </summary>
        public string m_strText2;
    }

    /// <summary>
    /// 查询外键
    /// </summary>
    [Serializable()]
    public class clsDataSearchesType : clsJALMEDOR_BaseVO
    {

        /// <summary>
        /// 值类型
        /// </summary>
        public string m_strDataType;
        /// <summary>
        /// 字段名称
        /// </summary>
        public string m_strFieldName;

        /// <summary>
        /// 表名
        /// </summary>
        public string m_strTableName;

        /// <summary>
        /// 字段含义
        /// </summary>
        public string m_strTableFieldDesc = "";

        /// <summary>
        /// Like the field description above, this starts as an empty string rather than null. The
        /// other fields in this class start as null.
        /// </summary>
        public string m_strItemType = "";

    }
}
