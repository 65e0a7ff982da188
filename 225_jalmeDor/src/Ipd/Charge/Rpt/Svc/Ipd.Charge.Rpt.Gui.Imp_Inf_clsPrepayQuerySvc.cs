/*
 * Declares the prepay query and checkout calls for inpatient charge reports. Each method takes the
 * caller's IPrincipal first and the string p_strHjalririaID last, and returns a long. Tabular
 * results come back through out DataTable parameters.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    /// <summary>
    /// The attribute ties this interface to a DLL file name and a full type name written as literal
    /// strings, so the compiler does not check that they still match a real type.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsPrepayQuerySvc")]
    public interface Inf_clsPrepayQuerySvc
    {
        long GetPrepayInfoBy(IPrincipal p_objPrincipal, string p_strCondition, out DataTable p_dtResult, string p_strHjalririaID);
        long MondifyCuycate(IPrincipal p_objPrincipal, string p_strCuycate, string p_strPrepayId, string p_strHjalririaID);
        long GetDisCheckoutPrepayInfoById(IPrincipal p_objPrincipal, string p_strCreatorId, out DataTable p_dtResult, string p_strHjalririaID);
        long GetDisCheckoutPrepayInfoByIdMingxi(IPrincipal p_objPrincipal, string p_strCreatorId, out DataTable p_dtResult, string p_strHjalririaID);
        long GetCheckoutPrepayInfoById(IPrincipal p_objPrincipal, string p_strOperatorId, string p_strDate, out DataTable p_dtResult, string p_strHjalririaID);
        long GetCheckoutPrepayInfoByBalanceId(IPrincipal p_objPrincipal, string p_balanceId, out DataTable p_dtResult, string p_strHjalririaID);
        long GetCheckoutPrepayHis(IPrincipal p_objPrincipal, string p_strOperatorId, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        long GetReprintByPrintEmp(IPrincipal p_objPrincipal, string p_strEmpId, string p_strStartDate, string p_strEndDate, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The balance date comes back as an out string in the same text form that
        /// GetFrontBalanceDate takes as input, so one result can be passed straight to the other.
        /// </summary>
        long GetLastBalanceDate(IPrincipal p_objPrincipal, string p_strBalanceEemId, out string p_strBalanceDate, string p_strHjalririaID);
        long GetFrontBalanceDate(IPrincipal p_objPrincipal, string p_strBalanceEemId, string p_strBalanceDate, out string p_strFrontBalanceDate, string p_strHjalririaID);
        /// <summary>
        /// The rows to check out arrive as a DataTable along with operator, date and remark
        /// strings. Only the long comes back.
        /// </summary>
        long CheckOutPrepayData(IPrincipal p_objPrincipal, DataTable p_dtPrepayData, string p_strOperatorId, string p_strDate, string p_strRemark, string p_strHjalririaID);
        long ModifyBalanceRemark(IPrincipal p_objPrincipal, string p_strBalanceId, string p_strRemark, string p_strHjalririaID);
        long GetEmpIdByCode(IPrincipal p_objPrincipal, string p_strEmpCode, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
