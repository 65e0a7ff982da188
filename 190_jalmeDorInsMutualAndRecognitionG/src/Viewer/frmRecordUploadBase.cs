using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;

namespace jalmeDor.Ins.MutualAndRecognition.Gui
{
    /// <summary>
    /// 迁移(上传)界面的共同布局: 关键字、起止日期、上传状态(0 全部 1 未上传 2 已上传)、查询/上传/取消上传、结果表格.
    /// 各上传界面(科室、医务人员、患者、检验记录、工作站)由此派生, 控制器读写这里的控件.
    /// </summary>
    public class frmRecordUploadBase : frmMDI_Child_Base
    {
        internal Panel pnlTop;
        internal Label lblKeyword;
        internal TextBox txtKeyword;
        internal Label lblDate;
        internal DateTimePicker dtpReportDate1;
        internal Label lblTo;
        internal DateTimePicker dtpReportDate2;
        internal Label lblUploadState;
        internal ComboBox cbUploadState;
        internal Button btnQuery;
        internal Button btnUpload;
        internal Button btnUnUpload;
        internal Button btnClose;
        internal DataGridView dgvData;

        public frmRecordUploadBase()
        {
            m_mthInitLayout();
        }

        private void m_mthInitLayout()
        {
            this.pnlTop = new Panel();
            this.lblKeyword = new Label();
            this.txtKeyword = new TextBox();
            this.lblDate = new Label();
            this.dtpReportDate1 = new DateTimePicker();
            this.lblTo = new Label();
            this.dtpReportDate2 = new DateTimePicker();
            this.lblUploadState = new Label();
            this.cbUploadState = new ComboBox();
            this.btnQuery = new Button();
            this.btnUpload = new Button();
            this.btnUnUpload = new Button();
            this.btnClose = new Button();
            this.dgvData = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();

            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new Point(8, 12);
            this.lblKeyword.Text = "关键字:";
            this.txtKeyword.Location = new Point(60, 8);
            this.txtKeyword.Size = new Size(120, 21);
            this.txtKeyword.Name = "txtKeyword";

            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(188, 12);
            this.lblDate.Text = "日期:";
            this.dtpReportDate1.Location = new Point(226, 8);
            this.dtpReportDate1.Size = new Size(150, 21);
            this.dtpReportDate1.Format = DateTimePickerFormat.Custom;
            this.dtpReportDate1.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpReportDate1.Value = DateTime.Today;
            this.dtpReportDate1.Name = "dtpReportDate1";
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new Point(380, 12);
            this.lblTo.Text = "至";
            this.dtpReportDate2.Location = new Point(400, 8);
            this.dtpReportDate2.Size = new Size(150, 21);
            this.dtpReportDate2.Format = DateTimePickerFormat.Custom;
            this.dtpReportDate2.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            this.dtpReportDate2.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
            this.dtpReportDate2.Name = "dtpReportDate2";

            this.lblUploadState.AutoSize = true;
            this.lblUploadState.Location = new Point(558, 12);
            this.lblUploadState.Text = "状态:";
            this.cbUploadState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbUploadState.Items.AddRange(new object[] { "全部", "未上传", "已上传" });
            this.cbUploadState.Location = new Point(596, 8);
            this.cbUploadState.Size = new Size(80, 20);
            this.cbUploadState.SelectedIndex = 0;
            this.cbUploadState.Name = "cbUploadState";

            this.btnQuery.Location = new Point(684, 7);
            this.btnQuery.Size = new Size(70, 24);
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new EventHandler(this.btnQuery_Click);
            this.btnUpload.Location = new Point(758, 7);
            this.btnUpload.Size = new Size(70, 24);
            this.btnUpload.Text = "上传";
            this.btnUpload.Click += new EventHandler(this.btnUpload_Click);
            this.btnUnUpload.Location = new Point(832, 7);
            this.btnUnUpload.Size = new Size(70, 24);
            this.btnUnUpload.Text = "取消上传";
            this.btnUnUpload.Click += new EventHandler(this.btnUnUpload_Click);
            this.btnClose.Location = new Point(906, 7);
            this.btnClose.Size = new Size(70, 24);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);

            this.pnlTop.Controls.AddRange(new Control[] { this.lblKeyword, this.txtKeyword, this.lblDate, this.dtpReportDate1, this.lblTo, this.dtpReportDate2,
                this.lblUploadState, this.cbUploadState, this.btnQuery, this.btnUpload, this.btnUnUpload, this.btnClose });
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Size = new Size(990, 40);

            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.ReadOnly = true;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.MultiSelect = true;
            this.dgvData.Name = "dgvData";

            this.ClientSize = new Size(990, 560);
            this.Controls.Add(this.dgvData);
            this.Controls.Add(this.pnlTop);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 查询
        /// </summary>
        protected virtual void m_mthQuery()
        {
        }

        /// <summary>
        /// 上传一行, 返回空串为成功, 否则为错误信息
        /// </summary>
        protected virtual string m_strUploadRow(DataGridViewRow p_objRow)
        {
            return string.Empty;
        }

        /// <summary>
        /// 取消上传一行, 返回空串为成功, 否则为错误信息
        /// </summary>
        protected virtual string m_strUnUploadRow(DataGridViewRow p_objRow)
        {
            return string.Empty;
        }

        /// <summary>
        /// 取选中行某列的值(列名不分大小写)
        /// </summary>
        protected static string m_strCell(DataGridViewRow p_objRow, string p_strColumn)
        {
            foreach (DataGridViewColumn col in p_objRow.DataGridView.Columns)
            {
                if (string.Equals(col.DataPropertyName, p_strColumn, StringComparison.OrdinalIgnoreCase) || string.Equals(col.Name, p_strColumn, StringComparison.OrdinalIgnoreCase))
                {
                    object objValue = p_objRow.Cells[col.Index].Value;
                    return objValue == null || objValue == DBNull.Value ? string.Empty : objValue.ToString();
                }
            }
            return string.Empty;
        }

        protected void btnQuery_Click(object sender, EventArgs e)
        {
            m_mthQuery();
        }

        private void btnUpload_Click(object sender, EventArgs e)
        {
            m_mthUpload();
        }

        private void btnUnUpload_Click(object sender, EventArgs e)
        {
            m_mthUnUpload();
        }

        /// <summary>
        /// 上传: 缺省逐个上传选中行
        /// </summary>
        protected virtual void m_mthUpload()
        {
            m_mthEachSelectedRow(m_strUploadRow, "上传");
        }

        /// <summary>
        /// 取消上传: 缺省逐个取消选中行
        /// </summary>
        protected virtual void m_mthUnUpload()
        {
            m_mthEachSelectedRow(m_strUnUploadRow, "取消上传");
        }

        /// <summary>
        /// 提示汇总结果后重新查询
        /// </summary>
        protected void m_mthShowResult(string p_strMsg, string p_strAction)
        {
            MessageBox.Show(string.IsNullOrEmpty(p_strMsg) ? p_strAction + "成功。" : p_strMsg, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            m_mthQuery();
        }

        /// <summary>
        /// 对选中行逐行执行, 汇总错误信息后提示, 再重新查询
        /// </summary>
        protected void m_mthEachSelectedRow(Func<DataGridViewRow, string> p_fnDo, string p_strAction)
        {
            if (this.dgvData.SelectedRows.Count == 0)
            {
                MessageBox.Show("请先选择要" + p_strAction + "的记录。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            System.Text.StringBuilder sbMsg = new System.Text.StringBuilder();
            foreach (DataGridViewRow row in this.dgvData.SelectedRows)
            {
                string strMsg = p_fnDo(row);
                if (!string.IsNullOrEmpty(strMsg))
                    sbMsg.AppendLine(strMsg);
            }
            m_mthShowResult(sbMsg.ToString().Trim(), p_strAction);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
