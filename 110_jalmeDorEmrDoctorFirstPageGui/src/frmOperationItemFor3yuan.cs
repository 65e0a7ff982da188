/*
 * Implements a small dialog that edits one of three surgical record answers, picked by an integer
 * mode: stopping prophylactic antibiotics beyond 120 hours (with pre- or post-operative infection
 * and a post-operative day range), whether intraoperative CPR succeeded, and whether a pathogen
 * test was sent. Each constructor builds the controls, then calls m_strGetText, which sets the
 * window title and disables the panels of the other two questions. The save handler picks its
 * branch by comparing that title text, checks that a choice was made, writes integer or string
 * codes into the public fields, and closes the form.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmOperationItemFor3yuan : Form
    {
        /// <summary>
        /// Holds the answers. The record constructor replaces this default with the caller's
        /// object, so saving writes codes straight into it. The other constructors leave a fresh
        /// instance here.
        /// </summary>
        public clsInHjalririaMainRecord_Operation operation = new clsInHjalririaMainRecord_Operation();
        /// <summary>
        /// Pathogen-test answer as a string code: "1" yes, "2" no. Saving with neither radio
        /// checked stores "0". Until save it keeps the value passed in.
        /// </summary>
        public string m_strSFSJBYXJC = "";

        /// <param name="para"></param>
        public frmOperationItemFor3yuan(int para)
        {
            InitializeComponent();
            // Must follow InitializeComponent, because m_strGetText disables panels that must
            // already exist. The title it returns is what m_btnSave_Click later matches on.
            this.Text = m_strGetText(para);
        }

        /// <summary>
        /// 手术结束后超过120小时内停止预防性抗菌药物 / 术中是否实施心肺复苏治疗
        /// </summary>
        /// <param name="p_Operation"></param>
        /// <param name="para"></param>
        public frmOperationItemFor3yuan(clsInHjalririaMainRecord_Operation p_Operation, int para)
        {
            InitializeComponent();
            this.Text = m_strGetText(para);

            operation = p_Operation;
            // Infection code 1 means pre-operative infection and 2 means post-operative infection.
            // Any other value leaves both radios unchecked, and the day panel stays hidden as the
            // designer sets it.
            if (operation.m_intTZYFXKJYW_SFGR == 1)
            {
                m_rdbSQYGR.Checked = true;
                m_plSHJTGR.Visible = false;
            }
            else if (operation.m_intTZYFXKJYW_SFGR == 2)
            {
                // Checking m_rdbSHYGR also raises m_btnSHYGR_CheckedChanged, which shows the same
                // panel.
                m_plSHJTGR.Visible = true;
                m_rdbSHYGR.Checked = true;
                // Day codes 1 to 6 map to the radios labelled 3, 4-5, 6-7, 7-10, 10-14 and over
                // 14. For example, a stored 4 selects "7-10".
                if (operation.m_intTZYFXKJYW_SFGR_SHJTGR == 1)
                {
                    m_rdbSH3TFSGR.Checked = true;
                }
                else if (operation.m_intTZYFXKJYW_SFGR_SHJTGR == 2)
                {
                    m_rdbSH5TFSGR.Checked = true;
                }
                else if (operation.m_intTZYFXKJYW_SFGR_SHJTGR == 3)
                {
                    m_rdbSH7TFSGR.Checked = true;
                }
                else if (operation.m_intTZYFXKJYW_SFGR_SHJTGR == 4)
                {
                    m_rdbSH10TFSGR.Checked = true;
                }
                else if (operation.m_intTZYFXKJYW_SFGR_SHJTGR == 5)
                {
                    m_rdbSH14TFSGR.Checked = true;
                }
                else if (operation.m_intTZYFXKJYW_SFGR_SHJTGR == 6)
                {
                    m_rdbSHCG14TFSGR.Checked = true;
                }
                else
                {
                    // An unknown day code leaves no day range selected.
                    m_rdbSH3TFSGR.Checked = false;
                    m_rdbSH5TFSGR.Checked = false;
                    m_rdbSH7TFSGR.Checked = false;
                    m_rdbSH10TFSGR.Checked = false;
                    m_rdbSH14TFSGR.Checked = false;
                    m_rdbSHCG14TFSGR.Checked = false;
                }
            }

            // CPR code 1 selects yes and 2 selects no. Anything else leaves both radios unchecked,
            // so save asks for a choice.
            if (operation.m_intSFSSXFFSZL_SFCG == 1)
            {
                m_rdbSSXFFSZLSFCG_Y.Checked = true;
            }
            else if (operation.m_intSFSSXFFSZL_SFCG == 2)
            {
                m_rdbSSXFFSZLSFCG_N.Checked = true;
            }
            else
            {
                m_rdbSSXFFSZLSFCG_Y.Checked = false;
                m_rdbSSXFFSZLSFCG_N.Checked = false;
            }
        }

        /// <summary>
        /// 是否送检病原学检查
        /// </summary>
        /// <param name="para"></param>
        /// <param name="p_strSFSJBYXJC"></param>
        public frmOperationItemFor3yuan(int para, string p_strSFSJBYXJC)
        {
            InitializeComponent();
            this.Text = m_strGetText(para);
            m_strSFSJBYXJC = p_strSFSJBYXJC;
            // Plain string comparison, so null or any other text leaves both radios unchecked.
            if (m_strSFSJBYXJC == "1")
            {
                m_rdbSFSJBYXJC_Y.Checked = true;
            }
            else if (m_strSFSJBYXJC == "2")
            {
                m_rdbSFSJBYXJC_N.Checked = true;
            }
            else
            {
                m_rdbSFSJBYXJC_Y.Checked = false;
                m_rdbSFSJBYXJC_N.Checked = false;
            }
        }

        /// <summary>
        /// Returns the title for modes 1 to 3. Any other mode gets an empty title and disables no
        /// panel. Save then matches no branch, so the button does nothing.
        /// </summary>
        private string m_strGetText(int para)
        {
            if (para == 1)
            {
                m_plSSXFFSZLSFCG.Enabled = false;
                m_plSFSJBYXJC.Enabled = false;
                return "手术结束后超过120小时内停止预防性抗菌药物";
            }
            else if (para == 2)
            {
                m_plSSJSH.Enabled = false;
                m_plSFSJBYXJC.Enabled = false;
                return "术中是否实施心肺复苏治疗";
            }
            else if (para == 3)
            {
                m_plSSJSH.Enabled = false;
                m_plSSXFFSZLSFCG.Enabled = false;
                return "是否送检病原学检查";
            }
            else
            {
                return "";
            }
        }

        private void m_btnSave_Click(object sender, EventArgs e)
        {
            // The comparison uses the exact literal returned by m_strGetText, so a title changed
            // in one place must be changed in both.
            if (this.Text == "手术结束后超过120小时内停止预防性抗菌药物")
            {
                if (!m_rdbSQYGR.Checked && !m_rdbSHYGR.Checked)
                {
                    MessageBox.Show("请勾选是否术后感染！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                else if (m_rdbSHYGR.Checked)
                {
                    // Post-operative infection is only saved once one of the six day ranges is
                    // chosen.
                    if (!m_rdbSH3TFSGR.Checked
                        && !m_rdbSH5TFSGR.Checked
                        && !m_rdbSH7TFSGR.Checked
                        && !m_rdbSH10TFSGR.Checked
                        && !m_rdbSH14TFSGR.Checked
                        && !m_rdbSHCG14TFSGR.Checked)
                    {
                        MessageBox.Show("请勾选术后多少天发生感染！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    //术前有感染
                    if (m_rdbSQYGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR = 1;
                    }
                    //术后有感染
                    else if (m_rdbSHYGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR = 2;
                    }
                    else
                    {
                        operation.m_intTZYFXKJYW_SFGR = 0;
                    }

                    // The chosen day radio is turned back into its code. For example, "10-14"
                    // stores 5 and "over 14" stores 6.
                    if (m_rdbSH3TFSGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 1;
                    }
                    else if (m_rdbSH5TFSGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 2;
                    }
                    else if (m_rdbSH7TFSGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 3;
                    }
                    else if (m_rdbSH10TFSGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 4;
                    }
                    else if (m_rdbSH14TFSGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 5;
                    }
                    else if (m_rdbSHCG14TFSGR.Checked)
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 6;
                    }
                    else
                    {
                        operation.m_intTZYFXKJYW_SFGR_SHJTGR = 0;
                    }

                    this.Close();
                }
                else
                {
                    //术前有感染
                    operation.m_intTZYFXKJYW_SFGR = 1;
                    // The pre-operative branch writes only the infection code and leaves any
                    // earlier day code in the record as it was.
                    this.Close();
                }
            }
            else if (this.Text == "术中是否实施心肺复苏治疗")
            {
                // Saving is refused until yes or no is chosen.
                if (!m_rdbSSXFFSZLSFCG_Y.Checked && !m_rdbSSXFFSZLSFCG_N.Checked)
                {
                    MessageBox.Show("请勾选是否实施心肺复苏治疗！", "jalmeDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                //心肺复苏治疗成功 1-是 2-否
                if (m_rdbSSXFFSZLSFCG_Y.Checked)
                {
                    operation.m_intSFSSXFFSZL_SFCG = 1;
                }
                else if (m_rdbSSXFFSZLSFCG_N.Checked)
                {
                    operation.m_intSFSSXFFSZL_SFCG = 2;
                }
                else
                {
                    operation.m_intSFSSXFFSZL_SFCG = 0;
                }

                this.Close();
            }
            else if (this.Text == "是否送检病原学检查")
            {
                // This mode has no required choice: with neither radio checked, "0" is stored and
                // the form still closes.
                if (m_rdbSFSJBYXJC_Y.Checked)
                {
                    m_strSFSJBYXJC = "1";
                }
                else if (m_rdbSFSJBYXJC_N.Checked)
                {
                    m_strSFSJBYXJC = "2";
                }
                else
                {
                    m_strSFSJBYXJC = "0";
                }

                if (m_strSFSJBYXJC != null)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// The pre- and post-operative radios share the panel m_plSHYGR, so choosing pre-operative
        /// unchecks post-operative and hides the day panel here. The hidden day radios keep their
        /// checked state.
        /// </summary>
        private void m_btnSHYGR_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbSHYGR.Checked)
            {
                m_plSHJTGR.Visible = true;
            }
            else
            {
                m_plSHJTGR.Visible = false;
            }
        }
    }
}
