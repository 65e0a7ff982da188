/*
 * Holds one detail line of an outpatient recipe: recipe and line ids, item, unit, usage and
 * frequency, quantity, unit price, total and discount, times and days counts, and treat and return
 * dates with their staff. Dates are strings, and nothing here computes the total from quantity and
 * price.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsOutPaticntCmreciPeDe_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsOutPaticntCmreciPeDe_VO:clsJALMEDOR_BaseVO
    {
        public clsOutPaticntCmreciPeDe_VO()
        {}
        public string m_strOUTPATRECIPEID_CHR;
        public string m_strROWNO_CHR;
        public string m_strITEMID_CHR;
        public string m_strUNITID_CHR;
        public string m_strUSAGEID_CHR;
        public double m_dblQTY_DEC;
        public double m_dblUNITPRICE_MNY;
        public double m_dblTOLPRICE_MNY;
        public string m_strOUTPATRECIPEDEID_CHR;
        public double m_dblDISCOUNT_DEC;
        public string m_strTREAT_DAT;
        public string m_strTREATEMP_CHR;
        public string m_strRETURN_DAT;
        public string m_strFREQID_CHR;
        public string m_strFREQNAME_CHR;
        public string m_strUSERCODE_CHR;
        public int m_intTIMES_INT;
        public int m_intDAYS_INT;
        public string m_strRETURNEMP_CHR;
    }
}
