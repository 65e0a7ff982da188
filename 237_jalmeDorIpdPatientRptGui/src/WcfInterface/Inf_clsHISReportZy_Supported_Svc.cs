/*
 * Declares remote report calls that each return a DataTable through an out parameter. Each call
 * takes the caller's IPrincipal first and a string ID last, and returns a long.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface
{
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.ObjectGenerator;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Ipd.Patient.Rpt.Svc.dll", "jalmeDor.Ipd.Patient.Rpt.Svc.clsHISReportZy_Supported_Svc")]
    public interface Inf_clsHISReportZy_Supported_Svc
    {
        /// <summary>
        /// All four range bounds are strings despite their dtm prefix, so no date type is enforced.
        /// </summary>
        long m_lngGetCollectorReport_PatientSource(IPrincipal p_objPrincipal, string p_dtmStart, string p_dtmEnd, string p_dtmOutStart, string p_dtmOutEnd, out DataTable p_dtbReulst, string p_strHjalririaID);

        long m_lngMZDoctorInpatientCount(IPrincipal p_objPrincipal, string p_strSartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngRptInHjalririaRegByDate(IPrincipal p_objPrincipal, System.DateTime p_dtmStartTime, System.DateTime p_dtmEndTime, string p_strDeptID, enmHjalriria p_enmHjalriria, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Takes the same arguments as the by-date call above, except that the range is two ID
        /// strings instead of two DateTime values.
        /// </summary>
        long m_lngRptInHjalririaRegByInpatID(IPrincipal p_objPrincipal, string p_strStartID, string p_strEndID, string p_strDeptID, enmHjalriria p_enmHjalriria, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngRptOutHjalririaRegByDate(IPrincipal p_objPrincipal, System.DateTime p_dtmDate, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
