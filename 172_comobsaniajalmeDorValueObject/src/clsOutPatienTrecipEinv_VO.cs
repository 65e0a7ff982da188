/*
 * Holds one invoice for an outpatient recipe: invoice number and recipe id, invoice and record
 * dates as strings, account and SB sums, and operator and recorder ids with names. It also keeps a
 * status, a sequence id and a patient card id, and each field starts null or 0.
 */
using System;

namespace com.obsania.jalmeDor.ValueObject
{
    /// <summary>
    /// clsOutPatienTrecipEinv_VO 的摘要说明。
    /// </summary>
    [Serializable]
    public class clsOutPatienTrecipEinv_VO:clsJALMEDOR_BaseVO
    {
        public clsOutPatienTrecipEinv_VO()
        {}
        public string m_strINVOICENO_VCHR;
        public string m_strOUTPATRECIPEID_CHR;
        public string m_strINVDATE_DAT;
        public double m_dblACCTSUM_MNY;
        public double m_dblSBSUM_MNY;
        public string m_strOPREMP_CHR;
        public string m_strOPREMPNAME_CHR;
        public string m_strRECORDEMP_CHR;
        public string m_strRECORDEMPNAME_CHR;
        public string m_strRECORDDATE_DAT;
        public int m_intSTATUS_INT;
        public string m_strSEQID_CHR;
        public string m_strPATIENTCARDID_CHR;
    }
}
