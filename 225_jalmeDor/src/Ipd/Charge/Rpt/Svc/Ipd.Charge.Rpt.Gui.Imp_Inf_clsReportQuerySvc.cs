/*
 * Declares report setting, cashier reconciliation, pay type and department lookups. Two of them
 * exchange the clsYYTVO_CCBXJ and clsYYTVO_CCBUNIONPAY value objects rather than DataTables.
 */
namespace Ipd.Charge.Rpt.Svc
{
    using jalmeDor.Ipd.ValueObject;
    using System.Collections.Generic;
    using System.Data;
    using System.Security.Principal;

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Svc.clsReportQuerySvc")]
    public interface Inf_clsReportQuerySvc
    {
        /// <summary>
        /// p_strVal is passed by ref, so callers must assign it before the call, and it also
        /// carries the looked-up value back.
        /// </summary>
        long m_lngGetLocalSetting(IPrincipal p_objPrincipal, string p_strIP, string p_strKey, ref string p_strVal, string p_strHjalririaID);
        long m_lngYYT_CCBXJ(IPrincipal p_objPrincipal, List<clsYYTVO_CCBXJ> p_lstCCBXJVO, string p_strHjalririaID);
        long m_lngGetReckingCcbunionpay(IPrincipal p_objPrincipal, string p_strReckDate, out clsYYTVO_CCBUNIONPAY p_objCCBUNIONPAY, string p_strHjalririaID);
        /// <summary>
        /// Returns an array of clsYYTVO_CCBXJ, while m_lngYYT_CCBXJ takes a List of the same type.
        /// </summary>
        long m_lngGetCCBXJ(IPrincipal p_objPrincipal, string p_strEmpID, string p_strRecTime, out clsYYTVO_CCBXJ[] p_objYYT_CCBXJ, string p_strHjalririaID);
        long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// Differs from the overload above only by the int p_intType filter.
        /// </summary>
        long m_lngGetPayTypeInfo(IPrincipal p_objPrincipal, int p_intType, out DataTable dt, string p_strHjalririaID);
        long m_lngLoadDept(IPrincipal p_objPrincipal, out DataTable p_dtResult, string p_strHjalririaID);
    }
}
