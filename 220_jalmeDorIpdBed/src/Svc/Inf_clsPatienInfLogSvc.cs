/*
 * Declares calls that pass clsPatientInfLog records in and return DataTables, all carried out by a
 * class in another assembly named by the attribute. Each method takes a principal and
 * p_strHjalririaID and returns a long status.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.Runtime.InteropServices;
using jalmeDor.Ipd.ValueObject;
using jalmeDor;

namespace jalmeDor.Ipd.Bed.Svc
{
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPatienInfLogSvc")]
    public interface Inf_clsPatienInfLogSvc
    {

        long AddPatienInfLog(IPrincipal p_objPrincipal, clsPatientInfLog p_objRecord, string p_strHjalririaID);

        /// <summary>
        /// Takes a whole array of clsPatientInfLog records in one call, where AddPatienInfLog takes
        /// a single record.
        /// </summary>
        long m_lngAddPatientInfLog(IPrincipal p_objPrincipal, clsPatientInfLog[] p_objRecordArr, string p_strHjalririaID);

        long GetLogByDate(IPrincipal p_objPrincipal, DateTime p_dtStartDate, DateTime p_dtEndDate, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetPatientInfo(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);

        long m_lngGetOutDiagnose(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
