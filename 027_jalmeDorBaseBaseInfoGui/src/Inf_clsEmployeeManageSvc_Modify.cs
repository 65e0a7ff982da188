/*
 * Write-side employee service contract. It adds, changes and removes employees, role maps,
 * work-group and department memberships, digital-sign links and images, and it sets default
 * departments and doctor prescription rights. Most calls carry the caller's IPrincipal and a
 * p_strEmpId along with the record. Three add calls hand back p_strRecordID through an out string.
 * The employee add and modify calls come in pairs, where the longer overload also takes
 * p_strGhRule.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Collections;
    using System.Security.Principal;

    /// <summary>
    /// The attribute pairs this interface with the clsEmployeeManageSvc_Modify class name, kept
    /// apart from the query contract in Inf_clsEmployeeManageSvc.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsEmployeeManageSvc_Modify")]
    public interface Inf_clsEmployeeManageSvc_Modify
    {
        /// <summary>
        /// 添加UserRole表一行
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objT_SYS_EMPROLEMAP"></param>
        /// <returns>long</returns>
        long m_lngAddnewRolemap(IPrincipal p_objPrincipal, clsT_SYS_EMPROLEMAP p_objT_SYS_EMPROLEMAP, out string p_strRecordID, string p_strEmpId);
        /// <summary>
        /// objArr is an untyped ArrayList, so the compiler cannot check what kind of objects the
        /// caller puts in it.
        /// </summary>
        long m_lngSaveDoctorRecipePurview(ArrayList objArr, int Flag, string p_strHjalririaID);

        /// <summary>
        /// 添加新的一行工作组Map表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        long m_lngAddNewGroupEmp(IPrincipal p_objPrincipal, out string p_strRecordID, clsT_BSE_GROUPEMP p_objRecord, string p_strEmpId);

        /// <summary>
        /// 添加人员到部门之间关系map中
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        long m_lngAddNewDeptEmp(IPrincipal p_objPrincipal, clsEmployeeDeptMap_VO p_objRecord);

        /// <summary>
        /// 添加新的一行记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns>long</returns>
        long m_lngAddNewEmp(IPrincipal p_objPrincipal, out string p_strRecordID, clsEmployee_VO p_objRecord, string p_strEmpId);
        /// <summary>
        /// This overload of m_lngAddNewEmp also passes p_strGhRule, the same-named string that the
        /// query contract's m_lngGetEmpByID overload returns.
        /// </summary>
        long m_lngAddNewEmp(IPrincipal p_objPrincipal, out string p_strRecordID, clsEmployee_VO p_objRecord, string p_strEmpId, string p_strGhRule);

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="intDeleqm"></param>
        /// <param name="strEmpID"></param>
        /// <returns></returns>
        long m_lngDeleteImg(IPrincipal p_objPrincipal, string strEmpID, int intDeleqm, string p_strEmpId, string p_strHjalririaID);

        /// <summary>
        /// 删除该部门下的人员
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        long m_lngDeleteDeptEmp(IPrincipal p_objPrincipal, clsEmployeeDeptMap_VO p_objRecord);

        /// <summary>
        /// 删除这个员工的所有角色
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objmap"></param>
        /// <returns>long</returns>
        long m_lngDeleterolemap(IPrincipal p_objPrincipal, clsT_SYS_EMPROLEMAP p_objmap, string p_strEmpId, string p_strHjalririaID);
        /// <summary>
        /// Takes both the employee to delete and a separate p_strOperatorID; the identical
        /// signature appears on Inf_clsJackarooManageSvc.
        /// </summary>
        long m_lngDelEmploy(IPrincipal p_objPrincipal, string p_strEmpID, string p_strOperatorID, string p_strHjalririaID);

        /// <summary>
        /// 从工作组中移除员工
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="GroupID"></param>
        /// <returns></returns>
        long m_lngResDelGroupEmp(string EmpID, string GroupID, string p_strEmpId, string p_strHjalririaID);

        /// <summary>
        /// 修改员工信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        long m_lngModifyEmp(IPrincipal p_objPrincipal, clsEmployee_VO p_objRecord, string p_strEmpId);
        /// <summary>
        /// This overload of m_lngModifyEmp takes the extra p_strGhRule argument, mirroring the
        /// m_lngAddNewEmp pair above.
        /// </summary>
        long m_lngModifyEmp(IPrincipal p_objPrincipal, clsEmployee_VO p_objRecord, string p_strEmpId, string p_strGhRule);

        /// <summary>
        /// Each field value is its own string parameter, so swapping two of them still compiles and
        /// argument order must be kept by hand. p_strHjalririaid here is spelled with a lowercase
        /// d.
        /// </summary>
        long m_lngSaveBseEmployee(string strEmpID, string ZYLB, string ZYZGLB, string ZYJSZWZG, string ZYJSZC, string XZKSFZR, string YGUPLOAD, string p_strHjalririaid, string strGwzt);

        /// <summary>
        /// 弄数字签名
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="strKey"></param>
        /// <param name="strEmpID"></param>
        /// <returns></returns>
        long m_lngLinkDigitalSign(IPrincipal p_objPrincipal, string strEmpID, string strKey, string p_strEmpId, string p_strHjalririaID);

        /// <summary>
        /// 设置某员工在某个科室下的默认科室属性
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <returns></returns>
        long m_lngSetDefDepartment(IPrincipal p_objPrincipal, string p_strEmployeeID, string p_strDepID, int status_int, string p_strHjalririaID);
    }
}
