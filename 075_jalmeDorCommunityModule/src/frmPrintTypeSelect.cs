using System;
using System.Drawing;
using System.Windows.Forms;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 儿童入托(幼)健康检查打印类型选择: 1 打印入托检查表, 2 打印证明; 确定返回 DialogResult.Yes。
    /// (no file held this dialog; written from its caller ctlChildHealthChecked.m_mthPrintProcess)
    /// </summary>
    public class frmPrintTypeSelect : Form
    {
        private int m_intPrintType = 1;
        internal RadioButton m_rdbCheck, m_rdbProve;
        internal Button m_cmdOK, m_cmdCancel;

        /// <summary>
        /// 打印类型: 1 入托检查表, 2 证明
        /// </summary>
        public int M_intPrintType
        {
            get { return m_intPrintType; }
        }

        public frmPrintTypeSelect()
        {
            this.Text = "选择打印类型";
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(260, 120);
            m_rdbCheck = new RadioButton();
            m_rdbCheck.Text = "入托(幼)健康检查表";
            m_rdbCheck.AutoSize = true;
            m_rdbCheck.Location = new Point(20, 15);
            m_rdbCheck.Checked = true;
            m_rdbProve = new RadioButton();
            m_rdbProve.Text = "入托(幼)健康检查证明";
            m_rdbProve.AutoSize = true;
            m_rdbProve.Location = new Point(20, 45);
            m_cmdOK = new Button();
            m_cmdOK.Text = "确定";
            m_cmdOK.Location = new Point(80, 82);
            m_cmdOK.Click += new EventHandler(m_cmdOK_Click);
            m_cmdCancel = new Button();
            m_cmdCancel.Text = "取消";
            m_cmdCancel.Location = new Point(170, 82);
            m_cmdCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(m_rdbCheck);
            this.Controls.Add(m_rdbProve);
            this.Controls.Add(m_cmdOK);
            this.Controls.Add(m_cmdCancel);
            this.AcceptButton = m_cmdOK;
            this.CancelButton = m_cmdCancel;
        }

        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            m_intPrintType = m_rdbCheck.Checked ? 1 : 2;
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
    }
}
