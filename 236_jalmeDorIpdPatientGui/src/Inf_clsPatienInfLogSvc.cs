/*
 * Declares a log contract that adds one record, adds an array of records, or reads the records
 * between two dates as a table.
 */
namespace jalmeDor.Ipd.Patient.Gui
{
    using jalmeDor;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Ipd.ValueObject;
    using System;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPatienInfLogSvc")]
    public interface Inf_clsPatienInfLogSvc
    {
        long AddPatienInfLog(IPrincipal p_objPrincipal, clsPatientInfLog p_objRecord, string p_strHjalririaID);
        /// <summary>
        /// Takes an array, where AddPatienInfLog takes a single clsPatientInfLog.
        /// </summary>
        long m_lngAddPatientInfLog(IPrincipal p_objPrincipal, clsPatientInfLog[] p_objRecordArr, string p_strHjalririaID);
        long GetLogByDate(IPrincipal p_objPrincipal, DateTime p_dtStartDate, DateTime p_dtEndDate, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
