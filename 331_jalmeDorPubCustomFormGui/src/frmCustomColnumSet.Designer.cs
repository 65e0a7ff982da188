namespace jalmeDor.Pub.CustomForm.Gui
{
    partial class frmCustomColnumSet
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucPanelEx1 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucBtnSave = new jalmeDor.Base.Control.UCButtonEx();
            this.ucBtnAddMain = new jalmeDor.Base.Control.UCButtonEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ucRNo = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.ucRYes = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.ucTxtWidth = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label6 = new System.Windows.Forms.Label();
            this.ucTxtColIndex = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.ucTxtName = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ucCoboCustom = new jalmeDor.Base.Control.UCComboBoxEx();
            this.ucTxtFa = new jalmeDor.Base.Control.UCTextBoxEx();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ucShadowPanelEx2 = new jalmeDor.Base.Control.UCShadowPanelEx();
            this.ucPanelEx2 = new jalmeDor.Base.Control.UCPanelEx();
            this.ucTreeViewEx1 = new jalmeDor.Base.Control.UCTreeViewEx();
            this.ucShadowPanelEx1 = new jalmeDor.Base.Control.UCShadowPanelEx();
            this.ucBtnDel = new jalmeDor.Base.Control.UCButtonEx();
            this.ucBtnAddLeaf = new jalmeDor.Base.Control.UCButtonEx();
            this.ucPanelEx1.SuspendLayout();
            this.ucPanelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.BackColor = System.Drawing.Color.White;
            this.ucPanelEx1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.ucBtnAddLeaf);
            this.ucPanelEx1.Controls.Add(this.ucBtnDel);
            this.ucPanelEx1.Controls.Add(this.ucBtnSave);
            this.ucPanelEx1.Controls.Add(this.ucBtnAddMain);
            this.ucPanelEx1.Controls.Add(this.label8);
            this.ucPanelEx1.Controls.Add(this.label7);
            this.ucPanelEx1.Controls.Add(this.ucRNo);
            this.ucPanelEx1.Controls.Add(this.ucRYes);
            this.ucPanelEx1.Controls.Add(this.ucTxtWidth);
            this.ucPanelEx1.Controls.Add(this.label6);
            this.ucPanelEx1.Controls.Add(this.ucTxtColIndex);
            this.ucPanelEx1.Controls.Add(this.label5);
            this.ucPanelEx1.Controls.Add(this.ucTxtName);
            this.ucPanelEx1.Controls.Add(this.label2);
            this.ucPanelEx1.Controls.Add(this.label4);
            this.ucPanelEx1.Controls.Add(this.ucCoboCustom);
            this.ucPanelEx1.Controls.Add(this.ucTxtFa);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Controls.Add(this.label3);
            this.ucPanelEx1.Controls.Add(this.ucShadowPanelEx2);
            this.ucPanelEx1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ucPanelEx1.Location = new System.Drawing.Point(1, 33);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new System.Drawing.Size(247, 411);
            this.ucPanelEx1.TabIndex = 0;
            // 
            // ucBtnSave
            // 
            this.ucBtnSave.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucBtnSave.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.ucBtnSave.ConerRadius = 5;
            this.ucBtnSave.FlatAppearance.BorderSize = 0;
            this.ucBtnSave.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucBtnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucBtnSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucBtnSave.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucBtnSave.ImageNameDefalut = "";
            this.ucBtnSave.ImageNameMouseMove = "";
            this.ucBtnSave.IsRadius = true;
            this.ucBtnSave.IsShowRect = true;
            this.ucBtnSave.Location = new System.Drawing.Point(11, 333);
            this.ucBtnSave.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnSave.Name = "ucBtnSave";
            this.ucBtnSave.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnSave.RectWidth = 1;
            this.ucBtnSave.Size = new System.Drawing.Size(225, 32);
            this.ucBtnSave.TabIndex = 14;
            this.ucBtnSave.Text = "保存";
            this.ucBtnSave.UseVisualStyleBackColor = false;
            this.ucBtnSave.Click += new System.EventHandler(this.ucBtnSave_Click);
            // 
            // ucBtnAddMain
            // 
            this.ucBtnAddMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucBtnAddMain.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.ucBtnAddMain.ConerRadius = 5;
            this.ucBtnAddMain.FlatAppearance.BorderSize = 0;
            this.ucBtnAddMain.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucBtnAddMain.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnAddMain.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucBtnAddMain.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucBtnAddMain.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucBtnAddMain.ImageNameDefalut = "";
            this.ucBtnAddMain.ImageNameMouseMove = "";
            this.ucBtnAddMain.IsRadius = true;
            this.ucBtnAddMain.IsShowRect = true;
            this.ucBtnAddMain.Location = new System.Drawing.Point(11, 294);
            this.ucBtnAddMain.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnAddMain.Name = "ucBtnAddMain";
            this.ucBtnAddMain.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnAddMain.RectWidth = 1;
            this.ucBtnAddMain.Size = new System.Drawing.Size(110, 32);
            this.ucBtnAddMain.TabIndex = 13;
            this.ucBtnAddMain.Text = "新增根列";
            this.ucBtnAddMain.UseVisualStyleBackColor = false;
            this.ucBtnAddMain.Click += new System.EventHandler(this.ucBtnAddMain_Click);
            // 
            // label8
            // 
            this.label8.BackColor = System.Drawing.Color.Gainsboro;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(8, 261);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(231, 24);
            this.label8.TabIndex = 12;
            this.label8.Text = "  操作";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 239);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "是否是数据节点：";
            // 
            // ucRNo
            // 
            this.ucRNo.AutoSize = true;
            this.ucRNo.BackColor = System.Drawing.Color.Transparent;
            this.ucRNo.Enabled = false;
            this.ucRNo.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucRNo.Location = new System.Drawing.Point(168, 234);
            this.ucRNo.Name = "ucRNo";
            this.ucRNo.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucRNo.Size = new System.Drawing.Size(41, 24);
            this.ucRNo.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.ucRNo.TabIndex = 10;
            this.ucRNo.TabStop = true;
            this.ucRNo.Text = "否";
            this.ucRNo.UseVisualStyleBackColor = false;
            // 
            // ucRYes
            // 
            this.ucRYes.AutoSize = true;
            this.ucRYes.BackColor = System.Drawing.Color.Transparent;
            this.ucRYes.Enabled = false;
            this.ucRYes.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucRYes.Location = new System.Drawing.Point(119, 234);
            this.ucRYes.Name = "ucRYes";
            this.ucRYes.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucRYes.Size = new System.Drawing.Size(41, 24);
            this.ucRYes.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.ucRYes.TabIndex = 9;
            this.ucRYes.TabStop = true;
            this.ucRYes.Text = "是";
            this.ucRYes.UseVisualStyleBackColor = false;
            // 
            // ucTxtWidth
            // 
            this.ucTxtWidth.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTxtWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTxtWidth.BorderWidth = 1;
            this.ucTxtWidth.EmptyTextTip = null;
            this.ucTxtWidth.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucTxtWidth.Location = new System.Drawing.Point(64, 196);
            this.ucTxtWidth.Name = "ucTxtWidth";
            this.ucTxtWidth.Size = new System.Drawing.Size(175, 25);
            this.ucTxtWidth.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(11, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "列宽度：";
            // 
            // ucTxtColIndex
            // 
            this.ucTxtColIndex.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTxtColIndex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTxtColIndex.BorderWidth = 1;
            this.ucTxtColIndex.EmptyTextTip = null;
            this.ucTxtColIndex.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucTxtColIndex.Location = new System.Drawing.Point(64, 163);
            this.ucTxtColIndex.Name = "ucTxtColIndex";
            this.ucTxtColIndex.Size = new System.Drawing.Size(175, 25);
            this.ucTxtColIndex.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 5;
            this.label5.Text = "列索引：";
            // 
            // ucTxtName
            // 
            this.ucTxtName.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTxtName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTxtName.BorderWidth = 1;
            this.ucTxtName.EmptyTextTip = null;
            this.ucTxtName.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucTxtName.Location = new System.Drawing.Point(64, 129);
            this.ucTxtName.Name = "ucTxtName";
            this.ucTxtName.Size = new System.Drawing.Size(175, 25);
            this.ucTxtName.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Gainsboro;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(8, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(231, 25);
            this.label2.TabIndex = 3;
            this.label2.Text = "  列属性配置";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 135);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "列名称：";
            // 
            // ucCoboCustom
            // 
            this.ucCoboCustom.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucCoboCustom.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.ucCoboCustom.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.ucCoboCustom.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ucCoboCustom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ucCoboCustom.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucCoboCustom.FormattingEnabled = true;
            this.ucCoboCustom.Location = new System.Drawing.Point(8, 34);
            this.ucCoboCustom.Name = "ucCoboCustom";
            this.ucCoboCustom.Size = new System.Drawing.Size(231, 26);
            this.ucCoboCustom.TabIndex = 1;
            this.ucCoboCustom.SelectedIndexChanged += new System.EventHandler(this.ucCoboCustom_SelectedIndexChanged);
            // 
            // ucTxtFa
            // 
            this.ucTxtFa.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucTxtFa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucTxtFa.BorderWidth = 1;
            this.ucTxtFa.EmptyTextTip = null;
            this.ucTxtFa.Enabled = false;
            this.ucTxtFa.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucTxtFa.Location = new System.Drawing.Point(64, 95);
            this.ucTxtFa.Name = "ucTxtFa";
            this.ucTxtFa.Size = new System.Drawing.Size(175, 25);
            this.ucTxtFa.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Gainsboro;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(231, 25);
            this.label1.TabIndex = 2;
            this.label1.Text = "  选择护理表单";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 1;
            this.label3.Text = "父节点：";
            // 
            // ucShadowPanelEx2
            // 
            this.ucShadowPanelEx2.BorderColor = System.Drawing.Color.Empty;
            this.ucShadowPanelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShadowPanelEx2.Location = new System.Drawing.Point(0, 0);
            this.ucShadowPanelEx2.Name = "ucShadowPanelEx2";
            this.ucShadowPanelEx2.Padding = new System.Windows.Forms.Padding(6);
            this.ucShadowPanelEx2.PanelColor = System.Drawing.Color.Empty;
            this.ucShadowPanelEx2.Size = new System.Drawing.Size(247, 411);
            this.ucShadowPanelEx2.TabIndex = 0;
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.BackColor = System.Drawing.Color.White;
            this.ucPanelEx2.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.ucPanelEx2.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx2.Controls.Add(this.ucTreeViewEx1);
            this.ucPanelEx2.Controls.Add(this.ucShadowPanelEx1);
            this.ucPanelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPanelEx2.Location = new System.Drawing.Point(248, 33);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new System.Drawing.Size(296, 411);
            this.ucPanelEx2.TabIndex = 1;
            // 
            // ucTreeViewEx1
            // 
            this.ucTreeViewEx1.BackColor = System.Drawing.Color.White;
            this.ucTreeViewEx1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ucTreeViewEx1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this.ucTreeViewEx1.Font = new System.Drawing.Font("微软雅黑", 9.7F);
            this.ucTreeViewEx1.FullRowSelect = true;
            this.ucTreeViewEx1.HideSelection = false;
            this.ucTreeViewEx1.HotTracking = true;
            this.ucTreeViewEx1.ImageIndex = 0;
            this.ucTreeViewEx1.Location = new System.Drawing.Point(10, 10);
            this.ucTreeViewEx1.Name = "ucTreeViewEx1";
            this.ucTreeViewEx1.SelectedImageIndex = 0;
            this.ucTreeViewEx1.Size = new System.Drawing.Size(121, 82);
            this.ucTreeViewEx1.TabIndex = 1;
            this.ucTreeViewEx1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucTreeViewEx1_AfterSelect);
            // 
            // ucShadowPanelEx1
            // 
            this.ucShadowPanelEx1.BorderColor = System.Drawing.Color.Empty;
            this.ucShadowPanelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucShadowPanelEx1.Location = new System.Drawing.Point(0, 0);
            this.ucShadowPanelEx1.Name = "ucShadowPanelEx1";
            this.ucShadowPanelEx1.Padding = new System.Windows.Forms.Padding(6);
            this.ucShadowPanelEx1.PanelColor = System.Drawing.Color.Empty;
            this.ucShadowPanelEx1.Size = new System.Drawing.Size(296, 411);
            this.ucShadowPanelEx1.TabIndex = 0;
            this.ucShadowPanelEx1.Resize += new System.EventHandler(this.ucShadowPanelEx1_Resize);
            // 
            // ucBtnDel
            // 
            this.ucBtnDel.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucBtnDel.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.ucBtnDel.ConerRadius = 5;
            this.ucBtnDel.FlatAppearance.BorderSize = 0;
            this.ucBtnDel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucBtnDel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucBtnDel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucBtnDel.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucBtnDel.ImageNameDefalut = "";
            this.ucBtnDel.ImageNameMouseMove = "";
            this.ucBtnDel.IsRadius = true;
            this.ucBtnDel.IsShowRect = true;
            this.ucBtnDel.Location = new System.Drawing.Point(11, 370);
            this.ucBtnDel.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnDel.Name = "ucBtnDel";
            this.ucBtnDel.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnDel.RectWidth = 1;
            this.ucBtnDel.Size = new System.Drawing.Size(225, 32);
            this.ucBtnDel.TabIndex = 15;
            this.ucBtnDel.Text = "作废";
            this.ucBtnDel.UseVisualStyleBackColor = false;
            this.ucBtnDel.Click += new System.EventHandler(this.ucBtnDel_Click);
            // 
            // ucBtnAddLeaf
            // 
            this.ucBtnAddLeaf.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ucBtnAddLeaf.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.ucBtnAddLeaf.ConerRadius = 5;
            this.ucBtnAddLeaf.FlatAppearance.BorderSize = 0;
            this.ucBtnAddLeaf.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.ucBtnAddLeaf.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnAddLeaf.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ucBtnAddLeaf.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.ucBtnAddLeaf.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.ucBtnAddLeaf.ImageNameDefalut = "";
            this.ucBtnAddLeaf.ImageNameMouseMove = "";
            this.ucBtnAddLeaf.IsRadius = true;
            this.ucBtnAddLeaf.IsShowRect = true;
            this.ucBtnAddLeaf.Location = new System.Drawing.Point(125, 294);
            this.ucBtnAddLeaf.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnAddLeaf.Name = "ucBtnAddLeaf";
            this.ucBtnAddLeaf.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.ucBtnAddLeaf.RectWidth = 1;
            this.ucBtnAddLeaf.Size = new System.Drawing.Size(110, 32);
            this.ucBtnAddLeaf.TabIndex = 16;
            this.ucBtnAddLeaf.Text = "新增子列";
            this.ucBtnAddLeaf.UseVisualStyleBackColor = false;
            this.ucBtnAddLeaf.Click += new System.EventHandler(this.ucBtnAddLeaf_Click);
            // 
            // frmCustomColnumSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(545, 445);
            this.Controls.Add(this.ucPanelEx2);
            this.Controls.Add(this.ucPanelEx1);
            this.MaximumSize = new System.Drawing.Size(1366, 728);
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmCustomColnumSet";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "护理表单表结构设置";
            this.Load += new System.EventHandler(this.frmCustomColnumSet_Load);
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ucPanelEx2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private jalmeDor.Base.Control.UCPanelEx ucPanelEx1;
        private jalmeDor.Base.Control.UCShadowPanelEx ucShadowPanelEx2;
        private jalmeDor.Base.Control.UCPanelEx ucPanelEx2;
        private jalmeDor.Base.Control.UCTreeViewEx ucTreeViewEx1;
        private jalmeDor.Base.Control.UCShadowPanelEx ucShadowPanelEx1;
        private jalmeDor.Base.Control.UCButtonEx ucBtnSave;
        private jalmeDor.Base.Control.UCButtonEx ucBtnAddMain;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private jalmeDor.Base.Control.UCRadioButtonEx ucRNo;
        private jalmeDor.Base.Control.UCRadioButtonEx ucRYes;
        private jalmeDor.Base.Control.UCTextBoxEx ucTxtWidth;
        private System.Windows.Forms.Label label6;
        private jalmeDor.Base.Control.UCTextBoxEx ucTxtColIndex;
        private System.Windows.Forms.Label label5;
        private jalmeDor.Base.Control.UCTextBoxEx ucTxtName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private jalmeDor.Base.Control.UCComboBoxEx ucCoboCustom;
        private jalmeDor.Base.Control.UCTextBoxEx ucTxtFa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private jalmeDor.Base.Control.UCButtonEx ucBtnDel;
        private jalmeDor.Base.Control.UCButtonEx ucBtnAddLeaf;
    }
}
