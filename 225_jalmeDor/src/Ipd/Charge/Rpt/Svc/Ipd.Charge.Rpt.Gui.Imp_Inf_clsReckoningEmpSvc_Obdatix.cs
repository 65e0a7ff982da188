/*
 * Declares one reckoning report. It has the same inputs as m_lngRptReckoningEmp on
 * Inf_clsReckoningEmpSvc and adds three DataTables just before the remark string.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReckoningEmpSvc_Obdatix")]
    public interface Inf_clsReckoningEmpSvc_Obdatix
    {
        long m_lngRptReckoningEmp_Obdatix(IPrincipal p_objPrincipal, string EmpID, bool IsRec, string m_strchargetime, string RecTime, out DataTable dtCharge, out DataTable dtInvoice, out DataTable dtPayment, out DataTable dtPrepayChargeNo, out DataTable p_dtbYb, out DataTable p_dtbYbXnh, out DataTable p_dtbCwdYb, out string RemarkInfo, string p_strHjalririaID);
    }
}
