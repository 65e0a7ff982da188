using System;
using System.Data;
using System.Collections.Generic;

namespace Ipd.Charge.Rpt.Detail.Svc
{
    /// <summary>
    /// 数据优化查询(按年份分表的历史数据查询)
    /// </summary>
    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ipd.Charge.Rpt.Detail.Svc.dll", "jalmeDor.Ipd.Charge.Rpt.Detail.Svc.clsDataOptimizingSvc")]
    public interface Inf_clsDataOptimizingSvc
    {
        long m_lngDataOptimizing(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate, out DataTable p_dtbResult, string p_strHjalririaID);
    }
}
