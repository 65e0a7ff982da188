/*
 * Describes a form that has not yet been submitted: its ID, name, the builder's employee code and
 * its pages. Each page is a clsCustom_PagesValue that pairs a page number with a configuration
 * string. The pages array starts null until it is filled.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    [Serializable]
    public class clsCustom_UnSubmitValue
    {
        /// <summary>
        /// 未提交的科室类型ID
        /// </summary>
        public int m_intFormID;
        /// <summary>
        /// 未提交的科室类型名称
        /// </summary>
        public string m_strFormName = string.Empty;
        /// <summary>
        /// 未提交的科室类型页码结构体数组
        /// </summary>
        public clsCustom_PagesValue[] m_objPagesArr;
        /// <summary>
        /// 客户化构造者代码
        /// </summary>
        public string m_strEmployeeID = string.Empty;
    }
    [Serializable]
    public class clsCustom_PagesValue
    {
        public int m_intPages;
        public string m_strConfiguration = string.Empty;
    }
}
