/*
 * Lets up to four employees each confirm a work number and password in one of four panels, and
 * keeps each accepted employee record in that panel's Tag for other code to read. Each confirm
 * button passes its panel's trimmed inputs to m_mthLogin, which asks the global value tool for the
 * employee and organization ID. Each cancel button calls m_mthClean, which drops the record and
 * empties the panel's text boxes. m_mthGetParam reads a panel back by index 0 to 3. Closing the
 * form only hides it, so stored records outlive the window.
 */
using System;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// 登录设置窗体
    /// </summary>
    public partial class frmLoginRecord : Form
    {
        //全局变量工具对象
        private clsGlobalValueTool m_objTool = null;

        /// <summary>
        /// 构造函数
        /// </summary>
        public frmLoginRecord()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载事件
        /// </summary>
        private void frmLoginRecord_Load(object sender, EventArgs e)
        {
            // The tool is created here rather than in the constructor, so m_mthLogin must not run
            // before the form has loaded, because it needs m_objTool to be set.
            m_objTool = new clsGlobalValueTool();
        }

        /// <summary>
        /// 登录窗体关闭响应事件
        /// </summary>
        private void frmLoginRecord_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Panels with no accepted record get their typed work number and password wiped, while
            // panels holding a record keep both their text and their record.
            if (pnlF1.Tag == null)
            {
                m_mthClean(pnlF1);
            }
            if (pnlF2.Tag == null)
            {
                m_mthClean(pnlF2);
            }

            if (pnlF3.Tag == null)
            {
                m_mthClean(pnlF3);
            }
            if (pnlF4.Tag == null)
            {
                m_mthClean(pnlF4);
            }
            // Cancelling the close and hiding instead keeps this form instance, and every panel's
            // Tag, alive, so the caller can show it again or read records through m_mthGetParam.
            this.Hide();
            e.Cancel = true;
        }

        /// <summary>
        /// 登录方法
        /// </summary>
        public void m_mthLogin(string p_strEmpNO, string p_strEmpPwd, Control p_objControl)
        {
            // An empty work number stops here with a message before any lookup, but an empty
            // password is still passed on to the lookup.
            if (string.IsNullOrEmpty(p_strEmpNO))
            {
                MessageBox.Show("工号不能为空");
                return;
            }
            string strOrganizationID = string.Empty;

            // The lookup fills strOrganizationID as an out value, and the code treats a null
            // result as a failed lookup.
            clsGlobalEmployeeVO objEmpInfo = m_objTool.m_objGetEmployeeInfo(p_strEmpNO, p_strEmpPwd, out strOrganizationID);
            if (null != objEmpInfo)
            {
                // A matching employee is accepted only when the returned organization ID is
                // non-empty and equals the current hjalriria's ID. Any failure leaves the panel's
                // Tag as it was.
                if (!string.IsNullOrEmpty(strOrganizationID) && strOrganizationID == clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR)
                {
                    // Storing the record in the panel's Tag is what marks that slot as set, and
                    // both m_mthGetParam and the closing handler test this Tag.
                    p_objControl.Tag = objEmpInfo;
                    MessageBox.Show(string.Format("工号{0}，设置成功！", p_strEmpNO));
                }
                else
                {
                    MessageBox.Show("设置错误，请确认工号和密码是否正确！");
                }
            }
            else
            {
                MessageBox.Show("设置错误，请确认工号和密码是否正确！");
            }
        }

        /// <summary>
        /// 清除文本框
        /// </summary>
        public void m_mthClean(Control p_objControl)
        {
            // The Tag is cleared first so the slot stops reporting an employee. After that, only
            // direct TextBox children are emptied, which in these panels are the work number and
            // password boxes, and the labels and buttons are left as they are.
            p_objControl.Tag = null;

            foreach (Control control in p_objControl.Controls)
            {
                if (control is TextBox)
                {
                    control.Text = "";
                }
            }           
        }

        /// <summary>
        /// 获取登录用户的工号和姓名
        /// </summary>
        /// <param name="p_intIndex">对象索引（0-3可选）</param>
        /// <param name="p_strEmpNo">工号</param>
        /// <param name="p_strEmpName">人员名称</param>
        public void m_mthGetParam(int p_intIndex, out string p_strEmpNo, out string p_strEmpName)
        {
            // Both outputs start empty, so an index outside 0 to 3, an unset panel, or a record
            // with an empty name all return two empty strings. For example, index 2 maps to pnlF3,
            // the third row.
            p_strEmpNo = "";
            p_strEmpName = "";
            switch (p_intIndex)
            {
                case 0:
                    // The cast assumes any non-null Tag is a clsGlobalEmployeeVO, which holds
                    // because only m_mthLogin assigns a non-null Tag.
                    if (pnlF1.Tag != null && !string.IsNullOrEmpty(((clsGlobalEmployeeVO)pnlF1.Tag).m_strLASTNAME_VCHR))
                    {
                        p_strEmpNo = ((clsGlobalEmployeeVO)pnlF1.Tag).m_strEMPID_CHR;
                        p_strEmpName = ((clsGlobalEmployeeVO)pnlF1.Tag).m_strLASTNAME_VCHR;
                    }
                    break;
                case 1:
                    if (pnlF2.Tag != null && !string.IsNullOrEmpty(((clsGlobalEmployeeVO)pnlF2.Tag).m_strLASTNAME_VCHR))
                    {
                        p_strEmpNo = ((clsGlobalEmployeeVO)pnlF2.Tag).m_strEMPID_CHR;
                        p_strEmpName = ((clsGlobalEmployeeVO)pnlF2.Tag).m_strLASTNAME_VCHR;
                    }
                    break;
                case 2:
                    if (pnlF3.Tag != null && !string.IsNullOrEmpty(((clsGlobalEmployeeVO)pnlF3.Tag).m_strLASTNAME_VCHR))
                    {
                        p_strEmpNo = ((clsGlobalEmployeeVO)pnlF3.Tag).m_strEMPID_CHR;
                        p_strEmpName = ((clsGlobalEmployeeVO)pnlF3.Tag).m_strLASTNAME_VCHR;
                    }
                    break;
                case 3:
                    if (pnlF4.Tag != null && !string.IsNullOrEmpty(((clsGlobalEmployeeVO)pnlF4.Tag).m_strLASTNAME_VCHR))
                    {
                        p_strEmpNo = ((clsGlobalEmployeeVO)pnlF4.Tag).m_strEMPID_CHR;
                        p_strEmpName = ((clsGlobalEmployeeVO)pnlF4.Tag).m_strLASTNAME_VCHR;
                    }
                    break;
            }
        }

        /// <summary>
        /// 文本框回车响应事件
        /// </summary>
        public void m_mthTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter moves focus to the next control in tab order, so in each panel the user
                // can go from work number to password to the confirm button by pressing Enter.
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// 设置工号按钮1响应事件
        /// </summary>
        private void m_btnSetting1_Click(object sender, EventArgs e)
        {
            // The inputs are trimmed, so a work number of only spaces is rejected as empty. pnlF1
            // is the slot that receives the record, and buttons 2 to 4 do the same for their own
            // panels.
            m_mthLogin(m_txtEmpNo1.Text.ToString().Trim(), m_txtPwd1.Text.ToString().Trim(), pnlF1);
        }

        /// <summary>
        /// 设置工号按钮2响应事件
        /// </summary>
        private void m_btnSetting2_Click(object sender, EventArgs e)
        {
            m_mthLogin(m_txtEmpNo2.Text.ToString().Trim(), m_txtPwd2.Text.ToString().Trim(), pnlF2);
        }

        /// <summary>
        /// 设置工号按钮3响应事件
        /// </summary>
        private void m_btnSetting3_Click(object sender, EventArgs e)
        {
            m_mthLogin(m_txtEmpNo3.Text.ToString().Trim(), m_txtPwd3.Text.ToString().Trim(), pnlF3);
        }

        /// <summary>
        /// 设置工号按钮4响应事件
        /// </summary>
        private void m_btnSetting4_Click(object sender, EventArgs e)
        {
            m_mthLogin(m_txtEmpNo4.Text.ToString().Trim(), m_txtPwd4.Text.ToString().Trim(), pnlF4);
        }

        /// <summary>
        /// 取消按钮1响应事件
        /// </summary>
        private void m_btnCancel1_Click(object sender, EventArgs e)
        {
            // Cancel drops the stored record as well as the text, so m_mthGetParam(0, ...) returns
            // empty strings afterward.
            m_mthClean(pnlF1);
        }

        /// <summary>
        /// 取消按钮2响应事件
        /// </summary>
        private void m_btnCancel2_Click(object sender, EventArgs e)
        {
            m_mthClean(pnlF2);
        }

        /// <summary>
        /// 取消按钮3响应事件
        /// </summary>
        private void m_btnCancel3_Click(object sender, EventArgs e)
        {
            m_mthClean(pnlF3);
        }

        /// <summary>
        /// 取消按钮4响应事件
        /// </summary>
        private void m_btnCancel4_Click(object sender, EventArgs e)
        {
            m_mthClean(pnlF4);
        }
    }
}
