/*
 * Validates the order-detail panel of an inpatient order entry form before an order is accepted,
 * and handles the grid actions for committing, stopping, stop recovery, restructuring, voiding,
 * deleting and refreshing on selection change. Validation reads pairs of control values, with Tag
 * holding the picked dictionary object or code and Text the visible value. It stops at the first
 * failing rule, shows a message and usually focuses the offending field. Button handlers take the
 * order from the first selected grid row's Tag and hand persistence to m_objDomain, while most
 * context-menu handlers check for a selection and forward to a button handler or a shared method.
 */
namespace jalmeDor.Ipd.Doctor.Gui
{
    using jalmeDor.Base.Control;
    using jalmeDor.Base.Global.Data;
    using jalmeDor.Base.Global.Info;
    using jalmeDor.Base.Gui;
    using jalmeDor.Base.ValueObject;
    using jalmeDor.Cp.ValueObject;
    using jalmeDor.Ipd.Base.Gui;
    using jalmeDor.Ipd.Doctor.Gui.Control;
    using jalmeDor.Ipd.ValueObject;
    using jalmeDor.Lis.ValueObject;
    using jalmeDor.Pub.DictionaryTool.Gui;
    using jalmeDor.Pub.Utility;
    using PinkieControls;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        /// <summary>
        /// 医嘱录入检查
        /// </summary>
        /// <returns>true:有效，false:无效</returns>
        public bool CheckTheOrderDetailData()
        {
            // The picked-order check reads the Tag of m_txtOrderName2, but the message and the
            // focus go to m_txtOrderName.
            if (m_ctlOrderDetail.m_txtOrderName2.Tag == null)
            {
                MessageBox.Show("请先输入医嘱", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_ctlOrderDetail.m_txtOrderName.Focus();
                return false;
            }

            // The text is trimmed first, so a name made only of spaces counts as empty.
            if (m_ctlOrderDetail.m_txtOrderName.Text.Trim().Equals(""))
            {
                MessageBox.Show("请先输入医嘱", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                m_ctlOrderDetail.m_txtOrderName.Focus();
                return false;
            }

            // This runs before the two category-specific checks. When neither pharmacy label has a
            // Tag, the general "configure a pharmacy" message is shown instead of a
            // category-specific one.
            if (m_frmStorageSetting.m_lblWM.Tag == null && m_frmStorageSetting.m_lblCM.Tag == null)
            {
                MessageBox.Show("请先关闭当前页面，在‘住院字典维护’中先配置好药房！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // An order whose category text is exactly "西成药" needs m_lblWM's Tag, and one whose
            // category is exactly "中草药" needs m_lblCM's Tag. Any other category passes both
            // checks.
            if (m_frmStorageSetting.m_lblWM.Tag == null && m_ctlOrderDetail.m_txtOrderCate.Text == "西成药")
            {
                MessageBox.Show("请先关闭当前页面，在‘住院字典维护’中先配置好西药房！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (m_frmStorageSetting.m_lblCM.Tag == null && m_ctlOrderDetail.m_txtOrderCate.Text == "中草药")
            {
                MessageBox.Show("请先关闭当前页面，在‘住院字典维护’中先配置好中药房！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            #region 检查医嘱录入框的值是否有效,处理录入与已经选择医嘱数据不一致，导致错误数据保存下来的异常。
            // Catches text edited after a dictionary item was picked. The Tag must be a
            // clsBIHOrderDic; a null Tag or one of another type makes the as-cast yield null and
            // fails the check.
            if (this.m_ctlOrderDetail.m_txtOrderName != null)
            {
                clsBIHOrderDic orderDic;
                orderDic = this.m_ctlOrderDetail.m_txtOrderName.Tag as clsBIHOrderDic;
                if (orderDic == null)
                {
                    MessageBox.Show("当前医嘱不可用,请重新选择!", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                // A typed name that differs from the dictionary name is rejected only when
                // m_picInfo holds a category id and that category's m_strNAME_CHR is not "文字医嘱".
                // With no category id in m_picInfo.Tag, a mismatched name passes.
                if (this.m_ctlOrderDetail.m_txtOrderName.Text.Trim() != orderDic.m_strName)
                {
                    if (null != this.m_ctlOrderDetail.m_picInfo.Tag)
                    {
                        clsT_aid_bih_ordercate_VO orderCate = m_htOrderCate[this.m_ctlOrderDetail.m_picInfo.Tag.ToString()];


                        if (orderCate.m_strNAME_CHR != "文字医嘱")
                        {
                            MessageBox.Show("医嘱名称不能随意改动，请修正!", "系统提示！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.m_ctlOrderDetail.m_txtOrderName.Focus();
                            return false;
                        }
                    }
                }
            }
            #endregion

            // Dosage starts at -1 and any parse exception is swallowed, so unparseable text stays
            // at -1 and fails the check. For example, "abc" gives -1, which is rejected; "0" is
            // rejected; "0.5" passes. The check only runs when the field is both enabled and
            // visible.
            double dosge = -1;
            if (m_ctlOrderDetail.m_txtDosage.Enabled && m_ctlOrderDetail.m_txtDosage.Visible)
            {

                try { dosge = Double.Parse(m_ctlOrderDetail.m_txtDosage.Text.Trim()); }
                catch { }
                if (dosge <= 0)
                {
                    MessageBox.Show("剂量必须大于0！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtDosage.Focus();
                    return false;
                }
            }


            // The usage Tag is read as a string code. A null Tag, an empty Tag or blank text each
            // give the same "cannot be empty" message.
            if (m_ctlOrderDetail.m_txtDosageType.Enabled && m_ctlOrderDetail.m_txtDosageType.Visible)
            {
                if (m_ctlOrderDetail.m_txtDosageType.Tag == null)
                {
                    MessageBox.Show("用法不能为空！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtDosageType.Focus();
                    return false;
                }
                else
                {
                    if (((string)m_ctlOrderDetail.m_txtDosageType.Tag).Equals("") || m_ctlOrderDetail.m_txtDosageType.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("用法不能为空！", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_ctlOrderDetail.m_txtDosageType.Focus();
                        return false;
                    }
                }
            }

            // Frequency follows the same Tag-plus-Text rule as usage, and then gets an extra check
            // tied to the execute type.
            if (m_ctlOrderDetail.m_txtExecuteFreq.Enabled && m_ctlOrderDetail.m_txtExecuteFreq.Visible)
            {
                if (m_ctlOrderDetail.m_txtExecuteFreq.Tag == null)
                {
                    MessageBox.Show("频率不能为空", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtExecuteFreq.Focus();
                    return false;
                }
                else
                {
                    if (((string)m_ctlOrderDetail.m_txtExecuteFreq.Tag).Equals("") || m_ctlOrderDetail.m_txtExecuteFreq.Text.Trim().Equals(""))
                    {
                        MessageBox.Show("频率不能为空", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_ctlOrderDetail.m_txtExecuteFreq.Focus();
                        return false;
                    }
                }
                //长期医嘱的频率不能为"1次"或"2次"
                if ((m_ctlOrderDetail.m_txtExecuteFreq.Text == "1次" || m_ctlOrderDetail.m_txtExecuteFreq.Text == "2次") &&
                    m_ctlOrderDetail.m_cboExecuteType.SelectedIndex == 0)
                {
                    // The check treats index 0 of m_cboExecuteType as a long-term order. The text
                    // comparison is exact, so only the literal strings "1次" and "2次" are refused.
                    MessageBox.Show("长期医嘱的频率不能为\"1次\",\"2次\"", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtExecuteFreq.Focus();
                    return false;
                }

            }

            // The same -1 sentinel applies to days. The message starts with m_lblDay's current
            // caption, so its wording follows whatever label the panel shows.
            double intDays = -1;
            if (m_ctlOrderDetail.m_txtDays.Enabled && m_ctlOrderDetail.m_txtDays.Visible)
            {

                try { intDays = Double.Parse(m_ctlOrderDetail.m_txtDays.Text.Trim()); }
                catch { }
                if (intDays <= 0)
                {
                    MessageBox.Show(m_ctlOrderDetail.m_lblDay.Text + "数不能为空!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtDays.Focus();
                    return false;
                }
            }
            #region 执行时间输入验证
            // Execution-time rules split on the global hospital setting. With PELLALIO and without
            // the BIH_Fnismart derive version, times are checked by the shared validator;
            // otherwise the per-type rules in the else branch below apply.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PELLALIO && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.BIH_Fnismart))
            {
                bool IsYZ = false;
                string orecateId = "";
                if (m_ctlOrderDetail.m_picInfo.Tag != null)
                {
                    orecateId = m_ctlOrderDetail.m_picInfo.Tag.ToString();
                }
                // Only orders whose category id in m_picInfo.Tag equals one of the three medicine
                // category ids on m_objSpecateVo get their execution time checked here. Any other
                // category skips the check.
                if (!string.IsNullOrEmpty(orecateId) && m_objSpecateVo != null)
                {
                    if (orecateId == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR || orecateId == m_objSpecateVo.m_strMID_MEDICINE_CHR || orecateId == m_objSpecateVo.m_strORDERCATEID_CMH)
                    {
                        IsYZ = true;
                    }
                }
                if (IsYZ)
                {
                    string execTime = m_ctlOrderDetail.m_txtExeTimes.Text.Trim();//格式：8:00|10:00
                    // The execute type is the numeric id stored for the selected combo entry, not
                    // its index.
                    int executeType = int.Parse(m_ctlOrderDetail.m_cboExecuteType.m_strGetID(m_ctlOrderDetail.m_cboExecuteType.SelectedIndex));
                    int times = 0;
                    // The expected count of daily times comes from the temporary frequency's
                    // m_intTimes when one exists, otherwise from the Tag on m_cmdModifyExeTime. It
                    // stays 0 when neither source gives a value.
                    if (m_ctlOrderDetail.m_objTempFreq == null)
                    {
                        if (m_ctlOrderDetail.m_cmdModifyExeTime.Tag != null)
                        {
                            times = Convert.ToInt32(m_ctlOrderDetail.m_cmdModifyExeTime.Tag);
                        }
                    }
                    else
                    {
                        if (!(clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.BIH_Fnismart) && executeType == 3))
                        {
                            times = m_ctlOrderDetail.m_objTempFreq.m_intTimes;
                        }
                    }

                    bool isAddTime = false;
                    string reExecTime = "";

                    // On failure the validator's own result decides, and the field is focused. On
                    // success, a non-empty normalized string replaces the text first, and
                    // isAddTime then overwrites it with the current time. When both are set, the
                    // current time wins; at 14:07 the field ends up as "14:07".
                    if (!ctlBIHOrderDetail.m_blnExecTimeValidate(executeType, execTime, times, m_ctlOrderDetail.m_txtOrderName.Text.Trim(), out isAddTime, out reExecTime))
                    {
                        this.m_ctlOrderDetail.m_txtExeTimes.Focus();
                        return false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(reExecTime))
                        {
                            this.m_ctlOrderDetail.m_txtExeTimes.Text = reExecTime;
                        }
                        if (isAddTime)
                        {
                            this.m_ctlOrderDetail.m_txtExeTimes.Text = System.DateTime.Now.ToString("HH:mm");
                        }
                    }
                }
            }
            else
            {
                // Here too, only the three medicine categories are checked, and only while the
                // execution-time box is visible.
                if (m_ctlOrderDetail.m_picInfo.Tag != null)
                {
                    if (m_ctlOrderDetail.m_picInfo.Tag.ToString() == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR || m_ctlOrderDetail.m_picInfo.Tag.ToString() == m_objSpecateVo.m_strMID_MEDICINE_CHR || m_ctlOrderDetail.m_picInfo.Tag.ToString() == m_objSpecateVo.m_strORDERCATEID_CMH)
                    {
                        if (m_ctlOrderDetail.m_txtExeTimes.Visible == true)
                        {
                            int executeType = int.Parse(m_ctlOrderDetail.m_cboExecuteType.m_strGetID(m_ctlOrderDetail.m_cboExecuteType.SelectedIndex));
                            // Execute types 2 and 3 take the temporary path, and every other id
                            // takes the long-term path.
                            if (executeType == 2 || executeType == 3)
                            {
                                // 临时
                                if (m_ctlOrderDetail.m_txtExeTimes.Text.Trim() == string.Empty)
                                {
                                    // An empty time is refused for type 2 when either
                                    // dispensing-machine setting is "1". The example in the
                                    // message is the next whole hour, so at 14:25 it suggests
                                    // "15:00".
                                    if (int.Parse(m_ctlOrderDetail.m_cboExecuteType.m_strGetID(m_ctlOrderDetail.m_cboExecuteType.SelectedIndex)) == 2
                                        && (m_strUsePutMachine1500 == "1"
                                           || m_strUsePutMachine1501 == "1"))//科室使用摆药机
                                    {
                                        MessageBox.Show("已启用摆药机功能，必须输入执行时间，格式为\"HH:mm\"，例如："
                                            + System.DateTime.Now.AddHours(1).ToString("HH:00"));

                                        m_ctlOrderDetail.m_txtExeTimes.Focus();
                                        return false;
                                    }
                                    else if (!m_blnSaveExeTime1151)
                                    {
                                        //执行时间为空则使用当前时间
                                        m_ctlOrderDetail.m_txtExeTimes.Text = DateTime.Now.ToString("HH:mm");
                                    }
                                    else
                                    {
                                        // With m_blnSaveExeTime1151 set, an empty time is refused
                                        // only for type 2. A type 3 order passes with the box left
                                        // empty.
                                        if (executeType == 2)//临时医嘱（集成）
                                        {
                                            MessageBox.Show("执行时间不能为空。");
                                            m_ctlOrderDetail.m_txtExeTimes.Focus();
                                            return false;
                                        }
                                    }
                                }
                                else
                                {
                                    // A non-empty time is passed to m_blnCheckFormat for the
                                    // current execute type, and on failure the message suggests
                                    // the same next-hour example.
                                    bool b = m_ctlOrderDetail.m_blnCheckFormat(executeType);
                                    if (!b)
                                    {
                                        MessageBox.Show("执行时间设置错误。格式为\"HH:mm\"，例如：" + System.DateTime.Now.AddHours(1).ToString("HH:00"));
                                        m_ctlOrderDetail.m_txtExeTimes.Focus();
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                // 长期
                                if (m_ctlOrderDetail.m_txtExeTimes.Text.Trim() == string.Empty)
                                {
                                    MessageBox.Show("执行时间不能为空。");
                                    m_ctlOrderDetail.m_txtExeTimes.Focus();
                                    return false;
                                }
                                bool b = m_ctlOrderDetail.m_blnCheckFormat(executeType);
                                if (!b)
                                {
                                    MessageBox.Show("执行时间设置错误。");
                                    m_ctlOrderDetail.m_txtExeTimes.Focus();
                                    return false;
                                }
                            }

                        }
                    }
                }
            }
            #endregion

            #region 部位必须填写
            // The body part needs both a Tag and non-empty Text. Text is tested with
            // string.IsNullOrEmpty on the untrimmed value.
            if (m_ctlOrderDetail.m_txtCheck.Enabled && m_ctlOrderDetail.m_txtCheck.Visible)
            {
                //检验部位
                if (m_ctlOrderDetail.m_txtCheck.Tag == null)
                {
                    MessageBox.Show("部位不能为空", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtCheck.Focus();
                    return false;
                }
                else
                {
                    if (string.IsNullOrEmpty(m_ctlOrderDetail.m_txtCheck.Text))
                    {
                        MessageBox.Show("部位不能为空", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_ctlOrderDetail.m_txtCheck.Focus();
                        return false;
                    }
                }

            }
            #endregion
            #region 检验项目样本不能为空
            // The sample field follows the same Tag-plus-Text rule as the body part, and only
            // while it is enabled and visible.
            if (m_ctlOrderDetail.m_txtSample.Enabled && m_ctlOrderDetail.m_txtSample.Visible)
            {
                if (m_ctlOrderDetail.m_txtSample.Tag == null)
                {
                    MessageBox.Show("检验项目样本不能为空", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_ctlOrderDetail.m_txtSample.Focus();
                    return false;
                }
                else
                {
                    if (string.IsNullOrEmpty(m_ctlOrderDetail.m_txtSample.Text))
                    {
                        MessageBox.Show("检验项目样本不能为空", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        m_ctlOrderDetail.m_txtSample.Focus();
                        return false;
                    }
                }

            }
            #endregion

            // The method returns true only when every check that applied to the visible and
            // enabled fields has passed.
            return true;
        }


        /// <summary>
        /// 提交所有医嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_mnuCommitAll_Click(object sender, EventArgs e)
        {
            // Forwards to m_cmdToCommit_Click with the same sender and arguments.
            this.m_cmdToCommit_Click(sender, e);
        }

        /// <summary>
        /// 提交所有医嘱
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_cmdCommitAll_Click(object sender, EventArgs e)
        {
            // Answering No cancels; on Yes, m_objDomain commits every new order, with no row
            // selection required.
            if (MessageBox.Show(this, "是否提交所有新建医嘱?", "提交医嘱", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }
            m_objDomain.m_mthCommitAll();
        }

        /// <summary>
        /// 医嘱停止（右键菜单，医嘱新录入模块）
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        void m_mnuStop_Click(object sender, System.EventArgs e)
        {
            // Stopping from the menu needs at least one selected row. It then uses the same
            // m_lngStopOrder path as the button, but skips the nurse-view check.
            if (((DataGridView)m_dtvOrder).SelectedRows.Count > 0)
            {
                m_lngStopOrder();
            }
            else
            {
                m_mthShowMessage("请先选择医嘱!");
            }
        }

        /// <summary>
        /// Forwards to m_mthStopOrderRecover with no selection check here.
        /// </summary>
        void m_mnuStopRecover2_Click(object sender, EventArgs e)
        {
            m_mthStopOrderRecover();
        }

        /// <summary>
        /// 医嘱停止
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        public void m_cmdStop_Click(object sender, System.EventArgs e)
        {
            // The nurse-view check comes first, so in that view the selection is not even
            // examined.
            if (m_blnNursesOptionClik())//夜帖界面不能做此操作
            {
                return;
            }


            // m_ConfirmHaveOrder returning 0 ends the action before anything is stopped.
            if (m_ConfirmHaveOrder() == 0)
                return;
            m_lngStopOrder();
        }

        /// <summary>
        /// 医嘱修正
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        void m_mnuRetract_Click(object sender, System.EventArgs e)
        {
            // The menu item runs the restructuring handler below.
            m_cmdRetract_Click(sender, e);
        }

        /// <summary>
        /// 医嘱重整
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_cmdRetract_Click(object sender, System.EventArgs e)
        {
            // Scans every grid row and collects long-term orders that are executing (execute type
            // 1, status 2). When m_intNursesView is 1, rows with order type 1 are skipped. Orders
            // of any other kind are ignored.
            int tempCount = m_dtvOrder.Rows.Count;
            List<jalmeDor.Ipd.ValueObject.clsBIHOrder> orderList = new List<clsBIHOrder>(tempCount);
            DateTime tempDate = DateTime.Now;
            clsBIHOrder tempOrder = null;
            #region 判断
            bool needStop = false;
            bool noCheckToday = false;
            for (int i = 0; i < tempCount; i++)
            {
                tempOrder = m_dtvOrder.Rows[i].Tag as clsBIHOrder;
                if (m_intNursesView == 1 && tempOrder.m_intOrderType == 1)
                {
                    continue;
                }
                if (tempOrder.m_intExecuteType == 1 && tempOrder.m_intStatus == 2)//长期执行中的
                {
                    // The first executing order whose execute date is set and is not today
                    // triggers one prompt. Yes sets noCheckToday so later orders are not asked
                    // about again, and No aborts.
                    if (!noCheckToday
                        && tempOrder.m_dtExecutedate != System.DateTime.MinValue
                        && tempOrder.m_dtExecutedate.ToString("yyyy-MM-dd") != tempDate.ToString("yyyy-MM-dd"))
                    {
                        if (System.Windows.Forms.MessageBox.Show(this, "存在今天未有执行的医嘱，是否继续重整?", "系统提示"
                            , System.Windows.Forms.MessageBoxButtons.YesNo
                            , System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            noCheckToday = true;
                        }
                        else
                        {
                            return;
                        }

                    }
                    orderList.Add(tempOrder);
                    continue;
                }
                // Any long-term order with status 0, 1 or 5 aborts the whole scan, even after
                // other orders were collected. For example, one executing order followed by one
                // with status 1 ends with the "not executed" message.
                if (tempOrder.m_intExecuteType == 1
                    && (tempOrder.m_intStatus == 0
                       || tempOrder.m_intStatus == 1
                       || tempOrder.m_intStatus == 5))
                {
                    needStop = true;
                    orderList.Clear();
                    orderList = null;
                    break;
                }
            }
            #endregion

            if (needStop)
            {
                MessageBox.Show("还存在未有执行的长嘱，请执行后再操作。");
                return;
            }
            orderList.TrimExcess();
            // When no row qualifies, nothing is opened.
            if (orderList.Count < 1)
            {
                MessageBox.Show("没找到符合要求的医嘱。");
                return;
            }
            // The dialog lists the collected orders and returns the chosen ids in m_gdicOrderIDs.
            frmRestructuringOrder fro = new frmRestructuringOrder(orderList.ToArray());
            if (fro.ShowDialog() == DialogResult.OK)
            {
                Dictionary<string, string> restructuringOrders = fro.m_gdicOrderIDs;
                // A placeholder order with execute type 1, the name "医嘱重整" and type 6 is made
                // current and passed with the register id, the login employee and the patient
                // info. A negative result means the restructuring failed.
                clsBIHOrder newOrder = new clsBIHOrder();
                newOrder.m_intExecuteType = 1;
                newOrder.m_strName = "医嘱重整";
                newOrder.m_intTYPE_INT = 6;
                SetTheCurrentOrder(newOrder);
                clsBIHPatientInfo info = m_ctlPatient.m_objPatient;
                long result = m_objDomain.m_lngReformingOrder(newOrder,
                m_ctlPatient.m_objPatient.m_strRegisterID,
                restructuringOrders,
                this.LoginInfo.m_strEmpID,
                this.LoginInfo.m_strEmpName,
                    info);
                if (result < 0)
                {
                    MessageBox.Show("重整医嘱失败，请重新操作。");
                }
            }
            // The dialog is disposed and the order list is reloaded whether the user confirmed or
            // cancelled.
            fro.Dispose();
            fro = null;
            m_objDomain.m_mthLoadOrderList();
        }

        /// <summary>
        /// 医嘱作废(右键菜单，医嘱新录入模块)
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        void m_mnuBlankOut_Click(object sender, System.EventArgs e)
        {
            // The menu path checks for a selection and the nurse view, then calls m_lngBlankOut.
            // It does not run the creator and doctor check made by the button below.
            if (((DataGridView)m_dtvOrder).SelectedRows.Count > 0)
            {
                if (m_blnNursesOptionClik())//夜帖界面不能做此操作
                {
                    return;
                }
                m_lngBlankOut();
            }
            else
            {
                MessageBox.Show("请先选择一条医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 医嘱作废
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_cmdBlankOut_Click(object sender, System.EventArgs e)
        {
            // Only the first selected row is used. The empty if-branch lets the action continue
            // when the login employee id matches either the creator or the prescribing doctor;
            // anyone else gets the message.
            if (m_ConfirmHaveOrder() == 0) return;//若未有选中记录则不执行任何操作
            //只能作废录入员或开方医生是自己的医嘱
            clsBIHOrder objtmpOrder = (clsBIHOrder)((DataGridView)m_dtvOrder).SelectedRows[0].Tag;
            if (objtmpOrder.m_strCreatorID == this.LoginInfo.m_strEmpID || objtmpOrder.m_strDOCTORID_CHR == this.LoginInfo.m_strEmpID)
            {
            }
            else
            {
                MessageBox.Show("只能作废录入员是自己或开方医生是自己的医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            m_objDomain.m_mthBlankOutCurrentOrder(true, objtmpOrder);
        }

        /// <summary>
        /// 医嘱删除
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_cmdDelete_Click(object sender, System.EventArgs e)
        {
            // Deletion has the same first-row and ownership rule as voiding, and the refusal
            // message also names the order.
            if (m_ConfirmHaveOrder() == 0) return;//若未有选中记录则不执行任何操作
            //只能删除录入员或开方医生是自己的医嘱
            clsBIHOrder objtmpOrder = (clsBIHOrder)((DataGridView)m_dtvOrder).SelectedRows[0].Tag;
            if (objtmpOrder.m_strCreatorID == this.LoginInfo.m_strEmpID || objtmpOrder.m_strDOCTORID_CHR == this.LoginInfo.m_strEmpID)
            {
            }
            else
            {
                MessageBox.Show(" {当前医嘱：" + objtmpOrder.m_strName + "} 只能删除录入员是自己或开方医生是自己的医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }


            m_objDomain.m_mthDeleteCurrentOrder(true, objtmpOrder);
            // Calling the execute-type change handler with null arguments resets the panel fields
            // that depend on the execute type after the order is removed.
            m_ctlOrderDetail.m_cboExecuteType_SelectedIndexChanged(null, null);
            // When the panel is not editing a sub-order, the usage box is enabled again and gets a
            // white background.
            if (!m_ctlOrderDetail.IsSubOrder)
            {
                m_ctlOrderDetail.m_txtDosageType.Enabled = true;
                m_ctlOrderDetail.m_txtDosageType.BackColor = Color.White;
            }

        }

        /// <summary>
        /// 医嘱删除(右键菜单，医嘱新录入模块)
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        void m_mnuDelete_Click(object sender, System.EventArgs e)
        {
            // With a selection, the menu forwards to m_cmdDelete2_Click with null arguments.
            if (((DataGridView)m_dtvOrder).SelectedRows.Count > 0)
            {
                m_cmdDelete2_Click(null, null);
            }
            else
            {
                MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// 医嘱列表刷新
        /// </summary>
        /// <param name="sender">事件源</param>
        /// <param name="e">事件参数</param>
        private void m_dtgOrder_m_evtCurrentCellChanged(object sender, EventArgs e)
        {
            // Runs only when a row is selected. The order shown in the detail panel is taken from
            // the first selected row.
            if (((DataGridView)m_dtvOrder).SelectedRows.Count > 0)
            {
                clsBIHOrder objOne = (clsBIHOrder)((DataGridView)m_dtvOrder).SelectedRows[0].Tag;
                // In the ICU setting the label is always rewritten, so an order with an empty
                // m_strYiBaoLimit clears the previous order's text.
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ICU)
                {
                    string TmpYiBaoLimitContent = "";
                    #region "医保限用范围"
                    if (objOne.m_strYiBaoLimit != "")
                    {
                        TmpYiBaoLimitContent += "医保限用范围:" + objOne.m_strYiBaoLimit;
                    }
                    #endregion

                    lbl_yibaolimit.Text = TmpYiBaoLimitContent.ToString();
                }

                // With doctor signing on, an unsigned order (SIGN_INT 0) is highlighted in red,
                // and any other value restores selectOldColor.
                if (m_blDoctorSign)
                {
                    if (objOne.SIGN_INT == 0)
                        ((DataGridView)m_dtvOrder).DefaultCellStyle.SelectionForeColor = Color.Red;
                    else
                        ((DataGridView)m_dtvOrder).DefaultCellStyle.SelectionForeColor = selectOldColor;
                }

                // Expands the selection to whole groups. The distinct m_intRecipenNo values of the
                // selected rows are collected as strings, then every row sharing one of them is
                // selected. Selecting one row with number 12 therefore selects all rows numbered
                // 12.
                ArrayList allRecipenNo = new ArrayList();
                for (int i = 0; i < ((DataGridView)m_dtvOrder).SelectedRows.Count; i++)
                {
                    clsBIHOrder objTmpForRecipenNo = (clsBIHOrder)((DataGridView)m_dtvOrder).SelectedRows[i].Tag;
                    if (!allRecipenNo.Contains(objTmpForRecipenNo.m_intRecipenNo.ToString()))
                        allRecipenNo.Add(objTmpForRecipenNo.m_intRecipenNo.ToString());
                }
                for (int i = 0; i < ((DataGridView)m_dtvOrder).Rows.Count; i++)
                {
                    clsBIHOrder objValue = (clsBIHOrder)((DataGridView)m_dtvOrder).Rows[i].Tag;
                    if (allRecipenNo.Contains(objValue.m_intRecipenNo.ToString()))
                        ((DataGridView)m_dtvOrder).Rows[i].Selected = true;

                }
                // m_cmdAdd_Click is called with null arguments after the selection has been
                // expanded.
                m_cmdAdd_Click(null, null);
            }
            //医嘱提示列表可见时实时更新
            if (m_lsvToolTip.Visible)
                m_dtvOrder_CellMouseClick(null, null);

        }




    }
}
