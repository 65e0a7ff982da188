/*
 * Turns one order and its charge items into one or more order-execution records, each carrying its
 * charge lines, and appends them to the caller's list; SumTheCharge totals the items into medicine
 * and non-medicine money. BindTheDateToExecVo first calls SumTheCharge for totals and the rich and
 * self-pay flags, and compares the totals against viewer thresholds plus the patient's prepaid and
 * insured sum. It then makes one pass per attach time, and each pass builds charge lines, decides
 * confirmation and activation status, applies the lab discount and fills a clsExecOrderVO. It
 * reads controller state such as m_objViewer, m_htOrderCate, m_dtnDiscount and m_intRepairEveVo,
 * and writes the field m_intNewOrderOlnyRep1132. After adding a record it stops unless the order
 * has execute type 1 and status 5.
 */
using System;
using System.Collections.Generic;

namespace jalmeDor.Ipd.Nurse.Gui
{
    /// <summary>
    /// 物品可能转成医嘱集合保存类
    /// </summary>
    public partial class clsCtl_MaterialConfirm : jalmeDor.Base.Gui.clsController_Base,IDisposable 
    {
         /// <summary>
        /// 绑定乘次医嘱信息到医嘱执行VO
        /// </summary>
        private void BindTheDateToExecVo(jalmeDor.Ipd.ValueObject.clsBIHPatientInfo m_objPatient,
            jalmeDor.Ipd.ValueObject.clsBIHCanExecOrder order,
            jalmeDor.Ipd.ValueObject.clsChargeForDisplay[] m_arrObjItem, ref List<jalmeDor.Ipd.ValueObject.clsExecOrderVO> p_glstExecOrderVO_List, int intIndex, int p_intS)
        {
            // Once set by a status-5 order it stays 1 for every later pass, because it is declared
            // outside the pass loop.
            int isFirst = 0;          //是否是首次医嘱(为判断属于医嘱产生费用还是医嘱补录产生费用)
            // Becomes 1 from pass 1 onward and is never reset, so all passes after the first are
            // treated as appended ("补次") records.
            int is_append = 0;        //是否是补录(为判断属于医嘱产生费用还是医嘱补录产生费用)
            // Recomputed on every pass from NoConfirm, isRich and the self-pay flag before it is
            // copied into each charge line's ActivateType.
            int MedAdviceStatus = 1;  //医嘱激活类型
            // 0 or 1 after the decision block below; 0 means charges may be activated at once and
            // 1 means they wait for confirmation.
            int NoConfirm = 0;        //费用是否可以立即产生
            // Always the inverse of NoConfirm; it becomes each record's NEEDCONFIRM_INT and the
            // default NeedConfirm of its charge lines.
            int PatientStatus = 0;    //费用是否可以立即产生
            string ISSELFPAY_CHR = "";//是否自费
            // Set by SumTheCharge to 1 when any item has m_intISRICH_INT 1.
            int isRich = 0;           //明细中是否有ISRICH标志
            // Only assigned on pass 0 of a recalculated execute-type-1 order, so a value of 1 set
            // there carries into later passes; 1 switches amounts, execute times and money totals
            // to the recalculated values.
            int execTimes = 0;        //执行次数(当为重新计费的时候明确由一条医嘱的费用有执行次数的不同)
            // Counts the lab-discount lines of the current pass; it is reset at the top of each
            // pass.
            int plusCount = 0;
            // Set to 1 when a total exceeds its threshold plus the patient's available money; it
            // then forces NoConfirm to 0.
            int m_intChargeFlag = 0;//判断是否发生到第三方机构的费用
            decimal j = 0;//药品集中控制收费金额

            decimal NoMedMoney = 0;//非药品集中控制收费金额
            //预交金额加医保金额
            decimal cj = m_objPatient.m_decPrePayMoney + m_objPatient.m_decinsuredsum_mny;

            // With no items the totals stay 0, isRich stays 0, ISSELFPAY_CHR stays empty and
            // m_intChargeFlag stays 0.
            if (m_arrObjItem != null && m_arrObjItem.Length > 0)
            {
                // Fills j and NoMedMoney only from items with rate type 1, so other items never
                // count toward the thresholds.
                this.SumTheCharge(m_arrObjItem, out j, out NoMedMoney, out isRich, out ISSELFPAY_CHR);
                // When the patient's REMARK and CHARGECTL flags are both 1 the OC thresholds
                // apply, otherwise the IC thresholds; a threshold of 0 turns its test off.
                if (m_objPatient.m_intREMARK_INT == 1 && m_objPatient.m_intCHARGECTL_INT == 1)
                {
                    // Example: threshold 100, cj 500 and j 700 give 600 < 700, so the flag is set;
                    // with j 600 it is not, since the test is strict.
                    if (j > 0 && m_objViewer.m_dmlMedOCMin != 0
                        && (m_objViewer.m_dmlMedOCMin + cj) < j)
                        m_intChargeFlag = 1;
                    if (NoMedMoney > 0 && m_objViewer.m_dmlNoMedOCMin != 0
                        && (m_objViewer.m_dmlNoMedOCMin + cj) < NoMedMoney)
                        m_intChargeFlag = 1;
                }
                else
                {
                    if (j > 0 && m_objViewer.m_dmlMedICMin != 0
                        && (m_objViewer.m_dmlMedICMin + cj) < j)
                        m_intChargeFlag = 1;
                    if (NoMedMoney > 0 && m_objViewer.m_dmlNoMedICMin != 0
                        && (m_objViewer.m_dmlNoMedICMin + cj) < NoMedMoney)
                        m_intChargeFlag = 1;
                }
               
            }

            // The three values below are outputs of m_intReCalGetAmount and are only read when
            // execTimes is 1.
            decimal cjDisCount;//出书数量
            cjDisCount = 0;
            decimal dec2Qty;   //二次分离基本单位数量
            dec2Qty = 0;
            string cDisCountTime;//分离后时间
            cDisCountTime = string.Empty;

            #region 绑定乘次医嘱的费用和分离后的医嘱执行项目对应的费用
            // Runs from 0 through m_intATTACHTIMES_INT inclusive, so an attach count of 2 can give
            // up to three records; the break at the end usually stops after one.
            for (int l = 0; l <= order.m_intATTACHTIMES_INT; l++)
            {
                if (m_objViewer.m_intOrderExecType == 1)
                {
                    // For a multi-day status-5 order posted today that has attach times, pass 0 is
                    // skipped, so the first record comes from pass 1, which is later marked with
                    // m_intOrderExecType 1.
                    if (order.m_intDays_Int > 1 && order.m_intStatus == 5 &&
                        l == 0 && order.m_dtPostdate.Date == m_dtmSysDate.Date
                        && order.m_intATTACHTIMES_INT > 0)
                    {
                        continue;
                    }
                }

                if (l > 0)
                {
                    is_append = 1;
                }
                if (order.m_intStatus == 5)
                {
                    isFirst = 1;
                }

                // Per-pass values are reset here so lab-discount sums and lists from an earlier
                // pass never leak into the next one.
                decimal dec3Qty = 0;
                plusCount = 0;
                List<jalmeDor.Ipd.ValueObject.clsLisDiscount_VO> lstLisDiscount = null;
                Dictionary<string, decimal> htLisDiscount = null;
                jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO vo_zx = null;
                // vo_zx stays null when the category is not cached, which disables the
                // outpatient-transfer no-charge branch below.
                if (m_htOrderCate.Contains(order.m_strOrderDicCateID))
                {
                    vo_zx = (jalmeDor.Ipd.ValueObject.clsT_aid_bih_ordercate_VO)m_htOrderCate[order.m_strOrderDicCateID];
                }

                // Parameter 9128 is split on ';' into non-blank tokens and the create area is
                // matched as a whole token.
                List<string> strCreateArea = jalmeDor.Ipd.Base.Gui.clsBIHPublic.m_glsGettokenNoBlank(
                               jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9128", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
                // A listed create area forces the field to 0; otherwise it is read from setting
                // 1007, and TryParse leaves 0 when the text is not a number. The field keeps its
                // value for later calls.
                if (strCreateArea.Contains(order.m_strCREATEAREA_ID))
                {
                    m_intNewOrderOlnyRep1132 = 0;
                }
                else
                {
                    Int32.TryParse(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1007", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), out m_intNewOrderOlnyRep1132);
                }

                jalmeDor.Ipd.ValueObject.clsBihPatientCharge_VO[] parr_ChargeVo = null;
                // In each of the three no-charge cases below, parr_ChargeVo stays null and the
                // execution record is still built and added, just without charge lines.
                if (m_glsNoChargeDeptID.Contains(order.m_strExecDeptID))
                {
                    //不产生费用的科室信息  医管办
                    parr_ChargeVo = null;
                }
                else if (order.m_intStatus == 2 && order.m_strExecFreqID == m_objSpecateVo.m_strCONFREQID_CHR)
                {
                    //停止医嘱，且执行频次为hlzx的，则不能产生费用
                    //护士确认增加医嘱，不产生费用，这种情况属于模拟医生站下达护嘱，由医生按照医嘱进行收费
                    parr_ChargeVo = null;
                }
                else if (m_intNewOrderOlnyRep1132 == 1 && vo_zx != null &&
                        vo_zx.m_intExAppendFirstTime_int == 1 && isFirst == 1
                        && l == 0 && order.m_intExecuteType == 1)
                {
                    //外来病人模式使用，门诊医嘱转住院医嘱，仅生成医嘱执行，不产生费用
                    parr_ChargeVo = null;
                }
                else
                {
                    // Passed to m_intReCalGetAmount as the item with FLAG 0; it stays null when no
                    // item has FLAG 0.
                    jalmeDor.Ipd.ValueObject.clsChargeForDisplay temp_zero_display = null;
                    if (m_arrObjItem != null && m_arrObjItem.Length > 0)
                    {
                        System.Collections.ArrayList al = new System.Collections.ArrayList();
                        // Items with a zero unit price are dropped unless the hjalriria is 人民医院 and
                        // parameter 9110 is "1". Their position in al sets the index i of each
                        // charge line. temp_zero_display ends as the last item with FLAG 0,
                        // whether or not that item was kept.
                        for (int n = 0; n < m_arrObjItem.Length; n++)
                        {
                            if (m_arrObjItem[n].m_objORDERCHARGEDEPT_VO.m_decUnitprice_dec != 0)
                            {
                                al.Add(m_arrObjItem[n]);
                            }
                            else if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.人民医院
                                && jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9110", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                al.Add(m_arrObjItem[n]);
                            }
                            if (m_arrObjItem[n].m_objORDERCHARGEDEPT_VO.m_intFLAG_INT == 0)
                            {
                                temp_zero_display = m_arrObjItem[n];
                            }
                        }
                        // Sized to the kept items, so index i here matches position i in al, not
                        // in m_arrObjItem.
                        parr_ChargeVo = new jalmeDor.Ipd.ValueObject.clsBihPatientCharge_VO[al.Count];

                        //首日和中间医嘱用首日的执行次数
                        if (m_objViewer.m_blnReCalFlag)
                        {
                            // Recalculation applies only to the first pass of an execute-type-1
                            // order outside repair mode; other passes keep execTimes from before.
                            if (order.m_intExecuteType == 1 && is_append == 0 && m_intRepairEveVo == 0)
                            {
                                int temp_first = 0;
                                int edit_type;
                                // Besides the execute times, this returns the split count, the
                                // second-split base quantity and the split time used below for
                                // amounts and the record's time text.
                                execTimes = m_intReCalGetAmount(order, temp_zero_display, out cjDisCount, out dec2Qty, out cDisCountTime, out temp_first, out edit_type);

                                // The recalculation yields no charges only when all four results
                                // match: temp_first 2, zero times, edit type 1 and zero split
                                // count.
                                if (temp_first == 2 && execTimes == 0 && edit_type == 1 && cjDisCount == 0)
                                {
                                    parr_ChargeVo = null;
                                }
                            }
                        }

                        // Filled only with qualifying lab items; it goes to m_mthLisDiscount when
                        // enough of them are found.
                        lstLisDiscount = new List<jalmeDor.Ipd.ValueObject.clsLisDiscount_VO>(al.Count);
                        // The null test in the condition ends the loop when charges were dropped
                        // at 167, and the break at 192 ends it from inside.
                        for (int i = 0; i < al.Count && parr_ChargeVo != null; i++)
                        {
                            jalmeDor.Ipd.ValueObject.clsChargeForDisplay display = al[i] as jalmeDor.Ipd.ValueObject.clsChargeForDisplay;
                            parr_ChargeVo[i] = new jalmeDor.Ipd.ValueObject.clsBihPatientCharge_VO();
                            //中心医院特殊处理，取消的医嘱不生成收费信息
                            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.中心医院)
                            {
                                // Unlike the token match at 100, the Contains calls below test the
                                // raw parameter text, so part of a listed code also matches.
                                string m_strOCSCreateArea = string.Empty;
                                m_strOCSCreateArea = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9128", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                //取消医嘱
                                if (isFirst == 1 && l == 0 && order.m_intExecuteType == 1)
                                {
                                    if (m_strOCSCreateArea.Contains(order.m_strCREATEAREA_ID))
                                    {
                                        // The first item with type 0 and POFLAG 0 logs the create
                                        // area and discards every charge line of this pass,
                                        // including ones already filled.
                                        if (display.m_intType == 0 && display.m_objORDERCHARGEDEPT_VO.m_intPOFLAG_INT == 0)
                                        {
                                            Pub.Utility.clsLogText objLogText1 = new Pub.Utility.clsLogText();
                                            objLogText1.LogError("收费" + order.m_strCREATEAREA_ID.ToString());
                                            parr_ChargeVo = null;
                                            break;
                                        }
                                    }
                                }

                            }
                            
                            parr_ChargeVo[i].PchargeID = "";
                            parr_ChargeVo[i].RegisterID = order.m_strRegisterID;
                            parr_ChargeVo[i].ActiveDat = "";
                            parr_ChargeVo[i].OrderID = order.m_strOrderID;
                            parr_ChargeVo[i].OrderExecID = "";
                            parr_ChargeVo[i].m_intIPChargeFlag = display.m_objORDERCHARGEDEPT_VO.m_intChargeflg;
                            parr_ChargeVo[i].CalcCateID = display.m_objORDERCHARGEDEPT_VO.m_strItemIPCalcType_Chr;
                            parr_ChargeVo[i].InvCateID = display.m_objORDERCHARGEDEPT_VO.m_strItemIpInvType_Chr;
                            parr_ChargeVo[i].ChargeItemID = display.m_objORDERCHARGEDEPT_VO.m_strChargeitemid_chr;
                            parr_ChargeVo[i].ChargeItemName = display.m_objORDERCHARGEDEPT_VO.m_strChargeitemname_chr;
                            parr_ChargeVo[i].Unit = display.m_objORDERCHARGEDEPT_VO.m_strUnit_vchr;

                            // acm is the price factor: 1 when there is no discount table or no
                            // entry for this patient and item.
                            decimal acm;
                            if (m_dtnDiscount == null || m_dtnDiscount.Count <= 0)
                            {
                                acm = 1;
                            }
                            else
                            {
                                // Key is the trimmed register ID and charge item ID joined by '*'.
                                string strKey = order.m_strRegisterID.Trim() + "*" + display.m_objORDERCHARGEDEPT_VO.m_strChargeitemid_chr.Trim();
                                if (m_dtnDiscount.ContainsKey(strKey))
                                {
                                    // The stored value is a percentage; 80 gives 0.8, so a unit
                                    // price of 50 becomes 40 at 229.
                                    acm = Convert.ToDecimal(m_dtnDiscount[strKey]) / 100;
                                }
                                else
                                {
                                    acm = 1;
                                }
                            }

                            parr_ChargeVo[i].UnitPrice = display.m_objORDERCHARGEDEPT_VO.m_decUnitprice_dec * acm;
                            // Only a factor below 1 marks the line as discounted; a factor above 1
                            // raises the price without setting the flag.
                            if (acm < 1)
                            {
                                parr_ChargeVo[i].m_intDiscountFlag = 1;
                                parr_ChargeVo[i].NEWDISCOUNT_DEC = 100;
                            }
                            // With recalculation the main item (FLAG 0) takes the second-split
                            // quantity, and the other items scale by split count over daily times,
                            // rounded up.
                            if (execTimes == 1)
                            {
                                if (display.m_objORDERCHARGEDEPT_VO.m_intFLAG_INT == 0)
                                {
                                    parr_ChargeVo[i].Amount = dec2Qty;
                                }
                                else
                                {
                                    // Example: amount 3, cjDisCount 2 and m_intTIMES_INT 4 give 6
                                    // / 4 = 1.5, which Ceiling turns into 2.
                                    parr_ChargeVo[i].Amount = System.Decimal.Ceiling(display.m_objORDERCHARGEDEPT_VO.m_decAmount_dec * cjDisCount / (decimal)order.m_intTIMES_INT);
                                }
                            }
                            else
                            {
                                parr_ChargeVo[i].Amount = display.m_objORDERCHARGEDEPT_VO.m_decAmount_dec;
                            }
                            parr_ChargeVo[i].m_decSINGLEAMOUNT_DEC = display.m_objORDERCHARGEDEPT_VO.m_decSINGLEAMOUNT_DEC;
                            parr_ChargeVo[i].Discount = 100;
                            // Only "T" after trimming sets Ismepay to 1; any other value gives 0.
                            if (display.m_objORDERCHARGEDEPT_VO.m_strISSELFPAY_CHR.Trim().Equals("T"))
                            {
                                parr_ChargeVo[i].Ismepay = 1;
                            }
                            else
                            {
                                parr_ChargeVo[i].Ismepay = 0;
                            }
                            parr_ChargeVo[i].CreateType = 1;
                            parr_ChargeVo[i].Creator = m_objViewer.LoginInfo.m_strEmpID;
                            parr_ChargeVo[i].CreateDat = "";
                            parr_ChargeVo[i].CHARGEDOCTORGROUPID_CHR = order.m_strCHARGEDOCTORGROUPID;
                            parr_ChargeVo[i].Status = 1;
                            parr_ChargeVo[i].ClacArea = display.m_objORDERCHARGEDEPT_VO.m_strClacarea_chr;
                            parr_ChargeVo[i].CreateArea = display.m_objORDERCHARGEDEPT_VO.m_strCreatearea_chr;
                            parr_ChargeVo[i].IsRich = display.m_objORDERCHARGEDEPT_VO.m_intISRICH_INT;
                            parr_ChargeVo[i].CurAreaID = order.m_strCURAREAID_CHR;
                            parr_ChargeVo[i].CurBedID = order.m_strBedID;
                            parr_ChargeVo[i].PatientID = order.m_strPatientID;
                            parr_ChargeVo[i].INSURACEDESC_VCHR = display.m_strYBClass.Trim();

                            parr_ChargeVo[i].SPEC_VCHR = display.m_strSPEC_VCHR.Trim();

                            parr_ChargeVo[i].DoctorID = order.m_strDOCTORID_CHR;
                            parr_ChargeVo[i].Doctor = order.m_strDOCTOR_VCHR;
                            parr_ChargeVo[i].DoctorGroupID = order.m_strDOCTORGROUPID_CHR;
                            parr_ChargeVo[i].m_intITEMSRCTYPE_INT = display.m_intITEMSRCTYPE_INT;
                            //费用流水号（同批明细关联号）
                            parr_ChargeVo[i].m_strPUTMEDREQID_CHR = i.ToString();
                            parr_ChargeVo[i].m_strITEMSRCID_VCHR = display.m_objORDERCHARGEDEPT_VO.m_strITEMSRCID_VCHR;
                            parr_ChargeVo[i].m_intMEDICNETYPE_INT = display.m_objORDERCHARGEDEPT_VO.m_intMEDICNETYPE_INT;

                            //是否领药
                            parr_ChargeVo[i].m_intPUTMEDTYPE_INT = display.m_objORDERCHARGEDEPT_VO.m_intPOFLAG_INT;

                            // The main item takes the order's dosage and unit; the other items
                            // keep their own.
                            if (display.m_objORDERCHARGEDEPT_VO.m_intFLAG_INT == 0)
                            {
                                parr_ChargeVo[i].m_decDOSAGE_DEC = order.m_dmlDosage;
                                parr_ChargeVo[i].m_strDOSAGEUNIT_CHR = order.m_strDosageUnit;
                            }
                            else
                            {
                                parr_ChargeVo[i].m_decDOSAGE_DEC = display.m_objORDERCHARGEDEPT_VO.m_decDOSAGE_DEC;
                                parr_ChargeVo[i].m_strDOSAGEUNIT_CHR = display.m_objORDERCHARGEDEPT_VO.m_strDOSAGEUNIT_CHR;

                            }
                            //版本特殊化处理，检验费用折扣，折扣前的金额有参数进行控制
                            if (m_objViewer.m_blLisDiscount && order.m_strOrderDicCateID.Trim().Equals(m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim())
                                 && m_strLisPARMVALUE_VCHR.Contains(parr_ChargeVo[i].InvCateID) && !parr_ChargeVo[i].InvCateID.Equals("")
                                && display.m_objORDERCHARGEDEPT_VO.m_intPlusflag == 0)
                            {
                                plusCount++;
                                // Sums the unit prices after the acm factor, not amounts times
                                // prices; m_mthLisDiscount receives this total.
                                dec3Qty += parr_ChargeVo[i].UnitPrice;

                                jalmeDor.Ipd.ValueObject.clsLisDiscount_VO obj = new jalmeDor.Ipd.ValueObject.clsLisDiscount_VO();
                                obj.m_strItemID = parr_ChargeVo[i].ChargeItemID;
                                obj.m_dclUnitPrice = parr_ChargeVo[i].UnitPrice;
                                lstLisDiscount.Add(obj);

                            }
                            parr_ChargeVo[i].CHARGEDOCTORID_CHR = order.m_strCreatorID;
                            parr_ChargeVo[i].CHARGEDOCTOR_VCHR = order.m_strCreator;
                            parr_ChargeVo[i].m_intPlusFlag = display.m_objORDERCHARGEDEPT_VO.m_intPlusflag;
                            parr_ChargeVo[i].m_intINUREFLAG = display.m_objORDERCHARGEDEPT_VO.m_intInureflag;
                            // The total diff money is copied only for medicine types that
                            // m_blnIsDiffMed accepts.
                            if (m_blnIsDiffMed(parr_ChargeVo[i].m_intMEDICNETYPE_INT.ToString()))
                            {
                                parr_ChargeVo[i].m_dblTotalDiffMoney = display.m_dblTotalDiffMoney;

                            }
                        }
                    }
                }

                // The lab discount applies only when qualifying lines strictly exceed
                // m_intLisDiscountNum. Example: a limit of 2 needs at least 3 lines. plusCount is
                // reset at the start of each pass, so it counts only this pass's lines.
                if (plusCount > m_objViewer.m_intLisDiscountNum)
                {
                    // htLisDiscount is filled only here; it stays null otherwise, and the price
                    // swap at 523 repeats this count test before reading it.
                    this.m_mthLisDiscount(lstLisDiscount, dec3Qty, out htLisDiscount);
                }

                jalmeDor.Ipd.ValueObject.clsExecOrderVO exec_vo = new jalmeDor.Ipd.ValueObject.clsExecOrderVO();
                //增加医嘱执行类型，适用于长期医嘱，临时改长期白天费用生成，夜间间隔5天费用生成
                if (m_objViewer.m_intOrderExecType == 1)
                {
                    // Only pass 1 of a multi-day status-5 order gets execute type 1, which pairs
                    // with pass 0 being skipped at 71.
                    if (order.m_intDays_Int > 1 && order.m_intStatus == 5 && l == 1)
                    {
                        exec_vo.m_intOrderExecType = 1;
                    }
                }

                exec_vo.intIndex = intIndex;
                exec_vo.m_intStatus = order.m_intStatus;
                exec_vo.m_intExecutype = order.m_intExecuteType;
                exec_vo.ORDEREXECID_CHR = "";
                exec_vo.ORDERID_CHR = order.m_strOrderID;
                exec_vo.m_strOrderDicCateID = order.m_strOrderDicCateID;
                exec_vo.CREATORID_CHR = m_objViewer.LoginInfo.m_strEmpID;
                exec_vo.CREATOR_CHR = m_objViewer.LoginInfo.m_strEmpName;
                // Recalculated records use the split count as their execute times; others use the
                // order's daily times.
                exec_vo.EXECUTETIME_INT = execTimes == 1 ? int.Parse(cjDisCount.ToString()) : order.m_intTIMES_INT;
                exec_vo.EXECUTEDAYS_INT = order.m_intDays_Int;
                // Appended passes are labelled "补次" and numbered by the pass index; repair mode
                // may overwrite that number at 597.
                if (is_append > 0)
                {
                    exec_vo.EXECUTEDATE_VCHR = "补次";
                    exec_vo.m_intSerialNo = l;
                }
                else
                {
                    exec_vo.EXECUTEDATE_VCHR = execTimes == 1 ? cDisCountTime : order.m_strExeTime;
                }
                exec_vo.ISCHARGE_INT = 0;
                exec_vo.ISINCEPT_INT = 0;
                exec_vo.ISFIRST_INT = isFirst;
                exec_vo.ISRECRUIT_INT = is_append;
                exec_vo.STATUS_INT = 1;
                exec_vo.m_strEXEAREAID_CHR = order.m_strAREAID_CHR;
                exec_vo.m_strEXEBEDID_CHR = order.m_strBedID;
                exec_vo.m_objPatient = m_objPatient;


                // sfzx follows the aggregated self-pay flag, except for the 中医院 hjalriria, where
                // it stays false.
                bool sfzx = false;//添加对特定医院的特殊处理
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != jalmeDor.Base.Global.Data.enmHjalriria.中医院)
                {
                    sfzx = ISSELFPAY_CHR.ToUpper().Equals("T");
                }

                // NoConfirm is 0 when a threshold was exceeded, or when the order is rich or
                // self-pay and either the hjalriria is not 中心医院 or setting 1022 is "1"; it is 1 in
                // every other case.
                if (m_intChargeFlag == 1)
                {
                    NoConfirm = 0;
                }
                else
                {
                    if (isRich == 1 || sfzx)
                    {
                        if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.中心医院)
                        {
                            if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysSettingValue("1022", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR) == "1")
                            {
                                NoConfirm = 0;
                            }
                            else
                            {
                                NoConfirm = 1;
                            }
                        }
                        else
                        {
                            NoConfirm = 0;
                        }
                    }
                    else
                    {
                        NoConfirm = 1;
                    }
                }
                // The status steps below run in order and later ones override earlier ones:
                // NoConfirm picks HelpOrder or UnActive, self-pay "T" then turns HelpOrder into
                // drug, and a pay type listed in m_strPARMVALUE_VCHR turns drug back into
                // HelpOrder.
                if (NoConfirm == 0)
                {
                    MedAdviceStatus = (int)Ipd.ValueObject.enmActiveType.HelpOrder;
                }
                else if (NoConfirm == 1)
                {
                    MedAdviceStatus = (int)Ipd.ValueObject.enmActiveType.UnActive;
                }
                if (NoConfirm == 0 && isRich == 1)
                {
                    MedAdviceStatus = (int)Ipd.ValueObject.enmActiveType.HelpOrder;
                }
                // This uses ISSELFPAY_CHR directly, so it applies even for 中医院, where sfzx was
                // left false.
                if (NoConfirm == 0 && ISSELFPAY_CHR.Trim().Equals("T"))
                {
                    MedAdviceStatus = (int)Ipd.ValueObject.enmActiveType.drug;
                }
                if (MedAdviceStatus == (int)Ipd.ValueObject.enmActiveType.drug && m_strPARMVALUE_VCHR.Trim() != "" && m_strPARMVALUE_VCHR.Contains(m_objPatient.m_strPayTypeID))
                {
                    MedAdviceStatus = (int)Ipd.ValueObject.enmActiveType.HelpOrder;
                }
                if (NoConfirm == 0)
                {
                    PatientStatus = 1;
                }
                else
                {
                    PatientStatus = 0;
                }

                // Medicine orders may be given without confirmation when the order's rate type is
                // non-zero, the viewer's m_intMedFlag is 1, or the order has execute type 3 and
                // m_blnTMAff is set.
                bool medicineFlag = false;
                bool isMedicinGiveFlag = false;
                if (((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_strOrderDicCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR
                    || ((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR)
                {
                    medicineFlag = true;
                    //在医嘱中没有配置药品不能下达也可以做医嘱,在补录界面配置只能做能下达的药品
                    if (((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_intRateType != 0)
                    {
                        isMedicinGiveFlag = true;
                    }
                    else if (m_objViewer.m_intMedFlag == 1)
                    {
                        isMedicinGiveFlag = true;
                    }
                    else 
                    {
                        if (((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_intExecuteType == 3)
                        {
                            isMedicinGiveFlag = m_blnTMAff;
                        }
                        else
                        {
                            isMedicinGiveFlag = false;
                        }
                    }
                }

                // While confirmation is pending, medicine lines follow isMedicinGiveFlag and
                // environment-care lines (INUREFLAG 1) wait for confirmation. Other lines get
                // NeedConfirm 0 and PStatus 1, since PatientStatus is 0 and NoConfirm is 1 there.
                if (parr_ChargeVo != null && parr_ChargeVo.Length > 0)
                {
                    for (int i2 = 0; i2 < parr_ChargeVo.Length; i2++)
                    {
                        if (PatientStatus == 0)
                        {
                            if (medicineFlag)
                            {
                                if (!isMedicinGiveFlag)
                                {
                                    parr_ChargeVo[i2].NeedConfirm = 1;
                                    parr_ChargeVo[i2].PStatus = 0;
                                }
                                else
                                {
                                    parr_ChargeVo[i2].NeedConfirm = 0;
                                    parr_ChargeVo[i2].PStatus = 1;
                                }
                            }
                            else if (parr_ChargeVo[i2].m_intINUREFLAG == 1)//环境护理收费默认未明确收费
                            {
                                parr_ChargeVo[i2].NeedConfirm = 1;
                                parr_ChargeVo[i2].PStatus = 0;
                            }
                            else
                            {

                                parr_ChargeVo[i2].NeedConfirm = PatientStatus;
                                parr_ChargeVo[i2].PStatus = NoConfirm;
                            }
                            parr_ChargeVo[i2].ActivateType = MedAdviceStatus;
                        }
                        else
                        {
                            parr_ChargeVo[i2].NeedConfirm = PatientStatus;
                            parr_ChargeVo[i2].PStatus = NoConfirm;
                            parr_ChargeVo[i2].ActivateType = MedAdviceStatus;
                        }
                        // An activator is recorded only on lines that need no confirmation.
                        if (parr_ChargeVo[i2].NeedConfirm == 0)
                        {
                            parr_ChargeVo[i2].Activator = m_objViewer.LoginInfo.m_strEmpID;
                        }
                        // Execute types map to charge types 1→1, 2→2 and 3→4, and appended
                        // first-order passes get 3. Those appended lines also have their amount
                        // replaced by the single amount, discarding any recalculated amount.
                        if (order.m_intExecuteType == 1 && is_append == 1 && isFirst == 1)
                        {
                            parr_ChargeVo[i2].OrderExecType = 3;
                            parr_ChargeVo[i2].Amount = parr_ChargeVo[i2].m_decSINGLEAMOUNT_DEC;
                        }
                        else if (order.m_intExecuteType == 1)
                        {
                            parr_ChargeVo[i2].OrderExecType = 1;
                        }
                        else if (order.m_intExecuteType == 2)
                        {
                            parr_ChargeVo[i2].OrderExecType = 2;
                        }
                        else if (order.m_intExecuteType == 3)
                        {
                            parr_ChargeVo[i2].OrderExecType = 4;
                        }
                        // The same qualification test as at 299, plus the count test. A line found
                        // in htLisDiscount takes its discounted price and is marked with discount
                        // flag 2 and the viewer's discount amount.
                        if (plusCount > m_objViewer.m_intLisDiscountNum && m_objViewer.m_blLisDiscount && order.m_strOrderDicCateID.Trim().Equals(m_objSpecateVo.m_strORDERCATEID_LIS_CHR.Trim())
                             && m_strLisPARMVALUE_VCHR.Contains(parr_ChargeVo[i2].InvCateID) && !parr_ChargeVo[i2].InvCateID.Equals("") && parr_ChargeVo[i2].m_intPlusFlag == 0)
                        {
                            if (htLisDiscount.ContainsKey(parr_ChargeVo[i2].ChargeItemID))
                            {
                                parr_ChargeVo[i2].UnitPrice = htLisDiscount[parr_ChargeVo[i2].ChargeItemID];
                            }
                            parr_ChargeVo[i2].NEWDISCOUNT_DEC = m_objViewer.m_decLisDiscountMount;
                            parr_ChargeVo[i2].m_intDiscountFlag = 2;
                        }

                        // In repair mode, or for a re-executed first execute-type-1 record, the
                        // lines are written with status 0 when m_blnRepairInvalid1498 is set and
                        // the enmDeriveVersion check passes.
                        if (m_intRepairEveVo == 1 && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.安医大四版后衍生版本))
                        {
                            if (m_blnRepairInvalid1498)
                            {
                                parr_ChargeVo[i2].Status = 0;
                            }
                        }
                        if (m_objViewer.m_chkReExcute.Checked && exec_vo.m_intExecutype == 1 && exec_vo.ISFIRST_INT == 1 && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.安医大四版后衍生版本))
                        {
                            if (m_blnRepairInvalid1498)
                            {
                                parr_ChargeVo[i2].Status = 0;
                            }
                        }
                    }
                }
                // The array may be null here; the record is still kept and only carries no
                // charges.
                exec_vo.m_arrPatientChareVO = parr_ChargeVo;
                exec_vo.NEEDCONFIRM_INT = PatientStatus;

                //护嘱强制为即刻先用（已经执行的完成医嘱除外）
                if (order.m_intExecuteType == 1 && m_objSpecateVo.m_strCONFREQID_CHR.Trim().Equals(order.m_strExecFreqID.Trim()))
                {
                    // Nurse orders with the confirmation frequency lose all charges, need no
                    // confirmation, count as received and take the order's post date as their
                    // creation date.
                    exec_vo.m_arrPatientChareVO = null;
                    exec_vo.NEEDCONFIRM_INT = 0;
                    exec_vo.ISINCEPT_INT = 1;
                    exec_vo.m_intOrderType = 1;
                    exec_vo.CREATEDATE_DAT = order.m_dtPostdate;
                }

                // Any record that needs no confirmation is marked as received.
                if (exec_vo.NEEDCONFIRM_INT == 0)
                {
                    exec_vo.ISINCEPT_INT = 1;
                }
                // Recalculated records total the built charge lines with the split quantities; all
                // others reuse the item totals from the start of the method, so every pass gets
                // the same money.
                if (execTimes == 1)
                {
                    decimal tempMedMoney;//药品论价比例
                    tempMedMoney = 0;
                    decimal tempNoMedMoney;//非药品论价比例
                    tempNoMedMoney = 0;
                    SumTheCharge(exec_vo.m_arrPatientChareVO, dec2Qty, cjDisCount, out tempMedMoney, out tempNoMedMoney);
                    exec_vo.m_decChargeMedItemMoney = tempMedMoney;
                    exec_vo.m_decChargeNoMedItemMoney = tempNoMedMoney;
                }
                else
                {
                    exec_vo.m_decChargeMedItemMoney = j;
                    exec_vo.m_decChargeNoMedItemMoney = NoMedMoney;
                }

                //是否已为小金额预收费
                if (m_objViewer.m_blnRich)
                {
                    // When the viewer's rich flag is on, every record is marked as received,
                    // whatever its confirmation state.
                    if (exec_vo.ISINCEPT_INT == 0)
                    {
                        exec_vo.ISINCEPT_INT = 1;
                    }
                }

                exec_vo.m_intRepair = m_intRepairEveVo;

                //医嘱转补域项目记录
                if (m_intRepairEveVo == 1)
                {
                    // In repair mode the caller's serial number replaces the pass number set at
                    // 356.
                    exec_vo.m_intSerialNo = p_intS;
                }
                // Pass index and repair count joined as text; pass 1 with count 12 gives "112".
                exec_vo.m_strAUTOID_VCHR = l.ToString() + m_intRepairEveVoCount.ToString();

                // Runs after charges and statuses are set; the 中心医院 block below can still clear
                // exec_vo.m_arrPutmeddetail_VO afterwards.
                CreateTheMedicineVos(order, exec_vo, is_append);

                exec_vo.m_intRecipenNo = ((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_intRecipenNo;
                exec_vo.m_strOrderName = ((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_strName;
                exec_vo.m_intOrderStatus = ((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_intStatus;
                exec_vo.m_intReCalFlag = execTimes;
                exec_vo.m_intRecipeNo2 = ((jalmeDor.Ipd.ValueObject.clsBIHOrder)order).m_intRecipenNo2;

                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.中心医院)
                {
                    //创建区域为OCS/PDA记账的，但是医嘱是护士站记账的
                    if (order.m_intExecuteType == 3 && order.m_strOrderDicCateID != "17")
                    {
                        exec_vo.m_arrPutmeddetail_VO = null;
                    }
                    string strPodiatry;
                    strPodiatry = string.Empty;
                    strPodiatry = jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("9128", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                    if (!strPodiatry.Contains(order.m_strCREATEAREA_ID) && order.m_strOrderDicCateID != "17")
                    {
                        exec_vo.m_arrPutmeddetail_VO = null;
                    }
                    // A listed create area with an execute type other than 1 keeps its details
                    // only during daytime hours.
                    if (strPodiatry.Contains(order.m_strCREATEAREA_ID) && order.m_intExecuteType != 1)
                    {
                        Pub.Utility.clsLogText objLogText1 = new Pub.Utility.clsLogText();
                        objLogText1.LogError("执行" + order.m_strCREATEAREA_ID.ToString());

                        //重新调整
                        jalmeDor.Base.Global.Info.clsGetCurrentTime objCurrent = new jalmeDor.Base.Global.Info.clsGetCurrentTime();
                        DateTime m_sysDateTime = objCurrent.m_dtmDateTimeNow();
                        // The "HH" format gives the hour from 0 to 23, so hours 0–7 and 17–23
                        // clear the details; at hour 18 they are cleared and at hour 12 they are
                        // kept.
                        int ip_intHour = int.Parse(m_sysDateTime.ToString("HH"));
                        if (ip_intHour >= 00 && ip_intHour <= 7)
                        {
                            objLogText1.LogError("执行1" + order.m_intExecuteType.ToString());
                            exec_vo.m_arrPutmeddetail_VO = null;
                        }
                        if (ip_intHour >= 17 && ip_intHour <= 23)
                        {
                            objLogText1.LogError("执行2" + order.m_intExecuteType.ToString());
                            exec_vo.m_arrPutmeddetail_VO = null;
                        }

                    }
                }

                // Same repair and re-execute rule as for the charge lines at 534; the re-execute
                // case below also marks the record as a repair.
                if (m_intRepairEveVo == 1 && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.安医大四版后衍生版本))
                {
                    if (m_blnRepairInvalid1498)
                    {
                        exec_vo.STATUS_INT = 0;
                    }
                }

                if (m_objViewer.m_chkReExcute.Checked && exec_vo.m_intExecutype == 1 && exec_vo.ISFIRST_INT == 1 && jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.安医大四版后衍生版本))//添加医嘱补录，医嘱执行作废是否作废费用
                {
                    if (m_blnRepairInvalid1498)
                    {
                        exec_vo.STATUS_INT = 0;
                        exec_vo.m_intRepair = 1;
                    }
                }

                // Added even when charges were dropped, so each pass that is not skipped at 75
                // yields one record.
                p_glstExecOrderVO_List.Add(exec_vo);

                // Only execute-type-1 orders with status 5 continue to the appended passes; all
                // others stop after their first record.
                if (order.m_intExecuteType != 1 || isFirst != 1)
                {
                    break;
                }
            }
            #endregion
        }
        /// <summary>
        /// 获得明细费用总和
        /// </summary>
        /// <param name="ISSELFPAY_CHR">是否自费</param>
        private void SumTheCharge(jalmeDor.Ipd.ValueObject.clsChargeForDisplay[] m_arrObjItem,
           out decimal ChargeMedItemMoney,
            out decimal ChargeNoMedItemMoney, out int intIsRich, out string ISSELFPAY_CHR)
        {
            // Self-pay defaults to "F" and becomes "T" if any item is self-pay; rich likewise
            // becomes 1 if any item is rich. In this file the method is only called with a
            // non-empty array.
            ChargeMedItemMoney = 0;
            ChargeNoMedItemMoney = 0;
            intIsRich = 0;
            ISSELFPAY_CHR = "F";
            for (int i = 0; i < m_arrObjItem.Length; i++)
            {
                if (m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_intISRICH_INT == 1)
                {
                    intIsRich = 1;
                }
                if (m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_strISSELFPAY_CHR.Trim().Equals("T"))
                {
                    ISSELFPAY_CHR = "T";
                }
                // Only items with rate type 1 add money, as amount times unit price; source type 1
                // goes to medicine and any other type to non-medicine. Example: amount 2 at price
                // 15 adds 30 to the medicine total.
                if (m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_intRATETYPE_INT == 1)//成比例
                {
                    if (m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_intITEMSRCTYPE_INT == 1)//是药品
                    {
                        ChargeMedItemMoney = ChargeMedItemMoney + m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_decAmount_dec * m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_decUnitprice_dec;
                    }
                    else
                    {
                        ChargeNoMedItemMoney = ChargeNoMedItemMoney + m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_decAmount_dec * m_arrObjItem[i].m_objORDERCHARGEDEPT_VO.m_decUnitprice_dec;
                    }
                }

            }


        }




    }
}
