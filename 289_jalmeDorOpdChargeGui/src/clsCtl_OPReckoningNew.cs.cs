/*
 * Computes the outpatient charge totals for the reckoning screen and loads its payment-mode combo
 * boxes. m_mthComputeSumAllFree_cqgf removes any earlier rounding line, totals ChargeItemArr by
 * calculation category, may append a new rounding line built from the rounding item's database
 * row, then passes the item list to objCalCharge, fills the invoice-category grid and money
 * labels, and builds a new Invoice_VO. It reads and writes controller fields shared across the
 * partial class (decTotalSum, decAcctSum, decSbSum, decRoundSum, InvoCatArr, CalcCatArr,
 * Invoice_VO) and the viewer's item lists, so a rerun first takes out its own rounding line.
 * m_mthMarkPayment and m_mthArrearagePayment both rebuild the three pay-mode combos from one
 * table, and the first also picks a deposit payment when one is tied to the current recipe.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using jalmeDor.Opd.ValueObject;
using jalmeDor.Opd.Base.Gui;

using Mkt.Tool.ValueObject;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;

using jalmeDor.Opd.Print.Invoice.Gui;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoningNew : clsController_Base
    {
        /// <summary>
        /// 计算金额
        /// </summary>
        private void m_mthComputeSumAllFree_cqgf()
        {
            //----------------------------------------
            if (m_objViewer.ChargeItemArr == null || m_objViewer.ChargeItemArr.Count == 0)
                return;

            //解决收费员二次收费报错的问题
            m_objViewer.objCalCharge.GFAcctSum = 0;
            // The GF account sum and flag on the shared calculator are cleared so that a second
            // charge in the same session starts from a clean state.
            m_objViewer.objCalCharge.GFChargeFlag = false;

            // These are controller fields that are added to with += further down, so they must
            // start at zero on every call or the results of the previous run would be counted
            // twice.
            decTotalSum = 0;
            decAcctSum = 0;
            decSbSum = 0;

            //-----------------------------------------
            #region 四舍五入处理
            if (m_objViewer.RoundingRule != "0")
            {
                //如果存在四舍五入的费用记录,则首先删除
                if (m_objViewer.PartReturnFlag)
                {
                    // In part-return mode the rounding line lives in PartReturnRecipeItemArr, so
                    // it is searched there. Only the first line whose ItemID equals RoundingCode
                    // is removed; the loop stops there.
                    for (int i = 0; i < m_objViewer.PartReturnRecipeItemArr.Count; i++)
                    {
                        if (((clsOutPatientChargeItem_VO)m_objViewer.PartReturnRecipeItemArr[i]).ItemID == m_objViewer.RoundingCode)
                        {
                            m_objViewer.PartReturnRecipeItemArr.RemoveAt(i);
                            break;
                        }
                    }
                }
                else
                {
                    // In normal charging the rounding line was added to RecipeDetailArr as a
                    // recipe detail, so that list is searched by charge item ID instead.
                    for (int i = 0; i < m_objViewer.RecipeDetailArr.Count; i++)
                    {
                        if (((clsRecipeDetail_VO)m_objViewer.RecipeDetailArr[i]).strCharegeItemID == m_objViewer.RoundingCode)
                        {
                            m_objViewer.RecipeDetailArr.RemoveAt(i);
                            break;
                        }
                    }
                }

                // The matching charge item is always dropped from ChargeItemArr as well, whichever
                // list held the recipe line. Without this, each recalculation would add a fresh
                // rounding line on top of the old one.
                for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                {
                    if (((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).ItemID == m_objViewer.RoundingCode)
                    {
                        m_objViewer.ChargeItemArr.RemoveAt(i);
                        break;
                    }
                }
            }

            clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0817", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0818", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0819", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0820", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');
            clsOpdPublic.m_lstGettoken(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0821", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR), ';');

            #endregion

            // Each item is reset to a 0 scale, "0%" and a zero SBTotal before summing. decTotalSum
            // therefore becomes the plain sum of all item totals.
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                clsOutPatientChargeItem_VO objTemp = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;

                objTemp.Scale = 0;
                objTemp.ScaleVal = "0%";
                objTemp.SBTotal = 0;

                decTotalSum += Convert.ToDecimal(objTemp.Total);
                decSbSum += Convert.ToDecimal(objTemp.SBTotal);
            }

            //--------------------------------------
            // 营养剂及医保外药费用处理
            //--------------------------------------
            decimal decSb = 0;
            // maxIndex ends at the item with the largest Total. Because the comparison is a strict
            // greater-than, the first such item wins a tie.
            int maxIndex = 0;
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                clsOutPatientChargeItem_VO objTemp = (clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i];
                // This adds up, over all items, the scaled part of each total minus what is
                // already recorded as SBTotal.
                decSb += objTemp.Total * objTemp.Scale / 100 - objTemp.SBTotal;

                if (objTemp.Total > ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[maxIndex]).Total)
                    maxIndex = i;
            }

            // When the sum is not zero, it is rounded to two decimals through its third decimal
            // digit, and the result is added to the SBTotal of the largest item.
            if (decSb != 0)
            {
                // decSign is +1 or -1. It lets the rounding work on the absolute value and then
                // put the sign back.
                decimal decSign = decSb / Math.Abs(decSb);

                //修改金额小数位数为2位
                //计算out和master的误差值
                //=============================
                string strTemp = decSb.ToString("0.000");
                decimal decDiff = 0;
                // The third-decimal digit is read from the "0.000" text. For 1.234 the digit is 4,
                // so decDiff is -0.004 and the value becomes 1.230. For 1.236 the digit is 6,
                // decDiff is +0.004 and the value becomes 1.240. For -1.236 the text ends in 6
                // too, giving -(1.236 + 0.004) = -1.240.
                decimal decLastNum = decimal.Parse(strTemp.Substring(strTemp.Length - 1, 1));
                if (decLastNum < 5)
                    decDiff = (decimal)-1 * decLastNum;
                else
                    decDiff = 10 - decLastNum;

                decDiff = decDiff * (decimal)0.001;
                //=============================

                decSb = decSign * (Math.Abs(decSb) + decDiff);

                ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[maxIndex]).SBTotal += decSb;
            }

            //--------------------------------------
            // 费用分类处理
            //--------------------------------------

            ArrayList KeyArr = new ArrayList();
            // dicCatSbSum holds one running total per calculation type. dctInvoice2Calc records
            // which distinct calculation types appear under each invoice type, and the grid later
            // uses it to add calculation totals back up per invoice row.
            Dictionary<string, clsBihChargeCat_VO> dicCatSbSum = new Dictionary<string, clsBihChargeCat_VO>();
            Dictionary<string, List<string>> dctInvoice2Calc = new Dictionary<string, List<string>>();

            foreach (clsOutPatientChargeItem_VO objItem in m_objViewer.ChargeItemArr)
            {
                //--------------------------------------
                // 费用-计算 映射处理
                //--------------------------------------

                if (!dctInvoice2Calc.ContainsKey(objItem.InvTypeID))
                {
                    List<string> lstTemp = new List<string>();
                    lstTemp.Add(objItem.CalcTypeID);
                    dctInvoice2Calc.Add(objItem.InvTypeID, lstTemp);
                }
                else if (!(dctInvoice2Calc[objItem.InvTypeID].Contains(objItem.CalcTypeID)))
                    dctInvoice2Calc[objItem.InvTypeID].Add(objItem.CalcTypeID);

                //--------------------------------------
                if (!dicCatSbSum.ContainsKey(objItem.CalcTypeID))
                {
                    clsBihChargeCat_VO objCat = new clsBihChargeCat_VO();
                    objCat.ItemCatID = objItem.CalcTypeID;
                    objCat.TotalSum = 0;
                    objCat.AcctSum = 0;
                    objCat.AcctSum = 0;
                    dicCatSbSum.Add(objItem.CalcTypeID, objCat);
                    KeyArr.Add(objItem.CalcTypeID);
                }

                // Totals are added per calculation type; AcctSum here is the item total minus its
                // SBTotal.
                dicCatSbSum[objItem.CalcTypeID].TotalSum += objItem.Total;
                dicCatSbSum[objItem.CalcTypeID].AcctSum += objItem.Total - objItem.SBTotal;
            }

            if (KeyArr.Count > 0)
            {
                // Each category's AcctSum is then overwritten with its TotalSum and its overstep
                // flag cleared, so decAcctSum finishes as the sum of every category total.
                foreach (string KeyCat in KeyArr)
                {
                    dicCatSbSum[KeyCat].AcctSum = dicCatSbSum[KeyCat].TotalSum;
                    dicCatSbSum[KeyCat].MedOverstepFlag = 0;

                    decAcctSum += dicCatSbSum[KeyCat].AcctSum;
                }
            }

            //--------------------------------------
            // 四舍五入处理
            //--------------------------------------
            if (m_objViewer.RoundingRule != "0")//四舍五入
            {
                // intRound holds the cents to be rounded away, and blnRound decides whether any
                // rounding is done at all.
                int intRound = 0;
                bool blnRound = true;

                // Under the YB flag, no rounding is done when the whole total equals the
                // calculator's YB account sum or when payment is by IC card. In those cases a
                // payer-side amount with many decimals must not be changed.
                if (YBFlag)
                {
                    //不存在医保
                    if (decTotalSum == m_objViewer.objCalCharge.YBAcctSum)
                        blnRound = false;
                    else if(m_blnICCardPay == true)//医院医保卡支付不进行四舍五入   部分医保未对上，导致医保支付的钱有可能为多位小数
                        blnRound = false;
                }

                if (blnRound)
                {
                    // The amount to round is the total minus the account sum, formatted to two
                    // decimals. Rules "5" and "6" take the last two digits, the cents, and every
                    // other rule takes only the last digit. For "12.34", rule 5 reads 34 and rule
                    // 1 reads 4.
                    string decTemp = System.Convert.ToDecimal(decTotalSum - decAcctSum).ToString("0.00");
                    if (m_objViewer.RoundingRule == "5" || m_objViewer.RoundingRule == "6")
                        intRound = int.Parse(decTemp.Substring(decTemp.Length - 2, 2));
                    else
                        intRound = int.Parse(decTemp.Substring(decTemp.Length - 1, 1));
                }


                // A zero intRound needs no rounding line. A rule other than "1", "5" or "6" leaves
                // decHalf at zero, so no line is added in that case either.
                if (intRound > 0 && blnRound == true)
                {
                    decimal decHalf = 0;

                    // Rule "1" rounds the last digit to the nearest ten, and a 5 goes up. A 4
                    // gives decHalf -4, and a 7 gives +3.
                    if (m_objViewer.RoundingRule == "1")
                    {
                        if (intRound < 5)
                            decHalf = (decimal)-1 * intRound;
                        else
                            decHalf = 10 - intRound;
                    }
                    else if (m_objViewer.RoundingRule == "5")
                    {
                        // Rule "5" rounds cents to 0, 50 or 100. 0–30 go down to 0; 31–48 go up to
                        // 50, so 37 gives +13; 49–80 go to 50, so 49 gives +1 and 65 gives -15;
                        // 81–99 go up to 100, so 90 gives +10.
                        if (intRound <= 30)
                        {
                            decHalf = (decimal)-1 * intRound;
                        }
                        else if (intRound > 30 && intRound <= 80)
                        {
                            if (intRound > 30 && intRound < 49)
                            {
                                decHalf = 50 - intRound;
                            }
                            else
                            {
                                decHalf = (decimal)-1 * (intRound - 50);
                            }
                        }
                        else if (intRound > 80)
                        {
                            decHalf = 100 - intRound;
                        }
                    }
                    else if (m_objViewer.RoundingRule == "6")
                    {
                        // Rule "6" uses the same scheme with shifted bounds: below 30 goes down to
                        // 0, 30–48 goes up to 50, 49–79 goes to 50, and 80 or more goes up to 100.
                        // So 30 gives +20 here, where rule "5" gives -30.
                        if (intRound < 30)
                        {
                            decHalf = (decimal)-1 * intRound;
                        }
                        else if (intRound >= 30 && intRound < 80)
                        {
                            if (intRound >= 30 && intRound < 49)
                            {
                                decHalf = 50 - intRound;
                            }
                            else
                            {
                                decHalf = (decimal)-1 * (intRound - 50);
                            }
                        }
                        else if (intRound >= 80)
                        {
                            decHalf = 100 - intRound;
                        }
                    }

                    DataTable dtbItem;
                    // decHalf becomes the quantity of the rounding item, and its amount is the
                    // item's unit price times decHalf, rounded to two decimals. If the price were
                    // 0.01, a decHalf of -4 would give a line of -0.04. Nothing is added when the
                    // rounding item cannot be read or has no rows.
                    if (decHalf != 0 && chargeService.m_lngGetRoundingItem(m_objViewer.RoundingCode, out dtbItem) > 0 &&
                        dtbItem.Rows.Count > 0)
                    {
                        //--------------------------------------
                        // 添加该行结算处方
                        //--------------------------------------
                        DataRow dtrItem = dtbItem.Rows[0];
                        clsRecipeDetail_VO objRetrunRecipeDetailItem = new  clsRecipeDetail_VO();
                        if (m_objViewer.PartReturnFlag)
                        {
                            // In part-return mode the rounding line is not put into
                            // RecipeDetailArr. It is kept in PartReturnRoundRecipeVO, and its
                            // execution department is the invoice's department.
                            objRetrunRecipeDetailItem.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;//记得要赋给药品才能找到执行科室治疗
                            objRetrunRecipeDetailItem.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(decHalf);
                            objRetrunRecipeDetailItem.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dtrItem["itemprice_mny"].ToString());
                            objRetrunRecipeDetailItem.decSumMoney = clsOpdPublic.m_decRound(objRetrunRecipeDetailItem.decPrice * objRetrunRecipeDetailItem.decQuantity, 2);
                            objRetrunRecipeDetailItem.m_strItemname = dtrItem["itemname_vchr"].ToString().Trim();
                            objRetrunRecipeDetailItem.m_strItemspec = dtrItem["itemspec_vchr"].ToString().Trim();
                            objRetrunRecipeDetailItem.strUint = dtrItem["itemunit_chr"].ToString().Trim();
                            // decRoundSum keeps the rounding amount in a controller field, so it
                            // stays readable after this method returns.
                            decRoundSum = objRetrunRecipeDetailItem.decSumMoney;

                            objRetrunRecipeDetailItem.decDiscount = 100;
                            objRetrunRecipeDetailItem.strCharegeItemID = m_objViewer.RoundingCode;
                            objRetrunRecipeDetailItem.strType = "0006";
                            objRetrunRecipeDetailItem.m_decDosage = 0;
                            objRetrunRecipeDetailItem.m_intDeptmed = 0;
                            objRetrunRecipeDetailItem.m_blnMedStoreFlag = false;
                            //***部分退费时按照当前科室执行该项目
                            objRetrunRecipeDetailItem.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                            objRetrunRecipeDetailItem.m_strExecDeptName = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                            PartReturnRoundRecipeVO = objRetrunRecipeDetailItem;
                        }
                        else
                        {
                            // The row, row2 and bill numbers are all the recipe-order count plus
                            // 100, giving the rounding line a number apart from the normal order
                            // rows.
                            objRetrunRecipeDetailItem.strRowNO = Convert.ToString(m_objViewer.RecipeOrderArr.Count + 100);
                            objRetrunRecipeDetailItem.strRowNO2 = objRetrunRecipeDetailItem.strRowNO;
                            objRetrunRecipeDetailItem.strBillNO = objRetrunRecipeDetailItem.strRowNO;

                            decRoundSum = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(dtrItem["itemprice_mny"].ToString()) * clsOpdPublic.m_decConvertObjToDecimal(decHalf), 2);

                            objRetrunRecipeDetailItem.decDiscount = 100;
                            objRetrunRecipeDetailItem.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dtrItem["itemprice_mny"].ToString());//门诊患者是什么价格=现价
                            objRetrunRecipeDetailItem.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(decHalf);
                            objRetrunRecipeDetailItem.decSumMoney = decRoundSum;
                            objRetrunRecipeDetailItem.strCharegeItemID = m_objViewer.RoundingCode;
                            objRetrunRecipeDetailItem.strType = "0006";
                            // The line borrows the outpatient recipe ID of the first recipe
                            // detail, so RecipeDetailArr must not be empty at this point.
                            objRetrunRecipeDetailItem.m_strOutpatRecipeID = ((clsRecipeDetail_VO)m_objViewer.RecipeDetailArr[0]).m_strOutpatRecipeID;

                            objRetrunRecipeDetailItem.m_strItemspec = dtrItem["itemspec_vchr"].ToString().Trim();
                            objRetrunRecipeDetailItem.m_decDosage = 0;
                            objRetrunRecipeDetailItem.m_strDosageunit = "";

                            objRetrunRecipeDetailItem.m_strItemname = dtrItem["itemname_vchr"].ToString().Trim();
                            objRetrunRecipeDetailItem.strUint = dtrItem["itemunit_chr"].ToString().Trim();
                            objRetrunRecipeDetailItem.m_intDeptmed = 0;
                            objRetrunRecipeDetailItem.m_blnMedStoreFlag = false;
                            //***部分退费时按照当前科室执行该项目
                            objRetrunRecipeDetailItem.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                            objRetrunRecipeDetailItem.m_strExecDeptName = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                            objRetrunRecipeDetailItem.m_intIsPatMed = 0;//对应新增的输药字段
                            m_objViewer.RecipeDetailArr.Add(objRetrunRecipeDetailItem);
                        }
                        //--------------------------------------
                        // 对应该行费用明细
                        //--------------------------------------
                        clsOutPatientChargeItem_VO objItem = new clsOutPatientChargeItem_VO();
                        // A charge item is built to match the rounding recipe line. Its invoice
                        // and calculation types come from the item's database row, and its
                        // quantity, price and total are copied from the recipe line.
                        objItem.ItemID = m_objViewer.RoundingCode;
                        objItem.InvTypeID = dtrItem["itemopinvtype_chr"].ToString().Trim();
                        objItem.CalcTypeID = dtrItem["itemopcalctype_chr"].ToString().Trim();
                        objItem.ExecDeptID = objRetrunRecipeDetailItem.m_strExecDeptID;
                        objItem.Qty =  objRetrunRecipeDetailItem.decQuantity;
                        objItem.Price = objRetrunRecipeDetailItem.decPrice;

                        // The rounding item is marked fully covered: scale 100, "100%", and an
                        // SBTotal equal to its total.
                        objItem.Scale = 100;
                        objItem.Total = objRetrunRecipeDetailItem.decSumMoney;
                        objItem.ItemCode = dtrItem["tempitemcode"].ToString().Trim();
                        objItem.QueryCode = dtrItem["tempitemcode"].ToString().Trim();
                        objItem.ItemName = objRetrunRecipeDetailItem.m_strItemname;
                        objItem.InvTypeName = dtrItem["itemopinvtype_chr"].ToString().Trim();
                        objItem.Standard = objRetrunRecipeDetailItem.m_strItemspec;
                        objItem.Unit = objRetrunRecipeDetailItem.strUint;

                        objItem.ScaleVal = "100%";
                        objItem.SBTotal = objRetrunRecipeDetailItem.decSumMoney;
                        objItem.YBItemCode = dtrItem["insuranceid_chr"].ToString().Trim();
                        objItem.YBCateCode = "";
                        
                        // An empty execution department is replaced by "*" before the item joins
                        // ChargeItemArr.
                        if (objItem.ExecDeptID == "")
                        {
                            objItem.ExecDeptID = "*";
                        }
                        // The item is added after dicCatSbSum and dctInvoice2Calc were built, so
                        // the per-calculation sums used in the grid below do not include it. It is
                        // included in what objCalCharge receives next.
                        m_objViewer.ChargeItemArr.Add(objItem);
                        //--------------------------------------
                        //部分退费时,收费也按原来的收费记录分开
                        //--------------------------------------
                        if (m_objViewer.PartReturnFlag)
                        {
                            // In part-return mode the rounding item takes the recipe ID of the
                            // first part-return item, and it is also appended to that list so it
                            // is charged with the original records. This needs
                            // PartReturnRecipeItemArr to have at least one entry.
                            objItem.RecipeID = ((clsOutPatientChargeItem_VO)m_objViewer.PartReturnRecipeItemArr[0]).RecipeID;
                            m_objViewer.PartReturnRecipeItemArr.Add(objItem);
                        }

                    }
                }
            }

            //--------------------------------------
            // 界面显示
            //--------------------------------------
            decTotalSum = 0;
            decAcctSum = 0;
            decLoveHeartSum = 0;

            // The calculator is filled with the current items, including any rounding line and the
            // love-heart setting. Invoice and calculation category lists are then read back from
            // it into InvoCatArr and CalcCatArr.
            m_objViewer.objCalCharge.m_mthFillDsValue(m_objViewer.m_blnIsLoveHeart, m_objViewer.ChargeItemArr);

            m_objViewer.objCalCharge.m_intGetInvoCatDet(out InvoCatArr);
            m_objViewer.objCalCharge.m_intGetCalcCatDet(out CalcCatArr);

            // CalcCatArr is passed by reference together with the per-calculation sums, so the
            // called method can change or replace it.
            m_mthCalcRecompute_obdatix(dicCatSbSum, ref CalcCatArr);

            if (InvoCatArr.Count > 0)
            {
                //先清除dgInvoiceCat的行,然后再增加
                m_objViewer.dgInvoiceCat.Rows.Clear();
                // Each grid row shows the invoice category name, its total, the account sum of its
                // mapped calculation types (blank unless positive) and the total of those
                // calculation types.
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    clsBihInvoiceCat_VO objCatItem = InvoCatArr[i] as clsBihInvoiceCat_VO;
                    string[] strItem = new string[4];

                    strItem[0] = objCatItem.ItemCatName;
                    strItem[1] = objCatItem.TotalSum.ToString();

                    decimal decCalcAmtTemp = 0;
                    decimal decSbAmtTemp = 0;

                    if (dctInvoice2Calc.ContainsKey(objCatItem.ItemCatID))
                    {
                        foreach (string strCalcKey in dctInvoice2Calc[objCatItem.ItemCatID])
                        {
                            if (dicCatSbSum.ContainsKey(strCalcKey))
                            {
                                clsBihChargeCat_VO objCalcCatItem = dicCatSbSum[strCalcKey];
                                decCalcAmtTemp += objCalcCatItem.TotalSum;
                                decSbAmtTemp    += objCalcCatItem.AcctSum;
                            }
                        }
                    }

                    if (decSbAmtTemp > decimal.Zero)
                    {
                        strItem[2] = decSbAmtTemp.ToString();
                    }
                    else
                    {
                        strItem[2] = "";
                    }

                    strItem[3] = decCalcAmtTemp.ToString();

                    m_objViewer.dgInvoiceCat.Rows.Add(strItem);
                    // The invoice-level totals, account sums and love-heart sums are added up here
                    // and drive the labels and the invoice below.
                    decTotalSum += objCatItem.TotalSum;
                    decAcctSum += objCatItem.AcctSum;
                    decLoveHeartSum += objCatItem.LoveHeartAcctSum;
                }
            }

            //修改医保外费用
            decSbSum = decTotalSum - decAcctSum - decLoveHeartSum;

            // The three sums are rounded to two decimals through their "###,##0.00" text. If the
            // rounded parts do not add up to the rounded total, the self-pay part is set to total
            // minus account. For example, 3.336 and 6.666 round to 3.34 and 6.67, while the total
            // 10.002 rounds to 10.00, so the self-pay part becomes 6.66.
            decimal decTotalSumTemp = clsOpdPublic.m_decConvertObjToDecimal(decTotalSum.ToString("###,##0.00"));
            decimal decAcctSumTemp = clsOpdPublic.m_decConvertObjToDecimal(decAcctSum.ToString("###,##0.00"));
            decimal decSbSumTemp = clsOpdPublic.m_decConvertObjToDecimal(decSbSum.ToString("###,##0.00"));
            if (decAcctSumTemp + decSbSumTemp != decTotalSumTemp)
            {
                decSbSumTemp = decTotalSumTemp - decAcctSumTemp;

                decTotalSum = decTotalSumTemp;
                decAcctSum = decAcctSumTemp;
                decSbSum = decSbSumTemp;
            }

            // The Tags keep the unformatted decimal text, while the Text shows the formatted value
            // and is left blank for zero or negative amounts.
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
            // The category values are appended to ChargeCatArr_GF; this method does not clear the
            // list first.
            if (dicCatSbSum.Count > 0)
                ChargeCatArr_GF.AddRange(dicCatSbSum.Values);

            m_blnSetReckPayMode(dicCatSbSum);

            //------------------------
            DateTime now = clsOpdPublic.m_dtGetCurrentTime();
            // The sequence ID is the current time as yyyyMMddHHmmss followed by four characters of
            // the employee ID from index 3. An ID shorter than seven characters makes Substring
            // throw.
            string sDate = now.ToString("yyyyMMddHHmmss") + m_objViewer.LoginInfo.m_strEmpID.Substring(3, 4);

            // A new invoice object replaces the previous one on each call.
            Invoice_VO = null;
            Invoice_VO = new jalmeDor.Opd.ValueObject.clsInvoice_VO();
            Invoice_VO.m_decLoveHeartSum = clsOpdPublic.m_decRound(decLoveHeartSum, 2); ;
            Invoice_VO.m_decTOTALSUM_MNY = clsOpdPublic.m_decRound(decTotalSum, 2);
            Invoice_VO.m_decSBSUM_MNY = clsOpdPublic.m_decRound(decSbSum, 2);
            // The account amount is derived from the rounded total minus the self-pay and
            // love-heart amounts, so the three stored parts add exactly to the total.
            Invoice_VO.m_decACCTSUM_MNY = Invoice_VO.m_decTOTALSUM_MNY - Invoice_VO.m_decSBSUM_MNY - Invoice_VO.m_decLoveHeartSum;
            Invoice_VO.m_intSTATUS_INT = 1;
            Invoice_VO.m_strINVDATE_DAT = now.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_strINVOICENO_VCHR = m_objViewer.txtInvono.Text.Trim();
            Invoice_VO.m_strOPREMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strRECORDDATE_DAT = now.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_strRECORDEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strSEQID_CHR = sDate;
            Invoice_VO.m_strBALANCEEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strBALANCE_DAT = now.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_intBALANCEFLAG_INT = 0;
            // The pay type stored is the selected position in the first pay-mode combo, not its ID
            // value.
            Invoice_VO.m_intPAYTYPE_INT = m_objViewer.cboPayMode1.SelectedIndex;
            Invoice_VO.m_strPATIENTID_CHR = m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;
            Invoice_VO.m_strPATIENTNAME_CHR = m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR;
            Invoice_VO.m_strDEPTID_CHR = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
            Invoice_VO.m_strDEPTNAME_CHR = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
            Invoice_VO.m_strDOCTORID_CHR = m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;
            Invoice_VO.m_strDOCTORNAME_CHR = m_objViewer.InvoiceInfo_VO.m_strDOCTORNAME_CHR;
            Invoice_VO.m_strCONFIRMEMP_CHR = m_objViewer.InvoiceInfo_VO.m_strCONFIRMEMP_CHR;
            Invoice_VO.m_strCONFIRMDEPT_CHR = m_objViewer.InvoiceInfo_VO.m_strCONFIRMDEPT_CHR;
            Invoice_VO.m_strPAYTYPEID_CHR = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR;
            Invoice_VO.m_strFreeZalraNexNo = m_objViewer.InvoiceInfo_VO.m_strFreeZalraNexNo;//享受免费医疗号
        }
        /// <summary>
        /// 加载收费方式
        /// </summary>
        private void m_mthMarkPayment()
        {
            //总是默认为现金收费

            m_objViewer.isSelectChangeHandleOk = false;

            // A two-column NAME/ID table is filled once and then copied into each combo.
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("NAME");
            dtTemp.Columns.Add("ID");
            // For this client the modes are a fixed list of seven, with IDs "0" to "6" taken from
            // their positions.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BayiAffairClient)
            {
                string[] strPayMode1 = new string[] { "1.现金", "2.银行卡", "3.支票", "4.IC卡", "5.银行汇款单", "6.其他","7.预存款"};
                for (int i = 0; i < strPayMode1.Length; i++)
                {
                    dtTemp.Rows.Add(strPayMode1[i], i.ToString());
                }

            }
            else 
            {
                String s = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                DataTable payType = new DataTable();
                getPayType type = new getPayType();
                // m_dicPayType maps each pay type ID to its id_vchr. It is cleared before
                // reloading because Dictionary.Add throws on a key that is already present.
                m_dicPayType.Clear();
                type.m_lngGetPayType(out payType);
                if (payType.Rows.Count > 0)
                {
                    DataView dvTemp = payType.DefaultView;
                    // The pay types are sorted by pay type ID through a DataView, so the combo
                    // order follows the IDs rather than the order of the query.
                    dvTemp.Sort = "paytypeid_vchr asc";
                    payType = dvTemp.ToTable();
                    for (int i = 0; i < payType.Rows.Count; i++)
                    {
                        DataRow dr = dtTemp.NewRow();
                        dr["NAME"] = payType.Rows[i]["paytype_vchr"].ToString();
                        dr["ID"] = payType.Rows[i]["paytypeid_vchr"].ToString();
                        dtTemp.Rows.Add(dr);

                        m_dicPayType.Add(payType.Rows[i]["paytypeid_vchr"].ToString(), payType.Rows[i]["id_vchr"].ToString());
                    }
                }
            }

            // Each combo gets its own copy of the table. Rows added later to one combo's table, as
            // for cboPayMode3 below, do not show up in the others.
            m_objViewer.cboPayMode1.DataSource = dtTemp.Copy();
            m_objViewer.cboPayMode1.DisplayMember = "NAME";
            m_objViewer.cboPayMode1.ValueMember = "ID";

            m_objViewer.cboPayMode2.DataSource = dtTemp.Copy();
            m_objViewer.cboPayMode2.DisplayMember = "NAME";
            m_objViewer.cboPayMode2.ValueMember = "ID";

            m_objViewer.cboPayMode3.DataSource = dtTemp.Copy();
            m_objViewer.cboPayMode3.DisplayMember = "NAME";
            m_objViewer.cboPayMode3.ValueMember = "ID";

            // The first combo starts on its first entry and the other two start with nothing
            // selected.
            m_objViewer.cboPayMode1.SelectedIndex = 0;
            m_objViewer.lastSelectIndex1 = 0;

            m_objViewer.cboPayMode2.SelectedIndex = -1;
            m_objViewer.cboPayMode3.SelectedIndex = -1;


            //--------------
            DataTable dt = null;
            clsDcl_BuyReChargeCard objSvc = new clsDcl_BuyReChargeCard();
            // Deposits are looked up by the patient from the basic info when it is set, otherwise
            // by the invoice's patient ID.
            if(m_objViewer.m_PatientBasicInfo!=null)
            {
                objSvc.m_lngGetDeposit(m_objViewer.m_PatientBasicInfo.PatientID, out dt);
            }
            else if(m_objViewer.InvoiceInfo_VO!=null)
            {
                objSvc.m_lngGetDeposit(m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR, out dt);
            }

            // A deposit row is matched on the current recipe number, placed in quotes inside the
            // filter text.
            DataRow[] drs = dt.Select("outpatrecipeid_chr='" + m_objViewer.CurrRecipeNo + "'");
            if (drs.Length != 0)
            {
                // When a deposit is tied to this recipe, the first combo is moved to index 7, the
                // eighth entry. The deposit's ID, patient, face value and remaining balance are
                // stored under type "7" in the Tag of both the combo and its money box.
                m_objViewer.cboPayMode1.SelectedIndex = 7;
                m_objViewer.lastSelectIndex1 = 7;
                DataRow dr = drs[0];
                clsUseMoneyValueObject objUseMoneyValueObject = new clsUseMoneyValueObject();
                objUseMoneyValueObject.m_strType = "7";
                objUseMoneyValueObject.m_strSeqID = dr["id_vchr"].ToString();
                objUseMoneyValueObject.m_strUserID = m_objViewer.m_PatientBasicInfo != null ? m_objViewer.m_PatientBasicInfo.PatientID : m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR;
                objUseMoneyValueObject.m_decSumMoney = decimal.Parse(dr["denomination_dec"].ToString());
                objUseMoneyValueObject.m_decCanReturnMoney = decimal.Parse(dr["remainder_dec"].ToString());

                m_objViewer.txtPayMode1Money.Tag = objUseMoneyValueObject;
                m_objViewer.cboPayMode1.Tag = objUseMoneyValueObject;

                //门诊清退
                m_objViewer.cboPayMode2.SelectedIndex = 0;
                m_objViewer.lastSelectIndex2 = 0;
                m_objViewer.m_mthGetRechargeAndDeposit();
            }
            
            #region 当前院区使用健一请用
            // For this client only the money pay-type label is hidden.
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.SichuanOlympicClient)
            {
                m_objViewer.lblMoneyPayType.Visible = false;
            }
            else if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.NanTongFiveApply))
            {
                // For this derive version the first combo and its label are hidden and disabled.
                // Three name-only rows are added to the third combo's own table, and the last
                // row's text changes in part-return mode. The third combo then takes the viewer's
                // default index and is locked together with its money box.
                m_objViewer.lblMoneyPayType.Visible = false;
                m_objViewer.cboPayMode1.Enabled = false;
                m_objViewer.cboPayMode1.Visible = false;
                DataTable dtPayMode3 = (DataTable)m_objViewer.cboPayMode3.DataSource;
                dtPayMode3.Rows.Add("7.");
                dtPayMode3.Rows.Add("8.");
                if(m_objViewer.PartReturnFlag)
                {
                    dtPayMode3.Rows.Add("9.(退)VIP预交金");
                }
                else
                {
                dtPayMode3.Rows.Add("9.VIP预交金");
                }
                m_objViewer.cboPayMode3.SelectedIndex = m_objViewer.m_intGetPayMode2DefaultIndex();
                m_objViewer.cboPayMode3.Enabled = false;
                m_objViewer.txtPayMode3Money.Enabled = false;

                //新建处方进行自动选中
                m_objViewer.m_mthMakeCboPayModeForHideItem();
            }
            #endregion

            // Selection handling is switched back on only after all combos and defaults are set,
            // so the changes made during setup happen with the flag still false.
            m_objViewer.isSelectChangeHandleOk = true;
        }
        /// <summary>
        /// 加载收费方式
        /// </summary>
        private void m_mthArrearagePayment()
        {
            //总是默认为现金收费

            m_objViewer.isSelectChangeHandleOk = false;

            // This builds the same pay-mode table as m_mthMarkPayment, but the queried pay types
            // keep the order in which they were returned, with no sort.
            DataTable dtTemp = new DataTable();
            dtTemp.Columns.Add("NAME");
            dtTemp.Columns.Add("ID");
            if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BayiAffairClient)
            {
                string[] strPayMode1 = new string[] { "1.现金", "2.银行卡", "3.支票", "4.IC卡", "5.银行汇款单", "6.其他", "7.预存款" };
                for (int i = 0; i < strPayMode1.Length; i++)
                {
                    dtTemp.Rows.Add(strPayMode1[i], i.ToString());
                }

            }
            else 
            {
                String s = clsGlobalParameterSettingTool.s_strGetSysParameterValue("1000", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                DataTable payType = new DataTable();
                getPayType type = new getPayType();
                // The dictionary is cleared for the same reason as above: Add throws on a
                // duplicate key.
                m_dicPayType.Clear();
                type.m_lngGetPayType(out payType);
                if (payType.Rows.Count > 0)
                {
                    for (int i = 0; i < payType.Rows.Count; i++)
                    {
                        DataRow dr = dtTemp.NewRow();
                        dr["NAME"] = payType.Rows[i]["paytype_vchr"].ToString();
                        dr["ID"] = payType.Rows[i]["paytypeid_vchr"].ToString();
                        dtTemp.Rows.Add(dr);

                        m_dicPayType.Add(payType.Rows[i]["paytypeid_vchr"].ToString(), payType.Rows[i]["id_vchr"].ToString());
                    }
                }
            }

            // The combo items are cleared before the new data sources are assigned.
            m_objViewer.cboPayMode1.Items.Clear();
            m_objViewer.cboPayMode2.Items.Clear();
            m_objViewer.cboPayMode3.Items.Clear();

            // Each combo gets its own copy of the table, as in m_mthMarkPayment.
            m_objViewer.cboPayMode1.DataSource = dtTemp.Copy();
            m_objViewer.cboPayMode1.DisplayMember = "NAME";
            m_objViewer.cboPayMode1.ValueMember = "ID";

            m_objViewer.cboPayMode2.DataSource = dtTemp.Copy();
            m_objViewer.cboPayMode2.DisplayMember = "NAME";
            m_objViewer.cboPayMode2.ValueMember = "ID";

            m_objViewer.cboPayMode3.DataSource = dtTemp.Copy();
            m_objViewer.cboPayMode3.DisplayMember = "NAME";
            m_objViewer.cboPayMode3.ValueMember = "ID";

            // Unlike m_mthMarkPayment, there is no deposit lookup or client-specific hiding here.
            // The first combo always starts on its first entry and the other two start empty.
            m_objViewer.cboPayMode1.SelectedIndex = 0;
            m_objViewer.cboPayMode2.SelectedIndex = -1;
            m_objViewer.cboPayMode3.SelectedIndex = -1;

            m_objViewer.isSelectChangeHandleOk = true;
        }
    }
}
