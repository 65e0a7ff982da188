using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 网页报表数据 (291 门诊经济核算报表、充值卡销售报表: the controller writes its statistics' SQL and the web page shows the rows)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsSvc_GroupWorkLoadReportcs : clsMiddleTierBase
    {
        /// <summary>
        /// Runs the report's own SQL, as the controller wrote it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDataByWebDisplay(string strSql, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(strSql, out dtResult);
        }
    }
}
