/*
 * A WinForms report window for cashier daily cash figures. The user picks a hjalriria, a cashier
 * and a date range, and the work is handed to the clsCtl_CashDailyReport controller built in
 * CreateController. Load reshapes the query panel, binds the hjalriria list, sets today's dates
 * and, depending on isCheckOutSum, prepares either the per-cashier report or a summary layout.
 * Each query first asks a remote service for unsettled charges, then draws the result in the data
 * window or the embedded web browser. The hjalriria selection handler is detached during Load and
 * reattached at its end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Rpt.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Login;

namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    public class frmCashDailyReport : frmDataWindowReportBase
    {
        /// <summary>
        /// Zero selects the per-cashier report. It is set to 1 only by m_mthShowWithParm, when the
        /// parameter yields exactly three entries, and any non-zero value sends Load and queries
        /// down the summary path.
        /// </summary>
        public byte isCheckOutSum;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        internal jalmeDor.Base.Control.UCDateTimePickerEx datEnd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label110;
        internal jalmeDor.Base.Control.UCDateTimePickerEx datStart;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected ctbDocList;
        internal System.Windows.Forms.RadioButton rdbInvoDate;
        internal System.Windows.Forms.RadioButton rdbChargeDate;
        private System.Windows.Forms.Label label4;
        internal jalmeDor.Base.Control.UCComboBoxEx cbxHosptial;
        internal System.Windows.Forms.WebBrowser webRep;
        /// <summary>
        /// Parsed from the show parameter and passed unchanged to m_mthStatSum on summary queries.
        /// </summary>
        System.Collections.ArrayList arrRptID = new ArrayList();
        List<string> m_lstHjalririaID = new List<string>();
        public frmCashDailyReport()
        {
            InitializeComponent();
        }
        public override void CreateController()
        {
            // Every handler casts objController to clsCtl_CashDailyReport, so an object of another
            // type here would make those casts throw InvalidCastException.
            this.objController = clsGetCashDaily.m_mthGetCashDaily();
            objController.Set_GUI_Apperance(this);
        }
        /// <summary>
        /// The flag must be set before Show, because Show raises Load on first display and Load
        /// reads isCheckOutSum to choose its layout.
        /// </summary>
        public void m_mthShowWithParm(string p_strParm)
        {
            arrRptID = ((clsCtl_CashDailyReport)objController).m_arrGetParm(p_strParm);
            if (arrRptID.Count == 3)
            {
                this.isCheckOutSum = 1;
            }
            this.Show();
        }
        private void frmCashDailyReport_Load(object sender, EventArgs e)
        {
            // For XL the radio buttons become visible and the date fields and query button move
            // down 30 px. For example, datStart goes from 174 to 204 and btnQuery from 264 to 294.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.XL)
            {
                this.rdbChargeDate.Visible = true;
                this.rdbInvoDate.Visible = true;
                int height = 30;
                this.pnlQueryBox.Height += height;
                this.label3.Top += height;
                this.datStart.Top += height;
                this.label2.Top += height;
                this.datEnd.Top += height;
                this.btnQuery.Top += height;
            }


            // Binding DataSource and SelectedValue below would otherwise fire the handler and call
            // m_mthInitial and m_mthGetDoc before Load has finished; it is reattached at the end
            // of Load.
            this.cbxHosptial.SelectedIndexChanged -= new System.EventHandler(this.cbxHosptial_SelectedIndexChanged);
            // The single-row list is bound first, so the combo has a value even when no
            // sub-hjalririas replace it.
            InitCombox();//初始化医院下拉框
            DataTable dtable = null;
            // A main hjalriria (flag 0) replaces the single-row list with its sub-hjalririas. If
            // none come back, the list keeps only the current hjalriria.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_intISBRANCHCOURTS_INT == 0)
            {
                ((clsCtl_CashDailyReport)objController).m_lngGetSubHjalriria(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtable);
                if (dtable != null && dtable.Rows.Count > 0)
                {
                    this.cbxHosptial.DataSource = dtable;
                    this.cbxHosptial.DisplayMember = "hjalriria_name_chr";
                    this.cbxHosptial.ValueMember = "hjalririaid_chr";
                }
            }
            // The current hjalriria is preselected whichever list was bound.
            this.cbxHosptial.SelectedValue = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;//设置为当前医院

            // Only PHM offers printer selection.
            this.IsChoosePrinter = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PHM;//判断是否显示选择打印机

            // The same parameter also picks the output in btnQuery_Click: "1" previews in webRep,
            // anything else fills the data window.
            if (((clsCtl_CashDailyReport)this.objController).m_strParam1152 != "1")
            {
                this.ExportButtonEnabled = false;
            }
            else
            {
                this.ExportButtonEnabled = true;//设置导出按钮(excel)是否显示
            }

            this.LibraryList = jalmeDor.Base.Global.Info.clsGlobalValueTool.s_strGetDataWindowLibrary("opd.charge");
            // The text uses the same pattern as the pickers' CustomFormat.
            this.datStart.Text = System.DateTime.Today.ToString("yyyy年MM月dd日");
            this.datEnd.Text = System.DateTime.Today.ToString("yyyy年MM月dd日");
            // Per-cashier mode loads the cashier list for the selected hjalriria and defaults it
            // to 全部 with code "0000000". Summary mode instead hides label3 and the cashier picker.
            if (this.isCheckOutSum == 0)
            {
                ((clsCtl_CashDailyReport)objController).m_mthGetDoc(this.cbxHosptial.SelectedValue.ToString());
                ((clsCtl_CashDailyReport)objController).m_mthInitial(this.DataWindowControl);
                this.ctbDocList.SelectedText = "全部";
                this.ctbDocList.SelectedValue = "0000000";
            }
            else
            {
                this.Text = "收费处门诊收入汇总表";
                this.label3.Visible = false;
                this.ctbDocList.Visible = false;
                ((clsCtl_CashDailyReport)objController).m_mthInitSum(this.DataWindowControl);
            }
            this.cbxHosptial.SelectedIndexChanged += new System.EventHandler(this.cbxHosptial_SelectedIndexChanged);
        }
        /// <summary>
        /// 给医院ComboBox赋值
        /// </summary>
        private void InitCombox()
        {
            // The column names match those bound for sub-hjalririas in Load, so DisplayMember and
            // ValueMember work with either table.
            DataTable dtable = new DataTable();
            dtable.Columns.Add("hjalriria_name_chr");
            dtable.Columns.Add("hjalririaid_chr");
            DataRow dr = dtable.NewRow();
            dr["hjalririaid_chr"] = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
            dr["hjalriria_name_chr"] = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIA_NAME_CHR;
            dtable.Rows.Add(dr);

            this.cbxHosptial.DataSource = dtable;
            this.cbxHosptial.DisplayMember = "hjalriria_name_chr";
            this.cbxHosptial.ValueMember = "hjalririaid_chr";
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The progress bar is hidden in the finally block, so it closes even when a controller
            // call throws; such exceptions still propagate to the caller.
            jalmeDor.Opd.Base.Gui.ProgressBar.Show("系统提示", "正在统计数据，请稍候...");
            try
            {
                #region 查询未平账数据
                string strErrMsg = string.Empty;
                // The unsettled-charge check runs before every query except in invoice-date mode.
                // The radio buttons are visible only for XL, and charge date is checked by
                // default, so other hjalririas always run it.
                if (!this.rdbInvoDate.Checked)//查询未平账数据，每次都刷新
                {
                    Inf_clsSvc_ChargeReport_Query obQuery = null;
                    try
                    {
                        // A failure to reach the service is only logged, and strErrMsg stays
                        // empty, so the report query still runs.
                        obQuery = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsSvc_ChargeReport_Query>();
                        // Dates are sent as ToShortDateString text, whose format follows the
                        // current culture.
                        obQuery.m_lngGetChargeNoBalance(this.cbxHosptial.SelectedValue.ToString(), this.datStart.Value.ToShortDateString(), this.datEnd.Value.ToShortDateString(), out strErrMsg);
                    }
                    catch (Exception ex)
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("连接中间件clsSvc_ChargeReport_Query)操作异常，" + ex.Message);
                    }
                    finally
                    {
                        if (obQuery != null)
                        {
                            obQuery = null;
                        }
                    }
                    // A returned message is shown, but it does not stop the report query that
                    // follows.
                    if (strErrMsg != string.Empty)
                    {
                        clsMessageBox.Show(strErrMsg);
                    }
                }
                #endregion
                // Summary mode always uses m_mthStatSum with the parsed report IDs. Per-cashier
                // mode uses the data window or, when parameter 1152 is "1", the web preview.
                if (this.isCheckOutSum == 0)
                {
                    if (((clsCtl_CashDailyReport)this.objController).m_strParam1152 != "1")
                    {
                        ((clsCtl_CashDailyReport)objController).m_mthStatistics(this.DataWindowControl);
                    }
                    else
                    {
                        ((clsCtl_CashDailyReport)this.objController).m_mthPreviewReport(this.webRep);
                    }
                }
                else
                {
                    ((clsCtl_CashDailyReport)this.objController).m_mthStatSum(this.arrRptID, this.DataWindowControl);
                }
            }
            finally
            {
                jalmeDor.Opd.Base.Gui.ProgressBar.Hide();
            }

        }

        private void btnExp_Click(object sender, EventArgs e)
        {
            ((clsCtl_CashDailyReport)objController).m_mthExploreData();
        }

        /// <summary>
        /// Switching radios raises CheckedChanged on both buttons. The Checked test lets only the
        /// newly checked one run the query, so one switch gives one query.
        /// </summary>
        private void rdbChargeDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbChargeDate.Checked)
            {
                this.btnQuery_Click(null, null);
            }
        }

        private void rdbInvoDate_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbInvoDate.Checked)
            {
                this.btnQuery_Click(null, null);
            }
        }

        /// <summary>
        /// Changing the hjalriria resets the report and reloads that hjalriria's cashier list.
        /// </summary>
        private void cbxHosptial_SelectedIndexChanged(object sender, EventArgs e)
        {
            ((clsCtl_CashDailyReport)this.objController).m_mthInitial(this.DataWindowControl);
            ((clsCtl_CashDailyReport)this.objController).m_mthGetDoc(this.cbxHosptial.SelectedValue.ToString());
        }

        /// <summary>
        /// Disposes the designer container before the base form's resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// rdbChargeDate is checked here before its handler is attached, so no query runs during
        /// setup. Both radio buttons start hidden until Load shows them for XL.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCashDailyReport));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.label2 = new System.Windows.Forms.Label();
            this.datEnd = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.label3 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.datStart = new jalmeDor.Base.Control.UCDateTimePickerEx();
            this.ctbDocList = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.rdbInvoDate = new System.Windows.Forms.RadioButton();
            this.rdbChargeDate = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxHosptial = new jalmeDor.Base.Control.UCComboBoxEx();
            this.webRep = new System.Windows.Forms.WebBrowser();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.cbxHosptial);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.datEnd);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.datStart);
            this.pnlQueryBox.Controls.Add(this.ctbDocList);
            this.pnlQueryBox.Controls.Add(this.rdbInvoDate);
            this.pnlQueryBox.Controls.Add(this.rdbChargeDate);
            this.pnlQueryBox.Controls.Add(this.label110);
            this.pnlQueryBox.Location = new System.Drawing.Point(3, 5);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(203, 419);
            this.pnlQueryBox.Controls.SetChildIndex(this.label110, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbChargeDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.rdbInvoDate, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctbDocList, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.datStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.datEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cbxHosptial, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.ButtonStyle = ((jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu)(1));
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.Location = new System.Drawing.Point(5, 264);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnQuery.Size = new System.Drawing.Size(193, 32);
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 207);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 19);
            this.label2.TabIndex = 18;
            this.label2.Text = "结束日期:";
            // 
            // datEnd
            // 
            this.datEnd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.datEnd.CustomFormat = "yyyy年MM月dd日";
            this.datEnd.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datEnd.Location = new System.Drawing.Point(4, 230);
            this.datEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.datEnd.Name = "datEnd";
            this.datEnd.Size = new System.Drawing.Size(195, 25);
            this.datEnd.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(2, 150);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 19);
            this.label3.TabIndex = 17;
            this.label3.Text = "开始日期:";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label110.Location = new System.Drawing.Point(2, 64);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(51, 19);
            this.label110.TabIndex = 16;
            this.label110.Text = "收费员:";
            // 
            // datStart
            // 
            this.datStart.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.datStart.CustomFormat = "yyyy年MM月dd日";
            this.datStart.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.datStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.datStart.Location = new System.Drawing.Point(4, 174);
            this.datStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.datStart.Name = "datStart";
            this.datStart.Size = new System.Drawing.Size(195, 25);
            this.datStart.TabIndex = 13;
            // 
            // ctbDocList
            // 
            this.ctbDocList.blEmptyDefaultString = true;
            this.ctbDocList.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctbDocList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctbDocList.BorderWidth = 1;
            this.ctbDocList.DisplayMember = "";
            this.ctbDocList.EmptyTextTip = null;
            this.ctbDocList.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctbDocList.IsEnterShow = true;
            this.ctbDocList.Location = new System.Drawing.Point(4, 86);
            this.ctbDocList.m_objTag = listViewItem1;
            this.ctbDocList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctbDocList.Name = "ctbDocList";
            this.ctbDocList.SelectedValue = "";
            this.ctbDocList.Size = new System.Drawing.Size(195, 25);
            this.ctbDocList.TabIndex = 15;
            this.ctbDocList.Tag = listViewItem1;
            // 
            // rdbInvoDate
            // 
            this.rdbInvoDate.AutoSize = true;
            this.rdbInvoDate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbInvoDate.Location = new System.Drawing.Point(113, 119);
            this.rdbInvoDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbInvoDate.Name = "rdbInvoDate";
            this.rdbInvoDate.Size = new System.Drawing.Size(79, 23);
            this.rdbInvoDate.TabIndex = 91;
            this.rdbInvoDate.Text = "发票日期";
            this.rdbInvoDate.UseVisualStyleBackColor = true;
            this.rdbInvoDate.Visible = false;
            this.rdbInvoDate.CheckedChanged += new System.EventHandler(this.rdbInvoDate_CheckedChanged);
            // 
            // rdbChargeDate
            // 
            this.rdbChargeDate.AutoSize = true;
            this.rdbChargeDate.Checked = true;
            this.rdbChargeDate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rdbChargeDate.Location = new System.Drawing.Point(4, 119);
            this.rdbChargeDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdbChargeDate.Name = "rdbChargeDate";
            this.rdbChargeDate.Size = new System.Drawing.Size(79, 23);
            this.rdbChargeDate.TabIndex = 90;
            this.rdbChargeDate.TabStop = true;
            this.rdbChargeDate.Text = "日结日期";
            this.rdbChargeDate.UseVisualStyleBackColor = true;
            this.rdbChargeDate.Visible = false;
            this.rdbChargeDate.CheckedChanged += new System.EventHandler(this.rdbChargeDate_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(2, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(38, 19);
            this.label4.TabIndex = 92;
            this.label4.Text = "医院:";
            // 
            // cbxHosptial
            // 
            this.cbxHosptial.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.cbxHosptial.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.cbxHosptial.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.cbxHosptial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbxHosptial.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxHosptial.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxHosptial.FormattingEnabled = true;
            this.cbxHosptial.Location = new System.Drawing.Point(4, 30);
            this.cbxHosptial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbxHosptial.Name = "cbxHosptial";
            this.cbxHosptial.Size = new System.Drawing.Size(195, 26);
            this.cbxHosptial.TabIndex = 93;
            this.cbxHosptial.SelectedIndexChanged += new System.EventHandler(this.cbxHosptial_SelectedIndexChanged);
            // 
            // webRep
            // 
            this.webRep.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.webRep.Location = new System.Drawing.Point(223, 58);
            this.webRep.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.webRep.MinimumSize = new System.Drawing.Size(23, 29);
            this.webRep.Name = "webRep";
            this.webRep.Size = new System.Drawing.Size(926, 681);
            this.webRep.TabIndex = 12;
            // 
            // frmCashDailyReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(210, 739);
            this.Controls.Add(this.webRep);
            this.FooterPanelSize = new System.Drawing.Size(937, 0);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmCashDailyReport";
            this.Text = "收费员资金日报表";
            this.Load += new System.EventHandler(this.frmCashDailyReport_Load);
            this.Controls.SetChildIndex(this.webRep, 0);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
