/*
 * Declares the operating report calls bound to one service class: a report over a start–end range
 * filtered by p_strDeptId, and a department lookup. Both take p_strHjalririaId last and return
 * rows through p_dtbResult.
 */
using System;

namespace jalmeDor.Ana.Rpt.Gui
{
    using System;
    using jalmeDor;
    using System.Data;

    // &#x7ED3;&#x679C;&#x96C6;        : p_dtbResult

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Rpt.Svc.dll", "jalmeDor.Ana.Rpt.Svc.clsSvc_AnaOperatingReport")]
    public interface Inf_clsSvc_AnaOperatingReport
    {
        long m_lngGetAnaOperatingReport(DateTime p_dtmStart, DateTime p_dtmEnd, string p_strDeptId, out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
        long m_lngGetDeptInfo(out System.Data.DataTable p_dtbResult, string p_strHjalririaId);
    }
}
