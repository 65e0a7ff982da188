/*
 * Declares the queries behind path statistics reports. Each method fills one DataTable and returns
 * a long. All but the last select by a start string, an end string and a path id, so the types do
 * not fix the format of the date range.
 */
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace Cp.Opr.Svc
{
    /// <summary>
    /// 路径统计报表数据
    /// </summary>
    [ComImport("Cp.Opr.Svc.dll", "jalmeDor.Cp.Opr.Svc.clsCpRptSupported_Svc")]
    public interface Inf_clsCpRptSupported_Svc
    {
        long m_lngGetCpDropOutData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// It has the same signature as m_lngGetCpPatientData on Inf_clsCpSupported_Svc.
        /// </summary>
        long m_lngGetCpPatientData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpChangeData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpAvg_dayData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpOutComplicationData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpOutInfoData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpDeathPerData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpCureRateData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        long m_lngGetCpChargedData(string strStart, string strEnd, string strCpId, out DataTable dtResult, string p_strHjalririaID);
        /// <summary>
        /// Unlike the other reports, it selects by a parent id, a path id and a node number instead
        /// of a date range.
        /// </summary>
        long m_lngGetCpChargedPatientData(string ParintID, string strCpId, int cpnode_int, out DataTable dtResult, string p_strHjalririaID);
    }
}
