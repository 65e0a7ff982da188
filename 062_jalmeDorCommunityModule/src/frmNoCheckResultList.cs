using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 未参加体检人员查询：按体检计划起始日期、体检类别、社区、疾病查出在计划内而没有体检结果的居民(领域类 clsDcl_CheckSchemeQuery)
    /// </summary>
    public class frmNoCheckResultList : Form
    {
        private clsDcl_CheckSchemeQuery m_objDomain;
        internal DateTimePicker m_dtpStart;
        internal DateTimePicker m_dtpEnd;
        internal CheckedListBox m_clbCheckType;
        internal CheckedListBox m_clbCommunity;
        internal CheckedListBox m_clbDisease;
        internal DataGridView m_dgvResult;
        private Button m_cmdQuery;
        private Button m_cmdExit;
        private Label m_lblCount;

        public frmNoCheckResultList()
        {
            m_objDomain = new clsDcl_CheckSchemeQuery();

            this.Text = "未参加体检人员查询";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new Size(860, 540);

            Label lblStart = new Label();
            lblStart.Text = "计划起始日期";
            lblStart.AutoSize = true;
            lblStart.Location = new Point(8, 12);
            m_dtpStart = new DateTimePicker();
            m_dtpStart.Format = DateTimePickerFormat.Short;
            m_dtpStart.Value = DateTime.Today.AddYears(-1);
            m_dtpStart.Location = new Point(96, 8);
            m_dtpStart.Width = 110;
            Label lblTo = new Label();
            lblTo.Text = "至";
            lblTo.AutoSize = true;
            lblTo.Location = new Point(212, 12);
            m_dtpEnd = new DateTimePicker();
            m_dtpEnd.Format = DateTimePickerFormat.Short;
            m_dtpEnd.Value = DateTime.Today;
            m_dtpEnd.Location = new Point(232, 8);
            m_dtpEnd.Width = 110;

            m_clbCheckType = m_clbCreate("体检类别", 8);
            m_clbCommunity = m_clbCreate("社区", 290);
            m_clbDisease = m_clbCreate("疾病", 572);

            m_cmdQuery = new Button();
            m_cmdQuery.Text = "查询";
            m_cmdQuery.Location = new Point(680, 7);
            m_cmdQuery.Click += new EventHandler(m_cmdQuery_Click);
            m_cmdExit = new Button();
            m_cmdExit.Text = "退出";
            m_cmdExit.Location = new Point(764, 7);
            m_cmdExit.Click += new EventHandler(m_cmdExit_Click);

            m_dgvResult = new DataGridView();
            m_dgvResult.ReadOnly = true;
            m_dgvResult.AllowUserToAddRows = false;
            m_dgvResult.AllowUserToDeleteRows = false;
            m_dgvResult.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            m_dgvResult.Location = new Point(8, 170);
            m_dgvResult.Size = new Size(844, 340);
            m_dgvResult.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            m_lblCount = new Label();
            m_lblCount.AutoSize = true;
            m_lblCount.Location = new Point(8, 516);
            m_lblCount.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;

            this.Controls.AddRange(new Control[] { lblStart, m_dtpStart, lblTo, m_dtpEnd, m_cmdQuery, m_cmdExit, m_dgvResult, m_lblCount });
            this.Load += new EventHandler(frmNoCheckResultList_Load);
        }

        private CheckedListBox m_clbCreate(string p_strTitle, int p_intLeft)
        {
            GroupBox grp = new GroupBox();
            grp.Text = p_strTitle;
            grp.Location = new Point(p_intLeft, 36);
            grp.Size = new Size(276, 128);
            CheckedListBox clb = new CheckedListBox();
            clb.CheckOnClick = true;
            clb.Dock = DockStyle.Fill;
            grp.Controls.Add(clb);
            this.Controls.Add(grp);
            return clb;
        }

        private void frmNoCheckResultList_Load(object sender, EventArgs e)
        {
            DataTable dtResult;
            if (m_objDomain.m_lngGetCheckType(out dtResult) > 0)
                m_mthFill(m_clbCheckType, dtResult, "checktypename_vchr", "checktype_chr");
            if (m_objDomain.m_lngGetAllCommunity(out dtResult) > 0)
                m_mthFill(m_clbCommunity, dtResult, "communityname_vchr", "communitycode_chr");
            if (m_objDomain.m_lngGetChronicsType(out dtResult) > 0)
                m_mthFill(m_clbDisease, dtResult, "dictname_vchr", "dictname_vchr");
        }

        /// <summary>
        /// 填充选择列表：显示名称, 条件取值列存入项目
        /// </summary>
        private void m_mthFill(CheckedListBox p_clb, DataTable p_dtSource, string p_strTextColumn, string p_strValueColumn)
        {
            p_clb.Items.Clear();
            if (p_dtSource == null)
                return;
            foreach (DataRow objRow in p_dtSource.Rows)
            {
                p_clb.Items.Add(new KeyValuePair<string, string>(objRow[p_strValueColumn].ToString().Trim(), objRow[p_strTextColumn].ToString().Trim()));
            }
            p_clb.DisplayMember = "Value";
        }

        private static string[] m_strGetChecked(CheckedListBox p_clb)
        {
            List<string> lstValue = new List<string>();
            foreach (object objItem in p_clb.CheckedItems)
            {
                lstValue.Add(((KeyValuePair<string, string>)objItem).Key);
            }
            return lstValue.ToArray();
        }

        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            DataTable dtResult;
            long lngRes = m_objDomain.m_lngGetNoCheckResultInhabitants(m_dtpStart.Value.ToString("yyyy-MM-dd 00:00:00"), m_dtpEnd.Value.ToString("yyyy-MM-dd 23:59:59"),
                m_strGetChecked(m_clbCheckType), m_strGetChecked(m_clbCommunity), m_strGetChecked(m_clbDisease), out dtResult);
            if (lngRes <= 0)
            {
                MessageBox.Show("查询未参加体检人员失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            m_dgvResult.DataSource = dtResult;
            m_lblCount.Text = "人数：" + (dtResult == null ? 0 : dtResult.Rows.Count).ToString();
        }

        private void m_cmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
