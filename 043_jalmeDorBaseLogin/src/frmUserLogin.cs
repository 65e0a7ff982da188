using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Base.Login
{
    /// <summary>
    /// 用户登录窗口: 以员工号和密码登录, 成功后设置全局的当前用户(clsGlobalValueTool.m_ObjGlobalEmployee,
    /// m_ObjGlobalLoginInfo)和当前医院(m_OblGlobalHjalriria), 并以DialogResult.OK关闭.
    /// clsInitLogin.m_mthLogin和m_blnReLogin只在OK时继续.
    /// </summary>
    public partial class frmUserLogin : Form
    {
        public frmUserLogin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 登录: 员工号和密码都去掉首尾空格, 与修改密码窗口保存的密码一致.
        /// </summary>
        private void btn_Login_Click(object sender, EventArgs e)
        {
            string l_strEmpNo = m_txtUserName.Text.Trim();
            string l_strPassWord = m_txtPassWord.PasswordValue.Trim();

            if (l_strEmpNo == "")
            {
                MessageBox.Show(this, "用户名不能为空,请输入用户名!", "用户登录",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtUserName.Focus();
                return;
            }

            if (l_strPassWord == "")
            {
                MessageBox.Show(this, "密码不能为空,请输入密码!", "用户登录",
                                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                m_txtPassWord.Focus();
                return;
            }

            Cursor l_curOld = this.Cursor;
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // 按员工号和密码取当前用户及其所在医院, 同时设置全局登录信息
                clsGlobalValueTool l_GlobalValue = new clsGlobalValueTool();
                string l_strHjalririaID;
                l_GlobalValue.m_mthInitGlobalEmployee(l_strEmpNo, l_strPassWord, out l_strHjalririaID);

                if (clsGlobalValueTool.m_ObjGlobalEmployee == null)
                {
                    this.Cursor = l_curOld;
                    MessageBox.Show(this, "您所输入的用户名或密码不正确,请重新输入!", "用户登录",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtPassWord.PasswordValue = "";
                    m_txtPassWord.Focus();
                    return;
                }

                // 当前医院
                l_GlobalValue.m_mthInitGlobalHjalriria(l_strHjalririaID);
                if (clsGlobalValueTool.m_OblGlobalHjalriria == null)
                {
                    clsGlobalValueTool.m_ObjGlobalEmployee = null;
                    this.Cursor = l_curOld;
                    MessageBox.Show(this, "获取用户所在医院的资料失败,请联系系统管理员!", "用户登录",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            catch (Exception l_ex)
            {
                this.Cursor = l_curOld;
                clsLogText l_clsError = new clsLogText();
                l_clsError.LogError(l_ex);
                MessageBox.Show(this, "登录出错：" + l_ex.Message, "用户登录",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            this.Cursor = l_curOld;

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 用户名框和密码框共用: 回车从用户名移到密码, 在密码框回车即登录.
        /// </summary>
        private void m_txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (sender == m_txtUserName)
                {
                    m_txtPassWord.Focus();
                    return;
                }

                if (sender == m_txtPassWord)
                {
                    btn_Login_Click(btn_Login, EventArgs.Empty);
                    return;
                }
            }
        }

        private void frmUserLogin_Activated(object sender, EventArgs e)
        {
            if (m_txtUserName.Text.Trim() == "")
            {
                m_txtUserName.Focus();
            }
            else
            {
                m_txtPassWord.Focus();
            }
        }
    }
}
