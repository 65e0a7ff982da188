/*
 * Stores one form's entries as read/write properties over private fields, with no logic beyond
 * assignment. It shares seven property names and types with clsApply_Gastroscopy_T_VO but no base
 * class or interface. Code filling either form must therefore handle each type on its own, and a
 * change to a shared field has to be made in both classes.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//电子结肠镜检查申请单及病人知情同意书
	[Serializable]
	public class clsApply_IntestineMirror_T_VO
	{   
		public string m_StrCheckPlace
		{
			get
			{
				return m_strCheckPlace;
			}
			set
			{
				m_strCheckPlace = value;
			}
		}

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

		public string m_StrBodyCheck
		{
			get
			{
				return m_strBodyCheck;
			}
			set
			{
				m_strBodyCheck = value;
			}
		}

		public string m_StrBariumCheck
		{
			get
			{
				return m_strBariumCheck;
			}
			set
			{
				m_strBariumCheck = value;
			}
		}

		public string m_StrOutHjalririaCheck
		{
			get
			{
				return m_strOutHjalririaCheck;
			}
			set
			{
				m_strOutHjalririaCheck = value;
			}
		}

		public string m_StrAssayCheck
		{
			get
			{
				return m_strAssayCheck;
			}
			set
			{
				m_strAssayCheck = value;
			}
		}

		public string m_StrCheckIntent
		{
			get
			{
				return m_strCheckIntent;
			}
			set
			{
				m_strCheckIntent = value;
			}
		}

		public string m_StrAgreePatient
		{
			get
			{
				return m_strAgreePatient;
			}
			set
			{
				m_strAgreePatient = value;
			}
		}

		public DateTime m_DtmSignTime
		{
			get
			{
				return m_dtmSignTime;
			}
			set
			{
				m_dtmSignTime = value;
			}
		}

		public DateTime m_DtmBariumTime
		{
			get
			{
				return m_dtmBariumTime;
			}
			set
			{
				m_dtmBariumTime = value;
			}
		}


		/// <summary>
		/// The string fields default to "". A form built without touching them serializes and reads
		/// back with empty strings, not nulls.
		/// </summary>
		private string m_strCheckPlace      = "";
		private string m_strSickHistory    = "";
		private string m_strBodyCheck      = "";
		private string m_strBariumCheck    = "";
		private string m_strOutHjalririaCheck      = "";
		private string m_strAssayCheck     = "";
		private string m_strCheckIntent    = "";
		private string m_strAgreePatient      = "";
		/// <summary>
		/// These have no initializer, so m_DtmSignTime and m_DtmBariumTime read as
		/// DateTime.MinValue on a new instance until they are assigned.
		/// </summary>
		private DateTime m_dtmSignTime ;
		private DateTime m_dtmBariumTime ;	

		/// <summary>
		/// Fixed title, unaffected by any field value.
		/// </summary>
		public override string ToString()
		{
			return "电子结肠镜检查申请单及病人知情同意书";
		}

	
    }
}
