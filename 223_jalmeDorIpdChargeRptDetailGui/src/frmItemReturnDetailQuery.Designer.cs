using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    partial class frmItemReturnDetailQuery
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ListViewItem listViewItem1 = new ListViewItem("");
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lsvDetail = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lsvPatient = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ctbiDept = new ctlTextBoxItemSelected();
            this.chkArea = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.btnQuery = new System.Windows.Forms.Button();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.chkInpatientId = new System.Windows.Forms.CheckBox();
            this.txtApplyId = new System.Windows.Forms.TextBox();
            this.chkApplyId = new System.Windows.Forms.CheckBox();
            this.txtInpatientId = new System.Windows.Forms.TextBox();
            this.chkApplyDate = new System.Windows.Forms.CheckBox();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(332, 84);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(680, 638);
            this.panel1.TabIndex = 21;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lsvDetail);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(680, 638);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "退费项目明细";
            // 
            // lsvDetail
            // 
            this.lsvDetail.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader16});
            this.lsvDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvDetail.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lsvDetail.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lsvDetail.FullRowSelect = true;
            this.lsvDetail.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lsvDetail.Location = new System.Drawing.Point(3, 19);
            this.lsvDetail.MultiSelect = false;
            this.lsvDetail.Name = "lsvDetail";
            this.lsvDetail.Size = new System.Drawing.Size(674, 616);
            this.lsvDetail.TabIndex = 0;
            this.lsvDetail.UseCompatibleStateImageBehavior = false;
            this.lsvDetail.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "退费诊疗项目名称";
            this.columnHeader10.Width = 200;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "退费收费项目名称";
            this.columnHeader11.Width = 200;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "单价";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "退费数量";
            this.columnHeader14.Width = 80;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "退费总价";
            this.columnHeader15.Width = 80;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "执行科室";
            this.columnHeader16.Width = 100;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lsvPatient);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel4.Location = new System.Drawing.Point(0, 84);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(332, 638);
            this.panel4.TabIndex = 22;
            // 
            // lsvPatient
            // 
            this.lsvPatient.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader1});
            this.lsvPatient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lsvPatient.FullRowSelect = true;
            this.lsvPatient.HideSelection = false;
            this.lsvPatient.Location = new System.Drawing.Point(0, 0);
            this.lsvPatient.MultiSelect = false;
            this.lsvPatient.Name = "lsvPatient";
            this.lsvPatient.Size = new System.Drawing.Size(332, 638);
            this.lsvPatient.TabIndex = 0;
            this.lsvPatient.UseCompatibleStateImageBehavior = false;
            this.lsvPatient.View = System.Windows.Forms.View.Details;
            this.lsvPatient.SelectedIndexChanged += new System.EventHandler(this.lsvPatient_SelectedIndexChanged);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "入院病区";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "床号";
            this.columnHeader7.Width = 45;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "病人姓名";
            this.columnHeader8.Width = 100;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "住院号";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1012, 84);
            this.panel3.TabIndex = 23;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ctbiDept);
            this.groupBox2.Controls.Add(this.chkArea);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.btnClose);
            this.groupBox2.Controls.Add(this.dtpEnd);
            this.groupBox2.Controls.Add(this.btnQuery);
            this.groupBox2.Controls.Add(this.dtpStart);
            this.groupBox2.Controls.Add(this.chkInpatientId);
            this.groupBox2.Controls.Add(this.txtApplyId);
            this.groupBox2.Controls.Add(this.chkApplyId);
            this.groupBox2.Controls.Add(this.txtInpatientId);
            this.groupBox2.Controls.Add(this.chkApplyDate);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(1012, 84);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // ctbiDept
            // 
            this.ctbiDept.IsEnterShow = true;
            this.ctbiDept.DisplayMember = "";
            this.ctbiDept.Location = new System.Drawing.Point(593, 20);
            this.ctbiDept.m_objTag = listViewItem1;
            this.ctbiDept.Name = "ctbiDept";
            this.ctbiDept.SelectedValue = "";
            this.ctbiDept.Size = new System.Drawing.Size(166, 23);
            this.ctbiDept.TabIndex = 5;
            this.ctbiDept.Tag = listViewItem1;
            // 
            // chkArea
            // 
            this.chkArea.AutoSize = true;
            this.chkArea.Checked = true;
            this.chkArea.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkArea.Location = new System.Drawing.Point(505, 25);
            this.chkArea.Name = "chkArea";
            this.chkArea.Size = new System.Drawing.Size(89, 18);
            this.chkArea.TabIndex = 4;
            this.chkArea.Text = "入院病区:";
            this.chkArea.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(289, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(21, 14);
            this.label5.TabIndex = 2;
            this.label5.Text = "至";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(892, 27);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(96, 40);
            this.btnClose.TabIndex = 11;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(311, 20);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(180, 23);
            this.dtpEnd.TabIndex = 3;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(778, 27);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(96, 40);
            this.btnQuery.TabIndex = 10;
            this.btnQuery.Text = "查询";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(109, 20);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(180, 23);
            this.dtpStart.TabIndex = 1;
            // 
            // chkInpatientId
            // 
            this.chkInpatientId.AutoSize = true;
            this.chkInpatientId.Location = new System.Drawing.Point(505, 54);
            this.chkInpatientId.Name = "chkInpatientId";
            this.chkInpatientId.Size = new System.Drawing.Size(89, 18);
            this.chkInpatientId.TabIndex = 8;
            this.chkInpatientId.Text = "住 院 号:";
            this.chkInpatientId.UseVisualStyleBackColor = true;
            this.chkInpatientId.CheckedChanged += new System.EventHandler(this.chkInpatientId_CheckedChanged);
            // 
            // txtApplyId
            // 
            this.txtApplyId.Location = new System.Drawing.Point(109, 53);
            this.txtApplyId.Name = "txtApplyId";
            this.txtApplyId.Size = new System.Drawing.Size(382, 23);
            this.txtApplyId.TabIndex = 7;
            // 
            // chkApplyId
            // 
            this.chkApplyId.AutoSize = true;
            this.chkApplyId.Location = new System.Drawing.Point(18, 56);
            this.chkApplyId.Name = "chkApplyId";
            this.chkApplyId.Size = new System.Drawing.Size(89, 18);
            this.chkApplyId.TabIndex = 6;
            this.chkApplyId.Text = "退费单号:";
            this.chkApplyId.UseVisualStyleBackColor = true;
            this.chkApplyId.CheckedChanged += new System.EventHandler(this.chkApplyId_CheckedChanged);
            // 
            // txtInpatientId
            // 
            this.txtInpatientId.Location = new System.Drawing.Point(593, 51);
            this.txtInpatientId.Name = "txtInpatientId";
            this.txtInpatientId.Size = new System.Drawing.Size(166, 23);
            this.txtInpatientId.TabIndex = 9;
            // 
            // chkApplyDate
            // 
            this.chkApplyDate.AutoSize = true;
            this.chkApplyDate.Checked = true;
            this.chkApplyDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkApplyDate.Location = new System.Drawing.Point(18, 22);
            this.chkApplyDate.Name = "chkApplyDate";
            this.chkApplyDate.Size = new System.Drawing.Size(89, 18);
            this.chkApplyDate.TabIndex = 0;
            this.chkApplyDate.Text = "申请日期:";
            this.chkApplyDate.UseVisualStyleBackColor = true;
            this.chkApplyDate.CheckedChanged += new System.EventHandler(this.chkApplyDate_CheckedChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 0;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "申请人";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "申请时间";
            this.columnHeader4.Width = 180;
            // 
            // frmItemReturnDetailQuery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1012, 722);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmItemReturnDetailQuery";
            this.Text = "住院项目退费申请明细一览表";
            this.Load += new System.EventHandler(this.frmItemReturnApplyQuery_Load);
            this.Shown += new System.EventHandler(this.frmItemReturnDetailQuery_Shown);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
