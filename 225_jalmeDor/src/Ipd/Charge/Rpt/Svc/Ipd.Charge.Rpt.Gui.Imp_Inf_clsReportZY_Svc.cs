/*
 * Declares inpatient department report calls: saving a clsRptDeptZyVO record, reading employees
 * and checkout history, and looking up a form name, a name string and nursing patient counts.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReportZY_Svc")]
    public interface Inf_clsReportZY_Svc
    {
        long m_lngSaveOrUpdateRecord(IPrincipal p_objPrincipal, clsRptDeptZyVO p_objRptDeptZyVO, string p_strHjalririaID);
        long m_lngGetRecEmp(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// This signature and m_lngGetRecEmp also appear on Inf_clsRptDeptIncomeForFinance_SELBEZOSvc.
        /// Changing one contract does not change the other.
        /// </summary>
        long m_lngGetPayTypeAndCheckOutDatahistory_SELBEZO(IPrincipal p_objPrincipal, string RptID, string p_strDate_begin, string p_strDate_end, string BALANCEEMP, out DataTable dtRecipesumde, out DataTable dtCheckOut, out DataTable dtRecipeinv, string p_strHjalririaID);
        /// <summary>
        /// Looks up by full class name and an operation-way string, and returns the form name as an
        /// out string.
        /// </summary>
        long m_lngFindModeName(IPrincipal p_objPrincipal, string p_strFullClassName, string p_strOpeWay, out string p_strFormName, string p_strHjalririaID);
        /// <summary>
        /// s is passed by ref, so callers must assign it before the call. It is also the only way a
        /// value comes back.
        /// </summary>
        long m_lngGetHjalririaName(IPrincipal p_objPrincipal, ref string s, string p_strHjalririaID);
        long m_lngGetRptNusingPatientCount(IPrincipal p_objPrincipal, DateTime dtmTmp, string DeptID, out DataTable dt, string p_strHjalririaID);
    }
}
