/*
 * Saves a patient record from the registration form. btnSave_Click checks the fields in a fixed
 * order and stops at the first failure, showing a message box and usually focusing the control at
 * fault. Many checks apply only when m_blnIsMustInput returns true for a numeric code. System
 * parameters "9109" and "0100" hold ';'-separated pay type IDs that need extra checks. The save
 * button's caption decides the path: a new record goes through the controller's AddNewPatientR and
 * an edit through SetPatientA, and either path then records the insurance number and reports the
 * result. m_mthSetExit lets a successful new save close the form, and btnBih_Click hands off to
 * m_thSave.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Pub.FingerPrint;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Control;
using jalmeDor.Pub.ReadCard;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ins.Interface;
using Valrilor.ElectronicInvoice;
using Newtonsoft.Json;
using Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.HealthCard;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.ObjectGenerator;

namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmPatient : frmMDI_Child_Base
    {
        #region "操作病人档案事件 "


        public void btnSave_Click(object sender, System.EventArgs e)
        {
            //把掉本控件的焦点，使其他控件调用他的lostfouce事件
            lblCellPhone.Focus();
            //判断是否有必须输入项

            if (txtPatientid.Text.Length < 10 && txtPatientid.Text.Length > 0)
            {
                // A card number shorter than 10 characters is left-padded with zeros to exactly
                // 10: "123" becomes "0000000000123", and its last 10 characters give "0000000123".
                // An empty box and numbers of 10 or more characters are left as they are.
                string strPatientid = "";
                strPatientid = "0000000000" + txtPatientid.Text;
                txtPatientid.Text = strPatientid.Substring(strPatientid.Length - 10);
            }
            // These start as null. AddNewPatientR fills the three value objects through out
            // parameters. In the edit path they are passed into SetPatientA still null, and its
            // out parameter then supplies PatientVO. iptUser is never assigned, so both controller
            // calls receive null for it.
            jalmeDor.Opd.ValueObject.clsPatient_VO PatientVO = null;
            jalmeDor.Opd.ValueObject.clsclsPatientIdxVO PatientIdxVO = null;
            jalmeDor.Opd.ValueObject.clsPatientCardVO CardVO = null;
            IPrincipal iptUser = null;
            // First chain of checks. The branches exclude each other, so only the first failure is
            // reported. IsNullOrEmpty lets a name of only spaces pass here; the trimmed check
            // under code "5" further down catches that case.
            if (string.IsNullOrEmpty(txtPatientName.Text))
            {
                MessageBox.Show("姓名不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (m_blnIsMustInput("19") && txtMobile.Text == string.Empty)
            {
                // Code "19" makes the mobile number required.
                MessageBox.Show("手机号码不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtMobile.Focus();
            }
            else if ((!(txtMobile.Text == string.Empty)) && (!(txtMobile.Text.Trim().Length == 11)))
            {
                // Any mobile number that is entered must be exactly 11 characters after trimming.
                // Only the length is checked, so "12345678901" passes and "1234" fails.
                MessageBox.Show("手机号码输入不正确！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (m_blnIsMustInput("2") && string.IsNullOrEmpty(cobPaytypeid.txtValuse))
            {
                // Code "2" makes the pay type required. It is tested on the combo's displayed
                // value, txtValuse, not on its Tag.
                MessageBox.Show("费用类型不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                cobPaytypeid.Focus();
            }
            else
            {
                #region 磨人档案员按需判断信息
                // When a pay type is chosen and the insurance field is blank, system parameter
                // "9109" for the current hjalriria is split on ';'. For example, "01;05" gives
                // ["01","05"]; a Tag of "05" then shows the field's own label with a required
                // message and ends the save.
                if (cobPaytypeid.Tag != null && txtInsuranceID.Text.Trim().Length == 0)
                {

                    List<string> lsPayID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("9109", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

                    if (lsPayID.Contains(cobPaytypeid.Tag.ToString()))
                    {
                        MessageBox.Show(lbInsuranceID.Text + "不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        txtInsuranceID.Focus();
                        return;
                    }
                }
                // Code "4" requires the insurance field only while that field is enabled. If
                // m_blnInputYBNo is false and the label contains 医保编号, the save ends silently with
                // no message.
                if (m_blnIsMustInput("4") && txtInsuranceID.Enabled && txtInsuranceID.Text == "")
                {
                    if (!m_blnInputYBNo && lbInsuranceID.Text.Contains("医保编号")) { return; }
                    MessageBox.Show("请输入" + lbInsuranceID.Text + "编号", "系统提示");
                    txtInsuranceID.Focus();
                }
                else if (m_lsvDistrict.Visible && m_lsvDistrict.CheckedItems.Count == 0)
                {
                    // While the district list is visible, at least one district must be checked.
                    MessageBox.Show("区公费病人必须选取择所属地区！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_lsvDistrict.Focus();
                }
                else if (m_dtpBirthDate.Value < Convert.ToDateTime("1880-01-01 00:00:00"))
                {
                    // Birth dates before 1880-01-01 are rejected.
                    MessageBox.Show("出生年月不能小于1880-01-01", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_dtpBirthDate.Focus();
                }
                else if ((m_dtpBirthDate.Value > System.DateTime.Now))
                {
                    // A birth date after the current time is rejected, and the age box is cleared
                    // so that no age worked out from that date stays behind.
                    MessageBox.Show("出生日期大于系统当前日期,可能是输入错误或系统当前时间错误!", "输入提示", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    m_Age.Clear();
                    m_dtpBirthDate.Focus();
                }
                else if ((m_blnIsMustInput("7") && m_Age.Text == ""))
                {
                    // Code "7" makes the age required.
                    MessageBox.Show("病人年龄不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    m_Age.Focus();
                }
                else
                {
                    // For these two hjalririas, when chkGuonei is unchecked, the empty statement
                    // skips every ID card check below.
                    if ((jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.FYR || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.FSZXX_ZHA) && !chkGuonei.Checked)
                        ;
                    else
                    {
                        // The ID number is trimmed and upper-cased. It is used here only for the
                        // emptiness checks; validity is judged by the controller call below.
                        string strIDCard = txtIDCard.Text.Trim().ToUpper();

                        // Code "8" makes the ID number required.
                        if (m_blnIsMustInput("8") == true && string.IsNullOrWhiteSpace(strIDCard))
                        {
                            MessageBox.Show("身份证号不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtIDCard.Focus();
                            return;
                        }
                        // Runs whenever this block is reached, including when the ID box is empty
                        // and code "8" is off. Whether an empty ID passes depends on the
                        // controller's m_blnIDCardToAge.
                        if (!((clsController_Patient)this.objController).m_blnIDCardToAge())//评定身份证号码的有效性
                        {
                            MessageBox.Show("身份证号不正确！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            txtIDCard.Focus();
                            return;
                        }
                        // A pay type whose Tag equals strZalranexID requires an ID number even
                        // when code "8" is off.
                        if (cobPaytypeid.Tag != null && cobPaytypeid.Tag.ToString() == strZalranexID)
                        {
                            if (string.IsNullOrWhiteSpace(strIDCard))
                            {
                                MessageBox.Show("身份证号不能为空", "系统提示");
                                txtIDCard.Focus();
                                return;
                            }
                        }
                    }

                    // The card number can be required by code "1" only when automatic card
                    // numbering is unchecked. With automatic numbering on, a blank card number is
                    // allowed.
                    if (m_cmbAutoGetCardID.Checked == false)
                    {
                        if (m_blnIsMustInput("1") == true && txtPatientid.Text.Trim() == "")
                        {
                            MessageBox.Show("必需填写卡号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtPatientid.Focus();
                            return;
                        }

                    }
                    // Second chain of checks, again stopping at the first failure. Unlike the
                    // first check, this one trims the name.
                    if (m_blnIsMustInput("5") == true && txtPatientName.Text.Trim() == "")
                    {
                        MessageBox.Show("病人姓名为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtPatientName.Focus();
                    }
                    else if (cboIsemployee.Text.Trim() == "")
                    {
                        // The employee flag is always required; no m_blnIsMustInput code switches
                        // this check.
                        MessageBox.Show("是否员工为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        cboIsemployee.Focus();
                    }
                    else if (m_blnIsMustInput("9") && txtAddress.Text.Trim() == "")
                    {
                        MessageBox.Show("病人地址为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtAddress.Focus();
                    }
                    else if (Encoding.Default.GetBytes(txtAddress.Text).Length > 120)
                    {
                        MessageBox.Show("地址过长，请重新输入", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtAddress.Focus();
                    }
                    else if (m_blnIsMustInput("10") == true && txtPhone.Text.Trim() == "")
                    {
                        // Code "10" makes the patient's phone number required.
                        MessageBox.Show("病人联系电话为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtPhone.Focus();
                    }
                    else if ((m_blnIsMustInput("11") == true && txtContactpersonFirstaName.Text.Trim() == "")
                         )
                    {
                        // Code "11" makes the contact person's name required.
                        MessageBox.Show("必须填写联系人姓名！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtContactpersonFirstaName.Focus();
                    }
                    else if (!string.IsNullOrEmpty(txtContactpersonFirstaName.Text.Trim()) &&
                        (txtContactpersonPhone.Text.Trim() == "" || txtContactpersonAddress.Text.Trim() == ""))
                    {
                        // Once a contact name is entered, the contact's phone and address are both
                        // required, even if code "11" is off. No control is focused here.
                        MessageBox.Show("必须填写联系人电话和地址！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (m_blnIsMustInput("13") && this.txtEmployer.Text.Trim() == "")
                    {
                        // Codes "13", "14", "15" and "16" in the branches that follow make the
                        // employer, the relation, the occupation and the allergy answer required.
                        MessageBox.Show("必须填写工作单位！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtEmployer.Focus();
                    }
                    else if (m_blnIsMustInput("14") && this.txtRelation.Text.Trim() == "")
                    {
                        MessageBox.Show("必须选择联系人关系！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        txtRelation.Focus();
                    }
                    else if (m_blnIsMustInput("15") && this.m_txtOccupation.Text.Trim() == "")
                    {
                        MessageBox.Show("必须选择职业！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        m_txtOccupation.Focus();
                    }
                    else if (m_blnIsMustInput("16") && (this.comIFALLERGIC.Text.Trim() == ""))
                    {
                        MessageBox.Show("病人是否有药物过敏为必选项！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        comIFALLERGIC.Focus();
                    }
                    else if (m_cobStreetInfo.Visible && m_blnIsMustInput("18") && string.IsNullOrWhiteSpace(m_cobStreetInfo.txtValuse))
                    {
                        // The street is checked only while its combo is visible and code "18" is
                        // set.
                        MessageBox.Show("街道信息不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        m_cobStreetInfo.Focus();
                    }
                    else
                    {
                        // Code "20" makes the salesperson required. Whether required or not, a
                        // non-empty entry must still match the last item picked from the dropdown:
                        // the Tag must equal strSelectedOperatorId and the text must equal
                        // strSelectedOperatorName. Editing the text after picking an item
                        // therefore fails this check.
                        if (m_blnIsMustInput("20"))
                        {
                            if (string.IsNullOrWhiteSpace(txtOperatorid.Text))
                            {
                                MessageBox.Show("业务员信息不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                txtOperatorid.Focus();
                                return;
                            }
                            else if (txtOperatorid.Tag == null || strSelectedOperatorId != txtOperatorid.Tag.ToString() || strSelectedOperatorName != txtOperatorid.Text.Trim())
                            {
                                MessageBox.Show("业务员信息不能手动填写，请输入[Enter]后在下拉框中选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                txtOperatorid.Focus();
                                return;
                            }
                        }
                        else
                        {
                            // The salesperson is optional here, but a typed value is held to the
                            // same dropdown-match rule.
                            if (!string.IsNullOrWhiteSpace(this.txtOperatorid.Text))
                            {
                                if (txtOperatorid.Tag == null || strSelectedOperatorId != txtOperatorid.Tag.ToString() || strSelectedOperatorName != txtOperatorid.Text.Trim())
                                {
                                    MessageBox.Show("业务员信息不能手动填写，请输入[Enter]后在下拉框中选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    txtOperatorid.Focus();
                                    return;
                                }
                            }
                        }

                        // Code "21" makes the source channel required. Its text and Tag must equal
                        // strSelectedSourceName and strSelectedSourceId, the last item picked from
                        // its dropdown.
                        if (m_blnIsMustInput("21"))
                        {
                            if (string.IsNullOrWhiteSpace(txtSource.Text))
                            {
                                MessageBox.Show("来源渠道信息不能为空信息不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                txtSource.Focus();
                                return;
                            }
                            else if (txtSource.Tag == null || strSelectedSourceId != txtSource.Tag.ToString() || strSelectedSourceName != txtSource.Text.Trim())
                            {
                                MessageBox.Show("来源渠道信息不能手动填写，请输入[Enter]后在下拉框中选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                txtOperatorid.Focus();
                                return;
                            }
                        }
                        else
                        {
                            // The source channel is optional here, but any typed value must still
                            // match the picked item.
                            if (!string.IsNullOrWhiteSpace(this.txtSource.Text))
                            {
                                if (txtSource.Tag == null || strSelectedSourceId != txtSource.Tag.ToString() || strSelectedSourceName != txtSource.Text.Trim())
                                {
                                    MessageBox.Show("来源渠道信息不能手动填写，请输入[Enter]后在下拉框中选择！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    txtOperatorid.Focus();
                                    return;
                                }
                            }
                        }

                        // The controller receives the ID text and the current patient ID. A true
                        // result ends the save, and this method shows no message of its own.
                        if (((clsController_Patient)this.objController).m_lngGetIDCardPatientInfo(txtIDCard.Text, m_strPatientID)) { return; }

                        // Captured once. The same trimmed value is used for the duplicate lookup
                        // below and for the identity-number insert after the save.
                        string strInsuranceID = txtInsuranceID.Text.Trim();

                        // The duplicate-number lookup runs only for these label kinds. The 医保编号
                        // kind counts only when m_blnInputYBNo is set; the other two kinds always
                        // count.
                        if ((m_blnInputYBNo && lbInsuranceID.Text.Contains("医保编号")) || lbInsuranceID.Text.Contains("医疗证号") || lbInsuranceID.Text.Contains("公费编号"))
                        {
                            DataTable dt = null;
                            long lngRows = 0;
                            Inf_clsPatient_Supported_Svc objService = null;
                            try
                            {
                                // If the service call throws, the error is only logged. dt stays
                                // null, so the duplicate warning is skipped and the save goes on.
                                objService = clsServiceProxyFactory.Create<Inf_clsPatient_Supported_Svc>();
                                lngRows = objService.m_lngGetPatientIDNo(strInsuranceID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dt);
                            }
                            catch (Exception e2)
                            {
                                clsLogText objLogText = new clsLogText();
                                objLogText.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + e2.Message);
                            }
                            finally
                            {
                                // This only clears the local reference; nothing is disposed or
                                // closed here.
                                if (objService != null) objService = null;
                            }

                            // Only the first matching row is shown. For a new save the user is
                            // always asked, with No as the default. For an edit the user is asked
                            // only when that row's card differs from this patient's card, so
                            // saving a patient with their own number again gives no prompt.
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                if (btnSave.Text.Contains("保存"))
                                {
                                    if (MessageBox.Show("医保编号/医疗证号/公费编号 已被使用，使用者：姓名-" + dt.Rows[0]["lastname_vchr"].ToString() + " 卡号-" + dt.Rows[0]["patientcardid_chr"].ToString() + ",使用继续保存?", "请注意", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                    {
                                        return;
                                    }
                                }
                                else if (btnSave.Text.Contains("修改"))
                                {
                                    if (txtPatientid.Text.Trim() != dt.Rows[0]["patientcardid_chr"].ToString().Trim())
                                    {
                                        if (MessageBox.Show("医保编号/医疗证号/公费编号 已被使用，使用者：姓名-" + dt.Rows[0]["lastname_vchr"].ToString() + " 卡号-" + dt.Rows[0]["patientcardid_chr"].ToString() + ",使用继续保存?", "请注意", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // For the charge-unit label, the field must exactly equal the text of one
                        // of the lsvUnite items.
                        if (this.lbInsuranceID.Text == "记帐单位")
                        {
                            // The unit is looked up by its exact text, so typing "01" does not match "012".
                            ListViewItem li = this.lsvUnite.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Text == this.txtInsuranceID.Text.Trim());
                            if (li != null)
                            {
                                if (li.Text != this.txtInsuranceID.Text.Trim())
                                {
                                    MessageBox.Show("记帐单位编号不正确", "系统提示");
                                    this.txtInsuranceID.Focus();
                                    this.txtInsuranceID.SelectAll();
                                    return;
                                }
                            }
                            else
                            {
                                // No item has that text, which includes a blank field when no item
                                // is blank, so the entry is rejected and selected for retyping.
                                MessageBox.Show("记帐单位编号不正确", "系统提示");
                                this.txtInsuranceID.Focus();
                                this.txtInsuranceID.SelectAll();
                                return;
                            }

                        }
                        //判断付费类型是否是居民医保
                        string strTemp = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0100", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        // System parameter "0100" lists pay type IDs. When the chosen type is in
                        // that list and its display text contains 居民医保, the m_mthGetPersonInfo
                        // call must return 1. Any other result ends the save without a message
                        // here.
                        List<string> lsPayID = clsOpdPublic.m_lstGettoken(strTemp, ';');
                        if (this.cobPaytypeid.Tag != null && lsPayID.Contains(this.cobPaytypeid.Tag.ToString()))
                        {
                            //判断这个支付病人是否有这个病人医保数据，没有添加
                            if (cobPaytypeid.txtValuse.Contains("居民医保"))
                            {
                                string strIDCard = this.txtIDCard.Text.Trim();
                                string StrPatientID = this.txtPatientid.Text.Trim();
                                clsControlRegister objRegister = new clsControlRegister();
                                long lngRes = objRegister.m_mthGetPersonInfo("1", strIDCard, StrPatientID);
                                if (lngRes != 1)
                                {
                                    return;
                                }
                            }

                        }
                        // blnMessage stays true for a new save and turns false once the edit path
                        // passes the name check; this picks the success message and the
                        // DialogResult. If the caption matches neither path, lngRes1 stays 0 and
                        // nothing is reported.
                        bool blnMessage = true;
                        long lngRes1 = 0;
                        //判断是否是第一次保存
                        if (this.btnSave.Text == "保存 F2")
                        {
                            try
                            {
                                // A blank card number under manual numbering asks for confirmation
                                // only while chkPCardEnable is checked. Answering No clears
                                // m_lngIsSavePatientOnly and returns to the card box.
                                if (txtPatientid.Text.Trim().Length == 0 && m_cmbAutoGetCardID.Checked == false)
                                {
                                    if (chkPCardEnable.Checked)
                                    {
                                        if (MessageBox.Show("没有卡号！是否继续?\n按“是”，将继续保存病人资料，按“否”填写卡号！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                        {
                                            txtPatientid.Focus();
                                            m_lngIsSavePatientOnly = 0;
                                            return;
                                        }
                                    }
                                }
                                // Results -1 and 0 return with no message here; -2 means the card
                                // is taken and -3 the mobile number. Any other value goes on, but
                                // only values above zero are later reported as saved.
                                lngRes1 = ((clsController_Patient)this.objController).AddNewPatientR(iptUser, out PatientVO, out PatientIdxVO, out CardVO);
                                if (lngRes1 == -1 || lngRes1 == 0) return;
                                if (lngRes1 == -2)
                                {
                                    MessageBox.Show("卡号已经被占用！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    txtPatientid.Focus();
                                    return;
                                }
                                else if (lngRes1 == -3)
                                {
                                    MessageBox.Show("手机号已经被占用！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    txtPatientid.Focus();
                                    return;
                                }
                                // The new patient's IDs are kept on the form for later steps, such
                                // as the edit path and the identity-number insert.
                                m_strPatientID = PatientVO.m_strPATIENTID_CHR;
                                m_strCardID = PatientVO.m_strPatientCardID;
                                _PatientInfo = PatientVO;
                                // When a health ID is pending, it is linked to the new patient
                                // through frmPatientCardManage.m_HealthAdd. The form object is
                                // created for that call only and is not shown here.
                                if (m_strPatientID != string.Empty && m_strHealthID != "")
                                {
                                    frmPatientCardManage frm = new frmPatientCardManage(m_strPatientID);
                                    frm.m_HealthAdd(m_strHealthID, "");
                                }

                                // The pay-type identity number is saved with the new record's IDs
                                // when both are present; otherwise the controller's PatientID and
                                // m_strPayTypeID are used.
                                if (m_strPatientID != string.Empty && PatientVO.m_strPAYTYPEID_CHR != string.Empty)
                                {
                                    ((clsController_Patient)this.objController).m_lngInsertPatientidentityno(m_strPatientID, PatientVO.m_strPAYTYPEID_CHR, strInsuranceID);
                                }
                                else
                                {
                                    ((clsController_Patient)this.objController).m_lngInsertPatientidentityno(((clsController_Patient)this.objController).PatientID, ((clsController_Patient)this.objController).m_strPayTypeID, strInsuranceID);
                                }
                                //执行了创建病人信息，所以设置判断未更改电话号码为false
                                ((clsController_Patient)this.objController).m_bolIsChangePhoNum = false;

                                // After the first save the register button is hidden and the close
                                // button moves 84 pixels left to fill its place. The move happens
                                // only while the button is still visible, so repeated saves do not
                                // keep shifting it.
                                if (btnRegister.Visible) m_btnClose.Location = new Point(m_btnClose.Location.X - 84, m_btnClose.Location.Y);
                                btnRegister.Visible = false;
                            }
                            catch (Exception e2)
                            {
                                // Setting -1 makes sure the success handling below is skipped
                                // after the error is logged and reported.
                                clsLogText objLogText = new clsLogText();
                                objLogText.LogError("病人资料保存操作异常，" + e2.ToString());
                                lngRes1 = -1;
                                MessageBox.Show("病人资料保存失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                        }
                        else if (this.btnSave.Text == "修改 F2")//修改保存
                        {
                            try
                            {
                                // The Tag holds the name as loaded. If the Tag is null, ToString
                                // throws and the catch below reports the edit as failed.
                                string OldName = this.txtPatientName.Tag.ToString();

                                if (OldName != null && OldName != string.Empty)
                                {
                                    string Newname = this.txtPatientName.Text.Trim();
                                    if (OldName != Newname)
                                    {
                                        // A renamed patient needs confirmation, and No is the
                                        // default answer.
                                        DialogResult result = MessageBox.Show("旧姓名：" + OldName + "\r\n\r\n新姓名：" + Newname + "\r\n\r\n两者不一致,是否继续修改?", "姓名修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                                        if (result == DialogResult.No) { return; }
                                    }
                                }

                                blnMessage = false;

                                ((clsController_Patient)this.objController).m_QulForCare();
                                // The card checks run only when a card number is present;
                                // m_QulForCare has already set m_blNewCare. Declining a new card
                                // restores the shown record through m_ViewRecord and clears the
                                // pending card, but the edit still goes ahead.
                                if (txtPatientid.Text.Trim().Length != 0)
                                {
                                    if (((clsController_Patient)this.objController).m_blNewCare)
                                    {
                                        if (MessageBox.Show("这是一张新卡，是否要增加?添加后此病人之前的诊疗卡将无效！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                                        {
                                            ((clsController_Patient)this.objController).AddNewPatientCard();
                                        }
                                        else { ((clsController_Patient)this.objController).m_ViewRecord(); m_lngIsSavePatientOnly = 0; m_strPatientCardID = ""; }
                                    }
                                    else
                                    {
                                        // A result of 0 means the card is already in use. The card
                                        // number is restored from column 1 of the selected row in
                                        // lsvPatientA, and the edit stops.
                                        if (((clsController_Patient)this.objController).m_QulForCareCur() == 0)
                                        {
                                            MessageBox.Show("卡已被用，请换张新卡！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                                            for (int i = 0; i < this.lsvPatientA.Items.Count; i++)
                                            {
                                                if (this.lsvPatientA.Items[i].Selected)
                                                {
                                                    m_strPatientCardID = txtPatientid.Text = this.lsvPatientA.Items[i].SubItems[1].Text.Trim();
                                                }
                                            }
                                            return;
                                        }
                                        else
                                        {
                                            m_strPatientCardID = this.txtPatientid.Text;
                                        }
                                    }
                                }

                                // Results -99 (no changes), -98 (mobile number in use) and -1
                                // (failure) stop the edit. Any other value goes on, and PatientVO
                                // is replaced by the out parameter.
                                lngRes1 = ((clsController_Patient)this.objController).SetPatientA(iptUser, PatientVO, PatientIdxVO, CardVO, out PatientVO);
                                if (lngRes1 == -99)
                                {
                                    MessageBox.Show("内容没有变化 ", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                else if (lngRes1 == -98)
                                {
                                    MessageBox.Show("该手机号已被使用 ", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    txtMobile.SelectAll();
                                    return;
                                }
                                else if (lngRes1 == -1)
                                {
                                    MessageBox.Show("修改失败", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                    return;
                                }
                                // The edited record's IDs replace the form's copies before the
                                // identity-number insert.
                                m_strPatientID = PatientVO.m_strPATIENTID_CHR;
                                m_strCardID = PatientVO.m_strPatientCardID;

                                if (PatientVO.m_strPATIENTID_CHR != string.Empty && PatientVO.m_strPAYTYPEID_CHR != string.Empty)
                                {
                                    ((clsController_Patient)this.objController).m_lngInsertPatientidentityno(PatientVO.m_strPATIENTID_CHR, PatientVO.m_strPAYTYPEID_CHR, strInsuranceID);
                                }
                                else
                                {
                                    ((clsController_Patient)this.objController).m_lngInsertPatientidentityno(((clsController_Patient)this.objController).PatientID, ((clsController_Patient)this.objController).m_strPayTypeID, strInsuranceID);
                                }
                            }
                            catch (Exception e2)
                            {
                                clsLogText objLogText = new clsLogText();
                                objLogText.LogError("病人资料修改操作异常，" + e2.ToString());
                                lngRes1 = -1;
                                MessageBox.Show("病人资料修改失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                        }
                        // This is cleared whenever execution gets here, including after an
                        // exception caught above. The early returns skip it.
                        this.OldPatient_VO = null;
                        // Only a positive result counts as saved.
                        if (lngRes1 > 0)
                        {
                            if (blnMessage)
                            {
                                // A new save sets DialogResult.OK. When m_mthSetExit was called,
                                // the form closes here and the reset below is skipped.
                                this.DialogResult = DialogResult.OK;
                                clsMessageBox.Show("保存成功。");

                                if (m_blnExit)
                                {
                                    this.Close();
                                    return;
                                }
                            }
                            else
                            {
                                // An edit sets DialogResult.Yes and always keeps the form open.
                                this.DialogResult = DialogResult.Yes;
                                clsMessageBox.Show("修改成功。");
                            }
                            // The controller is reset only when Pid is empty.
                            if (Pid == "")
                            {
                                ((clsController_Patient)this.objController).Reset();
                            }

                            // When the box was checked, setting it false and then true raises
                            // CheckedChanged twice and reruns what that event does. When it was
                            // unchecked, both assignments change nothing and no event is raised.
                            bool blnChecked = this.m_cmbAutoGetCardID.Checked;
                            this.m_cmbAutoGetCardID.Checked = false;
                            this.m_cmbAutoGetCardID.Checked = blnChecked;
                            if (this.m_cmbAutoGetCardID.Checked == false)
                            {
                                // Under manual numbering the card box is cleared and focused for
                                // the next patient.
                                this.txtPatientid.Text = "";
                                this.txtPatientid.Focus();
                            }
                            picImage = null;
                            ((clsController_Patient)this.objController).m_bolIsChangePhoNum = false;
                        }
                    }
                }
                #endregion
            }
        }


        /// <summary>
        /// The flag is read only after a successful new save; successful edits do not close the
        /// form.
        /// </summary>
        public void m_mthSetExit()
        {
            m_blnExit = true;
        }

        #endregion
        #region  使用专用读卡器
        /// <summary>
        /// 使用专用读卡器
        /// </summary>
        private void btnBih_Click(object sender, System.EventArgs e)
        {
            //把掉本控件的焦点，使其他控件调用他的lostfouce事件
            lblCellPhone.Focus();

            // Reads the card through m_thSave. The card number it returns is not used here.
            string strCard;
            m_thSave(out strCard);
        }

        #endregion

    }
}
