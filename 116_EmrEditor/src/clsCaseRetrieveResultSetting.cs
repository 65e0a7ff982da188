/*
 * Holds one on/off flag for each case-search result column, as its summary says. It is marked
 * [Serializable], so binary serialization can persist it.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Base.Gui;

namespace Emr.Editor
{
	/// <summary>
	/// 设置病历查询结果界面显示与否
	/// </summary>
	[Serializable]
	public class clsCaseRetrieveResultSetting
	{
		public bool blnInpatientid { get; set; }

        public bool blnFIRSTNAME { get; set; }

        public bool blnSEX { get; set; }

        public bool blnBIRTH { get; set; }

        public bool blnINPATIENTDATE { get; set; }

        public bool blnDEPTNAME_VCHR { get; set; }

        public bool blnOUTDATE { get; set; }

        public bool blnREGISTERID_CHR { get; set; }
	}
}
