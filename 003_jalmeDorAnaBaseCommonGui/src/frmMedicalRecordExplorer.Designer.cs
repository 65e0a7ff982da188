namespace jalmeDor.Ana.Base.Common.Gui
{
    partial class frmMedicalRecordExplorer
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMedicalRecordExplorer));
            this.m_ctlToolBar = new System.Windows.Forms.ToolStrip();
            this.m_cmdRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_cmdFont = new System.Windows.Forms.ToolStripButton();
            this.m_trvRecord = new System.Windows.Forms.TreeView();
            this.m_ctlToolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ctlToolBar
            // 
            this.m_ctlToolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_cmdRefresh,
            this.toolStripSeparator1,
            this.m_cmdFont});
            this.m_ctlToolBar.Location = new System.Drawing.Point(0, 0);
            this.m_ctlToolBar.Name = "m_ctlToolBar";
            this.m_ctlToolBar.Size = new System.Drawing.Size(224, 25);
            this.m_ctlToolBar.TabIndex = 0;
            this.m_ctlToolBar.Text = "MainToolBar";
            // 
            // m_cmdRefresh
            // 
            this.m_cmdRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdRefresh.Image")));
            this.m_cmdRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdRefresh.Name = "m_cmdRefresh";
            this.m_cmdRefresh.Size = new System.Drawing.Size(23, 22);
            this.m_cmdRefresh.Text = "刷新";
            this.m_cmdRefresh.Click += new System.EventHandler(this.m_cmdRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // m_cmdFont
            // 
            this.m_cmdFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.m_cmdFont.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdFont.Image")));
            this.m_cmdFont.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.m_cmdFont.Name = "m_cmdFont";
            this.m_cmdFont.Size = new System.Drawing.Size(23, 22);
            this.m_cmdFont.Text = "字体";
            this.m_cmdFont.Click += new System.EventHandler(this.m_cmdFont_Click);
            // 
            // m_trvRecord
            // 
            this.m_trvRecord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvRecord.Location = new System.Drawing.Point(0, 25);
            this.m_trvRecord.Name = "m_trvRecord";
            this.m_trvRecord.Size = new System.Drawing.Size(224, 308);
            this.m_trvRecord.TabIndex = 1;
            this.m_trvRecord.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.m_trvRecord_AfterSelect);
            this.m_trvRecord.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_trvRecord_MouseMove);
            // 
            // frmMedicalRecordExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(224, 333);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.Controls.Add(this.m_trvRecord);
            this.Controls.Add(this.m_ctlToolBar);
            this.DockAreas = jalmeDor.Ana.Control.Docking.DockAreas.Float | jalmeDor.Ana.Control.Docking.DockAreas.DockLeft | jalmeDor.Ana.Control.Docking.DockAreas.DockRight | jalmeDor.Ana.Control.Docking.DockAreas.DockTop | jalmeDor.Ana.Control.Docking.DockAreas.DockBottom;
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmMedicalRecordExplorer";
            this.Text = "医疗文书管理器";
            this.Load += new System.EventHandler(this.frmMedicalRecordExplorer_Load);
            this.m_ctlToolBar.ResumeLayout(false);
            this.m_ctlToolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip m_ctlToolBar;
        private System.Windows.Forms.TreeView m_trvRecord;
        private System.Windows.Forms.ToolStripButton m_cmdRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton m_cmdFont;
    }
}
