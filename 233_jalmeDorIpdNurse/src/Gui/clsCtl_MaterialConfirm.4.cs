/*
 * Screens a batch of executable orders against each patient's usable balance and overdraft
 * allowance, and sums per-order charges for the grid. Both screening methods first collect the
 * distinct register IDs in the batch and total each patient's charges from its orders. They then
 * decide which patients are overdrawn and rebuild both the returned order list and the ref
 * commit-order list, dropping overdrawn patients' orders except for category-based exceptions.
 * They share controller state: the 3035 and 3036 category lists, the no-check pay types, the
 * sharing flag with the patient dictionary m_gDicPatient, and m_lstNameForCharge, to which flagged
 * patients are added and from which they are removed as their orders are let through.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// Ipd.Nurse.Gui
    /// 病人执行医嘱
    /// </summary>
    public partial class clsCtl_MaterialConfirm : jalmeDor.Base.Gui.clsController_Base, IDisposable
    {
        #region 控制中文版方法
        /// <summary>
        /// 余额为负的病人加入列表中
        /// </summary>
        /// <param name="m_glstAllExecutablePhysicianOrderList">所有医嘱列表</param>
        /// <param name="m_glsCommitOrder">需要执行的医嘱</param>
        /// <returns></returns>
        private List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> m_glstCheckOverDraft(List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> m_glstAllExecutablePhysicianOrderList, ref List<jalmeDor.Ipd.ValueObject.clsCommitOrder> m_glsCommitOrder)
        {
            // Works in three passes: collect the distinct patients, total and classify each
            // patient's charges to decide overdraft, then filter the orders and the commit orders.
            // Patients are identified by m_strRegisterID, and the Contains checks keep each
            // per-patient list free of duplicates.
            int intcount = m_glstAllExecutablePhysicianOrderList.Count;
            List<string> lstRegisterID = new List<string>(intcount);
            List<string> lstOverDraft = new List<string>(intcount);
            List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> retList = new List<jalmeDor.Ipd.ValueObject.clsExecOrderVO>(intcount);

            // m_objPatient, mny and the two day totals are reused across patients and reset at the
            // top of each patient's pass.
            jalmeDor.Ipd.ValueObject.clsBIHPatientInfo m_objPatient = null;
            decimal mny = 0;
            jalmeDor.Ipd.ValueObject.clsExecOrderVO m_objExecOrder = null;
            string strRegisterID = null;
            //做每个病人执行金额处理
            for (int i = 0; i < intcount; i++)
            {
                m_objExecOrder = m_glstAllExecutablePhysicianOrderList[i];
                strRegisterID = m_objExecOrder.m_objPatient.m_strRegisterID;
                // Keeps the order of first appearance, so patients are checked in the order their
                // first order appears in the batch.
                if (!lstRegisterID.Contains(strRegisterID))
                {
                    lstRegisterID.Add(strRegisterID);
                }
            }

            int intPatientCount = lstRegisterID.Count;

            // The 3036 total and the non-3036 total are kept apart because the check below lets
            // the 3036 part draw on the overdraft allowance, while the non-3036 part must first be
            // covered by the usable balance.
            decimal dclIntradayFee = 0; //针对3036串型医嘱当天费用
            decimal dclIntradayFeeNot = 0; //非串型医嘱当天费用
            List<jalmeDor.Ipd.ValueObject.clsBIHPatientInfo> lstPatientTemp = new List<jalmeDor.Ipd.ValueObject.clsBIHPatientInfo>();
            // Holds flagged patients whose 3036 orders may still run on the overdraft allowance;
            // it is read only while filtering, after every patient has been checked.
            List<string> lstRegisterIDMON = new List<string>(intPatientCount);
            for (int i = 0; i < intPatientCount; i++)
            {
                mny = 0;
                dclIntradayFee = 0;
                dclIntradayFeeNot = 0;
                m_objPatient = null;
                strRegisterID = lstRegisterID[i];
                // Scans the whole batch for each patient, so every order of this patient adds its
                // drug plus non-drug charge to mny. When m_lstOrderCateIDFor3036 is empty, every
                // order counts toward the 3036 total and the non-3036 total stays zero.
                for (int j = 0; j < intcount; j++)
                {
                    m_objExecOrder = m_glstAllExecutablePhysicianOrderList[j];

                    if (strRegisterID.Equals(m_objExecOrder.m_objPatient.m_strRegisterID))
                    {
                        // Takes the patient object from the order; when a patient has several
                        // orders, the object from the last matching order is the one written to.
                        m_objPatient = m_objExecOrder.m_objPatient;
                        mny += m_objExecOrder.m_decChargeMedItemMoney + m_objExecOrder.m_decChargeNoMedItemMoney;
                        if (m_lstOrderCateIDFor3036.Count == 0 || m_lstOrderCateIDFor3036.Contains(m_objExecOrder.m_strOrderDicCateID))
                        {
                            dclIntradayFee += m_objExecOrder.m_decChargeMedItemMoney + m_objExecOrder.m_decChargeNoMedItemMoney;
                        }
                        else
                        {
                            dclIntradayFeeNot += m_objExecOrder.m_decChargeMedItemMoney + m_objExecOrder.m_decChargeNoMedItemMoney;
                        }
                    }

                }
                // The day totals are stored on the patient object; the shared-account sum below
                // reads the same two fields from m_gDicPatient entries.
                m_objPatient.m_dcmIntradayFee = dclIntradayFee;
                m_objPatient.m_dcmIntradayFeeNot = dclIntradayFeeNot;
                if (m_objPatient != null)
                {
                    m_objPatient.m_dblMoneySum = mny;
                    // Patients whose pay type is in m_lstNoCheckCharge skip the balance check
                    // entirely, so none of their orders are held back.
                    if (m_lstNoCheckCharge != null && m_lstNoCheckCharge.Contains(m_objPatient.m_strPayTypeID))
                    {
                        continue;
                    }
                    // In the Hjalriria derived version, a negative overdraft limit exempts the
                    // patient from the check.
                    if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.Hjalriria) && m_objPatient.m_dblOverDraftMNY < 0)
                    {
                        continue;
                    }
                    // A patient already flagged as a linked account of an earlier patient is not
                    // checked again.
                    if (lstPatientTemp.Contains(m_objPatient))
                    {
                        continue;
                    }
                    // Starts from the patient's own day totals; the shared-account sum below adds
                    // to these local copies, not to the fields.
                    decimal dclForCheckDay = m_objPatient.m_dcmIntradayFee;
                    decimal dclForCheckDayNot = m_objPatient.m_dcmIntradayFeeNot;
                    // With sharing on, the day totals of every linked register ID that is known in
                    // m_gDicPatient and present in this batch are added, so one balance is tested
                    // against the whole group's charges. Linked patients outside the batch
                    // contribute nothing.
                    if (m_blnShare && m_objPatient.m_lstRegisterIDForMoney != null && m_objPatient.m_lstRegisterIDForMoney.Count > 0)
                    {
                        foreach (string strRegist in m_objPatient.m_lstRegisterIDForMoney)
                        {
                            if (m_gDicPatient.ContainsKey(strRegist) && lstRegisterID.Contains(strRegist))
                            {
                                dclForCheckDay += m_gDicPatient[strRegist].m_dcmIntradayFee;
                                dclForCheckDayNot += m_gDicPatient[strRegist].m_dcmIntradayFeeNot;
                            }
                        }
                    }
                    //dclForCheckDay控制有以下两个条件满足任何一个，执行3036医嘱
                    //1、余额大于当天3036费用
                    //2、透支余额+(余额-停止医嘱费用-当天费用(非3036))>当天总费用
                    if (m_objPatient.m_dcmMoneyCanUse < dclForCheckDayNot)
                    {
                        // First branch: the usable balance cannot cover even the non-3036 charges,
                        // so the patient is flagged as overdrawn outright. Example: usable 50 with
                        // non-3036 day fees of 80 gets flagged here.
                        if (!lstOverDraft.Contains(m_objPatient.m_strRegisterID))
                        {
                            lstOverDraft.Add(m_objPatient.m_strRegisterID);
                            lstPatientTemp.Add(m_objPatient);
                            if (!m_lstNameForCharge.Contains(m_objPatient))
                            {
                                m_lstNameForCharge.Add(m_objPatient);
                            }
                        }
                        // Linked accounts in the batch are flagged together with the owner. Any
                        // linked ID that an earlier patient placed on lstRegisterIDMON is taken
                        // back out.
                        if (m_blnShare && m_objPatient.m_lstRegisterIDForMoney != null && m_objPatient.m_lstRegisterIDForMoney.Count > 0)
                        {
                            foreach (string strReg in m_objPatient.m_lstRegisterIDForMoney)
                            {
                                if (m_gDicPatient.ContainsKey(strReg) && !lstOverDraft.Contains(strReg) && lstRegisterID.Contains(strReg))
                                {
                                    lstOverDraft.Add(strReg);
                                    lstPatientTemp.Add(m_gDicPatient[strReg]);
                                    if (!m_lstNameForCharge.Contains(m_objPatient))
                                    {
                                        m_lstNameForCharge.Add(m_objPatient);
                                    }
                                    if (lstRegisterIDMON.Contains(strReg))
                                    {
                                        lstRegisterIDMON.Remove(strReg);//剔除控制表中相同的账户
                                    }
                                }
                            }
                        }
                        //备治金不够，但透支余额不小于当天总费用
                        if (m_objPatient.m_dcmOverDraftCanUse >= dclForCheckDay)
                        {
                            // Although flagged, the patient goes on lstRegisterIDMON when the
                            // overdraft allowance alone covers the group's 3036 charges, so those
                            // 3036 orders are let through later. Example: usable 50, non-3036 fees
                            // 80, 3036 fees 30 and allowance 40 gets flagged, but because 40 ≥ 30
                            // its 3036 orders still run.
                            if (!lstRegisterIDMON.Contains(m_objPatient.m_strRegisterID))
                            {
                                lstRegisterIDMON.Add(m_objPatient.m_strRegisterID);
                            }
                            // Linked accounts in the batch join the same list; unlike the owner,
                            // they are added without a duplicate check.
                            if (m_blnShare && m_objPatient.m_lstRegisterIDForMoney != null && m_objPatient.m_lstRegisterIDForMoney.Count > 0)
                            {
                                foreach (string strReg in m_objPatient.m_lstRegisterIDForMoney)
                                {
                                    if (m_gDicPatient.ContainsKey(strReg) && lstRegisterID.Contains(strReg))
                                    {
                                        lstRegisterIDMON.Add(strReg);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Second branch: the balance covers the non-3036 charges, and what remains
                        // plus the overdraft allowance must cover the 3036 charges. Example:
                        // usable 100 with non-3036 fees 80 leaves 20. With 3036 fees 50 and
                        // allowance 20, 20 + 20 = 40 < 50, so the patient is flagged; with
                        // allowance 40, 60 ≥ 50 and nothing happens. The patient itself is not put
                        // on lstRegisterIDMON in this branch.
                        decimal dblLetMoeny = m_objPatient.m_dcmMoneyCanUse - dclForCheckDayNot;//减掉非3036的当天费用
                        if (m_objPatient.m_dcmOverDraftCanUse + dblLetMoeny < dclForCheckDay)
                        {
                            if (!lstOverDraft.Contains(m_objPatient.m_strRegisterID))
                            {
                                lstOverDraft.Add(m_objPatient.m_strRegisterID);
                                lstPatientTemp.Add(m_objPatient);
                                if (!m_lstNameForCharge.Contains(m_objPatient))
                                {
                                    m_lstNameForCharge.Add(m_objPatient);
                                }
                            }
                            if (m_blnShare && m_objPatient.m_lstRegisterIDForMoney != null && m_objPatient.m_lstRegisterIDForMoney.Count > 0)
                            {
                                foreach (string strReg in m_objPatient.m_lstRegisterIDForMoney)
                                {
                                    if (m_gDicPatient.ContainsKey(strReg) && !lstOverDraft.Contains(strReg) && lstRegisterID.Contains(strReg))
                                    {
                                        lstOverDraft.Add(strReg);
                                        lstPatientTemp.Add(m_gDicPatient[strReg]);
                                        if (!m_lstNameForCharge.Contains(m_objPatient))
                                        {
                                            m_lstNameForCharge.Add(m_objPatient);
                                        }
                                        if (lstRegisterIDMON.Contains(strReg))
                                        {
                                            lstRegisterIDMON.Remove(strReg);//剔除控制表中相同的账户
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            //停止余额为负的病人
            if (lstPatientTemp.Count > 0)
            {
                // The stop dialog gets every flagged patient, including linked accounts, together
                // with m_intOverDraftMode. ShowDialog blocks until the user closes it, and the
                // form is disposed right after.
                frmStopPatient m_frmStopPatient = new frmStopPatient(lstPatientTemp, m_intOverDraftMode);
                m_frmStopPatient.ShowDialog();
                m_frmStopPatient.Dispose();
                m_frmStopPatient = null;
                lstPatientTemp = null;
            }

            // Pumps pending window messages after the modal dialog closes, before the filtering
            // loop.
            System.Windows.Forms.Application.DoEvents();
            // Collects flagged patients that still have orders held back; they are added to
            // m_lstNameForCharge at the end.
            List<jalmeDor.Ipd.ValueObject.clsBIHPatientInfo> lstPatient = new List<jalmeDor.Ipd.ValueObject.clsBIHPatientInfo>(m_lstNameForCharge.Count);
            // Set by the first flagged order that passes under the drug-only rule and never
            // cleared. From then on, orders that fail the lstRegisterIDMON test stop adding their
            // patient to lstPatient.
            bool blnDic3036 = false;
            for (int i = 0; i < intcount; i++)
            {
                m_objExecOrder = m_glstAllExecutablePhysicianOrderList[i];
                // Orders of unflagged patients always pass; retList.Contains keeps the same order
                // object from being added twice.
                if (!lstOverDraft.Contains(m_objExecOrder.m_objPatient.m_strRegisterID))
                {
                    if (!retList.Contains(m_objExecOrder))
                    {
                        retList.Add(m_objExecOrder);
                    }
                }
                else
                {
                    // In drug-only mode (m_intMedicineOnly == 1), a flagged patient's orders still
                    // pass unless their category is in m_lstOrderCateIDFor3035. A passing order
                    // takes its patient off m_lstNameForCharge, while a 3035 order keeps the
                    // patient listed through lstPatient.
                    if (m_intMedicineOnly == 1) //药品医嘱
                    {
                        if (!m_lstOrderCateIDFor3035.Contains(m_objExecOrder.m_strOrderDicCateID))
                        {
                            if (!retList.Contains(m_objExecOrder))
                            {
                                retList.Add(m_objExecOrder);
                                m_lstNameForCharge.Remove(m_objExecOrder.m_objPatient);
                                blnDic3036 = true;
                            }
                        }
                        else
                        {
                            if (!lstPatient.Contains(m_objExecOrder.m_objPatient))
                            {
                                lstPatient.Add(m_objExecOrder.m_objPatient);
                            }
                        }

                    }
                    // Orders of patients on lstRegisterIDMON pass when they are 3036 orders, or
                    // when no 3036 categories are configured. Other orders put the patient on
                    // lstPatient unless blnDic3036 is already set.
                    if (lstRegisterIDMON.Count > 0)
                    {
                        if (lstRegisterIDMON.Contains(m_objExecOrder.m_objPatient.m_strRegisterID) && (m_lstOrderCateIDFor3036.Count == 0 || m_lstOrderCateIDFor3036.Contains(m_objExecOrder.m_strOrderDicCateID)))
                        {
                            if (!retList.Contains(m_objExecOrder))
                            {
                                retList.Add(m_objExecOrder);
                                m_lstNameForCharge.Remove(m_objExecOrder.m_objPatient);
                            }
                        }
                        else
                        {
                            if (!blnDic3036)
                            {
                                if (!lstPatient.Contains(m_objExecOrder.m_objPatient))
                                {
                                    lstPatient.Add(m_objExecOrder.m_objPatient);
                                }
                            }
                        }
                    }
                }
            }
            //3035还剩余药的病人计费
            for (int i = 0; i < lstPatient.Count; i++)
            {
                if (!m_lstNameForCharge.Contains(lstPatient[i]))
                {
                    m_lstNameForCharge.Add(lstPatient[i]);
                }
            }
            // Commit orders are filtered by the same flags, but their category is read from
            // m_strOrderDicCode and matched against the 3035 and 3036 lists. There is no
            // blnDic3036 step and no change to m_lstNameForCharge here.
            if (m_glsCommitOrder != null)
            {
                List<jalmeDor.Ipd.ValueObject.clsCommitOrder> lstCommitOrderTemp = new List<jalmeDor.Ipd.ValueObject.clsCommitOrder>(m_glsCommitOrder.Count);
                int intCommitOrderCount = m_glsCommitOrder.Count;
                for (int i = 0; i < intCommitOrderCount; i++)
                {
                    jalmeDor.Ipd.ValueObject.clsCommitOrder objOrderCommit = m_glsCommitOrder[i];
                    if (!lstOverDraft.Contains(objOrderCommit.m_strRegisterID))
                    {
                        lstCommitOrderTemp.Add(objOrderCommit);
                    }
                    else
                    {
                        if (m_intMedicineOnly == 1) //药品医嘱
                        {
                            if (!m_lstOrderCateIDFor3035.Contains(objOrderCommit.m_strOrderDicCode))
                            {
                                if (!lstCommitOrderTemp.Contains(objOrderCommit))
                                {
                                    lstCommitOrderTemp.Add(objOrderCommit);
                                }
                            }
                        }
                        if (lstRegisterIDMON.Count > 0)
                        {
                            if (lstRegisterIDMON.Contains(objOrderCommit.m_strRegisterID) && (m_lstOrderCateIDFor3036.Count == 0 || m_lstOrderCateIDFor3036.Contains(objOrderCommit.m_strOrderDicCode)))
                            {
                                if (!lstCommitOrderTemp.Contains(objOrderCommit))
                                {
                                    lstCommitOrderTemp.Add(objOrderCommit);
                                }
                            }
                        }
                    }
                }
                // The ref parameter is replaced with a new list rather than edited in place, so a
                // caller still holding the old list object keeps the unfiltered commit orders.
                m_glsCommitOrder = null;
                m_glsCommitOrder = new List<jalmeDor.Ipd.ValueObject.clsCommitOrder>(lstCommitOrderTemp);
                lstCommitOrderTemp = null;
            }

            return retList;
        }
        #endregion


        private List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> LessMoneyControl(List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> m_glstAllExecutablePhysicianOrderList,ref List<jalmeDor.Ipd.ValueObject.clsCommitOrder> m_glsCommitOrder)
        {
            // Deducts each patient's batch total from the usable balance and judges the remainder
            // according to m_intLimitrateControl, possibly prompting the user. Unlike
            // m_glstCheckOverDraft, there is no 3036 exception and no stop dialog: flagged
            // patients lose all orders except non-3035 ones in drug-only mode.
            int intcount = m_glstAllExecutablePhysicianOrderList.Count;
            List<string> lstRegisterID = new List<string>(intcount);
            List<string> lstOverDraft = new List<string>(intcount);
            List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> retList = new List<jalmeDor.Ipd.ValueObject.clsExecOrderVO>(intcount);
          
            jalmeDor.Ipd.ValueObject.clsBIHPatientInfo m_objPatient = null;
            decimal mny = 0;
            jalmeDor.Ipd.ValueObject.clsExecOrderVO m_objExecOrder = null;
            string strRegisterID = null;
            //添加
            for (int i = 0; i < intcount; i++)
            {
                m_objExecOrder = m_glstAllExecutablePhysicianOrderList[i];
                strRegisterID = m_objExecOrder.m_objPatient.m_strRegisterID;
                if (!lstRegisterID.Contains(strRegisterID))
                {
                    lstRegisterID.Add(strRegisterID);
                }
            }

            int intPatientCount = lstRegisterID.Count;
            List<jalmeDor.Ipd.ValueObject.clsBIHPatientInfo> lstPatientTemp = new List<jalmeDor.Ipd.ValueObject.clsBIHPatientInfo>();
            for (int i = 0; i < intPatientCount; i++)
            {
                mny = 0;
              
                m_objPatient = null;
                strRegisterID = lstRegisterID[i];
                for (int j = 0; j < intcount; j++)
                {
                    m_objExecOrder = m_glstAllExecutablePhysicianOrderList[j];

                    if (strRegisterID.Equals(m_objExecOrder.m_objPatient.m_strRegisterID))
                    {
                        m_objPatient = m_objExecOrder.m_objPatient;
                        mny += m_objExecOrder.m_decChargeMedItemMoney + m_objExecOrder.m_decChargeNoMedItemMoney;
                    }

                }
                // The batch total is deducted from m_dcmMoneyCanUse on the patient object itself,
                // so running this twice on the same objects deducts twice. Example: usable 300
                // with orders of 120 and 80 leaves 100.
                if (m_objPatient != null)
                {
                    m_objPatient.m_dblMoneySum = mny;
                    m_objPatient.m_dcmMoneyCanUse = m_objPatient.m_dcmMoneyCanUse - mny;
                    // With sharing on, every linked account found in m_gDicPatient receives the
                    // owner's new usable balance and overdraft allowance, so the group is judged
                    // against one remaining balance. Here linked accounts outside the batch are
                    // updated too.
                    if (m_blnShare && m_objPatient.m_lstRegisterIDForMoney != null && m_objPatient.m_lstRegisterIDForMoney.Count > 0)
                    {
                        foreach (string strRegist in m_objPatient.m_lstRegisterIDForMoney)
                        {
                            if (m_gDicPatient.ContainsKey(strRegist))
                            {
                                m_gDicPatient[strRegist].m_dcmMoneyCanUse = m_objPatient.m_dcmMoneyCanUse;
                                m_gDicPatient[strRegist].m_dcmOverDraftCanUse = m_objPatient.m_dcmOverDraftCanUse;
                            }
                        }
                    }
                }
            }
            // The second pass judges each patient in the batch through its m_gDicPatient entry. A
            // patient missing from the dictionary is never flagged, so all its orders pass.
            if (m_gDicPatient != null)
            {
                string strMess = string.Empty;
                for (int i = 0; i < intPatientCount; i++)
                {
                    strRegisterID = lstRegisterID[i];
                    if (m_gDicPatient.ContainsKey(strRegisterID))
                    {
                        m_objPatient = m_gDicPatient[strRegisterID];

                        if (m_lstNoCheckCharge != null && m_lstNoCheckCharge.Contains(m_objPatient.m_strPayTypeID))
                        {
                            continue;
                        }
                        #region 根据控制条件判断病人欠费
                        // Mode 1 only warns when the remaining balance is below the patient's
                        // lower limit m_dblLIMITRATE_MNY, and the orders still pass. Mode 2 warns
                        // and also flags the patient. Example: remaining 40 with a limit of 50
                        // warns in both modes, but the patient is held back only in mode 2.
                        if (m_intLimitrateControl == 1)
                        {
                            if (m_objPatient.m_dcmMoneyCanUse < Convert.ToDecimal(m_objPatient.m_dblLIMITRATE_MNY))
                            {
                                strMess = "病人：" + m_objPatient.m_strPatientName + "\r\n";

                                strMess += "可用余额低于费用下限后，不足当次医嘱费用!";

                                MessageBox.Show(strMess, "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        else if (m_intLimitrateControl == 2)
                        {
                            if (m_objPatient.m_dcmMoneyCanUse < Convert.ToDecimal(m_objPatient.m_dblLIMITRATE_MNY))
                            {
                                strMess = "病人：" + m_objPatient.m_strPatientName + "\r\n";

                                strMess += "可用余额低于费用下限，不足当次医嘱费用!";

                                MessageBox.Show(strMess, "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                //把病人加入到中
                                if (!lstOverDraft.Contains(m_objPatient.m_strRegisterID))
                                {
                                    lstOverDraft.Add(m_objPatient.m_strRegisterID);
                                    lstPatientTemp.Add(m_objPatient);
                                    if (!m_lstNameForCharge.Contains(m_objPatient))
                                    {
                                        m_lstNameForCharge.Add(m_objPatient);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Any other mode asks about each patient whose remaining balance is
                            // negative: No flags the patient, Yes lets all its orders through. One
                            // message box appears per such patient.
                            if (m_objPatient.m_dcmMoneyCanUse < 0)
                            {
                                strMess = "病人：" + m_objPatient.m_strPatientName + "\r\n";

                                strMess += "可用余额不足当次医嘱费用,是否把病人加入执行列表？";                                

                                if (MessageBox.Show(strMess, "提示框！", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                                {
                                    if (!lstOverDraft.Contains(m_objPatient.m_strRegisterID))
                                    {
                                        lstOverDraft.Add(m_objPatient.m_strRegisterID);
                                        lstPatientTemp.Add(m_objPatient);
                                        if (!m_lstNameForCharge.Contains(m_objPatient))
                                        {
                                            m_lstNameForCharge.Add(m_objPatient);
                                        }
                                    }
                                }
                            }
                        }

                        #endregion
                    }
                }
            }

            System.Windows.Forms.Application.DoEvents();
            // Orders of unflagged patients are copied without a duplicate check here; flagged
            // patients keep only non-3035 orders in drug-only mode.
            for (int i = 0; i < intcount; i++)
            {
                m_objExecOrder = m_glstAllExecutablePhysicianOrderList[i];
                if (!lstOverDraft.Contains(m_objExecOrder.m_objPatient.m_strRegisterID))
                {

                    retList.Add(m_objExecOrder);
                    
                }
                else
                {
                    if (m_intMedicineOnly == 1) //药品医嘱
                    {
                        if (!m_lstOrderCateIDFor3035.Contains(m_objExecOrder.m_strOrderDicCateID))
                        {
                            if (!retList.Contains(m_objExecOrder))
                            {
                                retList.Add(m_objExecOrder);                                
                            }
                        }
                    }
                }
            }
            // Commit orders follow the same rule, matching m_strOrderDicCode against the 3035
            // list, and the ref list is replaced by a new filtered list.
            if (m_glsCommitOrder != null)
            {
                List<jalmeDor.Ipd.ValueObject.clsCommitOrder> lstCommitOrderTemp = new List<jalmeDor.Ipd.ValueObject.clsCommitOrder>(m_glsCommitOrder.Count);
                int intCommitOrderCount = m_glsCommitOrder.Count;
                for (int i = 0; i < intCommitOrderCount; i++)
                {
                    jalmeDor.Ipd.ValueObject.clsCommitOrder objOrderCommit = m_glsCommitOrder[i];
                    if (!lstOverDraft.Contains(objOrderCommit.m_strRegisterID))
                    {
                        lstCommitOrderTemp.Add(objOrderCommit);
                    }
                    else
                    {
                        if (m_intMedicineOnly == 1) //药品医嘱
                        {
                            if (!m_lstOrderCateIDFor3035.Contains(objOrderCommit.m_strOrderDicCode))
                            {
                                if (!lstCommitOrderTemp.Contains(objOrderCommit))
                                {
                                    lstCommitOrderTemp.Add(objOrderCommit);
                                }
                            }
                        }
                    }
                }
                m_glsCommitOrder = null;
                m_glsCommitOrder = new List<jalmeDor.Ipd.ValueObject.clsCommitOrder>(lstCommitOrderTemp);
                lstCommitOrderTemp = null;
            }
            
            return retList;
        }

        /// <summary>
        /// 获取医嘱的费用
        /// </summary>
        /// <param name="orderid"></param>
        /// <returns></returns>
        internal decimal m_dclGetOrderCharge(string orderid)
        {
            // Sums the display charges recorded for one order ID. Returns 0 when the charge
            // dictionary is not loaded or has no entry for the order.
            decimal m_dclMoney = 0;

            if (m_gDicChargeList == null)
            {
                return m_dclMoney;
            }
            if (!m_gDicChargeList.ContainsKey(orderid))
            {
                return m_dclMoney;
            }
            List<jalmeDor.Ipd.ValueObject.clsChargeForDisplay> m_glstCharge = m_gDicChargeList[orderid];
            int count = m_glstCharge.Count;
            for (int i = 0; i < count; i++)
            {
                // Each m_dblMoney is formatted as text and parsed back as decimal; both steps use
                // the current culture, so they agree with each other.
                m_dclMoney += decimal.Parse(m_glstCharge[i].m_dblMoney.ToString());
            }
            return m_dclMoney;
        }

        /// <summary>
        /// 获取医嘱的费用
        /// </summary>
        /// <param name="orderidArr"></param>
        /// <returns></returns>
        internal decimal m_dclGetOrderCharge(jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder[] orderidArr)
        {
            decimal m_dclMoney = 0;

            // The total over several orders is the sum of single-order lookups. Orders with no
            // recorded charges add 0, and an order ID listed twice is counted twice.
            for (int i = 0; i < orderidArr.Length; i++)
            {
                m_dclMoney += this.m_dclGetOrderCharge(orderidArr[i].m_strOrderID);
            }
            return m_dclMoney;
        }

        /// <summary>
        /// 控制界面上把按钮为可点。
        /// </summary>
        private void ControlTheButton()
        {
            // Scans the order grid's selection column in row order. A row whose selection cell
            // holds null ends the method at once, so later rows are not examined.
            bool isBtn = false;
            if (m_objViewer.m_dtvOrderList.Rows.Count > 0)
            {
                for (int i = 0; i < m_objViewer.m_dtvOrderList.RowCount; i++)
                {
                    if (m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value == null)
                    {
                        return;
                    }
                    // Only rows whose selection value reads "1" after trimming are tested. The
                    // row's Tag must hold a clsBIHCanExecOrder for the cast to succeed, and the
                    // first selected row that CanExecOrder rejects stops the scan.
                    if (m_objViewer.m_dtvOrderList.Rows[i].Cells["m_dtvselectCheck"].Value.ToString().Trim().Equals("1"))
                    {
                        if (!this.CanExecOrder((jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder)m_objViewer.m_dtvOrderList.Rows[i].Tag))
                        {
                            isBtn = false;
                            break;
                        }
                        isBtn = true;

                    }
                }
            }
        }
    }
}
