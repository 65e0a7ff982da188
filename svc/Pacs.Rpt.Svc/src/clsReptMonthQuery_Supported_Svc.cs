using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Pacs.Rpt.Svc
{
    /// <summary>
    /// 月度业务量统计(320 clsCtl_ReptMonthQuery): 一个月内每天提交的检查申请数(ar_common_apply.applydate), 起止为 "yyyy-mm-dd hh24:mi:ss"
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsReptMonthQuery_Supported_Svc : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        private const string c_strPerDay = @"select trunc(a.applydate) as applydate, a.typeid, count(*) as total
  from ar_common_apply a
 where a.deleted = 0 and a.submitted = 1 and a.hjalririaid_chr = ?
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and ";

        /// <summary>
        /// 类别名(ar_apply_typelist.typetext)合 p_strTypeText(like 式样)的申请每天的数量
        /// </summary>
        private static long s_lngPerDayOfType(string p_strTypeText, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPerDay + @"a.typeid in (select to_char(t.typeid) from ar_apply_typelist t where t.hjalririaid_chr = a.hjalririaid_chr and t.typetext like ?)
 group by trunc(a.applydate), a.typeid order by 1", out p_dtbResult, p_strHjalririaID, p_strStartDate, p_strEndDate, p_strTypeText);
        }

        /// <summary>
        /// 心电图检查统计
        /// </summary>
        [AutoComplete]
        public long m_lngGetHeartImage(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngPerDayOfType("%心电图%", p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 泌尿科病人检查量(体外碎石)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBrokenStones(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngPerDayOfType("%碎石%", p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 核磁室工作量
        /// </summary>
        [AutoComplete]
        public long m_lngGetMRIRoom(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngPerDayOfType("%核磁%", p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 核医学科工作量
        /// </summary>
        [AutoComplete]
        public long m_lngRadioactiveDeptworkLoad(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngPerDayOfType("%核医学%", p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// CT室工作量
        /// </summary>
        [AutoComplete]
        public long m_lngGetCTWorksStatsRpt(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return s_lngPerDayOfType("%CT%", p_strStartDate, p_strEndDate, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 内镜室工作量: 胃镜(7)、肠镜(8)、纤支镜(12)、脑电图(10)申请每天的数量, 按类别
        /// </summary>
        [AutoComplete]
        public long m_lngGetMicroscopeRoom(string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(c_strPerDay + @"a.typeid in ('7', '8', '12', '10')
 group by trunc(a.applydate), a.typeid order by 1, 2", out p_dtbResult, p_strHjalririaID, p_strStartDate, p_strEndDate);
        }

        /// <summary>
        /// 医院信息: 同基本信息中间件(Base.BaseInfo.Svc clsHjalririaManageSvc)的
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaInfo(out DataTable p_dtResult, string p_strHjalririaID)
        {
            return new jalmeDor.Base.BaseInfo.Svc.clsHjalririaManageSvc().m_lngGetHjalririaInfo(p_strHjalririaID, out p_dtResult);
        }
    }
}
