/*
 * Handles the inpatient order-entry form's buttons and menus. The commit handler runs the entered
 * orders through a chain of checks before calling the domain object's commit form. The checks are
 * the leave-bed check, disease-report prompts, rational-drug-use analyses, an information-post
 * exchange, insurance audits from assemblies loaded at run time, a drug-grade check and a PASS
 * check. Any check that blocks ends the handler with return, so m_mthShowCommitForm is never
 * reached. The other handlers pass work to m_objDomain, move focus, enable context-menu items from
 * the status of the current or selected order, and refresh patient data. The handlers share
 * m_objDomain, m_ctlPatient and m_objCurrentOrder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Control;
using jalmeDor.Ipd.ValueObject;
using System.Reflection;
using System.Xml;
using jalmeDor.Ums.Interface;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Doctor.Gui
{
    public partial class frmBIHOrderInput : frmMDI_Child_Base
    {
        #region 事件处理程
        /// <summary>
        /// 按钮事件处理程
        /// </summary>
        private void m_cmdToCommit_Click(object sender, EventArgs e)
        {
            // With an empty grid nothing is checked or committed, and the final else only shows a
            // prompt.
            if (this.m_dtvOrder.RowCount > 0)
            {
                //检查该患者是否已经离床，如果已离床则不允许再录入医嘱
                bool blnIsLeaveBed = false;
                // The data-access object is created for one query and disposed at once; the
                // quality-control query below does the same.
                clsDcl_InputOrder objIpdOrder = new clsDcl_InputOrder();
                blnIsLeaveBed = objIpdOrder.m_blnDclIsLeaveBed(m_ctlPatient.m_objPatient.m_strRegisterID);
                objIpdOrder.Dispose();
                objIpdOrder = null;
                // When the patient has left the bed, only the message is shown, and none of the
                // later checks or the commit form run.
                if (blnIsLeaveBed == true)
                {
                    MessageBox.Show("该病人已经离床，不能再录入医嘱！");
                }
                else
                {
                    //开医嘱时，需要检查病人是否存在病种上报情况，如信息填写不完整，需进一步进行弹窗提示
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GDHjalriria && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.GDHjalriria_Haizhu))
                    {
                        // Exactly one row brings up the open-order prompt; more rows query
                        // quality-control data instead. The result of either ShowDialog is not
                        // read, so the commit goes on after the dialog closes.
                        if (this.m_dtvOrder.Rows.Count == 1)
                        {
                            frmPromptMessage prm = new frmPromptMessage((int)enmVerify.OpenOrder, m_ctlPatient.m_objPatient.m_strRegisterID);
                            prm.Text = "请根据实际情况勾选";
                            prm.ShowDialog();
                        }
                        else
                        {
                            DataTable dtbMain = null;
                            //根据病人ID获取是否有单病种，如果有进行弹窗提示
                            clsDcl_InputOrder objIpdOrderData = new clsDcl_InputOrder();
                            // Only the first returned row is examined.
                            objIpdOrderData.m_lngDclGetQualityControlData(m_ctlPatient.m_objPatient.m_strRegisterID, out dtbMain);
                            objIpdOrderData.Dispose();
                            objIpdOrderData = null;
                            //回传值不为空
                            if (dtbMain.Rows.Count > 0)
                            {
                                //是否有单病种，是否进行了网络报告
                                if (dtbMain.Rows[0]["singledisease_int"].ToString() == "1" && dtbMain.Rows[0]["networkreport"].ToString() == "0")
                                {
                                    frmPromptMessage prm = new frmPromptMessage((int)enmVerify.SingleDiseaseReport, m_ctlPatient.m_objPatient.m_strRegisterID, dtbMain);
                                    prm.Text = "请勾选是否已进行网络报告";
                                    prm.ShowDialog();
                                }
                            }
                        }
                    }
                    //大同合理用药
                    if (m_blnUseDTHLYY)
                    {
                        // The VO built here is the one both the analysis and the save calls
                        // receive.
                        clsIncompatibility_VO_Sellanor objHLYY = m_objDomain.m_objMarkDTHlyyVO(1);
                        // Only FY hjalriria analyses without saving first and may stop here. Other
                        // hjalririas save the result directly, with no prompt.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.FYHjalriria)
                        {
                            // Return 0 saves at once, 1 lets the doctor choose, and 2 blocks. Any
                            // other value matches no case, so nothing is saved and the handler
                            // continues to the next check.
                            switch (clsUseMedSafe_Sellanor.m_intAnalysis_NotSaveResult_ZY(objHLYY))
                            {

                                case 0:
                                    //没有分析结果则直接保存
                                    clsUseMedSafe_Sellanor.m_intAnalysis_SaveResult_ZY(objHLYY);
                                    break;
                                case 1:
                                    if (MessageBox.Show("医嘱存在一般问题，是否保存!", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                                    {
                                        clsUseMedSafe_Sellanor.m_intAnalysis_SaveResult_ZY(objHLYY);
                                        // Refresh runs with the employee number on both branches,
                                        // whether or not the result was saved.
                                        clsUseMedSafe_Sellanor.m_mthRefresh(this.LoginInfo.m_strEmpNo);
                                    }
                                    else
                                    {
                                        clsUseMedSafe_Sellanor.m_mthRefresh(this.LoginInfo.m_strEmpNo);
                                        return;
                                    }
                                    break;
                                case 2:
                                    // A serious problem always ends the commit; the doctor must
                                    // change the orders and commit again.
                                    MessageBox.Show("医嘱存在严重问题!请按提示修改!");
                                    clsUseMedSafe_Sellanor.m_mthRefresh(this.LoginInfo.m_strEmpNo);
                                    return;
                            }
                        }
                        else
                        {
                            if (m_blnUseDTHLYY)
                            {
                                clsUseMedSafe_Sellanor.m_intAnalysis_SaveResult_ZY(objHLYY);
                            }
                        }

                    }
                    #region 合理用药 对上传信息的数据进行拼排
                    if (m_blnHisInfoPost)
                    {
                        //--通过信息发布接口提交数据.
                        List<clsHisInfoPost_VO> listVO = m_objDomain.m_hisHisInfoPost();
                        // --患者信息 --//
                        clsHisInfoPost_VO_User HisUserinfoVo = m_objDomain.m_hisUserInfoVO();

                        // The patient VO and the order list are turned into one XML request, and
                        // the reply comes back as XML too.
                        clsHisInfoPost objHisInfoPost = new clsHisInfoPost();
                        //--返回的xml
                        string strXMLip = objHisInfoPost.m_strConversionXML(HisUserinfoVo, listVO);
                        //--返回的结果也是xml格式
                        string strResult = clsHisInfoPost.runxxxxx(strXMLip);
                        //--将结果转换为xml
                        XmlDocument docXmlDocument = new XmlDocument();
                        // With no resolver, parsing fetches no external DTDs or entities named in
                        // the reply.
                        docXmlDocument.XmlResolver = null;
                        docXmlDocument.LoadXml(strResult);
                        XmlElement docXmlElement = (XmlElement)docXmlDocument.DocumentElement;
                        string saveOrEdit = "";
                        // A reply with no child nodes, or with no saveOrEdit element, leaves
                        // saveOrEdit empty, and the commit goes on.
                        if (docXmlElement.ChildNodes.Count > 0)
                        {
                            //--项目类型.
                            if (docXmlElement.SelectSingleNode("saveOrEdit") != null)
                            {
                                saveOrEdit = docXmlElement.SelectSingleNode("saveOrEdit").InnerText;
                            }
                        }
                        // Only the exact text "0" stops the commit here.
                        if (saveOrEdit == "0")
                        {
                            return;
                        }
                    } 
                    #endregion
                    //合理用药检查
                    if (m_blnUseHJYHLYY)
                    {
                        // Only -1 blocks; any other return value lets the commit continue.
                        if (m_objDomain.m_objMarkHJYHlyy(1) == -1)
                        {
                            MessageBox.Show("医嘱存在问题!请按提示修改!");
                            return;
                        }
                    }

                    //医保病人开医嘱需要先做终端打卡及送审（在规定的参保病人范围内，做参数控制）
                    if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0156", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1"
                        && clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
                    {
                        // The audit class is loaded from a DLL in the startup folder and called
                        // through dynamic, so its member names are bound only at run time. A
                        // missing file or member raises an exception here.
                        Assembly aAssembly = Assembly.LoadFrom(Application.StartupPath + @"\Ins.GZYBProvince.Gui.dll");
                        dynamic odlgForm = aAssembly.CreateInstance("jalmeDor.Ins.GZYBProvince.Gui.clsCtl_YBSQSZAudit");
                        //出错时外围捕获
                        clsLogText objLogErr = new clsLogText();
                        // The registration ID is logged before the audit, so the log names the
                        // patient even if the audit call throws.
                        objLogErr.LogError("RegisterID"+m_ctlPatient.m_objPatient.m_strRegisterID);
                        //如果终端签到没有成功，点击提交时不允许转交
                        if (!odlgForm.m_mthIpdSQAudit(m_ctlPatient.m_objPatient))
                            return; 
                    }

                    //医保智能审核
                    string strInsType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                    // Insurance type "011" is checked against the pay types in parameter 0001. The
                    // "020" block below uses parameter 0008 instead, and both need
                    // m_blnUseZHYBZNSH.
                    if (m_blnUseZHYBZNSH && strInsType == "011" &&
                        clsGlobalParameterSettingTool.s_strGetSysParameterValue("0001", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
                    {
                        if (!m_objDomain.m_blnAuditZHYBZNSH(m_ctlPatient.m_objPatient))
                        {
                            return;
                        }
                    }
                    //--保存处方前的检查--//
                    if (m_blnUseZHYBZNSH && strInsType == "020" &&
                        clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_ctlPatient.m_objPatient.m_strPayTypeID))
                    {
                        // Like the terminal audit above, this class is loaded and bound at run
                        // time; a false result from m_blnAudit_ZY blocks the commit.
                        Assembly aAssembly = Assembly.LoadFrom(Application.StartupPath + @"\Ins.ExamineAndRemind.Gui.dll");
                        dynamic odlgForm = aAssembly.CreateInstance("jalmeDor.Ins.ExamineAndRemind.Gui.clsInsExamineAndRemindPublic");

                        if (!odlgForm.m_blnAudit_ZY(m_ctlPatient.m_objPatient))
                        {
                            return;
                        }

                    }
                    //提交前检查是否存在抗菌药物超期、无申请单或医生为医师等级权限
                    if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9202", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                    {
                        // This switch is read with s_strGetSysSettingValue, not the parameter
                        // getter the other checks use.
                        if (!this.m_objDomain.CheckUseMedGrade())
                        {
                            return;
                        }
                    } 

                   //Pass_系统在提交前做相应检查
                    if (m_blnUsePASS_SCMK)
                    {
                        // The argument 1 is the same value passed to the other domain-side drug
                        // checks above.
                        if (!this.m_objDomain.m_mtPassCheckAddRows(1))
                        {
                            return;
                        }
                    }


                    //--调用保存处方函数--//
                    m_objDomain.m_mthShowCommitForm();
                }
            }
            else
            {
                MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void m_ctxOtherBill_Popup(object sender, EventArgs e)
        {
            // The popup passes its own menu, so the domain object can build the other-bill items
            // in place.
            this.m_objDomain.m_ctxOtherBill_Popup(this.m_ctxOtherBill);
        }

        private void m_lblOtherBill_Click(object sender, EventArgs e)
        {
            m_objDomain.m_lblOtherBill_Click(sender, e);
        }

        private void m_cmdClose_Click(object sender, EventArgs e)
        {
            this.Close ();
        }

        private void m_ctlOrderDetail_m_evtInputEnd(object sender, EventArgs e)
        {
            // Once detail input ends, focus moves to the save button, so the doctor can save next.
            this.m_cmdSave.Focus();
        }
        internal void m_mthShowMessage(string strMessage)
        {
            // Passing the form as owner keeps the message box modal over this form.
            MessageBox.Show(this, strMessage, "医嘱管理", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void m_ctxGridMenu_Popup(object sender, EventArgs e)
        {
            // All five items are reset first, so no state carries over from an earlier popup.
            this.m_mnuBlankOut.Enabled = false;
            this.m_mnuDelete.Enabled = false;
            this.m_mnuStop.Enabled = false;
            this.m_mnuRetract.Enabled = false;
            this.m_mnuCommitAll.Enabled = false;

            // The order being edited, or else the selected row's order (right-clicking a row selects it without editing it).
            clsBIHOrder objMenuOrder = this.m_objCurrentOrder;
            if (objMenuOrder == null && m_dtvOrder.SelectedRows.Count > 0)
            {
                // Rows whose Tag is not a clsBIHOrder give null, which falls to the else branch.
                objMenuOrder = m_dtvOrder.SelectedRows[0].Tag as clsBIHOrder;
            }
            // Status sets the items: Save enables delete, Abandon enables blank-out, and Committed
            // enables stop and retract. Shook and Stop enable nothing.
            if (m_objDomain.m_blnExistCurrentOrder() && objMenuOrder != null)
            {
                int intStatus = objMenuOrder.m_intStatus;
                int intOrderType = objMenuOrder.m_intExecuteType;
                switch (intStatus)
                {
                    case (int) enmOrderStatus.Save:
                        this.m_mnuDelete.Enabled = true;
                        break;
                    case (int) enmOrderStatus.Abandon:
                        this.m_mnuBlankOut.Enabled = true;
                        break;
                    case (int) enmOrderStatus.Committed:
                        this.m_mnuStop.Enabled = true;
                        this.m_mnuRetract.Enabled = true;
                        break;
                    case (int) enmOrderStatus.Shook:
                        break;
                    case (int) enmOrderStatus.Stop:
                        break;
                }
                // Commit-all is enabled in both branches, so it is on after every popup; only the
                // other four items depend on status.
                this.m_mnuCommitAll.Enabled = true;
            }
            else
            {
                // 新开或延续医嘱
                this.m_mnuCommitAll.Enabled = true;
            }
        }

        public void cmdRefurbish_Click(object sender, System.EventArgs e)
        {
            //病人类型：全部
            this.m_cboOrderList.SelectedIndex = 0;
            //是否要刷新
            m_blnRefrush = true;
            // 根据病人医嘱单生成标准
            m_mthGetColor();
            //--刷新病人信息--//
            this.m_ctlPatient.m_mthGetPatientByAreaBed();
            //清空缓存
            m_objDomain.m_ClearBuffer();
        }
        #endregion
    }
}
