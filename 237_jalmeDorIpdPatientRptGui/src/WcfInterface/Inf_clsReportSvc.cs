/*
 * Declares remote report calls that return DataTables through out parameters, for date ranges,
 * departments or a single inpatient ID. Each call takes the caller's IPrincipal first and a string
 * ID last, and returns a long.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Ipd.Patient.Rpt.Svc.dll", "jalmeDor.Ipd.Patient.Rpt.Svc.clsReportSvc")]
    public interface Inf_clsReportSvc
    {
        long m_lngBabyRegisterReport(IPrincipal p_objPrincipal, System.DateTime p_dtFromTime, System.DateTime p_dtToTime, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetDept(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// intType is an int code passed next to the department ID, and this interface defines none
        /// of its values.
        /// </summary>
        long m_lngRptAllOutHjalririaRegByDate(IPrincipal p_objPrincipal, System.DateTime p_dtmStartTime, System.DateTime p_dtmEndTime, string p_strDeptID, int intType, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Same signature as the method above; only the _Obdatix suffix tells them apart.
        /// </summary>
        long m_lngRptAllOutHjalririaRegByDate_Obdatix(IPrincipal p_objPrincipal, System.DateTime p_dtmStartTime, System.DateTime p_dtmEndTime, string p_strDeptID, int intType, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Combines an inpatient ID, an int status code, a date range and a department ID in one
        /// call.
        /// </summary>
        long m_lngGetOutHjalririaPatientInfo(IPrincipal p_objPrincipal, string p_strInPatientId, int p_intPstatus, System.DateTime p_dtmStarDate, System.DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
