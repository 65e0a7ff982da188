/*
 * Holds one settlement result as four double fields starting at 0 and two string fields starting
 * as "".
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{ 
	/// <summary>
    /// 济宁合作 结算相关接口
	/// </summary>
	[Serializable]
    public class clsJNMZ_patientCharge:clsJALMEDOR_BaseVO
	{
		public double vzje;
		public double vgrzhzf;
		public string vmzzdlsh = "";  
        public double vxj;
        public double vjmje;
        public string xghsjcbz = "";

	}
}
