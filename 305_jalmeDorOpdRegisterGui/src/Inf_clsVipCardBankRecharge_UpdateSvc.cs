/*
 * Declares one write call, tied by its attribute to a class in Opd.Register.Svc.dll.
 */
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 读写接口类
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsVipCardBankRecharge_UpdateSvc")]
    public interface Inf_clsVipCardBankRecharge_UpdateSvc
    {
        /// <summary>
        /// p_intOperateType is an unchecked int; m_lngGetCostLog on the read side documents types
        /// 1, 2 and 3.
        /// </summary>
        long m_lngAddCostLog(string p_strPatientID, string p_strUnitId, int p_intOperateType,
            int p_intPayment, decimal p_decCharge, string p_strDes, string p_strCreatorID, string p_strIdCardNo,
            string p_strHjalririaID);
    }
}
