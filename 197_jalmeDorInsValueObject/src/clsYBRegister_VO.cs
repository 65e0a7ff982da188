/*
 * Holds a registration record as twenty string fields on clsJALMEDOR_BaseVO, each starting as an
 * empty string, with no methods. clsInsGZYBRegister_VO declares the same twenty names plus ZYJSLB,
 * and clsYBCharge_VO shares nine of them.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// ybregister光条码 卡号
    /// </summary>
    [Serializable]
    public class clsYBRegister_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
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
    }
}
