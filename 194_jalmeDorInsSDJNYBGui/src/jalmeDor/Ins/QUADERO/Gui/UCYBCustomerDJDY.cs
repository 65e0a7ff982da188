/*
 * Builds a fixed 673x405 control: a docked white panel holds two bordered groups, each with a
 * caption, a drop-down list of the same four entries, and a print button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Control;
using Properties = jalmeDor.Ins.SDJNYB.Gui.Properties;

namespace jalmeDor.Ins.QUADERO.Gui
{
    public class UCYBCustomerDJDY : UserControl
    {
        private Panel panel1;
        private UCPanelEx ucPanelEx1;
        /// <summary>
        /// Internal access lets other code in this assembly read or set this group's selection.
        /// </summary>
        internal UCComboBoxEx cmbDZ;
        private UCButtonEx btnPrint;
        private Label label4;
        private UCPanelEx ucPanelEx2;
        private Label label2;
        private Label label3;
        internal UCComboBoxEx ucComboBoxEx1;
        private UCButtonEx btnPrint1;
        private Label label1;
        private Label label6;
        private Label label5;
        private System.ComponentModel.IContainer components = null;

        public UCYBCustomerDJDY()
        {
            InitializeComponent(); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while properties are set and resumed at the end, so children are
        /// arranged once.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.ucPanelEx2 = new UCPanelEx();
            this.label6 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.ucComboBoxEx1 = new UCComboBoxEx();
            this.btnPrint1 = new UCButtonEx();
            this.ucPanelEx1 = new UCPanelEx();
            this.label5 = new Label();
            this.label1 = new Label();
            this.label4 = new Label();
            this.cmbDZ = new UCComboBoxEx();
            this.btnPrint = new UCButtonEx();
            this.panel1.SuspendLayout();
            this.ucPanelEx2.SuspendLayout();
            this.ucPanelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.ucPanelEx2);
            this.panel1.Controls.Add(this.ucPanelEx1);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(2, 2, 2, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(673, 405);
            this.panel1.TabIndex = 0;
            // 
            // ucPanelEx2
            // 
            this.ucPanelEx2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucPanelEx2.BackColor = Color.White;
            this.ucPanelEx2.BorderColor = Color.FromArgb(205, 205, 205);
            this.ucPanelEx2.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx2.Controls.Add(this.label6);
            this.ucPanelEx2.Controls.Add(this.label2);
            this.ucPanelEx2.Controls.Add(this.label3);
            this.ucPanelEx2.Controls.Add(this.ucComboBoxEx1);
            this.ucPanelEx2.Controls.Add(this.btnPrint1);
            this.ucPanelEx2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucPanelEx2.Location = new Point(8, 117);
            this.ucPanelEx2.Margin = new Padding(2, 2, 2, 2);
            this.ucPanelEx2.Name = "ucPanelEx2";
            this.ucPanelEx2.Size = new Size(648, 115);
            this.ucPanelEx2.TabIndex = 256;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Image = Properties.Resources.橙色方块___8X16px;
            this.label6.Location = new Point(17, 18);
            this.label6.Name = "label6";
            this.label6.Size = new Size(12, 17);
            this.label6.TabIndex = 254;
            this.label6.Text = " ";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(34, 18);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 17);
            this.label2.TabIndex = 252;
            this.label2.Text = "住院单据";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(22, 56);
            this.label3.Name = "label3";
            this.label3.Size = new Size(68, 17);
            this.label3.TabIndex = 251;
            this.label3.Text = "打印内容：";
            // 
            // ucComboBoxEx1
            // 
            this.ucComboBoxEx1.AutoCompleteCustomSource.AddRange(new string[] {
            "入院通知单",
            "出院单",
            "住院自费明细"});
            this.ucComboBoxEx1.ComBorderColor = Color.FromArgb(205, 205, 205);
            this.ucComboBoxEx1.ComBoxItemBackColor = Color.FromArgb(234, 240, 248);
            this.ucComboBoxEx1.ComBoxItemBorderColor = Color.FromArgb(196, 220, 249);
            this.ucComboBoxEx1.DrawMode = DrawMode.OwnerDrawVariable;
            this.ucComboBoxEx1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ucComboBoxEx1.Font = new Font("微软雅黑", 9F);
            this.ucComboBoxEx1.FormattingEnabled = true;
            this.ucComboBoxEx1.Items.AddRange(new object[] {
            "医院项目目录",
            "医院项目目录*职工普通门诊统筹专用",
            "医保端目录+自付比例",
            "医保端目录+自付比例*职工普通门诊统筹专用"});
            this.ucComboBoxEx1.Location = new Point(92, 50);
            this.ucComboBoxEx1.Margin = new Padding(2, 2, 2, 2);
            this.ucComboBoxEx1.Name = "ucComboBoxEx1";
            this.ucComboBoxEx1.Size = new Size(210, 24);
            this.ucComboBoxEx1.TabIndex = 250;
            // 
            // btnPrint1
            // 
            this.btnPrint1.BackColor = Color.FromArgb(58, 151, 238);
            this.btnPrint1.ButtonStyle = UCButtonEx.ButtonStyleMenu.Blue;
            this.btnPrint1.ConerRadius = 5;
            this.btnPrint1.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.btnPrint1.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.btnPrint1.FlatStyle = FlatStyle.Flat;
            this.btnPrint1.Font = new Font("微软雅黑", 10F);
            this.btnPrint1.ForeColor = Color.White;
            this.btnPrint1.ImageNameDefalut = "";
            this.btnPrint1.ImageNameMouseMove = "";
            this.btnPrint1.IsRadius = true;
            this.btnPrint1.IsShowRect = true;
            this.btnPrint1.Location = new Point(322, 47);
            this.btnPrint1.Margin = new Padding(2, 2, 2, 2);
            this.btnPrint1.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.btnPrint1.Name = "btnPrint1";
            this.btnPrint1.RectColor = Color.FromArgb(0, 124, 177);
            this.btnPrint1.RectWidth = 1;
            this.btnPrint1.Size = new Size(78, 32);
            this.btnPrint1.TabIndex = 7;
            this.btnPrint1.Text = "打印";
            this.btnPrint1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPrint1.UseVisualStyleBackColor = false;
            // 
            // ucPanelEx1
            // 
            this.ucPanelEx1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ucPanelEx1.BackColor = Color.White;
            this.ucPanelEx1.BorderColor = Color.FromArgb(205, 205, 205);
            this.ucPanelEx1.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.ucPanelEx1.Controls.Add(this.label5);
            this.ucPanelEx1.Controls.Add(this.label1);
            this.ucPanelEx1.Controls.Add(this.label4);
            this.ucPanelEx1.Controls.Add(this.cmbDZ);
            this.ucPanelEx1.Controls.Add(this.btnPrint);
            this.ucPanelEx1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ucPanelEx1.Location = new Point(8, 6);
            this.ucPanelEx1.Margin = new Padding(2, 2, 2, 2);
            this.ucPanelEx1.Name = "ucPanelEx1";
            this.ucPanelEx1.Size = new Size(648, 107);
            this.ucPanelEx1.TabIndex = 255;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Image = Properties.Resources.橙色方块___8X16px;
            this.label5.Location = new Point(17, 16);
            this.label5.Name = "label5";
            this.label5.Size = new Size(12, 17);
            this.label5.TabIndex = 253;
            this.label5.Text = " ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(34, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 17);
            this.label1.TabIndex = 252;
            this.label1.Text = "门诊单据";
            this.label1.TextAlign = ContentAlignment.TopRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(22, 54);
            this.label4.Name = "label4";
            this.label4.Size = new Size(68, 17);
            this.label4.TabIndex = 251;
            this.label4.Text = "打印内容：";
            // 
            // cmbDZ
            // 
            this.cmbDZ.AutoCompleteCustomSource.AddRange(new string[] {
            "结算单",
            "门诊结算单"});
            this.cmbDZ.ComBorderColor = Color.FromArgb(205, 205, 205);
            this.cmbDZ.ComBoxItemBackColor = Color.FromArgb(234, 240, 248);
            this.cmbDZ.ComBoxItemBorderColor = Color.FromArgb(196, 220, 249);
            this.cmbDZ.DrawMode = DrawMode.OwnerDrawVariable;
            this.cmbDZ.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbDZ.Font = new Font("微软雅黑", 9F);
            this.cmbDZ.FormattingEnabled = true;
            this.cmbDZ.Items.AddRange(new object[] {
            "医院项目目录",
            "医院项目目录*职工普通门诊统筹专用",
            "医保端目录+自付比例",
            "医保端目录+自付比例*职工普通门诊统筹专用"});
            this.cmbDZ.Location = new Point(92, 48);
            this.cmbDZ.Margin = new Padding(2, 2, 2, 2);
            this.cmbDZ.Name = "cmbDZ";
            this.cmbDZ.Size = new Size(210, 24);
            this.cmbDZ.TabIndex = 250;
            // 
            // btnPrint
            // 
            this.btnPrint.BackColor = Color.FromArgb(58, 151, 238);
            this.btnPrint.ButtonStyle = UCButtonEx.ButtonStyleMenu.Blue;
            this.btnPrint.ConerRadius = 5;
            this.btnPrint.FlatAppearance.MouseDownBackColor = Color.FromArgb(58, 151, 238);
            this.btnPrint.FlatAppearance.MouseOverBackColor = Color.FromArgb(30, 129, 219);
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Font = new Font("微软雅黑", 10F);
            this.btnPrint.ForeColor = Color.White;
            this.btnPrint.ImageNameDefalut = "";
            this.btnPrint.ImageNameMouseMove = "";
            this.btnPrint.IsRadius = true;
            this.btnPrint.IsShowRect = true;
            this.btnPrint.Location = new Point(322, 44);
            this.btnPrint.Margin = new Padding(2, 2, 2, 2);
            this.btnPrint.MouthMoveColor = Color.FromArgb(30, 129, 219);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.RectColor = Color.FromArgb(0, 124, 177);
            this.btnPrint.RectWidth = 1;
            this.btnPrint.Size = new Size(78, 32);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "打印";
            this.btnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btnPrint.UseCompatibleTextRendering = true;
            this.btnPrint.UseVisualStyleBackColor = false;
            // 
            // UCYBCustomerDJDY
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "UCYBCustomerDJDY";
            this.Size = new Size(673, 405);
            this.panel1.ResumeLayout(false);
            this.ucPanelEx2.ResumeLayout(false);
            this.ucPanelEx2.PerformLayout();
            this.ucPanelEx1.ResumeLayout(false);
            this.ucPanelEx1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
