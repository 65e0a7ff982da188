/*
 * Keeps seven string entries of one request form, each property reading and writing its own
 * private field. There are no dates, no calculations and no checks.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//肺功能检查申请单
	[Serializable]
	public class clsApply_LungFunction_T_VO
	{   
		public string m_StrSickHistory
		{
			get
			{
				return m_strSickHistory;
			}
			set
			{
				m_strSickHistory = value;
			}
		}

		public string m_StrOperationType
		{
			get
			{
				return m_strOperationType;
			}
			set
			{
				m_strOperationType = value;
			}
		}

		public string m_StrBronchia
		{
			get
			{
				return m_strBronchia;
			}
			set
			{
				m_strBronchia = value;
			}
		}

		public string m_StrHormone
		{
			get
			{
				return m_strHormone;
			}
			set
			{
				m_strHormone = value;
			}
		}

		public string m_StrAntibiotic
		{
			get
			{
				return m_strAntibiotic;
			}
			set
			{
				m_strAntibiotic = value;
			}
		}

		public string m_StrOthers
		{
			get
			{
				return m_strOthers;
			}
			set
			{
				m_strOthers = value;
			}
		}

		/// <summary>
		/// m_StrOthersCheck and m_StrOthers are independent fields, so setting one never touches
		/// the other.
		/// </summary>
		public string m_StrOthersCheck
		{
			get
			{
				return m_strOthersCheck;
			}
			set
			{
				m_strOthersCheck = value;
			}
		}


		/// <summary>
		/// All fields start as "", so unset entries read back empty. Null is stored only if a
		/// caller assigns it.
		/// </summary>
		private string m_strSickHistory      = "";
		private string m_strOperationType     = "";
		private string m_strBronchia      = "";
		private string m_strHormone     = "";
		private string m_strAntibiotic      = "";
		private string m_strOthers      = "";
		private string m_strOthersCheck      = "";

		public override string ToString()
		{
			return "肺功能检查申请单";
		}

	
    }
}
