/*
 * Runs a fee statistics query over an invoice-number range on a background task, shows the result
 * as a web page in the viewer and keeps a copy for Excel export. m_mthInit reads system setting
 * 1152 into the viewer and attaches m_mthExport to the viewer's export event; it needs
 * Set_GUI_Apperance to have run first. m_lngFindInvoiceStatDetail checks the range, disables
 * btnQuery and calls the query service off the calling thread. It then, on the captured
 * synchronization context, merges rows by 票据号 for the nonzero types, shows the page and stores
 * m_dtbResult. The isLoading flag blocks overlapping queries until the continuation clears it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;

using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    ///  按发票段统计入账
    /// </summary>
    public class clsCtl_RptInvoiceStat : clsController_Base
    {
        frmInvoiceStat m_objViewer;
        clsCtl_Report_StatCollections m_objDomain;
        /// <summary>
        /// True from the start of a query until its continuation finishes; every early return in
        /// m_lngFindInvoiceStatDetail resets it to false.
        /// </summary>
        private bool isLoading;
        /// <summary>
        /// Replaced only after a query that returns rows, so a later failed query leaves the
        /// previous result available to m_mthExport.
        /// </summary>
        private DataTable m_dtbResult = null;  //报表数据集

        public clsCtl_RptInvoiceStat()
        {
            m_objDomain = new clsCtl_Report_StatCollections();
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmInvoiceStat)frmMDI_Child_Base_in;
        }

        public void m_mthInit()
        {
            //参数1152：是否支持打开webbrowser直接打印预览；打印开关  0：否, 1：是
           m_objViewer.m_blnParam1152 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152",
               jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

           m_objViewer.Export_Click += new EventHandler(m_mthExport);

        }
        #region Business Method
        //按发票段查询
        public void m_lngFindInvoiceStatDetail()
        {
            if (isLoading) //加载中标志，是为了防止界面卡顿时，用户点了N次查询现象（界面卡顿由中间件引起的）！

                return;
            isLoading = true;

            if (!m_objViewer.m_blnParam1152) //设置开关没打开
            {

                // With the setting off, the page display is switched off and no query is sent.
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                isLoading = false;
                return;
            }

            string m_strBeginCondition = m_objViewer.txtBeginInvo.Text.Trim();
            string m_strEndCondition = m_objViewer.txtEndInvo.Text.Trim();

            // Both ends are required after trimming; focus goes to the start box when it is empty,
            // otherwise to the end box.
            if (string.IsNullOrEmpty(m_strBeginCondition) || string.IsNullOrEmpty(m_strEndCondition))
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                MessageBox.Show("请输入相应的发票号");
                if (string.IsNullOrEmpty(m_strBeginCondition))
                    m_objViewer.txtBeginInvo.Focus();//如果发票号为空，返回，并且光标焦点在发票号框里面   
                else
                    m_objViewer.txtEndInvo.Focus();

                isLoading = false;
                return;

            }

            #region 如果类型是绝对行号
            // The prefix check runs only when both numbers have at least two characters; for
            // example, AB0001 and AC0009 are rejected, while a one-character entry skips the
            // check.
            if (m_strBeginCondition.Length > 1 && m_strEndCondition.Length > 1)
            {
                if (m_strBeginCondition.Substring(0, 2).CompareTo(m_strEndCondition.Substring(0, 2)) != 0)
                {
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                    MessageBox.Show("发票的前缀不同，请输入相同的发票前两位字母！");
                    m_objViewer.txtBeginInvo.Focus();
                    isLoading = false;
                    return;
                }
            }
            #endregion

            int intFlag = 0;
            intFlag = m_objViewer.cboInvoType.SelectedIndex; //查询类型 0:全部查询 1：退账金额查询 2：记账金额查询
            m_objViewer.BlpalyByWebBrowser = true;


            //异步查询
            DataTable dtbResult = null;
            // The control named label1 is shown while the query runs and is hidden again in the
            // continuation on both outcomes.
            foreach (Control ctrltmp in this.m_objViewer.Controls)
            {
                if (ctrltmp.Name == "label1")
                {
                    ctrltmp.Visible = true;
                }
            }

            // btnQuery inside pnlQueryBox stays disabled until the continuation re-enables it.
            foreach (Control ctrltmpquery in this.m_objViewer.pnlQueryBox.Controls)
            {
                if (ctrltmpquery.Name == "btnQuery")
                {
                    ctrltmpquery.Enabled = false;
                }
            }

            // The service call runs on a thread-pool task and writes dtbResult through the
            // closure; the continuation reads it only after that task has completed, and runs on
            // the synchronization context captured when this method is called, where it updates
            // the controls.
            Task.Factory.StartNew<long>(() =>
            {
                long lngRes = -1;
                Inf_clsSvc_RegisterReport_Query svcQuery = null;
                try
                {
                    svcQuery = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                    // Exceptions are caught and logged here, so lngRes stays -1 and Result in the
                    // continuation does not rethrow.
                    lngRes = svcQuery.m_lngGetInvoData(m_strBeginCondition, m_strEndCondition, intFlag, out dtbResult, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                catch (Exception ex)
                {

                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsSvc_RegisterReport_Query)操作异常，" + ex.Message);
                }
                finally
                {
                    if (svcQuery != null)
                    {
                        svcQuery = null;
                    }
                    //关闭进度条
                    jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                }

                return lngRes;

            }).ContinueWith(m_objChechDataThreadLocker =>
            {

                // A failed call, a null table and an empty table all end in the same no-data
                // message.
                if (m_objChechDataThreadLocker.Result > 0
                    && dtbResult != null
                    && dtbResult.Rows.Count > 0)
                {
                    clsDataSetHelper objDataSetHelper = new clsDataSetHelper();
                    string hospialName = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                    m_objViewer.objWebInfo.Title = hospialName + "门诊按发票段费用统计报表";

                    //按票据合并，对相同的票据合为一张

                    System.Collections.Generic.List<string> arrSumCol = new System.Collections.Generic.List<string>();
                    // These lists name the columns summed when rows sharing a 票据号 are merged: two
                    // columns for type 1 and four for type 2.
                    if (intFlag == 1) //退帐
                    {

                        arrSumCol.Add("退费金额");
                        arrSumCol.Add("记账金额");

                    }
                    else if (intFlag == 2) //记账
                    {
                        arrSumCol.Add("实收金额");
                        arrSumCol.Add("现金");
                        arrSumCol.Add("医保基金");
                        arrSumCol.Add("记账金额");
                    }

                    // Type 0 is shown unmerged; any other value, including -1 when nothing is
                    // selected, is merged, and any value other than 1 or 2 merges with an empty
                    // sum list.
                    if (intFlag != 0)
                        dtbResult = objDataSetHelper.m_dtbMergerGroup(dtbResult, "票据号", arrSumCol, true);

                    m_dtbResult = dtbResult.Copy();//导出报表时使用

                    m_objViewer.m_setWebPage(dtbResult);
                }
                else
                {
                    foreach (Control ctrltmp in this.m_objViewer.Controls)
                    {
                        if (ctrltmp.Name == "label1")
                        {
                            ctrltmp.Visible = false;
                        }
                    }
                    MessageBox.Show("您所选择的时间段内没有数据！", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                isLoading = false;

                foreach (Control ctrltmp in this.m_objViewer.Controls)
                {
                    if (ctrltmp.Name == "label1")
                    {
                        ctrltmp.Visible = false;
                    }

                }
                foreach (Control ctrltmpquery in this.m_objViewer.pnlQueryBox.Controls)
                {
                    if (ctrltmpquery.Name == "btnQuery")
                    {
                        ctrltmpquery.Enabled = true;
                    }
                }
            },
            TaskScheduler.FromCurrentSynchronizationContext());
        }

        void m_mthExport(object sender, EventArgs e)
        {
            // Nothing happens until a query has returned rows, and the success message appears
            // only when the exporter returns true.
            if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                DataSet dts = new DataSet();
                // A copy goes into the DataSet because a DataTable can belong to only one DataSet;
                // this keeps m_dtbResult free to be exported again.
                dts.Tables.Add(m_dtbResult.Copy());
                clsExcelExporter clsExporter = new clsExcelExporter(dts);
                if (clsExporter.m_mthExport())
                {
                    MessageBox.Show("导出成功！", "系统提示", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                }
            }
        }

        #endregion
    }

}
