/*
 * Holds one settlement balance as eighteen string auto-properties with no initializers, so each is
 * null until set. This differs from clsCtl_SDJNCityCharge_VO, whose fields start empty.
 */
using System;
using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
	[Serializable]
    public class clsSDJNMZ_balance : clsJALMEDOR_BaseVO
	{
        public string vbrjsh { get; set; }
        public string vbrfdje { get; set; }
        public string vybfdje { get; set; }
        /// <summary>
        /// vylbzje_yf and vylbzje are separate properties; setting one leaves the other null.
        /// </summary>
        public string vylbzje_yf { get; set; }
        public string vyyfdje { get; set; }
        public string vgrzhzf { get; set; }
        public string vrylb { get; set; }
        public string vzje { get; set; }
        public string vzhzf { get; set; }
        public string vtczf { get; set; }
        public string vdezf { get; set; }
        public string vylbzje { get; set; }
        public string vyljmje { get; set; }
        public string vqttczf { get; set; }
        public string vljtczf { get; set; }
        public string vljdezf { get; set; }
        public string vljmzed { get; set; }
        public string vljgrzf { get; set; }
	}
}
