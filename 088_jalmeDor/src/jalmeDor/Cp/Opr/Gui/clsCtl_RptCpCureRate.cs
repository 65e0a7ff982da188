/*
 * Fills a DataWindow report with per-row counts and rates for the item selected in m_tlvCp over a
 * date range. m_mthGetData takes the range and the selection from the form attached by
 * Set_GUI_Apperance, fetches a DataTable from Inf_clsCpRptSupported_Svc through a service proxy,
 * and copies each row into the report with a running number. A failed call is only logged, and the
 * report then shows only its date header.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Cp.Opr.Gui
{
    internal class clsCtl_RptCpCureRate : clsController_Base
    {
        public clsCtl_RptCpCureRate()
        {

        }
        frmRptCpCureRate m_objViewer = null;

        #region 设置UI层对象
        /// <summary>
        /// 设置UI层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">UI层对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptCpCureRate)frmMDI_Child_Base_in;
        }
        #endregion

        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // Both bounds are widened to whole days with 00:00:00 and 23:59:59.
            string strStartDate = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // If m_tlvCp has no selection, ToString throws before the service is asked.
            string strCpName = m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objProxy = null;

            DataTable objRetTable = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                // An exception from the proxy or the call is logged and leaves objRetTable null,
                // so no rows are added.
                objProxy.m_lngGetCpCureRateData(strStartDate, strEndDate, strCpName, out objRetTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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

            p_dwRpt.SetRedrawOff();
            string strDate = m_objViewer.dtmStart.Value.ToShortDateString() + "至" + m_objViewer.dtmEnd.Value.ToShortDateString();
            // The header text t_date is set before Reset, which clears data rows but not this
            // text.
            p_dwRpt.Modify("t_date.text='" + strDate + "'");

            p_dwRpt.Reset();

            if (objRetTable != null && objRetTable.Rows.Count > 0)
            {
                int intRow = objRetTable.Rows.Count;
                DataRow dr = null;
                for (int i = 0; i < intRow; i++)
                {
                    dr = objRetTable.Rows[i];
                    int intInserRow = p_dwRpt.InsertRow(0);

                    // InsertRow(0) appends at the end, so xh runs 1, 2, 3 in table order.
                    p_dwRpt.SetItemString(intInserRow, "xh", (i + 1).ToString());
                    p_dwRpt.SetItemString(intInserRow, "zyks", dr["ksmc"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "zyrs", dr["zyrs"].ToString());
                    // A percent sign is appended to the service value as text: a zyl of 85.5 is
                    // shown as 85.5%.
                    p_dwRpt.SetItemString(intInserRow, "zyl", dr["zyl"].ToString() + "%");
                    // The report column hzrz takes the table column hzrs.
                    p_dwRpt.SetItemString(intInserRow, "hzrz", dr["hzrs"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "hzl", dr["hzl"].ToString() + "%");
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

    }
}
