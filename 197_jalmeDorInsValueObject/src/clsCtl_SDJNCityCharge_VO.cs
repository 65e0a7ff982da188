/*
 * Holds one settlement result as ten public string fields, all starting as string.Empty, with no
 * numeric types. Any figure stored here is text that callers must parse.
 */
using System;

using jalmeDor.Base.ValueObject;


namespace jalmeDor.Ins.ValueObject
{
	[Serializable]
    public class clsCtl_SDJNCityCharge_VO : clsJALMEDOR_BaseVO
	{
		public string vbrjsh = string.Empty;
		public string vbrfdje = string.Empty;
		public string vybfdje = string.Empty;
		public string vyzgrzh = string.Empty;
        public string vfph = string.Empty;
        public string vbrjsrq = string.Empty;
        public string vylbzje = string.Empty;
        public string vyljmje = string.Empty;
        public string vyyfdje = string.Empty;
        public string vcbcwf = string.Empty;
	}
}
