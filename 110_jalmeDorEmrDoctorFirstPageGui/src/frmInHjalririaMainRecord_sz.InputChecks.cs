/*
 * Checks and locks the inpatient front-page record form as the user edits it. Charge text boxes
 * are locked according to the global hjalriria ID, and that lock is reapplied on each key pressed
 * in the total field. Diagnosis code boxes screen the first letter of a typed ICD code against the
 * current patient's sex and age, and the external-cause code against S/T diagnoses. Each screen
 * reads the patient from base.m_ObjCurrentEmrPatient and clears both the code and its paired text
 * when a check fails.
 */
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Emr.Base.Gui;
    using jalmeDor.Emr.ValueObject;
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Static, so one value is shared by every instance of this form; it starts as true.
        /// </summary>
        private static bool s_blnPrintTitle = true;

        /// <summary>
        /// Reads the ID from clsGlobalValueTool.m_OblGlobalHjalriria on each call, so it applies to
        /// whichever hjalriria is current. It only sets flags to true and never unlocks a field, so
        /// calling it again is harmless.
        /// </summary>
        public void ShieldChangeInHjalririaCharge()
        {
            // For these two hjalririas the total is locked through both ReadOnly and m_BlnReadOnly.
            // Nurse and other amounts use only m_BlnReadOnly.
            if ((clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000598") || (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000744"))
            {
                this.txtTotalAmt.ReadOnly = true;
                this.txtTotalAmt.m_BlnReadOnly = true;
                this.txtNurseAmt.m_BlnReadOnly = true;
                this.txtOtherAmt1.m_BlnReadOnly = true;
            }
            // This hjalriria locks every charge field. An ID matches at most one of the two
            // branches.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000506")
            {
                this.txtTotalAmt.m_BlnReadOnly = true;
                this.txtSelfPay.m_BlnReadOnly = true;
                this.txtNormalServPay.m_BlnReadOnly = true;
                this.txtNormalOprationPay.m_BlnReadOnly = true;
                this.txtNurseAmt.m_BlnReadOnly = true;
                this.txtOtherAmt1.m_BlnReadOnly = true;
                this.txtPathologicalDiagPay.m_BlnReadOnly = true;
                this.txtLabDiagPay.m_BlnReadOnly = true;
                this.txtImageDiagPay.m_BlnReadOnly = true;
                this.txtLinchuangzhenduan.m_BlnReadOnly = true;
                this.txtNonSurgTreatPay.m_BlnReadOnly = true;
                this.txtPhysicalTherapyPay.m_BlnReadOnly = true;
                this.txtAnesthesia.m_BlnReadOnly = true;
                this.txtSurgeonTreatPay.m_BlnReadOnly = true;
                this.txtSurgeonPay.m_BlnReadOnly = true;
                this.txtRecoveredPay.m_BlnReadOnly = true;
                this.txtChineseMediPay.m_BlnReadOnly = true;
                this.txtMedicinePay.m_BlnReadOnly = true;
                this.txtAntimicrobialDrugPay.m_BlnReadOnly = true;
                this.txtProprietaryChiMediPay.m_BlnReadOnly = true;
                this.txtZhongcaoyaoAmt.m_BlnReadOnly = true;
                this.txtAlbuminsProductPay.m_BlnReadOnly = true;
                this.txtClottingPay.m_BlnReadOnly = true;
                this.txtGlobulinPay.m_BlnReadOnly = true;
                this.txtBloodPay.m_BlnReadOnly = true;
                this.txtCytokinesPay.m_BlnReadOnly = true;
                this.txtCheatDisposableMaterialPay.m_BlnReadOnly = true;
                this.txtSurgeonDisposableMaterialPay.m_BlnReadOnly = true;
                this.txtCheckDisposableMaterialPay.m_BlnReadOnly = true;
                this.txtOtherAmt2.m_BlnReadOnly = true;
            }
        }

        /// <summary>
        /// Reapplies the hjalriria lock before each key reaches the total field, so the lock holds
        /// even if it was lifted after load.
        /// </summary>
        private void txtTotalAmt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            this.ShieldChangeInHjalririaCharge();
        }

        public bool IsNumbers(string strNumbers)
        {
            try
            {
                if (strNumbers != "")
                {
                    strNumbers = Convert.ToDouble(strNumbers).ToString("f2");
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void m_txtICDofScacheSource_TextChanged(object sender, EventArgs e)
        {
            // Empty text is skipped, so clearing this box below does not run the check again.
            if (!string.IsNullOrEmpty(this.m_txtICDofScacheSource.Text))
            {
                string str = "";
                string str2 = "";
                // Only the first letter of each code matters; the two diagnosis letters stay ""
                // when their boxes are empty, and "" never matches S or T.
                string str3 = this.m_txtICDofScacheSource.Text.Substring(0, 1);
                if (this.txtICD_10OfMain.Text.ToString() != "")
                {
                    str = this.txtICD_10OfMain.Text.Substring(0, 1);
                }
                if (this.txtDiagnosisICD10.Text.ToString() != "")
                {
                    str2 = this.txtDiagnosisICD10.Text.Substring(0, 1);
                }
                // The S/T list accepts lower case too, but the V/W/X/Y list is upper case only, so
                // an external cause typed as "v01" is rejected.
                object[] args = new object[] { "S", "T", "s", "t" };
                object[] objArray2 = new object[] { "V", "W", "X", "Y" };
                // The sex and age screen runs on the external-cause box first, whatever the S/T
                // result below.
                this.m_proceScreening(sender);
                // Example: main code "S72.0" with external cause "W19" passes, while "S72.0" with
                // "R50" shows the message and clears both external-cause boxes.
                if ((Array.IndexOf<object>(args, str) > -1) || (Array.IndexOf<object>(args, str2) > -1))
                {
                    if (Array.IndexOf<object>(objArray2, str3) == -1)
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("你门急诊诊断或出院主诊中包含了S或T开头的诊断信息，\r\n损伤、中毒的外部因素必须选择V或W或X或Y开头的诊断！");
                        this.m_txtICDofScacheSource.Text = "";
                        this.txtScacheSource.Text = "";
                    }
                }
            }
        }

        /// <summary>
        /// Shared screen for rich-text ICD boxes: it takes the code's first letter and the
        /// whole-year age, then applies the rules in order: male with O, age over 1 with P, age
        /// outside 12 to 60 with O. On a failed rule it clears the sender and, by control name, its
        /// paired diagnosis text; other senders have only their own text cleared.
        /// </summary>
        private void m_proceScreening(object sender)
        {
            try
            {
                // Empty sender text makes Substring(0, 1) throw, and the empty catch at the end
                // stops the screen without a message.
                string str = ((ctlRichTextBox) sender).Text.Substring(0, 1);
                int index = 0;
                // The age string is expected to hold the years before "岁", as in "35岁".
                index = ((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.IndexOf("岁");
                int num2 = 0;
                // With no "岁" in the age string the age counts as 1, so P codes pass but O codes
                // fail the 12 to 60 rule.
                if (index < 0)
                {
                    index = 1;
                    num2 = 1;
                }
                else
                {
                    // Example: "35岁" gives index 2 and age 35; "岁" at position 0 gives "" and so
                    // age 0. A non-numeric prefix throws and is caught.
                    num2 = Convert.ToInt32((((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, index) == "") ? "0" : ((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, index));
                }
                // A trimmed sex of "男" marks a male patient.
                if (((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strSEX_CHR.Trim() == "男")
                {
                    if (str == "O")
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("该病人为男性不能添加改诊断！");
                        ((ctlRichTextBox) sender).Text = "";
                        switch (((ctlRichTextBox) sender).Name)
                        {
                            case "txtICD_10OfMain":
                                this.txtMainDiagnosis.Text = "";
                                break;
                            case "m_txtICDofPathologicalDiagn":
                                this.txtPathologyDiagnosis.Text = "";
                                break;
                        }
                    }
                }
                // The limit is strict, so an age of exactly 1 still accepts P codes.
                if ((num2 > 1) && (str == "P"))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄大于1不能使用该诊断！");
                    ((ctlRichTextBox) sender).Text = "";
                    switch (((ctlRichTextBox) sender).Name)
                    {
                        case "txtICD_10OfMain":
                            this.txtMainDiagnosis.Text = "";
                            break;
                        case "m_txtICDofPathologicalDiagn":
                            this.txtPathologyDiagnosis.Text = "";
                            break;
                    }
                }
                // Both ends are allowed: an age of 12 or 60 passes, while 11 or 61 with an O code
                // is cleared.
                if (((num2 < 12) || (num2 > 60)) && (str == "O"))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄不在大于12小于60之间，不能使用该诊断！");
                    ((ctlRichTextBox) sender).Text = "";
                    switch (((ctlRichTextBox) sender).Name)
                    {
                        case "txtICD_10OfMain":
                            this.txtMainDiagnosis.Text = "";
                            break;
                        case "m_txtICDofPathologicalDiagn":
                            this.txtPathologyDiagnosis.Text = "";
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The main discharge code goes through the shared rich-text screen.
        /// </summary>
        private void txtICD_10OfMain_TextChanged(object sender, EventArgs e)
        {
            this.m_proceScreening(sender);
        }

        /// <summary>
        /// The same three rules as m_proceScreening for a plain TextBox sender; a failure always
        /// clears txtDiagnosis as the paired text.
        /// </summary>
        private void txtDiagnosisICD10_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Empty text throws here and is absorbed by the empty catch, so clearing the box
                // ends the re-entered check quietly.
                string str = ((TextBox) sender).Text.Substring(0, 1);
                int index = 0;
                index = ((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.IndexOf("岁");
                int num2 = 0;
                if (index < 0)
                {
                    index = 1;
                    num2 = 1;
                }
                else
                {
                    num2 = Convert.ToInt32((((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, index) == "") ? "0" : ((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, index));
                }
                if (((clsEmrInBedPatient_VO) base.m_ObjCurrentEmrPatient).m_strSEX_CHR.Trim() == "男")
                {
                    if (str == "O")
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("该病人为男性不能添加改诊断！");
                        ((TextBox) sender).Text = "";
                        this.txtDiagnosis.Text = "";
                    }
                }
                if ((num2 > 1) && (str == "P"))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄大于1不能使用该诊断！");
                    ((TextBox) sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
                if (((num2 < 12) || (num2 > 60)) && (str == "O"))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄不在大于12小于60之间，不能使用该诊断！");
                    ((TextBox) sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The third diagnosis grid gets the current text, with 3 passed as the grid's number.
        /// </summary>
        private void dgDiagnosis3_TextChanged(object sender, EventArgs e)
        {
            this.m_mthAddICDToDataGrid(this.dgDiagnosis3, ((TextBox) sender).Text, 3);
        }

        /// <summary>
        /// Only Enter starts the dictionary lookup; other keys pass through as normal typing.
        /// </summary>
        private void txtDiagnosis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.m_mthQueryDictData(sender);
            }
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Returns true at the first character that encodes to two bytes in GB2312, such as "中" in
        /// "ab中"; an empty string gives false.
        /// </summary>
        public bool WordsIScn(string words)
        {
            for (int i = 0; i < words.Length; i++)
            {
                string str = words.Substring(i, 1);
                // Each character is encoded on its own, so a Chinese character counts while ASCII
                // letters and digits take one byte.
                if (Encoding.GetEncoding("gb2312").GetBytes(str).Length == 2)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Choosing "no" fills the sensitivity box with "-" and locks it.
        /// </summary>
        private void m_rdbNo_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_rdbNo.Checked)
            {
                this.txtSensitive.Text = "-";
                this.txtSensitive.m_BlnReadOnly = true;
            }
            else
            {
                // Unlocking leaves the "-" in place, so the user must replace it.
                this.txtSensitive.m_BlnReadOnly = false;
            }
        }

        /// <summary>
        /// Choosing "no" for a readmission within 31 days sets the readmission box to "-" and locks
        /// it; the other choice only unlocks it.
        /// </summary>
        private void m_rdbIn31No_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_rdbIn31No.Checked)
            {
                this.txtInAgain.Text = "-";
                this.txtInAgain.m_BlnReadOnly = true;
            }
            else
            {
                this.txtInAgain.m_BlnReadOnly = false;
            }
        }
    }
}
