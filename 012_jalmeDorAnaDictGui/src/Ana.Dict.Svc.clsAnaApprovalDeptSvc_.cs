/*
 * Declares three calls keyed by an employee id string: one adds a set of department ids, and the
 * other two take only the id.
 */
using System.Runtime.InteropServices;
using jalmeDor;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaApprovalDeptSvc")]
    public interface Inf_clsAnaApprovalDeptSvc
    {
        /// <summary>
        /// p_strDeptIdArr passes all department ids for one employee in a single call rather than
        /// one call per id.
        /// </summary>
        long m_lngAddApprovalDeptInfo(string p_strEmpID,
                                                string[] p_strDeptIdArr,
                                                string p_strHospitlid_chr);
        long m_lngEnableEmp(string p_strEmpID,
                                      string p_strHospitlid_chr);
        long m_lngDisableEmpApproval(string p_strEmpID,
                                                   string p_strHospitlid_chr);
    }
}
