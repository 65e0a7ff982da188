using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Ins.GDTraceCode.ValueObject;

namespace Ins.GDTraceCode
{
    /// <summary>
    /// 追溯码菜单集窗体的公共部分(frmZSM3505 / frmUploadManage / frmZSMCJ003)：
    /// 起止日期、上传状态、查询/上传按钮和结果表格；YBType 为 "GZS"(市平台) 或 "GDS"(省平台)。
    /// </summary>
    public class frmZSMQueryBase : Form
    {
        protected enumYBType m_enmYBType = enumYBType.GZS;
        protected clsDcl_Common m_objSvc = new clsDcl_Common();

        protected FlowLayoutPanel pnlTool;
        protected DateTimePicker dtpBegin;
        protected DateTimePicker dtpEnd;
        protected ComboBox cboState;
        protected Button btnQuery;
        protected Button btnUpload;
        protected Button btnClose;
        protected DataGridView dgvData;
        protected Label lblStatus;

        public frmZSMQueryBase()
        {
            InitializeComponent();
        }

        public frmZSMQueryBase(string YBType)
            : this()
        {
            enumYBType enmType;
            if (!string.IsNullOrEmpty(YBType) && Enum.TryParse<enumYBType>(YBType.Trim(), true, out enmType))
                m_enmYBType = enmType;
        }

        private void InitializeComponent()
        {
            pnlTool = new FlowLayoutPanel();
            dtpBegin = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            cboState = new ComboBox();
            btnQuery = new Button();
            btnUpload = new Button();
            btnClose = new Button();
            dgvData = new DataGridView();
            lblStatus = new Label();

            pnlTool.Dock = DockStyle.Top;
            pnlTool.Height = 34;
            pnlTool.Padding = new Padding(4);
            dtpBegin.Format = DateTimePickerFormat.Short;
            dtpBegin.Width = 110;
            dtpBegin.Value = DateTime.Today;
            dtpEnd.Format = DateTimePickerFormat.Short;
            dtpEnd.Width = 110;
            dtpEnd.Value = DateTime.Today;
            cboState.DropDownStyle = ComboBoxStyle.DropDownList;
            cboState.Items.AddRange(new object[] { "未上传", "已上传", "全部" });
            cboState.SelectedIndex = 0;
            cboState.Width = 80;
            btnQuery.Text = "查询(&Q)";
            btnUpload.Text = "上传(&U)";
            btnClose.Text = "关闭(&X)";
            btnQuery.Click += delegate { m_mthQuery(); };
            btnUpload.Click += delegate { m_mthUpload(); };
            btnClose.Click += delegate { this.Close(); };
            pnlTool.Controls.Add(m_labCaption("日期："));
            pnlTool.Controls.Add(dtpBegin);
            pnlTool.Controls.Add(m_labCaption("至"));
            pnlTool.Controls.Add(dtpEnd);
            pnlTool.Controls.Add(m_labCaption("状态："));
            pnlTool.Controls.Add(cboState);
            pnlTool.Controls.Add(btnQuery);
            pnlTool.Controls.Add(btnUpload);
            pnlTool.Controls.Add(btnClose);

            dgvData.Dock = DockStyle.Fill;
            dgvData.AllowUserToAddRows = false;
            dgvData.AllowUserToDeleteRows = false;
            dgvData.RowHeadersVisible = false;
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;

            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Height = 22;
            lblStatus.ForeColor = Color.Blue;

            this.ClientSize = new Size(1000, 560);
            this.Controls.Add(dgvData);
            this.Controls.Add(lblStatus);
            this.Controls.Add(pnlTool);
        }

        protected static Label m_labCaption(string p_strText)
        {
            Label lab = new Label();
            lab.Text = p_strText;
            lab.AutoSize = true;
            lab.Margin = new Padding(3, 7, 0, 0);
            return lab;
        }

        /// <summary>0 未上传 1 已上传 -1 全部</summary>
        protected int m_intUploadState
        {
            get { return cboState.SelectedIndex == 2 ? -1 : cboState.SelectedIndex; }
        }

        protected string m_strBegin
        {
            get { return dtpBegin.Value.ToString("yyyy-MM-dd") + " 00:00:00"; }
        }

        protected string m_strEnd
        {
            get { return dtpEnd.Value.ToString("yyyy-MM-dd") + " 23:59:59"; }
        }

        /// <summary>
        /// 绑定结果，首列加"选择"勾选列
        /// </summary>
        protected void m_mthBind(DataTable p_dt)
        {
            if (p_dt == null)
                p_dt = new DataTable();
            if (!p_dt.Columns.Contains("选择"))
            {
                DataColumn col = p_dt.Columns.Add("选择", typeof(bool));
                col.SetOrdinal(0);
                foreach (DataRow dr in p_dt.Rows)
                    dr["选择"] = false;
            }
            dgvData.DataSource = p_dt;
            foreach (DataGridViewColumn dgvc in dgvData.Columns)
                dgvc.ReadOnly = dgvc.Name != "选择";
            lblStatus.Text = "共 " + p_dt.Rows.Count + " 条";
        }

        /// <summary>
        /// 勾选的行(没有勾选时为全部行)
        /// </summary>
        protected List<DataRow> m_lstChecked()
        {
            List<DataRow> lst = new List<DataRow>();
            DataTable dt = dgvData.DataSource as DataTable;
            if (dt == null)
                return lst;
            dgvData.EndEdit();
            foreach (DataRow dr in dt.Rows)
            {
                if (dr["选择"] is bool && (bool)dr["选择"])
                    lst.Add(dr);
            }
            if (lst.Count == 0)
            {
                foreach (DataRow dr in dt.Rows)
                    lst.Add(dr);
            }
            return lst;
        }

        protected virtual void m_mthQuery()
        {
        }

        protected virtual void m_mthUpload()
        {
        }

        protected static string m_strValue(DataRow p_dr, string p_strColumn)
        {
            return p_dr.Table.Columns.Contains(p_strColumn) ? p_dr[p_strColumn].ToString() : "";
        }
    }
}
