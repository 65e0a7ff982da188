/*
 * Declares the service contract for writing three kinds of cardiogram report records: plain,
 * D-prefixed and Sport. Every member but m_mthUpdateApply takes an IPrincipal first and a
 * hjalriria ID string. The add methods hand the new record ID back through an out parameter. The
 * modify methods and the plain and D deletes take the whole value object instead. The attribute
 * pairs the interface with an assembly file name and a fully qualified class name.
 */
using jalmeDor.Ris.ValueObject;
using System.Security.Principal;
using jalmeDor;


namespace jalmeDor.Ris.Opr.ECG.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ris.Opr.ECG.Svc.dll", "jalmeDor.Ris.Opr.ECG.Svc.clsCardiogramManageSvc")]
    public interface Inf_clsCardiogramManageSvc
    {
        long m_lngAddNewCardiogramReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            out string p_strRecordID, clsRIS_CardiogramReport_VO p_objRecord);
        long m_lngModifyCardiogramReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            clsRIS_CardiogramReport_VO p_objRecord);
        long m_lngDeleteCardiogramReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            clsRIS_CardiogramReport_VO p_objRecord);

        /// <summary>
        /// The D-prefixed trio mirrors the plain cardiogram trio's parameter order but carries
        /// clsRIS_DCardiogramReport_VO records.
        /// </summary>
        long m_lngAddNewDCardiogramReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            out string p_strRecordID, clsRIS_DCardiogramReport_VO p_objRecord);
        long m_lngModifyDCardiogramReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            clsRIS_DCardiogramReport_VO p_objRecord);
        long m_lngDeleteDCardiogramReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            clsRIS_DCardiogramReport_VO p_objRecord);

        long m_lngAddNewSportReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            out string p_strRecordID, clsafmt_report_VO p_objRecord);
        long m_lngModifySportReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_strHjalririaID,
            clsafmt_report_VO p_objRecord);
        /// <summary>
        /// Unlike the other deletes, a Sport report is deleted by record ID rather than by its VO,
        /// and the ID comes before the hjalriria ID.
        /// </summary>
        long m_lngDeleteSportReport(System.Security.Principal.IPrincipal p_objPrincipal, string p_objRecordID, string p_strHjalririaID);

        /// <summary>
        /// Takes the employee ID and name along with the record ID. The hjalriria ID is last here.
        /// </summary>
        long m_lngDeleteSportReportEmp(IPrincipal p_objPrincipal, string p_objRecordID,
  string strEmpID, string strEmpName, string p_strHjalririaID);

        /// <summary>
        /// Both config methods share the parameter shape of m_lngDeleteSportReportEmp: the record
        /// ID, then the employee ID and name, with the hjalriria ID last.
        /// </summary>
        long m_lngConfigCardiogramReport(IPrincipal p_objPrincipal, string p_objRecordID,
    string strEmpID, string strEmpName, string p_strHjalririaID);
        long m_lngConfigDmnCardiogramReport(IPrincipal p_objPrincipal, string p_objRecordID,
    string strEmpID, string strEmpName, string p_strHjalririaID);
   
        /// <summary>
        /// The only void member and the only one here without a principal; it takes an apply ID
        /// rather than a report record.
        /// </summary>
        void m_mthUpdateApply(string p_strApplyID, string p_strHjalririaID);
    }
}
