/*
 * Fills a DataWindow report with complication counts for one path over a date range. m_mthGetData
 * widens the viewer's start and end days to whole days. It calls the report service with those
 * bounds, the selected path id and the global Hjalriria id, and gets back a table. It then writes
 * one report row per table row, with the complication name and its count. Set_GUI_Apperance must
 * run first to set the viewer.
 */
using System;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_RptCpOutComplication : clsController_Base
    {

        private frmRptCpOutComplication m_objViewer = null;

        public clsCtl_RptCpOutComplication()
            :base()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptCpOutComplication)frmMDI_Child_Base_in;
        }

        public void m_mthGetData(DataWindowControl p_dwRpt)
        {
            string m_strStartTime = this.m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string m_strEndTime = this.m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // A path must be selected; its value is sent as the path id.
            string m_strRoadId = this.m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc m_Proxy = null;
            DataTable dt = null;
            try
            {
                m_Proxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                m_Proxy.m_lngGetCpOutComplicationData(m_strStartTime, m_strEndTime,
                      m_strRoadId, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // A failed call is written to the text log; dt stays null, so the report shows
                // only the date header and no rows.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpRptSupported_Svc操作异常，" + objEx.Message);
            }
            finally
            {
                m_Proxy = null;
            }
            p_dwRpt.SetRedrawOff();

            // Dates use the current culture's short format, joined by 至, so the label follows the
            // machine's regional settings.
            string m_t_date = this.m_objViewer.dtmStart.Value.ToShortDateString() + "至" + this.m_objViewer.dtmEnd.Value.ToShortDateString();
            p_dwRpt.Modify("t_date.text='" + m_t_date + "'");
            // Clears the rows of any earlier run before new rows are inserted.
            p_dwRpt.Reset();
            if (dt != null && dt.Rows.Count > 0)
            {
                int length = dt.Rows.Count;
                DataRow row = null;
                for (int i = 0; i < length; i++)
                {
                    row = dt.Rows[i];
                    // InsertRow(0) adds after the last row, so report order follows table order.
                    int intRow = p_dwRpt.InsertRow(0);
                    // Values are written as strings; complication_vchr feeds the name column and
                    // numbers feeds the number column.
                    p_dwRpt.SetItemString(intRow, "name", row["complication_vchr"].ToString());
                    p_dwRpt.SetItemString(intRow, "number", row["numbers"].ToString());
                }

            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }
    }
}
