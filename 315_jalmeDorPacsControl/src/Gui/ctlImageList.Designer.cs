namespace jalmeDor.Pacs.Control.Gui
{
    partial class ctlImageList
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flpBox = new System.Windows.Forms.FlowLayoutPanel();
            this.m_rightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_deleteImage = new System.Windows.Forms.ToolStripMenuItem();
            this.m_deleteImageAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_rightMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // flpBox
            // 
            this.flpBox.AutoScroll = true;
            this.flpBox.BackColor = System.Drawing.Color.DarkGray;
            this.flpBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flpBox.ContextMenuStrip = this.m_rightMenu;
            this.flpBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flpBox.Location = new System.Drawing.Point(0, 0);
            this.flpBox.Name = "flpBox";
            this.flpBox.Size = new System.Drawing.Size(175, 293);
            this.flpBox.TabIndex = 0;
            // 
            // m_rightMenu
            // 
            this.m_rightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_deleteImage,
            this.m_deleteImageAll});
            this.m_rightMenu.Name = "contextMenuStrip1";
            this.m_rightMenu.Size = new System.Drawing.Size(119, 48);
            // 
            // m_deleteImage
            // 
            this.m_deleteImage.Name = "m_deleteImage";
            this.m_deleteImage.Size = new System.Drawing.Size(118, 22);
            this.m_deleteImage.Text = "删除图片";
            this.m_deleteImage.Click += new System.EventHandler(this.m_deleteImage_Click);
            // 
            // m_deleteImageAll
            // 
            this.m_deleteImageAll.Name = "m_deleteImageAll";
            this.m_deleteImageAll.Size = new System.Drawing.Size(118, 22);
            this.m_deleteImageAll.Text = "删除全部";
            this.m_deleteImageAll.Click += new System.EventHandler(this.m_deleteImageAll_Click);
            // 
            // ctlImageList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.flpBox);
            this.Name = "ctlImageList";
            this.Size = new System.Drawing.Size(175, 293);
            this.m_rightMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpBox;
        private System.Windows.Forms.ContextMenuStrip m_rightMenu;
        private System.Windows.Forms.ToolStripMenuItem m_deleteImage;
        private System.Windows.Forms.ToolStripMenuItem m_deleteImageAll;
    }
}
