/*
 * Handles keyboard navigation, card reading and load-time setup for the patient card maintenance
 * form. Pressing Enter in the marital-status, employer and relation fields can walk focus along a
 * fixed chain; otherwise it sends Tab. Three read paths fill the form: an ID-number lookup through
 * the controller, an insurance person query through clsInsInterface, and a citizen card read
 * through axSSCardCRW. The Load handler reads system parameters and XML configuration to set
 * required inputs, defaults, reader port and track, and pay-type lists. It also applies values set
 * before the form loads: Pid, m_intFlag, m_strCardNO and m_objSSCarderVO.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Ins.Interface;
 
namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 结算卡维护界面
    /// </summary> 
    public partial class frmPatientHealthCard : frmMDI_Child_Base
    {
        private void cobMarried_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Char 13 is Enter. The chain cobMarried → txtEmployer → txtRelation → comBloodType
            // runs only when m_blHIS is set and the save button text contains "保存". Otherwise
            // SendKeys moves along the normal tab order.
            if (e.KeyChar == 13)
            {
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    txtEmployer.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }

        private void txtRelation_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                //"保存")为验证成功再回车进入下一步
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    comBloodType.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }

        private void txtEmployer_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                if (m_blHIS && btnSave.Text.Contains("保存"))
                {
                    txtRelation.Focus();
                }
                else
                    SendKeys.Send("{TAB}");
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string strIDCard = txtIDCard.Text.Trim();
            // The ID number is trimmed first, so input made only of spaces counts as empty. It
            // then gets the prompt and focus, and the controller is not called.
            if(strIDCard=="")
            {
                MessageBox.Show("请输入身份证号。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.txtIDCard.Focus();
                return;
            }
          
            ((clsCtl_PatientHealthCard)this.objController).m_lngGetYBPatientRegister(strIDCard);
        }
        /// <summary>
        /// 读卡
        /// </summary>
        /// <param name="strPayTypeID"></param>
        public void m_mthGxjsReadCard(string strPayTypeID)
        {
            jalmeDor.Ins.Interface.clsInsInterface objInterface_Insurance = new jalmeDor.Ins.Interface.clsInsInterface();
            clsXAYB_Person objXayb_person = new clsXAYB_Person();
            // The fixed code "015" is the same value Load checks in m_strYBCity before showing the
            // balance label. The call's return value is not checked, so whatever objXayb_person
            // holds afterwards is copied into the form.
            objInterface_Insurance.m_lngInsGetPersonInfo("015", strPayTypeID, this.txtIDCard.Text.Trim(), "", ref objXayb_person, false, true, 1);
            // The pay-type box is cleared so the user picks a pay type again after a card read.
            cobPaytypeid.txtValuse = "";
            this.txtInsuranceID.Text = objXayb_person.m_strYbkh;
            this.txtPatientName.Text = objXayb_person.m_strName;
            this.cboSex.Text = objXayb_person.m_strSex;
            this.m_Age.Text = objXayb_person.m_strAge;
            this.lblICBalance.Text = "卡余额：" + objXayb_person.m_strZhye;
            cobPaytypeid.Focus();
            return;

        }

        private void cobCardType_m_evtChange(object sender, EventArgs e)
        {
            // Patient data is loaded by ID card only when a card number is present and the card
            // type is 健康卡 or 市民卡. Focus moves to the pay type in every case.
            if (this.txtPatientid.Text.Trim() != "" && (this.cobCardType.txtValuse.Trim() == "健康卡" || this.cobCardType.txtValuse.Trim() == "市民卡"))
            {
                ((clsCtl_PatientHealthCard)this.objController).m_setPatientInfoByIDCard(1);
            }
            cobPaytypeid.Focus();
        }

        private void cobIDCardType_m_evtChange(object sender, EventArgs e)
        {
            // 居民身份证 ticks chkGuonei, and any other document type clears it. Tab is then sent
            // either way.
            if (this.cobIDCardType.txtValuse.Trim() == "居民身份证")
            {
                this.chkGuonei.Checked = true;
            }
            else
            {
                this.chkGuonei.Checked = false;
            }
            //证件类型选择事件 Tab进入下个界面
            System.Windows.Forms.SendKeys.Send("{TAB}");
        }

        private void chkHealthCard_CheckedChanged(object sender, EventArgs e)
        {
            // Checked means internal visit cards, with the length limit taken from
            // clsPatientCardTool. Unchecked falls back to 24 characters and 健康卡.
            if (this.chkHealthCard.Checked)
            {
                txtPatientid.MaxLength = clsPatientCardTool.m_intGetMaxLength();
                this.cobCardType.txtValuse = "内部就诊卡";
            }
            else
            {
                txtPatientid.MaxLength = 24;
                this.cobCardType.txtValuse = "健康卡";
            }
        }

        private void btnCitizenCardInfo_Click(object sender, EventArgs e)
        {
            string strReturn = string.Empty;
            string strCitizenCardInfo = string.Empty;
            // Two reads must both succeed. Command "1111" must return "00", and command "1001"
            // must return a non-empty card number. If either fails, the message is shown and
            // mthSetSSCarderInfo is skipped.
            strReturn = ((clsCtl_PatientHealthCard)this.objController).strGetSSCardInfo(this.axSSCardCRW, "1111", "<1111>");
            strCitizenCardInfo = ((clsCtl_PatientHealthCard)this.objController).strGetSSCardInfo(this.axSSCardCRW, "1001", "<卡号>");

            if (strReturn != "00" || String.IsNullOrEmpty(strCitizenCardInfo))
            {
                MessageBox.Show("读卡器是否可用或读卡器上无卡或卡未正确插放，请检查！", "系统提示");
                return;
            }

            ((clsCtl_PatientHealthCard)this.objController).mthSetSSCarderInfo(this.axSSCardCRW);
        }


        private void chkCardType_CheckedChanged(object sender, EventArgs e)
        {
            // The tool length applies only when the box is both visible and checked. A hidden or
            // unchecked box gives a limit of 16.
            if (chkCardType.Visible == true && chkCardType.Checked == true)
            {
                m_txtFieltValue.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else
            {
                m_txtFieltValue.MaxLength = 16;
            }
        }

        private void frmPatientHealthCard_Load(object sender, System.EventArgs e)
        {
            // The domestic checkbox and the extra card button below are only shown for this one
            // hjalriria value.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.洛阳市洛龙区古城医院)
            {
                chkGuonei.Visible = false;
            }

            // The balance label is shown and reset to 0.00 only when m_strYBCity is "015", the
            // code used by m_mthGxjsReadCard.
            if (m_strYBCity == "015")
            {
                label16.Visible = true;
                lblICBalance.Visible = true;
                lblICBalance.Text = "卡余额：0.00";
            }

            // Every control in grbPatient is taken out of the tab order, so Tab and the SendKeys
            // calls skip them. An exception from any single control is swallowed so that Load
            // continues.
            foreach (System.Windows.Forms.Control obj in this.grbPatient.Controls)
            {
                if (obj != null)
                {
                    try
                    {
                        obj.TabStop = false;
                    }
                    catch
                    {
                    }
                }
            }

            // Parameter "0047" is split on ';', and the resulting list marks which inputs are
            // required.
            _lstMustInputs = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0047"), ';');
            this.m_mthSetMustInputs(_lstMustInputs);
            
            ((System.Windows.Forms.Control)this.m_dtpBirthDate).Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            this.strZalranexID = clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0001");
            // When auto-get is off, this block checks and disables the box. The later block for
            // the same condition then unchecks it, so it ends up unchecked and disabled.
            if (!m_blnAutoGetCardID)
            {
                m_cmbAutoGetCardID.Checked = true;
                m_cmbAutoGetCardID.Enabled = false;
            }
            // Any isCheck value other than 1 ticks auto-get and selects the card-type box. Focus
            // calls further down can move the cursor again.
            if (isCheck != 1)
            {
                m_cmbAutoGetCardID.Checked = true;
                this.cobCardType.Select();
            }
            printDocument1.PrinterSettings.PrinterName = this.m_mthGetPrint();
            clsOpdPublic.m_mthSetMainFormStatusStrip(this.MdiParent, 3, typeof(String), "Ctrl+B:打开结算卡维护窗体", "");
            //如果Pid有值，则进入变更保险界面
            if (Pid != "")
            {
                // A non-empty Pid switches the buttons into change-insurance mode.
                m_mthSetbutton(Pid);
            }
            //如果Flag=1代表在入院登记中点击经常联系人为本人时 自动带出姓名和性别
            if (m_intFlag == 1)
            {
                this.txtPatientName.Text = m_strName;
                // The controller turns the m_strSex text into a combo index.
                this.cboSex.SelectedIndex = ((clsCtl_PatientHealthCard)this.objController).m_intSetSex(m_strSex);
            }
            //未选择自动获取患者ID则光标默认在卡号文本框
            if (m_blnAutoGetCardID == false)
            {
                m_cmbAutoGetCardID.Checked = false;
                m_cmbAutoGetCardID.Enabled = false;
                this.txtPatientid.Focus();
                //将Tab控件默认选项强制设定到社保界面作为一定的社保卡业务单入口 
                tCtPatient.SelectedIndex = 1;
                tCtPatient.SelectedIndex = 0;
            }
            // This is true only when setting "0070" is exactly "1".
            m_blnInputYBNo = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0070", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            /*文件配置中卡读取、卡写入工作站都是本机的情况是自动选中门诊读卡器以及配置中的端口和通道 ---begin */
            string reaCard = clsXmlReader.m_mthNodeKeyValue("Main\\register\\SJECardWorkStationName", "value", XmlConfig.SystemConfig, true);
            // The reader is used only when the configured workstation name equals this host's
            // name. Port and track each default to "1" when their config value is empty.
            if (reaCard != string.Empty)
            {
                if (reaCard == clsOpdPublic.m_strGetHostName())
                {
                    this.chkUseRWDevice.Checked = true;
                    string com = clsXmlReader.m_mthNodeKeyValue("Main.register.SJECardCom", "value", XmlConfig.SystemConfig, true);
                    if (com != string.Empty)
                    {
                        this.txtCom.Text = com;
                    }
                    else
                    {
                        this.txtCom.Text = "1";
                    }

                    string track = clsXmlReader.m_mthNodeKeyValue("Main.register.SJECardTrack", "value", XmlConfig.SystemConfig, true);
                    if (track != string.Empty)
                    {
                        this.txtTrack.Text = track;
                    }
                    else
                    {
                        this.txtTrack.Text = "1";
                    }
                }
            }
            /*文件配置中卡读取、卡写入工作站都是本机的情况是自动选中门诊读卡器以及配置中的端口和通道 ---end */
           
            this.EnvTabPayType += new envTabPayType(m_mthTabPayType);
            // Parameter "0042" is split on ';' into the list of pay-type IDs kept in
            // m_hasGZGfPayTypeID.
            m_hasGZGfPayTypeID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0042"), ';');
            //默认删除按钮不可见
            btnDel.Enabled = false;
            //如果外部传入卡号值， 则默认录入卡号进行登记
            if (this.m_strCardNO != string.Empty)
            {
                // A card number passed in from outside is prefilled so registration can start from
                // it.
                this.txtPatientid.Text = this.m_strCardNO;
            }
            //单位结算
            m_objUnitAcctPayTypeArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue(clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR, "0150"), ';');
            // Units are loaded only when parameter "0150" lists "0005". Otherwise nothing happens.
            if (m_objUnitAcctPayTypeArr.IndexOf("0005") < 0)
            {
            }
            else
            {
                this.m_GetUnits();
            }

            /*社保卡拔出界面处理 ---begin */
            if (m_objSSCarderVO != null)
            {
                ((clsCtl_PatientHealthCard)this.objController).mthSetSSCarderInfoToForm(this.m_objSSCarderVO);
                // The card data passed in is applied once and then cleared, so it is not written
                // to the form again.
                m_objSSCarderVO = null;
            }
            /*社保卡拔出界面处理 ---end */

            this.txtPatientid.MaxLength = 24;
            //增加权益卡读卡按钮
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria  == enmHjalriria.洛阳市洛龙区古城医院)
            {
                button1.Visible =true;
                
            }
            
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose and only if they exist.
            // The base class is always disposed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
