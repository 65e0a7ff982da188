/*
 * Collects the overtime report calls that the GUI makes against one service class. There are three
 * report variants over a begin–end date range, two settings lookups returning string-keyed integer
 * dictionaries, and m_lngGetOptInfo over the same range. Every call returns a long and passes its
 * data back through an out parameter.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ana.Rpt.Gui
{
    using System;
    using jalmeDor;
    using System.Data;
    using System.Collections.Generic;

    // &#x7ED3;&#x679C;&#x96C6;        : p_dtValue, p_lstConfig

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Rpt.Svc.dll", "jalmeDor.Ana.Rpt.Svc.clsOverTimeReportService")]
    public interface Inf_clsOverTimeReportService
    {
        /// <summary>
        /// Only this variant takes p_strHjalririaId; the other range queries pass just the two
        /// dates.
        /// </summary>
        long m_lngGetOvertimeDetailReport(DateTime p_dtmBegin, DateTime p_dtmEnd, out System.Data.DataTable p_dtValue, string p_strHjalririaId);
        long m_lngGetOvertimeNormalReport(DateTime p_dtmBegin, DateTime p_dtmEnd, out System.Data.DataTable p_dtValue);
        long m_lngGetOvertimeReport(DateTime p_dtmBegin, DateTime p_dtmEnd, out System.Data.DataTable p_dtValue);
        long m_lngGetOvertimeConfig(out System.Collections.Generic.Dictionary<string, int> p_lstConfig);
        long m_lngGetPeriodConfig(out System.Collections.Generic.Dictionary<string, int> p_lstConfig);
        long m_lngGetOptInfo(DateTime p_dtmBegin, DateTime p_dtmEnd, out System.Data.DataTable p_dtValue);
    }
}
