/*
 * Declares the read-side contract for cardiogram data. It has list, by-ID and by-condition lookups
 * for the three report types and DataTable statistics over a date range. It also covers patient
 * lookups by different keys, setting and dictionary lookups, and get/set pairs for two
 * configuration tables. Results come back through out or ref parameters. Every member returns a
 * long except m_mthGetApplyUnitIsDistribute, which returns a bool. Most members put the hjalriria
 * ID just before the result parameter; m_lngGetDoctorData puts its out table first.
 */
using System.Data;
using System.Collections.Generic;
using jalmeDor.Ris.ValueObject;
using jalmeDor.Pacs.ValueObject;
using System.Security.Principal;
using jalmeDor;

namespace jalmeDor.Ris.Opr.ECG.Gui
{
    /// <summary>
    /// The attribute names the same assembly file as the write contract, with a different class
    /// name.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ris.Opr.ECG.Svc.dll", "jalmeDor.Ris.Opr.ECG.Svc.clsRISCardiogramDataQuerySvc")]
    public interface Inf_clsRISCardiogramDataQuerySvc
    {
        long m_lngGetCardiogramReportArr(IPrincipal p_objPrincipal, string p_strHjalririaID,
            out clsRIS_CardiogramReport_VO[] p_objResultArr);
        long m_lngGetSportReportArr(IPrincipal p_objPrincipal, string p_strHjalririaID,
            out clsafmt_report_VO[] p_objResultArrSport);
        /// <summary>
        /// The by-ID lookups take the record ID before the hjalriria ID and return a single value
        /// object rather than an array.
        /// </summary>
        long m_lngGetCardiogramReportByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID,
            out clsRIS_CardiogramReport_VO p_objResult);
        /// <summary>
        /// The date bounds are passed as strings. The hjalriria ID always comes just before the out
        /// array.
        /// </summary>
        long m_lngGetCardiogramReportByCondition(IPrincipal p_objPrincipal,
            string p_strFromDat, string p_strToDat, string p_strPatientNo, string p_strInPatientNo, string p_strPatientName, string p_strDept,
            string p_strReportNo, string strIsSpecail,string strReporter, string p_strHjalririaID, out clsRIS_CardiogramReport_VO[] p_objResultArr);
        /// <summary>
        /// Unlike the by-condition search, this filters by department and a diagnoses string and
        /// returns a DataTable rather than value objects.
        /// </summary>
        long m_lngGetCardiogramdbt(IPrincipal p_objPrincipal, string p_strFromDat, string p_strToDat, string p_strDept, string strDiagnoses,
             string p_strHjalririaID, out DataTable p_objResultDtb);

        long m_lngGetDCardiogramReportArr(IPrincipal p_objPrincipal, string p_strHjalririaID,
            out clsRIS_DCardiogramReport_VO[] p_objResultArr);
        long m_lngGetDCardiogramReportByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID,
            out clsRIS_DCardiogramReport_VO p_objResult);
        /// <summary>
        /// Takes the same eleven inputs, in the same order, as the plain cardiogram search, but
        /// returns D-prefixed records.
        /// </summary>
        long m_lngGetDCardiogramReportByCondition(IPrincipal p_objPrincipal,
            string p_strFromDat, string p_strToDat, string p_strPatientNo, string p_strInPatientNo, string p_strPatientName, string p_strDept,
            string p_strReportNo, string strIsSpecail, string strReporter, string p_strHjalririaID, out clsRIS_DCardiogramReport_VO[] p_objResultArr);

        long m_lngGetDnmCardiogramdbt(IPrincipal p_objPrincipal, string p_strFromDat, string p_strToDat, string p_strDept, string strDiagnoses,
               string p_strHjalririaID, out DataTable p_objResultDtb);

        long m_lngGetSportReport(IPrincipal p_objPrincipal,
            string p_strID, string p_strHjalririaID,
             out clsafmt_report_VO p_objResult);
        long m_lngGetSportReportByCondition(IPrincipal p_objPrincipal,
            string p_strFromDat, string p_strToDat, string p_strPatientNo, string p_strInPatientNo, string p_strPatientName, string p_strDept,
            string p_strReportNo, string strIsSpecail, string strReporter, string p_strHjalririaID, out clsafmt_report_VO[] p_objResultArr);

        /// <summary>
        /// This and the two patient lookups after it each take a different key string before the
        /// hjalriria ID and return a DataTable.
        /// </summary>
        long m_lngGetPatientInfo(IPrincipal p_objPrincipal, string m_strBihNo, string p_strHjalririaID, out DataTable m_objTable);
        long m_lngGetPat(System.Security.Principal.IPrincipal p_objPrincipal,
           string carID, string p_strHjalririaID,
           out DataTable dtResult);

        long m_mthGetApplTypeID(string p_strHjalririaID, out string TypeID);
        /// <summary>
        /// Looks up one value keyed by a setting ID and a module ID, returning it as an out string.
        /// </summary>
        long m_strGetsetstatusFromt_sys_setting(IPrincipal p_objPrincipal, string p_strsetid_chr, string p_strModuledid, string p_strHjalririaID, out string p_strResult);
  
        long m_mthGetDEPTDESC(string p_strHjalririaID, out DataTable dtDept);

        long m_lngGetPatByInPatientID(System.Security.Principal.IPrincipal p_objPrincipal,
            string strInPatientID, string p_strHjalririaID,
         out DataTable dtResult);






        /// <summary>
        /// The table comes in by ref, so the caller supplies the variable that receives the result.
        /// </summary>
        long m_mthGetMedicalSetConfig(string p_strHjalririaID, ref DataTable dtResult);

        /// <summary>
        /// Takes the table to store and also reports a result through ref lngRes, alongside the
        /// long return value.
        /// </summary>
        long m_mthSetMedicalSetConfig(string p_strHjalririaID, DataTable dtResult, ref long lngRes);



        /// <summary>
        /// Fills two tables in one call through ref parameters.
        /// </summary>
        long m_mthGetApplyUnitInDept(string p_strHjalririaID, ref DataTable dtApplyUnitInDept, ref DataTable dtApplyUnit);

        /// <summary>
        /// Takes an int index along with a list of strings.
        /// </summary>
        long m_mthSetApplyUnitInDept(int intIndex, string p_strHjalririaID, List<string> objLst);

        /// <summary>
        /// Returns a bool and also passes a value back through the ref string attachtype_int.
        /// </summary>
        bool m_mthGetApplyUnitIsDistribute(string strtypeid, string p_strHjalririaID, ref string attachtype_int);

        long m_lngGetDoctorData(out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID);
        long m_lngGetDeptData(string p_strHjalririaID, out DataTable PartName);

        #region HIS.Pub.ImageQuery.cs
         long m_lngGetAllSyncInfo(string p_strHjalririaID, out clsCustom_SyncInfo[] p_objSyncInfoArr);

        /// <summary>
        /// The only method here with neither a hjalriria ID nor a principal.
        /// </summary>
        long m_lngGetTarget_GUIByID(string p_strChildSql, out clsCustom_Target_GUI p_objTarget, bool p_blnIsTargetForm);
        #endregion
    }
}
