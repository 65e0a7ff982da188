/*
 * Holds a charge record as twenty-two string fields on clsJALMEDOR_BaseVO, each starting as an
 * empty string. JYDJH, YYBH, GMSFHM, ZYH, RYRQ, BZ1 to BZ3 and DRBZ also appear in
 * clsYBRegister_VO.
 */
using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 医保收费VO
    /// </summary>
    [Serializable]
    public class clsYBCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string JYDJH = "";
        public string FYPC = "";
        public string YYBH = "";
        public string GMSFHM = "";
        public string ZYH = "";
        public string RYRQ = "";
        public string JSRQ = "";
        public string ZYZJE = "";
        public string SBZFJE = "";
        public string ZHZFJE = "";
        public string BFXMZFJE = "";
        public string QFJE = "";
        public string GRZFJE1 = "";
        public string GRZFJE2 = "";
        public string GRZFJE3 = "";
        public string CXZFJE = "";
        public string ZFYY = "";
        public string YYFDJE = "";
        public string BZ1 = "";
        public string BZ2 = "";
        public string BZ3 = "";
        public string DRBZ = "";
    }
}
