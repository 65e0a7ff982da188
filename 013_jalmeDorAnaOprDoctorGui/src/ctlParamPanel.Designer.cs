namespace jalmeDor.Ana.Opr.Doctor.Gui
{
    partial class ctlParamPanel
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
            this.m_ctlData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_ctlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ctlData.Location = new System.Drawing.Point(0, 0);
            this.m_ctlData.Name = "m_ctlData";
            this.m_ctlData.RowTemplate.Height = 23;
            this.m_ctlData.Size = new System.Drawing.Size(597, 367);
            this.m_ctlData.TabIndex = 0;
            // 
            // ctlParamPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_ctlData);
            this.Name = "ctlParamPanel";
            this.Size = new System.Drawing.Size(597, 367);
            ((System.ComponentModel.ISupportInitialize)(this.m_ctlData)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.DataGridView m_ctlData;
    }
}
