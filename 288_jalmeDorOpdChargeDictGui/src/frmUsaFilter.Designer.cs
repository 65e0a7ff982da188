namespace jalmeDor.Opd.Charge.Dict.Gui
{
    partial class frmUsaFilter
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

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.m_txtItem = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.txtFilter = new jalmeDor.Base.Control.UCTextBoxEx();
            this.radItem = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.radUsage = new jalmeDor.Base.Control.UCRadioButtonEx();
            this.buttonXP1 = new jalmeDor.Base.Control.UCButtonEx();
            this.m_btnRef = new jalmeDor.Base.Control.UCButtonEx();
            this.panel1 = new jalmeDor.Base.Control.UCPanelEx();
            this.comboBox1 = new jalmeDor.Base.Control.UCComboBoxEx();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cboType = new jalmeDor.Base.Control.UCComboBoxEx();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_txtItem
            // 
            this.m_txtItem.blEmptyDefaultString = true;
            this.m_txtItem.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.m_txtItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_txtItem.BorderWidth = 1;
            this.m_txtItem.DisplayMember = "";
            this.m_txtItem.EmptyTextTip = null;
            this.m_txtItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_txtItem.IsEnterShow = true;
            this.m_txtItem.Location = new System.Drawing.Point(165, 16);
            this.m_txtItem.m_objTag = listViewItem1;
            this.m_txtItem.Name = "m_txtItem";
            this.m_txtItem.SelectedValue = "";
            this.m_txtItem.Size = new System.Drawing.Size(287, 25);
            this.m_txtItem.TabIndex = 58;
            this.m_txtItem.Tag = listViewItem1;
            // 
            // txtFilter
            // 
            this.txtFilter.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.txtFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFilter.BorderWidth = 1;
            this.txtFilter.EmptyTextTip = null;
            this.txtFilter.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtFilter.Location = new System.Drawing.Point(249, 58);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.Size = new System.Drawing.Size(203, 25);
            this.txtFilter.TabIndex = 57;
            // 
            // radItem
            // 
            this.radItem.AutoSize = true;
            this.radItem.BackColor = System.Drawing.Color.Transparent;
            this.radItem.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radItem.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radItem.Location = new System.Drawing.Point(5, 16);
            this.radItem.Name = "radItem";
            this.radItem.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.radItem.Size = new System.Drawing.Size(153, 24);
            this.radItem.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.radItem.TabIndex = 54;
            this.radItem.Text = "按用法所包含的项目";
            this.radItem.UseVisualStyleBackColor = true;
            this.radItem.CheckedChanged += new System.EventHandler(this.radItem_CheckedChanged);
            // 
            // radUsage
            // 
            this.radUsage.AutoSize = true;
            this.radUsage.BackColor = System.Drawing.Color.Transparent;
            this.radUsage.Checked = true;
            this.radUsage.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.radUsage.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radUsage.Location = new System.Drawing.Point(5, 58);
            this.radUsage.Name = "radUsage";
            this.radUsage.Periphercolor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.radUsage.Size = new System.Drawing.Size(97, 24);
            this.radUsage.Stipplecolor = System.Drawing.Color.FromArgb(255, 137, 33);
            this.radUsage.TabIndex = 55;
            this.radUsage.TabStop = true;
            this.radUsage.Text = "按用法内容";
            this.radUsage.UseVisualStyleBackColor = true;
            this.radUsage.CheckedChanged += new System.EventHandler(this.radUsage_CheckedChanged);
            // 
            // buttonXP1
            // 
            this.buttonXP1.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.buttonXP1.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Default;
            this.buttonXP1.ConerRadius = 5;
            this.buttonXP1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.buttonXP1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.buttonXP1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonXP1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.buttonXP1.ForeColor = System.Drawing.Color.FromArgb(73, 90, 118);
            this.buttonXP1.ImageNameDefalut = "";
            this.buttonXP1.ImageNameMouseMove = "";
            this.buttonXP1.IsRadius = true;
            this.buttonXP1.IsShowRect = true;
            this.buttonXP1.Location = new System.Drawing.Point(378, 6);
            this.buttonXP1.MouthMoveColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.buttonXP1.Name = "buttonXP1";
            this.buttonXP1.RectColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.buttonXP1.RectWidth = 1;
            this.buttonXP1.Size = new System.Drawing.Size(75, 32);
            this.buttonXP1.TabIndex = 126;
            this.buttonXP1.Text = "关闭";
            this.buttonXP1.UseVisualStyleBackColor = true;
            this.buttonXP1.Click += new System.EventHandler(this.buttonXP1_Click);
            // 
            // m_btnRef
            // 
            this.m_btnRef.BackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_btnRef.ButtonStyle = jalmeDor.Base.Control.UCButtonEx.ButtonStyleMenu.Blue;
            this.m_btnRef.ConerRadius = 5;
            this.m_btnRef.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            this.m_btnRef.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.m_btnRef.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_btnRef.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.m_btnRef.ForeColor = System.Drawing.Color.White;
            this.m_btnRef.ImageNameDefalut = "";
            this.m_btnRef.ImageNameMouseMove = "";
            this.m_btnRef.IsRadius = true;
            this.m_btnRef.IsShowRect = true;
            this.m_btnRef.Location = new System.Drawing.Point(285, 6);
            this.m_btnRef.MouthMoveColor = System.Drawing.Color.FromArgb(30, 129, 219);
            this.m_btnRef.Name = "m_btnRef";
            this.m_btnRef.RectColor = System.Drawing.Color.FromArgb(0, 124, 177);
            this.m_btnRef.RectWidth = 1;
            this.m_btnRef.Size = new System.Drawing.Size(75, 32);
            this.m_btnRef.TabIndex = 125;
            this.m_btnRef.Text = "过滤";
            this.m_btnRef.UseVisualStyleBackColor = false;
            this.m_btnRef.Click += new System.EventHandler(this.m_btnRef_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            this.panel1.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.panel1.BorderSide = System.Windows.Forms.ToolStripStatusLabelBorderSides.Top;
            this.panel1.Controls.Add(this.m_btnRef);
            this.panel1.Controls.Add(this.buttonXP1);
            this.panel1.Controls.Add(this.cboType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(1, 141);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(469, 48);
            this.panel1.TabIndex = 127;
            // 
            // comboBox1
            // 
            this.comboBox1.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.comboBox1.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.comboBox1.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.comboBox1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("微软雅黑", 9.5F);
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "任意方式",
            "用法编码",
            "用法名称",
            "拼音码",
            "五笔码"});
            this.comboBox1.Location = new System.Drawing.Point(165, 58);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(85, 25);
            this.comboBox1.TabIndex = 127;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.comboBox1);
            this.panel2.Controls.Add(this.txtFilter);
            this.panel2.Controls.Add(this.m_txtItem);
            this.panel2.Controls.Add(this.radUsage);
            this.panel2.Controls.Add(this.radItem);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(1, 33);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(469, 108);
            this.panel2.TabIndex = 128;
            // 
            // cboType
            // 
            this.cboType.ComBorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            this.cboType.ComBoxItemBackColor = System.Drawing.Color.FromArgb(234, 240, 248);
            this.cboType.ComBoxItemBorderColor = System.Drawing.Color.FromArgb(196, 220, 249);
            this.cboType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cboType.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "任意方式",
            "用法编码",
            "用法名称",
            "拼音码",
            "五笔码"});
            this.cboType.Location = new System.Drawing.Point(5, 10);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(85, 26);
            this.cboType.TabIndex = 56;
            this.cboType.Visible = false;
            // 
            // frmUsaFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(471, 190);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1366, 728);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(32, 50);
            this.Name = "frmUsaFilter";
            this.Padding = new System.Windows.Forms.Padding(0, 32, 0, 0);
            this.Text = "用法过滤设置";
            this.Load += new System.EventHandler(this.frmUsaFilter_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private jalmeDor.Base.Control.UCTextBoxEx txtFilter;
        private jalmeDor.Base.Control.UCRadioButtonEx radItem;
        private jalmeDor.Base.Control.UCRadioButtonEx radUsage;
        internal jalmeDor.Base.Control.UCButtonEx buttonXP1;
        internal jalmeDor.Base.Control.UCButtonEx m_btnRef;
        internal jalmeDor.Base.Control.ctlTextBoxItemSelected m_txtItem;
        private jalmeDor.Base.Control.UCPanelEx panel1;
        private System.Windows.Forms.Panel panel2;
        private jalmeDor.Base.Control.UCComboBoxEx cboType;
        private jalmeDor.Base.Control.UCComboBoxEx comboBox1;
    }
}
