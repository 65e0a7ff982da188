namespace jalmeDor.Ipd.Charge.Rpt.Detail.Gui
{
    partial class frmOperatingRoomCostDetailRpt_Obdatix
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dtmEnd = new System.Windows.Forms.DateTimePicker();
            this.dtmBegin = new System.Windows.Forms.DateTimePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.pnlQueryBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlQueryBox
            // 
            this.pnlQueryBox.Controls.Add(this.dtmEnd);
            this.pnlQueryBox.Controls.Add(this.dtmBegin);
            this.pnlQueryBox.Controls.Add(this.label4);
            this.pnlQueryBox.Controls.Add(this.label3);
            this.pnlQueryBox.Size = new System.Drawing.Size(230, 997);
            this.pnlQueryBox.Controls.SetChildIndex(this.btnQuery, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label3, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.label4, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmBegin, 0);
            this.pnlQueryBox.Controls.SetChildIndex(this.dtmEnd, 0);
            // 
            // btnQuery
            // 
            this.btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btnQuery.FlatAppearance.BorderSize = 0;
            this.btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.btnQuery.Location = new System.Drawing.Point(96, 242);
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // dtmEnd
            // 
            this.dtmEnd.CustomFormat = "yyyy年MM月dd日";
            this.dtmEnd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmEnd.Location = new System.Drawing.Point(11, 164);
            this.dtmEnd.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtmEnd.Name = "dtmEnd";
            this.dtmEnd.Size = new System.Drawing.Size(200, 31);
            this.dtmEnd.TabIndex = 376;
            // 
            // dtmBegin
            // 
            this.dtmBegin.CustomFormat = "yyyy年MM月dd日";
            this.dtmBegin.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtmBegin.Location = new System.Drawing.Point(11, 51);
            this.dtmBegin.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.dtmBegin.Name = "dtmBegin";
            this.dtmBegin.Size = new System.Drawing.Size(200, 31);
            this.dtmBegin.TabIndex = 375;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 127);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 24);
            this.label4.TabIndex = 374;
            this.label4.Text = "结束时间：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 13);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 24);
            this.label3.TabIndex = 373;
            this.label3.Text = "开始时间：";
            // 
            // frmOperatingRoomCostDetailRpt_Obdatix
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1443, 1055);
            this.ConditionPanelSize = new System.Drawing.Size(240, 1055);
            this.FooterPanelSize = new System.Drawing.Size(1203, 0);
            this.Margin = new System.Windows.Forms.Padding(7, 8, 7, 8);
            this.Name = "frmOperatingRoomCostDetailRpt_Obdatix";
            this.Text = "frmOperatingRoomCostDetailRpt_Obdatix";
            this.Load += new System.EventHandler(this.frmOperatingRoomCostDetailRpt_Obdatix_Load);
            this.pnlQueryBox.ResumeLayout(false);
            this.pnlQueryBox.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DateTimePicker dtmEnd;
        internal System.Windows.Forms.DateTimePicker dtmBegin;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
    }
}
