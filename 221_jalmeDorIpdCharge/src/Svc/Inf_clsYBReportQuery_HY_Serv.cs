/*
 * Declares the insurance report queries behind the inpatient trial-balance print and the self-paid
 * detail and signature lists. The combined calls mirror the single ones. m_lngYBTrialBalanceInfo
 * returns the same three result types as m_lngQueryInPatientInfo, m_lngQueryYBSettingInfo and
 * m_lngQueryYBFliedHY. m_lngQueryYBDetialInfo returns the same result types as
 * m_lngQueryInPatientInfo, m_lngQueryYBFliedHY and m_lngQueryYBDetialHY. For the self-paid charge
 * list, m_lngQueryRecentInHosRegisterID turns an inpatient ID into the register ID that
 * m_lngQuerySelfCostChargeInfo takes. m_lngQuerySelfCostSignTableInfo takes the inpatient ID
 * directly.
 */
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject; 

namespace jalmeDor.Ipd.Charge.Svc
{
    /// <summary>
    /// Every method is keyed by a register ID, an inpatient ID or an array of pay type IDs, and
    /// ends with the hjalriria ID string. Results arrive through out parameters. The array
    /// arguments p_strPayTypeIDArr and p_strYBPayIDArr are plain string arrays, so their length and
    /// content are left to the caller. The class named in the attribute is a string that the
    /// compiler matches to no class.
    /// </summary>
    [ComImport("Ipd.Charge.Svc.dll", "jalmeDor.Ipd.Charge.Svc.clsYBReportQuery_HY_Serv")]
    public interface Inf_clsYBReportQuery_HY_Serv
    {
        /// <summary>
        /// 医保打印试算平衡表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID">p_strRegisterID挂号Id</param>
        /// <param name="p_strPayTypeIDArr">p_strPayTypeIDArr医保支付方式ID</param>
        /// <param name="p_dtPatientInfo"></param>
        /// <param name="p_dtYBSetting"></param>
        /// <param name="p_objYBFliedHY"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngYBTrialBalanceInfo(IPrincipal p_objPrincipal,
                                string p_strRegisterID,
                                string[] p_strPayTypeIDArr,
                                 out DataTable p_dtPatientInfo,
                                 out DataTable p_dtYBSetting,
                                 out clsYBFliedHY_VO p_objYBFliedHY,
                               string p_strHjalririaID);


         
         //获取病人基本信息，用于住院医保打印试算平衡表
          
        long m_lngQueryInPatientInfo(IPrincipal p_objPrincipal,
                                        string p_strRegisterID,
                                        out DataTable p_dtPatientInfo,
                                        string p_strHjalririaID);


        //获取医保设置表，用于住院医保打印试算平衡表
         
        long m_lngQueryYBSettingInfo(IPrincipal p_objPrincipal,
                                         string[] p_strPayTypeIDArr,
                                         out DataTable p_dtYBSetting,
                                         string p_strHjalririaID);


        //获取住院医保打印试算费用统计表
        long m_lngQueryYBFliedHY(IPrincipal p_objPrincipal,
                                    string p_strRegisterID,
                                    out clsYBFliedHY_VO p_objYBFliedHY,
                                    string p_strHjalririaID);

        //获取医保明细病人基本信息和医保费用汇总数据，用于自费病人医保明细清单打印
        long m_lngQueryYBDetialInfo(IPrincipal p_objPrincipal,
                                   string p_strRegisterID,
                                   out DataTable p_dtPatientInfo,
                                   out clsYBFliedHY_VO p_objYBFliedHY,
                                   out clsYBChargeDetail_HY_VO p_objYBDetail_HY,
                            string p_strHjalririaID);

        /// <summary>
        ///获取医保费用明细表数据，用于自费病人医保明细清单打印
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegisterID">p_strRegisterID挂号Id</param>
        /// <param name="p_objYBDetail_HY"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        long m_lngQueryYBDetialHY(IPrincipal p_objPrincipal,
                                      string p_strRegisterID,
                                      out clsYBChargeDetail_HY_VO p_objYBDetail_HY,
                                      string p_strHjalririaID);

        //生成不参与散录的自费签字材料表，不限制费用类型（查询自费部分）
        long m_lngQuerySelfCostSignTableInfo(IPrincipal p_objPrincipal,
                                                   string p_strInpatientID,
                                                   string[] p_strYBPayIDArr,
                                                   out DataTable p_dtPatientInfo,
                                                   out DataTable p_dtResult,
                                                   string p_strHjalririaID);

        //查询病人最近一次的住院登记
        long m_lngQueryRecentInHosRegisterID(IPrincipal p_objPrincipal,
                                                   string p_strInpatientID,
                                                   out string p_strRegisterID,
                                                   string p_strHjalririaID);


        //根据挂号ID取费用信息,用于自费费用签字单
        long m_lngQuerySelfCostChargeInfo(IPrincipal p_objPrincipal,
                                                   string p_strRegisterID,
                                                   out DataTable p_dtResult,
                                                   string p_strHjalririaID);

    }
}
