using System;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ins.ValueObject;


namespace jalmeDor.Ins.GZYB
{
    /// <summary>
    /// Contract for trial balance services. m_lngTrialBalanceByPatientRegID has two overloads, one
    /// of which adds p_strDeptID, and both return charge information through an out VO. The
    /// settings query returns one patient setting VO plus an array of clsYBZDJBSetting.
    /// </summary>
    [ComImportAttribute("Ins.GZYB.Svc.dll", "jalmeDor.Ins.GZYB.Svc.clsYBTrialBalance_OBVEREX_Serv")]
    public interface Inf_clsYBTrialBalance_OBVEREX_Serv
    {
        /// <summary>
        /// 判断病人是否是医保病人。
        /// </summary>
        /// <param name="p_strRegesterID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_strFlag"></param>
        /// <returns></returns>
        Int64 m_lngJudgementISYBPatient(string p_strRegesterID, string p_strHjalririaID, out string p_strFlag);

        /// <summary>
        /// 根据就诊登记ID获得病人信息,计算医保结算
        /// </summary>
        /// <param name="p_strRegesterID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objYBChargeInfo"></param>
        /// <returns></returns>
        Int64 m_lngTrialBalanceByPatientRegID(string p_strRegesterID, string p_strHjalririaID, out clsYBPatientChargeInfo_VO p_objYBChargeInfo);

        /// <summary>
        /// 根据就诊登记ID获得病人信息,计算医保结算
        /// </summary>
        /// <param name="p_strRegesterID"></param>
        /// <param name="p_strDeptID"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objYBChargeInfo"></param>
        /// <returns></returns>
        Int64 m_lngTrialBalanceByPatientRegID(string p_strRegesterID, string p_strDeptID, string p_strHjalririaID, out clsYBPatientChargeInfo_VO p_objYBChargeInfo);

        /// <summary>
        /// 按病人ID查询病人医保设置
        /// </summary>
        /// <param name="p_strRegesterID">病人ID</param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_objYBPatSetVO"></param>
        /// <param name="p_objYBZDSetVOArr"></param>
        /// <returns></returns>
        Int64 m_lngQueryYBSettingByPatientRegID(string p_strRegesterID, string p_strHjalririaID, out clsYBPatientSettingInfo_VO p_objYBPatSetVO, out clsYBZDJBSetting[] p_objYBZDSetVOArr);
    }
}
