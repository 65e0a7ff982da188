namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class ctlHistoryPanel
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

        #region 组件设计器生成的代码
        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_ctlData = new System.Windows.Forms.DataGridView();
            this.m_clnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnRoute = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnConcentration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDosage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_clnDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlData)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ctlData
            // 
            this.m_ctlData.AllowUserToAddRows = false;
            this.m_ctlData.AllowUserToDeleteRows = false;
            this.m_ctlData.AllowUserToResizeColumns = false;
            this.m_ctlData.AllowUserToResizeRows = false;
            this.m_ctlData.BackgroundColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.m_ctlData.ColumnHeadersHeight = 25;
            this.m_ctlData.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_clnType,
            this.m_clnName,
            this.m_clnRoute,
            this.m_clnConcentration,
            this.m_clnRate,
            this.m_clnDosage,
            this.m_clnTime,
            this.m_clnDate});
            this.m_ctlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlData.Location = new System.Drawing.Point(0, 0);
            this.m_ctlData.Name = "m_ctlData";
            this.m_ctlData.RowHeadersVisible = false;
            this.m_ctlData.RowTemplate.Height = 23;
            this.m_ctlData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_ctlData.Size = new System.Drawing.Size(802, 382);
            this.m_ctlData.TabIndex = 0;
            // 
            // m_clnType
            // 
            this.m_clnType.FillWeight = 38F;
            this.m_clnType.HeaderText = "类型";
            this.m_clnType.Name = "m_clnType";
            this.m_clnType.Width = 38;
            // 
            // m_clnName
            // 
            this.m_clnName.FillWeight = 250F;
            this.m_clnName.HeaderText = "事件名称";
            this.m_clnName.Name = "m_clnName";
            this.m_clnName.Width = 250;
            // 
            // m_clnRoute
            // 
            this.m_clnRoute.FillWeight = 70F;
            this.m_clnRoute.HeaderText = "途径";
            this.m_clnRoute.Name = "m_clnRoute";
            this.m_clnRoute.Width = 70;
            // 
            // m_clnConcentration
            // 
            this.m_clnConcentration.FillWeight = 80F;
            this.m_clnConcentration.HeaderText = "浓度";
            this.m_clnConcentration.Name = "m_clnConcentration";
            this.m_clnConcentration.Width = 80;
            // 
            // m_clnRate
            // 
            this.m_clnRate.FillWeight = 80F;
            this.m_clnRate.HeaderText = "速度";
            this.m_clnRate.Name = "m_clnRate";
            this.m_clnRate.Width = 80;
            // 
            // m_clnDosage
            // 
            this.m_clnDosage.FillWeight = 80F;
            this.m_clnDosage.HeaderText = "剂量";
            this.m_clnDosage.Name = "m_clnDosage";
            this.m_clnDosage.Width = 80;
            // 
            // m_clnTime
            // 
            this.m_clnTime.HeaderText = "发生时间";
            this.m_clnTime.Name = "m_clnTime";
            // 
            // m_clnDate
            // 
            this.m_clnDate.HeaderText = "日期";
            this.m_clnDate.Name = "m_clnDate";
            // 
            // ctlHistoryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlData);
            this.Name = "ctlHistoryPanel";
            this.Size = new System.Drawing.Size(802, 382);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView m_ctlData;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnRoute;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnConcentration;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnDosage;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_clnDate;
    }
}
