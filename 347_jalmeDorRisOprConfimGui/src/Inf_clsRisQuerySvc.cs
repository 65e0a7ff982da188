/*
 * Declares the query contract for doctors by department, in-hospital departments and
 * call-privilege checks; each result comes back through out parameters beside a long return value.
 */
namespace jalmeDor.Ris.Opr.Confim.Gui
{
    /// <summary>
    /// The attribute arguments name an assembly and a class for this interface.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ris.Opr.Confim.Svc.dll", "jalmeDor.Ris.Opr.Confim.Svc.clsRisQuerySvc")]
    public interface Inf_clsRisQuerySvc
    {
        long m_lngGetDoctorByDeptID(out System.Data.DataTable p_dtDoctor, string p_strDeptID, bool p_blnHasPrescriptionRight);
        long m_lngGetInHjalririaDept(out System.Data.DataTable p_dtDeptData);
        long m_lngCheckCallPrivilege(System.Security.Principal.IPrincipal p_objPrincipal, string p_strClassName, string p_strMethodName);
    }
}
