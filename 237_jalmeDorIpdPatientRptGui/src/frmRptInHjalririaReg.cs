/*
 * Shows a registration report in a DataWindow and lets the user filter it either by a date range
 * or by a range of inpatient numbers. The combo box decides which of two overlapping input panels
 * is visible and which DataWindow object m_dtwPrint uses. When an area has been entered, it also
 * rewrites the report's t_1 title. Query, print and area selection all go through objController,
 * cast to clsCtl_RptInHjalririaReg. Because of that cast, CreateController must have set
 * objController before any of these handlers or the Load handler runs.
 */
namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.ObjectGenerator;
    using jalmeDor.Base.ValueObject;
    using PinkieControls;
    using Sybase.DataWindow;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class frmRptInHjalririaReg : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        private ButtonXP m_cmdExit;
        private ButtonXP m_cmdPrint;
        private ButtonXP m_cmdQuery;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Declared internal rather than private, so other types in this assembly can read the
        /// filter inputs and the report control.
        /// </summary>
        internal ComboBox m_cboQueryType;
        internal System.Windows.Forms.DateTimePicker m_dtpEndTime;
        internal System.Windows.Forms.DateTimePicker m_dtpStartTime;
        internal DataWindowControl m_dtwPrint;
        internal Panel m_pnlDateTime;
        private Panel m_pnlQueryInpatient;
        internal TextBox m_txtEndInpatient;
        internal TextBox m_txtStartInpatient;
        private Panel panel1;
        private Panel panel2;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label lblDept;
        internal ctlTextBoxItemSelected txtApplyArea;

        public frmRptInHjalririaReg()
        {
            this.InitializeComponent();
        }

        public override void CreateController()
        {
            // The controller is built here and then handed this form through Set_GUI_Apperance.
            this.objController = new clsCtl_RptInHjalririaReg();
            this.objController.Set_GUI_Apperance(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmRptInHjalririaReg_Load(object sender, EventArgs e)
        {
            // Moving from no selection to index 0 raises SelectedIndexChanged, which shows the
            // date panel. The next two lines then bind the same library and date report again.
            this.m_cboQueryType.SelectedIndex = 0;
            this.m_dtwPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
            this.m_dtwPrint.DataWindowObject = "d_bih_inhjalririareg_date";
            ((clsCtl_RptInHjalririaReg) this.objController).m_mthLoadAreaId();
        }

        private void InitializeComponent()
        {
            this.m_dtwPrint = new DataWindowControl();
            this.m_cmdPrint = new ButtonXP();
            this.panel1 = new Panel();
            this.txtApplyArea = new ctlTextBoxItemSelected();
            this.m_cboQueryType = new ComboBox();
            this.label5 = new Label();
            this.lblDept = new Label();
            this.m_pnlDateTime = new Panel();
            this.m_dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.m_dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.label2 = new Label();
            this.label1 = new Label();
            this.m_pnlQueryInpatient = new Panel();
            this.m_txtEndInpatient = new TextBox();
            this.m_txtStartInpatient = new TextBox();
            this.label3 = new Label();
            this.label4 = new Label();
            this.m_cmdExit = new ButtonXP();
            this.m_cmdQuery = new ButtonXP();
            this.panel2 = new Panel();
            this.panel1.SuspendLayout();
            this.m_pnlDateTime.SuspendLayout();
            this.m_pnlQueryInpatient.SuspendLayout();
            this.panel2.SuspendLayout();
            base.SuspendLayout();
            this.m_dtwPrint.DataWindowObject = "";
            this.m_dtwPrint.Dock = DockStyle.Fill;
            this.m_dtwPrint.LibraryList = "";
            this.m_dtwPrint.Location = new Point(0, 0);
            this.m_dtwPrint.Name = "m_dtwPrint";
            this.m_dtwPrint.ScrollBars = DataWindowScrollBars.Both;
            this.m_dtwPrint.Size = new Size(0x404, 0x28f);
            this.m_dtwPrint.TabIndex = 5;
            this.m_cmdPrint.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.m_cmdPrint.DefaultScheme = true;
            this.m_cmdPrint.DialogResult = DialogResult.None;
            this.m_cmdPrint.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdPrint.Hint = "";
            this.m_cmdPrint.Location = new Point(0x341, 10);
            this.m_cmdPrint.Name = "m_cmdPrint";
            this.m_cmdPrint.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdPrint.Size = new Size(0x54, 0x22);
            this.m_cmdPrint.TabIndex = 6;
            this.m_cmdPrint.Text = "打印";
            this.m_cmdPrint.Click += new EventHandler(this.m_cmdPrint_Click);
            this.panel1.Controls.Add(this.txtApplyArea);
            this.panel1.Controls.Add(this.m_cboQueryType);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblDept);
            this.panel1.Controls.Add(this.m_pnlDateTime);
            this.panel1.Controls.Add(this.m_pnlQueryInpatient);
            this.panel1.Controls.Add(this.m_cmdExit);
            this.panel1.Controls.Add(this.m_cmdQuery);
            this.panel1.Controls.Add(this.m_cmdPrint);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x404, 0x34);
            this.panel1.TabIndex = 7;
            this.txtApplyArea.DisplayMember = "";
            this.txtApplyArea.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.txtApplyArea.IsEnterShow = true;
            this.txtApplyArea.Location = new Point(0x268, 0x11);
            this.txtApplyArea.m_objTag = null;
            this.txtApplyArea.Name = "txtApplyArea";
            this.txtApplyArea.SelectedValue = "";
            this.txtApplyArea.Size = new Size(0x69, 0x17);
            this.txtApplyArea.TabIndex = 13;
            this.txtApplyArea.ItemSelectedChanged += new ItemSelectedEventHandler(this.txtApplyArea_ItemSelectedChanged);
            this.m_cboQueryType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_cboQueryType.FormattingEnabled = true;
            this.m_cboQueryType.Items.AddRange(new object[] { "按日期统计", "按住院号段统计" });
            this.m_cboQueryType.Location = new Point(70, 0x12);
            this.m_cboQueryType.Name = "m_cboQueryType";
            this.m_cboQueryType.Size = new Size(0x61, 0x16);
            this.m_cboQueryType.TabIndex = 9;
            this.m_cboQueryType.SelectedIndexChanged += new EventHandler(this.m_cboQueryType_SelectedIndexChanged);
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 0x16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(70, 14);
            this.label5.TabIndex = 12;
            this.label5.Text = "统计类型:";
            this.lblDept.AutoSize = true;
            this.lblDept.Location = new Point(0x240, 0x15);
            this.lblDept.Name = "lblDept";
            this.lblDept.Size = new Size(0x2a, 14);
            this.lblDept.TabIndex = 7;
            this.lblDept.Text = "科室:";
            this.m_pnlDateTime.Controls.Add(this.m_dtpEndTime);
            this.m_pnlDateTime.Controls.Add(this.m_dtpStartTime);
            this.m_pnlDateTime.Controls.Add(this.label2);
            this.m_pnlDateTime.Controls.Add(this.label1);
            this.m_pnlDateTime.Location = new Point(0xb0, 12);
            this.m_pnlDateTime.Name = "m_pnlDateTime";
            this.m_pnlDateTime.Size = new Size(0x18f, 0x22);
            this.m_pnlDateTime.TabIndex = 10;
            this.m_dtpEndTime.Location = new Point(0x109, 6);
            this.m_dtpEndTime.Name = "m_dtpEndTime";
            this.m_dtpEndTime.Size = new Size(0x77, 0x17);
            this.m_dtpEndTime.TabIndex = 3;
            this.m_dtpStartTime.Location = new Point(0x45, 6);
            this.m_dtpStartTime.Name = "m_dtpStartTime";
            this.m_dtpStartTime.Size = new Size(0x77, 0x17);
            this.m_dtpStartTime.TabIndex = 2;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0xc6, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x4d, 14);
            this.label2.TabIndex = 1;
            this.label2.Text = "结束日期：";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x4d, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "起始日期：";
            this.m_pnlQueryInpatient.Controls.Add(this.m_txtEndInpatient);
            this.m_pnlQueryInpatient.Controls.Add(this.m_txtStartInpatient);
            this.m_pnlQueryInpatient.Controls.Add(this.label3);
            this.m_pnlQueryInpatient.Controls.Add(this.label4);
            this.m_pnlQueryInpatient.Location = new Point(0xad, 12);
            this.m_pnlQueryInpatient.Name = "m_pnlQueryInpatient";
            this.m_pnlQueryInpatient.Size = new Size(0x18d, 0x22);
            this.m_pnlQueryInpatient.TabIndex = 11;
            this.m_pnlQueryInpatient.Visible = false;
            this.m_txtEndInpatient.Location = new Point(0x11b, 6);
            this.m_txtEndInpatient.MaxLength = 12;
            this.m_txtEndInpatient.Name = "m_txtEndInpatient";
            this.m_txtEndInpatient.Size = new Size(0x70, 0x17);
            this.m_txtEndInpatient.TabIndex = 5;
            this.m_txtStartInpatient.Location = new Point(0x56, 6);
            this.m_txtStartInpatient.MaxLength = 12;
            this.m_txtStartInpatient.Name = "m_txtStartInpatient";
            this.m_txtStartInpatient.Size = new Size(0x6a, 0x17);
            this.m_txtStartInpatient.TabIndex = 4;
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xc6, 10);
            this.label3.Name = "label3";
            this.label3.Size = new Size(91, 14);
            this.label3.TabIndex = 3;
            this.label3.Text = "结束住院号：";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(3, 10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x5b, 14);
            this.label4.TabIndex = 2;
            this.label4.Text = "起始住院号：";
            this.m_cmdExit.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.m_cmdExit.DefaultScheme = true;
            this.m_cmdExit.DialogResult = DialogResult.None;
            this.m_cmdExit.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdExit.Hint = "";
            this.m_cmdExit.Location = new Point(932, 10);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdExit.Size = new Size(0x54, 0x22);
            this.m_cmdExit.TabIndex = 8;
            this.m_cmdExit.Text = "退出";
            this.m_cmdExit.Click += new EventHandler(this.m_cmdExit_Click);
            this.m_cmdQuery.BackColor = Color.FromArgb(0, 0xec, 0xe9, 0xd8);
            this.m_cmdQuery.DefaultScheme = true;
            this.m_cmdQuery.DialogResult = DialogResult.None;
            this.m_cmdQuery.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.m_cmdQuery.Hint = "";
            this.m_cmdQuery.Location = new Point(0x2dc, 10);
            this.m_cmdQuery.Name = "m_cmdQuery";
            this.m_cmdQuery.Scheme = ButtonXP.Schemes.Blue;
            this.m_cmdQuery.Size = new Size(0x54, 0x22);
            this.m_cmdQuery.TabIndex = 7;
            this.m_cmdQuery.Text = "查询";
            this.m_cmdQuery.Click += new EventHandler(this.m_cmdQuery_Click);
            this.panel2.Controls.Add(this.m_dtwPrint);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0x34);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(0x404, 0x28f);
            this.panel2.TabIndex = 8;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x404, 707);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            this.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            base.Name = "frmRptInHjalririaReg";
            this.Text = "入院登记报表";
            base.Load += new EventHandler(this.frmRptInHjalririaReg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.m_pnlDateTime.ResumeLayout(false);
            this.m_pnlDateTime.PerformLayout();
            this.m_pnlQueryInpatient.ResumeLayout(false);
            this.m_pnlQueryInpatient.PerformLayout();
            this.panel2.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private void m_cboQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Item 0 picks the date report and item 1 picks the inpatient-number report. The
            // panels overlap on screen, so exactly one is made visible in each branch.
            string str = this.m_cboQueryType.SelectedItem.ToString();
            if (str != null)
            {
                // Any item other than the two known texts falls through to the inner check. If
                // that check also fails, nothing changes.
                if (!(str == "按日期统计"))
                {
                    if (str == "按住院号段统计")
                    {
                        this.m_pnlDateTime.Visible = false;
                        this.m_pnlQueryInpatient.Visible = true;
                        this.m_dtwPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
                        // Replacing DataWindowObject resets the report layout, so the title is
                        // rewritten after it and only when an area is set. For example, area text
                        // "A" makes t_1 read "A" followed by the sequence-register suffix.
                        this.m_dtwPrint.DataWindowObject = "d_bih_inhjalririareg_inpatid";
                        if (this.txtApplyArea.Text != "")
                        {
                            // Redraw is suspended while Modify runs and is then resumed. The
                            // explicit Refresh repaints the new title.
                            this.m_dtwPrint.SetRedrawOff();
                            this.m_dtwPrint.Modify("t_1.text='" + this.txtApplyArea.Text + "入院病人顺号登记表'");
                            this.m_dtwPrint.SetRedrawOn();
                            this.m_dtwPrint.Refresh();
                        }
                    }
                    // Leaves early so the date-report setup below runs only for item 0.
                    return;
                }
                this.m_pnlDateTime.Visible = true;
                this.m_pnlQueryInpatient.Visible = false;
                this.m_dtwPrint.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibrary("ipd.patient");
                this.m_dtwPrint.DataWindowObject = "d_bih_inhjalririareg_date";
                if (this.txtApplyArea.Text != "")
                {
                    this.m_dtwPrint.SetRedrawOff();
                    // The same title rewrite as the other branch, but with the date-report suffix.
                    this.m_dtwPrint.Modify("t_1.text='" + this.txtApplyArea.Text + "入院病人登记表'");
                    this.m_dtwPrint.SetRedrawOn();
                    this.m_dtwPrint.Refresh();
                }
            }
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void m_cmdPrint_Click(object sender, EventArgs e)
        {
            ((clsCtl_RptInHjalririaReg) this.objController).m_mthPrint();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            ((clsCtl_RptInHjalririaReg) this.objController).m_mthRptInHjalririaReg();
        }

        /// <summary>
        /// Choosing an item in the area box hands control to the controller's m_mthBoolSelect.
        /// </summary>
        private void txtApplyArea_ItemSelectedChanged(object sender, clsItemDataEventArg e)
        {
            ((clsCtl_RptInHjalririaReg) this.objController).m_mthBoolSelect();
        }

        private void txtApplyArea_ItemSelectedOK(object s, EventArgs e)
        {
            ((clsCtl_RptInHjalririaReg) this.objController).m_mthBoolSelect();
        }
    }
}
