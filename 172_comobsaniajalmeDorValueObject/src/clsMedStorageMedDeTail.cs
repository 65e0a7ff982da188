/*
 * Holds one stock line of a medicine storage: storage and medicine ids and names, system and maker
 * lot numbers, current quantity and unit, useful status and life, and buy, sale and wholesale unit
 * prices. The useful-life date is kept as a string.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
	/// <summary>
	/// clsStoreSaleVO 的摘要说明。
	/// </summary>
	[Serializable()]
	public class clsMedStorageMedDeTail:clsJALMEDOR_BaseVO
    {
        public string m_strSTORAGEID_CHR;
        public string m_strSTORAGENAME_CHR;
        public string m_strMEDICINEID_CHR;
        public string m_strMEDICINENAME_CHR;
        public string m_strSYSLOTNO_CHR;
        public string m_strLOTNO_VCHR;
        public string m_strPRODUCTORID_CHR;
        public double m_dblCURQTY_DEC;
        public string m_strUNITID_CHR;
        public int m_intUSEFULSTATUS_INT;
        public string m_strUSEFULLIFE_DAT;

        public double m_dblBUYUNITPRICE_MNY;
        public double m_dblSALEUNITPRICE_MNY;
        public double m_dblWHOLESALEUNITPRICE_MNY;



	}
}
