using jalmeDor.Base.Control;
namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    partial class frmRptOPDoctorLog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            txtDept = new ctlTextBoxItemSelected();
            label3 = new System.Windows.Forms.Label();
            dtRq = new System.Windows.Forms.DataGridView();
            serno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            colrq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            label1 = new System.Windows.Forms.Label();
            dteRq = new System.Windows.Forms.DateTimePicker();
            btnSave = new System.Windows.Forms.Button();
            pnlQueryBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dtRq).BeginInit();
            SuspendLayout();
            // 
            // pnlQueryBox
            // 
            pnlQueryBox.Controls.Add(btnSave);
            pnlQueryBox.Controls.Add(dteRq);
            pnlQueryBox.Controls.Add(label1);
            pnlQueryBox.Controls.Add(dtRq);
            pnlQueryBox.Controls.Add(label3);
            pnlQueryBox.Controls.Add(txtDept);
            pnlQueryBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            pnlQueryBox.Size = new System.Drawing.Size(263, 534);
            pnlQueryBox.Controls.SetChildIndex(btnQuery, 0);
            pnlQueryBox.Controls.SetChildIndex(txtDept, 0);
            pnlQueryBox.Controls.SetChildIndex(label3, 0);
            pnlQueryBox.Controls.SetChildIndex(dtRq, 0);
            pnlQueryBox.Controls.SetChildIndex(label1, 0);
            pnlQueryBox.Controls.SetChildIndex(dteRq, 0);
            pnlQueryBox.Controls.SetChildIndex(btnSave, 0);
            // 
            // btnQuery
            // 
            btnQuery.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            btnQuery.FlatAppearance.BorderSize = 0;
            btnQuery.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(30, 129, 219);
            btnQuery.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(58, 151, 238);
            btnQuery.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            btnQuery.Location = new System.Drawing.Point(144, 450);
            btnQuery.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnQuery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            btnQuery.Click += btnStat_Click;
            // 
            // txtDept
            // 
            txtDept.blEmptyDefaultString = true;
            txtDept.BorderColor = System.Drawing.Color.FromArgb(205, 205, 205);
            txtDept.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txtDept.BorderWidth = 1;
            txtDept.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            txtDept.DisplayMember = "";
            txtDept.EmptyTextTip = null;
            txtDept.Font = new System.Drawing.Font("微软雅黑", 10F);
            txtDept.IsEnterShow = true;
            txtDept.IsNullReturn = false;
            txtDept.Location = new System.Drawing.Point(7, 289);
            txtDept.m_objTag = listViewItem1;
            txtDept.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            txtDept.Name = "txtDept";
            txtDept.SelectedValue = "";
            txtDept.Size = new System.Drawing.Size(249, 25);
            txtDept.TabIndex = 350;
            txtDept.Tag = listViewItem1;
            txtDept.ItemSelectedChanged += txtDept_ItemSelectedChanged;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(9, 256);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(93, 20);
            label3.TabIndex = 351;
            label3.Text = "请选择科室：";
            // 
            // dtRq
            // 
            dtRq.AllowUserToAddRows = false;
            dtRq.AllowUserToDeleteRows = false;
            dtRq.AllowUserToResizeRows = false;
            dtRq.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dtRq.BackgroundColor = System.Drawing.Color.White;
            dtRq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dtRq.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dtRq.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            dtRq.ColumnHeadersHeight = 22;
            dtRq.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { serno, colrq });
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Navy;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dtRq.DefaultCellStyle = dataGridViewCellStyle2;
            dtRq.GridColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dtRq.Location = new System.Drawing.Point(14, 21);
            dtRq.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dtRq.MultiSelect = false;
            dtRq.Name = "dtRq";
            dtRq.RowHeadersVisible = false;
            dtRq.RowTemplate.Height = 23;
            dtRq.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dtRq.ShowCellErrors = false;
            dtRq.ShowRowErrors = false;
            dtRq.Size = new System.Drawing.Size(242, 214);
            dtRq.TabIndex = 352;
            dtRq.CellClick += dtRq_CellClick;
            // 
            // serno
            // 
            serno.DataPropertyName = "serno";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 10F);
            serno.DefaultCellStyle = dataGridViewCellStyle3;
            serno.HeaderText = "NO";
            serno.Name = "serno";
            serno.ReadOnly = true;
            serno.Width = 40;
            // 
            // colrq
            // 
            colrq.DataPropertyName = "colrq";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 10F);
            colrq.DefaultCellStyle = dataGridViewCellStyle4;
            colrq.HeaderText = "日报时间";
            colrq.Name = "colrq";
            colrq.ReadOnly = true;
            colrq.Width = 150;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            label1.Location = new System.Drawing.Point(10, 347);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(77, 14);
            label1.TabIndex = 353;
            label1.Text = "统计日期：";
            // 
            // dteRq
            // 
            dteRq.CustomFormat = "yyyy年MM月dd日";
            dteRq.Font = new System.Drawing.Font("宋体", 11F);
            dteRq.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dteRq.Location = new System.Drawing.Point(7, 371);
            dteRq.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            dteRq.Name = "dteRq";
            dteRq.Size = new System.Drawing.Size(249, 24);
            dteRq.TabIndex = 354;
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(14, 450);
            btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(98, 34);
            btnSave.TabIndex = 355;
            btnSave.Text = "保 存";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += btnSave_Click;
            // 
            // frmRptOPDoctorLog
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1157, 1037);
            ConditionPanelSize = new System.Drawing.Size(274, 1023);
            FooterPanelSize = new System.Drawing.Size(871, 0);
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "frmRptOPDoctorLog";
            Padding = new System.Windows.Forms.Padding(6, 7, 6, 7);
            Text = "门诊工作日报";
            Load += frmRptOPDoctorLog_Load;
            pnlQueryBox.ResumeLayout(false);
            pnlQueryBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)dtRq).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button btnSave;
        internal System.Windows.Forms.DateTimePicker dteRq;
        private System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DataGridView dtRq;
        private System.Windows.Forms.Label label3;
        internal ctlTextBoxItemSelected txtDept;
        private System.Windows.Forms.DataGridViewTextBoxColumn serno;
        private System.Windows.Forms.DataGridViewTextBoxColumn colrq;
        private System.Collections.Generic.List<string> NorIDArr = null;
        private System.Collections.Generic.List<string> ExpDIDArr = null;
        private System.Collections.Generic.List<string> ExpPIDArr = null;
        private System.Collections.Generic.List<string> PEIDArr = null;
        private System.Collections.Generic.List<string> EmerIDArr = null;
        private System.Collections.Generic.List<string> OPSIDArr = null;
    }
}
