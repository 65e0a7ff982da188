using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Support queries for VIP card units, per hjalriria. The code check returns a bool, not a
    /// status code.
    /// </summary>
    [ComImport("Opd.Register.Dict.Svc.dll", "jalmeDor.Opd.Register.Dict.Svc.clsVipCardUnitManage_SupportSvc")]
    public interface Inf_clsVipCardUnitManage_SupportSvc
    {
        /// <summary>
        /// 判断是否已存在当前编码
        /// </summary>
        /// <param name="p_strUnitCode">编码</param>
        bool m_blnIsExistVipUnitCode(string p_strUnitCode, string p_strHjalririaID);

        long m_lngGetVipUnit(string p_strHjalririaID, out DataTable p_dtbResult);
    }
}
