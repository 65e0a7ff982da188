namespace jalmeDor.Ris.Opr.US.Gui
{
    public partial class frmBultrasoundWorkStation_SZ
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBultrasoundWorkStation_SZ));
            System.Windows.Forms.TreeNode treeNode28 = new System.Windows.Forms.TreeNode("超声所见");
            System.Windows.Forms.TreeNode treeNode29 = new System.Windows.Forms.TreeNode("超声提示");
            this.m_lblModelVersion.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.m_lblModelVersion.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_lblModelVersion.Location = new System.Drawing.Point(4, 4);
            this.m_lblModelVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblModelVersion.Name = "m_lblModelVersion";
            this.m_lblModelVersion.Size = new System.Drawing.Size(236, 31);
            this.m_lblModelVersion.TabIndex = 1;
            this.m_lblModelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_tlpBtnG_64.ColumnCount = 6;
            this.m_tlpBtnG_64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_tlpBtnG_64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_tlpBtnG_64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_tlpBtnG_64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_tlpBtnG_64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_tlpBtnG_64.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.m_tlpBtnG_64.Controls.Add(this.m_btnOpenPicture, 0, 1);
            this.m_tlpBtnG_64.Controls.Add(this.m_btnCaptrue_64, 4, 1);
            this.m_tlpBtnG_64.Controls.Add(this.m_btnOpenVideo, 2, 1);
            this.m_tlpBtnG_64.Controls.Add(this.m_btnAnalysis, 3, 0);
            this.m_tlpBtnG_64.Controls.Add(this.m_btnConnect, 0, 0);
            this.m_tlpBtnG_64.Controls.Add(this.panel_LesionCls, 0, 2);
            this.m_tlpBtnG_64.Controls.Add(this.panel_switch, 0, 3);
            this.m_tlpBtnG_64.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlpBtnG_64.Location = new System.Drawing.Point(0, 88);
            this.m_tlpBtnG_64.Margin = new System.Windows.Forms.Padding(4);
            this.m_tlpBtnG_64.Name = "m_tlpBtnG_64";
            this.m_tlpBtnG_64.RowCount = 4;
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpBtnG_64.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_tlpBtnG_64.Size = new System.Drawing.Size(507, 260);
            this.m_tlpBtnG_64.TabIndex = 2;
            this.m_tlpBtnG_64.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_tlpBtnG_64.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_btnOpenPicture
            // 
            this.m_btnOpenPicture.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_tlpBtnG_64.SetColumnSpan(this.m_btnOpenPicture, 2);
            this.m_btnOpenPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnOpenPicture.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54,54,54);
            this.m_btnOpenPicture.FlatAppearance.BorderSize = 0;
            this.m_btnOpenPicture.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOpenPicture.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOpenPicture.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnOpenPicture.ImageKey = "picture_bright.png";
            this.m_btnOpenPicture.ImageList = this.m_lstBtnViewG;
            this.m_btnOpenPicture.Location = new System.Drawing.Point(4, 115);
            this.m_btnOpenPicture.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnOpenPicture.Name = "m_btnOpenPicture";
            this.m_btnOpenPicture.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.m_btnOpenPicture.Size = new System.Drawing.Size(160, 60);
            this.m_btnOpenPicture.TabIndex = 55;
            this.m_btnOpenPicture.Text = "打开图片";            
            this.m_btnOpenPicture.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnOpenPicture.UseVisualStyleBackColor = false;
            this.m_btnOpenPicture.Click += new System.EventHandler(this.m_btnOpenPicture_Click);
            this.m_btnOpenPicture.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_btnOpenPicture.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_lstBtnViewG
            // 
            this.m_lstBtnViewG.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_lstBtnViewG.ImageStream")));
            this.m_lstBtnViewG.TransparentColor = System.Drawing.Color.Transparent;
            this.m_lstBtnViewG.Images.SetKeyName(0, "captrue_bright.png");
            this.m_lstBtnViewG.Images.SetKeyName(1, "captrue_dark.png");
            this.m_lstBtnViewG.Images.SetKeyName(2, "model_set_bright.png");
            this.m_lstBtnViewG.Images.SetKeyName(3, "model_set_dark.png");
            this.m_lstBtnViewG.Images.SetKeyName(4, "picture_bright.png");
            this.m_lstBtnViewG.Images.SetKeyName(5, "picture_dark.png");
            this.m_lstBtnViewG.Images.SetKeyName(6, "source_set_bright.png");
            this.m_lstBtnViewG.Images.SetKeyName(7, "source_set_dark.png");
            this.m_lstBtnViewG.Images.SetKeyName(8, "video_bright.png");
            this.m_lstBtnViewG.Images.SetKeyName(9, "video_dark.png");
            // 
            // m_btnCaptrue_64
            // 
            this.m_btnCaptrue_64.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_tlpBtnG_64.SetColumnSpan(this.m_btnCaptrue_64, 2);
            this.m_btnCaptrue_64.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnCaptrue_64.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnCaptrue_64.FlatAppearance.BorderSize = 0;
            this.m_btnCaptrue_64.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCaptrue_64.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCaptrue_64.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnCaptrue_64.ImageKey = "captrue_bright.png";
            this.m_btnCaptrue_64.ImageList = this.m_lstBtnViewG;
            this.m_btnCaptrue_64.Location = new System.Drawing.Point(340, 115);
            this.m_btnCaptrue_64.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnCaptrue_64.Name = "m_btnCaptrue_64";
            this.m_btnCaptrue_64.Padding = new System.Windows.Forms.Padding(43, 0, 0, 0);
            this.m_btnCaptrue_64.Size = new System.Drawing.Size(163, 60);
            this.m_btnCaptrue_64.TabIndex = 57;
            this.m_btnCaptrue_64.Text = "采集";            
            this.m_btnCaptrue_64.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnCaptrue_64.UseVisualStyleBackColor = false;
            this.m_btnCaptrue_64.Click += new System.EventHandler(this.m_btnCapture_Click);
            this.m_btnCaptrue_64.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_btnCaptrue_64.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_btnOpenVideo
            // 
            this.m_btnOpenVideo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_tlpBtnG_64.SetColumnSpan(this.m_btnOpenVideo, 2);
            this.m_btnOpenVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnOpenVideo.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnOpenVideo.FlatAppearance.BorderSize = 0;
            this.m_btnOpenVideo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnOpenVideo.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnOpenVideo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnOpenVideo.ImageKey = "video_bright.png";
            this.m_btnOpenVideo.ImageList = this.m_lstBtnViewG;
            this.m_btnOpenVideo.Location = new System.Drawing.Point(172, 115);
            this.m_btnOpenVideo.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnOpenVideo.Name = "m_btnOpenVideo";
            this.m_btnOpenVideo.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.m_btnOpenVideo.Size = new System.Drawing.Size(160, 60);
            this.m_btnOpenVideo.TabIndex = 56;
            this.m_btnOpenVideo.Text = "打开视频";            
            this.m_btnOpenVideo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnOpenVideo.UseVisualStyleBackColor = false;
            this.m_btnOpenVideo.Click += new System.EventHandler(this.m_btnOpenVideo_Click);
            this.m_btnOpenVideo.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_btnOpenVideo.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_btnAnalysis
            // 
            this.m_btnAnalysis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_tlpBtnG_64.SetColumnSpan(this.m_btnAnalysis, 3);
            this.m_btnAnalysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnAnalysis.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnAnalysis.FlatAppearance.BorderSize = 0;
            this.m_btnAnalysis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAnalysis.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAnalysis.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnAnalysis.ImageKey = "circle_ana_leave.png";
            this.m_btnAnalysis.ImageList = this.m_lstCircle;
            this.m_btnAnalysis.Location = new System.Drawing.Point(256, 4);
            this.m_btnAnalysis.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnAnalysis.Name = "m_btnAnalysis";
            this.m_btnAnalysis.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.m_btnAnalysis.Size = new System.Drawing.Size(247, 103);
            this.m_btnAnalysis.TabIndex = 54;
            this.m_btnAnalysis.Text = "乳腺癌人工智能分析";
            this.m_btnAnalysis.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnAnalysis.UseVisualStyleBackColor = false;
            this.m_btnAnalysis.Click += new System.EventHandler(this.m_btnAnalysis_Click);
            this.m_btnAnalysis.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_btnAnalysis.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_lstCircle
            // 
            this.m_lstCircle.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_lstCircle.ImageStream")));
            this.m_lstCircle.TransparentColor = System.Drawing.Color.Transparent;
            this.m_lstCircle.Images.SetKeyName(0, "circle_leave.png");
            this.m_lstCircle.Images.SetKeyName(1, "circle_enter.png");
            this.m_lstCircle.Images.SetKeyName(2, "circle_get_leave.png");
            this.m_lstCircle.Images.SetKeyName(3, "circle_get_enter.png");
            this.m_lstCircle.Images.SetKeyName(4, "circle_stop_leave.png");
            this.m_lstCircle.Images.SetKeyName(5, "circle_stop_enter.png");
            this.m_lstCircle.Images.SetKeyName(6, "circle_ana_leave.png");
            this.m_lstCircle.Images.SetKeyName(7, "circle_ana_enter.png");
            // 
            // m_btnConnect
            // 
            this.m_btnConnect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_tlpBtnG_64.SetColumnSpan(this.m_btnConnect, 3);
            this.m_btnConnect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnConnect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnConnect.FlatAppearance.BorderSize = 0;
            this.m_btnConnect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnConnect.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnConnect.ImageKey = "circle_get_leave.png";
            this.m_btnConnect.ImageList = this.m_lstCircle;
            this.m_btnConnect.Location = new System.Drawing.Point(4, 4);
            this.m_btnConnect.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnConnect.Name = "m_btnConnect";
            this.m_btnConnect.Padding = new System.Windows.Forms.Padding(28, 0, 0, 0);
            this.m_btnConnect.Size = new System.Drawing.Size(244, 103);
            this.m_btnConnect.TabIndex = 53;
            this.m_btnConnect.Text = "仪器图像";            
            this.m_btnConnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnConnect.UseVisualStyleBackColor = false;
            this.m_btnConnect.Click += new System.EventHandler(this.m_btnConnect_Click);
            this.m_btnConnect.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_btnConnect.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // panel_LesionCls
            // 
            this.panel_LesionCls.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tlpBtnG_64.SetColumnSpan(this.panel_LesionCls, 6);
            this.panel_LesionCls.Controls.Add(this.checkBox_cls5);
            this.panel_LesionCls.Controls.Add(this.checkBox_cls4);
            this.panel_LesionCls.Controls.Add(this.checkBox_cls1);
            this.panel_LesionCls.Controls.Add(this.checkBox_cls3);
            this.panel_LesionCls.Controls.Add(this.checkBox_cls2);
            this.panel_LesionCls.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_LesionCls.ForeColor = System.Drawing.Color.White;
            this.panel_LesionCls.Location = new System.Drawing.Point(3, 181);
            this.panel_LesionCls.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_LesionCls.Name = "panel_LesionCls";
            this.panel_LesionCls.Size = new System.Drawing.Size(501, 36);
            this.panel_LesionCls.TabIndex = 58;
            this.panel_LesionCls.Visible = false;
            // 
            // checkBox_cls5
            // 
            this.checkBox_cls5.AutoSize = true;
            this.checkBox_cls5.Location = new System.Drawing.Point(415, 4);
            this.checkBox_cls5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_cls5.Name = "checkBox_cls5";
            this.checkBox_cls5.Size = new System.Drawing.Size(68, 28);
            this.checkBox_cls5.TabIndex = 8;
            this.checkBox_cls5.Text = "增生";
            this.checkBox_cls5.UseVisualStyleBackColor = true;
            this.checkBox_cls5.CheckedChanged += new System.EventHandler(this.checkBox_cls5_CheckedChanged);
            this.checkBox_cls5.MouseEnter += new System.EventHandler(this.checkBox_cls5_MouseEnter);
            // 
            // checkBox_cls4
            // 
            this.checkBox_cls4.AutoSize = true;
            this.checkBox_cls4.Checked = true;
            this.checkBox_cls4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_cls4.Location = new System.Drawing.Point(328, 4);
            this.checkBox_cls4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_cls4.Name = "checkBox_cls4";
            this.checkBox_cls4.Size = new System.Drawing.Size(68, 28);
            this.checkBox_cls4.TabIndex = 7;
            this.checkBox_cls4.Text = "囊肿";
            this.checkBox_cls4.UseVisualStyleBackColor = true;
            this.checkBox_cls4.CheckedChanged += new System.EventHandler(this.checkBox_cls4_CheckedChanged);
            this.checkBox_cls4.MouseEnter += new System.EventHandler(this.checkBox_cls4_MouseEnter);
            // 
            // checkBox_cls1
            // 
            this.checkBox_cls1.AutoSize = true;
            this.checkBox_cls1.Checked = true;
            this.checkBox_cls1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_cls1.Location = new System.Drawing.Point(13, 4);
            this.checkBox_cls1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_cls1.Name = "checkBox_cls1";
            this.checkBox_cls1.Size = new System.Drawing.Size(104, 28);
            this.checkBox_cls1.TabIndex = 4;
            this.checkBox_cls1.Text = "恶性肿块";
            this.checkBox_cls1.UseVisualStyleBackColor = true;
            this.checkBox_cls1.CheckedChanged += new System.EventHandler(this.checkBox_cls1_CheckedChanged);
            this.checkBox_cls1.MouseEnter += new System.EventHandler(this.checkBox_cls1_MouseEnter);
            // 
            // checkBox_cls3
            // 
            this.checkBox_cls3.AutoSize = true;
            this.checkBox_cls3.Checked = true;
            this.checkBox_cls3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_cls3.Location = new System.Drawing.Point(136, 4);
            this.checkBox_cls3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_cls3.Name = "checkBox_cls3";
            this.checkBox_cls3.Size = new System.Drawing.Size(68, 28);
            this.checkBox_cls3.TabIndex = 6;
            this.checkBox_cls3.Text = "肿块";
            this.checkBox_cls3.UseVisualStyleBackColor = true;
            this.checkBox_cls3.CheckedChanged += new System.EventHandler(this.checkBox_cls3_CheckedChanged);
            this.checkBox_cls3.MouseEnter += new System.EventHandler(this.checkBox_cls3_MouseEnter);
            // 
            // checkBox_cls2
            // 
            this.checkBox_cls2.AutoSize = true;
            this.checkBox_cls2.Checked = true;
            this.checkBox_cls2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_cls2.Location = new System.Drawing.Point(223, 4);
            this.checkBox_cls2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_cls2.Name = "checkBox_cls2";
            this.checkBox_cls2.Size = new System.Drawing.Size(86, 28);
            this.checkBox_cls2.TabIndex = 5;
            this.checkBox_cls2.Text = "淋巴结";
            this.checkBox_cls2.UseVisualStyleBackColor = true;
            this.checkBox_cls2.CheckedChanged += new System.EventHandler(this.checkBox_cls2_CheckedChanged);
            this.checkBox_cls2.MouseEnter += new System.EventHandler(this.checkBox_cls2_MouseEnter);
            // 
            // panel_switch
            // 
            this.panel_switch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_tlpBtnG_64.SetColumnSpan(this.panel_switch, 6);
            this.panel_switch.Controls.Add(this.checkBox_switch);
            this.panel_switch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_switch.Location = new System.Drawing.Point(3, 221);
            this.panel_switch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_switch.Name = "panel_switch";
            this.panel_switch.Size = new System.Drawing.Size(501, 37);
            this.panel_switch.TabIndex = 59;
            this.panel_switch.Visible = false;
            // 
            // checkBox_switch
            // 
            this.checkBox_switch.AutoSize = true;
            this.checkBox_switch.Checked = true;
            this.checkBox_switch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_switch.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.checkBox_switch.Location = new System.Drawing.Point(15, 2);
            this.checkBox_switch.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBox_switch.Name = "checkBox_switch";
            this.checkBox_switch.Size = new System.Drawing.Size(158, 28);
            this.checkBox_switch.TabIndex = 9;
            this.checkBox_switch.Text = "显示具体分类名";
            this.checkBox_switch.UseVisualStyleBackColor = true;
            this.checkBox_switch.MouseEnter += new System.EventHandler(this.checkBox_switch_MouseEnter);
            // 
            // m_tlpBtnG_32
            // 
            this.m_tlpBtnG_32.ColumnCount = 3;
            this.m_tlpBtnG_32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_tlpBtnG_32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.m_tlpBtnG_32.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.m_tlpBtnG_32.Controls.Add(this.m_btnCaptrue_32, 0, 0);
            this.m_tlpBtnG_32.Controls.Add(this.m_cmdFormatSetting, 0, 0);
            this.m_tlpBtnG_32.Controls.Add(this.m_cmdSourceSetting, 0, 0);
            this.m_tlpBtnG_32.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_tlpBtnG_32.Location = new System.Drawing.Point(0, 0);
            this.m_tlpBtnG_32.Margin = new System.Windows.Forms.Padding(4);
            this.m_tlpBtnG_32.Name = "m_tlpBtnG_32";
            this.m_tlpBtnG_32.RowCount = 1;
            this.m_tlpBtnG_32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpBtnG_32.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 88F));
            this.m_tlpBtnG_32.Size = new System.Drawing.Size(507, 88);
            this.m_tlpBtnG_32.TabIndex = 1;
            // 
            // m_btnCaptrue_32
            // 
            this.m_btnCaptrue_32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_btnCaptrue_32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnCaptrue_32.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_btnCaptrue_32.FlatAppearance.BorderSize = 0;
            this.m_btnCaptrue_32.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnCaptrue_32.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnCaptrue_32.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_btnCaptrue_32.ImageKey = "captrue_bright.png";
            this.m_btnCaptrue_32.ImageList = this.m_lstBtnViewG;
            this.m_btnCaptrue_32.Location = new System.Drawing.Point(341, 4);
            this.m_btnCaptrue_32.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnCaptrue_32.Name = "m_btnCaptrue_32";
            this.m_btnCaptrue_32.Padding = new System.Windows.Forms.Padding(43, 0, 0, 0);
            this.m_btnCaptrue_32.Size = new System.Drawing.Size(162, 80);
            this.m_btnCaptrue_32.TabIndex = 52;
            this.m_btnCaptrue_32.Text = "采集";            
            this.m_btnCaptrue_32.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnCaptrue_32.UseVisualStyleBackColor = false;
            this.m_btnCaptrue_32.Click += new System.EventHandler(this.m_btnCapture_Click);
            this.m_btnCaptrue_32.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_btnCaptrue_32.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_cmdFormatSetting
            // 
            this.m_cmdFormatSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_cmdFormatSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdFormatSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_cmdFormatSetting.FlatAppearance.BorderSize = 0;
            this.m_cmdFormatSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdFormatSetting.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdFormatSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdFormatSetting.ImageKey = "model_set_bright.png";
            this.m_cmdFormatSetting.ImageList = this.m_lstBtnViewG;
            this.m_cmdFormatSetting.Location = new System.Drawing.Point(172, 4);
            this.m_cmdFormatSetting.Margin = new System.Windows.Forms.Padding(4);
            this.m_cmdFormatSetting.Name = "m_cmdFormatSetting";
            this.m_cmdFormatSetting.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.m_cmdFormatSetting.Size = new System.Drawing.Size(161, 80);
            this.m_cmdFormatSetting.TabIndex = 51;
            this.m_cmdFormatSetting.Text = "参数设置";            
            this.m_cmdFormatSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdFormatSetting.UseVisualStyleBackColor = false;
            this.m_cmdFormatSetting.Click += new System.EventHandler(this.m_cmdFormatSetting_Click);
            this.m_cmdFormatSetting.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_cmdFormatSetting.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_cmdSourceSetting
            // 
            this.m_cmdSourceSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.m_cmdSourceSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cmdSourceSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(54, 54, 54);
            this.m_cmdSourceSetting.FlatAppearance.BorderSize = 0;
            this.m_cmdSourceSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSourceSetting.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSourceSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmdSourceSetting.ImageKey = "source_set_bright.png";
            this.m_cmdSourceSetting.ImageList = this.m_lstBtnViewG;
            this.m_cmdSourceSetting.Location = new System.Drawing.Point(4, 4);
            this.m_cmdSourceSetting.Margin = new System.Windows.Forms.Padding(4);
            this.m_cmdSourceSetting.Name = "m_cmdSourceSetting";
            this.m_cmdSourceSetting.Padding = new System.Windows.Forms.Padding(19, 0, 0, 0);
            this.m_cmdSourceSetting.Size = new System.Drawing.Size(160, 80);
            this.m_cmdSourceSetting.TabIndex = 50;
            this.m_cmdSourceSetting.Text = "启动采集";            
            this.m_cmdSourceSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSourceSetting.UseVisualStyleBackColor = false;
            this.m_cmdSourceSetting.Click += new System.EventHandler(this.m_cmdSourceSetting_Click);
            this.m_cmdSourceSetting.MouseEnter += new System.EventHandler(this.m_btnMouseEnter_BtnGroup);
            this.m_cmdSourceSetting.MouseLeave += new System.EventHandler(this.m_btnMouseLeave_BtnGroup);
            // 
            // m_tbpModel
            // 
            this.m_tbpModel.BackColor = System.Drawing.Color.White;
            this.m_tbpModel.Controls.Add(this.m_trvTemplate);
            this.m_tbpModel.Location = new System.Drawing.Point(4, 30);
            this.m_tbpModel.Margin = new System.Windows.Forms.Padding(4);
            this.m_tbpModel.Name = "m_tbpModel";
            this.m_tbpModel.Padding = new System.Windows.Forms.Padding(4);
            this.m_tbpModel.Size = new System.Drawing.Size(511, 445);
            this.m_tbpModel.TabIndex = 1;
            this.m_tbpModel.Text = "模版";
            // 
            // m_trvTemplate
            // 
            this.m_trvTemplate.BackColor = System.Drawing.Color.White;
            this.m_trvTemplate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_trvTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_trvTemplate.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_trvTemplate.ImageIndex = 0;
            this.m_trvTemplate.ImageList = this.imageList1;
            this.m_trvTemplate.Indent = 19;
            this.m_trvTemplate.ItemHeight = 18;
            this.m_trvTemplate.Location = new System.Drawing.Point(4, 4);
            this.m_trvTemplate.Margin = new System.Windows.Forms.Padding(0);
            this.m_trvTemplate.Name = "m_trvTemplate";
            treeNode28.Name = "节点0";
            treeNode28.Tag = "m_txtPatholoySaw";
            treeNode28.Text = "超声所见";
            treeNode29.Name = "节点1";
            treeNode29.Tag = "m_txtPatholoyDiagnoses";
            treeNode29.Text = "超声提示";
            this.m_trvTemplate.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode28,
            treeNode29});
            this.m_trvTemplate.SelectedImageIndex = 1;
            this.m_trvTemplate.Size = new System.Drawing.Size(503, 437);
            this.m_trvTemplate.TabIndex = 1;
            this.m_trvTemplate.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // m_tbpSetting
            // 
            this.m_tbpSetting.BackColor = System.Drawing.Color.White;
            this.m_tbpSetting.Controls.Add(this.tblLayoutPanel_setting);
            this.m_tbpSetting.Location = new System.Drawing.Point(4, 30);
            this.m_tbpSetting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_tbpSetting.Name = "m_tbpSetting";
            this.m_tbpSetting.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.m_tbpSetting.Size = new System.Drawing.Size(511, 445);
            this.m_tbpSetting.TabIndex = 2;
            this.m_tbpSetting.Text = "参数设置";
            // 
            // tblLayoutPanel_setting
            // 
            this.tblLayoutPanel_setting.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.tblLayoutPanel_setting.ColumnCount = 1;
            this.tblLayoutPanel_setting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tblLayoutPanel_setting.Controls.Add(this.panel_filter, 0, 0);
            this.tblLayoutPanel_setting.Controls.Add(this.panel_LesionInfo, 0, 1);
            this.tblLayoutPanel_setting.Location = new System.Drawing.Point(3, 2);
            this.tblLayoutPanel_setting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tblLayoutPanel_setting.Name = "tblLayoutPanel_setting";
            this.tblLayoutPanel_setting.RowCount = 3;
            this.tblLayoutPanel_setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tblLayoutPanel_setting.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tblLayoutPanel_setting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblLayoutPanel_setting.Size = new System.Drawing.Size(505, 382);
            this.tblLayoutPanel_setting.TabIndex = 0;
            // 
            // panel_filter
            // 
            this.panel_filter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tblLayoutPanel_setting.SetColumnSpan(this.panel_filter, 3);
            this.panel_filter.Controls.Add(this.ckb_Similar);
            this.panel_filter.Controls.Add(this.ckb_Double);
            this.panel_filter.Controls.Add(this.ckb_Color);
            this.panel_filter.Controls.Add(this.ckb_Breast);
            this.panel_filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_filter.Location = new System.Drawing.Point(3, 2);
            this.panel_filter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_filter.Name = "panel_filter";
            this.panel_filter.Size = new System.Drawing.Size(501, 76);
            this.panel_filter.TabIndex = 0;
            // 
            // ckb_Similar
            // 
            this.ckb_Similar.AutoSize = true;
            this.ckb_Similar.Checked = true;
            this.ckb_Similar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Similar.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.ckb_Similar.Location = new System.Drawing.Point(379, 21);
            this.ckb_Similar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckb_Similar.Name = "ckb_Similar";
            this.ckb_Similar.Size = new System.Drawing.Size(122, 28);
            this.ckb_Similar.TabIndex = 3;
            this.ckb_Similar.Text = "过滤相似图";
            this.ckb_Similar.UseVisualStyleBackColor = true;
            // 
            // ckb_Double
            // 
            this.ckb_Double.AutoSize = true;
            this.ckb_Double.Checked = true;
            this.ckb_Double.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Double.ForeColor = System.Drawing.Color.White;
            this.ckb_Double.Location = new System.Drawing.Point(271, 21);
            this.ckb_Double.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckb_Double.Name = "ckb_Double";
            this.ckb_Double.Size = new System.Drawing.Size(104, 28);
            this.ckb_Double.TabIndex = 2;
            this.ckb_Double.Text = "过滤双图";
            this.ckb_Double.UseVisualStyleBackColor = true;
            // 
            // ckb_Color
            // 
            this.ckb_Color.AutoSize = true;
            this.ckb_Color.Checked = true;
            this.ckb_Color.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Color.ForeColor = System.Drawing.Color.White;
            this.ckb_Color.Location = new System.Drawing.Point(147, 21);
            this.ckb_Color.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckb_Color.Name = "ckb_Color";
            this.ckb_Color.Size = new System.Drawing.Size(122, 28);
            this.ckb_Color.TabIndex = 1;
            this.ckb_Color.Text = "过滤能量图";
            this.ckb_Color.UseVisualStyleBackColor = true;
            // 
            // ckb_Breast
            // 
            this.ckb_Breast.AutoSize = true;
            this.ckb_Breast.Checked = true;
            this.ckb_Breast.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckb_Breast.ForeColor = System.Drawing.Color.White;
            this.ckb_Breast.Location = new System.Drawing.Point(4, 21);
            this.ckb_Breast.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ckb_Breast.Name = "ckb_Breast";
            this.ckb_Breast.Size = new System.Drawing.Size(140, 28);
            this.ckb_Breast.TabIndex = 0;
            this.ckb_Breast.Text = "过滤非乳腺图";
            this.ckb_Breast.UseVisualStyleBackColor = true;
            // 
            // panel_LesionInfo
            // 
            this.panel_LesionInfo.Controls.Add(this.comboBox_alter);
            this.panel_LesionInfo.Controls.Add(this.listView_LesionInfo);
            this.panel_LesionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_LesionInfo.Location = new System.Drawing.Point(3, 82);
            this.panel_LesionInfo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_LesionInfo.Name = "panel_LesionInfo";
            this.panel_LesionInfo.Size = new System.Drawing.Size(501, 156);
            this.panel_LesionInfo.TabIndex = 1;
            // 
            // comboBox_alter
            // 
            this.comboBox_alter.BackColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.comboBox_alter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_alter.ForeColor = System.Drawing.Color.Lime;
            this.comboBox_alter.FormattingEnabled = true;
            this.comboBox_alter.Location = new System.Drawing.Point(321, 122);
            this.comboBox_alter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.comboBox_alter.Name = "comboBox_alter";
            this.comboBox_alter.Size = new System.Drawing.Size(161, 32);
            this.comboBox_alter.TabIndex = 1;
            this.comboBox_alter.Visible = false;
            this.comboBox_alter.SelectedIndexChanged += new System.EventHandler(this.comboBox_alter_SelectedIndexChanged);
            this.comboBox_alter.MouseLeave += new System.EventHandler(this.comboBox_alter_MouseLeave);
            // 
            // m_pnlImgView
            // 
            this.m_pnlImgView.BackColor = System.Drawing.Color.White;
            this.m_pnlImgView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_pnlImgView.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlImgView.Location = new System.Drawing.Point(3, 2);
            this.m_pnlImgView.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlImgView.Name = "m_pnlImgView";
            this.m_pnlImgView.Size = new System.Drawing.Size(519, 399);
            this.m_pnlImgView.TabIndex = 71;
            // 
            // m_pnlTool
            // 
            this.m_pnlTool.BackColor = System.Drawing.Color.White;
            this.m_pnlTool.Controls.Add(this.m_cboVideoSource);
            this.m_pnlTool.Controls.Add(this.m_txtQuickSearch);
            this.m_pnlTool.Controls.Add(this.m_lblBarcodeTips);
            this.m_pnlTool.Controls.Add(this.label44);
            this.m_pnlTool.Controls.Add(this.label39);
            this.m_pnlTool.Controls.Add(this.btn_SaveIntervalInfo);
            this.m_pnlTool.Controls.Add(this.m_cboAnalysisInterval);
            this.m_pnlTool.Controls.Add(this.m_cboPlayInterval);
            this.m_pnlTool.Controls.Add(this.btn_Ex);
            this.m_pnlTool.Controls.Add(this.m_btnTrackRecord);
            this.m_pnlTool.Controls.Add(this.m_btnExit);
            this.m_pnlTool.Controls.Add(this.m_btnAudit);
            this.m_pnlTool.Controls.Add(this.m_cboBSModel);
            this.m_pnlTool.Controls.Add(this.m_linkSetPath);
            this.m_pnlTool.Controls.Add(this.radioButton2);
            this.m_pnlTool.Controls.Add(this.m_btnSpitPrintPre);
            this.m_pnlTool.Controls.Add(this.m_btnSpitPrint);
            this.m_pnlTool.Controls.Add(this.m_cmdApplyForm);
            this.m_pnlTool.Controls.Add(this.radioButton1);
            this.m_pnlTool.Controls.Add(this.m_btnReUse);
            this.m_pnlTool.Controls.Add(this.m_cmdSet);
            this.m_pnlTool.Controls.Add(this.m_btnFind);
            this.m_pnlTool.Controls.Add(this.m_btnPrint);
            this.m_pnlTool.Controls.Add(this.m_btnPreview);
            this.m_pnlTool.Controls.Add(this.m_btnCommit);
            this.m_pnlTool.Controls.Add(this.m_btnSave);
            this.m_pnlTool.Controls.Add(this.m_btnDel);
            this.m_pnlTool.Controls.Add(this.m_btnNew);
            this.m_pnlTool.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlTool.Location = new System.Drawing.Point(0, 0);
            this.m_pnlTool.Margin = new System.Windows.Forms.Padding(4);
            this.m_pnlTool.Name = "m_pnlTool";
            this.m_pnlTool.Padding = new System.Windows.Forms.Padding(4);
            this.m_pnlTool.Size = new System.Drawing.Size(1827, 56);
            this.m_pnlTool.TabIndex = 0;
            // 
            // m_cboVideoSource
            // 
            this.m_cboVideoSource.BackColor = System.Drawing.Color.White;
            this.m_cboVideoSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboVideoSource.FormattingEnabled = true;
            this.m_cboVideoSource.Location = new System.Drawing.Point(1208, 10);
            this.m_cboVideoSource.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboVideoSource.Name = "m_cboVideoSource";
            this.m_cboVideoSource.Size = new System.Drawing.Size(141, 32);
            this.m_cboVideoSource.TabIndex = 28;
            this.m_cboVideoSource.Visible = false;
            this.m_cboVideoSource.SelectedIndexChanged += new System.EventHandler(this.M_cboVideoSource_SelectedIndexChanged);
            // 
            // m_txtQuickSearch
            // 
            this.m_txtQuickSearch.BackColor = System.Drawing.Color.White;
            this.m_txtQuickSearch.Location = new System.Drawing.Point(1461, 12);
            this.m_txtQuickSearch.Margin = new System.Windows.Forms.Padding(4);
            this.m_txtQuickSearch.Name = "m_txtQuickSearch";
            this.m_txtQuickSearch.Size = new System.Drawing.Size(159, 31);
            this.m_txtQuickSearch.TabIndex = 27;
            this.m_txtQuickSearch.TextChanged += new System.EventHandler(this.m_txtQuickSearch_TextChanged);
            this.m_txtQuickSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(m_txtQuickSearch_KeyDown);
            // 
            // m_lblBarcodeTips
            // 
            this.m_lblBarcodeTips.AutoSize = true;
            this.m_lblBarcodeTips.Location = new System.Drawing.Point(1357, 16);
            this.m_lblBarcodeTips.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_lblBarcodeTips.Name = "m_lblBarcodeTips";
            this.m_lblBarcodeTips.Size = new System.Drawing.Size(118, 24);
            this.m_lblBarcodeTips.TabIndex = 26;
            this.m_lblBarcodeTips.Text = "体检号检索：";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(1681, 16);
            this.label44.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(119, 24);
            this.label44.TabIndex = 25;
            this.label44.Text = "采集间隔(ms)";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(1681, 16);
            this.label39.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(119, 24);
            this.label39.TabIndex = 24;
            this.label39.Text = "播放间隔(ms)";
            this.label39.Visible = false;
            // 
            // btn_SaveIntervalInfo
            // 
            this.btn_SaveIntervalInfo.BackColor = System.Drawing.Color.White;
            this.btn_SaveIntervalInfo.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_SaveIntervalInfo.FlatAppearance.BorderSize = 0;
            this.btn_SaveIntervalInfo.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.btn_SaveIntervalInfo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_SaveIntervalInfo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.btn_SaveIntervalInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_SaveIntervalInfo.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_SaveIntervalInfo.Image = ((System.Drawing.Image)(resources.GetObject("btn_SaveIntervalInfo.Image")));
            this.btn_SaveIntervalInfo.Location = new System.Drawing.Point(1880, 10);
            this.btn_SaveIntervalInfo.Margin = new System.Windows.Forms.Padding(4);
            this.btn_SaveIntervalInfo.Name = "btn_SaveIntervalInfo";
            this.btn_SaveIntervalInfo.Size = new System.Drawing.Size(104, 40);
            this.btn_SaveIntervalInfo.TabIndex = 18;
            this.btn_SaveIntervalInfo.Text = "应用";
            this.btn_SaveIntervalInfo.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_SaveIntervalInfo.UseVisualStyleBackColor = false;
            this.btn_SaveIntervalInfo.Click += new System.EventHandler(this.btn_SaveIntervalInfo_Click);
            // 
            // m_cboAnalysisInterval
            // 
            this.m_cboAnalysisInterval.BackColor = System.Drawing.Color.White;
            this.m_cboAnalysisInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboAnalysisInterval.FormattingEnabled = true;
            this.m_cboAnalysisInterval.Items.AddRange(new object[] {
            "1",
            "5",
            "30",
            "100",
            "500",
            "1000",
            "5000"});
            this.m_cboAnalysisInterval.Location = new System.Drawing.Point(1809, 12);
            this.m_cboAnalysisInterval.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboAnalysisInterval.Name = "m_cboAnalysisInterval";
            this.m_cboAnalysisInterval.Size = new System.Drawing.Size(65, 32);
            this.m_cboAnalysisInterval.TabIndex = 17;
            // 
            // m_cboPlayInterval
            // 
            this.m_cboPlayInterval.BackColor = System.Drawing.Color.White;
            this.m_cboPlayInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboPlayInterval.FormattingEnabled = true;
            this.m_cboPlayInterval.Items.AddRange(new object[] {
            "1",
            "5",
            "30",
            "100",
            "500",
            "1000",
            "5000"});
            this.m_cboPlayInterval.Location = new System.Drawing.Point(1809, 12);
            this.m_cboPlayInterval.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboPlayInterval.Name = "m_cboPlayInterval";
            this.m_cboPlayInterval.Size = new System.Drawing.Size(65, 32);
            this.m_cboPlayInterval.TabIndex = 21;
            this.m_cboPlayInterval.Visible = false;
            // 
            // btn_Ex
            // 
            this.btn_Ex.BackColor = System.Drawing.Color.White;
            this.btn_Ex.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Ex.FlatAppearance.BorderSize = 0;
            this.btn_Ex.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.btn_Ex.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btn_Ex.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.btn_Ex.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Ex.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Ex.Image = ((System.Drawing.Image)(resources.GetObject("btn_Ex.Image")));
            this.btn_Ex.Location = new System.Drawing.Point(1447, 9);
            this.btn_Ex.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Ex.Name = "btn_Ex";
            this.btn_Ex.Size = new System.Drawing.Size(240, 40);
            this.btn_Ex.TabIndex = 16;
            this.btn_Ex.Text = "打印B超乳腺癌初筛报告";
            this.btn_Ex.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_Ex.UseVisualStyleBackColor = false;
            this.btn_Ex.Click += new System.EventHandler(this.btn_Ex_Click);
            // 
            // m_btnTrackRecord
            // 
            this.m_btnTrackRecord.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnTrackRecord.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnTrackRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnTrackRecord.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnTrackRecord.Location = new System.Drawing.Point(1144, 2);
            this.m_btnTrackRecord.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnTrackRecord.MaximumSize = new System.Drawing.Size(56, 52);
            this.m_btnTrackRecord.MinimumSize = new System.Drawing.Size(56, 52);
            this.m_btnTrackRecord.Name = "m_btnTrackRecord";
            this.m_btnTrackRecord.Size = new System.Drawing.Size(56, 52);
            this.m_btnTrackRecord.TabIndex = 13;
            this.m_btnTrackRecord.Text = "轨迹跟踪";
            this.m_btnTrackRecord.UseVisualStyleBackColor = true;
            this.m_btnTrackRecord.Visible = false;
            this.m_btnTrackRecord.Click += new System.EventHandler(this.m_btnTrackRecord_Click);
            this.m_btnTrackRecord.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnTrackRecord.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_btnExit
            // 
            this.m_btnExit.BackColor = System.Drawing.Color.White;
            this.m_btnExit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_btnExit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnExit.FlatAppearance.BorderSize = 0;
            this.m_btnExit.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnExit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnExit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnExit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnExit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnExit.Image")));
            this.m_btnExit.Location = new System.Drawing.Point(913, 9);
            this.m_btnExit.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnExit.Name = "m_btnExit";
            this.m_btnExit.Size = new System.Drawing.Size(91, 40);
            this.m_btnExit.TabIndex = 10;
            this.m_btnExit.Text = "退出";
            this.m_btnExit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnExit.UseVisualStyleBackColor = true;
            this.m_btnExit.Click += new System.EventHandler(this.m_btnExit_Click);
            // 
            // m_btnAudit
            // 
            this.m_btnAudit.BackColor = System.Drawing.Color.White;
            this.m_btnAudit.Enabled = false;
            this.m_btnAudit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnAudit.FlatAppearance.BorderSize = 0;
            this.m_btnAudit.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnAudit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnAudit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnAudit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnAudit.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnAudit.Image = ((System.Drawing.Image)(resources.GetObject("m_btnAudit.Image")));
            this.m_btnAudit.Location = new System.Drawing.Point(351, 9);
            this.m_btnAudit.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnAudit.Name = "m_btnAudit";
            this.m_btnAudit.Size = new System.Drawing.Size(104, 40);
            this.m_btnAudit.TabIndex = 4;
            this.m_btnAudit.Text = "审核";
            this.m_btnAudit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnAudit.UseVisualStyleBackColor = false;
            this.m_btnAudit.Click += new System.EventHandler(this.m_btnAudit_Click);
            this.m_btnAudit.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnAudit.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_cboBSModel
            // 
            this.m_cboBSModel.BackColor = System.Drawing.Color.White;
            this.m_cboBSModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboBSModel.FormattingEnabled = true;
            this.m_cboBSModel.Items.AddRange(new object[] {
            "OK Image Card",
            "USB Convex Probe",
            "mSonics",
            "Pci-E Image Card"});
            this.m_cboBSModel.Location = new System.Drawing.Point(1208, 11);
            this.m_cboBSModel.Margin = new System.Windows.Forms.Padding(4);
            this.m_cboBSModel.Name = "m_cboBSModel";
            this.m_cboBSModel.Size = new System.Drawing.Size(141, 32);
            this.m_cboBSModel.TabIndex = 14;
            this.m_cboBSModel.Visible = false;
            this.m_cboBSModel.SelectedIndexChanged += new System.EventHandler(this.m_cboBSModel_SelectedIndexChanged);
            // 
            // m_linkSetPath
            // 
            this.m_linkSetPath.AutoSize = true;
            this.m_linkSetPath.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_linkSetPath.Location = new System.Drawing.Point(1361, 19);
            this.m_linkSetPath.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.m_linkSetPath.Name = "m_linkSetPath";
            this.m_linkSetPath.Size = new System.Drawing.Size(69, 20);
            this.m_linkSetPath.TabIndex = 15;
            this.m_linkSetPath.TabStop = true;
            this.m_linkSetPath.Text = "设置路径";
            this.m_linkSetPath.Visible = false;
            this.m_linkSetPath.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.m_linkSetPath_LinkClicked);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton2.Location = new System.Drawing.Point(1144, 29);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(60, 24);
            this.radioButton2.TabIndex = 3;
            this.radioButton2.Text = "追加";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // m_btnSpitPrintPre
            // 
            this.m_btnSpitPrintPre.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnSpitPrintPre.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnSpitPrintPre.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSpitPrintPre.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSpitPrintPre.Location = new System.Drawing.Point(1077, 2);
            this.m_btnSpitPrintPre.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnSpitPrintPre.MaximumSize = new System.Drawing.Size(56, 52);
            this.m_btnSpitPrintPre.MinimumSize = new System.Drawing.Size(56, 52);
            this.m_btnSpitPrintPre.Name = "m_btnSpitPrintPre";
            this.m_btnSpitPrintPre.Size = new System.Drawing.Size(56, 52);
            this.m_btnSpitPrintPre.TabIndex = 12;
            this.m_btnSpitPrintPre.Text = "分离 预览";
            this.m_btnSpitPrintPre.UseVisualStyleBackColor = true;
            this.m_btnSpitPrintPre.Visible = false;
            this.m_btnSpitPrintPre.Click += new System.EventHandler(this.btnSpitPrintPre_Click);
            this.m_btnSpitPrintPre.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnSpitPrintPre.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_btnSpitPrint
            // 
            this.m_btnSpitPrint.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnSpitPrint.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_btnSpitPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnSpitPrint.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnSpitPrint.Location = new System.Drawing.Point(1011, 2);
            this.m_btnSpitPrint.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnSpitPrint.MaximumSize = new System.Drawing.Size(56, 52);
            this.m_btnSpitPrint.MinimumSize = new System.Drawing.Size(56, 52);
            this.m_btnSpitPrint.Name = "m_btnSpitPrint";
            this.m_btnSpitPrint.Size = new System.Drawing.Size(56, 52);
            this.m_btnSpitPrint.TabIndex = 11;
            this.m_btnSpitPrint.Text = "分离打印";
            this.m_btnSpitPrint.UseVisualStyleBackColor = true;
            this.m_btnSpitPrint.Visible = false;
            this.m_btnSpitPrint.Click += new System.EventHandler(this.btnSpitPrint_Click);
            this.m_btnSpitPrint.MouseEnter += new System.EventHandler(this.m_btnMouseEnter);
            this.m_btnSpitPrint.MouseLeave += new System.EventHandler(this.m_btnMouseLeave);
            // 
            // m_cmdApplyForm
            // 
            this.m_cmdApplyForm.BackColor = System.Drawing.Color.White;
            this.m_cmdApplyForm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.m_cmdApplyForm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdApplyForm.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_cmdApplyForm.FlatAppearance.BorderSize = 0;
            this.m_cmdApplyForm.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_cmdApplyForm.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_cmdApplyForm.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_cmdApplyForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdApplyForm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdApplyForm.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdApplyForm.Image")));
            this.m_cmdApplyForm.Location = new System.Drawing.Point(908, 8);
            this.m_cmdApplyForm.Margin = new System.Windows.Forms.Padding(4);
            this.m_cmdApplyForm.Name = "m_cmdApplyForm";
            this.m_cmdApplyForm.Size = new System.Drawing.Size(104, 40);
            this.m_cmdApplyForm.TabIndex = 9;
            this.m_cmdApplyForm.Text = "申请单";
            this.m_cmdApplyForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdApplyForm.UseVisualStyleBackColor = true;
            this.m_cmdApplyForm.Visible = false;
            this.m_cmdApplyForm.Click += new System.EventHandler(this.m_cmdApplyForm_Click);
            this.m_cmdApplyForm.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_cmdApplyForm.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.radioButton1.Location = new System.Drawing.Point(1144, 2);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(60, 24);
            this.radioButton1.TabIndex = 2;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "覆盖";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // m_btnReUse
            // 
            this.m_btnReUse.BackColor = System.Drawing.Color.White;
            this.m_btnReUse.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnReUse.FlatAppearance.BorderSize = 0;
            this.m_btnReUse.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnReUse.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnReUse.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnReUse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnReUse.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_btnReUse.Image = ((System.Drawing.Image)(resources.GetObject("m_btnReUse.Image")));
            this.m_btnReUse.Location = new System.Drawing.Point(820, 9);
            this.m_btnReUse.Margin = new System.Windows.Forms.Padding(4);
            this.m_btnReUse.Name = "m_btnReUse";
            this.m_btnReUse.Size = new System.Drawing.Size(104, 40);
            this.m_btnReUse.TabIndex = 9;
            this.m_btnReUse.Text = "复用";
            this.m_btnReUse.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_btnReUse.UseVisualStyleBackColor = false;
            this.m_btnReUse.Click += new System.EventHandler(this.m_btnReUse_Click);
            this.m_btnReUse.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_btnReUse.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_cmdSet
            // 
            this.m_cmdSet.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_cmdSet.FlatAppearance.BorderSize = 0;
            this.m_cmdSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_cmdSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_cmdSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSet.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdSet.Image = ((System.Drawing.Image)(resources.GetObject("m_cmdSet.Image")));
            this.m_cmdSet.Location = new System.Drawing.Point(723, 9);
            this.m_cmdSet.Margin = new System.Windows.Forms.Padding(4);
            this.m_cmdSet.Name = "m_cmdSet";
            this.m_cmdSet.Size = new System.Drawing.Size(104, 40);
            this.m_cmdSet.TabIndex = 8;
            this.m_cmdSet.Text = "设置";
            this.m_cmdSet.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.m_cmdSet.UseVisualStyleBackColor = true;
            this.m_cmdSet.Click += new System.EventHandler(this.m_cmdSet_Click);
            this.m_cmdSet.MouseEnter += new System.EventHandler(this.m_btnToolBtnMouseEnter);
            this.m_cmdSet.MouseLeave += new System.EventHandler(this.m_btnToolBtnMouseLeave);
            // 
            // m_btnFind
            // 
            this.m_btnFind.BackColor = System.Drawing.Color.White;
            this.m_btnFind.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.m_btnFind.FlatAppearance.BorderSize = 0;
            this.m_btnFind.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnFind.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.m_btnFind.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(248, 252, 255);
            this.m_btnFind.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        }
    }
}
