/*
 * Handles keyboard, click and focus events for the patient registration form and hands every
 * lookup, reset and save to the controller held in objController. The label of btnSave ("保存 F2"
 * for a new record, "修改 F2" for an edit) and the label of btnParticular ("详细资料 F6>>" for the
 * compact layout) are the shared state that later handlers read to pick the next focus target, so
 * any code that changes these strings must keep them exact. Most Enter handlers move focus along a
 * fixed field order when m_blHIS is set and the form is in save mode; otherwise they send a Tab
 * key. The district list, the accounting-unit list and the shared date-key counter are the other
 * shared state, and each is kept in step by its own set of handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Security;
using System.Xml;
using System.Data.SqlClient;
using System.Security.Principal;


using System.Web.Services.Protocols;
using System.Data.SqlTypes;



using evveTra.Core.Entity;
using evveTra.Core.Utils;
using jalmeDor;

using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Controller;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Pub.Barcode;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Cryptography;
using jalmeDor.Pub.ThirdPartyPayment;

using IdcardDLL;
using HealthCard;
using IC_Card;
using Valrilor.ElecHealthCode.Gui;
using Valrilor.ElecHealthCode;
using Valrilor.ElectronicInvoice;

//server
using Ins.Interface;
using Ins.Interface.RENLERA;

//shared
using Pub.Bizlogic;
using Pub.Bizlogic.Message;

using Aro.NetTechnology;

namespace jalmeDor.Opd.Register.Gui
{
	/// <summary>
	/// 病人登记资料
	/// </summary>
	public partial class frmPatientHealthCard : jalmeDor.Base.Gui.frmMDI_Child_Base
	{


        #region 清除
        /// <summary>
        /// 清除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnNew_Click(object sender, System.EventArgs e)
        {
            //检查是否为自动发卡
            bool blIsAutoChekc = this.m_cmbAutoGetCardID.Checked;

            // The controller reset runs before the local fields are cleared, so the values set
            // here are not overwritten by it.
            this.objController.Reset();
            this.txtPatientid.Text = "";
            // Unchecking and then restoring the box raises CheckedChanged twice when it was
            // checked. The first call enables and focuses txtPatientid, and the second call resets
            // again and focuses the pay type when isCheck is 0.
            this.m_cmbAutoGetCardID.Checked = false;

            this.m_cmbAutoGetCardID.Checked = blIsAutoChekc;


            btnSave.Text = "保存 F2";

            // Under automatic card issue the patient id field is left as the checkbox handler set
            // it, and it is cleared only in manual mode.
            if (!this.m_cmbAutoGetCardID.Checked)
                this.txtPatientid.Text = "";
            // Focus is chosen last, after every field change above, so the caret ends on the first
            // field that can be edited.
            this.m_mthReset();
        }


        /// <summary>
        /// 清除后焦点设定
        /// </summary>
        private void m_mthReset()
        {
            // txtPatientid can be disabled, so focus falls back to the pay type combo, because a
            // disabled control cannot take focus.
            if (this.txtPatientid.Enabled)
            {
                this.txtPatientid.Focus();
            }
            else
            {
                this.cobPaytypeid.Focus();
            }
        }
        #endregion

        #region 查询



        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQry_Click(object sender, System.EventArgs e)
        {
            // Moving the grid cursor back to the first row before the controller rebuilds the view
            // keeps the CurrencyManager position inside the new row count.
            if (this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Count > 0)
            {
                this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Position = 0;
            }
            // The string argument chooses the query mode in the controller, and the same method
            // also takes "模糊查询" and "精确查询" from the search handlers.
            this.objController.m_SetDatagrid("时间查询", null);
            return;
        }

        #endregion

        #region LISTVIEW单击选择记录
        /// <summary>
        /// LISTVIEW单击选择记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvPatient_Click(object sender, System.EventArgs e)
        {
            if (this.lsvPatient.SelectedItems.Count > 0)
            {
                // The list view columns are read by fixed index: 2 insurance number, 3 name, 4
                // sex, 5 birth date, 6 ID number, 7 phone, 8 address. Changing the column order of
                // lsvPatient breaks this mapping.
                txtPatientName.Text = lsvPatient.SelectedItems[0].SubItems[3].Text;
                txtAddress.Text = lsvPatient.SelectedItems[0].SubItems[8].Text;
                txtPhone.Text = lsvPatient.SelectedItems[0].SubItems[7].Text;
                txtInsuranceID.Text = lsvPatient.SelectedItems[0].SubItems[2].Text;
                txtIDCard.Text = lsvPatient.SelectedItems[0].SubItems[6].Text;
                this.FindSelectItem(cboSex, lsvPatient.SelectedItems[0].SubItems[4].Text.ToString().Trim());
                this.m_dtpBirthDate.Text = lsvPatient.SelectedItems[0].SubItems[5].Text;
                // The Tag records the name exactly as it was loaded. Taking a record from the list
                // switches the save button into edit mode.
                this.txtPatientName.Tag = this.txtPatientName.Text;
                btnSave.Text = "修改 F2";
            }
        }
        #endregion

        #region 还原病历号
        /// <summary>
        /// 还原病历号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobStatus_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Every change of selection in the status combo calls the controller's revoke routine,
            // with no check of which item was picked.
            this.objController.m_RevokeRecord();
        }
        #endregion

        #region 检索查询

        /// <summary>
        /// 检索查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_txtFieltValue_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            //设置当前表格行为首行
            if (this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Count > 0)
            {
                // Resetting to the first row happens on every key press, not only on Enter, so
                // typing in the search box always keeps the grid at the top.
                this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Position = 0;
            }
            // Character 13 is carriage return (Enter). The two radio buttons are tested
            // separately, and each checked one starts its own query.
            if (e.KeyChar == 13)
            {

                if (this.m_rdbBlrQue.Checked) //模糊查询时
                {
                    this.objController.m_SetDatagrid("模糊查询", null);
                }
                if (this.m_rdbNicetyQue.Checked) //精确查询时
                {
                    this.objController.m_SetDatagrid("精确查询", null);
                }
            }
        }

        #endregion

        #region 双击将数据显示出来
        /// <summary>
        /// 双击将数据显示出来
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dtgPatient_DoubleClick(object sender, System.EventArgs e)
        {
            // No principal is available here, so null is passed on to the controller's edit
            // routine.
            IPrincipal __principalParam = null;
            if (this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Count > 0)
            {
                // The id comes from the PATIENTID_CHR column of the row under the grid's current
                // position, so the grid must be bound to that same DefaultView.
                string __strPatientID_CHRParam = ((System.Data.DataRowView)(this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Current))["PATIENTID_CHR"].ToString();
                this.objController.m_lngEditPatient(__principalParam, __strPatientID_CHRParam);

            }
            // Switching back to the first tab raises tCtPatient_SelectedIndexChanged, which moves
            // focus to txtPatientid.
            this.tCtPatient.SelectedIndex = 0;
        }
        #endregion

        #region 换TAB时


        /// <summary>
        /// 换TAB时
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tCtPatient_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // A non-empty Pid locks the form to one patient. Any try to open the query tab is
            // undone before the warning appears.
            if (Pid != "")
            {
                // Resetting SelectedIndex inside its own change event raises the event again with
                // index 0, and that second pass only sets focus.
                if (((TabControl)sender).SelectedIndex == 1)
                {
                    ((TabControl)sender).SelectedIndex = 0;
                    MessageBox.Show("当前系统设置为不能检索别的患者信息。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            if (((TabControl)sender).SelectedIndex == 1)
            {
                this.cobPaytypeid.Select();
            }
            else
            {
                this.txtPatientid.Select();
            }
        }
        #endregion

        #region 回车自动转文本框
        /// <summary>
        /// 回车自动转文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPhone_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The lookup by phone (mode 3) runs only when neither the patient id nor the ID
                // number has been entered, so it never overrides a record chosen by those keys.
                if (string.IsNullOrEmpty(this.txtPatientid.Text.Trim()) && string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
                {
                    this.objController.m_setPatientInfoByIDCard(3);
                }
                // When m_blHIS is set and a new record is being saved, focus jumps straight to the
                // contact person field and skips the fields in between. Otherwise Tab follows the
                // form's tab order.
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    txtContactpersonFirstaName.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region 病历号回车键
        /// <summary>
        /// 病历号回车键
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPatientid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)//全部回车键
            {
                // An Enter on an empty id resets the controller, so pressing Enter on a blank
                // field clears the form.
                if (this.txtPatientid.Text.Trim().Length == 0)
                {
                    this.objController.Reset();
                }
                else
                {
                    //如果勾选健康卡,只取前10位
                    if (this.chkHealthCard.Checked == true)
                    {
                        // With the health card option checked, the raw input is first normalised
                        // by clsPatientCardTool before the lookup.
                        txtPatientid.Text = clsPatientCardTool.m_strGetPatientCard(txtPatientid.Text.Trim());
                    }
                    //如果没有勾选但卡号长度为24则卡号进行转换
                    else if (this.chkHealthCard.Checked == false && txtPatientid.Text.Trim().Length == 24)
                    {
                        // A 24-character scan holds the id and a check code. For example, a
                        // 24-character input puts characters 0–15 into txtPatientid and characters
                        // 16–23 into txtVerfyNumber.
                        string __IDCardNo = this.txtPatientid.Text.Trim();
                        //清除之前录入的
                        txtVerfyNumber.Text = "";
                        txtPatientid.Text = "";
                        //重新赋值病例号
                        txtPatientid.Text = __IDCardNo.Substring(0, 16);
                        //重新赋值校验码
                        txtVerfyNumber.Text = __IDCardNo.Substring(16, 8);
                    }
                    else
                    {
                        // For any other input the old check code is cleared, so a stale code is
                        // never sent with a new id.
                        txtVerfyNumber.Text = "";
                    }
                    this.m_mthLoadPatInfo();
                }
            }
        }

		/// <summary>
		/// 加载患者信息
		/// </summary>
        private void m_mthLoadPatInfo()
        {
            // m_QulForCare returns a status code, and m_Orientation runs whatever the status. Code
            // 0 puts the form in edit mode, code 1 resets it for a new save, and any other value
            // sends focus to the pay type.
            long __lngResult = this.objController.m_QulForCare();
            this.objController.m_Orientation();
            if (__lngResult == 0)
            {
                this.txtPatientName.Tag = this.txtPatientName.Text;
                btnSave.Text = "修改 F2";
                // This hjalriria skips the card type and goes straight to the payment type.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.贵港港北)
                {
                    this.cobPaytypeid.Focus();
                }
                else
                {
                    // The card type is guessed from the id length and the health card box. For
                    // example, "123456789" (9 characters, box unchecked) selects 市民卡, and a
                    // 10-character id with the box checked selects 内部就诊卡. Other lengths keep the
                    // current value.
                    if (this.txtPatientid.Text.Length == 9 && !this.chkHealthCard.Checked)
                    {
                        this.cobCardType.txtValuse = "市民卡";
                    }
                    else if (this.txtPatientid.Text.Length == 10 && this.chkHealthCard.Checked)
                    {
                        this.cobCardType.txtValuse = "内部就诊卡";
                    }
                    this.cobCardType.Focus();
                }
            }
            else if (__lngResult == 1)
            {
                btnSave.Text = "保存 F2";
                // Reset runs before the card type is set, so the guessed card type outlives the
                // reset. The Tab then moves on to the next field.
                this.objController.Reset();

                if (this.txtPatientid.Text.Length == 9 && !this.chkHealthCard.Checked)
                {
                    this.cobCardType.txtValuse = "市民卡";
                }
                else if (this.txtPatientid.Text.Length == 10 && this.chkHealthCard.Checked)
                {
                    this.cobCardType.txtValuse = "内部就诊卡";
                }
                SendKeys.Send("{TAB}");
            }
            else
            {
                this.cobPaytypeid.Focus();
            }
        }
		#endregion

		#region 详细资料,保存
        /// <summary>
        /// 详细资料
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btnParticular_Click(System.Object sender, System.EventArgs e)
        {
            // The button caption doubles as the layout flag. This text means the compact view is
            // showing and should expand.
            if (btnParticular.Text == "详细资料 F6>>")
            {
                btnParticular.Text = "<<基本资料 F6";
                // The query tab is added only when it is missing, so a second expand does not add
                // a duplicate page.
                if (tCtPatient.TabPages.Count < 2)
                    tCtPatient.TabPages.Add(this.m_tPgQulPatient);
                this.m_SetVissible(true);
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                // The form is maximised first and restored last so that the new 550×460 size takes
                // effect as the normal-state bounds.
                WindowState = FormWindowState.Maximized;
                btnParticular.Text = "详细资料 F6>>";
                m_SetVissible(false);
                Size = new Size(550, 460);
                // Removing the query tab in compact mode also stops
                // tCtPatient_SelectedIndexChanged from ever seeing index 1 there.
                tCtPatient.TabPages.Remove(this.m_tPgQulPatient);
                WindowState = FormWindowState.Normal;
            }
        }

        #endregion

        #region 医保类型改变事件


        #region 医保类型的CHANGE事件

        /// <summary>
        /// 医保类型的CHANGE事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void cobPaytypeid_m_evtChange(System.Object sender, System.EventArgs e)
        {
            ((clsCtl_PatientHealthCard)this.objController).selectType();
            // The pay type Tag holds its id. This throws if the Tag is null, so selectType must
            // run first.
            string __txt = this.cobPaytypeid.Tag.ToString();
            // The payment type whose id equals strZalranexID always makes the ID number required.
            // The leading "*" marks the field as required, and TabStop puts the field into the Tab
            // order.
            if (__txt == this.strZalranexID)
            {
                lbIDCard.Text = "*身份证件号";
                txtIDCard.TabStop = true;
            }
            else
            {
                // At this hjalriria, a Tag of "2" on the insurance number also makes the ID number
                // required for non-insurance payment types.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.深圳职业病医院
                    && this.txtInsuranceID.Tag != null
                    && this.txtInsuranceID.Tag.ToString() == "2")
                {
                    //非医保类型,身份证也必填
                    lbIDCard.Text = "*身份证件号";
                    // When the rule above does not apply, the general required-field setting "8"
                    // decides the label and TabStop.
                    txtIDCard.TabStop = true;
                }
                else
                {
                    if (this.m_blnIsMustInput("8"))
                    {
                        lbIDCard.Text = "*身份证件号";
                        txtIDCard.TabStop = true;
                    }
                    else
                    {
                        lbIDCard.Text = "身份证件号";
                        txtIDCard.TabStop = false;
                    }
                }
            }
            // The district picker appears only when the pay type name contains "区" and districts
            // have been loaded. It takes focus and gets a default selection when nothing is
            // checked yet.
            if (this.cobPaytypeid.txtValuse.Contains("区") && this.m_lsvDistrict.Items.Count > 0)//柳州社保存在区列表
            {
                this.m_lsvDistrict.Visible = true;
                this.m_lsvDistrict.BringToFront();
                if (!this.m_lsvDistrict.Focused)
                    this.m_lsvDistrict.Focus();
                if (this.m_lsvDistrict.Items.Count > 0 && this.m_lsvDistrict.CheckedItems.Count == 0)
                {
                    // The focused item wins over the first item, so the picker reopens on the
                    // entry that was last highlighted.
                    if (this.m_lsvDistrict.FocusedItem != null)
                    {
                        this.m_lsvDistrict.FocusedItem.Selected = true;
                    }
                    else
                    {
                        this.m_lsvDistrict.Items[0].Selected = true;
                    }
                }
            }
            else
            {
                // Hiding the list raises m_lsvDistrict_VisibleChanged, which updates lblDistrict
                // before the loop below clears it.
                this.m_lsvDistrict.Visible = false;
                // Unchecking an item removes it from CheckedItems at once, so j is stepped back to
                // read slot 0 again until the collection is empty.
                for (int j = 0; j < m_lsvDistrict.CheckedItems.Count; j++)//选择其他类型,清掉所有list的CHECKED
                {
                    m_lsvDistrict.CheckedItems[j].Checked = false;
                    j--;
                }
                // The label is cleared after the loop because the VisibleChanged handler ran while
                // items were still checked and may have written a district name.
                this.lblDistrict.Text = "";
                if (this.txtInsuranceID.Enabled == true)
                {
                    this.txtInsuranceID.Focus();
                }
                else
                {
                    this.txtPatientName.Focus();
                }


            }

        }


        #endregion
        #endregion

        #region 性别、婚姻

        /// <summary>
        /// Sets bldown only when Down is pressed on the last item of the sender combo, and clears
        /// it for any other key.
        /// </summary>
        private void cboSex_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //当选择的是最后一个选项而且按下的是Down键时
            if (((ComboBox)sender).SelectedIndex == ((ComboBox)sender).Items.Count - 1 && e.KeyCode == Keys.Down)
                bldown = true;
            else
                bldown = false;

        }
        /// <summary>
        /// Entering the marital status combo opens its drop-down at once, so the choice can be made
        /// from the keyboard.
        /// </summary>
        private void cobMarried_Enter(object sender, System.EventArgs e)
        {
            this.cobMarried.DroppedDown = true;
        }

        /// <summary>
        /// Same drop-down behaviour as the marital status combo, for the employee flag.
        /// </summary>
        private void cboIsemployee_Enter(object sender, System.EventArgs e)
        {
            this.cboIsemployee.DroppedDown = true;
        }
        #endregion

        #region 将文本框之前的空格去掉
        /// <summary>
        /// 将文本框之前的空格去掉
        /// </summary>
        private void txtPatientid_Leave(object sender, System.EventArgs e)
        {
            // System setting "1711" is read for the current hjalriria. Any value other than "1"
            // sends the id through clsPatientCardTool when focus leaves.
            if (this.txtPatientid.Text.Trim().Length > 0)
            {
                string __Q = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711"
                    , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                //3673is 病历号是否保留前面0
                if (__Q != "1")
                {
                    txtPatientid.Text = clsPatientCardTool.m_strGetPatientCard(txtPatientid.Text.Trim());
                }

            }
            // Card reading is stopped on every leave, even when the field is empty.
            this.m_mthStopReadCard();//关闭读卡
        }

        #endregion


        #region 检索查询
        /// <summary>
        /// 检索查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonXP1_Click(object sender, System.EventArgs e)
        {
            // An empty or all-space search condition is rejected before any query runs.
            if (this.m_txtFieltValue.Text.Trim() == "")
                MessageBox.Show(this, "查询条件不能为空", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                try
                {
                    // The wait cursor is restored after both catch blocks, so it resets whether or
                    // not the query throws.
                    this.Cursor = Cursors.WaitCursor;
                    //设置当前表格行为首行
                    if (this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Count > 0)
                    {
                        this.m_dtgPatient.BindingContext[this.objController.m_dtbPatient.DefaultView, null].Position = 0;
                    }

                    if (this.m_rdbBlrQue.Checked == true)//模糊查询时
                    {
                        this.objController.m_SetDatagrid("模糊查询", null);
                    }
                    if (this.m_rdbNicetyQue.Checked == true)//精确查询时
                    {
                        this.objController.m_SetDatagrid("精确查询", null);
                    }
                }
                catch (SystemException _SysEx) { MessageBox.Show(this, _SysEx.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                catch (Exception _Exception) { MessageBox.Show(this, _Exception.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information); }
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 点击自动发卡事件
        /// <summary>
        /// 自动发卡时出发的事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmbAutoGetCardID_CheckedChanged(object sender, System.EventArgs e)
        {
            // isCheck acts as a gate. Only when it is 0 does checking the box reset the form and
            // move to the pay type.
            if (this.m_cmbAutoGetCardID.Checked)
            {
                if (isCheck == 0)
                {
                    this.objController.Reset();
                    cobPaytypeid.Focus();
                }
            }
            else
            {
                // Turning automatic issue off always makes the id field editable again and focuses
                // it.
                this.txtPatientid.Enabled = true;
                this.txtPatientid.Focus();
            }
        }
        #endregion

        #region 屏蔽非数字键
        /// <summary>
        /// 输入的内容如果全是数字，则剔除非数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPatientid_TextChanged(object sender, System.EventArgs e)
        {
            //记录下光标位置
            int __intSite = this.txtPatientid.SelectionStart;
            //3673is 病历号是否保留前面0

            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711"
                   , clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) != "1")
            {


                // When setting "1711" is not "1", every non-digit, spaces included, is stripped.
                // For example, "12 3a4" becomes "1234".
                string __strPattern = "[^0-9]";
                //如果病历号录入全是数字类型，则剔除非数字字符（包括空格）
                txtPatientid.Text = System.Text.RegularExpressions.Regex.Replace(txtPatientid.Text, __strPattern, "");

                // A five-digit value of 99999 has every 9 removed by the pattern "[^0-8]", which
                // leaves the field empty.
                if (txtPatientid.Text.Length == 5)
                {
                    if (Convert.ToInt64(txtPatientid.Text.Trim()) == 99999)
                    {
                        string __strPattern1 = "[^0-8]";
                        //如果病历号录入全是数字类型，则剔除非数字字符（包括空格）
                        txtPatientid.Text = System.Text.RegularExpressions.Regex.Replace(txtPatientid.Text.TrimEnd(), __strPattern1, "");

                    }
                }
            }
            //还原原始光标位置
            if (__intSite > 0)
            {
                // After a character is stripped the caret goes back one place. For example, typing
                // "a" with the caret at 4 removes it and leaves the caret at 3.
                this.txtPatientid.SelectionStart = __intSite - 1;
            }

            // If the caret was at the end of the text and nothing shortened it, it is put back at
            // the end.
            if (__intSite == txtPatientid.Text.Length)
            {
                txtPatientid.SelectionStart = __intSite;
            }

        }
        #endregion

        #region 身份证号按下回车后查询患者信息
        /// <summary>
        /// 身份证号按下回车后查询患者信息，再到下一个输入栏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtIDCard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The lookup by ID number (mode 2) needs both an ID type and a number. Otherwise
                // Enter only moves focus on.
                if (!string.IsNullOrEmpty(this.cobIDCardType.txtValuse.Trim()) &&
                    !string.IsNullOrEmpty(this.txtIDCard.Text.Trim()))
                {
                    this.objController.m_setPatientInfoByIDCard(2);
                }

                // With m_blHIS set and save mode on, focus jumps to the address field. Otherwise
                // Tab follows the form's tab order.
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    txtAddress.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region 当血型按下回车后到下一个输入栏输入
        /// <summary>
        /// 当血型按下回车后到下一个输入栏输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comBloodType_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // With m_blHIS set and save mode on, focus goes to the allergy combo. Otherwise
                // Tab follows the form's tab order.
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    comIFALLERGIC.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region 当对是否过敏按下回车后到下一个输入栏输入
        /// <summary>
        /// 当对是否过敏按下回车后到下一个输入栏输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comIFALLERGIC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // In compact mode the allergy description is reached only when the answer is "有".
                // Otherwise Enter goes straight to save.
                if (btnParticular.Text == "详细资料 F6>>")
                {
                    if (comIFALLERGIC.Text == "有")
                    {
                        ALLERGICDESC.Focus();
                    }
                    else
                    {
                        btnSave.Focus();
                    }
                }
                else
                {
                    // In detailed mode a disabled description is skipped. Focus goes to save when
                    // m_blHIS is set and a new record is being saved, and to the nationality field
                    // otherwise.
                    if (ALLERGICDESC.Enabled == false)
                        if (m_blHIS && btnSave.Text.Contains("保存"))
                        {
                            btnSave.Focus();
                        }
                        else
                        {

                            m_txtNationality.Focus();
                        }
                    else
                        ALLERGICDESC.Focus();
                }
            }
        }

        /// <summary>
        /// 当过敏描述按下回车后到下一个输入栏输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ALLERGICDESC_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // The description is the last field in compact mode, so Enter goes to save. In
                // detailed mode it goes on to nationality.
                if (btnParticular.Text == "详细资料 F6>>")
                {
                    btnSave.Focus();
                }
                else
                {
                    m_txtNationality.Focus();
                }
            }
        }
        #endregion

        #region 离开医保类型时还原原医保号
        /// <summary>
        /// 离开医保类型时，若患者及医保类型与原记录相同则还原原医保号
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cobPaytypeid_Leave(object sender, System.EventArgs e)
        {
            // The old insurance number is restored only when OldPatient_VO is set, the trimmed
            // name matches and the pay type name matches. Changing either one keeps whatever is
            // typed.
            if (OldPatient_VO != null && OldPatient_VO.strPatientName == this.txtPatientName.Text.Trim())
            {
                if (OldPatient_VO.strPayTypeName == this.cobPaytypeid.txtValuse.Trim())
                {
                    txtInsuranceID.Text = OldPatient_VO.strPayTypeNO;
                }
            }
        }
        #endregion

        #region 区域选择事件
        #region ItemChecked（选择时）
        private void m_lsvDistrict_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Only one district may be checked at a time, so every other checked entry is cleared.
            if (this.m_lsvDistrict.CheckedItems.Count > 1)
            {
                for (int i = 0; i < this.m_lsvDistrict.CheckedItems.Count; i++)
                {
                    if (this.m_lsvDistrict.CheckedItems[i] != e.Item)
                    {
                        this.m_lsvDistrict.CheckedItems[i].Checked = false;
                    }
                }
            }
            if (e.Item.Checked)
            {
                // The Tag receives a two-string array: the pay type text at index 0 and the
                // district text at index 1.
                string[] paras = new string[2];
                paras[0] = this.cobPaytypeid.Text;
                paras[1] = e.Item.SubItems[0].Text;
                this.m_lsvDistrict.Tag = paras;
                // Hiding the list raises VisibleChanged, which copies the checked district into
                // lblDistrict.
                this.m_lsvDistrict.Visible = false;
                this.txtInsuranceID.Focus();
            }
        }
        #endregion

        #region KeyPress 回车键
        private void m_lsvDistrict_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)//回车键
            {
                // Enter on the item that is already checked and selected simply closes the picker
                // without changing the choice.
                if (this.m_lsvDistrict.CheckedItems.Count > 0 && this.m_lsvDistrict.SelectedItems.Count > 0)
                {
                    if (this.m_lsvDistrict.CheckedItems[0].Index == this.m_lsvDistrict.SelectedItems[0].Index)
                    {
                        this.m_lsvDistrict.Visible = false;
                        this.txtInsuranceID.Focus();
                        return;
                    }
                }
                // As with the clearing loop above, i is stepped back because each uncheck removes
                // the item from CheckedItems.
                for (int i = 0; i < this.m_lsvDistrict.CheckedItems.Count; i++)
                {
                    this.m_lsvDistrict.CheckedItems[i].Checked = false;
                    i--;
                }
                // Checking the selected item raises m_lsvDistrict_ItemChecked, which stores the
                // choice, hides the list and moves focus on.
                if (this.m_lsvDistrict.SelectedItems.Count > 0)
                    this.m_lsvDistrict.SelectedItems[0].Checked = true;
            }
        }
        #endregion

        #region VisibleChanged 可见性改变时
        //可见性改变时
        private void m_lsvDistrict_VisibleChanged(object sender, System.EventArgs e)
        {
            // When the list hides, lblDistrict shows the first checked district, or is cleared
            // when none is checked. An empty list leaves the label as it was.
            if (!this.m_lsvDistrict.Visible)
                if (this.m_lsvDistrict.Items.Count > 0)
                    if (this.m_lsvDistrict.CheckedItems.Count > 0)
                        this.lblDistrict.Text = this.m_lsvDistrict.CheckedItems[0].SubItems[0].Text;
                    else
                        this.lblDistrict.Text = "";
            // In compact mode the form widens from 550 to 600 while the picker is visible and
            // narrows again when it hides.
            if (btnParticular.Text == "详细资料 F6>>")
            {
                if (!this.m_lsvDistrict.Visible)
                    Size = new Size(550, 460);
                else Size = new Size(600, 460);
            }
        }
        #endregion

        #region Leave 当控件失去焦点后隐藏
        private void m_lsvDistrict_Leave(object sender, System.EventArgs e)
        {
            this.m_lsvDistrict.Visible = false;
        }
        #endregion
        #endregion

        /// <summary>
        /// Passes the controller's patient pay type value object out to callers of the form.
        /// </summary>
        public clstPatientPaytype_VO m_GetPatienVO
        {
            get
            {
                return ((clsCtl_PatientHealthCard)this.objController).m_GetPatienVO;
            }
        }
        #region 是否过敏选择触发的事件
        /// <summary>
        /// 是否选择是否过敏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comIFALLERGIC_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only "有" enables the allergy description. Any other answer disables and clears it,
            // so stale text is never kept.
            if (comIFALLERGIC.Text.Trim() == "有")
                ALLERGICDESC.Enabled = true;
            else
            {
                ALLERGICDESC.Enabled = false;
                ALLERGICDESC.Clear();
            }
        }
        #endregion

        #region 退出
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnClose_Click(object sender, System.EventArgs e)
        {
            // The No result is set before Close, so a caller that used ShowDialog sees the form as
            // closed without saving.
            this.DialogResult = DialogResult.No;
            this.Close();
        }
        #endregion


        #region 性别回车及进入
        /// <summary>
        /// 性别按下回车后到下一个输入栏输入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSex_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                // With m_blHIS set and save mode on, focus jumps to the age field. Otherwise Tab
                // follows the form's tab order.
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    m_Age.Focus();
                }
                else
                    System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// 性别有变完全选择完再赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cboSex_Enter(object sender, System.EventArgs e)
        {
            // m_blnFlag suppresses the automatic drop-down for one entry and is then cleared, so
            // the next entry opens the list again.
            if (!m_blnFlag)
                this.cboSex.DroppedDown = true;
            else
                m_blnFlag = false;
        }
        #endregion

        #region 从配置文件XML获取打印机名称

        public string m_mthGetPrint()     // 打印机的名称
        {
            try
            {
                // The relative path is resolved against the process's current directory.
                string __PrinterFilePath = "LoginFile.xml";
                if (System.IO.File.Exists(__PrinterFilePath))
                {
                    System.Xml.XmlDocument __Doc = new XmlDocument();
                    // With XmlResolver set to null, the document loads without fetching any
                    // external DTDs or entities.
                    __Doc.XmlResolver = null;
                    __Doc.Load(__PrinterFilePath);
                    System.Xml.XmlNode __PrinterNode = __Doc.DocumentElement.SelectNodes("//Printer")[0];
                    // An XPath starting with "//" searches the whole document and not just under
                    // the Printer node. A missing Printer element throws, which is caught and
                    // returns null.
                    System.Xml.XmlNode __ReceiptPrinterNode = __PrinterNode.SelectSingleNode("//InitPatientPrinter");
                    if (__ReceiptPrinterNode != null)
                    {
                        return __ReceiptPrinterNode.Attributes["PrinterName"].Value.ToString();
                    }
                }
            }
            catch
            {
                // Any failure while reading returns null, as does a missing file or a missing
                // InitPatientPrinter node.
                return null;
            }

            return null;
        }

        #endregion

        #region 引用记录


        private void lsvPatientA_Click(object sender, System.EventArgs e)
        {
            // Each click on the referenced-records list asks the controller to show the chosen
            // record.
            this.objController.m_ViewRecord();
        }

        private void lsvPatientA_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After a selection change the record is shown and focus moves to the name, so editing
            // can start at once.
            this.objController.m_ViewRecord();
            this.txtPatientName.Focus();

        }



        #endregion



        private void txtPatientid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }


        private void txtInsuranceID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The accounting-unit mode is detected from the label text "记帐单位". In this mode
                // Enter takes the highlighted unit code from lsvUnite and then checks it.
                if (this.lbInsuranceID.Text == "记帐单位")
                {
                    if (this.lsvUnite.SelectedIndices.Count > 0)
                    {
                        this.txtInsuranceID.Text = this.lsvUnite.SelectedItems[0].Text;
                        this.lsvUnite.Visible = false;
                    }
                    this.m_SetUnitName();
                }
                // Focus always moves to the name on Enter, whether or not the unit name lookup
                // succeeded.
                this.txtPatientName.Focus();
            }
            else
            {
                if (this.lbInsuranceID.Text != "记帐单位")
                {
                    return;
                }
                if (this.lsvUnite.Items.Count == 0)
                {
                    return;
                }
                // Up and Down move the selection within the list's bounds. For example, with 3
                // items and index 2 selected, Down does nothing because 2 + 1 is not less than 3.
                if (this.lsvUnite.SelectedIndices.Count > 0)
                {
                    int intCount = this.lsvUnite.Items.Count;
                    int intIndex = this.lsvUnite.SelectedIndices[0];
                    if (e.KeyCode == Keys.Down)
                    {
                        if (intIndex + 1 < intCount)
                        {
                            this.lsvUnite.Items[intIndex + 1].Selected = true;
                            this.lsvUnite.Items[intIndex + 1].EnsureVisible();
                        }
                    }
                    else if (e.KeyCode == Keys.Up)
                    {
                        if (intIndex > 0)
                        {
                            this.lsvUnite.Items[intIndex - 1].Selected = true;//3502is
                            this.lsvUnite.Items[intIndex - 1].EnsureVisible();
                        }
                    }
                }
                else
                {
                    // With items present but none selected, any other key selects the first item.
                    this.lsvUnite.Items[0].Selected = true;
                }
            }
        }


        private void m_SetUnitName()
        {
            //判断记帐单位文本框不能为空202151
            string strUnitNO = this.txtInsuranceID.Text.Trim();
            // The name starts empty. If the service call fails or finds nothing, it stays empty
            // and the error message below is shown.
            string __strUnitName = string.Empty;

			//3505is 增加判断，记帐单位代码非空才继续
			if ( strUnitNO == string.Empty )
			{
				MessageBox.Show("请输入记帐单位编号.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
				Inf_clsPatient_Supported_Svc __objFun = null;
				try
				{
					__objFun = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
					// The unit name comes back through the ref parameter, looked up by unit code
					// and current hjalriria id.
					__objFun.m_lngGetAcctUnitName(strUnitNO, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, ref __strUnitName);
				}
				catch (Exception ex)
				{
					jalmeDor.Pub.Utility.clsLogText obj = new jalmeDor.Pub.Utility.clsLogText();
					// A failed call to the service is only logged. The user then sees the
					// "incorrect code" message because the name is still empty.
					obj.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + ex.Message);
				}
				finally
				{
					if (__objFun != null)
					{
						__objFun = null;
					}
				}


				if (__strUnitName == string.Empty)
				{
					//200750 该记帐单位代码不对，请重新输入提示
					MessageBox.Show("输入记帐单位编号不正确，请重新输入.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{

					// The unit name found by the service is put into the employer field.
					this.txtEmployer.Text = __strUnitName;
					this.txtPatientName.Focus();
				}
			}
        }
        private bool FindWindow(string strText)//查找字符串
        {
            return false;
        }


        private void m_mthChangeRegister()
        {
        }

        private void frmPatient_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.Q)
                {
                    // Ctrl+Q is refused while a typed id is still unsaved, which is shown by the
                    // save button reading "保存 F2".
                    if (this.txtPatientid.Text != "")
                    {
                        if (this.btnSave.Text == "保存 F2")
                        {
                            MessageBox.Show("请先保存数据!", "ixlavex");

                            return;
                        }
                    }
                    m_mthChangeRegister();
                    return;
                }
            }
            // Each function key maps to one action: F1 old-system lookup, F2 save, F3 start card
            // reading, F4 delete (only when enabled), F5 btnBih_Click, F6 layout toggle, F7 card
            // reading for city "015", F9 card issue on the read/write device.
            if (e.KeyCode == Keys.F1)//调用老医保服务接口方法，根据身份证读区卡病人信息
            {
                ((clsCtl_PatientHealthCard)this.objController).m_mthLoadOldSysPatintInfo();
            }
            else if (e.KeyCode == Keys.F2)
            {
                this.btnSave_Click(null, null);//保存
            }
            else if (e.KeyCode == Keys.F3)
            {
                this.m_mthReadyReadCard();
            }
            else if (e.KeyCode == Keys.F6)//详细资料
            {
                this.btnParticular_Click(null, null);
            }
            else if (e.KeyCode == Keys.F7)//柳州接口
            {
                if (this.m_strYBCity == "015")
                {
                    // For city "015" lblDistrict.Tag is expected to hold a DataView of pay types.
                    // Single quotes in the name are doubled so that the RowFilter expression stays
                    // valid.
                    DataView dv_tempPaytype = (DataView)this.lblDistrict.Tag;
                    dv_tempPaytype.RowFilter = "paytypename_vchr = '" + (this.cobPaytypeid.txtValuse ?? string.Empty).Replace("'", "''") + "'";
                    int index = 0;
                    if (dv_tempPaytype.Count > 0)
                    {
                        // The rownum column of the matching row indexes the controller's Paytypeid
                        // list. When no row matches, index 0 is used.
                        index = int.Parse(dv_tempPaytype[0]["rownum"].ToString());
                    }
                    string strPaytypeID = ((clsCtl_PatientHealthCard)this.objController).Paytypeid[index];
                    m_mthGxjsReadCard(strPaytypeID);
                }
            }
            else if (e.KeyCode == Keys.F12)//无任何效果
            {
                return;
            }
            else if (e.KeyCode == Keys.F4)
            {
                if (this.btnDel.Enabled)
                {
                    this.btnDel_Click(null, null);//删除
                }

            }
            else if (e.KeyCode == Keys.F5)
            {
                this.btnBih_Click(null, null);
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape first closes an open district picker and returns focus to the insurance
                // id. Only when the picker is closed does it close the form.
                if (this.m_lsvDistrict.Visible)
                {
                    this.m_lsvDistrict.Visible = false;
                    this.txtInsuranceID.Focus();
                    return;
                }
                else if (Pid == "")
                {
                    this.Close();//退出

                }
                else
                {
                    // When Pid is set, the form returns Cancel, which closes it if it was shown
                    // with ShowDialog.
                    this.DialogResult = DialogResult.Cancel;
                }
            }
            else if (e.KeyCode == Keys.F9)
            {
                if (this.chkUseRWDevice.Checked)
                {
                    // The card issue dialog starts from the current id, and the port and track
                    // values are passed only when they are filled in.
                    frmCreateCardNO frm = new frmCreateCardNO(this.txtPatientid.Text.Trim());
                    //传电子健康卡号和查询到的电子健康卡卡号，如果不一样，则继续发卡操作
                    if (this.txtCom.Text.Trim() != string.Empty)
                    {
                        frm.SJECardCom = this.txtCom.Text.Trim();
                    }
                    if (this.txtTrack.Text.Trim() != string.Empty)
                    {
                        frm.SJECardTrack = this.txtTrack.Text.Trim();
                    }
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Only an OK result takes the new card number, which then moves focus to
                        // the pay type.
                        this.txtPatientid.Text = frm.CardNO;
                        this.cobPaytypeid.Focus();
                    }
                }
            }



        }


        #region 限制光标移动
        private void dtpFromDat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Enter is turned into a Right arrow to move to the next date part. count is shared by
            // all four date pickers, so for example the third Enter makes count 3 (> 2), sends Tab
            // and resets it to 0.
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Right}");
                this.count = this.count + 1;
            }
            // The count check runs on every key press, but only Enter raises count.
            if (this.count > 2)
            {
                SendKeys.Send("{TAB}");
                this.count = 0;
            }
        }

        private void dtpToDat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Right}");
                this.count = this.count + 1;
            }
            if (this.count > 2)
            {
                SendKeys.Send("{TAB}");
                this.count = 0;
            }

        }

        private void dtpFirstDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Character 8 is Backspace, which here jumps back to the pay type and does not edit
            // the date.
            if (e.KeyChar == 8)
            {
                this.cobPaytypeid.Focus();
                return;
            }
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Right}");
                this.count = this.count + 1;
            }
            if (this.count > 2)
            {
                SendKeys.Send("{TAB}");
                this.count = 0;
            }

        }

        private void dtpBirthDate_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                SendKeys.Send("{Right}");
                this.count = this.count + 1;
            }
            if (this.count > 2)
            {
                SendKeys.Send("{TAB}");
                this.count = 0;
            }
        }
        #endregion

        #region 计算岁数格式
        private bool m_blnAgeValidate()
        {
            bool m_blnReturn = true;
            // An empty age only moves focus to the birth date picker and passes the check.
            if (m_Age.Text != "")
            {
                DateTime dtmCurrent = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime();
                string[] strTmpArray = m_Age.Text.Split(new char[] { '.' });
                short shtAge;
                // The age must be a whole number that fits a short, with at most one decimal
                // point. For example, "30" and "30.5" pass, while "1.2.3" or "abc" shows a warning
                // and returns false.
                if (strTmpArray.Length > 2 || !short.TryParse(strTmpArray[0], out shtAge))
                {
                    MessageBox.Show("错误的岁数！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    m_blnReturn = false;
                    return m_blnReturn;
                }
                else
                {
                    int year;
                    int month;
                    string strTmp = "";
                    if (strTmpArray.Length == 2)
                    {
                        year = dtmCurrent.Year - Convert.ToInt16(strTmpArray[0].ToString());
                        month = dtmCurrent.Month - 6;
                        if (month < 0)
                        {
                            year--;
                            month = dtmCurrent.Month - 6 + 12;
                            strTmp = year.ToString() + "-" + month.ToString() + "-01";
                        }
                        else
                        {
                            month = dtmCurrent.Month - 6 - 12;
                            strTmp = year.ToString() + "-" + month.ToString() + "-01";
                        }
                    }
                    else
                    {
                        year = dtmCurrent.Year - Convert.ToInt16(strTmpArray[0].ToString());
                        strTmp = year.ToString() + "-01-01";
                    }
                }
            }
            else
            {
                m_dtpBirthDate.Focus();
            }
            return m_blnReturn;
        }
        #endregion

        #region 指纹
        private void buttonXP2_Click(object sender, System.EventArgs e)
        {
            jalmeDor.Pub.FingerPrint.clsFingerPrint objFP = new jalmeDor.Pub.FingerPrint.clsFingerPrint();
            byte[] EmpFinger = null;
            Image img = null;
            // The capture call fills both the template bytes and the preview image through ref
            // parameters.
            objFP.GetFingerPrint(ref EmpFinger, ref img);

            // The form updates only when an image comes back. The raw template is kept in the
            // picture box's Tag, and the placeholder picture is hidden.
            if (img != null)
            {
                this.m_ImgEmpFingerprint.Image = img;
                this.m_ImgEmpFingerprint.Tag = EmpFinger;
                this.picFinger.Visible = false;
            }
        }


        #endregion
    }
}
