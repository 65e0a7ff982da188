/*
 * Holds one settlement result: fourteen double fields that start at 0, and one string, vbrjsh,
 * that starts as "".
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{ 
	/// <summary>
    /// 济宁合作 结算相关接口
	/// </summary>
	[Serializable]
    public class clsJNMG_patientCharge:clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// Any of these doubles left unset reads as 0, the same as one explicitly set to zero, so
        /// readers cannot tell the two cases apart.
        /// </summary>
        public double vbrfdje;
        public double vybfdje;
        public double vgrzhzf;
        public double vylbzje;
        public double vyljmje;
        public double vtczf;
        public double vdezf;
        public double vzhzf;
        public double vljtczf;
        public double vljdezf;
        public double vljmzed;
        public double vljgrzf;
        public double vqttczf;
        public double vecbxje;
        public string vbrjsh = "";
	}
}
