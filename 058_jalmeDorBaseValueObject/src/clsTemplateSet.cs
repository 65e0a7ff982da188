/*
 * Describes a template set with its keyword, validity window, visibility and order, together with
 * its templates and departments. Clone copies the scalar fields into a new object but hands over
 * the same two arrays, so the copy and the original share them.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 类名:电子病历模板总类
    /// </summary>
    [Serializable]
    public class clsTemplateSet : ICloneable
    {
        public string m_strSetID = "";
        /// <summary>
        /// 模板总类名称
        /// </summary>
        public string m_strSetName = "";
        /// <summary>
        /// 医生编号
        /// </summary>
        public string m_strEmployeeID = "";
        /// <summary>
        /// 关键词
        /// </summary>
        public string m_strKeyword = "";
        /// <summary>
        /// 关键词拼音
        /// </summary>
        public string m_strKeywordPY = "";
        /// <summary>
        /// 关键词类型
        /// </summary>
        public int m_intKeywordType = 1;
        /// <summary>
        /// 模板套版ID
        /// </summary>
        public string m_strFormID = "";
        /// <summary>
        /// 模板开始间
        /// </summary>
        public DateTime m_dtStartDate;
        /// <summary>
        /// 模板结束间
        /// </summary>
        public DateTime m_dtEndDate;
       /// <summary>
        /// 可见类型
       /// </summary>
        public int m_intVisiblityLevel;
        /// <summary>
        /// 是否有效
        /// </summary>
        public bool m_blnIsValid = true;
       /// <summary>
        /// 序号
       /// </summary>
        public int m_intOrderNo = 0;
        /// <summary>
        /// Null until assigned, since no default array is created.
        /// </summary>
        public clsTemplate[] m_arrTemplate;
        public clsDepartment[] m_arrDepartment;

        #region 模板克隆
        /// <summary>
        /// 模板克隆
        /// </summary>
        /// <returns>返回一个新的模板类型</returns>
        public object Clone()
        {
            // The parameterless constructor applies the field defaults first, then every field is
            // overwritten, so those defaults never show through in the clone.
            clsTemplateSet objTemp = new clsTemplateSet();
            objTemp.m_strSetID = m_strSetID;
            objTemp.m_strSetName = m_strSetName;
            objTemp.m_dtStartDate = m_dtStartDate;
            objTemp.m_dtEndDate = m_dtEndDate;
            objTemp.m_intVisiblityLevel = m_intVisiblityLevel;
            objTemp.m_strEmployeeID = m_strEmployeeID;
            objTemp.m_strKeyword = m_strKeyword;
            objTemp.m_strKeywordPY = m_strKeywordPY;
            objTemp.m_intKeywordType = m_intKeywordType;
            objTemp.m_strFormID = m_strFormID;
            objTemp.m_intOrderNo = m_intOrderNo;
            objTemp.m_blnIsValid = m_blnIsValid;
            // Array references are copied, not their elements: replacing an element or changing a
            // template through the clone also changes the original, whereas assigning a new array
            // to the clone does not.
            objTemp.m_arrTemplate = m_arrTemplate;
            objTemp.m_arrDepartment = m_arrDepartment;
            return objTemp;
        }
        #endregion
    }
}
