/*
 * A small dialog lets the user pick an invoice date within the current calendar month. The date is
 * returned through SetInvoiceDate when the form closes with OK. btnOK_Click compares the picked
 * date with m_dtGetCurrentTime and asks for confirmation. At hjalriria privorix it can first
 * require a password check by an employee listed in parameter 0113. Pressing Enter in the picker
 * moves focus to the OK button.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using jalmeDor;

namespace jalmeDor.Opd.Print.Invoice.Gui
{
    public partial class frmSetInvoiceDate : Form
    {
        /// <summary>
        /// Remains DateTime.MinValue unless the OK path completes, so callers should check
        /// DialogResult before reading SetInvoiceDate.
        /// </summary>
        private DateTime _dtSetInvoiceDate = DateTime.MinValue;
        /// <summary>
        /// Refilled from parameter 0113 on each confirmed OK click at privorix.
        /// </summary>
        private List<string> m_objConfEmpNOArr = new List<string>();

        /// <summary>
        /// 设置的发票日期
        /// </summary>
        public DateTime SetInvoiceDate
        {
            get
            {
                return this._dtSetInvoiceDate;
            }
        }

        public frmSetInvoiceDate()
        {
            InitializeComponent();

            this.dateTime.ShowUpDown = false;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.dateTime.Text != null && this.dateTime.Text != "")
            {
                // The displayed text is parsed, and only year and month are compared. Any earlier
                // or later month is rejected, even a single day across a month boundary.
                DateTime dtDate = System.Convert.ToDateTime(this.dateTime.Text);
                DateTime dtNow = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime();
                if (dtDate.Year != dtNow.Year || dtDate.Month != dtNow.Month)
                {
                    MessageBox.Show("发票时间只允许在当前自然月里调整 ! ", "提示");
                    this.dateTime.Focus();
                }
                else
                {
                    DialogResult result = MessageBox.Show("确定需要修改发票日期 ? ", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (result == DialogResult.OK)
                    {
                        // A supervisor check applies only at hjalriria privorix, and only when
                        // parameter 0113 lists employee numbers. An empty list accepts the date
                        // directly.
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.privorix)
                        {
                            m_objConfEmpNOArr = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue(jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0113"), ';');
                            if (m_objConfEmpNOArr.Count > 0)
                            {
                                jalmeDor.Base.Login.frmVerifyEmpByPwd frmVerify = new jalmeDor.Base.Login.frmVerifyEmpByPwd();
                                bool blnFlag = false;
                                bool blnIsInConfArr = true;
                                // The verification dialog is shown repeatedly until a listed
                                // employee verifies or the user cancels. An unlisted employee gets
                                // a message and is prompted again.
                                while (!blnFlag)
                                {
                                    if (frmVerify.ShowDialog() != DialogResult.OK)
                                    {
                                        blnIsInConfArr = false;
                                        blnFlag = true;
                                    }
                                    else
                                    {
                                        if (m_objConfEmpNOArr.Contains(frmVerify.m_StrEmpNo))
                                        {
                                            blnFlag = true;
                                            blnIsInConfArr = true;
                                        }
                                        else
                                        {
                                            Pub.Utility.clsMessageBox.Show("对不起，(" + frmVerify.m_StrEmpName + ")没有审核权限！");
                                            blnIsInConfArr = false;
                                            blnFlag = false;
                                        }
                                    }
                                }
                                frmVerify.Close();

                                // Cancelling verification leaves this form open with no date set.
                                if (!blnIsInConfArr)//还原
                                {
                                    return;
                                }
                            }
                            // Stores the picker's Value rather than the parsed text.
                            this._dtSetInvoiceDate = this.dateTime.Value;
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                        else
                        {
                            this._dtSetInvoiceDate = this.dateTime.Value;
                            this.DialogResult = DialogResult.OK;
                            this.Close();
                        }
                    }
                }
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closing this way leaves SetInvoiceDate at its initial value.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void dateTime_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter only moves focus; the user still has to press OK to confirm.
                this.btnOK.Focus();
            }
        }
    }
}
