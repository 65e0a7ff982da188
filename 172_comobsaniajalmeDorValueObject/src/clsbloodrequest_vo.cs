/*
 * Blood request form: the patient, department, area and bed, diagnosis and history, the lettered
 * BLOOD and PAT fields, and the request, cancel and confirm doctors and dates, all as strings. It
 * also holds two arrays of clsbloodrequest_type_VO entries.
 */
using System;
namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsbloodrequest_vo 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsbloodrequest_vo:clsJALMEDOR_BaseVO
	{
		//**********用血申请单对象********//
		public string m_strID;// 01 
		/// <summary>
		/// The trailing numbers in these comments run from 0 to 46. Spaced forms such as "1 2" and
		/// "4 3" stand for 12 and 43.
		/// </summary>
		public string m_strCODE;// 0 0
		public string m_strDESTINEDATE;// 02 
		public string m_strISURGENT;// 03 
		public string m_strISPREVENT;// 04 
		public string m_strTRANSFUSETYPE;// 05 
		public string m_strNAME;// 06 
		public string m_strSEX;// 07
		public string m_strAGE;// 08
		public string m_strPATIENTID;// 09
		public string m_strINDEPTCODE;// 10 
		/// <summary>
		/// This name field and m_strAREACODEName have no number, unlike the code fields next to
		/// them.
		/// </summary>
		public string m_strINDEPTCODENAME;
		public string m_strAREACODE;// 11
		public string m_strAREACODEName;
		public string m_strBEDCODE;// 1 2
		public string m_strDIAGNOSE;// 13
		public string m_strBLOODWHYS;// 14
		public string m_strISHASHISTORY;// 15
		public string m_strHISTORY_PREGNANT;// 16
		public string m_strHISTORY_PRODUCE;// 17
		public string m_strZONETYPE;// 18
		/// <summary>
		/// BLOOD_A to BLOOD_L are twelve fields and PAT_A to PAT_I are nine, so code that walks
		/// them by letter must stop at L and at I.
		/// </summary>
		public string m_strBLOOD_A;// 19
		public string m_strBLOOD_B;// 20
		public string m_strBLOOD_C;// 21
		public string m_strBLOOD_D;// 22
		public string m_strBLOOD_E;// 23
		public string m_strBLOOD_F;// 24
		public string m_strBLOOD_G;// 25
		public string m_strBLOOD_H;// 26
		public string m_strBLOOD_I;// 27
		public string m_strBLOOD_J;// 28
		public string m_strBLOOD_K;// 29
		public string m_strBLOOD_L;// 30
		public string m_strPAT_A;// 31
		public string m_strPAT_B;// 32
		public string m_strPAT_C;// 33
		public string m_strPAT_D;// 34
		public string m_strPAT_E;// 35
		public string m_strPAT_F;// 36
		public string m_strPAT_G;// 37
		public string m_strPAT_H;// 38
		public string m_strPAT_I;// 39
		public string m_strREQDOCTOR;// 40
		public string m_strSIGNDOCTOR;// 41
		public string m_strREQDATE;// 42
		/// <summary>
		/// The only string here with an initializer, so it starts empty while the other strings
		/// start null.
		/// </summary>
		public string m_strVISIT_ID="";
		//*************取消申请单******//
		public string m_strCANCELDOCTOR;// 4 3
		public string m_strCANCELDATE;// 4 4
   
		public string m_strCONFIRMDOCTOR;// 45
		public string m_strCONFIRMDATE;//   46 
		/// <summary>
		/// Both arrays start null. A caller has to create them before filling them and check for
		/// null before reading them.
		/// </summary>
		public clsbloodrequest_type_VO[] loodrequestArr;
		public clsbloodrequest_type_VO[] acceptbloodOther;
		public clsbloodrequest_vo()
		{
			
		}
	}
}
