/*
 * Fills the report window with either a detail or a summary data set for the chosen time range.
 * Set_GUI_Apperance must run first, because it stores the form that m_mthStatReport reads its date
 * pickers and pay-type list from and writes its DataWindow to. Each run loads a layout, stamps the
 * title and range labels, asks a service proxy for a DataTable, sorts the table locally and pushes
 * it into the DataWindow as read-only rows. When the table is null or empty, it shows a no-data
 * message instead.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using Sybase.DataWindow;
using jalmeDor.Base.Gui;
using jalmeDor.Med.ValueObject;
using System.Data;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 职工入室
    /// </summary>
    class clsCtl_RptOpChargeZGRS : clsController_Base
    {
        /// <summary>
        /// Form cast from the MDI child in Set_GUI_Apperance; it stays null until that call, so
        /// m_mthStatReport depends on that call having run.
        /// </summary>
        private frmRptOPChargeZGRS m_objViewer;
        public clsCtl_RptOpChargeZGRS()
        {

        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            // The cast throws InvalidCastException if a form of another type is passed in, after
            // the base setup has already run.
            m_objViewer = (frmRptOPChargeZGRS)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// True selects the detail layout and detail service call, sorted by invoice date then
        /// invoice number; false selects the summary layout and call, sorted by invoice date only.
        /// </summary>
        public void m_mthStatReport(bool p_blnFlag)
        {
            if (p_blnFlag)  //明细统计
            {
                // Clearing the object before naming the layout drops whatever report the previous
                // run had loaded.
                m_objViewer.DataWindowObject = null;
                m_objViewer.DataWindowObject = "d_op_chargepayzgrs_detail";

                // Title and range labels are set after the layout is loaded, since Modify acts on
                // objects of the current layout; both ends use the pickers' full date and time,
                // joined by 至.
                m_objViewer.DataWindowControl.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.DataWindowControl.Modify("t_date.text='" + m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "至" + m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                Inf_clsSvc_RptOpChargePayInStat_Sollavio m_svcReportServer = null;
                DataTable m_dtbTable = null;

                // The progress dialog is hidden in finally, so it closes whether the call succeeds
                // or throws.
                ProgressBar.Show("数据查询", "正在查询数据，请稍候...");
                try
                {
                    m_svcReportServer = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
                    m_svcReportServer.m_lngGetOpChargeZGRS_Detail(m_objViewer.dtpStart.Value,
                                                      m_objViewer.dtpEnd.Value,
                                                    m_objViewer.m_lstZGRSPayType,
                                                      out m_dtbTable);

                    if (m_dtbTable != null && m_dtbTable.Rows.Count > 0)
                    {
                        m_dtbTable.DefaultView.Sort = "invdate_dat,invoiceno_vchr";
                        // ToTable copies the rows in view order, so the DataWindow receives them
                        // already sorted.
                        m_dtbTable = m_dtbTable.DefaultView.ToTable();

                        m_objViewer.DataWindowControl.Reset();
                        // Redraw stays off while rows load and groups are recalculated, and the
                        // control repaints once redraw is back on.
                        m_objViewer.DataWindowControl.SetRedrawOff();
                        m_objViewer.DataWindowControl.Retrieve(m_dtbTable);
                        m_objViewer.DataWindowControl.CalculateGroups();
                        m_objViewer.DataWindowControl.Refresh();
                        m_objViewer.DataWindowControl.SetRedrawOn();
                        m_objViewer.DataWindowControl.Refresh();
                        // The finished report is made read-only so the retrieved rows cannot be
                        // edited.
                        m_objViewer.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("这段时间没有数据，请重新查询！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged. In this branch an exception skips the no-data
                    // message, so the user sees the empty layout with its labels.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + ex.Message);
                }
                finally
                {
                    if (m_svcReportServer != null)
                    {
                        m_svcReportServer = null;
                    }
                    ProgressBar.Hide();
                }
            }
            else
            {
                m_objViewer.DataWindowObject = null;
                m_objViewer.DataWindowObject = "d_op_chargepayzgrs_hz";

                m_objViewer.DataWindowControl.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
                m_objViewer.DataWindowControl.Modify("t_date.text='" + m_objViewer.dtpStart.Value.ToString("yyyy-MM-dd HH:mm:ss") + "至" + m_objViewer.dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss") + "'");

                Inf_clsSvc_RptOpChargePayInStat_Sollavio m_svcReportServer = null;
                DataTable m_dtbTable = null;

                ProgressBar.Show("数据查询", "正在查询数据，请稍候...");
                try
                {
                    m_svcReportServer = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
                    m_svcReportServer.m_lngGetOpChargeZGRS(m_objViewer.dtpStart.Value,
                                                      m_objViewer.dtpEnd.Value,
                                                    m_objViewer.m_lstZGRSPayType,
                                                      out m_dtbTable);

                }
                catch (Exception ex)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + ex.Message);
                }
                finally
                {
                    if (m_svcReportServer != null)
                    {
                        m_svcReportServer = null;
                    }
                    ProgressBar.Hide();
                }
                // Here the check runs after finally, so a failed call leaves m_dtbTable null and
                // the no-data message is shown.
                if (m_dtbTable != null && m_dtbTable.Rows.Count > 0)
                {
                    m_dtbTable.DefaultView.Sort = "invdate_dat";
                    m_dtbTable = m_dtbTable.DefaultView.ToTable();

                    m_objViewer.DataWindowControl.Reset();
                    m_objViewer.DataWindowControl.SetRedrawOff();
                    m_objViewer.DataWindowControl.Retrieve(m_dtbTable);
                    m_objViewer.DataWindowControl.CalculateGroups();
                    m_objViewer.DataWindowControl.Refresh();
                    m_objViewer.DataWindowControl.SetRedrawOn();
                    m_objViewer.DataWindowControl.Refresh();
                    m_objViewer.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("这段时间没有数据，请重新查询！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                }
            }
        }
    }
}
