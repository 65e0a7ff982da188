using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Ana.Rpt.Svc
{
    /// <summary>
    /// 麻醉记录报表(Inf_clsAnaRecordReportService): 018 frmAnaRecordReport 在 ana_record_report 上拼好的查询
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAnaRecordReportService : clsMiddleTierBase
    {
        /// <summary>
        /// 执行报表查询, 返回其结果
        /// </summary>
        [AutoComplete]
        public long m_lngGetRecord(string strSql, out DataTable objDT)
        {
            return clsParameterSqlTool.s_lngQuery(strSql, out objDT);
        }
    }
}
