/*
 * Fills a DataWindow report with a running number and two values per row for the item selected in
 * m_tlvCp over a date range. m_mthGetData reads the range and the selection from the form attached
 * by Set_GUI_Apperance, fetches a DataTable from Inf_clsCpRptSupported_Svc through a service
 * proxy, and writes each row into the report. A failed call is only logged, and the report then
 * keeps its date header with no rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Cp.Opr.Gui
{
    internal class clsCtl_RptCpChargedStat : clsController_Base
    {
        public clsCtl_RptCpChargedStat()
        {

        }
        private frmRptCpChargedStat m_objViewer = null;

        #region 设置UI层对象
        /// <summary>
        /// 设置UI层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">UI层对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptCpChargedStat)frmMDI_Child_Base_in;
        }
        #endregion
        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // The bounds cover whole days, from 00:00:00 on the start date to 23:59:59 on the end
            // date.
            string strStartDate = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            string strCpName = m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objProxy = null;

            DataTable objRetTable = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                // An exception from the proxy or the call is logged, and objRetTable stays null.
                objProxy.m_lngGetCpChargedData(strStartDate, strEndDate, strCpName, out objRetTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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

            // Redraw is off while the header is set and the rows are added, so the report repaints
            // once at the end.
            p_dwRpt.SetRedrawOff();
            string strDate = m_objViewer.dtmStart.Value.ToShortDateString() + "至" + m_objViewer.dtmEnd.Value.ToShortDateString();
            p_dwRpt.Modify("t_date.text='" + strDate + "'");

            p_dwRpt.Reset();

            if (objRetTable != null && objRetTable.Rows.Count > 0)
            {
                int intRow = objRetTable.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < intRow; i++)
                {
                    dr = objRetTable.Rows[i];
                    // InsertRow(0) appends after the last row, so the running number follows the
                    // table order.
                    int intInserRow = p_dwRpt.InsertRow(0);

                    // xh is the one-based position: the first table row gets 1 and the fifth gets
                    // 5.
                    p_dwRpt.SetItemString(intInserRow, "xh", (i + 1).ToString());
                    // Columns are read by position, not by name: column 1 fills lclj and column 0
                    // fills pjje, so the service's column order must stay the same.
                    p_dwRpt.SetItemString(intInserRow, "lclj", dr[1].ToString());
                    p_dwRpt.SetItemString(intInserRow, "pjje", dr[0].ToString());
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }
    }
}
