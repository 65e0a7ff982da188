using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Login
{
    /// <summary>
    /// 锁定系统: 主窗口的"锁定系统..."菜单以模态方式打开(clsMainFormTool按名称加载).
    /// 只有输入当前用户的正确密码才以DialogResult.OK解锁; "退出系统"以DialogResult.Cancel关闭,
    /// 主窗口随之关闭.
    /// </summary>
    public partial class frmLockSystem : Form
    {
        public frmLockSystem()
        {
            InitializeComponent();
        }

        private void frmLockSystem_Load(object sender, EventArgs e)
        {
            m_txtUserName.Text = clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR + " ( " +
                                 clsGlobalValueTool.m_ObjGlobalEmployee.m_strLASTNAME_VCHR + " )";
        }

        /// <summary>
        /// 解锁: 密码按当前用户的员工号核对, 去掉首尾空格.
        /// </summary>
        private void btn_UnLock_Click(object sender, EventArgs e)
        {
            string l_strPassWord = m_txtPassWord.PasswordValue.Trim();
            if (l_strPassWord == "")
            {
                MessageBox.Show(this, "密码不能为空,请输入密码!", "锁定系统",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtPassWord.Focus();
                return;
            }

            clsGlobalValueTool l_GlobalValue = new clsGlobalValueTool();
            bool l_blnRight = l_GlobalValue.m_blnCheckEmployeePassword
                           (clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPNO_CHR, l_strPassWord);
            if (!l_blnRight)
            {
                MessageBox.Show(this, "您所输入的密码不正确,请重新输入!", "锁定系统",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtPassWord.PasswordValue = "";
                m_txtPassWord.Focus();
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 锁定时用户只能解锁或退出系统, 用户的其他关闭方式(如Alt+F4)被忽略.
        /// </summary>
        private void frmLockSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing &&
                this.DialogResult != DialogResult.OK && this.DialogResult != DialogResult.Cancel)
            {
                e.Cancel = true;
            }
        }

        private void m_txtPassWord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btn_UnLock_Click(btn_UnLock, EventArgs.Empty);
            }
        }

        private void frmLockSystem_Activated(object sender, EventArgs e)
        {
            m_txtPassWord.Focus();
        }
    }
}
