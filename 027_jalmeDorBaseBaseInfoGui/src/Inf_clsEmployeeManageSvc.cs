/*
 * Read-side employee service contract. It covers lookups of employees, their departments, roles,
 * work groups, signature images and doctor data. Most calls are scoped by p_strHjalririaID, and
 * many also take the caller's IPrincipal. Results come back as DataTable, value-object or array
 * out parameters. Several names appear twice as overloads, so a caller picks a variant by the
 * extra arguments or outputs it passes.
 */
namespace jalmeDor.Base.BaseInfo.Gui
{
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using System.Data;
    using System.Drawing;
    using System.Security.Principal;

    /// <summary>
    /// The attribute pairs this interface with the clsEmployeeManageSvc class name in
    /// Base.BaseInfo.Svc.dll, so changing either string changes which class this contract is paired
    /// with.
    /// </summary>
    [ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsEmployeeManageSvc")]
    public interface Inf_clsEmployeeManageSvc
    {
        /// <summary>
        /// The extra type string is the only difference from the signatures of m_dtEmployeeDe and
        /// m_dtEmployeeModiy that follow.
        /// </summary>
        long m_dtEmployee(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out DataTable p_objResult, string type);
        long m_dtEmployeeDe(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out DataTable p_objResult);
        long m_dtEmployeeModiy(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out DataTable p_objResult);
        long m_lngCheckEmpHasRole(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRoleName, string p_strHjalririaID, out bool p_blnHasRole);
        long m_lngEmployee_extend(string p_strTableBelong, string p_strID, string p_strHjalririaID, out DataTable dtEmployee);
        long m_lngEmployeeDefultDep(string p_strID, string p_strHjalririaID, out DataTable dtDefult);
        long m_lngGetAllEmp_Role(string p_strHjalririaID, out clsEmployee[] arrEmp);
        long m_lngGetAllEmployee(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbEmployee);
        long m_lngGetAllemployees(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbEmployee);
        long m_lngGetAllEmpShortMessage(IPrincipal p_objPrincipal, string p_strHjalririaID, out DataTable p_dtbEmployee);

        /// <summary>
        /// count is passed by ref, so the caller must give it a value before the call, and the
        /// service may overwrite it.
        /// </summary>
        long m_lngGetCountByEmpName(string EmpName, string p_strHjalririaID, ref int count);

        /// <summary>
        /// 找出此工号对应的数量
        /// </summary>
        /// <param name="EmpNo"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        long m_lngGetCountByEmpNo(string EmpNo, string p_strHjalririaID, ref int count);
        /// <summary>
        /// This overload of the call above omits p_strHjalririaID and keeps the same ref count
        /// rule.
        /// </summary>
        long m_lngGetCountByEmpNo(string EmpNo, ref int count);

        long m_lngGetDeptByEmpId(IPrincipal p_objPrincipal, string employeeId, string p_strHjalririaID, out DataTable p_dtbDept);

        /// <summary>
        /// Unlike most members here, lngHasMap has no m_ prefix and no out parameter, so its whole
        /// answer comes back through the long return value.
        /// </summary>
        long lngHasMap(string employeeId, string deptId, string p_strHjalririaID);

        /// <summary>
        /// Fills one clsEmployeeDeptMap_VO for an employee and department pair, the same pair
        /// lngHasMap takes without returning a record.
        /// </summary>
        long m_lngGetDeptEmpItem(IPrincipal p_objPrincipal, string employeeId, string deptId, string p_strHjalririaID, out clsEmployeeDeptMap_VO p_objResult);

        long m_lngGetDoctorList(string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// 获取该医生开药权
        /// </summary>
        /// <param name="DoctID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetDoctorRecipePurview(string DoctID, string p_strHjalririaID, out DataTable dt);

        /// <summary>
        /// m_lngGetEmpByDeptID and m_lngGetEmpByDeptId differ only in the case of their last
        /// letter. C# treats them as distinct methods: the first yields clsEmployee objects, and
        /// the second takes an IPrincipal and yields a DataTable.
        /// </summary>
        long m_lngGetEmpByDeptID(string strDeptID, string p_strHjalririaID, out clsEmployee[] arrEmp);

        long m_lngGetEmpByDeptId(IPrincipal p_objPrincipal, string deptId, string p_strHjalririaID, out DataTable p_dtbEmp);

        /// <summary>
        /// 获取所有员工手机短信接口
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="deptId"></param>
        /// <param name="p_dtbEmp"></param>
        /// <returns></returns>
        long m_lngGetEmpShortMessageByDeptId(IPrincipal p_objPrincipal, string deptId, string p_strHjalririaID, out DataTable p_dtbEmp);

        /// <summary>
        /// 找出此ID的所有信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strID">user.id</param>
        /// <param name="p_objResult"></param>
        /// <returns>long</returns>
        long m_lngGetEmpByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out clsEmployee_VO p_objResult);

        /// <summary>
        /// 根据员工ID获取属于该员工的医生工作组人数
        /// </summary>
        /// <param name="EmpID"></param>
        /// <param name="Count"></param>
        /// <returns></returns>
        long m_lngGetCountInGroupEmpByEmpID(string EmpID, string p_strHjalririaID, out int Count);

        /// <summary>
        /// This overload of m_lngGetEmpByID adds a second out string, p_strGhRule. A string of the
        /// same name is passed in to the matching m_lngAddNewEmp and m_lngModifyEmp overloads of
        /// the modify contract.
        /// </summary>
        long m_lngGetEmpByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out clsEmployee_VO p_objResult, out string p_strGhRule);

        /// <summary>
        /// 找出此员工的所有的角色
        /// </summary>
        /// <param name="empID">员工ID</param>
        /// <param name="p_objResultArr">角色数组</param>
        /// <returns></returns>
        long m_lngGetEmpRole(IPrincipal p_objPrincipal, string empID, string p_strHjalririaID, out clsT_SYS_ROLE[] p_objResultArr, out clsT_SYS_EMPROLEMAP[] p_objResultArr1);

        long m_lngGetGroup(IPrincipal p_objPrincipal, string p_strCondition, string p_strHjalririaID, out DataTable p_dtbResult);

        /// <summary>
        /// 获取工作组员工列表
        /// </summary>
        /// <param name="EmpID"></param>
        /// <returns></returns>
        long m_lngGetGroupEmp(string EmpID, string p_strHjalririaID, out DataTable dtbResult);

        /// <summary>
        /// 根据查询条件找出角色
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_objResultArr">角色数组</param>
        /// <returns></returns>
        long m_lngGetRole(IPrincipal p_objPrincipal, string p_strCondition, string p_strHjalririaID, out clsT_SYS_ROLE[] p_objResultArr);

        /// <summary>
        /// 获取某员工的数字签名图像
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmpID">员工ID</param>
        /// <param name="p_outImage">图像</param>
        /// <returns></returns>
        long m_lngGetEmpSign(IPrincipal p_objPrincipal, string p_strEmpID, string p_strHjalririaID, out Image p_outImage);

        /// <summary>
        /// This member and the four after it take neither p_strHjalririaID nor an IPrincipal,
        /// unlike the calls above.
        /// </summary>
        long m_lngInitComboxData(string strGroupId, out DataTable dt);
        long m_lngSaveInsDoctorRegister(string strEmptyID, string strInsDoctorCode);
        long m_lngSelectEmpExtendById(string strEmpId, out DataTable dt);
        long m_lngStopInsDoctorRegister(string strEmpID, string strInsDoctorCode, string strType);
        long m_lngUpdateOrInsert(string strEmpId, clsEmployee_VO objEmp);
    }
}
