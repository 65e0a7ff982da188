/*
 * Handles technician signing, batch signing, registration cancelling and several toolbar and input
 * events for the booking list. Each row of lsvPatient carries a clsPacsBookingOrder in its Tag,
 * and the handlers read orders from there. Before signing or cancelling, orders are checked
 * through Inf_clsPACS_QuerySvc service proxies for green-patient payment and refund state, and
 * problems are reported in message boxes. Signing uses the submit doctor held in
 * m_strSubmitDoctorId and m_strSubmitDoctorName: SubmitLogin sets them, m_cmdImageFinish_Click can
 * fill them from its sign dialog, and batch signing will not run until both are set. Cancelling
 * calls the controller, deletes each work item and moves the matching worklist files from the
 * MwlDeamon CYCLARE folder to CYCLARE_Cancel, and most actions end by calling m_cmdRefresh_Click.
 */
using System;
using System.Windows.Forms;
using System.IO;
using jalmeDor;
using System.Collections.Generic;
using jalmeDor.Pacs.ValueObject;
using jalmeDor.Pacs.Opr.Register.Svc;
using jalmeDor.Base.Login;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using System.Linq;
using System.Text;
using System.Reflection;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ris.Opr.Confim.Gui;

namespace jalmeDor.Pacs.Opr.Register.Gui
{
    public partial class frmPacsBookingManage : jalmeDor.Base.Gui.frmMDI_Child_Base
	{
        //图像制作完成
        private void m_cmdImageFinish_Click(object sender, System.EventArgs e)
        {
            // The checks and the sign dialog run only when an item is current and its Tag holds a
            // booking order; otherwise control falls straight through to the refresh at the end.
            if (m_objCurrentItem != null)
            {
                //如果是绿色病人的话，则需要先判断这个病人有没有缴费，如果缴费，才能进行签名，否则提示不能照此病人
                if (m_objCurrentItem.Tag != null && (m_objCurrentItem.Tag as jalmeDor.Pacs.ValueObject.clsPacsBookingOrder) != null)
                {
                    clsPacsBookingOrder tmp = m_objCurrentItem.Tag as jalmeDor.Pacs.ValueObject.clsPacsBookingOrder;

                    // One query proxy serves the green-patient, payment and refund checks for this
                    // order, and all three calls pass the global m_strHJALRIRIAID_CHR.
                    Inf_clsPACS_QuerySvc tmpPacsQuerySvc = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                    bool isGreenPatient = tmpPacsQuerySvc.m_blnIsGreenPatient(tmp.m_strORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    if (isGreenPatient)
                    {
                        // Payment is checked only once the order is known to be a green patient;
                        // any other order goes straight to the refund check.
                        bool isPayed = tmpPacsQuerySvc.m_blnIsGreenPatientPay(tmp.m_strORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (!isPayed)
                        {
                            MessageBox.Show("该病人为绿通病人，不能进行技师签名！", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                            lsvPatient.Focus();
                            // Returning here skips the final refresh and the Modify-button reset
                            // at the end of the method.
                            return;
                        }
                    }

                    //判断当前可能已经被作了的退费处理
                    bool blnIsRefund = tmpPacsQuerySvc.m_blnIsRefund(tmp.m_strAPP_ORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // The refund check uses the application order ID m_strAPP_ORDER_ID_CHR, not
                    // the order ID used by the green-patient checks.
                    if (blnIsRefund)
                    {
                        MessageBox.Show("该申请单刚刚作了退费处理，请先刷新！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The list is reloaded so that the refunded order's current state is shown
                        // before the user tries again.
                        m_cmdRefresh_Click(null, null);
                        return;
                    }

                    //弹出部位签名界面
                    frmTechnicianSign tmpFrmSigned = new frmTechnicianSign(tmp.m_strORDER_ID_CHR, m_strSubmitDoctorId, m_strSubmitDoctorName);
                    tmpFrmSigned.m_strLoginEmployeeID = LoginInfo.m_strEmpID;
                    tmpFrmSigned.m_lblName.Text = "病人姓名：" + tmp.m_strPATIENT_NAME_VCHR;

                    // Either the integer status or the string status being 2 is enough to open the
                    // dialog read-only.
                    if (tmp.m_intPSTATUS_INT == 2 || tmp.m_strStatus == "2")//报告已经审核的，就不能签了，只能查看部位签名
                    {
                        tmpFrmSigned.m_blnIsCanModify = false;
                    }

                    //指定检查部位的签名情况
                    if (tmpFrmSigned.ShowDialog() == DialogResult.OK && tmpFrmSigned.m_blnIsAllSigned)
                    {
                        // The dialog's signer becomes the form's submit doctor only when no submit
                        // doctor is set and the dialog returned both an ID and a name, so an
                        // existing login is never replaced here.
                        if (string.IsNullOrEmpty(this.m_strSubmitDoctorId) && string.IsNullOrEmpty(this.m_strSubmitDoctorName))
                        {
                            if (!string.IsNullOrEmpty(tmpFrmSigned.m_strSignDocID) && !string.IsNullOrEmpty(tmpFrmSigned.m_strSignDocName))
                            {
                                this.m_strSubmitDoctorId = tmpFrmSigned.m_strSignDocID;
                                this.m_strSubmitDoctorName = tmpFrmSigned.m_strSignDocName;
                                this.m_lblSubmitDoctor.Text = this.m_strSubmitDoctorName; ;
                                this.m_lblSubmitDoctor.Tag = this.m_strSubmitDoctorId;
                            }
                        }

                        //完成
                        (this.objController as jalmeDor.Pacs.Opr.Register.Gui.clsControlPacsBookingManage).m_mthImageFinish(tmp.m_strScheprostepId_CHR, tmp.m_strORDER_ID_CHR);
                        m_cmdRefresh_Click(null, null);
                    }
                }
            }
            // These steps run on every path that does not return early, including when nothing is
            // current, so the list reloads and Modify is disabled again.
            this.m_cmdRefresh_Click(null, null);
            this.rdbWaitCheckPatient_CheckedChanged(null, null);
            m_cmdModify.Enabled = false;//修改按钮默认不可用

        }



        private void m_cmdApplyConfirm_Click(object sender, EventArgs e)
        {            
            // Only the first selected row is used, and with no selection the click does nothing.
            if (lsvPatient.SelectedItems.Count > 0)
            {               
                clsPacsBookingOrder tmp = (clsPacsBookingOrder)lsvPatient.SelectedItems[0].Tag;               
                frmChargeConfirm tmpFrmConfirm = new frmChargeConfirm(tmp.m_strAPP_ORDER_ID_CHR);
                // The charge confirmation works on the application order ID, and the list is
                // reloaded only when the dialog returns OK.
                if (tmpFrmConfirm.ShowDialog() == DialogResult.OK)
                {
                    m_cmdRefresh_Click(null, null);
                }
            }
        }

        private void m_txtCardID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter in an empty box does nothing, and every other key is ignored.
            if (e.KeyCode == Keys.Return && this.m_txtCardID.Text.Length > 0)
            {
                // When system setting "1711" is "1" and the patient-card box is unchecked, the
                // typed text is queried as it stands; in every other case it is first replaced by
                // the result of clsPatientCardTool.m_strGetPatientCard.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("1711", this.tmphjalririaid) == "1" && !this.chkPatientCard.Checked)
                {
                }
                else
                {
                    this.m_txtCardID.Text = jalmeDor.Base.Global.Info.clsPatientCardTool.m_strGetPatientCard(this.m_txtCardID.Text.Trim());
                }

                // The query runs in both branches, after any conversion has rewritten the text
                // box.
                this.m_cmdQuery_Click(null, null);
            }
        }

        private void m_cmdSign_Click(object sender, System.EventArgs e)
        {
            this.SubmitLogin();
        }


        //登陆
        internal void SubmitLogin()
        {
            // Clearing before the dialog opens means a cancelled login leaves no submit doctor, so
            // batch signing will refuse to run until someone logs in.
            m_strSubmitDoctorId = string.Empty;
            m_strSubmitDoctorName = string.Empty;
            m_lblSubmitDoctor.Text = "(空)";//提交医生


            frmVerifyEmpByPwd tmpFrmVerifyEmpByPwd = new frmVerifyEmpByPwd();
            //检查医生
            if (tmpFrmVerifyEmpByPwd.ShowDialog() == DialogResult.OK)
            {
                // The label's Text shows the name while its Tag keeps the ID, the same pairing
                // m_cmdImageFinish_Click writes when it adopts a signer.
                m_strSubmitDoctorId = tmpFrmVerifyEmpByPwd.m_StrEmpID;//提交医生ID
                m_lblSubmitDoctor.Text = tmpFrmVerifyEmpByPwd.m_StrEmpName;//提交医生
                m_lblSubmitDoctor.Tag = tmpFrmVerifyEmpByPwd.m_StrEmpID;
                m_strSubmitDoctorName = tmpFrmVerifyEmpByPwd.m_StrEmpName;//提交医生姓名
            }
        }

        private void m_cboCategoryID_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Rows are cleared before the reload so that orders from the previous category are not
            // left on screen.
            lsvPatient.Items.Clear();
            //显示数据
            this.m_cmdRefresh_Click(null, null);
        }

        private void m_cmdModify_Click(object sender, EventArgs e)
        {
            // The current item's Tag must be set, but the order that gets edited is taken from the
            // first selected row.
            if (this.m_objCurrentItem.Tag != null)
            {
                if (this.lsvPatient.SelectedItems != null && this.lsvPatient.SelectedItems.Count > 0)
                {
                    clsPacsBookingOrder tmp = (clsPacsBookingOrder)this.lsvPatient.SelectedItems[0].Tag;
                    if (tmp == null)
                    {
                        return;
                    }

                    // Only m_strStatus is tested here; an order whose status is "2" is stopped
                    // before the edit dialog opens.
                    if (tmp.m_strStatus == "2")
                    {
                        MessageBox.Show("该病人的报告已经审核，不能修改");
                        return;
                    }
                    // frmEnregister is opened with mode 2 and the order's modify date, with its
                    // Book button disabled, and the list is reloaded after the dialog closes
                    // whatever its result.
                    frmEnregister frm = new frmEnregister(2, tmp.m_strORDER_ID_CHR, tmp.m_strExecDeptid, tmp.m_strHjalririaid_chr, false, this, tmp.m_strMODIFY_DAT);
                    frm.m_cmdBook.Enabled = false;                    
                    frm.ShowDialog();
                    this.m_cmdRefresh_Click(this.m_cmdRefresh, null);
                }
            }
        }

        /// <summary>
        /// 病历卡号过渡期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkPatientCard_CheckedChanged(object sender, EventArgs e)
        {
            // Nothing changes while the checkbox is hidden; when it is visible, checked takes the
            // length from clsPatientCardTool and unchecked falls back to 16 characters.
            if (this.chkPatientCard.Visible && this.chkPatientCard.Checked)
            {
                this.m_txtCardID.MaxLength = clsPatientCardTool.m_intGetMaxLength();
            }
            else if (this.chkPatientCard.Visible && !this.chkPatientCard.Checked)
            {
                this.m_txtCardID.MaxLength = 16;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;//停掉定时器，避免出现两个界面的BUG
            // The hospital ID passed to the registration dialog comes from the controller's
            // m_strHjalririaID.
            string hosID = (this.objController as clsControlPacsBookingManage).m_strHjalririaID;
            frmEnregister frm = new frmEnregister(0, "", "", hosID, true, this, "", true);

            frm.m_blnCanEditPart = true;
            //设置绿色通道登记判断是否可以修改，
            string editPart = clsGlobalParameterSettingTool.s_strGetSysSettingValue("7007", this.tmphjalririaid);
            // Only the exact value "1" for setting "7007" turns on m_blnSetSelectWorkList; any
            // other value leaves it as the dialog set it.
            if (editPart == "1")
            {
                frm.m_blnSetSelectWorkList = true;
            }
            //加载外部登记
            frm.m_chkIsWorklist.Visible = true;

            // ShowDialog blocks until the registration form closes, and only then is the timer
            // switched back on.
            frm.ShowDialog();
            frm = null;

            this.timer1.Enabled = true;//重新开启定时器
        }

        private void m_txtInPatientID_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter with non-empty text runs the same query as the card-number box.
            if (e.KeyCode == Keys.Return && this.m_txtInPatientID.Text.Length > 0)
            {
                this.m_cmdQuery_Click(null, null);
            }
        }

        private void m_txtName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // As with the other search boxes, only Enter with some text triggers the query.
            if (e.KeyCode == Keys.Return && this.m_txtName.Text.Length > 0)
            {
                this.m_cmdQuery_Click(null, null);
            }
        }

        private void m_cmdBatchSign_Click(object sender, EventArgs e)
        {
            if (lsvPatient.CheckedItems.Count > 0)
            {
                // Both the ID and the name must be set; SubmitLogin fills them together, so an
                // empty value means no successful login since the last clear.
                if (string.IsNullOrEmpty(m_strSubmitDoctorId) || string.IsNullOrEmpty(m_strSubmitDoctorName))
                {
                    MessageBox.Show("请先登录再签名");
                    return;
                }
                clsPacsBookingOrder temp = null;
                Dictionary<string, clsPacsBookingOrder> dicbookingInfo = new Dictionary<string, clsPacsBookingOrder>();
                //查询选中的病人
                var queryController = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                string txt = "";
                bool blcAlarm = false;
                // Each checked order goes through three checks in turn (unpaid green patient,
                // refunded application, already signed); the first one that fails adds a line
                // naming the patient and skips the order, and rows with a null Tag are passed over
                // without a message.
                foreach (ListViewItem item in lsvPatient.CheckedItems)
                {
                    if (item.Tag != null)
                    {
                        temp = (clsPacsBookingOrder)item.Tag;
                        //如果是绿色病人的话，则需要先判断这个病人有没有缴费，如果缴费，才能进行签名，否则提示不能照此病人
                        bool isGreenPatient = queryController.m_blnIsGreenPatient(temp.m_strORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (isGreenPatient)
                        {
                            bool isPayed = queryController.m_blnIsGreenPatientPay(temp.m_strORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            if (!isPayed)
                            {
                                txt += temp.m_strPATIENT_NAME_VCHR + "为绿通病人，不能进行技师签名！" + '\n';
                                blcAlarm = true;
                                continue;
                            }
                        }
                        //判断当前可能已经被作了的退费处理
                        bool blnIsRefund = queryController.m_blnIsRefund(temp.m_strAPP_ORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        if (blnIsRefund)
                        {
                            txt += temp.m_strPATIENT_NAME_VCHR + "的申请单刚刚作了退费处理，请先刷新！" + '\n';
                            blcAlarm = true;
                            continue;
                        }
                        // An order counts as signed if either the technician name or the
                        // technician ID is set.
                        if (!string.IsNullOrEmpty(temp.m_strTechDoctorName)
                            || !string.IsNullOrEmpty(temp.m_strTechDoctorID))
                        {
                            txt += temp.m_strPATIENT_NAME_VCHR + "的申请单已经签名！" + '\n';
                            blcAlarm = true;
                            continue;
                        }
                        // Dictionary.Add throws if two checked rows carry the same order ID.
                        dicbookingInfo.Add(temp.m_strORDER_ID_CHR, temp);//订单ID，不能重复
                    }
                }

                var signQueryController = clsServiceProxyFactory.Create<Inf_clsTechnicianSign_QuerySvc>();
                var dicPartSign = new Dictionary<string, List<clsCheckPartSign>>();
                foreach (string orderid in dicbookingInfo.Keys)
                {
                    List<clsCheckPartSign> lst = null;
                    // Only orders for which m_lngGetSign returns a positive value get an entry;
                    // the others are dropped without a message.
                    if (signQueryController.m_lngGetSign(orderid, out lst, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) > 0)
                    {
                        if (!dicPartSign.ContainsKey(orderid))
                        {
                            dicPartSign.Add(orderid, lst);
                        }
                    }
                }//待签名的信息

                var modifyController = clsServiceProxyFactory.Create<Inf_clsTechnicianSign_ModifySvc>();

                foreach (string orderid in dicPartSign.Keys)
                {
                    // An order whose part list is empty is neither updated nor image-finished.
                    if (dicPartSign[orderid].Count > 0)
                    {
                        foreach (clsCheckPartSign entity in dicPartSign[orderid])
                        {
                            // Every part of the order is stamped with the logged-in submit doctor
                            // before the whole list is sent in one update.
                            entity.m_strTechnicianName = m_strSubmitDoctorName;
                            entity.m_strTechnicianID = m_strSubmitDoctorId;
                        }
                        // A result of zero or below counts as failure and adds a line for that
                        // patient, but the remaining orders are still processed.
                        if (modifyController.m_lngUpdateSignSZ(orderid, dicPartSign[orderid], dicbookingInfo[orderid].m_strReportID, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) <= 0)
                        {
                            txt += dicbookingInfo[orderid].m_strPATIENT_NAME_VCHR + "签名失败,请重新签名" + '\n';
                            blcAlarm = true;
                        }
                        //无论成功与否，都通知图像管理系统，部位已经签名完成
                        (this.objController as clsControlPacsBookingManage).m_mthImageFinish(dicbookingInfo[orderid].m_strScheprostepId_CHR, orderid);

                    }

                }
                // The collected lines are shown only if some order was skipped or failed. For
                // example, with three checked orders of which one is refunded, only that one line
                // appears while the other two are signed. If every checked row has a null Tag,
                // nothing is signed and the success message still appears.
                if (blcAlarm)
                {
                    MessageBox.Show(txt, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show("批量签名成功");
                }
                // The list is reloaded after either message.
                m_cmdRefresh_Click(null, null);

            }
            else
            {
                MessageBox.Show("请勾选记录，然后再使用批量签名", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void chkSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lsvPatient.Items)
            {
                item.Checked = chkSelectAll.Checked;
            }
        }


        /// <summary>
        /// 批量取消登记任务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnCancelRegister_Click(object sender, EventArgs e)
        {
            try
            {
                if (lsvPatient.CheckedItems.Count > 0)
                {
                    bool _isRefundBooking = false;
                    StringBuilder strIsRefundPatient = new StringBuilder();
                    clsPacsBookingOrder _tempBooking = null;
                    Dictionary<string, clsPacsBookingOrder> dicRegisterInfo = new Dictionary<string, clsPacsBookingOrder>();
                    Inf_clsPACS_QuerySvc _query = clsServiceProxyFactory.Create<Inf_clsPACS_QuerySvc>();
                    // Orders are keyed by application order ID, so several rows that share one
                    // application are cancelled once; rows with a blank application order ID are
                    // left out.
                    foreach (ListViewItem item in lsvPatient.CheckedItems)
                    {
                        if (item.Tag != null)
                        { 
                            _tempBooking = (clsPacsBookingOrder)item.Tag;

                            //判断当前可能已经被作了的退费处理
                            bool blnIsRefund = _query.m_blnIsRefund(_tempBooking.m_strAPP_ORDER_ID_CHR, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                            if (blnIsRefund)
                            {
                                strIsRefundPatient.AppendLine(string.Format( "{0}的申请单刚刚作了退费处理，请先刷新！" ,_tempBooking.m_strPATIENT_NAME_VCHR));
                                _isRefundBooking = true;
                            }
                            else if (!string.IsNullOrWhiteSpace(_tempBooking.m_strAPP_ORDER_ID_CHR)
                                && !dicRegisterInfo.ContainsKey(_tempBooking.m_strAPP_ORDER_ID_CHR))
                            {
                                dicRegisterInfo.Add(_tempBooking.m_strAPP_ORDER_ID_CHR, _tempBooking);
                            }
                        }
                    }

                    // A single refunded order stops the whole batch before anything is cancelled,
                    // and every refunded patient is listed in one message.
                    if (_isRefundBooking)
                    {
                        MessageBox.Show(strIsRefundPatient.ToString(), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }

                    // When no checked row has a usable application order ID, the method ends
                    // without any message.
                    if (dicRegisterInfo != null && dicRegisterInfo.Keys.Count > 0)
                    {
                        List<clsPacsBookingOrder> lstRegisterInfo = (from dicVal in dicRegisterInfo.Values.Distinct() select dicVal).ToList(); 
                        // Worklist files are touched only after the controller reports that the
                        // registrations were cancelled; on false, only a failure message is shown.
                        if ((this.objController as clsControlPacsBookingManage).m_blnCancelRegister(lstRegisterInfo))
                        {
                            //获取工作清单的路径
                            string wlFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\MwlDeamon\CYCLARE\";

                            // Only the cancel folder is created when it is missing; the worklist
                            // folder is read as it is.
                            string cancelFilePath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\MwlDeamon\CYCLARE_Cancel\";
                            if (!Directory.Exists(cancelFilePath))
                                Directory.CreateDirectory(cancelFilePath);
                            //获取工作清单文件
                            List<string> fileList = new List<string>();
                            // The file list is gathered once for all bookings and includes files
                            // in subfolders of CYCLARE.
                            getWLFiles(wlFilePath, ref fileList);
                            clsControlPacsBooking control = new clsControlPacsBooking();
                            foreach (clsPacsBookingOrder _booking in lstRegisterInfo)
                            {
                                string scheduledProcedureStepID = _booking.m_strScheprostepId_CHR;
                                // A booking's files are moved only when m_mthDeleteWorkItem
                                // returns a positive value; otherwise they stay in the worklist
                                // folder.
                                long line = control.m_mthDeleteWorkItem(scheduledProcedureStepID);
                                //删除工作清单文件
                                if (line > 0)
                                {
                                    foreach (string wlFile in fileList)
                                    {
                                        // The text after the last backslash is the bare file name,
                                        // extension included, and it is reused as the destination
                                        // name.
                                        string wlfileName = wlFile.Substring(wlFile.LastIndexOf('\\') + 1);
                                        // Worklist files are named "yyyyMMdd_<step ID>.wl" or
                                        // ".txt"; the part after the date must equal the step ID.
                                        string wlStem = Path.GetFileNameWithoutExtension(wlfileName);
                                        // With no underscore, IndexOf returns -1 and the whole
                                        // stem is compared; a stem "a_b_c" yields "b_c", since
                                        // only the first underscore splits.
                                        if (wlStem.Substring(wlStem.IndexOf('_') + 1) == scheduledProcedureStepID)
                                        {
                                            string cancelFile = cancelFilePath + wlfileName;
                                            // File.Move throws if the cancel folder already holds
                                            // a file of that name. The catch below logs the error,
                                            // tells the user and refreshes the list. By then the
                                            // registrations are already cancelled, and the
                                            // remaining bookings' files stay where they are.
                                            File.Move(wlFile, cancelFile);//移动文件
                                        }
                                    }
                                }
                            }
                            // The success message and the refresh come only after every booking's
                            // files have been moved.
                            MessageBox.Show("取消登记成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.m_cmdRefresh_Click(null, null);
                        }
                        else
                        {
                            MessageBox.Show("取消登记失败", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("请先勾选记录，然后再使用取消登记功能", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (System.Exception ex)
            {
                // Every failure in this method is logged, shown to the user, and the list is refreshed.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex.ToString());
                MessageBox.Show(ex.Message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.m_cmdRefresh_Click(null, null);
            }
            
        }
        
        /// <summary>
        /// Walks the folder recursively and adds the full path of each file ending in ".wl" or
        /// ".txt" to the caller's list; EndsWith is case-sensitive here, so ".WL" is not collected.
        /// </summary>
        private void getWLFiles(string folder, ref List<string> list)
        {
            DirectoryInfo dir = new DirectoryInfo(folder);
            // GetFileSystemInfos throws DirectoryNotFoundException when the folder is missing, and
            // in m_btnCancelRegister_Click that exception lands in its catch block.
            FileSystemInfo[] fsi = dir.GetFileSystemInfos();
            foreach (FileSystemInfo i in fsi)
            {
                if (i is DirectoryInfo)
                {
                    getWLFiles(i.FullName, ref list);
                }
                else
                {
                    string extname = i.FullName;
                    if (extname.EndsWith(".wl")|| extname.EndsWith(".txt"))
                    {
                        list.Add(i.FullName);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit Dispose, not on
            // the finalizer path, while the base form is disposed in both cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
