/*
 * Holds one gastroscopy report as string properties, each getting and setting a private field with
 * no extra logic. Entries run from m_StrGastroscopeType and m_StrChiefComplaint, through one
 * string per examined site (m_StrCardia to m_StrFallPart), to the sampling, pathology, diagnosis
 * and suggestion fields. Eleven of its property names also appear in
 * clsReport_IntestineMirror_T_VO with the same string type. The two classes have no shared base
 * class, so the two reports are filled and read separately.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//胃镜检查报告
	[Serializable]
	public class clsReport_Gastroscopy_T_VO
	{   
		public string m_StrGastroscopeType
		{
			get
			{
				return m_strGastroscopeType;
			}
			set
			{
				m_strGastroscopeType = value;
			}
		}

		public string m_StrChiefComplaint
		{
			get
			{
				return m_strChiefComplaint;
			}
			set
			{
				m_strChiefComplaint = value;
			}
		}

		/// <summary>
		/// The site fields from m_StrCardia through m_StrFallPart each hold their own text. A site
		/// left unfilled stays "" unless a caller assigns something else.
		/// </summary>
		public string m_StrCardia
		{
			get
			{
				return m_strCardia;
			}
			set
			{
				m_strCardia = value;
			}
		}

		public string m_StrOesophagus
		{
			get
			{
				return m_strOesophagus;
			}
			set
			{
				m_strOesophagus = value;
			}
		}

		/// <summary>
		/// Spelled StomachButtom in both the property and the field, so name-based binding must
		/// match that spelling.
		/// </summary>
		public string m_StrStomachButtom
		{
			get
			{
				return m_strStomachButtom;
			}
			set
			{
				m_strStomachButtom = value;
			}
		}

		public string m_StrStomachBody
		{
			get
			{
				return m_strStomachBody;
			}
			set
			{
				m_strStomachBody = value;
			}
		}

		public string m_StrStomachHorn
		{
			get
			{
				return m_strStomachHorn;
			}
			set
			{
				m_strStomachHorn = value;
			}
		}

		public string m_StrStomachAntrum
		{
			get
			{
				return m_strStomachAntrum;
			}
			set
			{
				m_strStomachAntrum = value;
			}
		}

		public string m_StrPylorus
		{
			get
			{
				return m_strPylorus;
			}
			set
			{
				m_strPylorus = value;
			}
		}

		public string m_StrBallPart
		{
			get
			{
				return m_strBallPart;
			}
			set
			{
				m_strBallPart = value;
			}
		}

		public string m_StrFallPart
		{
			get
			{
				return m_strFallPart;
			}
			set
			{
				m_strFallPart = value;
			}
		}

		public string m_StrOtherSaw
		{
			get
			{
				return m_strOtherSaw;
			}
			set
			{
				m_strOtherSaw = value;
			}
		}

		public string m_StrCheckPart
		{
			get
			{
				return m_strCheckPart;
			}
			set
			{
				m_strCheckPart = value;
			}
		}

		/// <summary>
		/// m_StrAmount and m_StrWashTimes are strings even when they carry counts. "3" and "three"
		/// are both accepted, and nothing is summed or compared here.
		/// </summary>
		public string m_StrAmount
		{
			get
			{
				return m_strAmount;
			}
			set
			{
				m_strAmount = value;
			}
		}

		public string m_StrWashTimes
		{
			get
			{
				return m_strWashTimes;
			}
			set
			{
				m_strWashTimes = value;
			}
		}

		public string m_StrWashCell
		{
			get
			{
				return m_strWashCell;
			}
			set
			{
				m_strWashCell = value;
			}
		}

		public string m_StrPathology
		{
			get
			{
				return m_strPathology;
			}
			set
			{
				m_strPathology = value;
			}
		}

		public string m_StrCell
		{
			get
			{
				return m_strCell;
			}
			set
			{
				m_strCell = value;
			}
		}

		public string m_StrMirrorDiagnoses
		{
			get
			{
				return m_strMirrorDiagnoses;
			}
			set
			{
				m_strMirrorDiagnoses = value;
			}
		}

		public string m_StrSuggestion
		{
			get
			{
				return m_strSuggestion;
			}
			set
			{
				m_strSuggestion = value;
			}
		}

		/// <summary>
		/// m_StrHpCheck exists only in this report and has no counterpart in the intestine report,
		/// so code mapping between the two must skip it.
		/// </summary>
		public string m_StrHpCheck
		{
			get
			{
				return m_strHpCheck;
			}
			set
			{
				m_strHpCheck = value;
			}
		}


		/// <summary>
		/// Each field starts as "". A report with only some entries filled still returns non-null
		/// strings for the rest, unless null was assigned.
		/// </summary>
		private string m_strGastroscopeType       = "";
		private string m_strChiefComplaint         = "";
		private string m_strCardia        = "";
		private string m_strOesophagus         = "";
		private string m_strStomachButtom     = "";
		private string m_strStomachBody      = "";
		private string m_strStomachHorn       = "";
		private string m_strStomachAntrum       = "";
		private string m_strPylorus       = "";
		private string m_strBallPart      = "";
		private string m_strFallPart       = "";
		private string m_strOtherSaw     = "";
		private string m_strCheckPart     = "";
		private string m_strAmount      = "";
		private string m_strWashTimes      = "";
		private string m_strWashCell      = "";
		private string m_strPathology        = "";
		private string m_strCell     = "";
		private string m_strMirrorDiagnoses      = "";
		private string m_strSuggestion    = "";
		private string m_strHpCheck      = "";

		/// <summary>
		/// Always the same title, whatever the fields hold.
		/// </summary>
		public override string ToString()
		{
			return "胃镜检查报告";
		}

	
    }
}
