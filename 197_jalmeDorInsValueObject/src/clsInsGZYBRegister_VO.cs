/*
 * Holds a registration record whose twenty string fields match clsYBRegister_VO name for name,
 * plus ZYJSLB. Every field starts as an empty string.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    [Serializable]
    public class clsInsGZYBRegister_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string JYDJH = "";
        public string YYBH = "";
        public string GMSFHM = "";
        public string XM = "";
        public string DWMC = "";
        public string XB = "";
        public string CSRQ = "";
        public string RYLB = "";
        public string ZYH = "";
        public string JZLB = "";
        public string RYRQ = "";
        public string RYZD = "";
        public string RYZDGJDM = "";
        public string BQDM = "";
        public string CWDH = "";
        public string TZDXSPH = "";
        public string BZ1 = "";
        public string BZ2 = "";
        public string BZ3 = "";
        public string DRBZ = "";
        /// <summary>
        /// This is the one field absent from clsYBRegister_VO, so copying from that type leaves it
        /// empty.
        /// </summary>
        public string ZYJSLB = "";
    }
}
