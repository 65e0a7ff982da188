/*
 * Declares the read calls for VIP card registration, tied by the attribute to a class in
 * Opd.Register.Svc.dll; each passes the campus id after its other inputs.
 */
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 读写接口类
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsVipCardRegister_SupportSvc")]
    public interface Inf_clsVipCardRegister_SupportSvc
    {
       /// <summary>
       /// Unlike the same-named call on Inf_clsVipCardBankRecharge_SupportSvc, this one also
       /// returns p_dtbAssignChargeCalss.
       /// </summary>
       long m_lngGetVipCardInfo(string p_strPatientId, string p_strHjalririaID, out DataTable p_dtbVipCardInfo, out DataTable p_dtbAssignChargeCalss);
       long m_lngGetNotAssignChargeClass(string p_strPatientId, string p_strHjalririaID, out DataTable p_dtbResult);
       long m_lngCheckVIPCardNo(string p_strPatientId, string p_strVipCardNo, string p_strHjalririaID, out bool p_blnIsUse);
       /// <summary>
       /// Same signature as m_lngGetUnit on Inf_clsVipCardBankRecharge_SupportSvc.
       /// </summary>
       long m_lngGetUnit(string p_strHjalririaID, out DataTable p_dtbResult);
    }
}
