/*
 * Remote report-query service contract whose members return a long and pass rows back through an
 * out DataTable. Every member except m_lngGetData takes a hjalriria ID.
 */
using System.Data;
using System.Collections.Generic;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor;

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// The attribute names the assembly and the full class name behind this interface.
    /// </summary>
    [ComImport("Pacs.Rpt.Svc.dll", "jalmeDor.Pacs.Rpt.Svc.clsPacsRptQuerySvc")]
    public interface Inf_clsPacsRptQuerySvc
    {
        /// <summary>
        /// Same signature as m_lngGetDoctorBYdeptData on Inf_clsRadiologyReport_Service.
        /// </summary>
        long m_lngGetDoctorBYdeptData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID);

        long m_lngGetdeptdescData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strHjalririaID);

        long m_lngGetCheckPart(out DataTable p_dtbCheckPart, string p_strHjalririaID);

        long m_lngGetAllCheckPart(string p_strApplyTypeID, out DataTable p_dtbCheckPart, string p_strHjalririaID);
       
        /// <summary>
        /// Takes SQL text and a list of parameter values instead of a hjalriria ID.
        /// </summary>
        long m_lngGetData(string p_strSql,List<object> p_lstParam,out DataTable p_dtValue);
    }
}
