/*
 * Patient registration form handlers that save a new patient, modify an existing one, or delete
 * one through the shared objController. The save button's caption is the mode switch: "保存 F2"
 * adds, "修改 F2" modifies, and selecting a row in lsvPatient switches it to modify mode.
 * btnSave_Click runs a long chain of field checks that stop at the first failure, then calls the
 * controller and records the identity number. On a positive result it sets the form's DialogResult
 * and resets for the next patient. m_thSave is a shorter variant that zero-pads the card number
 * and returns it. btnDel_Click removes a patient from the list and from the bound grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Web;
using System.Web.Services;
using System.IO;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.HealthCard;
using jalmeDor.HealthCard.HealthCardReaderWriterLib;
using jalmeDor.Ins.Interface;
using System.Linq;
using System.Collections.Generic;
using System.Net;//添加“System.Net”命名空间后可以方便的进行WEB方式的网络访问编程
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters;
using jalmeDor.Base.Control;
using jalmeDor.Opd.Register.Gui;
using jalmeDor.Opd.Print.Invoice.Gui;
using jalmeDor.Ins.RENLERA.Gui.HDJK;
using Valrilor.ElectronicInvoice;
using Valrilor.ElectronicInvoice.ValueObject;
using jalmeDor.Pub.Barcode;
using Valrilor.ElecHealthCode.Gui;
using jalmeDor.Register.Dict.Gui;
using Newtonsoft.Json; 
namespace jalmeDor.Opd.Register.Gui
{
	/// <summary>
	/// frmPatientHealthCard 的摘要说明。
	/// </summary>
	public partial class frmPatientHealthCard : frmMDI_Child_Base
	{
		#region 事件声明

        /// <summary>
        /// Checks run in a fixed order, and each failure shows a message, focuses the offending
        /// control and returns without saving, so only the first problem is reported per click.
        /// After the checks, the exact caption of btnSave decides whether the patient is added or
        /// modified.
        /// </summary>
        public void btnSave_Click(object sender, System.EventArgs e)
        {
            // These start null and are filled through the controller's out parameters.
            // objPrincipal is never assigned here, so the controller calls receive null.
            clsPatientVO objPatient = null;
            clsclsPatientIdxVO objPatInfo = null;
            clsPatientCardInfoVO patCardInfo = null;
            IPrincipal objPrincipal = null;
            // m_blnIsMustInput is asked with a string code per field; code "3" gates the fee type,
            // read from cobPaytypeid.txtValuse.
            if (m_blnIsMustInput("3") == true && string.IsNullOrEmpty(cobPaytypeid.txtValuse))
            {
                MessageBox.Show("费用类型不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                cobPaytypeid.Focus();
                return;
            }

            // With a pay type selected (Tag set) and no insurance number, system parameter "9109"
            // for the current hjalriria is split on ';' into pay-type IDs. If the selected ID is
            // among them, the number is required even when code "4" is not. Example: parameter
            // "A1;B2" with Tag "B2" blocks the save.
            if (cobPaytypeid.Tag != null && txtInsuranceID.Text.Trim().Length == 0)
            {
                List<string> lstPayTypes = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "9109"), ';');
                if (lstPayTypes.Contains(cobPaytypeid.Tag.ToString()))
                {
                    MessageBox.Show($"{lbInsuranceID.Text}不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtInsuranceID.Focus();
                    return;
                }
            }
            // Code "4" applies only while txtInsuranceID is enabled and its text is exactly empty.
            if (m_blnIsMustInput("4") == true && txtInsuranceID.Enabled == true && (txtInsuranceID.Text == ""))
            {
                // When m_blnInputYBNo is false and the label reads the insurance-number caption,
                // with or without the leading asterisk, the method returns silently: no message
                // and no save.
                if (m_blnInputYBNo == false && (lbInsuranceID.Text == "医保编号" || lbInsuranceID.Text == "*医保编号")) return;
                MessageBox.Show("请输入" + lbInsuranceID.Text + "编号", "系统提示");
                txtInsuranceID.Focus();
                return;
            }
            // The district list is visible only when the district requirement applies, and then at
            // least one item must be checked.
            if (m_lsvDistrict.Visible && m_lsvDistrict.CheckedItems.Count == 0)
            {
                MessageBox.Show("区公费病人必须选取择所属地区！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_lsvDistrict.Focus();
                return;
            }
            // Birth dates before 1880-01-01 are rejected as input errors.
            if (m_dtpBirthDate.Value < Convert.ToDateTime("1880-01-01 00:00:00"))
            {
                MessageBox.Show("出生年月不能小于1880-01-01", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_dtpBirthDate.Focus();
                return;
            }
            // --出生日期大于目前时间的做检查
            if (m_dtpBirthDate.Value > System.DateTime.Now)
            {
                MessageBox.Show("出生日期大于系统当前日期,可能是输入错误或系统当前时间错误!", "输入提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Both birth date and age are cleared so that an age derived from the future date
                // does not survive into the next attempt.
                m_dtpBirthDate.Clear();
                m_Age.Clear();
                m_dtpBirthDate.Focus();
                return;
            }

            if (m_blnIsMustInput("9") && m_Age.Text == "")
            {
                MessageBox.Show("病人年龄不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                m_Age.Focus();
                return;
            }
            // ID card checks are skipped for the AldaTor hjalriria unless chkGuonei is checked.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.AldaTor || this.chkGuonei.Checked)
            {
                // Code "8" makes the ID card mandatory. Otherwise, the pay type whose ID equals
                // strZalranexID still requires it.
                if (m_blnIsMustInput("8") && txtIDCard.Text == "")
                {
                    MessageBox.Show("身份证号不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtIDCard.Focus();
                    return;
                }
                else if (cobPaytypeid.Tag != null && cobPaytypeid.Tag.ToString() == this.strZalranexID)
                {
                    if (txtIDCard.Text == "")
                    {
                        MessageBox.Show("身份证号不能为空", "系统提示");
                        txtIDCard.Focus();

                        return;
                    }
                }
                // Only the length is checked: empty, 15 or 18 characters pass, so a 17-character
                // entry is rejected but the characters themselves are not validated.
                if (txtIDCard.Text != "" && txtIDCard.Text.Length != 15 && txtIDCard.Text.Length != 18)
                {
                    MessageBox.Show("身份证号不正确！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtIDCard.Focus();
                    return;
                }
            }
            //自动获取卡号不检查卡号
            if (!m_cmbAutoGetCardID.Checked)
            {

                // Code "1" requires a card number, but only in manual mode. With auto-get checked
                // the card is left for the controller to supply.
                if (m_blnIsMustInput("1") == true && (txtPatientid.Text.Trim() == ""))
                {
                    MessageBox.Show("必需填写卡号！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPatientid.Focus();
                    return;
                }
            }
            if (m_blnIsMustInput("5") == true && txtPatientName.Text.Trim() == "")
            {
                MessageBox.Show("病人姓名为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPatientName.Focus();
                return;
            }
            // The employee flag is required unconditionally, unlike the coded checks around it.
            if (cboIsemployee.Text.Trim() == "")
            {
                MessageBox.Show("是否员工为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboIsemployee.Focus();
                return;
            }
            // Codes "11", "12", "13", "15", "16" and "17" gate address, phone, contact name,
            // employer, relation and occupation. These compare the untrimmed text to "", so a
            // value of only spaces passes.
            if (m_blnIsMustInput("11") == true && txtAddress.Text == "")
            {
                MessageBox.Show("病人地址为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAddress.Focus();
                return;
            }
            if (m_blnIsMustInput("12") == true && txtPhone.Text == "")
            {
                MessageBox.Show("病人联系电话为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPhone.Focus();
                return;
            }
            if (m_blnIsMustInput("13") == true && txtContactpersonFirstaName.Text == "")
            {
                MessageBox.Show("必须填写联系人姓名", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtContactpersonFirstaName.Focus();
                return;
            }
            if (m_blnIsMustInput("15") == true && txtEmployer.Text == "")
            {
                MessageBox.Show("必须填写工作单位", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEmployer.Focus();
                return;
            }
            if (m_blnIsMustInput("16") == true && txtRelation.Text == "")
            {
                MessageBox.Show("必须选择联系人关系", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtRelation.Focus();
                return;
            }
            if (m_blnIsMustInput("17") == true && m_txtOccupation.Text == "")
            {
                MessageBox.Show("必须选择职业", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_txtOccupation.Focus();
                return;
            }
            // Code "18" requires an allergy answer.
            if (m_blnIsMustInput("18") == true && comIFALLERGIC.Text == "")
            {
                MessageBox.Show("病人是否有药物过敏为必选项！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                comIFALLERGIC.Focus();
                return;
            }

            // Code "19" requires the allergy description unless the answer is "未发现" (none found)
            // or "不知道" (unknown).
            if (m_blnIsMustInput("19") == true && comIFALLERGIC.Text != "未发现" && comIFALLERGIC.Text != "不知道" && ALLERGICDESC.Text == "")
            {
                MessageBox.Show("病人过敏药名称为必填项！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ALLERGICDESC.Focus();
                return;
            }
            // The trimmed insurance number is used both for the duplicate lookup below and for
            // m_lngInsertPatientidentityno after either save branch.
            string strIdentityNo = this.txtInsuranceID.Text.Trim();
            /// 医保 医疗证 公费编号重复时提示
            if (m_blnInputYBNo == true && lbInsuranceID.Text == "医保编号" || lbInsuranceID.Text == "医疗证号" || lbInsuranceID.Text == "公费编号")
            {
                DataTable dtPatient = null;
                long lngPatientID = 0;
                // The proxy comes from clsServiceProxyFactory. If creating it or the lookup
                // throws, the error is only logged, dtPatient stays null and saving continues
                // without the duplicate warning.
                Inf_clsPatient_Supported_Svc objPatient_Supported_Svc = null;
                try
                {
                    objPatient_Supported_Svc = clsServiceProxyFactory
                            .Create<Inf_clsPatient_Supported_Svc>();

                    lngPatientID = objPatient_Supported_Svc.m_lngGetPatientIDNo(strIdentityNo,
                        clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, out dtPatient);
                }
                catch (Exception err)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsPatient_Supported_Svc)操作异常，" + err.Message);
                }
                finally
                {
                    if (objPatient_Supported_Svc != null)
                    {
                        objPatient_Supported_Svc = null;
                    }
                }
                // Only the first matching row is shown to the user, by its name and card columns.
                if (dtPatient != null && dtPatient.Rows.Count > 0)
                {
                    // In add mode any existing holder triggers the warning, and the default button
                    // is No, so pressing Enter cancels.
                    if (btnSave.Text.Contains("保存"))
                    {
                        if (MessageBox.Show("医保编号/医疗证号/公费编号 已被使用，使用者：姓名-" + dtPatient.Rows[0]["lastname_vchr"].ToString() + " 卡号-" + dtPatient.Rows[0]["patientcardid_chr"].ToString() + ",使用继续保存?", "请注意", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                        { return; }

                    }
                    else if (btnSave.Text.Contains("修改"))
                    {
                        // In modify mode the warning appears only when the holder's card differs
                        // from the card being edited, so a patient re-saving their own number is
                        // not prompted.
                        if (this.txtPatientid.Text.Trim() != dtPatient.Rows[0]["patientcardid_chr"].ToString().Trim())
                        {
                            if (MessageBox.Show("医保编号/医疗证号/公费编号 已被使用，使用者：姓名-" + dtPatient.Rows[0]["lastname_vchr"].ToString() + " 卡号-" + dtPatient.Rows[0]["patientcardid_chr"].ToString() + ",使用继续保存?", "请注意", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            { return; }

                        }
                    }
                }
            }
            // 记帐单位
            if (lbInsuranceID.Text == "记帐单位")
            {
                // The unit is looked up by its exact text, so typing "12" does not match "123".
                // The comparison below rejects any mismatch.
                ListViewItem item = this.lsvUnite.Items.Cast<ListViewItem>().FirstOrDefault(x => x.Text == this.txtInsuranceID.Text.Trim());
                // No list item whose text equals the trimmed input means the unit code is unknown
                // and the save stops.
                if (item != null)
                {
                    if (item.Text != this.txtInsuranceID.Text.Trim())
                    {
                        MessageBox.Show("记帐单位编号不正确", "系统提示");
                        this.txtInsuranceID.Focus();
                        this.txtInsuranceID.SelectAll();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("记帐单位编号不正确", "系统提示");
                    this.txtInsuranceID.Focus();
                    this.txtInsuranceID.SelectAll();
                    return;
                }
            }
            // Stays true for add and is set false in the modify branch. It selects DialogResult.OK
            // or DialogResult.Yes on success.
            bool isEmployer = true;
            #region 次要字段检查
            //===================================================
            //检查病人与记帐单位的关系，生成支付类型的时候以及地点的时候计费
            long lngResult = 0;
            // The caption must match exactly. Any other caption leaves lngResult at 0, skipping
            // both branches and the success block.
            if (btnSave.Text == "保存 F2")
            {
                try
                {
                    // This prompt is reachable when the card box is blank, auto-get is off and
                    // code "1" is not required. Answering No also resets m_lngIsSavePatientOnly.
                    if (txtPatientid.Text.Trim().Length == 0 && !m_cmbAutoGetCardID.Checked)
                    {
                        if (MessageBox.Show("没有卡号！是否继续?\n按“是”，将继续保存病人资料，按“否”填写卡号！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            txtPatientid.Focus();
                            m_lngIsSavePatientOnly = 0;
                            return;
                        }
                    }
                    // A result of -1 returns with no message here, and -2 means the card number is
                    // already taken. From the next lines on, objPatient is read as non-null.
                    lngResult = objController.AddNewPatientR(objPrincipal, out objPatient, out objPatInfo, out patCardInfo);
                    if (lngResult == -1)
                    {
                        return;
                    }
                    if (lngResult == -2)
                    {
                        MessageBox.Show("卡号已经被占用！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtPatientid.Focus();
                      return;
                    }
                    m_strPatientID = objPatient.m_strPATIENTID_CHR;
                    m_strCardID = objPatient.m_strPatientCardID;
                    _PatientInfo = objPatient;
                    // The IDs returned on the saved object are preferred. When either is empty,
                    // the controller's own PatientID and m_strPayTypeID are used to record the
                    // identity number.
                    if (m_strPatientID != string.Empty && objPatient.m_strPAYTYPEID_CHR != string.Empty)
                    {
                        objController.m_lngInsertPatientidentityno(m_strPatientID, objPatient.m_strPAYTYPEID_CHR, strIdentityNo);
                    }
                    else
                    {
                        objController.m_lngInsertPatientidentityno(objController.PatientID, objController.m_strPayTypeID, strIdentityNo);
                    }
                    // For the health-card type, a new card is created only when m_bolCardRegisted
                    // reports the card number as not yet registered (flag "0").
                    if (cobCardType.txtValuse.Trim() == "健康卡")
                    {
                        bool cardRegedst = objController.m_bolCardRegisted(txtPatientid.Text.Trim(), "0");
                        if (!cardRegedst)
                        {
                            objController.m_mthCreateNewCard();
                        }
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show("保存病人资料失败：" + err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (btnSave.Text == "修改 F2")//修改
            {
                try
                {
                    //弹出姓名改变后的提示
                    string irOldName = txtPatientName.Tag.ToString();
                    if (irOldName != null && irOldName != string.Empty) //原始数据
                    {
                        string irNewName = txtPatientName.Text.Trim();     //现在数据
                        if (irOldName != irNewName)
                        {
                            if (MessageBox.Show("旧姓名：" + irOldName + "\r\n\r\n新姓名：" + irNewName + "\r\n\r\n两者不一致,是否继续修改?", "姓名修改提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            { return; }
                        }
                    }
                    isEmployer = false;
                    // m_QulForCare is called before m_blNewCare and m_QulForCareCur are read
                    // below.
                    objController.m_QulForCare();
                    if (txtPatientid.Text.Trim().Length != 0)
                    {
                        if (objController.m_blNewCare)
                        {
                            // Yes adds the new card, which the message says invalidates the
                            // patient's earlier card. No reloads the record and clears
                            // m_strPatientCardID, but execution still continues to SetPatientA.
                            if (MessageBox.Show("这是一张新卡，是否要增加?添加后此病人之前的诊疗卡将无效！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                objController.AddNewPatientCard();
                            }
                            else
                            {
                                objController.m_ViewRecord();
                                m_lngIsSavePatientOnly = 0;
                                m_strPatientCardID = "";
                            }
                        }
                        else
                        {
                            // A result of 0 means the card is in use. The card box is restored
                            // from column 1 of the selected lsvPatientA row, with the last
                            // selected row winning, and the modification stops.
                            if (objController.m_QulForCareCur() == 0)
                            {
                                MessageBox.Show("卡已被用，请换张新卡！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                for (int i = 0; i < lsvPatientA.Items.Count; i++)
                                {
                                    if (lsvPatientA.Items[i].Selected)
                                    {
                                        m_strPatientCardID = txtPatientid.Text = lsvPatientA.Items[i].SubItems[1].Text.Trim();
                                    }
                                }
                                return;
                            }
                            m_strPatientCardID = txtPatientid.Text;
                        }
                    }
            
                    // In this branch objPatient, objPatInfo and patCardInfo are still null when
                    // passed. The updated patient comes back through the out argument.
                    lngResult = objController.SetPatientA(objPrincipal, objPatient, objPatInfo, patCardInfo, out objPatient);

                    if (lngResult == -1)
                    {
                        return;
                    }
                    m_strPatientID = objPatient.m_strPATIENTID_CHR;
                    m_strCardID = objPatient.m_strPatientCardID;
                    if (objPatient.m_strPATIENTID_CHR != string.Empty && objPatient.m_strPAYTYPEID_CHR != string.Empty)
                    {
                        objController.m_lngInsertPatientidentityno(objPatient.m_strPATIENTID_CHR, objPatient.m_strPAYTYPEID_CHR, strIdentityNo);
                    }
                    else
                    {
                        objController.m_lngInsertPatientidentityno(objController.PatientID, objController.m_strPayTypeID, strIdentityNo);
                    }
                    // Health cards get their stored patient details refreshed after the
                    // modification.
                    if (cobCardType.txtValuse.Trim() == "健康卡")
                    {
                        objController.m_mthUpdatePatientInfo();
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show("修改病人资料失败：" + err.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            #endregion

            // Reached after either branch finishes, including when an exception was caught there.
            // Early returns above skip it.
            OldPatient_VO = null;
            // Only a positive controller result counts as success.
            if (lngResult > 0)
            {
                if (isEmployer)
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    this.DialogResult = DialogResult.Yes;
                }
                // The auto-get state is saved before Reset and written back afterwards, passing
                // through false, so the box ends as the user left it.
                bool aCheck = m_cmbAutoGetCardID.Checked;
                objController.Reset();
                m_cmbAutoGetCardID.Checked = false;
                m_cmbAutoGetCardID.Checked = aCheck;
                // In manual mode the card box is cleared and focused, ready for the next card.
                if (!m_cmbAutoGetCardID.Checked)
                {
                    txtPatientid.Text = "";
                    txtPatientid.Focus();
                }
            }

        }
        /// <summary>
        /// The card ID produced by m_thSave is discarded here.
        /// </summary>
        private void btnBih_Click(object sender, System.EventArgs e)
        {
            string f;
            m_thSave(out f);
        }

        /// <summary>
        /// Shorter save path with fewer checks than btnSave_Click. p_strPatientCardID stays ""
        /// unless the save succeeds, and then holds the trimmed card number.
        /// </summary>
        private void m_thSave(out string p_strPatientCardID)
        {
            p_strPatientCardID = "";
            // Card numbers of 1–9 characters are left-padded with zeros to 10: "123" becomes
            // "0000000000123", whose last 10 characters are "0000000123". Empty or longer values
            // are untouched.
            if (txtPatientid.Text.Length < 10 && txtPatientid.Text.Length > 0)
            {
                string tempStr = "";
                tempStr = "0000000000" + txtPatientid.Text;
                txtPatientid.Text = tempStr.Substring(tempStr.Length - 10);

            }


            clsPatientVO objPatient = null;
            clsclsPatientIdxVO objPatInfo = null;
            clsPatientCardInfoVO patCardInfo = null;
            IPrincipal objPrincipal = null;
            // The special-hardship number caption makes the insurance field mandatory.
            if (lbInsuranceID.Text == "特困编号" && txtInsuranceID.Text == "")
            {
                MessageBox.Show("特困编号不能为空！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtInsuranceID.Focus();
                return;
            }
            // Unlike btnSave_Click, a card number is always required here, regardless of auto-get
            // or code "1".
            if (txtPatientid.Text.Trim() == "")
            {
                MessageBox.Show("必需填写卡号！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPatientid.Focus();
                return;
            }
            if (txtPatientName.Text.Trim() == "")
            {
                MessageBox.Show("病人姓名为必填项！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPatientName.Focus();
                return;
            }
            if (cboIsemployee.Text.Trim() == "")
            {
                MessageBox.Show("是否员工为必填项！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                cboIsemployee.Focus();
                return;
            }
            //===================================================
            //检查病人与记帐单位的关系，生成支付类型的时候以及地点的时候计费
            long lngResult = 0;
            if (btnSave.Text == "保存 F2")
            {
                if (txtPatientid.Text.Trim().Length == 0 && !m_cmbAutoGetCardID.Checked)
                {
                    if (MessageBox.Show("没有卡号！是否继续?\n按“是”，将继续保存病人资料，按“否”填写卡号！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        txtPatientid.Focus();
                        m_lngIsSavePatientOnly = 0;
                        return;
                    }
                }
            }
            // These controller calls are not inside try/catch, so an exception from them
            // propagates out of m_thSave to the click handler.
            if (btnSave.Text == "保存 F2")
            {
                // Only -1 is handled. This path records no identity number and has no health-card
                // step.
                lngResult = objController.AddNewPatientR(objPrincipal, out objPatient, out objPatInfo, out patCardInfo);
                if (lngResult == -1)
                {
                    return;
                }
                m_strPatientID = objPatient.m_strPATIENTID_CHR;
                m_strCardID = objPatient.m_strPatientCardID;
                
            }
            else if (btnSave.Text == "修改 F2")
            {
                // Same card-replacement flow as the modify branch of btnSave_Click, without the
                // name-change prompt.
                objController.m_QulForCare();
                if (txtPatientid.Text.Trim().Length != 0)
                {
                    if (objController.m_blNewCare)
                    {
                        if (MessageBox.Show("这是一张新卡，是否要增加?添加后此病人之前的诊疗卡将无效！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            objController.AddNewPatientCard();
                        }
                        else
                        {
                            objController.m_ViewRecord();
                            m_lngIsSavePatientOnly = 0;
                            m_strPatientCardID = "";
                        }
                    }
                    else
                    {
                        if (objController.m_QulForCareCur() == 0)
                        {
                            MessageBox.Show("卡已被用，请换张新卡！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            for (int i = 0; i < lsvPatientA.Items.Count; i++)
                            {
                                if (lsvPatientA.Items[i].Selected)
                                {
                                    m_strPatientCardID = txtPatientid.Text = lsvPatientA.Items[i].SubItems[1].Text.Trim();
                                }
                            }
                            return;
                        }
                        m_strPatientCardID = txtPatientid.Text;
                    }
                }
                lngResult = objController.SetPatientA(objPrincipal, objPatient, objPatInfo, patCardInfo, out objPatient);

                if (lngResult == -1)
                {
                    return;
                }
                m_strPatientID = objPatient.m_strPATIENTID_CHR;
                m_strCardID = objPatient.m_strPatientCardID;
               
            }
            #region 流程
            // Success always sets DialogResult.OK here, whichever mode ran.
            if (lngResult > 0)
            {
                this.DialogResult = DialogResult.OK;
                bool aCheck = m_cmbAutoGetCardID.Checked;
                // The card number is captured before Reset and before the box is cleared, so the
                // caller receives the value just saved.
                p_strPatientCardID = txtPatientid.Text.Trim();
                objController.Reset();
                m_cmbAutoGetCardID.Checked = false;
                m_cmbAutoGetCardID.Checked = aCheck;
                if (!m_cmbAutoGetCardID.Checked)
                {
                    txtPatientid.Text = "";
                }
            }
            #endregion 流程
        }
        /// <summary>
        /// Delegates directly to m_mthLoadPatInfo.
        /// </summary>
        private void m_mthTabPayType()
        {
            this.m_mthLoadPatInfo();
        }
        #endregion


        /// <summary>
        /// Returns only the button to add mode; fields are not cleared.
        /// </summary>
        public void Reset()
        {
            btnSave.Text = "保存 F2";
        }
        /// <summary>
        /// Fills the form from a patient object. Only non-empty values overwrite fields, and
        /// isCheck records whether a card number came with it (1) or not (-1).
        /// </summary>
        public void m_mthGetPatientData(clsPatientVO patientVO)
        {
            if (patientVO.m_strPatientCardID != "")
            {
                isCheck = 1;
                // Auto-get is turned off so the supplied card stays in the box. Focusing it and
                // sending an Enter keystroke lets the card box's Enter handling run as if the
                // number had been typed.
                m_cmbAutoGetCardID.Checked = false;
                txtPatientid.Text = patientVO.m_strPatientCardID;
                txtPatientid.Focus();
                System.Windows.Forms.SendKeys.Send("{Enter}");
            }
            else
            {
                isCheck = -1;
            }
            if (patientVO.m_strNAME_VCHR != "")
            {
                txtPatientName.Text = patientVO.m_strNAME_VCHR;
            }
            if (patientVO.objPatType.m_strPayTypeName != "")
            {
                objController.m_SetcobPaytypeid(patientVO.objPatType.m_strPayTypeName);
            }

            // The sex text is converted to a combo index by the controller.
            if (patientVO.m_strSEX_CHR != "")
                cboSex.SelectedIndex = objController.m_intSetSex(patientVO.m_strSEX_CHR);
            if (patientVO.m_strINSURANCEID_VCHR != "")
            {
                txtInsuranceID.Text = patientVO.m_strINSURANCEID_VCHR;
            }
            // The birth date is not copied; a non-empty value only moves focus to the date
            // control.
            if (patientVO.m_strBIRTH_DAT != "")
            {
                m_dtpBirthDate.Focus();
            }
        }
        /// <summary>
        /// Column mapping of lsvPatient: 2 insurance number, 3 name, 4 sex, 5 birth date, 6 ID
        /// card, 7 phone, 8 address. Choosing a row switches the save button to modify mode.
        /// </summary>
        private void lsvPatient_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lsvPatient.SelectedItems.Count > 0)
            {
                txtPatientName.Text = lsvPatient.SelectedItems[0].SubItems[3].Text;
                txtAddress.Text = lsvPatient.SelectedItems[0].SubItems[8].Text;
                txtPhone.Text = lsvPatient.SelectedItems[0].SubItems[7].Text;
                txtInsuranceID.Text = lsvPatient.SelectedItems[0].SubItems[2].Text;
                txtIDCard.Text = lsvPatient.SelectedItems[0].SubItems[6].Text;
                FindSelectItem(cboSex, lsvPatient.SelectedItems[0].SubItems[4].Text.ToString().Trim());
                m_dtpBirthDate.Text = lsvPatient.SelectedItems[0].SubItems[5].Text;
                txtPatientName.Tag = txtPatientName.Text;//将旧数据保存在此{姓名修改时需要弹出新旧姓名对比的提示},[修改保存时进行对比判断]
                btnSave.Text = "修改 F2";
            }
        }
        /// <summary>
        /// FindStringExact returns -1 when no item matches, and assigning -1 clears the selection
        /// instead of keeping a stale sex.
        /// </summary>
        private void FindSelectItem(ComboBox cbo, string text)
        {
            int iindex = cbo.FindStringExact(text);
            cbo.SelectedIndex = iindex;
        }


        /// <summary>
        /// Deletes the selected lsvPatientA patient after a reference check and a confirmation,
        /// then removes the same patient ID from the bound grid and resets the form to add mode.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            long lngResult = 0;
            // An empty list returns immediately without touching the grid or the form.
            int i = lsvPatientA.Items.Count;
            string strPatientID = "";
            if (i > 0)
            {
                // With a selection, only the first selected item is deleted. Otherwise the items
                // are scanned for Selected.
                if (lsvPatientA.SelectedItems.Count > 0)
                {
                    // Column 0 holds the patient ID used for deletion and the grid match; column 1
                    // holds the card number.
                    strPatientID = lsvPatientA.SelectedItems[0].SubItems[0].Text.ToString().Trim();
                    string strCardNo = lsvPatientA.SelectedItems[0].SubItems[1].Text.ToString().Trim();
                    // A result of -2 means the record is referenced elsewhere, and deletion is
                    // refused before any confirmation is asked.
                    if (objController.m_lngqulbypID(strPatientID) == -2)
                    {
                        MessageBox.Show("当前记录已经被其他地方引用！不能删除！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // Default button is No, so Enter cancels the delete.
                    if (MessageBox.Show("删除病人记录前请再次确认，真的要删除吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                    lngResult = objController.m_lngDeletePatient(strPatientID);
                    // The list item is removed only when the controller reports a positive result.
                    if (lngResult > 0)
                    {
                        lsvPatientA.SelectedItems[0].Remove();
                        MessageBox.Show(this, "删除成功！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else if (lsvPatientA.Items.Count > 0)
                {
                    for (int i1 = 0; i1 < lsvPatientA.Items.Count; i1++)
                    {
                        if (lsvPatientA.Items[i1].Selected)
                        {
                            strPatientID = lsvPatientA.Items[i1].SubItems[0].Text.ToString().Trim();
                            string strCardNo = lsvPatientA.Items[i1].SubItems[1].Text.ToString().Trim();
                            if (objController.m_lngqulbypID(strPatientID) == -2)
                            {
                                MessageBox.Show("当前记录已经被其他地方引用！不能删除!", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }
                            if (MessageBox.Show("删除病人记录前请再次确认，真的要删除吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                            {
                                return;
                            }
                            lngResult = objController.m_lngDeletePatient(strPatientID);
                            if (lngResult > 0)
                            {
                                lsvPatientA.Items[i1].Remove();
                                MessageBox.Show(this, "删除成功！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }
                        }
                    }
                }
            }
            else
            {
                return;
            }
            // Walks the binding positions of m_dtbPatient.DefaultView, unselecting the current
            // grid row before moving to position i1. The first row whose PATIENTID_CHR equals the
            // deleted ID is removed, and the loop breaks at once because removal changes the
            // count.
            for (int i1 = 0; i1 < this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Count; i1++)
            {
                m_dtgPatient.UnSelect(m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Position);
                m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Position = i1;
                if (strPatientID == (this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].Current as DataRowView)["PATIENTID_CHR"].ToString())
                {
                    m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView, null].RemoveAt(i1);
                    break;
                }
            }
            // Auto-get is forced off and the caption returned to add mode, so the following check
            // always clears the card box.
            objController.Reset();
            m_cmbAutoGetCardID.Checked = false;
            btnSave.Text = "保存 F2";
            if (!m_cmbAutoGetCardID.Checked)
                txtPatientid.Text = "";
        }

    }
}
