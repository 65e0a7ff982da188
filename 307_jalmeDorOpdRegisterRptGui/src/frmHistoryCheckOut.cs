using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Opd.Register.Rpt.Gui
{
    /// <summary>
    /// 选择一次历史挂号结帐：列出结帐员在所选日期段内的结帐时间，m_mthSelectItem 返回所选结帐时间(取消为 null)
    /// </summary>
    public class frmHistoryCheckOut : Form
    {
        /// <summary>
        /// 结帐员ID
        /// </summary>
        private readonly string m_strCheckManID;

        private DateTimePicker m_dtpBegin;
        private DateTimePicker m_dtpEnd;
        private Button m_cmdQuery;
        private ListBox m_lstCheckOut;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        /// <param name="p_strCheckManID">结帐员ID</param>
        /// <param name="p_strEmpNo">操作员工号(显示在标题)</param>
        public frmHistoryCheckOut(string p_strCheckManID, string p_strEmpNo)
        {
            m_strCheckManID = p_strCheckManID;
            InitializeComponent();
            this.Text = "历史结帐 - " + p_strEmpNo;
        }

        /// <summary>
        /// 选择结帐记录
        /// </summary>
        /// <returns>结帐时间(yyyy-MM-dd HH:mm:ss)，取消或未选为 null</returns>
        public string m_mthSelectItem()
        {
            m_mthQuery();
            if (this.ShowDialog() == DialogResult.OK && m_lstCheckOut.SelectedItem != null)
            {
                return m_lstCheckOut.SelectedItem.ToString();
            }
            return null;
        }

        /// <summary>
        /// 查所选日期段内的结帐时间
        /// </summary>
        private void m_mthQuery()
        {
            m_lstCheckOut.Items.Clear();
            DataTable dtbHistory = null;
            new clsDomainConrol_Print().m_lngGetHistory(m_dtpBegin.Value.ToString("yyyy-MM-dd"), m_dtpEnd.Value.ToString("yyyy-MM-dd"),
                m_strCheckManID, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtbHistory);
            if (dtbHistory != null)
            {
                foreach (DataRow dr in dtbHistory.Rows)
                {
                    m_lstCheckOut.Items.Add(Convert.ToDateTime(dr["balance_dat"]).ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            if (m_lstCheckOut.Items.Count > 0)
            {
                m_lstCheckOut.SelectedIndex = m_lstCheckOut.Items.Count - 1;
            }
        }

        private void InitializeComponent()
        {
            Label lblBegin = new Label { Text = "结帐日期", Location = new Point(12, 16), Size = new Size(62, 20) };
            m_dtpBegin = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Location = new Point(76, 12), Size = new Size(105, 23), Value = DateTime.Today.AddDays(-7) };
            Label lblTo = new Label { Text = "至", Location = new Point(185, 16), Size = new Size(20, 20) };
            m_dtpEnd = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd", Location = new Point(205, 12), Size = new Size(105, 23), Value = DateTime.Today };
            m_cmdQuery = new Button { Text = "查询(&Q)", Location = new Point(318, 11), Size = new Size(70, 26) };
            m_cmdQuery.Click += delegate { m_mthQuery(); };
            m_lstCheckOut = new ListBox { Location = new Point(12, 46), Size = new Size(376, 200) };
            m_lstCheckOut.DoubleClick += delegate { if (m_lstCheckOut.SelectedItem != null) { this.DialogResult = DialogResult.OK; } };
            m_cmdOK = new Button { Text = "确定(&O)", Location = new Point(232, 254), Size = new Size(75, 26), DialogResult = DialogResult.OK };
            m_cmdCancel = new Button { Text = "取消(&C)", Location = new Point(313, 254), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblBegin, m_dtpBegin, lblTo, m_dtpEnd, m_cmdQuery, m_lstCheckOut, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(400, 292);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
