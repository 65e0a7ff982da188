namespace jalmeDor.Ipd.Doctor.Gui
{
    partial class frmStorageSetting
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStorageSetting));
            this.m_ilsImages = new System.Windows.Forms.ImageList(this.components);
            this.m_pnlLsv = new System.Windows.Forms.Panel();
            this.m_lsvCMList = new System.Windows.Forms.ListView();
            this.m_lsvWMList = new System.Windows.Forms.ListView();
            this.m_lsvIvdList = new System.Windows.Forms.ListView();
            this.m_lblIvd = new System.Windows.Forms.Label();
            this.m_lblCM = new System.Windows.Forms.Label();
            this.m_lblWM = new System.Windows.Forms.Label();
            this.m_cmdSave = new jalmeDor.Base.Control.UCButtonEx();
            this.m_lblCL = new System.Windows.Forms.Label();
            this.cboMaterial = new jalmeDor.Base.Control.exComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_pnlLsv.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ilsImages
            // 
            this.m_ilsImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_ilsImages.ImageStream")));
            this.m_ilsImages.TransparentColor = System.Drawing.Color.Transparent;
            this.m_ilsImages.Images.SetKeyName(0, "医嘱录入-药房设置_03.png");
            this.m_ilsImages.Images.SetKeyName(1, "医嘱录入-药房设置_10.png");
            this.m_ilsImages.Images.SetKeyName(2, "临床试验药房.png");
            this.m_ilsImages.Images.SetKeyName(3, "医嘱录入-药房设置_06.png");
            this.m_ilsImages.Images.SetKeyName(4, "静脉配置中心.png");
            this.m_ilsImages.Images.SetKeyName(5, "kfm_home.ico");
            this.m_ilsImages.Images.SetKeyName(6, "help_index.ico");
            this.m_ilsImages.Images.SetKeyName(7, "kcmdf.ico");
            this.m_ilsImages.Images.SetKeyName(8, "ark.ico");
            this.m_ilsImages.Images.SetKeyName(9, "医嘱录入-药房设置_13.png");
            this.m_ilsImages.Images.SetKeyName(10, "药房1.png");
            this.m_ilsImages.Images.SetKeyName(11, "药房4.png");
            this.m_ilsImages.Images.SetKeyName(12, "西药2.png");
            this.m_ilsImages.Images.SetKeyName(13, "静配中心2.png");
            this.m_ilsImages.Images.SetKeyName(14, "中药2.png");
            this.m_ilsImages.Images.SetKeyName(15, "药房3.png");
            // 
            // m_pnlLsv
            // 
            this.m_pnlLsv.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_pnlLsv.BackColor = System.Drawing.Color.Transparent;
            this.m_pnlLsv.Controls.Add(this.m_lsvCMList);
            this.m_pnlLsv.Controls.Add(this.m_lsvWMList);
            this.m_pnlLsv.Controls.Add(this.m_lsvIvdList);
            this.m_pnlLsv.Location = new System.Drawing.Point(86, 1);
            this.m_pnlLsv.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_pnlLsv.Name = "m_pnlLsv";
            this.m_pnlLsv.Size = new System.Drawing.Size(463, 314);
            this.m_pnlLsv.TabIndex = 8;
            // 
            // m_lsvCMList
            // 
            this.m_lsvCMList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvCMList.BackColor = System.Drawing.Color.White;
            this.m_lsvCMList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvCMList.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_lsvCMList.FullRowSelect = true;
            this.m_lsvCMList.HideSelection = false;
            this.m_lsvCMList.LargeImageList = this.m_ilsImages;
            this.m_lsvCMList.Location = new System.Drawing.Point(3, 108);
            this.m_lsvCMList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 8);
            this.m_lsvCMList.MultiSelect = false;
            this.m_lsvCMList.Name = "m_lsvCMList";
            this.m_lsvCMList.Size = new System.Drawing.Size(455, 100);
            this.m_lsvCMList.SmallImageList = this.m_ilsImages;
            this.m_lsvCMList.TabIndex = 1;
            this.m_lsvCMList.Tag = "2";
            this.m_lsvCMList.UseCompatibleStateImageBehavior = false;
            this.m_lsvCMList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_lsvCMList_ItemSelectionChanged);
            // 
            // m_lsvWMList
            // 
            this.m_lsvWMList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvWMList.BackColor = System.Drawing.Color.White;
            this.m_lsvWMList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvWMList.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_lsvWMList.FullRowSelect = true;
            this.m_lsvWMList.HideSelection = false;
            this.m_lsvWMList.LargeImageList = this.m_ilsImages;
            this.m_lsvWMList.Location = new System.Drawing.Point(3, 4);
            this.m_lsvWMList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 8);
            this.m_lsvWMList.MultiSelect = false;
            this.m_lsvWMList.Name = "m_lsvWMList";
            this.m_lsvWMList.Size = new System.Drawing.Size(455, 100);
            this.m_lsvWMList.SmallImageList = this.m_ilsImages;
            this.m_lsvWMList.TabIndex = 0;
            this.m_lsvWMList.Tag = "1";
            this.m_lsvWMList.UseCompatibleStateImageBehavior = false;
            this.m_lsvWMList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_lsvWMList_ItemSelectionChanged);
            // 
            // m_lsvIvdList
            // 
            this.m_lsvIvdList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_lsvIvdList.BackColor = System.Drawing.Color.White;
            this.m_lsvIvdList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_lsvIvdList.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_lsvIvdList.FullRowSelect = true;
            this.m_lsvIvdList.HideSelection = false;
            this.m_lsvIvdList.LargeImageList = this.m_ilsImages;
            this.m_lsvIvdList.Location = new System.Drawing.Point(3, 211);
            this.m_lsvIvdList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 8);
            this.m_lsvIvdList.MultiSelect = false;
            this.m_lsvIvdList.Name = "m_lsvIvdList";
            this.m_lsvIvdList.Size = new System.Drawing.Size(455, 100);
            this.m_lsvIvdList.SmallImageList = this.m_ilsImages;
            this.m_lsvIvdList.TabIndex = 2;
            this.m_lsvIvdList.Tag = "3";
            this.m_lsvIvdList.UseCompatibleStateImageBehavior = false;
            this.m_lsvIvdList.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.m_lsvIvdList_ItemSelectionChanged);
            // 
            // m_lblIvd
            // 
            this.m_lblIvd.AutoSize = true;
            this.m_lblIvd.BackColor = System.Drawing.Color.Transparent;
            this.m_lblIvd.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblIvd.Location = new System.Drawing.Point(19, 241);
            this.m_lblIvd.Name = "m_lblIvd";
            this.m_lblIvd.Size = new System.Drawing.Size(61, 19);
            this.m_lblIvd.TabIndex = 5;
            this.m_lblIvd.Text = "静配中心";
            // 
            // m_lblCM
            // 
            this.m_lblCM.AutoSize = true;
            this.m_lblCM.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblCM.Location = new System.Drawing.Point(32, 141);
            this.m_lblCM.Name = "m_lblCM";
            this.m_lblCM.Size = new System.Drawing.Size(48, 19);
            this.m_lblCM.TabIndex = 4;
            this.m_lblCM.Text = "中药房";
            // 
            // m_lblWM
            // 
            this.m_lblWM.AutoSize = true;
            this.m_lblWM.BackColor = System.Drawing.Color.Transparent;
            this.m_lblWM.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblWM.Location = new System.Drawing.Point(32, 37);
            this.m_lblWM.Name = "m_lblWM";
            this.m_lblWM.Size = new System.Drawing.Size(48, 19);
            this.m_lblWM.TabIndex = 3;
            this.m_lblWM.Text = "西药房";
            // 
            // m_cmdSave
            // 
            this.m_cmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_cmdSave.ButtonStyle = default(jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu);
            this.m_cmdSave.ConerRadius = 5;
            this.m_cmdSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_cmdSave.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.m_cmdSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(129)))), ((int)(((byte)(219)))));
            this.m_cmdSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_cmdSave.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.m_cmdSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(73)))), ((int)(((byte)(90)))), ((int)(((byte)(118)))));
            this.m_cmdSave.ImageNameDefalut = "";
            this.m_cmdSave.ImageNameMouseMove = "";
            this.m_cmdSave.IsRadius = true;
            this.m_cmdSave.IsShowRect = true;
            this.m_cmdSave.Location = new System.Drawing.Point(451, 320);
            this.m_cmdSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.m_cmdSave.MouthMoveColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdSave.Name = "m_cmdSave";
            this.m_cmdSave.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(151)))), ((int)(((byte)(238)))));
            this.m_cmdSave.RectWidth = 1;
            this.m_cmdSave.Size = new System.Drawing.Size(98, 34);
            this.m_cmdSave.TabIndex = 9;
            this.m_cmdSave.Text = "保存";
            this.m_cmdSave.UseVisualStyleBackColor = false;
            this.m_cmdSave.Click += new System.EventHandler(this.m_cmdSave_Click);
            this.m_cmdSave.MouseEnter += new System.EventHandler(this.m_cmdSave_MouseEnter);
            this.m_cmdSave.MouseLeave += new System.EventHandler(this.m_cmdSave_MouseLeave);
            // 
            // m_lblCL
            // 
            this.m_lblCL.AutoSize = true;
            this.m_lblCL.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblCL.Location = new System.Drawing.Point(6, 326);
            this.m_lblCL.Name = "m_lblCL";
            this.m_lblCL.Size = new System.Drawing.Size(74, 19);
            this.m_lblCL.TabIndex = 10;
            this.m_lblCL.Text = "科室材料仓";
            // 
            // cboMaterial
            // 
            this.cboMaterial.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboMaterial.FormattingEnabled = true;
            this.cboMaterial.Location = new System.Drawing.Point(89, 325);
            this.cboMaterial.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cboMaterial.Name = "cboMaterial";
            this.cboMaterial.Size = new System.Drawing.Size(243, 26);
            this.cboMaterial.TabIndex = 12;
            this.cboMaterial.SelectedIndexChanged += new System.EventHandler(this.cboMaterial_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_lblWM);
            this.panel1.Controls.Add(this.cboMaterial);
            this.panel1.Controls.Add(this.m_lblCM);
            this.panel1.Controls.Add(this.m_lblCL);
            this.panel1.Controls.Add(this.m_lblIvd);
            this.panel1.Controls.Add(this.m_cmdSave);
            this.panel1.Controls.Add(this.m_pnlLsv);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(567, 366);
            this.panel1.TabIndex = 13;
            // 
            // frmStorageSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(567, 366);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStorageSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "住院药房设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmStorageSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmStorageSetting_Load);
            this.m_pnlLsv.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ImageList m_ilsImages;
        internal System.Windows.Forms.ListView m_lsvWMList;
        internal System.Windows.Forms.ListView m_lsvCMList;
        internal System.Windows.Forms.ListView m_lsvIvdList;
        internal System.Windows.Forms.Panel m_pnlLsv;
        internal System.Windows.Forms.Label m_lblWM;
        internal System.Windows.Forms.Label m_lblCM;
        internal System.Windows.Forms.Label m_lblIvd;
        internal jalmeDor.Base.Control.UCButtonEx m_cmdSave;
        internal System.Windows.Forms.Label m_lblCL;
        internal jalmeDor.Base.Control.exComboBox cboMaterial;
        private System.Windows.Forms.Panel panel1;
    }
}
