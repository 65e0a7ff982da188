/*
 * Fills a DataWindow report with department, count, death and percent columns for the item
 * selected in m_tlvCp over a date range. m_mthGetData reads the range and the selection from the
 * form attached by Set_GUI_Apperance, so that call comes first. It then fetches a DataTable from
 * Inf_clsCpRptSupported_Svc through a service proxy and copies each row into the report. A failed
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
    internal class clsCtl_RptCpDeathPercent : clsController_Base
    {
        public clsCtl_RptCpDeathPercent()
        {

        }
        private frmRptCpDeathPercent m_objViewer = null;

        #region 设置UI层对象
        /// <summary>
        /// 设置UI层对象
        /// </summary>
        /// <param name="frmMDI_Child_Base_in">UI层对象</param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmRptCpDeathPercent)frmMDI_Child_Base_in;
        }
        #endregion
        public void m_mthGetData(Sybase.DataWindow.DataWindowControl p_dwRpt)
        {
            // Times are appended so the range runs from the start of the first day to 23:59:59 on
            // the last day.
            string strStartDate = m_objViewer.dtmStart.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string strEndDate = m_objViewer.dtmEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            // ToString on SelectedValue throws when m_tlvCp has nothing selected.
            string strCpName = m_objViewer.m_tlvCp.SelectedValue.ToString();

            global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc objProxy = null;

            DataTable objRetTable = null;
            try
            {
                objProxy = clsServiceProxyFactory.Create<global::Cp.Opr.Svc.Inf_clsCpRptSupported_Svc>();
                // An exception from the proxy or the call is logged, and objRetTable stays null,
                // so the fill loop is skipped.
                objProxy.m_lngGetCpDeathPerData(strStartDate, strEndDate, strCpName, out objRetTable, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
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

            // Redraw stays off during the header change and the row inserts, so the report
            // repaints once.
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
                    // InsertRow(0) appends after the last row, keeping table order.
                    int intInserRow = p_dwRpt.InsertRow(0);

                    p_dwRpt.SetItemString(intInserRow, "dept", dr["deptname_vchr"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "outhjalriria", dr["numbers"].ToString());
                    p_dwRpt.SetItemString(intInserRow, "death", dr["death"].ToString());
                    // percents is copied as returned; no percent sign is added here.
                    p_dwRpt.SetItemString(intInserRow, "death_percent", dr["percents"].ToString());
                }
            }

            p_dwRpt.SetRedrawOn();
            p_dwRpt.Refresh();
        }

    }
}
