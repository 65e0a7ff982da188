/*
 * Handles saving, loading and list actions on the patient registration form. The caption of
 * btnSave is the mode flag. "保存 F2" creates a new patient through objController, and "修改 F2"
 * updates the existing one; selecting a search row switches to the update caption, and New, Delete
 * and Reset switch back. On load the form reads per-hjalriria system settings and an XML config,
 * which decide which controls show, the card number length and the card reader setup.
 * objController holds the patient data and the grid table, and is reset after each successful save
 * or delete. m_cmbAutoGetCardID decides whether the card box is cleared afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.HealthCard;
using jalmeDor.Base.Gui.Classes;
using System.Data.OleDb;
using System.Security.Principal;
using jalmeDor.Opd.RemoteFile;
using jalmeDor.Ipd.Dict;
using jalmeDor.Base.Global.Data;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Utility;


using Newtonsoft.Json;
using jalmeDor.Opd.Register.Dict.Gui;



using System.Linq;
using SourceLibrary;
using Valrilor.ElectronicInvoice.Sczte;
using Valrilor.ElectronicInvoice.ValueObject;
using Pub.Barcode;
using Pub.ReadCard;
using DataWindow;
using FDRegistration;
using jalmeDor.Opd.Base.Gui.FingerPrint;
using System.Data.SqlClient;
using jalmeDor.Ins.ValueObject;
using jalmeDor.Base.Global;
using Pub.ThirdPartyPayment;
using Valrilor.ElecHealthCode;
using jalmeDor.Opd.Print.Invoice.Gui;



namespace jalmeDor.Opd.Register.Gui
{
    public partial class frmPatient : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// 保存
        /// </summary>
        private void m_thSave(out String p_strPatientCardID)
        {
            // Set to empty first so that every early return leaves the caller with an empty card
            // id; only a successful save fills it at the end.
            p_strPatientCardID = "";
            // Left-pads a short card number with zeros to exactly 10 characters. For example,
            // "12345" becomes "000000000012345", and its last 10 characters give "0000012345". An
            // empty box and numbers of 10 or more characters are left unchanged.
            if (txtPatientid.Text.Length < 10 && txtPatientid.Text.Length > 0)
            {
                string s = "";
                s = "0000000000" + txtPatientid.Text;
                txtPatientid.Text = s.Substring(s.Length - 10);
            }
            clsPatient_VO objNewVO;
            clsclsPatientIdxVO objIdxVO;
            clsPatientCardVO p_objCardVO;

            // The principal stays null and is passed as is to both controller save calls.
            IPrincipal p_objPrincipal = null;
            objNewVO = null;
            objIdxVO = null;
            p_objCardVO = null;
            p_objPrincipal = null;

            // The insurance field is mandatory only while its label shows this particular caption.
            if (lbInsuranceID.Text == "特困编号" && txtInsuranceID.Text == "")
            {
                MessageBox.Show("特困编号不能为空！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtInsuranceID.Focus();
                return;
            }
            // Required-field checks run in this order. Each one shows a message, focuses the
            // offending control and returns without saving.
            if (txtPatientid.Text.Trim() == "")
            {
                MessageBox.Show("必需填写卡号！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtPatientid.Focus();
                return;
            }
            if (txtPatientName.Text.Trim() == "")
            {
                MessageBox.Show("病人姓名为必填项！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                txtPatientName.Focus();
                return;
            }
            if (cboIsemployee.Text.Trim() == "")
            {
                MessageBox.Show("是否员工为必填项！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                cboIsemployee.Focus();
                return;
            }
            long p_lngRes = 0;
            // The button caption selects the branch. With any other caption neither branch runs,
            // p_lngRes stays 0, and the final block is skipped.
            if (this.btnSave.Text == "保存 F2")
            {
                // When no card number is given and auto-generation is off, the mobile number is
                // used as the card number. If that is also empty, the user chooses whether to
                // continue; answering No also resets m_lngIsSavePatientOnly to 0.
                if (this.txtPatientid.Text.Trim().Length == 0 && !this.m_cmbAutoGetCardID.Checked)
                {
                    this.txtPatientid.Text = this.txtMobile.Text;
                    if (this.txtPatientid.Text.Trim().Length == 0 && !this.m_cmbAutoGetCardID.Checked)
                    {
                        DialogResult rult;
                        rult = MessageBox.Show("没有卡号！是否继续?\n按“是”，将继续保存病人资料，按“否”填写卡号！", "ixlavex", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                        if (rult == DialogResult.No)
                        {
                            this.txtPatientid.Focus();
                            m_lngIsSavePatientOnly = 0;
                            return;
                        }
                    }
                }

                // AddNewPatientR fills the three value objects. A result of -1 returns silently;
                // otherwise the new patient id and card id are kept on the form for later use.
                p_lngRes = objController.AddNewPatientR( p_objPrincipal, out  objNewVO, out objIdxVO, out p_objCardVO);
                if (p_lngRes == -1)
                {
                    return;
                }
                this.m_strPatientID = objNewVO.m_strPATIENTID_CHR;
                this.m_strCardID = objNewVO.m_strPatientCardID;
            }
            else if (this.btnSave.Text == "修改 F2")
            {
                clsPatient_VO p_Out;
                // m_QulForCare checks the entered card, and its outcome is read back through
                // m_blNewCare below.
                objController.m_QulForCare();
                if (this.txtPatientid.Text.Trim().Length != 0)
                {
                    if (objController.m_blNewCare)
                    {
                        // Answering Yes adds the card, which replaces the patient's earlier cards.
                        // Answering No reshows the stored record and clears the card id, but
                        // execution still continues to SetPatientA.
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
                        // A result of 0 means the card is already used. The card number is
                        // restored from column 1 of the selected row in lsvPatientA and the save
                        // stops; if several rows are selected, the last one wins.
                        if (objController.m_QulForCareCur() == 0)
                        {
                            MessageBox.Show("卡已被用，请换张新卡！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            for (int i = 0; i < lsvPatientA.Items.Count; i++)
                            {
                                if (lsvPatientA.Items[i].Selected)
                                {
                                    this.m_strPatientCardID = this.txtPatientid.Text = lsvPatientA.Items[i].SubItems[1].Text.Trim();
                                }
                            }
                            return; //重选卡号
                        }
                        this.m_strPatientCardID = this.txtPatientid.Text;
                    }
                }
                // Result codes: -99 means nothing changed, -98 means the mobile number is taken,
                // and -1 means failure. Each of these returns while still in update mode, so the
                // user can correct the input and save again.
                p_lngRes = objController.SetPatientA( p_objPrincipal, objNewVO,objIdxVO, p_objCardVO, out p_Out);
                if (p_lngRes == -99)
                {
                    MessageBox.Show("内容没有改变");
                    return;
                }
                if (p_lngRes == -98)
                {
                    MessageBox.Show("手机号已被使用 ！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (p_lngRes == -1)
                {
                    return;
                }
                this.m_strPatientID = p_Out.m_strPATIENTID_CHR;
                this.m_strCardID = p_Out.m_strPatientCardID;
              
               
            }

            // Only a positive result finishes the save: the dialog result is set, the card id is
            // handed back and the controller is reset.
            if (p_lngRes > 0)
            {

                this.DialogResult = DialogResult.OK;
                bool b = m_cmbAutoGetCardID.Checked;
                p_strPatientCardID = this.txtPatientid.Text.Trim();
                objController.Reset();
                // Restores the checkbox to its value from before Reset. When that value is true,
                // the false-then-true toggle raises CheckedChanged again, so its handler reruns
                // after the reset.
                m_cmbAutoGetCardID.Checked = false;
                m_cmbAutoGetCardID.Checked = b;
                // The card box is cleared only when auto-generation is off.
                if (!m_cmbAutoGetCardID.Checked)
                    this.txtPatientid.Text = "";
            }
        }


        /// <summary>
        /// Subscribed to EnvTabPayType in frmPatient_Load; it reloads patient information when that
        /// event fires.
        /// </summary>
        private void m_mthTabPayType()
        {
            m_mthLoadPatInfo();
        }


        /// <summary>
        /// 为了修改本人卡号
        /// </summary>
        public void Reset()
        {
            // Returns the form to new-patient mode for m_thSave without clearing any fields.
            this.btnSave.Text = "保存 F2";
        }

        /// <summary>
        /// 控件初始化
        /// </summary>
        public void m_mthControlsInit()
        {
            // Hides the allergy, inpatient id and card number controls and disables the card box.
            // Other code still reads and writes txtPatientid.Text even while it is hidden.
            this.label2.Visible = false;
            this.comIFALLERGIC.Visible = false;
            this.lbINPatientID.Visible = false;
            this.txtPatientid.Visible = false;
            this.lbINPatientID.Visible = false;
            this.txtPatientid.Visible = false;
            this.m_cmbAutoGetCardID.Visible = false;
            this.txtPatientid.Enabled = false;
            this.ALLERGICDESC.Enabled = true;
            // Any value of setting "1210" other than "1", including an empty one, hides and
            // disables the register type selector.
            bool blIsEnable = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1210", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (!blIsEnable)
            {
                this.cobRegisterTypeID.Enabled = false;
                this.cobRegisterTypeID.Visible = false;
                this.lblRegisterType.Visible = false;
            }
        }


        private void frmPatient_Load(object sender, EventArgs e)
        {
            // Runs first, so the settings read below can show controls again that it has just
            // hidden.
            m_mthControlsInit();

            // The health card button is shown only for this one hjalriria ID; elsewhere it keeps
            // its designer visibility.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000898")
            {
                btnHealthCard.Visible = true;
            }


            //是否使用电子健康码
            bool blIsEnable = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9721", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // When setting "9721" is on, the QR code picture replaces the fingerprint picture and
            // the health code button appears.
            if (blIsEnable)
            {
                this.btnElecHealthCode.Visible = true;
                this.picQRCode.Visible = true;
                this.picFinger.Visible = false;
            }


            // Attaches extended-card lookup to the query box's parent, using the box's own KeyDown
            // handler for input.
            m_objExtendCardSuppoer_Query = clsPatientExtendCard.SetupExtendCardSupporter(this.m_txtFieltValue.Parent, m_txtFieltValue, m_txtFieltValue_KeyDown, null, EnmExtendCardDefaultLocation.挂号界面);

            this.btnExtendCard.Visible = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9302", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";


            //物理卡号是否可以首位输入0，1209，0=否 、1=是
            bl1209 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1209", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            //0074自动生成卡号，0=否 1=是
            bl0074 = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("0074", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            // Setting "0047" is split on ';' into the list of required inputs, which
            // m_mthSetMustInputs then applies to the controls.
            _lstMustInputs = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0047", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            m_mthSetMustInputs(_lstMustInputs);

            //工号此医保号
            strZalranexID = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

            // m_cmbAutoGetCardID is assigned several times during load. The bl0074 block near the
            // end always sets its final value, so the earlier assignments matter only for the
            // handlers they trigger in between.
            if (!m_blnAutoGetCardID)
            {
                m_cmbAutoGetCardID.Checked = true;
            }
            // isCheck is 1 only after m_mthGetPatientData received a card id. Otherwise both
            // combos are selected in turn, and the second Select call wins.
            if (this.isCheck != 1)
            {
                m_cmbAutoGetCardID.Checked = true;
                this.cobPaytypeid.Select();
                this.cmbRQFL.Select();
            }


            // The first document prints to the printer named by m_mthGetPrint; the second uses a
            // fixed printer name.
            printDocument1.PrinterSettings.PrinterName = m_mthGetPrint();
            printDocument2.PrinterSettings.PrinterName = "健康码";

            clsOpdPublic.m_mthSetMainFormStatusStrip(this.MdiParent, 3, typeof(string), "Ctrl+B:打开扩展卡维护窗体", "");

            if (Pid != "")
            {
                m_mthSetbutton(Pid);
            }

            // When m_intFlag is 1, the name and sex passed in beforehand are filled in, and the
            // sex is converted to its id by the controller.
            if (m_intFlag == 1)
            {
                this.txtPatientName.Text = m_strName;
                this.cboSex.SelectedValue = objController.m_strGetSexId(m_strSex);
            }

            // Without auto card numbering, the checkbox is locked off and the card box gets focus.
            // Selecting tab 1 and then tab 0 leaves the first tab shown after passing through the
            // second.
            if (!m_blnAutoGetCardID)
            {
                m_cmbAutoGetCardID.Checked = false;
                m_cmbAutoGetCardID.Enabled = false;
                txtPatientid.Focus();

                this.tCtPatient.SelectedIndex = 1;
                this.tCtPatient.SelectedIndex = 0;
            }

            m_blnInputYBNo = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0070", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";

            //读写器自动设定 
            string p_strCardStationName = clsXmlReader.m_mthNodeKeyValue(@"Main.register.SJECardWorkStationName", "value", XmlConfig.OpdConfig, true);
            // The card reader is set up only when the config names this machine's host name. The
            // COM port and track each default to "1" when they are blank.
            if (p_strCardStationName != string.Empty)
            {
                if (p_strCardStationName == clsOpdPublic.m_strGetHostName())
                {
                    this.chkUseRWDevice.Checked = true;
                    string p_strCOM = clsXmlReader.m_mthNodeKeyValue(@"Main.register.SJECardCom", "value", XmlConfig.OpdConfig, true);
                    if (p_strCOM != string.Empty)
                    {
                        this.txtCom.Text = p_strCOM;
                    }
                    else
                    {
                        this.txtCom.Text = "1";
                    }
                    string p_strTrack = clsXmlReader.m_mthNodeKeyValue(@"Main.register.SJECardTrack", "value", XmlConfig.OpdConfig, true);
                    if (p_strTrack != string.Empty)
                    {
                        this.txtTrack.Text = p_strTrack;
                    }
                    else
                    {
                        this.txtTrack.Text = "1";
                    }
                }
            }

            EnvTabPayType += new envTabPayType(m_mthTabPayType);
            // Setting "0042" is split on ';' and stored for use by other members.
            m_hasGZGfPayTypeID = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0042", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            this.btnDel.Enabled = false;
            this.btnDel.Visible = false;
            this.btnBih.Visible = false;
            this.btnBih.Enabled = false;
            // With the delete and BIH buttons hidden, the remaining buttons shift left: buttonXP4
            // and btnRegister by 168 pixels, and the close button by 252 pixels (168 plus 84).
            this.buttonXP4.Location = new Point(buttonXP4.Location.X - 168, buttonXP4.Location.Y);
            this.m_btnClose.Location = new Point(m_btnClose.Location.X - 168 - 84, m_btnClose.Location.Y);
            this.btnRegister.Location = new Point(btnRegister.Location.X - 168, btnRegister.Location.Y);

            // A card number passed in before load prefills the card box.
            if (m_strCardNO != string.Empty)
            {
                txtPatientid.Text = m_strCardNO;
            }

            // Units are loaded only when the list read from setting "0150" contains "0005".
            m_objUnitAcctPayTypeArr = clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0150", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            if (m_objUnitAcctPayTypeArr.IndexOf("0005") >= 0)
            {
                m_GetUnits();
            }

            // The passed-in social security data is copied to the controls once and then cleared,
            // so it is not applied again.
            if (m_objSSCarderVO != null)
            {
                objController.mthSetSSCarderInfoToForm(m_objSSCarderVO);                //给控件赋值
                m_objSSCarderVO = null;         //清空珠海社保参数
            }

            //设置病历号最大值
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.renvefen_)
            { txtPatientid.MaxLength = 25; }
            else { txtPatientid.MaxLength = clsPatientCardTool.m_intGetMaxLength(); }

            // Shows the insurance info button only for this hjalriria type.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.selvevo)
            {
                this.btnGetYbInfo.Visible = true;
            }
            if (this.m_cobQry.Items.Contains(@"诊疗卡号"))
            {
                this.m_cobQry.SelectedItem = @"诊疗卡号";
            }
            
            // This decides the final state of both card checkboxes at the end of load.
            if (bl0074)
            {
                chkPCardEnable.Checked = true;
                m_cmbAutoGetCardID.Checked = true;
                
            }
            else
                m_cmbAutoGetCardID.Checked = false;

            picFinger.Image = global::jalmeDor.Opd.Register.Gui.Properties.Resources.finger_Out;
            picPhoto.Image = global::jalmeDor.Opd.Register.Gui.Properties.Resources.picOut;

            txtMobile.Focus();

            // Records the detail group's height as laid out at load time.
            PatientDetailHeight = gpbParticular.Height;
        }

        /// <summary>
        /// Copies each non-empty field of the value object to its control; empty fields leave the
        /// control's current text unchanged. A card id sets isCheck to 1, unchecks auto-generation,
        /// fills both the card and mobile boxes, and sends an Enter key to the focused card box so
        /// that its key handling runs as if the number had been typed. With no card id, isCheck is
        /// -1.
        /// </summary>
        public void m_mthGetPatientData(clsPatient_VO patientVO)
        {
            if (patientVO.m_strPatientCardID != "")
            {
                this.isCheck = 1;
                m_cmbAutoGetCardID.Checked = false;
                this.txtPatientid.Text = patientVO.m_strPatientCardID;
                this.txtMobile.Text = patientVO.m_strPatientCardID;
                this.txtPatientid.Focus();
                SendKeys.Send("{Enter}");
            }
            else
            {
                this.isCheck = -1;
            }
            if (patientVO.m_strNAME_VCHR != "")
            {
                this.txtPatientName.Text = patientVO.m_strNAME_VCHR;
            }
            if (patientVO.objPatType.m_strPayTypeName != "")
            {
                objController.m_SetcobPaytypeid(patientVO.objPatType.m_strPayTypeName);
            }
            if (patientVO.m_strSEX_CHR != "")
            {
                this.cboSex.SelectedValue = objController.m_strGetSexId(patientVO.m_strSEX_CHR);
            }
            if (patientVO.m_strINSURANCEID_VCHR != "")
            {
                this.txtInsuranceID.Text = patientVO.m_strINSURANCEID_VCHR;
            }
            if (patientVO.m_strBIRTH_DAT != "")
            {
                this.m_dtpBirthDate.Text = patientVO.m_strBIRTH_DAT;
            }
            if (patientVO.m_strAge != "")
            {
                this.m_Age.Text = patientVO.m_strAge;
            }
            if (patientVO.m_strIDCARD_CHR != "")
            {
                this.txtIDCard.Text = patientVO.m_strIDCARD_CHR;
            }
            if (patientVO.m_strHOMEADDRESS_VCHR != "")
            {
                this.txtAddress.Text = patientVO.m_strHOMEADDRESS_VCHR;
            }
            if (patientVO.m_strEMPLOYER_VCHR != "")
            {
                this.txtEmployer.Text = patientVO.m_strEMPLOYER_VCHR;
            }
            if (patientVO.m_strMARRIED_CHR != "")
            {
                this.cobMarried.Text = patientVO.m_strMARRIED_CHR;
            }
            if (patientVO.m_strOCCUPATION_VCHR != "")
            {
                this.m_txtOccupation.Text = patientVO.m_strOCCUPATION_VCHR;
            }
            if (patientVO.m_strCONTACTPERSONFIRSTNAME_VCHR != "")
            {
                this.txtContactpersonFirstaName.Text = patientVO.m_strCONTACTPERSONFIRSTNAME_VCHR;
            }
            if (patientVO.m_strPATIENTRELATION_VCHR != "")
            {
                this.txtRelation.Text = patientVO.m_strPATIENTRELATION_VCHR;
            }
            if (patientVO.m_strALLERGICDESC_VCHR != "")
            {
                this.ALLERGICDESC.Text = patientVO.m_strALLERGICDESC_VCHR;
            }
            if (patientVO.m_strSalesmanName != "")
            {
                this.txtOperatorid.Text = patientVO.m_strSalesmanName;
                this.strSelectedOperatorName = patientVO.m_strSalesmanName;
            }
            if (patientVO.m_strSourceChannelName != "")
            {
                this.txtSource.Text = patientVO.m_strSourceChannelName;
                this.strSelectedSourceName = patientVO.m_strSourceChannelName;
            }
            if (patientVO.m_strOPDPATIENTSOURCES_CHR != "")
            {
                this.cboPatientSource.SelectedValue = patientVO.m_strOPDPATIENTSOURCES_CHR;
            }
            if (patientVO.m_strBIRTHPLACE_VCHR != "")
            {
                this.txtBirthPlace.txtValuse = patientVO.m_strBIRTHPLACE_VCHR;
            }
            if (patientVO.m_strBLOODTYPE_CHR != "")
            {
                this.comBloodType.Text = patientVO.m_strBLOODTYPE_CHR.Trim();
            }
            if (patientVO.m_strNATIVEPLACE_VCHR != "")
            {
                this.m_txtNativeplace.txtValuse = patientVO.m_strNATIVEPLACE_VCHR;
            }
            if (patientVO.m_strOFFICEADDRESS_VCHR != "")
            {
                this.txtOfficeAddress.Text = patientVO.m_strOFFICEADDRESS_VCHR;
            }
            if (patientVO.m_strOFFICEPHONE_VCHR != "")
            {
                this.txtOfficephone.Text = patientVO.m_strOFFICEPHONE_VCHR;
            }
            if (patientVO.m_strHOMEPHONE_VCHR != "")
            {
                this.txtPhone.Text = patientVO.m_strHOMEPHONE_VCHR;
            }
            if (patientVO.m_strEMAIL_VCHR != "")
            {
                this.txtEmail.Text = patientVO.m_strEMAIL_VCHR;
            }
            if (patientVO.m_strCONTACTPERSONPHONE_VCHR != "")
            {
                this.txtContactpersonPhone.Text = patientVO.m_strCONTACTPERSONPHONE_VCHR;
            }
            if (patientVO.m_strCONTACTPERSONADDRESS_VCHR != "")
            {
                this.txtContactpersonAddress.Text = patientVO.m_strCONTACTPERSONADDRESS_VCHR;
            }

            if (patientVO.m_strIDCarAuthorOrg != "")
            {
                this.m_txtIDCarAuthorOrg.Text = patientVO.m_strIDCarAuthorOrg;
            }
            // Always sets the employee combo: a value of 1 selects index 0, and any other value
            // selects index 1.
            if (patientVO.m_intISEMPLOYEE_INT == 1)
            {
                this.cboIsemployee.SelectedIndex = 0;
            }
            else
                this.cboIsemployee.SelectedIndex = 1;

            //绑定ID,name
            if (patientVO.m_strSalesmanId != "")
            {
                this.txtOperatorid.Tag = patientVO.m_strSalesmanId;
                this.strSelectedOperatorId = patientVO.m_strSalesmanId;
            }
            if (patientVO.m_strSourceChannelId != "")
            {
                this.txtSource.Tag = patientVO.m_strSourceChannelId;
                this.strSelectedSourceId = patientVO.m_strSourceChannelId;
            }
        }

        #region 搜索结果事件
        /// <summary>
        /// 切换搜索结果行之间赋值
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lsvPatient_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the row's columns to fields: 2 insurance, 3 name, 4 sex, 5 birth date, 6 id
            // card, 7 phone, 8 address. The name is also kept in its Tag, and the caption switches
            // to update mode, which m_thSave checks.
            if (this.lsvPatient.SelectedItems.Count > 0)
            {
                this.txtPatientName.Text = this.lsvPatient.SelectedItems[0].SubItems[3].Text;
                this.txtAddress.Text = this.lsvPatient.SelectedItems[0].SubItems[8].Text;
                this.txtPhone.Text = this.lsvPatient.SelectedItems[0].SubItems[7].Text;
                this.txtInsuranceID.Text = this.lsvPatient.SelectedItems[0].SubItems[2].Text;
                this.txtIDCard.Text = this.lsvPatient.SelectedItems[0].SubItems[6].Text;
                string p_strSex = this.lsvPatient.SelectedItems[0].SubItems[4].Text.ToString().Trim();
                this.cboSex.SelectedValue = objController.m_strGetSexId(p_strSex);
                this.m_dtpBirthDate.Text = this.lsvPatient.SelectedItems[0].SubItems[5].Text;
                this.txtPatientName.Tag = this.txtPatientName.Text;
                this.btnSave.Text = "修改 F2";
            }
        }
        #endregion 搜索结果事件

        #region 按键事件
        /// <summary>
        /// 删除病人记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            //删除病人的前提是没有使用过这个病人卡号的纪录，比如没登记过，没外诊过。
            this.lblCellPhone.Focus();
            // Only the first selected row of lsvPatientA is deleted. Its column 0 holds the
            // patient id.
            long p_lngRes = 0;
            int intCount = lsvPatientA.Items.Count;//行数
            string p_strPatientId = "";
            if (intCount > 0)
            {
                if (lsvPatientA.SelectedItems.Count > 0)
                {
                    p_strPatientId = lsvPatientA.SelectedItems[0].SubItems[0].Text.ToString().Trim(); ;//第一行病人id
                    string p_CardId = lsvPatientA.SelectedItems[0].SubItems[1].Text.ToString().Trim();
                    long p_lngint = objController.m_lngqulbypID(p_strPatientId); ;
                    // A result of -2 from m_lngqulbypID means the patient is referenced elsewhere,
                    // so the delete is refused before the user is asked to confirm.
                    if (p_lngint == -2)
                    {

                        MessageBox.Show("当前记录已经被其他地方引用！不能删除！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    // The confirmation defaults to the No button, so pressing Enter cancels the
                    // delete.
                    if (MessageBox.Show("删除病人记录前请再次确认，真的要删除吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                    // The list row is removed only when the delete returns a positive result.
                    p_lngRes = objController.m_lngDeletePatient(p_strPatientId);
                    if (p_lngRes > 0)
                    {
                        lsvPatientA.SelectedItems[0].Remove();
                        MessageBox.Show(this, "删除成功！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
                else
                {
                    if (lsvPatientA.Items.Count > 0)
                    {
                        for (int i = 0; i < lsvPatientA.Items.Count; i++)
                        {
                            if (lsvPatientA.Items[i].Selected)
                            {
                                p_strPatientId = lsvPatientA.Items[i].SubItems[0].Text.ToString().Trim(); ;//第一行病人id
                                string p_CardId = lsvPatientA.Items[i].SubItems[1].Text.ToString().Trim();
                                long p_lngint = objController.m_lngqulbypID(p_strPatientId);
                                if (p_lngint == -2)
                                {

                                    MessageBox.Show("当前记录已经被其他地方引用！不能删除!", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                                if (MessageBox.Show("删除病人记录前请再次确认，真的要删除吗?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                                {
                                    return;
                                }
                                p_lngRes = objController.m_lngDeletePatient(p_strPatientId);
                                if (p_lngRes > 0)
                                {
                                    lsvPatientA.Items[i].Remove();
                                    MessageBox.Show(this, "删除成功！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                return;
            }
            // Walks the grid's bound view by moving its position, and removes the first row whose
            // PATIENTID_CHR matches the deleted id. This leaves the current position on the last
            // row checked.
            if (this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].Count > 0)
            {
                for (int i = 0; i < this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].Count; i++)
                {
                    this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].Position = i;
                    if (p_strPatientId == ((System.Data.DataRowView)this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].Current)["PATIENTID_CHR"].ToString())
                    {
                        this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].RemoveAt(i);
                        break;
                    }
                }
            }
            // After a delete the form always returns to new-patient mode with auto-generation off.
            objController.Reset();
            m_cmbAutoGetCardID.Checked = false;
            this.btnSave.Text = "保存 F2";
            if (!m_cmbAutoGetCardID.Checked)
                this.txtPatientid.Text = "";
        }

        /// <summary>
        /// 新
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void btnNew_Click(object sender, EventArgs e)
        {
            // Keeps the checkbox value across Reset and replays it with a false-then-true toggle,
            // as in m_thSave. The bl0074 block below then sets the final state anyway.
            bool b = m_cmbAutoGetCardID.Checked;
            objController.Reset();
            this.txtPatientid.Text = "";

            m_cmbAutoGetCardID.Checked = false;
            m_cmbAutoGetCardID.Checked = b;
            this.btnSave.Text = "保存 F2";
            if (!m_cmbAutoGetCardID.Checked)
                this.txtPatientid.Text = "";
            m_mthReset();

            if (bl0074)
            {
                chkPCardEnable.Checked = true;
                m_cmbAutoGetCardID.Checked = true;
            }
            else
            {
                chkPCardEnable.Checked = false;
                m_cmbAutoGetCardID.Checked = false;
            }

            // Sets the controller's m_bolIsChangePhoNum flag to true for the next entry.
            objController.m_bolIsChangePhoNum = true;
            // The close button moves left only while btnRegister is still visible. Because
            // btnRegister is hidden right after, repeated clicks on New shift it only once.
            if (this.btnRegister.Visible)
                this.m_btnClose.Location = new Point(m_btnClose.Location.X - (84), m_btnClose.Location.Y);
            this.btnRegister.Visible = false;
        }

        /// <summary>
        /// 重置光标
        /// </summary>
        private void m_mthReset()
        {
            // Moving focus away first means txtMobile gains focus anew even if it already had it,
            // so its enter and focus events fire again.
            this.btnDel.Focus();

            this.txtMobile.Focus();

        }

        /// <summary>
        /// 查询按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnQry_Click(object sender, EventArgs e)
        {
            //总共行数
            if (this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].Count > 0)
            {
                // Moves the grid back to its first row before the query reloads it with the "时间查询"
                // mode and no extra argument.
                this.m_dtgPatient.BindingContext[objController.m_dtbPatient.DefaultView].Position = 0;
            }


            objController.m_SetDatagrid("时间查询", null);
        }


        #endregion 按键事件
    }
}
