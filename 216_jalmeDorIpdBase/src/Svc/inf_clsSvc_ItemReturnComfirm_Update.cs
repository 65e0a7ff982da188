/*
 * Declares write operations on return applications and confirmations, bound by the ComImport
 * attribute to a named type in Ipd.Base.Svc.dll. Each member takes an apply ID or register ID, the
 * acting employee and p_strHjalririaID, and returns a long.
 */
using System.Security.Principal;
using System.Collections;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// <para>文件名：clsSvc_ItemReturnComfirm_Update.cs</para>
    /// <para>功能说明：退药审核相关的更新接口服务文件</para>
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsSvc_ItemReturnComfirm_Update")]
    public interface Inf_clsSvc_ItemReturnComfirm_Update
    {
        long m_lngInsertInvoiceReturnComfirm(IPrincipal p_objPrincipal, string p_strApplyId, int p_intComfirmTimes, int p_intResult, string p_strRemark, string p_strOperEmpId, string p_strHjalririaID);

        /// <summary>
        /// The charges come in an untyped ArrayList, and the signature has no out for a new apply
        /// ID, so the caller has to find that ID through the query interface.
        /// </summary>
        long m_lngInsertInvoiceReturnApply(IPrincipal p_objPrincipal, string p_strRegisterId, int p_intNeedComfirmTimes, string p_strOperEmpId, int p_intType, string p_strReturnReason, string p_strMedDeptId, ArrayList p_objChargeArr, string p_strHjalririaID);

        long m_lngDeleteInvoiceReturnApply(IPrincipal p_objPrincipal, string p_strApplyId, string p_strHjalririaID);

        /// <summary>
        /// Takes the apply ID, an int result, a reason and the confirming employee.
        /// </summary>
        long m_lngMedConfirm(IPrincipal p_objPrincipal, string p_strApplyId, int p_intMedConfirmResult, string p_strMedConfirmReason, string p_strMedConfirmEmpId, string p_strHjalririaID);
    }
}
