using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ana.Control;
using jalmeDor.Base.Global.Info;
namespace jalmeDor.Ana.Requisition.Gui
{
    partial class frmHighCapital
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

        #region Windows Form Designer generated code

        /// <summary>
        /// 设计器方法 - 不要修改
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHighCapital));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdoCheck = new System.Windows.Forms.CheckBox();
            this.txtCapCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lsvDept = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtHighcap = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnQuery = new System.Windows.Forms.Button();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.m_ctlDept = new jalmeDor.Ana.Control.SearchableDataGrid();
            this.label1 = new System.Windows.Forms.Label();
            this.dgvDataHigh = new System.Windows.Forms.DataGridView();
            this.coldept = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCapitalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtCapName = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataHigh)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.rdoCheck);
            this.groupBox1.Controls.Add(this.txtCapCode);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.lsvDept);
            this.groupBox1.Controls.Add(this.txtHighcap);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnDel);
            this.groupBox1.Controls.Add(this.btnSave);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Location = new System.Drawing.Point(399, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 596);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // rdoCheck
            // 
            this.rdoCheck.Location = new System.Drawing.Point(373, 24);
            this.rdoCheck.Name = "rdoCheck";
            this.rdoCheck.Size = new System.Drawing.Size(54, 18);
            this.rdoCheck.TabIndex = 10000023;
            this.rdoCheck.Text = "全选";
            this.rdoCheck.UseVisualStyleBackColor = true;
            this.rdoCheck.CheckedChanged += new System.EventHandler(this.rdoCheck_CheckedChanged);
            // 
            // txtCapCode
            // 
            this.txtCapCode.Location = new System.Drawing.Point(98, 259);
            this.txtCapCode.Name = "txtCapCode";
            this.txtCapCode.Size = new System.Drawing.Size(178, 23);
            this.txtCapCode.TabIndex = 10000021;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(46, 263);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 14);
            this.label2.TabIndex = 10000020;
            this.label2.Text = "型号：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(297, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 14);
            this.label5.TabIndex = 10000019;
            this.label5.Text = "科室列表:";
            // 
            // lsvDept
            // 
            this.lsvDept.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lsvDept.CheckBoxes = true;
            this.lsvDept.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lsvDept.FullRowSelect = true;
            this.lsvDept.Location = new System.Drawing.Point(300, 48);
            this.lsvDept.Name = "lsvDept";
            this.lsvDept.Size = new System.Drawing.Size(305, 543);
            this.lsvDept.TabIndex = 10000018;
            this.lsvDept.UseCompatibleStateImageBehavior = false;
            this.lsvDept.View = System.Windows.Forms.View.Details;
            this.lsvDept.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lsvDept_ItemChecked);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "科室名称";
            this.columnHeader1.Width = 162;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "科室ID";
            this.columnHeader2.Width = 112;
            // 
            // txtHighcap
            // 
            this.txtHighcap.Location = new System.Drawing.Point(95, 207);
            this.txtHighcap.Name = "txtHighcap";
            this.txtHighcap.Size = new System.Drawing.Size(181, 23);
            this.txtHighcap.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 211);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 14);
            this.label3.TabIndex = 7;
            this.label3.Text = "备高资耗材：";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(201, 156);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 27);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "退出";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDel
            // 
            this.btnDel.Location = new System.Drawing.Point(98, 156);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(75, 27);
            this.btnDel.TabIndex = 4;
            this.btnDel.Text = "删除";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(201, 98);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 27);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(98, 98);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 27);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "新增";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(320, 33);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(61, 55);
            this.btnQuery.TabIndex = 10000017;
            this.btnQuery.Text = "查找";
            this.btnQuery.UseVisualStyleBackColor = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // txtQuery
            // 
            this.txtQuery.Location = new System.Drawing.Point(107, 33);
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.Size = new System.Drawing.Size(196, 23);
            this.txtQuery.TabIndex = 10000016;
            this.txtQuery.TextChanged += new System.EventHandler(this.txtQuery_TextChanged);
            this.txtQuery.Enter += new System.EventHandler(this.txtQuery_Enter);
            this.txtQuery.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtQuery_KeyDown);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(60, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 14);
            this.label4.TabIndex = 10000015;
            this.label4.Text = "科室:";
            // 
            // m_ctlDept
            // 
            this.m_ctlDept.AutoMatch = true;
            this.m_ctlDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ctlDept.ColumnAutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.None;
            this.m_ctlDept.DataSource = null;
            this.m_ctlDept.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_ctlDept.HideColumnIndex = ((System.Collections.Generic.List<int>)(resources.GetObject("m_ctlDept.HideColumnIndex")));
            this.m_ctlDept.Location = new System.Drawing.Point(63, 101);
            this.m_ctlDept.Name = "m_ctlDept";
            this.m_ctlDept.Size = new System.Drawing.Size(223, 224);
            this.m_ctlDept.TabIndex = 10000013;
            this.m_ctlDept.Visible = false;
            this.m_ctlDept.DoubleClick += new System.EventHandler(this.m_ctlDept_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.label1.Location = new System.Drawing.Point(13, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(147, 14);
            this.label1.TabIndex = 1;
            this.label1.Text = "备高次耗材设置的项目";
            // 
            // dgvDataHigh
            // 
            this.dgvDataHigh.AllowUserToAddRows = false;
            this.dgvDataHigh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvDataHigh.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDataHigh.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvDataHigh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvDataHigh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDataHigh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.coldept,
            this.colCapitalName});
            this.dgvDataHigh.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dgvDataHigh.Location = new System.Drawing.Point(19, 94);
            this.dgvDataHigh.MultiSelect = false;
            this.dgvDataHigh.Name = "dgvDataHigh";
            this.dgvDataHigh.ReadOnly = true;
            this.dgvDataHigh.RowHeadersVisible = false;
            this.dgvDataHigh.RowTemplate.Height = 23;
            this.dgvDataHigh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDataHigh.Size = new System.Drawing.Size(362, 498);
            this.dgvDataHigh.TabIndex = 0;
            this.dgvDataHigh.SelectionChanged += new System.EventHandler(this.dgvDataHigh_SelectionChanged);
            // 
            // coldept
            // 
            this.coldept.HeaderText = "科室名称";
            this.coldept.Name = "coldept";
            this.coldept.ReadOnly = true;
            // 
            // colCapitalName
            // 
            this.colCapitalName.HeaderText = "备高资耗材";
            this.colCapitalName.Name = "colCapitalName";
            this.colCapitalName.ReadOnly = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.m_ctlDept);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtCapName);
            this.panel1.Controls.Add(this.dgvDataHigh);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.txtQuery);
            this.panel1.Controls.Add(this.btnQuery);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(393, 598);
            this.panel1.TabIndex = 10000022;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(84, 14);
            this.label6.TabIndex = 10000018;
            this.label6.Text = "备高资耗材:";
            // 
            // txtCapName
            // 
            this.txtCapName.Location = new System.Drawing.Point(107, 62);
            this.txtCapName.Name = "txtCapName";
            this.txtCapName.Size = new System.Drawing.Size(196, 23);
            this.txtCapName.TabIndex = 10000019;
            // 
            // frmHighCapital
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 598);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "frmHighCapital";
            this.Text = "科室备高资耗材设置";
            this.Load += new System.EventHandler(this.frmHighCapital_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDataHigh)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        internal System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DataGridView dgvDataHigh;
        private System.Windows.Forms.DataGridViewTextBoxColumn coldept;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCapitalName;
        internal System.Windows.Forms.Button btnClose;
        internal System.Windows.Forms.Button btnDel;
        internal System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtHighcap;
        private System.Windows.Forms.Label label3;

        private jalmeDor.Ana.Control.SearchableDataGrid m_ctlDept;
        internal System.Windows.Forms.Button btnQuery;
        private System.Windows.Forms.TextBox txtQuery;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        internal System.Windows.Forms.ListView lsvDept;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.TextBox txtCapCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtCapName;
        private System.Windows.Forms.CheckBox rdoCheck;


    }
}
