/*
 * Computes the totals for an outpatient charge in which every category's account sum is set equal
 * to its total, and fills the pay-mode choices for the two pay-mode combo boxes.
 * m_mthComputeSumAllFree_cqgf works on the viewer's shared lists ChargeItemArr, RecipeDetailArr
 * and PartReturnRecipeItemArr. It removes an earlier rounding item and clears each item's Scale
 * and SBTotal. It then groups totals by calculation and invoice category, may append a new
 * rounding item, fills the invoice-category grid and money labels, and builds Invoice_VO. Its
 * results stay in controller fields such as decTotalSum, decAcctSum, decSbSum, decLoveHeartSum,
 * decRoundSum, InvoCatArr, CalcCatArr, ChargeCatArr_GF and Invoice_VO. m_mthMarkPayment fills
 * cboPayMode1 and cboPayMode2 from either a fixed list or the database pay-type table, then hides
 * or extends them by region and derived version.
 */
using System;
using System.Collections;
using System.Data;
using jalmeDor;
using System.Windows.Forms;
using System.Collections.Generic;

namespace jalmeDor.Opd.Charge.Gui
{
    /// <summary>
    /// 门诊结帐类
    /// </summary>
    public partial class clsCtl_OPReckoning : jalmeDor.Base.Gui.clsController_Base
    {
        /// <summary>
        /// 计算合计金额(全免的时候)
        /// </summary>
        private void m_mthComputeSumAllFree_cqgf()
        {
            // With a null or empty item list the method returns at once, so the sums, labels, grid
            // and Invoice_VO keep whatever values they held before.
            if (m_objViewer.ChargeItemArr == null || m_objViewer.ChargeItemArr.Count == 0)
            {
                return;
            }

            // The GF account sum and flag on objCalCharge are cleared here and not set again
            // anywhere in this method.
            m_objViewer.objCalCharge.GFAcctSum = 0;//初始化
            m_objViewer.objCalCharge.GFChargeFlag = false;

            // These controller fields are used by the first pass and the rounding check; they are
            // reset again before the display step and rebuilt from the invoice categories.
            decTotalSum = 0;
            decAcctSum = 0;
            decSbSum = 0;
            #region 处理结帐要抹零数据
            // A rounding item left by an earlier run is removed first, so recomputing does not
            // stack a second one. Because of the break, only the first entry matching RoundingCode
            // is removed from each list.
            if (m_objViewer.RoundingRule != "0")
            {
                // In a partial return the rounding item sits in PartReturnRecipeItemArr; otherwise
                // it is a row of RecipeDetailArr. ChargeItemArr is cleaned in both cases.
                if (m_objViewer.PartReturnFlag == true)
                {
                    for (int i = 0; i < m_objViewer.PartReturnRecipeItemArr.Count; i++)
                    {
                        if (((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.PartReturnRecipeItemArr[i]).ItemID == m_objViewer.RoundingCode)
                        {
                            m_objViewer.PartReturnRecipeItemArr.RemoveAt(i);
                            break;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < m_objViewer.RecipeDetailArr.Count; i++)
                    {
                        if (((jalmeDor.Opd.ValueObject.clsRecipeDetail_VO)m_objViewer.RecipeDetailArr[i]).strCharegeItemID == m_objViewer.RoundingCode)
                        {
                            m_objViewer.RecipeDetailArr.RemoveAt(i);
                            break;
                        }
                    }
                }

                for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                {
                    if (((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).ItemID == m_objViewer.RoundingCode)
                    {
                        m_objViewer.ChargeItemArr.RemoveAt(i);
                        break;
                    }
                }
            }
            #endregion

            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0817", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0818", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0819", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0820", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            jalmeDor.Opd.Base.Gui.clsOpdPublic.m_lstGettoken(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0821", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            // First pass: each item's Scale becomes 0, shown as "0%", and its SBTotal becomes 0.
            // decTotalSum collects the sum of all item totals, and decSbSum stays 0 because every
            // SBTotal is now 0.
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO OutPatientChargeItem_VO = m_objViewer.ChargeItemArr[i] as Opd.ValueObject.clsOutPatientChargeItem_VO;
                OutPatientChargeItem_VO.Scale = 0;
                OutPatientChargeItem_VO.ScaleVal = "0%";
                OutPatientChargeItem_VO.SBTotal = 0;
                decTotalSum = decTotalSum + OutPatientChargeItem_VO.Total;
                decSbSum = decSbSum + OutPatientChargeItem_VO.SBTotal;
            }

            // decMoney sums Total * Scale / 100 - SBTotal over all items. intMaxIndex tracks the
            // item with the largest Total; the strict > keeps the first of equal totals, so totals
            // 5, 9, 9 give index 1.
            decimal decMoney = 0;
            int intMaxIndex = 0;
            //计算合计金额
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO OutPatientChargeItem_VO = (jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i];
                decMoney = decMoney + (OutPatientChargeItem_VO.Total * OutPatientChargeItem_VO.Scale / 100 - OutPatientChargeItem_VO.SBTotal);
                if (OutPatientChargeItem_VO.Total > ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[intMaxIndex]).Total)
                {
                    intMaxIndex = i;
                }
            }

            #region 误差处理
            // A zero sum leaves every SBTotal as set above.
            if (decMoney != 0)
            {
                // decFuHao is +1 or -1, the sign of decMoney. The absolute value is then moved to
                // a whole cent by its thousandths digit: below 5 it is cut, 5 or more rounds up.
                // Example: 12.347 has digit 7 and balance +3, so 0.003 is added for 12.350; -1.234
                // has digit 4 and balance -4, giving 1.230 and then -1.230.
                decimal decFuHao = decMoney / Math.Abs(decMoney);
                //取小数点后3位
                string strTemp = decMoney.ToString("0.000");
                decimal decBalance = 0;
                // The thousandths digit is read from the "0.000" text, which has already rounded
                // any further decimals away.
                decimal decExcuteValue = Convert.ToDecimal(strTemp.Substring(strTemp.Length - 1, 1));
                if (decExcuteValue < 5)
                {
                    decBalance = -1 * decExcuteValue;
                }
                else
                {
                    decBalance = 10 - decExcuteValue;
                }
                //误差金额
                decBalance = decBalance * 0.001m;
                // The sign is put back, and the signed, cent-rounded amount is added to the
                // SBTotal of the item at intMaxIndex, so one item absorbs it.
                decMoney = decFuHao * (Math.Abs(decMoney) + decBalance);
                ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[intMaxIndex]).SBTotal = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[intMaxIndex]).SBTotal + decMoney;
            }
            #endregion

            //计算统付比例合计金额(保存记账项目的费类名称及费类合计数据)
            ArrayList ChargeCatArr = new ArrayList();
            // Keyed by CalcTypeID, each value adds up the totals and account sums of that
            // calculation category's items. ChargeCatArr holds the same keys in first-seen order,
            // so they can later be walked in a stable order.
            Dictionary<string, jalmeDor.Opd.ValueObject.clsBihChargeCat_VO> hsChargeCat = new Dictionary<string, jalmeDor.Opd.ValueObject.clsBihChargeCat_VO>();//保存记账项目的费类名称及费类合计数据
            // Maps each InvTypeID to the distinct CalcTypeIDs seen under it, so the grid can later
            // add up calculation categories per invoice category.
            Dictionary<string, List<string>> hsInvoCat = new Dictionary<string, List<string>>();//单据与项目列表对应表

            #region 重算金额优化代码
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO OutPatientChargeItem_VO = m_objViewer.ChargeItemArr[i] as Opd.ValueObject.clsOutPatientChargeItem_VO;

                //保存各个费类记账项目总金额和费类名称(费类统付)
                if (!hsInvoCat.ContainsKey(OutPatientChargeItem_VO.InvTypeID))
                {
                    List<string> lstCalcCatID = new List<string>();
                    lstCalcCatID.Add(OutPatientChargeItem_VO.CalcTypeID);
                    hsInvoCat.Add(OutPatientChargeItem_VO.InvTypeID, lstCalcCatID);
                }
                else if (!hsInvoCat[OutPatientChargeItem_VO.InvTypeID].Contains(OutPatientChargeItem_VO.CalcTypeID))
                {
                    hsInvoCat[OutPatientChargeItem_VO.InvTypeID].Add(OutPatientChargeItem_VO.CalcTypeID);
                }

                if (!hsChargeCat.ContainsKey(OutPatientChargeItem_VO.CalcTypeID))
                {
                    jalmeDor.Opd.ValueObject.clsBihChargeCat_VO ChargeCat_VO = new jalmeDor.Opd.ValueObject.clsBihChargeCat_VO();
                    ChargeCat_VO.ItemCatID = OutPatientChargeItem_VO.CalcTypeID;
                    ChargeCat_VO.TotalSum = 0;
                    ChargeCat_VO.AcctSum = 0;
                    ChargeCat_VO.AcctSum = 0;
                    hsChargeCat.Add(OutPatientChargeItem_VO.CalcTypeID, ChargeCat_VO);
                    ChargeCatArr.Add(OutPatientChargeItem_VO.CalcTypeID);
                }
                // TotalSum adds the item Total and AcctSum adds Total minus SBTotal; for example,
                // items of 30.00 and 20.50 in one category give TotalSum 50.50.
                hsChargeCat[OutPatientChargeItem_VO.CalcTypeID].TotalSum = hsChargeCat[OutPatientChargeItem_VO.CalcTypeID].TotalSum + OutPatientChargeItem_VO.Total;
                hsChargeCat[OutPatientChargeItem_VO.CalcTypeID].AcctSum = hsChargeCat[OutPatientChargeItem_VO.CalcTypeID].AcctSum + OutPatientChargeItem_VO.Total - OutPatientChargeItem_VO.SBTotal;
            }
            if (ChargeCatArr.Count > 0)
            {
                foreach (string str in ChargeCatArr)
                {
                    // Every category's AcctSum is then overwritten with its TotalSum and its
                    // MedOverstepFlag is cleared. decAcctSum therefore ends equal to the sum of
                    // all category totals; categories of 50.50 and 12.00 give 62.50.
                    hsChargeCat[str].AcctSum = hsChargeCat[str].TotalSum;
                    hsChargeCat[str].MedOverstepFlag = 0;
                    //合计实际结算费用
                    decAcctSum = decAcctSum + hsChargeCat[str].AcctSum;
                }
            }
            #endregion

            #region (如果有抹零规则)如果抹零规则设置为抹小数点后X 则分配抹零金额
            if (m_objViewer.RoundingRule != "0")
            {
                // Rounding goes ahead for patients without YBFlag. A YB patient is skipped when
                // the YB account sum already equals decTotalSum, or when paying by IC card.
                bool blnIsYBPatAndYBConfirm = true;
                if (YBFlag)
                {
                    if (decTotalSum == m_objViewer.objCalCharge.YBAcctSum)
                    {
                        blnIsYBPatAndYBConfirm = false;
                    }
                    //医保用户IC卡支付时不做抹零控制
                    else if(m_blnICCardPay)
                    {
                        blnIsYBPatAndYBConfirm = false;
                    }
                }

                if (blnIsYBPatAndYBConfirm)
                {
                    // The total minus the account sum is formatted with two decimals. Rules 5 and
                    // 6 read its last two digits, so 12.37 gives 37; the other rules read only the
                    // last digit and give 7.
                    string strTemp = Convert.ToDecimal(decTotalSum - decAcctSum).ToString("0.00");//当前费用情况累计未统筹金额
                    Int32 intExcuteValue = 0;
                    if (m_objViewer.RoundingRule == "5" || m_objViewer.RoundingRule == "6")
                        intExcuteValue = Int32.Parse(strTemp.Substring(strTemp.Length - 2, 2));
                    else
                        intExcuteValue = Int32.Parse(strTemp.Substring(strTemp.Length - 1, 1));

                    if (intExcuteValue > 0)
                    {
                        // intBalance is the signed number of rounding-item units to add or take
                        // away. Rules other than 1, 5 and 6 leave it 0, so no rounding item is
                        // created for them.
                        Int32 intBalance = 0;
                        // Rule 1 moves the last digit to the nearest ten: 3 gives -3, 7 gives +3
                        // and 5 gives +5.
                        if (m_objViewer.RoundingRule == "1")
                        {
                            if (intExcuteValue < 5)
                            {
                                intBalance = -1 * intExcuteValue;
                            }
                            else
                            {
                                intBalance = 10 - intExcuteValue;
                            }
                        }
                        else if (m_objViewer.RoundingRule == "5")
                        {
                            // Rule 5 moves the two digits to 0, 50 or 100. Up to 30 drops to 0 (30
                            // gives -30). 31 to 48 goes up to 50 (40 gives +10). 49 to 80 moves to
                            // 50 (49 gives +1, 80 gives -30). Above 80 goes up to 100 (85 gives
                            // +15).
                            if (intExcuteValue <= 30)
                            {
                                intBalance = -1 * intExcuteValue;
                            }
                            else if (intExcuteValue > 30 && intExcuteValue <= 80)
                            {
                                if (intExcuteValue > 30 && intExcuteValue < 49)
                                {
                                    intBalance = 50 - intExcuteValue;
                                }
                                else
                                {
                                    intBalance = -1 * (intExcuteValue - 50);
                                }

                            }
                            else if (intExcuteValue > 80)
                            {
                                intBalance = 100 - intExcuteValue;
                            }
                        }
                        else if (m_objViewer.RoundingRule == "6")
                        {
                            // Rule 6 differs from rule 5 only at the bounds. Below 30 drops to 0,
                            // and 30 to 48 goes up to 50 (30 gives +20). 49 to 79 moves to 50, and
                            // 80 or more goes up to 100 (80 gives +20).
                            if (intExcuteValue < 30)
                            {
                                intBalance = -1 * intExcuteValue;
                            }
                            else if (intExcuteValue >= 30 && intExcuteValue < 80)
                            {
                                if (intExcuteValue >= 30 && intExcuteValue < 49)
                                {
                                    intBalance = 50 - intExcuteValue;
                                }
                                else
                                {
                                    intBalance = -1 * (intExcuteValue - 50);
                                }
                            }
                            else if (intExcuteValue >= 80)
                            {
                                intBalance = 100 - intExcuteValue;
                            }
                        }

                        DataTable dt = null;
                        // Price, names, unit, categories and insurance code come from the first
                        // row returned for RoundingCode. A zero balance, a non-positive return
                        // value or an empty table adds nothing.
                        if (intBalance != 0 && service.m_lngGetRoundingItem(m_objViewer.RoundingCode, out dt) > 0)
                        {
                            if (dt.Rows.Count > 0)
                            {
                                DataRow dr = dt.Rows[0];

                                jalmeDor.Opd.ValueObject.clsRecipeDetail_VO RecipeDetail_VO = new jalmeDor.Opd.ValueObject.clsRecipeDetail_VO();
                                // In a partial return the new detail is kept only in
                                // PartReturnRoundRecipeVO and is not added to RecipeDetailArr.
                                if (m_objViewer.PartReturnFlag == true)
                                {
                                    RecipeDetail_VO.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    RecipeDetail_VO.decQuantity = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(intBalance);
                                    RecipeDetail_VO.decPrice = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["itemprice_mny"].ToString());
                                    // Quantity is the signed unit count, so the amount is price
                                    // times units rounded to two places; price 0.01 with
                                    // intBalance -3 gives -0.03, which decRoundSum also keeps.
                                    RecipeDetail_VO.decSumMoney = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decRound((RecipeDetail_VO.decPrice * RecipeDetail_VO.decQuantity), 2);//金额四舍五入
                                    RecipeDetail_VO.m_strItemname = dr["itemname_vchr"].ToString().Trim();
                                    RecipeDetail_VO.m_strItemspec = dr["itemspec_vchr"].ToString().Trim();
                                    RecipeDetail_VO.strUint = dr["itemunit_chr"].ToString().Trim();
                                    decRoundSum = RecipeDetail_VO.decSumMoney;
                                    RecipeDetail_VO.decDiscount = 100;
                                    RecipeDetail_VO.strCharegeItemID = m_objViewer.RoundingCode;
                                    RecipeDetail_VO.strType = "0006";
                                    RecipeDetail_VO.m_decDosage = 0;
                                    RecipeDetail_VO.m_intDeptmed = 0;
                                    RecipeDetail_VO.m_blnMedStoreFlag = false;
                                    RecipeDetail_VO.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    RecipeDetail_VO.m_strExecDeptName = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                    PartReturnRoundRecipeVO = RecipeDetail_VO;
                                }
                                else
                                {
                                    // Row, second row and bill numbers are all the recipe order
                                    // count plus 100, so 3 orders give "103".
                                    RecipeDetail_VO.strRowNO = Convert.ToString(m_objViewer.RecipeOrderArr.Count + 100);
                                    RecipeDetail_VO.strRowNO2 = RecipeDetail_VO.strRowNO;
                                    RecipeDetail_VO.strBillNO = RecipeDetail_VO.strRowNO;
                                    decRoundSum = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decRound((jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["itemprice_mny"].ToString()) * jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(intBalance)), 2);//金额四舍五入
                                    RecipeDetail_VO.decDiscount = 100;
                                    RecipeDetail_VO.decPrice = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(dr["itemprice_mny"].ToString());
                                    RecipeDetail_VO.decQuantity = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(intBalance);
                                    RecipeDetail_VO.decSumMoney = decRoundSum;
                                    RecipeDetail_VO.strCharegeItemID = m_objViewer.RoundingCode;
                                    RecipeDetail_VO.strType = "0006";
                                    // Uses the recipe ID of the first detail row, so
                                    // RecipeDetailArr must hold at least one row once the old
                                    // rounding row has been removed.
                                    RecipeDetail_VO.m_strOutpatRecipeID = ((jalmeDor.Opd.ValueObject.clsRecipeDetail_VO)m_objViewer.RecipeDetailArr[0]).m_strOutpatRecipeID;
                                    RecipeDetail_VO.m_strItemspec = dr["itemspec_vchr"].ToString().Trim();
                                    RecipeDetail_VO.m_decDosage = 0;
                                    RecipeDetail_VO.m_strDosageunit = "";
                                    RecipeDetail_VO.m_strItemname = dr["itemname_vchr"].ToString().Trim();
                                    RecipeDetail_VO.strUint = dr["itemunit_chr"].ToString().Trim();
                                    RecipeDetail_VO.m_intDeptmed = 0;
                                    RecipeDetail_VO.m_blnMedStoreFlag = false;
                                    RecipeDetail_VO.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    RecipeDetail_VO.m_strExecDeptName = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                    RecipeDetail_VO.m_intIsPatMed = 0;
                                    // Only the normal path appends the detail row here; the
                                    // removal at the top of the method takes it out again on the
                                    // next call.
                                    m_objViewer.RecipeDetailArr.Add(RecipeDetail_VO);
                                }
                                // The matching charge item carries the same amount with Scale 100
                                // and SBTotal equal to its Total, so the whole rounding amount
                                // counts as self-paid.
                                jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO ChargeItem = new jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO();
                                ChargeItem.ItemID = m_objViewer.RoundingCode;
                                ChargeItem.InvTypeID = dr["itemopinvtype_chr"].ToString().Trim();
                                ChargeItem.CalcTypeID = dr["itemopcalctype_chr"].ToString().Trim();
                                ChargeItem.ExecDeptID = RecipeDetail_VO.m_strExecDeptID;
                                ChargeItem.Qty = RecipeDetail_VO.decQuantity;
                                ChargeItem.Price = RecipeDetail_VO.decPrice;
                                ChargeItem.Scale = 100;
                                ChargeItem.Total = RecipeDetail_VO.decSumMoney;
                                ChargeItem.ItemCode = dr["tempitemcode"].ToString().Trim();
                                ChargeItem.QueryCode = dr["tempitemcode"].ToString().Trim();
                                ChargeItem.ItemName = RecipeDetail_VO.m_strItemname;
                                ChargeItem.InvTypeName = dr["itemopinvtype_chr"].ToString().Trim();
                                ChargeItem.Standard = RecipeDetail_VO.m_strItemspec;
                                ChargeItem.Unit = RecipeDetail_VO.strUint;
                                ChargeItem.ScaleVal = "100%";
                                ChargeItem.SBTotal = RecipeDetail_VO.decSumMoney;
                                ChargeItem.YBItemCode = dr["insuranceid_chr"].ToString().Trim();
                                ChargeItem.YBCateCode = "";//形态编码，暂未使用，设置为空
                                if (ChargeItem.ExecDeptID == "")
                                {
                                    ChargeItem.ExecDeptID = "*";
                                }
                                // The item is added after hsChargeCat was built. It therefore
                                // reaches the display totals through m_mthFillDsValue but not the
                                // per-category sums in hsChargeCat.
                                m_objViewer.ChargeItemArr.Add(ChargeItem);

                                if (m_objViewer.PartReturnFlag == true)
                                {
                                    // The new item takes the recipe ID of the first partial-return
                                    // item, so that list must not be empty at this point.
                                    ChargeItem.RecipeID = ((jalmeDor.Opd.ValueObject.clsOutPatientChargeItem_VO)m_objViewer.PartReturnRecipeItemArr[0]).RecipeID;
                                    m_objViewer.PartReturnRecipeItemArr.Add(ChargeItem);
                                }
                                
                            }
                        }
                    }
                }
            }
            #endregion

            #region 显示算费
            //显示算费
            decTotalSum = 0;
            // The sums are rebuilt from the invoice-category summary below, which now includes any
            // rounding item.
            decAcctSum = 0;
            decLoveHeartSum = 0;
            // objCalCharge is refilled from the current item list, and the invoice and calculation
            // category summaries are then read back from it.
            m_objViewer.objCalCharge.m_mthFillDsValue(m_objViewer.m_blnIsLoveHeart, m_objViewer.ChargeItemArr);
            //费用类汇总(统付比例合计到费用大类)
            m_objViewer.objCalCharge.m_intGetInvoCatDet(out InvoCatArr);
            m_objViewer.objCalCharge.m_intGetCalcCatDet(out CalcCatArr);

            #region 差额比例重新计算

            // CalcCatArr is passed by reference together with hsChargeCat, whose AcctSum equals
            // TotalSum in every category, so CalcCatArr may come back changed.
            m_mthCalcRecompute_obdatix(hsChargeCat, ref CalcCatArr);

            #endregion

            // The grid is cleared and refilled only when there is at least one invoice category;
            // with none, the old rows stay and the sums remain 0.
            if (InvoCatArr.Count > 0)
            {
                m_objViewer.dgInvoiceCat.Rows.Clear();
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO InvoCat = InvoCatArr[i] as jalmeDor.Opd.ValueObject.clsBihInvoiceCat_VO;
                    string[] strArr = new string[4];
                    strArr[0] = InvoCat.ItemCatName;
                    strArr[1] = InvoCat.TotalSum.ToString();
                    decimal decCatTotalSum = 0;
                    decimal decCatAcctSum = 0;
                    // Columns 2 and 3 add up the calculation categories listed under this invoice
                    // type in hsInvoCat, while column 1 and the running sums use InvoCat's own
                    // values. An account sum of zero or less is shown as a blank cell.
                    if (hsInvoCat.ContainsKey(InvoCat.ItemCatID))
                    {
                        foreach (string cat in hsInvoCat[InvoCat.ItemCatID])
                        {
                            if (hsChargeCat.ContainsKey(cat))
                            {
                                jalmeDor.Opd.ValueObject.clsBihChargeCat_VO ChargeCatVO = hsChargeCat[cat];
                                decCatTotalSum += ChargeCatVO.TotalSum;
                                decCatAcctSum += ChargeCatVO.AcctSum;
                            }
                        }
                    }
                    if (decCatAcctSum > 0)
                    {
                        strArr[2] = decCatAcctSum.ToString();
                    }
                    else
                    {
                        strArr[2] = "";
                    }
                    strArr[3] = decCatTotalSum.ToString();

                    m_objViewer.dgInvoiceCat.Rows.Add(strArr);
                    // The label totals add InvoCat's total, account and love-heart sums across all
                    // invoice categories.
                    this.decTotalSum += InvoCat.TotalSum;
                    this.decAcctSum += InvoCat.AcctSum;
                    this.decLoveHeartSum += InvoCat.LoveHeartAcctSum;
                }

            }
            #endregion

            decSbSum = decTotalSum - decAcctSum - decLoveHeartSum;
            decimal decTotal = 0;
            decimal decAcct = 0;
            decimal decSb = 0;
            decimal decLove = 0;
            // Each amount is rounded to two decimals through its display string. If the rounded
            // parts no longer add up, the self-pay part is set to total minus account and love-heart. For
            // example, account 3.335 and self-pay 6.665 against a total of 10.00 round to 3.34 +
            // 6.67, so self-pay becomes 6.66.
            decTotal = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decTotalSum.ToString("###,##0.00"));
            decAcct = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decAcctSum.ToString("###,##0.00"));
            decSb = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decSbSum.ToString("###,##0.00"));
            decLove = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decLoveHeartSum.ToString("###,##0.00"));
            if (decAcct + decSb + decLove != decTotal)
            {
                decSb = decTotal - decAcct - decLove;
                decTotalSum = decTotal;
                decAcctSum = decAcct;
                decSbSum = decSb;
            }
            // Tag keeps the unformatted value and Text the thousands-separated two-decimal value.
            // Text is blank when an amount is zero or negative, and the change label's Tag is
            // cleared.
            m_objViewer.lblTotalMoney.Tag = decTotalSum.ToString();
            m_objViewer.lblAcctMoney.Tag = decAcctSum.ToString();
            m_objViewer.lblSbMoney.Tag = decSbSum.ToString();
            m_objViewer.lblChangeMoney.Tag = "";
            if (decTotalSum > 0)
            {
                m_objViewer.lblTotalMoney.Text = decTotalSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblTotalMoney.Text = "";
            }
            if (decAcctSum > 0)
            {
                m_objViewer.lblAcctMoney.Text = decAcctSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblAcctMoney.Text = "";
            }
            if (decLoveHeartSum > 0)
            {
                m_objViewer.lblLoveHeartAcctMoney.Text = decLoveHeartSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblLoveHeartAcctMoney.Text = "";
            }
            if (decSbSum > 0)
            {
                m_objViewer.lblSbMoney.Text = decSbSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblSbMoney.Text = "";
            }

            // AddRange appends the category objects, and ChargeCatArr_GF is not cleared in this
            // method.
            if (ChargeCatArr.Count > 0)
            {
                this.ChargeCatArr_GF.AddRange(hsChargeCat.Values);
            }
            #region 结算方式
            // Runs after the labels and ChargeCatArr_GF are filled, and receives the same
            // per-category sums.
            m_blnSetReckPayMode(hsChargeCat);
            #endregion

            #region 生成退回的发票信息
            DateTime Now = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_dtGetCurrentTime();
            // The sequence ID is the current time to the second followed by four characters of the
            // employee ID starting at index 3. Substring(3, 4) needs an ID of at least seven
            // characters, otherwise it throws ArgumentOutOfRangeException.
            string UniStr = Now.ToString("yyyyMMddHHmmss") + m_objViewer.LoginInfo.m_strEmpID.Substring(3, 4);  //时间与工号联合确定唯一
            Invoice_VO = null;
            // Every call that gets this far replaces Invoice_VO with a new object.
            Invoice_VO = new jalmeDor.Opd.ValueObject.clsInvoice_VO();
            Invoice_VO.m_decLoveHeartSum = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decRound(decLoveHeartSum, 2);//4舍5入
            Invoice_VO.m_decTOTALSUM_MNY = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decRound(decTotalSum, 2);	//合计费用
            Invoice_VO.m_decSBSUM_MNY = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decRound(decSbSum, 2);	//自付金额
            // The account sum is derived from the rounded total, self-pay and love-heart values,
            // so the three parts always add up to the stored total; 10.00 - 6.66 - 0 gives 3.34.
            Invoice_VO.m_decACCTSUM_MNY = Invoice_VO.m_decTOTALSUM_MNY - Invoice_VO.m_decSBSUM_MNY - Invoice_VO.m_decLoveHeartSum;	//费用积累
            Invoice_VO.m_intSTATUS_INT = 1;	        // 状态
            Invoice_VO.m_strINVDATE_DAT = Now.ToString("yyyy-MM-dd HH:mm:ss");	//计费时间
            Invoice_VO.m_strINVOICENO_VCHR = m_objViewer.txtInvono.Text.Trim();	        // 发票号
            Invoice_VO.m_strOPREMP_CHR = m_objViewer.LoginInfo.m_strEmpID;	            //操作人
            Invoice_VO.m_strRECORDDATE_DAT = Now.ToString("yyyy-MM-dd HH:mm:ss");	    //纪录时间
            Invoice_VO.m_strRECORDEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;	        //纪录人
            Invoice_VO.m_strSEQID_CHR = UniStr;		        // 原因见上
            Invoice_VO.m_strBALANCEEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;	        //结算人
            Invoice_VO.m_strBALANCE_DAT = Now.ToString("yyyy-MM-dd HH:mm:ss");	        //结算时间
            Invoice_VO.m_intBALANCEFLAG_INT = 0;	    //结算标志
            // The pay type is stored as the index of cboPayMode1's selection, not its ID value.
            Invoice_VO.m_intPAYTYPE_INT = m_objViewer.cboPayMode1.SelectedIndex;//支付方式一
            Invoice_VO.m_strPATIENTID_CHR = m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;  //病人ID
            Invoice_VO.m_strPATIENTNAME_CHR = m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;//病人姓名
            Invoice_VO.m_strDEPTID_CHR = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;//科室ID
            Invoice_VO.m_strDEPTNAME_CHR = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;//科室名称
            Invoice_VO.m_strDOCTORID_CHR = m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;//医师ID
            Invoice_VO.m_strDOCTORNAME_CHR = m_objViewer.InvoiceInfo_VO.m_strDOCTORNAME_CHR;//医师姓名
            Invoice_VO.m_strCONFIRMEMP_CHR = m_objViewer.InvoiceInfo_VO.m_strCONFIRMEMP_CHR;//确认人
            Invoice_VO.m_strCONFIRMDEPT_CHR = m_objViewer.InvoiceInfo_VO.m_strCONFIRMDEPT_CHR;//确认科室
            Invoice_VO.m_strPAYTYPEID_CHR = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR;
            //使用统筹免费的处方号串
            Invoice_VO.m_strFreeZalraNexNo = m_objViewer.InvoiceInfo_VO.m_strFreeZalraNexNo;
            #endregion
        }
        /// <summary>
        /// 结算方式点击
        /// </summary>
        private void m_mthMarkPayment()
        {
            // Two-column table, with NAME shown and ID as the value, built once and then copied to
            // both pay-mode combos.
            DataTable DtReTuDan = new DataTable();
            DataRow objDr;
            DtReTuDan.Columns.Add("NAME");
            DtReTuDan.Columns.Add("ID");
            // For GuiYang the seven pay modes are fixed entries whose NAME and ID are the same
            // text, and m_dicPayType is left as it was.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.GuiYang)
            {
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "1.现金"; objDr["ID"] = "1.现金"; DtReTuDan.Rows.Add(objDr);
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "2.银行卡"; objDr["ID"] = "2.银行卡"; DtReTuDan.Rows.Add(objDr);
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "3.支票"; objDr["ID"] = "3.支票"; DtReTuDan.Rows.Add(objDr);
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "4.IC卡"; objDr["ID"] = "4.IC卡"; DtReTuDan.Rows.Add(objDr);
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "5.银行汇款单"; objDr["ID"] = "5.银行汇款单"; DtReTuDan.Rows.Add(objDr);
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "6.其他"; objDr["ID"] = "6.其他"; DtReTuDan.Rows.Add(objDr);
                objDr = DtReTuDan.NewRow(); objDr["NAME"] = "7.预存款"; objDr["ID"] = "7.预存款"; DtReTuDan.Rows.Add(objDr);
            }
            else//从数据库中获取数据
            {
                jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                DataTable dt = new DataTable();
                getPayType objPayType = new getPayType();
                this.m_dicPayType.Clear();
                // Otherwise pay types come from the database, sorted by paytypeid_vchr ascending.
                // m_dicPayType is cleared, then maps each pay type ID to its id_vchr key, and a
                // repeated paytypeid_vchr makes Dictionary.Add throw ArgumentException.
                objPayType.m_lngGetPayType(out dt);
                if (dt.Rows.Count > 0)
                {
                    DataView DV = dt.DefaultView;
                    DV.Sort = "paytypeid_vchr asc";
                    DataTable dttemp = DV.ToTable();
                    for (int i = 0; i < dttemp.Rows.Count; i++)
                    {
                        objDr = DtReTuDan.NewRow();
                        objDr["NAME"] = dttemp.Rows[i]["paytype_vchr"].ToString();
                        objDr["ID"] = dttemp.Rows[i]["paytypeid_vchr"].ToString();
                        DtReTuDan.Rows.Add(objDr);
                        this.m_dicPayType.Add(dttemp.Rows[i]["paytypeid_vchr"].ToString(), dttemp.Rows[i]["id_vchr"].ToString());//主键
                    }
                }
            }
            // Each combo gets its own copy of the table, so rows added to cboPayMode2's table
            // below do not appear in cboPayMode1.
            m_objViewer.cboPayMode1.Items.Clear();
            m_objViewer.cboPayMode2.Items.Clear();
            m_objViewer.cboPayMode1.DataSource = DtReTuDan.Copy();
            m_objViewer.cboPayMode1.DisplayMember = "NAME";
            m_objViewer.cboPayMode1.ValueMember = "ID";
            m_objViewer.cboPayMode2.DataSource = DtReTuDan.Copy();
            m_objViewer.cboPayMode2.DisplayMember = "NAME";
            m_objViewer.cboPayMode2.ValueMember = "ID";
            // Setting SelectedIndex to 0 needs at least one row; with an empty pay-type table it
            // throws ArgumentOutOfRangeException.
            m_objViewer.cboPayMode1.SelectedIndex = 0;
            // TaiJin hides only the label and returns before the GY_Nurse handling.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == jalmeDor.Base.Global.Data.enmHjalriria.TaiJin)
            {
                m_objViewer.lblMoneyPayType.Visible = false;
                return;
            }
            // In the GY_Nurse version only cboPayMode2 stays visible. Three rows are added to its
            // bound table, filling NAME then ID in column order, and the VIP prepayment text is
            // marked as a refund when PartReturnFlag is set.
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.GY_Nurse))
            {
                //隐藏结算方式标签
                m_objViewer.lblMoneyPayType.Visible = false;
                m_objViewer.cboPayMode1.Visible = false;
                DataTable dtPayMode2 = (DataTable)m_objViewer.cboPayMode2.DataSource;
                dtPayMode2.Rows.Add("7.", "7.");
                dtPayMode2.Rows.Add("8.", "8.");
                if (m_objViewer.PartReturnFlag == true)
                {
                    dtPayMode2.Rows.Add("9.(退)VIP预交金", "9.(退)VIP预交金");
                }
                else
                {
                    dtPayMode2.Rows.Add("9.VIP预交金", "9.VIP预交金");
                }
                // The default index is taken from the viewer after the extra rows exist, then the
                // second amount box is disabled and the viewer adjusts the combo for the hidden
                // items.
                m_objViewer.cboPayMode2.SelectedIndex = m_objViewer.m_intGetPayMode2DefaultIndex();
                m_objViewer.txtPayMode2Money.Enabled = false;
                m_objViewer.m_mthMakeCboPayModeForHideItem();
            }
        }
    }
}
