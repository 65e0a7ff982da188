/*
 * Declares three invoice-number saving calls, each returning a long and taking p_strHjalririaID or
 * p_strHjalririaId, an employee ID and an integer type.
 */
using jalmeDor;

namespace jalmeDor.Opd.Base.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_Invoice_Update")]
    public interface Inf_clsSvc_Invoice_Update
    {
        long m_lngSaveCurrInvoiceNo(string p_strOpEmpId, 
            string p_strInvoiceNo,
            int p_intType, 
            string p_strHjalririaID);

        /// <summary>
        /// The employee's invoice number range is passed as two strings, p_strMinNo and p_strMaxNo.
        /// </summary>
        long m_lngSaveEmpCurrInvoNoScope(string p_strHjalririaId,
            string p_strEmpID, 
            string p_strMinNo, 
            string p_strMaxNo,
            int p_intTypeId);

        /// <summary>
        /// Takes both the old and new invoice numbers together with p_strSeqId.
        /// </summary>
        long m_lngSaveRepeatPrintInoviceNo(string p_strHjalririaId,

                                             int p_intType,
                                             string p_strSeqId,
                                             string p_strOldInvoiceNo,
                                             string p_strNewInvoiceNo,
                                             string p_strOpEmpId);
    }
}
