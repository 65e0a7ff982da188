/*
 * Holds one detail line of an outpatient recipe like clsOutPaticntCmreciPeDe_VO, but with both a
 * total quantity and a per-use quantity and days, and without a times count or a frequency name.
 * Dates are strings, and nothing here computes totals from other fields.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsOutPaticntPwmreciPeDe_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsOutPaticntPwmreciPeDe_VO : clsJALMEDOR_BaseVO
    {
        public clsOutPaticntPwmreciPeDe_VO()
        { }
        public string m_strOUTPATRECIPEID_CHR;
        public string m_strROWNO_CHR;
        public string m_strITEMID_CHR;
        public string m_strUNITID_CHR;
        public string m_strUSAGEID_CHR;
        public double m_dblTOLQTY_DEC;
        public double m_dblUNITPRICE_MNY;
        public double m_dblTOLPRICE_MNY;
        public string m_strOUTPATRECIPEDEID_CHR;
        public int m_intDAYS_INT;
        public double m_dblQTY_DEC;
        public double m_dblDISCOUNT_DEC;
        public string m_strFREQID_CHR;
        public string m_strTREAT_DAT;
        public string m_strTREATEMP_CHR;
        public string m_strRETURN_DAT;
        public string m_strRETURNEMP_CHR;
    }
}
