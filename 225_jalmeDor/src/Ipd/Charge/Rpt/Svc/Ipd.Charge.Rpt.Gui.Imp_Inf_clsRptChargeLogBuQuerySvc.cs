/*
 * Declares a charge log report query filtered by report type, confirm number, type, date range and
 * departments, plus a charge item category lookup.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Collections;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptChargeLogBuQuerySvc")]
    public interface Inf_clsRptChargeLogBuQuerySvc
    {
        /// <summary>
        /// Departments are passed as a non-generic ArrayList, unlike the string arrays used in
        /// other report contracts.
        /// </summary>
        long m_lngRptLogBuShou(IPrincipal p_objPrincipal, int RptType, string ConfirmNo, string typeid, string BeginDate, string EndDate, ArrayList DeptIDArr, out DataTable dtCharge, string p_strHjalririaID);
        long m_lngGetChargeItemCat(IPrincipal p_objPrincipal, int flag, out DataTable dt, string p_strHjalririaID);
    }
}
