/*
 * Runs an invoice-range fee statistics query on a background task and shows the result as a web
 * page in the form, keeping a copy for export. m_mthInit must run after Set_GUI_Apperance: it
 * reads system setting 1152 into the form and hooks up the export button. The query method
 * validates the two invoice numbers, shows the label1 indicator and disables btnQuery, then runs
 * the domain query off the UI thread. Its continuation runs on the UI thread: it merges rows when
 * a statistics type is chosen, publishes the table and restores the controls. isLoading blocks a
 * second query while one is running.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Threading.Tasks;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 报表浏览器-根据【发票号】选择数据
    /// </summary>
    public class clsCtl_RptInvoiceStat : clsController_Base
    {
        #region 属性

        //报表浏览器
        private frmInvoiceStat m_objViewer;

        /// <summary>
        /// Performs the data query. It is created once in the constructor and used from inside the
        /// background task.
        /// </summary>
        private clsCtl_Report_StatCollections m_objDomain;

        /// <summary>
        /// Assigned only after a successful query, so a later failed or empty query leaves the
        /// previous table available for export.
        /// </summary>
        private DataTable m_dtbResult;//页面显示的数据，导出使用

        /// <summary>
        /// Reset on every early exit of the query method and at the end of its continuation.
        /// </summary>
        private bool isLoading = false;//防止正在加载，用户再次点击

        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化浏览器
        /// </summary>
        public clsCtl_RptInvoiceStat()
        {
            this.m_objDomain = new clsCtl_Report_StatCollections();
        }

        #endregion

        #region 重载



        /// <summary>
        /// 窗体初始化
        /// </summary>
        /// <param name="frmMDI_Child_Base_in"></param>
        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {

            base.Set_GUI_Apperance(frmMDI_Child_Base_in);
            m_objViewer = (frmInvoiceStat)frmMDI_Child_Base_in;

        }

        public void m_mthInit()
        {
            // Web display is allowed only when system setting 1152 for the current hjalriria is
            // exactly "1".
            m_objViewer.m_blnParam1152 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            m_objViewer.Export_Click += new EventHandler(m_mthExport);
        }

        #endregion

        #region 按发票号查询获取数据信息

        /// <summary>
        /// 根据输入的发票号段，查询并显示费用统计数据
        /// </summary>
        public void m_lngFindInvoiceStatDetail()
        {
            if (isLoading)
            {
                return;
            }
            isLoading = true;

            // The web view is the only output, so with setting 1152 off the query stops before
            // reading any input.
            if (!m_objViewer.m_blnParam1152)
            {
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                isLoading = false;
                return;
            }

            string m_strBeginCondition = m_objViewer.txtBeginInvo.Text.Trim();
            string m_strEndCondition = m_objViewer.txtEndInvo.Text.Trim();

            // When both numbers are empty, focus goes to the start number.
            if (m_strBeginCondition == string.Empty || m_strEndCondition == string.Empty)
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                MessageBox.Show("请输入相应的发票号");
                isLoading = false;

                if (m_strBeginCondition == string.Empty)
                {
                    m_objViewer.txtBeginInvo.Focus();
                    return;
                }
                else
                {
                    m_objViewer.txtEndInvo.Focus();
                    return;
                }
            }

            //判断输入的开始发票号和结束发票号是否是同一发票前缀
            if (m_strBeginCondition.Length > 1 && m_strEndCondition.Length > 1 && m_strBeginCondition.Substring(0, 2).CompareTo(m_strEndCondition.Substring(0, 2)) != 0)
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                MessageBox.Show("发票的前缀不同，请输入相同的发票前两位字母！");
                isLoading = false;
                m_objViewer.txtBeginInvo.Focus();
                return;

            }
            int intFlag = 0;
            //口 发票退费统计  == 1
            //口 发票实收统计 == 2
            intFlag = m_objViewer.cboInvoType.SelectedIndex;

            //开始加载和显示数据
            m_objViewer.BlpalyByWebBrowser = true;
            DataTable dtbResult = null;
            foreach (Control item in m_objViewer.Controls)
            {
                if (item.Name == "label1")
                {
                    item.Visible = true;
                }
            }

            foreach (Control item in m_objViewer.pnlQueryBox.Controls)//点击查询后按钮不可用，让用户不能进行再次加载
            {
                if (item.Name == "btnQuery")
                {
                    item.Enabled = false;
                }
            }
            // dtbResult is a captured local that the task writes and the continuation reads. The
            // continuation uses the current synchronization context, so this method must be called
            // on the UI thread for the control updates to be valid.
            Task<long>.Factory.StartNew(() =>
            {
                long m_lngRetrun = -1;

                try
                {
                    // Any exception is discarded and leaves -1, which the continuation reports as
                    // a failed query.
                    m_lngRetrun = m_objDomain.m_lngGetInvoData(m_strBeginCondition, m_strEndCondition, intFlag, out dtbResult);
                }                
                catch (Exception ex)
                {
                    
                }
                return m_lngRetrun;
            }).ContinueWith(p =>
            {
                if (p.Result > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    clsDataSetHelper objHelper = new clsDataSetHelper();
                    string strHspName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;

                    m_objViewer.objWebInfo.Title = strHspName + "门诊按发票段费用统计报表";
                    List<string> strHeaders = new List<string>();

                    // The headers name the amount columns passed to m_dtbMergerGroup along with
                    // the 票据号 key: one column for index 1, three for index 2, none otherwise.
                    if (intFlag == 1)
                    {
                        strHeaders.Add("退费金额");
                    }
                    else if (intFlag == 2)
                    {
                        strHeaders.Add("实收金额");
                        strHeaders.Add("现金");
                        strHeaders.Add("医保基金");
                    }

                    if (intFlag != 0)
                    {
                        dtbResult = objHelper.m_dtbMergerGroup(dtbResult, "票据号", strHeaders, true);
                    }

                    // DataTable.Copy gives the export its own table, independent of the one handed
                    // to the web page.
                    m_dtbResult = dtbResult.Copy();

                    m_objViewer.m_setWebPage(dtbResult);
                } //绑定数据到WEBGRID上
                else
                {
                    foreach (Control item in m_objViewer.Controls)
                    {
                        if (item.Name == "label1")
                        {
                            item.Visible = false;
                        }
                    }
                    // A positive result with no rows means the range held no data. Zero or a
                    // negative result, including -1 from an exception, is reported as a failure.
                    if (p.Result <= 0)
                    {
                        MessageBox.Show("查询失败，请稍后重试！", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show("您所选择的时间段内没有数据！", "系统提示:", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                }
                // These steps run after both branches, so the indicator hides and the button
                // becomes usable again whatever the outcome.
                isLoading = false;
                foreach (Control item in m_objViewer.Controls)
                {
                    if (item.Name == "label1")
                    {
                        item.Visible = false;
                    }
                }

                foreach (Control item in m_objViewer.pnlQueryBox.Controls)
                {
                    if (item.Name == "btnQuery")
                    {
                        item.Enabled = true;
                    }
                }

                return;

            }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        #endregion

        #region 根据报表组调整统计门诊表数据的统计列

        public void m_mthSortByReportGroup(ref DataTable p_dtbResult)
        {
            DataTable m_dtbColumns = null;
            Inf_clsWaitDiagListManageSvc objSvc = null;
            long lngRes = -1;

            objSvc = clsServiceProxyFactory.Create<Inf_clsWaitDiagListManageSvc>();
            if (lngRes > 0 && m_dtbColumns != null && m_dtbColumns.Rows.Count > 0)
            {

                int intOrder = 1;
                if (p_dtbResult.Columns.Contains("未知"))
                {
                    p_dtbResult.Columns["未知"].SetOrdinal(p_dtbResult.Columns.Count - 1);
                    intOrder++;
                }
                foreach (DataRow item in m_dtbColumns.Rows)
                {
                    if (p_dtbResult.Columns.Contains(item["groupname_chr"].ToString()))
                    {
                        p_dtbResult.Columns[item["groupname_chr"].ToString()].SetOrdinal(p_dtbResult.Columns.Count - intOrder);
                        intOrder++;
                    }
                }
            }
        }

        #endregion

        #region 导出按钮事件

        /// <summary>
        /// Exports only when a displayed result exists. A copy of it goes into a new DataSet for
        /// clsExcelExporter, and the success message appears only when m_mthExport returns true.
        /// </summary>
        private void m_mthExport(object sender, EventArgs e)
        {
            if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                clsExcelExporter objExporter = new clsExcelExporter(new DataSet() { Tables = { m_dtbResult.Copy() } });
                if (objExporter.m_mthExport() == true)
                {
                    MessageBox.Show("导出成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        #endregion
    }
}
