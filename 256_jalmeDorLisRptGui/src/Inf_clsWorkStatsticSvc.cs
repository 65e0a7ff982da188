/*
 * Declares a COM-imported contract for an employee lookup and a work statistic query. Unlike the
 * other report contracts, this statistic takes DateTime bounds and int selectors.
 */
using System;
using System.Data;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Lis.Rpt.Gui
{
    [ComImport("Lis.Rpt.Svc.dll", "jalmeDor.Lis.Rpt.Svc.clsWorkStatsticSvc")]
    public interface Inf_clsWorkStatsticSvc
    {
        long lngGetEmployee(string p_strHjalririaID, out DataTable dtbEmp);
        long lngGetWorkStatstic(int p_intQueryType, string p_strCatoryID, DateTime p_dtDateFrom, DateTime p_dtDateTO, int p_strQuery, string p_strCondition, string p_strHjalririaID, out DataTable dtbResult);
    }
}
