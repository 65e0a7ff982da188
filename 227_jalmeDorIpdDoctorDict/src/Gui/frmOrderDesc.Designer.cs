namespace jalmeDor.Ipd.Doctor.Dict.Gui
{
    partial class frmOrderDesc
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
            this.m_dgvOrderDesc = new System.Windows.Forms.DataGridView();
            this.strDesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strUserCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strWbCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strPyCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strEmpID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.strCreateDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cmdExit = new System.Windows.Forms.Button();
            this.m_cmdNew = new System.Windows.Forms.Button();
            this.m_cmdModify = new System.Windows.Forms.Button();
            this.buttonXP2 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOrderDesc)).BeginInit();
            this.SuspendLayout();
            // 
            // m_dgvOrderDesc
            // 
            this.m_dgvOrderDesc.AllowUserToAddRows = false;
            this.m_dgvOrderDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dgvOrderDesc.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dgvOrderDesc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvOrderDesc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.strDesc,
            this.strUserCode,
            this.strWbCode,
            this.strPyCode,
            this.strEmpID,
            this.strCreateDate});
            this.m_dgvOrderDesc.Location = new System.Drawing.Point(14, 54);
            this.m_dgvOrderDesc.Name = "m_dgvOrderDesc";
            this.m_dgvOrderDesc.ReadOnly = true;
            this.m_dgvOrderDesc.RowTemplate.Height = 23;
            this.m_dgvOrderDesc.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvOrderDesc.Size = new System.Drawing.Size(1000, 560);
            this.m_dgvOrderDesc.TabIndex = 0;
            this.m_dgvOrderDesc.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvOrderDesc_CellDoubleClick);
            // 
            // strDesc
            // 
            this.strDesc.HeaderText = "嘱托内容";
            this.strDesc.Name = "strDesc";
            this.strDesc.ReadOnly = true;
            this.strDesc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            // 
            // strUserCode
            // 
            this.strUserCode.HeaderText = "助记码";
            this.strUserCode.Name = "strUserCode";
            this.strUserCode.ReadOnly = true;
            // 
            // strWbCode
            // 
            this.strWbCode.HeaderText = "五笔码";
            this.strWbCode.Name = "strWbCode";
            this.strWbCode.ReadOnly = true;
            // 
            // strPyCode
            // 
            this.strPyCode.HeaderText = "拼音码";
            this.strPyCode.Name = "strPyCode";
            this.strPyCode.ReadOnly = true;
            // 
            // strEmpID
            // 
            this.strEmpID.HeaderText = "最后修改人";
            this.strEmpID.Name = "strEmpID";
            this.strEmpID.ReadOnly = true;
            this.strEmpID.Width = 120;
            // 
            // strCreateDate
            // 
            this.strCreateDate.HeaderText = "修改时间";
            this.strCreateDate.Name = "strCreateDate";
            this.strCreateDate.ReadOnly = true;
            this.strCreateDate.Width = 150;
            // 
            // m_cmdExit
            // 
            this.m_cmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdExit.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdExit.Location = new System.Drawing.Point(902, 17);
            this.m_cmdExit.Name = "m_cmdExit";
            this.m_cmdExit.Size = new System.Drawing.Size(103, 32);
            this.m_cmdExit.TabIndex = 18;
            this.m_cmdExit.Text = "退  出(&E)";
            this.m_cmdExit.Click += new System.EventHandler(this.m_cmdExit_Click);
            // 
            // m_cmdNew
            // 
            this.m_cmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdNew.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdNew.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdNew.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdNew.Location = new System.Drawing.Point(570, 17);
            this.m_cmdNew.Name = "m_cmdNew";
            this.m_cmdNew.Size = new System.Drawing.Size(103, 32);
            this.m_cmdNew.TabIndex = 19;
            this.m_cmdNew.Text = "新  增(&A)";
            this.m_cmdNew.Click += new System.EventHandler(this.m_cmdNew_Click);
            // 
            // m_cmdModify
            // 
            this.m_cmdModify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_cmdModify.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.m_cmdModify.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_cmdModify.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.m_cmdModify.Location = new System.Drawing.Point(682, 17);
            this.m_cmdModify.Name = "m_cmdModify";
            this.m_cmdModify.Size = new System.Drawing.Size(103, 32);
            this.m_cmdModify.TabIndex = 20;
            this.m_cmdModify.Text = "修  改(&M)";
            this.m_cmdModify.Click += new System.EventHandler(this.m_cmdModify_Click);
            // 
            // buttonXP2
            // 
            this.buttonXP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonXP2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.buttonXP2.DialogResult = System.Windows.Forms.DialogResult.None;
            this.buttonXP2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonXP2.Location = new System.Drawing.Point(793, 17);
            this.buttonXP2.Name = "buttonXP2";
            this.buttonXP2.Size = new System.Drawing.Size(103, 32);
            this.buttonXP2.TabIndex = 21;
            this.buttonXP2.Text = "删  除(&D)";
            this.buttonXP2.Click += new System.EventHandler(this.buttonXP2_Click);
            // 
            // frmOrderDesc
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1028, 628);
            this.Controls.Add(this.buttonXP2);
            this.Controls.Add(this.m_cmdModify);
            this.Controls.Add(this.m_cmdNew);
            this.Controls.Add(this.m_cmdExit);
            this.Controls.Add(this.m_dgvOrderDesc);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "frmOrderDesc";
            this.Text = "医嘱嘱托字典维护";
            this.Load += new System.EventHandler(this.frmOrderDesc_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvOrderDesc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.DataGridView m_dgvOrderDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn strDesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn strUserCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn strWbCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn strPyCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn strEmpID;
        private System.Windows.Forms.DataGridViewTextBoxColumn strCreateDate;
        private System.Windows.Forms.Button m_cmdExit;
        internal System.Windows.Forms.Button m_cmdNew;
        internal System.Windows.Forms.Button m_cmdModify;
        internal System.Windows.Forms.Button buttonXP2;
    }
}
