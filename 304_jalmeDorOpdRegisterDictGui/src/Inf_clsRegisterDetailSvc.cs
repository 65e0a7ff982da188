/*
 * Declares the calls made to a registration detail service loaded from Opd.Register.Svc.dll,
 * unlike the Dict service the neighbouring contracts load. Each call returns a long status, and
 * every query hands its rows back as a DataTable through an out parameter. An added date scope's
 * ID comes back through strID, and the delete and department-link calls take a scope ID as their
 * first argument.
 */
using System;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Dict.Gui
{
    /// <summary>
    /// Registration fee and date range contract, per hjalriria. m_lngSave takes amount and discount
    /// as strings, so the caller has to format them.
    /// </summary>
    [ComImport("Opd.Register.Svc.dll", "jalmeDor.Opd.Register.Svc.clsRegisterDetailSvc")]
    public interface Inf_clsRegisterDetailSvc
    {
        /// <summary>
        /// 挂号费
        /// </summary>
        long m_lngLoadData(IPrincipal objPri, string p_strHjalririaID, out DataTable dt);


        /// <summary>
        /// 保存
        /// </summary>
        long m_lngSave(IPrincipal objPri, string ID1, string ID2, string ID3, string PAYMENT_MNY, string DISCOUNT_DEC, string p_strHjalririaID);

        /// <summary>
        /// 得到挂号类型
        /// </summary>
        /// <param name="p_objPrincipal">对象</param>
        long m_lngGetRegisterdetail(IPrincipal p_objPrincipal, string p_strHjalririaID);

        /// <summary>
        /// Besides the date range, this add takes a type string, an int fee type and a
        /// two-dimensional string array, none of which the _Obdatix add takes.
        /// </summary>
        long m_lngAddRegDateScope(string strType, DateTime dtStart, DateTime dtEnd, string[,] strArr, int p_intFeeType, string p_strHjalririaID, out string strID);

        long m_lngDelRegDateScope(string strID, string p_strHjalririaID);

        long m_lngAddDateScopeDept(string strScopeID, string strDeptID, string p_strHjalririaID);

        /// <summary>
        /// A department link is named by the scope ID and department ID pair, the same pair the add
        /// takes.
        /// </summary>
        long m_lngDelDateScopeDept(string strScopeID, string strDeptID, string p_strHjalririaID);

        long m_lngGetRegDateScope(string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetDateScopeRelDept(string strDateScopeID, string p_strHjalririaID, out DataTable dtResultDept);

        long m_lngGetOutPatDept(string p_strHjalririaID, out DataTable p_dtbOutPat);

        long m_lngGetRegDateScope_Obdatix(string p_strHjalririaID, out DataTable dtResult);

        long m_lngGetRegType_Obdatix(string p_strHjalririaID, out DataTable dtResult);

        /// <summary>
        /// Takes registration type IDs as a List and no fee type.
        /// </summary>
        long m_lngAddRegDateScope_Obdatix(DateTime dtStart, DateTime dtEnd, System.Collections.Generic.List<string> lstRegTypeId, string p_strHjalririaID, out string strID);

        long m_lngDelRegDateScope_Obdatix(string strID, string p_strHjalririaID);
    }
}
