/*
 * Shows a fixed-size dialog of optional search criteria: activity time range, record date range,
 * theme, activity form (HDXS) and person-in-charge name, each switched on by its own checkbox that
 * enables the matching input. Checking any single criterion unchecks "all", and checking "all"
 * unchecks every criterion. Those handlers fire one another, which in turn disables and clears the
 * inputs. The query button checks that each enabled text criterion is filled in, then closes the
 * form with DialogResult.OK. The criteria controls are public fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
namespace jalmeDor.CommunityModule
{
    public partial class frmQuery : frmMDI_Child_Base
    {
        public frmQuery()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checking enables both pickers and unchecks "all". Unchecking only disables them, so the
        /// picked dates stay as they were.
        /// </summary>
        private void m_chkByActivityTime_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkByActivityTime.Checked == true)
            {
                m_dtpStartTime.Enabled = true;
                m_dtpEndTime.Enabled = true;
                m_chkAll.Checked = false;
            }
            else
            {
                m_dtpStartTime.Enabled = false;
                m_dtpEndTime.Enabled = false;
            }
        }

        private void m_chkByRecordDate_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkByRecordDate.Checked == true)
            {
                m_dtpStartDate.Enabled = true;
                m_dtpEndDate.Enabled = true;
                m_chkAll.Checked = false;
            }
            else
            {
                m_dtpStartDate.Enabled = false;
                m_dtpEndDate.Enabled = false;
            }
        }

        /// <summary>
        /// Unlike the two date handlers, unchecking here also empties the text box.
        /// </summary>
        private void m_chkByTheme_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkByTheme.Checked == true)
            {
                m_txtTheme.Enabled = true;
                m_chkAll.Checked = false;
            }
            else
            {
                m_txtTheme.Enabled = false;
                m_txtTheme.Text = "";
            }
        }

        private void m_chkByRecordName_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkByRecordName.Checked == true)
            {
                m_txtRecordName.Enabled = true;
                m_chkAll.Checked = false;
            }
            else
            {
                m_txtRecordName.Enabled = false;
                m_txtRecordName.Text = "";
            }
        }

        /// <summary>
        /// Only the checked state is handled, so unchecking "all" leaves the other boxes as they
        /// are. Setting each box to false fires that box's own handler, which disables its input.
        /// Those handlers set "all" to false only on their checked branch, so the two sets of
        /// handlers never call each other in a loop.
        /// </summary>
        private void m_chkAll_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkAll.Checked == true)
            {
                m_chkByActivityTime.Checked = false;
                m_chkByRecordDate.Checked = false;
                m_chkByRecordName.Checked = false;
                m_chkByTheme.Checked = false;
                m_chkHDXS.Checked = false;
            }
        }

        /// <summary>
        /// Checks run in the order theme, activity form, then name. The first checked box whose
        /// text is empty or only whitespace shows a message, takes focus and returns without
        /// closing the form. The date pickers have no check.
        /// </summary>
        private void m_btnOK_Click(object sender, EventArgs e)
        {
            if (m_chkByTheme.Checked == true)
            {
                if (m_txtTheme.Text.Trim() == "")
                {
                    MessageBox.Show("请输入你要查询的主题词", "高级查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtTheme.Focus();
                    return;
                }
            }
            if (m_chkHDXS.Checked == true)
            {
                if (m_txtHDXS.Text.Trim() == "")
                {
                    MessageBox.Show("请输入你要查询的活动形式内容", "高级查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtHDXS.Focus();
                    return;
                }
            }
            if (m_chkByRecordName.Checked == true)
            {
                if (m_txtRecordName.Text.Trim() == "")
                {
                    MessageBox.Show("请输入你要查询的负责人姓名", "高级查询", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    m_txtRecordName.Focus();
                    return;
                }
            }
            this.Close();
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Besides enabling the box, this handler also moves focus into it.
        /// </summary>
        private void m_chkHDXS_CheckedChanged(object sender, EventArgs e)
        {
            if (m_chkHDXS.Checked == true)
            {
                m_txtHDXS.Enabled = true;
                m_txtHDXS.Focus();
                m_chkAll.Checked = false;
            }
            else
            {
                m_txtHDXS.Enabled = false;
                m_txtHDXS.Text = "";
            }
        }

        /// <summary>
        /// Button的鼠标悬浮以及移动。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void m_button_setMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseOverBackColor = Color.FromArgb(255, 137, 33);
            ((Button)sender).ForeColor = Color.White;
            ((Button)sender).FlatAppearance.BorderColor = Color.FromArgb(230, 124, 30);
        }

        /// <summary>
        /// Puts back the fore and border colours that the designer gives m_btnOK, undoing
        /// m_button_setMouseMove.
        /// </summary>
        public void m_button_setMouseLeave(object sender, EventArgs e)
        {
            ((Button)sender).BackColor = System.Drawing.Color.White;
            ((Button)sender).ForeColor = Color.FromArgb(73, 90, 118);
            ((Button)sender).FlatAppearance.BorderColor = Color.Silver;
        }

        /// <summary>
        /// Uses the same colour for the pressed state as m_button_setMouseMove uses for the hover
        /// background.
        /// </summary>
        private void m_button_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            ((Button)sender).FlatAppearance.MouseDownBackColor = Color.FromArgb(255, 137, 33);
        }
    }
}
