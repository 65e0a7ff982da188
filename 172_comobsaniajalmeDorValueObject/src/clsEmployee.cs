/*
 * Light employee record with five string fields that start empty, and an administrator check that
 * looks only at the employee ID.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsEmployee 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsEmployee
	{
		public string m_strEmpID="";
		public string m_strEmpName="";
		public string m_strEmpNo="";
		public string m_strGroupID="";
		public string m_strTechnicalRank="";

		public clsEmployee()
		{}

		public clsEmployee( string strEmpID , string strEmpName , string strEmpNo , string strGroupID ,string strTechnicalRank )
		{
			m_strEmpID=strEmpID;
			m_strEmpName=strEmpName;
			m_strEmpNo=strEmpNo;
			m_strGroupID=strGroupID;
			m_strTechnicalRank=strTechnicalRank;
		}

		/// <summary>
		/// True only when the ID is exactly "0000001". The comparison is ordinal and does not trim,
		/// so " 0000001" or "1" does not count.
		/// </summary>
		public bool IsAdministrator
		{
			get
			{
				return m_strEmpID=="0000001";
			}
		}

		/// <summary>
		/// Gives the same result as IsAdministrator.
		/// </summary>
		public bool HaveAdminPower
		{
			get
			{
				if( IsAdministrator)
					return true;
				else
					return false;
			}
		}

		/// <summary>
		/// 返回一个测试实体对象。
		/// </summary>
		public static clsEmployee TestEmployee
		{
			get
			{
				// Returns a new object on each read, with ID "0001", so this test employee is
				// never the administrator.
				return new clsEmployee("0001","测试","0001","",""); 
			}
		}
	}
}
