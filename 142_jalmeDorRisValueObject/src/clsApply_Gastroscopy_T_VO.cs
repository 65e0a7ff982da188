/*
 * Holds the entries of one form as plain read/write properties, each passing straight through to a
 * private field with no validation, side effects or derived values. Callers create an instance
 * with the default constructor, set any properties in any order and read them back. [Serializable]
 * lets the runtime serialize an instance by its private fields.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//电子胃镜检查申请单及病人知情同意书
	/// <summary>
	/// Gastroscopy request form with consent. It has m_StrSpecialCheck, m_StrHBV and m_StrHCV where
	/// the colonoscopy form has out-of-hjalriria, assay and intent fields.
	/// </summary>
	[Serializable]
	public class clsApply_Gastroscopy_T_VO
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

		public string m_StrSpecialCheck
		{
			get
			{
				return m_strSpecialCheck;
			}
			set
			{
				m_strSpecialCheck = value;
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

		/// <summary>
		/// The DateTime fields have no initializer, so a new instance reports DateTime.MinValue
		/// here until set. Comparing with default(DateTime) tells an unset time from a set one,
		/// unless MinValue itself was assigned.
		/// </summary>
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

		public string m_StrHBV
		{
			get
			{
				return m_strHBV;
			}
			set
			{
				m_strHBV = value;
			}
		}

		public string m_StrHCV
		{
			get
			{
				return m_strHCV;
			}
			set
			{
				m_strHCV = value;
			}
		}


		/// <summary>
		/// Every string field starts as "", so getters on a fresh instance return an empty string
		/// rather than null. The setters store whatever they receive, so assigning null does make
		/// the getter return null.
		/// </summary>
		private string m_strCheckPlace      = "";
		private string m_strSickHistory    = "";
		private string m_strBodyCheck      = "";
		private string m_strBariumCheck    = "";
		private string m_strSpecialCheck      = "";
		private string m_strAgreePatient     = "";
		private DateTime m_dtmSignTime ;
		private DateTime m_dtmBariumTime ;
		private string m_strHBV      = "";
		private string m_strHCV      = "";

		/// <summary>
		/// Returns the same fixed title for every instance, whatever the fields hold.
		/// </summary>
		public override string ToString()
		{
			return "电子胃镜检查申请单及病人知情同意书";
		}

	
    }
}
