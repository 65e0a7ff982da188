using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Lis.Opr.SampleRec.Gui
{
    partial class frmSplitBarcode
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_btnSure = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.m_txtBarcode = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.m_dgAppUnit = new System.Windows.Forms.DataGridView();
            this.colAppUnitName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAppUnitID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_btnSplit = new System.Windows.Forms.Button();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_btnGenerate = new System.Windows.Forms.Button();
            this.m_plnSplit = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppUnit)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnSure
            // 
            this.m_btnSure.Location = new System.Drawing.Point(234, 8);
            this.m_btnSure.Name = "m_btnSure";
            this.m_btnSure.Size = new System.Drawing.Size(75, 23);
            this.m_btnSure.TabIndex = 0;
            this.m_btnSure.Text = "确定(F2)";
            this.m_btnSure.UseVisualStyleBackColor = true;
            this.m_btnSure.Click += new System.EventHandler(this.m_btnSure_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "条码号";
            // 
            // m_txtBarcode
            // 
            this.m_txtBarcode.Location = new System.Drawing.Point(67, 9);
            this.m_txtBarcode.Name = "m_txtBarcode";
            this.m_txtBarcode.Size = new System.Drawing.Size(152, 23);
            this.m_txtBarcode.TabIndex = 2;
            this.m_txtBarcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtBarcode_KeyDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_dgAppUnit);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(315, 518);
            this.panel1.TabIndex = 3;
            // 
            // m_dgAppUnit
            // 
            this.m_dgAppUnit.AllowDrop = true;
            this.m_dgAppUnit.AllowUserToAddRows = false;
            this.m_dgAppUnit.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.m_dgAppUnit.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgAppUnit.BackgroundColor = System.Drawing.Color.White;
            this.m_dgAppUnit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgAppUnit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAppUnitName,
            this.colAppUnitID});
            this.m_dgAppUnit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgAppUnit.Location = new System.Drawing.Point(0, 79);
            this.m_dgAppUnit.Name = "m_dgAppUnit";
            this.m_dgAppUnit.RowHeadersVisible = false;
            this.m_dgAppUnit.RowTemplate.Height = 23;
            this.m_dgAppUnit.Size = new System.Drawing.Size(315, 439);
            this.m_dgAppUnit.TabIndex = 4;
            this.m_dgAppUnit.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgAppUnit_DragDrop);
            this.m_dgAppUnit.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgAppUnit_DragEnter);
            this.m_dgAppUnit.DragOver += new System.Windows.Forms.DragEventHandler(this.m_dgAppUnit_DragOver);
            this.m_dgAppUnit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgAppUnit_MouseDown);
            // 
            // colAppUnitName
            // 
            this.colAppUnitName.DataPropertyName = "apply_unit_name_vchr";
            this.colAppUnitName.HeaderText = "申请单元名称";
            this.colAppUnitName.Name = "colAppUnitName";
            this.colAppUnitName.Width = 200;
            // 
            // colAppUnitID
            // 
            this.colAppUnitID.DataPropertyName = "apply_unit_id_chr";
            this.colAppUnitID.HeaderText = "申请单元ID";
            this.colAppUnitID.Name = "colAppUnitID";
            this.colAppUnitID.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_btnSplit);
            this.panel2.Controls.Add(this.m_btnPrint);
            this.panel2.Controls.Add(this.m_btnGenerate);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.m_btnSure);
            this.panel2.Controls.Add(this.m_txtBarcode);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(315, 79);
            this.panel2.TabIndex = 3;
            // 
            // m_btnSplit
            // 
            this.m_btnSplit.Location = new System.Drawing.Point(6, 50);
            this.m_btnSplit.Name = "m_btnSplit";
            this.m_btnSplit.Size = new System.Drawing.Size(75, 23);
            this.m_btnSplit.TabIndex = 5;
            this.m_btnSplit.Text = "拆分(F3)";
            this.m_btnSplit.UseVisualStyleBackColor = true;
            this.m_btnSplit.Click += new System.EventHandler(this.m_btnSplit_Click);
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Location = new System.Drawing.Point(234, 50);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(75, 23);
            this.m_btnPrint.TabIndex = 4;
            this.m_btnPrint.Text = "打印(F5)";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // m_btnGenerate
            // 
            this.m_btnGenerate.Location = new System.Drawing.Point(120, 50);
            this.m_btnGenerate.Name = "m_btnGenerate";
            this.m_btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.m_btnGenerate.TabIndex = 3;
            this.m_btnGenerate.Text = "生成(F4)";
            this.m_btnGenerate.UseVisualStyleBackColor = true;
            this.m_btnGenerate.Click += new System.EventHandler(this.m_btnGenerate_Click);
            // 
            // m_plnSplit
            // 
            this.m_plnSplit.AutoScroll = true;
            this.m_plnSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_plnSplit.Location = new System.Drawing.Point(315, 0);
            this.m_plnSplit.Name = "m_plnSplit";
            this.m_plnSplit.Size = new System.Drawing.Size(604, 518);
            this.m_plnSplit.TabIndex = 4;
            // 
            // frmSplitBarcode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(919, 518);
            this.Controls.Add(this.m_plnSplit);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeyPreview = true;
            this.Name = "frmSplitBarcode";
            this.Text = "拆分条码";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmSplitBarcode_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgAppUnit)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Button m_btnSure;
        private Label label1;
        private Panel panel1;
        private Panel panel2;
        private Button m_btnSplit;
        private Button m_btnGenerate;
        internal TextBox m_txtBarcode;
        internal DataGridView m_dgAppUnit;
        private DataGridViewTextBoxColumn colAppUnitName;
        private DataGridViewTextBoxColumn colAppUnitID;
        internal Panel m_plnSplit;
        internal Button m_btnPrint;
    }
}
