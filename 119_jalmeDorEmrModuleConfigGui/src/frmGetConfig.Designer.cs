namespace jalmeDor.Emr.ModuleConfig.Gui
{
    partial class frmGetConfig
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.m_cmdCopy = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsm_Copy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_cmdImport = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 9F);
            this.m_cmdExit.Location = new System.Drawing.Point(260, 268);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(62, 22);
            this.m_cmdExit.TabIndex = 3;
            this.m_cmdExit.Text = "关闭(&X)";
            this.m_cmdExit.UseVisualStyleBackColor = true;
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox1.ContextMenuStrip = this.contextMenuStrip1;
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.Location = new System.Drawing.Point(0, 0);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(327, 294);
            this.richTextBox1.TabIndex = 4;
            this.richTextBox1.Text = "";
            // 
            // m_cmdCopy
            // 
            this.m_cmdCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdCopy.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdCopy.Font = new System.Drawing.Font("宋体", 9F);
            this.m_cmdCopy.Location = new System.Drawing.Point(192, 268);
            this.m_cmdCopy.Name = "m_cmdCopy";
            this.m_cmdCopy.Size = new System.Drawing.Size(62, 22);
            this.m_cmdCopy.TabIndex = 3;
            this.m_cmdCopy.Text = "复制";
            this.m_cmdCopy.UseVisualStyleBackColor = true;
            this.m_cmdCopy.Click += new System.EventHandler(this.m_cmdCopy_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsm_Copy});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(138, 26);
            // 
            // tsm_Copy
            // 
            this.tsm_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsm_Copy.Name = "tsm_Copy";
            this.tsm_Copy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsm_Copy.Size = new System.Drawing.Size(137, 22);
            this.tsm_Copy.Text = "复制";
            this.tsm_Copy.Click += new System.EventHandler(this.tsm_Copy_Click);
            // 
            // m_cmdImport
            // 
            this.m_cmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdImport.Font = new System.Drawing.Font("宋体", 9F);
            this.m_cmdImport.Location = new System.Drawing.Point(124, 268);
            this.m_cmdImport.Name = "m_cmdImport";
            this.m_cmdImport.Size = new System.Drawing.Size(62, 22);
            this.m_cmdImport.TabIndex = 3;
            this.m_cmdImport.Text = "导入";
            this.m_cmdImport.UseVisualStyleBackColor = true;
            this.m_cmdImport.Click += new System.EventHandler(this.m_cmdImport_Click);
            // 
            // frmGetConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cmdExit;
            this.ClientSize = new System.Drawing.Size(327, 294);
            this.ControlBox = false;
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_cmdCopy);
            this.Controls.Add(this.m_cmdImport);
            this.Controls.Add(this.richTextBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGetConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "";
            this.Text = " ";
            this.Leave += new System.EventHandler(this.frmGetConfig_Leave);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button m_cmdExit;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button m_cmdCopy;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsm_Copy;
        private System.Windows.Forms.Button m_cmdImport;
    }
}
