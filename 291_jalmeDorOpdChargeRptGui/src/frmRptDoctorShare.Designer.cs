using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using Sybase.DataWindow;
namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmRptDoctorShare:jalmeDor.Base.Rpt.Gui.frmDataWindowReportBase
    {
        #region typself
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.m_dateTimePickerEnd = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.m_dateTimePickerBegin = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_cmbType = new System.Windows.Forms.ComboBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.cmdSave = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.excel格式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txt格式ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlQueryBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.cmdSave);
            this.pnlQueryBox.Controls.Add(this.m_cmbType);
            this.pnlQueryBox.Controls.Add(this.chkHistory);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerEnd);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerBegin);
            this.pnlQueryBox.Controls.Add(this.groupBox1);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Location = new System.Drawing.Point(5, 57);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(182, 1042);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.chkHistory, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_cmbType, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.cmdSave, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (30)))), ((int) (((byte) (129)))), ((int) (((byte) (219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int) (((byte) (58)))), ((int) (((byte) (151)))), ((int) (((byte) (238)))));
            this.btnQuery.Location = new System.Drawing.Point(89, 501);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Size = new System.Drawing.Size(85, 34);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radioButton5);
            this.groupBox1.Controls.Add(this.radioButton4);
            this.groupBox1.Controls.Add(this.radioButton3);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.Location = new System.Drawing.Point(3, 93);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(179, 240);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "查询报表";
            // 
            // radioButton5
            // 
            this.radioButton5.AutoSize = true;
            this.radioButton5.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioButton5.Location = new System.Drawing.Point(3, 209);
            this.radioButton5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(166, 21);
            this.radioButton5.TabIndex = 4;
            this.radioButton5.TabStop = true;
            this.radioButton5.Text = "门诊收入统计表(按专业组)";
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton4
            // 
            this.radioButton4.AutoSize = true;
            this.radioButton4.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioButton4.Location = new System.Drawing.Point(3, 166);
            this.radioButton4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(154, 21);
            this.radioButton4.TabIndex = 3;
            this.radioButton4.TabStop = true;
            this.radioButton4.Text = "门诊收入统计表(按科室)";
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioButton3.Location = new System.Drawing.Point(4, 123);
            this.radioButton3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(154, 21);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "门诊收入统计表(按医生)";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioButton2.Location = new System.Drawing.Point(2, 80);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(134, 21);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "医生门诊收入统计表";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.radioButton1.Location = new System.Drawing.Point(3, 37);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(166, 21);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "经济收入统计报表(门诊二)";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // m_dateTimePickerEnd
            // 
            this.m_dateTimePickerEnd.CustomFormat = "yyyy年MM月dd日";
            this.m_dateTimePickerEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerEnd.Location = new System.Drawing.Point(25, 457);
            this.m_dateTimePickerEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerEnd.Name = "m_dateTimePickerEnd";
            this.m_dateTimePickerEnd.Size = new System.Drawing.Size(150, 26);
            this.m_dateTimePickerEnd.TabIndex = 81;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 424);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 80;
            this.label2.Text = "结束日期:";
            // 
            // m_dateTimePickerBegin
            // 
            this.m_dateTimePickerBegin.CustomFormat = "yyyy年MM月dd日";
            this.m_dateTimePickerBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerBegin.Location = new System.Drawing.Point(25, 375);
            this.m_dateTimePickerBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_dateTimePickerBegin.Name = "m_dateTimePickerBegin";
            this.m_dateTimePickerBegin.Size = new System.Drawing.Size(150, 26);
            this.m_dateTimePickerBegin.TabIndex = 79;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 342);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 78;
            this.label1.Text = "开始日期:";
            // 
            // m_cmbType
            // 
            this.m_cmbType.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cmbType.FormattingEnabled = true;
            this.m_cmbType.Items.AddRange(new object[] {
            "全院",
            "门诊",
            "住院"});
            this.m_cmbType.Location = new System.Drawing.Point(102, 53);
            this.m_cmbType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmbType.Name = "m_cmbType";
            this.m_cmbType.Size = new System.Drawing.Size(74, 22);
            this.m_cmbType.TabIndex = 105;
            this.m_cmbType.Text = "全院";
            this.m_cmbType.Visible = false;
            // 
            // chkHistory
            // 
            this.chkHistory.AutoSize = true;
            this.chkHistory.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.chkHistory.Location = new System.Drawing.Point(17, 58);
            this.chkHistory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Size = new System.Drawing.Size(54, 18);
            this.chkHistory.TabIndex = 104;
            this.chkHistory.Text = "历史";
            this.chkHistory.UseVisualStyleBackColor = true;
            this.chkHistory.Visible = false;
            // 
            // cmdSave
            // 
            this.cmdSave.Location = new System.Drawing.Point(9, 500);
            this.cmdSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(74, 37);
            this.cmdSave.TabIndex = 106;
            this.cmdSave.Text = "保 存";
            this.cmdSave.UseVisualStyleBackColor = true;
            this.cmdSave.Visible = false;
            this.cmdSave.Click += new System.EventHandler(this.cmdSave_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.label3.ForeColor = System.Drawing.Color.Crimson;
            this.label3.Location = new System.Drawing.Point(-85, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(252, 14);
            this.label3.TabIndex = 107;
            this.label3.Text = "查询数据范围：2009-11-20~2009-11-21";
            this.label3.Visible = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (134)));
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excel格式ToolStripMenuItem,
            this.txt格式ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(138, 48);
            // 
            // excel格式ToolStripMenuItem
            // 
            this.excel格式ToolStripMenuItem.Name = "excel格式ToolStripMenuItem";
            this.excel格式ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.excel格式ToolStripMenuItem.Text = "Excel格式";
            this.excel格式ToolStripMenuItem.Click += new System.EventHandler(this.excel格式ToolStripMenuItem_Click);
            // 
            // txt格式ToolStripMenuItem
            // 
            this.txt格式ToolStripMenuItem.Name = "txt格式ToolStripMenuItem";
            this.txt格式ToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.txt格式ToolStripMenuItem.Text = "Txt格式";
            this.txt格式ToolStripMenuItem.Click += new System.EventHandler(this.txt格式ToolStripMenuItem_Click);
            // 
            // frmRptDoctorShare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(192, 643);
            this.FooterPanelSize = new System.Drawing.Size(896, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Name = "frmRptDoctorShare";
            this.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Text = "医生门诊收入绩效明细表";
            this.Export_Click += new System.EventHandler(this.frmRptDoctorShare_Export_Click);
            this.Load += new System.EventHandler(this.frmRptDoctorShare_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #region typself
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button cmdSave;
        private System.Windows.Forms.ComboBox m_cmbType;
        private System.Windows.Forms.CheckBox chkHistory;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerEnd;
        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerBegin;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem txt格式ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excel格式ToolStripMenuItem;
        #endregion
    }
}
