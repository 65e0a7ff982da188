namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmChargeitemStatBydept
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChargeitemStatBydept));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.dtpBegin = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.radExeDept = new System.Windows.Forms.RadioButton();
            this.radOpenDept = new System.Windows.Forms.RadioButton();
            this.medType = new jalmeDor.Opd.Control.ctlMedTypeSelector();
            this.linkExeDept = new System.Windows.Forms.LinkLabel();
            this.linkOpenDept = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.label6 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.medType);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Controls.Add(this.groupBox1);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.dtpBegin);
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(263, 474);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.groupBox1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.medType, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(151, 411);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.TabIndex = 9;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 91);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "开始日期:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 179);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "结束日期:";
            // 
            // dtpBegin
            // 
            this.dtpBegin.CustomFormat = "yyyy年MM月dd日";
            this.dtpBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpBegin.Location = new System.Drawing.Point(9, 124);
            this.dtpBegin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpBegin.Name = "dtpBegin";
            this.dtpBegin.Size = new System.Drawing.Size(245, 26);
            this.dtpBegin.TabIndex = 3;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(9, 211);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(245, 26);
            this.dtpEnd.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.radExeDept);
            this.groupBox1.Controls.Add(this.radOpenDept);
            this.groupBox1.Controls.Add(this.linkExeDept);
            this.groupBox1.Controls.Add(this.linkOpenDept);
            this.groupBox1.Location = new System.Drawing.Point(9, 336);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(246, 57);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            // 
            // radExeDept
            // 
            this.radExeDept.AutoSize = true;
            this.radExeDept.Location = new System.Drawing.Point(130, 29);
            this.radExeDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radExeDept.Name = "radExeDept";
            this.radExeDept.Size = new System.Drawing.Size(14, 13);
            this.radExeDept.TabIndex = 1;
            this.radExeDept.UseVisualStyleBackColor = true;
            this.radExeDept.CheckedChanged += new System.EventHandler(this.radDept_CheckedChanged);
            // 
            // radOpenDept
            // 
            this.radOpenDept.AutoSize = true;
            this.radOpenDept.Checked = true;
            this.radOpenDept.Location = new System.Drawing.Point(16, 29);
            this.radOpenDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radOpenDept.Name = "radOpenDept";
            this.radOpenDept.Size = new System.Drawing.Size(14, 13);
            this.radOpenDept.TabIndex = 0;
            this.radOpenDept.TabStop = true;
            this.radOpenDept.UseVisualStyleBackColor = true;
            this.radOpenDept.CheckedChanged += new System.EventHandler(this.radDept_CheckedChanged);
            // 
            // medType
            // 
            this.medType.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.medType.Location = new System.Drawing.Point(9, 300);
            this.medType.m_DictValues = ((System.Collections.Generic.Dictionary<string, string>)(resources.GetObject("medType.m_DictValues")));
            this.medType.m_dtSource = null;
            this.medType.m_isEnterShow = false;
            this.medType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.medType.Name = "medType";
            this.medType.Size = new System.Drawing.Size(246, 34);
            this.medType.TabIndex = 7;
            this.medType.lsvGetDataEvnt += new jalmeDor.Opd.Control.listViewGetDataHandler(this.medType_lsvGetDataEvnt);
            // 
            // linkExeDept
            // 
            this.linkExeDept.AutoSize = true;
            this.linkExeDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkExeDept.Enabled = false;
            this.linkExeDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkExeDept.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkExeDept.Location = new System.Drawing.Point(143, 25);
            this.linkExeDept.Name = "linkExeDept";
            this.linkExeDept.Size = new System.Drawing.Size(81, 19);
            this.linkExeDept.TabIndex = 335;
            this.linkExeDept.Text = "<执行科室>";
            this.linkExeDept.Click += new System.EventHandler(this.linkExeDept_Click);
            // 
            // linkOpenDept
            // 
            this.linkOpenDept.AutoSize = true;
            this.linkOpenDept.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkOpenDept.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkOpenDept.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.linkOpenDept.Location = new System.Drawing.Point(30, 25);
            this.linkOpenDept.Name = "linkOpenDept";
            this.linkOpenDept.Size = new System.Drawing.Size(81, 19);
            this.linkOpenDept.TabIndex = 333;
            this.linkOpenDept.Text = "<开单科室>";
            this.linkOpenDept.Click += new System.EventHandler(this.linkOpenDept_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 266);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(40, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "类型:";
            // 
            // ctlHospSelected
            // 
            this.ctlHospSelected.ComBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.ctlHospSelected.ComBoxItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(234)))), ((int)(((byte)(240)))), ((int)(((byte)(248)))));
            this.ctlHospSelected.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(220)))), ((int)(((byte)(249)))));
            this.ctlHospSelected.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctlHospSelected.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctlHospSelected.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ctlHospSelected.FormattingEnabled = true;
            this.ctlHospSelected.Location = new System.Drawing.Point(8, 46);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(246, 24);
            this.ctlHospSelected.TabIndex = 1;
            this.ctlHospSelected.SelectedIndexChanged += new System.EventHandler(this.ctlHospSelected_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(8, 14);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "医  院:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmChargeitemStatBydept
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(274, 735);
            this.FooterPanelSize = new System.Drawing.Size(871, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmChargeitemStatBydept";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "门诊收费项目统计报表";
            this.Load += new System.EventHandler(this.frmChargeitemStatBydept_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.DateTimePicker dtpBegin;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton radOpenDept;
        internal System.Windows.Forms.LinkLabel linkExeDept;
        private System.Windows.Forms.RadioButton radExeDept;
        internal System.Windows.Forms.LinkLabel linkOpenDept;
        private jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Opd.Control.ctlMedTypeSelector medType;
    }
}
