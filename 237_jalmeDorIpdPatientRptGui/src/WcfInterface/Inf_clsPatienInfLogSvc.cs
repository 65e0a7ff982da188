/*
 * Declares calls that add patient log records, either one at a time or as an array, and read them
 * back as a DataTable for a date range.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface
{
    using jalmeDor.Base.ObjectGenerator;
    using System;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Ipd.ValueObject;

    [ComImport("Ipd.Patient.Rpt.Svc.dll", "jalmeDor.Ipd.Patient.Rpt.Svc.clsPatienInfLogSvc")]
    public interface Inf_clsPatienInfLogSvc
    {
        long AddPatienInfLog(IPrincipal p_objPrincipal, clsPatientInfLog p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// This is the array form of the single-record add above, and it takes the same final ID
        /// string.
        /// </summary>
        long m_lngAddPatientInfLog(IPrincipal p_objPrincipal, clsPatientInfLog[] p_objRecordArr, string p_strHjalririaID);

        long GetLogByDate(IPrincipal p_objPrincipal, DateTime p_dtStartDate, DateTime p_dtEndDate, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
