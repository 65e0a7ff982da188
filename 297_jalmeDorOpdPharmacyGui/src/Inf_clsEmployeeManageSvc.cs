/*
 * Declares the lookup of one employee by ID within a hjalriria. The employee comes back through an
 * out clsEmployee_VO, so the caller need not preset it.
 */
using System.Security.Principal;

using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// This binds to the base-info assembly, not the pharmacy ones.
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Base.BaseInfo.Svc.dll", "jalmeDor.Base.BaseInfo.Svc.clsEmployeeManageSvc")]
    public interface Inf_clsEmployeeManageSvc
    {
        /// <summary>
        /// 根据ID获取员工信息
        /// </summary>
        /// <param name="p_objPrincipal">进程中的安全主体</param>
        /// <param name="p_strID">员工ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="p_objResult">员工信息</param>
        /// <returns>操作码</returns>
        long m_lngGetEmpByID(IPrincipal p_objPrincipal, string p_strID, string p_strHjalririaID, out clsEmployee_VO p_objResult);
    }
}
