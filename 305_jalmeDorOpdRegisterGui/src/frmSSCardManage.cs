/*
 * Links a social security card, read through the axSSCardCRW reader control, to a patient's clinic
 * card record, and lets the operator search, detect, relate, unlink or register a new clinic card.
 * Every reader and database call goes through a clsCtl_SSCardManage instance. The card holder's
 * data is kept in m_objSSCarderVO, which lngSSCardInit refills and most handlers reuse. Search
 * results go into m_dtbPatientSSCard and are bound to dgvPatient. The relate and unlink buttons
 * are enabled only after the holder's name and yyyy-MM-dd birthday match the selected row. Built
 * with an operator ID, the form acts as a picker: it can close with DialogResult.OK and return the
 * chosen clinic card ID through m_strOutPatientCardID.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor;
namespace jalmeDor.Opd.Register.Gui
{
    /// <summary>
    /// 社会保障卡对应管理窗体。
    /// 功能：1、检测是否已关联诊疗卡；2、关联诊疗卡；3、解除关联；
    /// 调用接口：业务导入中使用
    /// 发布日期:20130511
    /// </summary>
    public class frmSSCardManage : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        /// <summary>
        /// Static, so every instance shares one operator ID; each constructor overwrites it, and it
        /// is sent as the operator on every relate and unlink request.
        /// </summary>
        private static string m_strOperateID = String.Empty;
        
        /// <summary>
        /// 使用本窗口前保存操作员ID
        /// </summary>
        public frmSSCardManage()
        {
            InitializeComponent();

            m_strOperateID = this.LoginInfo.m_strEmpID;
            // Flag 0 keeps the exit button in plain exit mode for the whole session.
            m_intFlag = 0;
            // Index 0 is the ID-card search type, so the form starts by searching on an ID number.
            cboType.SelectedIndex = 0;
        }
        public frmSSCardManage(string p_strOperateID)
        {
            InitializeComponent();

            m_strOperateID = p_strOperateID;
            // Flag 1 lets btnRelate_Click turn the exit button into a confirm button after a
            // successful link.
            m_intFlag = 1;
            cboType.SelectedIndex = 0;
            // Hiding the detect button also blocks its Alt+T shortcut, which checks
            // btnDetect.Visible.
            btnDetect.Visible = false;
        }
        /// <summary>
        /// 以中心的格式显示窗体
        /// </summary>
        public void m_mthShowDialog()
        {
            this.StartPosition = FormStartPosition.CenterParent;
            // With the double-click handler removed, a dialog opened this way can close with OK
            // only through the confirm mode of btnExit_Click.
            dgvPatient.DoubleClick -= new EventHandler(dgvPatient_DoubleClick);
            this.ShowDialog();
        }
        /// <summary>
        /// 获取病人ID
        /// </summary>
        public String m_strOutPatientCardID
        {
            // Set by the confirm button, by a row double-click, or by lngGetPatientCardID when
            // exactly one linked record is found; otherwise it stays empty.
            get { return m_strGetPatientCardID; }
        }
        /// <summary>
        /// 101、读卡器初始化，读取社保卡的基本信息及并验证读卡器是否可用；
        /// </summary>
        public long lngSSCardInit()
        {
            // Returns 1 once card data has been copied into m_objSSCarderVO and 0 if the operator
            // cancels; the VO is cleared first, so after a cancel it stays null.
            long returnValue = 0;
            m_objSSCarderVO = null;
            string strRet = string.Empty;

            m_objSSCardManage = new clsCtl_SSCardManage();
            strRet = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1111", "<1111>");
            // Counts as a failure only when the status is not "00" and the card-number read is
            // also empty; a non-"00" status with a card number still goes on to load the data.
            if (strRet != "00" && string.IsNullOrEmpty(m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1001", "<卡号>")))
            {
                DialogResult result = MessageBox.Show("读卡器是否可用或读卡器上无卡或卡未正确插放，请检查！", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                if (result == DialogResult.OK)
                {
                    // Choosing OK retries by calling this method again with a fresh manager, and
                    // this repeats for as long as the operator keeps pressing OK.
                    returnValue = lngSSCardInit();
                    return returnValue;
                }
                else
                {
                    return returnValue;
                }
            }
            returnValue = 1;
            // Leaves m_objSSCardManage set, and btnDetect_Click and lngGetPatientCardID use it
            // right after this call.
            m_objSSCardManage.mthSetSSCarderInfoToSSCarderVO(axSSCardCRW, out m_objSSCarderVO);
            return returnValue;
        }
        /// <summary>
        /// 保障卡查询事件
        /// </summary>
        #region private void btnQuery_Click(object sender, EventArgs e)
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // A blank condition stops before any reader or database access.
            if (string.IsNullOrEmpty(txtCondition.Text.ToString().Trim()))
            {
                MessageBox.Show("查询条件不能为空，请输入！", "提示");
                return ;
            }
            // Index 2 is the clinic-card type. Shorter input is left-padded with zeros to 10
            // characters, so "12345" becomes "0000012345"; longer input is rejected and selected
            // for editing.
            if (cboType.SelectedIndex == 2)
            {
                int intLength = txtCondition.Text.Length;
                string strConditionText = txtCondition.Text.ToString().Trim();
                if ((intLength > 0) && (intLength < 10))
                {
                    string strTemp=string.Empty;
                    for (int i = 0; i < (10-intLength); i++)
                    {
                        strTemp += "0";
                    }
                    txtCondition.Text = strTemp + strConditionText;
                }
                else if (intLength > 10)
                {
                    MessageBox.Show("诊疗卡号超出10位，请重新输入！", "提示");
                    txtCondition.Focus();
                    txtCondition.SelectAll();
                    return;
                }
            }
            this.Cursor = Cursors.WaitCursor;
            string strSSCardRead = string.Empty;

            m_objSSCardManage = new clsCtl_SSCardManage();

            // When a card is present the VO is refreshed; otherwise the VO from an earlier read is
            // still used for the name and birthday match below.
            strSSCardRead = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1111", "<1111>");
            if (strSSCardRead.Equals("00") && !string.IsNullOrEmpty(m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1001", "<卡号>")))
            {
                m_objSSCarderVO = null;
                m_objSSCardManage.mthSetSSCarderInfoToSSCarderVO(axSSCardCRW, out m_objSSCarderVO);
            }

            // Both link buttons start disabled and are re-enabled only by the match checks after
            // the query.
            btnRelate.Enabled = false;
            btnUnRelate.Enabled = false;
            this.txtRemark.Clear();

            // Query array: [0] search text, [1] search type index, [2] "1" for fuzzy matching or
            // "0" for exact.
            string[] strCondition = new string[3];
            strCondition[0] = this.txtCondition.Text.Trim();
            strCondition[1] = this.cboType.SelectedIndex.ToString();
            if (this.chkLikeCondition.Checked)
            {
                strCondition[2] = "1";
            }
            else
            {
                strCondition[2] = "0";
            }

            m_dtbPatientSSCard = null;
            long lngCheck = m_objSSCardManage.lngCheckIfPatientOrNot(strCondition, out m_dtbPatientSSCard);
            // A non-positive result skips binding and leaves the grid as it was.
            if (lngCheck > 0)
            {
                // An ID-card search with no hits retries with the other ID length. For 18
                // characters, positions 6-7 and the last character are dropped, so
                // "123456789012345678" becomes "123456901234567". For 15 characters, "19" is
                // inserted at position 6, so "123456789012345" becomes "12345619789012345", and it
                // is searched fuzzily.
                if (cboType.SelectedIndex.Equals(0)&&m_dtbPatientSSCard.Rows.Count<1)
                {
                    if (txtCondition.Text.Trim().Length.Equals(18))
                    {
                        strCondition[0] = txtCondition.Text.Trim().Substring(0, 6) + txtCondition.Text.Trim().Substring(8, 9);
                    }
                    else if (txtCondition.Text.Trim().Length.Equals(15))
                    {
                        strCondition[0] = txtCondition.Text.Trim().Insert(6,"19");
                        strCondition[2] = "1";
                    }
                    m_dtbPatientSSCard = null;
                    long lngCheckTemp = m_objSSCardManage.lngCheckIfPatientOrNot(strCondition, out m_dtbPatientSSCard);
                    // If the retry fails, the method returns without binding the grid.
                    if (lngCheckTemp<0)
                    {
                        return;
                    } 
                }
                dgvPatient.DataSource = m_dtbPatientSSCard;
                dgvPatient.Refresh();

                // Buttons follow the first selected row. An empty social security cell enables
                // relate, and a cell equal to the card's ID enables unlink. A name or birthday
                // mismatch leaves both disabled.
                if ((dgvPatient.RowCount > 0)&&(m_objSSCarderVO!=null))
                {
                    string strSSCardID = dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value.ToString().Trim();
                    string strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                    string strBirthday;
                    if (!m_blnGetBirthday(out strBirthday))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                    {
                        if (string.IsNullOrEmpty(strSSCardID))
                        {
                            btnRelate.Enabled = true;
                            btnUnRelate.Enabled = false;
                        }
                        else if (m_objSSCarderVO.strSSCardID.Equals(strSSCardID))
                        {
                            btnRelate.Enabled = false;
                            btnUnRelate.Enabled = true;
                        }
                    }
                }
                else if (dgvPatient.RowCount < 1 && m_objSSCarderVO != null)
                {
                    // A known card with no record offers registration; answering Yes only enables
                    // the register button.
                    DialogResult result = MessageBox.Show("没有该患者曾看过病的相关记录，是否现在进行资料登记并发放诊疗卡?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes)
                    {
                        btnCreatePCard.Enabled = true;
                    }
                    else
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }
            this.Cursor = Cursors.Default;
            return;
        }
        #endregion
        /// <summary>
        /// 回车确认
        /// </summary>
        #region private void txtCondition_KeyDown(object sender, KeyEventArgs e)
        private void txtCondition_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Enter runs the same search as the query button; the null sender and args are not
                // read.
                btnQuery_Click(null, null);
            }
        }
        #endregion
        /// <summary>
        /// 检测按钮事件
        /// </summary>
        #region private void btnDetect_Click(object sender, EventArgs e)
        private void btnDetect_Click(object sender, EventArgs e)
        {
            // Starts from the card: reads it, then looks for a record already linked to its card
            // ID, and falls back to searching by the holder's ID number when none is linked.
            this.Cursor = Cursors.WaitCursor;
            this.txtRemark.Clear();
            // 0 means the operator cancelled the reader prompt, so nothing is looked up.
            if (lngSSCardInit() == 0)
            {
                this.Cursor = Cursors.Default;
                return;
            }
            m_dtbPatientSSCard = null;
            long lngCheck = m_objSSCardManage.lngCheckPatientSSCard(m_objSSCarderVO.strSSCardID, out m_dtbPatientSSCard);
            if (lngCheck > 0)
            {
                String strSSCardID = string.Empty;
                String strPatientCardID = string.Empty;
                String strCardName = string.Empty;
                string strBirthday = string.Empty;
                if (m_dtbPatientSSCard.Rows.Count > 0)
                {
                    dgvPatient.DataSource = m_dtbPatientSSCard;
                    dgvPatient.Refresh();

                    strSSCardID = dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value.ToString().Trim();
                    strPatientCardID = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString().Trim();
                    strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                    // Storing the linked clinic card in the VO lets dgvPatient_Click keep relate
                    // disabled for unlinked rows.
                    m_objSSCarderVO.strPatientCardID = strPatientCardID;
                    if (!m_blnGetBirthday(out strBirthday))
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                    {
                        if (string.IsNullOrEmpty(strSSCardID))
                        {
                            btnRelate.Enabled = true;
                            btnUnRelate.Enabled = false;
                        }
                        else if (m_objSSCarderVO.strSSCardID.Equals(strSSCardID))
                        {
                            btnRelate.Enabled = false;
                            btnUnRelate.Enabled = true;
                        }
                    }
                }
                else
                {
                    // Unlinked card: the exact search uses the holder's ID number. That number and
                    // the ID-card type are also put into the search box, so a manual query repeats
                    // it.
                    string[] strQueryContent = new string[3];
                    strQueryContent[0] = m_objSSCarderVO.strSSCarderID;
                    strQueryContent[1] = "0";
                    strQueryContent[2] = "0";
                    this.cboType.SelectedIndex = 0;
                    this.txtCondition.Text = m_objSSCarderVO.strSSCarderID;
                    m_dtbPatientSSCard = null;
                    lngCheck = m_objSSCardManage.lngCheckIfPatientOrNot(strQueryContent, out m_dtbPatientSSCard);
                    if (lngCheck > 0)
                    {
                        if (m_dtbPatientSSCard.Rows.Count < 1 && !string.IsNullOrEmpty(m_objSSCarderVO.strSSCarderID))
                        {
                            // Same 18/15-character fallback as in btnQuery_Click, applied to the
                            // holder's ID number from the card.
                            if (m_objSSCarderVO.strSSCarderID.Trim().Length.Equals(18))
                            {
                                strQueryContent[0] = m_objSSCarderVO.strSSCarderID.Trim().Substring(0, 6) + m_objSSCarderVO.strSSCarderID.Trim().Substring(8, 9);
                            }
                            else if (m_objSSCarderVO.strSSCarderID.Trim().Length.Equals(15))
                            {
                                strQueryContent[0] = m_objSSCarderVO.strSSCarderID.Trim().Insert(6, "19");
                                strQueryContent[2] = "1";
                            }
                            m_dtbPatientSSCard = null;
                            long lngCheckTemp = m_objSSCardManage.lngCheckIfPatientOrNot(strQueryContent, out m_dtbPatientSSCard);
                            if (lngCheckTemp < 0)
                            {
                                MessageBox.Show("检测失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                        dgvPatient.DataSource = m_dtbPatientSSCard;
                        dgvPatient.Refresh();

                        if (dgvPatient.RowCount > 0)
                        {
                            strSSCardID = dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value.ToString().Trim();
                            strPatientCardID = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString().Trim();
                            strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                            if (!m_blnGetBirthday(out strBirthday))
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                            if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                            {
                                if (string.IsNullOrEmpty(strSSCardID))
                                {
                                    btnRelate.Enabled = true;
                                    btnUnRelate.Enabled = false;
                                }
                                else if (m_objSSCarderVO.strSSCardID.Equals(strSSCardID))
                                {
                                    btnRelate.Enabled = false;
                                    btnUnRelate.Enabled = true;
                                }
                            }
                        }
                        else
                        {
                            // No record for this holder offers registration; answering Yes only
                            // enables the register button.
                            DialogResult result = MessageBox.Show("没有该患者曾看过病的相关记录，是否现在进行资料登记并发放诊疗卡?", "系统提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            if (result == DialogResult.Yes)
                            {
                                btnCreatePCard.Enabled = true;
                            }
                            else
                            {
                                this.Cursor = Cursors.Default;
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Reached when the lookup of records linked to the card ID fails.
                MessageBox.Show("检测失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
            }
            this.Cursor = Cursors.Default;
            return;
        }
        #endregion
        /// <summary>
        /// 关联
        /// </summary>
        #region private void btnRelate_Click(object sender, EventArgs e)
        private void btnRelate_Click(object sender, EventArgs e)
        {
            // A row must be selected before the reader is touched.
            if (dgvPatient.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要关联的诊疗卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            m_objSSCardManage = new clsCtl_SSCardManage();

            // The card number is read again, so the check below uses the card now on the reader
            // rather than one from an earlier detect.
            string strSSCardID = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1001", "<卡号>");

            DataTable dtbTemp;
            long lngSelect = m_objSSCardManage.lngCheckPatientSSCard(strSSCardID, out dtbTemp);
            if (lngSelect > 0)
            {
                // A card already tied to any record cannot be linked again.
                if (dtbTemp.Rows.Count > 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("该社保卡已有关联！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                // If no card data is held or the card changed, detect runs first to refresh the VO
                // and grid. Detect may rebind the grid, so the row linked below is the one
                // selected after it.
                if (m_objSSCarderVO == null || !m_objSSCarderVO.strSSCardID.Equals(strSSCardID))
                {
                    btnDetect_Click(sender, e);
                    if (m_objSSCarderVO == null)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                string strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                string strBirthday;
                if (!m_blnGetBirthday(out strBirthday))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                // Links only when the holder's name and birthday equal the row's; a mismatch ends
                // without a message.
                if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                {
                    // Relate request order: card ID, clinic card ID, operator, remark.
                    string[] strSSCarderArray = new string[4];
                    strSSCarderArray[0] = m_objSSCarderVO.strSSCardID;
                    strSSCarderArray[1] = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString();
                    strSSCarderArray[2] = m_strOperateID;
                    strSSCarderArray[3] = txtRemark.Text.Trim();
                    long lngRelate = m_objSSCardManage.lngRelatePatientSSCard(strSSCarderArray);
                    if (lngRelate > 0)
                    {
                        // Detect reloads the grid with the newly linked record before the buttons
                        // are set.
                        btnDetect_Click(sender, e);
                        btnRelate.Enabled = false;
                        btnUnRelate.Enabled = true;
                        txtRemark.Clear();
                        // In picker mode the exit button gets the confirm text, which
                        // btnExit_Click dispatches on.
                        if (m_intFlag == 1)
                        {
                            btnExit.Text = "确认(&C)";
                        }

                    }
                    else
                    {
                        MessageBox.Show("关联失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
            }
            this.Cursor = Cursors.Default;
            return;
        }
        #endregion
        /// <summary>
        /// 解除关联
        /// </summary>
        #region private void btnUnRelate_Click(object sender, EventArgs e)
        private void btnUnRelate_Click(object sender, EventArgs e)
        {
            if (dgvPatient.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要解除关联的诊疗卡！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            this.Cursor = Cursors.WaitCursor;

            // The unlink order differs from relate: operator, remark, then the row's social
            // security card ID.
            string[] strSSCarderArray = new string[3];
            strSSCarderArray[0] = m_strOperateID;
            strSSCarderArray[1] = txtRemark.Text.Trim();
            strSSCarderArray[2] = dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value.ToString();
            // Reuses m_objSSCardManage. The unlink button is enabled only by handlers that create
            // the manager first.
            long lngUnRelate = m_objSSCardManage.lngUnRelatePatientSSCard(strSSCarderArray);
            if (lngUnRelate > 0)
            {
                if (m_objSSCarderVO != null)
                {
                    // Clearing the VO's clinic card lets dgvPatient_Click enable relate again for
                    // unlinked rows.
                    m_objSSCarderVO.strPatientCardID = string.Empty;
                }
                // The cell is cleared in place instead of re-querying, so the row shows as
                // unlinked.
                dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value = null;
                btnUnRelate.Enabled = false;
                txtRemark.Clear();

                this.Cursor = Cursors.Default;
            }
            else
            {
                MessageBox.Show("解除关联失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        /// <summary>
        /// 登记诊疗卡
        /// </summary>
        #region private void btnCreatePCard_Click(object sender, EventArgs e)
        private void btnCreatePCard_Click(object sender, EventArgs e)
        {
            // Opens the patient registration form and passes it the card data. If that form closes
            // with OK, its new clinic card is linked to the card.
            frmPatient v_frmPCard = new frmPatient();
            v_frmPCard.StartPosition = FormStartPosition.CenterScreen;
            v_frmPCard.btnParticular_Click(null, null);
            // Card data is read here if none is held yet; cancelling the reader prompt abandons
            // registration before the form is shown.
            if (m_objSSCarderVO == null)
            {
                if (lngSSCardInit() == 0)
                {
                    return;
                }
            }
            v_frmPCard.m_objSSCarderVO = m_objSSCarderVO;
            v_frmPCard.ShowDialog();

            if (v_frmPCard.DialogResult == DialogResult.OK)
            {
                string[] strReLink = new string[4];
                m_objSSCardManage = new clsCtl_SSCardManage();
                strReLink[0] = m_objSSCarderVO.strSSCardID;
                strReLink[1] = v_frmPCard.m_strCardID;
                strReLink[2] = m_strOperateID;
                // This fixed remark marks links made automatically after a card is issued.
                strReLink[3] = "发卡后自动关联";
                long lngLink = m_objSSCardManage.lngRelatePatientSSCard(strReLink);
                v_frmPCard.Close();
                // Detect runs after the link so the grid shows the new record; the link result is
                // checked only afterwards.
                btnDetect_Click(sender, e);
                btnRelate.Enabled = false;
                txtRemark.Clear();
                btnCreatePCard.Enabled = false;
                // Only a negative result asks the operator to link by hand; zero shows no message.
                if (lngLink < 0)
                {
                    MessageBox.Show("诊疗卡已发，请与社保卡关联！", "系统提示");
                }
            }
        }
        #endregion
        /// <summary>
        /// 退出窗体
        /// </summary>
        #region private void btnExit_Click(object sender, EventArgs e)
        private void btnExit_Click(object sender, EventArgs e)
        {
            // The button text works as a mode: the exit text closes the form, and the confirm text
            // returns the selected row's clinic card ID with OK. Renaming either text means
            // changing these comparisons too.
            if (btnExit.Text.Equals("退出(&C)"))
            {
                this.Dispose();
                this.Close();
            }
            else if (btnExit.Text.Equals("确认(&C)"))
            {
                // Confirm mode is set only after a successful relate, which reloads the grid
                // through detect.
                m_strGetPatientCardID = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString().Trim();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }
        #endregion
        /// <summary>
        /// datagridview触发检测事件
        /// </summary>
        #region private void dgvPatient_Click(object sender, EventArgs e)
        private void dgvPatient_Click(object sender, EventArgs e)
        {
            // With an empty grid there is no row to check.
            if (dgvPatient.Rows.Count < 1)
            {
                return;
            }

            m_objSSCardManage = new clsCtl_SSCardManage();
            // Only statuses "99" and "00" are handled; any other status leaves the buttons as they
            // were.
            string strReadSSCarderState = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1111", "<1111>");
            if (strReadSSCarderState.Equals("99"))
            {
                btnRelate.Enabled = false;
                btnCreatePCard.Enabled = false;
            }
            else if (strReadSSCarderState.Equals("00"))
            {
                string strTempID = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1001", "<卡号>");
                // Card data is reloaded only when none is held or a different card number is on
                // the reader.
                if (m_objSSCarderVO == null||!m_objSSCarderVO.strSSCardID.Equals(strTempID))
                {
                    if (lngSSCardInit() == 0)
                    {
                        return;
                    }
                }

                String strSSCardID = dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value.ToString().Trim();
                String strPatientCardID = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString().Trim();
                String strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                string strBirthday;
                if (!m_blnGetBirthday(out strBirthday))
                {
                    return;
                }
                if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                {
                    btnCreatePCard.Enabled = false;
                    // Relate is enabled only if the row has no card and the current card is not
                    // already known to be linked to a clinic card.
                    if (string.IsNullOrEmpty(strSSCardID))
                    {
                        if (string.IsNullOrEmpty(m_objSSCarderVO.strPatientCardID))
                        {
                            btnRelate.Enabled = true;
                        }
                        else
                        {
                            btnRelate.Enabled = false;
                        }
                        btnUnRelate.Enabled = false;
                    }
                    else if (m_objSSCarderVO.strSSCardID.Equals(strSSCardID))
                    {
                        btnUnRelate.Enabled = true;
                        btnRelate.Enabled = false;
                    }
                }
                else
                {
                    // A name or birthday mismatch disables both link buttons.
                    btnUnRelate.Enabled = false;
                    btnRelate.Enabled = false;
                }
            }
        }
        #endregion
        /// <summary>
        /// 关联的时候退出前检测关联卡或关联诊疗卡后退出
        /// </summary>
        #region private void dgvPatient_DoubleClick(object sender, EventArgs e)
        private void dgvPatient_DoubleClick(object sender, EventArgs e)
        {
            if (dgvPatient.Rows.Count < 1)
            {
                return;
            }
            // A double-click finishes the dialog. A row already linked to this card returns its
            // clinic card ID. An unlinked row is linked first and then returned.
            String strSSCardID = dgvPatient.SelectedRows[0].Cells["sscardid_chr"].Value.ToString().Trim();
            m_objSSCardManage = new clsCtl_SSCardManage();
            string strReadSSCarderState = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1111", "<1111>");
            if (strReadSSCarderState.Equals("99"))
            {
                btnRelate.Enabled = false;
                btnCreatePCard.Enabled = false;
                this.Cursor = Cursors.Default;
            }
            else if (strReadSSCarderState.Equals("00"))
            {
                this.Cursor = Cursors.WaitCursor;

                string strTempID = m_objSSCardManage.strGetSSCardInfo(axSSCardCRW, "1001", "<卡号>");
                // Card data is reloaded only when none is held or a different card is on the
                // reader.
                if (m_objSSCarderVO == null || !m_objSSCarderVO.strSSCardID.Equals(strTempID))
                {
                    if (lngSSCardInit() == 0)
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }

                String strPatientCardID = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString().Trim();
                String strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                string strBirthday;
                if (!m_blnGetBirthday(out strBirthday))
                {
                    this.Cursor = Cursors.Default;
                    return;
                }
                if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                {
                    // A row already linked to this card is returned without writing anything.
                    if (m_objSSCarderVO.strSSCardID.Equals(strSSCardID))
                    {
                        m_strGetPatientCardID = strPatientCardID;
                        this.DialogResult = DialogResult.OK;
                        this.Cursor = Cursors.Default;
                        this.Close();
                    }
                    else if (string.IsNullOrEmpty(strSSCardID))
                    {
                        // Same request order as btnRelate_Click: card ID, clinic card ID,
                        // operator, remark.
                        string[] strSSCarderArray = new string[4];
                        strSSCarderArray[0] = m_objSSCarderVO.strSSCardID;
                        strSSCarderArray[1] = dgvPatient.SelectedRows[0].Cells["patientcardid_chr"].Value.ToString();
                        strSSCarderArray[2] = m_strOperateID;
                        strSSCarderArray[3] = txtRemark.Text.Trim();
                        long lngRelate = m_objSSCardManage.lngRelatePatientSSCard(strSSCarderArray);
                        if (lngRelate > 0)
                        {
                            m_strGetPatientCardID = strPatientCardID;
                            this.DialogResult = DialogResult.OK;

                            this.Cursor = Cursors.Default;
                            this.Close();
                        }
                        else
                        {
                            // On failure the form stays open so the operator can try again.
                            MessageBox.Show("关联失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            this.Cursor = Cursors.Default;
        }
        #endregion
        /// <summary>
        /// 选中病人的出生日期(yyyy-MM-dd); 空或读不成日期时提示补充病人资料并返回 false
        /// </summary>
        private bool m_blnGetBirthday(out string p_strBirthday)
        {
            // The out value is null on failure. On success it is formatted as yyyy-MM-dd, so a
            // cell of 1990-1-5 0:00:00 gives "1990-01-05". Callers compare it with Equals, so it
            // matches only a VO birthday in the same form.
            p_strBirthday = null;
            DateTime dtBirth;
            if (!DateTime.TryParse(dgvPatient.SelectedRows[0].Cells["birth_dat"].Value.ToString(), out dtBirth))
            {
                MessageBox.Show("病人出生日期不能为空，请到病人资料登记界面补充完整病人资料", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            p_strBirthday = dtBirth.ToString("yyyy-MM-dd");
            return true;
        }
        /// <summary>
        /// 提供外部的查询接口。
        /// 返回结果: > 0、查询记录的条数;
        ///          -1、检测失败;
        /// </summary>
        public long lngGetPatientCardID()
        {
            // Returns -2 with m_strGetPatientCardID set when exactly one record is linked to the
            // card, and -3 with the grid filled when several are. With none linked it returns the
            // row count from the ID-number search, which can be 0. It returns -1 if the reader
            // prompt is cancelled or a lookup fails.
            if (lngSSCardInit() != 0)
            {
                m_dtbPatientSSCard = null;
                long lngCheck = m_objSSCardManage.lngCheckPatientSSCard(m_objSSCarderVO.strSSCardID, out m_dtbPatientSSCard);
                if (lngCheck > 0)
                {
                    if (m_dtbPatientSSCard.Rows.Count > 0)
                    {
                        if (m_dtbPatientSSCard.Rows.Count == 1)
                        {
                            // Both the output field and the VO receive the linked clinic card ID.
                            m_strGetPatientCardID = m_objSSCarderVO.strPatientCardID = m_dtbPatientSSCard.Rows[0]["patientcardid_chr"].ToString();
                            return -2;
                        }
                        else
                        {
                            dgvPatient.DataSource = m_dtbPatientSSCard;
                            dgvPatient.Refresh();
                            return -3;
                        }
                    }
                    else
                    {
                        // No linked record: search by the holder's ID number, using the same
                        // 18/15-character fallback as the handlers.
                        string[] strSSCard = new string[3];
                        this.txtCondition.Text = m_objSSCarderVO.strSSCarderID;
                        strSSCard[0] = m_objSSCarderVO.strSSCarderID;
                        strSSCard[1] = "0";
                        strSSCard[2] = "0";
                        m_dtbPatientSSCard = null;
                        lngCheck = m_objSSCardManage.lngCheckIfPatientOrNot(strSSCard, out m_dtbPatientSSCard);
                        if (lngCheck > 0)
                        {
                            if (m_dtbPatientSSCard.Rows.Count < 1 && !string.IsNullOrEmpty(m_objSSCarderVO.strSSCarderID))
                            {
                                if (m_objSSCarderVO.strSSCarderID.Trim().Length.Equals(18))
                                {
                                    strSSCard[0] = m_objSSCarderVO.strSSCarderID.Trim().Substring(0, 6) + m_objSSCarderVO.strSSCarderID.Trim().Substring(8, 9);
                                }
                                else if (m_objSSCarderVO.strSSCarderID.Trim().Length.Equals(15))
                                {
                                    strSSCard[0] = m_objSSCarderVO.strSSCarderID.Trim().Insert(6, "19");
                                    strSSCard[2] = "1";
                                }
                                m_dtbPatientSSCard = null;
                                long lngCheckTemp = m_objSSCardManage.lngCheckIfPatientOrNot(strSSCard, out m_dtbPatientSSCard);
                                if (lngCheckTemp < 0)
                                {
                                    return -1;
                                }
                            }
                            dgvPatient.DataSource = m_dtbPatientSSCard;
                            dgvPatient.Refresh();

                            // No match enables registration; otherwise relate is enabled when the
                            // name and birthday match the selected row.
                            if (dgvPatient.RowCount < 1)
                            {
                                btnCreatePCard.Enabled = true;
                            }
                            else
                            {
                                String strCardName = dgvPatient.SelectedRows[0].Cells["lastname_vchr"].Value.ToString();
                                // The birthday is converted here directly, without
                                // m_blnGetBirthday and its prompt.
                                string strBirthday = Convert.ToDateTime(dgvPatient.SelectedRows[0].Cells["birth_dat"].Value.ToString()).ToString("yyyy-MM-dd");
                                if (m_objSSCarderVO.strSSCarderName.Equals(strCardName) && m_objSSCarderVO.strSSCarderBirthday.Equals(strBirthday))
                                {
                                    btnRelate.Enabled = true;
                                }
                            }
                            return dgvPatient.RowCount;
                        }
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// 输入框回车查询
        /// </summary>
        #region private void frmSSCardManage_KeyDown(object sender, KeyEventArgs e)
        private void frmSSCardManage_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt shortcuts mirror the button mnemonics. Detect, relate, register and unlink fire
            // only while their buttons are visible or enabled; query and exit have no such check.
            if (e.Alt)
            {
                if (e.KeyCode == Keys.Q)
                {
                    btnQuery_Click(null, null);
                }
                else if (e.KeyCode == Keys.T && btnDetect.Visible)
                {
                    btnDetect_Click(null, null);
                }
                else if (e.KeyCode == Keys.R && btnRelate.Enabled)
                {
                    btnRelate_Click(null, null);
                }
                else if (e.KeyCode == Keys.D && btnCreatePCard.Enabled)
                {
                    btnCreatePCard_Click(null, null);
                }
                else if (e.KeyCode == Keys.U && btnUnRelate.Enabled)
                {
                    btnUnRelate_Click(null, null);
                }
                else if (e.KeyCode == Keys.C)
                {
                    btnExit_Click(null, null);
                }
                
            }
        }
        #endregion
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        #region protected override void Dispose(bool disposing)
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components before the base form cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSSCardManage));
            this.dgvPatient = new System.Windows.Forms.DataGridView();
            this.sscardid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.patientcardid_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lastname_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sex_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idcard_chr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birth_dat = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.birthplace_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.race_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.homeaddress_vchr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.txtCondition = new System.Windows.Forms.TextBox();
            this.cboType = new System.Windows.Forms.ComboBox();
            this.txtRemark = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.chkLikeCondition = new System.Windows.Forms.CheckBox();
            this.btnQuery = new System.Windows.Forms.Button();
            this.btnDetect = new System.Windows.Forms.Button();
            this.btnRelate = new System.Windows.Forms.Button();
            this.btnCreatePCard = new System.Windows.Forms.Button();
            this.btnUnRelate = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.axSSCardCRW = new AxCRWLib.AxCRW();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axSSCardCRW)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvPatient
            // 
            this.dgvPatient.AllowUserToAddRows = false;
            this.dgvPatient.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(230, 230, 255);
            this.dgvPatient.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPatient.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvPatient.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPatient.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPatient.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPatient.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sscardid_chr,
            this.patientcardid_chr,
            this.lastname_vchr,
            this.sex_chr,
            this.idcard_chr,
            this.birth_dat,
            this.birthplace_vchr,
            this.race_vchr,
            this.homeaddress_vchr});
            this.dgvPatient.Location = new System.Drawing.Point(1, 84);
            this.dgvPatient.MultiSelect = false;
            this.dgvPatient.Name = "dgvPatient";
            this.dgvPatient.ReadOnly = true;
            this.dgvPatient.RowTemplate.Height = 23;
            this.dgvPatient.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvPatient.Size = new System.Drawing.Size(748, 396);
            this.dgvPatient.TabIndex = 3;
            this.dgvPatient.DoubleClick += new System.EventHandler(this.dgvPatient_DoubleClick);
            this.dgvPatient.Click += new System.EventHandler(this.dgvPatient_Click);
            // 
            // sscardid_chr
            // 
            this.sscardid_chr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sscardid_chr.DataPropertyName = "sscardid_chr";
            this.sscardid_chr.HeaderText = "社保卡号";
            this.sscardid_chr.Name = "sscardid_chr";
            this.sscardid_chr.ReadOnly = true;
            this.sscardid_chr.Width = 88;
            // 
            // patientcardid_chr
            // 
            this.patientcardid_chr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.patientcardid_chr.DataPropertyName = "patientcardid_chr";
            this.patientcardid_chr.HeaderText = "诊疗卡号";
            this.patientcardid_chr.Name = "patientcardid_chr";
            this.patientcardid_chr.ReadOnly = true;
            this.patientcardid_chr.Width = 88;
            // 
            // lastname_vchr
            // 
            this.lastname_vchr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.lastname_vchr.DataPropertyName = "lastname_vchr";
            this.lastname_vchr.HeaderText = "病人姓名";
            this.lastname_vchr.Name = "lastname_vchr";
            this.lastname_vchr.ReadOnly = true;
            this.lastname_vchr.Width = 88;
            // 
            // sex_chr
            // 
            this.sex_chr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.sex_chr.DataPropertyName = "sex_chr";
            this.sex_chr.HeaderText = "性别";
            this.sex_chr.Name = "sex_chr";
            this.sex_chr.ReadOnly = true;
            this.sex_chr.Width = 60;
            // 
            // idcard_chr
            // 
            this.idcard_chr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.idcard_chr.DataPropertyName = "idcard_chr";
            this.idcard_chr.HeaderText = "身份证号";
            this.idcard_chr.Name = "idcard_chr";
            this.idcard_chr.ReadOnly = true;
            this.idcard_chr.Width = 88;
            // 
            // birth_dat
            // 
            this.birth_dat.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.birth_dat.DataPropertyName = "birth_dat";
            dataGridViewCellStyle3.Format = "d";
            dataGridViewCellStyle3.NullValue = null;
            this.birth_dat.DefaultCellStyle = dataGridViewCellStyle3;
            this.birth_dat.HeaderText = "出生日期";
            this.birth_dat.Name = "birth_dat";
            this.birth_dat.ReadOnly = true;
            this.birth_dat.Width = 88;
            // 
            // birthplace_vchr
            // 
            this.birthplace_vchr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.birthplace_vchr.DataPropertyName = "birthplace_vchr";
            this.birthplace_vchr.HeaderText = "出生地";
            this.birthplace_vchr.Name = "birthplace_vchr";
            this.birthplace_vchr.ReadOnly = true;
            this.birthplace_vchr.Width = 74;
            // 
            // race_vchr
            // 
            this.race_vchr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.race_vchr.DataPropertyName = "race_vchr";
            this.race_vchr.HeaderText = "民族";
            this.race_vchr.Name = "race_vchr";
            this.race_vchr.ReadOnly = true;
            this.race_vchr.Width = 60;
            // 
            // homeaddress_vchr
            // 
            this.homeaddress_vchr.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.homeaddress_vchr.DataPropertyName = "homeaddress_vchr";
            this.homeaddress_vchr.HeaderText = "住址";
            this.homeaddress_vchr.Name = "homeaddress_vchr";
            this.homeaddress_vchr.ReadOnly = true;
            this.homeaddress_vchr.Width = 60;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 14);
            this.label1.TabIndex = 5;
            this.label1.Text = "查询类型：";
            // 
            // txtCondition
            // 
            this.txtCondition.Location = new System.Drawing.Point(167, 8);
            this.txtCondition.MaxLength = 18;
            this.txtCondition.Name = "txtCondition";
            this.txtCondition.Size = new System.Drawing.Size(155, 23);
            this.txtCondition.TabIndex = 7;
            this.txtCondition.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCondition_KeyDown);
            // 
            // cboType
            // 
            this.cboType.FormattingEnabled = true;
            this.cboType.Items.AddRange(new object[] {
            "身份证",
            "姓名",
            "诊疗卡"});
            this.cboType.Location = new System.Drawing.Point(89, 9);
            this.cboType.Name = "cboType";
            this.cboType.Size = new System.Drawing.Size(70, 22);
            this.cboType.TabIndex = 8;
            this.cboType.Text = "身份证";
            // 
            // txtRemark
            // 
            this.txtRemark.Location = new System.Drawing.Point(484, 8);
            this.txtRemark.MaxLength = 100;
            this.txtRemark.Name = "txtRemark";
            this.txtRemark.Size = new System.Drawing.Size(258, 23);
            this.txtRemark.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(432, 13);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(49, 14);
            this.label3.TabIndex = 14;
            this.label3.Text = "备注：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkLikeCondition
            // 
            this.chkLikeCondition.AutoSize = true;
            this.chkLikeCondition.Checked = true;
            this.chkLikeCondition.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLikeCondition.Location = new System.Drawing.Point(13, 51);
            this.chkLikeCondition.Name = "chkLikeCondition";
            this.chkLikeCondition.Size = new System.Drawing.Size(82, 18);
            this.chkLikeCondition.TabIndex = 16;
            this.chkLikeCondition.Text = "模糊查询";
            this.chkLikeCondition.UseVisualStyleBackColor = true;
            // 
            // btnQuery
            // 
            this.btnQuery.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnQuery.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnQuery.Location = new System.Drawing.Point(343, 6);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(69, 28);
            this.btnQuery.TabIndex = 17;
            this.btnQuery.Text = "查询(&Q)";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDetect
            // 
            this.btnDetect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnDetect.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnDetect.Location = new System.Drawing.Point(129, 46);
            this.btnDetect.Name = "btnDetect";
            this.btnDetect.Size = new System.Drawing.Size(69, 28);
            this.btnDetect.TabIndex = 18;
            this.btnDetect.Text = "检测(&T)";
            this.btnDetect.Click += new System.EventHandler(this.btnDetect_Click);
            // 
            // btnRelate
            // 
            this.btnRelate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnRelate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnRelate.Enabled = false;
            this.btnRelate.Location = new System.Drawing.Point(265, 46);
            this.btnRelate.Name = "btnRelate";
            this.btnRelate.Size = new System.Drawing.Size(69, 28);
            this.btnRelate.TabIndex = 19;
            this.btnRelate.Text = "关联(&R)";
            this.btnRelate.Click += new System.EventHandler(this.btnRelate_Click);
            // 
            // btnCreatePCard
            // 
            this.btnCreatePCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnCreatePCard.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCreatePCard.Enabled = false;
            this.btnCreatePCard.Location = new System.Drawing.Point(401, 46);
            this.btnCreatePCard.Name = "btnCreatePCard";
            this.btnCreatePCard.Size = new System.Drawing.Size(69, 28);
            this.btnCreatePCard.TabIndex = 20;
            this.btnCreatePCard.Text = "登记(&D)";
            this.btnCreatePCard.Click += new System.EventHandler(this.btnCreatePCard_Click);
            // 
            // btnUnRelate
            // 
            this.btnUnRelate.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnUnRelate.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnUnRelate.Enabled = false;
            this.btnUnRelate.Location = new System.Drawing.Point(537, 46);
            this.btnUnRelate.Name = "btnUnRelate";
            this.btnUnRelate.Size = new System.Drawing.Size(91, 28);
            this.btnUnRelate.TabIndex = 21;
            this.btnUnRelate.Text = "解除关联(&U)";
            this.btnUnRelate.Click += new System.EventHandler(this.btnUnRelate_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnExit.Location = new System.Drawing.Point(673, 46);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(69, 28);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "退出(&C)";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // axSSCardCRW
            // 
            this.axSSCardCRW.Enabled = true;
            this.axSSCardCRW.Location = new System.Drawing.Point(687, 12);
            this.axSSCardCRW.Name = "axSSCardCRW";
            this.axSSCardCRW.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axSSCardCRW.OcxState")));
            this.axSSCardCRW.Size = new System.Drawing.Size(48, 23);
            this.axSSCardCRW.TabIndex = 9;
            // 
            // frmSSCardManage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(751, 481);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnUnRelate);
            this.Controls.Add(this.btnCreatePCard);
            this.Controls.Add(this.btnRelate);
            this.Controls.Add(this.btnDetect);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.chkLikeCondition);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtRemark);
            this.Controls.Add(this.axSSCardCRW);
            this.Controls.Add(this.cboType);
            this.Controls.Add(this.txtCondition);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dgvPatient);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSSCardManage";
            this.ShowInTaskbar = false;
            this.Text = "社会保障卡管理";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPatient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axSSCardCRW)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region 变量定义
        /// <summary>
        /// 控件定义
        /// </summary>
        private AxCRWLib.AxCRW axSSCardCRW;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtCondition;
        private System.Windows.Forms.ComboBox cboType;
        private System.Windows.Forms.TextBox txtRemark;
        private System.Windows.Forms.Label label3;
        internal DataGridView dgvPatient;
        private CheckBox chkLikeCondition;
        internal Button btnQuery;
        internal Button btnDetect;
        private Button btnRelate;
        internal Button btnCreatePCard;
        internal Button btnUnRelate;
        internal Button btnExit;
        /// <summary>
        /// Each column's Name equals its field name and is the key handlers use in Cells lookups;
        /// DataPropertyName binds it to the same-named column of the query table.
        /// </summary>
        private DataGridViewTextBoxColumn sscardid_chr;
        private DataGridViewTextBoxColumn patientcardid_chr;
        private DataGridViewTextBoxColumn lastname_vchr;
        private DataGridViewTextBoxColumn sex_chr;
        private DataGridViewTextBoxColumn idcard_chr;
        private DataGridViewTextBoxColumn birth_dat;
        private DataGridViewTextBoxColumn birthplace_vchr;
        private DataGridViewTextBoxColumn race_vchr;
        private DataGridViewTextBoxColumn homeaddress_vchr;

        /// <summary>
        /// Most handlers create a new instance before their reader or database calls.
        /// </summary>
        private clsCtl_SSCardManage m_objSSCardManage = null;

        /// <summary>
        /// 全局VO
        /// </summary>
        internal jalmeDor.Opd.ValueObject.clsSSCarder_VO m_objSSCarderVO = null;
        internal jalmeDor.Opd.ValueObject.clsPatient_VO m_objPatientVO = null;
        /// <summary>
        /// Holds the last query result bound to dgvPatient; each lookup sets it to null before
        /// refilling it through the out parameter.
        /// </summary>
        private System.Data.DataTable m_dtbPatientSSCard = null;

        /// <summary>
        /// Read through m_strOutPatientCardID after the dialog closes.
        /// </summary>
        private string m_strGetPatientCardID = String.Empty;
        /// <summary>
        /// 0 from the default constructor and 1 when an operator ID is passed in; it is checked
        /// only after a successful relate.
        /// </summary>
        private int m_intFlag = 0;
        private System.ComponentModel.IContainer components = null;
        #endregion
    }
}
