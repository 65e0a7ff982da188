/*
 * Lists the record statistics queries bound to one service class. There are three searches with
 * identical signatures (date range, strAnaNo, strInHjalririaNo, strName, strOffice, strSex,
 * p_strHjalririaId) and a department lookup. Each returns its rows through an out DataTable.
 */
using System;

namespace jalmeDor.Ana.Rpt.Gui
{
    using System;
    using jalmeDor;
    using System.Data;

    // &#x7ED3;&#x679C;&#x96C6;        : p_dtbResult, p_dtResult

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Rpt.Svc.dll", "jalmeDor.Ana.Rpt.Svc.clsRecordStatReportQuerySvc")]
    public interface Inf_clsRecordStatReportQuerySvc
    {
        long m_lngSearchResultData_Total(DateTime dtmStart, DateTime dtmEnd, string strAnaNo, string strInHjalririaNo, string strName, string strOffice, string strSex, out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        /// <summary>
        /// It takes exactly the same parameters as m_lngSearchResultData_Total, so a caller
        /// switches between the two variants only by which method it calls.
        /// </summary>
        long m_lngSearchResultData_Total_cs(DateTime dtmStart, DateTime dtmEnd, string strAnaNo, string strInHjalririaNo, string strName, string strOffice, string strSex, out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        long m_lngSearchResultData(DateTime dtmStart, DateTime dtmEnd, string strAnaNo, string strInHjalririaNo, string strName, string strOffice, string strSex, out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        /// <summary>
        /// It shares its name and signature with m_lngGetDeptInfo on Inf_clsSvc_AnaOperatingReport,
        /// but each binds to its own service class.
        /// </summary>
        long m_lngGetDeptInfo(out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    }
}
