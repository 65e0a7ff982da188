/*
 * Works out medicine amounts for nurse confirmation and builds the records that go with it.
 * m_intReCalGetAmount counts how many scheduled execution times fall inside the window set by an
 * order's stop or post time. It then looks up the preparation type, caching it in m_dtnMedType,
 * and hands the count to m_mthReCalGet, which turns it into a whole number of charge packs.
 * CreateTheMedicineVos fills ExecVO.m_arrPutmeddetail_VO from the patient charges, and
 * m_mthResumeGross reads that same array to sum available gross per series. The other methods
 * spread a discount across item prices, switch a fixed set of viewer controls on or off, and copy
 * commit-order fields into nurse and apply records.
 */
using System;
using System.Data;
using System.Collections;
using System.Collections.Generic;

using jalmeDor.Base.ValueObject;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Gui;
 
using jalmeDor.Ipd.Base.Gui;
using jalmeDor.Ipd.ValueObject;

using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;

using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Ipd.Nurse.Gui
{
	public partial class clsCtl_MaterialConfirm : clsController_Base
    {
        #region 重算累计剩余量
        /// <summary>
        /// 重算累计剩余量
        /// </summary>
        /// <param name="objExecOrder"></param>
        /// <param name="p_gdicResumeGross"></param>
        private void m_mthResumeGross(clsExecOrderVO objExecOrder, ref Dictionary<int, double> p_gdicResumeGross)
        {
            // Each detail holds two '*'-separated lists matched by position. For example, series
            // "3*7" with gross "2.5*1" adds 2.5 under key 3 and 1 under key 7. The dictionary is
            // only added to, so totals build up across calls. A null or empty detail array leaves
            // it unchanged.
            clsT_Bih_Opr_Putmeddetail_VO[] arrPutmeddetail_VO = objExecOrder.m_arrPutmeddetail_VO;

            if (arrPutmeddetail_VO != null && arrPutmeddetail_VO.Length > 0)
            {
                int intLen = arrPutmeddetail_VO.Length;

                string[] strArr1 = null;
                string[] strArr2 = null;

                int intSeries = -1;
                double dblGross = 0.0;

                for (int i = 0; i < intLen; i++)
                {
                    // Details without a series are skipped. For the others, the gross list must
                    // have at least as many parts as the series list, and every part must parse as
                    // a number.
                    if (string.IsNullOrEmpty(arrPutmeddetail_VO[i].m_strSeriesID)) { continue; }

                    strArr1 = arrPutmeddetail_VO[i].m_strSeriesID.Split('*');
                    strArr2 = arrPutmeddetail_VO[i].m_strIPAvailableGross.Split('*');

                    for (int j = 0; j < strArr1.Length; j++)
                    {
                        intSeries = int.Parse(strArr1[j]);
                        dblGross = double.Parse(strArr2[j]);

                        if (!p_gdicResumeGross.ContainsKey(intSeries))
                        {
                            p_gdicResumeGross.Add(intSeries, dblGross);
                        }
                        else
                        {
                            p_gdicResumeGross[intSeries] += dblGross;
                        }
                    }
                }
            }
        }
        #endregion

        #region 查找关联药品
        /// <summary>
        /// 查找关联药品
        /// </summary>
        /// <param name="strKey"></param>
        /// <returns></returns>
        private List<string> m_glstGetNewMedKeys(string strKey)
        {
            // strKey must contain a '*'. The part before it is kept as a prefix, and the part
            // after it is the medicine id to look up.
            List<string> glstRelativityNew = new List<string>();
            string[] strTPKey = strKey.Split('*');

            // Single quotes are doubled so the id stays a string literal inside the
            // DataTable.Select filter expression.
            DataRow[] gDR = this.m_dtMedCodeInfo.Select("medicineid_chr='" + strTPKey[1].Replace("'", "''") + "'");
            if (gDR.Length > 0)
            {
                // The first matching row's medicine code becomes the new filter. Every row sharing
                // that code is returned, including the original medicine. For example, "A*M1" with
                // M1 and M2 both under code C9 gives "A*M1" and "A*M2". An unknown id gives an
                // empty list.
                gDR = this.m_dtMedCodeInfo.Select("medicinecode_vchr='" + gDR[0]["medicinecode_vchr"]?.ToString().Replace("'", "''") + "'");

                for (int i = 0; i < gDR.Length; i++)
                {
                    glstRelativityNew.Add(strTPKey[0].Trim() + "*" + gDR[i]["medicineid_chr"].ToString());
                }
            }

            return glstRelativityNew;
        }
        #endregion

        #region 重构补取
        /// <summary>
        /// Returns 1 when a stop or post window was applied and the count differs from the planned
        /// times, otherwise 0. dclTimes is the number of execution times inside the window,
        /// p_strExecTime lists them separated by ';', and dclGet is the amount to fetch.
        /// m_intMedFlag is 1 on the medicine default-time path and 2 on the frequency path.
        /// m_intReCalFlag is set to 1 only on the frequency path.
        /// </summary>
        private int m_intReCalGetAmount(clsBIHCanExecOrder p_objOrder, clsChargeForDisplay p_objMainCharge,
            out decimal dclTimes, out decimal dclGet, out string p_strExecTime,out int m_intMedFlag, out int m_intReCalFlag)
        {
            int intReCalFlag = 0;
            dclTimes = decimal.Zero;
            dclGet = decimal.Zero;
            p_strExecTime = "";

            TimeSpan[] arrFre = null;

            m_intMedFlag = 0;
            m_intReCalFlag = 0;

            // With no execution time text, every out value stays zero or empty and the result is
            // 0.
            if (string.IsNullOrEmpty(p_objOrder.m_strExeTime)) { return intReCalFlag; }

            // 药品定频.
            if (m_intNewOrderOlnyRep1132 == 0) // 该标记可控制重整医嘱补取是否重算
            {
                // The default-time path needs three things: the execution department has a default
                // time, the order has a finish date, and the order category is one of the two
                // medicine categories.
                if (m_gDicDeptDefTS != null
                    && m_gDicDeptDefTS.ContainsKey(p_objOrder.m_strExecDeptID)
                    && p_objOrder.m_dtFinishDate != DateTime.MinValue
                    && (p_objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR || p_objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR))
                {
                    m_intMedFlag = 1;

                    // tsDef is the department's default time of day. It splits each day's
                    // executions into the part before it and the part from it onward.
                    TimeSpan tsDef = m_gDicDeptDefTS[p_objOrder.m_strExecDeptID];
                    string strExeTime = p_objOrder.m_strExeTime;
                    TimeSpan tsStop = p_objOrder.m_dtFinishDate.TimeOfDay;

                    if (p_objOrder.m_dtFinishDate.Date == this.m_dtmSysDate.Date) // 如果为今日
                    {
                        // For a stop today, times in [tsDef, tsStop) are counted. With tsDef
                        // 08:00, stop 14:00 and times "08:00;12:00;16:00", the count is 2 and the
                        // text is "08:00;12:00". A stop at or before tsDef counts nothing.
                        if (tsStop > tsDef)
                        {
                            intReCalFlag = 1;

                            string[] strArr = strExeTime.Split(';');

                            for (int i = 0; i < strArr.Length; i++)
                            {
                                // Each ';'-separated part must parse as a TimeSpan.
                                TimeSpan tsExec = TimeSpan.Parse(strArr[i]);

                                if (tsExec >= tsDef && tsExec < tsStop)
                                {
                                    dclTimes++;
                                    p_strExecTime += strArr[i].ToString() + ";";
                                }
                            }
                        }
                    }
                    else if (p_objOrder.m_dtFinishDate.Date == this.m_dtmSysDate.AddDays(1).Date) // 如果为明日
                    {
                        // For a stop tomorrow before tsDef, the count takes times from tsDef
                        // onward plus times before tsStop. With tsDef 08:00, stop 07:00 and times
                        // "06:00;12:00;20:00", all three are counted.
                        if (tsStop < tsDef)
                        {
                            intReCalFlag = 1;

                            string[] strArr = strExeTime.Split(';');

                            for (int i = 0; i < strArr.Length; i++)
                            {
                                TimeSpan tsExec = TimeSpan.Parse(strArr[i]);

                                if (tsExec >= tsDef)
                                {
                                    dclTimes++;
                                    p_strExecTime += strArr[i].ToString() + ";";
                                }
                                else if (tsExec < tsDef && tsExec < tsStop)
                                {
                                    dclTimes++;
                                    p_strExecTime += strArr[i].ToString() + ";";
                                }
                            }
                        }
                    }
                    else
                    {
                        // The finish date is neither today nor tomorrow, so the result is 0 with
                        // m_intMedFlag already set to 1.
                        return intReCalFlag;
                    }
                }
                else
                {
                    // Orders that fail the default-time conditions are not recalculated on this
                    // path.
                    return intReCalFlag;
                }
            }
            else
            {
                // Same windows as above, but only for GALDETIX_1. Other hjalririas go to the
                // frequency path below.
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.GALDETIX_1
                    && m_gDicDeptDefTS != null
                    && m_gDicDeptDefTS.ContainsKey(p_objOrder.m_strExecDeptID)
                    && p_objOrder.m_dtFinishDate != DateTime.MinValue
                    && (p_objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR || p_objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR))
                {
                    m_intMedFlag = 1;

                    // Same window arithmetic as the first branch, reached only under the
                    // GALDETIX_1 hjalriria.
                    TimeSpan tsDef = m_gDicDeptDefTS[p_objOrder.m_strExecDeptID];
                    string strExeTime = p_objOrder.m_strExeTime;
                    TimeSpan tsStop = p_objOrder.m_dtFinishDate.TimeOfDay;

                    if (p_objOrder.m_dtFinishDate.Date == this.m_dtmSysDate.Date) // 如果为今日
                    {
                        if (tsStop > tsDef)
                        {
                            intReCalFlag = 1;

                            string[] strArr = strExeTime.Split(';');

                            for (int i = 0; i < strArr.Length; i++)
                            {
                                TimeSpan tsExec = TimeSpan.Parse(strArr[i]);

                                if (tsExec >= tsDef && tsExec < tsStop)
                                {
                                    dclTimes++;
                                    p_strExecTime += strArr[i].ToString() + ";";
                                }
                            }
                        }
                    }
                    else if (p_objOrder.m_dtFinishDate.Date == this.m_dtmSysDate.AddDays(1).Date) // 如果为明日
                    {
                        if (tsStop < tsDef)
                        {
                            intReCalFlag = 1;

                            string[] strArr = strExeTime.Split(';');

                            for (int i = 0; i < strArr.Length; i++)
                            {
                                TimeSpan tsExec = TimeSpan.Parse(strArr[i]);

                                if (tsExec >= tsDef)
                                {
                                    dclTimes++;
                                    p_strExecTime += strArr[i].ToString() + ";";
                                }
                                else if (tsExec < tsDef && tsExec < tsStop)
                                {
                                    dclTimes++;
                                    p_strExecTime += strArr[i].ToString() + ";";
                                }
                            }
                        }
                    }
                    else
                    {
                        return intReCalFlag;
                    }
                }
                // 非药品定时
                else
                {
                    // For hjalririas other than GALDETIX_1, orders with neither a finish date nor a
                    // post date, and medicine orders, are not recalculated. GALDETIX_1 medicine
                    // orders whose department has no default time reach the frequency path.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.GALDETIX_1
                        && (!(p_objOrder.m_dtFinishDate != DateTime.MinValue
                        || p_objOrder.m_dtPostdate != DateTime.MinValue)
                        || p_objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strMID_MEDICINE_CHR
                        || p_objOrder.m_strOrderDicCateID == m_objSpecateVo.m_strORDERCATEID_MEDICINE_CHR))
                    {
                        return intReCalFlag;
                    }

                    // Under GALDETIX_1 the guard above is skipped entirely, so every order not
                    // taken by the default-time branch arrives here.
                    m_intMedFlag = 2;

                    // The execution time text is turned into TimeSpans. A null result ends the
                    // method with 0 and m_intMedFlag 2.
                    arrFre = clsCalExecTimes.m_tsExecTime(p_objOrder.m_strExeTime);
                    if (arrFre == null) { return intReCalFlag; }

                    // 如果是今日停止的临时医嘱
                    if (p_objOrder.m_dtPostdate.Date == this.m_dtmSysDate.Date
                        && p_objOrder.m_intStatus == 3
                        && p_objOrder.m_dtPostdate.Date == p_objOrder.m_dtFinishDate.Date)
                    {
                        // Times strictly between post and finish are counted. With post 09:00,
                        // finish 15:00 and times 08:00, 12:00, 16:00, only 12:00 counts. Hours are
                        // written without padding and minutes with two digits, as in "8:05".
                        TimeSpan tsStop = p_objOrder.m_dtFinishDate.TimeOfDay;
                        TimeSpan tsStart = p_objOrder.m_dtPostdate.TimeOfDay;

                        intReCalFlag = 1;
                        m_intReCalFlag = 1;

                        for (int i = 0; i < arrFre.Length; i++)
                        {
                            if (tsStart < arrFre[i] && arrFre[i] < tsStop)
                            {
                                dclTimes++;
                                p_strExecTime += arrFre[i].Hours.ToString() + ":" + arrFre[i].Minutes.ToString("00") + ";";
                            }
                        }
                    }
                    // 执行停止的医嘱
                    else if (p_objOrder.m_dtPostdate.Date == this.m_dtmSysDate.Date
                        && p_objOrder.m_intStatus == 5)
                    {
                        // With at most one planned time and V10211 enabled, the count is forced to
                        // 1 and the whole time text is copied. Both flags stay 0, so the method
                        // can still compute dclGet yet return 0.
                        if (p_objOrder.m_intTIMES_INT <= 1 && clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.V10211))
                        {
                            dclTimes = 1;
                            p_strExecTime = p_objOrder.m_strExeTime;
                        }
                        else
                        {
                            // Otherwise the times strictly after the post time are counted as the
                            // remaining executions.
                            TimeSpan tsStop = p_objOrder.m_dtPostdate.TimeOfDay;

                            intReCalFlag = 1;
                            m_intReCalFlag = 1;

                            for (int i = 0; i < arrFre.Length; i++)
                            {
                                if (tsStop < arrFre[i])
                                {
                                    dclTimes++;
                                    p_strExecTime += arrFre[i].Hours.ToString() + ":" + arrFre[i].Minutes.ToString("00") + ";";
                                }
                            }
                        }
                    }
                    // 临时停止的记长期
                    else if (p_objOrder.m_dtFinishDate.Date == this.m_dtmSysDate.Date)
                    {
                        // A long-term order finished today counts the times strictly before the
                        // finish time.
                        TimeSpan tsStop = p_objOrder.m_dtFinishDate.TimeOfDay;

                        intReCalFlag = 1;
                        m_intReCalFlag = 1;

                        for (int i = 0; i < arrFre.Length; i++)
                        {
                            if (tsStop > arrFre[i])
                            {
                                dclTimes++;
                                p_strExecTime += arrFre[i].Hours.ToString() + ":" + arrFre[i].Minutes.ToString("00") + ";";
                            }
                        }
                    }
                    else
                    {
                        intReCalFlag = 0;
                    }
                }
            }

            // Drops the separator left after the last appended time.
            p_strExecTime = p_strExecTime.TrimEnd(';');

            #region 如果数量无误则不需要补取

            // When the count equals the planned times, or is zero, dclGet stays 0 and the result
            // is 0. dclTimes and p_strExecTime keep their computed values.
            if (dclTimes == p_objOrder.m_intTIMES_INT) { return 0; }
            if (dclTimes == decimal.Zero) { return 0; }

            if (p_objMainCharge == null)
            {
                // With no main charge, the amount equals the execution count and no pack
                // conversion is done.
                dclGet = dclTimes;
                return intReCalFlag;
            }

            #endregion

            #region 获取药品剂型

            clsMEDICINEPREPTYPE_VO objMEDICINEPREPTYPE = null;

            // Only non-null preparation types are cached, so an order dictionary id without one is
            // queried again on each call.
            if (!this.m_dtnMedType.ContainsKey(p_objOrder.m_strOrderDicID))
            {
                long lngRes = m_objManage.m_lngGetPrepTypeP(p_objOrder.m_strOrderDicID, out objMEDICINEPREPTYPE);
                if (objMEDICINEPREPTYPE != null)
                {
                    this.m_dtnMedType.Add(p_objOrder.m_strOrderDicID, objMEDICINEPREPTYPE);
                }
            }
            else
            {
                objMEDICINEPREPTYPE = this.m_dtnMedType[p_objOrder.m_strOrderDicID];
            }

            m_mthReCalGet(p_objOrder, p_objMainCharge, objMEDICINEPREPTYPE, dclTimes, out dclGet);

            #endregion

            return intReCalFlag;
        }
        private void m_mthReCalGet(clsBIHCanExecOrder p_objOrder, clsChargeForDisplay p_objMainCharge,
            clsMEDICINEPREPTYPE_VO m_objMEDICINEPREPTYPE,
            decimal dclTimes, out decimal dclGet)
        {
            // Converts an execution count into a whole number of charge units, always at least 1.
            dclGet = decimal.Zero;

            bool blnFlag = false; // 贵重药、加量药、协定方等均可用剂量计算
            decimal dclOnePieceNeedAmount;
            // The frequency multiplier is fixed at 1, so it never changes a product.
            decimal dclFrequencyCount = 1;
            decimal dclOrderDose = p_objOrder.m_dmlDosage; // 医嘱计划执行剂量
            decimal dclChargePackQty = p_objMainCharge.m_objORDERCHARGEDEPT_VO.m_dclPACKQTY; // 收费项目包装量
            decimal dclDOSAGE_DEC = p_objMainCharge.m_objORDERCHARGEDEPT_VO.m_decDOSAGE_DEC; // 收费项目剂量
            int intChargflg = p_objMainCharge.m_objORDERCHARGEDEPT_VO.m_intChargeflg;

            // A pack quantity of zero or less, or charge flag 1, is treated as 1. This keeps the
            // division valid and stops amounts from being split across a pack.
            if (dclChargePackQty <= decimal.Zero || p_objMainCharge.m_objORDERCHARGEDEPT_VO.m_intChargeflg == 1)
            {
                dclChargePackQty = decimal.One;
            }

            // A zero unit dose becomes 1 so the dose ratio below does not divide by zero.
            if (dclDOSAGE_DEC == decimal.Zero)
            {
                dclDOSAGE_DEC = decimal.One;
            }

            if (m_objMEDICINEPREPTYPE == null)
            {
                blnFlag = false;
            }
            else if (m_objMEDICINEPREPTYPE.m_intPIECEFLAG_INT == 1)
            {
                blnFlag = true;
            }

            // An ST-frequency order is dosed by amount even when its preparation type has no piece
            // flag.
            if (p_objOrder.m_strExecFreqID == m_objSpecateVo.m_strFREQID_CHR) // ST医嘱
            {
                blnFlag = true;
            }

            if (blnFlag) // 可以用剂量
            {
                if (dclTimes == decimal.Zero)
                {
                    dclGet = decimal.One;
                }
                else
                {
                    // Mode 0 rounds only the total. For example, dose 250, 3 times, unit dose 500
                    // and pack 1 gives 1.5, which rounds to 2. The other mode rounds each
                    // execution first: ceiling of 0.5 is 1, times 3 gives 3.
                    if (this.m_objViewer.m_intTypePControl == 0)
                    {
                        decimal StockAmount = dclOrderDose * dclTimes * dclFrequencyCount / dclDOSAGE_DEC;
                        dclGet = StockAmount / dclChargePackQty;
                    }
                    else
                    {
                        dclOnePieceNeedAmount = decimal.Ceiling(dclOrderDose / dclDOSAGE_DEC);
                        dclOnePieceNeedAmount = dclOnePieceNeedAmount * dclTimes * dclFrequencyCount;
                        dclGet = dclOnePieceNeedAmount / dclChargePackQty;
                    }
                }
                // Any fractional pack is rounded up.
                dclGet = (decimal)Math.Ceiling(dclGet);
            }
            else
            {
                if (dclTimes == decimal.Zero)
                {
                    dclGet = decimal.One;
                }
                else
                {
                    // Each execution needs whole units, so the per-dose ratio is rounded up before
                    // multiplying.
                    dclOnePieceNeedAmount = decimal.Ceiling(dclOrderDose / dclDOSAGE_DEC);

                    // Without a frequency id, only one execution is charged whatever dclTimes is.
                    if (string.IsNullOrEmpty(p_objOrder.m_strExecFreqID))
                    {
                        dclGet = dclOnePieceNeedAmount * decimal.One * dclFrequencyCount / dclChargePackQty;
                    }
                    else
                    {
                        dclGet = dclOnePieceNeedAmount * dclTimes * dclFrequencyCount / dclChargePackQty;
                    }
                }

                // Negating, flooring and negating again rounds up, the same as ceiling. For
                // example, 0.3 becomes 1.
                dclGet = decimal.Negate(decimal.Floor(decimal.Negate(dclGet)));
            }

            // A zero or negative result is raised to 1, so at least one unit is always fetched.
            if (dclGet <= decimal.Zero) { dclGet = decimal.One; }
        }
        #endregion

        #region 处理优惠制度
        internal void m_mthLisDiscount(List<clsLisDiscount_VO> p_glstUnitPrice,
            decimal dclSumMoney, out Dictionary<string, decimal> p_gdicNewUnitPrice)
        {
            // The viewer value is a percentage, so 80 becomes 0.8.
            decimal dclDiscount = this.m_objViewer.m_decLisDiscountMount / 100;
            int intLen = p_glstUnitPrice.Count - 1;
            decimal dclPrice = 0M;
            decimal dclPrice2 = 0M;
            p_gdicNewUnitPrice = new Dictionary<string, decimal>(p_glstUnitPrice.Count);

            // Every item except the last gets its unit price times the discount. The last item
            // gets the discounted total minus those, so the new prices add up exactly to
            // dclSumMoney times the discount. For example, prices 10, 20, 30 with sum 60 at 80
            // percent give 8, 16 and 24, and the last item's own price is not used. The list needs
            // at least one item, and a repeated item id makes Dictionary.Add throw.
            for (int i = 0; i < intLen; i++)
            {
                p_gdicNewUnitPrice.Add(p_glstUnitPrice[i].m_strItemID, p_glstUnitPrice[i].m_dclUnitPrice * dclDiscount);
                dclPrice += p_glstUnitPrice[i].m_dclUnitPrice * dclDiscount;
            }

            dclPrice2 = dclSumMoney * dclDiscount - dclPrice;
            p_gdicNewUnitPrice.Add(p_glstUnitPrice[intLen].m_strItemID, dclPrice2);
        }
        #endregion

        #region 控件启用状态
        /// <summary>
        /// Disables the same five controls that m_mthSetEnabledTrue enables, so the two lists must
        /// stay matched.
        /// </summary>
        private void m_mthSetEnabledFalse()
        {
            this.m_objViewer.m_txtArea.Enabled = false;
            this.m_objViewer.m_chkLong.Enabled = false;
            this.m_objViewer.m_chkOut.Enabled = false;
            this.m_objViewer.m_chkShort.Enabled = false;
            this.m_objViewer.cmdRefurbish.Enabled = false;
        }

        private void m_mthSetEnabledTrue()
        {
            this.m_objViewer.m_txtArea.Enabled = true;
            this.m_objViewer.m_chkLong.Enabled = true;
            this.m_objViewer.m_chkOut.Enabled = true;
            this.m_objViewer.m_chkShort.Enabled = true;
            this.m_objViewer.cmdRefurbish.Enabled = true;
        }
        #endregion

        #region 自动发药
        /// <summary>
        /// Builds put-medicine detail records only when ExecVO.ISINCEPT_INT is 1. It uses charges
        /// with item source type 1 and a non-zero put-medicine type. The result replaces
        /// ExecVO.m_arrPutmeddetail_VO, and is null when nothing qualifies, including when
        /// ISINCEPT_INT is not 1.
        /// </summary>
        private void CreateTheMedicineVos(clsBIHCanExecOrder order, clsExecOrderVO ExecVO, int p_intFlags)
        {
            ArrayList vosList = new ArrayList();
            if (ExecVO.ISINCEPT_INT == 1)
            {
                if (ExecVO.m_arrPatientChareVO != null && ExecVO.m_arrPatientChareVO.Length > 0)
                {
                    for (int i = 0; i < ExecVO.m_arrPatientChareVO.Length; i++)
                    {
            
                        clsBihPatientCharge_VO onePatientCharge = ExecVO.m_arrPatientChareVO[i];
                        if (onePatientCharge.m_intITEMSRCTYPE_INT == 1
                            && ExecVO.m_arrPatientChareVO[i].m_intPUTMEDTYPE_INT != 0)
                        {
                            clsT_Bih_Opr_Putmeddetail_VO onLineOrder = new clsT_Bih_Opr_Putmeddetail_VO();
                            onLineOrder.m_strPUTMEDDETAILID_CHR = ExecVO.m_arrPatientChareVO[i].m_strPUTMEDREQID_CHR;

                            onLineOrder.m_strDoctorID = order.m_strCreatorID;

                            // m_intSendCreatDept 0 takes the area chosen in the viewer. Any other
                            // value takes the area stored on the order.
                            if (this.m_objViewer.m_intSendCreatDept == 0)
                            {
                                onLineOrder.m_strAREAID_CHR = this.m_objViewer.m_txtArea.SelectedValue.ToString();
                            }
                            else
                            {
                                onLineOrder.m_strAREAID_CHR = order.m_strAREAID_CHR;
                            }
                            onLineOrder.m_strDeptID = ExecVO.m_objPatient.m_strDeptID;
                            onLineOrder.m_intFeelResult = order.m_intFEEL_INT;
                            onLineOrder.m_strFeelDes = order.m_strFEELRESULT_VCHR;
                            onLineOrder.m_strRemark = order.m_strREMARK_VCHR;
                            onLineOrder.m_strBedID = ExecVO.m_strEXEBEDID_CHR;
                            onLineOrder.m_strPAIENTID_CHR = ExecVO.m_arrPatientChareVO[i].PatientID;
                            onLineOrder.m_strREGISTERID_CHR = ExecVO.m_arrPatientChareVO[i].RegisterID;
                            onLineOrder.m_strORDERID_CHR = ExecVO.m_arrPatientChareVO[i].OrderID;
                            onLineOrder.m_strORDEREXECID_CHR = "";
                            onLineOrder.m_intORDEREXECTYPE_INT = ExecVO.m_arrPatientChareVO[i].OrderExecType;
                            onLineOrder.m_intRECIPENO_INT = order.m_intRecipenNo2;
                            onLineOrder.m_intIPChargeFlag = ExecVO.m_arrPatientChareVO[i].m_intIPChargeFlag;
                            onLineOrder.m_dblDOSAGE_DEC = (double)ExecVO.m_arrPatientChareVO[i].m_decDOSAGE_DEC;
                            onLineOrder.m_strDOSAGEUNIT_VCHR = ExecVO.m_arrPatientChareVO[i].m_strDOSAGEUNIT_CHR;
                            onLineOrder.m_strCHARGEITEMID_CHR = ExecVO.m_arrPatientChareVO[i].ChargeItemID;
                            onLineOrder.m_strMEDID_CHR = ExecVO.m_arrPatientChareVO[i].m_strITEMSRCID_VCHR;
                            onLineOrder.m_strMEDNAME_VCHR = ExecVO.m_arrPatientChareVO[i].ChargeItemName;
                            onLineOrder.m_intISRICH_INT = ExecVO.m_arrPatientChareVO[i].IsRich;
                            onLineOrder.m_strDOSETYPEID_CHR = order.m_strDosetypeID;
                            onLineOrder.m_strEXECFREQID_CHR = order.m_strExecFreqID;
                            onLineOrder.m_intEXECTIMES_INT = ExecVO.EXECUTETIME_INT;
                            onLineOrder.m_intEXECDAYS_INT = ExecVO.EXECUTEDAYS_INT;
                            onLineOrder.m_dblUNITPRICE_MNY = (double)ExecVO.m_arrPatientChareVO[i].UnitPrice;
                            onLineOrder.m_strUNIT_VCHR = ExecVO.m_arrPatientChareVO[i].Unit;
                            onLineOrder.m_dblGET_DEC = (double)ExecVO.m_arrPatientChareVO[i].Amount;
                            onLineOrder.m_strMedSpec = order.m_strSpec;
                            onLineOrder.m_strCREATOR_CHR = this.m_objViewer.LoginInfo.m_strEmpID;
                            onLineOrder.m_strPCHARGEID_CHR = ExecVO.m_arrPatientChareVO[i].PchargeID;
                            onLineOrder.m_strEXECTIME_VCHR = ExecVO.EXECUTEDATE_VCHR;
                            onLineOrder.m_intNEEDCONFIRM_INT = ExecVO.NEEDCONFIRM_INT;
                            //物料类型用于区分申领单、发药单
                            onLineOrder.m_intACTIVATETYPE_INT = ExecVO.m_arrPatientChareVO[i].ActivateType;
                            
                            onLineOrder.m_intITEMSRCTYPE_INT = ExecVO.m_arrPatientChareVO[i].m_intITEMSRCTYPE_INT;
                            onLineOrder.m_intISRECRUIT_INT = ExecVO.ISRECRUIT_INT;
                            onLineOrder.m_intOUTGETMEDDAYS_INT = order.m_intOUTGETMEDDAYS_INT;
                            //0正常1欠住2领药标记打印
                            onLineOrder.m_intPUTMEDTYPE_INT = ExecVO.m_arrPatientChareVO[i].m_intPUTMEDTYPE_INT;
                            //药剂类型
                            onLineOrder.m_intMEDICNETYPE_INT = ExecVO.m_arrPatientChareVO[i].m_intMEDICNETYPE_INT;

                            //用于处理复合医嘱
                            onLineOrder.m_intGroupNo = order.m_intRecipenNo;

                            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.VELVAREX_0)
                            {
                                // For VELVAREX_0, medicines found in m_strAnesthesia are marked
                                // paused.
                                if (this.m_objViewer.m_strAnesthesia.Contains(onLineOrder.m_strMEDID_CHR))
                                {
                                    onLineOrder.m_intPauseflg_int = 1;
                                    onLineOrder.m_strPausereason_vchr = "麻醉药品";
                                }
                            }

                            if (order.m_intExecuteType == 1 && p_intFlags > 0)
                            {
                                string Value = string.Empty;
                                string Arum = string.Empty;

                                // Parameters 3011 and 3012 are read together and kept in fields.
                                // They are read again whenever 3012 is empty, because that is the
                                // value checked.
                                if (string.IsNullOrEmpty(m_strValue3012))
                                {
                                    clsDcl_MaterialConfirm m_objNotDeliver = new clsDcl_MaterialConfirm();

                                    this.m_strValue3011 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3011",
                                                       clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                                    this.m_strValue3012 = clsGlobalParameterSettingTool.s_strGetSysParameterValue("3012",
                                     clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                }

                                Value = this.m_strValue3011;
                                Arum = this.m_strValue3012;

                                // 3011 holds '*'-separated dose type ids. An order whose dose type
                                // is not in the list has its charge's ClacArea replaced by the
                                // 3012 value.
                                string[] valueShu = Value.Split('*');

                                if (valueShu != null && valueShu.Length > 0)
                                {
                                    string str = order.m_strDosetypeID;

                                    int ius = valueShu.Length;

                                    bool IsTemp = false;

                                    for (int iu = 0; iu < ius; iu++)
                                    {
                                        if (str == valueShu[iu])
                                        {
                                            IsTemp = true;
                                        }
                                    }

                                    if (!IsTemp)
                                    {
                                        // This writes to the charge inside ExecVO. The store id
                                        // below reads it back, so the override must come first.
                                        ExecVO.m_arrPatientChareVO[i].ClacArea = Arum;
                                    }
                                }
                                else
                                {
                                    if (!string.IsNullOrEmpty(Arum))
                                    {
                                        ExecVO.m_arrPatientChareVO[i].ClacArea = Arum;
                                    }
                                }
                            }

                            //临时发药
                            onLineOrder.m_strMEDSTOREID_CHR = ExecVO.m_arrPatientChareVO[i].ClacArea;
                            //定点发药、临时发药要设置这两个值
                            if (order.m_intExecuteType == 2 || (order.m_intExecuteType == 1 && p_intFlags > 0))
                            {
                                onLineOrder.m_strRequirTime = this.m_strTempPOExecTime;
                                onLineOrder.m_strComment = this.m_strTempPOExecTimeNote;
                            }
                            // Under V10211 with m_blnRepairInvalid1498 set, a detail is marked
                            // status 0 and repair 1. This happens when m_intRepairEveVo is 1, or
                            // when re-execute is checked on a first type 1 execution.
                            if (this.m_intRepairEveVo == 1 && clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.V10211))
                            {
                                if (m_blnRepairInvalid1498)
                                {
                                    onLineOrder.m_intStatus_int = 0;
                                    onLineOrder.m_intRepare_int = 1;
                                }
                            }
                            if (this.m_objViewer.m_chkReExcute.Checked && ExecVO.m_intExecutype == 1 && ExecVO.ISFIRST_INT == 1 && clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.V10211))
                            {
                                if (m_blnRepairInvalid1498)
                                {
                                    onLineOrder.m_intStatus_int = 0;
                                    onLineOrder.m_intRepare_int = 1;
                                }
                            }

                            vosList.Add(onLineOrder);
                        }
                    }
                }
            }
            clsT_Bih_Opr_Putmeddetail_VO[] txVos = null;
            if (vosList.Count > 0)
            {
                // ArrayList.ToArray with a Type returns a typed array, which the cast needs.
                txVos = (clsT_Bih_Opr_Putmeddetail_VO[])vosList.ToArray(typeof(clsT_Bih_Opr_Putmeddetail_VO));
            }

            ExecVO.m_arrPutmeddetail_VO = txVos;
        }

        private clsPatientNurseVO GetThePatientNurseVO(clsCommitOrder clsCommitOrder)
        {
            // Builds an active nurse record stamped with the local time and the logged-in
            // employee, and trims the order name.
            clsPatientNurseVO PatientNurseVO = new clsPatientNurseVO();
            PatientNurseVO.m_dtACTIVE_DAT = System.DateTime.Now;
            PatientNurseVO.m_intACTIVE_INT = 1;
            PatientNurseVO.m_strOPERATORID_CHR = this.m_objViewer.LoginInfo.m_strEmpID;
            PatientNurseVO.m_strORDERDICID_CHR = clsCommitOrder.m_strOrderDicID;
            PatientNurseVO.m_strOrderDicName = clsCommitOrder.m_strName.Trim();
            PatientNurseVO.m_strREGISTERID_CHR = clsCommitOrder.m_strRegisterID;

            return PatientNurseVO;
        }
        #endregion

        #region 保存数据
        private void m_mthFillApplyInfo(clsCommitOrder p_objCommitOrder, out clsApplyRecord objApplyVO)
        {
            // Copies commit-order fields into a new apply record with submitted set to 1 and
            // source system 2. The age is computed from the birthday text against the current time
            // for the current hjalriria.
            objApplyVO = new clsApplyRecord();

            objApplyVO.m_datApplyDate = System.DateTime.Now;
            objApplyVO.m_strAge = clsCalculateAge.m_strCalAge(p_objCommitOrder.m_dtmBirthDay.ToString(), System.DateTime.Now, clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria);
            objApplyVO.m_strCardNO = p_objCommitOrder.m_strPATIENTCARDID_CHR;
            objApplyVO.m_strDiagnose = p_objCommitOrder.m_strDIAGNOSE_VCHR;
            objApplyVO.m_strDoctorName = p_objCommitOrder.m_strCreator;
            objApplyVO.m_strDoctorID = p_objCommitOrder.m_strCreatorID;
            objApplyVO.m_strName = p_objCommitOrder.m_strPatientName;
            objApplyVO.m_strSex = p_objCommitOrder.m_strsex_chr;
            objApplyVO.m_objAttachRelation.m_intSysFrom = 2;
            objApplyVO.m_strDeptID = p_objCommitOrder.m_strCREATEAREA_ID;
            objApplyVO.m_strDepartment = p_objCommitOrder.m_strCREATEAREA_Name;
            objApplyVO.m_strBedNO = p_objCommitOrder.m_strBedName;
            objApplyVO.m_strBIHNO = p_objCommitOrder.m_strINPATIENTID_CHR;
            objApplyVO.m_strDiagnosePart = p_objCommitOrder.m_strPARTID_VCHR;
            objApplyVO.m_intSubmitted = 1;
            objApplyVO.m_strPatientID = p_objCommitOrder.m_strPatientID;
        }
        #endregion
    }
}
