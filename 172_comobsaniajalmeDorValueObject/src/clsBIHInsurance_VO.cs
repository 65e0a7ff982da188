/*
 * Holds two flat record types for insurance settlement data and an empty clsBIHInsurance_VO, all
 * marked [Serializable]. clsYBAD10_VO and clsYBAD11_VO have only public string fields and no
 * logic, so every field starts null and any amount or date they carry must be parsed by the
 * caller. Both begin with the same three fields, m_strYYDM, m_strZYHM and m_strZYCH.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsBIHInsurance_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsBIHInsurance_VO
	{
		/// <summary>
		/// Has no fields. The two settlement classes below derive neither from it nor from
		/// clsJALMEDOR_BaseVO.
		/// </summary>
		public clsBIHInsurance_VO()
		{
		}
	}

	/// <summary>
	/// The field list is fixed, and nothing here checks the length or format of a value before it
	/// is stored.
	/// </summary>
	[Serializable]
	public class clsYBAD10_VO
	{
		public string	m_strYYDM;
		public string	m_strZYHM;
		public string	m_strZYCH;
		public string	m_strXINM;
		public string	m_strXINB;
		public string	m_strSFZH;
		public string	m_strCSRQ;
		public string	m_strKSDM;
		public string	m_strRYRQ;
		public string	m_strCYRQ;
		public string	m_strZYTS;
		public string	m_strZDFL;
		public string	m_strZDDM;
		public string	m_strSCZT;
		public string	m_strRYLB;
		public string	m_strDYLB;
		public string	m_strJSLX;
		public string	m_strYYFD;
		public string	m_strJJFD;
		public string	m_strYBCS;
		public string	m_strZFJE;
		public string	m_strDM01;
		public string	m_strDM02;
		public string	m_strJBXM;
		public string	m_strJBRQ;
	}

	/// <summary>
	/// The ZL fields run from 01 to 19 but have no 08 or 18, so code that builds these field names
	/// from a number has to skip those two.
	/// </summary>
	[Serializable]
	public class clsYBAD11_VO
	{
		
		public string	m_strYYDM;
		public string	m_strZYHM;
		public string	m_strZYCH;
		public string	m_strZL01;
		public string	m_strZL02;
		public string	m_strZL03;
		public string	m_strZL04;
		public string	m_strZL05;
		public string	m_strZL06;
		public string	m_strZL07;
		/// <summary>
		/// ZL09 comes directly after ZL07.
		/// </summary>
		public string	m_strZL09;
		public string	m_strZL10;
		public string	m_strZL11;
		public string	m_strZL12;
		public string	m_strZL13;
		public string	m_strZL14;
		public string	m_strZL15;
		public string	m_strZL16;
		public string	m_strZL17;
		public string	m_strZL19;
		public string	m_strYB01;
		public string	m_strYB02;
		public string	m_strYB03;
		public string	m_strYB04;
		public string	m_strYB05;
		public string	m_strYB06;
		public string	m_strYB07;
		public string	m_strYB08;
		public string	m_strYB09;
		public string	m_strYB10;
		public string	m_strZF01;
		public string	m_strZF02;
		public string	m_strZF03;
		public string	m_strZF04;
		public string	m_strZF05;
		public string	m_strZF06;
		public string	m_strZF07;
		public string	m_strZF08;
		public string	m_strZF09;
		public string	m_strZF10;
		public string	m_strZF11;
		public string	m_strZF12;
		public string	m_strZF13;
		public string	m_strZF14;
		public string	m_strZF15;
		public string	m_strZF16;
		public string	m_strZF17;
		public string	m_strDM03;
		public string	m_strDM04;

	}
}
