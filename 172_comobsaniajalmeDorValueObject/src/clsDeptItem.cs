/*
 * Wraps a department as a list item that starts selected and displays its name.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDeptItem 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsDeptItem:clsDepartment
	{
		/// <summary>
		/// Copies only the ID and the name, so m_strPYCode keeps its "" default; a null objDept
		/// throws.
		/// </summary>
		public clsDeptItem(clsDepartment objDept)
		{
            this.m_strDeptID = objDept.m_strDeptID;
            this.m_strDeptName = objDept.m_strDeptName;
		}
        
        public bool m_blnIsSelected = true;

        public override string ToString()
        {
            return this.m_strDeptName;
        }
	}
}
