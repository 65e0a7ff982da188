/*
 * Serializable per-category amount line of an invoice, with ID, invoice number, category ID and a
 * decimal sum starting at zero.
 */
using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    [Serializable]
    public class clsInvoiceTypeDetail_VO : clsJALMEDOR_BaseVO
    {
        public string m_strID = null;
        public string m_strINVOICENO_VCHR = null;
        public decimal m_decSUM_MNY = 0;
        public string m_strITEMCATID_CHR = null;
    }
}
