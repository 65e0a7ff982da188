/*
 * Saves the chosen bottle labels of a dispensing screen as dispensing records, prints them, and
 * handles ward delivery reminders. Saving first gathers uncut labels from the shared main label
 * list, asks who dispenses, has the domain layer check that the detail rows are still valid, and
 * then saves one group at a time. Each group is built from the matching rows in the un-dispensed
 * detail grid. The ids of saved groups drive the label print and an optional reminder update. The
 * file also builds a per-ward, per-lot bag count table, fills the return receipt number box, and
 * toggles the nine label preview controls.
 */
using System;
using System.Data;
using System.Windows.Forms;
using jalmeDor;
using System.Collections.Generic;
using System.Collections;
using Base.Gui;
using System.Linq;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;

namespace jalmeDor.Ipd.Pharmacy.Gui
{
    /// <summary>
    /// About Control Layer Used to...
    /// </summary>
    public partial class clsCtlTalleRioedStoreManage : jalmeDor.Base.Gui.clsController_Base
    {	
        #region 保存和摆药信息
        /// <summary>
        /// [当前患者保存摆药][保存摆药]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="m_blnSaveCurrentPatient"></param>
        internal void m_mthSavePatientBottleMarkAndPut(object sender, bool m_blnSaveCurrentPatient)
        {
            #region 保存逻辑

            #region 声明变量
            // Both save buttons and the auto refresh timer stay off for the whole save so a
            // refresh cannot reload the grid and label lists while they are read. Every early exit
            // before the try block turns them back on itself.
            m_objViewer.m_btnSaveAllPatient.Enabled = false;
            m_objViewer.m_btnConfirm.Enabled = false;

            m_objViewer.AutoRefreshTimer.Enabled = false;
            DataGridViewRow dr = null;//从配药组列表取出的一行数据
            System.Data.DataRow dtRow = null;//从摆药明细中取出的一行记录
            Med.ValueObject.clsPutMedicineDetailVo objPutMedicineDetail = null;//摆药明细VO
            string strMsg = string.Empty;

            // Row count taken once before saving; the grid scan that builds each group's details
            // uses this value, not the live count.
            int intDgRows = m_objViewer.m_dgvUnPutMedDetail.Rows.Count;//行号
            List<string> lstMedSerial = new List<string>();//医嘱流水号保存
            List<string> lstMedSerialSave = new List<string>(intDgRows);//医嘱流水号保存

            List<Med.ValueObject.clsBottleMarkVo> m_lstPrint = null;

            // m_objMainBottleMarkList is the shared list of pick lists, each holding its own
            // bottle labels; it is read here and its m_strExam values are rewritten later in the
            // save.
            int intMainCount = m_objMainBottleMarkList.Count;
            int intBottleCount = 0;

            //保存摆药流水号，用于批量摆药用到
            List<Med.ValueObject.clsBottleMarkVo> m_lstBottleMark = new List<Med.ValueObject.clsBottleMarkVo>();
            //用于识别当前患者
            String lastRegisterId = String.Empty;
            // lastRegisterId and lastPayType live outside the save loop, so the pay type lookup
            // result carries over from one group to the next for the same patient.
            String lastPayType = string.Empty;
            //保存成功后，执行打印时用到
            DateTime sysdate = DateTime.MinValue;

            //摆药人
            string strSendMedID = string.Empty;
            string strSendMedName = string.Empty;
            #endregion
           // Lot hashtable passed by ref to every save call, so all group saves in one run share
           // and update the same table.
           Hashtable m_htbLotnoNotSelect = new Hashtable();
            #region Step.01 收集待摆药瓶签
            // Flattens pick lists and their labels into m_lstBottleMark, keeping main list order;
            // cut labels are never taken in either mode.
            for (int i = 0; i < intMainCount; i++)//领药单
            {
                intBottleCount = m_objMainBottleMarkList[i].objBottleMarkList.Count;
                for (int j = 0; j < intBottleCount; j++)//摆药明细
                {
                    if (m_blnSaveCurrentPatient)// 仅保存当前患者
                    {
                        // In current-patient mode labels that are cut or belong to another patient
                        // are skipped. All uncut labels of that patient are taken.
                        if (m_objMainBottleMarkList[i].objBottleMarkList[j].m_strRegisterid == m_objViewer.Navigator.Tag.ToString() && !m_objMainBottleMarkList[i].objBottleMarkList[j].m_blnCutFlag)
                        {
                            m_lstBottleMark.Add(m_objMainBottleMarkList[i].objBottleMarkList[j]);
                        }
                        else
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // All-patients mode keeps every uncut label, whatever the patient.
                        if (!m_objMainBottleMarkList[i].objBottleMarkList[j].m_blnCutFlag)
                        {
                            m_lstBottleMark.Add(m_objMainBottleMarkList[i].objBottleMarkList[j]);
                        }
                    }
                }

            }
            // Nothing uncut to save: controls are restored and the method ends before any dialog
            // is shown.
            if (m_lstBottleMark.Count == 0)
            {
                m_objViewer.m_btnSaveAllPatient.Enabled = true;
                m_objViewer.m_btnConfirm.Enabled = true;
                m_objViewer.AutoRefreshTimer.Enabled = true;
                return;
            }
            #endregion

            #region Step.02 录入摆药人信息

            string m_strOpinionValue = string.Empty;
            string m_strOpinionName = string.Empty;
            // Confirmation dialog is prefilled with the logged-in employee's number, id and name;
            // the user may change who dispenses before confirming.
            frmSaveBottleConfirm m_objOpinions = new frmSaveBottleConfirm();
            m_objOpinions.m_txtSendMedID.Text = m_objViewer.LoginInfo.m_strEmpNo;
            m_objOpinions.m_strSendMedEMPID = m_objViewer.LoginInfo.m_strEmpID;
            m_objOpinions.m_strSendMedName=m_objViewer.LoginInfo.m_strEmpName;
            
            {
                // On OK the id and name held by the dialog become the dispenser values passed to
                // every save call and written as the checker on the labels.
                if (m_objOpinions.ShowDialog() == DialogResult.OK)
                {
                    m_strOpinionValue = m_objOpinions.m_strSendMedEMPID;
                    m_strOpinionName = m_objOpinions.m_strSendMedName;
                }
                else
                {
                    m_objViewer.m_btnSaveAllPatient.Enabled = true;
                    m_objViewer.m_btnConfirm.Enabled = true;
                    m_objViewer.AutoRefreshTimer.Enabled = true;
                    return;
                }
            }
            // The clicking toolbar button is disabled and the progress form shown; from here on,
            // the finally block below hides the form and re-enables the timer and confirm button
            // on every exit path.
            ToolStripButton tsb = sender as ToolStripButton;
            tsb.Enabled = false;
            this.frmMsg.Show();
            #endregion

            #region Step.03 正式保存与摆药

            try
            {
                m_objViewer.AutoRefreshTimer.Enabled = false;
                this.frmMsg.m_lblTotalNum.Text = "正在收集瓶签摆药信息，请稍候...";
                List<string> m_glstAllPutDetailId = new List<string>();
                Application.DoEvents();

                int intSavedCount = 0;
                int intUnSaveCount = 0;
                string lngTemp = string.Empty;
                string lnSerial = string.Empty;
                long lngRes = -1;
                List<Med.ValueObject.clsBottleMarkVo> bottleList = null;
                string strErrMsg = string.Empty;
                Med.ValueObject.clsBottleMarkVo objVoTemp = null;
                List<string> glstPutMedDetailId = new List<string>();
                List<string> glstPutMedGroupId = new List<string>();
                int intGroupNum = 1;
                bool blnCanPrint = false;

                // dicSerial counts how many collected labels share each sequence number, so a
                // failed group can later be charged with every label under its sequence numbers.
                Dictionary<string, int> dicSerial = new Dictionary<string, int>();
                int intFailCount = 0;


                #region 保存瓶签数据

                // First pass only collects ids; nothing is saved yet. The progress labels are
                // refreshed and DoEvents is called on each label so the form repaints during long
                // runs.
                for (int i = 0; i < m_lstBottleMark.Count; i++)
                {
                    objVoTemp = m_lstBottleMark[i];
                   
                    this.frmMsg.m_lblMsg.Text = string.Format("当前瓶签流水号:{0}", objVoTemp.m_strSequenceNo.Trim());
                    this.frmMsg.m_lblBottom.Text = string.Format("已收集瓶签数:{0}个  待收集瓶签数:{1}个", intSavedCount.ToString(), intUnSaveCount.ToString());
                    Application.DoEvents();

                    intUnSaveCount--;
                    intSavedCount++;
                    if (dicSerial.ContainsKey(objVoTemp.m_strSequenceNo)) dicSerial[objVoTemp.m_strSequenceNo] += 1;
                    else dicSerial.Add(objVoTemp.m_strSequenceNo, 1);

                    for (int j = 0; j < objVoTemp.objMedDetailList.Count; j++)
                    {
                        // m_glstAllPutDetailId keeps each distinct put detail id once, for the
                        // status check below.
                        if (!m_glstAllPutDetailId.Contains(objVoTemp.objMedDetailList[j].m_strPutmedicinedetailid))
                            m_glstAllPutDetailId.Add(objVoTemp.objMedDetailList[j].m_strPutmedicinedetailid);

                        // A detail id seen before skips the group step, so a group id is added
                        // only when a label brings a new detail id and the group is not yet
                        // listed. glstPutMedGroupId thus holds distinct groups in first-seen order
                        // and sets the order of the save loop.
                        if (glstPutMedDetailId.Contains(objVoTemp.objMedDetailList[j].m_strPutmedicinedetailid))
                            continue;
                        glstPutMedDetailId.Add(objVoTemp.objMedDetailList[j].m_strPutmedicinedetailid);
                        if (glstPutMedGroupId.Contains(objVoTemp.m_strGroupid)) 
                            continue;

                        glstPutMedGroupId.Add(objVoTemp.m_strGroupid);
                    }
                }

                #endregion

                this.frmMsg.m_lblTotalNum.Text = "正在检查摆药信息，请稍候....";
                this.frmMsg.m_lblMsg.Text = "";
                this.frmMsg.m_lblBottom.Text = "";
                Application.DoEvents();
                Dictionary<string, string> m_dicUpdateMedicine = null;
                // The status check fills a dictionary keyed by register id, with a message per
                // patient whose details changed or were deleted; a negative result aborts, and the
                // finally block still restores the screen.
                lngRes = m_objDomain.m_lngCheckPutDetailStatus(m_glstAllPutDetailId, out m_dicUpdateMedicine);//*返回更改后或已删除不能摆药的患者信息
                if (lngRes < 0)
                {
                    MessageBox.Show("检查摆药信息出错，请重新操作。");
                    this.frmMsg.Visible = false;
                    return;
                }
                // If any patient changed, the user sees one line per patient. OK goes on without
                // those patients; Cancel ends the method here, and the finally block refreshes the
                // navigator.
                if (m_dicUpdateMedicine != null && m_dicUpdateMedicine.Count > 0)
                {
                    //* 如果有病人信息被更改过, 那么用户可以选择继续摆药或终止操作刷新更改
                    this.frmMsg.Visible = false;
                    strMsg = "以下病人的摆药信息发生了变化:\r\n";
                    foreach (string key in m_dicUpdateMedicine.Keys)
                    {
                        strMsg = strMsg + m_dicUpdateMedicine[key] + "\r\n";
                    }
                    strMsg += "[确定] - 剔除以上病人的摆药信息，继续摆药\r\n";
                    strMsg += "[取消] - 中止当前摆药操作，刷新数据后再进行摆药";
                    DialogResult dlgResult = MessageBox.Show(m_objViewer, strMsg, "摆药提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (dlgResult == DialogResult.Cancel)
                    {
                        return;
                    }
                    this.frmMsg.Visible = true;
                }

                // Counters are reset so the progress line now counts groups, starting from the
                // number of distinct groups.
                intSavedCount = 0;
                intUnSaveCount = glstPutMedGroupId.Count;
                string patientId = "";
                string patientPayType = "";
                List<string> lstPutMedGroupIdViewer = new List<string>();
                this.frmMsg.m_lblTotalNum.Text = "执行保存与摆药，请稍候...";
                this.frmMsg.m_lblBottom.Text = string.Format("已保存摆药:{0}组  待保存摆药:{1}组", intSavedCount.ToString(), intUnSaveCount.ToString());
                Application.DoEvents();

                // intCanSaveCount counts labels left out because their patient is in the changed
                // list; it feeds the expected print count check.
                int intCanSaveCount = 0;
                List<string> lstregisterid = new List<string>();

                #region 保存摆药数据
                // Second pass saves one group per iteration, collecting that group's labels from
                // m_lstBottleMark in original order.
                for (int j = 0; j < glstPutMedGroupId.Count; j++)
                {
                    bottleList = new List<Med.ValueObject.clsBottleMarkVo>();
                    for (int k = 0; k < m_lstBottleMark.Count; k++)
                    {
                        if (glstPutMedGroupId[j] == m_lstBottleMark[k].m_strGroupid)
                        {
                            //如果检查出来的病人中存在这个要保存的病人，则不保存这个病人
                            if (m_dicUpdateMedicine != null && m_dicUpdateMedicine.Count > 0 && m_dicUpdateMedicine.ContainsKey(m_lstBottleMark[k].m_strRegisterid))
                            {
                                intCanSaveCount += 1;
                                lstregisterid.Add(m_lstBottleMark[k].m_strRegisterid);
                                continue;
                            }
                            bottleList.Add(m_lstBottleMark[k]);
                        }
                    }

                    for (int i = 0; i < bottleList.Count; i++)
                    {
                        // Guard that every label in the list carries the first label's group id;
                        // on a mismatch the user is told and the method returns through the
                        // finally block.
                        if (bottleList[0].m_strGroupid != bottleList[i].m_strGroupid)
                        {
                            MessageBox.Show("保存出错！医嘱药品有两个以上的组号", "保存错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                    // Reset per group, so the group VO is created from the first matching grid row
                    // of this group only.
                    Med.ValueObject.clsPutMedicineGroupVo objPutMedGroupVo = null;

                    // An empty group, for example one where every patient was excluded, is skipped
                    // before any save call or progress update.
                    if (bottleList.Count < 1) continue;
                    {
                        // The confirmed dispenser name is written as m_strExam on this group's
                        // labels and then on every label of the main list, saved or not.
                        foreach (Med.ValueObject.clsBottleMarkVo tempValue in bottleList)
                        {
                            tempValue.m_strExam = m_strOpinionName;
                        }
                        //同步主集合中的瓶签核对人信息
                        for (int n = 0; n < m_objMainBottleMarkList.Count; n++)
                        {
                            for (int m = 0; m < m_objMainBottleMarkList[n].objBottleMarkList.Count; m++)
                            {
                                m_objMainBottleMarkList[n].objBottleMarkList[m].m_strExam = m_strOpinionName;
                            }
                        }
                        // Details are built from the first label's real detail list only; each
                        // detail id is looked up by scanning the grid rows, whose Tag holds the
                        // source DataRow.
                        for (int l = 0; l < bottleList[0].objRealMedDetailList.Count; l++)
                        {
                            int rownum = 0;
                            while (rownum < intDgRows - 1)
                            {
                                dr = m_objViewer.m_dgvUnPutMedDetail.Rows[rownum];
                                dtRow = dr.Tag as DataRow;
                                if (bottleList[0].objRealMedDetailList[l].m_strPutmedicinedetailid == dtRow["putmeddetailid_chr"].ToString())
                                {
                                    // The pay type is fetched only when the register id differs
                                    // from the previous matching row. If the lookup fails or
                                    // returns empty, the grid row's paytypeid_chr is used instead.
                                    if (lastRegisterId != dtRow["registerid_chr"].ToString())
                                    {
                                        lngRes = m_objDomain.lngGetPatientPayType(dtRow["registerid_chr"].ToString(), out patientPayType); ;
                                        if (lngRes < 0 || string.IsNullOrEmpty(patientPayType))
                                        {
                                            patientPayType = dtRow["paytypeid_chr"].ToString();
                                        }
                                        lastRegisterId = dtRow["registerid_chr"].ToString();
                                    }

                                    if (objPutMedGroupVo == null)
                                    {

                                        objPutMedGroupVo = new Med.ValueObject.clsPutMedicineGroupVo();
                                        // The first matched row sets the group's patient, related
                                        // register id, pay type and overdraft limit; a null limit
                                        // becomes 0.
                                        objPutMedGroupVo.m_dbloverdraftlimit_mny = (dtRow["overdraftlimit_mny"] == DBNull.Value) ? 0 : Convert.ToDouble(dtRow["overdraftlimit_mny"]);
                                        objPutMedGroupVo.m_strRegisterid = dtRow["registerid_chr"].ToString();
                                        objPutMedGroupVo.m_strRelateRegisterid = dtRow["relateregisterid_chr"].ToString();
                                        objPutMedGroupVo.m_strPatientpaytypeidid = patientPayType;

                                    }
                                    objPutMedicineDetail = new Med.ValueObject.clsPutMedicineDetailVo();
                                    objPutMedicineDetail.m_strOrderid = dtRow["orderid_chr"].ToString();
                                    objPutMedicineDetail.m_strDeptid = dtRow["deptid_chr"].ToString();
                                    // Group number is set only when the column is not null;
                                    // otherwise the VO keeps its default.
                                    if (!(dtRow["groupno_int"] == DBNull.Value)) objPutMedicineDetail.m_intGroupNo = Convert.ToInt16(dtRow["groupno_int"].ToString());
                                    objPutMedicineDetail.m_strCreateTime = dtRow["create_dat"].ToString();
                                    objPutMedicineDetail.m_strOrderTypeInt = dtRow["orderexectype_int"].ToString();
                                    objPutMedicineDetail.m_byteFlag = 1;
                                    objPutMedicineDetail.m_dblPackage = (dtRow["packqty_dec"] == DBNull.Value) ? 0 : Convert.ToDouble(dtRow["packqty_dec"]);
                                    objPutMedicineDetail.m_intIPChargeFlag = Convert.ToInt16(dtRow["ipchargeflg_int"].ToString());

                                    objPutMedicineDetail.m_strPutMedDetailid = dtRow["putmeddetailid_chr"].ToString();
                                    objPutMedicineDetail.m_dblGetAmount = dtRow["get_dec"] == DBNull.Value ? 0 : Convert.ToDouble(dtRow["get_dec"].ToString());
                                    // With charge flag 0, IP amount is get × package and OP amount
                                    // is get; otherwise IP amount is get and OP amount is get ÷
                                    // package rounded to 4 places. Example: package 10, get 2,
                                    // flag 0 gives IP 20, OP 2; get 25, flag 1 gives IP 25, OP
                                    // 2.5.
                                    objPutMedicineDetail.m_dblIPAmount = objPutMedicineDetail.m_intIPChargeFlag == 0 ? objPutMedicineDetail.m_dblGetAmount * objPutMedicineDetail.m_dblPackage : objPutMedicineDetail.m_dblGetAmount;
                                    objPutMedicineDetail.m_dblOPAmount = objPutMedicineDetail.m_intIPChargeFlag == 0 ? objPutMedicineDetail.m_dblGetAmount : Math.Round(objPutMedicineDetail.m_dblGetAmount / objPutMedicineDetail.m_dblPackage, 4);
                                    objPutMedicineDetail.m_strIPUnit = Convert.ToString(dtRow["ipunit_chr"].ToString());
                                    objPutMedicineDetail.m_strOPUnit = Convert.ToString(dtRow["opunit_chr"].ToString());

                                    // The drug store id comes from the viewer's current store, not
                                    // from the grid row.
                                    objPutMedicineDetail.m_strDrugStoreid = m_objViewer.m_objMedStore.m_strDeptid;
                                    objPutMedicineDetail.m_strMedicineid_chr = dtRow["medicineid_chr"].ToString();
                                    objPutMedicineDetail.m_strMedicineName = dtRow["medicinename_vchr"].ToString();
                                    objPutMedicineDetail.m_strNurseUnitid = dtRow["areaid_chr"].ToString();
                                    objPutMedicineDetail.m_strSeriesid_vchr = dtRow["seriesid_vchr"].ToString();
                                    objPutMedicineDetail.m_strIPRealGross_vchr = dtRow["ipavailablegross_vchr"].ToString();
                                    objPutMedicineDetail.m_strOrderExecuteid = dtRow["orderexecid_chr"].ToString();
                                    objPutMedicineDetail.m_strPatientChargeid = dtRow["pchargeid_chr"].ToString();
                                    objPutMedicineDetail.m_strPatientName = dtRow["lastname_vchr"].ToString();
                                    objPutMedicineDetail.m_strBedNo = dtRow["code_chr"].ToString();
                                    objPutMedicineDetail.m_strInpatientNo = dtRow["inpatientid_chr"].ToString();
                                    objPutMedicineDetail.m_strMedSpec = dtRow["medspec_vchr"].ToString();
                                    objPutMedicineDetail.m_dblDosageAmount = dtRow["dosage_dec"] == DBNull.Value ? 0 : Convert.ToDouble(dtRow["dosage_dec"].ToString());
                                    objPutMedicineDetail.m_strRegisterid = dtRow["registerid_chr"].ToString();
                                    objPutMedicineDetail.m_strUnit = dtRow["unit_vchr"].ToString();
                                    objPutMedicineDetail.m_strDosUnit = dtRow["dosageunit_vchr"].ToString();
                                    // Exec types 2 and 3 get no frequency or exec time; all others
                                    // copy both from the row.
                                    if (dtRow["orderexectype_int"].ToString() == "2" || dtRow["orderexectype_int"].ToString() == "3")
                                    {
                                        objPutMedicineDetail.m_strFrequency = string.Empty;
                                        objPutMedicineDetail.m_strExecTime = string.Empty;
                                    }
                                    else
                                    {
                                        objPutMedicineDetail.m_strFrequency = dtRow["freqname_chr"].ToString();
                                        objPutMedicineDetail.m_strExecTime = dtRow["exectime_vchr"].ToString();
                                    }

                                    objPutMedicineDetail.m_strUsasge = dtRow["usagename_vchr"].ToString();
                                    objPutMedicineDetail.m_strProductor = dtRow["productorid_chr"].ToString();
                                    objPutMedicineDetail.m_strInpatientNo = dtRow["inpatientid_chr"].ToString();
                                    objPutMedicineDetail.m_strRegisterid = dtRow["registerid_chr"].ToString();

                                    // Order type text by exec type: 1 is 长, 2 or 3 is 临, 5 is 补发,
                                    // and any other value is 出院带药.
                                    if (dtRow["orderexectype_int"].ToString() == "1") objPutMedicineDetail.m_strOrderType = "长";
                                    else if (dtRow["orderexectype_int"].ToString() == "2" || dtRow["orderexectype_int"].ToString() == "3") objPutMedicineDetail.m_strOrderType = "临";
                                    else if (dtRow["orderexectype_int"].ToString() == "5") objPutMedicineDetail.m_strOrderType = "补发";
                                    else objPutMedicineDetail.m_strOrderType = "出院带药";

                                    objPutMedicineDetail.m_dblPriceMny = dtRow["unitprice_mny"] == DBNull.Value ? 0 : Convert.ToDouble(dtRow["unitprice_mny"].ToString());
                                    // printlabel may not be a column of the grid's table; when it
                                    // is missing, or null, the label flag is 0.
                                    if (dtRow.Table.Columns.Contains("printlabel") == true)
                                    {
                                        objPutMedicineDetail.m_intPrintlabel = dtRow["printlabel"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["printlabel"].ToString());
                                    }
                                    else
                                    {
                                        objPutMedicineDetail.m_intPrintlabel = 0;
                                    }
                                    objPutMedicineDetail.m_intMedProperty = dtRow["medproperty"] == DBNull.Value ? 0 : Convert.ToInt32(dtRow["medproperty"].ToString());
                                    objPutMedicineDetail.m_strComment = dtRow["remark_vchr"].ToString();
                                    objPutMedicineDetail.m_strNurserUnitName = dtRow["unitname"].ToString();
                                    objPutMedicineDetail.m_strIsAnaesthesia_chr = dtRow["isanaesthesia_chr"].ToString();
                                    objPutMedicineDetail.m_strMedicineTypeId = dtRow["medicinetypeid_chr"].ToString().Trim();

                                    objPutMedGroupVo.objPutMedicineDetailidList.Add(objPutMedicineDetail.m_strPutMedDetailid);
                                    // Group total grows by get amount × unit price per detail; for
                                    // example get 2 at price 3.5 adds 7.
                                    objPutMedGroupVo.m_dblTotalMoney = objPutMedGroupVo.m_dblTotalMoney + objPutMedicineDetail.m_dblGetAmount * objPutMedicineDetail.m_dblPriceMny;

                                    // Lot info is copied only when the grid table has a lotnoInfo
                                    // column.
                                    if (dtRow.Table.Columns.Contains("lotnoInfo"))
                                    {
                                        objPutMedicineDetail.m_strLotNo = dtRow["lotnoInfo"].ToString();
                                    }
                                    objPutMedGroupVo.objPutMedicineDetailList.Add(objPutMedicineDetail);
                                }
                                rownum++;
                            }
                        }
                        lngRes = -1;
                        // One domain call saves and dispenses the group (mode 1), taking the label
                        // list, group VO and lot table by ref. It returns the result code, an
                        // error text, a send medicine id and the server time later used for
                        // printing.
                        lngRes = m_objDomain.m_lngConfigureCenterSaveAndPut(objPrincipal, m_strOpinionName, out strErrMsg, m_strOpinionValue, ref bottleList, m_objViewer.m_lblSelectedNurseUnit.AccessibleName, 1/*1:配药中心 2：病区摆药*/,
                            m_objViewer.m_objMedStore.m_strMedStoreID, out lngTemp, out sysdate, strSendMedID, m_objViewer.m_strActiveType, m_objViewer.m_strControlPatientCharge,
                            m_objViewer.m_strNotControlPatientPayTypeid, m_objViewer.m_strMedStoreType, m_objViewer.m_strOverDraftMode, m_objViewer.m_strControlExpenseInvoiceid, ref objPutMedGroupVo, ref m_htbLotnoNotSelect);
                        // Any error text is thrown, so the catch block shows it and the method
                        // returns without printing, even for groups already saved.
                        if (strErrMsg != String.Empty)
                        {
                            throw new Exception(strErrMsg);
                        }
                        // The send medicine id returned for the first group is kept and passed to
                        // all later group saves; the first call gets an empty id.
                        if (!string.IsNullOrEmpty(lngTemp) && j == 0)
                            strSendMedID = lngTemp;

                        // A positive result records the group id for the print fetch. Otherwise
                        // every label in the group adds its sequence number's count from dicSerial
                        // to intFailCount.
                        if (lngRes > 0)
                        {
                            lstPutMedGroupIdViewer.Add(glstPutMedGroupId[j]);
                            intSavedCount++;
                            intUnSaveCount--;
                        }
                        else
                        {
                            for (int m = 0; m < bottleList.Count; m++)
                            {
                                if (dicSerial.ContainsKey(bottleList[m].m_strSequenceNo)) intFailCount += dicSerial[bottleList[m].m_strSequenceNo];
                            }
                        }
                    }

                    // Safe to index because empty groups left the iteration at the earlier
                    // continue.
                    lnSerial = bottleList[0].m_strSequenceNo;

                    this.frmMsg.m_lblMsg.Text = string.Format("当前瓶签流水号:{0}", lnSerial);
                    this.frmMsg.m_lblBottom.Text = string.Format("已保存摆药:{0}组  待保存摆药:{1}组", intSavedCount.ToString(), intUnSaveCount.ToString());
                    Application.DoEvents();
                }
                #endregion
                //每次批量摆药后，刷新
                m_mthQueryUnPutMedDetailInfo(m_objViewer.m_lblSelectedNurseUnit.Tag.ToString(), true, false, null);

                List<Med.ValueObject.clsBottleMarkVo> m_lstPrintMark = null;
                m_lstPrint = new List<Med.ValueObject.clsBottleMarkVo>();
                int m_intAccountPrint = 0;
                for (int j = 0; j < lstPutMedGroupIdViewer.Count; j++)
                {
                    // Printable labels are fetched per saved group with argument 5 and appended to
                    // m_lstPrint in save order.
                    m_objDomain.m_lngGetBottleMarkForPrint(objPrincipal, lstPutMedGroupIdViewer[j], 5, out m_lstPrintMark);
                    if (m_lstPrintMark != null)
                    {
                        m_intAccountPrint = m_intAccountPrint + m_lstPrintMark.Count;

                        m_lstPrint.AddRange(m_lstPrintMark.ToArray());
                        //摆药的护理单元与收药提醒的护理单元一致时，摆药后将提醒标记为已处理
                        if (m_objAreaMessage != null)
                        {
                            if (m_objAreaMessage.m_strAreaID == m_lstPrintMark[0].m_strNurserUnitid)
                            {
                                blnCanPrint = true;
                            }
                        }
                    }
                }

                // Expected prints are collected labels minus excluded and failed ones. Example: 20
                // collected, 3 excluded, 2 failed gives 15; any other print count shows a warning,
                // but printing still goes ahead.
                if (m_lstPrint.Count != m_lstBottleMark.Count - intCanSaveCount - intFailCount)
                {
                    MessageBox.Show("需要摆药瓶签数量与打印瓶签数量不相等，请注意检查未保存的瓶签。\r\n 成功保存 " + Convert.ToString(m_lstBottleMark.Count - intCanSaveCount - intFailCount) + "张   打印数量" + m_lstPrint.Count.ToString() + "张", "数据错误", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (blnCanPrint == true)
                {
                    // Marks the reminder with flag 1 and refreshes the receiver form.
                    m_mthReadAreaMessage2(m_objAreaMessage.SEQID);
                }
            }
            catch (Exception ex)
            {
                // On any exception the progress form is hidden, the timer restarted and the
                // message shown; the return skips the print section.
                if (this.frmMsg.Visible == true) this.frmMsg.Hide();
                m_objViewer.AutoRefreshTimer.Enabled = true;
                MessageBox.Show(string.Format("瓶签摆药发生错误，请切换到待摆药明细界面后重新摆药！({0})", ex.Message),
                    m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                return;
            }
            finally
            {
                // Runs on every exit from the try block, including the early returns, hiding
                // progress, refreshing through the navigator handler and re-enabling the timer and
                // confirm button.
                if (this.frmMsg.Visible == true) this.frmMsg.Hide();
                m_mthNavigatorEventChange(null, null);
                m_objViewer.AutoRefreshTimer.Enabled = true;
                m_objViewer.m_btnConfirm.Enabled = true;
            }
            #endregion

            #region 批量摆药后，直接批量打印瓶签
            // Reached only when the try block finished normally. All collected labels go to one
            // print call, stamped with sysdate from the last save call.
            if (m_lstPrint.Count > 0)
            {
                DialogResult dialogResult = MessageBox.Show("瓶签保存成功，共" + m_lstPrint.Count.ToString() + "张瓶签需要打印。", m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示",
                   MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                if (dialogResult == DialogResult.OK)
                {
                    m_mthprintBottleMark(m_lstPrint, sysdate, false);
                }
            }
            else
            {
                MessageBox.Show("摆药不成功,没有任何需要打印的瓶签，请切换到待摆药明细查看原因！", m_objViewer.m_objMedStore.m_strMedStoreName + "系统提示");
            }
            #endregion
            #endregion
        }
        #endregion

        #region 获取提醒信息
        /// <summary>
        /// 获取提醒信息
        /// </summary>
        public void m_mthGetAreaMessage(out DataTable dt)
        {
            // dt is set to null first so callers get null both when the query fails and when it
            // throws no table back.
            dt = null;
            clsDcl_AreaMessage dclAreaMessage = new clsDcl_AreaMessage();
            // Reminders are read for the viewer's store id with DateTime.MinValue as the time
            // argument; a negative result code clears dt.
            long lngResult = dclAreaMessage.m_lngGetAreaMessageByArea(m_objViewer.m_strMedStoreid, System.DateTime.MinValue, out dt);
            dclAreaMessage = null;
            if (lngResult < 0)
            {
                dt = null;
            }
        }

        /// <summary>
        /// 获取收药提醒的内容并 定为到相应的病区
        /// </summary>
        /// <param name="p_objAreaMessage"></param>
        internal void m_mthSetAreaPut(jalmeDor.Med.ValueObject.clsAreaDefSEQID p_objAreaMessage)
        {
            // The reminder is kept in m_objAreaMessage, where the save method later compares its
            // area id against printed labels.
            m_objAreaMessage = p_objAreaMessage;

            bool blnFind = false;
            // Only the direct children of the tree's first root node are searched, matching the
            // node Name against the area id.
            foreach (TreeNode temp in m_objViewer.m_tvUnPutMedMainInfo.Nodes[0].Nodes)
            {
                if (temp.Name == p_objAreaMessage.m_strAreaID)
                {
                    // On a match the receiver form is minimized, the node expanded and, after
                    // DoEvents, selected; the loop stops at the first match.
                    m_objViewer.frmReceiver.WindowState = FormWindowState.Minimized;
                    temp.ExpandAll();
                    Application.DoEvents();
                    m_objViewer.m_tvUnPutMedMainInfo.SelectedNode = temp;
                    blnFind = true;
                    break;
                }
            }

            if (!blnFind)
            {
                MessageBox.Show(m_objViewer.frmReceiver, "未找到对应的护理单元。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 收药提醒已阅
        /// </summary>
        /// <param name="p_strSEQID">序列号</param>
        internal void m_mthReadAreaMessage(string p_strSEQID)
        {
            clsDcl_AreaMessage dclAreaMessage = new clsDcl_AreaMessage();
            bool blnRes = false;
            // Flag 0 marks the reminder as read; a negative result or a false success flag shows
            // an error owned by the receiver form.
            long intRes = dclAreaMessage.lngUpdateAreaMessageToReaded(p_strSEQID, out blnRes,0);
            if (intRes < 0 || !blnRes)
            {
                MessageBox.Show(m_objViewer.frmReceiver, "保存出错。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            dclAreaMessage = null;
        }

        /// <summary>
        /// 摆药信息已经打印
        /// </summary>
        /// <param name="p_strSEQID"></param>
        internal void m_mthReadAreaMessage2(string p_strSEQID)
        {
            clsDcl_AreaMessage dclAreaMessage = new clsDcl_AreaMessage();
            bool blnRes = false;
            // Same update with flag 1, called after labels for the reminder's area were dispensed;
            // the receiver list is refreshed even when the update fails.
            long intRes = dclAreaMessage.lngUpdateAreaMessageToReaded(p_strSEQID, out blnRes, 1);
            if (intRes < 0 || !blnRes)
            {
                MessageBox.Show(m_objViewer, "保存已读标志出错。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            m_objViewer.frmReceiver.m_mthReflash();
            dclAreaMessage = null;
        }
        #endregion

        #region 对自定义的控件做处理
        /// <summary>
        /// 设置控件是否为可见
        /// </summary>
        /// <param name="blnVisible"></param>
        internal void m_mthSetBottleMarkVisible(bool blnVisible)
        {
            ctlBottleMarkA.Visible = blnVisible;
            ctlBottleMarkB.Visible = blnVisible;
            ctlBottleMarkC.Visible = blnVisible;
            ctlBottleMarkD.Visible = blnVisible;
            ctlBottleMarkE.Visible = blnVisible;
            ctlBottleMarkF.Visible = blnVisible;
            ctlBottleMarkG.Visible = blnVisible;
            ctlBottleMarkH.Visible = blnVisible;
            ctlBottleMarkI.Visible = blnVisible;

            this.m_objViewer.flowLayoutPanel.Refresh();
            Application.DoEvents();
        }
        #endregion

        internal void m_lngUpdateReadFlagByPutDetailID(List<string> m_glstPutMedDetailID)
        {
            // Marks the given put detail ids as read through the domain layer; only a negative
            // result is reported.
            long lngRes = m_objDomain.m_lngUpdateReadFlagByPutDetailID(m_glstPutMedDetailID);
            if (lngRes < 0)
            {
                MessageBox.Show("更新失败!!");
            }
        }

        /// <summary>
        /// [退药单据号]用户进入医嘱单退药时文本框的单据号会自动生成,如果进入病区退药,文本框将为空.
        /// </summary>
        public void m_mthReceiptsNumber()
        {
            // Receipt number mode prefills the box with today's date as yyMMdd, unless the content
            // control already holds exactly that text.
            if (m_objViewer.m_cboReturnQuerytype.Text.Trim().ToString() == "退药单据号")
            {
                //获取系统的当前日期转为字符串,方便在医嘱单退药的单据号文本框给值
                string s = DateTime.Now.ToString("yyMMdd");
                if (((this.m_objViewer.m_ctlRetMedUnitContent.Text.Trim().ToString()) != s))
                {
                    m_objViewer.m_txtInPatientID.Clear();
                    m_objViewer.m_txtInPatientID.Text = s.ToString();
                    m_objViewer.m_txtInPatientID.Focus();
                    // The caret goes to position 6, right after the six-character date prefix, so
                    // the user can type the rest of the number.
                    m_objViewer.m_txtInPatientID.SelectionStart = 6;
                }
            }
            else
            {
                // Any other query type leaves the box empty and focused.
                m_objViewer.m_txtInPatientID.Clear();
                m_objViewer.m_txtInPatientID.Focus();
            }
        }

      
       /// <summary>
       /// Builds a bag count table per nurse unit and lot number 0 to 9, with a total column and a
       /// final summary row; returns null for a null or empty list.
       /// </summary>
       public DataTable m_dtSmallGather(List<Med.ValueObject.clsBottleMarkVo> objFreqList)
        {
            // intValue holds ten running counters, one per lot column, for the ward being summed.
            List<int> intValue = new List<int>();
            int intVlueNum = 0;
            for (int i = 0; i < 10; i++)
            {
                intVlueNum = 0;
                intValue.Add(intVlueNum);
            }
            int j = 0;
            int m = 0;
            string strDrugStoreidTemp = null;
            string strDrugStoreidTempResult = null;
            DataTable dtSource = new DataTable();
            DataTable newdtSource = new DataTable();
            DataRow drNew = null;
            if (objFreqList == null || objFreqList.Count <= 0)
            {
                return null;
            }

            // Table layout: ward name, ten Int32 columns 0批袋 to 9批袋, then 总袋, 12 columns in all.
            // The later loops rely on columns 1 to 10 being the lots.
            dtSource.Columns.Add("病区");
            for (int i = 0; i < 10; i++)
            {
                dtSource.Columns.Add(i.ToString() + "批袋");
                dtSource.Columns[i.ToString()  + "批袋"].DataType = System.Type.GetType("System.Int32");
            }
            dtSource.Columns.Add("总袋");
            dtSource.Columns["总袋"].DataType = System.Type.GetType("System.Int32");
            // Each label becomes one row with a 1 in its lot column and 0 elsewhere. Lot values
            // outside "0" to "9" match no case, so no row is added for them.
            for (int i = 0; i < objFreqList.Count; i++)
            {
                Med.ValueObject.clsBottleMarkVo objBottleMarkList = new Med.ValueObject.clsBottleMarkVo();
                objBottleMarkList = objFreqList[i] as Med.ValueObject.clsBottleMarkVo;
                drNew = dtSource.NewRow();
                drNew["病区"] = objBottleMarkList.m_strNurserUnitName.ToString();
                for (int v = 0; v < 10; v++)
                {
                    drNew[v.ToString()  + "批袋"] = 0;
                }
                string strLotNo = objBottleMarkList.m_strLotNo.ToString();

                switch (strLotNo)
                {

                    case "0":
                        drNew["0"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;

                    case "1":
                        drNew["1"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "2":
                        drNew["2"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "3":
                        drNew["3"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "4":
                        drNew["4"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "5":
                        drNew["5"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "6":
                        drNew["6"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "7":
                        drNew["7"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "8":
                        drNew["8"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;
                    case "9":
                        drNew["9"  + "批袋"] = 1;
                        dtSource.Rows.Add(drNew);
                        break;                   


                }

            }
            // Rows are sorted by ward name descending into newdtSource; dtSource is then emptied
            // but keeps its columns and is reused as the result.
            dtSource.DefaultView.Sort = "病区 desc";
            newdtSource = dtSource.DefaultView.ToTable();
            dtSource.Clear();

            if (strDrugStoreidTemp == null)
            {
                strDrugStoreidTemp = newdtSource.Rows[0][0].ToString();
                // Walks sorted rows, adding each lot flag into intValue while the ward stays the
                // same. When the ward changes, it writes the previous ward's totals, resets the
                // counters and steps i back so the current row is counted under the new ward.
                for (int i = 0; i < newdtSource.Rows.Count; i++)
                {
                    strDrugStoreidTempResult = newdtSource.Rows[i][0].ToString();
                    if (!strDrugStoreidTempResult.Trim().Equals(strDrugStoreidTemp.Trim()))
                    {
                        drNew = dtSource.NewRow();
                        drNew["病区"] = strDrugStoreidTemp.ToString();
                        j = 0;
                        // Column v of the sorted table maps to lot v−1; j sums the lots into 总袋,
                        // and the counter is cleared for the next ward.
                        for (int v = 1; v < newdtSource.Columns.Count-1; v++)
                        {
                            string strValue = newdtSource.Rows[i][v].ToString();
                            int d = int.Parse(newdtSource.Rows[i][v].ToString());
                            drNew[(v - 1).ToString() + "批袋"] = intValue[v - 1];
                            j = j + intValue[v - 1];
                            intValue[v - 1] = 0;
                        }
                        drNew["总袋"] = j.ToString();
                        dtSource.Rows.Add(drNew);
                        strDrugStoreidTemp = strDrugStoreidTempResult.Trim();
                        i--;


                    }
                    else
                    {
                        for (int v = 1; v < newdtSource.Columns.Count-1; v++)
                        {
                            if (newdtSource.Rows[i][v].ToString() == "1")
                            {
                                intValue[v - 1] = intValue[v - 1] + int.Parse(newdtSource.Rows[i][v].ToString());
                            }
                           
                        }
                        // The last sorted row also writes the current ward's row, since no ward
                        // change follows it. Example: sorted B lot1, B lot1, A lot3 gives B with
                        // 1批袋 2 and total 2, then A with 3批袋 1 and total 1.
                        if (i == newdtSource.Rows.Count - 1)
                        {
                            drNew = dtSource.NewRow();
                            drNew["病区"] = strDrugStoreidTemp.ToString();
                            j = 0;
                            for (int z = 1; z < newdtSource.Columns.Count - 1; z++)
                            {

                                drNew[(z-1).ToString()  + "批袋"] = intValue[z-1].ToString();
                                j = j + int.Parse(intValue[z-1].ToString());
                            }
                            drNew["总袋"] = j.ToString();
                            dtSource.Rows.Add(drNew);
                        }
                    }

                }

                // Summary row 总汇 sums each lot column and 总袋 over the ward rows; an empty sum
                // becomes 0. For the example above it holds 1批袋 2, 3批袋 1 and total 3.
                drNew = dtSource.NewRow();
                drNew["病区"] = "总汇";
                for (int v = 0; v < 10; v++)
                {
                    drNew[v.ToString()  + "批袋"] = dtSource.Compute("sum([" + v.ToString() + "批袋])", "true").ToString() == "" ? 0 : Convert.ToInt32(dtSource.Compute("sum([" + v.ToString()  + "批袋])", "true"));
                }
                drNew["总袋"] = dtSource.Compute("sum(总袋)", "true").ToString();
                dtSource.Rows.Add(drNew);
            }
            return dtSource;

        }

        }
    }
