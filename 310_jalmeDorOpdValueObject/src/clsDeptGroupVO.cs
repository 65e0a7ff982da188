/*
 * Describes a department's duty group: its code, name, group type, pages per group and department
 * ID.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    /// m_strPageCount holds the page count as text, so any arithmetic on it needs a parse first.
    /// </summary>
    [Serializable]
    public class clsDeptGroupVO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>分牌号</summary>
        public string m_strDeptGroupCode = string.Empty;
        /// <summary>科室值班组名称</summary>
        public string m_strDeptGroupName = string.Empty;
        /// <summary>分组类型</summary>
        public int m_intGroupType;
        /// <summary>每组所占页数</summary>
        public string m_strPageCount = string.Empty;
        /// <summary>科室ID</summary>
        public string m_strDeptID = string.Empty;

    }
}
