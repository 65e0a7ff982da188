/*
 * Declares finance reports: workload over a date range and department, the list of finance
 * employees, and payoff charges over a date range for one employee.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReportSvc")]
    public interface Inf_clsReportSvc
    {
        long m_lngGetFinanceWorkLoadRpt(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, string p_strDeptID, out DataTable p_dtbData, string p_strHjalririaID);
        long m_lngGetFinanceEmp(IPrincipal p_objPrincipal, out DataTable DtEmpname, string p_strHjalririaID);
        long m_lngGetRptPayoffCharge(IPrincipal p_objPrincipal, string BeginDate, string EndDate, string EmpID, out DataTable p_dtbData, string p_strHjalririaID);
    }
}
