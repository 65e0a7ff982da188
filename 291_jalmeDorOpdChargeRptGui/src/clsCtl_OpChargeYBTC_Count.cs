/*
 * Produces a monthly list of insurance patients whose reimbursement count meets the form's
 * threshold. m_mthStatReport reloads the DataWindow and writes its title and subtitle. It then
 * asks a middleware service for the month's rows, filtered by the form's pay types and count. The
 * sorted result is loaded into the DataWindow as read-only. Set_GUI_Apperance must run first to
 * bind the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 医保报销次数统计控制器
    /// </summary>
    public class clsCtl_OpChargeYBTC_Count : clsController_Base
    {
        public clsCtl_OpChargeYBTC_Count()
        {
        }

        private frmRptOpChargeYBTC_Count m_objViewer;

        /// <summary>
        /// 设置界面信息
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(jalmeDor.Base.Gui.frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            this.m_objViewer = (frmRptOpChargeYBTC_Count)frmMDI_Child_Base_in;
        }

        /// <summary>
        /// 统计报销次数信息
        /// </summary>
        public void m_mthStatReport()
        {
            // Setting null first forces a reload even when the same object is already loaded,
            // which clears earlier title edits.
            m_objViewer.DataWindowObject = null;
            m_objViewer.DataWindowObject = "d_op_chargeybtc_count";

            m_objViewer.DataWindowControl.Modify("t_title.text='" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + "'");
            // The subtitle shows the start picker's year and month and the threshold m_intCount.
            m_objViewer.DataWindowControl.Modify("t_date.text='"
                + m_objViewer.dtpStart.Value.ToString("yyyy年MM月")
                + "报销 "
                + m_objViewer.m_intCount
                + " 次以上病人'");

            //月初
            DateTime monthFirstDay = Convert.ToDateTime(this.m_objViewer.dtpStart.Value.ToString("yyyy-MM-01 00:00:01"));
            //下月初
            DateTime nextMonthFirstDay = Convert.ToDateTime(this.m_objViewer.dtpStart.Value.AddMonths(1).ToString("yyyy-MM-01 00:00:01"));

            Inf_clsSvc_RptOpChargePayInStat_Sollavio objClient = null;
            DataTable tableQuery = null;
            
            // Shown before the try block, so the finally block always hides it, even when the
            // service call throws.
            ProgressBar.Show("数据查询", "正在查询数据，请稍候...");

            try
            {
                objClient = clsServiceProxyFactory.Create<Inf_clsSvc_RptOpChargePayInStat_Sollavio>();
                // The window runs from the 1st of the picker's month to the 1st of the next month,
                // both at 00:00:01. A picker value of the 20th of December gives December 1 and
                // January 1, because AddMonths rolls the year.
                objClient.m_lngGetOpChargeYBTC_Count(monthFirstDay, nextMonthFirstDay, this.m_objViewer.m_lstYBTCPayType, this.m_objViewer.m_intCount, out tableQuery);

                // Only the returned table decides the outcome; the call's return code is not
                // checked.
                if (tableQuery != null && tableQuery.Rows.Count > 0)
                {
                    // Sorting the default view and then calling ToTable materialises the rows in
                    // patinetname, operdate_dat order for the grouped DataWindow.
                    tableQuery.DefaultView.Sort = "patinetname,operdate_dat";
                    tableQuery = tableQuery.DefaultView.ToTable();
                    m_objViewer.DataWindowControl.Reset();
                    m_objViewer.DataWindowControl.SetRedrawOff();
                    m_objViewer.DataWindowControl.Retrieve(tableQuery);
                    m_objViewer.DataWindowControl.CalculateGroups();
                    m_objViewer.DataWindowControl.Refresh();
                    m_objViewer.DataWindowControl.SetRedrawOn();
                    m_objViewer.DataWindowControl.Refresh();
                    // Set after loading, so the user cannot edit the retrieved rows.
                    m_objViewer.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
                }
                else
                {
                    MessageBox.Show("这段时间没有数据，请重新查询！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception error)
            {
                clsLogText objLogger = new clsLogText();
                // Errors are logged, not shown, so a failed call leaves the freshly reloaded
                // DataWindow empty and displays no message.
                objLogger.LogError("连接中间件clsSvc_RptOpChargePayInStat_Yxqy异常：\r\n" + error.Message);
            }
            finally
            {
                if (objClient != null)
                {
                    objClient = null;
                }
                ProgressBar.Hide();

            }
        }

    }
}
