/*
 * Handles the keyboard and control events of the patient registration form. A form-level KeyDown
 * dispatcher maps Ctrl and function-key shortcuts to ID-card reading, saving, card reading,
 * deleting, card issuing and closing, while per-control KeyPress and KeyDown handlers move focus
 * along the entry order. Several date pickers share the form field count, which counts Enter
 * presses so that repeated Enter steps through a picker's parts before focus moves on. Patient
 * lookups and edits go through objController, and fingerprint or photo deletion calls the patient
 * service proxy directly. Each picture control keeps its Image and its raw bytes in Tag, and the
 * printDocument1 handlers lay out a small registration slip.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Control;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.FingerPrint;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Pub.Barcode;
using jalmeDor.Pub.ReadCard;

namespace jalmeDor.Opd.Register.Gui
{
    #region 事件代码
    public partial class frmPatient
    {
        /// <summary>
        /// 事件处理方法
        /// </summary>
        private void frmPatient_KeyDown(object sender, KeyEventArgs e)
        {
            //更换挂号信息
            if (e.Control)
            {
                // Ctrl+Q switches registration info. If a card number is filled in and the save
                // button still shows the save caption, the record is unsaved, so the user is told
                // to save first. An empty card number skips this check.
                if (e.KeyCode == Keys.Q)
                {
                    if (txtPatientid.Text != "")
                    {
                        if (btnSave.Text == "保存 F2")
                        {
                            MessageBox.Show("请先保存数据!", "ixlavex");
                            return;
                        }
                    }
                    m_mthChangeRegister();
                }
                else if (e.KeyCode == Keys.B)
                {
                    // Ctrl+B reuses the extend-card click handler, passing null sender and args as
                    // the other shortcut branches below also do.
                    btnExtendCard_Click(null, null);
                }
            }

            // F1 reads an ID card. The reader returns one string whose first field is a status
            // token, with fields separated by either '|' or '^'. Each separator style uses a
            // different field order, so the two branches below index differently.
            if (e.KeyCode == Keys.F1)
            {
                //读取身份证信息
                clsPatient_VO voPatient = new clsPatient_VO();
                bool blnSuccess = true;
                string szTemp = this.m_strReadIDCard64();
                if (!string.IsNullOrWhiteSpace(szTemp))
                {
                    // The separator must appear after position 0. A result that starts with the
                    // separator, or has neither separator, falls through with no message.
                    if (szTemp.IndexOf("|") > 0)
                    {
                        // RemoveEmptyEntries drops empty fields, so the indexes used below count
                        // only non-empty fields.
                        string[] szTempCharArray = szTemp.Split(new string[] { "|" }, StringSplitOptions.RemoveEmptyEntries);
                        if (szTempCharArray != null && szTempCharArray.Length > 0)
                        {
                            string szTempFirst = szTempCharArray[0].ToString();

                            if (!string.IsNullOrWhiteSpace(szTempFirst))
                            {
                                switch (szTempFirst)
                                {
                                    case "GARROTRA_ERROR_NOT_READY":
                                        MessageBox.Show("身份证读卡设备未就绪，请检查连接!");
                                        break;
                                    case "GARROTRA_ERROR_NO_CARD":
                                        MessageBox.Show("没有发现身份证或者身份证停留时间太短，请重新放置身份证!");
                                        break;
                                    case "GARROTRA_ERROR_READ_FAIL":
                                        MessageBox.Show("读取身份证信息失败，请重新放置身份证!");
                                        break;
                                    case "GARROTRA_SUCCESS":
                                        MessageBox.Show("读取身份证信息成功!");
                                        // Fields are used only when there are at least eight.
                                        // Index 1 is the name, 5 the ID number and 6 the address.
                                        // With fewer fields, the success message still shows but
                                        // nothing is filled in.
                                        if (szTempCharArray != null && szTempCharArray.Length > 7)
                                        {
                                            voPatient.m_strFIRSTNAME_VCHR = szTempCharArray[1].ToString().Trim();
                                            voPatient.m_strIDCARD_CHR = szTempCharArray[5].ToString().Trim();
                                            int age = 0;
                                            DateTime dtimeBirthday;
                                            string szSex;
                                            m_blnIDCardToAge(voPatient.m_strIDCARD_CHR, out dtimeBirthday, out szSex, out age);
                                            voPatient.m_strHOMEADDRESS_VCHR = szTempCharArray[6].ToString().Trim();
                                            // The filled value object goes to the controller, and
                                            // focus then moves to the mobile number box, the next
                                            // field the user types.
                                            objController.m_lngGetIDCardPatientInfo(voPatient);
                                            txtMobile.Focus();

                                        }
                                        break;
                                }
                            }
                        }
                    }
                    else if ( szTemp.IndexOf("^") >0)
                    {
                        // In the caret format, index 1 is the ID number, 2 the name and 6 the
                        // address. The same eight-field minimum applies.
                        string[] szTempArray = szTemp.Split(new string[] { "^" }, StringSplitOptions.RemoveEmptyEntries);
                        if (szTempArray != null && szTempArray.Length > 0)
                        {
                            string szTempFirst = szTempArray[0].ToString();
                            if (!string.IsNullOrWhiteSpace(szTempFirst))
                            {
                                switch (szTempFirst)
                                {
                                    case "GARROTRA_ERROR_NOT_READY":
                                        MessageBox.Show("身份证读卡设备未就绪，请检查连接!");
                                        break;
                                    case "GARROTRA_ERROR_NO_CARD":
                                        MessageBox.Show("没有发现身份证或者身份证停留时间太短，请重新放置身份证!");
                                        break;
                                    case "GARROTRA_ERROR_READ_FAIL":
                                        MessageBox.Show("读取身份证信息失败，请重新放置身份证!");
                                        break;
                                    case "GARROTRA_SUCCESS":
                                        MessageBox.Show("读取身份证信息成功!");
                                        if (szTempArray != null && szTempArray.Length > 7)
                                        {
                                            voPatient.m_strFIRSTNAME_VCHR = szTempArray[2].ToString().Trim();
                                            voPatient.m_strIDCARD_CHR = szTempArray[1].ToString().Trim();
                                            int age = 0;
                                            DateTime dtimeBirthday;
                                            string szSex;
                                            m_blnIDCardToAge(voPatient.m_strIDCARD_CHR, out dtimeBirthday, out szSex, out age);
                                            voPatient.m_strHOMEADDRESS_VCHR = szTempArray[6].ToString().Trim();
                                            objController.m_lngGetIDCardPatientInfo(voPatient);
                                            txtMobile.Focus();

                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            else if (e.KeyCode == Keys.F2)
            {
                //保存
                btnSave_Click(null, null);
            }
            else if (e.KeyCode == Keys.F3)
            {
                //读卡
                string strType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("0206", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);       
                // For F3, system parameter 0206 for the current m_strHJALRIRIAID_CHR picks the
                // path. If it is blank, the form's own m_mthReadyReadCard runs. Otherwise the card
                // is read through ReadCardController.
                if (!string.IsNullOrWhiteSpace(strType))
                {
                    ReadCardController readCardController = new ReadCardController();
                    OperateResult<CardInfoReader> cardResult = readCardController.ReadCard();
                    if (cardResult.IsSuccess)
                    {
                        // When the value is "2", the card number is treated as an ID number: it
                        // fills the ID and name boxes, the controller looks up the patient, and
                        // the method returns without touching the card-number box.
                        if (strType == "2")
                        {
                            clsPatient_VO voPatient = new clsPatient_VO();
                            voPatient.m_strIDCARD_CHR = cardResult.Content.CardNo;
                            this.txtIDCard.Text = cardResult.Content.CardNo;
                            this.txtPatientName.Text = cardResult.Content.Name;
                            this.objController.m_lngGetIDCardPatientInfo(voPatient);
                            return;
                        }
                        // For any other non-blank value, the card number goes into the patient
                        // card box. Focus is set first because SendKeys types into the focused
                        // control, and the simulated Enter lets that box's own Enter handling load
                        // the patient.
                        this.txtPatientid.Text = cardResult.Content.CardNo;
                        this.txtPatientid.Focus();
                        SendKeys.Send("{ENTER}");
                    }
                    else
                    {
                        // A failed read shows the reader's own error text. Nothing on the form is
                        // changed.
                        UCMessageBoxEx.Show(cardResult.ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    m_mthReadyReadCard();//读卡
                }
            }
            else if (e.KeyCode == Keys.F4)
            {
                //删除  
                if (btnDel.Enabled)
                {
                    // F4 and F5 run only when their buttons are enabled, so a shortcut cannot
                    // bypass a disabled button.
                    btnDel_Click(null, null);
                }
            }

            else if (e.KeyCode == Keys.F5)
            {
                //隐藏/显示过期病人
                if (btnBih.Enabled)
                    btnBih_Click(null, null);
            }
            else if (e.KeyCode == Keys.F6)
            {
                //在业保缴费登记中编辑
                btnParticular_Click(null, null);
            }
            else if (e.KeyCode == Keys.F7)
            {
                #region 高新区社保卡读卡信息
                // F7 applies only when m_strYBCity is "015". Other values make F7 do nothing.
                if (m_strYBCity == "015")
                {
                    // lblDistrict.Tag holds a DataView of pay types. It is filtered by the pay
                    // type name shown in cobPaytypeid, and the first match's rownum indexes
                    // objController.Paytypeid. If there is no match, index 0 is used. For example,
                    // a match with rownum 3 passes Paytypeid[3]. The filter stays applied to that
                    // shared view afterwards.
                    DataView _DataView = (DataView)lblDistrict.Tag;
                    _DataView.RowFilter = "paytypename_vchr = '" + cobPaytypeid.txtValuse + "'";
                    int intRownum = 0;
                    if (_DataView.Count > 0)
                    {
                        intRownum = int.Parse(_DataView[0]["rownum"].ToString());
                    }
                    string strPaytypeid = objController.Paytypeid[intRownum];//获取行政身份编号
                    m_mthGxjsReadCard(strPaytypeid);
                }
                #endregion
            }
            else if (e.KeyCode == Keys.F8)
            {
                #region 开启扫一扫
                // F8 flips the auto-scan checkbox, but only when m_blnAutoGetCardID allows
                // scanning.
                if (m_blnAutoGetCardID)
                {
                    if (m_cmbAutoGetCardID.Checked)//扫描
                        m_cmbAutoGetCardID.Checked = false;
                    else
                        m_cmbAutoGetCardID.Checked = true;
                }
                #endregion

            }
            else if (e.KeyCode == Keys.F9)
            {
                #region  发卡机
                if (chkUseRWDevice.Checked)
                {
                    // F9 opens the card-issuing dialog only when the read/write device option is
                    // checked. The current card number is passed in, and the COM port and track
                    // are overridden only when their boxes are non-blank. On OK, the issued number
                    // replaces the card box and focus moves to pay type.
                    frmCreateCardNO dialog = new frmCreateCardNO(this.txtPatientid.Text.Trim());

                    if (this.txtCom.Text.Trim() != string.Empty)
                    {
                        dialog.SJECardCom = this.txtCom.Text.Trim();
                    }

                    if (this.txtTrack.Text.Trim() != string.Empty)
                    {
                        dialog.SJECardTrack = this.txtTrack.Text.Trim();
                    }

                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        this.txtPatientid.Text = dialog.CardNO;
                        this.cobPaytypeid.Focus();
                    }
                }
                #endregion
            }
            else if (e.KeyCode == Keys.F10)
            {
                // F10 returns without any action.
                return;
            }
            else if (e.KeyCode == Keys.F11)
            {
                this.objController.m_mthGetInfoByReadCard();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape works in layers. First it hides an open district list and refocuses the
                // insurance ID box. Next, if Pid is empty, the form closes. Otherwise, when Pid
                // was set through PID, it sets DialogResult to Cancel, which closes a modal dialog
                // and reports a cancel to its caller.
                if (m_lsvDistrict.Visible)
                {
                    m_lsvDistrict.Visible = false;
                    txtInsuranceID.Focus();
                }
                else if (Pid == "")
                {
                    base.Close();
                }
                else
                    base.DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Each Enter sends Right to move to the next date part and increments the shared count. On
        /// the third Enter the count reaches 3, so Tab is also sent and the count resets to 0.
        /// Presses counted in another picker carry over, because count is shared.
        /// </summary>
        private void dtpFromDat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                SendKeys.Send("{Right}");
                count++;
            }
            if (count > 2)
            {
                SendKeys.Send("{TAB}");
                count = 0;
            }
        }
        /// <summary>
        /// Same Enter stepping as the from-date picker, using the same shared count.
        /// </summary>
        private void dtpToDat_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                SendKeys.Send("{Right}");
                count++;
            }
            if (count > 2)
            {
                SendKeys.Send("{TAB}");
                count = 0;
            }
        }
        /// <summary>
        /// Backspace jumps back to the pay type box. The first two Enters move right, and the third
        /// moves focus to patient source and resets count. Unlike the other pickers, no Right is
        /// sent once count reaches 2.
        /// </summary>
        private void dtpFirstDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x08)
            {
                cobPaytypeid.Focus();
            }
            else
            {
                if (e.KeyChar == 0x0D)
                {
                    if (count < 2)
                    {
                        SendKeys.Send("{Right}");
                    }
                    count++;
                }
                if (count > 2)
                {
                    cboPatientSource.Focus();
                    count = 0;
                }
            } 
        }
        private void cboPatientSource_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                // System setting 1210 is read on every Enter. A value of "1" sends focus to the
                // register type; any other value sends it to the address.
                bool blnHcxh = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1210", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
                if(blnHcxh)
                {
                    cobRegisterTypeID.Focus();
                }
                else
                {
                    txtAddress.Focus();
                }
            }
        }
        private void dtpBirthDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                SendKeys.Send("{Right}");
                count++;
            }
            if (count > 2)
            {
                SendKeys.Send("{TAB}");
                count = 0;
            }
        }
        /// <summary>
        /// Always returns true, except when the age text splits into more than two parts. Empty
        /// text moves focus to the birth-date picker. A non-numeric whole part makes
        /// Convert.ToInt16 throw a FormatException.
        /// </summary>
        private bool m_blnAgeValidate()
        {
            bool blnResult = true;
            if (m_Age.Text != "")
            {
                // Server time is used as the reference, not the local clock.
                DateTime serverTime__1 = clsOpdPublic.m_dtGetCurrentTime();//当服务器端服务时间
                string[] bith = m_Age.Text.Split(new char[] { '.' }, 2);
                if (bith.Length > 2)
                {
                    MessageBox.Show("错误的岁数！", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    blnResult = false;
                    return blnResult;
                }
                int year__2, month__3;
                string bithString = "";
                // With a '.' part, the birth month is taken as six months before the server month.
                // For example, at server month 3 with "5.5", the month is -3, so the year becomes
                // server year minus 6 and the month becomes 9.
                if (bith.Length == 2)
                {
                    year__2 = serverTime__1.Year - Convert.ToInt16(bith[0].ToString());
                    month__3 = serverTime__1.Month - 6;
                    if (month__3 < 0)
                    {
                        year__2--;
                        month__3 = serverTime__1.Month - 6 + 12;
                        bithString = year__2.ToString() + "-" + month__3.ToString() + "-01";
                    }
                    else
                    {
                        month__3 = serverTime__1.Month - 6 - 12;
                        bithString = year__2.ToString() + "-" + month__3.ToString() + "-01";
                    }
                }

                else
                {
                    // Without a '.', the birth date becomes January 1 of the server year minus the
                    // whole age.
                    year__2 = serverTime__1.Year - Convert.ToInt16(bith[0].ToString());
                    bithString = year__2.ToString() + "-01-01";

                }
            }
            else
            {
                m_dtpBirthDate.Focus();
            }
            return blnResult;
        }

        #region " ---事件----"
        private void buttonXP2_Click(object sender, EventArgs e)
        {
            // Collects a fingerprint. The image is shown and the template bytes are stored in Tag,
            // but only when the collector returns an image. Any exception is shown as a message.
            try
            {
                byte[] templet = null;
                System.Drawing.Image img = null;
                clsCollectFinger finger = new clsCollectFinger();
                //调用采集指纹方法并传值
                finger.FingerPrintCollect_FingerPrintTemplate(out templet, out img);
                
                if (img != null)
                {
                    m_ImgEmpFingerprint.Image = img;
                    m_ImgEmpFingerprint.Tag = templet;
                    picFinger.Visible = false;
                }   
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }

        }

        private void btnDele1_Click(object sender, EventArgs e)
        {
            // 1 指纹
            // 2 照片
            int iPicFlag = 0;
            // One handler serves both the delete buttons and the delete labels, and the control's
            // name picks the target. btnDele1 and lblPicDel mean fingerprint (1); any other name
            // means photo (2). A sender that is neither keeps 0, which falls into the photo
            // branches below.
            if (sender is Button)
            {
                if (((Button)sender).Name == "btnDele1")
                {
                    iPicFlag = 1;
                }
                else
                {
                    iPicFlag = 2;
                }
            }
            else if (sender is Label)
            {
                if (((Label)sender).Name == "lblPicDel")
                {
                    iPicFlag = 1;
                }
                else
                {
                    iPicFlag = 2;
                }
            }
            // The edit caption means the record already exists on the server, so the image is
            // deleted there. Before the first save, only the form copy is cleared.
            if (btnSave.Text == "修改 F2")
            {
                // A patient must be selected in lsvPatientA; with none selected nothing is
                // deleted.
                if (lsvPatientA.SelectedItems.Count == 0)
                {
                    return;
                }
                string szPatientID = lsvPatientA.SelectedItems[0].SubItems[0].Text.ToString().Trim();
                long lngRes = 0;

                Inf_clsPatientSvc objInfPatSvc = null;
                try
                {
                    objInfPatSvc = clsServiceProxyFactory.Create<Inf_clsPatientSvc>();

                    // Uses the first column of the selected row as the patient ID, along with the
                    // current m_strHJALRIRIAID_CHR.
                    lngRes = objInfPatSvc.m_lngDeleImg(null, szPatientID, iPicFlag, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                }
                catch (Exception objEx)
                {
                    clsLogText objLog = new clsLogText();
                    objLog.LogError("连接中间件Inf_clsPatientSvc.m_lngDeleImg)操作异常，" + objEx.ToString());
                }
                finally
                {
                    if (objInfPatSvc != null)
                    {
                        objInfPatSvc = null;
                    }
                }

                // The form images are cleared only when the service returns 1. If the call throws,
                // the error is logged, lngRes stays 0, and the images stay on screen.
                if (lngRes == 1)
                {
                    if (iPicFlag == 1)
                    {
                        m_ImgEmpFingerprint.Image = null;
                        m_ImgEmpFingerprint.Tag = null;
                    }
                    else
                    {
                        m_Image.Image = null;
                        m_Image.Tag = null;
                    }
                }
            }
            else
            {

                // Unsaved record: only the in-form image and its bytes are dropped.
                if (iPicFlag == 1)
                {
                    m_ImgEmpFingerprint.Image = null;
                    m_ImgEmpFingerprint.Tag = null;
                }
                else
                {
                    m_Image.Image = null;
                    m_Image.Tag = null;
                }
            }


            // picImage is reset on every path that gets past the selection check. This happens
            // even when a fingerprint was deleted or the server delete failed.
            picImage = null;
        }

        private void buttonXP3_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the font name for the large printed number from the PATIENbarCodeName node of
        /// LoginFile.xml, using a path relative to the current directory. If the file is missing,
        /// the default font is returned. Any failure, including a missing node, is swallowed and
        /// also returns the default.
        /// </summary>
        private string m_mthGetFontString()
        {
            string fontName = "微软雅黑";
            try
            {
                string szConfigFilePath = "LoginFile.xml";
                if (File.Exists(szConfigFilePath))
                {
                    System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
                    xmlDoc.Load(szConfigFilePath);
                    System.Xml.XmlNode nodePATIENbarCodeName = xmlDoc.DocumentElement.SelectSingleNode("PATIENbarCodeName");
                    fontName = nodePATIENbarCodeName.InnerText;
                }
            }
            catch
            {
            }
            return fontName;
        }

        /// <summary>
        /// Draws a three-line slip starting at (20,20), with rows 23 units apart. Within a row,
        /// each label's measured width plus 2 sets the next X position. A fourth line prints the
        /// card number in large type.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            float baseX, baseY, lineHeight;
            Font NrsdFont = new Font("微软雅黑", 10);
            Font NrsFont = new Font("微软雅黑", 10, FontStyle.Bold);
            Font ShowNumberFont = new Font(m_mthGetFontString(), 38, FontStyle.Bold);
            float ImageWidth = e.PageBounds.Width;
            float ImageHeight = e.PageBounds.Height;
            baseX = 20; baseY = 20;
            //姓名
            e.Graphics.DrawString("姓名:", NrsdFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("姓名:", NrsdFont).Width + 2;
            e.Graphics.DrawString(txtPatientName.Text, NrsFont, Brushes.Black, baseX, baseY);
            // The name slot is fixed at the width of a four-character sample. The actual name is
            // not measured, unlike the card number below.
            baseX += e.Graphics.MeasureString("姓名姓名", NrsFont).Width + 2;
            //性别
            e.Graphics.DrawString("性别:", NrsdFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("性别:", NrsdFont).Width + 2;
            e.Graphics.DrawString(objController.m_strGetSexName(cboSex.SelectedValue), NrsdFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("性", NrsdFont).Width + 2;
            //出生日期
            e.Graphics.DrawString("出生日期/年龄:", NrsdFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("出生日期/年龄:", NrsdFont).Width + 2;
            e.Graphics.DrawString(m_dtpBirthDate.Value.ToString("yyyy.MM.dd") + "/" + m_Age.Text, NrsdFont, Brushes.Black, baseX, baseY);

            baseX = 20;
            baseY += 23;
            //地址
            e.Graphics.DrawString("地址:", NrsdFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("地址:", NrsdFont).Width + 2;
            e.Graphics.DrawString(txtAddress.Text, NrsdFont, Brushes.Black, baseX, baseY);

            baseX = 20;
            baseY += 23;
            //卡号
            e.Graphics.DrawString("病人卡号:", NrsdFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("病人卡号:", NrsdFont).Width + 2;
            e.Graphics.DrawString(txtPatientid.Text, NrsFont, Brushes.Black, baseX, baseY);
            // The card-number slot uses the measured width of the actual number plus 10, so the
            // pay type label follows it.
            baseX += e.Graphics.MeasureString(txtPatientid.Text, NrsFont).Width + 10;
            //身份证
            e.Graphics.DrawString("身份类别:", NrsFont, Brushes.Black, baseX, baseY);
            baseX += e.Graphics.MeasureString("身份类别:", NrsFont).Width + 2;
            e.Graphics.DrawString(cobPaytypeid.txtValuse, NrsFont, Brushes.Black, baseX, baseY);

            // The card number is wrapped in asterisks and drawn at 38pt, bold, in the font from
            // m_mthGetFontString.
            baseX = 20;
            baseY += 23;
            //索引号
            e.Graphics.DrawString("*" + txtPatientid.Text + "*", ShowNumberFont, Brushes.Black, baseX, baseY);
        }

        private void buttonXP4_Click(object sender, EventArgs e)
        {
            // System setting 9721 chooses between the QR slip preview and the plain slip preview.
            bool blnUsingQR = clsGlobalParameterSettingTool.s_strGetSysSettingValue("9721", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1";
            if (blnUsingQR)
            {
                // Nothing prints while the QR picture is still the NoBarCode resource or the
                // controller has no patient ID.
                if (picQRCode.Image == global::jalmeDor.Opd.Register.Gui.Properties.Resources.NoBarCode || String.IsNullOrWhiteSpace(objController.PatientID))
                {
                    return;
                }
                try
                {
                    clsLogText log = new clsLogText();
                    // Writes the preview printer's name to the log through LogError before opening
                    // the preview.
                    log.LogError("printPreviewDialog2.Document.PrinterSettings.PrinterName:" + printPreviewDialog2.Document.PrinterSettings.PrinterName);
                    printPreviewDialog2.ShowDialog();
                }
                catch (System.Exception exc)
                {
                    MessageBox.Show("打印失败,请设置好打印机驱动的名称，" + exc.Message.ToString(), "打印提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }else
            {

                this.lblCellPhone.Focus();
                try
                {
                    printPreviewDialog1.ShowDialog();
                }
                catch (System.Exception exc)
                {
                    MessageBox.Show("打印失败,请设置好打印机驱动的名称，" + exc.Message.ToString(), "打印提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }
        private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
        {
            // PaperSize units are hundredths of an inch, so the slip is 4.72 by 2.00 inches. It is
            // set on every BeginPrint, replacing whatever paper was selected before.
            PaperSize ps = new PaperSize("病人登记打印", 472, 200);
            printDocument1.DefaultPageSettings.PaperSize = ps;
        }



        private void m_txtNationality_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift == true)
            {
                // Shift+Tab on the nationality box queues two more back-tabs, so focus moves
                // further back than a single Shift+Tab.
                if (e.KeyCode == Keys.Tab)
                {
                    SendKeys.Send("+{TAB}");
                    SendKeys.Send("+{TAB}");
                }
            }
        }

        /// <summary>
        /// Puts the form into edit mode for an existing patient. The controller loads the record,
        /// the card number and auto-scan are locked, and new, delete and expired-patient toggling
        /// are disabled. Focus ends on cmbRQFL because that call comes last.
        /// </summary>
        public void m_mthSetbutton(string pid)
        {
            objController.m_lngEditPatient(pid);
            txtPatientid.Enabled = false;
            m_cmbAutoGetCardID.Visible = false;
            btnNew.Enabled = false;
            btnDel.Enabled = false;
            btnBih.Enabled = false;
            cobPaytypeid.Focus();
            cmbRQFL.Focus();
        }
        /// <summary>
        /// Write-only. The value is kept in Pid, which Escape checks to choose between closing and
        /// cancelling.
        /// </summary>
        public string PID
        {
            set
            {
                Pid = value;
            }
        }

        private void buttonXP6_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Shows the chosen picture, and stores a JPEG re-encoding of it as bytes in the
                // Tag of both m_Image and picPhoto. The stream is rewound before reading, so the
                // whole buffer is filled from the start.
                Image img = Image.FromFile(openFileDialog1.FileName);

                m_Image.Image = img;
                MemoryStream mStream = new MemoryStream();
                img.Save(mStream, System.Drawing.Imaging.ImageFormat.Jpeg);
                mStream.Flush();
                mStream.Seek(0, SeekOrigin.Begin);

                byte[] imageData = new byte[mStream.Length];
                mStream.Read(imageData, 0, (int)mStream.Length);
                m_Image.Tag = imageData;

                picPhoto.Image = img;
                picPhoto.Tag = imageData;
                picImage = img;
                // picPhoto becomes the visible photo and m_Image is hidden, but m_Image keeps the
                // same image and bytes.
                m_Image.Visible = false;
                m_Image.BringToFront();
            }
        }

        private void dtpFirstDate_Leave(object sender, EventArgs e)
        {
            // A first-visit date later than the local clock is reset to now, and focus returns to
            // the picker.
            if (dtpFirstDate.Value > DateTime.Now)
            {
                MessageBox.Show("初诊日期不可以大于当前日期,您设置的初诊日期是:" + dtpFirstDate.Value.ToShortDateString() + ",请重新设置!", "ixlavex", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                dtpFirstDate.Value = DateTime.Now;
                dtpFirstDate.Focus();
                dtpFirstDate.Select();
            }
        }

        private void m_dtpBirthDate_Leave(object sender, EventArgs e)
        {
            DateTime time;
            try
            {
                // Text that cannot be parsed as a date leaves the age unchanged with no message.
                time = Convert.ToDateTime(m_dtpBirthDate.Text);
            }
            //如果输入的时间不是合法数据则返回
            catch
            {
                return;
            }
            // Age is computed against server time, while the future check below uses the local
            // clock.
            m_Age.Text = clsCalculateAge.m_strCalAge(time.ToString("yyyy-MM-dd HH:mm:ss"), clsOpdPublic.m_dtGetCurrentTime(), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            // A future birth date clears the age and resets the text to today's date.
            if (m_dtpBirthDate.Value > DateTime.Now)
            {
                m_Age.Clear();
                m_dtpBirthDate.Text = DateTime.Now.ToString("yyyy-MM-dd");
                m_dtpBirthDate.Focus();
                MessageBox.Show("出生日期大于系统当前日期,可能是输入错误或系统当前时间错误!", "输入提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void m_dtpBirthDate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Works like the first-visit picker: Backspace or the third Enter moves to sex, and
            // the shared count resets.
            if (e.KeyChar == 0x08)
            {
                cboSex.Focus();
            }
            else
            {
                if (e.KeyChar == 0x0D)
                {
                    if (count < 2)
                    {
                        SendKeys.Send("{Right}");
                    }
                    count++;
                }
                if (count > 2)
                {
                    cboSex.Focus();
                    count = 0;
                }
            }
        }

        private void txtPatientName_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 0x0D)
            {
                DataTable dt;
                long lngRes = -1;
                // Enter on the name searches for existing patients with the same name. A positive
                // result with rows opens a dialog to pick one.
                lngRes = this.objController.m_mthGetPatientInformation(this.txtPatientName.Text.Trim(), out dt);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    frmSameNameWarning sameDlg = new frmSameNameWarning();
                    sameDlg.dataGridView1.DataSource = dt;
                    sameDlg.dataGridView1.Refresh();
                    sameDlg.ShowDialog();

                    // The form switches only when a different card number was picked. Then
                    // m_QulForCare and m_Orientation load it, and a result of 0 puts the form in
                    // edit mode, keeping the loaded name in Tag.
                    if (sameDlg.strPatientCardNO != "" && sameDlg.strPatientCardNO != this.txtPatientid.Text.Trim())
                    {
                        this.txtPatientid.Text = sameDlg.strPatientCardNO;
                        long lngQul = this.objController.m_QulForCare();
                        this.objController.m_Orientation();
                        if (lngQul == 0)
                        {
                            txtPatientName.Tag = txtPatientName.Text;
                            this.btnSave.Text = "修改 F2";
                        }
                    }
                }
                else
                {                     
                    // With no same-name match, focus goes to sex in HIS mode while a new record is
                    // unsaved. Otherwise it goes to the ID card box.
                    if (m_blHIS && btnSave.Text.Contains("保存"))
                    {
                            cboSex.Focus();                        
                    }
                    else
                    {
                            txtIDCard.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// 年龄输入后跳转到性别选择
        /// </summary>
        private void m_Age_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with a non-empty age rebuilds the birth date. Enter with an empty age just
            // moves to sex.
            if (e.KeyCode == Keys.Return)
            {
                if (this.m_Age.Text.Trim() != string.Empty)
                {
                    int ag = 0;
                    try
                    {
                        string Age = this.m_Age.Text;
                        // A trailing "岁" is stripped before parsing. An unparsable age or one over
                        // 150 clears the box and keeps focus there.
                        ag = Convert.ToInt32(Age.Replace("岁", ""));
                        if (ag > 150)
                        {
                            this.m_Age.Clear();
                            this.m_Age.Focus();
                            return;
                        }
                    }
                    catch
                    {
                        this.m_Age.Clear();
                        this.m_Age.Focus();
                        return;
                    }
                    int month = 0;
                    int day = 0;
                    DateTime BirthDay;
                    // Month and day come from the current birth date picker, or from today when
                    // its text is empty. Only the year is derived from the age.
                    if (this.m_dtpBirthDate.Text == null || this.m_dtpBirthDate.Text == "")
                    {
                        BirthDay = System.DateTime.Now;
                    }
                    else
                    {
                        BirthDay = this.m_dtpBirthDate.Value;
                    }
                    month = BirthDay.Month;
                    day = BirthDay.Day;
                    string strAge = "";
                    // If the birthday falls later in the year than today, it has not passed yet,
                    // so one extra year is subtracted. For example, today in month 6 with a birth
                    // month of 8 and age 30 gives current year minus 31. A birthday on or before
                    // today gives current year minus 30.
                    if (BirthDay.Month > DateTime.Now.Month)
                    {
                        strAge = DateTime.Now.AddYears(-1 * (ag + 1)).Year.ToString() + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0');
                        this.m_dtpBirthDate.Text = strAge;
                    }
                    else if (BirthDay.Month == DateTime.Now.Month)
                    {
                        if (BirthDay.Day > DateTime.Now.Day)
                        {
                            strAge = DateTime.Now.AddYears(-1 * (ag + 1)).Year.ToString() + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0') + " ";
                            this.m_dtpBirthDate.Text = strAge;
                        }
                        else
                        {
                            strAge = DateTime.Now.AddYears(-1 * ag).Year.ToString() + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0') + " ";
                            this.m_dtpBirthDate.Text = this.m_dtpBirthDate.Text = strAge;
                        }
                    }
                    else
                    {
                        strAge = DateTime.Now.AddYears(-1 * ag).Year.ToString() + "-" + month.ToString().PadLeft(2, '0') + "-" + day.ToString().PadLeft(2, '0') + " ";
                        this.m_dtpBirthDate.Text = this.m_dtpBirthDate.Text = strAge;
                    }

                    cboSex.Focus();
                }
                else
                {    
                     cboSex.Focus();                   
                }
            }
        }
        #endregion
    }
    #endregion
}
