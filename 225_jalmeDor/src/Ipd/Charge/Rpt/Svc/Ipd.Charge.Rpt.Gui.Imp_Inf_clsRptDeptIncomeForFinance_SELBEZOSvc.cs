/*
 * Declares finance department income queries bound by the attribute to
 * clsRptDeptIncomeForFinance_SELBEZOSvc, separate from Inf_clsReportZY_Svc.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptDeptIncomeForFinance_SELBEZOSvc")]
    public interface Inf_clsRptDeptIncomeForFinance_SELBEZOSvc
    {
        /// <summary>
        /// m_lngGetRecEmp and m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO repeat the signatures on
        /// Inf_clsReportZY_Svc, but they bind to a different type.
        /// </summary>
        long m_lngGetRecEmp(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        long m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(IPrincipal p_objPrincipal, string RptID, string p_strDate_begin, string p_strDate_end, string BALANCEEMP, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv, string p_strHjalririaID);
        /// <summary>
        /// The only query input is a string named strSQL, and the rows come back in dtbResult.
        /// </summary>
        long m_lngGetPatientRegiestId_SELBEZO(IPrincipal p_objPrincipal, string strSQL, out DataTable dtbResult, string p_strHjalririaID);
    }
}
