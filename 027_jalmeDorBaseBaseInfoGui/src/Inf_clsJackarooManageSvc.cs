/*
 * Contract for jackaroo employee records carried as clsEmployee_VO objects. It covers add, lookup
 * by department, modify, save and delete, mostly with the caller's IPrincipal.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Security.Principal;

    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsJackarooManageSvc")]
    public interface Inf_clsJackarooManageSvc
    {
        /// <summary>
        /// 删除员工
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID"></param>
        /// <returns>long</returns>
        long m_lngDelEmploy(IPrincipal p_objPrincipal, string p_strEmpID, string p_strOperatorID, string p_strHjalririaID);

        long m_lngAddNew(IPrincipal p_objPrincipal, out string p_strRecordID, clsEmployee_VO p_objRecord, string p_strEmpId);

        long m_lngFindJackarooByDeptID(IPrincipal p_objPrincipal, string p_strDeptId, string p_strHjalririaID, out clsEmployee_VO[] p_objResultArr);
        long m_lngModifyJackarooInfo(IPrincipal p_objPrincipal, string p_strOperatorID, clsEmployee_VO p_objEmpVO, string p_strEmpID, string p_strHjalririaId);
        /// <summary>
        /// Save takes p_strOldEmpID and returns p_strNewEmpID separately, so the ID after the call
        /// can differ from the one passed in.
        /// </summary>
        long m_lngSaveJackarooInfo(IPrincipal p_objPrincipal, string p_strOperatorID, clsEmployee_VO p_objEmpVO, string p_strOldEmpID, string p_strHjalririaID, out string p_strNewEmpID);
    }
}
