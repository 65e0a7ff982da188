/*
 * Fills, checks and resets parts of an inpatient front-page record form. A charge-name lookup
 * copies each fee into its own text box and adds most fees to a running total passed by reference.
 * Several subtotal boxes are built from boxes filled earlier in the same pass, so the order in
 * which charges arrive changes what they show. A session change clears the form, checks read
 * permission, and only then shows the stored record and unlocks it. Before a save, a chain of
 * checks stops at the first missing or out-of-range field, shows a message, focuses that field and
 * returns the message text; when nothing fails it returns the literal "true".
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global;
using jalmeDor.Base.Gui;
using jalmeDor.Emr.Signature.Gui;
using jalmeDor.Emr.Control;
using jalmeDor.Emr.ValueObject;
using jalmeDor.Emr.Base.Gui;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.PrintPreview;
using jalmeDor.Pub.DictionaryTool.Gui;

namespace jalmeDor.Emr.Doctor.FirstPage.Gui
{
    public partial class frmInHjalririaMainRecord_lormedex : frmHRPBaseForm, PublicFunction
    {
        /// <summary>
        /// Routes one fee to the text box for its charge name and, for most names, adds the amount
        /// to p_dblSum. A null or empty name, or a name matching no case, changes neither the boxes
        /// nor the sum. A plain box is overwritten on each call, so a second call for the same name
        /// replaces the shown value while p_dblSum keeps both amounts.
        /// </summary>
        private void m_mthSetMoneyValueToUI(double p_dblMoney, string p_strChargeName, ref double p_dblSum)
        {
            if (string.IsNullOrEmpty(p_strChargeName))
            {
                return;
            }
            // Matching is exact after trimming outer whitespace; any other wording falls through
            // to default and is ignored.
            switch (p_strChargeName.Trim().ToString())
            {
                case "一般医疗服务费":
                    this.txtNormalServPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                // This case and the next write into the same box as the general service fee
                // without touching p_dblSum, so the last of the three names to arrive sets what is
                // shown, while the sum counts only the general service amount.
                case "诊查费":
                    this.txtNormalServPay.Text = p_dblMoney.ToString();
                    break;
                case "会诊费":
                    this.txtNormalServPay.Text = p_dblMoney.ToString();
                    break;
                case "一般治疗操作费":
                    this.txtNormalOprationPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "护理费":
                    this.txtNurseAmt.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "其他费用":
                    this.txtOtherAmt1.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "病理诊断费":
                    this.txtPathologicalDiagPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "实验室诊断费":
                    this.txtLabDiagPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "影像学诊断费":
                    this.txtImageDiagPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "临床诊断项目费":
                    this.txtLinchuangzhenduan.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "临床物理治疗费":
                    this.txtPhysicalTherapyPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "非手术治疗项目":
                    // The box shows this amount plus whatever txtPhysicalTherapyPay holds now, but
                    // p_dblSum gains only this amount, since the physical therapy fee is added on
                    // its own call. Example: physical therapy box "120" and an amount of 80 give
                    // "200" on screen and +80 to the sum. A physical therapy fee that arrives
                    // later is not included, and non-numeric box text makes Convert.ToDecimal
                    // throw.
                    this.txtNonSurgTreatPay.Text = Convert.ToDecimal(p_dblMoney.ToString())+Convert.ToDecimal(this.txtPhysicalTherapyPay.Text == "" ? "0" : this.txtPhysicalTherapyPay.Text)+"";
                    p_dblSum +=p_dblMoney;
                    break;
                case "麻醉费":
                    this.txtAnesthesia.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "手术费":
                    this.txtSurgeonPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "其他手术治疗费":
                    // Same pattern with two parts: the box shows this amount plus the anaesthesia
                    // and surgeon boxes, e.g. 50 + 200 + 300 = "550", while p_dblSum rises by 50
                    // only. Both parts are read as they stand at this call, so they are counted
                    // only if their charges were handled earlier in the same pass.
                    this.txtSurgeonTreatPay.Text =Convert.ToDecimal(p_dblMoney.ToString())+Convert.ToDecimal(this.txtAnesthesia.Text==""?"0": this.txtAnesthesia.Text)+Convert.ToDecimal(this.txtSurgeonPay.Text == "" ? "0" : this.txtSurgeonPay.Text) + "";
                    p_dblSum += p_dblMoney;
                    break;
                case "康复费":
                    this.txtRecoveredPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中医诊断":
                    this.txtZYZD.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney;
                    break;
                // This case and the next five also add their amount into txtZYZLamt, building a
                // running subtotal. That box is not reset here, so it starts from whatever it held
                // before the first such call; starting empty, amounts 30 and then 20 leave it at
                // "50".
                case "中医外治":
                    this.txtZYWZ.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYZLamt.Text =(Convert.ToDouble(this.txtZYZLamt.Text==""?"0":this.txtZYZLamt.Text)+p_dblMoney)+"";
                    break;
                case "中医骨伤":
                    this.txtZYGS.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYZLamt.Text =(Convert.ToDouble(this.txtZYZLamt.Text==""?"0":this.txtZYZLamt.Text)+p_dblMoney)+"";
                    break;
                case "针刺与灸法":
                    this.txtZYZC.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYZLamt.Text =(Convert.ToDouble(this.txtZYZLamt.Text==""?"0":this.txtZYZLamt.Text)+p_dblMoney)+"";
                    break;
                case "中医推拿治疗":
                    this.txtZYTN.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYZLamt.Text =(Convert.ToDouble(this.txtZYZLamt.Text==""?"0":this.txtZYZLamt.Text)+p_dblMoney)+"";
                    break;
                case "中医肛肠治疗":
                    this.txtZYGC.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYZLamt.Text =(Convert.ToDouble(this.txtZYZLamt.Text==""?"0":this.txtZYZLamt.Text)+p_dblMoney)+"";
                    break;
                case "中医特殊治疗":
                    this.txtZYTSZL.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYZLamt.Text =(Convert.ToDouble(this.txtZYZLamt.Text==""?"0":this.txtZYZLamt.Text)+p_dblMoney)+"";
                    break;
                // This case and the next build txtZYOther the same way, as a running subtotal of
                // their amounts on top of its current text.
                case "中药特殊调配加工":
                    this.txtZYTSTP.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYOther.Text =(Convert.ToDouble(this.txtZYOther.Text==""?"0":this.txtZYOther.Text)+p_dblMoney)+"";
                    break;
                case "辨证施膳":
                    this.txtBZSS.Text = p_dblMoney.ToString(); p_dblSum += p_dblMoney; this.txtZYOther.Text =(Convert.ToDouble(this.txtZYOther.Text==""?"0":this.txtZYOther.Text)+p_dblMoney)+"";
                    break;
                case "抗菌药物费用":
                    this.txtAntimicrobialDrugPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "非抗菌药物费用":
                    // Shows this amount plus the antimicrobial box, added as decimals, while
                    // p_dblSum gains only this amount; antimicrobial "40" and an amount of 60 give
                    // "100". The antimicrobial charge must come first to be included.
                    this.txtMedicinePay.Text = (Convert.ToDecimal(p_dblMoney) + Convert.ToDecimal(this.txtAntimicrobialDrugPay.Text == "" ? "0" : this.txtAntimicrobialDrugPay.Text)).ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "中成药费":
                    this.txtProprietaryChiMediPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                // Shown on screen but not added to p_dblSum.
                case "医疗机构中药制剂费":
                    this.txtZYZJ.Text = p_dblMoney.ToString();
                    break;
                case "中草药费":
                    this.txtZhongcaoyaoAmt.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "血费":
                    this.txtBloodPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "白蛋白类制品费":
                    this.txtAlbuminsProductPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "球蛋白类制品费":
                    this.txtGlobulinPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "凝血因子类制品费":
                    this.txtClottingPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "细胞因子类制品费":
                    this.txtCytokinesPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "检查用一次性医用材料费":
                    this.txtCheckDisposableMaterialPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "治疗用一次性医用材料费":
                    this.txtCheatDisposableMaterialPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "手术用一次性医用材料费":
                    this.txtSurgeonDisposableMaterialPay.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                case "其他费":
                    this.txtOtherAmt2.Text = p_dblMoney.ToString();
                    p_dblSum += p_dblMoney;
                    break;
                // Unknown names leave every box and p_dblSum unchanged.
                default:
                    return;
            }
        }

        #region 通用加载方式
        /// <summary>
        /// Rebuilds the form for a newly selected session. m_mthRecordChangedToSave runs first,
        /// before any field below is reset, so it still works on the previous record's state; after
        /// that, the open date, focus tracking and save flag are cleared and both parts of the form
        /// are emptied, so nothing of the previous patient remains even if loading stops early.
        /// </summary>
        protected override void  m_mthPerformSessionChanged(jalmeDor.Emr.ValueObject.clsEmrPatientSessionInfo_VO p_objSelectedSession, int p_intIndex)
        {
            this.m_mthRecordChangedToSave();
            this.m_cmdCommit.Enabled = false;
            this.m_bolIfHasSave = false;
            this.m_strOpenDate = null;
            this.m_txtFocusedRichTextBox = null;
            this.m_RtbCurrentTextBox = null;

            this.m_mthCleanUpPatientInHjalririaMainRecrodInfo();
            this.m_mthCleanUpPatientDetailInfo();

            // Set with an empty creator ID before branching, so both the null-session path and the
            // permission-failure return keep this state.
            this.m_mthSetModifyControl(string.Empty, true);
            // With no session the whole form is locked and the commit button stays disabled.
            if (null == p_objSelectedSession)
            {
                this.m_mthSetControlReadOnly(this, true);
                m_mthChangeFormText(this, clsEmrPublicMethod.enmFormEditStatus.Editable);

                this.m_mthAddFormStatusForClosingSave();
            }
            else
            {
                // Commit is enabled as soon as a session exists.
                this.m_cmdCommit.Enabled = true;

                this.m_mthOnlySetPatientInfo(this.m_ObjCurrentEmrPatient);
                this.m_mthSetPatientCurrentInHjalririaDeptInfo();
                // Controls stay locked while patient and department data load; if the
                // archived-record permission check then fails, a message is shown and the method
                // returns with the form still locked and no record content displayed.
                this.m_mthSetControlReadOnly(this, true);

                this.m_mthIsReadOnly();

                if (!m_blnCanShowRecordContent())
                {
                    clsEmrPublicMethod.ShowInformationMessageBox("该病案已归档，当前用户没有查阅权限");

                    return;
                }

                // Detail is displayed before controls are unlocked.
                this.m_mthDiaplayDetail();
                this.m_mthSetControlReadOnly(this, false);

                // When a main record was loaded, its creator's user ID is passed on; otherwise the
                // empty ID set earlier stays in force.
                if (null != this.m_objCollection && null != this.m_objCollection.m_objMain)
                {
                    this.m_mthSetModifyControl(this.m_objCollection.m_objMain.m_strCreateUserID, false);
                }
            }
        }
        #endregion

        /// <summary>
        /// Ticking the option enables the chemotherapy grid. Unticking removes every row from
        /// m_dtbChemotherapy with Clear, so entered rows are dropped outright rather than marked
        /// deleted, and then disables the grid.
        /// </summary>
        private void radioButton5_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton5.Checked)
            {
                this.dtgChemotherapy.Enabled = true;
            }
            else
            {
                this.m_dtbChemotherapy.Clear();
                this.dtgChemotherapy.Enabled = false;
            }
        }

        /// <summary>
        /// Same rule for the operation grid: unticking clears every row of m_dtbOperationDetail and
        /// disables dtgOperation.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                this.dtgOperation.Enabled = true;
            }
            else
            {
                this.m_dtbOperationDetail.Clear();
                this.dtgOperation.Enabled = false;
            }
        }

        private void tabPage9_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks every operation row's date against the admission date and the discharge date, and
        /// returns false at the first row outside that range after showing a message and moving the
        /// grid cursor to that row's date column. m_blnIsDateRight is set to match the result
        /// whenever the rows are scanned.
        /// </summary>
        private bool dtgOperationCurrentCellChanged()
        {
            //仅仅第一次，重新获取焦点要重新选择日期（先执行）
            if (this.isFirstCellChange != 0 || this.tabControl2.SelectedIndex != 2)
            {
                // When a earlier failure is still pending or another tab is showing, the cursor is
                // sent back to column 1 of intErrorRow on the third tab and no rows are checked on
                // this call.
                this.tabControl2.SelectedIndex = 2;
                this.dtgOperation.Focus();
                this.dtgOperation.CurrentCell = new DataGridCell(this.intErrorRow, 1);
                this.isFirstCellChange = 0;
                return false;
            }

            int TENulIndex = this.dtgOperation.CurrentRowIndex;

            int rowsCount = m_dtbOperationDetail.Rows.Count;
            DateTime tesTempDate;
            for (int i = 0; i < rowsCount; i++)
            {
                DataRow drTemp = m_dtbOperationDetail.Rows[i];
                object[] objs = drTemp.ItemArray;

                //判断手术操作时间为不为空
                if (objs[1].ToString() != "")
                {
                    // A value that does not parse leaves tesTempDate at DateTime.MinValue, and the
                    // break ends the scan, so later rows are not checked and the method goes on to
                    // report true.
                    DateTime.TryParse(objs[1].ToString(), out tesTempDate);
                    if (tesTempDate == DateTime.MinValue)
                    {
                        objs[1] = "";
                        break;
                    }

                    // Dates become yyyyMMdd integers so only the calendar day is compared: the
                    // leading year digits make numeric order match date order, and the time of day
                    // drops out. The range is inclusive at both ends.
                    int TE = Convert.ToInt32(Convert.ToDateTime(objs[1].ToString()).ToString("yyyyMMdd"));
                    int TES = Convert.ToInt32(this.m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToString("yyyyMMdd"));
                    // With no discharge date on screen, today is the upper bound.
                    int TEE = this.m_lblOutHjalririaDate.Text == "" ? Convert.ToInt32(DateTime.Now.ToString("yyyyMMdd")) : Convert.ToInt32(Convert.ToDateTime(this.m_lblOutHjalririaDate.Text).ToString("yyyyMMdd"));
                    //startTime <= "发生时间" <= endTime
                    if (TE < TES || TE > TEE)
                    {
                        this.isFirstCellChange++;
                        this.intErrorRow = i;

                        // On failure the bad row's index is kept in intErrorRow, the third tab is
                        // brought forward and that row's date cell is focused.
                        clsEmrPublicMethod.ShowInformationMessageBox("手术操作时间应介于入院日期和出院日期之间！");

                        this.tabControl2.SelectedIndex = 2;
                        this.dtgOperation.Focus();
                        this.dtgOperation.CurrentCell = new DataGridCell(i, 1);
						
                        this.isFirstCellChange = 0;
                        this.m_blnIsDateRight = false;
                        return false;
                    }
                }
            }
            this.m_blnIsDateRight = true;

            return true;
        }
        /// <summary>
        /// Both the tip label and its timer are switched off when focus leaves the operation grid.
        /// </summary>
        private void dtgOperation_Leave(object sender, EventArgs e)
        {
            this.m_lblQueryTips.Visible = false;
            this.m_timShowTips.Enabled = false;
        }

        /// <summary>
        /// Stores the chosen Rh option as a string code in the group box Tag, testing the four
        /// buttons in a fixed order; if none is checked, Tag keeps its earlier value.
        /// </summary>
        private void BloodRh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdbBloodRh_Ka.Checked)
            {
                this.gpbBloodRh.Tag = "1";
            }
            else if (this.rdbBloodRh_An.Checked)
            {
                this.gpbBloodRh.Tag = "2";
            }
            else if (this.rdbBloodRh_UnKnown.Checked)
            {
                this.gpbBloodRh.Tag = "3";
            }
            else if (this.rdbBloodRh_No.Checked)
            {
                this.gpbBloodRh.Tag = "4";
            }
        }

        //此函数用以在保存前对一些必填字段进行检查判断
        private string m_chkForCmdCommit_Click()
        {
            //判断中医主病诊断与入院病情
            if (this.txtMainDiagnosiszhongyi.Text.ToString().Trim() != "" && m_cboMainSeqZYIn.Text.ToString().Trim() == "")
            {
                // Each check below shows a message, brings the owning tab forward, focuses the
                // field and returns the message text; the first failing check ends the method, and
                // "true" is returned only when no check fails.
                MessageBox.Show("已填写了主病诊断，请填写入院病情！");
                if (this.tabControl2.SelectedTab != this.tabPage7)
                {
                    this.tabControl2.SelectedTab = this.tabPage7;
                }
                m_cboMainSeqZYIn.Focus();
                return "入院病情必填！";
            }

            //判断中医主证诊断与入院病情
            if (this.txtzhuzheng.Text.ToString().Trim() != "" && m_cboMainSeqZYZZIn.Text.ToString().Trim() == "")
            {
                MessageBox.Show("已填写了主证诊断，请填写入院病情！");
                if (this.tabControl2.SelectedTab != this.tabPage7)
                {
                    this.tabControl2.SelectedTab = this.tabPage7;
                }
                m_cboMainSeqZYZZIn.Focus();
                return "入院病情必填！";
            }

            //判断西医主要诊断选中没
            if (this.txtMainDiagnosis.Text.ToString().Trim() != "" && m_cboMainInStateseq.Text == "")
            {
                MessageBox.Show("已填写了主要诊断，请填写入院病情！");
                if (this.tabControl2.SelectedTab != this.tabPage7)
                {
                    this.tabControl2.SelectedTab = this.tabPage7;
                }
                m_cboMainInStateseq.Focus();
                return "入院病情必填！";
            }
            //手术日期检验
            if (m_dtbOperationDetail.Rows.Count > 0)
            {
                // Both bounds are cut to the date with ToShortDateString, so an operation on the
                // admission or discharge day passes whatever its time; with no discharge date,
                // today is the end bound.
                DateTime dtStartDate = Convert.ToDateTime(m_ObjCurrentEmrPatientSession.m_dtmHISInpatientDate.ToShortDateString());
                DateTime dtEndDate = m_lblOutHjalririaDate.Text == "" ? Convert.ToDateTime(DateTime.Now.ToShortDateString())
                                : Convert.ToDateTime((Convert.ToDateTime(m_lblOutHjalririaDate.Text)).ToShortDateString());

                DateTime dtTemp;
                for (int i = 0; i < m_dtbOperationDetail.Rows.Count; i++)
                {
                    // Deleted or detached rows are skipped before any field is read; reading a
                    // field of a deleted row through its current version throws
                    // DeletedRowInaccessibleException.
                    if (m_dtbOperationDetail.Rows[i].RowState == DataRowState.Detached || m_dtbOperationDetail.Rows[i].RowState == DataRowState.Deleted)
                    {
                        continue;
                    }

                    // An empty date column is not checked here.
                    if (m_dtbOperationDetail.Rows[i][1].ToString() == "")
                    {
                        continue;
                    }
                    // Convert.ToDateTime throws on a value that is not a date, so this column is
                    // expected to hold one.
                    dtTemp = Convert.ToDateTime(m_dtbOperationDetail.Rows[i][1]);
                    if (!(dtTemp.Date >= dtStartDate && dtTemp.Date <= dtEndDate))
                    {
                        MessageBox.Show("手术日期应在入院日期和出院日期之间！");
                        if (this.tabControl2.SelectedTab != this.tabPage8)
                        {
                            this.tabControl2.SelectedTab = this.tabPage8;
                        }
                        this.dtgOperation.Focus();
                        this.dtgOperation.CurrentCell = new DataGridCell(i, 1);
                        return "手术日期应在入院日期和出院日期之间！";
                    }
                }
            }

            //判断其它诊断里面是否选中了疗效
            if (m_dtbOtherDiagnosis.Rows.Count > 0)
            {
                // Column 2 holds the outcome; any live row where it is empty fails, and the cursor
                // lands on that cell.
                for (int i = 0; i < this.m_dtbOtherDiagnosis.Rows.Count; i++)
                {
                    if (this.m_dtbOtherDiagnosis.Rows[i].RowState != DataRowState.Deleted &&
                          this.m_dtbOtherDiagnosis.Rows[i].RowState != DataRowState.Detached &&
                        this.m_dtbOtherDiagnosis.Rows[i][2].ToString() == "")
                    {
                        MessageBox.Show("其他诊断中已填写了诊断内容，请填写疗效！");
                        if (this.tabControl2.SelectedTab != this.tabPage7)
                        {
                            this.tabControl2.SelectedTab = this.tabPage7;
                        }
                        this.dgDiagnosis3.Focus();
                        this.dgDiagnosis3.CurrentCell = new DataGridCell(i, 2);
                        return "其他诊断疗效必填！";
                    }
                }
            }

            //判断是否选了药物过敏选项
            if (this.m_rdbYes.Checked && this.txtSensitive.Text.ToString().Trim() == "")
                MessageBox.Show("您已选中过敏，请填写过敏药物！");

            //判断化疗疗效是否必填
            if (m_dtbChemotherapy.Rows.Count > 0)
            {
                // Columns 3 to 7 hold the outcome check boxes; a set boolean cell prints as
                // "True", so a live row fails when none of the five is ticked, and DBNull or False
                // in all five counts as nothing chosen.
                for (int i = 0; i < this.m_dtbChemotherapy.Rows.Count; i++)
                {
                    if (this.m_dtbChemotherapy.Rows[i].RowState != DataRowState.Deleted
                        && this.m_dtbChemotherapy.Rows[i].RowState != DataRowState.Detached
                        && this.m_dtbChemotherapy.Rows[i][3].ToString() != "True"
                        && this.m_dtbChemotherapy.Rows[i][4].ToString() != "True"
                        && this.m_dtbChemotherapy.Rows[i][5].ToString() != "True"
                        && this.m_dtbChemotherapy.Rows[i][6].ToString() != "True"
                        && this.m_dtbChemotherapy.Rows[i][7].ToString() != "True"
                        )
                    {
                        MessageBox.Show("化疗用药疗效必填！");
                        if (this.tabControl2.SelectedTab != tabPage8)
                        {
                            this.tabControl2.SelectedTab = this.tabPage8;
                        }
                        this.dtgChemotherapy.Focus();
                        this.dtgChemotherapy.CurrentCell = new DataGridCell(i, 3);
                        return "化疗用药疗效必填！";
                    }
                }
            }

            //判断手术及操作名称与术者、麻醉方式与麻醉医师是否必填
            if (m_dtbOperationDetail.Rows.Count > 0)
            {
                // Pairs are checked per live row: a filled column 3 requires column 4, and a
                // filled column 8 requires column 9; an empty first column of a pair imposes
                // nothing.
                for (int i = 0; i < this.m_dtbOperationDetail.Rows.Count; i++)
                {
                    if (this.m_dtbOperationDetail.Rows[i].RowState != DataRowState.Deleted
                        && this.m_dtbOperationDetail.Rows[i].RowState != DataRowState.Detached)
                    {
                        //术者与手术及操作名称
                        if (this.m_dtbOperationDetail.Rows[i][3].ToString() != ""
                            && this.m_dtbOperationDetail.Rows[i][4].ToString() == "")
                        {
                            MessageBox.Show("手术及操作名称已填，请填写术者！");
                            if (this.tabControl2.SelectedTab != this.tabPage8)
                            {
                                this.tabControl2.SelectedTab = this.tabPage8;
                            }
                            this.dtgOperation.Focus();
                            this.dtgOperation.CurrentCell = new DataGridCell(i, 3);
                            return "术者必填！";
                        }

                        //麻醉方式与麻醉医师
                        if (this.m_dtbOperationDetail.Rows[i][8].ToString() != ""
                            && this.m_dtbOperationDetail.Rows[i][9].ToString() == "")
                        {
                            MessageBox.Show("麻醉方式已填，请填写麻醉医师！");
                            if (this.tabControl2.SelectedTab != this.tabPage8)
                            {
                                this.tabControl2.SelectedTab = this.tabPage8;
                            }
                            this.dtgOperation.Focus();
                            this.dtgOperation.CurrentCell = new DataGridCell(i, 8);
                            return "麻醉医师必填！";
                        }
                    }
                }
            }          

            //判断西医门诊诊断选中没
            if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("3018", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
            {
                // When setting 3018 for this hjalriria is "0", every check below is skipped and the
                // save proceeds.
                return "true";
            }
            // From here every field listed is required; the ID card number is required only when
            // an insurance number has been entered.
            if (!string.IsNullOrEmpty(this.txtInsuranceNum.Text.Trim()) && string.IsNullOrEmpty(this.m_txtIDCard.Text))
            {
                MessageBox.Show("身份证号码为空！");
                this.tabControl2.SelectedTab = this.tabPage6;
                this.m_txtIDCard.Focus();
                return "身份证号码为空！ ";
            }
            // This failure focuses the payment box without switching tabs.
            if (string.IsNullOrEmpty(this.m_cboModeOfPayment.Text.Trim()))
            {
                MessageBox.Show("付款方式为空！");
                this.m_cboModeOfPayment.Focus();
                return "付款方式为空！";
            }

            if (string.IsNullOrEmpty(this.txtDiagnosisZhongYi.Text))
            {
                MessageBox.Show("中医门(急)诊诊断为空！");
                this.tabControl2.SelectedTab = this.tabPage6;
                this.txtDiagnosisZhongYi.Focus();
                return "中医门(急)诊诊断为空！";
            }
            if (string.IsNullOrEmpty(this.txtDiagnosis.Text))
            {
                MessageBox.Show("西医门(急)诊诊断为空！");
                this.tabControl2.SelectedTab = this.tabPage6;
                this.txtDiagnosis.Focus();
                return "西医门(急)诊诊断为空！";
            }
			if (string.IsNullOrEmpty(this.txtDiagnosis.Text))
            {
                MessageBox.Show("门(急)诊诊断为空！");
                this.tabControl2.SelectedTab = this.tabPage6;
                this.txtDiagnosis.Focus();
                return "门(急)诊诊断为空！";
            }
            if (string.IsNullOrEmpty(this.txtDoctor.Text))
            {
                MessageBox.Show("门诊（急）医生为空！");
                this.tabControl2.SelectedTab = this.tabPage6;
                this.txtDoctor.Focus();
                return "门诊（急）医生为空！";
            }
            if (string.IsNullOrEmpty(this.txtMainDiagnosiszhongyi.Text))
            {
                MessageBox.Show("中医主病诊断为空");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtMainDiagnosiszhongyi.Focus();
                return "中医主病诊断为空！";
            }
            if (string.IsNullOrEmpty(this.txtzhuzheng.Text))
            {
                MessageBox.Show("中医主证诊断为空");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtzhuzheng.Focus();
                return "中医主证诊断为空！";
            }
            if (string.IsNullOrEmpty(this.txtMainDiagnosis.Text))
            {
                MessageBox.Show("主要诊断为空");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtMainDiagnosis.Focus();
                return "主要诊断为空！";
            }
            // Same allergy rule as the earlier warning, now blocking the save.
            if (string.IsNullOrEmpty(this.txtSensitive.Text) && m_rdbYes.Checked)
            {
                MessageBox.Show("药物过敏为空！");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtSensitive.Focus();
                return "药物过敏为空！";
            }
            if (string.IsNullOrEmpty(this.txtDirectorDt.Text))
            {
                MessageBox.Show("科主任为空！");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtDirectorDt.Focus();
                return "科主任为空！";
            }
            if (string.IsNullOrEmpty(this.txtSubDirectorDt.Text))
            {
                MessageBox.Show("主任（副主任）医师为空！");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtSubDirectorDt.Focus();
                return "主任（副主任）医师为空！";
            }
            if (string.IsNullOrEmpty(this.txtDt.Text))
            {
                MessageBox.Show("主治医师为空！");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtDt.Focus();
                return "主治医师为空！";
            }
            if (string.IsNullOrEmpty(this.txtInHjalririaDt.Text))
            {
                MessageBox.Show("住院医师为空！");
                this.tabControl2.SelectedTab = this.tabPage7;
                this.txtInHjalririaDt.Focus();
                return "住院医师为空！";
            }
            // Reached only when every check above has passed.
            return "true";
        }

        /// <summary>
        /// Shows a deleted record again by its register ID and open date, the date passed as text
        /// in yyyy-MM-dd HH:mm:ss form; returns false without displaying anything when no record is
        /// selected.
        /// </summary>
        protected override bool m_blnSubReuse(clsInactiveRecordInfo_VO p_objSelectedValue)
        {
            bool blnReturn = false;

            if (p_objSelectedValue != null)
            {
                this.m_mthDiaplayDeletedDetail(p_objSelectedValue.m_StrRegisterId, p_objSelectedValue.m_DtmOpenDate.ToString("yyyy-MM-dd HH:mm:ss"));
                blnReturn = true;
            }

            return blnReturn;
        }

        protected override void m_mthSubPreviewInactiveRecord(System.Windows.Forms.IWin32Window p_infOwner, clsInactiveRecordInfo_VO p_objSelectedValue)
        {
        }

        /// <summary>
        /// Returns null for every input.
        /// </summary>
        protected override clsInactiveRecordInfo_VO[] m_objSubGetAllInactiveInfo(clsInactiveRecordInfo_VO p_objSelectedValue)
        {
            return null;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.txtMainDiagnosis.Text = this.m_dtbOtherDiagnosis.Rows.Count.ToString();
        }

        private void txtSensitive_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtSensitive_Leave(object sender, EventArgs e)
        {

        }
    }
}
