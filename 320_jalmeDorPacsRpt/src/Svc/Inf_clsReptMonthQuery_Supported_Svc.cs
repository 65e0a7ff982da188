/*
 * Remote contract for monthly department statistics such as cardiac imaging, lithotripsy,
 * microscope and MRI rooms, nuclear medicine and CT. Each statistics query takes its start and end
 * dates as strings rather than DateTime and returns a long plus an out DataTable. The signature
 * fixes no date string format. Callers that hold a year and month, as IReptMonthQuery receives
 * them, must first build these strings.
 */
using System.Data;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Security.Principal;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor;

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// The attribute maps this interface to the named class in Pacs.Rpt.Svc.dll. The interface name
    /// is that class name with an Inf_ prefix.
    /// </summary>
    [ComImport("Pacs.Rpt.Svc.dll", "jalmeDor.Pacs.Rpt.Svc.clsReptMonthQuery_Supported_Svc")]
    public interface Inf_clsReptMonthQuery_Supported_Svc
    {
        /// <summary>
        /// 心脏影像统计
        /// </summary>
        long m_lngGetHeartImage(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 碎石统计
        /// </summary>
        long m_lngGetBrokenStones(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 月度显微镜统计
        /// </summary>
        long m_lngGetMicroscopeRoom(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 月度MRI统计
        /// </summary>
        long m_lngGetMRIRoom(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// 核医学
        /// </summary>
        long m_lngRadioactiveDeptworkLoad(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// CT工作量统计表字段查询
        /// </summary>
        long m_lngGetCTWorksStatsRpt(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);

        /// <summary>
        /// The only member without a date range. It still takes the hjalriria ID and returns its
        /// table through p_dtResult.
        /// </summary>
        long m_lngGetHjalririaInfo(out DataTable p_dtResult, string p_strHjalririaID);

    }
}
