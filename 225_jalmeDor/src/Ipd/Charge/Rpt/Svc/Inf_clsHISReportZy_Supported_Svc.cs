/*
 * Declares a second set of inpatient report queries. Its ComImport attribute points to
 * Ipd.Charge.Rpt.Detail.Svc.dll and a class under the Detail.Svc namespace, though the interface
 * itself sits in Ipd.Charge.Rpt.Svc. Each method returns Int64 and delivers results through out
 * parameters, as DataTables, a DataSet, decimals, dictionaries or value objects. The out
 * dictionary of m_lngDeptInt has the same type that m_lngDeptOccupyBecCount takes as input, so one
 * can feed the other.
 */
using System;
using System.Security.Principal;
using System.Collections.Generic;
using System.Data;
using System.Collections;

using jalmeDor;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;

namespace Ipd.Charge.Rpt.Svc
{
    /// <summary>
    /// Methods here take the hjalriria ID last, with the two exceptions noted below.
    /// </summary>
    [ComImport("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsHISReportZy_Supported_Svc")]
    public interface Inf_clsHISReportZy_Supported_Svc
    {
        #region 统计
        /// <summary>
        /// Takes no hjalriria ID argument and returns a DataSet, unlike
        /// m_lngGetHjalririaIncome_HYFroAll.
        /// </summary>
        System.Int64 m_lngGetHjalririaIncome_HY(IPrincipal p_objPrincipal, String p_strReptID, DateTime dtmBegin, DateTime dtmEnd, ArrayList p_arrDept, int p_intFlag, out DataSet p_dsResult);
        /// <summary>
        /// The department filter is an untyped ArrayList. m_lngGetHjalririaDay_ForAll below has the
        /// same shape without it.
        /// </summary>
        System.Int64 m_lngGetHjalririaDay(IPrincipal p_objPrincipal, DateTime dtmBegin, DateTime dtmEnd, ArrayList p_arrDept, out DataTable dt, string p_strHjalririaID);
        System.Int64 m_lngGetHjalririaIncome_HYFroAll(IPrincipal p_objPrincipal, string p_strReptID, DateTime dtmBegin, DateTime dtmEnd, out DataSet p_dsResult, string p_strHjalririaID);
        System.Int64 m_lngGetHjalririaDay_ForAll(IPrincipal p_objPrincipal, DateTime dtmBegin, DateTime dtmEnd, out DataTable dt, string p_strHjalririaID);
        /// <summary>
        /// The hjalriria ID is passed as p_strHID. All six out values must be assigned before a
        /// normal return.
        /// </summary>
        System.Int64 m_lngHjalririaStatistics(IPrincipal p_objPrincipal, DateTime dtmEdit, out decimal p_dclAllInCome, out decimal p_dclCharge, out decimal p_dclPatientCount, out int p_intInNum, out int p_intOutNum, out decimal p_dclBedPre,string p_strHID);
        System.Int64 m_lngGetRptGroup(IPrincipal p_objPrincipal, string p_strRpt, out Dictionary<string, string> p_gdicGroup, string p_strHjalririaID);
        /// <summary>
        /// Same signature as m_lngGetRscapePay in Inf_clsEscapePayQuerySvc.
        /// </summary>
        System.Int64 m_lngGetRscapePay(IPrincipal p_objPrincipal, String p_strZyh, out DataTable p_dtResult, string p_strHjalririaID);


        /// <summary>
        /// p_strType and p_intType are separate arguments of different types, and both must be
        /// supplied.
        /// </summary>
        System.Int64 m_lngGetTumour(IPrincipal p_objPrincipal, string p_strType, int p_intType, out DataTable p_dtResult, string p_strHjalririaID);
        //收费处报表
        System.Int64 m_lngGetCollectorReport_Blank(IPrincipal p_objPrincipal, DateTime p_dtmStart, DateTime p_dtmEnd, string p_stEmpNo, out DataTable p_dtbReulst, string p_strHjalririaID);
        /// <summary>
        /// Same parameters as m_lngGetCollectorReport_Blank, so only the method name tells the two
        /// apart.
        /// </summary>
        System.Int64 m_lngGetCollectorReport_charge(IPrincipal p_objPrincipal, DateTime p_dtmStart, DateTime p_dtmEnd, string p_stEmpNo, out DataTable p_dtbReulst, string p_strHjalririaID);
        //食补补贴病人列表
        System.Int64 m_lngSBPatientInfoReport(IPrincipal p_objPrincipal,int p_intType, string p_strDate, out DataTable p_dtbResult, string p_strHjalririaID);

        System.Int64 m_lngDeptInt(IPrincipal p_objPrincipal, out Dictionary<string, clsTransferDeptCount_VO> p_objTranDeptCount, string p_strHjalririaID);
        /// <summary>
        /// Two overloads: this one takes and returns a Dictionary of clsTransferDeptCount_VO, and
        /// the next one a single value object. Input and result are separate parameters, so the
        /// caller receives the result in a second variable.
        /// </summary>
        System.Int64 m_lngDeptOccupyBecCount(IPrincipal p_objPrincipal, DateTime p_dtmBegindate, DateTime p_dtmEndDate, Dictionary<string, clsTransferDeptCount_VO> p_dtnTranDeptCount, out Dictionary<string, clsTransferDeptCount_VO> p_dtnTranDeptCount_new, string p_strHjalririaID);
        System.Int64 m_lngDeptOccupyBecCount(IPrincipal p_objPrincipal, DateTime p_dtmBegindate, DateTime p_dtmEndDate, clsTransferDeptCount_VO p_objTranDeptCount, out clsTransferDeptCount_VO p_objTranDeptCount_new, string p_strHjalririaID);

        System.Int64 m_lngTransDeptPatientCharge_gy(IPrincipal p_objPrincipal, string p_strPaytypeid, string p_strBeginDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        System.Int64 m_lngGetCollectorReport_PatientSource(IPrincipal p_objPrincipal, String p_dtmStart, String p_dtmEnd, String p_dtmOutStart, String p_dtmOutEnd, out DataTable p_dtbReulst, string p_strHjalririaID);
        /// <summary>
        /// The PatientSource overloads pass their bounds as strings despite the p_dtm names. This
        /// form omits p_dtmOutStart and p_dtmOutEnd.
        /// </summary>
        System.Int64 m_lngGetCollectorReport_PatientSource(IPrincipal p_objPrincipal, String p_dtmStart, String p_dtmEnd,  out DataTable p_dtbReulst, string p_strHjalririaID);
        #endregion

        /// <summary>
        /// decMoney is a decimal, and strCatID, strClfID and strSF are three strings in a fixed
        /// order after the ArrayList of department IDs.
        /// </summary>
        System.Int64 m_lngGetYBPatient1W(IPrincipal p_objPrincipal, decimal decMoney, DateTime dtmStart, DateTime dtmEnd, ArrayList DeptIDArr, string strCatID, string strClfID, string strSF, out DataTable dtResult, string p_strHjalririaID);
        System.Int64 m_lngGetInvoiceCat_cp(IPrincipal p_objPrincipal, DateTime dtmStart, DateTime dtmEnd, string strType, string strOperID,out DataTable dtResult, string p_strHjalririaID);
        System.Int64 m_lngGetRecEmp(IPrincipal p_objPrincipal, out DataTable dtbResult, string p_strHjalririaID);
        /// <summary>
        /// m_lngGetChargeICUPer and m_lngGetJRSurgeryCharge share the parameter list of
        /// m_lngGetTableDetailsSurgeryCosts in Inf_clsHISReportZYNoTransation_Svc: two DateTimes,
        /// an int flag, a department string and an int status.
        /// </summary>
        System.Int64 m_lngGetChargeICUPer(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID);
        System.Int64 m_lngGetJRSurgeryCharge(IPrincipal p_objPrincipal, DateTime p_dtmStartTime, DateTime p_dtmEndTime, int p_intFlag, string p_strDeptID, int p_intStatus, out DataTable p_dtbResult, string p_strHjalririaID);

    }
}
