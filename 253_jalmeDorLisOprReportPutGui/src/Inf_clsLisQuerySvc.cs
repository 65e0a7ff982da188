/*
 * Declares lookups against the query service class named below: devices, sample types, templates,
 * reference values and patients. Most methods take a principal and a hjalriria ID, return a long,
 * and hand back DataTables, a DataSet or value objects through out parameters.
 */
using jalmeDor.Base.ObjectGenerator;
namespace jalmeDor.Lis.Opr.ReportPut.Gui
{
    using System.Data;
    using System.Security.Principal;
    using jalmeDor.Lis.ValueObject;

    [ComImport("Lis.Opr.ReportPut.Svc.dll", "jalmeDor.Lis.Opr.ReportPut.Svc.clsLisQuerySvc")]
    public interface Inf_clsLisQuerySvc
    {
        long m_lngGetAllDevice(IPrincipal p_objPrincipal, string p_strHjalririaID, out clsLisDevice_VO[] p_objLisDeviceListVO);
        /// <summary>
        /// Fills three tables in one call: sample statuses, check categories and application units.
        /// </summary>
        long m_lngGetInputReportInitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtAllSampleStatus, out DataTable p_dtAllCheckCategory, out DataTable p_dtAllAppUnit);
        long m_lngQryAllSampleType(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbAllSampleCharacter);
        long m_lngQueryAppEmpDeptMap(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtResult);
        long m_lngQueryDefaultValueTemplate(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtDefaultValueTemplate);
        long m_lngQueryLisItemRefValue(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtItemRefValue);
        /// <summary>
        /// Returns a DataSet rather than a DataTable, so the result can hold more than one table.
        /// </summary>
        long m_lngQueryDeviceApplyUnitInfo(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataSet p_dsDeviceUnitInfo);
        /// <summary>
        /// The only query in this contract without a principal. It looks up a patient by card and
        /// hjalriria alone.
        /// </summary>
        long m_lngQueyPatintInfo(string p_strPatientCard, string p_strHjalririaID, out clsPatient_VO p_objPatientVO);
    }
}
