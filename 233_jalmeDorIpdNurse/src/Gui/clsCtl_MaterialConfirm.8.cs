/*
 * Confirms execution of the physician orders selected in the nurse view and writes the results in
 * one update call. The method first checks the selection, the time entered for temporary medicine
 * orders and each patient's status, and loads charge and discount data. It then drops orders whose
 * current status no longer matches and runs the arrears and stock checks. Next it rewrites
 * intravenous usage charges and builds the nursing level, diet, lab and exam request sets. After
 * the update it removes confirmed orders from the grid. Progress is shown on
 * objFrmExecuteOrdersProgress, and m_dtmSysDate, the temporary execution time fields and
 * m_objDsStorageVOArr are shared with the helper methods it calls.
 */
using System;
using System.Collections.Generic;
using jalmeDor;
using System.Windows.Forms;
using System.Collections;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Ipd.ValueObject;
using jalmeDor.Ipd.Nurse.Svc;
using jalmeDor.Base.Login;
using jalmeDor.Base.Global;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
   public partial class clsCtl_MaterialConfirm : clsController_Base, IDisposable
   {
      /// <summary>
      /// Returns true only after the database update succeeds and the confirmed rows are removed
      /// from the view. Any failed check, a cancelled password dialog, an empty order set after
      /// filtering or an error code from the update returns false. Exceptions thrown by the update
      /// call are caught and shown as a concurrent-execution message. Exceptions raised before that
      /// point leave the method, but the finally block still restarts the timer.
      /// </summary>
      internal bool UpdateBihOrderConfirmer()
      {
         // The timer is stopped because DoEvents and the dialogs below let its Tick run in the
         // middle of this method. It is started again whenever the method exits.
         m_objViewer.m_timCheckNoPutMed.Stop();
         try
         {
         
         List<string> lstPhysicianOrderExed;
         // Returns the selected order IDs. The out list's items are used below as register IDs for
         // the patient status check and the charge lookups.
         List<string> lstPhysicianOrder = this.GetTheSelectArrItem(out lstPhysicianOrderExed);
         if (!(lstPhysicianOrder.Count > 0))
         {
             MessageBox.Show("请先选择医嘱!", "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
             return false;
         }

         //查询系统时间
         clsGetCurrentTime GetTime = new clsGetCurrentTime();
         // The time read here is used for the temporary order window check below and is also
         // passed to the update in objBihSendMed_VO.
         m_dtmSysDate = GetTime.m_dtmDateTimeNow();

         //是否为临时药品医嘱判断
         bool blnMed = m_blnMed();
         m_strTempPOExecTime = m_objViewer.m_cboExecTime.Text;
         m_strTempPOExecTimeNote = m_objViewer.m_txtNote.Text;
         // The temporary order time rule applies only to medicine orders confirmed strictly inside
         // the window tsTmpOrderTime[0]..tsTmpOrderTime[1]. For example, at 10:30 inside the
         // window, an entry of "10:00" is rejected as earlier than now, while "11:00" is accepted.
         if (blnMed && m_dtmSysDate.TimeOfDay > m_objViewer.tsTmpOrderTime[0] && m_dtmSysDate.TimeOfDay < m_objViewer.tsTmpOrderTime[1])
         {
             if (string.IsNullOrEmpty(m_strTempPOExecTime))
             {
                 MessageBox.Show(m_objViewer, "请输入临时医嘱的执行时间。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 return false;
             }
             TimeSpan time = DateTime.Now.TimeOfDay;
             // TryParse overwrites the initial value of time. A text that does not parse as a
             // TimeSpan, such as "abc", makes blnMed false and stops the confirmation.
             blnMed = TimeSpan.TryParse(m_strTempPOExecTime.Trim(), out time);
             if (!blnMed)
             {
                 MessageBox.Show(m_objViewer, "请输入临时医嘱的执行时间。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 return false;
             }
             if (time < m_dtmSysDate.TimeOfDay)
             {
                 MessageBox.Show(m_objViewer, "摆药时间不能小于当前系统时间。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                 return false;
             }
         }
         List<string> lstRegID = null;
         if (lstPhysicianOrderExed.Count > 0)
         {
             // A copy is taken before the status check, because that call receives the list by ref
             // and the list it leaves behind is what gets removed from the view. The copy keeps
             // every register ID for the charge and discount lookups.
             lstRegID = new List<string>(lstPhysicianOrderExed.Count);
             lstRegID.AddRange(lstPhysicianOrderExed.ToArray());
             bool blnStatus = m_blnCheckPatientStatus(ref lstPhysicianOrderExed);
             if (!blnStatus)  //检查病人状态
             {
                 // When any patient fails the status check, that patient's rows are removed from
                 // the grid and nothing is confirmed in this run. The user has to run the
                 // confirmation again on the remaining rows.
                 DelTheOrderFromDTViewByRegID(lstPhysicianOrderExed);
                 m_mthRefreshSameReqNoColor();
                 return false;
             }
         }
         objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在获取费用及折扣信息。。。。。。";
         objFrmExecuteOrdersProgress.Refresh();
         if (lstRegID != null)
         {
             // Patient charges and insurance discounts are loaded only when register IDs were
             // returned. m_dtnDiscount is filled here for later use by the helper methods.
             this.m_lngGetPatientChargeByRegID(lstRegID, 1); 
             m_objManage.m_lngGetInsChargeitem(lstRegID, out m_dtnDiscount);
         }

      
         if (m_blExeConfirm)
         {
             //弹出密码验证窗口
             frmVerifyEmpByPwd frmVerifyEmpByPwd = new frmVerifyEmpByPwd();
             // With m_blExeConfirm set, the executing employee must pass the password dialog. Any
             // result other than OK aborts before any order data is gathered.
             if (frmVerifyEmpByPwd.ShowDialog() != DialogResult.OK)
             {
                 return false;
             }
         }
         List<jalmeDor.Ipd.ValueObject.clsCommitOrder> arrPhysicianOrder = null;
         List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> arrExecOrder = null;
         // Fills arrExecOrder by ref with the exec records and returns the matching commit orders.
         // Both lists are filtered and passed on together below.
         arrPhysicianOrder = this.GetTheSelectExecOrderArrItem(ref arrExecOrder);

         //确认医嘱是否可执行
         //验证
         List<string> lstPhysicianOrderID = new List<string>();
         Dictionary<string, jalmeDor.Ipd.ValueObject.clsOrderStatusVO> dicOrderStatusVOs = null;
         // Fetches the current status of each selected order, keyed by order ID. If the dictionary
         // comes back null, no order is filtered out here and lstPhysicianOrderID stays empty.
         this.m_objManage.m_lngConfirmCurrentOrder(lstPhysicianOrder, out dicOrderStatusVOs);


         if (dicOrderStatusVOs != null)
         {
             clsExecOrderVO objTempExecOrder = null;
             string strTempOrderID = string.Empty;
             clsOrderStatusVO objTempOrderStatusVO = null;
             // intCount and i are decreased on every removal so that the next element, which
             // shifts into slot i, is still checked. For example, with [E1,E2,E3] and E2 missing
             // from the dictionary, E2 is removed at i=1, the count becomes 2, and E3 is checked
             // at i=1.
             int intCount = arrExecOrder.Count;
             m_lstNonExcutablePhysicianOrder = new List<clsExecOrderVO>(intCount);
             lstPhysicianOrderID = new List<string>(intCount);
             for (int i = 0; i < intCount; i++)
             {
                 objTempExecOrder = arrExecOrder[i];
                 strTempOrderID = objTempExecOrder.ORDERID_CHR;
                 // An order with no status entry is treated as not executable. Its ID goes into
                 // lstPhysicianOrderID, which the nursing and request loops below use to skip it.
                 if (!dicOrderStatusVOs.ContainsKey(strTempOrderID))
                 {
                     m_lstNonExcutablePhysicianOrder.Add(objTempExecOrder);
                     lstPhysicianOrderID.Add(strTempOrderID);
                     // Remove deletes by value. lstPhysicianOrder.Remove drops only the first
                     // matching ID, so ConfirmCurrentOrder later sees the selection without the
                     // rejected orders.
                     arrExecOrder.Remove(objTempExecOrder);
                     lstPhysicianOrder.Remove(strTempOrderID);
                     intCount--;
                     i--;
                     continue;
                 }
                 objTempOrderStatusVO = dicOrderStatusVOs[strTempOrderID];
                 
                 #region 特殊检查处理
                 // Status 6 orders whose finish time is still ahead and that were already executed
                 // today are set aside, so they are not executed twice on the same day.
                 if (objTempOrderStatusVO.m_intStatus == 6 && (objTempOrderStatusVO.m_dtmFinish > objTempOrderStatusVO.m_dtmNow))
                 {
                     if (objTempOrderStatusVO.m_dtmExecuteDate.Date == objTempOrderStatusVO.m_dtmNow.Date)
                     {
                         m_lstNonExcutablePhysicianOrder.Add(objTempExecOrder);
                         lstPhysicianOrderID.Add(strTempOrderID);
                         arrExecOrder.Remove(objTempExecOrder);
                         lstPhysicianOrder.Remove(strTempOrderID);
                         intCount--;
                         i--;
                         continue;
                     }
                 }
                 #endregion 

                 // A status that changed since the grid was loaded also rejects the order. This
                 // keeps the confirmation from acting on stale rows.
                 if (objTempExecOrder.m_intStatus != objTempOrderStatusVO.m_intStatus)
                 {
                     m_lstNonExcutablePhysicianOrder.Add(objTempExecOrder);
                     lstPhysicianOrderID.Add(strTempOrderID);
                     arrExecOrder.Remove(objTempExecOrder);
                     lstPhysicianOrder.Remove(strTempOrderID);
                     intCount--;
                     i--;
                 }
             }
             // The rejected orders stay in m_lstNonExcutablePhysicianOrder after this method, so
             // other members of the class can read them.
             m_lstNonExcutablePhysicianOrder.TrimExcess();
             lstPhysicianOrderID.TrimExcess();
         }
         // Receives the status dictionary, which may be null, and returns the exec order list that
         // continues through the remaining checks.
         arrExecOrder = m_glstConfirmPerformOrder(arrExecOrder, dicOrderStatusVOs);

         // The arrears checks run only when m_blMoneyControl is off. Each check may drop exec
         // orders and also trims arrPhysicianOrder through ref.
         if (!m_objViewer.m_blMoneyControl)
         {
             objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在检查欠费情况。。。。。。";
             objFrmExecuteOrdersProgress.Refresh();
             //补充欠费算法
             if (m_objViewer.m_blnOverDraft)  //是否透支
             {
                 // Only overdraft modes 1 and 2 run a check. Any other mode leaves the list
                 // unchanged.
                 if (this.m_intOverDraftMode == 1) //老算法
                 {
                     arrExecOrder = m_glstCheckOverDraftForOld(arrExecOrder, ref arrPhysicianOrder);
                 }
                 else if (this.m_intOverDraftMode == 2)//新算法
                 {
                     arrExecOrder = m_glstCheckOverDraft(arrExecOrder, ref arrPhysicianOrder);
                 }
             }

             if (m_objViewer.m_blCanSelectOrder && m_objViewer.m_blLessExecuteAlert && !m_objViewer.m_blnOverDraft)
             {
                 arrExecOrder = LessMoneyControl(arrExecOrder, ref arrPhysicianOrder);
             }
         }
         // When every order has been filtered out, the method returns false without a message of
         // its own. Any message has to come from the earlier checks.
         if (arrExecOrder.Count <= 0)
         {
             return false;
         }
         // DoEvents lets the progress form repaint during the long checks. The timer is stopped
         // while this runs.
         System.Windows.Forms.Application.DoEvents();
         //是否检查库存
         if (m_blnCheckMedicineKC)
         { 
             // The stock check here runs only for single-factory mode 0. Mode 1 checks gross stock
             // later through m_glstCheckMedicineGross, which also produces dsDic.
             if (m_objViewer.m_intMultiFactory == 0)
             {
                objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在检查药品库存。。。。。。";
                objFrmExecuteOrdersProgress.Refresh();

                arrExecOrder = m_lstCheckMedicineKC(arrExecOrder);
                if (arrExecOrder == null || !(arrExecOrder.Count > 0))
                {
                    return false;
                }
             }
         }
         objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = " 静滴用法医嘱的费用计算。。。。。。";
         objFrmExecuteOrdersProgress.Refresh();
         //2011-11-15，静滴用法医嘱的费用计算
         int intConfigCharge = 0;
         // The intravenous charge rewrite runs only when system setting 1127 for the current
         // hjalriria parses to 1. A missing or non-numeric value leaves intConfigCharge at 0, and
         // the rewrite is skipped.
         int.TryParse(clsGlobalParameterSettingTool.s_strGetSysSettingValue("1127", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out intConfigCharge);
         long lngRes = -1;
         if (intConfigCharge == 1)
         {
             clsBihPatientCharge_VO[] arrIntravenousRes = null;
             string[][] muDayStatus = null;
             // arrIntravenousRes and muDayStatus are parallel by index k. muDayStatus[k][0] holds
             // the charge item ID to match, and arrIntravenousRes[k] holds the replacement charge
             // for that usage.
             lngRes = this.m_objManage.m_lngGetUsageInfo(this.m_lstIntravenousIinfusion,out arrIntravenousRes,out muDayStatus);
             if (lngRes > 0 && arrIntravenousRes.Length > 0)
             {
                 List<clsBihPatientCharge_VO> lstCharge = new List<clsBihPatientCharge_VO>();
                 clsBihPatientCharge_VO objTempCharge = null;
                 clsBihPatientCharge_VO objTempCharge1 = new clsBihPatientCharge_VO();
                 clsBihPatientCharge_VO objTempCharge2 = new clsBihPatientCharge_VO();
                 decimal _decimal = 0;
                 string strRegID = "";
                 int intExecLen = arrExecOrder.Count;
                 int dayLen = muDayStatus.Length;
                 // orderIndex[k] records whether the current patient already has usage k today.
                 // The array is filled per patient by m_lngGetPatientTodayUsageInfo.
                 bool[] orderIndex = new bool[dayLen];
                 bool mMatch = false;
                 for (int i = 0; i < intExecLen; i++)
                 {
                     strRegID = arrExecOrder[i].m_objPatient.m_strRegisterID;
                     // orderIndex is fetched again only when the register ID differs from that of
                     // the previous exec order. Marks set by earlier orders of the same patient in
                     // this loop are therefore carried over.
                     if (i > 0)
                     {
                         if (strRegID != arrExecOrder[i - 1].m_objPatient.m_strRegisterID)
                         {
                             lngRes = this.m_objManage.m_lngGetPatientTodayUsageInfo(strRegID,muDayStatus, out orderIndex);
                         }
                     }
                     else if (i == 0)
                     {
                         lngRes = this.m_objManage.m_lngGetPatientTodayUsageInfo(strRegID, muDayStatus, out orderIndex);
                     }                      
                     // Exec orders with no charge array are left as they are. orderIndex still
                     // stays loaded for their patient.
                     if (arrExecOrder[i].m_arrPatientChareVO == null)
                     {
                         continue;
                     }
                     else
                     {
                         for (int j = 0; j < arrExecOrder[i].m_arrPatientChareVO.Length ; j++)
                         {
                             objTempCharge = arrExecOrder[i].m_arrPatientChareVO[j];
                             mMatch = false;
                             for (int k = 0; k < dayLen; k++)
                             {
                                 if (objTempCharge.ChargeItemID == muDayStatus[k][0])
                                 {
                                     mMatch = true;
                                     // If usage k was already charged today, the whole amount
                                     // moves to the replacement item and the original charge is
                                     // not re-added. If no replacement item ID exists, nothing is
                                     // added for this charge.
                                     if (orderIndex[k])
                                     {
                                         _decimal = objTempCharge.Amount;
                                     }
                                     else
                                     {
                                         // The first use today keeps one unit on the original item
                                         // and marks k as used. The rest goes to the replacement
                                         // item: an amount of 3 gives 1 unit of the original and 2
                                         // of arrIntravenousRes[k].
                                         _decimal = objTempCharge.Amount - 1;
                                         objTempCharge.Amount = 1;
                                         lstCharge.Add(objTempCharge);
                                         orderIndex[k] = true; 
                                     }
                                     if (_decimal > 0)
                                     {
                                         if (!(string.IsNullOrEmpty(arrIntravenousRes[k].ChargeItemID)))
                                         {
                                             // The charge is copied into objTempCharge1, so the
                                             // original stays in lstCharge unchanged. After the
                                             // copy is added, a fresh instance is created so that
                                             // later edits do not alter the object already in the
                                             // list.
                                             objTempCharge.m_mthCopyTo(objTempCharge1);
                                             objTempCharge2 = objTempCharge1;
                                             objTempCharge2.ChargeItemID = arrIntravenousRes[k].ChargeItemID;
                                             objTempCharge2.ChargeItemName = arrIntravenousRes[k].ChargeItemName;
                                             objTempCharge2.UnitPrice = arrIntravenousRes[k].UnitPrice;
                                             objTempCharge2.SPEC_VCHR = arrIntravenousRes[k].SPEC_VCHR;
                                             objTempCharge2.m_decDOSAGE_DEC = arrIntravenousRes[k].m_decDOSAGE_DEC;
                                             objTempCharge2.m_strDOSAGEUNIT_CHR = arrIntravenousRes[k].m_strDOSAGEUNIT_CHR;
                                             objTempCharge2.Amount = _decimal;
                                             lstCharge.Add(objTempCharge2);
                                             objTempCharge1 = new clsBihPatientCharge_VO();
                                         }
                                     }
                                 }
                             }
                             // Charges that match no usage in muDayStatus pass through unchanged.
                             if (!mMatch)
                             {
                                 lstCharge.Add(objTempCharge);
                             }
                         }
                         // The rebuilt charges replace the order's array. Clearing the list
                         // afterwards lets it be reused for the next exec order.
                         arrExecOrder[i].m_arrPatientChareVO = lstCharge.ToArray();
                         lstCharge.Clear();
                     }
                 }
                 lstCharge.Clear();
                 objTempCharge = null;
                 objTempCharge2 = null;
                 objTempCharge1 = null;
             }
         }
        

         objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在处理病人护理和饮食。。。。。。";
         

         List<clsPatientNurseVO> lstPNurse = new List<clsPatientNurseVO>();
         List<string> lstPatientNurse = new List<string>();
         ArrayList arrReg = new System.Collections.ArrayList();
         int intOrderLen = arrPhysicianOrder.Count;
         clsCommitOrder CommitOrder = null;
         clsPatientNurseVO clsPatientNurseVO = null;
         clsPatientNurseVO clsPatientNurseVO1 = null;

         for (int i = 0; i < intOrderLen; i++)
         {
             CommitOrder = arrPhysicianOrder[i];

             // Orders rejected in the status filtering are skipped, so they produce no nursing or
             // diet records.
             if (lstPhysicianOrderID.Contains(CommitOrder.m_strOrderID))
             {
                 continue;
             }
             //护理级别
             if (!string.IsNullOrEmpty(CommitOrder.m_strOrderDicID))
             {
                 // An order whose dictionary ID is in any of the five nursing level lists produces
                 // a type 1 nursing record. Its order ID is also collected for SetTheNurseCharge.
                 if (m_lstLevelNormal.Contains(CommitOrder.m_strOrderDicID)
                     || m_lstLevelSpecial.Contains(CommitOrder.m_strOrderDicID)
                     || m_lstLevelOne.Contains(CommitOrder.m_strOrderDicID)
                     || m_lstLevelTwo.Contains(CommitOrder.m_strOrderDicID)
                     || m_lstLevelThree.Contains(CommitOrder.m_strOrderDicID)
                     )
                 {
                     clsPatientNurseVO = GetThePatientNurseVO(CommitOrder);
                     clsPatientNurseVO.m_intTYPE_INT = 1;
                     clsPatientNurseVO.m_strORDERID_CHR = CommitOrder.m_strOrderID;
                     this.m_mthSetTheNurseLevel(ref clsPatientNurseVO);
                     lstPNurse.Add(clsPatientNurseVO);
                     lstPatientNurse.Add(CommitOrder.m_strOrderID);
                 }
             }
             //营养医嘱
             if (CommitOrder.m_strOrderDicCateID.Trim().Equals(m_objSpecateVo.m_strEATDICCATE.Trim()))
             {
                 clsPatientNurseVO1 = GetThePatientNurseVO(CommitOrder);
                 clsPatientNurseVO1.m_strORDERID_CHR = CommitOrder.m_strOrderID;
                 clsPatientNurseVO1.m_intTYPE_INT = 2;
                 lstPNurse.Add(clsPatientNurseVO1);
             }
         }
         // Adjusts the nursing charges in arrExecOrder for the orders that carry a nursing level.
         SetTheNurseCharge(lstPatientNurse, ref arrExecOrder);  

         //挑出护理有效医嘱
         string mStrReg = "";
         Hashtable ht = new Hashtable();
         List<string> lstReg = new List<string>();
         int intLen = lstPNurse.Count;
         // Every type 1 record is first set inactive. The hashtable keeps the last record seen for
         // each register ID, so only that record is made active below. For example, levels A then
         // B for one patient leave A at 0 and B at 1.
         for (int i = 0; i < intLen; i++)
         {
             if (lstPNurse[i].m_intTYPE_INT == 1)
             {
                 mStrReg = lstPNurse[i].m_strREGISTERID_CHR;
                 lstPNurse[i].m_intACTIVE_INT = 0;
                 if (ht.Contains(mStrReg))
                 {
                     ht[mStrReg] = lstPNurse[i];
                 }
                 else
                 {
                     ht.Add(mStrReg, lstPNurse[i]);
                 }
                 if (!lstReg.Contains(mStrReg))
                 {
                     lstReg.Add(mStrReg);
                 }
             }
         }
         for (int i = 0; i < lstReg.Count; i++)
         {
             if (ht.Contains(lstReg[i]))
             {
                 ((clsPatientNurseVO)ht[lstReg[i]]).m_intACTIVE_INT = 1;
             }
         }
        ///饮食标志
         intLen = lstPNurse.Count;
         // For diet records, each record of a patient is deactivated when a later diet record for
         // the same patient exists. As a result only the last diet record per patient stays
         // active: for diets A then B, A ends at 0 and B at 1.
         for (int i = 0; i < intLen; i++)
         {
             if (lstPNurse[i].m_intTYPE_INT == 2)
             {
                 mStrReg = lstPNurse[i].m_strREGISTERID_CHR;
                 lstPNurse[i].m_intACTIVE_INT = 1;
                 for (int k = i + 1; k < lstPNurse.Count; k++)
                 {
                     if (lstPNurse[k].m_intTYPE_INT == 2)
                     {
                         if (mStrReg.Equals(lstPNurse[k].m_strREGISTERID_CHR))
                         {
                             lstPNurse[i].m_intACTIVE_INT = 0;
                             lstPNurse[k].m_intACTIVE_INT = 1;
                         }
                     }
                 }
             }
         }

         // From here on, only the note label of the progress form is shown, because the
         // per-patient and per-order labels do not apply to the remaining steps.
         objFrmExecuteOrdersProgress.lblPatient_Lbl.Visible = false;
         objFrmExecuteOrdersProgress.lblPatientName.Visible = false;
         objFrmExecuteOrdersProgress.lblPhysicianOrder_Lbl.Visible = false;
         objFrmExecuteOrdersProgress.lblPhysicianOrder.Visible = false;
         objFrmExecuteOrdersProgress.lblOrderCount.Visible = false;
         objFrmExecuteOrdersProgress.lblOrderNum.Visible = false;
         objFrmExecuteOrdersProgress.lblOrderSuffix.Visible = false;
         objFrmExecuteOrdersProgress.lblExecuteOrderNote.Visible = true;
        
         bool blnCharge = false;
         List<clsCommitOrder> lstPacs = new List<clsCommitOrder>();
         Dictionary<int, clsLisInpatientInterface_VO> dicLisApplyInfo = null;
         Dictionary<int, clsPacsInpatientInterface_VO> dicPacsApplyInfo = null;
         Dictionary<string, List<clsCommitOrder>> dicLisApplyInfoCP = null;
         if(m_objViewer.m_blnLisInterFace && !m_objViewer.m_blnPacsIntreFace)
         {
             objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在处理 检验申请单 。。。。。。";
         }
         else
         {
             objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在处理检查、检验申请单及预约单。。。。。。";
         }               
         objFrmExecuteOrdersProgress.Refresh();
         // With the LIS interface on, lab orders become interface records keyed by index.
         // Otherwise they are grouped by register ID in dicLisApplyInfoCP. Only one of the two
         // dictionaries is created, and the other stays null for the update call.
         if (m_objViewer.m_blnLisInterFace)
         {
             dicLisApplyInfo = new Dictionary<int, clsLisInpatientInterface_VO>();
         }
         else
         {
             dicLisApplyInfoCP = new Dictionary<string, List<clsCommitOrder>>();
         }
         if(m_objViewer.m_blnPacsIntreFace)
         {
             dicPacsApplyInfo = new Dictionary<int, clsPacsInpatientInterface_VO>();
         }
         // Each remaining order is sorted into the exam list lstPacs, the PACS interface records
         // or one of the lab collections. Orders rejected earlier are skipped.
         for (int i = 0; i < intOrderLen; i++)
         {           
             CommitOrder = arrPhysicianOrder[i];
             
             string strOrderCateIDLis  = m_objSpecateVo.m_strORDERCATEID_LIS_CHR;
             string strOrderCateIDPacs = m_objSpecateVo.m_strORDERCATEID_PASC_CHR;
             if (lstPhysicianOrderID.Contains(CommitOrder.m_strOrderID))
             {
                 continue;
             }
             // Outside the special hjalriria, an exam order is one with a part name, and a lab
             // order is one whose category equals the LIS category.
             if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.VALBETIX_Special)
             {
                 if (CommitOrder.m_strPARTNAME_VCHR != "")
                 {
                     if (m_objViewer.m_blnPacsIntreFace)
                     {
                         clsPacsInpatientInterface_VO objPacsInpatientInterface_VO = null;
                         m_mthFillPacsApplyInfo(CommitOrder,out objPacsInpatientInterface_VO);
                         // Dictionary.Add throws on a repeated key, so each order must yield a
                         // distinct m_intIndex. An exception here is not caught by the try around
                         // the update call.
                         dicPacsApplyInfo.Add(objPacsInpatientInterface_VO.m_intIndex, objPacsInpatientInterface_VO);
                         if (!m_glsPacsExecDeptID.Contains(CommitOrder.m_strExecDeptID))
                         {
                             lstPacs.Add(CommitOrder);
                         }
                         else lstPacs.Add(CommitOrder);
                     }
                     else
                     {
                         lstPacs.Add(CommitOrder);
                     }
                 }
                 else if (CommitOrder.m_strOrderDicCateID == strOrderCateIDLis)
                 {
                     if (m_objViewer.m_blnLisInterFace)
                     {
                         clsLisInpatientInterface_VO objLisApplyInfo = null;                       
                         m_mthFillLisApplyInfo(CommitOrder, out objLisApplyInfo);                         
                         dicLisApplyInfo.Add(objLisApplyInfo.m_intIndex, objLisApplyInfo);

                     }
                     else
                     {
                         if (dicLisApplyInfoCP.ContainsKey(CommitOrder.m_strRegisterID))
                         {
                             dicLisApplyInfoCP[CommitOrder.m_strRegisterID].Add(CommitOrder);
                         }
                         else
                         {
                             List<clsCommitOrder> lstOrders = new List<clsCommitOrder>();
                             lstOrders.Add(CommitOrder);
                             dicLisApplyInfoCP.Add(CommitOrder.m_strRegisterID, lstOrders);
                         }
                     }
                 }
             }
             else
             {
                 // For the special hjalriria, exam orders are found by category name. Those without
                 // a charge item ID are skipped unless the PACS interface is on and the execution
                 // department is not in m_glsPacsExecDeptID.
                 if (CommitOrder.m_strOrderDicCateName.Contains("检查"))
                 {
                     string strTmpCpSubSql = string.Empty;
                     if (m_objViewer.m_blnPacsIntreFace)
                     {
                         clsPacsInpatientInterface_VO objPacsInpatientInterface_VO = null;
                         this.m_mthFillPacsApplyInfo(CommitOrder,out objPacsInpatientInterface_VO);
                         dicPacsApplyInfo.Add(objPacsInpatientInterface_VO.m_intIndex, objPacsInpatientInterface_VO);
                         if (!m_glsPacsExecDeptID.Contains(CommitOrder.m_strExecDeptID))
                         {
							 lstPacs.Add(CommitOrder);
                             continue;
                         }
                         else
                         {
                             if (string.IsNullOrEmpty(CommitOrder.m_strChargeITEMID_CHR))
                             {
                                 continue;
                             }
                             else
                             {
								 lstPacs.Add(CommitOrder);
                             }
                         }
                     }
                     else
                     {
                         if (string.IsNullOrEmpty(CommitOrder.m_strChargeITEMID_CHR))
                         {
                             continue;
                         }
						 lstPacs.Add(CommitOrder);
                     }
                     // blnCharge records that at least one exam order was queued for the special
                     // hjalriria.
                     blnCharge = true;
                 }
                 else if (CommitOrder.m_strOrderDicCateID == strOrderCateIDLis)
                 {
                     if (m_objViewer.m_blnLisInterFace)
                     {
                         //需回写lis
                         clsLisInpatientInterface_VO objLisApplyInfo = null;
                         m_mthFillLisApplyInfo(CommitOrder, out objLisApplyInfo);
                         dicLisApplyInfo.Add(objLisApplyInfo.m_intIndex, objLisApplyInfo);
                     }
                     else
                     {
                         if (dicLisApplyInfoCP.ContainsKey(CommitOrder.m_strRegisterID))
                         {
                             dicLisApplyInfoCP[CommitOrder.m_strRegisterID].Add(CommitOrder);
                         }
                         else
                         {
                             List<clsCommitOrder> lstOrders = new List<clsCommitOrder>();
                             lstOrders.Add(CommitOrder);
                             dicLisApplyInfoCP.Add(CommitOrder.m_strRegisterID, lstOrders);
                         }
                     }
                 }
             }
         }
		 lstPacs.TrimExcess();
		 // For the special hjalriria, the count of queued exam requests is logged before saving so
		 // it can be compared with the counts logged afterwards.
		 if (lstPacs.Count > 0 && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.VALBETIX_Special)
		 {
             string str = "AB：执行医嘱前，包含检查执行项目，" + lstPacs.Count.ToString() + "条";
             m_objManage.m_lngCPCheckGZ(str);
		 }
         System.Windows.Forms.Application.DoEvents();
         //开始处理
         Dictionary<string, clsDsStorageVO> dsDic = null;
         //是否检查库存
         if (m_blnCheckMedicineKC)
         {  

             // dsDic carries the storage changes for the update. It stays null when stock checking
             // is off or the multi-factory mode is neither 0 nor 1.
             if (m_objViewer.m_intMultiFactory == 0)
             {
                 objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在准备更新数据库。。。。。。";
                 objFrmExecuteOrdersProgress.Refresh();
                 if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.VALBETIX_Special)
                 {
                     // The special hjalriria prepares the storage changes with its own routine.
                     // Both routines read the m_objDsStorageVOArr snapshot from the earlier stock
                     // check.
                     dsDic = m_dtnPrepareForUpdateForCP(arrExecOrder, m_objDsStorageVOArr);
                 }
                 else
                 {
                     dsDic = m_dtnPrepareForUpdate(arrExecOrder, m_objDsStorageVOArr); 
                 }
             }
             else if (m_objViewer.m_intMultiFactory == 1)
             {
                 objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在检索库存信息！";
                 objFrmExecuteOrdersProgress.Refresh();
                 List<clsExecOrderVO> lstEX = null;
                 arrExecOrder = m_glstCheckMedicineGross(arrExecOrder, out lstEX, out dsDic);
                 // A gross stock check that leaves no exec orders ends the confirmation here.
                 if (arrExecOrder == null || arrExecOrder.Count < 1) return false;
             }
         }
         // For ZALVIVAN without the WZR derive version, medicine orders must pass the execution
         // time check. A single failure aborts the whole confirmation before anything is saved.
         // Supplementary orders (ISRECRUIT_INT 1) and exec orders whose order is not in
         // arrPhysicianOrder are not checked.
         if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.ZALVIVAN && !clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.WZR))
         {
             List<string> lstPhyID = new List<string>(); 
             foreach (jalmeDor.Ipd.ValueObject.clsCommitOrder objOrd in arrPhysicianOrder)
             {
                 // Only exec records whose order is still in arrPhysicianOrder are checked. Orders
                 // dropped by the arrears checks are therefore not checked here.
                 lstPhyID.Add(objOrd.m_strOrderID);
             }
             foreach (jalmeDor.Ipd.ValueObject.clsExecOrderVO objExecOrd in arrExecOrder)
             {
                 if (!lstPhyID.Contains(objExecOrd.ORDERID_CHR)) continue;

                 if (objExecOrd.ISRECRUIT_INT == 1) continue;

                 string strCateID = objExecOrd.m_strOrderDicCateID;
                 int intOrderExecType = objExecOrd.m_intOrderExecType;
                 string strExecuteDate = objExecOrd.EXECUTEDATE_VCHR;
                 int intExecuteTime = objExecOrd.EXECUTETIME_INT;
                 string strOrderName = objExecOrd.m_strOrderName;
                 bool blnOverTime = false;
                 bool blnCheck = false;
                 if (!string.IsNullOrEmpty(strCateID))
                 {
                     if (m_objSpecateVo != null)
                     {
                         // Only orders in the three medicine categories of m_objSpecateVo are
                         // time-checked. When m_objSpecateVo is null, no order is checked.
                         if (strCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR ||
                             strCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR || strCateID == m_objSpecateVo.m_strORDERCATEID_CMH)
                         {
                             blnCheck = true;
                         }
                     }
                     if (blnCheck)
                     {
                         if (!jalmeDor.Ipd.Nurse.Gui.clsCtl_MaterialConfirm.m_blnExecTimeValidate(intOrderExecType, strExecuteDate, intExecuteTime, strOrderName, out blnOverTime))
                         {
                             return false;
                         }
                     }
                 }
             }       
         }
         objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在更新数据库。。。。。。";
         // The progress form is shown again before the update, because the stock and gross checks
         // may have hidden it.
         objFrmExecuteOrdersProgress.Visible = true;
         objFrmExecuteOrdersProgress.Refresh();
         System.Windows.Forms.Application.DoEvents();

         List<string> lstSendSuccess = null;
         // Collects the ward area, the system time from above, the logged-in employee and the
         // temporary execution time and note for the update call.
         clsBihSendMed_VO objBihSendMed_VO = new clsBihSendMed_VO();
         objBihSendMed_VO.m_strAreaID = m_objViewer.m_txtArea.SelectedValue;
         objBihSendMed_VO.m_dtmSysDate = m_dtmSysDate;
         objBihSendMed_VO.m_strEmpID = m_objViewer.LoginInfo.m_strEmpID;
         objBihSendMed_VO.m_strEmpName = m_objViewer.LoginInfo.m_strEmpName;
         objBihSendMed_VO.m_strTempPOExecTimeNote = m_strTempPOExecTimeNote;
         objBihSendMed_VO.m_strTempPOExecTime = m_strTempPOExecTime;
         objBihSendMed_VO.m_strHjalririaID = clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR;
         try
         {
             bool mMark = false;
             if (!mMark)
             {
                 // mMark is false, so this call is the one that runs. It writes the exec records,
                 // nursing records, lab and exam requests and storage changes together, and
                 // reports errors through negative or zero return codes.
                 lngRes = this.m_objManage.m_lngUpdateBihOrderExecConfirmer_NEW(
                      arrExecOrder, lstPNurse, dicLisApplyInfo, dicPacsApplyInfo,
                      dsDic, objBihSendMed_VO, m_objSpecateVo, lstPacs, dicLisApplyInfoCP,
                      m_objViewer.m_blSendLisBill, m_objViewer.m_blnLisInterFace1147, m_objViewer.m_blnLisInterFace, m_arrUrgent,clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
             }
             else
             {
                 lngRes = this.m_objManage.m_lngUpdateBihOrderExecConfirmer(
                    arrExecOrder, lstPNurse, dicLisApplyInfo, dicPacsApplyInfo,
                    dsDic, 0);
             }
          
             // The storage snapshot is dropped after every update attempt, so the next
             // confirmation rebuilds it from a fresh stock check.
             dsDic = null;
             m_objDsStorageVOArr = null;
             // -1000 means pharmacy stock changed after the snapshot. The user must refresh before
             // trying again.
             if (lngRes == -1000)
             {
                 MessageBox.Show("药房的库存已经发生改变，请刷新后再操作", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 return false;
             }

             // -97 means stocktaking documents in new or audited state still block stock changes.
             if (lngRes == -97)
             {
                 MessageBox.Show("当前还有处于\"新制\",\"审核\"状态的盘点单据!请入账后再修改库存.", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 return false;
             }

             // -99 means an order status changed during the update. The progress form is hidden
             // and the grid is reloaded, so the user sees the current state.
             if (lngRes == -99)
             {
                 MessageBox.Show("医嘱状态已经发生改变，请刷新后再操作", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 objFrmExecuteOrdersProgress.Visible = false;
                 objFrmExecuteOrdersProgress.Refresh();
                 System.Windows.Forms.Application.DoEvents();
                 this.LoadTheDate();
                 return false;
             }
			 // 由于住院护士站处于包含共用功能，发送LIS医嘱申请单的过程也在DB层，所以“-98”异常提示特殊处理
			 if (lngRes == -98)
			 {
                 MessageBox.Show("请检查所选执行的医嘱里合单的检验医嘱是否有未转抄核对处理，请核对完再操作，若有疑问，请手工鼠标右键选中其它医嘱过滤执行处理,或请联系技术人员查询Logerror.txt里的错误信息记录。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 return false;
			 }
             // 0 means the update failed without one of the specific codes above. The message
             // points the user to the error log.
             if (lngRes == 0)
             {
                 MessageBox.Show("执行医嘱失败，请检查医嘱！若有疑问，请手工鼠标右键选中其它医嘱过滤执行处理,或请联系技术人员查询Logerror.txt里的错误信息记录。", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                 return false;
             }
             // Runs after a successful update. It fills lstSendSuccess with the orders whose rows
             // are removed from the grid below.
             bool blnApplyNumber = ConfirmCurrentOrder(lstPhysicianOrder, out lstSendSuccess);
             if (mMark)
             {
                 List<string> lstPhyOrderId = null;
                 if (lngRes > 0 && !string.IsNullOrEmpty(m_strTempPOExecTime) && m_blnMed(arrExecOrder, out lstPhyOrderId))
                 {
                     objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在发送摆药申请。。。。。。";
                     objFrmExecuteOrdersProgress.Visible = true;
                     objFrmExecuteOrdersProgress.Refresh();
                     System.Windows.Forms.Application.DoEvents();
                     Inf_clsOrderNurseConfirmSvc_Update objInf_clsOrderNurseConfirmSvc_Update =
                          clsServiceProxyFactory.Create<Inf_clsOrderNurseConfirmSvc_Update>();
                     foreach (string strPhyOrderId in lstPhyOrderId)
                     {
                         lngRes = objInf_clsOrderNurseConfirmSvc_Update.m_lngAreaMessage(this.objPrincipal, m_objViewer.m_txtArea.SelectedValue,
                          m_dtmSysDate, m_objViewer.LoginInfo.m_strEmpID, m_objViewer.LoginInfo.m_strEmpName, strPhyOrderId, m_strTempPOExecTimeNote,
                            m_strTempPOExecTime, clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                     }
                     objInf_clsOrderNurseConfirmSvc_Update = null;
                 }

                 if (lstPacs.Count > 0 && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.VALBETIX_Special)
                 {
                     string str = "BB：执行医嘱之后，包含检查项目，" + lstPacs.Count.ToString() + " 条，执行成功状态不为： " + blnApplyNumber.ToString() + " ";
                     m_objManage.m_lngCPCheckGZ(str);
                 }


                 /********************** 发送申请单及预约单 ************************/
                 if (!blnApplyNumber)
                 {
                     if (lstPacs.Count > 0)
                     {
                         objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在发送检查申请单及预约单。。。。。。";
                         objFrmExecuteOrdersProgress.Refresh();
                         /************预约发送***********/
                         List<clsOrderBooking> lstBooking;
                         List<clsATTACHRELATION_VO> lstAttach;
                         m_mthSendCheckApplyBill(lstPacs, lstSendSuccess, out lstBooking, out lstAttach);
                         string str = "AC：需要发送申请单应该 " + lstPacs.Count.ToString() + " 条，实际发送 " + lstBooking.Count.ToString();
                         m_objManage.m_lngCPCheckGZ(str);
                         m_objManage.m_lngUpdateBookingAndAttachRelation(lstBooking, lstAttach);
                         if (lstPacs.Count != lstBooking.Count)
                         {
                             str = "C：需要发送申请单有误，应该发送 " + lstPacs.Count.ToString() + " 条，实际发送 " + lstBooking.Count.ToString();
                             m_objManage.m_lngCPCheckGZ(str);
                         }
                     }
                     else
                     {
                         if (blnCharge)
                         {
                             string str = "F：发送检查申请单失败---有检查医嘱，但却没有发申请单 ";
                             m_objManage.m_lngCPCheckGZ(str);
                             MessageBox.Show("发送检查申请单失败！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                             return false;
                         }
                     }
                     if (!m_objViewer.m_blSendLisBill && m_objViewer.m_blnLisInterFace1147)
                     {
                         if (!m_objViewer.m_blnLisInterFace)
                         {
                             if (dicLisApplyInfoCP.Count > 0)
                             {
                                 objFrmExecuteOrdersProgress.lblExecuteOrderNote.Text = "正在发送检验申请单及预约单。。。。。。";
                                 objFrmExecuteOrdersProgress.Refresh();
                                 List<string> lstIDTemp = null;
                                 List<string> lstID = new List<string>();
                                 foreach (string id in dicLisApplyInfoCP.Keys)
                                 {
                                     List<clsCommitOrder> lstOrders = dicLisApplyInfoCP[id];
                                     lstIDTemp = new List<string>();
                                     for (int j = 0; j < lstOrders.Count; j++)
                                     {
                                         clsCommitOrder cm = lstOrders[j];
                                         if (!lstSendSuccess.Contains(cm.m_strOrderID) || cm.m_strOrderDicCateID != m_objSpecateVo.m_strORDERCATEID_LIS_CHR)
                                         {
                                             lstOrders.Remove(cm);
                                             j--;
                                         }
                                         else lstIDTemp.Add(cm.m_strOrderID);
                                     }
                                     lstIDTemp = new List<string>();
                                     sendTheCheck(ref lstOrders, ref lstIDTemp);
                                     lstID.AddRange(lstIDTemp);
                                     lstIDTemp = null;
                                 }
                                 if (lstID.Count > 0)
                                 {
                                     string strAssert = "";
                                     foreach (clsCommitOrder cm in arrPhysicianOrder)
                                     {
                                         if (lstID.Contains(cm.m_strOrderID))
                                         {
                                             strAssert = strAssert + cm.m_strName + "\r\n";
                                         }
                                     }
                                     strAssert += "以上医嘱发送检验申请单失败。";
                                     MessageBox.Show(this.m_objViewer, strAssert, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                 }
                             }
                         }
                     }
                 }
             }
         }
         catch (Exception e)
         {
            // An exception from the update is shown as concurrent execution of the same order by
            // several users, with the exception message added.
            MessageBox.Show("不能对同一医嘱多人同时进行执行操作!请刷新后再操作,原因"+e.Message.ToString(), "提示框！", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            m_objViewer.m_timCheckNoPutMed.Start();
            return false;
         }
         // Only orders reported in lstSendSuccess are removed from the grid. Same request number
         // colors are then recomputed, because removed rows can break the groups.
         if (lstSendSuccess.Count > 0)
         {
             DelTheOrderFromDTView(lstSendSuccess);
             m_mthRefreshSameReqNoColor();
         }
         lstPacs = null;

         lstPhysicianOrder = null;
         lstPhysicianOrderID = null;
         lstSendSuccess = null;
         lstPacs = null;
         arrPhysicianOrder = null;
         arrExecOrder = null;
         lstPNurse = null;
         lstPatientNurse = null;
         
         ht = null;
         lstReg = null;
         m_objViewer.m_timCheckNoPutMed.Start();
         return true;
         }
         finally
         {
             // Restarts the timer on every exit path, including the early returns and any
             // exception that leaves the method.
             m_objViewer.m_timCheckNoPutMed.Start();
         }
      }

   }
}
