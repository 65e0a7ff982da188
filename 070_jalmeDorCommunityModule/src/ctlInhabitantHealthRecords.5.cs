/*
 * Handles the buttons, menus, keys and list sources of the resident health record control. Most
 * handlers check that a resident is selected and then pass the work to m_objController, which
 * holds the current family, the cached history lists and the dictionary table m_dtDictSet. Each
 * list-source method filters the shared default view of m_dtDictSet by dictionary kind and returns
 * a copied table, so every call resets that view's filter. The identity card handler works out the
 * birth date and sex from the card number and writes them into the form. Printing builds or reuses
 * a print tool in objPrintTool and fills it with the current resident and the controller's lists,
 * and the page event sends each page to that tool.
 */
using System;
using System.Windows.Forms;
using System.Data;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Emr.ValueObject;

namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 居民健康档案
    /// </summary>
    public partial class ctlInhabitantHealthRecords: CommunitySystem.ctlCSBaseControl, jalmeDor.CommunitySystem.IWorkItem
    {
        #region 方法事件

        /// <summary>
        /// 删除选项卡上记录
        /// 根据选项卡删除对应记录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_tsmiDel_Click(object sender, EventArgs e)
        {           
            // Holds the sequence id for the operation and transfusion tabs, which check it before
            // asking for confirmation; the other tabs pass the id straight from the Tag.
            long p_intSeqID = 0;
            // Tab indexes 1 to 6 and 8 map to the history lists below; any other index, including
            // 0 and 7, matches no case and nothing is deleted.
            switch (tabControl2.SelectedIndex)
            {
                // 过敏史
                case 1:
                    // Only the first selected item is deleted, and only when it carries a record
                    // in its Tag; with no such item a warning asks the user to pick one.
                    if (m_listAllergic.SelectedItems != null && m_listAllergic.SelectedItems.Count > 0 && m_listAllergic.SelectedItems[0].Tag != null)
                    {
                        // The confirmation box defaults to No (Button2), so pressing Enter
                        // straight away does not delete.
                        if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                        == System.Windows.Forms.DialogResult.Yes)
                        {
                            // Deletion goes through the controller by the record's sequence id;
                            // this handler does not remove the list item itself.
                            m_objController.m_mthDelAllergic(((clsAllergicRecord_VO)(m_listAllergic.SelectedItems[0].Tag)).m_lngSeqId_int);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // 疾病史
                case 2:
                    if (m_lvMemberMR.SelectedItems != null && m_lvMemberMR.SelectedItems.Count > 0 && m_lvMemberMR.SelectedItems[0].Tag != null)
                    {
                        if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                        == System.Windows.Forms.DialogResult.Yes)
                        {
                            m_objController.m_mthDelDiseaseHistory(((clsMemberMedical_VO)(m_lvMemberMR.SelectedItems[0].Tag)).m_lngSeqId_int);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // 手术史
                case 3:
                    if (m_lsvOperationHistory.SelectedItems != null && m_lsvOperationHistory.SelectedItems.Count > 0 && m_lsvOperationHistory.SelectedItems[0].Tag != null)
                    {
                        // The Tag is read as an operation history record, and its sequence id
                        // decides whether the record may be deleted at all.
                        p_intSeqID = (m_lsvOperationHistory.SelectedItems[0].Tag as clsOperationHistory_VO).m_lngSEQID_INT;
                        // A sequence id of zero or less marks a record read from HIS, as the
                        // notice in the else branch says, so such records get that notice instead
                        // of a confirmation.
                        if (p_intSeqID > 0)
                        {
                            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                            == System.Windows.Forms.DialogResult.Yes)
                            {
                                m_objController.m_mthDelOperationHistory(p_intSeqID);
                            }
                        }
                        else
                            MessageBox.Show("当前记录从HIS读取，不能修改或删除。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // 外伤史
                case 4:
                    // Wound history has no HIS check, so any tagged record can be deleted once the
                    // user confirms.
                    if (m_lsvWoundHistory.SelectedItems != null && m_lsvWoundHistory.SelectedItems.Count > 0 && m_lsvWoundHistory.SelectedItems[0].Tag != null)
                    {
                        if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                        == System.Windows.Forms.DialogResult.Yes)
                        {
                            m_objController.m_mthDelWoundHistory((m_lsvWoundHistory.SelectedItems[0].Tag as clsWoundHistory_VO).m_lngSEQID_INT);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // 输血史
                case 5:
                    if (m_lsvBloodHistory.SelectedItems != null && m_lsvBloodHistory.SelectedItems.Count > 0 && m_lsvBloodHistory.SelectedItems[0].Tag != null)
                    {
                        // Same rule as the operation tab: an id above zero can be deleted after
                        // confirmation, and zero or less only brings up the HIS notice.
                        p_intSeqID = (m_lsvBloodHistory.SelectedItems[0].Tag as clsBloodHistory_VO).m_lngSEQID_INT;
                        if (p_intSeqID > 0)
                        {
                            if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                            == System.Windows.Forms.DialogResult.Yes)
                            {
                                m_objController.m_mthDelBloodHistory(p_intSeqID);
                            }
                        }
                        else
                            MessageBox.Show("当前记录从HIS读取，不能修改或删除。", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // 家族史
                case 6:
                    // Family history, like wound history, has no HIS check on the sequence id.
                    if (m_lsvFamilyHistory.SelectedItems != null && m_lsvFamilyHistory.SelectedItems.Count > 0 && m_lsvFamilyHistory.SelectedItems[0].Tag != null)
                    {
                        if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                        == System.Windows.Forms.DialogResult.Yes)
                        {
                            m_objController.m_mthDelFamilyHistory((m_lsvFamilyHistory.SelectedItems[0].Tag as clsFamilyMedical_VO).m_lngSEQID_INT);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
                // 生活习惯
                case 8:
                    // The habit list sits on tab index 8; index 7 has no case above.
                    if (m_lsvHabit.SelectedItems != null && m_lsvHabit.SelectedItems.Count > 0 && m_lsvHabit.SelectedItems[0].Tag != null)
                    {
                        if (MessageBox.Show("确实要删除选中的记录么？", "删除确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)
                                        == System.Windows.Forms.DialogResult.Yes)
                        {
                            m_objController.m_mthDelHabit((m_lsvHabit.SelectedItems[0].Tag as clsHabitRecord_VO).m_lngSeqId_int);
                        }
                    }
                    else
                    {
                        MessageBox.Show("请选择要删除的记录！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    break;
            }
        }

        /// <summary>
        /// 快速入户
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdFInfo_Click(object sender, EventArgs e)
        {
            // With no resident selected the button does nothing and shows no message.
            if (null == m_objCurrentInhabitant) return;//没有选中居民时，不显示
            // A null or empty family code means the resident has no family record yet, so a
            // quick-join dialog creates one; otherwise the existing family record is shown.
            if (String.IsNullOrEmpty(m_objCurrentInhabitant.m_strFAMILYCODE_CHR))
            {
                //没有家庭档案时，直接开始建立家庭档案
                frmFastJoinFamily m_frm = new frmFastJoinFamily(m_objCurrentInhabitant);
                // Only a Yes result counts as a finished join; any other result leaves the
                // controller's current family and the button text unchanged.
                if (m_frm.ShowDialog() == DialogResult.Yes)
                {
                    clsDcl_InhabitantHealthRecord m_objInterface = new clsDcl_InhabitantHealthRecord();
                    // Reads the family by the resident's family code as it stands after the
                    // dialog, stores it in m_objController.m_objCurrentFamily, and then relabels
                    // the button as family information.
                    m_objInterface.m_lngGetFamily(m_objCurrentInhabitant.m_strFAMILYCODE_CHR, out  m_objController.m_objCurrentFamily);
                    m_cmdFInfo.Text = "家庭信息(F11)";
                }
                // The dialog is disposed whatever its result, because a form shown with ShowDialog
                // is not disposed when it closes.
                m_frm.Dispose();
            }
            else
            {
                m_objController.m_mthShowFamilyRecord();
            }
        }
        /// <summary>
        /// 查找保存打开的模块
        /// </summary>
        /// <param name="p_strModuleName"></param>
        /// <param name="p_lvOpenList"></param>
        internal int m_intFindOpenModule(string p_strModuleName, ListView p_lvOpenList)
        {
            // -1 is the not-found result, returned when the list is empty or when no item's first
            // column matches.
            int intHave = -1;
            if (p_lvOpenList.Items.Count > 0)
            {
                for (int intCount = 0; intCount < p_lvOpenList.Items.Count; intCount++)
                {
                    // Compares only the first column's text, as an exact case-sensitive match, and
                    // returns at the first hit; if two items share the name, the lower index is
                    // returned.
                    if (p_lvOpenList.Items[intCount].SubItems[0].Text == p_strModuleName)
                        return intCount;
                }
            }
            return intHave;
        }

        #region 左侧工具栏增删查打印等操作
        /// <summary>
        /// 删除居民健康档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdDelete_Click(object sender, EventArgs e)
        {
            // No selection check or confirmation happens here; all of it is left to
            // m_objController.m_mthDelInhabitant.
            m_objController.m_mthDelInhabitant();
        }

        /// <summary>
        /// 查询居民健康档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdQuery_Click(object sender, EventArgs e)
        {
            //选择集成查询方法
            m_objController.m_mthShowIntegrateQuery();
        }

        /// <summary>        
        /// 打开住院病历
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdInhabitantMR_Click(object sender, EventArgs e)
        {
            return;
        }
        #endregion

        /// <summary>
        /// 主要健康问题
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdMianQuestion_Click(object sender, EventArgs e)
        {
            // Without a selected resident the click is ignored and no message is shown.
            if (m_objCurrentInhabitant == null)  return;
            m_objController.m_mthMainHealthQuestion();
        }
        /// <summary>
        /// 转居档案
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdTransferInfo_Click(object sender, EventArgs e)
        {
            // Only one transfer window is kept, in objFrom; a later click points the open window
            // at the resident selected now and brings it to the front instead of opening a second
            // one.
            if (objFrom == null)
            {
                objFrom = new frmInhabitantTransferInfo(m_objCurrentInhabitant);
                // The close handler clears objFrom, which is what lets the next click take the
                // creation branch again.
                objFrom.FormClosed += new FormClosedEventHandler(objFrom_FormClosed);
                objFrom.Show();
            }
            else
            {
                objFrom.M_objCurrentInhabitantVO = m_objCurrentInhabitant;
                objFrom.Activate();
            }
            
        }

        private void objFrom_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Disposing and then nulling the field means a closed window is never reactivated; the
            // next click builds a new one for the current resident.
            objFrom.Dispose();
            objFrom = null;
        }
        /// <summary>
        /// KeyDown事件，在勾选的情况下将消息传出，会自动跳转到下一个。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_chkMoveOut_KeyDown(object sender, KeyEventArgs e)
        {
            CheckBox m_chk = (CheckBox)sender;
            // Only an unchecked box passes the key on to the Enter-to-Tab helper; a checked box
            // keeps the key.
            if (!m_chk.Checked)
            {
                m_mthTxtEnter(sender, e);
            }
            
        }

        private void m_chkDeath_KeyDown(object sender, KeyEventArgs e)
        {
            // Same rule as the move-out box: the key is passed on only while the box is unchecked.
            CheckBox m_chk = (CheckBox)sender;
            if (!m_chk.Checked)
            {
                m_mthTxtEnter(sender, e);
            }
        }

        /// <summary>
        /// 在textbox输入文字后，Enter进行跳转
        /// </summary>
        /// <param name="sender">发送者</param>
        /// <param name="e">键盘事件</param>
        private void m_mthTxtEnter(object sender, KeyEventArgs e)
        {
            // For text boxes only the Return key becomes Tab, so every other key types as usual.
            if (sender is TextBoxBase)
            {
                if (e.KeyCode == Keys.Return)
                {
                    // SendKeys sends Tab to the active window, which moves focus to the next
                    // control in tab order.
                    System.Windows.Forms.SendKeys.Send("{TAB}");
                }
            }
            // A txtListView sender moves on for any key that reaches this helper, not only Return.
            if (sender is jalmeDor.Ehr.Control.txtListView)
            {
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }

        #endregion
        #region 日期空间检查相关方法

        /// <summary>
        /// 出生日期
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_dtpBirthDat_TextChanged(object s, EventArgs e)
        {
            // Focus is put back on the birth date control each time its text changes.
            m_dtpBirthDat.Focus();
            
        }

        private void m_dtpMoveOutDat_TextChanged(object s, EventArgs e)
        {
            // Same focus rule as the birth date, applied to the move-out date.
            m_dtpMoveOutDat.Focus();
        }

        private void m_dtpDeathDat_TextChanged(object s, EventArgs e)
        {
            
        }

        private void m_dtpCreateDat_TextChanged(object s, EventArgs e)
        {
            m_dtpCreateDat.Focus();
        }
        
        #endregion
        #region 重新读取HIS数据
        private void m_cmdReHIS_Click(object sender, EventArgs e)
        {
            // Nothing happens until the controller has a current resident.
            if (m_objController.m_objCurrentInhabitant == null) return;
            m_objController.m_mthReWithHIS();
            // Copies into the treatment code box the card number the controller now holds after
            // syncing with HIS.
            m_txtTreatCode.Text = m_objController.m_objCurrentInhabitant.m_strPATIENTCARDID_CHR;// 诊疗卡号取HIS中诊疗卡号
            // A value of 1 in m_intISRELEVANCY_INT ticks the linked-with-HIS box; any other value,
            // including 0, clears it.
            if (m_objController.m_objCurrentInhabitant.m_intISRELEVANCY_INT == 1)//如果返回的值是1代表为HIS存在
            {
                m_chkIsReWihtHIS.Checked = true;
            }
            else
            {
                m_chkIsReWihtHIS.Checked = false;
            }
        }

        private void m_chkIsLocal_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 取消新增
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdCancleAdd_Click(object sender, EventArgs e)
        {
            // Setting this flag back to 0 leaves add mode; the daily habit handler, for one, acts
            // only when the flag is 0.
            m_intAddFamilyORMember = 0;
            m_txtListFamilyCode.Enabled = true;
            // Clears the form fields first, then drops the selected resident and the controller's
            // family, so the handlers that check for a resident stop acting.
            m_mthClear();
            m_objCurrentInhabitant = null;
            m_objController.m_objCurrentFamily = null;
            // Each cached list is cleared only if it exists; a null list is left null.
            if (m_objController.m_ListHabitRecord != null) m_objController.m_ListHabitRecord.Clear();
            if (m_objController.m_ListAllergicRecird != null) m_objController.m_ListAllergicRecird.Clear();
            if (m_objController.m_ListCheckResult != null) m_objController.m_ListCheckResult.Clear();
            if (m_objController.m_ListMainHealthRecord != null) m_objController.m_ListMainHealthRecord.Clear();
            // The allergy list view is emptied here as well as its cached records.
            m_listAllergic.Items.Clear();
            m_txtListFamilyCode.Text = "";
            m_txtListFamilyCode.Value = "";
            m_txtHousehold.Text = "";
            if (m_txtBelongToCS != null)
            {
                m_txtBelongToCS.Text = "";
                m_txtBelongToCS.Value = "";
            }
            // Every box in m_txtListAdd has both Text and Value emptied and is hidden, so nothing
            // carries over into the next entry.
            for (int i = 0; i < m_txtListAdd.Length; i++)
            {
                m_txtListAdd[i].Text = "";
                m_txtListAdd[i].Value = "";
                m_txtListAdd[i].Visible = false;
            }
            // Empties m_strChooseCS to finish the reset of the controller's state.
            m_objController.m_strChooseCS = "";
        }

        //身份证检查
        private void m_txtIDCard_Leave(object sender, EventArgs e)
        {
            // Leading and trailing spaces are trimmed, and a blank field is accepted without any
            // check.
            string m_strIDCard = m_txtIDCard.Text.Trim();
            if (m_strIDCard == "") return;
            // A return of 0 means the number was rejected; the helper may already have shown its
            // own message, and in that case this one follows it.
            int m_intUseForGetValue = m_intAscertainByIDCard(m_strIDCard);
            if (m_intUseForGetValue == 0)
            {
                MessageBox.Show("身份证输入有误，请重新输入。", "居民健康档案");
                // Focus goes back to the field with its text selected, so the user can type over
                // it.
                m_txtIDCard.Focus();
                m_txtIDCard.SelectAll();
            }
            else
            {
                // On an accepted number focus moves to the active date, and the birth date the
                // helper wrote is then compared with the current time.
                m_dtpActiveDate.Focus();
                //时间有限制
                if (System.DateTime.Compare(System.DateTime.Now, Convert.ToDateTime(m_dtpBirthDat.Text)) < 0)
                {
                    // A birth date later than now clears the card number and asks the user to
                    // enter it again; the empty-text test only stops an already cleared field from
                    // being handled twice.
                    if (m_txtIDCard.Text == "") return;
                    m_txtIDCard.Clear();
                    m_txtIDCard.Focus();
                    MessageBox.Show("出生日期有误，请重新输入身份证号！", "提示");
                }
            }
        }

        //通过身份证计算出生日期
        private int m_intAscertainByIDCard(string p_strIDCard)
        {
            // A null or empty number returns 1, which counts as valid; the caller never passes one
            // because it returns early on blank text.
            if (!String.IsNullOrEmpty(p_strIDCard))
            {
                String m_strIdCard = p_strIDCard;
                // Only lengths 18 and 15 go on to be parsed; any other length returns 0 without a
                // message.
                int m_intLen = m_strIdCard.Trim().Length;

                //验证是身份证才处理
                if (m_intLen != 18 && m_intLen != 15) return 0;
                string m_strBirthday;
                string m_strSexCode;
                if (m_intLen == 18)
                {
                    // For 18 characters the birthday is the eight characters from index 6 and the
                    // sex digit is at index 16; a number with 19900101 in those eight places gives
                    // the birthday "19900101".
                    m_strBirthday = m_strIdCard.Substring(6, 8);
                    m_strSexCode = m_strIdCard.Substring(16, 1); //偶数代表女
                }
                else // m_intLen == 15
                {
                    // A 15-character number has only a two-digit year, so "19" is put in front:
                    // the six characters 850312 from index 6 become "19850312", and the sex digit
                    // is the last character, at index 14.
                    m_strBirthday = "19" + m_strIdCard.Substring(6, 6);
                    m_strSexCode = m_strIdCard.Substring(14, 1);
                }
                //验证是否正确的日期
                int m_intYear;
                int m_intMonth;
                int m_intDay;
                DateTime m_dtBirthday;
                // Year, month and day are parsed from the eight characters and joined as, for
                // example, "1990-1-1"; if any part is not a number, or the joined text such as
                // "1990-2-30" is not a real date, a message is shown and 0 is returned.
                if (!int.TryParse(m_strBirthday.Substring(0, 4), out m_intYear)
                    || !int.TryParse(m_strBirthday.Substring(4, 2), out m_intMonth)
                    || !int.TryParse(m_strBirthday.Substring(6, 2), out m_intDay)
                    || !DateTime.TryParse(m_intYear + "-" + m_intMonth + "-" + m_intDay, out m_dtBirthday))
                {
                    MessageBox.Show("请输入正确的身份证号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);                    
                    return 0;
                }
                // The parsed date is written into the birth date control as year, month and day
                // with Chinese unit characters, so 1990-1-1 shows as "1990年01月01日".
                m_dtpBirthDat.Text = m_dtBirthday.ToString("yyyy年MM月dd日");
                DataRow[] m_objRows = null;

                // An even sex digit selects female and an odd one male; anything else, such as a
                // letter, shows a message and returns 0 after the birth date has already been
                // written.
                switch (m_strSexCode)
                {
                    case "0":
                    case "2":
                    case "4":
                    case "6":
                    case "8":
                        // Looks up the row named 女 under dictionary kind 12 and stores its
                        // dictseqid_chr as the list value; if no such row exists, the sex box is
                        // left as it was.
                        m_objRows = m_objController.m_dtDictSet.Select("dictkind_chr = 12 and dictname_vchr = '女'");

                        if (m_objRows != null && m_objRows.Length > 0)
                        {
                            m_txtListSex.Value = m_objRows[0]["dictseqid_chr"].ToString();
                            m_txtListSex.Text = "女";
                        }
                        break;
                    case "1":
                    case "3":
                    case "5":
                    case "7":
                    case "9":
                        // Same lookup for the row named 男, again leaving the sex box unchanged if
                        // the dictionary has no such row.
                        m_objRows = m_objController.m_dtDictSet.Select("dictkind_chr = 12 and dictname_vchr = '男'");
                        if (m_objRows != null && m_objRows.Length > 0)
                        {
                            m_txtListSex.Value = m_objRows[0]["dictseqid_chr"].ToString();
                            m_txtListSex.Text = "男";
                        }
                        break;
                    default:
                        MessageBox.Show("请输入正确的身份证号码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return 0;
                }
                // 1 means the number was accepted and the birth date, plus the sex where the
                // dictionary had a match, were filled in.
                return 1;
            }
            return 1;
        }

        #endregion

        #region 民族、国籍、新农合设定行为
        /// <summary>
        /// 民族
        /// </summary>
        /// <returns></returns>

        private DataTable m_txtListNativeC_GetListDataSource()
        {
            // Returning null leaves the list empty until the dictionary table has been loaded.
            if (m_objController.m_dtDictSet == null) return null;
            //101[民族]
            Int64 m_lngFilter = m_strNativeP == string.Empty ? 0 : Convert.ToInt64(m_strNativeP);
            // The dictionary kind comes from m_strNativeP, and an empty string gives 0; text that
            // is not a number makes Convert.ToInt64 throw.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + m_lngFilter.ToString() + "'";
            // RowFilter is set on the table's shared default view, and ToTable returns a new table
            // of the filtered rows, so the result does not change when another list sets a
            // different filter later.
            return m_objController.m_dtDictSet.DefaultView.ToTable();
            
        }
        //国籍
        private DataTable m_txtListNativeB_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            //100[国籍因地区不同取值不同]
            Int64 m_lngFilter = m_strNativeC == string.Empty ? 0 : Convert.ToInt64(m_strNativeC);
            // Same pattern as the list above, but the dictionary kind is taken from m_strNativeC,
            // again with an empty string giving 0.
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr='" + m_lngFilter.ToString() + "'";
            return m_objController.m_dtDictSet.DefaultView.ToTable();            
        }

        #region 生活习惯
        private void cmdDialyHabit_Click(object sender, EventArgs e)
        {
            m_mthShowDialyHabit();
        }

        /// <summary>
        /// 显示生活习惯
        /// </summary>
        private void m_mthShowDialyHabit()
        {
            // In add mode (flag not 0) the habit window is not opened at all, and no message is
            // shown.
            if (m_intAddFamilyORMember != 0) return;
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择一个居民！", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                frmDialyHabit m_frm;
                // The first time, the window is built from the resident's code and name; later it
                // gets the habit object kept from the previous visit.
                if (m_objDialyHabit == null)
                {
                    m_frm = new frmDialyHabit(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR, m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR);
                }
                else
                {
                    m_frm = new frmDialyHabit(m_objDialyHabit, m_objCurrentInhabitant.m_strINHABITANTNAME_VCHR);
                }
                m_frm.ShowDialog();
                // The form's habit object is read into m_objDialyHabit after the modal window
                // closes and before the form is disposed, so the next opening starts from it.
                m_objDialyHabit = m_frm.M_objDialyHabit;
                m_frm.Dispose();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void button2_Click(object sender, EventArgs e)
        {
        }

        private void button3_Click(object sender, EventArgs e)
        {
        }

        private void button4_Click(object sender, EventArgs e)
        {
        }
        #endregion

        private DataTable m_txtListNativeV_GetListDataSource()
        {
            return null;
        }


        private void m_txtListNativeV_ItemSelectedOK(object s, EventArgs e)
        {

        }

        private DataTable m_txtListNativeH_GetListDataSource()
        {
            //取消新农合初始化
            return null;
        }

        private void m_txtListNativeH_ItemSelectedOK(object s, EventArgs e)
        {
        }

        #endregion

        #region 家庭成员编码（户主归属类型）事件处理

        private DataTable m_txtMemberCode_GetListDataSource()
        {
            // The controller query runs on every request; a result above zero returns
            // m_dtMinInhabitantInfo, and anything else returns null, which leaves the list empty.
            if (m_objController.m_lngGetMinInhabitantInfo() > 0) return m_objController.m_dtMinInhabitantInfo;
            else return null;
        }

        private void m_txtMemberCode_ItemSelectedOK(object s, EventArgs e)
        {
            // The selected row is taken from m_txtInhabitantCode, and nothing happens when that
            // control has no selection.
            if ((m_txtInhabitantCode.SelectedItem != null))
            {
                // The form is cleared before the controller loads the chosen member's base
                // information by the row's inhabitantcode_chr value.
                m_mthClear();
                m_objController.m_mthGetMemberBseInfo(m_txtInhabitantCode.SelectedItem["inhabitantcode_chr"].ToString(),true);
            }
        }
        private DataTable m_txtResidentType_GetListDataSource()
        {
            // Same filter-and-copy pattern as the other list sources, here with dictionary kind
            // 6073.
            if (m_objController.m_dtDictSet == null) return null;
            
            //6073[户口类型]
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6073";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion
        #region 血型数据处理

        private DataTable m_txtBloodType_GetListDataSource()
        {
            // The blood type, RH and nationality sources below each set their own fixed dictionary
            // kind on the shared view before copying it.
            if (m_objController.m_dtDictSet == null) return null;
            //18[血型]
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 18";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        private DataTable m_txtRHFeminine_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            //6076[阴性、阳性]
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6076";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        /// <summary>
        /// 国籍数据格式化
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtNationality_GetListDataSource()
        {
            if (m_objController.m_dtDictSet == null) return null;
            //6093[因地区不同取值不同]
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 6093";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }
        #endregion
        #region 综合信息查询
        /// <summary>
        /// 历史疾病史事件，调用修改疾病页面
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_tsmiEditDiseaseHistory_Click(object s, EventArgs e)
        {
            // Passes m_intIsCityStandard on, so the controller opens the disease history editor
            // with this control's setting.
            m_objController.m_mthEditDiseaseHistory(m_intIsCityStandard);
        }

        /// <summary>
        /// 体检记录查询处理，调用显示函数
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_cmdCheckUpRecord_Click(object s, EventArgs e)
        {
            // This handler and the record handlers below refuse with a message when no resident is
            // selected; otherwise they pass the resident to the matching controller method, and
            // the check-up one also passes the dictionary table.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_objController.m_mthShowCheckUpRecord(m_objCurrentInhabitant, m_objController.m_dtDictSet);
        }
        /// <summary>
        /// 死亡时间window事件检查，如果选择否。
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_rdbDeath_Yes_CheckedChanged(object s, EventArgs e)
        {
            // Choosing death enables the date and moves focus to it; clearing that choice disables
            // the date and resets its text to the empty mask "    年  月  日".
            if (m_rdbDeath_Yes.Checked)
            {
                m_dtpDeathDate.Enabled = true;
                m_dtpDeathDate.Focus();
            }
            else
            {
                m_dtpDeathDate.Enabled = false;
                m_dtpDeathDate.Text = "    年  月  日";
            }
        }

        private void m_dtpActiveDate_MaskInputRejected(object sender, MaskInputRejectedEventArgs e)
        {
        }

        #endregion
        #region 体检方案【对应】体检记录
        /// <summary>
        /// 体检方案
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_cmdImScheme_Click(object s, EventArgs e)
        {
        }
        #endregion
        #region 体检资料，会诊，转诊

        /// <summary>
        /// 收取体检资料
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_tsmiReceiveExamineRecord_Click(object s, EventArgs e)
        {
            // Same resident check as the check-up handler, then the receiving of examination
            // records is handed to the controller.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_objController.m_mthShowReceiveExamineRecord(m_objCurrentInhabitant);
        }

        /// <summary>
        /// 会诊记录
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_tsmiConsultationRecord_Click(object s, EventArgs e)
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_objController.m_mthShowConsultationRecord(m_objCurrentInhabitant);
        }
        /// <summary>
        /// 转诊【转出】
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_tsmiTransferDiagnosisOut_Click(object s, EventArgs e)
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_objController.m_mthShowTransferDiagnosisOutRecord(m_objCurrentInhabitant);
        }

        /// <summary>
        /// 转诊【转入】
        /// </summary>
        /// <param name="s"></param>
        /// <param name="e"></param>
        private void m_tsmiTransferDiagnosisIn_Click(object s, EventArgs e)
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_objController.m_mthShowTransferDiagnosisInRecord(m_objCurrentInhabitant);
        }

        private void m_tsmiHealthEducation_Click(object sender, EventArgs e)
        {
            // Health education passes only the resident's code string instead of the whole
            // resident object.
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
                m_objController.m_mthShowHealthEducationRecord(m_objCurrentInhabitant.m_strINHABITANTCODE_CHR);
        }

        #endregion

        #region 省市三级地址联动
        private DataTable m_txtListNativeP_GetListDataSource()
        {
            // The province list uses fixed dictionary kind 29 on the same shared view.
            if (m_objController.m_dtDictSet == null) return null;
            //省[29]
            m_objController.m_dtDictSet.DefaultView.RowFilter = "dictkind_chr = 29";
            return m_objController.m_dtDictSet.DefaultView.ToTable();
        }

        private void m_txtListNativeP_ItemSelectedOK(object s, EventArgs e)
        {
        }
        #endregion

        #region 打印
        private void m_tsmiInhabitantHealRecordCoverPrint_Click(object s, EventArgs e)
        {
            if (m_objCurrentInhabitant == null)
            {
                MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                // A new tool is made and set up when none has been set up yet or when the current
                // one is of another type, for example a base-info tool left by the other print
                // menu; otherwise the set-up tool is reused.
                if (!m_blnHasInitPrintTool || !(objPrintTool is clsInhabitantHealRecordCoverPrintTool))
                {
                    objPrintTool = new clsInhabitantHealRecordCoverPrintTool();
                    objPrintTool.m_mthInitPrintTool(null);
                    m_blnHasInitPrintTool = true;
                }
                // Resident data and content are set on every print, so a reused tool prints the
                // resident selected now.
                objPrintTool.m_mthSetPrintInfo(m_objCurrentInhabitant, null);
                objPrintTool.m_mthInitPrintContent();
                // Pages are drawn in the page event below, which relies on objPrintTool as it was
                // just set.
                m_mthStartPrint();
            }
        }

        protected override void m_pdtPintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Each page goes to whatever tool objPrintTool holds, so each print handler assigns it
            // before calling m_mthStartPrint.
            objPrintTool.m_mthPrintPage(e);
        }

        private void m_tsmiInhabitantBaseInfo_Click(object sender, EventArgs e)
        {
            //根据系统参数选择打印格式
            long m_lngSystemParameterOut;
            // Reads a system setting named by the two codes; its result picks the layout: 0 uses
            // clsInhabitantBaseInfoPrintTool, 2 uses the _SB tool, and any other value uses the
            // _GB tool.
            m_objController.m_lngGetSystemFunctionSettingOutStatus("1703", "0017", out m_lngSystemParameterOut);

            if (m_lngSystemParameterOut == 0)
            {
                if (m_objCurrentInhabitant == null)
                {
                    MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // The as cast that follows relies on this check, which replaces a tool of any
                    // other type before the cast.
                    if (!m_blnHasInitPrintTool || !(objPrintTool is clsInhabitantBaseInfoPrintTool))
                    {
                        objPrintTool = new clsInhabitantBaseInfoPrintTool();
                        objPrintTool.m_mthInitPrintTool(null);
                        m_blnHasInitPrintTool = true;
                    }
                    (objPrintTool as clsInhabitantBaseInfoPrintTool).m_mthSetPrintInfo(m_objCurrentInhabitant, this.m_objController.m_ListAllergicRecird, this.m_objController.m_ListDiseaseHistory, m_objController.m_ListOperationHistory, m_objController.m_ListWoundHistory, m_objController.m_ListBloodHistory, this.m_objController.m_ListFamilyHistory, this.m_objController.m_strFamilyHistory, this.m_intReadFromHIS);
                    // The layout for setting 0 is the only one also given the controller's family
                    // history text and m_intReadFromHIS; the others get the resident and the six
                    // history lists.
                    objPrintTool.m_mthInitPrintContent();
                    m_mthStartPrint();
                }
            }
            else if (m_lngSystemParameterOut == 2)
            {
                // Each layout branch repeats the resident check, so the setting is read even when
                // no resident is selected.
                if (m_objCurrentInhabitant == null)
                {
                    MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Same reuse rule for the _SB tool: a tool of any other type is replaced
                    // before the cast below.
                    if (!m_blnHasInitPrintTool || !(objPrintTool is clsInhabitantBaseInfoPrintTool_SB))
                    {
                        objPrintTool = new clsInhabitantBaseInfoPrintTool_SB();
                        objPrintTool.m_mthInitPrintTool(null);
                        m_blnHasInitPrintTool = true;
                    }
                    (objPrintTool as clsInhabitantBaseInfoPrintTool_SB).m_mthSetPrintInfo(m_objCurrentInhabitant, this.m_objController.m_ListAllergicRecird, this.m_objController.m_ListDiseaseHistory, m_objController.m_ListOperationHistory, m_objController.m_ListWoundHistory, m_objController.m_ListBloodHistory, this.m_objController.m_ListFamilyHistory);
                    objPrintTool.m_mthInitPrintContent();
                    m_mthStartPrint();

                }

            }
            else
            {
                {
                    if (m_objCurrentInhabitant == null)
                    {
                        MessageBox.Show("请先选择居民！", "居民健康档案", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else
                    {
                        // Same reuse rule for the _GB tool, which serves every setting value other
                        // than 0 and 2.
                        if (!m_blnHasInitPrintTool || !(objPrintTool is clsInhabitantBaseInfoPrintTool_GB))
                        {
                            objPrintTool = new clsInhabitantBaseInfoPrintTool_GB();
                            objPrintTool.m_mthInitPrintTool(null);
                            m_blnHasInitPrintTool = true;
                        }
                        (objPrintTool as clsInhabitantBaseInfoPrintTool_GB).m_mthSetPrintInfo(m_objCurrentInhabitant, this.m_objController.m_ListAllergicRecird, this.m_objController.m_ListDiseaseHistory, m_objController.m_ListOperationHistory, m_objController.m_ListWoundHistory, m_objController.m_ListBloodHistory, this.m_objController.m_ListFamilyHistory);
                        objPrintTool.m_mthInitPrintContent();
                        m_mthStartPrint();

                    }

                }
            }
        }
        #endregion
    }
}
