/*
 * Computes the money figures for an outpatient charge or partial return and writes them into the
 * viewer: the total, the insurance or quota account amount, the self-pay, the discount and card
 * parts, the invoice-category grid, the quota panel, default payment or refund amounts and a fresh
 * Invoice_VO. Items from m_objViewer.ChargeItemArr are summed per calc category into a Hashtable
 * of clsBihChargeCat_VO. Those sums are then capped by quotas fetched through chargeService,
 * clsOpdBase or m_lngGetQuota_sollavio. After that, objCalCharge builds invoice categories whose
 * figures replace the earlier sums. Near the start the method removes the line item matching
 * RoundingCode, and near the end it may build and append a new one, so a later call can sum the
 * items without it. The results stay in shared fields such as decTotalSum, decAcctSum, decSbSum,
 * decRoundSum, ChargeCatArr_GF and Invoice_VO, and decRoundSum from the previous call feeds the
 * insurance ratio.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ValueObject;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Opd.ValueObject;
using Mkt.Tool.ValueObject;
using jalmeDor.Opd.Control;

namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoningNew : clsController_Base
    {
        /// <summary>
        /// 计算处方应付费用合计
        /// </summary>
        public void m_mthComputeSum(bool p_blnModifyGYYBAcct)
        {
            // Evaluated once and reused: it selects the delegated path just below, the closing
            // block that hands category totals to m_mthCalcRecompute_obdatix, the refund captions
            // for paytype_int "3" and "6", and the ReturnType "1" checks.
            bool blnVersionChecking = clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.公主项目);
            if (blnVersionChecking && this.m_objViewer.GzProChargesPayTypeIDArr2.Contains(this.m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
            {
                // When the 公主项目 check passes and the invoice pay type is in
                // GzProChargesPayTypeIDArr2, m_mthComputeSum_cqgf does the whole job, and none of
                // the labels, the grid or Invoice_VO below are touched here.
                m_mthComputeSum_cqgf();
                return;
            }

            // With no charge items the method returns before resetting anything, so labels, totals
            // and Invoice_VO keep the values from the previous call.
            if (m_objViewer.ChargeItemArr == null || m_objViewer.ChargeItemArr.Count == 0)
            {
                return;
            }

            // Set to true once a quota computation has filled htCat; it later switches the invoice
            // grid to per-category quota columns and shows the quota panel.
            bool blnToOHTAcctFlag = false;
            // Keyed by CalcTypeID. Each clsBihChargeCat_VO sums, for items whose Scale is not 100,
            // Total into TotalSum and Total minus SBTotal into AcctSum; the capping steps
            // overwrite these with quota-limited figures.
            Hashtable htCat = new Hashtable();
            // Drug sums: decMedSum takes every drug total, decMedAcctSum the totals of drugs whose
            // Scale is not 100, decZJAcctSum their Total minus SBTotal, and decMedOtherScale the
            // SBTotal of Scale 100 drugs; decXNHNOQuota receives the drug quota.
            decimal decXNHNOQuota = 0, decMedSum = 0, decMedAcctSum = 0, decZJAcctSum = 0, decMedOtherScale = 0;
            // Default cap for the other-items group, replaced by a quota lookup or by system
            // parameter "0120" before it is used.
            decimal decMinusLimit = 300;
            decimal decOtherSum = 0, decOtherAcctSum = 0, decOtherAcct = 0, decOtherScale = 0;
            // Default cap for the group picked by parameter "0298"; in the category-quota path it
            // is overwritten by quota type 2 or by the split rule before use.
            decimal decZJLimit = 300;
            // decZJSum, decOtherSum and decOtherPointSum take every item of their group, while
            // decZJAcctTotal and decOtherAcctSum take only items whose Scale is not 100.
            // decZJAcct, decOtherAcct and decOtherPointAcct take Total minus SBTotal of every item
            // in the group; decRYUseOhterLimitSum receives the combined limit of quota type 4.
            decimal decZJSum = 0, decZJAcctTotal = 0, decZJAcct = 0, decRYUseOhterLimitSum = 0, decOtherPointSum = 0, decOtherPointAcct = 0;
            //按类别限额计算的医院
            bool blnCatQuota = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.九院
                            || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.selvibex;
            // Maps each InvTypeID to the distinct CalcTypeIDs seen under it; the quota grid and
            // the quota panel use it to tie calc categories in htCat back to invoice categories.
            Dictionary<string, List<string>> dicCalCatArr_Invoice = new Dictionary<string, List<string>>();
            // Stays 100 unless the quota path reads the pay-type scale; only the quota panel uses
            // it, to show dectopaySum times decPayScale percent.
            decimal decPayScale = 100;
            // Holds the result code of several lookups; in the quota branch a value above 0 means
            // a quota was found.
            long dgenHJ = 0;
            // Here the totals come straight from decSum: no item sums, quota, rounding line or
            // grid refresh take place, and decAcctSum, decLoveHeartSum and decCard keep the values
            // the fields already hold when the labels and Invoice_VO are filled.
            if (m_objViewer.ArrearageF == 1)  //测试版的收款时的计算
            {
                decTotalSum = m_objViewer.decSum;
                decSbSum = m_objViewer.decSum;
            }
            else
            {
                // Clears the quota result, so a call that finds no quota leaves GFChargeFlag false
                // and GFAcctSum zero; YBChargeFlag restarts from YBFlag.
                m_objViewer.objCalCharge.GFAcctSum = decimal.Zero;
                m_objViewer.objCalCharge.GFChargeFlag = false;
                m_objViewer.objCalCharge.YBChargeFlag = YBFlag;
                // Recomputes YBScale from the insurance amount and the total shown by the previous
                // run, with decRoundSum, the rounding line amount from last time, taken out of the
                // denominator.
                if (m_objViewer.objCalCharge.YBChargeFlag &&
                    clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Tag) > decimal.Zero)
                {
                    if (clsGlobalValueTool.m_blnDeriveVersionChecking(enmDeriveVersion.公主项目))
                    {
                        // Example: YBAcctSum 33.3333 against a net total of 100 gives 100 - 33.333
                        // = 66.667 here, while the floor in the other build gives 100 - 33 = 67.
                        m_objViewer.objCalCharge.YBScale = 100 - Math.Round(m_objViewer.objCalCharge.YBAcctSum / (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Tag) - decRoundSum) * 100, 3);
                    }
                    else
                    {
                        m_objViewer.objCalCharge.YBScale = 100 - Math.Floor(m_objViewer.objCalCharge.YBAcctSum / (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Tag) - decRoundSum) * 100);
                    }
                }
                // On every normal call the shared totals are rebuilt from zero; decDeposit is set
                // again only when pay mode "7" is chosen.
                decTotalSum = 0;
                decAcctSum = 0;
                decSbSum = 0;
                decDeposit = 0;

                //添加舍入项
                if (m_objViewer.RoundingRule != "0")
                {
                    // With insurance enabled and YBCity "003" the previous rounding line stays in
                    // place. Otherwise the first item matching RoundingCode is removed from the
                    // recipe list and from ChargeItemArr, so the sums below leave it out.
                    if (!m_objViewer.btnYB.Enabled || m_objViewer.YBCity != "003")
                    {
                        // During a partial return the rounding line's charge item is kept in
                        // PartReturnRecipeItemArr rather than RecipeDetailArr, which matches where
                        // it is added at the end.
                        if (m_objViewer.PartReturnFlag)
                        {
                            for (int i = 0; i < m_objViewer.PartReturnRecipeItemArr.Count; i++)
                            {
                                if (((clsOutPatientChargeItem_VO)m_objViewer.PartReturnRecipeItemArr[i]).ItemID == m_objViewer.RoundingCode)
                                {
                                    m_objViewer.PartReturnRecipeItemArr.RemoveAt(i);
                                    // Only the first match is taken out, and break also avoids
                                    // skipping the item that shifts into index i.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            for (int i = 0; i < m_objViewer.RecipeDetailArr.Count; i++)
                            {
                                if (((clsRecipeDetail_VO)m_objViewer.RecipeDetailArr[i]).strCharegeItemID == m_objViewer.RoundingCode)
                                {
                                    m_objViewer.RecipeDetailArr.RemoveAt(i);
                                    break;
                                }
                            }
                        }

                        for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                        {
                            if (((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).ItemID == m_objViewer.RoundingCode)
                            {
                                m_objViewer.ChargeItemArr.RemoveAt(i);
                                break;
                            }
                        }
                    }
                }
                ///计算总价，发生金额
                for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                {
                    // decTotalSum is the gross of every remaining item and decSbSum its self-pay
                    // part; the insurance or quota steps below may replace both.
                    decTotalSum += ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).Total;
                    decSbSum += ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).SBTotal;
                }

                //医保计算
                if (m_objViewer.btnYB.Enabled)
                {
                    // A positive insurance amount is taken as is; zero is accepted only for
                    // telnenia. Otherwise a non-zero earlier YBAcctSum stands and self-pay is
                    // recomputed from it.
                    decimal deAcctSum = chargeService.m_decGetRecipeYBSum(FirstRecipeID, ref m_strYBType, p_blnModifyGYYBAcct, m_objViewer.objCalCharge.YBAcctSum);
                    if (deAcctSum > decimal.Zero || (deAcctSum == decimal.Zero && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.telnenia))
                    {
                        m_objViewer.objCalCharge.YBAcctSum = deAcctSum;
                        decAcctSum = deAcctSum;
                        // Example: 120.00 in total with 80.00 covered gives a self-pay of 40.00.
                        decSbSum = decTotalSum - m_objViewer.objCalCharge.YBAcctSum;
                        m_objViewer.objCalCharge.YBChargeFlag = true;
                    }
                    else
                    {
                        // A zero or negative new amount with a non-zero earlier YBAcctSum keeps
                        // that earlier amount, and decAcctSum stays 0 in this case.
                        if (m_objViewer.objCalCharge.YBAcctSum != decimal.Zero)
                        {
                            decSbSum = decTotalSum - m_objViewer.objCalCharge.YBAcctSum;
                            m_objViewer.objCalCharge.YBChargeFlag = true;
                        }
                    }
                }
                //非医保计算
                string strPayType = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim();

                // The quota source is the first that applies. Category-quota hjalririas use
                // m_lngGetQuota_sollavio type 1. Others use m_decNOQuota when it is positive.
                // Otherwise the quota is looked up by patient for GzProChargesPayTypeIDArr1, or by
                // pay type for GzProChargesPayTypeIDArr2. A pay type in neither list leaves dgenHJ
                // at 0 and skips the whole quota block.
                if (blnCatQuota || m_objViewer.YBCity == "005" || m_objViewer.YBCity == "016")
                {
                    if (blnCatQuota)
                    {
                        // Category-quota hjalririas take the drug quota from quota type 1, which
                        // fills decXNHNOQuota.
                        dgenHJ = m_lngGetQuota_sollavio(1, out decXNHNOQuota);
                    }
                    else if (m_objViewer.m_decNOQuota > 0)
                    {
                        dgenHJ = 1;
                        // dgenHJ is forced to 1 so the quota block below runs with the viewer's
                        // preset quota.
                        decXNHNOQuota = m_objViewer.m_decNOQuota;
                    }
                    else
                    {
                        clsOpdBase objOpdBase = new clsOpdBase();

                        if (m_objViewer.GzProChargesPayTypeIDArr1.Contains(strPayType))
                        {
                            string strPatientID = this.m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR.Trim();
                            dgenHJ = objOpdBase.m_lngGetQuota(1, strPatientID, m_objViewer.m_strTechnicalRank, ref decXNHNOQuota);
                        }
                        else if (m_objViewer.GzProChargesPayTypeIDArr2.Contains(strPayType))
                        {
                            dgenHJ = objOpdBase.m_lngGetQuota(2, strPayType, m_objViewer.m_strTechnicalRank, ref decXNHNOQuota);
                        }

                        objOpdBase = null;
                    }
                    // Everything up to the GFAcctSum assignment runs only when a quota source
                    // answered; otherwise GFChargeFlag stays false and the sums from the items or
                    // from insurance stand.
                    if (dgenHJ > 0)
                    {
                        //把误差加到最大的收费项目上
                        decimal decError = 0;
                        // Index of the item with the largest Total; the strict comparison keeps
                        // the first of equal totals.
                        int intMedMaxSumFlag = 0;
                        for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                        {
                            clsOutPatientChargeItem_VO objIOCHistoryRecord = (clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i];
                            // Each item adds the gap between its nominal self-pay share, Total
                            // times Scale percent, and its stored SBTotal. Example: Total 10.005
                            // at Scale 20 against SBTotal 2.00 adds 0.001.
                            decError += (objIOCHistoryRecord.Total * objIOCHistoryRecord.Scale / 100) - objIOCHistoryRecord.SBTotal;
                            if (objIOCHistoryRecord.Total > ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[intMedMaxSumFlag]).Total)
                            {
                                intMedMaxSumFlag = i;
                            }
                        }
                        if (decError != 0)
                        {
                            // decErrorSign is 1 or -1. The error's size is then moved by its
                            // third-decimal digit, so an error with three decimals lands on a
                            // whole hundredth, and a digit of 5 or more goes away from zero.
                            decimal decErrorSign = decError / Math.Abs(decError);
                            string str_decError = decError.ToString("0.000");
                            decimal decErrorRound = 0;
                            // Reads the last digit of the error formatted to three places.
                            // Example: 0.017 gives 7, so 0.003 is added to reach 0.020; -0.012
                            // gives 2, so 0.002 comes off its size to reach -0.010.
                            decimal decErrorTail = decimal.Parse(str_decError.Substring(str_decError.Length - 1, 1));
                            if (decErrorTail < 5)
                            {
                                decErrorRound = -1 * decErrorTail;
                            }
                            else
                            {
                                decErrorRound = 10 - decErrorTail;
                            }
                            decErrorRound = decErrorRound * 0.001M;
                            decError = decErrorSign * (Math.Abs(decError) + decErrorRound);
                            //处理Sbtotal
                            ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[intMedMaxSumFlag]).SBTotal += decError;
                        }
                        // marrMed collects the CalcTypeID of every drug item whose Scale is not
                        // 100, repeats included; the non-category paths use it to collapse all
                        // drug categories into one entry.
                        ArrayList marrMed = new ArrayList();

                        // Each list records a CalcTypeID in the group that first creates its htCat
                        // entry, and later items of any group with the same ID add into that same
                        // entry. The capping loops walk only these lists, so a category first
                        // created by the point group is never scaled.
                        List<string> mCatID = new List<string>();
                        List<string> mOtherCatID = new List<string>();
                        List<string> mZJCatID = new List<string>();
                        //列出计算大类
                        for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                        {
                            clsOutPatientChargeItem_VO objRecipeItem = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;

                            // The invoice-type map is built from every item, whatever its group or
                            // Scale.
                            if (!dicCalCatArr_Invoice.ContainsKey(objRecipeItem.InvTypeID))
                            {
                                List<string> lsCalcCat = new List<string>();
                                lsCalcCat.Add(objRecipeItem.CalcTypeID);
                                dicCalCatArr_Invoice.Add(objRecipeItem.InvTypeID, lsCalcCat);
                            }
                            else if (!dicCalCatArr_Invoice[objRecipeItem.InvTypeID].Contains(objRecipeItem.CalcTypeID))
                            {
                                dicCalCatArr_Invoice[objRecipeItem.InvTypeID].Add(objRecipeItem.CalcTypeID);
                            }
                            // Drug items are those whose InvTypeID is in MedInvoCatArr; Scale 100
                            // drugs add only their SBTotal to decMedOtherScale and stay out of
                            // htCat and the drug quota.
                            if (m_objViewer.MedInvoCatArr.IndexOf(objRecipeItem.InvTypeID) >= 0)   //药品
                            {
                                decMedSum += objRecipeItem.Total;
                                if (objRecipeItem.Scale == 100) //全自费的药品
                                {
                                    decMedOtherScale += objRecipeItem.SBTotal;
                                }
                                else
                                {
                                    decMedAcctSum += objRecipeItem.Total;
                                    decZJAcctSum += (objRecipeItem.Total - objRecipeItem.SBTotal);
                                    if (htCat.ContainsKey(objRecipeItem.CalcTypeID))
                                    {
                                        ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).TotalSum += objRecipeItem.Total;
                                        ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).AcctSum += (objRecipeItem.Total - objRecipeItem.SBTotal);
                                    }
                                    else
                                    {
                                        clsBihChargeCat_VO objVO = new clsBihChargeCat_VO();
                                        objVO.ItemCatID = objRecipeItem.CalcTypeID;
                                        objVO.TotalSum = objRecipeItem.Total;
                                        objVO.AcctSum = objRecipeItem.Total - objRecipeItem.SBTotal;
                                        htCat.Add(objRecipeItem.CalcTypeID, objVO);
                                        mCatID.Add(objRecipeItem.CalcTypeID);
                                    }

                                    marrMed.Add(objRecipeItem.CalcTypeID);
                                }
                            }
                            else if (blnCatQuota)
                            {
                                // Under category quotas the non-drug items split three ways:
                                // InvTypeID found as a substring of system parameter "0298" for
                                // the current hjalriria, then of "0299", and otherwise the point
                                // group.
                                if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0298", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).IndexOf(objRecipeItem.InvTypeID) >= 0)
                                {
                                    decZJSum += objRecipeItem.Total;
                                    if (objRecipeItem.Scale != 100)
                                    {
                                        decZJAcctTotal += objRecipeItem.Total;
                                        if (htCat.ContainsKey(objRecipeItem.CalcTypeID))
                                        {
                                            ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).TotalSum += objRecipeItem.Total;
                                            ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).AcctSum += (objRecipeItem.Total - objRecipeItem.SBTotal);
                                        }
                                        else
                                        {
                                            clsBihChargeCat_VO objVO = new clsBihChargeCat_VO();
                                            objVO.ItemCatID = objRecipeItem.CalcTypeID;
                                            objVO.TotalSum = objRecipeItem.Total;
                                            objVO.AcctSum = objRecipeItem.Total - objRecipeItem.SBTotal;
                                            htCat.Add(objRecipeItem.CalcTypeID, objVO);
                                            mZJCatID.Add(objRecipeItem.CalcTypeID);
                                        }
                                    }
                                    // Counted for every item of this group, Scale 100 ones
                                    // included, and added in full when the group stays under its
                                    // cap.
                                    decZJAcct += objRecipeItem.Total - objRecipeItem.SBTotal;
                                }
                                else if (clsGlobalParameterSettingTool.s_strGetSysParameterValue("0299", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).IndexOf(objRecipeItem.InvTypeID) >= 0)
                                {
                                    decOtherSum += objRecipeItem.Total;
                                    if (objRecipeItem.Scale == 100)
                                    {
                                        decOtherScale += objRecipeItem.SBTotal;
                                    }
                                    else
                                    {
                                        decOtherAcctSum += objRecipeItem.Total;
                                        if (htCat.ContainsKey(objRecipeItem.CalcTypeID))
                                        {
                                            ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).TotalSum += objRecipeItem.Total;
                                            ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).AcctSum += (objRecipeItem.Total - objRecipeItem.SBTotal);
                                        }
                                        else
                                        {
                                            clsBihChargeCat_VO objVO = new clsBihChargeCat_VO();
                                            objVO.ItemCatID = objRecipeItem.CalcTypeID;
                                            objVO.TotalSum = objRecipeItem.Total;
                                            objVO.AcctSum = objRecipeItem.Total - objRecipeItem.SBTotal;
                                            htCat.Add(objRecipeItem.CalcTypeID, objVO);
                                            mOtherCatID.Add(objRecipeItem.CalcTypeID);
                                        }
                                    }
                                    decOtherAcct += objRecipeItem.Total - objRecipeItem.SBTotal;
                                }
                                else
                                {
                                    // Point-group items go into htCat but into no list, so their
                                    // account part decOtherPointAcct is added in full after the
                                    // capping steps.
                                    decOtherPointSum += objRecipeItem.Total;
                                    if (objRecipeItem.Scale != 100)
                                    {
                                        if (htCat.ContainsKey(objRecipeItem.CalcTypeID))
                                        {
                                            ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).TotalSum += objRecipeItem.Total;
                                            ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).AcctSum += (objRecipeItem.Total - objRecipeItem.SBTotal);
                                        }
                                        else
                                        {
                                            clsBihChargeCat_VO objVO = new clsBihChargeCat_VO();
                                            objVO.ItemCatID = objRecipeItem.CalcTypeID;
                                            objVO.TotalSum = objRecipeItem.Total;
                                            objVO.AcctSum = objRecipeItem.Total - objRecipeItem.SBTotal;
                                            htCat.Add(objRecipeItem.CalcTypeID, objVO);
                                        }
                                    }
                                    decOtherPointAcct += objRecipeItem.Total - objRecipeItem.SBTotal;
                                }
                            }
                            else
                            {
                                // Outside category quotas every non-drug item belongs to the other
                                // group.
                                decOtherSum += objRecipeItem.Total;
                                if (objRecipeItem.Scale == 100)
                                {
                                    decOtherScale += objRecipeItem.SBTotal;
                                }
                                else
                                {
                                    decOtherAcctSum += objRecipeItem.Total;
                                    if (htCat.ContainsKey(objRecipeItem.CalcTypeID))
                                    {
                                        ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).TotalSum += objRecipeItem.Total;
                                        ((clsBihChargeCat_VO)htCat[objRecipeItem.CalcTypeID]).AcctSum += (objRecipeItem.Total - objRecipeItem.SBTotal);
                                    }
                                    else
                                    {
                                        clsBihChargeCat_VO objVO = new clsBihChargeCat_VO();
                                        objVO.ItemCatID = objRecipeItem.CalcTypeID;
                                        objVO.TotalSum = objRecipeItem.Total;
                                        objVO.AcctSum = objRecipeItem.Total - objRecipeItem.SBTotal;
                                        htCat.Add(objRecipeItem.CalcTypeID, objVO);
                                        mOtherCatID.Add(objRecipeItem.CalcTypeID);
                                    }
                                }
                                decOtherAcct += objRecipeItem.Total - objRecipeItem.SBTotal;
                            }
                        }

                        decimal decScale = 100;
                        // Looks up the scale for the pay type; the account-paid share of any
                        // capped amount below is (100 - decScale) percent.
                        dgenHJ = chargeService.m_lngGetPayTypeScale(strPayType, out decScale);
                        decPayScale = decScale;
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.fennetra
                            || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.selvibex
                            || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.九院)
                        {
                            // Category-quota hjalririas cap the drugs, the "0298" group and the
                            // "0299" group separately; fennetra caps the drugs and the other group
                            // using parameter "0120".
                            if (blnCatQuota)
                            {
                                #region 药品
                                // Drugs are capped only when the quota is positive and the payable
                                // drug total exceeds it; the quota is then shared over the drug
                                // categories in proportion to their totals.
                                if (decXNHNOQuota > 0 && decMedAcctSum > decXNHNOQuota)
                                {
                                    // Example: quota 500.00 and decScale 20 give 400.00 to the
                                    // account.
                                    decimal decMedQuotaAcct = clsOpdPublic.m_decRound(decXNHNOQuota * (100 - decScale) / 100, 2);
                                    decAcctSum += decMedQuotaAcct;
                                    // decFH is the account-paid percentage, e.g. 80 when decScale
                                    // is 20.
                                    decimal decFH = 100 - decScale;
                                    decimal decCatHighestSum = 0;
                                    decimal decCatHighestAcct = 0;
                                    string strCatIDHighest = string.Empty;
                                    for (int j = 0; j < mCatID.Count; j++)
                                    {
                                        string strCatID = mCatID[j];
                                        if (htCat.ContainsKey(strCatID))
                                        {
                                            clsBihChargeCat_VO objCodmedCatUsedSum = htCat[strCatID] as clsBihChargeCat_VO;
                                            if (strCatIDHighest == string.Empty)
                                            {
                                                strCatIDHighest = strCatID;
                                            }
                                            else
                                            {
                                                if (objCodmedCatUsedSum.TotalSum > ((clsBihChargeCat_VO)htCat[strCatIDHighest]).TotalSum)
                                                {
                                                    strCatIDHighest = strCatID;
                                                }
                                            }
                                            // Example: categories of 600 and 200 against a drug
                                            // total of 800 with quota 500 become 375.00 and
                                            // 125.00, paying 300.00 and 100.00 at decFH 80;
                                            // MedOverstepFlag marks them as capped.
                                            objCodmedCatUsedSum.TotalSum = clsOpdPublic.m_decRound(decXNHNOQuota * objCodmedCatUsedSum.TotalSum / decMedAcctSum, 2);
                                            objCodmedCatUsedSum.AcctSum = clsOpdPublic.m_decRound((objCodmedCatUsedSum.TotalSum * decFH / 100), 2);
                                            decCatHighestSum += objCodmedCatUsedSum.TotalSum;
                                            decCatHighestAcct += objCodmedCatUsedSum.AcctSum;
                                            objCodmedCatUsedSum.MedOverstepFlag = 1;
                                            htCat[strCatID] = objCodmedCatUsedSum;
                                        }
                                    }
                                    // Rounding leftovers go to the largest category, so the
                                    // category totals add up exactly to the quota and their
                                    // account parts to the quota times decFH percent.
                                    if (strCatIDHighest != string.Empty && decCatHighestSum > 0)
                                    {
                                        clsBihChargeCat_VO objCodmedHighest = htCat[strCatIDHighest] as clsBihChargeCat_VO;
                                        objCodmedHighest.TotalSum += (decXNHNOQuota - decCatHighestSum);
                                        objCodmedHighest.AcctSum += decXNHNOQuota * decFH / 100 - decCatHighestAcct;
                                        htCat[strCatIDHighest] = objCodmedHighest;
                                    }
                                }
                                else
                                {
                                    // Under the cap the account gets the uncapped payable drug
                                    // amount.
                                    decAcctSum = decZJAcctSum;
                                }
                                #endregion

                                // True when parameter "1193" splits one combined limit, quota type
                                // 4, between the other group and the "0298" group instead of using
                                // their separate limits.
                                bool blnOhterOnlyRegist = false;
                                if (decOtherAcctSum > 0 && decZJAcctTotal > 0)
                                {
                                    dgenHJ = m_lngGetQuota_sollavio(4, out decRYUseOhterLimitSum);
                                    // The split applies only when both groups have payable items
                                    // and their joint payable total exceeds a positive combined
                                    // limit.
                                    if (decRYUseOhterLimitSum > decimal.Zero && decOtherAcctSum + decZJAcctTotal > decRYUseOhterLimitSum)
                                    {
                                        string str_CutOhterRule = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1193", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                        if (str_CutOhterRule == "2")
                                        {
                                            // Rule "2" serves the "0298" group first. Example:
                                            // limit 500, "0298" payable 350 and other payable 300
                                            // give decZJLimit 350 and decMinusLimit 150.
                                            decZJLimit = decZJAcctTotal;
                                            if (decZJLimit > decRYUseOhterLimitSum)
                                            {
                                                decZJLimit = decRYUseOhterLimitSum;
                                            }
                                            decMinusLimit = decRYUseOhterLimitSum - decZJLimit;
                                            blnOhterOnlyRegist = true;
                                        }
                                        else if (str_CutOhterRule == "3")
                                        {
                                            // Rule "3" serves the other group first: with the same
                                            // figures decMinusLimit is 300 and decZJLimit 200.
                                            decMinusLimit = decOtherAcctSum;
                                            if (decMinusLimit > decRYUseOhterLimitSum)
                                            {
                                                decMinusLimit = decRYUseOhterLimitSum;
                                            }
                                            decZJLimit = decRYUseOhterLimitSum - decMinusLimit;
                                            blnOhterOnlyRegist = true;
                                        }
                                    }
                                }
                                if (!blnOhterOnlyRegist)
                                {
                                    // Without the split, quota type 3 gives the other-group cap
                                    // and quota type 2 the "0298" cap, replacing the 300 defaults.
                                    m_lngGetQuota_sollavio(3, out decMinusLimit);
                                    m_lngGetQuota_sollavio(2, out decZJLimit);
                                }

                                //计算其它项目的按比例分摊
                                if ((decMinusLimit > decimal.Zero && decOtherAcctSum > decMinusLimit) || (decMinusLimit == decimal.Zero && blnOhterOnlyRegist))
                                {
                                    // Capping runs when the other group's payable total exceeds a
                                    // positive cap, or when the split left that group a zero cap;
                                    // in the second case every other-group category is scaled to
                                    // 0.
                                    decimal decOtherQuotaAcct = 0;
                                    // Pay type "0006" keeps the unrounded account share; other pay
                                    // types round it to two decimals.
                                    if (strPayType == "0006")
                                    {
                                        decOtherQuotaAcct = decMinusLimit * (100 - decScale) / 100;
                                    }
                                    else
                                    {
                                        decOtherQuotaAcct = clsOpdPublic.m_decRound(decMinusLimit * (100 - decScale) / 100, 2);
                                    }
                                    // decAcctSum gains the account share of the cap itself, not
                                    // the sum of the pro-rated category shares.
                                    decAcctSum += decOtherQuotaAcct;
                                    decimal decOtherFH = 100 - decScale;
                                    decimal decOtherCatHighestSum = 0;
                                    string strOtherCatIDHighest = string.Empty;
                                    for (int j = 0; j < mOtherCatID.Count; j++)
                                    {
                                        if (htCat.ContainsKey(mOtherCatID[j]))
                                        {
                                            clsBihChargeCat_VO objCodmedCatUsedSum = htCat[mOtherCatID[j]] as clsBihChargeCat_VO;
                                            if (strOtherCatIDHighest == string.Empty)
                                            {
                                                strOtherCatIDHighest = mOtherCatID[j];
                                            }
                                            else
                                            {
                                                if (objCodmedCatUsedSum.TotalSum > ((clsBihChargeCat_VO)htCat[strOtherCatIDHighest]).TotalSum)
                                                {
                                                    strOtherCatIDHighest = mOtherCatID[j];
                                                }
                                            }
                                            // Same proportional sharing as for the drugs, over the
                                            // other group's payable total.
                                            objCodmedCatUsedSum.TotalSum = clsOpdPublic.m_decRound(decMinusLimit * objCodmedCatUsedSum.TotalSum / decOtherAcctSum, 2);
                                            objCodmedCatUsedSum.AcctSum = clsOpdPublic.m_decRound((objCodmedCatUsedSum.TotalSum * decOtherFH / 100), 2);
                                            decOtherCatHighestSum += objCodmedCatUsedSum.TotalSum;
                                            objCodmedCatUsedSum.MedOverstepFlag = 1;
                                            htCat[mOtherCatID[j]] = objCodmedCatUsedSum;
                                        }
                                    }
                                    if (strOtherCatIDHighest != string.Empty && decOtherCatHighestSum > decimal.Zero)
                                    {
                                        clsBihChargeCat_VO objOtherCodmedHighest = htCat[strOtherCatIDHighest] as clsBihChargeCat_VO;
                                        objOtherCodmedHighest.TotalSum += (decMinusLimit - decOtherCatHighestSum);
                                        // Unlike the drug and "0298" passes, the largest
                                        // category's AcctSum is recomputed from its corrected
                                        // TotalSum instead of being corrected by the difference.
                                        objOtherCodmedHighest.AcctSum = clsOpdPublic.m_decRound(objOtherCodmedHighest.TotalSum * decOtherFH / 100, 2);
                                        htCat[strOtherCatIDHighest] = objOtherCodmedHighest;
                                    }
                                }
                                else
                                {
                                    // Under the cap the other group's real account part is used,
                                    // Scale 100 items included.
                                    decAcctSum += decOtherAcct;
                                }

                                //计算中间项目的按比例分摊
                                if ((decZJLimit > decimal.Zero && decZJAcctTotal > decZJLimit) || (decZJLimit == decimal.Zero && blnOhterOnlyRegist))
                                {
                                    // Same capping for the "0298" group against decZJLimit.
                                    decimal decZJQuotaAcct = 0;
                                    if (strPayType == "0006")
                                    {
                                        decZJQuotaAcct = decZJLimit * (100 - decScale) / 100;
                                    }
                                    else
                                    {
                                        decZJQuotaAcct = clsOpdPublic.m_decRound(decZJLimit * (100 - decScale) / 100, 2);
                                    }
                                    decAcctSum += decZJQuotaAcct;
                                    decimal decZJFH = 100 - decScale;
                                    decimal decZJCatHighestSum = 0;
                                    decimal decZJCatHighestAcct = 0;
                                    string strZJCatIDHighest = string.Empty;
                                    for (int j = 0; j < mZJCatID.Count; j++)
                                    {
                                        if (htCat.ContainsKey(mZJCatID[j]))
                                        {
                                            clsBihChargeCat_VO objCodmedCatUsedSum = htCat[mZJCatID[j]] as clsBihChargeCat_VO;
                                            if (strZJCatIDHighest == string.Empty)
                                            {
                                                strZJCatIDHighest = mZJCatID[j];
                                            }
                                            else
                                            {
                                                if (objCodmedCatUsedSum.TotalSum > ((clsBihChargeCat_VO)htCat[strZJCatIDHighest]).TotalSum)
                                                {
                                                    strZJCatIDHighest = mZJCatID[j];
                                                }
                                            }
                                            // Example: limit 200 against a "0298" payable total of
                                            // 350, split over categories of 210 and 140, gives
                                            // 120.00 and 80.00.
                                            objCodmedCatUsedSum.TotalSum = clsOpdPublic.m_decRound(decZJLimit * objCodmedCatUsedSum.TotalSum / decZJAcctTotal, 2);
                                            objCodmedCatUsedSum.AcctSum = clsOpdPublic.m_decRound((objCodmedCatUsedSum.TotalSum * decZJFH / 100), 2);
                                            decZJCatHighestSum += objCodmedCatUsedSum.TotalSum;
                                            decZJCatHighestAcct += objCodmedCatUsedSum.AcctSum;
                                            objCodmedCatUsedSum.MedOverstepFlag = 1;
                                            htCat[mZJCatID[j]] = objCodmedCatUsedSum;
                                        }
                                    }
                                    if (strZJCatIDHighest != string.Empty && decZJCatHighestSum > decimal.Zero)
                                    {
                                        clsBihChargeCat_VO objCodmedHighest = htCat[strZJCatIDHighest] as clsBihChargeCat_VO;
                                        objCodmedHighest.TotalSum += (decZJLimit - decZJCatHighestSum);
                                        objCodmedHighest.AcctSum += decZJLimit * decZJFH / 100 - decZJCatHighestAcct;
                                        htCat[strZJCatIDHighest] = objCodmedHighest;
                                    }
                                }
                                else
                                {
                                    decAcctSum += decZJAcct;
                                }
                                // The point group has no cap, and its account part is added here
                                // in every category-quota case.
                                decAcctSum += decOtherPointAcct;

                                blnToOHTAcctFlag = true;
                            }
                            else
                            {
                                try
                                {
                                    // The other-group cap comes from system parameter "0120"; an
                                    // exception while reading or converting it sets 300.
                                    decMinusLimit = clsOpdPublic.m_decConvertObjToDecimal(clsGlobalParameterSettingTool.s_strGetSysParameterValue("0120", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                                }
                                catch
                                {
                                    decMinusLimit = 300;
                                }
                                // Here any payable drug total above decXNHNOQuota triggers
                                // capping: all drug entries leave htCat and are replaced by one
                                // entry holding the quota and its account share.
                                if (decMedAcctSum > decXNHNOQuota)
                                {
                                    decimal decMedQuotaAcct = clsOpdPublic.m_decRound(decXNHNOQuota * (100 - decScale) / 100, 2);
                                    decAcctSum += decMedQuotaAcct;
                                    for (int j = 0; j < marrMed.Count; j++)
                                    {
                                        htCat.Remove(marrMed[j].ToString());
                                    }
                                    clsBihChargeCat_VO objMedVO = new clsBihChargeCat_VO();
                                    // marrMed[0] is the CalcTypeID of the first capped drug item;
                                    // that key now carries the whole drug quota with
                                    // MedOverstepFlag 1.
                                    objMedVO.ItemCatID = marrMed[0].ToString();
                                    objMedVO.TotalSum = decXNHNOQuota;
                                    objMedVO.AcctSum = decMedQuotaAcct;
                                    objMedVO.MedOverstepFlag = 1;
                                    htCat.Add(marrMed[0].ToString(), objMedVO);
                                }
                                else
                                {
                                    decAcctSum = decZJAcctSum;
                                }
                                // decZjCatSum totals the htCat entries whose ID is in
                                // ZJCaclCatArr; those categories are kept out of the shared cap.
                                decimal decZjCatSum = 0;
                                foreach (string strZJCatID in m_objViewer.ZJCaclCatArr)
                                {
                                    if (htCat.ContainsKey(strZJCatID))
                                    {
                                        decZjCatSum += (htCat[strZJCatID] as clsBihChargeCat_VO).TotalSum;
                                    }
                                }
                                // Example: other payable 900 with 100 of it in ZJCaclCatArr
                                // categories leaves 800 to compare with the cap.
                                decimal decOtherNoZJSum = decOtherAcctSum - decZjCatSum;
                                if (decOtherNoZJSum > decMinusLimit)
                                {
                                    decimal decOtherQuotaAcct = 0;
                                    if (strPayType == "0006")
                                    {
                                        // Example with cap 300, decScale 20 and decZjCatSum 50:
                                        // pay type "0006" gets 240 + 50 = 290, while other pay
                                        // types get round(350 × 80%) = 280.
                                        decOtherQuotaAcct = decMinusLimit * (100 - decScale) / 100 + decZjCatSum;
                                    }
                                    else
                                    {
                                        decOtherQuotaAcct = clsOpdPublic.m_decRound((decMinusLimit + decZjCatSum) * (100 - decScale) / 100, 2);
                                    }
                                    decAcctSum += decOtherQuotaAcct;
                                    decimal decOtherFH = 100 - decScale;
                                    decimal decOtherCatHighestSum = 0;
                                    string strOtherCatIDHighest = string.Empty;
                                    for (int j = 0; j < mOtherCatID.Count; j++)
                                    {
                                        // Categories in ZJCaclCatArr keep their own totals; only
                                        // the rest are shared out over decOtherNoZJSum.
                                        if (!m_objViewer.ZJCaclCatArr.Contains(mOtherCatID[j]) && htCat.ContainsKey(mOtherCatID[j]))
                                        {
                                            clsBihChargeCat_VO objCodmedCatUsedSum = htCat[mOtherCatID[j]] as clsBihChargeCat_VO;
                                            if (strOtherCatIDHighest == string.Empty)
                                            {
                                                strOtherCatIDHighest = mOtherCatID[j];
                                            }
                                            else
                                            {
                                                if (objCodmedCatUsedSum.TotalSum > ((clsBihChargeCat_VO)htCat[strOtherCatIDHighest]).TotalSum)
                                                {
                                                    strOtherCatIDHighest = mOtherCatID[j];
                                                }
                                            }
                                            objCodmedCatUsedSum.TotalSum = clsOpdPublic.m_decRound(decMinusLimit * objCodmedCatUsedSum.TotalSum / decOtherNoZJSum, 2);
                                            objCodmedCatUsedSum.AcctSum = clsOpdPublic.m_decRound((objCodmedCatUsedSum.TotalSum * decOtherFH / 100), 2);
                                            decOtherCatHighestSum += objCodmedCatUsedSum.TotalSum;
                                            objCodmedCatUsedSum.MedOverstepFlag = 1;
                                            htCat[mOtherCatID[j]] = objCodmedCatUsedSum;
                                        }
                                    }
                                    if (strOtherCatIDHighest != string.Empty && decOtherCatHighestSum > decimal.Zero)
                                    {
                                        clsBihChargeCat_VO objOtherCodmedHighest = htCat[strOtherCatIDHighest] as clsBihChargeCat_VO;
                                        objOtherCodmedHighest.TotalSum += (decMinusLimit - decOtherCatHighestSum);
                                        objOtherCodmedHighest.AcctSum = clsOpdPublic.m_decRound(objOtherCodmedHighest.TotalSum * decOtherFH / 100, 2);
                                        htCat[strOtherCatIDHighest] = objOtherCodmedHighest;
                                    }
                                }
                                else
                                {
                                    decAcctSum += decOtherAcct;
                                }
                                blnToOHTAcctFlag = true;
                            }
                        }
                        else
                        {
                            // The remaining hjalririas collapse all drugs into one capped entry
                            // and add the other group's account part uncapped. Example: quota 500,
                            // decScale 20 and decOtherAcct 100 give decAcctSum 500 and a drug
                            // entry AcctSum of 400.
                            if (decMedAcctSum > decXNHNOQuota)
                            {
                                decAcctSum = clsOpdPublic.m_decRound(decXNHNOQuota * (100 - decScale) / 100, 2) + decOtherAcct;
                                for (int j = 0; j < marrMed.Count; j++)
                                {
                                    htCat.Remove(marrMed[j].ToString());
                                }
                                clsBihChargeCat_VO objMedVO = new clsBihChargeCat_VO();
                                objMedVO.ItemCatID = marrMed[0].ToString();
                                objMedVO.TotalSum = decXNHNOQuota;
                                objMedVO.AcctSum = decAcctSum - decOtherAcct;
                                objMedVO.MedOverstepFlag = 1;
                                htCat.Add(marrMed[0].ToString(), objMedVO);
                            }
                            else
                            {
                                // Under the quota the account is the payable drug part plus the
                                // other group's part.
                                decAcctSum = decZJAcctSum + decOtherAcct;
                            }
                            blnToOHTAcctFlag = true;
                        }

                        // Self-pay is rounded to ten cents only for hjalririas outside these three.
                        if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.fennetra
                            && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.selvibex
                            && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.九院)
                        {
                            //自付金额舍入到角
                            decimal decSelfSum = 0;
                            // Self-pay is summed as TotalSum minus AcctSum over htCat, and its
                            // cent digit is rounded to ten cents by moving the difference into the
                            // account.
                            ArrayList arrCat = new ArrayList();
                            arrCat.AddRange(htCat.Values);
                            for (int j = 0; j < arrCat.Count; j++)
                            {
                                decSelfSum += ((clsBihChargeCat_VO)arrCat[j]).TotalSum - ((clsBihChargeCat_VO)arrCat[j]).AcctSum;
                            }
                            string strSelfSum = decSelfSum.ToString("0.00");
                            int intRound = 0;
                            // Example: self-pay 12.34 gives tail 4 and decRound -0.04, so the
                            // account rises by 0.04 and self-pay becomes 12.30; 12.36 gives
                            // decRound 0.04 and self-pay 12.40.
                            int intTail = int.Parse(strSelfSum.Substring(strSelfSum.Length - 1, 1));
                            if (intTail < 5)
                            {
                                intRound = -1 * intTail;
                            }
                            else
                            {
                                intRound = 10 - intTail;
                            }
                            decimal decRound = clsOpdPublic.m_decConvertObjToDecimal(intRound * 0.01);
                            // The same correction is applied to the category that the Hashtable
                            // enumerates first.
                            if (intRound != 0)
                            {
                                ((clsBihChargeCat_VO)htCat[((clsBihChargeCat_VO)arrCat[0]).ItemCatID]).AcctSum -= decRound;
                            }
                            // decAcctSum is rounded to two decimals before the correction.
                            decAcctSum = clsOpdPublic.m_decRound(decAcctSum, 2) - decRound;
                        }
                        // GFAcctSum keeps the quota account amount; decAcctSum itself is zeroed
                        // again before the invoice-category step.
                        m_objViewer.objCalCharge.GFAcctSum = decAcctSum;
                        m_objViewer.objCalCharge.GFChargeFlag = true;
                    }
                }

                // A rounding line is built when RoundingRule is not "0", except for YBFlag
                // patients whose YBAcctSum equals the total or who also pay by IC card.
                if (m_objViewer.RoundingRule != "0")
                {
                    bool blnRoundingRuleFlag = true;
                    if (YBFlag)
                    {
                        if (decTotalSum == m_objViewer.objCalCharge.YBAcctSum)
                        {
                            blnRoundingRuleFlag = false;
                        }
                        else if (m_blnICCardPay)   //医保患者同时使用IC卡支付时，不做处理
                        {
                            blnRoundingRuleFlag = false;
                        }
                    }
                    if (blnRoundingRuleFlag)
                    {
                        string strTemp = "";
                        if (blnToOHTAcctFlag)
                        {
                            // With quota results the self-pay to round is total minus account;
                            // without them it is the self-pay from the item sums or the insurance
                            // step.
                            strTemp = Convert.ToDecimal(decTotalSum - decAcctSum).ToString("0.00");
                        }
                        else
                        {
                            strTemp = decSbSum.ToString("0.00");
                        }

                        int intDifference = 0;

                        // Rules "5" and "6" look at the last two digits, the cents, and the other
                        // rules at the last digit.
                        if (m_objViewer.RoundingRule == "5" || m_objViewer.RoundingRule == "6")
                        {
                            intDifference = int.Parse(strTemp.Substring(strTemp.Length - 2, 2));
                        }
                        else
                        {
                            intDifference = int.Parse(strTemp.Substring(strTemp.Length - 1, 1));
                        }
                        // A self-pay already ending in 0, or in 00 for rules "5" and "6", gets no
                        // rounding line.
                        if (intDifference > 0)
                        {
                            int intRoundingPrice = 0;
                            // Rule "1" rounds the cents to the nearest ten: 23.47 gets +3 to reach
                            // 23.50, and 23.43 gets -3 to reach 23.40.
                            if (m_objViewer.RoundingRule == "1")
                            {
                                if (intDifference < 5)
                                {
                                    intRoundingPrice = -1 * intDifference;
                                }
                                else
                                {
                                    intRoundingPrice = 10 - intDifference;
                                }
                            }
                            else if (m_objViewer.RoundingRule == "5")
                            {
                                // Rule "5" rounds the cents to 0, 50 or 100. Up to 30 goes down
                                // (23.25 to 23.00), 31 to 48 goes up to 50 (23.47 to 23.50), 49 to
                                // 80 goes to 50 (23.62 to 23.50), and above 80 goes up (23.85 to
                                // 24.00).
                                if (intDifference <= 30)
                                {
                                    intRoundingPrice = -1 * (intDifference);
                                }
                                else if (intDifference > 30 && intDifference <= 80)
                                {
                                    if (intDifference > 30 && intDifference < 49)
                                    {
                                        intRoundingPrice = 50 - intDifference;
                                    }
                                    else
                                    {
                                        intRoundingPrice = -1 * (intDifference - 50);
                                    }
                                }
                                else if (intDifference > 80)
                                {
                                    intRoundingPrice = 100 - intDifference;
                                }
                            }
                            else if (m_objViewer.RoundingRule == "6")
                            {
                                // Rule "6" differs only at the edges: 30 goes up to 50 and 80 up
                                // to 100, where rule "5" sends them to 0 and 50.
                                if (intDifference < 30)
                                {
                                    intRoundingPrice = -1 * (intDifference);
                                }
                                else if (intDifference >= 30 && intDifference < 80)
                                {
                                    if (intDifference >= 30 && intDifference < 49)
                                    {
                                        intRoundingPrice = 50 - intDifference;
                                    }
                                    else
                                    {
                                        intRoundingPrice = -1 * (intDifference - 50);
                                    }
                                }
                                else if (intDifference >= 80)
                                {
                                    intRoundingPrice = 100 - intDifference;
                                }
                            }
                            // Any other RoundingRule leaves intRoundingPrice at 0, so no line is
                            // added. The value becomes the rounding item's quantity, and the line
                            // amount is the item's unit price times that quantity, rounded to two
                            // decimals.
                            if (intRoundingPrice != 0)
                            {
                                DataTable dtbl;
                                // The rounding item's price, name, spec, unit, invoice and calc
                                // types, code and insurance code come from the first row returned
                                // for RoundingCode.
                                dgenHJ = chargeService.m_lngGetRoundingItem(m_objViewer.RoundingCode, out dtbl);
                                if (dgenHJ > 0 && dtbl.Rows.Count > 0)
                                {
                                    DataRow dr = dtbl.Rows[0];
                                    clsRecipeDetail_VO roundingRecipeItem = new clsRecipeDetail_VO();
                                    if (m_objViewer.PartReturnFlag)
                                    {
                                        roundingRecipeItem.m_strExecDeptID = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                        roundingRecipeItem.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(intRoundingPrice);
                                        roundingRecipeItem.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["itemprice_mny"].ToString());
                                        roundingRecipeItem.decSumMoney = clsOpdPublic.m_decRound(roundingRecipeItem.decPrice * roundingRecipeItem.decQuantity, 2);
                                        roundingRecipeItem.m_strItemname = dr["itemname_vchr"].ToString().Trim();
                                        roundingRecipeItem.m_strItemspec = dr["itemspec_vchr"].ToString().Trim();
                                        roundingRecipeItem.strUint = dr["itemunit_chr"].ToString().Trim();
                                        // decRoundSum keeps this amount for the self-pay panel
                                        // below and for the YBScale ratio on the next call.
                                        decRoundSum = roundingRecipeItem.decSumMoney;
                                        roundingRecipeItem.decDiscount = 100;
                                        roundingRecipeItem.strCharegeItemID = m_objViewer.RoundingCode;
                                        roundingRecipeItem.strType = "0006";

                                        roundingRecipeItem.m_decDosage = 0;
                                        roundingRecipeItem.m_intDeptmed = 0;
                                        roundingRecipeItem.m_blnMedStoreFlag = false;
                                        roundingRecipeItem.m_strExecDeptID = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                        roundingRecipeItem.m_strExecDeptName = this.m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                        // During a partial return the recipe line is parked in
                                        // PartReturnRoundRecipeVO instead of RecipeDetailArr.
                                        PartReturnRoundRecipeVO = roundingRecipeItem;
                                    }
                                    else
                                    {
                                        // The row, second-row and bill numbers are the recipe
                                        // order count plus 100, e.g. "103" with three orders. The
                                        // recipe ID is taken from the first recipe detail, so
                                        // RecipeDetailArr must not be empty here.
                                        roundingRecipeItem.strRowNO = Convert.ToString(m_objViewer.RecipeOrderArr.Count + 100);
                                        roundingRecipeItem.strRowNO2 = roundingRecipeItem.strRowNO;
                                        roundingRecipeItem.strBillNO = roundingRecipeItem.strRowNO;
                                        decRoundSum = clsOpdPublic.m_decConvertObjToDecimal(dr["itemprice_mny"].ToString()) * clsOpdPublic.m_decConvertObjToDecimal(intRoundingPrice);
                                        decRoundSum = clsOpdPublic.m_decRound(decRoundSum, 2);
                                        roundingRecipeItem.decDiscount = 100;
                                        roundingRecipeItem.decPrice = clsOpdPublic.m_decConvertObjToDecimal(dr["itemprice_mny"].ToString());
                                        roundingRecipeItem.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(intRoundingPrice);
                                        roundingRecipeItem.decSumMoney = decRoundSum;
                                        roundingRecipeItem.strCharegeItemID = m_objViewer.RoundingCode;
                                        roundingRecipeItem.strType = "0006";

                                        roundingRecipeItem.m_strOutpatRecipeID = ((clsRecipeDetail_VO)m_objViewer.RecipeDetailArr[0]).m_strOutpatRecipeID;
                                        roundingRecipeItem.m_strItemspec = dr["itemspec_vchr"].ToString().Trim();
                                        roundingRecipeItem.m_decDosage = 0; ;
                                        roundingRecipeItem.m_strDosageunit = "";
                                        roundingRecipeItem.m_strItemname = dr["itemname_vchr"].ToString().Trim();
                                        roundingRecipeItem.strUint = dr["itemunit_chr"].ToString().Trim();
                                        roundingRecipeItem.m_intDeptmed = 0;
                                        roundingRecipeItem.m_blnMedStoreFlag = false;
                                        roundingRecipeItem.m_strExecDeptID = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                        roundingRecipeItem.m_strExecDeptName = this.m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                        roundingRecipeItem.m_intIsPatMed = 0;//不是外带药
                                        m_objViewer.RecipeDetailArr.Add(roundingRecipeItem);
                                    }

                                    // The matching charge item is fully self-paid, with Scale 100
                                    // and SBTotal equal to Total. It carries RoundingCode as
                                    // ItemID, which is what the removal loop of the next call
                                    // looks for.
                                    clsOutPatientChargeItem_VO objIOCHistoryRecord = new clsOutPatientChargeItem_VO();
                                    objIOCHistoryRecord.ItemID = m_objViewer.RoundingCode;
                                    objIOCHistoryRecord.InvTypeID = dr["itemopinvtype_chr"].ToString().Trim();
                                    objIOCHistoryRecord.CalcTypeID = dr["itemopcalctype_chr"].ToString().Trim();
                                    objIOCHistoryRecord.ExecDeptID = roundingRecipeItem.m_strExecDeptID;
                                    objIOCHistoryRecord.Qty = roundingRecipeItem.decQuantity;
                                    objIOCHistoryRecord.Price = roundingRecipeItem.decPrice;
                                    objIOCHistoryRecord.Scale = 100;
                                    objIOCHistoryRecord.Total = roundingRecipeItem.decSumMoney;
                                    objIOCHistoryRecord.ItemCode = dr["tempitemcode"].ToString().Trim();
                                    objIOCHistoryRecord.QueryCode = dr["tempitemcode"].ToString().Trim();
                                    objIOCHistoryRecord.ItemName = roundingRecipeItem.m_strItemname;
                                    objIOCHistoryRecord.InvTypeName = dr["itemopinvtype_chr"].ToString().Trim();
                                    objIOCHistoryRecord.Standard = roundingRecipeItem.m_strItemspec;
                                    objIOCHistoryRecord.Unit = roundingRecipeItem.strUint;
                                    objIOCHistoryRecord.ScaleVal = "100%";
                                    objIOCHistoryRecord.SBTotal = roundingRecipeItem.decSumMoney;
                                    objIOCHistoryRecord.YBItemCode = dr["insuranceid_chr"].ToString().Trim();  //获取保险编码                                    
                                    objIOCHistoryRecord.YBCateCode = "";                                      //获取保险类别
                                    // An empty executing department is stored as "*".
                                    if (objIOCHistoryRecord.ExecDeptID == "")
                                    {
                                        objIOCHistoryRecord.ExecDeptID = "*";
                                    }
                                    objIOCHistoryRecord.m_strDeptId = m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    objIOCHistoryRecord.m_strDeptName = m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                    objIOCHistoryRecord.m_strDocId = m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;
                                    objIOCHistoryRecord.m_strDocName = m_objViewer.InvoiceInfo_VO.m_strDOCTORNAME_CHR;
                                    objIOCHistoryRecord.m_strFreqId = "";
                                    objIOCHistoryRecord.m_strFreqName = "";
                                    objIOCHistoryRecord.m_strUsageId = "";
                                    objIOCHistoryRecord.m_strUsageName = "";
                                    m_objViewer.ChargeItemArr.Add(objIOCHistoryRecord);
                                    // The same object is also added to PartReturnRecipeItemArr
                                    // with the first entry's RecipeID, so that list must hold at
                                    // least one item.
                                    if (m_objViewer.PartReturnFlag)
                                    {
                                        objIOCHistoryRecord.RecipeID = ((clsOutPatientChargeItem_VO)m_objViewer.PartReturnRecipeItemArr[0]).RecipeID;
                                        m_objViewer.PartReturnRecipeItemArr.Add(objIOCHistoryRecord);
                                    }
                                }
                            }
                        }
                    }

                }
                // All totals restart from zero; from here on they come from the invoice categories
                // that objCalCharge builds out of ChargeItemArr, now including any rounding line.
                decTotalSum = 0;
                decAcctSum = 0;
                decLoveHeartSum = 0;
                decCard = 0;
                // Same three hjalririas as in the quota branch; only with them does the grid show
                // quota columns.
                bool blnZejiang = (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.fennetra
                                || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.selvibex
                                || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.九院
                                );

                //从数据库获得收费大类的相关信息
                m_objViewer.objCalCharge.m_mthFillDsValue(m_objViewer.m_blnIsLoveHeart, m_objViewer.ChargeItemArr);
                // A -1 result closes the viewer and returns before the labels or Invoice_VO are
                // touched.
                if (m_objViewer.objCalCharge.m_intGetInvoCatDet(out InvoCatArr) == -1)
                {
                    m_objViewer.Close();
                    return;
                }

                // Quota layout: for each invoice category, column 2 shows the quota account part
                // and column 3 the quota-limited total, both summed over its calc categories in
                // htCat. The footer totals still come from InvoCatArr.
                if (blnToOHTAcctFlag && blnZejiang)
                {
                    m_objViewer.colFpfl.Width = 70;
                    m_objViewer.colHjze.Width = 70;
                    m_objViewer.colJzje.Width = 70;
                    m_objViewer.colYhje.Width = 70;
                    m_objViewer.colYhje.Visible = true;
                    string[] str;
                    if (InvoCatArr.Count > 0)
                    {
                        m_objViewer.dgInvoiceCat.Rows.Clear();
                        for (int i = 0; i < InvoCatArr.Count; i++)
                        {
                            clsBihInvoiceCat_VO objBihChargeCatSum = InvoCatArr[i] as clsBihInvoiceCat_VO;
                            str = new string[4];
                            str[0] = objBihChargeCatSum.ItemCatName;
                            str[1] = (objBihChargeCatSum.TotalSum).ToString();
                            decimal decTotalSumHJ = 0;
                            decimal decAcctSumHJ = 0;

                            if (dicCalCatArr_Invoice.ContainsKey(objBihChargeCatSum.ItemCatID))
                            {
                                foreach (string strEnuCalcCat in dicCalCatArr_Invoice[objBihChargeCatSum.ItemCatID])
                                {
                                    if (htCat.ContainsKey(strEnuCalcCat))
                                    {
                                        clsBihChargeCat_VO objBihChargeCatGF = htCat[strEnuCalcCat] as clsBihChargeCat_VO;
                                        decTotalSumHJ += objBihChargeCatGF.TotalSum;
                                        decAcctSumHJ += objBihChargeCatGF.AcctSum;
                                    }
                                }
                            }
                            if (decAcctSumHJ > decimal.Zero)
                            {
                                str[2] = decAcctSumHJ.ToString();
                            }
                            else
                            {
                                str[2] = "";
                            }
                            str[3] = decTotalSumHJ.ToString();
                            m_objViewer.dgInvoiceCat.Rows.Add(str);

                            decTotalSum += objBihChargeCatSum.TotalSum;
                            decAcctSum += objBihChargeCatSum.AcctSum;
                            decLoveHeartSum += objBihChargeCatSum.LoveHeartAcctSum;
                        }
                        // m_decTotalYH grows by the summed discount only while it is below that
                        // sum. Example: 0 becomes 12 for a sum of 12, while 20 stays 20.
                        if (m_objViewer.m_decTotalYH < decLoveHeartSum)
                        {
                            m_objViewer.m_decTotalYH += decLoveHeartSum;
                        }
                    }
                }
                else
                {
                    if (InvoCatArr.Count > 0)
                    {
                        string[] str;
                        m_objViewer.dgInvoiceCat.Rows.Clear();
                        for (int i = 0; i < InvoCatArr.Count; i++)
                        {
                            clsBihInvoiceCat_VO objBihChargeCatSum = InvoCatArr[i] as clsBihInvoiceCat_VO;
                            str = new string[4];
                            str[0] = objBihChargeCatSum.ItemCatName;
                            str[1] = (objBihChargeCatSum.TotalSum).ToString();
                            if (objBihChargeCatSum.AcctSum > 0)
                            {
                                str[2] = objBihChargeCatSum.AcctSum.ToString();
                            }
                            else
                            {
                                str[2] = "";
                                // A non-positive account part is blanked and its size is added to
                                // the shown total; e.g. total 50 with account -5 shows 55.
                                str[1] = (objBihChargeCatSum.TotalSum + Math.Abs(objBihChargeCatSum.AcctSum)).ToString();
                            }
                            // Without quota results, column 3 shows the discount part.
                            str[3] = objBihChargeCatSum.LoveHeartAcctSum.ToString();
                            m_objViewer.dgInvoiceCat.Rows.Add(str);

                            decTotalSum += objBihChargeCatSum.TotalSum;
                            decAcctSum += objBihChargeCatSum.AcctSum;
                            decLoveHeartSum += objBihChargeCatSum.LoveHeartAcctSum;
                        }
                        if (m_objViewer.m_decTotalYH < decLoveHeartSum)
                        {
                            m_objViewer.m_decTotalYH += decLoveHeartSum;
                        }
                    }
                }
                // From here on the discount is the viewer's running m_decTotalYH, not this call's
                // sum.
                decLoveHeartSum = m_objViewer.m_decTotalYH;
                decCard = m_objViewer.m_decCard;
                // Example: total 200, account 120, discount 10 and card 5 leave a self-pay of 65.
                decSbSum = decTotalSum - decAcctSum - decLoveHeartSum - decCard;

                decimal decYLGDMedSum = 0, decYLGDPropokeSum = 0;
                bool blnZJAcctFlag = false;

                // Items with m_Prescriptiontype 1 are summed twice. decYLGDMedSum rounds each item
                // to two decimals through formatting and includes m_strComPrescription as a
                // multiplier, while decYLGDPropokeSum keeps the unrounded Price × Qty × Scale%
                // without it.
                for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                {
                    if (((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).m_Prescriptiontype == 1)
                    {
                        clsOutPatientChargeItem_VO objTemp = (clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i];
                        decYLGDMedSum = decYLGDMedSum + clsOpdPublic.m_decConvertObjToDecimal((objTemp.Price * objTemp.Qty * objTemp.m_strComPrescription * objTemp.Scale / 100).ToString("###,##0.00"));
                        //单独计算保留2位小数
                        decYLGDPropokeSum = decYLGDPropokeSum + objTemp.Price * objTemp.Qty * objTemp.Scale / 100;
                        // Any such item also turns off the final self-pay reconciliation.
                        blnZJAcctFlag = true;
                    }
                }
                if (GetTotalMoney())
                {
                    // When GetTotalMoney() holds, the discount becomes the rounded item-based
                    // share minus the rounded self-pay.
                    decLoveHeartSum = Math.Round(decYLGDPropokeSum, 2) - Math.Round(decSbSum, 2);
                }
                else
                {
                    // Otherwise, when the per-item sum is positive, non-zero m_lstUseMoney entries
                    // of type "9", "8" or "11" are taken off it. The result becomes the self-pay,
                    // and the discount is the gap to the unrounded sum. Example: 50.00 with a type
                    // "8" entry of 10 gives a self-pay of 40.00.
                    if (decYLGDMedSum > 0)
                    {
                        foreach (clsUseMoneyValueObject obj in m_objViewer.m_lstUseMoney)
                        {
                            if (obj.m_decUseMoney != 0)
                            {
                                if (obj.m_strType == "9" || obj.m_strType == "8" || obj.m_strType == "11")
                                {
                                    // Each subtraction re-rounds the running sum to two decimals
                                    // first.
                                    decYLGDMedSum = Math.Round(decYLGDMedSum, 2) - obj.m_decUseMoney;
                                }
                            }
                        }

                        decSbSum = decYLGDMedSum;
                        decLoveHeartSum = Math.Round(decYLGDPropokeSum, 2) - Math.Round(decYLGDMedSum, 2);
                    }
                }
                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.九院)
                {
                    // 九院 rounds total, account and self-pay to two decimals by formatting; if the
                    // rounded account and self-pay miss the rounded total, self-pay absorbs the
                    // cent. Example: 10.004, 3.336 and 6.668 round to 10.00, 3.34 and 6.67, so
                    // self-pay becomes 6.66. Matching values stay unrounded.
                    decimal decDtotalSum = clsOpdPublic.m_decConvertObjToDecimal(decTotalSum.ToString("###,##0.00"));
                    decimal decDacctSum = clsOpdPublic.m_decConvertObjToDecimal(decAcctSum.ToString("###,##0.00"));
                    decimal decDsbSum = clsOpdPublic.m_decConvertObjToDecimal(decSbSum.ToString("###,##0.00"));
                    if (decDacctSum + decDsbSum != decDtotalSum)
                    {
                        decDsbSum = decDtotalSum - decDacctSum;
                        decTotalSum = decDtotalSum;
                        decAcctSum = decDacctSum;
                        decSbSum = decDsbSum;
                    }
                }

                //自费
                if (!blnZJAcctFlag)
                {
                    // When no item had m_Prescriptiontype 1, the same check runs with the discount
                    // included, and self-pay again absorbs the gap; unlike the 九院 step, total and
                    // account keep their unrounded values.
                    decimal decCHtotalSum = clsOpdPublic.m_decConvertObjToDecimal(decTotalSum.ToString("###,##0.00"));
                    decimal decCHacctSum = clsOpdPublic.m_decConvertObjToDecimal(decAcctSum.ToString("###,##0.00"));
                    decimal decCHsbSum = clsOpdPublic.m_decConvertObjToDecimal(decSbSum.ToString("###,##0.00"));
                    decimal decCHloveHeartSum = clsOpdPublic.m_decConvertObjToDecimal(decLoveHeartSum.ToString("###,##0.00"));
                    if (decCHacctSum + decCHsbSum + decCHloveHeartSum != decCHtotalSum)
                    {
                        decSbSum = decCHtotalSum - decCHacctSum - decCHloveHeartSum;
                    }
                }
            }
            // The Tags first get the plain values and are replaced by formatted text only for
            // positive amounts.
            m_objViewer.lblTotalMoney.Tag = decTotalSum.ToString();
            m_objViewer.lblAcctMoney.Tag = decAcctSum.ToString();
            m_objViewer.lblSbMoney.Tag = decSbSum.ToString();
            // The change label's Tag is cleared on every call that gets here.
            m_objViewer.lblChangeMoney.Tag = "";
            if (decTotalSum > decimal.Zero)
            {
                m_objViewer.lblTotalMoney.Text = decTotalSum.ToString("###,##0.00");
                m_objViewer.lblTotalMoney.Tag = decTotalSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblTotalMoney.Text = "";
            }
            if (decAcctSum > decimal.Zero)
            {
                m_objViewer.lblAcctMoney.Text = decAcctSum.ToString("###,##0.00");
                m_objViewer.lblAcctMoney.Tag = decAcctSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblAcctMoney.Text = "";
                // A non-positive account part blanks its label and overwrites the total text with
                // the total plus that part's size.
                m_objViewer.lblTotalMoney.Text = (decTotalSum + Math.Abs(decAcctSum)).ToString("###,##0.00");
            }
            if ((decLoveHeartSum + decCard) > decimal.Zero)
            {
                // The discount label shows the discount and the card amount together.
                m_objViewer.lblLoveHeartAcctMoney.Text = (decLoveHeartSum + decCard).ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblLoveHeartAcctMoney.Text = "";
            }
            // A negative self-pay blanks the label text, while the Tag keeps the raw value set
            // above.
            if (decSbSum >= decimal.Zero)
            {
                m_objViewer.lblSbMoney.Text = decSbSum.ToString("###,##0.00");
                m_objViewer.lblSbMoney.Tag = decSbSum.ToString("###,##0.00");
            }
            else
            {
                m_objViewer.lblSbMoney.Text = "";
            }

            // The 公主项目 build rebuilds category totals straight from the items and hands them to
            // the _obdatix recompute. The quota panel, refund display, payment defaults and LED steps
            // below do not run in that build.
            if (blnVersionChecking)
            {
                // Per calc category, TotalSum takes the Total of every item and AcctSum the Total
                // minus SBTotal, with no quota capping.
                Dictionary<string, clsBihChargeCat_VO> htCat_Bih = new Dictionary<string, clsBihChargeCat_VO>();
                foreach (clsOutPatientChargeItem_VO ItemChargeItem in m_objViewer.ChargeItemArr)
                {
                    if (!htCat_Bih.ContainsKey(ItemChargeItem.CalcTypeID))
                    {
                        clsBihChargeCat_VO objVO = new clsBihChargeCat_VO();
                        objVO.ItemCatID = ItemChargeItem.CalcTypeID;
                        objVO.TotalSum = 0;
                        objVO.AcctSum = 0;
                        objVO.AcctSum = 0;
                        htCat_Bih.Add(ItemChargeItem.CalcTypeID, objVO);
                    }
                    htCat_Bih[ItemChargeItem.CalcTypeID].TotalSum += ItemChargeItem.Total;
                    htCat_Bih[ItemChargeItem.CalcTypeID].AcctSum += ItemChargeItem.Total - ItemChargeItem.SBTotal;
                }

                // m_blnSetReckPayMode receives these totals before objCalCharge supplies
                // CalcCatArr, and m_mthCalcRecompute_obdatix then works on both.
                m_blnSetReckPayMode(htCat_Bih);
                m_objViewer.objCalCharge.m_intGetCalcCatDet(out CalcCatArr);
                //重新计算收款项
                m_mthCalcRecompute_obdatix(htCat_Bih, ref CalcCatArr);
            }
            else
            {

                if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.fennetra
                    || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.selvibex
                    || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.九院)
                {
                    // The quota panel for these three hjalririas is shown only when quota results
                    // exist; it splits the htCat totals into drug and other parts.
                    if (blnToOHTAcctFlag)
                    {
                        m_objViewer.label6.Visible = true;
                        m_objViewer.label12.Visible = true;
                        m_objViewer.lblcxezfje.Visible = true;
                        m_objViewer.lblxenzfje.Visible = true;
                        m_objViewer.lblCanAcctMed.Visible = true;
                        m_objViewer.lblCanAcctOhter.Visible = true;
                        m_objViewer.label10.Visible = true;
                        m_objViewer.lblCanAcct.Visible = true;
                        // Height 85 makes room for the quota labels; a partial return later
                        // enlarges the panel to 333.
                        m_objViewer.plQuota.Height = 85;

                        decimal decMed = 0;
                        decimal decOther = 0;
                        decimal decZjOther = 0;
                        foreach (string CatID in htCat.Keys)
                        {

                            bool blnMed = false;
                            foreach (string strInvoiceCat in m_objViewer.MedInvoCatArr)
                            {
                                // A calc category counts as a drug category when some drug invoice
                                // type lists it in dicCalCatArr_Invoice.
                                if (dicCalCatArr_Invoice.ContainsKey(strInvoiceCat) && dicCalCatArr_Invoice[strInvoiceCat].Contains(CatID))
                                {
                                    blnMed = true;
                                    break;
                                }
                            }
                            clsBihChargeCat_VO obj = htCat[CatID] as clsBihChargeCat_VO;
                            if (blnMed)
                            {
                                decMed += obj.TotalSum;
                            }
                            else
                            {
                                decOther += obj.TotalSum;
                            }
                            // decZjOther holds the TotalSum of the last ZJCaclCatArr category met
                            // in the loop; pay type "0006" leaves it out of the payable amount.
                            if (m_objViewer.ZJCaclCatArr.Contains(CatID))
                            {
                                decZjOther = obj.TotalSum;
                            }

                        }
                        m_objViewer.lblCanAcctMed.Text = decMed.ToString("0.00");
                        m_objViewer.lblCanAcctOhter.Text = decOther.ToString("0.00");
                        decimal dectopaySum = 0;
                        if (m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim() == "0006")
                        {
                            dectopaySum = decMed + decOther - decZjOther;
                        }
                        else
                        {
                            dectopaySum = decMed + decOther;
                        }

                        m_objViewer.lblCanAcct.Text = dectopaySum.ToString("0.00");

                        // Example: decMed 500, decOther 200, decZjOther 0, decPayScale 20 and item
                        // totals of 1000 give a payable 700.00, an excess of 300.00 and a scale
                        // part of 140.00.
                        decimal decCZMoney = decMedSum + decOtherSum + decZJSum + decOtherPointSum;
                        m_objViewer.lblcxezfje.Text = Convert.ToDecimal(decCZMoney - dectopaySum).ToString("0.00");
                        m_objViewer.lblxenzfje.Text = Convert.ToDecimal(dectopaySum * decPayScale / 100).ToString("0.00");


                        if (htCat.Count > 0)
                        {
                            // Appends the capped categories; this method does not clear
                            // ChargeCatArr_GF.
                            ChargeCatArr_GF.AddRange(htCat.Values);
                        }
                    }

                }
                else if (blnToOHTAcctFlag)
                {
                    m_objViewer.label6.Visible = true;
                    m_objViewer.label12.Visible = true;
                    m_objViewer.lblcxezfje.Visible = true;
                    m_objViewer.lblxenzfje.Visible = true;
                    #region
                    // For other hjalririas the excess is the drug amount over the quota plus the
                    // other group's Scale 100 items and the rounding line, and the rest of the
                    // self-pay is shown beside it. Example: drugs of 800 over a 500 quota, Scale
                    // 100 items of 20 and rounding of 0.30 show 320.30.
                    if (decMedAcctSum > decXNHNOQuota)
                    {
                        m_objViewer.lblcxezfje.Text = Convert.ToDecimal(decMedSum - decXNHNOQuota + decOtherScale + decRoundSum).ToString("0.00");
                        m_objViewer.lblxenzfje.Text = Convert.ToDecimal(decTotalSum - decAcctSum - (decMedSum - decXNHNOQuota + decOtherScale) - decRoundSum).ToString("0.00");
                    }
                    else
                    {
                        if (decMedOtherScale + decOtherScale + decRoundSum > decimal.Zero)
                        {
                            m_objViewer.lblcxezfje.Text = Convert.ToDecimal(decMedOtherScale + decOtherScale + decRoundSum).ToString("0.00");
                            m_objViewer.lblxenzfje.Text = Convert.ToDecimal(decTotalSum - decAcctSum - decMedOtherScale - decOtherScale - decRoundSum).ToString("0.00");
                        }
                        else
                        {
                            m_objViewer.lblcxezfje.Text = "0.00";
                            m_objViewer.lblxenzfje.Text = Convert.ToDecimal(decTotalSum - decAcctSum - decMedOtherScale - decOtherScale).ToString("0.00");
                        }
                    }
                    #endregion
                    m_objViewer.plQuota.Height = 85;
                    if (htCat.Count > 0)
                    {
                        ChargeCatArr_GF.AddRange(htCat.Values);
                    }
                }

                if (m_objViewer.PartReturnFlag)
                {
                    m_objViewer.lblSbMoney.ForeColor = System.Drawing.Color.Black;
                    // The refund is the original self-pay minus the new one; e.g. 100.00 before
                    // and 70.00 now gives a refund of 30.00.
                    PartReturnSum = m_objViewer.PartReturnOrgSbSum - decSbSum;
                    // The first pay label and the amount controls below switch to red refund
                    // wording.
                    m_objViewer.lblPayName1.Text = "退款方式";
                    m_objViewer.lblPayName1.ForeColor = System.Drawing.Color.Red;
                    m_decPartReturnPlusSum = 0;
                    // With two original payments, a negative one is folded into the other and its
                    // row is removed from dtOrgPayment in place. Example: -10 and 110 leave one
                    // row of 100 and m_decPartReturnPlusSum 10.
                    if (m_objViewer.dtOrgPayment.Rows.Count == 2)
                    {
                        if (decimal.Parse(m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"].ToString()) < 0)
                        {
                            m_decPartReturnPlusSum = Math.Abs(decimal.Parse(m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"].ToString()));
                            m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"] = decimal.Parse(m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"].ToString()) - m_decPartReturnPlusSum;
                            m_objViewer.dtOrgPayment.Rows.RemoveAt(0);
                        }
                        else if (decimal.Parse(m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"].ToString()) < 0)
                        {
                            m_decPartReturnPlusSum = Math.Abs(decimal.Parse(m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"].ToString()));
                            m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"] = decimal.Parse(m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"].ToString()) - m_decPartReturnPlusSum;
                            m_objViewer.dtOrgPayment.Rows.RemoveAt(1);
                        }
                    }
                    string strCAPTION_CHR = "";
                    for (int i = 0; i < m_objViewer.dtOrgPayment.Rows.Count; i++)
                    {
                        DataRow dr = m_objViewer.dtOrgPayment.Rows[i];
                        // Captions are shown for at most the first two payment rows; in the 公主项目
                        // build, type "3" sets no caption and keeps the previous one, which is
                        // empty for the first row.
                        switch (dr["paytype_int"].ToString())
                        {
                            case "0":
                                strCAPTION_CHR = "现金";
                                break;
                            case "1":
                                strCAPTION_CHR = "银行卡";
                                break;
                            case "2":
                                strCAPTION_CHR = "支票";
                                break;
                            case "3":
                                if (!blnVersionChecking)
                                {
                                    strCAPTION_CHR = "铁路IC卡";
                                }
                                break;
                            case "6":
                                if (!blnVersionChecking)
                                {
                                    strCAPTION_CHR = "预存款";
                                }
                                else
                                {
                                    strCAPTION_CHR = "VIP预交金";
                                }
                                break;
                            default:
                                strCAPTION_CHR = "其他";
                                break;
                        }
                        if (i == 0)
                        {
                            m_objViewer.lblOrgPayName1.Tag = dr["paytype_int"].ToString();
                            m_objViewer.lblOrgPayName1.Text = "(原)" + strCAPTION_CHR + ":";
                            // The shown amount is the amount paid minus the amount already
                            // refunded.
                            m_objViewer.lblOrgPayMoney1.Text = Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(dr["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dr["refusum_mny"])).ToString("0.00");
                        }
                        else if (i == 1)
                        {
                            m_objViewer.lblOrgPayName2.Tag = dr["paytype_int"].ToString();
                            m_objViewer.lblOrgPayName2.Text = "(原)" + strCAPTION_CHR + ":";
                            m_objViewer.lblOrgPayMoney2.Text = Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(dr["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dr["refusum_mny"])).ToString("0.00");
                        }
                    }
                    m_objViewer.plQuota.Height = 333;
                    m_objViewer.lblPartReturn.Text = PartReturnSum.ToString("0.00");
                    m_objViewer.lblMoneyPayType.ForeColor = System.Drawing.Color.Red;
                    m_objViewer.lblMoneyPayType.Text = "(退)现金";
                    m_objViewer.txtPayMode1Money.ForeColor = System.Drawing.Color.Red;
                    m_objViewer.cboPayMode3.ForeColor = System.Drawing.Color.Red;
                    m_objViewer.txtPayMode3Money.ForeColor = System.Drawing.Color.Red;
                    m_objViewer.lblReturnLine.Visible = true;
                    m_objViewer.lblChangeName.Visible = false;
                    m_objViewer.lblChangeMoney.Visible = false;

                    // ReturnType "1" outside the 公主项目 build hides the second refund mode; the
                    // block after the focus call then puts the whole refund on mode 1.
                    if (m_objViewer.ReturnType == "1" && !blnVersionChecking)
                    {
                        m_objViewer.cboPayMode3.Enabled = false;
                        m_objViewer.cboPayMode3.Visible = false;
                        m_objViewer.txtPayMode3Money.Visible = false;
                    }
                    else
                        if (m_objViewer.dtOrgPayment.Rows.Count == 1)
                        {
                            //只有一个付款方式时 
                            if (m_objViewer.dtOrgPayment.Rows[0]["paytype_int"].ToString() == "0")
                            {
                                // A single cash payment is refunded only in cash, so mode 3 is
                                // hidden.
                                m_objViewer.cboPayMode3.Enabled = false;
                                m_objViewer.cboPayMode3.Visible = false;
                                m_objViewer.txtPayMode3Money.Visible = false;
                            }
                            // Mode 1 defaults to the whole refund, in Tag and Text alike.
                            m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblPartReturn.Text;
                            m_objViewer.txtPayMode1Money.Text = m_objViewer.lblPartReturn.Text;
                        }
                        else if (m_objViewer.dtOrgPayment.Rows.Count > 1)
                        {
                            //两种以上混合付款方式
                            if (m_objViewer.dtOrgPayment.Rows[0]["paytype_int"].ToString() == "0"
                                && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) < clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text))
                            {
                                //现金加N种方式付款
                                m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblOrgPayMoney1.Text;
                                // When cash comes first and is smaller than the refund, cash gets
                                // back its full amount and the second original payment type gets
                                // the rest. Example: cash 20.00 with a refund of 30.00 gives 20.00
                                // and 10.00, with cboPayMode3 indexed by that row's paytype_int.
                                m_objViewer.txtPayMode1Money.Text = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text).ToString("0.00");
                                m_objViewer.cboPayMode3.SelectedIndex = int.Parse(m_objViewer.dtOrgPayment.Rows[1]["paytype_int"].ToString());
                                m_objViewer.txtPayMode3Money.Tag = Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text)
                                    - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Tag));
                                m_objViewer.txtPayMode3Money.Text = Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text)
                                    - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Tag)).ToString("0.00");
                            }
                            else
                            {
                                m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblPartReturn.Text;
                                m_objViewer.txtPayMode1Money.Text = m_objViewer.lblPartReturn.Text;
                            }
                        }
                        else
                        {
                            m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblPartReturn.Text;
                            m_objViewer.txtPayMode1Money.Text = m_objViewer.lblPartReturn.Text;
                        }
                }
                // Focus goes to pay mode 2; the branches below may move it to mode 3.
                m_objViewer.txtPayMode2Money.Focus();
                m_objViewer.txtPayMode2Money.SelectAll();

                if (m_objViewer.PartReturnFlag)
                {
                    if (m_objViewer.ReturnType == "1" && !blnVersionChecking)
                    {
                        // The text is blanked and then set, so mode 1 again holds the whole refund
                        // whatever the defaults above placed there.
                        m_objViewer.txtPayMode1Money.Text = "";
                        m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblPartReturn.Text;
                        m_objViewer.txtPayMode1Money.Text = m_objViewer.lblPartReturn.Text;
                    }
                }
                else if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Tag) >= 0)
                {
                    // Pay mode "7" draws on the first m_dtDeposit row. Mode 2 gets what the
                    // deposit cannot cover, and mode 1, if empty, the smaller of deposit and
                    // self-pay. Example: self-pay 120 with deposit 100 gives 20.00 and 100.00;
                    // self-pay 80 gives mode 1 80.00 and leaves mode 2 blank.
                    if (m_objViewer.cboPayMode1.SelectedValue != null && m_objViewer.cboPayMode1.SelectedValue.ToString() == "7")// 7-预存款
                    {
                        DataRow dr = m_objViewer.m_dtDeposit.Rows[0];
                        decDeposit = decimal.Parse(dr["denomination_dec"].ToString());
                        m_objViewer.txtPayMode2Money.Text = "";
                        if (decSbSum - decDeposit > 0)
                        {
                            m_objViewer.txtPayMode2Money.Tag = (decSbSum - decDeposit).ToString("###,##0.00");
                            m_objViewer.txtPayMode2Money.Text = (decSbSum - decDeposit).ToString("###,##0.00");
                        }
                        if (string.IsNullOrEmpty(m_objViewer.txtPayMode1Money.Text))
                        {
                            if (decDeposit > decimal.Parse(m_objViewer.lblSbMoney.Text))
                            {
                                m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblSbMoney.Text;
                                m_objViewer.txtPayMode1Money.Text = m_objViewer.lblSbMoney.Text;
                            }
                            else
                            {
                                m_objViewer.txtPayMode1Money.Tag = decDeposit.ToString("###,##0.00");
                                m_objViewer.txtPayMode1Money.Text = decDeposit.ToString("###,##0.00");
                            }
                        }
                    }
                    else
                    {
                        // Any other mode takes the whole self-pay in mode 1.
                        m_objViewer.txtPayMode1Money.Text = "";
                        m_objViewer.txtPayMode1Money.Tag = decSbSum.ToString("###,##0.00");
                        m_objViewer.txtPayMode1Money.Text = decSbSum.ToString("###,##0.00");
                    }
                    m_mthChangeMoney(1);
                }
                if (m_objViewer.m_blnIsNeedChangeFocus)
                {
                    // When a focus change is requested, the self-pay goes to pay mode 3 at index 3
                    // and mode 2 is cleared; a zero or negative self-pay clears mode 3 instead.
                    if (decSbSum > 0)
                    {
                        m_objViewer.cboPayMode3.SelectedIndex = 3;
                        m_objViewer.txtPayMode3Money.Text = decSbSum.ToString("###,##0.00");

                        m_objViewer.txtPayMode2Money.Text = string.Empty;
                        m_objViewer.txtPayMode3Money.Focus();
                        m_objViewer.txtPayMode3Money.SelectAll();
                    }
                    else
                    {
                        m_objViewer.txtPayMode3Money.Text = string.Empty;
                    }
                }

                //LED屏显示自费总金额
                if (m_objViewer.YBCity == "005" && decSbSum > 0 && !m_objViewer.PartReturnFlag && m_objViewer.m_objOPCharge_Led != null)
                {
                    // Only for YBCity "005", a positive self-pay, a normal charge and an existing
                    // LED object: the sound setting is set first, then the patient name and
                    // self-pay go to the screen.
                    m_objViewer.m_objOPCharge_Led.SendSoundExp = "sound=01";
                    m_mthChargeScreenShow(m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR, decSbSum.ToString("0.00"));
                }
            }
            //状态信息
            DateTime datBalanceTime = clsOpdPublic.m_dtGetCurrentTime();
            // The sequence ID is the 14-digit timestamp followed by four characters of the
            // operator's ID starting at index 3, so that ID needs at least seven characters.
            string secID = datBalanceTime.ToString("yyyyMMddHHmmss") + m_objViewer.LoginInfo.m_strEmpID.Substring(3, 4);
            Invoice_VO = null;
            // A new Invoice_VO is built on every call that gets here, including the decSum and
            // 公主项目 paths.
            Invoice_VO = new clsInvoice_VO();
            // Each stored part is rounded to two decimals.
            Invoice_VO.m_decLoveHeartSum = clsOpdPublic.m_decRound(decLoveHeartSum, 2);
            Invoice_VO.m_decTOTALSUM_MNY = clsOpdPublic.m_decRound(decTotalSum, 2);
            Invoice_VO.m_decSBSUM_MNY = clsOpdPublic.m_decRound(decSbSum, 2);
            Invoice_VO.m_decCardSum_Mny = clsOpdPublic.m_decRound(decCard, 2);
            // The account is derived from the other rounded parts, so the four add up exactly to
            // the rounded total. Example: a total of 100.00 with self-pay 30.00, discount 5.00 and
            // card 0 gives 65.00.
            Invoice_VO.m_decACCTSUM_MNY = Invoice_VO.m_decTOTALSUM_MNY - Invoice_VO.m_decSBSUM_MNY - Invoice_VO.m_decLoveHeartSum - Invoice_VO.m_decCardSum_Mny;
            Invoice_VO.m_intSTATUS_INT = 1;
            // The invoice, record and balance dates share the one timestamp from
            // clsOpdPublic.m_dtGetCurrentTime.
            Invoice_VO.m_strINVDATE_DAT = datBalanceTime.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_strINVOICENO_VCHR = m_objViewer.txtInvono.Text.Trim();
            Invoice_VO.m_strOPREMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strRECORDDATE_DAT = datBalanceTime.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_strRECORDEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strSEQID_CHR = secID;
            Invoice_VO.m_strBALANCEEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strBALANCE_DAT = datBalanceTime.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_intBALANCEFLAG_INT = 0;
            // The pay type is stored as the combo's index, not its selected value.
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
            Invoice_VO.m_strFreeZalraNexNo = m_objViewer.InvoiceInfo_VO.m_strFreeZalraNexNo;
        }
    }
}
