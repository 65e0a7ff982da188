/*
 * Describes one line of a medicine return: recipe, item and medicine IDs, original and returned
 * amounts, prices, unit, store, serial number and packaging.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsReutrnMedEntry : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        /// <summary>
        /// Only this string starts empty; the other strings start null and the numbers start at
        /// zero.
        /// </summary>
        public string m_strItemSpec = string.Empty;
        public string m_strOUTPATRECIPEID_CHR;
        public string m_strITEMID_CHR;
        public string m_strITEMNAME_VCHR;
        public string m_strMEDICINEID_CHR;
        public double ORGAMOUT_DEC;
        public double m_dblOPRETAMOUT_DEC;
        public double m_dblIPRETAMOUT_DEC;
        public double RETAMOUT_DEC;
        public double m_dblLotsReturnAmount;
        public double PRICE_DEC;
        public double BILLROWNO_INT;
        public string m_strUnit_chr;
        public string m_strDrugStoreid_chr;
        public string m_strSerialno;
        public double m_dblPackage;
        public int m_intchargetype_int;
        public double m_dblunitscale_dec;
        public double m_dblReturnPrice;
        public int m_intAdded;
    }
}
