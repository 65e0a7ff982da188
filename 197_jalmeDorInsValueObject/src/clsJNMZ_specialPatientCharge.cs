/*
 * Holds one settlement result as eleven string fields set to "", with no numeric types.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{ 
	/// <summary>
    /// 济宁合作 特殊人群结算相关接口
	/// </summary>
	[Serializable]
    public class clsJNMZ_specialPatientCharge : clsJALMEDOR_BaseVO
	{
        /// <summary>
        /// vbrfdje, vybfdje, vtczf, vdezf, vzhzf, vljtczf, vljdezf, vljmzed and vljgrzf are doubles
        /// in clsJNMG_patientCharge, so copying between the two classes needs parsing.
        /// </summary>
        public string vbrjsh = "";
		public string vbrfdje = "";
        public string vybfdje = "";
        public string vyzgrzh = "";
        public string vtczf = "";
        public string vdezf = "";
        public string vzhzf = "";
        public string vljtczf = "";
        public string vljdezf = "";
        public string vljmzed = "";
        public string vljgrzf = "";
	}
}
