/*
 * Declares four lookups, each returning a DataTable through an out parameter; only
 * m_lngQueryApprovalDeptInfo takes a filter, p_strEmpID, ahead of its out table.
 */
using System.Runtime.InteropServices;
using jalmeDor;
using System.Data;

namespace jalmeDor.Ana.Dict.Gui
{
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Dict.Svc.dll", "jalmeDor.Ana.Dict.Svc.clsAnaApprovalDeptQuerySvc")]
    public interface Inf_clsAnaApprovalDeptQuerySvc
    {
        long m_lngQueryApprovalDoctorInfo(out DataTable p_dtResult,
                                                       string p_strHospitlid_chr); 
        /// <summary>
        /// The out table sits second here, not first as in the other three members, so positional
        /// calls must follow this order.
        /// </summary>
        long m_lngQueryApprovalDeptInfo(string p_strEmpID,
                                                  out DataTable p_dtReslult,
                                                    string p_strHospitlid_chr); 

        long m_lngGetAllDeptInfo(out DataTable p_dtResult,
                                 string p_strHospitlid_chr);

        long m_lngGetAllEmployeeInfo(out DataTable p_dtResult,
                                     string p_strHospitlid_chr);
    }
}
