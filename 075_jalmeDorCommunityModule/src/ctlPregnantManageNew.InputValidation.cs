/*
 * Resets form controls, clears and enables the detail fields tied to radio buttons and checkboxes,
 * sets up the pick-list columns and their data sources, checks each form section, and copies
 * record objects to and from the controls. Each validator shows a message and returns true at the
 * first failed check, and returns false only when every check passes. m_mthSetXTBJView stores the
 * loaded record in m_txtPregCount.Tag, and m_blnJudgeXTBJView reads that Tag to decide whether to
 * run the duplicate pregnancy-count check. The 42-day validator checks only the sections whose
 * checkboxes are ticked, and the matching CheckedChanged handlers blank and disable those sections
 * when the boxes are cleared.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor.CommunitySystem;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Ehr.Control;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Control;


namespace jalmeDor.CommunityModule
{
    /// <summary>
    /// 描述：孕产妇管理new
    /// 创建时间：20130121
    /// </summary>
    public partial class ctlPregnantManageNew : ctlCSBaseControl, IWorkItem
    {
        /// <summary>
        /// Recursively blanks every input control under objCtl, depth first, so a whole group box
        /// or tab panel can be reset with one call; controls of types not listed below keep their
        /// values, but their children are still visited.
        /// </summary>
        public void m_mthCreanAll(Control objCtl)
        {
            if (objCtl.Controls.Count > 0)
            {
                foreach (Control item in objCtl.Controls)
                {
                    // Matching is on the exact runtime type name, so a subclass of TextBox or
                    // ComboBox that is not listed here falls to the default branch and is left
                    // unchanged.
                    switch (item.GetType().FullName.ToString())
                    {
                        case "System.Windows.Forms.TextBox":
                            ((TextBox)item).Text = "";
                            break;
                        case "System.Windows.Forms.CheckBox":
                            ((CheckBox)item).Checked = false;
                            break;
                        case "System.Windows.Forms.RadioButton":
                            ((RadioButton)item).Checked = false;
                            break;
                        // Both Text and Value are cleared because the validators treat a pick-list
                        // as filled only when both are non-empty; clearing Text alone would leave
                        // a stale code in Value.
                        case "jalmeDor.Ehr.Control.txtListView":
                            ((txtListView)item).Text = "";
                            ((txtListView)item).Value = "";
                            break;
                        case "jalmeDor.Base.Control.ctlMaskedDateTimePicker_EnterKeyAsTab":
                            ((ctlMaskedDateTimePicker_EnterKeyAsTab)item).Text = "";
                            break;
                        case "System.Windows.Forms.ComboBox":
                            ((ComboBox)item).Text = "";
                            break;
                        // SelectedIndex is also reset to -1 so no item stays selected behind the
                        // empty text.
                        case "jalmeDor.Base.Control.ctlComboBox":
                            ((ctlComboBox)item).Text = "";
                            ((ctlComboBox)item).SelectedIndex = -1;
                            break;
                        default:
                            break;
                    }
                    // Recursion runs for every child that has its own children, including those
                    // already cleared above, so nested panels inside group boxes are reset too.
                    if (item.Controls.Count > 0)
                    {
                        m_mthCreanAll(item);
                    }
                }
            }
        }

        #region 事件


        /// <summary>
        /// 描述：现住情况中，填写产次的事件
        /// 创建时间：20130123
        /// </summary>
        private void m_rdbScale_CheckedChanged(object sender, System.EventArgs e)
        {
            // CheckedChanged fires on both check and uncheck, so the panel's radio buttons are
            // reset either way, and the panel can be used only while m_rdbScale is checked.
            m_mthClearRDBCheck(m_pnlScale, false);
            m_pnlScale.Enabled = m_rdbScale.Checked;
        }

        /// <summary>
        /// 描述：现住情况中，宫颈柱状上皮的事件
        /// 创建时间：20130123
        /// </summary>
        private void m_rdbCamber2_CheckedChanged(object sender, System.EventArgs e)
        {
            // The text is wiped before the Enabled state changes, so unchecking the radio button
            // never leaves an old description in a disabled box that could still be read back.
            m_cboCamberDes.Text = "";
            m_cboCamberDes.Enabled = m_rdbCamber2.Checked;
        }

        /// <summary>
        /// 描述：现住情况中，四肢检查异常的事件
        /// 创建时间：20130123
        /// </summary>
        private void m_rdbFourLimbs2_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same clear-then-enable pattern: the abnormal-limbs description can be typed only
            // while m_rdbFourLimbs2 is checked.
            m_cboFourLimbsDes.Text = "";
            m_cboFourLimbsDes.Enabled = m_rdbFourLimbs2.Checked;
        }

        /// <summary>
        /// 描述：现住情况中，分娩情况的期数（－妊娠满37周不多于41周）
        /// 创建时间：20130123
        /// </summary>
        private void m_rdbFMQK_FMFS_QT_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clear-then-enable for the delivery "other" detail, active only while its radio
            // button is checked.
            m_cboFMQK_FMFS_QT.Text = "";
            m_cboFMQK_FMFS_QT.Enabled = m_rdbFMQK_FMFS_QT.Checked;
        }

        /// <summary>
        /// 描述：现住情况中，分娩情况的并发症（－其他）
        /// 创建时间：20130123
        /// </summary>
        private void m_chkFMQK_BFZ_QT_CheckedChanged(object sender, System.EventArgs e)
        {
            // Clear-then-enable for the "other" complication detail, active only while its
            // checkbox is ticked.
            m_cboFMQK_BFZ_QT.Text = "";
            m_cboFMQK_BFZ_QT.Enabled = m_chkFMQK_BFZ_QT.Checked;
        }

        /// <summary>
        /// 描述：现住情况中，产妇产后42天访视
        /// 创建时间：20130123
        /// </summary>
        private void m_chkCHFS_CF42_CheckedChanged(object sender, System.EventArgs e)
        {
            // The whole maternal 42-day group is blanked through m_mthCreanAll and then enabled or
            // disabled; m_blnJudgeCHFS42View checks this group only while m_chkCHFS_CF42 is
            // ticked.
            m_mthCreanAll(m_gboCFQK42);
            m_gboCFQK42.Enabled = m_chkCHFS_CF42.Checked;
        }

        /// <summary>
        /// 描述：现住情况中，新生儿42天访视
        /// 创建时间：20130123
        /// </summary>
        private void m_chkCHFS_Child42_CheckedChanged(object sender, System.EventArgs e)
        {
            // Same reset-and-toggle for the newborn 42-day group, which the validator checks only
            // while m_chkCHFS_Child42 is ticked.
            m_mthCreanAll(m_gboCHFS_Child42);
            m_gboCHFS_Child42.Enabled = m_chkCHFS_Child42.Checked;
        }

        #endregion

        #region 初始化ListView
        /// <summary>
        /// Gives each pick-list box two columns, a code column 60 pixels wide and a name column;
        /// the dictionary lists use a 200-pixel name column and the staff lists use 120 pixels.
        /// </summary>
        private void m_mthInitTxtListView()
        {
            // The same variable is reused, and each pick-list receives a freshly built array.
            jalmeDor.Ehr.Control.clsColumns_VO[] objColu = null;
            //初检记录，孕产妇管理（新）功能界面，【丈夫工作单位】下拉框初始化
            objColu = new clsColumns_VO[2] { new clsColumns_VO("编号", "dictdefinecode_vchr", HorizontalAlignment.Left, 60), new clsColumns_VO("工作单位", "dictname_vchr", HorizontalAlignment.Left, 200) };
            // The second argument of each clsColumns_VO names a data field; the two dictionary
            // lists read dictdefinecode_vchr and dictname_vchr.
            m_txtLstCQJCJL_ZFGZDJ.m_mthInitListView(objColu);
            //初检记录，孕产妇管理（新）功能界面，【职业】下拉框初始化
            objColu = new clsColumns_VO[2] { new clsColumns_VO("编号", "dictdefinecode_vchr", HorizontalAlignment.Left, 60), new clsColumns_VO("职业", "dictname_vchr", HorizontalAlignment.Left, 200) };
            m_txtLstCQJCJL_ZY.m_mthInitListView(objColu);
            //孕产妇检查，孕产妇管理（新）功能界面，【检查医师】下拉框初始化
            objColu = new clsColumns_VO[2] { new clsColumns_VO("编号", "empno_chr", HorizontalAlignment.Left, 60), new clsColumns_VO("检查者", "lastname_vchr", HorizontalAlignment.Left, 120) };
            // The three staff pick-lists (m_txtDocSign, m_txtLstSign and m_txtLstFMQK_JSZ) read
            // the empno_chr and lastname_vchr fields instead.
            m_txtDocSign.m_mthInitListView(objColu);
            //产前检查记录，孕产妇管理（新）功能界面，【检查医师】下拉框初始化
            objColu = new clsColumns_VO[2] { new clsColumns_VO("编号", "empno_chr", HorizontalAlignment.Left, 60), new clsColumns_VO("检查者", "lastname_vchr", HorizontalAlignment.Left, 120) };
            m_txtLstSign.m_mthInitListView(objColu);
            //分娩情况，孕产妇管理（新）功能界面，【接生者】下拉框初始化
            objColu = new clsColumns_VO[2] { new clsColumns_VO("编号", "empno_chr", HorizontalAlignment.Left, 60), new clsColumns_VO("接生者", "lastname_vchr", HorizontalAlignment.Left, 120) };
            m_txtLstFMQK_JSZ.m_mthInitListView(objColu);
        }

        /// <summary>
        /// 初检记录，孕产妇管理（新）功能界面，【丈夫工作单位】下拉框初始化数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtLstCQJCJL_ZFGZDJ_GetListDataSource()
        {
            // Returns null while the dictionary table is not loaded, so callers must handle a
            // missing source.
            if (m_objController.m_dtDict != null)
            {
                // RowFilter is set on the table's shared DefaultView and stays in force after this
                // method returns; each provider sets its own filter first, so the last call
                // decides what the default view shows.
                m_objController.m_dtDict.DefaultView.RowFilter = "dictkind_chr = 25";
                // ToTable copies only the rows that pass the filter (here dictionary kind 25) into
                // a new DataTable, so the list does not change when another provider later resets
                // the shared filter.
                return m_objController.m_dtDict.DefaultView.ToTable();
            }
            return null;
        }

        /// <summary>
        /// itme：初检记录，孕产妇管理（新）功能界面，【职业】下拉框初始化数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtLstCQJCJL_ZY_GetListDataSource()
        {
            if (m_objController.m_dtDict != null)
            {
                // Same approach as the work-unit source, but it keeps the rows of dictionary kind
                // 17.
                m_objController.m_dtDict.DefaultView.RowFilter = "dictkind_chr = 17";
                return m_objController.m_dtDict.DefaultView.ToTable();
            }
            return null;
        }

        /// <summary>
        /// itme：初检记录，孕产妇管理（新）功能界面，【检查医师】下拉框初始化数据源
        /// </summary>
        /// <returns></returns>
        private DataTable m_txtDocSign_GetListDataSource()
        {
            // Returns the controller's employee table itself, not a filtered copy; the result is
            // null when that table is not loaded.
            if (m_objController.m_dtEmployee != null)
                return m_objController.m_dtEmployee;
            return null;
        }

        #endregion

        #region 界面判空

        /// <summary>
        /// 孕妇信息建卡表，判空
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgeXTBJView()
        {
            // Checks run in order: pregnancy count, birth count, then pregnancy code. The first
            // failure shows a message, moves focus to the faulty box, and returns true.
            if (string.IsNullOrEmpty(m_txtPregCount.Text.Trim()))
            {
                MessageBox.Show("请输入孕次！");
                m_txtPregCount.Focus();
                return true;
            }
            else
            {
                int p_intTryer = 0;
                // The count must be a positive whole number: "0", "-1" and "2.5" are all rejected.
                if (!int.TryParse(m_txtPregCount.Text.Trim(), out p_intTryer) || p_intTryer <= 0)
                {
                    MessageBox.Show("请输入有效的孕次！");
                    m_txtPregCount.Focus();
                    return true;
                }
                else
                {
                    // The Tag is null only when no saved record was loaded through
                    // m_mthSetXTBJView, so the duplicate check applies to new records and not to
                    // an edit of the loaded record.
                    if (m_txtPregCount.Tag == null) //当界面上孕次的Tag==null时，判断建档是否重复孕产次
                    {
                        if (m_objController.m_lstPregMain != null && m_objController.m_lstPregMain.Count > 0)
                        {
                            for (int i = 0; i < m_objController.m_lstPregMain.Count; i++) //判断孕次是否重复
                            {
                                // Example: if the loaded list holds records with counts 1 and 2,
                                // entering "2" for a new record fails here, while "3" passes.
                                if (m_objController.m_lstPregMain[i].m_intPREGNANTCOUNT_INT == p_intTryer)
                                {
                                    MessageBox.Show("孕次已存在！");
                                    m_txtPregCount.Focus();
                                    return true;
                                }
                            }
                        }
                    }
                    // The birth count is checked only after the pregnancy count has passed every
                    // test, including the duplicate test.
                    if (string.IsNullOrEmpty(m_txtBirthCount.Text.Trim()))
                    {
                        MessageBox.Show("请输入产次！");
                        m_txtBirthCount.Focus();
                        return true;
                    }
                    else
                    {
                        int p_intTryer2 = 0;
                        // The birth count must parse and must not be negative; zero is allowed for a
                        // first pregnancy.
                        if (!int.TryParse(m_txtBirthCount.Text, out p_intTryer2) || p_intTryer2 < 0)
                        {
                            // The untrimmed text is parsed here; int.TryParse with default styles
                            // still accepts leading and trailing spaces.
                            MessageBox.Show("请输入有效的产次！");
                            m_txtBirthCount.Focus();
                            return true;
                        }
                        else
                        {
                            // The pregnancy code is only required to be non-empty; its format is
                            // not checked.
                            if (string.IsNullOrEmpty(m_txtBirthNumber.Text.Trim()))
                            {
                                MessageBox.Show("请输入产检号！");
                                m_txtBirthNumber.Focus();
                                return true;
                            }
                            else
                                return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 孕妇信息建卡表，判空
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgeYQTGJCView()
        {
            // The literal mask text is what the date picker shows when no date has been entered,
            // so matching it means the date is blank; this check does not move focus.
            if (m_dtpCheckDate.Text == "    年  月  日")
            {
                MessageBox.Show("请输入检查日期！");
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtDocSign.Text) || string.IsNullOrEmpty(m_txtDocSign.Value))
            {
                MessageBox.Show("请选择检查者！");
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 产前检查记录，判空
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgeCQJCView()
        {
            // Only the check date and the checker are required; weight, fundal height, abdominal
            // girth and fetal heart rate may be left blank, but they must be numeric when filled.
            if (m_dtpCQJC_CheckDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入检查日期！");
                m_dtpCQJC_CheckDat.Focus();
                return true;
            }
            else
            {
                double p_dblRtn = 0;
                bool p_booRtn = false;
                // Empty text skips the check; otherwise the text must parse as a double in the
                // current culture, so "55.5" passes and "55kg" fails.
                if (!string.IsNullOrEmpty(m_cboCQJC_TJ.Text))
                {
                    // p_booRtn and p_dblRtn are reused by every numeric check, and the parsed
                    // values are discarded because only parseability matters here.
                    p_booRtn = double.TryParse(m_cboCQJC_TJ.Text, out p_dblRtn);
                    if (!p_booRtn)
                    {
                        MessageBox.Show("请输入正确的体重！");
                        m_cboCQJC_TJ.Focus();
                        return true;
                    }
                }
                if (!string.IsNullOrEmpty(m_cboCQJC_GG.Text))
                {
                    p_booRtn = double.TryParse(m_cboCQJC_GG.Text, out p_dblRtn);
                    if (!p_booRtn)
                    {
                        MessageBox.Show("请输入正确的宫高！");
                        m_cboCQJC_GG.Focus();
                        return true;
                    }
                }
                if (!string.IsNullOrEmpty(m_cboCQJC_FW.Text))
                {
                    p_booRtn = double.TryParse(m_cboCQJC_FW.Text, out p_dblRtn);
                    if (!p_booRtn)
                    {
                        MessageBox.Show("请输入正确的腹围！");
                        m_cboCQJC_FW.Focus();
                        return true;
                    }
                }
                int p_intRtn = 0;
                // The fetal heart rate must be a whole number: "140" passes, while "140.5" fails
                // even though the other measurements accept decimals.
                if (!string.IsNullOrEmpty(m_cboCQJC_TXL.Text))
                {
                        p_booRtn = int.TryParse(m_cboCQJC_TXL.Text, out p_intRtn);
                        if (!p_booRtn)
                        {
                            MessageBox.Show("请输入正确的胎心率！");
                            m_cboCQJC_TXL.Focus();
                            return true;
                        }
                    
                }
                // The checker is checked last, so number errors are reported before a missing
                // checker.
                if (string.IsNullOrEmpty(m_txtLstSign.Value) || string.IsNullOrEmpty(m_txtLstSign.Text))
                {
                    MessageBox.Show("请选择检查者！");
                    m_txtLstSign.Focus();
                    return true;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// 分娩情况，判空
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgeFMQKView()
        {
            // Checks admission date, admission number, deliverer and delivery date in that order;
            // only the first failure is reported.
            if (m_dtpFMQK_InHosDat.Text == "    年  月  日")
            {
                MessageBox.Show("请输入住院日期！");
                m_dtpFMQK_InHosDat.Focus();
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtFMQK_InHosID.Text))
            {
                MessageBox.Show("请输入住院号！");
                m_txtFMQK_InHosID.Focus();
                return true;
            }
            else if (string.IsNullOrEmpty(m_txtLstFMQK_JSZ.Text) || string.IsNullOrEmpty(m_txtLstFMQK_JSZ.Value))
            {
                // As with the other pick-lists, the deliverer needs both a display text and a
                // selected code.
                MessageBox.Show("请输入接生者！");
                m_txtLstFMQK_JSZ.Focus();
                return true;
            }
            else if (m_dtpFMQK_FMRQ.Text == "    年  月  日")
            {
                MessageBox.Show("请输入分娩日期！");
                m_dtpFMQK_FMRQ.Focus();
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 产后42天访视，新生儿42天访视，判空
        /// </summary>
        /// <returns></returns>
        internal bool m_blnJudgeCHFS42View()
        {
            // One parse target is shared by all numeric checks; the values themselves are not
            // used.
            double p_dblRtn = 0;
            // The maternal section is validated only while its checkbox is ticked; when it is
            // cleared, the CheckedChanged handler has already blanked and disabled it.
            if (m_chkCHFS_CF42.Checked)
            {
                // Blood pressure is only required to be non-empty, while weight and haemoglobin
                // must also parse as numbers.
                if (string.IsNullOrEmpty(m_cboCHFS_CF42_XY.Text))
                {
                    MessageBox.Show("请输入产妇产后42天访视--血压值！");
                    m_cboCHFS_CF42_XY.Focus();
                    return true;
                }
                if (string.IsNullOrEmpty(m_cboCHFS_CF42_TZ.Text))
                {
                    MessageBox.Show("请输入产妇产后42天访视--体重值！");
                    m_cboCHFS_CF42_TZ.Focus();
                    return true;
                }
                // A non-empty weight must still parse as a double, so each numeric field runs an
                // empty check and then a parse check, each with its own message.
                if (!double.TryParse(m_cboCHFS_CF42_TZ.Text, out p_dblRtn))
                {
                    MessageBox.Show("请输入正确的产妇产后42天访视--体重值！");
                    m_cboCHFS_CF42_TZ.Focus();
                    return true;
                }
                if (string.IsNullOrEmpty(m_cboCHFS_CF42_XSSJC.Text))
                {
                    MessageBox.Show("请输入产妇产后42天访视--血色素检查结果！");
                    m_cboCHFS_CF42_XSSJC.Focus();
                    return true;
                }
                if (!double.TryParse(m_cboCHFS_CF42_XSSJC.Text, out p_dblRtn))
                {
                    MessageBox.Show("请输入正确的产妇产后42天访视--血色素检查结果！");
                    m_cboCHFS_CF42_XSSJC.Focus();
                    return true;
                }
            }
            // The newborn section is checked independently, so both sections may be required at
            // once, or neither.
            if (m_chkCHFS_Child42.Checked)
            {
                // The infant name is only required to be present, while weight and height must
                // parse as numbers.
                if (string.IsNullOrEmpty(m_cboCHFS_ChildName.Text))
                {
                    MessageBox.Show("请输入新生儿42天访视--婴儿姓名！");
                    m_cboCHFS_ChildName.Focus();
                    return true;
                }
                if (string.IsNullOrEmpty(m_cboCHFS_ChildTZ.Text))
                {
                    MessageBox.Show("请输入新生儿42天访视--体重值！");
                    m_cboCHFS_ChildTZ.Focus();
                    return true;
                }
                if (!double.TryParse(m_cboCHFS_ChildTZ.Text, out p_dblRtn))
                {
                    MessageBox.Show("请输入正确的新生儿42天访视--体重值！");
                    m_cboCHFS_ChildTZ.Focus();
                    return true;
                }
                if (string.IsNullOrEmpty(m_cboCHFS_ChildSG.Text))
                {
                    MessageBox.Show("请输入新生儿42天访视--身高值！");
                    m_cboCHFS_ChildSG.Focus();
                    return true;
                }
                if (!double.TryParse(m_cboCHFS_ChildSG.Text, out p_dblRtn))
                {
                    MessageBox.Show("请输入正确的新生儿42天访视--身高值！");
                    m_cboCHFS_ChildSG.Focus();
                    return true;
                }
            }
            // Reached only when every ticked section passed, or when neither box is ticked.
            return false;
        }

        #endregion

        #region 界面与VO相互赋值

        /// <summary>
        /// 显示其中孕妇的基本信息
        /// </summary>
        /// <param name="p_objRecord">孕妇信息类</param>
        internal void m_mthSetCurPregInfo(clsInhabitantBaseInfo_VO p_objRecord)
        {
            // p_objRecord is dereferenced with no null check, so callers must pass a record. Eight
            // fields are copied straight into the read-only header text boxes.
            m_txtInhabitantID.Text = p_objRecord.m_strInhabitantID; 
            m_txtInhabitantName.Text = p_objRecord.m_strInhabitantName; 
            m_txtCultureDegree.Text = p_objRecord.m_strCulture; 
            m_txtCareer.Text = p_objRecord.m_strCareer; 
            m_txtWorkUnit.Text = p_objRecord.m_strWorkPlace; 
            m_txtPhoneNum.Text = p_objRecord.m_strPhoneNum; 
            m_txtHomeAddress.Text = p_objRecord.m_strFamilyAddress; 
            m_txtLinkAddress.Text = p_objRecord.m_strLinkAddress;
        }

        /// <summary>
        /// 消退八记录表，界面赋值
        /// </summary>
        /// <param name="p_objRecord">界面显示</param>
        internal void m_mthSetXTBJView(clsPregnantMain_VO p_objRecord)
        {
            // A null record leaves the form unchanged.
            if (p_objRecord == null) return;
            // Keeping the record in the Tag tells m_blnJudgeXTBJView that this is an existing
            // record, which switches off its duplicate pregnancy-count check.
            m_txtPregCount.Tag = p_objRecord;
            m_txtPregCount.Text = p_objRecord.m_intPREGNANTCOUNT_INT.ToString();
            m_txtBirthCount.Text = p_objRecord.m_intBIRTHCOUNT_INT.ToString();
            m_txtBirthNumber.Text = p_objRecord.m_strPREGNANTCODE_VCHR;
            m_dtpMCYJ.Text = p_objRecord.m_strLASTYJDATE_DAT;
            m_dtpYCQ.Text = p_objRecord.m_strWillBIRTHDATE_DAT;
            m_dtpYCFXT_CZRQ.Text = p_objRecord.m_strFIRTHCHECK_DAT;
            m_txtYCFXT_CZYZ.Text = p_objRecord.m_strFIRTHCHECKWEEK_VCHR;
            m_cboJWBS.Text = p_objRecord.m_strHMRECORD_VCHR;
            // The five checkboxes are set from the record's single string field; m_strGetCheckBox
            // builds the same field from the same checkboxes in the same order.
            m_mthSetCheckBox(new CheckBox[] {m_chkYCFXT_DZHPX,m_chkYCFXT_G6PD,m_chkYCFXT_XYB, m_chkYCFXT_JSB,m_chkYCFXT_QT},p_objRecord.m_strIMRECORD_CHR);
            // Enabled is read after the checkbox group has been set, so the "other" text is loaded
            // only when the combo is enabled at that point.
            if (m_cboYCFXT_QT.Enabled)
                m_cboYCFXT_QT.Text = p_objRecord.m_strOTHERIMRECORD_VCHR;
            // Only "1" selects Yes; any other value, including null, selects No.
            if (p_objRecord.m_strISBURECORD_CHR == "1")
            {
                m_rdbSYYCSYes.Checked = true;
            }
            else
            {
                m_rdbSYYCSNO.Checked = true;
            }
            // As with the "other" text, the detail is read only after the radio button is set, and
            // is loaded only while the combo is enabled.
            if (m_cboSYYCS.Enabled)
            {
                m_cboSYYCS.Text = p_objRecord.m_strBURECORD_VCHR;
            }
            m_cboRSBFZ.Text = p_objRecord.m_strPREGSYNDROME_VCHR;
            m_cboRSHBZ.Text = p_objRecord.m_strPREGCOMBIN_VCHR;
            // Height is shown with one decimal place, so a stored 160 appears as "160.0".
            m_txtYCFXT_SH.Text = p_objRecord.m_dblSTATURE_INT.ToString("0.0");
            m_cboYCFXT_X.Text = p_objRecord.m_strHEART_VCHR;
            m_cboYCFXT_F.Text = p_objRecord.m_strLUNG_VCHR;
            // Each haemoglobin date and value pair is shown only when the record has a date;
            // otherwise those two controls are not assigned.
            if (!string.IsNullOrEmpty(p_objRecord.m_strHEMATIN1_DAT))
            {
                m_dtpBacPegEarly.Text = p_objRecord.m_strHEMATIN1_DAT;
                m_txtBacPegER.Text = p_objRecord.m_dblRHEMATIN1_INT.ToString("0.0");
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strHEMATIN2_DAT))
            {
                m_dtpBacPegMid.Text = p_objRecord.m_strHEMATIN2_DAT;
                m_txtBacPegMR.Text = p_objRecord.m_dblRHEMATIN2_INT.ToString("0.0");
            }
            if (!string.IsNullOrEmpty(p_objRecord.m_strHEMATIN3_DAT))
            {
                m_dtpBacPegL.Text = p_objRecord.m_strHEMATIN3_DAT;
                m_txtBacPegLR.Text = p_objRecord.m_dblRHEMATIN3_INT.ToString("0.0");
            }
            m_txtYCFXT_GWH.Text = p_objRecord.m_strHIGHDANGERCODE_VCHR;
            m_cboYCFXT_JGWDW.Text = p_objRecord.m_strHIGHDANGERUNIT_VCHR;
            m_txtYCFXT_YQJYH.Text = p_objRecord.m_strPREGTEACHCODE_VCHR;
            m_cboYCFXT_SKDW.Text = p_objRecord.m_strPREGTEACHUNIT_VCHR;
        }

        /// <summary>
        /// 消退八记录表，界面获取
        /// </summary>
        /// <param name="p_objRecord">数据库添加、更新对象</param>
        internal void m_mthGetXTBJView(ref clsPregnantMain_VO p_objRecord)
        {
            // TryParse writes straight into the record's fields and stores 0 when the text does
            // not parse; m_blnJudgeXTBJView is what makes sure the counts are valid.
            int.TryParse(m_txtPregCount.Text, out p_objRecord.m_intPREGNANTCOUNT_INT);
            int.TryParse(m_txtBirthCount.Text, out p_objRecord.m_intBIRTHCOUNT_INT);
            p_objRecord.m_strPREGNANTCODE_VCHR = m_txtBirthNumber.Text;
            p_objRecord.m_strLASTYJDATE_DAT = m_dtpMCYJ.Text;
            p_objRecord.m_strWillBIRTHDATE_DAT = m_dtpYCQ.Text;
            p_objRecord.m_strFIRTHCHECK_DAT = m_dtpYCFXT_CZRQ.Text;
            p_objRecord.m_strFIRTHCHECKWEEK_VCHR = m_txtYCFXT_CZYZ.Text;
            p_objRecord.m_strHMRECORD_VCHR = m_cboJWBS.Text;
            // The checkbox group is folded back into the same string field that m_mthSetXTBJView
            // unpacks, using the same checkbox order.
            p_objRecord.m_strIMRECORD_CHR = m_strGetCheckBox(new CheckBox[] { m_chkYCFXT_DZHPX, m_chkYCFXT_G6PD, m_chkYCFXT_XYB, m_chkYCFXT_JSB, m_chkYCFXT_QT});
            // When the combo is disabled, the record's existing "other" text is left unchanged
            // rather than cleared.
            if (m_cboYCFXT_QT.Enabled)
                p_objRecord.m_strOTHERIMRECORD_VCHR = m_cboYCFXT_QT.Text;
            // The Yes/No state is saved as "1" or "0", matching the test in m_mthSetXTBJView.
            if (m_rdbSYYCSYes.Checked)
            {
                p_objRecord.m_strISBURECORD_CHR = "1";
            }
            else
            {
                p_objRecord.m_strISBURECORD_CHR = "0";
            }
            if (m_cboSYYCS.Enabled)
                p_objRecord.m_strBURECORD_VCHR = m_cboSYYCS.Text;
            p_objRecord.m_strPREGSYNDROME_VCHR = m_cboRSBFZ.Text;
            p_objRecord.m_strPREGCOMBIN_VCHR =m_cboRSHBZ.Text;
            // A blank or non-numeric height is stored as 0.
            double.TryParse(m_txtYCFXT_SH.Text, out p_objRecord.m_dblSTATURE_INT);
            p_objRecord.m_strHEART_VCHR = m_cboYCFXT_X.Text;
            p_objRecord.m_strLUNG_VCHR = m_cboYCFXT_F.Text;
            // A date picker still showing the blank mask leaves both the date and the value of
            // that haemoglobin entry unchanged on the record.
            if (m_dtpBacPegEarly.Text != "    年  月  日")
            {
                p_objRecord.m_strHEMATIN1_DAT = m_dtpBacPegEarly.Text;
                double.TryParse(m_txtBacPegER.Text, out p_objRecord.m_dblRHEMATIN1_INT);
            }
            if (m_dtpBacPegMid.Text != "    年  月  日")
            {
                p_objRecord.m_strHEMATIN2_DAT = m_dtpBacPegMid.Text;
                double.TryParse(m_txtBacPegMR.Text, out p_objRecord.m_dblRHEMATIN2_INT);
            }
            if (m_dtpBacPegL.Text != "    年  月  日")
            {
                p_objRecord.m_strHEMATIN3_DAT = m_dtpBacPegL.Text;
                double.TryParse(m_txtBacPegLR.Text, out p_objRecord.m_dblRHEMATIN3_INT);
            }
            p_objRecord.m_strHIGHDANGERCODE_VCHR = m_txtYCFXT_GWH.Text;
            p_objRecord.m_strHIGHDANGERUNIT_VCHR = m_cboYCFXT_JGWDW.Text;
            p_objRecord.m_strPREGTEACHCODE_VCHR = m_txtYCFXT_YQJYH.Text;
            p_objRecord.m_strPREGTEACHUNIT_VCHR = m_cboYCFXT_SKDW.Text ;
        }

        /// <summary>
        /// 产前检查记录，界面显示
        /// </summary>
        /// <param name="p_objRecord"></param>
        internal void m_mthSetCQJCJLView(clsCurPregInfo_VO p_objRecord)
        {
            // A null record clears every known input in the table layout panel through
            // m_mthCreanAll instead of filling it.
            if (p_objRecord == null)
            {
                m_mthCreanAll(m_tabLayPanel);
            }
            else
            {
                m_txtCQJCJLB_BRID.Text = p_objRecord.m_strWOMANIDCARD_VCHR; //初检记录，家庭健康档案id，这个人属于什么家庭
                m_txtCQJCJLB_ZFID.Text = p_objRecord.m_strHASIDCARD_VCHR; //初检记录，丈夫id
                m_txtCQJCJLB_ZFXM.Text = p_objRecord.m_strHASNAME_VCHR; //初检记录，丈夫姓名
                // An age of 0 is shown as an empty box rather than "0"; the same applies to the
                // husband's age and to m_intNOWAGE_INT.
                m_txtCQJCJLB_BRJHNL.Text = p_objRecord.m_intWOMAAGE_INT != 0 ? p_objRecord.m_intWOMAAGE_INT.ToString() : ""; //初检记录，孕妇年龄
                m_txtCQJCJLB_ZFJHNL.Text = p_objRecord.m_intHAMAAGE_INT != 0 ? p_objRecord.m_intHAMAAGE_INT.ToString() : ""; ; //初检记录，丈夫年龄
                m_txtCQJCJLB_XL.Text = p_objRecord.m_intNOWAGE_INT != 0 ? p_objRecord.m_intNOWAGE_INT.ToString() : "";
                m_txtLstCQJCJL_ZFGZDJ.Text = p_objRecord.m_strHAWORKPLACE_VCHR; //初检记录，丈夫工作单位

                m_txtLstCQJCJL_ZY.Text = p_objRecord.m_strHACAREER_VCHR; //初检记录，丈夫职业
                m_txtCQJCJLB_LXDH.Text = p_objRecord.m_strPHONE_VCHR;//初检记录，家庭电话
                // Only "1" selects the Yes radio button; any other value selects No.
                if (p_objRecord.m_strISNEARMARRAGE_CHR == "1")
                {
                    //近亲选中
                    m_rdbCQJCJLB_JQYes.Checked = true;
                }
                else
                {
                    m_rdbCQJCJLB_JQNo.Checked = true;
                }
                // Each call sets one checkbox group from the record's string field for that group,
                // and every group has its own field.
                m_mthSetCheckBox(new CheckBox[] { m_chkCQJCJLB_L, m_chkCQJCJLB_JB }, p_objRecord.m_strHEALTH_CHR);//初检记录，采集复选框【目前健康状况】
                m_mthSetCheckBox(new CheckBox[] { m_chkCQJCJLB_Y, m_chkCQJCJLB_J }, p_objRecord.m_strHABIT_CHR);//初检记录，采集复选框【不良嗜好】
                m_mthSetCheckBox(new CheckBox[] { m_chkCQJCJLB_BDGR_FZ, m_chkCQJCJLB_BDGR_LG, m_chkCQJCJLB_BDGR_JXB, m_chkCQJCJLB_BDGR_GXT, m_chkCQJCJLB_BDGR_GY, m_chkCQJCJLB_BDGR_FR }, p_objRecord.m_strVIRUS_CHR);//初检记录，采集复选框【病毒感染】
                m_mthSetCheckBox(new CheckBox[] { m_chkCQJCJLB_JC_YDWG, m_chkCQJCJLB_JC_HXW, m_chkCQJCJLB_JC_FSX, m_chkCQJCJLB_JC_YFJZ }, p_objRecord.m_strCONTACT_CHR);//初检记录，采集复选框【明确化学物质接触】

                m_cboCQJCJLB_YDLX.Text = p_objRecord.m_strYDBLEED_VCHR;//初检记录，采集下拉框【阴道出血】
                m_cboCQJCJLB_RSOT.Text = p_objRecord.m_strRSVOMIT_VCHR;//初检记录，采集下拉框【妊娠反应】
                m_cboCQJCJLB_TDKS.Text = p_objRecord.m_strTDSTART_VCHR;//初检记录，采集下拉框【胎动开始时间】
                m_cboCQJCJLB_FYQK.Text = p_objRecord.m_strDOSE_VCHR;//初检记录，采集下拉框【服叶酸情况】
                m_cboCQJCJLB_HCG.Text = p_objRecord.m_strHCGDATE_VCHR;//初检记录，采集下拉框【hCG/孕酮检查时间】
                m_cboCQJCJLB_BZSJ.Text = p_objRecord.m_strBDATE_VCHR;//初检记录，采集下拉框【B超检时间】
                m_cboCQJCJLB_JG.Text = p_objRecord.m_strBRESULT_VCHR;//初检记录，采集下拉框【结果】

                //初检记录，现病史【1】
                m_mthSetCheckBox(new CheckBox[] { m_chkCQJCJLB_JHB, m_chkCQJCJLB_XZB, m_chkCQJCJLB_GY, m_chkCQJCJLB_SZB, m_chkCQJCJLB_MXGXY
                                                      , m_chkCQJCJLB_TNB, m_chkCQJCJLB_XYB, m_chkCQJCJLB_DPB, m_chkCQJCJLB_GMS, m_chkCQJCJLB_SSS, m_chkCQJCJLB_QT }, p_objRecord.m_strHMRECORD_CHR);
                // The "other" history text is loaded only when the "other" checkbox came out
                // ticked from the call above.
                if (m_chkCQJCJLB_QT.Checked)
                {
                    m_cboCQJCJLB_QT.Text = p_objRecord.m_strHMOTHER_VCHR;
                }
                //初检记录，现病史【2】
                m_mthSetCheckBox(new CheckBox[] { m_chkCQJCJLB_JQJH, m_chkCQJCJLB_YCB, m_chkCQJCJLB_ST, m_chkCQJCJLB_JSB, m_chkCQJCJLB_CD, m_chkCQJCJLB_ZLDX, m_chkCQJCJLB_JX, m_chkCQJCJLB_JZS_QT }, p_objRecord.m_strFMRECORD_CHR);
                // The same rule applies to the family-history "other" text, which is loaded only
                // when m_chkCQJCJLB_JZS_QT is ticked.
                if (m_chkCQJCJLB_JZS_QT.Checked)
                {
                    m_cboCQJCJLB_JZS_QT.Text = p_objRecord.m_strFMOTHER_VCHR;
                }
                //生殖健康
                m_txtCQJCJLB_YJS_CHNL.Text = p_objRecord.m_intMENARCHEAGE_INT.ToString();//初检记录，夫妻双方初潮年龄
                m_txtCQJCJLB_YJS_CXSJ.Text = p_objRecord.m_intABIDANCEDAT_INT.ToString();//初检记录，界面中的持续时间天
                m_txtCQJCJLB_YJS_JXSJ.Text = p_objRecord.m_intINTERMISSIONDAT_INT.ToString();//初检记录，界面中的参访时间天
                // The values "1", "2" and "3" each select one radio button; any other value leaves
                // all three radio buttons as they were.
                if (p_objRecord.m_strYJMUSH_CHR == "1")//初检记录，界面中的月经，夫妻双方初潮年龄，月经
                {
                    m_rdbCQJCJLB_YJS_D.Checked = true;
                }
                else if (p_objRecord.m_strYJMUSH_CHR == "2")
                {
                    m_rdbCQJCJLB_YJS_Z.Checked = true;
                }
                else if (p_objRecord.m_strYJMUSH_CHR == "3")
                {
                    m_rdbCQJCJLB_YJS_S.Checked = true;
                }
                // Only "1" selects m_rdbCQJCJLB_YJS_TJ; every other value selects
                // m_rdbCQJCJLB_YJS_TJNo.
                if (p_objRecord.m_strACHE_CHR == "1")
                {
                    m_rdbCQJCJLB_YJS_TJ.Checked = true;
                }
                else
                {
                    m_rdbCQJCJLB_YJS_TJNo.Checked = true;
                }
            }
        }
        #endregion

    }
}
