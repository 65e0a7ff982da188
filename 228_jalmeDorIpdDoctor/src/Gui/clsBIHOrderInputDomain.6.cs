/*
 * Checks pharmacy stock for a drug order and its sub-orders, then saves a new order together with
 * its sub-orders. m_blChcekOpcurrentgross and m_blCheckSubOrderGross first find a store. They then
 * ask m_lngGetMedStoreByDoctorWorkStation, or its _ForMulitProduce variant when the form's
 * multi-production flag is 1, whether the computed quantity is in stock. Finally they write the
 * executing department and any substitute drug back onto the order. m_blChcekOpcurrentgrossForTip
 * runs the same check but returns text instead of showing dialogs or changing the order.
 * lngAddNewSubOrder checks the main order and each sub-order, gathers insurance-limit answers,
 * saves through m_blnAddNew and then refreshes the charge pool, reading its state from m_frmInput
 * throughout.
 */
using System;
using System.Windows.Forms;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Base.Global.Info;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Cp.ValueObject;
using System.Collections;
using jalmeDor.Base.Global.Data;
using System.Collections.Generic;
using System.Linq;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Pub.Utility;
using System.Data;

namespace jalmeDor.Ipd.Doctor.Gui
{
    /// <summary>
    /// 医嘱
    /// </summary>
    public partial class clsBIHOrderInputDomain : clsDomainController_Base
    {
        #region 

        /// <summary>
        /// 根据药房查询会带出药房的执行科室，执行科室为药房才进行可用库存的查核，查核通过为true
        /// </summary>
        /// <param name="p_objOrder">医嘱</param>
        /// <returns>库存是否足够开药</returns>
        public bool m_blChcekOpcurrentgross(ref clsBIHOrder p_objOrder)
        {
            // Stays true when no store is found, so such an order passes without any stock query.
            Boolean p_blnCurrentGross = true;

            // The quantity to check is the get amount plus the one-use amount times
            // m_intATTACHTIMES_INT, with the multiplication done first: get 2, one-use 1 and
            // attach 3 give 5.
            Decimal p_decOneUse = Convert.ToDecimal(p_objOrder.m_dmlGet + p_objOrder.m_dmlOneUse * p_objOrder.m_intATTACHTIMES_INT);
            // When m_intIPCHARGEFLG_INT is 0 the quantity is scaled by m_dmlPACKQTY_DEC, so with a
            // pack quantity of 10 the 5 above becomes 50.
            if (0 == p_objOrder.m_intIPCHARGEFLG_INT)
            {
                p_decOneUse = p_decOneUse * p_objOrder.m_dmlPACKQTY_DEC;
            }

            string p_strMessage = "";
            // m_strVerifyMedStore picks the store from the order's category, execute type and dose
            // type. A non-empty out message means no usable store: the method shows it, restores
            // the default cursor and returns false.
            string p_strDeptID = this.m_frmInput.m_strVerifyMedStore(p_objOrder.m_strOrderDicCateID, p_objOrder.m_intExecuteType, p_objOrder.m_strDosetypeID, out p_strMessage);
            if (p_strMessage != "")
            {
                MessageBox.Show(this.m_frmInput, p_strMessage, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.m_frmInput.Cursor = Cursors.Default;
                return false;
            }

            string p_strExecDeptID = "";
            // An empty store ID skips the whole block, which leaves the result true and the order
            // unchanged.
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                clsMedChange_VO change = null;
                long p_lngRes = -1;
                // Flag 1 uses the variant that can also return a substitute drug in change; on the
                // other path change stays null.
                if (m_frmInput.m_intMulitProductionFlag == 1)
                {
                    p_lngRes = this.m_lngGetMedStoreByDoctorWorkStation_ForMulitProduce(p_strDeptID, p_objOrder.m_strOrderDicID, p_decOneUse, out p_blnCurrentGross, out p_strExecDeptID, out change);
                }
                else
                {
                    p_lngRes = this.m_lngGetMedStoreByDoctorWorkStation(p_strDeptID, p_objOrder.m_strOrderDicID, p_decOneUse, out p_blnCurrentGross, out p_strExecDeptID);
                }


                // With m_blnSaveZeroLeechdom1149 false and rate type 0, a negative query result or
                // an empty executing department rejects the order. Other rate types skip this
                // test.
                if (m_frmInput.m_blnSaveZeroLeechdom1149 == false)
                {
                    if (p_objOrder.m_intRateType == 0)
                    {
                        if (p_lngRes < 0 || string.IsNullOrEmpty(p_strExecDeptID))
                        {
                            MessageBox.Show("药房没有药品(" + p_objOrder.m_strName + ")的可用库存，请重新选择。", "提示框！");
                            return false;
                        }
                    }
                }

                // When m_blnSaveZeroLeechdom1149 is true the stock answer from the query is
                // overridden, so a shortage never blocks saving.
                if (m_frmInput.m_blnSaveZeroLeechdom1149 == true)
                {
                    p_blnCurrentGross = true;
                }

                if (p_blnCurrentGross == false)
                {
                    MessageBox.Show(p_objOrder.m_strName + "\r\n库存不足，不能保存医嘱？", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return p_blnCurrentGross;
                }
                // The executing department is replaced only when the query returned one; otherwise
                // the order keeps its existing value.
                if (!string.IsNullOrEmpty(p_strExecDeptID))
                {
                    p_objOrder.m_strExecDeptID = p_strExecDeptID;
                }
                p_objOrder.m_blnMedinceFlag = true;
                // The charge flag is copied from the form's m_intMedFlag for every order that
                // reaches this point.
                p_objOrder.m_intChargeFlag = m_frmInput.m_intMedFlag;
                // A substitute from the multi-production query replaces the drug ID, name and spec
                // and sets m_intMultiProduction to 1. Its outpatient or inpatient unit is chosen
                // by m_intIPCHARGEFLG_INT, just as for the quantity scaling above.
                if (change != null)
                {
                    p_objOrder.m_strOrderDicID = change.m_strOrderDicID;
                    p_objOrder.m_strName = change.m_strOrderDicName;
                    p_objOrder.m_strSpec = change.m_strOrderSpec;
                    p_objOrder.m_intMultiProduction = 1;

                    if (p_objOrder.m_intIPCHARGEFLG_INT == 0)
                    {//门诊
                        p_objOrder.m_strGetunit = change.m_strOPUnit;
                    }
                    else
                    {
                        p_objOrder.m_strGetunit = change.m_strIPUnit;
                    }
                }
            }

            // At this point the result is always true, because every failure has already returned.
            return p_blnCurrentGross;
        }

        /// <summary>
        /// 根据药房查询会带出药房的执行科室，执行科室为药房才进行可用库存的查核，查核通过返回空字符串
        /// </summary>
        /// <param name="p_objOrder">医嘱</param>
        /// <returns>库存不足时的提示信息</returns>
        public string m_blChcekOpcurrentgrossForTip(clsBIHOrder p_objOrder)
        {
            // This runs the same quantity calculation, store lookup and stock query as
            // m_blChcekOpcurrentgross, but it assigns nothing on the order and shows no dialog. It
            // can therefore be called repeatedly to collect messages, and an empty return also
            // covers orders for which no store applies.
            Boolean p_blnCurrentGross = true;

            Decimal p_decOneUse = Convert.ToDecimal(p_objOrder.m_dmlGet + p_objOrder.m_dmlOneUse * p_objOrder.m_intATTACHTIMES_INT);
            if (0 == p_objOrder.m_intIPCHARGEFLG_INT)
            {
                p_decOneUse = p_decOneUse * p_objOrder.m_dmlPACKQTY_DEC;
            }

            string p_strMessage = "";
            string p_strDeptID = this.m_frmInput.m_strVerifyMedStore(p_objOrder.m_strOrderDicCateID, p_objOrder.m_intExecuteType, p_objOrder.m_strDosetypeID, out p_strMessage);
            if (p_strMessage != "")
            {
                this.m_frmInput.Cursor = Cursors.Default;
                // A store lookup failure comes back prefixed by the order name and a colon: name
                // "X" with message "M" gives "X:M".
                return p_objOrder.m_strName+":"+p_strMessage;
            }

            string p_strExecDeptID = "";
            if (!string.IsNullOrEmpty(p_strDeptID))
            {
                clsMedChange_VO change = null;
                long p_lngRes = -1;
                if (m_frmInput.m_intMulitProductionFlag == 1)
                {
                    p_lngRes = this.m_lngGetMedStoreByDoctorWorkStation_ForMulitProduce(p_strDeptID, p_objOrder.m_strOrderDicID, p_decOneUse, out p_blnCurrentGross, out p_strExecDeptID, out change);
                }
                else
                {
                    p_lngRes = this.m_lngGetMedStoreByDoctorWorkStation(p_strDeptID, p_objOrder.m_strOrderDicID, p_decOneUse, out p_blnCurrentGross, out p_strExecDeptID);
                }


                if (m_frmInput.m_blnSaveZeroLeechdom1149 == false)
                {
                    if (p_objOrder.m_intRateType == 0)
                    {
                        if (p_lngRes < 0 || string.IsNullOrEmpty(p_strExecDeptID))
                        {
                            return "药房没有药品(" + p_objOrder.m_strName + ")的可用库存，请重新选择。";
                        }
                    }
                }

                // As in the dialog version, this flag turns any shortage into a pass. The
                // rate-type test above is skipped entirely when the flag is set.
                if (m_frmInput.m_blnSaveZeroLeechdom1149 == true)
                {
                    p_blnCurrentGross = true;
                }

                if (p_blnCurrentGross == false)
                {
                    return p_objOrder.m_strName + "：库存不足。";
                }
               
            }

            return string.Empty;
        }

        /// <summary>
        /// 是否自备药，自备药不去检查库存
        /// </summary>
        /// <returns></returns>
        internal bool m_blnSelfMedNoCheckstorage()
        {
            // Index 1 of the rate-type combo marks self-supplied medicine, and lngAddNewSubOrder
            // then skips the main order's stock check. Any other index, including -1 for no
            // selection, returns false.
            if (this.m_frmInput.m_ctlOrderDetail.m_cboRateType.SelectedIndex == 1)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion
        #region 关于自定义医嘱和明细医嘱的子医嘱
        /// <summary>
        /// 根据药房查询会带出药房的执行科室，执行科室为药房才进行可用库存的查核，查核通过为true
        /// </summary>
        /// <param name="p_objOrder">医嘱</param>
        /// <returns>库存是否足够开药</returns>
        internal bool m_blCheckSubOrderGross(ref clsBIHOrder p_objOrder)
        {
            // The store here is not chosen by m_strVerifyMedStore but derived from the order's
            // current executing department. m_blnSaveZeroLeechdom1149 is never read, so a shortage
            // always rejects.
            Boolean p_blnCurrentGross = true;

            Decimal p_decOneUse = Convert.ToDecimal(p_objOrder.m_dmlGet + p_objOrder.m_dmlOneUse * p_objOrder.m_intATTACHTIMES_INT);
            if (0 == p_objOrder.m_intIPCHARGEFLG_INT)
            {
                p_decOneUse = p_decOneUse * p_objOrder.m_dmlPACKQTY_DEC;
            }

            //查找医嘱执行科室对应的药柜名称
            string p_strStoreName = "";
            // This is a reverse lookup in m_dtnStorageDefDept: the first key, in enumeration
            // order, whose value equals m_strExecDeptID becomes the store name. With no match the
            // query is skipped and true is returned.
            foreach (string p_strStoreNameKey in m_frmInput.m_dtnStorageDefDept.Keys)
            {
                if (m_frmInput.m_dtnStorageDefDept[p_strStoreNameKey] == p_objOrder.m_strExecDeptID)
                {
                    p_strStoreName = p_strStoreNameKey;
                    break;
                }
            }

            string p_strExecDeptID = "";
            if (!string.IsNullOrEmpty(p_strStoreName))
            {
                clsMedChange_VO change = null;
                long p_lngRes = -1;
                if (m_frmInput.m_intMulitProductionFlag == 1)
                {
                    p_lngRes = this.m_lngGetMedStoreByDoctorWorkStation_ForMulitProduce(p_strStoreName, p_objOrder.m_strOrderDicID, p_decOneUse, out p_blnCurrentGross, out p_strExecDeptID, out change);
                }
                else
                {
                    p_lngRes = this.m_lngGetMedStoreByDoctorWorkStation(p_strStoreName, p_objOrder.m_strOrderDicID, p_decOneUse, out p_blnCurrentGross, out p_strExecDeptID);
                }


                // No form flag overrides this test: rate type 0 with a negative result or an empty
                // department fails. The message does not name the drug.
                if (p_objOrder.m_intRateType == 0)
                {
                    if (p_lngRes < 0 || string.IsNullOrEmpty(p_strExecDeptID))
                    {
                        MessageBox.Show("药房没有该药品的可用库存，请重新选择。", "提示框！");
                        return false;
                    }
                }

                if (p_blnCurrentGross == false)
                {
                    MessageBox.Show(p_objOrder.m_strName + "\r\n库存不足，不能保存医嘱？", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return p_blnCurrentGross;
                }
                if (!string.IsNullOrEmpty(p_strExecDeptID))
                {
                    p_objOrder.m_strExecDeptID = p_strExecDeptID;
                }
                p_objOrder.m_blnMedinceFlag = true;
                p_objOrder.m_intChargeFlag = m_frmInput.m_intMedFlag;
                if (change != null)
                {
                    p_objOrder.m_strOrderDicID = change.m_strOrderDicID;
                    p_objOrder.m_strName = change.m_strOrderDicName;
                    p_objOrder.m_strSpec = change.m_strOrderSpec;
                    p_objOrder.m_intMultiProduction = 1;

                    if (p_objOrder.m_intIPCHARGEFLG_INT == 0)
                    {//门诊
                        p_objOrder.m_strGetunit = change.m_strOPUnit;
                    }
                    else
                    {
                        p_objOrder.m_strGetunit = change.m_strIPUnit;
                    }
                }
            }

            return p_blnCurrentGross;
        }


        #region 添加医嘱

        /// <summary>
        /// 新增医嘱及其子医嘱
        /// </summary>
        /// <param name="objOrder">医嘱</param>
        /// <param name="p_blnFlash">新增是否成功</param>
        public void lngAddNewSubOrder(ref clsBIHOrder objOrder, ref bool p_blnFlash)
        {
            // The patient is read once and handed to m_blnAddNew. The list collects saved
            // sub-order IDs for the charge-pool refresh at the end.
            clsBIHPatientInfo patient = m_frmInput.m_ctlPatient.m_objPatient;
            List<string> listOrderID = new List<string>();

            // SetTheOrderSpecial runs first, so the stock check sees the order as adjusted by the
            // detail control.
            m_frmInput.m_ctlOrderDetail.SetTheOrderSpecial(ref objOrder);
            // On a failed check, focus returns to the order name box, p_blnFlash becomes false and
            // nothing is saved or refreshed. p_blnFlash is only ever assigned on such failures,
            // never set to true here.
            if (!m_blnSelfMedNoCheckstorage())
            {
                if (m_blChcekOpcurrentgross(ref objOrder) == false)
                {
                    m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
                    p_blnFlash = false;
                    return;
                }
            }
            // Sub-orders come from getChangeListWithSonAdd. An empty list becomes a null array
            // before SetTheGroupFeel, which receives both the main order and the sub-orders by
            // reference.
            List<clsBIHOrder> p_lstSonOrder = getChangeListWithSonAdd(objOrder);

            //新增子医嘱保存
            clsBIHOrder[] sonOrders = null;
            if (p_lstSonOrder.Count > 0)
            {
                sonOrders = p_lstSonOrder.ToArray();
            }
            this.SetTheGroupFeel(ref objOrder, ref sonOrders);
            if (sonOrders != null && sonOrders.Length > 0)
            {
                int p_intCount = sonOrders.Length;
                for (int i = 0; i < p_intCount; i++)
                {
                    clsBIHOrder p_clsBIHOrder = sonOrders[i];
                    // For this hjalriria, sub-orders with rate type 1 skip the stock check. For
                    // every other hjalriria, each sub-order is checked. The first failure returns
                    // before anything is saved.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.协和医院)
                    {
                        if (p_clsBIHOrder.m_intRateType == 1)//自备药(默认)
                        {
                        }
                        else
                        {
                            if (m_blChcekOpcurrentgross(ref p_clsBIHOrder) == false)
                            {
                                m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
                                p_blnFlash = false;
                                return;
                            }
                        }
                    }
                    else
                    {
                        if (m_blChcekOpcurrentgross(ref p_clsBIHOrder) == false)
                        {
                            m_frmInput.m_ctlOrderDetail.m_txtOrderName.Focus();
                            p_blnFlash = false;
                            return;
                        }
                    }
                }
            }
            // Four system parameters are read for the current hjalriria: the pay type compared
            // below, the prompt switch xwh, and two semicolon-separated lists of patient pay type
            // IDs.
            string p_strPayType = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            string xwh = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9101", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
            ArrayList yjlx = Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0008", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");
            ArrayList ybcwxsx = Ipd.Base.Gui.clsBIHPublic.m_ArrGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("3079", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ";");

            //医保限制症状
            Dictionary<string, string[]> p_dotOnlyInsert = new Dictionary<string, string[]>();
            // Insurance restriction prompts run only when the hjalriria pay type is one of the four
            // listed codes and the patient's pay type is in list 0008, or when the patient's pay
            // type is in list 3079.
            if ((((p_strPayType == "007") || (p_strPayType == "005") ||
                (p_strPayType == "027") || (p_strPayType == "022")) &&
                yjlx.Contains(this.m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID)) ||
                ybcwxsx.Contains(this.m_frmInput.m_ctlPatient.m_objPatient.m_strPayTypeID))
            {
                // m_state 1 triggers the order-level limit prompt; it is reset to 0 afterwards
                // whatever the answer, so the prompt does not repeat until m_state is set to 1
                // again.
                if (this.m_frmInput.m_state == 1)
                {
                    // With xwh "1" the doctor confirms eligibility. On Yes they enter a count in
                    // frmLimitnumber, pre-filled with m_dmlGet converted by Convert.ToInt32, which
                    // rounds (2.6 becomes 3). No, Cancel or a non-OK dialog leaves limitNum
                    // unchanged, while any other xwh value sets limitNum to that rounded amount
                    // without asking.
                    if (xwh == "1")
                    {
                        DialogResult dr = MessageBox.Show($"【{objOrder.m_strName.ToString()}】为医保限制项目,限【{objOrder.limitdrug.ToString()}】病人使用,该病人是否符合标准?", "云HIS", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                        if (dr == DialogResult.Yes)
                        {
                            frmLimitnumber f = new frmLimitnumber();
                            f.num = Convert.ToInt32(objOrder.m_dmlGet);
                            f.danwei = objOrder.m_strGetunit;
                            f.mingcheng=objOrder.m_strDicName;
                            f.ShowDialog();
                            if (f.DialogResult == DialogResult.OK)
                            {
                                objOrder.limitNum = int.Parse(f.sum);
                            }
                        }
                    }
                    else
                    {
                        objOrder.limitNum = Convert.ToInt32(objOrder.m_dmlGet);
                    }
                    this.m_frmInput.m_state = 0;
                }
                // Pending item limits in m_dicYBLimitResult are looked up in a single query. If it
                // returns nothing, an error is logged and no result is recorded; the dictionary is
                // cleared in both cases, so the same items are not asked about again.
                if (this.m_frmInput.m_dicYBLimitResult.Count > 0)
                {
                    clsDcl_InputOrder clsDcl = new clsDcl_InputOrder();
                    DataTable dtCFLimit;
                    clsDcl.m_lngGetChargeItemYBLimit(this.m_frmInput.m_dicYBLimitResult.Keys.ToList(), out dtCFLimit);
                    if (dtCFLimit == null || dtCFLimit.Rows.Count == 0)
                    {
                        new clsLogText().LogError("查询医保限制收费项目信息失败！");
                    }
                    else
                    {
                        foreach (var item in this.m_frmInput.m_dicYBLimitResult)
                        {
                            string strItemID = item.Key;
                            DataRow[] rows = dtCFLimit.Select("itemid_chr='" + strItemID + "'");
                            if (rows.Length == 0)
                            {
                                continue;
                            }
                            DataRow row = rows[0];
                            // Each item starts from the rounded m_dmlGet. A confirmed dialog count
                            // replaces it and also becomes the order's limitNum, so with several
                            // items limitNum ends up holding the last confirmed count.
                            int curNum = Convert.ToInt32(objOrder.m_dmlGet);
                            if (xwh == "1")
                            {
                                DialogResult result = MessageBox.Show($"【{row["itemname_vchr"]}】为医保限制项目,限【{row["yblimitdesc_vchr"]}】使用,该患者是否符合标准?", "医保限制项目提示", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                if (result == DialogResult.Yes)
                                {
                                    frmLimitnumber f = new frmLimitnumber();
                                    f.num = curNum;
                                    f.danwei = row["unit"].ToString();
                                    f.mingcheng = row["itemname_vchr"].ToString();
                                    f.ShowDialog();
                                    if (f.DialogResult == DialogResult.OK)
                                    {
                                        objOrder.limitNum = curNum = int.Parse(f.sum);
                                    }
                                }
                            }
                            // Each item is stored once as the order dictionary ID, the form's
                            // stored result text and the count. These are written only after the
                            // order itself saves.
                            if (!p_dotOnlyInsert.ContainsKey(strItemID))
                            {
                                p_dotOnlyInsert.Add(strItemID, new string[] { objOrder.m_strOrderDicID, this.m_frmInput.m_dicYBLimitResult[strItemID].ToString(), curNum.ToString() });
                            }
                        }
                    }

                    this.m_frmInput.m_dicYBLimitResult.Clear();
                }
            }
            // m_blnAddNew saves the main order and its sub-orders in one call. Everything below,
            // except the charge-pool refresh, runs only when it succeeds.
            if (this.m_blnAddNew(objOrder, sonOrders, patient))
            {
                // Only sub-order IDs are collected; the main order's own ID is never added to
                // listOrderID.
                if (sonOrders != null && sonOrders.Length > 0)
                {
                    for (int i = 0; i < sonOrders.Length; i++)
                    {
                        listOrderID.Add(sonOrders[i].m_strOrderID);
                    }
                }

                //临床路径提示
                if (m_frmInput.m_blnUseLCLJ &&
                   clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.协和医院 &&
                   m_frmInput.m_ctlPatient.m_objPatient.m_intCpStatus == "1")
                {
                    // Reports the new order to the clinical pathway only when the pathway is
                    // enabled, for this hjalriria, and the patient's pathway status is "1".
                    // m_strPreOrderID serves as the order ID.
                    jalmeDor.Ums.Interface.clsClinicalPath clinicalPath = new Ums.Interface.clsClinicalPath();
                    clsClinicalPath_VO clinicalPathVo = new clsClinicalPath_VO();
                    clinicalPathVo.m_strOrderid = m_frmInput.m_strPreOrderID;
                    clinicalPathVo.m_strGroupid = objOrder.m_intRecipenNo.ToString();
                    clinicalPathVo.m_strIsmainorder = objOrder.m_intIFPARENTID_INT.ToString();
                    clinicalPathVo.m_strOrdercode = objOrder.m_strOrderDicID;
                    clinicalPathVo.m_strOrdertype = objOrder.m_strOrderDicCateID;
                    clinicalPathVo.m_strValidday = objOrder.m_intExecuteType.ToString();
                    clinicalPathVo.m_strOrdername = objOrder.m_strName;
                    clinicalPathVo.m_strDrugspec = objOrder.m_strSpec;
                    clinicalPathVo.m_strDosage = objOrder.m_dmlDosage.ToString();
                    clinicalPathVo.m_strDosageunit = objOrder.m_strDosageUnit;
                    clinicalPathVo.m_strAmount = objOrder.m_dmlUse.ToString();
                    clinicalPathVo.m_strAmountunit = objOrder.m_strUseunit;
                    clinicalPathVo.m_strDrugusage = objOrder.m_strDosetypeID;
                    clinicalPathVo.m_strUsagefrequency = objOrder.m_strExecFreqID;

                    // The pathway form receives the logged-in employee ID, the patient's register
                    // ID, m_intInTimes as text, and the order data built by GetAddOrderInfo from
                    // the value object above.
                    clinicalPath.m_LoaderExtraOrderFrm(m_frmInput.LoginInfo.m_strEmpID,
                                                       m_frmInput.m_ctlPatient.m_objPatient.m_strRegisterID,
                                                       m_frmInput.m_ctlPatient.m_objPatient.m_intInTimes.ToString(),
                                                       clinicalPath.GetAddOrderInfo(clinicalPathVo),
                                                       m_frmInput.m_strPreOrderID);
                }

                // Limit results are saved one row per item, all under m_strPreOrderID as the order
                // ID, matching the ID sent to the clinical pathway.
                if (p_dotOnlyInsert.Count > 0)
                {
                    foreach (var item in p_dotOnlyInsert)
                    {
                        clsDcl_InputOrder clsDcl = new clsDcl_InputOrder();
                        clsDcl.m_lngSaveYBLimitResult(m_frmInput.m_strPreOrderID, item.Value[0], item.Key, item.Value[1], item.Value[2]);
                    }
                }
            }
            // This runs whether or not the save succeeded, and after a failed save the list is
            // empty. The earlier stock-check returns skip it entirely.
            lngRefreshChargePool(listOrderID);
        }
        #endregion
        #endregion
    }
}
