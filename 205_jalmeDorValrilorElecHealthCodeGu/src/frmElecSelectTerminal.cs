using System;
using System.Data;
using System.Windows.Forms;

namespace jalmeDor.Valrilor.ElecHealthCode.Gui
{
    /// <summary>
    /// 选择本机对应的电子健康卡终端：列出已注册终端，确定后把本机MAC与所选终端编码绑定
    /// （ElecHealthCodeController.CheckTerminalRegister 在本机MAC未绑定终端时打开）
    /// </summary>
    public partial class frmElecSelectTerminal : Form
    {
        private clsDcl_Common m_objDomain = new clsDcl_Common();

        public frmElecSelectTerminal()
        {
            InitializeComponent();
        }

        private void frmElecSelectTerminal_Load(object sender, EventArgs e)
        {
            DataTable dtTerminal;
            m_objDomain.QueryTerminalRegisteredInfo(out dtTerminal);
            dgvTerminal.DataSource = dtTerminal;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dgvTerminal.CurrentRow == null || !(dgvTerminal.CurrentRow.DataBoundItem is DataRowView))
            {
                UtilHelper.ShowWarn("请选择本机对应的终端");
                return;
            }
            string strTerminalCode = (dgvTerminal.CurrentRow.DataBoundItem as DataRowView).Row["TERMINALCODE"].ToString();
            if (m_objDomain.SaveMachineCodeByTerminalCode(UtilHelper.GetHostMac(), strTerminalCode) > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                UtilHelper.ShowWarn("保存本机终端失败");
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
