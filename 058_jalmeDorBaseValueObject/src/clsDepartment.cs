/*
 * Serializable department record of ID, name and PY code, built either empty or from all three
 * values at once.
 */
using System;

namespace jalmeDor.Base.ValueObject
{
    /// <summary>
    /// 部门VO
    /// </summary>
    [Serializable]
    public class clsDepartment
    {
        public clsDepartment()
        {
        }

        /// <summary>
        /// Stores the arguments as given, so a null argument replaces the empty-string default.
        /// </summary>
        public clsDepartment(string strID, string strName, string strPYCode)
        {
            m_strDeptID = strID;
            m_strDeptName = strName;
            m_strPYCode = strPYCode;
        }

        public string m_strDeptID = "";
        public string m_strDeptName = "";
        public string m_strPYCode = "";
    }
}
