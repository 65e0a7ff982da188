/*
 * Stores one intestine endoscopy report as string properties over private fields, with no
 * validation or computed values. It begins with the same m_StrGastroscopeType and
 * m_StrChiefComplaint as clsReport_Gastroscopy_T_VO. It replaces that report's stomach site fields
 * with its own sequence of bowel site fields. It ends with the same sampling, pathology, diagnosis
 * and suggestion fields, minus m_StrHpCheck. The classes share no base type, so each shared field
 * is declared twice and must be changed in both.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//肠镜检查报告
	[Serializable]
	public class clsReport_IntestineMirror_T_VO
	{   
		/// <summary>
		/// This property is named GastroscopeType here as in the gastroscopy report, so code
		/// copying between the two can map it by identical name.
		/// </summary>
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
		/// m_StrMirrorCircs and m_StrSendPosition have no counterpart in the gastroscopy report.
		/// </summary>
		public string m_StrMirrorCircs
		{
			get
			{
				return m_strMirrorCircs;
			}
			set
			{
				m_strMirrorCircs = value;
			}
		}

		public string m_StrSendPosition
		{
			get
			{
				return m_strSendPosition;
			}
			set
			{
				m_strSendPosition = value;
			}
		}

		/// <summary>
		/// The property m_StrAnusPipen reads and writes the field m_strAnusPipe. Reflection or
		/// binding by property name finds AnusPipen, while the serialized data records the field
		/// name m_strAnusPipe.
		/// </summary>
		public string m_StrAnusPipen
		{
			get
			{
				return m_strAnusPipe;
			}
			set
			{
				m_strAnusPipe = value;
			}
		}

		/// <summary>
		/// From m_StrRecta to m_StrAppendix, each site has its own independent string. None is
		/// required, and each defaults to "".
		/// </summary>
		public string m_StrRecta
		{
			get
			{
				return m_strRecta;
			}
			set
			{
				m_strRecta = value;
			}
		}

		public string m_StrBColon
		{
			get
			{
				return m_strBColon;
			}
			set
			{
				m_strBColon = value;
			}
		}

		public string m_StrFallColon
		{
			get
			{
				return m_strFallColon;
			}
			set
			{
				m_strFallColon = value;
			}
		}

		public string m_StrSpleenBend
		{
			get
			{
				return m_strSpleenBend;
			}
			set
			{
				m_strSpleenBend = value;
			}
		}

		public string m_StrHColon
		{
			get
			{
				return m_strHColon;
			}
			set
			{
				m_strHColon = value;
			}
		}

		public string m_StrLiverBend
		{
			get
			{
				return m_strLiverBend;
			}
			set
			{
				m_strLiverBend = value;
			}
		}

		public string m_StrRiseColon
		{
			get
			{
				return m_strRiseColon;
			}
			set
			{
				m_strRiseColon = value;
			}
		}

		public string m_StrCircleBlind
		{
			get
			{
				return m_strCircleBlind;
			}
			set
			{
				m_strCircleBlind = value;
			}
		}

		public string m_StrIleumEnd
		{
			get
			{
				return m_strIleumEnd;
			}
			set
			{
				m_strIleumEnd = value;
			}
		}

		public string m_StrAppendix
		{
			get
			{
				return m_strAppendix;
			}
			set
			{
				m_strAppendix = value;
			}
		}

		/// <summary>
		/// From here down, the properties match the gastroscopy report's names one for one and in
		/// the same order, ending at m_StrSuggestion.
		/// </summary>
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
		/// All 24 fields are initialized to "", so a new report never returns null unless null is
		/// assigned. Renaming any field alters what [Serializable] writes.
		/// </summary>
		private string m_strGastroscopeType       = "";
		private string m_strChiefComplaint         = "";
		private string m_strMirrorCircs        = "";
		private string m_strSendPosition         = "";
		private string m_strAnusPipe     = "";
		private string m_strRecta      = "";
		private string m_strBColon       = "";
		private string m_strFallColon       = "";
		private string m_strSpleenBend       = "";
		private string m_strHColon      = "";
		private string m_strLiverBend       = "";
		private string m_strRiseColon       = "";
		private string m_strCircleBlind     = "";
		private string m_strIleumEnd      = "";
		private string m_strAppendix      = "";
		private string m_strOtherSaw     = "";
		private string m_strCheckPart     = "";
		private string m_strAmount      = "";
		private string m_strWashTimes      = "";
		private string m_strWashCell      = "";
		private string m_strPathology        = "";
		private string m_strCell     = "";
		private string m_strMirrorDiagnoses      = "";
		private string m_strSuggestion    = "";

		/// <summary>
		/// Returns a fixed title, unrelated to the field content.
		/// </summary>
		public override string ToString()
		{
			return "肠镜检查报告";
		}

	
    }
}
