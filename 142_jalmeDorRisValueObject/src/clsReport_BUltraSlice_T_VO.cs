/*
 * Carries the entries of one ultrasound report as string properties, each a straight get/set over
 * a private field whose name differs only by the lower-case m_str prefix. Properties are grouped
 * by name prefix (L, C, S, P, LK, RK, U, B, Pro, M) and end with m_StrUltraHint. Every size and
 * thickness is kept as text, so the class neither parses nor checks numbers or units. Callers that
 * compute with these values must parse them and handle empty strings themselves. Nothing links one
 * property to another.
 */
using System;

namespace jalmeDor.Ris.ValueObject
{	//B型超声切面显像报告单II清单
	[Serializable]
	public class clsReport_BUltraSlice_T_VO
	{   
		public string m_StrLYouYeXieJing
		{
			get
			{
				return m_strLYouYeXieJing;
			}
			set
			{
				m_strLYouYeXieJing = value;
			}
		}

		/// <summary>
		/// Size1 and Size2 are stored as two separate strings. A reading of 4.1 by 3.0 goes in as
		/// "4.1" and "3.0", and the class never joins, orders or compares them, so which value is
		/// which is decided by the code that fills them.
		/// </summary>
		public string m_StrLSize1
		{
			get
			{
				return m_strLSize1;
			}
			set
			{
				m_strLSize1 = value;
			}
		}

		public string m_StrLSize2
		{
			get
			{
				return m_strLSize2;
			}
			set
			{
				m_strLSize2 = value;
			}
		}

		/// <summary>
		/// The L group spells its position field LGobbetPosition, while the C, P and M groups use
		/// ...Pos. Code that binds by property name must use each spelling exactly.
		/// </summary>
		public string m_StrLGobbetPosition
		{
			get
			{
				return m_strLGobbetPosition;
			}
			set
			{
				m_strLGobbetPosition = value;
			}
		}

		/// <summary>
		/// These gobbet sizes are kept apart from m_StrLSize1 and m_StrLSize2. An empty string here
		/// is the default, not a measured zero.
		/// </summary>
		public string m_StrLGobbetSize1
		{
			get
			{
				return m_strLGobbetSize1;
			}
			set
			{
				m_strLGobbetSize1 = value;
			}
		}

		public string m_StrLGobbetSize2
		{
			get
			{
				return m_strLGobbetSize2;
			}
			set
			{
				m_strLGobbetSize2 = value;
			}
		}

		public string m_StrLPV
		{
			get
			{
				return m_strLPV;
			}
			set
			{
				m_strLPV = value;
			}
		}

		public string m_StrCSize1
		{
			get
			{
				return m_strCSize1;
			}
			set
			{
				m_strCSize1 = value;
			}
		}

		public string m_StrCSize2
		{
			get
			{
				return m_strCSize2;
			}
			set
			{
				m_strCSize2 = value;
			}
		}

		public string m_StrCThick
		{
			get
			{
				return m_strCThick;
			}
			set
			{
				m_strCThick = value;
			}
		}

		/// <summary>
		/// The C group's gobbet fields carry Light in their names (CLightGobbetSize1/2,
		/// CLightGobbetPos), unlike the GobbetSize fields of the other groups.
		/// </summary>
		public string m_StrCLightGobbetSize1
		{
			get
			{
				return m_strCLightGobbetSize1;
			}
			set
			{
				m_strCLightGobbetSize1 = value;
			}
		}

		public string m_StrCLightGobbetSize2
		{
			get
			{
				return m_strCLightGobbetSize2;
			}
			set
			{
				m_strCLightGobbetSize2 = value;
			}
		}

		public string m_StrCCBD
		{
			get
			{
				return m_strCCBD;
			}
			set
			{
				m_strCCBD = value;
			}
		}

		public string m_StrCLightGobbetPos
		{
			get
			{
				return m_strCLightGobbetPos;
			}
			set
			{
				m_strCLightGobbetPos = value;
			}
		}

		public string m_StrSSize1
		{
			get
			{
				return m_strSSize1;
			}
			set
			{
				m_strSSize1 = value;
			}
		}

		public string m_StrSSize2
		{
			get
			{
				return m_strSSize2;
			}
			set
			{
				m_strSSize2 = value;
			}
		}

		/// <summary>
		/// Like m_StrLPV and m_StrCCBD, m_StrSSPV is a single string with no paired Size2
		/// companion.
		/// </summary>
		public string m_StrSSPV
		{
			get
			{
				return m_strSSPV;
			}
			set
			{
				m_strSSPV = value;
			}
		}

		public string m_StrPGobbetPos
		{
			get
			{
				return m_strPGobbetPos;
			}
			set
			{
				m_strPGobbetPos = value;
			}
		}

		/// <summary>
		/// The P group has no Size1/Size2 pair. It records a position and two thickness strings
		/// instead.
		/// </summary>
		public string m_StrPHeadThick
		{
			get
			{
				return m_strPHeadThick;
			}
			set
			{
				m_strPHeadThick = value;
			}
		}

		public string m_StrPBodyThick
		{
			get
			{
				return m_strPBodyThick;
			}
			set
			{
				m_strPBodyThick = value;
			}
		}

		/// <summary>
		/// The LK and RK groups use the same five suffixes (Size1, Size2, GobbetSize1, GobbetSize2,
		/// WaterSize), so each LK property lines up with the RK property that has the same suffix.
		/// </summary>
		public string m_StrLKSize1
		{
			get
			{
				return m_strLKSize1;
			}
			set
			{
				m_strLKSize1 = value;
			}
		}

		public string m_StrLKSize2
		{
			get
			{
				return m_strLKSize2;
			}
			set
			{
				m_strLKSize2 = value;
			}
		}

		public string m_StrLKGobbetSize1
		{
			get
			{
				return m_strLKGobbetSize1;
			}
			set
			{
				m_strLKGobbetSize1 = value;
			}
		}

		public string m_StrLKGobbetSize2
		{
			get
			{
				return m_strLKGobbetSize2;
			}
			set
			{
				m_strLKGobbetSize2 = value;
			}
		}

		public string m_StrLKWaterSize
		{
			get
			{
				return m_strLKWaterSize;
			}
			set
			{
				m_strLKWaterSize = value;
			}
		}

		/// <summary>
		/// Parallels m_StrLKSize1, but the two groups share no storage, so filling one leaves the
		/// other at "".
		/// </summary>
		public string m_StrRKSize1
		{
			get
			{
				return m_strRKSize1;
			}
			set
			{
				m_strRKSize1 = value;
			}
		}

		public string m_StrRKSize2
		{
			get
			{
				return m_strRKSize2;
			}
			set
			{
				m_strRKSize2 = value;
			}
		}

		public string m_StrRKGobbetSize1
		{
			get
			{
				return m_strRKGobbetSize1;
			}
			set
			{
				m_strRKGobbetSize1 = value;
			}
		}

		public string m_StrRKGobbetSize2
		{
			get
			{
				return m_strRKGobbetSize2;
			}
			set
			{
				m_strRKGobbetSize2 = value;
			}
		}

		public string m_StrRKWaterSize
		{
			get
			{
				return m_strRKWaterSize;
			}
			set
			{
				m_strRKWaterSize = value;
			}
		}

		/// <summary>
		/// The U group has a single m_StrUDia string where other groups have a Size1/Size2 pair.
		/// </summary>
		public string m_StrUDia
		{
			get
			{
				return m_strUDia;
			}
			set
			{
				m_strUDia = value;
			}
		}

		public string m_StrUGobbetSize1
		{
			get
			{
				return m_strUGobbetSize1;
			}
			set
			{
				m_strUGobbetSize1 = value;
			}
		}

		public string m_StrUGobbetSize2
		{
			get
			{
				return m_strUGobbetSize2;
			}
			set
			{
				m_strUGobbetSize2 = value;
			}
		}

		/// <summary>
		/// The B group consists only of this gobbet size pair, with no size or position entries of
		/// its own.
		/// </summary>
		public string m_StrBGobbetSize1
		{
			get
			{
				return m_strBGobbetSize1;
			}
			set
			{
				m_strBGobbetSize1 = value;
			}
		}

		public string m_StrBGobbetSize2
		{
			get
			{
				return m_strBGobbetSize2;
			}
			set
			{
				m_strBGobbetSize2 = value;
			}
		}

		/// <summary>
		/// The Pro and M groups take three size strings (Size1 to Size3) rather than two. The class
		/// does not require all three, so any of them may stay "".
		/// </summary>
		public string m_StrProSize1
		{
			get
			{
				return m_strProSize1;
			}
			set
			{
				m_strProSize1 = value;
			}
		}

		public string m_StrProSize2
		{
			get
			{
				return m_strProSize2;
			}
			set
			{
				m_strProSize2 = value;
			}
		}

		public string m_StrProSize3
		{
			get
			{
				return m_strProSize3;
			}
			set
			{
				m_strProSize3 = value;
			}
		}

		public string m_StrProIn1
		{
			get
			{
				return m_strProIn1;
			}
			set
			{
				m_strProIn1 = value;
			}
		}

		public string m_StrProIn2
		{
			get
			{
				return m_strProIn2;
			}
			set
			{
				m_strProIn2 = value;
			}
		}

		public string m_StrProFaculaSize1
		{
			get
			{
				return m_strProFaculaSize1;
			}
			set
			{
				m_strProFaculaSize1 = value;
			}
		}

		public string m_StrProFaculaSize2
		{
			get
			{
				return m_strProFaculaSize2;
			}
			set
			{
				m_strProFaculaSize2 = value;
			}
		}

		public string m_StrMSize1
		{
			get
			{
				return m_strMSize1;
			}
			set
			{
				m_strMSize1 = value;
			}
		}

		public string m_StrMSize2
		{
			get
			{
				return m_strMSize2;
			}
			set
			{
				m_strMSize2 = value;
			}
		}

		public string m_StrMSize3
		{
			get
			{
				return m_strMSize3;
			}
			set
			{
				m_strMSize3 = value;
			}
		}

		public string m_StrMGobbetSize1
		{
			get
			{
				return m_strMGobbetSize1;
			}
			set
			{
				m_strMGobbetSize1 = value;
			}
		}

		public string m_StrMGobbetSize2
		{
			get
			{
				return m_strMGobbetSize2;
			}
			set
			{
				m_strMGobbetSize2 = value;
			}
		}

		public string m_StrMGobbetPos
		{
			get
			{
				return m_strMGobbetPos;
			}
			set
			{
				m_strMGobbetPos = value;
			}
		}

		/// <summary>
		/// The M group holds two gobbet size pairs, MGobbetSize1/2 and these MAccGobbetSize1/2,
		/// each in separate fields.
		/// </summary>
		public string m_StrMAccGobbetSize1
		{
			get
			{
				return m_strMAccGobbetSize1;
			}
			set
			{
				m_strMAccGobbetSize1 = value;
			}
		}

		public string m_StrMAccGobbetSize2
		{
			get
			{
				return m_strMAccGobbetSize2;
			}
			set
			{
				m_strMAccGobbetSize2 = value;
			}
		}

		/// <summary>
		/// clsReport_UltraDia_T_VO has a property with the same name, but the two classes share no
		/// base type, so code handling both must address each one separately.
		/// </summary>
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
		/// All fields are initialized to "", so an unfilled report reads back with empty strings.
		/// [Serializable] writes private fields by name, so renaming any of these changes the
		/// serialized form and can stop previously serialized reports from loading.
		/// </summary>
		private string m_strLYouYeXieJing        = "";
		private string m_strLSize1      = "";
		private string m_strLSize2   = "";
		private string m_strLGobbetPosition       = "";
		private string m_strLGobbetSize1      = "";
		private string m_strLGobbetSize2      = "";
		private string m_strLPV     = "";
		private string m_strCSize1      = "";
		private string m_strCSize2     = "";
		private string m_strCThick    = "";
		private string m_strCLightGobbetSize1      = "";
		private string m_strCLightGobbetSize2    = "";
		private string m_strCCBD  = "";
		private string m_strCLightGobbetPos = "";
		private string m_strSSize1 = "";
		private string m_strSSize2 = "";
		private string m_strSSPV = "";
		private string m_strPGobbetPos = "";
		private string m_strPHeadThick    = "";
		private string m_strPBodyThick = "";
		private string m_strLKSize1 = "";
		private string m_strLKSize2 = "";
		private string m_strLKGobbetSize1       = "";
		private string m_strLKGobbetSize2      = "";
		private string m_strLKWaterSize      = "";
		private string m_strRKSize1      = "";
		private string m_strRKSize2     = "";
		private string m_strRKGobbetSize1      = "";
		private string m_strRKGobbetSize2    = "";
		private string m_strRKWaterSize  = "";
		private string m_strUDia = "";
		private string m_strUGobbetSize1 = "";
		private string m_strUGobbetSize2 = "";
		private string m_strBGobbetSize1       = "";
		private string m_strBGobbetSize2      = "";
		private string m_strProSize1      = "";
		private string m_strProSize2      = "";
		private string m_strProSize3       = "";
		private string m_strProIn1      = "";
		private string m_strProIn2     = "";
		private string m_strProFaculaSize1    = "";
		private string m_strProFaculaSize2  = "";
		private string m_strMSize1 = "";
		private string m_strMSize2 = "";
		private string m_strMSize3 = "";
		private string m_strMGobbetSize1 = "";
		private string m_strMGobbetSize2 = "";
		private string m_strMGobbetPos       = "";
		private string m_strMAccGobbetSize1      = "";
		private string m_strMAccGobbetSize2      = "";
		private string m_strUltraHint      = "";

		/// <summary>
		/// Returns a fixed title for display. It ignores every field, so two different reports
		/// print identically.
		/// </summary>
		public override string ToString()
		{
			return "B型超声切面显像报告单II";
		}

	
    }
}
