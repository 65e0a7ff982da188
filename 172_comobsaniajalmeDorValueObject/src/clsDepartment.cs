/*
 * Holds a department's code, name and pinyin code. The empty constructor leaves all three as "",
 * and the three-argument one sets them from its arguments in that order.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsDepartment 的摘要说明。
	/// </summary>
    [Serializable]
    public class clsDepartment
	{
		public clsDepartment()
		{
		}

        public clsDepartment( string strID, string strName, string strPYCode)
        {
            m_strDeptID = strID;
            m_strDeptName = strName;
            m_strPYCode = strPYCode;
        }


        public string m_strDeptID = "";            // 科室编码
        public string m_strDeptName = "";          // 科室名称
        public string m_strPYCode = "";            // 拼音代码


	}
}
