namespace jalmeDor.Ipd.Patient.Gui
{
    using jalmeDor;
    using jalmeDor.Base.ObjectGenerator;
    using System;
    using System.Data;
    using System.Security.Principal;

    [ComImport("Ipd.Patient.Svc.dll", "jalmeDor.Ipd.Patient.Svc.clsPacsPatientQuerySvc")]
    public interface Inf_clsPacsPatientQuerySvc
    {
        /// <summary>
        /// The out table is not the last parameter, because the department and hjalriria ID follow
        /// it. Positional callers must keep this exact order.
        /// </summary>
        long m_lngPacsPatientInfo(IPrincipal p_objPrincipal, DateTime dtStart, DateTime dtEnd, int flag, string m_strzyh, string m_strCardno, string m_strName, out DataTable dtResult, string m_strDepartmentID, string p_strHjalririaID);
    }
}
