using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Base.CustomReport.Gui
{
    /// <summary>
    /// 新建报表：输入报表标题，确定后由 m_strTitle 取得
    /// </summary>
    public class frmNewReport : Form
    {
        /// <summary>
        /// 报表标题
        /// </summary>
        public string m_strTitle = string.Empty;

        private TextBox m_txtTitle;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmNewReport()
        {
            Label lblTitle = new Label { Text = "报表标题", Location = new Point(12, 18), Size = new Size(64, 20) };
            m_txtTitle = new TextBox { Location = new Point(80, 14), Size = new Size(260, 24) };
            m_cmdOK = new Button { Text = "确定", Location = new Point(184, 50), Size = new Size(75, 26) };
            m_cmdCancel = new Button { Text = "取消", Location = new Point(265, 50), Size = new Size(75, 26), DialogResult = DialogResult.Cancel };
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { lblTitle, m_txtTitle, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new Size(356, 88);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "新建报表";
        }

        /// <summary>
        /// 标题不能为空
        /// </summary>
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_txtTitle.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入报表标题", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_txtTitle.Focus();
                return;
            }
            m_strTitle = m_txtTitle.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
