namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmDiagItemStatRpt
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDiagItemStatRpt));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.label6 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnChooseExecDept = new System.Windows.Forms.LinkLabel();
            this.btnChooseDept = new System.Windows.Forms.LinkLabel();
            this.rdDept = new System.Windows.Forms.RadioButton();
            this.rbexecDept = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdChargeDate = new System.Windows.Forms.RadioButton();
            this.rdRecordDate = new System.Windows.Forms.RadioButton();
            this.ctlStatItem = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.pnlQueryBox.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.ctlStatItem);
            this.pnlQueryBox.Controls.Add(this.groupBox1);
            this.pnlQueryBox.Controls.Add(this.groupBox2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(263, 540);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlStatItem, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.矩形;
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.ForeColor = System.Drawing.Color.White;
            this.btnQuery.Image = ((System.Drawing.Image)(resources.GetObject("btnQuery.Image")));
            this.btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnQuery.ImageNameDefalut = "查询_白色";
            this.btnQuery.Location = new System.Drawing.Point(154, 422);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(124)))), ((int)(((byte)(177)))));
            this.btnQuery.Size = new System.Drawing.Size(101, 30);
            this.btnQuery.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(8, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 20);
            this.label6.TabIndex = 71;
            this.label6.Text = "医  院:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(8, 53);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(246, 26);
            this.ctlHospSelected.TabIndex = 72;
            this.ctlHospSelected.SelectedIndexChanged += new System.EventHandler(this.ctlHjalririaSelected1_SelectedIndexChanged);
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndDate.Location = new System.Drawing.Point(5, 166);
            this.dtpEndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(244, 25);
            this.dtpEndDate.TabIndex = 76;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 142);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 19);
            this.label4.TabIndex = 75;
            this.label4.Text = "结束日期：";
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.dtpBeginDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBeginDate.Location = new System.Drawing.Point(5, 91);
            this.dtpBeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(244, 25);
            this.dtpBeginDate.TabIndex = 74;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(74, 19);
            this.label3.TabIndex = 73;
            this.label3.Text = "开始日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 288);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 20);
            this.label1.TabIndex = 77;
            this.label1.Text = "统计项目：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnChooseExecDept);
            this.groupBox2.Controls.Add(this.btnChooseDept);
            this.groupBox2.Controls.Add(this.rdDept);
            this.groupBox2.Controls.Add(this.rbexecDept);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(8, 348);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox2.Size = new System.Drawing.Size(249, 55);
            this.groupBox2.TabIndex = 79;
            this.groupBox2.TabStop = false;
            // 
            // btnChooseExecDept
            // 
            this.btnChooseExecDept.AutoSize = true;
            this.btnChooseExecDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseExecDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChooseExecDept.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.btnChooseExecDept.Location = new System.Drawing.Point(149, 24);
            this.btnChooseExecDept.Name = "btnChooseExecDept";
            this.btnChooseExecDept.Size = new System.Drawing.Size(81, 19);
            this.btnChooseExecDept.TabIndex = 333;
            this.btnChooseExecDept.Text = "<执行科室>";
            this.btnChooseExecDept.Click += new System.EventHandler(this.btnChooseExecDept_Click);
            // 
            // btnChooseDept
            // 
            this.btnChooseDept.AutoSize = true;
            this.btnChooseDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnChooseDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnChooseDept.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.btnChooseDept.Location = new System.Drawing.Point(26, 24);
            this.btnChooseDept.Name = "btnChooseDept";
            this.btnChooseDept.Size = new System.Drawing.Size(81, 19);
            this.btnChooseDept.TabIndex = 332;
            this.btnChooseDept.Text = "<开单科室>";
            this.btnChooseDept.Click += new System.EventHandler(this.btnChooseDept_Click);
            // 
            // rdDept
            // 
            this.rdDept.AutoSize = true;
            this.rdDept.Checked = true;
            this.rdDept.Location = new System.Drawing.Point(13, 28);
            this.rdDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdDept.Name = "rdDept";
            this.rdDept.Size = new System.Drawing.Size(14, 13);
            this.rdDept.TabIndex = 29;
            this.rdDept.TabStop = true;
            this.rdDept.UseVisualStyleBackColor = true;
            this.rdDept.CheckedChanged += new System.EventHandler(this.rdDept_CheckedChanged);
            // 
            // rbexecDept
            // 
            this.rbexecDept.AutoSize = true;
            this.rbexecDept.Location = new System.Drawing.Point(134, 28);
            this.rbexecDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbexecDept.Name = "rbexecDept";
            this.rbexecDept.Size = new System.Drawing.Size(14, 13);
            this.rbexecDept.TabIndex = 27;
            this.rbexecDept.UseVisualStyleBackColor = true;
            this.rbexecDept.CheckedChanged += new System.EventHandler(this.rdDept_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdChargeDate);
            this.groupBox1.Controls.Add(this.rdRecordDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dtpBeginDate);
            this.groupBox1.Controls.Add(this.dtpEndDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(6, 86);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(251, 201);
            this.groupBox1.TabIndex = 80;
            this.groupBox1.TabStop = false;
            // 
            // rdChargeDate
            // 
            this.rdChargeDate.AutoSize = true;
            this.rdChargeDate.Location = new System.Drawing.Point(131, 23);
            this.rdChargeDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdChargeDate.Name = "rdChargeDate";
            this.rdChargeDate.Size = new System.Drawing.Size(92, 23);
            this.rdChargeDate.TabIndex = 1;
            this.rdChargeDate.Text = "按结算时间";
            this.rdChargeDate.UseVisualStyleBackColor = true;
            // 
            // rdRecordDate
            // 
            this.rdRecordDate.AutoSize = true;
            this.rdRecordDate.Checked = true;
            this.rdRecordDate.Location = new System.Drawing.Point(14, 23);
            this.rdRecordDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rdRecordDate.Name = "rdRecordDate";
            this.rdRecordDate.Size = new System.Drawing.Size(92, 23);
            this.rdRecordDate.TabIndex = 0;
            this.rdRecordDate.TabStop = true;
            this.rdRecordDate.Text = "按发票时间";
            this.rdRecordDate.UseVisualStyleBackColor = true;
            this.rdRecordDate.CheckedChanged += new System.EventHandler(this.rdRecordDate_CheckedChanged);
            // 
            // ctlStatItem
            // 
            this.ctlStatItem.blEmptyDefaultString = true;
            this.ctlStatItem.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlStatItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctlStatItem.BorderWidth = 1;
            this.ctlStatItem.DisplayMember = "";
            this.ctlStatItem.EmptyTextTip = null;
            this.ctlStatItem.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlStatItem.IsEnterShow = true;
            this.ctlStatItem.IsNullReturn = false;
            this.ctlStatItem.Location = new System.Drawing.Point(8, 315);
            this.ctlStatItem.m_objTag = listViewItem1;
            this.ctlStatItem.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlStatItem.Name = "ctlStatItem";
            this.ctlStatItem.SelectedValue = "";
            this.ctlStatItem.Size = new System.Drawing.Size(247, 25);
            this.ctlStatItem.TabIndex = 81;
            this.ctlStatItem.Tag = listViewItem1;
            this.ctlStatItem.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.ctlTextBoxItemSelected1_ItemSelectedChanged);
            // 
            // frmDiagItemStatRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1096, 651);
            this.ConditionPanelSize = new System.Drawing.Size(274, 643);
            this.FooterPanelSize = new System.Drawing.Size(814, 0);
            this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.Name = "frmDiagItemStatRpt";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Text = "诊疗项目统计（单项）";
            this.Load += new System.EventHandler(this.frmDiagItemStatRpt_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdChargeDate;
        private System.Windows.Forms.RadioButton rdRecordDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rdDept;
        private System.Windows.Forms.RadioButton rbexecDept;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;
        private jalmeDor.Base.Control.ctlTextBoxItemSelected ctlStatItem;
        internal System.Windows.Forms.LinkLabel btnChooseExecDept;
        internal System.Windows.Forms.LinkLabel btnChooseDept;
    }
}
