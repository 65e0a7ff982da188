/*
 * Holds one row as three DateTime fields, three doubles and nineteen strings set to "". It derives
 * from clsJALMEDOR_BaseVO and has no logic.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
	[Serializable]
	//自付比例定时下载数据保存VO
	public class clsSDSelfPaymentRatio_VO:clsJALMEDOR_BaseVO
	{
		
		public double SelfPayRatio;
		public double bzsl;
		/// <summary>
		/// Unset DateTime fields hold DateTime.MinValue and unset doubles hold 0. A row that was
		/// never filled in therefore shows a SelfPayRatio of 0 and StartDate and EndDate of
		/// MinValue, not null.
		/// </summary>
		public DateTime UpdateTime;
		public DateTime StartDate;
		public DateTime EndDate;
		public double Subtotal;
		public string  yyxmbm="";
		public string  yyxmmc="";
		public string  sm="";
		public string  ylxmbm="";
		public string  gg="";
		public string  dw="";
		public string  ckj="";
		public string  jxm="";
		public string  scqy="";
		public string  cfybz="";
		public string  gmpbz="";
		public string  zxgg="";
		public string  xzbz="";
		public string  ypbz="";
		public string  bcbl="";
		public string  syrylb="";
		public string  sbjglx="";
		public string  type="";
		public string hjalririaid_chr="";
        	
		
	}
}
