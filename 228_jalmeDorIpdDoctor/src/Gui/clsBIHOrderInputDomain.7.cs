/*
 * Handles changing an inpatient order on the order-entry form. It also sets the m_intISNEEDFEEL
 * flag across an order group and adds new orders. lngChangedOrder gathers the order's linked
 * orders and lets SetTheGroupFeel settle the flags. It then checks drug stock per pharmacy,
 * switching to an alternate product when the stock result offers one with enough stock, and checks
 * the patient's balance and insurance restrictions. Finally it saves through either the
 * lab-request path or the normal modify path and refreshes the charge pool. It reads and writes
 * state on m_frmInput throughout, and reports through the ref flag blnFlashLast whether the caller
 * should refresh. m_blnAddNew sends a new order and its linked orders to the data layer in one
 * call.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using jalmeDor;
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Opd.ValueObject;


namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 处理医嘱录入窗口上的所有事件。
    /// </summary>
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        /// <summary>
        /// 修改医嘱
        /// </summary>
        /// <param name="objOrder">修改后的医嘱信息</param>

        public void lngChangedOrder(ref clsBIHOrder objOrder, ref bool blnFlashLast, bool blnParent, clsBIHPatientInfo objPatient)
        {
            // Starts as true. Only the shortfall returns (failed sub-order check, or stock below
            // the needed quantity) set it to false; every other early return leaves it true.
            blnFlashLast = true;

            // Holds the IDs of the linked orders. It is filled only after the save step and then
            // handed to lngRefreshChargePool.
            List<string> temparr = new List<string>();//医嘱ID数组

            // objOrder is passed by ref, so the detail control may adjust it before the linked
            // orders are looked up from it.
            m_frmInput.m_ctlOrderDetail.SetTheOrderSpecial(ref objOrder);

            //往值课对象里面拷贝药品与服务关联信息
            List<clsBIHOrder> lstBihOrder = getChangeListWithSonAdd(objOrder);
            // Stays null when there are no linked orders, and later code tests for null rather
            // than for an empty array.
            clsBIHOrder[] arrChangeOrder = null;
            if (lstBihOrder.Count > 0)
            {
                arrChangeOrder = lstBihOrder.ToArray();
            }
            // Runs before the stock and save steps, so the m_intISNEEDFEEL flags on the main and
            // linked orders are settled before either is saved.
            SetTheGroupFeel(ref objOrder, ref arrChangeOrder);

            // With no current order on the form nothing is checked or saved, and blnFlashLast
            // stays true.
            if (m_frmInput.m_objCurrentOrder == null)
            {
                return;
            }

            //非自带药且为药品医嘱检查库存
            if (!m_blnSelfMedNoCheckstorage() && (objOrder.m_strOrderDicCateID == "01" || objOrder.m_strOrderDicCateID == "17"))
            {
                // With no linked orders, or a single linked order for the same dictionary item as
                // the main order, the single-order check is used. Otherwise every item is grouped
                // by pharmacy and queried in one stock call.
                if (arrChangeOrder == null || (arrChangeOrder.Length == 1 && arrChangeOrder[0].m_strOrderDicID == objOrder.m_strOrderDicID))
                {
                    // On failure, focus goes back to the order-name box so another item can be
                    // chosen.
                    if (!m_blCheckSubOrderGross(ref objOrder))
                    {
                        m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
                        blnFlashLast = false;
                        return;
                    }
                }
                else
                {
                    String strMsg = "";//错误信息


                    //药库ID锁定
                    Dictionary<String, List<clsBIHOrderStore>> dctIDMed = new Dictionary<string, List<clsBIHOrderStore>>();

                    // The pharmacy is chosen from category, execute type and dose type. A
                    // non-empty message is shown as an error and ends the change without saving.
                    String strMedStoreID = m_frmInput.m_strVerifyMedStore(objOrder.m_strOrderDicCateID, objOrder.m_intExecuteType, objOrder.m_strDosetypeID, out strMsg);//判断药房
                    if (strMsg != "")
                    {
                        MessageBox.Show(m_frmInput, strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        m_frmInput.Cursor = Cursors.Default;
                        return;
                    }
                    // The main order seeds the dictionary, so its pharmacy key exists before any
                    // linked order is added.
                    clsBIHOrderStore objTempMed = new clsBIHOrderStore();
                    objTempMed.m_strStoreID = strMedStoreID;
                    objOrder.m_strStoreID = strMedStoreID;
                    objTempMed.m_strOrderDicID = objOrder.m_strOrderDicID;
                    List<clsBIHOrderStore> arrTemp = new List<clsBIHOrderStore>();
                    arrTemp.Add(objTempMed);
                    dctIDMed.Add(strMedStoreID, arrTemp);



                    // Each linked order gets its resolved pharmacy written back onto it. The
                    // dictionary keeps one entry per dictionary item per pharmacy, so a repeated
                    // item is sent to the stock query once.
                    for (int i = 0; i < arrChangeOrder.Length; i++)
                    {
                        strMedStoreID = m_frmInput.m_strVerifyMedStore(arrChangeOrder[i].m_strOrderDicCateID, arrChangeOrder[i].m_intExecuteType, arrChangeOrder[i].m_strDosetypeID, out strMsg);//判断药房
                        if (strMsg != "")
                        {
                            MessageBox.Show(m_frmInput, strMsg, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            m_frmInput.Cursor = Cursors.Default;
                            return;
                        }
                        objTempMed = new clsBIHOrderStore();
                        objTempMed.m_strStoreID = strMedStoreID;
                        objTempMed.m_strOrderDicID = arrChangeOrder[i].m_strOrderDicID;
                        arrChangeOrder[i].m_strStoreID = strMedStoreID;

                        // A non-empty pharmacy ID marks the linked order as a drug and gives it
                        // the form's charge flag. An empty ID still becomes a dictionary key
                        // below.
                        if (strMedStoreID != "")
                        {
                            arrChangeOrder[i].m_blnMedinceFlag = true;
                            arrChangeOrder[i].m_intChargeFlag = m_frmInput.m_intMedFlag;
                        }

                        if (dctIDMed.ContainsKey(strMedStoreID))
                        {
                            bool blnAdded = false;
                            // Linear scan by dictionary item ID. For example, two linked orders
                            // for item D2 at pharmacy A leave a single D2 entry under A.
                            for (int j = 0; j < dctIDMed[strMedStoreID].Count; j++)
                            {
                                if (dctIDMed[strMedStoreID][j].m_strOrderDicID == objTempMed.m_strOrderDicID)
                                {
                                    blnAdded = true;
                                    break;
                                }
                            }
                            if (!blnAdded)
                            {
                                dctIDMed[strMedStoreID].Add(objTempMed);
                            }
                        }
                        else
                        {
                            List<clsBIHOrderStore> arrMedTemp = new List<clsBIHOrderStore>();
                            arrMedTemp.Add(objTempMed);
                            dctIDMed.Add(strMedStoreID, arrMedTemp);
                        }

                    }

                    // Looked up below with keys made of the store ID followed by the dictionary
                    // item ID.
                    Dictionary<String, clsBIHOrderStore> dctUCMed = null;
                    long lngResult = -1;
                    //查询库存
                    if (m_frmInput.m_intMulitProductionFlag == 1)
                    {
                        lngResult = m_lngGetMedStoreByDoctorWorkStationWithArr_ForMulitProduce(dctIDMed, out dctUCMed);//查询药品库存
                    }
                    else
                    {
                        lngResult = m_lngGetMedStoreByDoctorWorkStationWithArr(dctIDMed, out dctUCMed);//查询药品库存
                    }

                    // A negative query result ends the change here without a message of its own.
                    if (lngResult < 0)
                    {
                        return;
                    }


                    // Plain concatenation: store "S1" and item "D9" give the key "S1D9".
                    String strKey = objOrder.m_strStoreID + objOrder.m_strOrderDicID;

                    // If the main order has no stock entry, it skips the quantity check and keeps
                    // its current execute department.
                    if (dctUCMed.ContainsKey(strKey))
                    {
                        //药品库存
                        decimal dclGrossNum = Convert.ToDecimal(objOrder.m_dmlGet + objOrder.m_dmlOneUse * objOrder.m_intATTACHTIMES_INT);
                        // When m_intIPCHARGEFLG_INT is 0, the needed quantity is multiplied by the
                        // pack quantity. With get 2, one use 0.5 and attach times 4 the need is 2
                        // + 0.5 × 4 = 4; with pack quantity 10 it becomes 40.
                        if (objOrder.m_intIPCHARGEFLG_INT == 0)
                        {
                            dclGrossNum = dclGrossNum * objOrder.m_dmlPACKQTY_DEC;
                        }

                        // When stock is short, the first alternate in m_glstMedChangeVO whose
                        // total covers the need replaces the order's item, name and spec and marks
                        // it as multi-production. Its OP or IP unit is picked by the same charge
                        // flag.
                        if (dctUCMed[strKey].m_dclGROSS_NUM < dclGrossNum)
                        {
                            bool blnResult = false;
                            if (dctUCMed[strKey].m_glstMedChangeVO != null && dctUCMed[strKey].m_glstMedChangeVO.Count > 0)
                            {
                                foreach (clsMedChange_VO c in dctUCMed[strKey].m_glstMedChangeVO)
                                {
                                    if (c.m_dclSumGross >= dclGrossNum)
                                    {
                                        blnResult = true;
                                        objOrder.m_strOrderDicID = c.m_strOrderDicID;
                                        objOrder.m_strName = c.m_strOrderDicName;
                                        objOrder.m_strSpec = c.m_strOrderSpec;
                                        objOrder.m_intMultiProduction = 1;
                                        if (objOrder.m_intIPCHARGEFLG_INT == 0)
                                        {
                                            objOrder.m_strGetunit = c.m_strOPUnit;
                                        }
                                        else
                                        {
                                            objOrder.m_strGetunit = c.m_strIPUnit;
                                        }

                                        break;
                                    }
                                }
                            }
                            // No alternate covers the need, so the user is told and the change
                            // stops before any save.
                            if (!blnResult)
                            {
                                strKey = objOrder.m_strName;
                                MessageBox.Show(strKey + "\r\n以上医嘱库存不足");
                                blnFlashLast = false;
                                return;
                            }
                        }
                        // strKey still holds the original item's key here, so the execute
                        // department comes from that entry even when an alternate was chosen.
                        objOrder.m_strExecDeptID = dctUCMed[strKey].m_strExecDeptID;
                    }
                    // The same check is applied to each linked drug order, and linked orders of
                    // other categories are skipped.
                    for (int i = 0; i < arrChangeOrder.Length; i++)
                    {
                        if (arrChangeOrder[i].m_strOrderDicCateID == "01" || arrChangeOrder[i].m_strOrderDicCateID == "17")
                        {
                            strKey = arrChangeOrder[i].m_strStoreID + arrChangeOrder[i].m_strOrderDicID;
                            if (dctUCMed.ContainsKey(strKey))
                            {
                                //药品库存
                                decimal dclGrossNum = Convert.ToDecimal(arrChangeOrder[i].m_dmlGet + arrChangeOrder[i].m_dmlOneUse * arrChangeOrder[i].m_intATTACHTIMES_INT);
                                if (arrChangeOrder[i].m_intIPCHARGEFLG_INT == 0)
                                {
                                    dclGrossNum = dclGrossNum * arrChangeOrder[i].m_dmlPACKQTY_DEC;
                                }

                                // Same shortfall and alternate-product handling as for the main
                                // order, applied to this linked order's own fields.
                                if (dctUCMed[strKey].m_dclGROSS_NUM < dclGrossNum)
                                {

                                    bool blnResult = false;
                                    if (dctUCMed[strKey].m_glstMedChangeVO != null && dctUCMed[strKey].m_glstMedChangeVO.Count > 0)
                                    {
                                        foreach (clsMedChange_VO c in dctUCMed[strKey].m_glstMedChangeVO)
                                        {
                                            if (c.m_dclSumGross >= dclGrossNum)
                                            {
                                                blnResult = true;
                                                arrChangeOrder[i].m_strOrderDicID = c.m_strOrderDicID;
                                                arrChangeOrder[i].m_strName = c.m_strOrderDicName;
                                                arrChangeOrder[i].m_strSpec = c.m_strOrderSpec;
                                                arrChangeOrder[i].m_intMultiProduction = 1;
                                                if (arrChangeOrder[i].m_intIPCHARGEFLG_INT == 0)
                                                {
                                                    arrChangeOrder[i].m_strGetunit = c.m_strOPUnit;
                                                }
                                                else
                                                {
                                                    arrChangeOrder[i].m_strGetunit = c.m_strIPUnit;
                                                }

                                                break;
                                            }
                                        }
                                    }
                                    if (!blnResult)
                                    {
                                        strKey = objOrder.m_strName;
                                        MessageBox.Show(strKey + "\r\n以上医嘱库存不足");
                                        blnFlashLast = false;
                                        return;
                                    }
                                }
                                // As with the main order, the department comes from the original
                                // key's entry.
                                arrChangeOrder[i].m_strExecDeptID = dctUCMed[strKey].m_strExecDeptID;
                            }
                            else
                            {
                                // A linked drug order with no stock entry stops the change,
                                // whereas a main order without an entry is simply skipped.
                                strKey = objOrder.m_strName;
                                MessageBox.Show(strKey + "\r\n以上医嘱没有库存。");
                                blnFlashLast = true;
                                return;
                            }
                        }
                    }
                }
            }

            //医院余额控制
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.belteno)
            {
                // The balance check applies only to this hjalriria, and only when the patient's pay
                // type does not occur in parameter 9122. String.Contains matches substrings, so
                // "01" is found in "01;02".
                if (!(clsGlobalParameterSettingTool.s_strGetSysParameterValue("9122", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).Contains(m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID)))
                {
                    // Number of linked orders, or zero when the array is null, in which case the
                    // price loop is skipped and the total stays 0.
                    int arrln = arrChangeOrder == null ? 0 : arrChangeOrder.Length;
                    string[] arrchang = new string[1] {
                        objOrder.m_strOrderID
                    };
                    decimal dclSumPrice = 0;
                    // Only the main order's ID is passed. The data layer returns a sum in
                    // dclSumPrice, which is compared below against the linked orders' total.
                    long lngguanlian = m_objInputOrder.m_lngCheckChargeByOrderID(arrchang, m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID, out dclSumPrice, 0);
                    decimal dclTotalPrice = 0;
                    // The total is price times quantity over the linked orders only, using the
                    // stock check's quantity formula without the pack factor. For example, price 3
                    // and quantity 4 adds 12.
                    for (int i = 0; i < arrln; i++)
                    {
                        dclTotalPrice = dclTotalPrice + arrChangeOrder[i].m_dmlPrice * Convert.ToDecimal(arrChangeOrder[i].m_dmlGet + arrChangeOrder[i].m_dmlOneUse * arrChangeOrder[i].m_intATTACHTIMES_INT);
                    }
                    // The save is blocked only when the lookup returned a positive result and the
                    // sum falls short. With total 12 and sum 10, the message shows 2.
                    if (lngguanlian > 0 && dclSumPrice < dclTotalPrice)
                    {
                        decimal dclsubtraction = dclTotalPrice - dclSumPrice;
                        MessageBox.Show(m_frmInput, "病人费用不足，不能提交医嘱！相差金额：" + dclsubtraction.ToString(), "提示框!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
            }
            // Both values are read for the current hjalriria ID. The 1000 value is the flag
            // compared below, and a 9101 value of "1" opens the quantity dialog for rule-based
            // restrictions.
            string strYYXZFLAG = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string strYYXZEdit = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ArrayList arrLimitNumberCharge = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");//限制医保判断参数
            ArrayList arrLimitNumberCharge2 = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");//限制医保判断参数


            // Restriction prompts run when the hjalriria flag is one of the four listed values and
            // the pay type is in parameter 0008, or when the pay type is in parameter 3079
            // regardless of the flag. Both lists are split on ";" and matched exactly.
            if (((strYYXZFLAG == "007" || strYYXZFLAG == "005" || strYYXZFLAG == "027" || strYYXZFLAG == "022") && arrLimitNumberCharge.Contains(m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID)) || arrLimitNumberCharge2.Contains(m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID))
            {

                // An msstate of "1" prompts for the order's own restriction. Only Yes opens the
                // quantity dialog, and only an OK from that dialog writes limitNum; No and Cancel
                // change nothing.
                if (objOrder.msstate == "1")
                {//医保类型判断是否需限制
                    DialogResult dlgResult = MessageBox.Show("【" + objOrder.m_strName.ToString() + "】为医保限制项目,限【" + objOrder.limitdrug.ToString() + "】病人使用,该病人是否符合标准?", "云HIS", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        frmLimitnumber objLimitnumber = new frmLimitnumber();
                        // Convert.ToInt32 rounds a decimal to the nearest integer with halves
                        // going to the even number, so a get amount of 2.5 shows as 2.
                        objLimitnumber.num = Convert.ToInt32(objOrder.m_dmlGet);
                        objLimitnumber.danwei = objOrder.m_strGetunit;
                        objLimitnumber.mingcheng = objOrder.m_strDicName;//项目名称
                        objLimitnumber.ShowDialog();
                        if (objLimitnumber.DialogResult == DialogResult.OK)
                        {
                            // int.Parse throws a FormatException if the dialog's sum is not an
                            // integer string.
                            objOrder.limitNum = int.Parse(objLimitnumber.sum);
                        }
                    }
                }

                //查询是否有限制数量规则 ＆ 控制
                DataTable dtRules = null;
                clsDcl_InputOrder objInputDclOrder = new clsDcl_InputOrder();
                // The rules for this item come back as a table, and only rows whose yblimit_int is
                // "1" are prompted.
                objInputDclOrder.m_lngGetChargeItemYBLimitByOrderdicID(objOrder.m_strOrderDicID, out dtRules);
                if (dtRules != null && dtRules.Rows.Count > 0)
                {
                    foreach (DataRow r in dtRules.Rows)
                    {
                        if (r["yblimit_int"].ToString() != "1")
                        {
                            continue;
                        }
                        // -1 becomes 1 for Yes or 0 for No. Cancel skips the row before the save
                        // call, so -1 is never written.
                        int intresult = -1;
                        // The recorded quantity defaults to the rounded get amount and changes
                        // only when the edit dialog returns OK.
                        int intnumber = Convert.ToInt32(objOrder.m_dmlGet);
                        DialogResult dlgResult = MessageBox.Show("【" + r["itemname_vchr"]?.ToString() + "】为医保限制项目,限【" + r["yblimitdesc_vchr"]?.ToString() + "】使用.\r\n该患者是否符合标准?", "医保限制项目提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dlgResult == DialogResult.Yes)
                        {
                            intresult = 1;
                            if (strYYXZEdit == "1")
                            {
                                frmLimitnumber objLimitnumber = new frmLimitnumber();
                                objLimitnumber.num = intnumber;
                                objLimitnumber.danwei = r["unit"].ToString();
                                objLimitnumber.mingcheng = r["itemname_vchr"].ToString();
                                objLimitnumber.ShowDialog();
                                if (objLimitnumber.DialogResult == DialogResult.OK)
                                {
                                    // Also writes limitNum on the order, so with several confirmed
                                    // rules the last entered quantity is the one left on the
                                    // order.
                                    intnumber = objOrder.limitNum = int.Parse(objLimitnumber.sum);
                                }
                            }
                        }
                        else if (dlgResult == DialogResult.No)
                        {
                            intresult = 0;
                        }
                        else
                        {
                            continue;
                        }
                        // One result is saved per answered rule, keyed by order ID, item ID and
                        // the rule row's itemid_chr.
                        objInputDclOrder.m_lngSaveYBLimitResult(objOrder.m_strOrderID, objOrder.m_strOrderDicID, r["itemid_chr"].ToString(), intresult.ToString(), intnumber.ToString());
                    }
                }
            }
            //医嘱修改
            long lngRes = 0;
            // The charge flag is set on the edited order. objOrder then points at the form's
            // current order, and that object is what both save paths below receive.
            objOrder.m_intChargeFlag = m_frmInput.m_intMedFlag;
            objOrder = m_frmInput.m_objCurrentOrder;





            // The lab path applies when the form's LIS interface flag is off, the current order
            // has a lab apply-unit ID and its status is 1. Every other order goes to the normal
            // save.
            if (!m_frmInput.blnLisInterFace && !String.IsNullOrEmpty(m_frmInput.m_objCurrentOrder.m_strLISAPPLYUNITID_CHR) && (m_frmInput.m_objCurrentOrder.m_intStatus == 1))
            {
                //检验项目
                if (m_frmInput.m_blSendLisBill)
                {
                    clsCommitOrder objCommitOrderChange = new clsCommitOrder();
                    clsDcl_CommitOrder objDclCommitOrder = new clsDcl_CommitOrder();
                    String strOldDocter = "";//预约医生
                    int intOldKSFlag = 1;//科室预约标志


                    // Reads the booking doctor and department flag for this order. A result of -10
                    // is reported as a changed order state and ends the change.
                    long lngRes_GetCommit = objDclCommitOrder.m_lngGetOrderCommitByOrderID(ref strOldDocter, objOrder.m_strOrderDicID, ref intOldKSFlag, objOrder.m_strOrderID);
                    if (lngRes_GetCommit == -10)
                    {
                        MessageBox.Show(m_frmInput, "当前的医嘱状态已经改变，不能修改。", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    // The department flag must be exactly 1. Above 1, the specimen is reported as
                    // already collected; below 1, the item's state is reported as changed.
                    if (intOldKSFlag > 1)
                    {
                        MessageBox.Show(m_frmInput, "当前检验项目的标本已经采集，不能修改。", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    if (intOldKSFlag < 1)
                    {
                        MessageBox.Show(m_frmInput, "当前检验项目状态已经改变，不能修改。", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    bool blnResult = false;
                    string strMessage = "";
                    if (!blnResult)
                    {
                        MessageBox.Show(m_frmInput, "检验单修改失败！\r\n" + strMessage, "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    // The booking doctor value goes into the apply-unit field before
                    // m_objGetCommitOrder fills the commit record from the patient and order.
                    objCommitOrderChange.m_strLISAPPLYUNITID_CHR = strOldDocter;

                    m_frmInput.m_ctlOrderDetail.m_objGetCommitOrder(m_frmInput.m_ctlPatient.m_objPatient, objOrder, ref objCommitOrderChange);
                    ArrayList arrLisApplyUnitID = new ArrayList();
                    ArrayList arrOrder = new ArrayList();//继续执行的医嘱
                    ArrayList arrCanceledOrder = new ArrayList();//作废的医嘱
                    bool isSpeServiceOrder = false;//是否是通过指定科室电脑来检验
                    // The configured LIS category is trimmed and compared with the commit record's
                    // category; a match adds the record to the canceled list, which the Remove
                    // below takes it out of again.
                    if (null != m_frmInput.m_objSpecateVo && m_frmInput.m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim().Equals(objCommitOrderChange.m_strOrderDicCateID))
                    {
                        isSpeServiceOrder = true;
                    }
                    if (isSpeServiceOrder)
                    {
                        arrCanceledOrder.Add(objCommitOrderChange);
                    }
                    arrLisApplyUnitID.Clear();
                    arrOrder.Clear();
                    //医嘱
                    arrOrder.Add(objCommitOrderChange);
                    //检验项目
                    arrLisApplyUnitID.Add(objCommitOrderChange.m_strLISAPPLYUNITID_CHR);

                    //作废的医嘱

                    arrCanceledOrder.Remove(objCommitOrderChange);

                    frmBIHOrderCommit objfrmCommit = new frmBIHOrderCommit();

                    // arrOrder was cleared and given the one commit record, so this branch runs.
                    // Prices are set on the record before the data layer modifies the order and
                    // sends the lab request.
                    if (arrOrder.Count > 0)
                    {
                        ArrayList arrMess = null;
                        objfrmCommit.SetThePrice(ref arrOrder);
                        bool isHasUnShenQ = false;
                        string strMsg = "";
                        lngRes = m_objInputOrder.m_lngModifyOrderSendSQD(objOrder, arrChangeOrder, objPatient, ref arrOrder, out arrMess, out isHasUnShenQ, out strMsg);
                        // A false isHasUnShenQ is reported as a failed send and returns before the
                        // -10 check, so lngRes is not examined on that path.
                        if (!isHasUnShenQ)
                        {
                            MessageBox.Show(m_frmInput, "检验申请单发送失败。", "提示框", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }

                }
            }
            else
            {
                // With special-drug registration on, the order's existing registration is deleted
                // first, and then the item is looked up again to see whether it is a special drug.
                if (m_frmInput.m_blnSpecialMedRegister)
                {
                    string[] strOrderIDs = new string[1] { objOrder.m_strOrderID };
                    m_lngDeleteSpecialMed(strOrderIDs);
                }

                if (m_frmInput.m_blnSpecialMedRegister)
                {
                    clsDcl_InputOrder objInputOrder = new clsDcl_InputOrder();
                    // The lookup writes straight into the detail control's m_blnIsSpecialMed,
                    // which the post-save step reads again.
                    objInputOrder.m_lngDclGetSpecialMed(objOrder.m_strOrderDicID, out m_frmInput.m_ctlOrderDetail.m_blnIsSpecialMed);
                    objInputOrder.Dispose();
                    objInputOrder = null;
                    if (m_frmInput.m_ctlOrderDetail.m_blnIsSpecialMed)//如果选中的药品是重点药品
                    {

                        // The registration record is filled from the patient panel's text boxes
                        // and the login, and Cancel on the dialog ends the change before anything
                        // is saved.
                        clsSpecialMedRegister_VO vo = new clsSpecialMedRegister_VO();
                        vo.m_strCREATEAREAID_CHR = Convert.ToString(m_frmInput.m_txtCREATEAREA.Tag);
                        vo.m_strCREATEAREANAME_VCHR = Convert.ToString(m_frmInput.m_txtCREATEAREA.Text);
                        vo.m_strBEDCODE_CHR = m_frmInput.m_ctlPatient.m_txtBedNo.Text;
                        vo.m_strINPATIENTID_CHR = m_frmInput.m_ctlPatient.m_txtInHjalririaNo.Text;
                        vo.m_strPATIENTID_CHR = m_frmInput.m_ctlPatient.m_objPatient.m_strPatientID;
                        vo.m_strLASTNAME_VCHR = m_frmInput.m_ctlPatient.m_txtName.Text;
                        vo.m_strSEX_CHR = m_frmInput.m_ctlPatient.m_txtSex.Text;
                        vo.m_strAGE_VCHR = m_frmInput.m_ctlPatient.m_txtAge.Text;
                        vo.m_strDIAGNOSE_VCHR = m_frmInput.m_ctlPatient.m_txtDiagnose.Text;
                        vo.m_strMEDNAME_VCHR = m_frmInput.m_ctlOrderDetail.m_txtOrderName.Text;
                        vo.m_strDOCTORID_VCHR = m_frmInput.LoginInfo.m_strEmpID;
                        vo.m_strDOCTORNAME_VCHR = m_frmInput.LoginInfo.m_strEmpName;
                        vo.m_strDOCTORNO_CHR = m_frmInput.LoginInfo.m_strEmpNo;

                        m_frmInput.frmSMR.SMRvo = vo;
                        if (m_frmInput.frmSMR.ShowDialog() == DialogResult.Cancel)
                        {
                            return;
                        }
                        // The dialog's series ID is kept on the form and linked to the order after
                        // the save.
                        m_frmInput.m_lngSpecialRecord = m_frmInput.frmSMR.m_lngSeriesID;
                    }
                }

                lngRes = m_objInputOrder.m_lngModifyOrder(objOrder, arrChangeOrder, objPatient);
            }
            // -10 from either save path means the order's state changed. Any other result value
            // goes on to the special-drug link and charge-pool refresh.
            if (lngRes == -10)
            {
                MessageBox.Show(m_frmInput, "所修改的医嘱状态已经改变，不能再进行修改。", "医嘱录入", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            else
            {
                if (m_frmInput.m_blnSpecialMedRegister)
                {
                    if (m_frmInput.m_ctlOrderDetail.m_blnIsSpecialMed)//如果选中的药品是重点药品
                    {
                        clsDcl_InputOrder objinp = new clsDcl_InputOrder();
                        objinp.m_lngDclUpdateSpecialOrder(m_frmInput.frmSMR.m_lngSeriesID, objOrder.m_strOrderID);
                        objinp.Dispose();
                        objinp = null;
                    }
                }
                //刷新销账池和费用查询
                if (arrChangeOrder != null && arrChangeOrder.Length != 0)
                {
                    // Only the linked orders' IDs are collected, not the main order's, and an
                    // empty list is passed when there are none.
                    for (int j = 0; j < arrChangeOrder.Length; j++)//关联医嘱ID传入刷新销账池和费用查询里。
                    {
                        temparr.Add(arrChangeOrder[j].m_strOrderID);
                    }
                }
                //修改医嘱后刷新销账
                lngRefreshChargePool(temparr);
            }
        }
    
        #region 设置药品与非药品关联
        /// <summary>
        /// Decides which orders in a group carry m_intISNEEDFEEL = 1, changing the main and linked
        /// orders in place. Nothing changes unless at least one linked order already has the flag
        /// set.
        /// </summary>
        public void SetTheGroupFeel(ref clsBIHOrder objOrder, ref clsBIHOrder[] arrOrder)
        {
            if (arrOrder == null || arrOrder.Length == 0)
            {
                return;
            }
            bool blnCanExecute = false;
            for (int i = 0; i < arrOrder.Length; i++)
            {
                //关联医嘱中有是主药的可以进行处理
                if (arrOrder[i].m_intISNEEDFEEL == 1)
                {
                    blnCanExecute = true;
                }
            }
            if (!blnCanExecute)
            {
                return;
            }
            // blnMain records whether the main order's item is in the returned list, and blnOther
            // whether a different linked item is.
            bool blnMain = false;
            bool blnOther = false;
            ArrayList arrTemp = new ArrayList();
            // Builds a distinct list of dictionary IDs with the main order first. For example,
            // main D1 with links D1, D2, D2 gives D1, D2.
            arrTemp.Add(objOrder.m_strOrderDicID);
            //检查关联医嘱中是否有标志为主关联的药品存在，有的话把相应的医嘱的isneedfeel设置为1
            for (int i = 0; i < arrOrder.Length; i++)
            {
                if (!arrTemp.Contains(arrOrder[i].m_strOrderDicID))
                {
                    arrTemp.Add(arrOrder[i].m_strOrderDicID);
                }
            }
            ArrayList arrMain = new ArrayList();
            // The data layer returns, from that list, the IDs that get the flag. An empty or null
            // result leaves both markers false, which resets the flags below.
            m_objInputOrder.m_lngGetFeelListbyOrderDic(arrTemp, out arrMain);

            if (arrMain != null && arrMain.Count > 0)
            {
                if (arrMain.Contains(objOrder.m_strOrderDicID))
                {
                    objOrder.m_intISNEEDFEEL = 1;
                    blnMain = true;
                }
                // Linked orders whose item is in the list get 1 and the rest get 0. For example,
                // with main D1, links D2 and D3, and a returned list of D3: D2 gets 0, D3 gets 1,
                // and blnOther is set.
                for (int i = 0; i < arrOrder.Length; i++)
                {
                    if (arrMain.Contains(arrOrder[i].m_strOrderDicID))
                    {
                        arrOrder[i].m_intISNEEDFEEL = 1;
                        if (arrOrder[i].m_strOrderDicID.Equals(objOrder.m_strOrderDicID))
                        {
                            blnMain = true;
                        }
                        else
                        {
                            blnOther = true;
                        }
                    }
                    else
                    {
                        arrOrder[i].m_intISNEEDFEEL = 0;
                    }
                }
            }

            // No match at all: every flag is cleared, the main order loses its flag and the first
            // linked order takes it. The length check always passes, since empty arrays returned
            // at the top.
            if (!blnMain && !blnOther)
            {
                for (int i = 0; i < arrOrder.Length; i++)
                {
                    arrOrder[i].m_intISNEEDFEEL = 0;
                }
                if (arrOrder.Length > 0)
                {
                    objOrder.m_intISNEEDFEEL = 0;
                    arrOrder[0].m_intISNEEDFEEL = 1;
                }
            }
            else if (!blnMain && blnOther)
            {
                // Only other items matched, so the main order's flag is cleared and just the
                // matching linked orders keep theirs. When the main item matches, both it and the
                // matching linked orders stay at 1.
                objOrder.m_intISNEEDFEEL = 0;
            }
        }

        #endregion

        #region 增加新医嘱
        /// <summary>
        /// 增加新医嘱
        /// </summary>
        /// <param name="objOrder"></param>
        /// <param name="arrOrder"></param>
        /// <param name="objPatient"></param>
        private bool m_blnAddNew(clsBIHOrder objOrder, clsBIHOrder[] arrOrder, clsBIHPatientInfo objPatient)
        {
            // New orders are saved with status 0. In sub-order entry mode the order is also marked
            // as a sub-order add, with m_intIFPARENTID_INT set to 0.
            objOrder.m_intStatus = 0;
            if (m_frmInput.m_ctlOrderDetail.IsSubOrder)
            {
                objOrder.m_intIsSubOrderAdd = 1;
                objOrder.m_intIFPARENTID_INT = 0;
            }
            string strErrInfo = "";

            long lngRes = 0;
            clsDcl_InputOrder objDclDoctor = new clsDcl_InputOrder();
            string strOUTID = "";
            // Saves the order and its linked orders in one call for the current hjalriria. The
            // returned ID is stored on the form as m_strPreOrderID whatever the result.
            lngRes = objDclDoctor.m_lngDclAddNewOrderAndChanged(objOrder, arrOrder, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria, objPatient, out strOUTID);
            m_frmInput.m_strPreOrderID = strOUTID;
            objDclDoctor.Dispose();
            objDclDoctor = null;
            // Only a positive result counts as success, so zero and negative results return false.
            if (lngRes > 0)
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
