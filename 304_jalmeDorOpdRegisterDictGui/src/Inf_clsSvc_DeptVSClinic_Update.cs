/*
 * Write side of the department to clinic links, scoped by hjalriria.
 */
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// The update passes strOldClinic next to the new clinic, so a link's clinic can change. The
    /// delete names the link by department ID and clinic only.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsSvc_DeptVSClinic_Update")]
    public interface Inf_clsSvc_DeptVSClinic_Update
    {
        /// <summary>
        /// 添加
        /// </summary>
        long m_lngAddDeptClinic(string strDeptID, string strDeptName, string strClinic, string strSummer, string p_strHjalririaID);

        /// <summary>
        /// 修改
        /// </summary>
        long m_lngUpdateDeptClinic(string strDeptID, string strDeptName, string strClinic, string strSummer, string strOldClinic, string p_strHjalririaID);

        /// <summary>
        /// 删除
        /// </summary>
        long m_lngDelDeptClinic(string strDeptID, string strClinic, string p_strHjalririaID);

    }
}
