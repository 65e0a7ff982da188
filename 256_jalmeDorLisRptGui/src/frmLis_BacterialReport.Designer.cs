namespace jalmeDor.Lis.Rpt.Gui
{
    partial class frmLis_BacterialReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label2 = new System.Windows.Forms.Label();
            this.m_dtDateTo = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.m_dtDateFrom = new System.Windows.Forms.DateTimePicker();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.label2);
            this.pnlQueryBox.Controls.Add(this.m_dtDateTo);
            this.pnlQueryBox.Controls.Add(this.label1);
            this.pnlQueryBox.Controls.Add(this.m_dtDateFrom);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtDateFrom, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label1, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.m_dtDateTo, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label2, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "至";
            // 
            // m_dtDateTo
            // 
            this.m_dtDateTo.CustomFormat = "yyyy-MM-dd";
            this.m_dtDateTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtDateTo.Location = new System.Drawing.Point(65, 59);
            this.m_dtDateTo.Name = "m_dtDateTo";
            this.m_dtDateTo.Size = new System.Drawing.Size(147, 26);
            this.m_dtDateTo.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 20);
            this.label1.TabIndex = 5;
            this.label1.Text = "日期";
            // 
            // m_dtDateFrom
            // 
            this.m_dtDateFrom.CustomFormat = "yyyy-MM-dd";
            this.m_dtDateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_dtDateFrom.Location = new System.Drawing.Point(65, 17);
            this.m_dtDateFrom.Name = "m_dtDateFrom";
            this.m_dtDateFrom.Size = new System.Drawing.Size(147, 26);
            this.m_dtDateFrom.TabIndex = 3;
            // 
            // frmLis_BacterialReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(997, 534);
            this.ConditionPanelSize = new System.Drawing.Size(240, 534);
            this.FooterPanelSize = new System.Drawing.Size(757, 0);
            this.Name = "frmLis_BacterialReport";
            this.Text = "药敏学术统计";
            this.Load += new System.EventHandler(this.frmLis_BacterialReport_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        internal System.Windows.Forms.DateTimePicker m_dtDateTo;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker m_dtDateFrom;

    }
}
