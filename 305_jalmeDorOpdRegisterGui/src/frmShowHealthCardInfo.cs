/*
 * Shows patient records in a details list and hands the caller the chosen row through two public
 * fields, read after the form closes. Double-click takes the card ID from column 0 and the ID
 * number from column 5, but refuses a row whose status column 2 is not "正常" and whose column 5 is
 * empty. Enter takes only the card ID: at once if column 4 has text, otherwise after the user
 * agrees to register the temporary card as a formal one. Escape, or a refusal, closes with the
 * fields unchanged.
 */
using System;
using System.Windows.Forms;
namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmShowHealthCardInfo : Form
    {
        internal System.Windows.Forms.ListView lvwPatientInfo;
        private System.Windows.Forms.ImageList imageL_Process;
        /// <summary>
        /// Stays empty unless a row is accepted, so callers can test for empty to detect a
        /// cancelled choice.
        /// </summary>
        public string m_strPatientCardID = string.Empty;
        public string m_strIDCardNO = string.Empty;
        public frmShowHealthCardInfo()
        {
            InitializeComponent();
        }
        private void lvwPatientInfo_DoubleClick(System.Object sender, System.EventArgs e)
        {
            if (this.lvwPatientInfo.Items.Count > 0)
            {
                int i = this.lvwPatientInfo.SelectedItems[0].Index;
                // A row passes if either test fails, e.g. status "正常" with empty column 5 is
                // accepted.
                if (this.lvwPatientInfo.Items[i].SubItems[2].Text.Trim() != "正常" && this.lvwPatientInfo.Items[i].SubItems[5].Text.Trim() == "")
                {
                    MessageBox.Show("本条记录无效，请选择有效信息！");
                    return;
                }
                this.m_strPatientCardID = this.lvwPatientInfo.Items[i].SubItems[0].Text.Trim();
                this.m_strIDCardNO = this.lvwPatientInfo.Items[i].SubItems[5].Text.Trim();
            }
            // The form also closes when the list is empty, leaving both fields empty.
            this.Close();
        }

        private void frmShowHealthCardInfo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (this.lvwPatientInfo.SelectedItems.Count > 0)
                {
                    int i = this.lvwPatientInfo.SelectedItems[0].Index;
                    // Column 4 is checked here, not column 2 or 5 as in the double-click path.
                    if (this.lvwPatientInfo.Items[i].SubItems[4].Text.Trim() != "")
                    {
                        this.m_strPatientCardID = this.lvwPatientInfo.Items[i].SubItems[0].Text.Trim();
                    }
                    else
                    {
                        DialogResult rsResult = MessageBox.Show("本卡为临时卡，是否需要注册为正式卡?", "提示", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                        if (rsResult == DialogResult.Yes)
                        {
                            this.m_strPatientCardID = this.lvwPatientInfo.Items[i].SubItems[0].Text.Trim();
                        }
                    }
                }
                // Closes whether or not a row was selected or the prompt answered Yes.
                this.Close();
            }

        }

        private void frmShowHealthCardInfo_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            System.Windows.Forms.SendKeys.Send("{TAB}");//方向键失灵，用tab去顶换行
        }
    }
}
