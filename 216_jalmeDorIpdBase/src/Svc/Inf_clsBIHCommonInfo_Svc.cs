using System.Collections.Generic;
using System.Data;
using System.Security.Principal;

using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// 住院公共信息(带事务)中间件接口
    /// </summary>
    [ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsBIHCommonInfo_Svc")]
    public interface Inf_clsBIHCommonInfo_Svc
    {
        /// <summary>
        /// 保存发票号范围
        /// </summary>
        long m_lngSaveInvonoScope(IPrincipal p_objPrincipal, string p_strEmpID, string p_strStart, string p_strEnd, string p_strtype, string p_strHjalririaID);

        /// <summary>
        /// 退费
        /// </summary>
        long m_lngRefundment(IPrincipal p_objPrincipal, string ChargeNo, string Invono, string EmpID, int ChargeType, int PayMode, int p_intType, string p_strHjalririaID);

        long m_lngUpdateControlsMustFillInfo(IPrincipal p_objPrincipal, clsControlsInfoMustfill p_objControlsInfo, string p_strHjalririaID);

        long m_lngInsertControlsMustFillInfo(IPrincipal p_objPrincipal, clsControlsInfoMustfill p_objControlsInfo, string p_strHjalririaID);

        long m_lngGetOrderColorConfig(IPrincipal p_objPrincipal, out clsOrderColorSetVO[] p_objColorResultArr, string p_strHjalririaID);

        /// <summary>
        /// 保存医嘱打印状态
        /// </summary>
        long m_lngSaveOrderPrintStatus(List<string> lstOrderId, string p_strHjalririaID);

        /// <summary>
        /// 获取医保自负比例
        /// </summary>
        long m_lngGetSelfPaymentRatio(string p_strHjalririaID, int type, string strItemCode, out DataTable dtbSelfPaymentRatio);

        /// <summary>
        /// 获取中医治疗方式及医保类型
        /// </summary>
        long m_lngGetInsTreatment(string p_strHjalririaID, string registerID, out string treatment, out string insClass);
    }
}
