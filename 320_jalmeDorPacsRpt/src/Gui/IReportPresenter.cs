/*
 * Presenter contract for reports: the Sybase DataWindow control is supplied on its own, apart from
 * the report request.
 */
using System;
using System.Security.Principal;
using jalmeDor;

namespace jalmeDor.Pacs.Rpt.Gui
{
    public interface IReportPresenter
    {
        /// <summary>
        /// Takes the same type, date range and hjalriria ID as
        /// Inf_clsRadiologyReport_Service.m_lngGetReport, without the out table.
        /// </summary>
        void m_mthGenerateReport(string p_strType, DateTime p_dtmStart, DateTime p_dtmEnd, string p_strHjalririaID);
        void m_mthSetDataWindow(Sybase.DataWindow.DataWindowControl p_ctlShow);

        void m_mthSetCheckType(string p_strCheckType, string p_strPartID);
    }
}
