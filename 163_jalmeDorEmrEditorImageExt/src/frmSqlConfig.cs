using System;
using System.Windows.Forms;

namespace jalmeDor.EmrEditor.ImageExt
{
    /// <summary>
    /// 配置图片sql：编辑 ctlImageEx.StrSql（ctlImageEx 的右键菜单打开）。
    /// </summary>
    public class frmSqlConfig : Form
    {
        private ctlImageEx m_objImage;
        private TextBox m_txtSql;

        public frmSqlConfig(ctlImageEx p_objImage)
        {
            m_objImage = p_objImage;
            this.Text = "配置图片sql";
            this.Width = 500;
            this.Height = 300;
            this.StartPosition = FormStartPosition.CenterScreen;
            m_txtSql = new TextBox();
            m_txtSql.Multiline = true;
            m_txtSql.ScrollBars = ScrollBars.Vertical;
            m_txtSql.Dock = DockStyle.Fill;
            m_txtSql.Text = p_objImage.StrSql;
            Panel pnlButton = new Panel();
            pnlButton.Dock = DockStyle.Bottom;
            pnlButton.Height = 36;
            Button btnOK = new Button();
            btnOK.Text = "确定";
            btnOK.Left = 320;
            btnOK.Top = 6;
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "取消";
            btnCancel.Left = 405;
            btnCancel.Top = 6;
            btnCancel.Click += delegate { this.Close(); };
            pnlButton.Controls.Add(btnOK);
            pnlButton.Controls.Add(btnCancel);
            this.Controls.Add(m_txtSql);
            this.Controls.Add(pnlButton);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            m_objImage.StrSql = m_txtSql.Text.Trim();
            this.Close();
        }
    }
}
