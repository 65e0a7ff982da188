namespace jalmeDor.Pub.Template.Gui
{
    partial class frmUseTemplate
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList m_imgIcons;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUseTemplate));
            this.m_imgIcons = new System.Windows.Forms.ImageList(this.components);
            this.m_timMoveForm = new System.Windows.Forms.Timer(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.m_txtSearch = new jalmeDor.Base.Control.UCTextBoxEx();
            this.m_tvwTemplate = new jalmeDor.Base.Control.UCTreeViewEx();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.label2 = new System.Windows.Forms.Label();
            this.ucPanelEx2 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucPanelEx3 = new jalmeDor.Base.Control.UCPanelEx();
            this.m_tltHint = new System.Windows.Forms.ToolTip(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_lblUse = new jalmeDor.Base.Control.UCButtonEx();
            this.m_lblExit = new jalmeDor.Base.Control.UCButtonEx();
            this.m_lstTemplate = new jalmeDor.Pub.Template.Gui.ctlTextList();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ucPanelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.ucPanelEx2.SuspendLayout();
            this.ucPanelEx3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // m_imgIcons
            // 
            this.m_imgIcons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_imgIcons.ImageStream")));
            this.m_imgIcons.TransparentColor = System.Drawing.Color.Transparent;
            this.m_imgIcons.Images.SetKeyName(0, "");
            this.m_imgIcons.Images.SetKeyName(1, "");
            this.m_imgIcons.Images.SetKeyName(2, "");
            // 
            // m_timMoveForm
            // 
            this.m_timMoveForm.Interval = 150;
            this.m_timMoveForm.Tick += new System.EventHandler(this.m_timMoveForm_Tick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ucPanelEx1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ucPanelEx2);
            this.splitContainer1.Size = new System.Drawing.Size(1000, 654);
            this.splitContainer1.SplitterDistance = 353;
            this.splitContainer1.TabIndex = 6;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.White;
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.m_txtSearch);
            this.ucPanelEx1.Controls.Add(this.m_tvwTemplate);
            this.ucPanelEx1.Controls.Add(this.panel1);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(353, 654);
            this.ucPanelEx1.TabIndex = 11;
            // 
            // m_txtSearch
            // 
            this.m_txtSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_txtSearch.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtSearch.BorderWidth = 1;
            this.m_txtSearch.EmptyTextTip = null;
            this.m_txtSearch.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_txtSearch.Location = new System.Drawing.Point(36, 69);
            this.m_txtSearch.Name = "m_txtSearch";
            this.m_txtSearch.Size = new System.Drawing.Size(310, 29);
            this.m_txtSearch.TabIndex = 6;
            this.m_txtSearch.TextChanged += new System.EventHandler(this.m_txtSearch_TextChanged);
            // 
            // m_tvwTemplate
            // 
            this.m_tvwTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_tvwTemplate.BackColor = System.Drawing.Color.White;
            this.m_tvwTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_tvwTemplate.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.m_tvwTemplate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_tvwTemplate.FullRowSelect = true;
            this.m_tvwTemplate.HideSelection = false;
            this.m_tvwTemplate.HotTracking = true;
            this.m_tvwTemplate.ImageIndex = 0;
            this.m_tvwTemplate.ItemHeight = 26;
            this.m_tvwTemplate.Location = new System.Drawing.Point(5, 112);
            this.m_tvwTemplate.Name = "m_tvwTemplate";
            this.m_tvwTemplate.SelectedImageIndex = 0;
            this.m_tvwTemplate.Size = new System.Drawing.Size(343, 535);
            this.m_tvwTemplate.TabIndex = 10;
            this.m_tltHint.SetToolTip(this.m_tvwTemplate, "选中模板项目后可按回车调用模板");
            this.m_tvwTemplate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_tvwTemplate_MouseDown);
            this.m_tvwTemplate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_tvwTemplate_MouseUp);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(57, 151, 238);
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 58);
            this.panel1.TabIndex = 0;
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(61, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 27);
            this.label2.TabIndex = 1;
            this.label2.Text = "ixlavex";
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = System.Drawing.Color.White;
            this.ucPanelEx2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx2.Controls.Add(this.ucPanelEx3);
            this.ucPanelEx2.Controls.Add(this.m_lblUse);
            this.ucPanelEx2.Controls.Add(this.m_lblExit);
            this.ucPanelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx2.Location = new System.Drawing.Point(0, 0);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new System.Drawing.Size(643, 654);
            this.ucPanelEx2.TabIndex = 23;
            this.ucPanelEx2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // ucPanelEx3
            // 
            this.ucPanelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ucPanelEx3.BackColor = System.Drawing.Color.White;
            this.ucPanelEx3.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx3.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx3.Controls.Add(this.m_lstTemplate);
            this.ucPanelEx3.Location = new System.Drawing.Point(8, 58);
            this.ucPanelEx3.Name = "ucPanelEx3";
            this.ucPanelEx3.Padding = new System.Windows.Forms.Padding(1);
            this.ucPanelEx3.Size = new System.Drawing.Size(629, 589);
            this.ucPanelEx3.TabIndex = 23;
            // 
            // m_tltHint
            // 
            this.m_tltHint.IsBalloon = true;
            this.m_tltHint.ShowAlways = true;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::jalmeDor.Pub.Template.Gui.Properties.Resources.logo_白色;
            this.pictureBox1.Location = new System.Drawing.Point(5, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(52, 46);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            // 
            // label1
            // 
            this.label1.Image = global::jalmeDor.Pub.Template.Gui.Properties.Resources.查询;
            this.label1.Location = new System.Drawing.Point(7, 71);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 25);
            this.label1.TabIndex = 7;
            // 
            // m_lblUse
            // 
            this.m_lblUse.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_lblUse.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.阴影及背景;
            this.m_lblUse.ConerRadius = 5;
            this.m_lblUse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblUse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblUse.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_lblUse.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_lblUse.Image = ((System.Drawing.Image)(resources.GetObject("m_lblUse.Image")));
            this.m_lblUse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblUse.ImageNameDefalut = "打开";
            this.m_lblUse.ImageNameMouseMove = "打开";
            this.m_lblUse.IsRadius = true;
            this.m_lblUse.IsShowRect = true;
            this.m_lblUse.Location = new System.Drawing.Point(7, 8);
            this.m_lblUse.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblUse.Name = "m_lblUse";
            this.m_lblUse.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_lblUse.RectWidth = 1;
            this.m_lblUse.Size = new System.Drawing.Size(96, 43);
            this.m_lblUse.TabIndex = 22;
            this.m_lblUse.Text = "调用";
            this.m_lblUse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_lblUse.UseVisualStyleBackColor = false;
            this.m_lblUse.Click += new System.EventHandler(this.m_lblUse_Click);
            // 
            // m_lblExit
            // 
            this.m_lblExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lblExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_lblExit.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.阴影及背景;
            this.m_lblExit.ConerRadius = 5;
            this.m_lblExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(205)))), ((int)(((byte)(205)))), ((int)(((byte)(205)))));
            this.m_lblExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_lblExit.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_lblExit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_lblExit.Image = ((System.Drawing.Image)(resources.GetObject("m_lblExit.Image")));
            this.m_lblExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_lblExit.ImageNameDefalut = "关闭";
            this.m_lblExit.ImageNameMouseMove = "关闭";
            this.m_lblExit.IsRadius = true;
            this.m_lblExit.IsShowRect = true;
            this.m_lblExit.Location = new System.Drawing.Point(541, 8);
            this.m_lblExit.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.m_lblExit.Name = "m_lblExit";
            this.m_lblExit.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_lblExit.RectWidth = 1;
            this.m_lblExit.Size = new System.Drawing.Size(96, 43);
            this.m_lblExit.TabIndex = 21;
            this.m_lblExit.Text = "退出";
            this.m_lblExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_lblExit.UseVisualStyleBackColor = false;
            this.m_lblExit.Click += new System.EventHandler(this.m_lblExit_Click);
            // 
            // m_lstTemplate
            // 
            this.m_lstTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lstTemplate.AutoScroll = true;
            this.m_lstTemplate.BackColor = System.Drawing.Color.White;
            this.m_lstTemplate.ContentReadOnly = true;
            this.m_lstTemplate.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lstTemplate.HaveContextMenu = false;
            this.m_lstTemplate.IsChanged = false;
            this.m_lstTemplate.ItemContentBkColor = System.Drawing.Color.White;
            this.m_lstTemplate.ItemContentForeColor = System.Drawing.Color.Black;
            this.m_lstTemplate.ItemTitleBkColor = System.Drawing.Color.White;
            this.m_lstTemplate.ItemTitleForeColor = System.Drawing.Color.Black;
            this.m_lstTemplate.Location = new System.Drawing.Point(11, 7);
            this.m_lstTemplate.Name = "m_lstTemplate";
            this.m_lstTemplate.Size = new System.Drawing.Size(609, 575);
            this.m_lstTemplate.TabIndex = 20;
            this.m_lstTemplate.TextFont = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lstTemplate.TitleReadOnly = true;
            // 
            // frmUseTemplate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(8, 18);
            this.ClientSize = new System.Drawing.Size(1000, 654);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmUseTemplate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "使用模板";
            this.Closed += new System.EventHandler(this.frmUseTemplate_Closed);
            this.Deactivate += new System.EventHandler(this.frmUseTemplate_Deactivate);
            this.Load += new System.EventHandler(this.frmUseTemplate_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmUseTemplate_KeyDown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ucPanelEx2.ResumeLayout(false);
            this.ucPanelEx3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private jalmeDor.Base.Control.UCTreeViewEx m_tvwTemplate;
        private ctlTextList m_lstTemplate;
        private jalmeDor.Base.Control.UCTextBoxEx m_txtSearch;
        private System.Windows.Forms.Label label1;
        private jalmeDor.Base.Control.UCButtonEx m_lblExit;
        private jalmeDor.Base.Control.UCButtonEx m_lblUse;
        private System.Windows.Forms.ToolTip m_tltHint;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCPanelEx panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx2;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx3;
    }
}
