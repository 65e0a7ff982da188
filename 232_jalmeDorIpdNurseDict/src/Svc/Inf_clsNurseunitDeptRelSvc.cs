/*
 * Declares the nurse unit and department link service that clsDcl_NurseunitDeptRel wraps. Each
 * method takes the IPrincipal first and p_strHjalririaID last and returns a long code.
 */
using System.Security.Principal;
using System.Data;
using jalmeDor;

namespace jalmeDor.Ipd.Nurse.Dict.Svc
{
    /// Class clsNurseunitDeptRelSvc
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Nurse.Dict.Svc.dll", "jalmeDor.Ipd.Nurse.Dict.Svc.clsNurseunitDeptRelSvc")]
    public interface Inf_clsNurseunitDeptRelSvc
    {

        long m_lngGetAllDept(IPrincipal p_objPrincipal,out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetDeptCode(IPrincipal p_objPrincipal, string p_sysCode, string p_parmCode, out string[] strRst, string p_strHjalririaID);
        long m_lngGetAllNurseunitDeptMaping(IPrincipal p_objPrincipal,out DataTable p_dtResult, string p_strHjalririaID);
        long m_lngGetOneRecordTimestampByX(IPrincipal p_objPrincipal, string p_tableName, string p_fieldName, string p_findId, out DataTable p_dtResult, string p_strHjalririaID);
        /// <summary>
        /// The out sequence comes right after the principal and the operator ID precedes the
        /// machine, an order that differs from the wrapper's.
        /// </summary>
        long m_lngAddNurseunitDeptMaping(IPrincipal p_objPrincipal, out string p_strSeq, string p_strNurseunitId, string p_strDeptId, string p_strOperatorId, string p_strMachine, string p_strHjalririaID);
        long m_lngRemoveNurseunitDeptMaping(IPrincipal p_objPrincipal, string p_strSeq, string p_strHjalririaID);
        /// <summary>
        /// Overload of the removal above that adds the department and unit IDs after the sequence.
        /// </summary>
        long m_lngRemoveNurseunitDeptMaping(IPrincipal p_objPrincipal, string p_strSeq, string p_strDeptId, string p_strNurseunitId, string p_strHjalririaID);
        long m_lngUpdateMachine(IPrincipal p_objPrincipal, string p_strUnitID, string p_strMachine, string p_strHjalririaID);

    }
}
