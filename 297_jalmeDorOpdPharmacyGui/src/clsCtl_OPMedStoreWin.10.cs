/*
 * Drives the outpatient pharmacy window's prepare, dispense and return actions for the patient row
 * selected in m_lsvPatientDetial. m_mthClick checks the saved operator, pauses the window timer
 * and dispatches on statusTone: 1 prepares through m_mthDosageData, 2 dispenses through m_mthSend,
 * 3 returns the checked rows. m_mthDosageData checks the send status, may fill storage details,
 * signs the request, calls the domain dosage, then resets call flags, prints, records trace codes
 * and moves the selection. Fields objRecipe, m_objSeleRow and m_objPatientInfo carry the current
 * selection between methods. The alid, alwin and intIndex fields form a queue that t_Tick drains
 * one entry per timer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Auxiliary;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Login.Gui;
using jalmeDor.Base.Login.DBAccess;
using jalmeDor.Pub.Utility;
using jalmeDor.Med.ValueObject;
namespace jalmeDor.Opd.Pharmacy.Gui
{
    /// <summary>
    /// 门诊配发药管理窗口的Controller类
    /// </summary>
    public partial class clsCtl_OPMedStoreWin : clsController_Base
    {
        /// <summary>
        /// 配药操作
        /// </summary>
        /// <param name="strUser">strUser</param>
        /// <param name="strUserName">用户名</param>
        public void m_mthDosageData(string strUser, string strUserName, string m_strUserNo, bool m_blnIsAutoTreate)
        {
            // With no medicine rows there is nothing to prepare, so this branch always returns. If
            // a patient row is selected, the current prescription is offered for void marking.
            // Only a result of 1 removes the row and reselects; any other result returns with no
            // message.
            if (this.m_objViewer.m_lsvMedicineDetail.Items.Count == 0)
            {
                if (this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                {
                    return;
                }
                // Reads objRecipe, so the current prescription must already be assigned;
                // m_mthClick and m_ShowInput set it from the selected m_lsvOpRecDetail row.
                long nullity = this.m_objDomain.m_lngSetNullityData(this.objRecipe.m_strOutpatRecipeID);
                if (nullity == 1)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "空处方！系统己进行无效处理请与系统管理员联系！");
                    this.ClearDe();
                    // After ClearDe the processed row is removed, and the first remaining row is
                    // reloaded through m_mthSelPatientRow and selected. m_mthCount then refreshes
                    // the totals labels.
                    this.m_objViewer.m_lsvPatientDetial.Items.RemoveAt(this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                    if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                    {
                        this.m_mthSelPatientRow(0);
                        this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                        this.m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                    }
                    this.m_mthCount();
                }

                return;
            }

            // Checks every recipe of the selected patient. A recipe with create type "1" stops the
            // automatic path when m_strIsAutoTreateHandWorkRecipe is not "0". m_mthClick passes
            // false for m_blnIsAutoTreate, so a manual prepare never stops here.
            for (int i = 0; i < ((clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag).m_objRecipeList.Count; i++)
            {
                if (((clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag).m_objRecipeList[i].m_strCreatetype == "1" && this.m_objViewer.m_strIsAutoTreateHandWorkRecipe != "0" && m_blnIsAutoTreate)
                {
                    return;
                }
            }

            //获得当前配药人的信息
            clst_opr_nurseexecute[] objTreaterArray = m_mthGetVo(strUser);

            // m_objPatientInfo is read later by the call-flag branches. It is cast with "as",
            // while the same Tag is hard-cast on the next lines.
            m_objPatientInfo = this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag as clsMedStorePatientListInfo;

            long lngRes = -1;
            string strStatus = string.Empty;

            //处方号
            int lngSid = int.Parse(this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[5].Text.ToString());
            m_objSeleRow = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;

            //判断该病人当前处方是否已经发药
            lngRes = this.m_objDomain.m_lngGetRecipeSendStatusBySid(Convert.ToInt64(lngSid), out strStatus);
            if (lngRes > 0 && strStatus == "1")
            {
                clsDS_Outstorage_Detail[] outdetails = null;
                clsDS_StorageDetail_VO[] updetails = null;

                // In subtract mode "0" both detail arrays are filled here before dosage. In any
                // other mode they stay null, and the mode string passed to m_lngDosage goes with
                // them.
                if (this.m_objViewer.m_strSubtractMode == "0")
                {
                    //取得库存明细
                    this.m_mthSubtractStorage(strUser, this.objRecipe, ref updetails, ref outdetails);
                }

                //此处数字签名
                List<clsDSEncryption_VO> objSignatureList;
                // Signs with type 0 over the serial number string. A false result returns before
                // the dosage call, so nothing has been written.
                if (!this.m_blnDigitalSign(0, lngSid.ToString(), strUser, strUserName, out objSignatureList))
                {
                    return;
                }


                string strReturnValue = string.Empty;
                //配药
                lngRes = this.m_objDomain.m_lngDosage(objTreaterArray,
                        this.m_objViewer.statusWindows.strWindowID,
                        ((clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag).m_strSENDWINDOWID,
                        Convert.ToInt32(lngSid),
                        updetails,
                        ref outdetails,
                        this.m_objViewer.m_strSubtractMode,
                        this.m_objViewer.LoginInfo.m_strHjalririaId,
                        objSignatureList, //增加更新服务器端数据库的数字签名参数
                        out strReturnValue
                    );


                if (lngRes < 0)
                {
                    MessageBox.Show(this.m_objViewer, "配药失败，当前处方已经发生变化（或退费），请刷新后重新操作！" + strReturnValue, "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    return;
                }


                //是否屏保   aps3(颈腰/医生站) ，窗口可以叫号，选择入院病人语音提示
                if ((this.m_objViewer.m_strDrudID == "0001" || this.m_objViewer.m_strDrudID == "0007") &&
                    (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.aps3) &&
                    this.m_objViewer.statusWindows.statusTone == 1 && this.m_objViewer.m_intAutoScreen == 1 &&
                    this.m_objViewer.m_strCall4039 == "1")
                {
                    // The field t is replaced on every qualifying dosage, and t_Tick stops and
                    // disposes the timer that raised the tick.
                    t = new System.Windows.Forms.Timer();
                    t.Interval = Convert.ToInt32(this.m_objViewer.m_undSPSJ.Value) * 1000;
                    t.Tick += new EventHandler(t_Tick);
                    // alid and alwin are appended in pairs, so t_Tick reads the serial number and
                    // window ID at the same intIndex.
                    alid.Add(m_objPatientInfo.m_strSID_INT);
                    alwin.Add(m_objPatientInfo.m_strSENDWINDOWID);
                    t.Start();
                }
                //调配时语音提示
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.hexi)
                {
                    // For hexi, and for fs below, the called flag and current-call flag are reset
                    // to 0 right away instead of through a timer.
                    int f = 0;
                    this.m_lngUpdateRecipeSendCalledFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), f);
                    this.m_lngUpdateRecipeSendCurrentCallFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), m_objPatientInfo.m_strSENDWINDOWID, f);
                }
                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.fs)
                {
                    int f = 0;
                    this.m_lngUpdateRecipeSendCalledFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), f);
                    this.m_lngUpdateRecipeSendCurrentCallFlag(Convert.ToInt64(m_objPatientInfo.m_strSID_INT), m_objPatientInfo.m_strSENDWINDOWID, f);
                }

                else if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.norravia && this.m_objViewer.statusWindows.statusTone == 1 && this.m_objViewer.m_intAutoScreen == 1 && this.m_objViewer.m_strCall4039 == "1" && this.m_objViewer.rdbWest.Checked)
                {
                    t = new System.Windows.Forms.Timer();
                    t.Interval = Convert.ToInt32(this.m_objViewer.m_undSPSJ.Value) * 1000;
                    t.Tick += new EventHandler(t_Tick);
                    alid.Add(m_objPatientInfo.m_strSID_INT);
                    alwin.Add(m_objPatientInfo.m_strSENDWINDOWID);
                    t.Start();
                }
            }
            else
            {
                // Chooses a message by status; "-1" and "9" show the same returned-medicine text.
                // The method then returns in every case, so nothing below runs.
                if (strStatus == "2")
                {
                    MessageBox.Show(this.m_objViewer, "该病人已经配药，不能再进行配药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (strStatus == "3")
                {
                    MessageBox.Show(this.m_objViewer, "该病人已经发药，不能再进行配药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (strStatus == "-1")
                {
                    MessageBox.Show(this.m_objViewer, "该病人已经退药，不能再进行配药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (strStatus == "-2")
                {
                    MessageBox.Show(this.m_objViewer, "该病人已经退费，不能再进行配药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else if (strStatus == "9")
                {
                    MessageBox.Show(this.m_objViewer, "该病人已经退药，不能再进行配药！", "系统提示信息", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                return;
            }

            // blnFlag decides whether the first row is selected at the end. It is cleared when the
            // next row has already been selected, or when the dosage failed.
            bool blnFlag = true;
            if (lngRes == 1)
            {
                #region 调配处方的操作
                System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>> list = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, string>>();

                #region 将调配的产品信息添加到列表

                // When setting 9701 is "1", one dictionary is built per medicine row. Each holds
                // the patient name (fifth column of the first m_lsvOpRecDetail row), medicine ID,
                // print name, spec (column 1), amount (column 8), unit (column 9), insurance code
                // and recipe ID. With the setting off, the list stays empty.
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("9701", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                {
                    for (int i = 0; i < this.m_objViewer.m_lsvMedicineDetail.Items.Count; i++)
                    {
                        ListViewItem stud1 = this.m_objViewer.m_lsvMedicineDetail.Items[i];
                        DataRow dr = this.m_objViewer.m_lsvMedicineDetail.Items[i].Tag as DataRow;
                        System.Collections.Generic.Dictionary<string, string> dic = new System.Collections.Generic.Dictionary<string, string>();
                        dic.Add("PatName", this.m_objViewer.m_lsvOpRecDetail.Items[0].SubItems[4].Text.ToString().Trim());
                        dic.Add("MedID", dr["medicineid_chr"].ToString());
                        dic.Add("DrugName", dr["printname_vchr"].ToString());
                        dic.Add("Spec", stud1.SubItems[1].Text);
                        dic.Add("Amount", stud1.SubItems[8].Text);
                        dic.Add("Unit", stud1.SubItems[9].Text);
                        dic.Add("YBCode", dr["insuranceid_vchr"].ToString());
                        dic.Add("outpatrecipeid_chr", dr["outpatrecipeid_chr"].ToString());
                        list.Add(dic);
                    }
                }

                #endregion 将调配的产品信息添加到列表

                #region 获取是否自动打印处方
                // Auto-prints a recipe only when m_strPrintRecipe is "1". The row's autoprint flag
                // must also be "0", its recipe type name non-empty, and its first recipe's create
                // type "0". Only that first recipe ID is queued. Any exception is swallowed, so a
                // print failure leaves the completed dosage in place.
                if (this.m_objViewer.m_strPrintRecipe == "1")
                {
                    try
                    {
                        ArrayList alsid = new ArrayList();
                        ArrayList alRecipeid = new ArrayList();
                        if (m_objSeleRow.m_strAUTOPRINT_INT == "0")
                        {
                            if (!string.IsNullOrEmpty(m_objSeleRow.m_strRecipeTypeName))
                            {
                                if (m_objSeleRow.m_objRecipeList[0].m_strCreatetype == "0")
                                {
                                    alRecipeid.Add(m_objSeleRow.m_objRecipeList[0].m_strOUTPATRECIPEID_CHR);
                                    if (!alsid.Contains(m_objSeleRow.m_strSID_INT))
                                    {
                                        alsid.Add(m_objSeleRow.m_strSID_INT);
                                    }
                                }
                            }
                        }
                        if (alsid.Count > 0)
                        {
                            //更新处方已经打印标记（此方法目前只支持药房打印。如果存在医生窗口（只能开处方的窗口）打印处方，则此方法需要进行相应处理！）
                            this.m_objDomain.m_lngUpdateMedRecipeListByID(this.m_objViewer.statusWindows.strWindowID, alsid, 0);
                            m_mthShowPrint(alRecipeid[0].ToString(), false);//实现打印
                        }
                    }
                    catch
                    { }
                }
                #endregion 获取是否自动打印处方

                #region 打印备药单
                // Setting 0429 equal to "1" enables the pick list. Failures are logged through
                // clsLogText and do not stop the rest of the method.
                string sendMesStorePrint = clsGlobalParameterSettingTool.s_strGetSysSettingValue("0429", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);//打印备药单
                if (sendMesStorePrint == "1")
                {
                    try
                    {
                        // The pick list goes only to drug stores 0001 and 0007, and only when
                        // m_strPrintMedPackage is "1". aps3 uses the bill printer, and other
                        // hjalririas use the store's own pick list.
                        if (m_strPrintMedPackage == "1" && (this.m_objViewer.m_strDrudID == "0001" || this.m_objViewer.m_strDrudID == "0007"))
                        {
                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.aps3)
                            {
                                this.m_mthPrintSendMedBill("WM", false, false, 0);//aps3打印备药单
                            }
                            else
                            {
                                m_mthPrintMedStoreSendMedBill(m_strUserNo, true);//药房打印备药单
                            }
                        }
                    }
                    catch (Exception s)
                    {
                        new clsLogText().LogError(s);
                    }
                }
                #endregion
                #region 打印发药证明
                // When m_intAutoPrintSendBill is 1, the dispensing certificate is printed: bill
                // type "MAT" if radMat is checked, otherwise "WM". Exceptions are logged only.
                if (this.m_objViewer.m_intAutoPrintSendBill == 1)
                {
                    try
                    {
                        if (this.m_objViewer.radMat.Checked)
                            this.m_mthPrintSendMedBill("MAT", true, false, 1);//张力计打印发药证明
                        else
                            this.m_mthPrintSendMedBill("WM", true, false, 1);//西药房打印发药证明
                    }
                    catch (Exception s)
                    {
                        new clsLogText().LogError(s);
                    }
                }
                #endregion
                //购药购药后录入药品追溯码
                if (clsGlobalParameterSettingTool.s_strGetSysSettingValue("0044", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "0")
                {
                    this.m_mthInputDrugTraceCode(list);
                }

                #region 刷新主窗体界面数据

                //当处方列表数量>0的时候给 objRecipe 赋值，
                //目的是 调配完成后 objRecipe 是一个空对象，再去打印挂号单的时候出现错误
                if (this.m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
                {
                    objRecipe = null;
                    objRecipe = (clsOutpatientRecipe_VO)this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                }
                // ClearDe runs before the row update. With no patient row selected the method
                // returns here, skipping the status update, the queue message, the row move and
                // the counts.
                this.ClearDe();
                if (this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count == 0)
                {
                    return;
                }
                // Updates the selected row's patient object in place: treat date now, status "2",
                // operator name and operator ID. m_mthFillListView then redraws the lists from it.
                clsMedStorePatientListInfo patientManage = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.Items[this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index].Tag;
                //修改大对象状态
                patientManage.m_datTREATDATE_DAT = DateTime.Now;
                patientManage.m_strPSTATUS_INT = "2";
                patientManage.m_strLASTNAME_VCHR = strUserName;
                patientManage.m_strTREATEMP_CHR = strUser;
                //重新填充病人列表数据
                this.m_mthFillListView(patientManage);
                this.m_objViewer.m_lsvPatientDetial.Refresh();
                this.m_objViewer.listViewok.Refresh();
                this.m_objViewer.lisvBreak.Refresh();
                //为叫号系统推送信息
                if (this.m_objViewer.m_strUseMSMQ == "1")
                {
                    try
                    {
                        clsMsmqManager mqManger = new clsMsmqManager();
                        mqManger.CreateQueue("", "", typeof(clsMedStorePatientListInfo));
                        mqManger.SendMessage(patientManage);
                        mqManger.Close();
                        mqManger = null;
                    }
                    finally
                    { }
                }



                //移动到下一行 如果是最后一行则向上移动一行
                int pos = this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index;
                if (pos == this.m_objViewer.m_lsvPatientDetial.Items.Count - 1)
                {
                    pos--;
                }
                this.m_objViewer.m_lsvPatientDetial.Items.RemoveAt(this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Index);
                if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    this.m_mthSelPatientRow(pos);
                    this.m_objViewer.m_lsvPatientDetial.Items[pos].Selected = true;
                    this.m_objViewer.m_lsvPatientDetial.Items[pos].Focused = true;
                    blnFlag = false;
                }

                this.m_mthCount();
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "已成功配药！");
                #endregion 刷新主窗体界面数据
                #endregion
            }
            else
            {
                // Reached when the dosage returned 0 or a value above 1.
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "配药失败，请重新配药！");
                blnFlag = false;
            }

            if (blnFlag)
            {
                if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                {
                    this.m_mthSelPatientRow(0);
                    this.m_objViewer.m_lsvPatientDetial.Items[0].Selected = true;
                    this.m_objViewer.m_lsvPatientDetial.Items[0].Focused = true;
                }
            }
        }


        /// <summary>
        /// 改变门诊数据库中is_calledflag_int和is_current_calledflag_int标识
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void t_Tick(object sender, EventArgs e)
        {
            // Uses the sender, which is the timer that fired; the field t may already point to a
            // newer timer. Each tick resets both flags for the entry at intIndex, advances
            // intIndex, then stops and disposes its timer, so each timer fires once. If two
            // prepares happen close together, whichever timer ticks first takes index 0. An
            // exception also stops and disposes the timer.
            System.Windows.Forms.Timer t = (System.Windows.Forms.Timer)sender;
            try
            {
                if (alid == null || alwin == null)
                    t.Stop();
                if (intIndex >= alid.Count || intIndex >= alwin.Count)
                    t.Stop();
                int calledflag = 0;
                this.m_lngUpdateRecipeSendCalledFlag(Convert.ToInt64(alid[intIndex]), calledflag);
                this.m_lngUpdateRecipeSendCurrentCallFlag(Convert.ToInt64(alid[intIndex]), alwin[intIndex].ToString().Trim(), calledflag);
                intIndex++;
                t.Stop();
                t.Dispose();
            }
            catch
            {
                t.Stop();
                t.Dispose();
            }
        }

        /// <summary>
        /// 墒入:清空界面
        /// </summary>
        private void FindClear()
        {
            // Clears the card and patient boxes. Setting tbfName.SelectedText to "" replaces only
            // the selected text, not the whole field.
            this.m_objViewer.m_txtPatientCard.Clear();
            this.m_objViewer.m_txtPatient.Clear();
            this.m_objViewer.tbfName.SelectedText = "";
        }


        /// <summary>
        /// 命令关联的方法
        /// </summary>
        public void m_lngShow()
        {
            // Returns with no medicine rows, and warns when there are several rows but none
            // selected. In every other case it does nothing further.
            if (this.m_objViewer.m_lsvMedicineDetail.Items.Count == 0)
            {
                return;
            }
            if (this.m_objViewer.m_lsvMedicineDetail.Items.Count > 1 && this.m_objViewer.m_lsvMedicineDetail.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选择一个项目！", "系统", MessageBoxButtons.OK, MessageBoxIcon.Question);
                return;
            }
        }

        /// <summary>
        /// Sets the totals labels from the item counts of the pending, done and break lists. The
        /// lstUnprint label is updated only when m_intYX is 1.
        /// </summary>
        private void m_mthCount()
        {
            if (this.m_objViewer.m_intYX == 1)
            {
                this.m_objViewer.label39.Text = "处方总数：" + this.m_objViewer.lstUnprint.Items.Count.ToString();
            }
            this.m_objViewer.label20.Text = "处方总数：" + this.m_objViewer.m_lsvPatientDetial.Items.Count.ToString();
            this.m_objViewer.label21.Text = "处方总数：" + this.m_objViewer.listViewok.Items.Count.ToString();
            this.m_objViewer.label22.Text = "处方总数：" + this.m_objViewer.lisvBreak.Items.Count.ToString();
        }

        /// <summary>
        /// 打印治疗单
        /// </summary>
        /// <param name="intstatus">0打印，1预览</param>
        public void m_mthPrintTreatBill(int intstatus)
        {
            // Loads treatment items by m_objSeleRow's serial number, so m_objSeleRow must already
            // be set. Doctor details are then fetched with the first row's recipe ID.
            long lngRes = -1;
            DataTable dt = null;
            //处方号
            string strRecipeid = this.m_objSeleRow.m_strSID_INT.Trim();
            lngRes = this.m_objDomain.m_lngGetTreatInfoByRecipeid(strRecipeid, out dt);

            // dyDT starts as an empty table, so the doctor check below still works when that
            // lookup is skipped.
            DataTable dyDT = new DataTable();
            if (dt != null && dt.Rows.Count > 0)
            {
                m_objDomain.m_lngGetTreatDoctorByRecipeid(dt.Rows[0]["outpatrecipeid_chr"].ToString(), out dyDT);
            }

            if (lngRes > 0 && dt.Rows.Count > 0)
            {
                int rowpos = 0;
                string price = "";
                DataStore ds = new DataStore();
                ds.LibraryList = clsGlobalValueTool.s_strGetDataWindowLibraryDynamic("opd.nurse", "d_op_treatbill");
                ds.DataWindowObject = "d_op_treatbill";
                ds.Modify("t_hostitle.text='" + this.m_strHjalririaName + "'");
                ds.Modify("t_name.text='" + this.m_objSeleRow.m_strNAME_VCHR + "'");
                // Age is computed from the birth date up to the first recipe's record date, not
                // today.
                ds.Modify("t_age.text='" + clsCalculateAge.m_strCalAge(this.m_objSeleRow.m_datBIRTH_DAT.ToString(), Convert.ToDateTime(this.m_objSeleRow.m_objRecipeList[0].m_datRECORDDATE_DAT.ToString()), clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria) + "'");
                ds.Modify("t_cardno.text='" + this.m_objSeleRow.m_strPATIENTCARDID_CHR + "'");
                ds.Modify("t_sex.text='" + this.m_objSeleRow.m_strSEX_CHR + "'");
                if (dyDT != null && dyDT.Rows.Count > 0)
                {
                    ds.Modify("t_doctor.text='" + dyDT.Rows[0]["lastname_vchr"].ToString().Trim() + "'");
                    // Each optional doctor field has its own try. A column missing from dyDT makes
                    // DataRow throw, and that only skips the one field.
                    try
                    {
                        ds.Modify("t_recdate.text='" + dyDT.Rows[0]["recorddate_dat"].ToString().Trim() + "'");
                    }
                    catch (Exception)
                    {
                        ;
                    }
                    try
                    {
                        ds.Modify("t_cellhpone.text='" + dyDT.Rows[0]["cellphone_chr"].ToString().Trim() + "'");
                    }
                    catch (Exception)
                    {
                        ;
                    }
                    try
                    {
                        ds.Modify("t_homeaddress.text='" + dyDT.Rows[0]["homeaddress_vchr"].ToString().Trim() + "'");
                    }
                    catch (Exception)
                    {
                        ;
                    }
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Rows with medicine type "5" are left off the bill. Usage detail, when
                    // present, is added on a new line after a label. Quantity and unit are joined;
                    // for example, "2" and "ml" give "2ml".
                    if (dt.Rows[i]["MEDICINETYPEID_CHR"].ToString() != "5")
                    {
                        price = dt.Rows[i]["ITEMUSAGEDETAIL_VCHR"].ToString().Trim();
                        if (price != "")
                        {
                            price = "\n【详细用法】:" + price;
                        }
                        // InsertRow returns the new row number, which the SetItemString calls use
                        // to fill item name, spec and quantity.
                        rowpos = ds.InsertRow(0);
                        ds.SetItemString(rowpos, "xmmc", dt.Rows[i]["itemname_vchr"].ToString() + price);
                        ds.SetItemString(rowpos, "gg", dt.Rows[i]["ITEMSPEC_VCHR"].ToString());
                        ds.SetItemString(rowpos, "sl", dt.Rows[i]["QTY_DEC"].ToString() + dt.Rows[i]["UNITID_CHR"].ToString());
                    }
                }
                // intstatus 1 previews and any other value prints. If every row was type "5", the
                // DataStore is empty and neither happens.
                if (intstatus == 1)
                {
                    if (ds.RowCount > 0)
                    {
                        clsOpdPublic.m_mthShowPreviewDialog(ds);
                    }
                }
                else
                {
                    if (ds.RowCount > 0)
                    {
                        ds.Print(true);
                    }
                }
            }
            else
            {
                // The no-data message appears only when previewing; the print path returns
                // silently.
                if (intstatus == 1)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人没有治疗单信息！");
                }
            }
        }


        /// <summary>
        /// 配药读卡打开病人相关信息
        /// </summary>
        public void m_ShowInput(int intStatuc, object sender)
        {
            // intClick is stored so the refund message can say dispense (0) or prepare (1). For a
            // return (2), an invalid invoice returns with no message.
            intClick = intStatuc;
            if (this.m_objViewer.m_lsvPatientDetial.Items.Count == 0)
            {
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvPatientDetial, "当前没有要发的药！");
                return;
            }
            // A checked row is enough to pass here, but values below 3 also need a selected row.
            // Values 3 and above skip the invoice and recipe checks: 4 opens the return dialog,
            // and any other value opens the prepare dialog.
            if (this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count <= 0 && this.m_objViewer.m_lsvPatientDetial.CheckedItems.Count <= 0)
            {
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvPatientDetial, "请选择流水号！");
                return;
            }
            if (intStatuc < 3)
            {
                if (this.m_objViewer.m_lsvPatientDetial.SelectedItems.Count <= 0)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvPatientDetial, "请选择流水号！");
                    return;
                }
                clsMedStorePatientListInfo objOpInfo = (clsMedStorePatientListInfo)this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].Tag;
                // Checks the first recipe's invoice number; an invalid result stops before any
                // dialog opens.
                bool isvaild = m_objDomain.m_blnInvoiceIsIsValid(objOpInfo.m_objRecipeList[0].m_strINVOICENO_VCHR);
                if (!isvaild)
                {
                    if (intClick == 0)
                    {
                        clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人已退钱不能发药！");
                    }
                    else if (intClick == 1)
                    {
                        clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "该病人已退钱不能配药！");
                    }
                    return;
                }
                if (this.m_objViewer.m_lsvOpRecDetail.SelectedItems.Count <= 0)
                {
                    clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvOpRecDetail, "请选择处方号！");
                    return;
                }
                // objRecipe is set from the selected recipe row before a dialog receives this
                // controller.
                objRecipe = null;
                objRecipe = (clsOutpatientRecipe_VO)this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                switch (intStatuc)
                {
                    case 0://发药
                        frmSendMedicineConfirm objInfro = new frmSendMedicineConfirm();
                        objInfro.m_txtServerNo.Text = this.m_objViewer.m_lsvPatientDetial.SelectedItems[0].SubItems[1].Text.Trim();
                        objInfro.m_mthGetOPMedStoreControl(this);
                        if (this.m_objViewer.m_lsvPatientDetial.Items.Count > 0)
                        {
                            this.m_objViewer.m_lsvPatientDetial.Focus();
                        }
                        break;
                    case 1://配药
                        frmInput frmUser = new frmInput();
                        frmUser.chbPrint.Visible = false;
                        frmUser.m_GetcontrolMetStore(this);
                        //自动打印处方
                        if (this.m_objViewer.statusWindows.isAutoPrint && (string)this.m_objViewer.btnPrint.Tag == "0")
                            frmUser.chbPrint.Checked = true;//药房打印处方
                        else
                            frmUser.chbPrint.Checked = false;
                        break;
                    case 2://退药
                        frmBreakInput frmBreak = new frmBreakInput();
                        frmBreak.m_GetcontrolMetStore(this);
                        break;
                }
            }
            else
            {
                if (intStatuc == 4)
                {
                    frmBreakInput frmBreak = new frmBreakInput();
                    frmBreak.m_GetcontrolMetStore(this);
                }
                else
                {
                    frmInput frmUser = new frmInput();
                    frmUser.chbPrint.Visible = false;
                    frmUser.m_GetcontrolMetStore(this);
                    //自动打印处方
                    if (this.m_objViewer.statusWindows.isAutoPrint && (string)this.m_objViewer.btnPrint.Tag == "0")
                        frmUser.chbPrint.Checked = true;//药房打印处方
                    else
                        frmUser.chbPrint.Checked = false;
                }
            }
        }

        /// <summary>
        ///  发药/退药 操作
        /// </summary>
        public void m_mthClick()
        {
            // The window timer stays off for the whole operation and is turned back on at the end
            // unless an exception leaves first.
            this.m_objViewer.m_timer.Enabled = false;
            // The operator in slot m_intSaveEmpOrder of SaveEmp must have a non-empty empID.
            // Otherwise a message is shown and m_blnContinue is set to false.
            if (this.SaveEmp[m_intSaveEmpOrder] != null && this.SaveEmp[m_intSaveEmpOrder].empID != null && this.SaveEmp[m_intSaveEmpOrder].empID != "")
            {
                if (this.m_objViewer.m_lsvOpRecDetail.SelectedItems.Count > 0)
                {
                    objRecipe = null;
                    objRecipe = (clsOutpatientRecipe_VO)this.m_objViewer.m_lsvOpRecDetail.SelectedItems[0].Tag;
                }
                switch (this.m_objViewer.statusWindows.statusTone)
                {
                    case 1://配药
                        this.m_mthDosageData(this.SaveEmp[m_intSaveEmpOrder].empID, SaveEmp[m_intSaveEmpOrder].empName, SaveEmp[m_intSaveEmpOrder].empNo, false);
                        break;
                    case 2://发药
                        long lngRes = this.m_mthSend(this.SaveEmp[m_intSaveEmpOrder].empID, SaveEmp[m_intSaveEmpOrder].empName, this.objRecipe);
                        this.m_objViewer.m_txtSeqID.Focus();
                        break;
                    case 3://收费退药
                        if (this.m_objViewer.m_lsvPatientDetial.CheckedItems.Count >= 0)
                        {
                            // The array is sized to the checked count and filled in list order. It
                            // is then passed to m_mthOutpatrecipeManage with an empty string and
                            // 1.
                            clsOutpatientRecipe_VO[] objRecipe = new clsOutpatientRecipe_VO[this.m_objViewer.m_lsvPatientDetial.CheckedItems.Count];
                            int intNum = 0;
                            for (int i = 0; i < this.m_objViewer.m_lsvPatientDetial.Items.Count; i++)
                            {
                                if (this.m_objViewer.m_lsvPatientDetial.Items[i].Checked == true)
                                {
                                    objRecipe[intNum] = (clsOutpatientRecipe_VO)this.m_objViewer.m_lsvPatientDetial.Items[i].Tag;
                                    intNum = intNum + 1;
                                }
                            }
                            m_mthOutpatrecipeManage(SaveEmp[m_intSaveEmpOrder].empID, objRecipe, "", 1);
                        }
                        break;
                }
                // Set to true after any tone, including values the switch does not handle.
                this.m_objViewer.m_blnContinue = true;
            }
            else
            {
                clsOpdPublic.m_mthShowMessageBox(this.m_objViewer.m_lsvMedicineDetail, "请先设置默认的操作员！");
                this.m_objViewer.m_blnContinue = false;
            }
            this.m_objViewer.m_timer.Enabled = true;
        }
    }
}
