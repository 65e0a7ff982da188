/*
 * Records one ultrasound diagnosis report as string properties, each a direct get/set over a
 * private field. The entries begin with m_StrOrigin, m_StrDeviceType and m_StrCheckPart.
 * Short-named entries from m_StrAO through m_StrEF follow, then m_StrUltraDescribe and
 * m_StrUltraHint. Every value is text, so the class never parses, range-checks or unit-checks
 * anything.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//超声诊断报告单清单
	[Serializable]
	public class clsReport_UltraDia_T_VO
	{   
		public string m_StrOrigin
		{
			get
			{
				return m_strOrigin;
			}
			set
			{
				m_strOrigin = value;
			}
		}

		public string m_StrDeviceType
		{
			get
			{
				return m_strDeviceType;
			}
			set
			{
				m_strDeviceType = value;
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
		/// m_StrAO and m_StrAO_V are separate fields, so setting one leaves the other unchanged.
		/// The same holds for m_StrPA and m_StrPA_V.
		/// </summary>
		public string m_StrAO
		{
			get
			{
				return m_strAO;
			}
			set
			{
				m_strAO = value;
			}
		}

		public string m_StrPA
		{
			get
			{
				return m_strPA;
			}
			set
			{
				m_strPA = value;
			}
		}

		/// <summary>
		/// m_StrLVd and m_StrLVs differ only in their final letter, and each is backed by its own
		/// field.
		/// </summary>
		public string m_StrLVd
		{
			get
			{
				return m_strLVd;
			}
			set
			{
				m_strLVd = value;
			}
		}

		public string m_StrLVs
		{
			get
			{
				return m_strLVs;
			}
			set
			{
				m_strLVs = value;
			}
		}

		public string m_StrLA
		{
			get
			{
				return m_strLA;
			}
			set
			{
				m_strLA = value;
			}
		}

		public string m_StrIVSD
		{
			get
			{
				return m_strIVSD;
			}
			set
			{
				m_strIVSD = value;
			}
		}

		public string m_StrLVPWd
		{
			get
			{
				return m_strLVPWd;
			}
			set
			{
				m_strLVPWd = value;
			}
		}

		public string m_StrRV
		{
			get
			{
				return m_strRV;
			}
			set
			{
				m_strRV = value;
			}
		}

		public string m_StrRA
		{
			get
			{
				return m_strRA;
			}
			set
			{
				m_strRA = value;
			}
		}

		public string m_StrRVOT
		{
			get
			{
				return m_strRVOT;
			}
			set
			{
				m_strRVOT = value;
			}
		}

		/// <summary>
		/// m_StrMV_E and m_StrMV_A are stored as independent strings. Nothing here combines them,
		/// so any figure built from both must be computed by the caller after parsing.
		/// </summary>
		public string m_StrMV_E
		{
			get
			{
				return m_strMV_E;
			}
			set
			{
				m_strMV_E = value;
			}
		}

		public string m_StrMV_A
		{
			get
			{
				return m_strMV_A;
			}
			set
			{
				m_strMV_A = value;
			}
		}

		public string m_StrAO_V
		{
			get
			{
				return m_strAO_V;
			}
			set
			{
				m_strAO_V = value;
			}
		}

		public string m_StrPA_V
		{
			get
			{
				return m_strPA_V;
			}
			set
			{
				m_strPA_V = value;
			}
		}

		public string m_StrTV_V
		{
			get
			{
				return m_strTV_V;
			}
			set
			{
				m_strTV_V = value;
			}
		}

		/// <summary>
		/// m_StrEF is text like the rest. A value such as "65" must be parsed by the caller before
		/// any numeric use. An empty string is also what an unset field returns.
		/// </summary>
		public string m_StrEF
		{
			get
			{
				return m_strEF;
			}
			set
			{
				m_strEF = value;
			}
		}

		public string m_StrUltraDescribe
		{
			get
			{
				return m_strUltraDescribe;
			}
			set
			{
				m_strUltraDescribe = value;
			}
		}

		public string m_StrUltraHint
		{
			get
			{
				return m_strUltraHint;
			}
			set
			{
				m_strUltraHint = value;
			}
		}

		/// <summary>
		/// Every field defaults to "". Renaming any of them changes the serialized form produced
		/// through [Serializable].
		/// </summary>
		private string m_strOrigin        = "";
		private string m_strDeviceType      = "";
		private string m_strCheckPart   = "";
		private string m_strAO       = "";
		private string m_strPA      = "";
		private string m_strLVd      = "";
		private string m_strLVs     = "";
		private string m_strLA    = "";
		private string m_strIVSD    = "";
		private string m_strLVPWd      = "";
		private string m_strRV    = "";
		private string m_strRA  = "";
		private string m_strRVOT = "";
		private string m_strMV_E = "";
		private string m_strMV_A = "";
		private string m_strAO_V = "";
		private string m_strPA_V    = "";
		private string m_strTV_V = "";
		private string m_strEF = "";
		private string m_strUltraDescribe       = "";
		private string m_strUltraHint  = "";

		/// <summary>
		/// Returns the report title regardless of the field values.
		/// </summary>
		public override string ToString()
		{
			return "超声诊断报告单";
		}
	}
}
