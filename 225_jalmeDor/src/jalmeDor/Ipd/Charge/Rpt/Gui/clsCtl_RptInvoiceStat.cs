/*
 * Runs the inpatient invoice-range statistics report. It checks the web display switch and the
 * start and end invoice numbers, runs the domain query on a thread-pool task, and shows the result
 * in the form's web page from a continuation on the UI thread. isLoading and the disabled query
 * button keep a second query from starting while one is running, and every exit path resets
 * isLoading. The last non-empty result is copied to m_dtbResult for the Export handler wired in
 * m_mthInit. Set_GUI_Apperance must be called before the other methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using jalmeDor;

using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Utility.WaitForm;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Charge.Rpt.Gui
{
    public class clsCtl_RptInvoiceStat : clsController_Base
    {
        private frmInvoiceStat m_objViewer;
        private clsDcl_RptInvoiceEntry m_objDomain;
        /// <summary>
        /// True from the start of a query until its continuation finishes, or until a validation
        /// check returns early.
        /// </summary>
        private bool isLoading;
        private DataTable m_dtbResult = null;
        
        public clsCtl_RptInvoiceStat()
        {
            this.m_objDomain = new clsDcl_RptInvoiceEntry();            
        }

        public override void Set_GUI_Apperance(frmMDI_Child_Base frmMDI_Child_Base_in)
        {
            base.Set_GUI_Apperance(frmMDI_Child_Base_in);

            this.m_objViewer = (frmInvoiceStat)frmMDI_Child_Base_in;
        }


        #region "方法区域"

        /// <summary>
        /// 初始化
        /// </summary>
        public void m_mthInit()
        {
            this.m_objViewer.m_blnParam1152 = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1152", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            this.m_objViewer.Export_Click += new EventHandler(m_mthExport);
        }

        #endregion

       
        /// <summary>
        /// 查询发票信息
        /// </summary>
        public void m_lngFindInvoiceStatDetail()
        {
            // A call made while a query is still running is ignored.
            if (isLoading) 
                return;

            isLoading = true;

            if (!m_objViewer.m_blnParam1152)
            {
                m_objViewer.BlpalyByWebBrowser = false;
                MessageBox.Show("网页显示开关未打开，请确认!", "系统提示:", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

                isLoading = false;
                return;
            }            

            //发票号首先作非空验证
            string m_strBeginCondition = m_objViewer.txtBeginInvo.Text.Trim();
            string m_strEndCondition = m_objViewer.txtEndInvo.Text.Trim();
            // Both invoice numbers are required. Focus goes to the start box if it is empty,
            // otherwise to the end box.
            if (string.IsNullOrEmpty(m_strBeginCondition) || string.IsNullOrEmpty(m_strEndCondition))
            {
                MessageBox.Show("请输入相应的发票号");
                if (string.IsNullOrEmpty(m_strBeginCondition))
                    this.m_objViewer.txtBeginInvo.Focus();
                else
                    this.m_objViewer.txtEndInvo.Focus();

                isLoading = false;
                return;
            }

            //验证发票前缀
            if (m_strBeginCondition.Length > 1 && m_strEndCondition.Length > 1)
            {
                // The check applies only when both numbers have at least two characters. AB001 and
                // AB099 pass, AB001 and AC099 are rejected, and a one-character entry skips the
                // check.
                if (m_strBeginCondition.Substring(0, 2).CompareTo(m_strEndCondition.Substring(0, 2))!= 0)
                {
                    //开始标志和最后标志不同，则提示用户
                    MessageBox.Show("发票的前缀不同，请输入相同的发票前两位字母！");                    
                    this.m_objViewer.txtBeginInvo.Focus();

                    isLoading = false;
                    return;
                }
            }

            int intFlag = 0;
            /*
             *0-全部发票 1-退费发票 2-欠费发票
             */
            intFlag = this.m_objViewer.cboInvoType.SelectedIndex;
            m_objViewer.BlpalyByWebBrowser = true;

            DataTable dtbResult = null;
            // label1 and btnQuery are found by name, and only among the direct children of the
            // form and of pnlQueryBox respectively.
            foreach (Control item in m_objViewer.Controls)
            {
                if (item.Name == "label1")
                {
                    item.Visible = true;
                }
            }

            foreach (Control item in m_objViewer.pnlQueryBox.Controls)
            {
                if (item.Name == "btnQuery")
                {
                    item.Enabled = false;
                }
            }

            // dtbResult is assigned inside the task and read by the continuation, which starts
            // only after the task has finished. The continuation's scheduler comes from the
            // synchronization context current at this call, so the method must be called from the
            // UI thread for the form updates to run there.
            Task<long>.Factory.StartNew(()=> {
                long num = -1L;
                try
                {
                    // If the query throws, the empty catch leaves num at -1, so the continuation
                    // takes the no-data branch.
                    num = this.m_objDomain.m_lngGetInvoData(m_strBeginCondition, 
                        m_strEndCondition, 
                        intFlag, out dtbResult);
                }
                catch (Exception)
                {
                }

                return num;
            }).ContinueWith(
                p =>
                {
                    //调用上面的匿名方法线程中返回的结果
                    if (p.Result > 0L && dtbResult != null && dtbResult.Rows.Count > 0)
                    {
                        clsDataSetHelper helper = new clsDataSetHelper();
                        string hosName = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
                        this.m_objViewer.objWebInfo.Title = hosName + "住院按发票段费用统计报表";
                        List<string> lstColumnName = new List<string>();
                        if (intFlag == 1)
                            lstColumnName.Add("退费金额");
                        else if (intFlag == 2)
                        {
                            lstColumnName.Add("实收金额");
                            lstColumnName.Add("现金");
                            lstColumnName.Add("医保基金");
                        }

                        // For all invoices the table is shown as returned. For refund or arrears
                        // invoices it is merged on 票据号 with the amount columns listed above.
                        if (intFlag != 0)
                            dtbResult = helper.m_dtbMergerGroup(dtbResult, "票据号", lstColumnName, true);

                        this.m_dtbResult = dtbResult.Copy();  // 导出报表使用
                        this.m_objViewer.m_setWebPage(dtbResult);
                    }
                    else
                    {
                        // Clearing the stored result keeps Export from writing an earlier query's
                        // data.
                        this.m_dtbResult = null;
                        foreach (Control item in m_objViewer.Controls)
                        {
                            if (item.Name == "label1")
                            {
                                item.Visible = false;
                            }
                        }
                        MessageBox.Show("您所选择的时间段内没有数据！", "系统提示:", MessageBoxButtons.OK,
                     MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    }
                    // isLoading is reset on both branches before the button is re-enabled, so the
                    // next click can start a query.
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

                }, TaskScheduler.FromCurrentSynchronizationContext());//UI线程
        }

        private void m_mthExport(object sender, EventArgs e)
        {
            // Export puts a copy of the stored table into a new DataSet and shows a message only
            // when the exporter reports success.
            if (m_dtbResult != null && m_dtbResult.Rows.Count > 0)
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(m_dtbResult.Copy());
                clsExcelExporter exporter = new clsExcelExporter(ds);//在构造函数中实例clsExcelExporter类
                if (exporter.m_mthExport())
                {
                    MessageBox.Show("导出成功！", "系统提示",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
    }
}
