using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// Shares form ID, name, pages and employee ID with clsCustom_UnSubmitValue and adds
    /// visibility, status, position, type and deactivation data.
    /// </summary>
    [Serializable]
    public class clsCustom_SubmitValue
    {
        /// <summary>
        /// 已提交的科室类型ID
        /// </summary>
        public int m_intFormID;
        /// <summary>
        /// 已提交的科室类型名称
        /// </summary>
        public string m_strFormName=string.Empty;
        /// <summary>
        /// 可见类型
        /// </summary>
        public int m_intVisible_Level = 0;
        /// <summary>
        /// Status defaults to 0; the visible-department array, the page array and the type all
        /// start null, so check them before use.
        /// </summary>
        public int m_intStatus = 0;
        /// <summary>
        /// 可见科室代码
        /// </summary>
        public string[] m_strDepts = null;
        /// <summary>
        /// 病程名称所在位置
        /// </summary>
        public int m_intPosition;
        /// <summary>
        /// 已提交的科室类型页码结构体数组
        /// </summary>
        public clsCustom_PagesValue[] m_objPagesArr;
        /// <summary>
        /// 所属类别
        /// </summary>
        public clsCustom_Type m_objType = null;
        /// <summary>
        /// 客户化构造者代码
        /// </summary>
        public string m_strEmployeeID=string.Empty;
        /// <summary>
        /// 停用人代码
        /// </summary>
        public string m_strDeActivedName = string.Empty;
        /// <summary>
        /// 停用时间
        /// </summary>
        public DateTime m_strDeActivedDate = DateTime.MinValue; 

        /// <summary>
        /// Shows the form name in lists; empty until a name is set.
        /// </summary>
        public override string ToString()
        {
            return m_strFormName;
        }
    }
}
