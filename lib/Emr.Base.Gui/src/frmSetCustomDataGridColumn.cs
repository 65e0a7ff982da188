using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.Emr.Base.Gui
{
    /// <summary>
    /// 设置记录单自定义列的列名: 以当前列名打开, 确定时以 Yes 关闭, 新列名在 m_StrSetName
    /// </summary>
    public class frmSetCustomDataGridColumn : Form
    {
        private Label m_lblName;
        private TextBox m_txtName;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmSetCustomDataGridColumn()
            : this(string.Empty)
        {
        }

        public frmSetCustomDataGridColumn(string p_strColumnName)
        {
            InitializeComponent();
            m_txtName.Text = p_strColumnName == null ? string.Empty : p_strColumnName.Trim();
        }

        /// <summary>
        /// 设置的列名
        /// </summary>
        public string m_StrSetName
        {
            get { return m_txtName.Text.Trim(); }
        }

        private void InitializeComponent()
        {
            this.m_lblName = new Label();
            this.m_txtName = new TextBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.SuspendLayout();
            this.m_lblName.AutoSize = true;
            this.m_lblName.Text = "列名:";
            this.m_lblName.Location = new Point(12, 18);
            this.m_txtName.Location = new Point(60, 14);
            this.m_txtName.Size = new Size(220, 23);
            this.m_txtName.Multiline = true;
            this.m_txtName.Height = 40;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new Point(124, 64);
            this.m_cmdOK.Size = new Size(75, 26);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Location = new Point(205, 64);
            this.m_cmdCancel.Size = new Size(75, 26);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.m_lblName);
            this.Controls.Add(this.m_txtName);
            this.Controls.Add(this.m_cmdOK);
            this.Controls.Add(this.m_cmdCancel);
            this.AcceptButton = this.m_cmdOK;
            this.CancelButton = this.m_cmdCancel;
            this.ClientSize = new Size(296, 102);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "设置自定义列名";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            if (m_StrSetName.Length == 0)
            {
                clsEmrPublicMethod.ShowInformationMessageBox("请输入列名");
                return;
            }
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
    }
}
