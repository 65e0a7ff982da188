/*
 * Header record for a LIS request, carrying patient, ward, doctor, barcode, print, receipt and
 * report fields as strings that default to empty. It shares serialno with
 * clsLISInterfaceSHRM_Item_VO.
 */
using System;

namespace jalmeDor.Ipd.ValueObject
{
	/// <summary>
	/// clsLISInterfaceMain_VO 的摘要说明。
	/// </summary>
	[Serializable]
	public class clsLISInterfaceSHRM_Main_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
	{
		public string serialno = string.Empty;
		public string deptno = string.Empty;
		public string wardno = string.Empty; 
		/// <summary>
		/// Date and time fields here are unchecked text, and flags such as statflag, status and
		/// chargeflag are strings whose allowed values this class does not fix.
		/// </summary>
		public string reqdatetime = string.Empty;
		public string reqdoctno = string.Empty;
		public string statflag = string.Empty;
		public string pattype = string.Empty;
		public string patno = string.Empty;
		public string patname = string.Empty;
		public string sex = string.Empty;
		public string birthday = string.Empty;
		public string address = string.Empty;
		public string telephone = string.Empty;
		public string diagnose = string.Empty;
		public string bedno = string.Empty;
		public string status = string.Empty;
		public string barcodetype = string.Empty;
		public string printdatetime = string.Empty;
		public string printnurseno = string.Empty;
		public string recievedatetime = string.Empty;
		public string recievedoctor = string.Empty;
		public string reportdatetime = string.Empty;
		public string reportdoctor = string.Empty;
		public string chargeflag = string.Empty;

		public string comment_vchr = string.Empty;
		public string print_yesno = string.Empty;
	}
}
