namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmAcctFeeDetailCompany
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected ctlHospSelected;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

     
        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.ctlHospSelected = new jalmeDor.Base.Rpt.Gui.ctlHjalririaSelected();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.BackColor = System.Drawing.Color.Transparent;
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Controls.Add(this.label6);
            this.pnlQueryBox.Controls.Add(this.dtpStart);
            this.pnlQueryBox.Controls.Add(this.dtpEnd);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.ctlHospSelected);
            this.pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 301);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.ctlHospSelected, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtpStart, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label6, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.btnQuery.Location = new System.Drawing.Point(118, 245);
            this.btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 20);
            this.label3.TabIndex = 83;
            this.label3.Text = "开始日期：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(8, 11);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 20);
            this.label6.TabIndex = 87;
            this.label6.Text = "医  院:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "yyyy年MM月dd日";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(8, 111);
            this.dtpStart.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(214, 26);
            this.dtpStart.TabIndex = 84;
            // 
            // dtpEnd
            // 
            this.dtpEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEnd.Location = new System.Drawing.Point(8, 186);
            this.dtpEnd.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(214, 26);
            this.dtpEnd.TabIndex = 86;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 154);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(79, 20);
            this.label4.TabIndex = 85;
            this.label4.Text = "结束日期：";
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
            this.ctlHospSelected.Location = new System.Drawing.Point(8, 43);
            this.ctlHospSelected.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ctlHospSelected.Name = "ctlHospSelected";
            this.ctlHospSelected.SelectedHjalririaId = "";
            this.ctlHospSelected.SelectedHjalririaName = "";
            this.ctlHospSelected.Size = new System.Drawing.Size(214, 24);
            this.ctlHospSelected.TabIndex = 88;
            // 
            // frmAcctFeeDetailCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1157, 749);
            this.ConditionPanelSize = new System.Drawing.Size(240, 735);
            this.FooterPanelSize = new System.Drawing.Size(905, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "frmAcctFeeDetailCompany";
            this.Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            this.Text = "记账病人门诊费用明细报表（按单位汇总）";
            this.Load += new System.EventHandler(this.frmAcctFeeDetailCompany_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

    }
}
