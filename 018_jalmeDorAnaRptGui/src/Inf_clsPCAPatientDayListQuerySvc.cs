/*
 * Declares the single PCA day-list report call, bound by its attribute to a class in
 * Ana.Rpt.Svc.dll, with a DateTime range and rows returned through p_dtResult.
 */
using System;

namespace jalmeDor.Ana.Rpt.Gui
{
    using System;
    using jalmeDor;
    using System.Data;

    // &#x7ED3;&#x679C;&#x96C6;        : p_dtResult

    [jalmeDor.Base.ObjectGenerator.ComImportAttribute("Ana.Rpt.Svc.dll", "jalmeDor.Ana.Rpt.Svc.clsPCAPatientDayListQuerySvc")]
    public interface Inf_clsPCAPatientDayListQuerySvc
    {
        long m_lngQueryPCAReport(DateTime p_dtmStart, DateTime p_dtmEnd, out System.Data.DataTable p_dtResult, string p_strHjalririaId);
    }
}
