/*
 * Checks and records entries on a patient's record form, kept as a partial of the form class. The
 * charge boxes can be locked for two specific values of the global ID field. ICD code boxes are
 * screened by their first letter against the current patient's sex and age, read from
 * m_ObjCurrentEmrPatient as clsEmrInBedPatient_VO, and a rejected code is cleared together with
 * its paired text box after a message. Enter in the diagnosis boxes starts a dictionary lookup,
 * and radio buttons write string codes into the Tag of their panels.
 */
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Base.Control;
using jalmeDor.Emr.Control;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_cydavan : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Compares the global object's m_strHJALRIRIAID_CHR with two fixed codes, and on a match
        /// locks the total, nurse and other amount boxes. For any other ID nothing changes, and
        /// boxes locked earlier are not unlocked.
        /// </summary>
        public void ShieldChangeInHjalririaCharge()
        {
            //指定医院禁用住院费用总费改
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000598" || clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR == "0000744")
            {
                // The total box gets both the standard WinForms ReadOnly flag and the control's
                // own m_BlnReadOnly flag, while the nurse and other boxes get only m_BlnReadOnly.
                this.txtTotalAmt.ReadOnly = true;
                this.txtTotalAmt.m_BlnReadOnly = true;
                this.txtNurseAmt.m_BlnReadOnly = true;
                this.txtOtherAmt1.m_BlnReadOnly = true;
            }
        }

        private void txtTotalAmt_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtTotalAmt_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Runs before the key is processed, so for the two matching IDs the box is locked at
            // the first key press over it.
            ShieldChangeInHjalririaCharge();
        }

        private void gpbBloodRh_Enter(object sender, EventArgs e)
        {

        }

        private void tabPage10_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// 判断该字符串是否为数字
        /// </summary>
        /// <param name="strNumbers"></param>
        /// <returns></returns>
        public bool IsNumbers(string strNumbers)
        {
            // Returns true when the text parses as a double, for example "12.5", and false when
            // parsing throws, for example "abc". The formatted string is discarded, so only the
            // success of the parse matters.
            try
            {
                //如果为空，不处理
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
            string strICD10MainDiag = "";
            string strOutMainDiag = "";
            // Clearing the box below raises this event again, and this early return ends that
            // nested call.
            if (this.m_txtICDofScacheSource.Text == "")
            {
                return;
            }
            // Only the first character of each code is compared. For example, a main code "S72.0"
            // with a cause code "W19" passes, while a cause code "A01" is rejected.
            string strMZICDofScacheSource = this.m_txtICDofScacheSource.Text.Substring(0, 1);
            if (this.txtICD_10OfMain.Text.ToString() != "")
            {
                strOutMainDiag = this.txtICD_10OfMain.Text.Substring(0, 1);
            }
            if (this.txtDiagnosisICD10.Text.ToString() != "")
            {
                strICD10MainDiag = this.txtDiagnosisICD10.Text.Substring(0, 1);
            }
            // The S/T list accepts both cases, but the V/W/X/Y list holds only capitals, so a
            // lowercase cause code such as "w19" is rejected.
            string[] strArray1 = { "S", "T", "s", "t" };
            string[] strArray2 = { "V", "W", "X", "Y" };
            // The sex and age screening runs on this box first and can clear it before the S/T
            // check runs. Any exception in the screening, including a failed cast of the sender,
            // is swallowed there.
            this.m_proceScreening(sender);
            if (Array.IndexOf(strArray1, strOutMainDiag) > -1 || Array.IndexOf(strArray1, strICD10MainDiag) > -1)
            {
                if (Array.IndexOf(strArray2, strMZICDofScacheSource) < 0)
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("你门急诊诊断或出院主诊中包含了S或T开头的诊断信息，\r\n损伤、中毒的外部因素必须选择V或W或X或Y开头的诊断！");
                    this.m_txtICDofScacheSource.Text = "";
                    // Clears the description box paired with the cause code, so code and text stay
                    // consistent.
                    this.txtScacheSource.Text = "";
                }
            }
        }

        /// <summary>
        /// Takes the sender's first letter and applies three independent checks. "O" is refused for
        /// a male patient, "P" is refused above age 1, and "O" is refused outside ages 12 to 60,
        /// both inclusive. Because the checks are not exclusive, a 70-year-old male with an "O"
        /// code gets two messages.
        /// </summary>
        private void m_proceScreening(object sender)
        {
            try
            {
                // Empty text makes Substring throw, and the catch below ends the method quietly.
                // This also happens in the nested TextChanged that clearing the box raises.
                string strName = ((ctlRichTextBox)sender).Text.Substring(0, 1);
                int intAgeName = 0;
                // The age is the number before "岁", so "35岁" gives 35 and "岁" alone gives 0. A
                // text without "岁" gives 1, so the "P" check passes and the "O" age check fails. A
                // non-numeric prefix throws, and the method then skips all checks.
                intAgeName = ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.IndexOf("岁");
                int intAge = 0;
                if (intAgeName < 0)
                {
                    intAgeName = 1;
                    intAge = 1;
                }
                else
                {
                    //转换年龄格式
                    intAge = Convert.ToInt32(((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, intAgeName) == "" ? "0" : ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, intAgeName));
                }
                //判断性别
                string strSEX = ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strSEX_CHR;
                if (strSEX.Trim() == "男" && strName == "O")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人为男性不能添加改诊断！");
                    ((ctlRichTextBox)sender).Text = "";
                    // Only these two box names have a paired description box to clear; for any
                    // other sender, only the sender itself is emptied.
                    switch (((ctlRichTextBox)sender).Name)
                    {
                        case "txtICD_10OfMain":
                            this.txtMainDiagnosis.Text = "";
                            break;
                        case "m_txtICDofPathologicalDiagn":
                            this.txtPathologyDiagnosis.Text = "";
                            break;
                    }
                }
                if (intAge > 1 && strName == "P")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄大于1不能使用该诊断！");
                    ((ctlRichTextBox)sender).Text = "";
                    switch (((ctlRichTextBox)sender).Name)
                    {
                        case "txtICD_10OfMain":
                            this.txtMainDiagnosis.Text = "";
                            break;
                        case "m_txtICDofPathologicalDiagn":
                            this.txtPathologyDiagnosis.Text = "";
                            break;
                    }

                }
                // The bounds are inclusive of 12 and 60, since only ages below 12 or above 60 are
                // refused.
                if (intAge < 12 || intAge > 60)
                {
                    if (strName == "O")
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄不在大于12小于60之间，不能使用该诊断！");
                        ((ctlRichTextBox)sender).Text = "";
                        switch (((ctlRichTextBox)sender).Name)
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
            }
            catch
            {

            }
        }
        private void txtICD_10OfMain_TextChanged(object sender, EventArgs e)
        {
            // The main ICD box relies entirely on the shared screening.
            m_proceScreening(sender);
        }

        private void dgDiagnosis3_ControlAdded(object sender, ControlEventArgs e)
        {

        }

        /// <summary>
        /// Applies the same three rules as m_proceScreening, but casts the sender to TextBox and
        /// always clears txtDiagnosis as the paired description. Failures, including empty text,
        /// are swallowed the same way.
        /// </summary>
        private void txtDiagnosisICD10_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string strDiagName = ((TextBox)sender).Text.Substring(0, 1);
                int intAgeName = 0;
                intAgeName = ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.IndexOf("岁");
                int intAge = 0;
                if (intAgeName < 0)
                {
                    intAgeName = 1;
                    intAge = 1;
                }
                else
                {
                    //转换年龄格式
                    intAge = Convert.ToInt32(((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, intAgeName) == "" ? "0" : ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strAGESHORT_CHR.Substring(0, intAgeName));
                }
                //判断性别
                string strSEX = ((clsEmrInBedPatient_VO)this.m_ObjCurrentEmrPatient).m_strSEX_CHR;
                if (strSEX.Trim() == "男" && strDiagName == "O")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人为男性不能添加改诊断！");
                    ((TextBox)sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
                if (intAge > 1 && strDiagName == "P")
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄大于1不能使用该诊断！");
                    ((TextBox)sender).Text = "";
                    this.txtDiagnosis.Text = "";
                }
                if (intAge < 12 || intAge > 60)
                {
                    if (strDiagName == "O")
                    {
                        clsEmrPublicMethod.ShowInformationMessageBox("该病人年龄不在大于12小于60之间，不能使用该诊断！");
                        ((TextBox)sender).Text = "";
                        this.txtDiagnosis.Text = "";
                    }
                }
            }
            catch
            {

            }
        }

        private void dgDiagnosis3_TextChanged(object sender, EventArgs e)
        {
            // Passes the sender's full text to m_mthAddICDToDataGrid with dgDiagnosis3 as the
            // target grid.
            this.m_mthAddICDToDataGrid(this.dgDiagnosis3, ((TextBox)sender).Text);
        }


        private void txtDiagnosis_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only Enter starts the lookup; other keys keep normal editing.
            if (e.KeyCode == Keys.Enter)
            {
                m_mthQueryDictData(sender);
            }
        }

        private void txtDiagnosisZhongYi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                m_mthQueryDictData(sender);
            }
        }



        /// <summary>
        ///标记是否需要打印首页
        /// </summary>
        private static bool s_blnPrintTitle = true;

        /// <summary>
        /// CheckedChanged fires for the button being unchecked as well, so each handler writes only
        /// when its own button is now checked. The panel's Tag then holds the code of the current
        /// choice, for panel8 "1.1", "1.2", "2" or "3".
        /// </summary>
        private void rdbZHONGYI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbZHONGYI.Checked)
            {
                panel8.Tag = "1.1";
            }
        }

        private void rdbMZYI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbMZYI.Checked)
            {
                panel8.Tag = "1.2";
            }
        }

        private void rdbZHONGXI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbZHONGXI.Checked)
            {
                panel8.Tag = "2";
            }
        }

        private void rdbXIYI_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbXIYI.Checked)
            {
                panel8.Tag = "3";
            }
        }


        /// <summary>
        /// Gives panel44 the codes "1", "2" or "3" for its three choices, in the same way.
        /// </summary>
        private void rdbLCZY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLCZY.Checked)
            {
                panel44.Tag = "1";
            }
        }

        private void rdbLCXY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLCXY.Checked)
            {
                panel44.Tag = "2";
            }
        }

        private void rdbLCNo_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbLCNo.Checked)
            {
                panel44.Tag = "3";
            }
        }

        /// <summary>
        /// panel45 gets "1" for use and "2" for no use; the same pattern follows for panel46,
        /// panel47 and panel48.
        /// </summary>
        private void rdbUseZY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUseZY.Checked)
            {
                panel45.Tag = "1";
            }
        }

        private void rdbNoUseZY_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoUseZY.Checked)
            {
                panel45.Tag = "2";
            }
        }
        /// <summary>
        /// Same "1" and "2" coding for panel46.
        /// </summary>
        private void rdbUseZYDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUseZYDevice.Checked)
            {
                panel46.Tag = "1";
            }
        }

        private void rdbNoUseZYDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoUseZYDevice.Checked)
            {
                panel46.Tag = "2";
            }
        }

        /// <summary>
        /// Same "1" and "2" coding for panel47.
        /// </summary>
        private void rdbUseZYTech_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUseZYTech.Checked)
            {
                panel47.Tag = "1";
            }
        }

        private void rdbNoUseZYTech_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbNoUseZYTech.Checked)
            {
                panel47.Tag = "2";
            }
        }

        /// <summary>
        /// Same yes ("1") and no ("2") coding for panel48.
        /// </summary>
        private void rdbBZSHYES_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBZSHYES.Checked)
            {
                panel48.Tag = "1";
            }
        }

        private void rdbBZSHNO_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbBZSHNO.Checked)
            {
                panel48.Tag = "2";
            }
        }
    }
}
