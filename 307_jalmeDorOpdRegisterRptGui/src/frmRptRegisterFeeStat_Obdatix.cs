/*
 * Registration fee statistics report form. It lets the user pick a per-department or per-doctor
 * view and an invoice time range, then loads the service's result table into the DataWindow
 * control inherited from the base report form. Load defaults the range to the whole current day
 * and binds the report layout. The two radio handlers rebind the layout and relabel its title and
 * first column header. The query button repeats that binding, passes a 0/1 view flag with the
 * range strings to the query service, and shows a progress bar until it returns or throws.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
using jalmeDor.Opd.Base.Gui;
using ProgressBar = jalmeDor.Opd.Base.Gui.ProgressBar;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Rpt.Gui;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    public class frmRptRegisterFeeStat_Obdatix : frmDataWindowReportBase
    {
        private System.Windows.Forms.GroupBox gpbselect;
        private System.Windows.Forms.RadioButton rdb2;
        private System.Windows.Forms.RadioButton rdb1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DateTimePicker m_dtpEnd;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker m_dtpBegin;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;

        public frmRptRegisterFeeStat_Obdatix()
        {
            InitializeComponent();
        }

        private void frmRptRegisterFeeStat_Obdatix_Load(object sender, EventArgs e)
        {
            // Formatting today with a fixed time and parsing it back trims the clock part. A form
            // opened at 14:30 gets a range from 00:00:00 to 23:59:59 of that same day.
            this.m_dtpBegin.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 00:00:00"));
            this.m_dtpEnd.Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd 23:59:59"));
            this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.register");
            this.DataWindowObject = null;
            // The title and header edits below act on the bound layout, so they must come after
            // this assignment.
            this.DataWindowObject = "d_op_registerfee_obdatix";
            // The title comes from rdb1 because the designer starts rdb1 checked.
            this.DataWindowControl.Modify("t_title.text = '" + this.rdb1.Text + "'");
            this.DataWindowControl.Modify("colxm_t.text = '科室名称'");
            this.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
            this.DataWindowControl.PrintProperties.Orientation = Sybase.DataWindow.PrintProperties.PrintOrientation.Landscape;
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            ProgressBar.Show("系统提示", "正在统计数据信息，请稍候...");
            try
            {
                // The pickers' values go to the service as "yyyy-MM-dd HH:mm:ss" strings, and the
                // same strings form the t_date heading.
                string strBegin = this.m_dtpBegin.Value.ToString("yyyy-MM-dd HH:mm:ss");
                string strEnd = this.m_dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:ss");
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.register");
                // The layout is rebound on every query, so the title, header and date heading are
                // set again after it.
                this.DataWindowObject = null;
                this.DataWindowObject = "d_op_registerfee_obdatix";
                // 0 selects the department view and 1 the doctor view; the flag is the service
                // call's first argument.
                int rbdtype = 0;
                if (this.rdb2.Checked)
                {
                    this.DataWindowControl.Modify("t_title.text = '" + this.rdb2.Text + "'");
                    this.DataWindowControl.Modify("colxm_t.text = '医生名称'");
                    rbdtype = 1;
                }
                else
                {
                    this.DataWindowControl.Modify("t_title.text = '" + this.rdb1.Text + "'");
                    this.DataWindowControl.Modify("colxm_t.text = '科室名称'");
                    rbdtype = 0;
                }
                this.DataWindowControl.Modify("t_date.text = '发票时间：" + strBegin + "至" + strEnd + "'");
                Inf_clsSvc_RegisterReport_Query l_svcManager = clsServiceProxyFactory.Create<Inf_clsSvc_RegisterReport_Query>();
                DataTable dt = null;
                // The service fills dt through its out parameter, along with an id read from the
                // global m_OblGlobalHjalriria object.
                l_svcManager.m_lngRptRegisterFeeStat_Obdatix(rbdtype, strBegin, strEnd, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                // When dt comes back null, the retrieve block is skipped and only the read-only
                // flag and landscape printing are applied.
                if (dt != null)
                {
                    this.DataWindowControl.Reset();
                    // Redraw stays off while rows load and groups are recalculated, so the grouped
                    // result is drawn once it is complete.
                    this.DataWindowControl.SetRedrawOff();
                    this.DataWindowControl.Retrieve(dt);
                    this.DataWindowControl.CalculateGroups();
                    this.DataWindowControl.Refresh();
                    this.DataWindowControl.SetRedrawOn();
                    this.DataWindowControl.Refresh();
                }
                this.DataWindowControl.Modify("DataWindow.ReadOnly='yes'");
                this.DataWindowControl.PrintProperties.Orientation = Sybase.DataWindow.PrintProperties.PrintOrientation.Landscape;
            }
            finally
            {
                // Runs even when the service call throws, so the progress bar never stays open.
                ProgressBar.Hide();
            }
        }

        /// <summary>
        /// 科室挂号报表
        /// </summary>
        private void rdb1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on both radio buttons when the choice moves. This check lets
            // only the newly checked button rebind the layout.
            if (this.rdb1.Checked)
            {
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.register");
                this.DataWindowObject = null;
                this.DataWindowObject = "d_op_registerfee_obdatix";
                this.DataWindowControl.Modify("t_title.text = '" + this.rdb1.Text + "'");
                this.DataWindowControl.Modify("colxm_t.text = '科室名称'");
            }
        }

        /// <summary>
        /// 医生挂号报表
        /// </summary>
        private void rdb2_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdb2.Checked)
            {
                this.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("opd.register");
                this.DataWindowObject = null;
                this.DataWindowObject = "d_op_registerfee_obdatix";
                this.DataWindowControl.Modify("t_title.text = '" + this.rdb2.Text + "'");
                this.DataWindowControl.Modify("colxm_t.text = '医生名称'");
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: rdb1 starts checked, both pickers use a custom date-time format, and
        /// the Load, Click and CheckedChanged handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.gpbselect = new System.Windows.Forms.GroupBox();
            this.rdb2 = new System.Windows.Forms.RadioButton();
            this.rdb1 = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.gpbselect.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.groupBox1);
            this.pnlQueryBox.Controls.Add(this.gpbselect);
            this.pnlQueryBox.Location = new System.Drawing.Point(3, 44);
            this.pnlQueryBox.Size = new System.Drawing.Size(240, 318);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.gpbselect, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox1, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(133, 269);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gpbselect
            // 
            this.gpbselect.Controls.Add(this.rdb2);
            this.gpbselect.Controls.Add(this.rdb1);
            this.gpbselect.Location = new System.Drawing.Point(7, 12);
            this.gpbselect.Name = "gpbselect";
            this.gpbselect.Size = new System.Drawing.Size(227, 89);
            this.gpbselect.TabIndex = 82;
            this.gpbselect.TabStop = false;
            this.gpbselect.Text = "查询方式";
            // 
            // rdb2
            // 
            this.rdb2.AutoSize = true;
            this.rdb2.Location = new System.Drawing.Point(16, 55);
            this.rdb2.Name = "rdb2";
            this.rdb2.Size = new System.Drawing.Size(143, 16);
            this.rdb2.TabIndex = 1;
            this.rdb2.TabStop = true;
            this.rdb2.Text = "医生挂号费用统计报表";
            this.rdb2.UseVisualStyleBackColor = true;
            this.rdb2.CheckedChanged += new System.EventHandler(this.rdb2_CheckedChanged);
            // 
            // rdb1
            // 
            this.rdb1.AutoSize = true;
            this.rdb1.Checked = true;
            this.rdb1.Location = new System.Drawing.Point(16, 25);
            this.rdb1.Name = "rdb1";
            this.rdb1.Size = new System.Drawing.Size(143, 16);
            this.rdb1.TabIndex = 0;
            this.rdb1.TabStop = true;
            this.rdb1.Text = "科室挂号费用统计报表";
            this.rdb1.UseVisualStyleBackColor = true;
            this.rdb1.CheckedChanged += new System.EventHandler(this.rdb1_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_dtpEnd);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_dtpBegin);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(7, 113);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(227, 142);
            this.groupBox1.TabIndex = 83;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "发票时间";
            // 
            // m_dtpEnd
            // 
            this.m_dtpEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpEnd.Location = new System.Drawing.Point(5, 105);
            this.m_dtpEnd.Name = "m_dtpEnd";
            this.m_dtpEnd.Size = new System.Drawing.Size(217, 26);
            this.m_dtpEnd.TabIndex = 89;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 88;
            this.label2.Text = "结束时间:";
            // 
            // m_dtpBegin
            // 
            this.m_dtpBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtpBegin.Location = new System.Drawing.Point(5, 51);
            this.m_dtpBegin.Name = "m_dtpBegin";
            this.m_dtpBegin.Size = new System.Drawing.Size(217, 26);
            this.m_dtpBegin.TabIndex = 87;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 86;
            this.label1.Text = "开始时间:";
            // 
            // frmRptRegisterFeeStat_Obdatix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1010, 724);
            this.ConditionPanelSize = new System.Drawing.Size(250, 724);
            this.FooterPanelSize = new System.Drawing.Size(760, 0);
            this.Name = "frmRptRegisterFeeStat_Obdatix";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "挂号费用统计报表";
            this.Load += new System.EventHandler(this.frmRptRegisterFeeStat_Obdatix_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.gpbselect.ResumeLayout(false);
            this.gpbselect.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
