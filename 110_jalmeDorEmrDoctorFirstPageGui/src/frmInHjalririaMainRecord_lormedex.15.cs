/*
 * Handles events on the doctor's first-page record form. It locks the charge boxes for two
 * hjalriria IDs, checks ICD codes against the patient's sex and age, and requires an injury
 * external-cause code to start with V, W, X or Y when a diagnosis starts with S or T. It also
 * checks that chemotherapy dates fall between admission and discharge. Radio-button choices are
 * stored as short string codes in the Tag of their panel or group box. The chemotherapy date check
 * keeps its state across calls in the fields isFirstCellChange, intErrorRow and m_blnIsDateRight.
 */
using System;
using System.Data;
using System.Windows.Forms;

using jalmeDor.Base.Control;

using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;

using jalmeDor.Base.Global.Info;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : jalmeDor.Emr.Base.Gui.frmHRPBaseForm,PublicFunction
    {
        //是否屏蔽出院小结重新计费
        public void ShieldChangeInHjalririaCharge()
        {
            //出院小结信息
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000598" ||
                 clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000744")
            {
                // Runs only for the two listed hjalriria IDs. Nothing here sets the fields back to
                // editable. The total gets both the standard ReadOnly and the control's own flag.
                // The other two get only the control flag.
                txtTotalAmt.ReadOnly = true;
                txtTotalAmt.m_BlnReadOnly = true;
                txtNurseAmt.m_BlnReadOnly = true;
                txtOtherAmt1.m_BlnReadOnly = true;
            }
        }
        private void txtTotalAmt_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This handler runs before each key is processed, so the lock is applied the first time
        /// any key is pressed in the total box. Before that, the boxes keep whatever state they
        /// had.
        /// </summary>
        private void txtTotalAmt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            ShieldChangeInHjalririaCharge();
        }
        private void gpbBloodRh_Enter(object sender, EventArgs e)
        {

        }

        private void tabPage10_Click(object sender, EventArgs e)
        {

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

        /// <summary>
        /// Runs the general sex and age screening on the external-cause code, then applies the S/T
        /// injury rule. That rule looks at the first letter of the main discharge code and of
        /// txtDiagnosisICD10. An empty external-cause box returns at once.
        /// </summary>
        private void m_txtICDofScacheSource_TextChanged(object sender, EventArgs e)
        {
            string m_IsTsorT = "";
            string str3 = "";
            // The empty check also stops the recursive call that happens when the code below
            // clears this box and TextChanged fires again.
            if (this.m_txtICDofScacheSource.Text == "")
            {
                return;
            }
            // Only the first character is compared, and the comparison is case-sensitive.
            string m_strScacheSource = this.m_txtICDofScacheSource.Text.Substring(0, 1);
            if (this.txtICD_10OfMain.Text.ToString() != "")
            {
                m_IsTsorT = this.txtICD_10OfMain.Text.Substring(0, 1);
            }
            if (this.txtDiagnosisICD10.Text.ToString() != "")
            {
                str3 = this.txtDiagnosisICD10.Text.Substring(0, 1);
            }
            // The diagnosis side accepts lower-case s and t, but the V–Y list is upper case only.
            // A source typed as "w01" is therefore rejected.
            var isTsArray = new[] { "S", "T", "s", "t" };
            //外部因素在V,W,X,Y 之间
            string[] isVwxyArray = { "V", "W", "X", "Y" };


            m_proceScreening(sender);
            //如果两个诊断是S或T开头
            if (Array.IndexOf(isTsArray, m_IsTsorT) > -1 || Array.IndexOf(isTsArray, str3) > -1)
            {
                // Example: main code "S52" with source "W01" passes. Source "R50" shows the
                // message and clears both the code box and its paired text box. The rule is
                // checked only when either diagnosis starts with S or T.
                if (Array.IndexOf(isVwxyArray, m_strScacheSource) <= -1)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("你门急诊诊断或出院主诊中包含了S或T开头的诊断信息，\r\n损伤、中毒的外部因素必须选择V或W或X或Y开头的诊断！");
                    this.m_txtICDofScacheSource.Text = "";
                    this.txtScacheSource.Text = "";
                }
            }

        }
        /// <summary>
        /// Applies three independent rules using the first letter of the sender's text. An O code
        /// is refused for a male patient. A P code is refused when the age is above 1. An O code is
        /// refused when the age is outside 12 to 60 inclusive. A rejected code clears the sender
        /// and, for two known sender names, their description boxes as well.
        /// </summary>
        private void m_proceScreening(object sender)
        {
            // Any exception is swallowed, so the screening is skipped with no message. This covers
            // empty text at Substring, a patient object that is not clsEmrInBedPatient_VO, and an
            // age prefix that is not numeric.
            try
            {
                string m_strICDType = ((jalmeDor.Base.Control.ctlRichTextBox)sender).Text.Substring(0, 1);   //ICD的开头字母,主要是F,O,P
                int ageIndex = 0;                                                     //主要是获取病人年龄中岁那个汉字的索引位置
                // The age is the text before the 岁 character. "35岁" gives index 2, substring "35"
                // and age 35. With no 岁 the age is set to 1. With 岁 at index 0 the substring is
                // empty and becomes "0", so the age is 0.
                ageIndex = ((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.IndexOf("岁");
                int m_intAge = 0;                                                      //真实年龄
                if (ageIndex < 0)
                {//出生小于1年
                    ageIndex = 1;
                    m_intAge = 1;
                }
                else
                {
                    m_intAge = Convert.ToInt32(((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, ageIndex) == "" ? "0" : ((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, ageIndex));
                }
                String m_strSex = ((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strSEX_CHR;
                //判断如果性别是男的话不能用开头是O的ICD编码
                if (m_strSex.Trim() == "男" && m_strICDType == "O")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人为男性不能添加改诊断！");
                    ((jalmeDor.Base.Control.ctlRichTextBox)sender).Text = "";
                    // Only these two sender names have a paired description box cleared. Any other
                    // sender, such as the external-cause box, has only its own text cleared.
                    switch (((jalmeDor.Base.Control.ctlRichTextBox)sender).Name)
                    {
                        case "txtICD_10OfMain":
                            this.txtMainDiagnosis.Text = "";
                            break;
                        case "m_txtICDofPathologicalDiagn":
                            this.txtPathologyDiagnosis.Text = "";
                            break;
                    }
                }
                // P codes stay allowed for ages 0 and 1. Because any text without 岁 counts as age
                // 1, those patients are also allowed.
                if (m_intAge > 1 && m_strICDType == "P")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄大于1不能使用该诊断！");
                    ((jalmeDor.Base.Control.ctlRichTextBox)sender).Text = "";
                    switch (((jalmeDor.Base.Control.ctlRichTextBox)sender).Name)
                    {
                        case "txtICD_10OfMain":
                            this.txtMainDiagnosis.Text = "";
                            break;
                        case "m_txtICDofPathologicalDiagn":
                            this.txtPathologyDiagnosis.Text = "";
                            break;
                    }
                }
                // Example: age 12 and age 60 both pass with an O code. Ages 11 and 61 are
                // rejected.
                if ((m_intAge < 12 || m_intAge > 60) && m_strICDType == "O")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄不在大于12小于60之间，不能使用该诊断！");
                    ((jalmeDor.Base.Control.ctlRichTextBox)sender).Text = "";
                    switch (((jalmeDor.Base.Control.ctlRichTextBox)sender).Name)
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
        /// The main diagnosis code gets only the sex and age screening. The S/T injury rule is
        /// enforced from the external-cause handler.
        /// </summary>
        private void txtICD_10OfMain_TextChanged(object sender, EventArgs e)
        {
            m_proceScreening(sender);
        }
        private void dgDiagnosis3_ControlAdded(object sender, ControlEventArgs e)
        {

        }
        /// <summary>
        /// Applies the same three rules as m_proceScreening, but it casts the sender to TextBox and
        /// always clears txtDiagnosis with it. Empty text throws at Substring and is swallowed, so
        /// clearing the box here does not trigger further messages.
        /// </summary>
        private void txtDiagnosisICD10_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string m_strICDType = ((TextBox)sender).Text.Substring(0, 1);   //ICD的开头字母,主要是F,O,P
                int ageIndex = 0;                                                     //主要是获取病人年龄中岁那个汉字的索引位置
                ageIndex = ((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.IndexOf("岁");
                int m_intAge = 0;                                                      //真实年龄
                if (ageIndex < 0)
                {//出生小于1年
                    ageIndex = 1;
                    m_intAge = 1;
                }
                else
                {
                    // The age is derived exactly as in m_proceScreening: no 岁 gives age 1, and an
                    // empty prefix gives 0.
                    m_intAge = Convert.ToInt32(((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, ageIndex) == "" ? "0" : ((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, ageIndex));
                }

                String m_strSex = ((clsEmrInBedPatient_VO)base.m_ObjCurrentEmrPatient).m_strSEX_CHR;
                //判断如果性别是男的话不能用开头是O的ICD编码
                if (m_strSex.Trim() == "男" && m_strICDType == "O")
                {
                    // Each rule is checked on its own here too, so one code can produce more than
                    // one message.
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人为男性不能添加改诊断！");
                    ((TextBox)sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
                if (m_intAge > 1 && m_strICDType == "P")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄大于1不能使用该诊断！");
                    ((TextBox)sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
                if ((m_intAge < 12 || m_intAge > 60) && m_strICDType == "O")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄不在大于12小于60之间，不能使用该诊断！");
                    ((TextBox)sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The sender must be a TextBox or the cast throws. Its full text goes to
        /// m_mthAddICDToDataGrid together with dgDiagnosis3.
        /// </summary>
        private void dgDiagnosis3_TextChanged(object sender, EventArgs e)
        {
            m_mthAddICDToDataGrid(dgDiagnosis3, ((TextBox)sender).Text);
        }

        /// <summary>
        /// Only the Enter key triggers m_mthQueryDictData, which receives the text box as the
        /// sender. Other keys pass through untouched.
        /// </summary>
        private void txtDiagnosis_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthQueryDictData(sender);
            }
        }

        private void txtDiagnosisZhongYi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthQueryDictData(sender);
            }
        }

        private static bool s_blnPrintTitle = true;
        /// <summary>
        /// The panel8 Tag takes "1.1", "1.2", "2" or "3", one value per button. Each handler writes
        /// only when its own button becomes checked. Unchecking leaves the last value in place.
        /// </summary>
        private void rdbZHONGYI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbZHONGYI.Checked == true)
            {
                this.panel8.Tag = "1.1";
            }
        }


        private void rdbMZYI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMZYI.Checked == true)
            {
                this.panel8.Tag = "1.2";
            }
        }

        private void rdbZHONGXI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbZHONGXI.Checked == true)
            {
                this.panel8.Tag = "2";
            }
        }

        private void rdbXIYI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbXIYI.Checked == true)
            {
                this.panel8.Tag = "3";
            }
        }

        /// <summary>
        /// The panel44 Tag takes "1", "2" or "3" from its three buttons, written only when a button
        /// becomes checked.
        /// </summary>
        private void rdbLCZY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLCZY.Checked == true)
            {
                this.panel44.Tag = "1";
            }
        }

        private void rdbLCXY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLCXY.Checked == true)
            {
                this.panel44.Tag = "2";
            }
        }

        private void rdbLCNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLCNo.Checked == true)
            {
                this.panel44.Tag = "3";
            }
        }

        /// <summary>
        /// The paired use and no-use buttons set "1" or "2" on panel45, panel46, panel47 and
        /// panel48. Each group works the same way as above.
        /// </summary>
        private void rdbUseZY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUseZY.Checked == true)
            {
                this.panel45.Tag = "1";
            }
        }

        private void rdbNoUseZY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoUseZY.Checked == true)
            {
                this.panel45.Tag = "2";
            }
        }

        private void rdbUseZYDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUseZYDevice.Checked == true)
            {
                this.panel46.Tag = "1";
            }
        }

        private void rdbNoUseZYDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoUseZYDevice.Checked == true)
            {
                this.panel46.Tag = "2";
            }
        }

        private void rdbUseZYTech_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUseZYTech.Checked == true)
            {
                this.panel47.Tag = "1";
            }
        }

        private void rdbNoUseZYTech_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoUseZYTech.Checked == true)
            {
                this.panel47.Tag = "2";
            }
        }

        private void rdbBZSHYES_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBZSHYES.Checked == true)
            {
                this.panel48.Tag = "1";
            }
        }

        private void rdbBZSHNO_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBZSHNO.Checked == true)
            {
                this.panel48.Tag = "2";
            }
        }
        /// <summary>
        /// Returns true when every chemotherapy row with a date lies within the stay, and records
        /// the result in m_blnIsDateRight. If isFirstCellChange is not 0, or tab 2 is not selected,
        /// it skips the check. Instead it switches to tab 2, selects row intErrorRow in column 0,
        /// resets the counter and returns false.
        /// </summary>
        private bool dtgChemotherapyCurrentCellChanged()
        {
            if (isFirstCellChange == 0 && tabControl2.SelectedIndex == 2)
            {
            }
            else
            {
                tabControl2.SelectedIndex = 2;
                this.dtgChemotherapy.Focus();
                this.dtgChemotherapy.CurrentCell = new DataGridCell(intErrorRow, 0);
                isFirstCellChange = 0;
                return false;
            }
            int m_intCurrentDtgRow = this.dtgChemotherapy.CurrentRowIndex;

            // Rows with an empty first column are skipped. A date that TryParse cannot read stops
            // the loop at that row.
            int intCount = m_dtbChemotherapy.Rows.Count;
            for (int i = 0; i < intCount; i++)
            {
                DataRow dr = this.m_dtbChemotherapy.Rows[i];
                object[] objArray = dr.ItemArray;
                if (objArray[0].ToString() != "")
                {
                    DateTime tmpTime;
                    DateTime.TryParse(objArray[0].ToString(), out tmpTime);
                    if (tmpTime == DateTime.MinValue)
                    {
                        objArray[0] = "";
                        break;
                    }
                    DateTime tmpBeginDateTime1 = Convert.ToDateTime(objArray[0].ToString());
                    // Dates are compared as yyyyMMdd integers, so the time of day is ignored. A
                    // date on the admission day or on the discharge day passes.
                    int tmpBeginDateTime = Convert.ToInt32(tmpBeginDateTime1.ToString("yyyyMMdd"));
                    int m_intInhjalririadate = Convert.ToInt32(this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
                    int m_intOutHjalririadate;
                    if (this.m_lblOutHjalririaDate.Text != "")
                    {
                        DateTime tmpEndDateTime1 = Convert.ToDateTime(this.m_lblOutHjalririaDate.Text);
                        m_intOutHjalririadate = Convert.ToInt32(tmpEndDateTime1.ToString("yyyyMMdd"));
                    }
                    else
                    {
                        // When there is no discharge date yet, today is used as the upper limit.
                        m_intOutHjalririadate = Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd"));
                    }
                    // The first row outside the range stops the scan. Its index is kept in
                    // intErrorRow, and a message is shown. The grid is then moved to that row on
                    // tab 2, and the method returns false before any later rows are checked.
                    if (tmpBeginDateTime < m_intInhjalririadate || tmpBeginDateTime > m_intOutHjalririadate)
                    {
                        isFirstCellChange++;
                        intErrorRow = i;
                        clsEmrPublicMethod.ShowInformationMessageBox("化疗用药时间时间应介于入院日期和出院日期之间！");
                        tabControl2.SelectedIndex = 2;
                        this.dtgChemotherapy.Focus();
                        this.dtgChemotherapy.CurrentCell = new DataGridCell(i, 0);
                        isFirstCellChange = 0;
                        m_blnIsDateRight = false;
                        return false;
                    }
                }
            }
            m_blnIsDateRight = true;
            return true;
        }

        /// <summary>
        /// Both moving between cells and leaving the grid rerun the check. The return value is not
        /// used here, so the result can only be read through m_blnIsDateRight.
        /// </summary>
        private void dtgChemotherapy_CurrentCellChanged(object sender, EventArgs e)
        {
            dtgChemotherapyCurrentCellChanged();
        }
        private void dtgChemotherapy_Leave(object sender, EventArgs e)
        {
            dtgChemotherapyCurrentCellChanged();
        }

        /// <summary>
        /// Asks for confirmation, and only a No answer cancels. The mode Tag is reset to "-1", the
        /// mode buttons and site boxes are unchecked, and radioButton6 is checked. m_rdbOther and
        /// the chemotherapy grid are not touched here.
        /// </summary>
        private void m_cmdbChemotherapyData_Click(object sender, EventArgs e)
        {
            DialogResult dtResult = clsEmrPublicMethod.ShowQuestionMessageBox("将清空化疗数据，是否继续？");
            if (dtResult == DialogResult.No)
            {
                return;
            }
            gpbChemotherapyMode.Tag = "-1";
            rdbChemotherapyCure.Checked = false;
            rdbChemotherapyAppeasement.Checked = false;
            rdbChemotherapyAssisantNew.Checked = false;
            rdbChemotherapyAssistant.Checked = false;
            rdbChemotherapyNewMedicine.Checked = false;

            chkChemotherapyWholeBody.Checked = false;
            chkChemotherapyIntubate.Checked = false;
            chkChemotherapyThorax.Checked = false;
            chkChemotherapyAbdomen.Checked = false;
            chkChemotherapySpinal.Checked = false;
            chkChemotherapyOther.Checked = false;
            radioButton6.Checked = true;
        }

        /// <summary>
        /// Reads both buttons so the same handler can serve each of them. The Tag is "1" or "2". If
        /// neither is checked, the Tag keeps its last value.
        /// </summary>
        private void rdbbl_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbbl.Checked)
            {
                m_gbZhongliu.Tag = "1";
            }
            else if (rdblc.Checked)
            {
                m_gbZhongliu.Tag = "2";
            }
        }
        /// <summary>
        /// The m_gbT Tag takes "0" to "4" from whichever T button is checked, testing them in
        /// order. If none is checked, the Tag keeps its last value.
        /// </summary>
        private void rbdt0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbdt0.Checked)
            {
                m_gbT.Tag = "0";
            }
            else if (rbdt1.Checked)
            {
                m_gbT.Tag = "1";
            }
            else if (rbdt2.Checked)
            {
                m_gbT.Tag = "2";
            }
            else if (rbdt3.Checked)
            {
                m_gbT.Tag = "3";
            }
            else if (rbdt4.Checked)
            {
                m_gbT.Tag = "4";
            }
        }

        /// <summary>
        /// The m_gbN Tag takes "0" to "3" from the N buttons, tested in the same order-first way.
        /// </summary>
        private void rbdN0_CheckedChanged(object sender, EventArgs e)
        {
            if (rbdN0.Checked)
            {
                m_gbN.Tag = "0";
            }
            else if (rbdN1.Checked)
            {
                m_gbN.Tag = "1";
            }
            else if (rbdN2.Checked)
            {
                m_gbN.Tag = "2";
            }
            else if (rbdN3.Checked)
            {
                m_gbN.Tag = "3";
            }
        }

        /// <summary>
        /// The m_gbM Tag takes "0" or "1". If neither button is checked, the Tag is left unchanged.
        /// </summary>
        private void m_gbM_CheckedChanged(object sender, EventArgs e)
        {
            if (rbdM0.Checked)
            {
                m_gbM.Tag = "0";
            }
            else if (rbdM1.Checked)
            {
                m_gbM.Tag = "1";
            }
        }

        /// <summary>
        /// Maps the checked mode button to a Tag from "1" to "6". The clear button sets "-1", and
        /// this handler leaves that value in place until a mode button is checked.
        /// </summary>
        private void ChemotherapyMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbChemotherapyCure.Checked)
                gpbChemotherapyMode.Tag = "1";
            else if (rdbChemotherapyAppeasement.Checked)
                gpbChemotherapyMode.Tag = "2";
            else if (rdbChemotherapyAssisantNew.Checked)
                gpbChemotherapyMode.Tag = "3";
            else if (rdbChemotherapyAssistant.Checked)
                gpbChemotherapyMode.Tag = "4";
            else if (rdbChemotherapyNewMedicine.Checked)
                gpbChemotherapyMode.Tag = "5";
            else if (m_rdbOther.Checked)
                gpbChemotherapyMode.Tag = "6";
        }

        /// <summary>
        /// The m_gbFenxing Tag takes a letter from "A" to "D", taken from the first checked button
        /// in order.
        /// </summary>
        private void m_rdbNormal_CheckedChanged(object sender, EventArgs e)
        {
            if (m_rdbNormal.Checked)
            {
                m_gbFenxing.Tag = "A";
            }
            else if (m_rdbJi.Checked)
            {
                m_gbFenxing.Tag = "B";
            }
            else if (m_rdbHard.Checked)
            {
                m_gbFenxing.Tag = "C";
            }
            else if (m_rdbDanger.Checked)
            {
                m_gbFenxing.Tag = "D";
            }
        }
        #region 术前标识

        /// <summary>
        /// All three buttons are tested on their own, not in an if-else chain. Because only one
        /// button in a group can be checked, exactly one value among "1", "2" and "3" is written.
        /// If none is checked, panel10 keeps its Tag.
        /// </summary>
        private void rdbFUHE_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbFUHE.Checked == true)
            {
                panel10.Tag = "1";
            }
            if (rdbBUFUHE.Checked == true)
            {
                panel10.Tag = "2";
            }
            if (rdbBUKENDING.Checked == true)
            {
                panel10.Tag = "3";
            }
        }

        /// <summary>
        /// This works like the handler above for the third group, writing "1", "2" or "3" into the
        /// panel12 Tag.
        /// </summary>
        private void rdbFUHE3_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbFUHE3.Checked == true)
            {
                panel12.Tag = "1";
            }
            if (rdbBUFUHE3.Checked == true)
            {
                panel12.Tag = "2";
            }
            if (rdbBUKENDING3.Checked == true)
            {
                panel12.Tag = "3";
            }
        }

        /// <summary>
        /// This works like the handler above for the sixth group, writing "1", "2" or "3" into the
        /// panel14 Tag.
        /// </summary>
        private void rdbFUHE6_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbFUHE6.Checked == true)
            {
                panel14.Tag = "1";
            }
            if (rdbBUFUHE6.Checked == true)
            {
                panel14.Tag = "2";
            }
            if (rdbBUKENDING6.Checked == true)
            {
                panel14.Tag = "3";
            }
        }

        #endregion
    }
}
