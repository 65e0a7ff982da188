using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Control;

namespace jalmeDor.Ins.GALRETIA.Gui
{
    partial class frmDownLoadYBCode
    {
        private IContainer components = null;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmDownLoadYBCode));
            this.panel1 = new Panel();
            this.m_gridChargeInfo = new DataGridView();
            this.panel2 = new UCPanelEx();
            this.btn_Query = new UCButtonEx();
            this.btn_Export = new UCButtonEx();
            this.label1 = new Label();
            this.dateTimePicker1 = new DateTimePicker();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.m_gridChargeInfo)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(242, 242, 242);
            this.panel1.Controls.Add(this.m_gridChargeInfo);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Font = new Font("微软雅黑", 10F);
            this.panel1.Location = new Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(800, 450);
            this.panel1.TabIndex = 0;
            // 
            // m_gridChargeInfo
            // 
            this.m_gridChargeInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_gridChargeInfo.BackgroundColor = Color.White;
            this.m_gridChargeInfo.BorderStyle = BorderStyle.Fixed3D;
            this.m_gridChargeInfo.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_gridChargeInfo.GridColor = Color.FromArgb(64, 64, 64);
            this.m_gridChargeInfo.Location = new Point(6, 56);
            this.m_gridChargeInfo.Name = "m_gridChargeInfo";
            this.m_gridChargeInfo.ReadOnly = true;
            this.m_gridChargeInfo.RowHeadersVisible = false;
            this.m_gridChargeInfo.RowTemplate.Height = 27;
            this.m_gridChargeInfo.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_gridChargeInfo.Size = new Size(789, 381);
            this.m_gridChargeInfo.TabIndex = 13;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.White;
            this.panel2.BorderColor = Color.FromArgb(205, 205, 205);
            this.panel2.BorderSide = ToolStripStatusLabelBorderSides.All;
            this.panel2.Controls.Add(this.btn_Query);
            this.panel2.Controls.Add(this.btn_Export);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.dateTimePicker1);
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(800, 51);
            this.panel2.TabIndex = 12;
            // 
            // btn_Query
            // 
            this.btn_Query.BackColor = Color.FromArgb(255, 255, 255);
            this.btn_Query.ButtonStyle = UCButtonEx.ButtonStyleMenu.ImageText;
            this.btn_Query.ConerRadius = 5;
            this.btn_Query.FlatAppearance.BorderSize = 0;
            this.btn_Query.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btn_Query.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btn_Query.FlatStyle = FlatStyle.Flat;
            this.btn_Query.Font = new Font("微软雅黑", 10F);
            this.btn_Query.ForeColor = Color.FromArgb(73, 90, 118);
            this.btn_Query.Image = ((Image)(resources.GetObject("btn_Query.Image")));
            this.btn_Query.ImageNameDefalut = "下载";
            this.btn_Query.ImageNameMouseMove = "下载";
            this.btn_Query.IsRadius = true;
            this.btn_Query.IsShowRect = false;
            this.btn_Query.Location = new Point(306, 12);
            this.btn_Query.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btn_Query.Name = "btn_Query";
            this.btn_Query.RectColor = Color.FromArgb(255, 255, 255);
            this.btn_Query.RectWidth = 1;
            this.btn_Query.Size = new Size(82, 34);
            this.btn_Query.TabIndex = 10;
            this.btn_Query.Text = "下载";
            this.btn_Query.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btn_Query.UseVisualStyleBackColor = false;
            this.btn_Query.Click += new EventHandler(this.btn_Query_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.BackColor = Color.FromArgb(255, 255, 255);
            this.btn_Export.ButtonStyle = UCButtonEx.ButtonStyleMenu.ImageText;
            this.btn_Export.ConerRadius = 5;
            this.btn_Export.FlatAppearance.BorderSize = 0;
            this.btn_Export.FlatAppearance.MouseDownBackColor = Color.FromArgb(205, 205, 205);
            this.btn_Export.FlatAppearance.MouseOverBackColor = Color.FromArgb(242, 242, 242);
            this.btn_Export.FlatStyle = FlatStyle.Flat;
            this.btn_Export.Font = new Font("微软雅黑", 10F);
            this.btn_Export.ForeColor = Color.FromArgb(73, 90, 118);
            this.btn_Export.Image = ((Image)(resources.GetObject("btn_Export.Image")));
            this.btn_Export.ImageNameDefalut = "导出";
            this.btn_Export.ImageNameMouseMove = "导出";
            this.btn_Export.IsRadius = true;
            this.btn_Export.IsShowRect = false;
            this.btn_Export.Location = new Point(396, 12);
            this.btn_Export.MouthMoveColor = Color.FromArgb(242, 242, 242);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.RectColor = Color.FromArgb(255, 255, 255);
            this.btn_Export.RectWidth = 1;
            this.btn_Export.Size = new Size(80, 34);
            this.btn_Export.TabIndex = 11;
            this.btn_Export.Text = "导出";
            this.btn_Export.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.btn_Export.UseVisualStyleBackColor = false;
            this.btn_Export.Click += new EventHandler(this.btn_Export_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(12, 16);
            this.label1.Name = "label1";
            this.label1.Size = new Size(82, 23);
            this.label1.TabIndex = 0;
            this.label1.Text = "变更时间:";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new Point(101, 13);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(177, 29);
            this.dateTimePicker1.TabIndex = 1;
            // 
            // frmDownLoadYBCode
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.panel1);
            this.Name = "frmDownLoadYBCode";
            this.Text = "三大目录下载";
            this.FormClosing += new FormClosingEventHandler(this.frmDownLoadYBCode_FormClosing);
            this.Load += new EventHandler(this.frmDownLoadYBCode_Load);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.m_gridChargeInfo)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Panel panel1;
        private Label label1;
        private UCButtonEx btn_Export;
        private UCButtonEx btn_Query;
        private UCPanelEx panel2;
        public DataGridView m_gridChargeInfo;
        internal DateTimePicker dateTimePicker1;
    }
}
