namespace jalmeDor.Base.Dict.Gui
{
    partial class frmApplyTypeConfig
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tlpMain = new System.Windows.Forms.TableLayoutPanel();
            this.m_dgvRelation = new System.Windows.Forms.DataGridView();
            this.typeid_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typetext_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderseq_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modalityname_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_dgvApply = new System.Windows.Forms.DataGridView();
            this.typeid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typetext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderseq = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.modalityname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_tlpMiddle = new System.Windows.Forms.TableLayoutPanel();
            this.m_btnIn = new System.Windows.Forms.Button();
            this.m_cboModality = new System.Windows.Forms.ComboBox();
            this.m_btnOut = new System.Windows.Forms.Button();
            this.m_tlpMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRelation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvApply)).BeginInit();
            this.m_tlpMiddle.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tlpMain
            // 
            this.m_tlpMain.ColumnCount = 3;
            this.m_tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.m_tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpMain.Controls.Add(this.m_dgvRelation, 0, 0);
            this.m_tlpMain.Controls.Add(this.m_dgvApply, 2, 0);
            this.m_tlpMain.Controls.Add(this.m_tlpMiddle, 1, 0);
            this.m_tlpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpMain.Location = new System.Drawing.Point(0, 0);
            this.m_tlpMain.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.m_tlpMain.Name = "m_tlpMain";
            this.m_tlpMain.RowCount = 1;
            this.m_tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpMain.Size = new System.Drawing.Size(689, 461);
            this.m_tlpMain.TabIndex = 0;
            // 
            // m_dgvRelation
            // 
            this.m_dgvRelation.AllowUserToAddRows = false;
            this.m_dgvRelation.AllowUserToDeleteRows = false;
            this.m_dgvRelation.AllowUserToResizeColumns = false;
            this.m_dgvRelation.AllowUserToResizeRows = false;
            this.m_dgvRelation.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvRelation.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvRelation.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typeid_r,
            this.typetext_r,
            this.orderseq_r,
            this.modalityname_r});
            this.m_dgvRelation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvRelation.Location = new System.Drawing.Point(3, 3);
            this.m_dgvRelation.MultiSelect = false;
            this.m_dgvRelation.Name = "m_dgvRelation";
            this.m_dgvRelation.ReadOnly = true;
            this.m_dgvRelation.RowHeadersVisible = false;
            this.m_dgvRelation.RowTemplate.Height = 23;
            this.m_dgvRelation.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvRelation.Size = new System.Drawing.Size(263, 455);
            this.m_dgvRelation.TabIndex = 3;
            // 
            // typeid_r
            // 
            this.typeid_r.DataPropertyName = "typeid";
            this.typeid_r.HeaderText = "申请单类别";
            this.typeid_r.Name = "typeid_r";
            this.typeid_r.ReadOnly = true;
            this.typeid_r.Visible = false;
            // 
            // typetext_r
            // 
            this.typetext_r.DataPropertyName = "typetext";
            this.typetext_r.HeaderText = "申请单元";
            this.typetext_r.Name = "typetext_r";
            this.typetext_r.ReadOnly = true;
            // 
            // orderseq_r
            // 
            this.orderseq_r.DataPropertyName = "orderseq_int";
            this.orderseq_r.HeaderText = "流水号";
            this.orderseq_r.Name = "orderseq_r";
            this.orderseq_r.ReadOnly = true;
            this.orderseq_r.Visible = false;
            // 
            // modalityname_r
            // 
            this.modalityname_r.DataPropertyName = "modalityname_chr";
            this.modalityname_r.HeaderText = "设备分类";
            this.modalityname_r.Name = "modalityname_r";
            this.modalityname_r.ReadOnly = true;
            this.modalityname_r.Visible = false;
            // 
            // m_dgvApply
            // 
            this.m_dgvApply.AllowUserToAddRows = false;
            this.m_dgvApply.AllowUserToDeleteRows = false;
            this.m_dgvApply.AllowUserToResizeColumns = false;
            this.m_dgvApply.AllowUserToResizeRows = false;
            this.m_dgvApply.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dgvApply.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvApply.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.typeid,
            this.typetext,
            this.orderseq,
            this.modalityname});
            this.m_dgvApply.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvApply.Location = new System.Drawing.Point(422, 3);
            this.m_dgvApply.MultiSelect = false;
            this.m_dgvApply.Name = "m_dgvApply";
            this.m_dgvApply.ReadOnly = true;
            this.m_dgvApply.RowHeadersVisible = false;
            this.m_dgvApply.RowTemplate.Height = 23;
            this.m_dgvApply.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvApply.Size = new System.Drawing.Size(264, 455);
            this.m_dgvApply.TabIndex = 2;
            // 
            // typeid
            // 
            this.typeid.DataPropertyName = "typeid";
            this.typeid.HeaderText = "申请单类别";
            this.typeid.Name = "typeid";
            this.typeid.ReadOnly = true;
            this.typeid.Visible = false;
            // 
            // typetext
            // 
            this.typetext.DataPropertyName = "typetext";
            this.typetext.HeaderText = "申请单元";
            this.typetext.Name = "typetext";
            this.typetext.ReadOnly = true;
            // 
            // orderseq
            // 
            this.orderseq.DataPropertyName = "orderseq_int";
            this.orderseq.HeaderText = "流水号";
            this.orderseq.Name = "orderseq";
            this.orderseq.ReadOnly = true;
            this.orderseq.Visible = false;
            // 
            // modalityname
            // 
            this.modalityname.DataPropertyName = "modalityname_chr";
            this.modalityname.HeaderText = "设备分类";
            this.modalityname.Name = "modalityname";
            this.modalityname.ReadOnly = true;
            this.modalityname.Visible = false;
            // 
            // m_tlpMiddle
            // 
            this.m_tlpMiddle.ColumnCount = 1;
            this.m_tlpMiddle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_tlpMiddle.Controls.Add(this.m_btnIn, 0, 3);
            this.m_tlpMiddle.Controls.Add(this.m_cboModality, 0, 1);
            this.m_tlpMiddle.Controls.Add(this.m_btnOut, 0, 2);
            this.m_tlpMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_tlpMiddle.Location = new System.Drawing.Point(272, 3);
            this.m_tlpMiddle.Name = "m_tlpMiddle";
            this.m_tlpMiddle.RowCount = 5;
            this.m_tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tlpMiddle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_tlpMiddle.Size = new System.Drawing.Size(144, 455);
            this.m_tlpMiddle.TabIndex = 0;
            // 
            // m_btnIn
            // 
            this.m_btnIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnIn.Location = new System.Drawing.Point(0, 242);
            this.m_btnIn.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnIn.Name = "m_btnIn";
            this.m_btnIn.Size = new System.Drawing.Size(144, 30);
            this.m_btnIn.TabIndex = 2;
            this.m_btnIn.Text = "<--";
            this.m_btnIn.UseVisualStyleBackColor = true;
            this.m_btnIn.Click += new System.EventHandler(this.m_btnIn_Click);
            // 
            // m_cboModality
            // 
            this.m_cboModality.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_cboModality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cboModality.FormattingEnabled = true;
            this.m_cboModality.Location = new System.Drawing.Point(0, 182);
            this.m_cboModality.Margin = new System.Windows.Forms.Padding(0);
            this.m_cboModality.Name = "m_cboModality";
            this.m_cboModality.Size = new System.Drawing.Size(144, 28);
            this.m_cboModality.TabIndex = 0;
            this.m_cboModality.SelectedIndexChanged += new System.EventHandler(this.m_cboModality_SelectedIndexChanged);
            // 
            // m_btnOut
            // 
            this.m_btnOut.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_btnOut.Location = new System.Drawing.Point(0, 212);
            this.m_btnOut.Margin = new System.Windows.Forms.Padding(0);
            this.m_btnOut.Name = "m_btnOut";
            this.m_btnOut.Size = new System.Drawing.Size(144, 30);
            this.m_btnOut.TabIndex = 1;
            this.m_btnOut.Text = "-->";
            this.m_btnOut.UseVisualStyleBackColor = true;
            this.m_btnOut.Click += new System.EventHandler(this.m_btnOut_Click);
            // 
            // frmApplyTypeConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 461);
            this.Controls.Add(this.m_tlpMain);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Location = new System.Drawing.Point(0, 0);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmApplyTypeConfig";
            this.Text = "申请单元配置";
            this.Load += new System.EventHandler(this.frmApplyTypeConfig_Load);
            this.m_tlpMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRelation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvApply)).EndInit();
            this.m_tlpMiddle.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel m_tlpMain;
        private System.Windows.Forms.TableLayoutPanel m_tlpMiddle;
        internal System.Windows.Forms.DataGridView m_dgvRelation;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeid_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn typetext_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderseq_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn modalityname_r;
        internal System.Windows.Forms.DataGridView m_dgvApply;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeid;
        private System.Windows.Forms.DataGridViewTextBoxColumn typetext;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderseq;
        private System.Windows.Forms.DataGridViewTextBoxColumn modalityname;
        internal System.Windows.Forms.ComboBox m_cboModality;
        internal System.Windows.Forms.Button m_btnIn;
        internal System.Windows.Forms.Button m_btnOut;
    }
}
