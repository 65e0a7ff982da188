using System.Data;
using System.Security.Principal;
using jalmeDor.Opd.ValueObject;

namespace jalmeDor.Opd.Base.Gui
{
    /// <summary>
    /// 门诊发票号查询(中间层 Opd.Base.Svc.dll 的 clsSvc_Invoice_Query)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Opd.Base.Svc.dll", "jalmeDor.Opd.Base.Svc.clsSvc_Invoice_Query")]
    public interface Inf_clsSvc_Invoice_Query
    {
        /// <summary>
        /// 取操作员当前(上次保存)的发票号
        /// </summary>
        long m_lngGetOperInvoNO(string p_strOpEmpId, int p_intType, string p_strHjalririaID, out string p_strInvoNo);

        /// <summary>
        /// 发票号是否已使用
        /// </summary>
        bool m_blnCheckInvoice(string strInvoiceNo, string p_strHjalririaID);

        /// <summary>
        /// 取员工当前的发票号段
        /// </summary>
        long m_lngGetEmpCurrInvoNoScope(string p_strHjalririaId, string p_strEmpId, out DataTable p_dtRecord, int p_intTypeId);

        /// <summary>
        /// 取分配给员工的发票段
        /// </summary>
        long m_lngGetAssignToEmpInvoRange(string p_strEmpId, string p_strHjalririaID, out DataTable p_dtbRecord);

        /// <summary>
        /// 取发票申领记录
        /// </summary>
        long m_lngGetApplyInvoice(IPrincipal p_objPrincipal, string p_strStartapply_dat, string p_strEndapply_dat, string p_strAppuserid_chr, int p_intInvType, string p_strHjalririaID, out clsT_opr_opinvoiceman_VO[] p_objResultArr);
    }
}
