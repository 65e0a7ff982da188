/*
 * Describes a medicine return against an outpatient recipe: operator and confirmer with their
 * times, total and returned money as doubles, a status, a flag, a count, and patient, invoice and
 * store details.
 */
using System;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsReutrnMed : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
        public string m_strOUTPATRECIPEID_CHR;
        public string m_strOPEREMP_CHR;
        public DateTime m_datOPERTIME_DAT;
        public string m_strCONFIRMEMP_CHR;
        public DateTime m_datCONFIRMTIME_DAT;
        public double m_dblTotalMoney;
        public double m_dblReturnMoney;
        /// <summary>
        /// A new return starts with status 1 and flag 2. Both DateTime fields start at
        /// DateTime.MinValue.
        /// </summary>
        public int m_intSTATUS_INT=1;
        public int m_intFLAG_INT=2;
        public int m_intTimes_int;
        public string m_strInternalFlagName = string.Empty;
        public string m_strPayTypeName = string.Empty;
        public string m_strInvoiceNo = string.Empty;
        public string m_strPatientCardid = string.Empty;
        public string m_strPatientName = string.Empty;
        public string m_strDrugStoreid = string.Empty;
        public string m_strReturnReason = string.Empty;
        public string m_strDeptName;

    }
}
