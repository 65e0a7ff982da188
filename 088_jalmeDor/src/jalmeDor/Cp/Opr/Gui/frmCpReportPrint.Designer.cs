namespace jalmeDor.Cp.Opr.Gui
{
    partial class frmCpReportPrint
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            this.m_cboInpatientDate = new System.Windows.Forms.ComboBox();
            this.m_txtInpatientID = new System.Windows.Forms.TextBox();
            this.labelID = new System.Windows.Forms.Label();
            this.labelDate = new System.Windows.Forms.Label();
            this.labelCp = new System.Windows.Forms.Label();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.ctlTxtCpList = new jalmeDor.Base.Control.ctlTextBoxItemSelected();
            this.SuspendLayout();
            // 
            // m_cboInpatientDate
            // 
            this.m_cboInpatientDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_cboInpatientDate.FormattingEnabled = true;
            this.m_cboInpatientDate.Location = new System.Drawing.Point(100, 71);
            this.m_cboInpatientDate.Name = "m_cboInpatientDate";
            this.m_cboInpatientDate.Size = new System.Drawing.Size(169, 22);
            this.m_cboInpatientDate.TabIndex = 2;
            this.m_cboInpatientDate.SelectedIndexChanged += new System.EventHandler(this.m_cboInpatientDate_SelectedIndexChanged);
            // 
            // m_txtInpatientID
            // 
            this.m_txtInpatientID.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_txtInpatientID.Location = new System.Drawing.Point(100, 27);
            this.m_txtInpatientID.Name = "m_txtInpatientID";
            this.m_txtInpatientID.Size = new System.Drawing.Size(113, 23);
            this.m_txtInpatientID.TabIndex = 1;
            this.m_txtInpatientID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_txtInpatientID_KeyDown);
            this.m_txtInpatientID.Leave += new System.EventHandler(this.m_txtInpatientID_Leave);
            // 
            // labelID
            // 
            this.labelID.AutoSize = true;
            this.labelID.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelID.Location = new System.Drawing.Point(30, 32);
            this.labelID.Name = "labelID";
            this.labelID.Size = new System.Drawing.Size(63, 14);
            this.labelID.TabIndex = 4;
            this.labelID.Text = "住院号：";
            // 
            // labelDate
            // 
            this.labelDate.AutoSize = true;
            this.labelDate.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelDate.Location = new System.Drawing.Point(15, 75);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(77, 14);
            this.labelDate.TabIndex = 5;
            this.labelDate.Text = "入院日期：";
            // 
            // labelCp
            // 
            this.labelCp.AutoSize = true;
            this.labelCp.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelCp.Location = new System.Drawing.Point(15, 104);
            this.labelCp.Name = "labelCp";
            this.labelCp.Size = new System.Drawing.Size(77, 14);
            this.labelCp.TabIndex = 6;
            this.labelCp.Text = "临床路径：";
            this.labelCp.Visible = false;
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Font = new System.Drawing.Font("宋体", 10.5F);
            this.m_btnPrint.Location = new System.Drawing.Point(62, 131);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(169, 38);
            this.m_btnPrint.TabIndex = 3;
            this.m_btnPrint.Text = "打印临床路径";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.m_btnPrint_Click);
            // 
            // ctlTxtCpList
            // 
            this.ctlTxtCpList.DisplayMember = "";
            this.ctlTxtCpList.IsEnterShow = true;
            this.ctlTxtCpList.Location = new System.Drawing.Point(98, 103);
            this.ctlTxtCpList.m_objTag = ((object)(listViewItem1));
            this.ctlTxtCpList.Name = "ctlTxtCpList";
            this.ctlTxtCpList.SelectedValue = "";
            this.ctlTxtCpList.Size = new System.Drawing.Size(171, 21);
            this.ctlTxtCpList.TabIndex = 9;
            this.ctlTxtCpList.Tag = ((object)(listViewItem1));
            this.ctlTxtCpList.Visible = false;
            this.ctlTxtCpList.ItemSelectedChanged += new jalmeDor.Base.Control.ItemSelectedEventHandler(this.ctlTxtCpList_ItemSelectedChanged);
            // 
            // frmCpReportPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(279, 191);
            this.Controls.Add(this.ctlTxtCpList);
            this.Controls.Add(this.m_btnPrint);
            this.Controls.Add(this.labelCp);
            this.Controls.Add(this.labelDate);
            this.Controls.Add(this.labelID);
            this.Controls.Add(this.m_txtInpatientID);
            this.Controls.Add(this.m_cboInpatientDate);
            this.MaximizeBox = false;
            this.Name = "frmCpReportPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "打印临床路径";
            this.Load += new System.EventHandler(this.frmCpReportPrint_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.ComboBox m_cboInpatientDate;
        public System.Windows.Forms.TextBox m_txtInpatientID;
        public System.Windows.Forms.Label labelID;
        public System.Windows.Forms.Label labelDate;
        public System.Windows.Forms.Label labelCp;
        public System.Windows.Forms.Button m_btnPrint;
        public jalmeDor.Base.Control.ctlTextBoxItemSelected ctlTxtCpList;
    }
}
