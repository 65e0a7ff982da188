/*
 * Validates the inpatient front-page record before it is committed by running a fixed sequence of
 * checks over the operation and other-diagnosis tables and dozens of form controls. The first
 * check that fails does four things: it shows a message, switches tabControl2 to the tab page
 * holding the field, focuses that control (or moves the grid cursor to the cell), and returns a
 * short description. Later checks are not run after a failure, so the order of the blocks decides
 * which problem the user sees first. Only when every check passes does the method return the
 * literal string "true".
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_sz : frmHRPBaseForm, PublicFunction
    {
        #region "是否通过验证"
        /// <summary>
        /// 是否通过验证
        /// </summary>
        /// <returns></returns>
        private string m_chkForCmdCommit_Click()
        {
            // Rows.Count also counts rows in the Deleted state. A table whose rows were all
            // deleted still enters this block, and the per-row state tests below skip those rows.
            if (m_dtbOperationDetail.Rows.Count > 0)
            {
                // Selected index 0 is rejected whenever the operation table has any row, before
                // any date is looked at. The message treats that first entry as "not done", which
                // is not allowed once operations exist.
                if (txtAccordBeforeOperationWithAfter.SelectedIndex == 0)
                {
                    tabControl2.SelectedTab = tabPage7;
                    MessageBox.Show("术前术后诊断不能为未做！");
                    return "术前术后诊断不能为未做！"; 
                }
                // Converting through ToShortDateString and back drops the time of day. Admission
                // at 14:30 on day D therefore becomes midnight of D, and the range test below
                // works in whole days.
                DateTime dtmInhosdate = Convert.ToDateTime(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToShortDateString());
                // An empty discharge label means the patient has no discharge date yet, so today
                // becomes the upper bound. Operations dated up to today pass, and an operation
                // dated tomorrow fails.
                DateTime dtmOuthosDate = Convert.ToDateTime((m_lblOutHjalririaDate.Text == "") ? DateTime.Now.ToShortDateString() : Convert.ToDateTime(m_lblOutHjalririaDate.Text).ToShortDateString());
                // The initial value is only a placeholder. Each checked row overwrites it before
                // it is compared.
                DateTime dtmTempOperdate = DateTime.Now;
                for (int i = 0; i < m_dtbOperationDetail.Rows.Count; i++)
                {
                    if (m_dtbOperationDetail.Rows[i].RowState != DataRowState.Detached && m_dtbOperationDetail.Rows[i].RowState != DataRowState.Deleted && m_dtbOperationDetail.Rows[i][1] != DBNull.Value)
                    {
                        // Column 1 of the operation table holds the operation date. A row with no
                        // date (DBNull) is not checked; the save gives it the current time.
                        dtmTempOperdate = Convert.ToDateTime(m_dtbOperationDetail.Rows[i][1]);
                        // Both bounds are inclusive and the operation time is cut to its date.
                        // With admission on D and discharge on D+5, an operation at 23:59 on D+5
                        // passes, while one on D-1 or D+6 fails.
                        if (!(dtmTempOperdate.Date >= dtmInhosdate && dtmTempOperdate.Date <= dtmOuthosDate))
                        {
                            MessageBox.Show("手术日期应在入院日期和出院日期之间！");
                            if (tabControl2.SelectedTab != tabPage8 )
                            {
                                tabControl2.SelectedTab = tabPage8;
                            }
                            // The grid is focused before its CurrentCell is set, so the cursor
                            // lands on the date cell (column 1) of row i.
                            dtgOperation.Focus();
                            dtgOperation.CurrentCell = new DataGridCell(i, 1);
                            return "手术日期应在入院日期和出院日期之间！";
                        }
                    }
                }          
            }
            //其他诊断填写校验
            if (m_dtbOtherDiagnosis.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtbOtherDiagnosis.Rows.Count; i++)
                {
                    // Deleted rows are skipped because reading their current values from a Deleted
                    // row would throw. Skipping also keeps rows the user removed from blocking the
                    // save.
                    if (m_dtbOtherDiagnosis.Rows[i].RowState != DataRowState.Deleted && m_dtbOtherDiagnosis.Rows[i].RowState != DataRowState.Detached)
                    {
                        if (m_dtbOtherDiagnosis.Rows[i][2].ToString() == "")
                        {
                            MessageBox.Show("其他诊断中已填写了诊断内容，请填写入院病情！");
                            if (tabControl2.SelectedTab != tabPage7)
                            {
                                tabControl2.SelectedTab = tabPage7;
                            }
                            dgDiagnosis3.Focus();
                            dgDiagnosis3.CurrentCell = new DataGridCell(i, 2);
                            return "其他诊断请填写入院病情！";
                        }
                    }
                }            
            }

            // This is a second pass over the operation rows, separate from the date check above.
            // It enforces three paired rules per row, in this order: a name in column 3 needs a
            // surgeon in column 4; a name in column 3 needs a wound-healing grade in column 7; an
            // anaesthesia method in column 8 needs an anaesthetist in column 9. The first failing
            // rule in the first failing row stops the method.
            if (m_dtbOperationDetail.Rows.Count > 0)
            {
                for (int i = 0; i < m_dtbOperationDetail.Rows.Count; i++)
                {
                    if (m_dtbOperationDetail.Rows[i].RowState != DataRowState.Deleted && m_dtbOperationDetail.Rows[i].RowState != DataRowState.Detached)
                    {
                        // Example: a row with "appendectomy" in column 3 and DBNull in column 4
                        // fails here. The cursor is then placed on column 3, the filled name cell,
                        // rather than on the empty surgeon cell.
                        if (m_dtbOperationDetail.Rows[i][3].ToString() != "" && m_dtbOperationDetail.Rows[i][4].ToString() == "")
                        {
                            MessageBox.Show("手术及操作名称已填，请填写术者！");
                            if (tabControl2.SelectedTab != tabPage8)
                            {
                                tabControl2.SelectedTab = tabPage8;
                            }
                            dtgOperation.Focus();
                            // The cursor goes to the operation-name column even though the missing
                            // value is in column 4.
                            dtgOperation.CurrentCell = new DataGridCell(i, 3);
                            return "手术及操作名称已填，请填写术者！";
                        }
                        if (m_dtbOperationDetail.Rows[i][3].ToString() != "" && m_dtbOperationDetail.Rows[i][7].ToString() == "")
                        {
                            MessageBox.Show("手术及操作名称已填，请切口愈合等级！");
                            if (tabControl2.SelectedTab != tabPage8)
                            {
                                tabControl2.SelectedTab = tabPage8;
                            }
                            dtgOperation.Focus();
                            dtgOperation.CurrentCell = new DataGridCell(i, 7);
                            return "手术及操作名称已填，请切口愈合等级！"; ;
                        }
                        // This rule does not depend on column 3. A row with an anaesthesia method
                        // but no operation name is still required to have an anaesthetist.
                        if (m_dtbOperationDetail.Rows[i][8].ToString() != "" && m_dtbOperationDetail.Rows[i][9].ToString() == "")
                        {
                            MessageBox.Show("麻醉方式已填，请填写麻醉医师！");
                            if (tabControl2.SelectedTab != tabPage8)
                            {
                                tabControl2.SelectedTab = tabPage8;
                            }
                            dtgOperation.Focus();
                            dtgOperation.CurrentCell = new DataGridCell(i, 8);
                            return "麻醉方式已填，请填写麻醉医师！"; ;
                        }
                    }
                }
            }

            // From here on, single controls are checked with string.IsNullOrEmpty on Text.
            // Whitespace-only text counts as filled. Every failure in this run switches to
            // tabPage6, the basic patient-information page.
            if (string.IsNullOrEmpty(this.txtHealthID.Text))
            {
                MessageBox.Show("健康卡号不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.txtHealthID.Focus();
                return "健康卡为空！ ";
            }

            if (string.IsNullOrEmpty(this.txtInsuranceNum.Text))
            {
                MessageBox.Show("医保号不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.txtInsuranceNum.Focus();
                return "医保号空！ ";
            }

            if (string.IsNullOrEmpty(this.m_cboModeOfPayment.Text))
            {
                MessageBox.Show("医疗付款方式不能空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_cboModeOfPayment.Focus();
                return "医疗付款方式空！ ";
            }
            // For the birth-date picker only its displayed Text is checked. The value is not
            // compared with any other date.
            if (string.IsNullOrEmpty(this.m_dtpBirthDate.Text))
            {
                MessageBox.Show("出生日期不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_dtpBirthDate.Focus();
                return "出生日期不能为空！";
            }
            if (string.IsNullOrEmpty(this.m_txtNationality.Text))
            {
                MessageBox.Show("国籍不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtNationality.Focus();
                return "国家为空！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtCountry.Text))
            {
                MessageBox.Show("省市信息不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtCountry.Focus();
                return "省市信息为空！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtOccupation.Text))
            {
                MessageBox.Show("职业信息不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtOccupation.Focus();
                return "职业信息为空！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtNation.Text))
            {
                MessageBox.Show("民族信息不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtNation.Focus();
                return "民族信息为空！ ";
            }
            if (string.IsNullOrEmpty(this.m_CboMarried.Text))
            {
                MessageBox.Show("婚姻信息不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_CboMarried.Focus();
                return "婚姻信息为空！ ";
            }
            // The ID-card field is only required to be non-empty. Its length and format are not
            // checked here.
            if (string.IsNullOrEmpty(this.m_txtIDCard.Text))
            {
                MessageBox.Show("身份证不能号码！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtIDCard.Focus();
                return "身份证号码！ ";
            }
            if (string.IsNullOrEmpty(this.m_cboProvince.Text))
            {
                MessageBox.Show("省份信息不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_cboProvince.Focus();
                return "省份！ ";
            }
            if (string.IsNullOrEmpty(this.m_cboCounty.Text))
            {
                MessageBox.Show("市区信息不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_cboCounty.Focus();
                return "市区！ ";
            }
            // Work-unit phone, current address, phone and postcode, work unit and postcode,
            // registered address and postcode, and the contact's name, relation, phone and
            // postcode are all unconditionally required. They are checked one after another in
            // that order.
            if (string.IsNullOrEmpty(this.m_txtOfficePhone.Text))
            {
                MessageBox.Show("单位电话不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtOfficePhone.Focus();
                return "单位电话！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtNowAddress.Text))
            {
                MessageBox.Show("现住址不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtNowAddress.Focus();
                return "现住址！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtTelNow.Text))
            {
                MessageBox.Show("现电话不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtTelNow.Focus();
                return "现电话！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtNowPC.Text))
            {
                MessageBox.Show("现邮编不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtNowPC.Focus();
                return "现邮编！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtCompanyName.Text))
            {
                MessageBox.Show("工作单位不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtCompanyName.Focus();
                return "工作单位！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtOfficePC.Text))
            {
                MessageBox.Show("工作邮编不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtOfficePC.Focus();
                return "工作邮编！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtHomeAddress.Text))
            {
                MessageBox.Show("户口地址不能！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtHomeAddress.Focus();
                return "户口地址！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtHomePC.Text))
            {
                MessageBox.Show("户口邮编不能！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtHomePC.Focus();
                return "户口邮编！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtContactMan.Text))
            {
                MessageBox.Show("联系人姓名不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtContactMan.Focus();
                return "联系人姓名！ ";
            }
            if (string.IsNullOrEmpty(this.m_cboRelation.Text))
            {
                MessageBox.Show("联系人关系不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_cboRelation.Focus();
                return "联系人关系！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtContactManPhone.Text))
            {
                MessageBox.Show("联系人电话不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtContactManPhone.Focus();
                return "联系人电话！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtLinkManzipcode.Text))
            {
                MessageBox.Show("联系人邮编不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_txtLinkManzipcode.Focus();
                return "联系人邮编！ ";
            }
            // The outpatient (emergency) diagnosis and the outpatient doctor are checked after the
            // contact details. A form missing both a contact phone and a diagnosis therefore
            // reports the contact phone first.
            if (string.IsNullOrEmpty(this.txtDiagnosis.Text))
            {
                MessageBox.Show("请填写门(急)诊诊断为空");
                tabControl2.SelectedTab = tabPage6;
                this.txtDiagnosis.Focus();
                return "请填写门(急)诊诊断为空";
            }
            if (string.IsNullOrEmpty(this.txtDoctor.Text))
            {
                MessageBox.Show("门诊（急）医生不能为空");
                tabControl2.SelectedTab = tabPage6;
                this.txtDoctor.Focus();
                return "门诊（急）医生不能为空";
            }
            if (string.IsNullOrEmpty(this.m_cboInHosWay.Text))
            {
                MessageBox.Show("入院途径不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_cboInHosWay.Focus();
                return "入院途径！ ";
            }
            if (string.IsNullOrEmpty(this.m_cboOutHosWay.Text))
            {
                MessageBox.Show("离院方式不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.m_cboOutHosWay.Focus();
                return "离院方式！ ";
            }
            // The receiving-institution name is required no matter which discharge mode was chosen
            // in m_cboOutHosWay.
            if (string.IsNullOrEmpty(this.txtReceptHosName.Text))
            {
                MessageBox.Show("拟接收医疗机构名称不能为空！");
                tabControl2.SelectedTab = tabPage6;
                this.txtReceptHosName.Focus();
                return "拟接收医疗机构名称！ ";
            }
            if (string.IsNullOrEmpty(m_dtmAdmissionDiagnosis.Text.ToString()))
            {
                if (m_dtmAdmissionDiagnosis.Value.ToString() == "1900-1-1" && m_dtmAdmissionDiagnosis.Value < m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate)
                {
                    MessageBox.Show("入院后确诊日期必须小于入院日期");
                    tabControl2.SelectedTab = tabPage6;
                    m_dtmAdmissionDiagnosis.Focus();
                    return "入院后确诊日期必须小于入院日期";
                }
            }
            // The diagnosis checks move to tabPage7. The main diagnosis text must be present
            // before its admission condition and discharge condition are examined.
            if (string.IsNullOrEmpty(this.txtMainDiagnosis.Text))
            {
                MessageBox.Show("请填写主要诊断");
                tabControl2.SelectedTab = tabPage7;
                this.txtMainDiagnosis.Focus();
                return "请填写主要诊断";
            }
            // The admission condition is judged by SelectedItem, not by Text. Text typed into the
            // combo that does not select an item is still treated as missing.
            if (this.txtMainDiagnosis.Text != "" && (m_cboMainInStateseq.SelectedItem == null || m_cboMainInStateseq.SelectedItem.ToString() == ""))
            {
                MessageBox.Show("已填写了主要诊断，请填写入院病情！");
                tabControl2.SelectedTab = tabPage7;
                this.m_cboMainInStateseq.Focus();
                return "已填写了主要诊断，请填写入院病情！";
            }
            if (string.IsNullOrEmpty(this.m_cboMainSeq.Text))
            {
                MessageBox.Show("请填写主要诊断出院情况");
                tabControl2.SelectedTab = tabPage7;
                this.m_cboMainSeq.Focus();
                return "请填写主要诊断出院情况";
            }
            // The allergy drug is required only when the "yes" allergy option m_rdbYes is checked.
            // With any other choice an empty field passes.
            if (string.IsNullOrEmpty(this.txtSensitive.Text)&&m_rdbYes.Checked)
            {
                MessageBox.Show("有过敏情况，请填写过敏药物");
                tabControl2.SelectedTab = tabPage7;
                this.txtSensitive.Focus();
                return "有过敏情况，请填写过敏药物";
            }
            // The pathology diagnosis and pathology number are required unconditionally, as is the
            // external cause of injury or poisoning below.
            if (string.IsNullOrEmpty(this.txtPathologyDiagnosis.Text))
            {
                MessageBox.Show("病理诊断不能为空！");
                tabControl2.SelectedTab = tabPage7;
                this.txtPathologyDiagnosis.Focus();
                return "病理诊断！ ";
            }
            if (string.IsNullOrEmpty(this.m_txtPathologyDiagnosisID.Text))
            {
                MessageBox.Show("病理号不能为空！");
                tabControl2.SelectedTab = tabPage7;
                this.m_txtPathologyDiagnosisID.Focus();
                return "病理号！ ";
            }
            if (string.IsNullOrEmpty(this.txtScacheSource.Text))
            {
                MessageBox.Show("损伤、中毒外部因素不能为空！");
                tabControl2.SelectedTab = tabPage7;
                this.txtScacheSource.Focus();
                return "损伤、中毒外部因素！ ";
            }
            // The purpose of readmission within 31 days is required only when m_rdbIn31Yes is
            // checked.
            if (string.IsNullOrEmpty(this.txtInAgain.Text)&&m_rdbIn31Yes.Checked )
            {
                MessageBox.Show("31日再住院目的不能为空！");
                tabControl2.SelectedTab = tabPage7;
                this.txtInAgain.Focus();
                return "31日再住院目的！ ";
            }
            // The six coma-duration fields (days, hours and minutes, before and after admission)
            // must each be non-empty. They are not parsed here, so any text such as "-" passes.
            if (string.IsNullOrEmpty(this.txtInDay.Text))
            {
                MessageBox.Show("颅脑损伤患者入院前昏迷时间（天）未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtInDay.Focus();
                return "颅脑损伤患者入院前昏迷时间（天）！ ";
            }
            if (string.IsNullOrEmpty(this.txtInHour.Text))
            {
                MessageBox.Show("颅脑损伤患者入院前昏迷时间（时）未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtInHour.Focus();
                return "颅脑损伤患者入院前昏迷时间（时）！ ";
            }
            if (string.IsNullOrEmpty(this.txtInMin.Text))
            {
                MessageBox.Show("颅脑损伤患者入院前昏迷时间（分）未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtInMin.Focus();
                return "颅脑损伤患者入院前昏迷时间（分）！ ";
            }
            if (string.IsNullOrEmpty(this.txtOutDay.Text))
            {
                MessageBox.Show("颅脑损伤患者入院后昏迷时间（天）未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtOutDay.Focus();
                return "颅脑损伤患者入院后昏迷时间（天）！ ";
            }
            if (string.IsNullOrEmpty(this.txtOutHour.Text))
            {
                MessageBox.Show("颅脑损伤患者入院后昏迷时间（时）未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtOutHour.Focus();
                return "颅脑损伤患者入院后昏迷时间（时）！ ";
            }
            if (string.IsNullOrEmpty(this.txtOutMin.Text))
            {
                MessageBox.Show("颅脑损伤患者入院后昏迷时间（分）未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtOutMin.Focus();
                return "颅脑损伤患者入院后昏迷时间（分）！ ";
            }
            // The five diagnosis-agreement fields are checked by Text in this order.
            // txtAccordBeforeOperationWithAfter was already tested by SelectedIndex when
            // operations exist; this check applies even when the operation table is empty.
            if (string.IsNullOrEmpty(this.txtAccordWithOutHjalriria.Text))
            {
                MessageBox.Show("门诊与出院诊断符合情况未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtAccordWithOutHjalriria.Focus();
                return "门诊与出院！ ";
            }
            if (string.IsNullOrEmpty(this.txtAccordInWithOut.Text))
            {
                MessageBox.Show("入院与出院符诊断符合情况未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtAccordInWithOut.Focus();
                return "入院与出院！ ";
            }
            if (string.IsNullOrEmpty(this.txtAccordBeforeOperationWithAfter.Text))
            {
                MessageBox.Show("术前与术后诊断符合情况未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtAccordBeforeOperationWithAfter.Focus();
                return "术前与术后！ ";
            }
            if (string.IsNullOrEmpty(this.txtAccordClinicWithPathology.Text))
            {
                MessageBox.Show("临床与病理诊断符合情况未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtAccordClinicWithPathology.Focus();
                return "临床与病理！ ";
            }
            if (string.IsNullOrEmpty(this.txtAccordRadiateWithPathology.Text))
            {
                MessageBox.Show("放射与病理诊断符合情况未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtAccordRadiateWithPathology.Focus();
                return "放射与病理！ ";
            }
            // dblTemp is a shared scratch variable for every TryParse below. Its parsed values are
            // discarded except in the blood-payment check near the end.
            double dblTemp = 0D;
            if (string.IsNullOrEmpty(this.txtSalveTimes.Text))
            {
                MessageBox.Show("抢救次数未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtSalveTimes.Focus();
                return "抢救次数！ ";
            }
            // Rescue count must parse as a double after trimming, using the current culture. "3"
            // and "0" pass; "three" or "-" fail.
            if (!double.TryParse(this.txtSalveTimes.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("抢救次数请填写数字！");
                tabControl2.SelectedTab = tabPage7;
                this.txtSalveTimes.Focus();
                return "抢救次数！ ";
            }
            if (string.IsNullOrEmpty(this.txtSalveSuccess.Text))
            {
                MessageBox.Show("抢救成功次数未填！");
                tabControl2.SelectedTab = tabPage7;
                this.txtSalveSuccess.Focus();
                return "抢救成功次数！ ";
            }
            if (!double.TryParse(this.txtSalveSuccess.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("抢救成功次数请填写数字！");
                tabControl2.SelectedTab = tabPage7;
                this.txtSalveSuccess.Focus();
                return "抢救成功次数！ ";
            }
            // The resident's signature field is only required to be non-empty. No check ties it to
            // the logged-in user.
            if (string.IsNullOrEmpty(this.txtInHjalririaDt.Text))
            {
                MessageBox.Show("请住院医师签名");
                tabControl2.SelectedTab = tabPage7;
                this.txtInHjalririaDt.Focus();
                return "请住院医师签名";
            }
            // At least one of the three record-quality radio buttons must be checked. When none
            // is, focus goes to the first one.
            if (!(this.rdbQuality1.Checked || this.rdbQuality2.Checked || this.rdbQuality3.Checked))
            {
                MessageBox.Show("请填写病案质量");
                tabControl2.SelectedTab = tabPage7;
                this.rdbQuality1.Focus();
                return "请填写病案质量";

            }
            // The quality-control doctor and nurse signatures and the QC date follow, all on
            // tabPage7.
            if (string.IsNullOrEmpty(this.txtQCDt.Text))
            {
                MessageBox.Show("请质控医生签名！");
                tabControl2.SelectedTab = tabPage7;
                this.txtQCDt.Focus();
                return "请质控医生签名";
            }
            if (string.IsNullOrEmpty(this.txtQCNurse.Text))
            {
                MessageBox.Show("请质控护士签名！");
                tabControl2.SelectedTab = tabPage7;
                this.txtQCNurse.Focus();
                return "请质控护士签名";
            }
            // Besides empty text, the picker's unfilled mask display "____年__月__日" counts as no
            // date entered.
            if (string.IsNullOrEmpty(this.dtpQCTime.Text.ToString()) || this.dtpQCTime.Text.ToString() == "____年__月__日")
            {
                MessageBox.Show("请填写质控日期！");
                tabControl2.SelectedTab = tabPage7;
                this.dtpQCTime.Focus();
                return "请填写质控日期！";
            }
            // The remaining checks use tabPage10. Blood type and the two consultation fields must
            // be non-empty.
            if (string.IsNullOrEmpty(this.txtBloodType.Text))
            {
                MessageBox.Show("血型未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtBloodType.Focus();
                return "血型！ ";
            }
            if (string.IsNullOrEmpty(this.txtConsultation.Text))
            {
                MessageBox.Show("院际会诊未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtConsultation.Focus();
                return "院际会诊！ ";
            }
            if (string.IsNullOrEmpty(this.txtLongDistanctConsultation.Text))
            {
                MessageBox.Show("远程会诊未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtLongDistanctConsultation.Focus();
                return "远程会诊！ ";
            }
            // The six nursing-day fields are joined so that a form with all six empty gets one
            // combined prompt. Focus then goes to the first field.
            string str = this.txtTOPLevel.Text + this.txtNurseLevelI.Text + this.txtNurseLevelII.Text + this.txtNurseLevelIII.Text + this.txtICU.Text + this.txtSpecialNurse.Text;
            if (string.IsNullOrEmpty(str))
            {
                MessageBox.Show("请填写护理等级");
                tabControl2.SelectedTab = tabPage10;
                this.txtTOPLevel.Focus();
                return "请填写护理等级";
            }
            // After the combined test, each nursing field is still required on its own and must
            // parse as a number. All six must be filled: an empty ICU field fails even when the
            // others hold values, and "0" counts as filled.
            if (string.IsNullOrEmpty(this.txtTOPLevel.Text))
            {
                MessageBox.Show("特级护理未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtTOPLevel.Focus();
                return "特级护理！ ";
            }
            if (!double.TryParse(this.txtTOPLevel.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("特级护理不是数字！");
                tabControl2.SelectedTab = tabPage10;
                this.txtTOPLevel.Focus();
                return "特级护理！";
            }
            if (string.IsNullOrEmpty(this.txtNurseLevelI.Text))
            {
                MessageBox.Show("一级护理未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtNurseLevelI.Focus();
                return "一级护理！ ";
            }
            if (!double.TryParse(this.txtNurseLevelI.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("一级护理不是数字！");
                tabControl2.SelectedTab = tabPage10;
                this.txtNurseLevelI.Focus();
                return "一级护理！";
            }
            if (string.IsNullOrEmpty(this.txtNurseLevelII.Text))
            {
                MessageBox.Show("二级护理未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtNurseLevelII.Focus();
                return "二级护理！ ";
            }
            if (!double.TryParse(this.txtNurseLevelII.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("二级护理不是数字！");
                tabControl2.SelectedTab = tabPage10;
                this.txtNurseLevelII.Focus();
                return "二级护理！";
            }
            if (string.IsNullOrEmpty(this.txtNurseLevelIII.Text))
            {
                MessageBox.Show("三级护理未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtNurseLevelIII.Focus();
                return "三级护理！ ";
            }
            if (!double.TryParse(this.txtNurseLevelIII.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("三级护理不是数字！");
                tabControl2.SelectedTab = tabPage10;
                this.txtNurseLevelIII.Focus();
                return "三级护理！";
            }
            if (string.IsNullOrEmpty(this.txtICU.Text))
            {
                MessageBox.Show("重症监护未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtICU.Focus();
                return "重症监护！ ";
            }
            if (!double.TryParse(this.txtICU.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("重症监护不是数字！");
                tabControl2.SelectedTab = tabPage10;
                this.txtICU.Focus();
                return "重症监护！";
            }
            if (string.IsNullOrEmpty(this.txtSpecialNurse.Text))
            {
                MessageBox.Show("特殊护理未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtSpecialNurse.Focus();
                return "特殊护理！ ";
            }
            if (!double.TryParse(this.txtSpecialNurse.Text.Trim(), out dblTemp))
            {
                MessageBox.Show("特殊护理不是数字！");
                tabControl2.SelectedTab = tabPage10;
                this.txtSpecialNurse.Focus();
                return "特殊护理！";
            }
            // The clinical-pathway disease name and its ICD-10 field are both required, and an
            // execution status must be chosen in m_cbxCp.
            if (string.IsNullOrEmpty(this.txtCpName.Text))
            {
                MessageBox.Show("临床路径疾病名称未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtCpName.Focus();
                return "临床路径疾病名称！ ";
            }
            if (string.IsNullOrEmpty(this.txtCpICD10.Text))
            {
                MessageBox.Show("临床路径疾病名称未填！");
                tabControl2.SelectedTab = tabPage10;
                this.txtCpICD10.Focus();
                return "临床路径疾病名称！ ";
            }
            if (string.IsNullOrEmpty(this.m_cbxCp.Text))
            {
                MessageBox.Show("临床路径执行情况未选择！");
                tabControl2.SelectedTab = tabPage10;
                this.m_cbxCp.Focus();
                return "临床路径执行情况！ ";
            }
            // This check runs only when the blood-payment text parses to a nonzero number.
            // Blood-type codes "5" and "6" are then rejected. With a payment of "0", empty text or
            // non-numeric text, any blood type passes.
            if (this.txtBloodPay.Text.ToString() != "" && double.TryParse(this.txtBloodPay.Text, out dblTemp) && dblTemp != 0)
            {
                if (this.txtBloodType.Text == "5" || this.txtBloodType.Text == "6")
                {
                    // In this branch focus is set before the tab switch, and the message goes
                    // through clsEmrPublicMethod.ShowInformationMessageBox instead of MessageBox.
                    this.txtBloodType.Focus();
                    tabControl2.SelectedTab = tabPage10;
                    clsEmrPublicMethod.ShowInformationMessageBox("血型填写有误！");
                    return "血型填写有误";
                }
            }
            // By this point both rescue fields have passed the non-empty and numeric checks. The
            // values are then compared as integers: 2 rescues with 3 successes is rejected, and 3
            // rescues with 2 successes passes.
            if (this.txtSalveSuccess.Text.ToString() != "" && this.txtSalveTimes.Text.ToString() != "" && this.txtSalveTimes.Text.ToString() != "-")
            {
                if (Convert.ToInt32(this.txtSalveSuccess.Text.ToString()) > Convert.ToInt32(this.txtSalveTimes.Text.ToString()))
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("抢救成功次数大于抢救次数");
                    tabControl2.SelectedTab = tabPage7;
                    this.txtSalveSuccess.Focus();
                    return "抢救成功次数大于抢救次数";
                }
            }
            // Success is signalled by the literal string "true". Every other return value from
            // this method is the text of the check that failed.
            return "true";
        }
        #endregion
    }
}
