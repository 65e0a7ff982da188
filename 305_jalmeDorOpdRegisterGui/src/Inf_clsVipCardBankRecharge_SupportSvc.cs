using System;
using jalmeDor.Base.ObjectGenerator;
using System.Data;

namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 读写接口类
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsVipCardBankRecharge_SupportSvc")]
    public interface Inf_clsVipCardBankRecharge_SupportSvc
    {
        /// <summary>
        /// This method accepts three filters, unit, VIP card number and patient card, and returns a
        /// table that can list more than one card. m_lngGetVipCardInfo below instead takes only a
        /// patient id. All three filters are strings, so passing them in the wrong order still
        /// compiles.
        /// </summary>
        long m_lngGetVipCardInfoList(string p_strUnitId, string p_strVipCardNo, string p_strPatientCard, string p_strHjalririaID, out System.Data.DataTable p_dtbVipCardInfo);

        /// <summary>
        /// 根据病历号获取VIP病人信息
        /// </summary>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbVipCardInfo"></param>
        /// <returns></returns>
        long m_lngGetVipCardInfo(string p_strPatientId, string p_strHjalririaID, out System.Data.DataTable p_dtbVipCardInfo);
        /// <summary>
        /// 获取专属病房
        /// </summary>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        long m_lngGetUnit(string p_strHjalririaID, out DataTable p_dtbResult);
        /// <summary>
        /// 获取诊金钱包余额
        /// </summary>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_decCharge"></param>
        /// <returns></returns>
        long m_lngGetVipBankBalance(string p_strPatientID, string p_strHjalririaID, out decimal p_decCharge);
        /// <summary>
        /// 获取fee_costlog的数据
        /// </summary>
        /// <param name="p_strPatientID">PatientID</param>
        /// <param name="p_dtaDate1">开始时间</param>
        /// <param name="p_dtaDate2">结束时间</param>
        /// <param name="p_intOperateType">操作类型1-操作记录;2-专病审批;3-交费信息</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        long m_lngGetCostLog(string p_strPatientID, DateTime p_dtaDate1, DateTime p_dtaDate2
            , int p_intOperateType, string p_strHjalririaID, out DataTable dt);
    }
}
