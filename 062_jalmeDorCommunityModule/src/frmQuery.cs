using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 体检计划居民查询条件窗体：[0] 查询类型(已参加体检/未参加体检/居民编号/居民姓名/疾病名称), [1] 查询内容
    /// </summary>
    public class frmQuery : Form
    {
        private string[] m_strQueryTypeArr;
        internal ComboBox m_cboQueryType;
        internal TextBox m_txtValue;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmQuery(ref string[] p_strQueryType)
        {
            m_strQueryTypeArr = p_strQueryType;

            this.Text = "查询";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(300, 110);

            Label lblType = new Label();
            lblType.Text = "查询类型";
            lblType.Location = new Point(12, 15);
            lblType.AutoSize = true;
            m_cboQueryType = new ComboBox();
            m_cboQueryType.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cboQueryType.Items.AddRange(new object[] { "已参加体检", "未参加体检", "居民编号", "居民姓名", "疾病名称" });
            m_cboQueryType.Location = new Point(80, 12);
            m_cboQueryType.Width = 200;
            m_cboQueryType.SelectedIndexChanged += new EventHandler(m_cboQueryType_SelectedIndexChanged);

            Label lblValue = new Label();
            lblValue.Text = "查询内容";
            lblValue.Location = new Point(12, 45);
            lblValue.AutoSize = true;
            m_txtValue = new TextBox();
            m_txtValue.Location = new Point(80, 42);
            m_txtValue.Width = 200;

            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(124, 75);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(205, 75);
            m_cmdCancel.DialogResult = DialogResult.Cancel;

            this.Controls.AddRange(new Control[] { lblType, m_cboQueryType, lblValue, m_txtValue, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            m_cboQueryType.SelectedIndex = 2;
        }

        private void m_cboQueryType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 已参加/未参加体检不需要查询内容
            m_txtValue.Enabled = m_cboQueryType.SelectedIndex > 1;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_strQueryTypeArr[0] = m_cboQueryType.Text;
            m_strQueryTypeArr[1] = m_txtValue.Enabled ? m_txtValue.Text.Trim() : string.Empty;
            this.DialogResult = DialogResult.OK;
        }
    }
}
