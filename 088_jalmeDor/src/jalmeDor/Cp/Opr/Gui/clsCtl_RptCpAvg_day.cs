/*
 * Fills a DataWindow report with department, month and days columns for the item selected in
 * m_tlvCp over a date range. m_mthGetData reads the range and the selection from the form attached
 * by Set_GUI_Apperance, so that call must come first. It then asks Inf_clsCpRptSupported_Svc
 * through a service proxy for a DataTable and copies its rows into the report. A failed service
 * call is only logged, and the report then shows its date header with no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;


namespace jalmeDor.Cp.Opr.Gui
{
    public class clsCtl_RptCpAvg_day : clsController_Base
    {
        public clsCtl_RptCpAvg_day()
        {

        }
        private frmRptCpAvg_day m_objViewer = null;

        #region 设置UI层对象
        /// <summary>
        /// 设置UI层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">UI层对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptCpAvg_day)frmMDI_Child_Base_in;
        }
        #endregion
        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // The range covers whole days: the start date gets 00:00:00 and the end date 23:59:59,
            // so records on both boundary days are included.
            string strStartDate = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // ToString on SelectedValue throws if nothing is selected in m_tlvCp, so a selection
            // is needed before the report runs.
            string strCpName = m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objProxy = null;

            DataTable objRetTable = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                // The last argument is the global m_strHJALRIRIAID_CHR value. An exception from
                // creating the proxy or from the call is logged and leaves objRetTable null.
                objProxy.m_lngGetCpAvg_dayData(strStartDate, strEndDate, strCpName, out objRetTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            }
            catch (Exception e)
            {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError("连接中间件clsCpRptSupported_Svc操作异常，" + e.Message);
            }
            finally
            {
                objProxy = null;
            }

            // Redraw stays off while the header and rows change, so the report repaints once after
            // SetRedrawOn.
            p_dwRpt.SetRedrawOff();
            string strDate = m_objViewer.dtmStart.Value.ToShortDateString() + "至" + m_objViewer.dtmEnd.Value.ToShortDateString();
            p_dwRpt.Modify("t_date.text='" + strDate + "'");

            // Reset drops rows from an earlier run; the t_date header text set just before is not
            // a row and stays.
            p_dwRpt.Reset();

            if (objRetTable != null && objRetTable.Rows.Count > 0)
            {
                int intRow = objRetTable.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < intRow; i++)
                {
                    dr = objRetTable.Rows[i];
                    // InsertRow(0) appends after the last row, so report rows keep the DataTable's
                    // order.
                    int intInserRow = p_dwRpt.InsertRow(0);

                    p_dwRpt.SetItemString(intInserRow, "dept", dr["deptname_vchr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "month", dr["months"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "avr_day", dr["days"].ToString());
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

    }
}
