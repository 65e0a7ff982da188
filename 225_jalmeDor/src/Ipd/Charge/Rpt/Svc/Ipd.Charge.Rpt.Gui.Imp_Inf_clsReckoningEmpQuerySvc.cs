/*
 * Declares employee reckoning queries: day reckoning times over a date range, employee lookup by
 * number, and employees with charges not yet balanced up to an end date.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using jalmeDor.Base.Global.Data;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReckoningEmpQuerySvc")]
    public interface Inf_clsReckoningEmpQuerySvc
    {
        /// <summary>
        /// The _Obdatix method below has this exact signature, so a call to the wrong one still
        /// compiles.
        /// </summary>
        long m_lngGetDayReckoningTime(IPrincipal p_objPrincipal, string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
        /// <summary>
        /// Returns the ID and the name as separate out strings. Inf_clsReport declares the same
        /// signature, but it binds to a different type.
        /// </summary>
        long m_lngGetEmployee(IPrincipal p_objPrincipal, string EmpNo, out string EmpID, out string EmpName, string p_strHjalririaID);
        long m_lngGetChargeNoBalanceEmpList(IPrincipal p_objPrincipal, string p_strEndDate, out DataTable p_dtbNoBalanceList, string p_strHjalririaID);
        /// <summary>
        /// Differs from the overload above only by its leading List&lt;string&gt; of employee IDs.
        /// </summary>
        long m_lngGetChargeNoBalanceEmpList(IPrincipal p_objPrincipal, System.Collections.Generic.List<string> p_lstEmpIds, string p_strEndDate, out DataTable p_dtbNoBalanceList, string p_strHjalririaID);
        long m_lngGetDayReckoningTime_Obdatix(IPrincipal p_objPrincipal, string EmpID, string BeginDate, string EndDate, int p_intType, out DataTable dt, enmHjalriria p_enmHjalriria, string p_strHjalririaID);
    }
}
