/*
 * Declares remote calls that return department lists and mappings, patient-transfer data, saved
 * data and date-ranged reports. Each method takes the caller's IPrincipal first and a string ID
 * last, returns a long, and gives its data back only through out parameters. This interface holds
 * no state, so the calls can be made in any order.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui.WcfInterface
{
    using jalmeDor.Base.ObjectGenerator;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Ipd.ValueObject;

    /// <summary>
    /// The attribute names a DLL file and a fully qualified class as plain strings, which the
    /// compiler does not check.
    /// </summary>
    [ComImport("Ipd.Patient.Rpt.Svc.dll", "jalmeDor.Ipd.Patient.Rpt.Svc.clsHISDoctorAdviceNoTransation_Svc")]
    public interface Inf_clsHISDoctorAdviceNoTransation_Svc
    {
        long m_lngGetSysDeptInfo(IPrincipal p_objPrincipal, out clsSysDeptInfo[] p_objSysDeptArr, string p_strHjalririaID);

        long m_lngGetConfigDeptTree(IPrincipal p_objPrincipal, out clsConfigDeptInfo[] p_objConfigDeptInfoArr, string p_strHjalririaID);

        long m_lngGetDefaultDept(IPrincipal p_objPrincipal, string p_strEmpID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// Returns two results from one call: a list of strings and a string-to-string dictionary.
        /// </summary>
        long m_lngGetPatientTranSysDept(IPrincipal p_objPrincipal, out List<string> p_lstSysDept, out Dictionary<string, string> p_dtnBaDeptId, string p_strHjalririaID);

        long m_lngGetBaDepeNumAndHISdeptId(IPrincipal p_objPrincipal, out Dictionary<string, string> p_dtnBADeptId, string p_strHjalririaID);

        /// <summary>
        /// Out and input parameters are interleaved here: the out message comes before the bool
        /// input, so callers must keep this exact order.
        /// </summary>
        long m_lngGetPatientTransferInfo(IPrincipal p_objPrincipal, System.DateTime p_dtmDate, int p_intPatientType, out string strMessage, bool p_blnIsGuangYi3Yuan, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetParam0008(IPrincipal p_objPrincipal, out List<string> p_lstYBType, string p_strHjalririaID);

        long m_lngGetSaveData(IPrincipal p_objPrincipal, System.DateTime p_dtmDate, out DataTable p_dtSaveData, string p_strHjalririaID);

        /// <summary>
        /// Years and dates are passed as strings rather than DateTime, so this signature enforces
        /// no date format.
        /// </summary>
        long m_lngHemodialysisReport(IPrincipal p_objPrincipal, string p_strBeginYear, string p_strEndYear, string p_strBeginDate, string p_strEndDate, int p_intDateType, int p_intDiagnoseType, out DataTable p_dtbResult, string p_strHjalririaID);

        long m_lngGetOutPatient(IPrincipal p_objPrincipal, int p_intArchivedStatus, int p_intType, System.DateTime p_dtmStarDate, System.DateTime p_dtmEndDate, string p_strDeptId, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
