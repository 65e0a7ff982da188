/*
 * Password check dialog. The caller passes an employee number and name, and optionally a role,
 * shows the window, and on return reads m_BlnIsPass, m_StrEmpID and m_StrEmpName. Pressing Enter
 * in the password box or clicking OK runs m_mthValidate, which verifies the number and password
 * through the global employee tool and, when a role was given, also requires that role. A pass
 * stores the employee ID and name and closes with DialogResult true; a failure shows a message and
 * keeps the window open.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using jalmeDor;

namespace Emr.Editor
{
    /// <summary>
    /// 通过工号和密码进行用户验证
    /// </summary>
    public partial class frmVerifyEmpByPwd : System.Windows.Window
    {
        public frmVerifyEmpByPwd()
        {
            this.InitializeComponent();

            this.lblName.Content = string.Empty;
            // Every constructor runs this one, so the number box always starts disabled and
            // Window_Loaded then puts focus in the password box.
            this.txtUserName.IsEnabled = false;
        }
        public frmVerifyEmpByPwd(string p_strEmpNO, string p_strEmpName)
            : this()
        {
            this.txtUserName.Text = p_strEmpNO;
            this.lblName.Content = p_strEmpName;
        }
        public frmVerifyEmpByPwd(string p_strEmpNO, string p_strEmpName, string p_strRoleName)
            : this(p_strEmpNO, p_strEmpName)
        {
            this.m_strRoleName = p_strRoleName;
        }
        private long m_lngRes = -1;
        public long m_LngRes
        {
            get { return m_lngRes; }
        }
        private bool m_blnIsPass = false;
        public bool m_BlnIsPass
        {
            get { return m_blnIsPass; }
        }
        private string m_strEmpID = string.Empty;
        public string m_StrEmpID
        {
            get { return m_strEmpID; }
        }
        /// <summary>
        /// Read live from the text box and trimmed, so it reflects edits made after the dialog
        /// opened.
        /// </summary>
        public string m_StrEmpNo
        {
            get { return this.txtUserName.Text.Trim(); }
        }
        private string m_strEmpName = string.Empty;
        public string m_StrEmpName
        {
            get { return m_strEmpName; }
        }

        private string m_strRoleName = string.Empty;
        private void txtPassword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.btnOk_Click(null, null);
            }
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if (!this.txtUserName.IsEnabled && e.Key == Key.Enter)
            {
                jalmeDor.Base.Global.Info.clsGlobalValueTool v_objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
                // An empty or null name means the number is unknown; focus stays on the number box
                // until a valid number is entered.
                string v_strTemp = v_objTool.m_strEmployeeName(this.txtUserName.Text.Trim(), jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                if (string.IsNullOrEmpty(v_strTemp))
                {
                    MessageBox.Show("工号输入错误，未找到此工号员工！", "密码验证");
                    this.txtUserName.SelectAll();
                    this.txtUserName.Focus();
                }
                else
                {
                    this.lblName.Content = v_strTemp;
                    this.txtPassword.Focus();
                }
            }
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            this.m_mthValidate(true);
        }
        private void m_mthValidate(bool p_blnShowForm)
        {
            bool p_IsPass = false;
            jalmeDor.Base.Global.Info.clsGlobalValueTool v_objTool = new jalmeDor.Base.Global.Info.clsGlobalValueTool();
            // A null result means the number and password did not match. The hjalriria ID is passed
            // by ref, so the call may replace the shared global value.
            jalmeDor.Base.Global.Data.clsGlobalEmployeeVO v_ouEmpInfo = v_objTool.m_objGetEmployeeInfo(this.txtUserName.Text.Trim(), this.txtPassword.Password, out jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            p_IsPass = v_ouEmpInfo != null;
            if (!p_IsPass)
            {
                if (p_blnShowForm)
                {
                    MessageBox.Show("密码输入错误，请重新输入！", "密码验证");
                    this.txtPassword.SelectAll();
                    this.txtPassword.Focus();
                }
            }
            else
            {
                // 需要验证角色
                if (this.m_strRoleName != null && this.m_strRoleName.Trim() != string.Empty)
                {
                    p_IsPass = false;
                    jalmeDor.Base.Global.Data.clsGlobalRoleVO[] v_arrRole = v_objTool.m_objGetRoleEmp(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, v_ouEmpInfo.m_strEMPID_CHR);
                    // A null role array counts as no matching role and fails the check.
                    if (v_arrRole != null)
                    {
                        foreach (jalmeDor.Base.Global.Data.clsGlobalRoleVO v_objRole in v_arrRole)
                        {
                            // Only the service's role name is trimmed, and the match is exact and
                            // case-sensitive: a stored 'Doctor ' matches m_strRoleName 'Doctor',
                            // but m_strRoleName ' Doctor' matches nothing.
                            if (v_objRole.m_strNAME_VCHR.Trim() == this.m_strRoleName)
                            {
                                p_IsPass = true;
                                break;
                            }
                        }
                    }
                }
                if (!p_IsPass)
                {
                    if (p_blnShowForm)
                    {
                        MessageBox.Show("该员工不具有角色【" + this.m_strRoleName + "】", "密码验证");
                    }
                }
            }
            if (p_IsPass)
            {
                this.m_strEmpID = v_ouEmpInfo.m_strEMPID_CHR;
                // The display name comes from m_strLASTNAME_VCHR of the verified record, not from
                // the name passed to the constructor.
                this.m_strEmpName = v_ouEmpInfo.m_strLASTNAME_VCHR;
                /// 验证没问题，直接关闭窗体
                this.DialogResult = true;
                this.Close();
            }

            // Set after the pass branch, so m_BlnIsPass also reports false after a failed attempt
            // while the window stays open for another try.
            this.m_blnIsPass = p_IsPass;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.txtUserName.IsEnabled)
            {
                this.txtUserName.Focus();
            }
            else
            {
                this.txtPassword.Focus();
            }
        }
    }
}
