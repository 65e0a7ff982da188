/*
 * Drives the record buttons of a pregnant-woman management control. Add, Save and Delete each
 * branch on tabControl1.SelectedIndex: 0 is the first prenatal interview, 1 the follow-up prenatal
 * visits, 2 the postpartum visits and 3 the 42-day postpartum visit. The record shown on a tab is
 * kept as its VO in a Tag: tabControl2 for tab 0, and the visit-date pickers m_dtpCQFZ_SFRQ,
 * m_dtpCHFS_SFRQ and m_dtpCH42_SFRQ for the others. A null Tag means the form holds a new record.
 * Save validates, builds a VO from the controls, then inserts when its SEQID is not positive and
 * updates otherwise; on tabs 0 to 2 it stores the VO back in the Tag. All database work goes
 * through m_objController, and the file also clears inputs, maps Enter to Tab, loads the
 * inhabitant's details and builds the first-interview VO.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZedGraph;

using jalmeDor;
using jalmeDor.Base.Control;
using jalmeDor.Ehr.Control;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule
{
    public partial class ctlPregnantWomanManageGB : jalmeDor.CommunitySystem.ctlCSBaseControl, IWorkItem
    {
        //清空
        public void m_mthClearAll(Control objCtl)
        {
            // Walks the control tree depth-first, clearing a child's own children before the child
            // itself. It resets each control whose exact runtime type is one of those listed. The
            // switch compares the full type name, so a class derived from TextBox or ComboBox
            // matches no case and keeps its value, though the recursion still reaches its
            // children. Date pickers are reset to the mask placeholder "    年  月  日", the same
            // text the validation treats as an unfilled date.
            if (objCtl.Controls.Count > 0)
            {
                foreach (Control objCl in objCtl.Controls)
                {
                    if (objCl.Controls.Count > 0)
                    {
                        this.m_mthClearAll(objCl);
                    }
                    switch (objCl.GetType().FullName)
                    {
                        case "System.Windows.Forms.TextBox":
                            ((TextBox)objCl).Text = "";
                            break;
                        case "System.Windows.Forms.RichTextBox":
                            ((RichTextBox)objCl).Text = "";
                            break;
                        case "System.Windows.Forms.CheckBox":
                            ((CheckBox)objCl).Checked = false;
                            break;
                        case "System.Windows.Forms.RadioButton":
                            ((RadioButton)objCl).Checked = false;
                            break;
                        case "jalmeDor.Ehr.Control.txtListView":
                            ((txtListView)objCl).Text = "";
                            ((txtListView)objCl).Value = "";
                            break;
                        case "jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab":
                            ((ctlMaskedDateTimePicker_EnterKeyAsTab)objCl).Text = "    年  月  日";
                            break;
                        case "System.Windows.Forms.ComboBox":
                            ((ComboBox)objCl).Text = "";
                            break;
                        case "jalmeDor.Base.Control.ctlComboBox":
                            ((ctlComboBox)objCl).Text = "";
                            ((ctlComboBox)objCl).SelectedIndex = -1;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Turns Enter into Tab so the user can move through fields with Enter. A single-line
        /// TextBox gets a Tab, while a multiline one keeps Enter for new lines. Any other control
        /// gets a Tab unless its type name is RichTextBox, txtListView,
        /// ctlMaskedDateTimePicker_EnterKeyAsTab or DataGridView. Types are matched by short Name,
        /// so a subclass with another name counts as any other control. The Enter key itself is
        /// still passed to base.ProcessCmdKey, whose result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (this.ActiveControl.GetType().Name == "TextBox")
                {
                    TextBox txt = (TextBox)this.ActiveControl;
                    if (!txt.Multiline)//非多行的时候回车换成tab
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                }
                else
                {
                    if (this.ActiveControl.GetType().Name != "RichTextBox" &&
                        this.ActiveControl.GetType().Name != "txtListView" &&
                        this.ActiveControl.GetType().Name != "ctlMaskedDateTimePicker_EnterKeyAsTab" &&
                        this.ActiveControl.GetType().Name != "DataGridView")
                    {
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

         //新增按钮
        private void m_cmdAdd_Click(object sender, EventArgs e)
        {
            // Prepares a blank form on the current tab for a new record. Clearing the Tag matters:
            // m_mthGetFirstInterviewRecordVO turns a null tabControl2.Tag into SEQID -1, which
            // makes the next Save insert instead of update. The visiting doctor is prefilled from
            // the logged-in employee (name as Text, ID as Value), and the date with today in the
            // picker's own yyyy年MM月dd日 form. Tab 3 has no case, so Add does nothing on the 42-day
            // tab.
            if (m_txtInhabitantID.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请先选择居民！", "孕产妇管理");
                return;
            }
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    // Tab 0 clears all of tabControl2, whose pages hold the first-interview
                    // fields, rather than only the selected page.
                    this.m_mthClearAll(this.tabControl2);
                    this.tabControl2.Tag = null;
                    this.m_lsvSFYS.Enabled=true ;
                    this.m_lsvSFYS.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    this.m_lsvSFYS.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    this.m_dtpTBRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_dtpTBRQ.Enabled =true ;
                    break;
                case 1:
                    // Tabs 1 and 2 clear only the selected page of tabControl1. They also null the
                    // visit-date picker's Tag, which is where these tabs keep their current
                    // record.
                    this.m_mthClearAll(this.tabControl1.SelectedTab);
                    this.m_dtpCQFZ_SFRQ.Tag = null;
                    this.m_lsvCQSF_SFYS.Enabled =true ;
                    this.m_lsvCQSF_SFYS.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    this.m_lsvCQSF_SFYS.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    this.m_dtpCQFZ_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_dtpCQFZ_SFRQ.Focus();
                    break;
                case 2:
                    this.m_mthClearAll(this.tabControl1.SelectedTab);
                    this.m_dtpCHFS_SFRQ.Tag = null;
                    // On this tab the date picker is re-enabled and the doctor list is not, the
                    // reverse of tab 1.
                    this.m_dtpCHFS_SFRQ.Enabled=true ;
                    this.m_lsvCHFS_SFYS.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
                    this.m_lsvCHFS_SFYS.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
                    this.m_dtpCHFS_SFRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
                    this.m_dtpCHFS_SFRQ.Focus();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Saves the record on the current tab. Each case first runs its validator and returns
        /// without saving if it fails, then builds the VO from the controls. A SEQID at or below
        /// zero means a new record. The insert call writes the generated key straight into the VO's
        /// m_lngSEQID_INT field through the out argument.
        /// </summary>
        private void m_cmdSave_Click(object sender, EventArgs e)
        {
            if (m_txtInhabitantID.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请先选择居民！", "孕产妇管理");
                m_txtInhabitantID.Focus();
                return;
            }
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    if (!m_blnValideNotNullFirstInterview())
                        return;
                    clsFirstInterviewRecord_VO objValue;
                    this.m_mthGetFirstInterviewRecordVO(out objValue);
                    if (objValue.m_lngSEQID_INT <= 0)
                    {
                        // Before inserting, the typed pregnancy count is compared as text with
                        // each count already listed in m_cmbPregCount, which GetPrengnancyno
                        // fills. With entries 1 and 2 listed, typing 2 is refused. The comparison
                        // uses m_txtPregCount.Text as typed, without Trim.
                        if (this.m_cmbPregCount.Items.Count > 0)
                        {
                            for (int i = 0; i < this.m_cmbPregCount.Items.Count; i++)
                            {
                                if (this.m_txtPregCount.Text == this.m_cmbPregCount.Items[i].ToString())
                                {
                                    m_objController.m_mthShowMessageDialog("孕次【" + this.m_txtPregCount.Text.Trim() + "】已录入记录，请输入其他孕次。", "孕产妇管理");
                                    return;
                                }
                            }
                        }
                        m_objController.m_mthInsertFirstInterviewRecord(objValue, out objValue.m_lngSEQID_INT);
                    }
                    else
                    {
                        // For an update, blnRef tells the controller whether the pregnancy count
                        // changed. The old count comes from the VO in tabControl2.Tag, which is
                        // non-null here because m_mthGetFirstInterviewRecordVO only yields a
                        // positive SEQID from that Tag. An old count of 1 with new text 2 gives
                        // true.
                        bool blnRef = false;
                        string strOldYC = ((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_intYC_INT.ToString();
                        if (strOldYC != this.m_txtPregCount.Text)
                            blnRef = true;
                        m_objController.m_mthUpdateFirstInterviewRecord(objValue, blnRef);
                    }
                    // Keeping the saved VO, now carrying its key, in the Tag makes the next Save
                    // on this tab an update and lets Delete find the key.
                    this.tabControl2.Tag = objValue;
                    break;
                case 1:
                    if (!this.m_blnValideNotNullAgainInterview())
                        return;
                    clsAgainInterviewRecord_VO objAgainValue;
                    this.m_mthGetAgainInterviewRecordVO(out objAgainValue);
                    if (objAgainValue.m_lngSEQID_INT <= 0)
                    {
                        // A new follow-up visit is refused if its date text equals an entry of
                        // m_cboLCFZJL, so this form adds at most one visit per date. The match
                        // needs the picker text and the list items to share the same date format.
                        if (this.m_cboLCFZJL.Items.Count > 0)
                        {
                            for (int i = 0; i < this.m_cboLCFZJL.Items.Count; i++)
                            {
                                if (this.m_dtpCQFZ_SFRQ.Text == this.m_cboLCFZJL.Items[i].ToString())
                                {
                                    m_objController.m_mthShowMessageDialog("【" + this.m_dtpCQFZ_SFRQ.Text + "】已录入随访记录，请选择其他随访日期。", "孕产妇管理");
                                    return;
                                }
                            }
                        }
                        m_objController.m_mthInsertAgainInterviewRecord(objAgainValue, out objAgainValue.m_lngSEQID_INT);
                    }
                    else
                    {
                        bool blnRef = false;
                        // The old visit date is formatted as yyyy年MM月dd日 so it compares with the
                        // picker's text. blnRef becomes true when the user moved the visit to
                        // another date.
                        string strOldFZDate = ((clsAgainInterviewRecord_VO)this.m_dtpCQFZ_SFRQ.Tag).m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
                        if (strOldFZDate != this.m_dtpCQFZ_SFRQ.Text)
                            blnRef = true;
                        m_objController.m_mthUpdateAgainInterviewRecord(objAgainValue, blnRef);
                    }
                    // As on tab 0, the Tag keeps the saved VO so later saves update it.
                    this.m_dtpCQFZ_SFRQ.Tag = objAgainValue;
                    break;
                case 2:
                    if (!this.m_blnValideNotNullPostpartumInterview())
                        return;
                    clsPostpartuminterviewGB_VO objPostpartumGB;
                    this.m_mthGetPostPartumInterviewRecordVO(out objPostpartumGB);
                    if (objPostpartumGB.m_lngSEQID_INT <= 0)
                    {
                        // Same per-date duplicate check as tab 1, against the postpartum visit
                        // list m_cboCHFS_LCFZJL.
                        if (this.m_cboCHFS_LCFZJL.Items.Count > 0)
                        {
                            for (int i = 0; i < this.m_cboCHFS_LCFZJL.Items.Count; i++)
                            {
                                if (this.m_dtpCHFS_SFRQ.Text == this.m_cboCHFS_LCFZJL.Items[i].ToString())
                                {
                                    m_objController.m_mthShowMessageDialog("【" + this.m_dtpCHFS_SFRQ.Text + "】已录入随访记录，请选择其他随访日期。", "孕产妇管理");
                                    return;
                                }
                            }
                        }
                        m_objController.m_mthInsertPostpartumInterviewRecord(objPostpartumGB, out objPostpartumGB.m_lngSEQID_INT);
                    }
                    else
                    {
                        bool blnRef = false;
                        // Same changed-date test as tab 1, using the VO in m_dtpCHFS_SFRQ.Tag.
                        string strOldFZDate = ((clsPostpartuminterviewGB_VO)this.m_dtpCHFS_SFRQ.Tag).m_dtmINTERVIEWDATE_DAT.ToString("yyyy年MM月dd日");
                        if (strOldFZDate != this.m_dtpCHFS_SFRQ.Text)
                            blnRef = true;
                        m_objController.m_mthUpdatePostpartumInterviewRecord(objPostpartumGB, blnRef);
                    }
                    this.m_dtpCHFS_SFRQ.Tag = objPostpartumGB;
                    break;
                case 3:
                    //获取数据信息
                    if (!this.m_blnValideNotNullPostpartumInterview42())
                        return;
                    clsPostpartuminterview42GB_VO objValueFZ;
                    this.m_mthGetPostPartum42InterviewRecordVO(out objValueFZ);

                    // The 42-day visit has no duplicate check and no changed-key flag, and SEQID
                    // alone decides insert or update. This case leaves m_dtpCH42_SFRQ.Tag as it
                    // was.
                    if (objValueFZ.m_lngSEQID_INT <= 0)
                    {
                        m_objController.m_mthInsertPostpartum42InterviewRecord(objValueFZ, out objValueFZ.m_lngSEQID_INT);
                    }
                    else
                    {
                        m_objController.m_mthUpdatePostpartum42InterviewRecord(objValueFZ);
                    }

                    break;
                default:
                    break;
            }
        }

        //删除按钮
        private void m_cmdDel_Click(object sender, EventArgs e)
        {
            // Deletes the record shown on the current tab. Each case acts only when that tab's Tag
            // holds a VO, so an unsaved new form deletes nothing. It asks first, with No as the
            // default button, then passes the record's SEQID and the logged-in employee ID to the
            // controller.
            if (m_txtInhabitantID.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请先选择居民！", "孕产妇管理");
                m_txtInhabitantID.Focus();
                return;
            }
            switch (this.tabControl1.SelectedIndex)
            {
                case 0:
                    if (this.tabControl2.Tag != null)
                    {
                        // The prompt names the record by the text in m_cmbPregCount, while the key
                        // deleted comes from tabControl2.Tag.
                        if (MessageBox.Show("确实要删除孕次【" + this.m_cmbPregCount.Text + "】的产前初诊记录吗？", "删除确认"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeleteFirstInterviewRecord(((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_lngSEQID_INT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                case 1:
                    if (this.m_dtpCQFZ_SFRQ.Tag != null)
                    {
                        if (MessageBox.Show("确实要删除【" + this.m_cboLCFZJL.Text + "】的产前复诊记录吗？", "删除确认"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeleteAgainInterviewRecord(((clsAgainInterviewRecord_VO)this.m_dtpCQFZ_SFRQ.Tag).m_lngSEQID_INT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                case 2:
                    if (this.m_dtpCHFS_SFRQ.Tag != null)
                    {
                        if (MessageBox.Show("确实要删除【" + this.m_cboCHFS_LCFZJL.Text + "】的产后访视记录吗？", "删除确认"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeletePostpartumInterviewRecord(((clsPostpartuminterviewGB_VO)this.m_dtpCHFS_SFRQ.Tag).m_lngSEQID_INT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                case 3:
                    //删除数据
                    if (this.m_dtpCH42_SFRQ.Tag != null)
                    {
                        if (MessageBox.Show("确实要删除产后42天访视记录吗？", "删除确认"
                            , MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                            m_objController.m_lngDeletePostpartum42InterviewRecord(((clsPostpartuminterview42GB_VO)this.m_dtpCH42_SFRQ.Tag).m_lngSEQID_INT, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills m_cmbPregCount with the yc_int value of each row the controller returns for the
        /// current inhabitant code, then selects the first. These are the pregnancy counts Save
        /// checks a new first interview against. The list is cleared first so counts from another
        /// inhabitant do not remain; with no rows it stays empty with nothing selected.
        /// </summary>
        private void GetPrengnancyno()
        {
            this.m_cmbPregCount.Items.Clear();
            DataTable objDT = new DataTable();
            m_objController.m_mthGetPregnancyno(ref objDT, this.M_objCurrentInhabitant.m_strINHABITANTCODE_CHR);
            if (objDT.Rows.Count > 0)
            {
                DataRow objRow = null;
                for (int i = 0; i < objDT.Rows.Count; i++)
                {
                    objRow = objDT.Rows[i];
                    this.m_cmbPregCount.Items.Add(objRow["yc_int"]);
                }
                this.m_cmbPregCount.SelectedIndex = 0;
            }
        }
        //载入居民信息
        internal void m_mthSetInhabitantInfo()
        {
            // Copies the selected inhabitant's details from M_objCurrentInhabitant into the header
            // text boxes. It then prefills the first-interview doctor and date the same way Add
            // does on tab 0. No Tag is touched, so this alone does not decide whether the next
            // save inserts or updates.
            this.m_txtInhabitantID.Text = this.M_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            this.m_txtInhabitantName.Text = this.M_objCurrentInhabitant.m_strINHABITANTNAME_VCHR;
            this.m_txtWorkUnit.Text = this.M_objCurrentInhabitant.m_strWORKPLACE_VCHR;
            this.m_txtPhoneNum.Text = this.M_objCurrentInhabitant.m_strPHONENUMBER_VCHR;
            this.m_txtCareer.Text = this.M_objCurrentInhabitant.m_strCAREER_VCHR;
            this.m_txtCultureDegree.Text = this.M_objCurrentInhabitant.m_strCULTURE_VCHR;
            this.m_txtHomeAddress.Text = this.M_objCurrentInhabitant.m_strHOMEADDRESS_VCHR;
            this.m_txtIDCard.Text = this.M_objCurrentInhabitant.m_strIDCARD_VCHR;
            this.m_txtPatientCardID.Text = this.M_objCurrentInhabitant.m_strPATIENTCARDID_CHR;

            this.m_lsvSFYS.Enabled = true;
            this.m_lsvSFYS.Text = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpName;
            this.m_lsvSFYS.Value = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            this.m_dtpTBRQ.Text = DateTime.Now.ToString("yyyy年MM月dd日");
            this.m_dtpTBRQ.Enabled = true;

        }
        //初诊非空验证
        private bool m_blnValideNotNullFirstInterview()
        {
            // Checks the first-interview fields that the VO builder converts or needs. It returns
            // on the first failure, showing one message and focusing that field. The pregnancy
            // count must parse as a short, so text such as 40000 or 2a is refused. The parsed
            // value is discarded, because m_mthGetFirstInterviewRecordVO converts the text again.
            // The birth count may be blank, since the builder then stores 0.
            if (this.m_txtPregCount.Text.Trim() == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请填写孕次！", "孕产妇管理");
                this.m_txtPregCount.Focus();
                return false;
            }
            short shtCount;
            if (!short.TryParse(this.m_txtPregCount.Text.Trim(), out shtCount))
            {
                m_objController.m_mthShowMessageDialog("请填写正确的孕次！", "孕产妇管理");
                this.m_txtPregCount.Focus();
                return false;
            }
            if (this.m_txtBirthCount.Text.Trim() != string.Empty && !short.TryParse(this.m_txtBirthCount.Text.Trim(), out shtCount))
            {
                m_objController.m_mthShowMessageDialog("请填写正确的产次！", "孕产妇管理");
                this.m_txtBirthCount.Focus();
                return false;
            }

            // An unfilled masked date shows the placeholder text rather than an empty string, so
            // that text marks it as missing. tabControl2 is switched to index 1 first so the
            // focused field is visible.
            if (this.m_dtpXCSFRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写下次随访日期！", "孕产妇管理");
                tabControl2.SelectedIndex = 1;
                this.m_dtpXCSFRQ.Focus();
                return false;
            }
            if (m_lsvSFYS.Text == string.Empty)
            {
                m_objController.m_mthShowMessageDialog("请选择随访医生！", "孕产妇管理");
                tabControl2.SelectedIndex = 1;
                this.m_lsvSFYS.Focus();
                return false;
            }
            // The date checked here is refused when empty or when it is the placeholder, since the
            // builder later passes its text to Convert.ToDateTime.
            if (this.m_dtpTBRQ.Text == string.Empty || this.m_dtpTBRQ.Text == "    年  月  日")
            {
                m_objController.m_mthShowMessageDialog("请填写填表日期！", "孕产妇管理");
                tabControl2.SelectedIndex = 1;
                this.m_dtpTBRQ.Focus();
                return false;
            }
            return true;
        }
        //获取产前初诊对象
        internal void m_mthGetFirstInterviewRecordVO(out clsFirstInterviewRecord_VO p_objVO)
        {
            // Builds a first-interview VO from the controls. Callers run
            // m_blnValideNotNullFirstInterview first, as Save does, because the Int16 and date
            // conversions here throw on text that check refuses. The key comes from the VO in
            // tabControl2.Tag, or is -1 when the form holds a new record. Save uses that value to
            // choose insert or update.
            p_objVO = new clsFirstInterviewRecord_VO();
            if (this.tabControl2.Tag == null)
            {
                p_objVO.m_lngSEQID_INT = -1;
            }
            else
            {
                p_objVO.m_lngSEQID_INT = ((clsFirstInterviewRecord_VO)this.tabControl2.Tag).m_lngSEQID_INT;
            }
            p_objVO.m_strINHABITANTCODE_VCHR = this.m_objCurrentInhabitant.m_strINHABITANTCODE_CHR;
            // Convert.ToInt16 needs digits within the Int16 range; m_blnValideNotNullFirstInterview
            // has already refused any other text.
            p_objVO.m_intYC_INT = Convert.ToInt16(this.m_txtPregCount.Text.Trim());
            p_objVO.m_strYZ_VCHR = this.m_txtPregWeekCount.Text.Trim();
            p_objVO.m_strZFXM_VCHR = this.m_txtZFXM.Text.Trim();
            // A blank m_txtZFNL is stored as 0; otherwise its text is converted to Int32.
            p_objVO.m_intZFNL_INT = this.m_txtZFNL.Text.Trim() == string.Empty ? 0 : Convert.ToInt32(this.m_txtZFNL.Text.Trim());
            p_objVO.m_strZFDH_VCHR = this.m_txtZFDH.Text.Trim();
            // A blank birth count becomes "0" before conversion, so the VO holds 0.
            p_objVO.m_intCC_INT = Convert.ToInt16(this.m_txtBirthCount.Text.Trim() == string.Empty ? "0" : this.m_txtBirthCount.Text.Trim());
            // An unfilled date picker is stored as the short-date text of DateTime.MinValue, whose
            // exact form follows the current culture. A filled one is stored as the picker's text
            // unchanged.
            p_objVO.m_strMCYJ_DAT = this.m_dtpLastYJDate.Text == "    年  月  日" ? DateTime.MinValue.ToShortDateString() : this.m_dtpLastYJDate.Text;
            p_objVO.m_strYCQ_DAT = this.m_dtpExpChildBirth.Text == "    年  月  日" ? DateTime.MinValue.ToShortDateString() : this.m_dtpExpChildBirth.Text;
            // m_strJWS_VCHR is a flag string with one character per checkbox, in the order tested
            // below: 1 for checked, 0 for not. With only m_chkJWBS_XZB and m_chkJWBS_QT checked it
            // is 01000001. Position is the meaning, so reordering or inserting a checkbox changes
            // how stored strings read.
            string strTemp = string.Empty;
            if (this.m_chkJWBS_W.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_XZB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_SZB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_GZB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_GXY.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_PX.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJWBS_TNB.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            // The free-text detail is taken only when the last box is checked; otherwise
            // m_strJWSQT_VCHR keeps the new VO's default.
            if (this.m_chkJWBS_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strJWSQT_VCHR = this.m_cboJWBS_QT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strJWS_VCHR = strTemp;

            // Same scheme for m_strJZS_VCHR with three positions, for example 101 when the first
            // and last boxes are checked.
            strTemp = string.Empty;
            if (this.m_chkJZS_YCXJBS.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkJZS_JSJBS.Checked)
                strTemp += "1";
            else
                strTemp += "0";

            if (this.m_chkJZS_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strJZSQT_VCHR = this.m_cboJZSQT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strJZS_VCHR = strTemp;
            // Paired radio buttons become a code: 1 when the first button is checked, and 2 when
            // the second is, with its detail text taken only then. Neither checked gives 0, which
            // is what a form cleared by m_mthClearAll produces. The same pattern repeats for each
            // pair below.
            if (this.m_rdbFKSSS_W.Checked)
                p_objVO.m_intSSS_INT = 1;
            else if (this.m_rdbFKSSS_Y.Checked)
            {
                p_objVO.m_intSSS_INT = 2;
                p_objVO.m_strSSS_VCHR = this.m_cboSSS.Text.Trim();
            }
            else
                p_objVO.m_intSSS_INT = 0;
            p_objVO.m_strLC_VCHR = this.m_txtYCS_LC.Text.Trim();
            p_objVO.m_strST_VCHR = this.m_txtYCS_ST.Text.Trim();
            p_objVO.m_strSC_VCHR = this.m_txtYCS_SC.Text.Trim();
            p_objVO.m_strXSESW_VCHR = this.m_txtYCS_XSESW.Text.Trim();
            p_objVO.m_strSG_VCHR = this.m_txtSG.Text.Trim();
            p_objVO.m_strTZ_VCHR = this.m_txtTZ.Text.Trim();
            p_objVO.m_strTZZS_VCHR = this.m_txtTZZS.Text.Trim();
            p_objVO.m_strXY_VCHR = this.m_txtXY.Text.Trim();
            if (this.m_rdbXZ_WJYC.Checked)
                p_objVO.m_intXZ_INT = 1;
            else if (this.m_rdbXZ_YC.Checked)
            {
                p_objVO.m_intXZ_INT = 2;
                p_objVO.m_strXZYC_VCHR = this.m_cboXZYC.Text.Trim();
            }
            else
                p_objVO.m_intXZ_INT = 0;

            if (this.m_rdbFB_WJYC.Checked)
                p_objVO.m_intFB_INT = 1;
            else if (this.m_rdbFB_YC.Checked)
            {
                p_objVO.m_intFB_INT = 2;
                p_objVO.m_strFBYC_VCHR = this.m_cboFBYC.Text.Trim();
            }
            else
                p_objVO.m_intFB_INT = 0;

            if (this.m_rdbWY_WJYC.Checked)
                p_objVO.m_intWY_INT = 1;
            else if (this.m_rdbWY_YC.Checked)
            {
                p_objVO.m_intWY_INT = 2;
                p_objVO.m_strWYYC_VCHR = this.m_cboWYYC.Text.Trim();
            }
            else
                p_objVO.m_intWY_INT = 0;

            if (this.m_rdbYD_WJYC.Checked)
                p_objVO.m_intYD_INT = 1;
            else if (this.m_rdbYD_YC.Checked)
            {
                p_objVO.m_intYD_INT = 2;
                p_objVO.m_strYDYC_VCHR = this.m_cboYDYC.Text.Trim();
            }
            else
                p_objVO.m_intYD_INT = 0;

            if (this.m_rdbGJ_WJYC.Checked)
                p_objVO.m_intGJ_INT = 1;
            else if (this.m_rdbGJ_YC.Checked)
            {
                p_objVO.m_intGJ_INT = 2;
                p_objVO.m_strGJYC_VCHR = this.m_cboGJYC.Text.Trim();
            }
            else
                p_objVO.m_intGJ_INT = 0;

            if (this.m_rdbZG_WJYC.Checked)
                p_objVO.m_intZG_INT = 1;
            else if (this.m_rdbZG_YC.Checked)
            {
                p_objVO.m_intZG_INT = 2;
                p_objVO.m_strZGYC_VCHR = this.m_cboZGYC.Text.Trim();
            }
            else
                p_objVO.m_intZG_INT = 0;

            if (this.m_rdbFJ_WJYC.Checked)
                p_objVO.m_intFJ_INT = 1;
            else if (this.m_rdbFJ_YC.Checked)
            {
                p_objVO.m_intFJ_INT = 2;
                p_objVO.m_strFJYC_VCHR = this.m_cboFJYC.Text.Trim();
            }
            else
                p_objVO.m_intFJ_INT = 0;

            // These result fields are copied as trimmed combo text, with no conversion or check.
            p_objVO.m_strXHDBZ_VCHR = this.m_cboXCG_XHDBZ.Text.Trim();
            p_objVO.m_strBXBJSZ_VCHR = this.m_cboXCG_BXBJSZ.Text.Trim();
            p_objVO.m_strXXBJSZ_VCHR = this.m_cboXCG_XXBJSZ.Text.Trim();
            p_objVO.m_strXCGQT_VCHR = this.m_cboXCG_QT.Text.Trim();

            p_objVO.m_strNDB_VCHR = this.m_cboNCG_NDB.Text.Trim();
            p_objVO.m_strNT_VCHR = this.m_cboNCG_NT.Text.Trim();
            p_objVO.m_strNTT_VCHR = this.m_cboNCG_NTT.Text.Trim();
            p_objVO.m_strNQX_VCHR = this.m_cboNCG_NQX.Text.Trim();
            p_objVO.m_strNCGQT_VCHR = this.m_cboNCG_QT.Text.Trim();

            p_objVO.m_strXQGBZAM_VCHR = this.m_cboGGN_XQGBZAM.Text.Trim();
            p_objVO.m_strXQGCZAM_VCHR = this.m_cboGGN_XQGCZAM.Text.Trim();
            p_objVO.m_strBDB_VCHR = this.m_cboGGN_BDB.Text.Trim();
            p_objVO.m_strZDHS_VCHR = this.m_cboGGN_ZDHS.Text.Trim();
            p_objVO.m_strJHDHS_VCHR = this.m_cboGGN_JHDHS.Text.Trim();

            p_objVO.m_strSQJG_VCHR = this.m_cboSGN_XQJG.Text.Trim();
            p_objVO.m_strXNSD_VCHR = this.m_cboSGN_XNSD.Text.Trim();
            p_objVO.m_strXJND_VCHR = this.m_cboSGN_XJND.Text.Trim();
            p_objVO.m_strXNND_VCHR = this.m_cboSGN_XNND.Text.Trim();


            // Four-position flag string built the same way, for example 1000 when only
            // m_chkYDFMW_WJYC is checked.
            strTemp = string.Empty;
            if (this.m_chkYDFMW_WJYC.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYDFMW_DC.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYDFMW_MJ.Checked)
                strTemp += "1";
            else
                strTemp += "0";
            if (this.m_chkYDFMW_QT.Checked)
            {
                strTemp += "1";
                p_objVO.m_strYDFMWQT_VCHR = this.m_cboYDFMW_QT.Text.Trim();
            }
            else
                strTemp += "0";
            p_objVO.m_strYDFMW_VCHR = strTemp;
            // These two pairs give 1 or 2 for the checked button and 0 for neither, with no detail
            // text.
            if (this.m_rdbMDXQXSY_1.Checked)
                p_objVO.m_intMDXQXSY_INT = 1;
            else if (this.m_rdbMDXQXSY_2.Checked)
                p_objVO.m_intMDXQXSY_INT = 2;
            else
                p_objVO.m_intMDXQXSY_INT = 0;
            if (this.m_rdbHIV_1.Checked)
                p_objVO.m_intHIVKTJC_INT = 1;
            else if (this.m_rdbHIV_2.Checked)
                p_objVO.m_intHIVKTJC_INT = 2;
            else
                p_objVO.m_intHIVKTJC_INT = 0;

            if (this.m_rdbZTPG_WJYC.Checked)
                p_objVO.m_intZTPG_INT = 1;
            else if (this.m_rdbZTPG_YC.Checked)
            {
                p_objVO.m_intZTPG_INT = 2;
                p_objVO.m_strZTPGYC_VCHR = this.m_cboZTPGYC.Text.Trim();
            }
            else
                p_objVO.m_intZTPG_INT = 0;
            // The second button of this pair carries two detail fields, both taken only when it is
            // checked.
            if (this.m_rdbZZ_W.Checked)
                p_objVO.m_intZZ_INT = 1;
            else if (this.m_rdbZZ_Y.Checked)
            {
                p_objVO.m_intZZ_INT = 2;
                p_objVO.m_strZZYY_VCHR = this.m_cboZZYY.Text.Trim();
                p_objVO.m_strZZJG_VCHR = this.m_cboZZJGJKS.Text.Trim();
            }
            else
                p_objVO.m_intZZ_INT = 0;
            // The validator has already refused the placeholder text here and in m_dtpTBRQ, which
            // Convert.ToDateTime could not parse.
            p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(this.m_dtpXCSFRQ.Text);
            p_objVO.m_strINTERVIEWDOCTORID_CHR = this.m_lsvSFYS.Value;
            p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = this.m_lsvSFYS.Text;
            // The record's interview date is taken from m_dtpTBRQ, the date the validator asks for
            // as the form-filling date.
            p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(this.m_dtpTBRQ.Text);
            // Both creator and last-modifier IDs are set to the logged-in employee each time the
            // VO is built, so an update also sends the current user as creator.
            p_objVO.m_strCREATEDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
            p_objVO.m_strLASTMODIFYDOCTORID_CHR = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_ObjGlobalLoginInfo.m_strEmpID;
        }

    }
}
