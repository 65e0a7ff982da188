namespace jalmeDor.Opd.Charge.Rpt.Gui
{
    partial class frmOPChargeReport
    {
        private System.ComponentModel.IContainer components = null;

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
            this.m_lblLoading = new System.Windows.Forms.Label();
            this.m_dateTimePickerPEnd = new System.Windows.Forms.DateTimePicker();
            this.m_dateTimePickerPBegin = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerPEnd);
            this.pnlQueryBox.Controls.Add(this.m_dateTimePickerPBegin);
            this.pnlQueryBox.Size = new System.Drawing.Size(329, 680);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerPBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dateTimePickerPEnd, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnQuery.Location = new System.Drawing.Point(204, 202);
            this.btnQuery.Size = new System.Drawing.Size(110, 43);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // m_lblLoading
            // 
            this.m_lblLoading.AutoSize = true;
            this.m_lblLoading.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lblLoading.Location = new System.Drawing.Point(941, 539);
            this.m_lblLoading.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblLoading.Name = "m_lblLoading";
            this.m_lblLoading.Size = new System.Drawing.Size(190, 27);
            this.m_lblLoading.TabIndex = 12;
            this.m_lblLoading.Text = "正在查询，请稍等...";
            this.m_lblLoading.Visible = false;
            // 
            // m_dateTimePickerPEnd
            // 
            this.m_dateTimePickerPEnd.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerPEnd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dateTimePickerPEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerPEnd.Location = new System.Drawing.Point(12, 142);
            this.m_dateTimePickerPEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_dateTimePickerPEnd.Name = "m_dateTimePickerPEnd";
            this.m_dateTimePickerPEnd.Size = new System.Drawing.Size(304, 29);
            this.m_dateTimePickerPEnd.TabIndex = 30;
            // 
            // m_dateTimePickerPBegin
            // 
            this.m_dateTimePickerPBegin.CustomFormat = "yyyy年MM月dd日HH时mm分ss秒";
            this.m_dateTimePickerPBegin.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_dateTimePickerPBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dateTimePickerPBegin.Location = new System.Drawing.Point(12, 98);
            this.m_dateTimePickerPBegin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_dateTimePickerPBegin.Name = "m_dateTimePickerPBegin";
            this.m_dateTimePickerPBegin.Size = new System.Drawing.Size(304, 29);
            this.m_dateTimePickerPBegin.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 23);
            this.label2.TabIndex = 31;
            this.label2.Text = "结算日期：";
            // 
            // frmOPChargeReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1680, 1055);
            this.ConditionPanelSize = new System.Drawing.Size(343, 1055);
            this.Controls.Add(this.m_lblLoading);
            this.FooterPanelSize = new System.Drawing.Size(1337, 0);
            this.Margin = new System.Windows.Forms.Padding(6, 8, 6, 8);
            this.Name = "frmOPChargeReport";
            this.Text = "门诊费用分类核算报表";
            this.Load += new System.EventHandler(this.frmOPChargeReport_Load);
            this.Controls.SetChildIndex(this.m_lblLoading, 0);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal System.Windows.Forms.Label m_lblLoading;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerPEnd;
        internal System.Windows.Forms.DateTimePicker m_dateTimePickerPBegin;
        private System.Windows.Forms.Label label2;
    }
}
