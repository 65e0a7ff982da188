/*
 * Declares patient charge queries for bursary reports: last patient info, charge classification
 * and items for one register and charge number, and history keyed by inpatient ID or register ID.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using jalmeDor.Ipd.ValueObject;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsRptBursaryChargeQuerySvc")]
    public interface Inf_clsRptBursaryChargeQuerySvc
    {
        long m_lngGetLastPatientInfo(IPrincipal p_objPrincipal, string p_strInpatientId, out DataTable p_dtbData, string p_strHjalririaID);
        long m_lngGetChargeClassify(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag, out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out DataTable p_dtbData, string p_strHjalririaID);
        /// <summary>
        /// Takes the same inputs as m_lngGetChargeClassify and returns the same patient VO and
        /// name. The items come back as a List of clsBihPatientCharge_VO plus a List&lt;string&gt;
        /// instead of a DataTable.
        /// </summary>
        long m_lngGetChargeItem(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strChargeNo, int p_intType, decimal p_dmlPersent, int p_intChargeFlag, out clsBihPatient_VO p_objBihPatientVO, out string p_strRecempName, out System.Collections.Generic.List<clsBihPatientCharge_VO> p_lstObjBihChargeVoArr, out System.Collections.Generic.List<string> p_lststrDate, string p_strHjalririaID);
        long m_lngGetHistoryItem(IPrincipal p_objPrincipal, string p_strInPatientID, out DataTable p_dtbData, string p_strHjalririaID);
        /// <summary>
        /// Same as m_lngGetHistoryItem but keyed by register ID instead of inpatient ID.
        /// </summary>
        long m_lngGetHistoryItemByRegId(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtbData, string p_strHjalririaID);
        long m_lngGetHistory(IPrincipal p_objPrincipal, string p_strInpatientID, out DataTable p_dtbReulst, string p_strHjalririaID);
    }
}
