using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.Login
{
    /// <summary>
    /// 通过工号和密码进行用户验证: 验证通过后 m_StrEmpID / m_StrEmpName 为该员工, 以 DialogResult.OK 关闭;
    /// 给了角色名时员工还须具有该角色.
    /// </summary>
    public class frmVerifyEmpByPwd : Form
    {
        private readonly TextBox txtUserName;
        private readonly TextBox txtPassword;
        private readonly Label lblName;
        private readonly string m_strRoleName = string.Empty;
        private string m_strEmpID = string.Empty;
        private string m_strEmpName = string.Empty;
        private bool m_blnIsPass = false;

        public frmVerifyEmpByPwd()
        {
            this.Text = "密码验证";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new Size(300, 130);
            this.Controls.Add(new Label { Text = "工号:", Location = new Point(20, 20), AutoSize = true });
            txtUserName = new TextBox { Location = new Point(80, 16), Width = 110 };
            lblName = new Label { Location = new Point(200, 20), AutoSize = true };
            this.Controls.Add(new Label { Text = "密码:", Location = new Point(20, 55), AutoSize = true });
            txtPassword = new TextBox { Location = new Point(80, 51), Width = 190, UseSystemPasswordChar = true };
            Button btnOk = new Button { Text = "确定", Location = new Point(110, 90), Width = 75 };
            Button btnCancel = new Button { Text = "取消", Location = new Point(195, 90), Width = 75, DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new System.Windows.Forms.Control[] { txtUserName, lblName, txtPassword, btnOk, btnCancel });
            this.CancelButton = btnCancel;
            btnOk.Click += delegate { m_mthValidate(); };
            txtPassword.KeyDown += delegate (object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) m_mthValidate(); };
            txtUserName.KeyDown += txtUserName_KeyDown;
            this.Load += delegate { if (txtUserName.Text.Trim() == string.Empty) txtUserName.Focus(); else txtPassword.Focus(); };
        }

        /// <summary>
        /// 预先填入工号和姓名
        /// </summary>
        public frmVerifyEmpByPwd(string p_strEmpNO, string p_strEmpName)
            : this()
        {
            this.txtUserName.Text = p_strEmpNO;
            this.lblName.Text = p_strEmpName;
        }

        /// <summary>
        /// 员工还须具有角色 p_strRoleName
        /// </summary>
        public frmVerifyEmpByPwd(string p_strEmpNO, string p_strEmpName, string p_strRoleName)
            : this(p_strEmpNO, p_strEmpName)
        {
            this.m_strRoleName = p_strRoleName;
        }

        /// <summary>
        /// 工号框是否可改(可换人验证)
        /// </summary>
        public bool m_BlnChangeEmpEnabled
        {
            get { return txtUserName.Enabled; }
            set { txtUserName.Enabled = value; }
        }

        public string m_StrEmpID
        {
            get { return m_strEmpID; }
        }

        public string m_StrEmpName
        {
            get { return m_strEmpName; }
        }

        public string m_StrEmpNo
        {
            get { return this.txtUserName.Text.Trim(); }
        }

        /// <summary>输入的密码 (退费核对微信支付时用)</summary>
        public string PsWrod
        {
            get { return txtPassword.Text; }
        }

        public bool m_BlnIsPass
        {
            get { return m_blnIsPass; }
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            string strName = new clsGlobalValueTool().m_strEmployeeName(this.txtUserName.Text.Trim(), clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            if (string.IsNullOrEmpty(strName))
            {
                MessageBox.Show(this, "工号输入错误，未找到此工号员工！", "密码验证");
                this.txtUserName.SelectAll();
                return;
            }
            this.lblName.Text = strName;
            this.txtPassword.Focus();
        }

        private void m_mthValidate()
        {
            clsGlobalValueTool objTool = new clsGlobalValueTool();
            string strHjalririaID;
            clsGlobalEmployeeVO objEmp = objTool.m_objGetEmployeeInfo(this.txtUserName.Text.Trim(), this.txtPassword.Text, out strHjalririaID);
            m_blnIsPass = objEmp != null;
            if (!m_blnIsPass)
            {
                MessageBox.Show(this, "密码输入错误，请重新输入！", "密码验证");
                this.txtPassword.SelectAll();
                this.txtPassword.Focus();
                return;
            }
            if (!string.IsNullOrEmpty(m_strRoleName) && m_strRoleName.Trim() != string.Empty)
            {
                m_blnIsPass = false;
                clsGlobalRoleVO[] arrRole = objTool.m_objGetRoleEmp(objEmp.m_strEMPID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (arrRole != null)
                {
                    foreach (clsGlobalRoleVO objRole in arrRole)
                    {
                        if (objRole.m_strNAME_VCHR.Trim() == m_strRoleName)
                        {
                            m_blnIsPass = true;
                            break;
                        }
                    }
                }
                if (!m_blnIsPass)
                {
                    MessageBox.Show(this, "该员工不具有角色【" + m_strRoleName + "】", "密码验证");
                    return;
                }
            }
            m_strEmpID = objEmp.m_strEMPID_CHR;
            m_strEmpName = objEmp.m_strLASTNAME_VCHR;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
