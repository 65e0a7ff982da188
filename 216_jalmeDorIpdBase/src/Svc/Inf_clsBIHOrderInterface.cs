using System.Data;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院医嘱对外接口中间件(出院带药、在院信息、医嘱查询、长嘱是否停止、未执行医嘱)
    /// </summary>
    [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHOrderInterface")]
    public interface Inf_clsBIHOrderInterface
    {
        /// <summary>
        /// 取系统参数值(多个参数编码，返回参数表)
        /// </summary>
        long LoadThePARMVALUE(IPrincipal p_objPrincipal, System.Collections.ArrayList PARMCODE_CHR, out DataTable m_dtPARMVALUE_VCHR, string p_strHjalririaID);

        /// <summary>
        /// 取系统参数值(一个参数编码)
        /// </summary>
        long LoadThePARMVALUE(IPrincipal p_objPrincipal, string PARMCODE_CHR, out string m_strPARMVALUE_VCHR, string p_strHjalririaID);

        /// <summary>
        /// 取病人的出院带药医嘱
        /// </summary>
        long m_lngGetOutOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out DataTable p_dtOutOrder, string p_strHjalririaID);

        /// <summary>
        /// 取病人的在院信息
        /// </summary>
        long m_lngGetBeInHjalririaInfo(IPrincipal p_objPrincipal, string p_strPatientID, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 按入院登记号取医嘱
        /// </summary>
        long GetOrderByRegisterId(IPrincipal p_objPrincipal, string p_strRegisterID, out clsBIHOrder[] p_arrOrder, string p_strHjalririaID);

        /// <summary>
        /// 取医嘱分类(出院带药)
        /// </summary>
        long m_lngGetAidOrderCate(IPrincipal p_objPrincipal, string p_strText, out clsT_aid_bih_ordercate_VO[] p_objResultArr, string p_strHjalririaID);

        /// <summary>
        /// 是否有未停的长期医嘱(结果在 p_blnHave)
        /// </summary>
        long m_lngGetNotStopLongOrderByRegisterID(IPrincipal p_objPrincipal, string p_strRegisterID, out bool p_blnHave, string p_strHjalririaID);

        /// <summary>
        /// 未执行医嘱的条数和明细
        /// </summary>
        long m_lngGetNotExecuteOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_intCount, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 未停止医嘱的条数 (医嘱录入：出院/转科前检查)
        /// </summary>
        long m_lngGetNotStopOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, out int p_intCount, string p_strHjalririaID);

        /// <summary>
        /// 重排病人医嘱序号
        /// </summary>
        long m_lngReSortOrderNO(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHjalririaID);

        /// <summary>
        /// 停止并审核病人的全部医嘱 (经办人ID、经办人)
        /// </summary>
        long m_lngStopANDAuditingOrderByRegID(IPrincipal p_objPrincipal, string p_strRegisterID, string p_strHandlersID, string p_strHandlers, string p_strHjalririaID);
    }
}
