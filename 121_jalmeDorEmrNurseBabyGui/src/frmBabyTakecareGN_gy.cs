/*
 * Edits one newborn care record: the fields T, HR, R, feed count, stool, urine and vomiting, a
 * free-text care note, and the signing employee. The class overrides hooks of frmDiseaseTrackBase.
 * m_objGetContentFromGUI reads the controls into a clsBabyTakecareVO_gy, m_mthSetGUIFromContent
 * and m_mthSetDeletedGUIFromContent copy such an object back into them, and m_mthClearRecordInfo
 * resets them. The signer travels through txtSign: the constructor binds it to the sign button,
 * and its Tag is later read as a clsEmrEmployeeBase_VO to fill the creator, modifier and signer
 * IDs. m_mthInitSignDataXML turns a record into XML for digital signing, and the OK button closes
 * the form only after m_lngSave reports success.
 */
using System;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;

using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.Nurse.Baby.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;



namespace jalmeDor.Emr.Nurse.Baby.Gui
{
    public partial class frmBabyTakecareGN_gy : frmDiseaseTrackBase
    {
        /// <summary>
        /// Sign helper created in the constructor; it keeps the binding between m_cmbsign and
        /// txtSign.
        /// </summary>
        private clsEmrSignToolCollection m_objSign = null;
        public frmBabyTakecareGN_gy()
        {
            // Must run first, because the binding below needs m_cmbsign and txtSign to exist
            // already.
            InitializeComponent();
            this.m_mthSetRichTextBoxAttribInControl(this);
            m_objSign = new clsEmrSignToolCollection();
            // Binds the sign button to txtSign, starting from the employee ID held in
            // clsGlobalValueTool.m_ObjGlobalEmployee; 2 and false are passed as they stand.
            m_objSign.m_mthBindEmployeeSign(m_cmbsign, txtSign, 2, false, clsGlobalValueTool.m_ObjGlobalEmployee.m_strEMPID_CHR);
        }

        /// <summary>
        /// Empties all eight entry controls, then puts the default employee back into txtSign so a
        /// fresh record still has a signer.
        /// </summary>
        protected override void m_mthClearRecordInfo()
        {
            m_txtT.Clear();
            m_txtHR.Clear();
            m_txtR.Clear();
            m_txtFeedTime.Clear();            
            m_txtTakecare.Clear();
            m_txtStool.Clear();
            m_txtPee.Clear();
            m_txtSpew.Clear();
            clsEmrPublicMethod.m_mthSetDefaulEmployee(txtSign);
        }

        /// <summary>
        /// Disabling patient selection shows the OK button and centres the form over its parent;
        /// the maximize box is turned off in both cases.
        /// </summary>
        protected override void m_mthEnablePatientSelectSub(bool p_blnEnable)
        {
            if (!p_blnEnable)
            {
                m_cmdOK.Visible = true;
                CenterToParent();
            }
            MaximizeBox = false;
        }

        protected override void m_mthEnableModifySub(bool p_blnEnable)
        {
        }

        protected override void m_mthSetModifyControlSub(clsTrackRecordContent p_objRecordContent, bool p_blnReset)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if the content is any other clsTrackRecordContent
        /// subtype.
        /// </summary>
        protected override void m_mthSetGUIFromContent(clsTrackRecordContent p_objContent)
        {
            clsBabyTakecareVO_gy objContent = (clsBabyTakecareVO_gy)p_objContent;
            m_txtT.Text = objContent.m_strT;
            m_txtHR.Text = objContent.m_strHR;
            m_txtR.Text = objContent.m_strR;
            m_txtFeedTime.Text = objContent.m_strFEEDTIME;
            m_txtStool.Text = objContent.m_strSTOOL;
            m_txtPee.Text = objContent.m_strPEE;
            m_txtSpew.Text = objContent.m_strSPEW;
             
            // Passes both the plain text and its XML so the rich text box can rebuild its
            // formatting, not only the characters.
            m_txtTakecare.m_mthSetNewText(objContent.m_strTAKECARECORD, objContent.m_strTAKECARECORDXML);

            // The three one-element arrays line up by index: txtSign shows the employee whose
            // number is m_strCreateUserID.
            this.m_mthAddSignToTextBoxByEmpNo(new System.Windows.Forms.TextBoxBase[]{txtSign},new string[]{objContent.m_strCreateUserID},new bool[] { false });
        }

        protected override void m_mthSetDeletedGUIFromContent(clsTrackRecordContent p_objContent)
        {
            clsBabyTakecareVO_gy objContent = (clsBabyTakecareVO_gy)p_objContent;
            // Clears first, so any control that gets no value from the deleted record does not
            // keep text from the record shown before.
            m_mthClearRecordInfo();
            m_txtT.Text = objContent.m_strT;
            m_txtHR.Text = objContent.m_strHR;
            m_txtR.Text = objContent.m_strR;
            m_txtFeedTime.Text = objContent.m_strFEEDTIME;
            m_txtStool.Text = objContent.m_strSTOOL;
            m_txtPee.Text = objContent.m_strPEE;
            m_txtSpew.Text = objContent.m_strSPEW;           

            m_txtTakecare.m_mthSetNewText(objContent.m_strTAKECARECORD, objContent.m_strTAKECARECORDXML);
            this.m_mthAddSignToTextBoxByEmpNo(new System.Windows.Forms.TextBoxBase[] { txtSign }, new string[] { objContent.m_strCreateUserID }, new bool[] { false });
        }

        protected override clsTrackRecordContent m_objGetContentFromGUI()
        {
            // Without a current patient there is nothing to save, and null is returned.
            if (this.m_ObjCurrentEmrPatient == null)
            {
                return null;
            }
            clsBabyTakecareVO_gy objContent = new clsBabyTakecareVO_gy();

            try
            {
                objContent.m_dtmCreateDate = DateTime.Now;
                objContent.m_strT = m_txtT.Text;
                objContent.m_strHR = m_txtHR.Text;
                objContent.m_strR = m_txtR.Text;
                objContent.m_strSPEW = this.m_txtSpew.Text;
                objContent.m_strFEEDTIME = m_txtFeedTime.Text;
                objContent.m_strSTOOL = m_txtStool.Text;
                objContent.m_strPEE = m_txtPee.Text;

                //护理记录
                objContent.m_strTAKECARECORDRIGHT = m_txtTakecare.m_strGetRightText();
                // The care note is stored three ways: right text, plain Text and XML; only the
                // right text goes into the signing XML below.
                objContent.m_strTAKECARECORD = m_txtTakecare.Text;
                objContent.m_strTAKECARECORDXML = m_txtTakecare.m_strGetXmlText();


                // If txtSign.Tag is null or not a clsEmrEmployeeBase_VO, this throws; the catch
                // shows the message and the method returns null, so nothing is saved.
                objContent.m_strCreateUserID = ((clsEmrEmployeeBase_VO)txtSign.Tag).m_strEMPNO_CHR;
                objContent.m_dtmModifyDate = DateTime.Now;
                objContent.m_strModifyUserID = ((clsEmrEmployeeBase_VO)txtSign.Tag).m_strEMPNO_CHR;

                // The record date comes from the date picker, while the create and modify dates
                // are the moment the form is read.
                objContent.m_dtmRECORDDATE = m_dtpCreateDate.Value;
                objContent.m_strsigid = ((clsEmrEmployeeBase_VO)txtSign.Tag).m_strEMPNO_CHR;
                objContent.m_strSIGNNAME = txtSign.Text.Trim();

                // Both lists are emptied so m_mthGetSignArr fills them by ref from blank strings.
                this.strUserIDList = "";
                this.strUserNameList = "";
                this.m_mthGetSignArr(new System.Windows.Forms.Control[] { txtSign }, ref objContent.objSignerArr, ref this.strUserIDList, ref this.strUserNameList);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            } 

            return objContent;
        }

        /// <summary>
        /// Puts each character on its own line. For "ABC" (length 3, not over 5) the result is
        /// "\r\nA\r\nB\r\nC", with a leading break; for "ABCDEF" (length 6) it is
        /// "A\r\nB\r\nC\r\nD\r\nE\r\nF", with no leading break. Null gives "".
        /// </summary>
        private string m_strFormatCustomName(string p_strText)
        {
            if (p_strText == null)
            {
                return "";
            }
            string strName = "";
            int intLength = p_strText.Length;
            for (int intIndex = 0; intIndex < intLength; intIndex++)
            {
                if (intLength > 5)
                {
                    if (intIndex == 0)
                    {
                        strName += p_strText[intIndex].ToString();
                    }
                    else
                    {
                        strName += "\r\n" + p_strText[intIndex].ToString();
                    }
                }
                else
                {
                    strName += "\r\n" + p_strText[intIndex].ToString();
                }
            }
            return strName;
        }

        protected override clsDiseaseTrackDomain m_objGetDiseaseTrackDomain()
        {
            // Ties this form to the LyBirthBabyCare track type.
            return new clsDiseaseTrackDomain(enmDiseaseTrackType.LyBirthBabyCare);
        }

        protected override void m_mthReAddNewRecord(clsTrackRecordContent p_objRecordContent)
        {
            clsBabyTakecareVO_gy objCurrent = (clsBabyTakecareVO_gy)p_objRecordContent;
        }

        public override string  m_strReloadFormTitle()
        {
            return "爱婴区产妇护理记录表";
        }
        
        private void m_cmdOK_Click(object sender, EventArgs e)
        {
            // A result of 0 or less keeps the form open with the entered data still in place.
            if (this.m_lngSave() > 0)
            {
                this.DialogResult = DialogResult.Yes;
                this.Close();
            }
        }

        private void m_cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving anything.
            this.DialogResult = DialogResult.None;
            this.Close();
        }

        protected override void m_mthInitJump(clsJumpControl p_objJump)
        {
            // Enter moves focus through these controls in this order, from T down to txtSign.
            p_objJump = new clsJumpControl(this, new System.Windows.Forms.Control[]{m_txtT
                                                              ,m_txtHR
                                                              ,m_txtR 
                                                              ,m_txtFeedTime
                                                             ,m_txtStool
                                                              ,m_txtPee 	
                                                              ,m_txtSpew	
                                                              ,m_txtTakecare
                                                              ,txtSign}, Keys.Return);
        }

        private void frmBadySectLyBirthNurseRecord_GDRec_Load_1(object sender, EventArgs e)
        {

        }

        //对数字签名的数据进行初始化
        protected override void m_mthInitSignDataXML(clsTrackRecordContent p_objContent)
        {
            // The as-cast yields null for any other content type, and then both signing strings
            // keep their previous values.
            clsBabyTakecareVO_gy objTakecareContent = p_objContent as clsBabyTakecareVO_gy;
            if (objTakecareContent == null)
            {
                return;
            }
            // XML of the actual record, which is the data to be signed.
            this.m_strDigitalSignDataXML = this.m_strGetRecordContentXML(objTakecareContent);
            // The same layout built from a blank VO, which gives the field structure without
            // values.
            this.m_strDigitalSignDataXML_Struct = this.m_strGetRecordContentXML(new clsBabyTakecareVO_gy());
        }

        //将数据按照一定的格式转化成XML
        private string m_strGetRecordContentXML(clsBabyTakecareVO_gy p_objContent)
        {
            // A null record gives an empty string.
            StringBuilder strXMLContent = new StringBuilder();
            if (p_objContent != null)
            {
                strXMLContent.Append("<EMR>");
                strXMLContent.Append("<PATIENT NAME='");
                // Reads the current patient and patient session, so both must be set before
                // signing data is built, or this throws NullReferenceException.
                strXMLContent.Append(this.m_ObjCurrentEmrPatient.m_strLASTNAME_VCHR);
                strXMLContent.Append("' SEX='");
                strXMLContent.Append(this.m_ObjCurrentEmrPatient.m_strSEX_CHR);
                strXMLContent.Append("' REGISTERID_CHR='");
                strXMLContent.Append(this.m_ObjCurrentEmrPatientSession.m_strRegisterId);
                strXMLContent.Append("'/>");
                strXMLContent.Append("<TABLE NAME='BABYTAKECARERECORD_GY'>");                
                strXMLContent.Append("<CREATEDATE>");
                // Create date is written to the minute; the record date at the end also includes
                // seconds.
                strXMLContent.Append(p_objContent.m_dtmCreateDate.ToString("yyyy年MM月dd日 HH:mm"));
                strXMLContent.Append("</CREATEDATE>");
                strXMLContent.Append("<CREATEUSERID>");
                // Each field value passes through clsXmlConverter.m_strReplaceMark before it is
                // placed between its tags.
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strCreateUserID));
                strXMLContent.Append("</CREATEUSERID>");
                strXMLContent.Append("<T>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strT));
                strXMLContent.Append("</T>");
                strXMLContent.Append("<HR>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strHR));
                strXMLContent.Append("</HR>");
                strXMLContent.Append("<R>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strR));
                strXMLContent.Append("</R>");
                strXMLContent.Append("<FEEDTIME>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strFEEDTIME));
                strXMLContent.Append("</FEEDTIME>");
                strXMLContent.Append("<STOOL>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSTOOL));
                strXMLContent.Append("</STOOL>");
                strXMLContent.Append("<PEE>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strPEE));
                strXMLContent.Append("</PEE>");
                strXMLContent.Append("<SPEW>");
                strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strSPEW));
                strXMLContent.Append("</SPEW>");
                	
                //护理记录
                strXMLContent.Append("<TAKECARE_RIGHT>");
		strXMLContent.Append(clsXmlConverter.m_strReplaceMark(p_objContent.m_strTAKECARECORDRIGHT));
                strXMLContent.Append("</TAKECARE_RIGHT>");

                strXMLContent.Append("<RECORDDATE>");
                // The date used here is m_dtmRecordDate, taken from the VO as it stands.
                strXMLContent.Append(p_objContent.m_dtmRecordDate.ToString("yyyy年MM月dd日 HH:mm:ss"));
                strXMLContent.Append("</RECORDDATE>");
                strXMLContent.Append("</TABLE>");
                strXMLContent.Append("</EMR>");
            }
            return strXMLContent.ToString();
        }      
    }
}
