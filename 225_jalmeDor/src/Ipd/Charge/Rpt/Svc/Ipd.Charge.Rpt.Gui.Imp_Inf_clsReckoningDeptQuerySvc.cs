namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReckoningDeptQuerySvc")]
    public interface Inf_clsReckoningDeptQuerySvc
    {
        /// <summary>
        /// Four tables come back in this order. They are all DataTable, so swapping two arguments
        /// still compiles.
        /// </summary>
        long m_lngRptReckoningDept(IPrincipal p_objPrincipal, string BeginDate, string EndDate, out DataTable dtCharge, out DataTable dtPayment, out DataTable dtRemarkInfo, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
