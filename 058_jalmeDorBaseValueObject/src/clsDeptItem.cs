/*
 * Wraps a department as a list entry that starts selected, copying only its ID and name from the
 * source and returning the name as its display text.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 改造的科室实体类
    /// </summary>
    [Serializable]
    public class clsDeptItem : clsDepartment
    {
        public clsDeptItem(clsDepartment objDept)
        {
            m_strDeptID = objDept.m_strDeptID;
            m_strDeptName = objDept.m_strDeptName;
        }

        public bool m_blnIsSelected = true;

        /// <summary>
        /// 重写
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return m_strDeptName;
        }
    }
}
