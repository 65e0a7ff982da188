using System.Windows.Forms;

namespace jalmeDor.Mt.Ris.Gui
{
    partial class frmGTPACSReport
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
        private GroupBox groupBox1;
        internal System.Windows.Forms.DataGridView dgvReportList;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labLoading;
        private GroupBox gbReportRange;
        private DataGridViewTextBoxColumn colDate;
        private DataGridViewTextBoxColumn colApplyDate;
        private DataGridViewTextBoxColumn colITEMNAME;
        private DataGridViewTextBoxColumn colApplyID;
        private DataGridViewTextBoxColumn colSYSFROM;
        private DataGridViewTextBoxColumn colCHARGESTATUS;
        private DataGridViewTextBoxColumn colSTATUS;


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.labLoading = new System.Windows.Forms.Label();
            this.dgvReportList = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApplyDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colITEMNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colApplyID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSYSFROM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCHARGESTATUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSTATUS = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbReportRange = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvReportList)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.labLoading);
            this.groupBox1.Controls.Add(this.dgvReportList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(975, 120);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "报告单列表";
            // 
            // labLoading
            // 
            this.labLoading.BackColor = System.Drawing.Color.Lavender;
            this.labLoading.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.labLoading.ForeColor = System.Drawing.Color.Red;
            this.labLoading.Location = new System.Drawing.Point(397, 62);
            this.labLoading.Name = "labLoading";
            this.labLoading.Size = new System.Drawing.Size(196, 34);
            this.labLoading.TabIndex = 1;
            this.labLoading.Text = "正在加载......";
            this.labLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvReportList
            // 
            this.dgvReportList.AllowUserToAddRows = false;
            this.dgvReportList.AllowUserToDeleteRows = false;
            this.dgvReportList.AllowUserToResizeRows = false;
            this.dgvReportList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvReportList.BackgroundColor = System.Drawing.Color.White;
            this.dgvReportList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvReportList.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dgvReportList.ColumnHeadersHeight = 26;
            this.dgvReportList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate,
            this.colApplyDate,
            this.colITEMNAME,
            this.colApplyID,
            this.colSYSFROM,
            this.colCHARGESTATUS,
            this.colSTATUS});
            this.dgvReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvReportList.Location = new System.Drawing.Point(3, 19);
            this.dgvReportList.MultiSelect = false;
            this.dgvReportList.Name = "dgvReportList";
            this.dgvReportList.ReadOnly = true;
            this.dgvReportList.RowHeadersVisible = false;
            this.dgvReportList.RowTemplate.Height = 23;
            this.dgvReportList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvReportList.Size = new System.Drawing.Size(969, 98);
            this.dgvReportList.TabIndex = 0;
            this.dgvReportList.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvApplyList_CellClick);
            // 
            // colDate
            // 
            this.colDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colDate.DataPropertyName = "ReportDATE";
            this.colDate.HeaderText = "报告日期";
            this.colDate.Name = "colDate";
            this.colDate.ReadOnly = true;
            // 
            // colApplyDate
            // 
            this.colApplyDate.DataPropertyName = "APPLYDATE";
            this.colApplyDate.HeaderText = "申请日期";
            this.colApplyDate.Name = "colApplyDate";
            this.colApplyDate.ReadOnly = true;
            // 
            // colITEMNAME
            // 
            this.colITEMNAME.DataPropertyName = "ITEMNAME_VCHR";
            this.colITEMNAME.HeaderText = "检查项目";
            this.colITEMNAME.Name = "colITEMNAME";
            this.colITEMNAME.ReadOnly = true;
            // 
            // colApplyID
            // 
            this.colApplyID.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colApplyID.DataPropertyName = "APPLYID_INT";
            this.colApplyID.HeaderText = "申请单号";
            this.colApplyID.Name = "colApplyID";
            this.colApplyID.ReadOnly = true;
            // 
            // colSYSFROM
            // 
            this.colSYSFROM.DataPropertyName = "SYSFROM";
            this.colSYSFROM.HeaderText = "来源";
            this.colSYSFROM.Name = "colSYSFROM";
            this.colSYSFROM.ReadOnly = true;
            // 
            // colCHARGESTATUS
            // 
            this.colCHARGESTATUS.DataPropertyName = "CHARGESTATUS";
            this.colCHARGESTATUS.HeaderText = "收费状态";
            this.colCHARGESTATUS.Name = "colCHARGESTATUS";
            this.colCHARGESTATUS.ReadOnly = true;
            // 
            // colSTATUS
            // 
            this.colSTATUS.DataPropertyName = "applystatus";
            this.colSTATUS.HeaderText = "单据状态";
            this.colSTATUS.Name = "colSTATUS";
            this.colSTATUS.ReadOnly = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbReportRange);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(975, 514);
            this.panel2.TabIndex = 5;
            // 
            // gbReportRange
            // 
            this.gbReportRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReportRange.Location = new System.Drawing.Point(0, 0);
            this.gbReportRange.Name = "gbReportRange";
            this.gbReportRange.Size = new System.Drawing.Size(975, 514);
            this.gbReportRange.TabIndex = 0;
            this.gbReportRange.TabStop = false;
            this.gbReportRange.Text = "报告显示";
            // 
            // frmGTPACSReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(975, 634);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "frmGTPACSReport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "病理检查报告接口(高通)";
            this.Load += new System.EventHandler(this.frmGTPACSApply_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvReportList)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
