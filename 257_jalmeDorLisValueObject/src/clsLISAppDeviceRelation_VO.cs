/*
 * Ties an application ID to a device, a device sample ID and a check date, with a long import
 * sequence. Text starts empty and status starts at 1.
 */
using System;

namespace jalmeDor.Lis.ValueObject
{
    [Serializable]
    public class clsLISAppDeviceRelation_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public long m_lngImportSeq;
        public string m_strAPPLICATION_ID_CHR = string.Empty;
        public string m_strCHECK_DAT = string.Empty;
        public string m_strDEVICEID_CHR = string.Empty;
        public string m_strDEVICE_SAMPLEID_CHR = string.Empty;
        public int m_intSTATUS_INT = 1;
    }
}
