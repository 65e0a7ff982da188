using System;
using System.Windows.Forms;

namespace jalmeDor.Opd.Doctor.Rpt.Gui
{
    /// <summary>
    /// 查找病人:按卡号(m_intType=0)或姓名(m_intType=1)查找,frmOPLog 在日志中定位该行
    /// </summary>
    public class frmFindPatientByCardNo : Form
    {
        /// <summary>
        /// 查找方式:0 卡号,1 姓名
        /// </summary>
        public int m_intType = 0;
        /// <summary>
        /// 查找值
        /// </summary>
        public string m_strValue = string.Empty;
        private RadioButton m_rdoCardNo;
        private RadioButton m_rdoName;
        private TextBox m_txtValue;
        private Button m_cmdOK;
        private Button m_cmdCancel;

        public frmFindPatientByCardNo()
        {
            this.m_rdoCardNo = new RadioButton();
            this.m_rdoName = new RadioButton();
            this.m_txtValue = new TextBox();
            this.m_cmdOK = new Button();
            this.m_cmdCancel = new Button();
            this.m_rdoCardNo.Text = "卡号";
            this.m_rdoCardNo.Checked = true;
            this.m_rdoCardNo.Location = new System.Drawing.Point(16, 12);
            this.m_rdoCardNo.AutoSize = true;
            this.m_rdoName.Text = "姓名";
            this.m_rdoName.Location = new System.Drawing.Point(100, 12);
            this.m_rdoName.AutoSize = true;
            this.m_txtValue.Location = new System.Drawing.Point(16, 40);
            this.m_txtValue.Width = 220;
            this.m_cmdOK.Text = "确定";
            this.m_cmdOK.Location = new System.Drawing.Point(80, 72);
            this.m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            this.m_cmdCancel.Text = "取消";
            this.m_cmdCancel.Location = new System.Drawing.Point(162, 72);
            this.m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { m_rdoCardNo, m_rdoName, m_txtValue, m_cmdOK, m_cmdCancel });
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
            this.ClientSize = new System.Drawing.Size(252, 108);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "查找病人";
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_intType = m_rdoCardNo.Checked ? 0 : 1;
            m_strValue = m_txtValue.Text.Trim();
            this.DialogResult = DialogResult.OK;
        }
    }
}
