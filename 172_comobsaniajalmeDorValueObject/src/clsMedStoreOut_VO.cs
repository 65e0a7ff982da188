/*
 * Medicine lookup row for the search screen. Aim and limit unit prices are strings while sale,
 * buy, unit and wholesale prices are doubles, and current quantity and useful life are strings
 * too, so any arithmetic or date comparison on those fields needs parsing first.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsMedStoreOut_VO 药品查找界面药品信息VO。
	/// </summary>
	[Serializable]
	public class clsMedStoreOut_VO:clsJALMEDOR_BaseVO
	{
		#region
		public string strMEDICINEID_CHR = null;
		public string strASSISTCODE_CHR = null;
		public string strMEDICINENAME_VCHR = null;
		public string strSpec_VCHR = null;
		public string strSYSLOTNO_CHR = null;
		public string strAIMUNITPRICE = null;
		public string strLIMITUNITPRICE = null;
		public string strAIM = null;
		public string strPRODUCTORID_CHR = null;
		public string strPRODUCTORNAME_CHR = null;
		public string strCURQTY_DEC = null;
		/// <summary>
		/// The double prices start at 0, while every string field starts null.
		/// </summary>
		public double dlSALEUNITPRICE_MNY = 0;
		public double dlBUYUNITPRICE_MNY = 0;
		public double dlUNITPRICE_MNY = 0;
		public double dlWHOLESALEUNITPRICE_MNY = 0;
		public  string UNITID_CHR = null;
		public  string USEFULLIFE_DAT = null;
		public  string PYCODE_CHR = null;
		public string WBCODE_CHR = null;
		public string strMedNo_CHR = null;
		public string strSTORAGEID_CHR = null;
		#endregion
	}
}
