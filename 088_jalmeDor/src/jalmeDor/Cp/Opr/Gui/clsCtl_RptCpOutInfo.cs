/*
 * Fills a DataWindow report listing patients who left a path within a date range. m_mthGetData
 * turns the viewer's start and end days into whole-day bounds. It calls the report service with
 * those bounds, the selected path id and the global Hjalriria id, and receives a table. It then
 * inserts one report row per table row with department, name, admission and discharge times, path
 * name and two status values. Set_GUI_Apperance must run first, since it sets the viewer read
 * here.
 */
using System;
using Sybase.DataWindow;
using System.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;

namespace jalmeDor.Cp.Opr.Gui
{
    class clsCtl_RptCpOutInfo : clsController_Base
    {

        private frmRptCpOutInfo m_objViewer = null;

        public clsCtl_RptCpOutInfo()
            :base()
        {
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptCpOutInfo)frmMDI_Child_Base_in;
        }

        public void m_mthGetData(DataWindowControl p_dwRpt)
        {
            // The start day begins at its first second and the end day ends at its last, so both
            // picked days are inside the range.
            string m_strStartTime = this.m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string m_strEndTime = this.m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            string m_strRoadId = this.m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc m_Proxy = null;
            DataTable dt = null;
            try
            {
                m_Proxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                m_Proxy.m_lngGetCpOutInfoData(m_strStartTime, m_strEndTime,
                      m_strRoadId, out dt, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception objEx)
            {
                // Connection or call errors are only logged; dt stays null and the report keeps
                // just its date header.
                clsLogText objLog = new clsLogText();
                objLog.LogError("连接中间件clsCpRptSupported_Svc操作异常，" + objEx.Message);
            }
            finally
            {
                m_Proxy = null;
            }
            // Redraw is off while the header and rows change and is turned back on at the end,
            // giving one repaint.
            p_dwRpt.SetRedrawOff();

            // Built with the current culture's short date format, so the label's look depends on
            // regional settings.
            string m_t_date = this.m_objViewer.dtmStart.Value.ToShortDateString() + "至" + this.m_objViewer.dtmEnd.Value.ToShortDateString();
            p_dwRpt.Modify("t_date.text='" + m_t_date + "'");
            p_dwRpt.Reset();
            if (dt != null && dt.Rows.Count > 0)
            {
                int length = dt.Rows.Count;
                DataRow row = null;
                for (int i = 0; i < length; i++)
                {
                    row = dt.Rows[i];
                    // InsertRow(0) appends, so report rows keep the table's order.
                    int intRow=p_dwRpt.InsertRow(0);
                    p_dwRpt.SetItemString(intRow, "dept", row["deptname_vchr"].ToString());
                    p_dwRpt.SetItemString(intRow, "name", row["lastname_vchr"].ToString());
                    // The report column and the table column have different names here
                    // (inhjalriria_dat from inpatient_dat); all seven values are written as
                    // strings.
                    p_dwRpt.SetItemString(intRow, "inhjalriria_dat", row["inpatient_dat"].ToString());
                    p_dwRpt.SetItemString(intRow, "outhjalriria_dat", row["outhjalriria_dat"].ToString());
                    p_dwRpt.SetItemString(intRow, "roadname", row["cpname_vchr"].ToString());
                    // dropout and finished are copied as the service returns them, with no
                    // conversion.
                    p_dwRpt.SetItemString(intRow, "dropout", row["dropout"].ToString());
                    p_dwRpt.SetItemString(intRow, "finished", row["finished"].ToString());
                }

            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }
    }
}
