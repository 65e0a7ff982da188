/*
 * Builds an invoice statistics report window in which the user picks either a date range or an
 * invoice-number range, queries a remote report service and shows the result in a DataWindow. The
 * radio-button handler switches between the two modes: it toggles which inputs are enabled, clears
 * the inputs of the other mode, swaps the DataWindow layout and rewrites the title. The query
 * method calls the service method that matches the checked mode. It writes the header totals into
 * text objects of the layout and then loads the detail rows.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor;

#region 自定义命名空间

using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;

using jalmeDor.Base.ObjectGenerator;

#endregion


namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    /// <summary>
    /// 发票阶段统计
    /// </summary>
    public class frmInvoiceStatDetail : jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpByInvo;
        internal System.Windows.Forms.TextBox m_txtEndInvoice;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.TextBox m_txtStartInvoice;
        /// <summary>
        /// This button sits inside grpByInvo, while rdbByTime sits directly on pnlQueryBox, so
        /// WinForms does not group the two for automatic exclusion; the handler unchecks the other
        /// button itself.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbByInvo;
        private System.Windows.Forms.GroupBox grpByTime;
        internal System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.RadioButton rdbByTime;
       
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmInvoiceStatDetail()
        {
            InitializeComponent();
            LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");   //加载DataWindow
            // Matches the designer default, where rdbByTime starts checked and the invoice text
            // boxes start disabled.
            DataWindowObject = "d_opr_invstatbydate";
        }

        #endregion

        #region 按时间段按发票统计 事件及方法

        /// <summary>
        /// Shared CheckedChanged handler for both radio buttons. Unchecking the other button fires
        /// this handler again with Checked false, and the early returns make that second call do
        /// nothing.
        /// </summary>
        private void m_rdb_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton l_rdbSender = (RadioButton)sender;
            string l_strSenderName = l_rdbSender.Name.Trim();
            switch (l_strSenderName)
            {
                case "rdbByTime":
                    {
                        if (!l_rdbSender.Checked) return;
                        // grpByInvo is deliberately left enabled: disabling it would also disable
                        // rdbByInvo, its child, and the user could no longer switch back to
                        // invoice mode.
                        grpByTime.Enabled = true;
                        m_txtStartInvoice.Enabled = false;
                        m_txtEndInvoice.Enabled = false;
                        rdbByInvo.Checked = false;
                        dtpStart.Enabled = true;
                        dtpEnd.Enabled = true;
                        m_txtStartInvoice.Text = string.Empty;
                        m_txtEndInvoice.Text = string.Empty;
                        // Each mode has its own layout, so the title has to be reapplied after the
                        // object changes.
                        if (DataWindowControl != null) DataWindowControl.DataWindowObject = "d_opr_invstatbydate";
                        m_mthSetDwTittle();
                    }
                    break;
                case "rdbByInvo":
                    {
                        if (!l_rdbSender.Checked) return;
                        grpByTime.Enabled = false;
                        grpByInvo.Enabled = true;
                        rdbByTime.Checked = false;
                        dtpStart.Enabled = false;
                        // Resets the hidden date pickers to today so that a later switch back to
                        // time mode starts from the current date.
                        dtpStart.Value = DateTime.Now;
                        dtpEnd.Enabled = false;
                        dtpEnd.Value = DateTime.Now;
                        m_txtStartInvoice.Enabled = true;
                        m_txtEndInvoice.Enabled = true;
                        if (DataWindowControl != null) DataWindowControl.DataWindowObject = "d_opr_invstatbyinvno";
                        m_mthSetDwTittle();
                    }
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        ///  设置打印单据的标题
        /// </summary>
        private void m_mthSetDwTittle()
        {
            if (DataWindowControl != null)
            {
                // The title is the hjalriria name followed by this window's caption.
                DataWindowControl.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.Text.Trim() + "'");
                DataWindowControl.Refresh();
            }
        }
        #endregion

        #region 查询操作

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The logged-in employee name is passed through as the query argument.
            m_lngFindInvoiceStatDetail(LoginInfo.m_strEmpName);
        }

        /// <summary>
        /// 查询发票阶段统计信息
        /// </summary>
        public void m_lngFindInvoiceStatDetail(string p_strEmpName)
        {
            DataWindowControl l_dwc = DataWindowControl;
            if (l_dwc == null) return;

            Inf_clsSvc_ChargeReport_Query l_clsvc = null;

            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在查询数据，请稍候...");
            try
            {
                //调用远程中间件
                if (l_clsvc == null) l_clsvc = clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();

                // Stays at -1 if neither radio button is checked, and in that case nothing is
                // displayed.
                long l_lngRes = -1;
                DataTable p_dtaResult = null;
                DataTable p_dtaHeadTotal = null;
                DataTable p_dtaHeadMoney = null;
                string l_strStartInvoice = string.Empty;
                string l_strEndInvoice = string.Empty;
                if (rdbByTime.Checked)
                {
                    // The formatted date strings are sent to the service and are also reused later
                    // for the t_fpsj range caption.
                    l_strStartInvoice = dtpStart.Value.ToString("yyyy年MM月dd日");
                    l_strEndInvoice = dtpEnd.Value.ToString("yyyy年MM月dd日");
                    if (l_clsvc != null) l_lngRes = l_clsvc.m_lngFindInvoiceStatDetail(l_strStartInvoice, l_strEndInvoice, out p_dtaResult, out p_dtaHeadTotal, out p_dtaHeadMoney);
                }
                else if (rdbByInvo.Checked)
                {
                    l_strStartInvoice = m_txtStartInvoice.Text.Trim();
                    l_strEndInvoice = m_txtEndInvoice.Text.Trim();
                    // Compares the first two characters of both numbers, for example "AB001" and
                    // "AC009" give "AB" and "AC" and are rejected. Inputs shorter than two
                    // characters skip this check. Returning here still runs the finally block,
                    // which hides the progress bar.
                    if (l_strStartInvoice.Length > 1 && l_strEndInvoice.Length > 1 &&
                        l_strStartInvoice.Substring(0, 2).CompareTo(l_strEndInvoice.Substring(0, 2)) != 0)
                    {
                        clsMessageBox.Show("发票的前缀不正确，请输入相同的发票前两位字母！");
                        m_txtStartInvoice.Focus();
                        return;
                    }
                    if (l_clsvc != null) l_lngRes = l_clsvc.m_lngFindInvoiceStatDetailByInvoNo(l_strStartInvoice, l_strEndInvoice, out p_dtaResult, out p_dtaHeadTotal, out p_dtaHeadMoney);
                }
                
                // Only a positive result shows data; zero or a negative result leaves the current
                // display as it is, with no message.
                if (l_lngRes > 0)
                {
                    if (p_dtaResult != null)
                    {
                        int l_intClInvoiceCount = 0;
                        int l_intClCancelCount = 0;
                        int l_intClRePrintCount = 0;
                        int l_intClValidCount = 0;
                        decimal l_decSumMoney = 0.00M;
                        if (p_dtaHeadMoney != null && p_dtaHeadMoney.Rows.Count > 0)
                        {
                            // The total amount is read from the first cell of the first row of the
                            // money table.
                            l_decSumMoney = Convert.ToDecimal(p_dtaHeadMoney.Rows[0][0].ToString());
                        }
                        if (p_dtaHeadTotal != null && p_dtaHeadTotal.Rows.Count > 0)
                        {
                            DataRow l_row = p_dtaHeadTotal.Rows[0];
                            // Worked example: InvoiceTotal 100, RePrint 5 and Cancellation 3 give
                            // an issued count of 105 and a valid count of 102. If RePrint is
                            // empty, the reprint count stays 0. A non-numeric value makes
                            // int.Parse throw, and the catch below logs it.
                            l_intClInvoiceCount = int.Parse(l_row["InvoiceTotal"].ToString());
                            if (!string.IsNullOrEmpty(l_row["RePrint"].ToString()))
                            {
                                l_intClRePrintCount = int.Parse(l_row["RePrint"].ToString());
                                l_intClInvoiceCount += l_intClRePrintCount;
                            }
                            l_intClCancelCount = int.Parse(l_row["Cancellation"].ToString());
                            l_intClValidCount = l_intClInvoiceCount - l_intClCancelCount;
                        }
                        // Redraw is turned off while the layout is reset, the text objects are set
                        // and the rows are loaded. This avoids repainting at each step, and redraw
                        // is turned back on before the final refresh.
                        l_dwc.SetRedrawOff();
                        l_dwc.Reset();
                        // A count or amount of zero is shown as a blank field rather than as "0".
                        l_dwc.Modify("t_kps.text = '" + (l_intClInvoiceCount == 0 ? "" : l_intClInvoiceCount.ToString()) + "'");
                        l_dwc.Modify("t_zfs.text = '" + (l_intClCancelCount == 0 ? "" : l_intClCancelCount.ToString()) + "'");
                        l_dwc.Modify("t_cdps.text = '" + (l_intClRePrintCount == 0 ? "" : l_intClRePrintCount.ToString()) + "'");
                        l_dwc.Modify("t_yxps.text = '" + (l_intClValidCount == 0 ? "" : l_intClValidCount.ToString()) + "'");
                        l_dwc.Modify("t_kphj.text = '" + (l_decSumMoney == 0.00M ? "" : l_decSumMoney.ToString()) + "'");
                        l_dwc.Modify("t_title.text = '" + clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR + this.Text.Trim() + "'");
                        l_dwc.Modify("t_fpsj.text = '" + l_strStartInvoice + "至" + l_strEndInvoice + "'");
                        l_dwc.Modify("t_dyrq.text = '" + DateTime.Now.ToString("yyyy年MM月dd日") + "'");
                        // Loads the detail rows from the returned table; CalculateGroups then
                        // recomputes the group summaries over those rows.
                        l_dwc.Retrieve(p_dtaResult);
                        l_dwc.CalculateGroups();
                        l_dwc.SetRedrawOn();
                        l_dwc.Refresh();
                    }
                    else
                    {
                        clsMessageBox.Show("没有查到任何结果");
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are written to the log only, and the user sees no message.
                clsLogText t = new clsLogText();
                t.LogError("连接中间件clsSvc_GroupWorkLoadReportcs)操作异常，" + ex.Message);
            }
            finally
            {
                // Runs on every exit path, including the prefix-mismatch return, so the progress
                // bar opened before the try never stays on screen.
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
                if (l_clsvc != null)
                    l_clsvc = null;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form releases its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// Adds the two mode groups and the time radio button to pnlQueryBox, and wires btnQuery
        /// and both radio buttons. pnlQueryBox and btnQuery are not declared in this class. The
        /// SetChildIndex calls fix the z-order of the controls inside the panel and the groups.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpByTime = new System.Windows.Forms.GroupBox();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.rdbByTime = new System.Windows.Forms.RadioButton();
            this.grpByInvo = new System.Windows.Forms.GroupBox();
            this.m_txtEndInvoice = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.m_txtStartInvoice = new System.Windows.Forms.TextBox();
            this.rdbByInvo = new System.Windows.Forms.RadioButton();
            this.pnlQueryBox.SuspendLayout();
            this.grpByTime.SuspendLayout();
            this.grpByInvo.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.grpByInvo);
            this.pnlQueryBox.Controls.Add(this.rdbByTime);
            this.pnlQueryBox.Controls.Add(this.grpByTime);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 425);
            this.pnlQueryBox.Controls.SetChildIndex(this.grpByTime, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbByTime, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.grpByInvo, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(114, 371);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // grpByTime
            // 
            this.grpByTime.Controls.Add(this.dtpStart);
            this.grpByTime.Controls.Add(this.label2);
            this.grpByTime.Controls.Add(this.dtpEnd);
            this.grpByTime.Location = new System.Drawing.Point(10, 24);
            this.grpByTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpByTime.Name = "grpByTime";
            this.grpByTime.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpByTime.Size = new System.Drawing.Size(208, 153);
            this.grpByTime.TabIndex = 3;
            this.grpByTime.TabStop = false;
            this.grpByTime.Controls.SetChildIndex(this.dtpEnd, 0);
            this.grpByTime.Controls.SetChildIndex(this.label2, 0);
            this.grpByTime.Controls.SetChildIndex(this.dtpStart, 0);
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(15, 27);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(188, 26);
            this.dtpStart.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "结束日期:";
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(15, 106);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(188, 26);
            this.dtpEnd.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 4;
            this.label1.Text = "开始日期:";
            // 
            // rdbByTime
            // 
            this.rdbByTime.AutoSize = true;
            this.rdbByTime.Checked = true;
            this.rdbByTime.Location = new System.Drawing.Point(17, 21);
            this.rdbByTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbByTime.Name = "rdbByTime";
            this.rdbByTime.Size = new System.Drawing.Size(83, 24);
            this.rdbByTime.TabIndex = 0;
            this.rdbByTime.TabStop = true;
            this.rdbByTime.Text = "按时间段";
            this.rdbByTime.UseVisualStyleBackColor = true;
            this.rdbByTime.CheckedChanged += new System.EventHandler(this.m_rdb_CheckedChanged);
            // 
            // grpByInvo
            // 
            this.grpByInvo.Controls.Add(this.m_txtEndInvoice);
            this.grpByInvo.Controls.Add(this.rdbByInvo);
            this.grpByInvo.Controls.Add(this.label3);
            this.grpByInvo.Controls.Add(this.label4);
            this.grpByInvo.Controls.Add(this.m_txtStartInvoice);
            this.grpByInvo.Location = new System.Drawing.Point(10, 185);
            this.grpByInvo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpByInvo.Name = "grpByInvo";
            this.grpByInvo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grpByInvo.Size = new System.Drawing.Size(208, 165);
            this.grpByInvo.TabIndex = 4;
            this.grpByInvo.TabStop = false;
            // 
            // m_txtEndInvoice
            // 
            this.m_txtEndInvoice.Enabled = false;
            this.m_txtEndInvoice.Location = new System.Drawing.Point(13, 122);
            this.m_txtEndInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtEndInvoice.Name = "m_txtEndInvoice";
            this.m_txtEndInvoice.Size = new System.Drawing.Size(189, 26);
            this.m_txtEndInvoice.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 20);
            this.label3.TabIndex = 15;
            this.label3.Text = "起始发票:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(68, 20);
            this.label4.TabIndex = 16;
            this.label4.Text = "截止发票:";
            // 
            // m_txtStartInvoice
            // 
            this.m_txtStartInvoice.Enabled = false;
            this.m_txtStartInvoice.Location = new System.Drawing.Point(13, 57);
            this.m_txtStartInvoice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_txtStartInvoice.Name = "m_txtStartInvoice";
            this.m_txtStartInvoice.Size = new System.Drawing.Size(189, 26);
            this.m_txtStartInvoice.TabIndex = 14;
            // 
            // rdbByInvo
            // 
            this.rdbByInvo.AutoSize = true;
            this.rdbByInvo.Location = new System.Drawing.Point(7, -3);
            this.rdbByInvo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbByInvo.Name = "rdbByInvo";
            this.rdbByInvo.Size = new System.Drawing.Size(83, 24);
            this.rdbByInvo.TabIndex = 0;
            this.rdbByInvo.TabStop = true;
            this.rdbByInvo.Text = "按发票段";
            this.rdbByInvo.UseVisualStyleBackColor = true;
            this.rdbByInvo.CheckedChanged += new System.EventHandler(this.m_rdb_CheckedChanged);
            // 
            // frmInvoiceStatDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(240, 735);
            this.FooterPanelSize = new System.Drawing.Size(905, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmInvoiceStatDetail";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "发票阶段统计";
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.grpByTime.ResumeLayout(false);
            this.grpByTime.PerformLayout();
            this.grpByInvo.ResumeLayout(false);
            this.grpByInvo.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
