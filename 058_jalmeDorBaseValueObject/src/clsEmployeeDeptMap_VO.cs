/*
 * Serializable value object, derived from clsJALMEDOR_BaseVO, holding one employee-department
 * record as public string fields, dates included; only m_strHjalririaId_CHR starts empty, the
 * others start null.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 员工部门维护值对象
    /// </summary>
    [Serializable]
    public class clsEmployeeDeptMap_VO : clsJALMEDOR_BaseVO
    {
        #region 成员变量

        public string empid_chr;
        public string deptid_chr;
        public string begin_dat;
        public string end_dat;
        public string operatorid_chr;
        public string empkind_chr;
        public string m_strHjalririaId_CHR = string.Empty;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public clsEmployeeDeptMap_VO() { }
        #endregion
    }
}
