/*
 * Declares lookups over return applications and their confirmations, bound by the ComImport
 * attribute to a named type in Ipd.Base.Svc.dll. Most members filter by strings such as date,
 * inpatient ID and apply ID and return one DataTable. Two members answer yes/no questions instead.
 */
using System.Security.Principal;
using System.Data;

namespace jalmeDor.Ipd.Base.Svc
{
    /// <summary>
    /// <para>文件名：clsSvc_ItemReturnComfirm_Query.cs</para>
    /// <para>功能说明：退药申请与审核查询类的服务文件</para>
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImport("Ipd.Base.Svc.dll", "jalmeDor.Ipd.Base.Svc.clsSvc_ItemReturnComfirm_Query")]
    public interface Inf_clsSvc_ItemReturnComfirm_Query
    {
        /// <summary>
        /// The next member takes exactly the same parameters and returns a table of the same shape.
        /// </summary>
        long m_lngGetInvoiceReturnApplyMed(IPrincipal p_objPrincipal, string p_strMedDeptId, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID);

        long m_lngGetInvoiceReturnApplyMedHaveComfirm(IPrincipal p_objPrincipal, string p_strMedDeptId, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID);

        /// <summary>
        /// Uses the int p_intComfirmLevel where the two members above use a department ID; the
        /// HaveComfirm variant below has the same parameters.
        /// </summary>
        long m_lngGetInvoiceReturnApplyByLevel(IPrincipal p_objPrincipal, int p_intComfirmLevel, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID);

        long m_lngGetInvoiceReturnComfirmByApplyId(IPrincipal p_objPrincipal, string p_strApplyId, out DataTable p_dtbComfirm, string p_strHjalririaID);

        long m_lngGetInvoiceReturnApplyHaveComfirmByLevel(IPrincipal p_objPrincipal, int p_intComfirmLevel, string p_strApplyDate, string p_strInpatientId, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID);

        long m_lngGetItemReturnDetailByApplyId(IPrincipal p_objPrincipal, string p_strApplyId, out DataTable p_dtbDetail, string p_strHjalririaID);

        /// <summary>
        /// Returns the answer as a bool and the explanation through the out string p_strReason.
        /// </summary>
        bool m_blnCheckItemIsReturnComfirming(IPrincipal p_objPrincipal, string p_strPchargeId, out string p_strReason, string p_strHjalririaID);

        long m_lngItemReturnApplyQuery(IPrincipal p_objPrincipal, string p_strBeginDate, string p_strEndDate, string p_strZyh, string p_strApplyId, out DataTable p_dtbApply, string p_strHjalririaID);

        /// <summary>
        /// Returns a long status and puts the answer in the out bool p_blnIsHaveConfirmed, unlike
        /// the bool-returning check above.
        /// </summary>
        long m_lngCheckInvoiceReturnApplyIsHaveConfirmed(IPrincipal p_objPrincipal, string p_strApplyId, int p_intComfirmLevel, out bool p_blnIsHaveConfirmed, string p_strHjalririaID);
    }
}
