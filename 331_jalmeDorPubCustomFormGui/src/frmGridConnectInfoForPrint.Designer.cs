namespace jalmeDor.Pub.CustomForm.Gui
{
    partial class frmGridConnectInfoForPrint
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
            this.components = new System.ComponentModel.Container();
            this.tvRecord = new System.Windows.Forms.TreeView();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblSatus = new System.Windows.Forms.Label();
            this.m_grbEditorArea = new System.Windows.Forms.GroupBox();
            this.m_pnlContainer = new jalmeDor.Pub.CustomForm.Gui.MyPanel(this.components);
            this.m_tabContainer = new jalmeDor.Pub.CustomForm.Gui.ctlTabControls();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cbkall = new System.Windows.Forms.CheckBox();
            this.m_grbEditorArea.SuspendLayout();
            this.m_pnlContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // tvRecord
            // 
            this.tvRecord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.tvRecord.CheckBoxes = true;
            this.tvRecord.Location = new System.Drawing.Point(12, 44);
            this.tvRecord.Name = "tvRecord";
            this.tvRecord.Size = new System.Drawing.Size(206, 408);
            this.tvRecord.TabIndex = 0;
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(250, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(121, 28);
            this.btnLoad.TabIndex = 10000008;
            this.btnLoad.Text = "拼接选中记录";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Visible = false;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(400, 12);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 28);
            this.btnPrint.TabIndex = 10000009;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblSatus
            // 
            this.lblSatus.AutoSize = true;
            this.lblSatus.Location = new System.Drawing.Point(520, 20);
            this.lblSatus.Name = "lblSatus";
            this.lblSatus.Size = new System.Drawing.Size(41, 12);
            this.lblSatus.TabIndex = 10000010;
            this.lblSatus.Text = "初始化";
            // 
            // m_grbEditorArea
            // 
            this.m_grbEditorArea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_grbEditorArea.BackColor = System.Drawing.Color.White;
            this.m_grbEditorArea.Controls.Add(this.m_pnlContainer);
            this.m_grbEditorArea.Location = new System.Drawing.Point(224, 44);
            this.m_grbEditorArea.Name = "m_grbEditorArea";
            this.m_grbEditorArea.Size = new System.Drawing.Size(934, 396);
            this.m_grbEditorArea.TabIndex = 10000011;
            this.m_grbEditorArea.TabStop = false;
            this.m_grbEditorArea.Text = "表单内容";
            // 
            // m_pnlContainer
            // 
            this.m_pnlContainer.AutoScroll = true;
            this.m_pnlContainer.Controls.Add(this.m_tabContainer);
            this.m_pnlContainer.Controls.Add(this.panel1);
            this.m_pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlContainer.Location = new System.Drawing.Point(3, 17);
            this.m_pnlContainer.Name = "m_pnlContainer";
            this.m_pnlContainer.Size = new System.Drawing.Size(928, 376);
            this.m_pnlContainer.TabIndex = 29168;
            // 
            // m_tabContainer
            // 
            this.m_tabContainer.BackBolor = System.Drawing.Color.White;
            this.m_tabContainer.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.m_tabContainer.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(206)))), ((int)(((byte)(206)))));
            this.m_tabContainer.Location = new System.Drawing.Point(0, 0);
            this.m_tabContainer.Name = "m_tabContainer";
            this.m_tabContainer.SelectedIndex = 0;
            this.m_tabContainer.SelectItemBackColor = System.Drawing.Color.White;
            this.m_tabContainer.SelectItemFontColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(143)))), ((int)(((byte)(55)))));
            this.m_tabContainer.Size = new System.Drawing.Size(827, 1169);
            this.m_tabContainer.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tabContainer.TabIndex = 3;
            this.m_tabContainer.UnSelectItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(243)))));
            this.m_tabContainer.UnSelectItemFontColor = System.Drawing.Color.White;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(836, 192);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(0, 0);
            this.panel1.TabIndex = 2;
            // 
            // cbkall
            // 
            this.cbkall.AutoSize = true;
            this.cbkall.Location = new System.Drawing.Point(12, 22);
            this.cbkall.Name = "cbkall";
            this.cbkall.Size = new System.Drawing.Size(48, 16);
            this.cbkall.TabIndex = 10000012;
            this.cbkall.Text = "全选";
            this.cbkall.UseVisualStyleBackColor = true;
            this.cbkall.CheckedChanged += new System.EventHandler(this.cbkall_CheckedChanged);
            // 
            // frmGridConnectInfoForPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1162, 450);
            this.Controls.Add(this.cbkall);
            this.Controls.Add(this.m_grbEditorArea);
            this.Controls.Add(this.lblSatus);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.tvRecord);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmGridConnectInfoForPrint";
            this.Text = "表格类表单数据拼接打印";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmGridConnectInfoForPrint_Load);
            this.m_grbEditorArea.ResumeLayout(false);
            this.m_pnlContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tvRecord;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblSatus;
        private System.Windows.Forms.GroupBox m_grbEditorArea;
        private jalmeDor.Pub.CustomForm.Gui.ctlTabControls m_tabContainer;
        private jalmeDor.Pub.CustomForm.Gui.MyPanel m_pnlContainer;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox cbkall;
    }
}
