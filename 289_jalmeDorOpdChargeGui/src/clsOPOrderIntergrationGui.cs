/*
 * Declares the event delegate used for owner-drawn grid cells and three service contracts for
 * invoice counts, charge checks and bill payment. Each interface is bound by its attribute to a
 * class in Opd.Charge.Svc.dll. Queries return DataTables through out parameters.
 */
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using System.Security.Principal;
namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// Handlers get the sender plus DGVCellDrawingEventArgs for the cell being drawn.
    /// </summary>
    public delegate void CellOwnerDrawEventHandler(object sender, DGVCellDrawingEventArgs e);

    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_InvoiceDetailCount_Query")]
    public interface Inf_clsSvc_InvoiceDetailCount_Query
    {
        /// <summary>
        /// Dates are passed as strings, and two tables come back: invoice rows and payment rows.
        /// </summary>
        long m_lngGetInvoiceByDate(string p_strHjalririaId, string strDateStart, string strDateEnd, out DataTable dtInvoiceCheck, out DataTable dtPayment);
    }

    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsSvc_ChargeCheck_Query")]
    public interface Inf_clsSvc_ChargeCheck_Query
    {
        /// <summary>
        /// These charge queries also take the caller's IPrincipal.
        /// </summary>
        long m_lngGetChargeByPatCardID(System.Security.Principal.IPrincipal objPri, string p_strPatCardID, string p_strHjalririaId, out DataTable dtPayment);
        long m_lngGetChargeByDate(System.Security.Principal.IPrincipal objPri, string p_strHjalririaId, string strDateStart, string strDateEnd, int intType, string p_strCondition, string p_strStratNum, string p_strEndNum, out DataTable dt, out DataTable dtPayment);

        /// <summary>
        /// Has the same parameters as m_lngGetChargeByDate, plus an empid filter placed before the
        /// start and end numbers.
        /// </summary>
        long m_lngGetChargeByempid(IPrincipal objPri, string p_strHjalririaId, string strDateStart, string strDateEnd, int intType, string p_strCondition, string empid,string p_strStratNum,string p_strEndNum, out DataTable dt, out DataTable dtPayment);
        long m_lngGetOpDept(string p_strHjalririaID, out DataTable p_dtbDept);
        long m_lngGetOPDoctor(string p_strDeptId, string p_strHjalririaID, out DataTable dtbTemp);

        long m_lngGetPatientPayType(string p_strHjalririaID, out DataTable p_dtbPayType);
        /// <summary>
        /// Looks up by bank card number alone, with no hjalriria ID.
        /// </summary>
        long m_lngGetPatientCardID(string p_strBankCardNo, out DataTable dtResult);
    }

    [ComImport("Opd.Charge.Svc.dll", "jalmeDor.Opd.Charge.Svc.clsOPCharge")]
    public interface Inf_clsOPCharge
    {
        /// <summary>
        /// Every amount is passed as a string, and a text message is returned through
        /// strOutMessage.
        /// </summary>
        long lngPayBillTrade(string p_strHosID, string p_strCFID, string p_strZJE, string p_strJZJE, string p_strZFJE, string p_strZFFS,out string strOutMessage);
    }
}
