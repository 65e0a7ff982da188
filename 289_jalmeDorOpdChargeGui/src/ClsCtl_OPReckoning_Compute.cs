/*
 * Recomputes the outpatient charge summary for the items in m_objViewer.ChargeItemArr and turns it
 * into a total, an account sum, a self-pay amount, on-screen figures and a fresh Invoice_VO.
 * m_mthComputeSum first strips any rounding item left by an earlier call and sums the items. It
 * then lets the YB service override the account amount, and for byGh hjalririas or YB cities 005
 * and 016 it caps drug, treatment and material amounts by quotas through the CalCatHash category
 * table. After that it may add a new rounding item, has objCalCharge rebuild invoice categories
 * from the updated item list, and reads the final totals back from those categories. Class fields
 * such as decTotalSum, decAcctSum, decSbSum, decRoundSum and the lblTotalMoney.Tag value carry
 * over between calls, so the old rounding item is removed and the sums are reset before new totals
 * are built.
 */
using System;
using System.Data;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using jalmeDor;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Base.Gui;
using jalmeDor.Opd.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Wts;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
namespace jalmeDor.Opd.Charge.Gui
{
    public partial class clsCtl_OPReckoning : clsController_Base
    {
        #region "根据项目计算合计费用"
        /// <summary>
        /// 计算合计费用
        /// </summary>
        private void m_mthComputeSum(bool p_blnModifyGYYBAcct)
        {
            // In the gdqc version, pay types listed in GzProChargesPayTypeIDArr2 are handled
            // entirely by m_mthComputeSum_cqgf. Nothing below runs for them: no rounding item, no
            // label update and no new Invoice_VO from this method.
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc) && this.m_objViewer.GzProChargesPayTypeIDArr2.Contains(m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim()))
            {
                m_mthComputeSum_cqgf();
                return;
            }
            // With no items the method returns before touching any state. objCalCharge flags, the
            // labels and Invoice_VO keep whatever an earlier call left in them.
            if (m_objViewer.ChargeItemArr == null || m_objViewer.ChargeItemArr.Count == 0)
                return;
            // The GF result is cleared up front. It becomes non-zero and flagged only when the
            // quota branch below completes, so a pass without quota rules reports no GF amount.
            m_objViewer.objCalCharge.GFAcctSum = 0.0M;
            m_objViewer.objCalCharge.GFChargeFlag = false;
            // The flag starts from YBFlag; the YB block below can still switch it on when the
            // service or an earlier YBAcctSum reports a covered amount.
            m_objViewer.objCalCharge.YBChargeFlag = YBFlag;
            // The YB scale is measured against the total shown by the previous call, read back
            // from lblTotalMoney.Tag. decRoundSum still holds that call's rounding amount because
            // it is reassigned only when a new rounding item is built further down.
            if (m_objViewer.objCalCharge.YBChargeFlag && clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Tag) > 0)
            {
                if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc))
                {
                    // gdqc keeps three decimals of the covered percentage. Example: Tag 200,
                    // decRoundSum 0, YBAcctSum 133.33 gives 66.665, so the scale is 33.335.
                    m_objViewer.objCalCharge.YBScale = 100 - Math.Round(m_objViewer.objCalCharge.YBAcctSum / (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Tag) - decRoundSum) * 100, 3);
                }
                else
                {
                    // Outside gdqc the covered percentage is floored first. With the same 133.33
                    // of 200, 66.665 floors to 66, giving a scale of 34.
                    m_objViewer.objCalCharge.YBScale = 100 - Math.Floor(m_objViewer.objCalCharge.YBAcctSum / (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblTotalMoney.Tag) - decRoundSum) * 100);
                }
            }
            // These running sums are rebuilt from the items below. They are reset again before the
            // display step, where the invoice categories supply the final values.
            decTotalSum = 0.0M;
            decAcctSum = 0.0M;
            decSbSum = 0.0M;
            // 去掉原有的舍入项目
            if (this.m_objViewer.RoundingRule != "0")
            {
                if (!m_objViewer.btnYB.Enabled || m_objViewer.YBCity != "003")
                {
                    if (this.m_objViewer.PartReturnFlag)
                    {
                        // Only the first item whose ItemID equals RoundingCode is removed. The
                        // break right after RemoveAt stops the loop before the shifted index could
                        // skip an element.
                        for (int i = 0; i < this.m_objViewer.PartReturnRecipeItemArr.Count; i++)
                        {
                            if (((clsOutPatientChargeItem_VO)this.m_objViewer.PartReturnRecipeItemArr[i]).ItemID == this.m_objViewer.RoundingCode)
                            {
                                this.m_objViewer.PartReturnRecipeItemArr.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    else
                    {
                        // Outside a partial return the rounding detail lives in RecipeDetailArr,
                        // matched on strCharegeItemID, so it is removed from there instead of from
                        // PartReturnRecipeItemArr.
                        for (int i = 0; i < this.m_objViewer.RecipeDetailArr.Count; i++)
                        {
                            if (((clsRecipeDetail_VO)this.m_objViewer.RecipeDetailArr[i]).strCharegeItemID == this.m_objViewer.RoundingCode)
                            {
                                this.m_objViewer.RecipeDetailArr.RemoveAt(i);
                                break;
                            }
                        }
                    }
                    // The matching fee item is taken out of ChargeItemArr in both modes, because
                    // the later rounding step adds its fee item there each time it creates one.
                    for (int i = 0; i < this.m_objViewer.ChargeItemArr.Count; i++)
                    {
                        if (((clsOutPatientChargeItem_VO)this.m_objViewer.ChargeItemArr[i]).ItemID == this.m_objViewer.RoundingCode)
                        {
                            this.m_objViewer.ChargeItemArr.RemoveAt(i);
                            break;
                        }
                    }
                }
            }
            // decTotalSum is the gross of all items. decSbSum adds up each item's SBTotal and
            // serves as the self-pay base when no quota rule applies.
            for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
            {
                decTotalSum += ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).Total;
                decSbSum += ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i]).SBTotal;
            }
            // 医保记账金额
            if (m_objViewer.btnYB.Enabled)
            {
                // The service receives the current YBAcctSum and may update m_strYBType through
                // the ref argument. Its result decides which of the branches below sets the YB
                // figures.
                decimal decYBSum = this.service.m_decGetRecipeYBSum(FirstRecipeID, ref m_strYBType, p_blnModifyGYYBAcct, m_objViewer.objCalCharge.YBAcctSum);
                // A positive sum, or zero at PeopleHjalriria, replaces YBAcctSum and becomes the
                // starting decAcctSum. Otherwise a YBAcctSum kept from an earlier pass still sets
                // decSbSum, while decAcctSum stays 0.
                if (decYBSum > 0 || (decYBSum == 0 && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.PeopleHjalriria))
                {
                    m_objViewer.objCalCharge.YBAcctSum = decYBSum;
                    decAcctSum = decYBSum;
                    // Self-pay becomes the gross minus the YB amount, replacing the item-level
                    // SBTotal sum. Example: gross 100 and YB 70 leave decSbSum at 30.
                    decSbSum = decTotalSum - m_objViewer.objCalCharge.YBAcctSum;
                    m_objViewer.objCalCharge.YBChargeFlag = true;
                }
                else if (m_objViewer.objCalCharge.YBAcctSum != 0)
                {
                    decSbSum = decTotalSum - m_objViewer.objCalCharge.YBAcctSum;
                    m_objViewer.objCalCharge.YBChargeFlag = true;
                }
            }
            // isHy marks the three hjalririas with detailed quota display. isCalcQuota turns true
            // only when a quota calculation finishes, and later selects the quota-based self-pay
            // and labels.
            bool isHy = false;
            bool isCalcQuota = false;
            // CalCatHash maps each CalcTypeID to a clsBihChargeCat_VO holding TotalSum and
            // AcctSum, where AcctSum is Total minus SBTotal. Only items whose Scale is not 100 are
            // entered, and the quota steps later rescale these entries.
            Hashtable CalCatHash = new Hashtable();
            // GFYPZJE is the gross of every drug-category item, GFYPZF the gross of those with
            // Scale other than 100, GFYPZFAcct their Total minus SBTotal, and GFYPAcct the SBTotal
            // of Scale 100 drug items.
            decimal GFYPQuota = 0.00M;
            decimal GFYPZJE = 0.00M;
            decimal GFYPZF = 0.00M;
            decimal GFYPZFAcct = 0.00M;
            decimal GFYPAcct = 0.00M;
            // 300 is only a starting value: the byGh path replaces it from a lookup or shared
            // quota, and the DraleTixHjalriria path from parameter 0120.
            decimal GFZLQuota = 300;
            // The GFZLFW sums follow the same pattern for the treatment group: gross, gross of
            // non-100 items, their Total minus SBTotal, and SBTotal of Scale 100 items.
            decimal GFZLFWZJE = 0.00M;
            decimal GFZLFWZF = 0.00M;
            decimal GFZLFWAcct = 0.00M;
            decimal GFZLFWSBAcct = 0.00M;
            // The ZHCL sums cover items listed by parameter 0298 at byGh hjalririas. ZHCLZB holds
            // the gross of the non-100 ones, and ZHCLFHQuota is their quota.
            decimal ZHCLFHQuota = 300;
            decimal ZHCLZJSum = 0.00M;
            decimal ZHCLZB = 0.00M;
            decimal ZHCLZJAcct = 0.00M;
            decimal ZHQuota = 0.00M;
            // JZ sums take byGh items that fall in neither the 0298 nor the 0299 list. They are
            // never capped; their Total minus SBTotal is added to the account in full.
            decimal JZSum = 0.00M;
            decimal JZAcct = 0.00M;
            // byGh selects the per-group quota rules used for BaYIHjalriria and 纪委医院.
            bool byGh = clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaYIHjalriria || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.纪委医院;
            long ll_xw;
            // CalcTypeDic links each InvTypeID to the distinct CalcTypeIDs met under it. The
            // display step uses it to add calc-category amounts onto invoice-category rows, and
            // the quota labels use it to tell drug categories from the rest.
            Dictionary<string, List<string>> CalcTypeDic = new Dictionary<string, List<string>>();
            // Replaced by the pay type scale once quotas apply. It stays 100 otherwise, and
            // lblxenzfje uses it.
            decimal GfTotalSum = 100;

            // A positive ll_xw from one of the quota lookups below is what opens the quota branch.
            // It stays 0 when no lookup is made.
            ll_xw = 0;
            string PayTypeID = m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim();
            if (byGh || m_objViewer.YBCity == "005" || m_objViewer.YBCity == "016")
            {
                // 查询额度
                if (byGh)
                {
                    // For byGh hjalririas the drug quota comes from m_lngGetQuota_sollavio with
                    // kind 1. Its return value alone decides whether quotas are applied.
                    ll_xw = m_lngGetQuota_sollavio(1, out GFYPQuota);
                }
                else if (m_objViewer.m_decNOQuota > 0)
                {
                    ll_xw = 1;
                    GFYPQuota = m_objViewer.m_decNOQuota;
                }
                else
                {
                    clsOpdBase objOpb = new clsOpdBase();
                    if (m_objViewer.GzProChargesPayTypeIDArr1.Contains(PayTypeID))
                    {
                        string strpatientid = m_objViewer.InvoiceInfo_VO.m_strPATIENTID_CHR.Trim();
                        // Pay types in GzProChargesPayTypeIDArr1 look the quota up by patient id
                        // with mode 1, and those in GzProChargesPayTypeIDArr2 by pay type with
                        // mode 2. Any other pay type leaves ll_xw at 0, so no quota is applied.
                        ll_xw = objOpb.m_lngGetQuota(1, strpatientid, m_objViewer.m_strTechnicalRank, ref GFYPQuota);
                    }
                    else if (m_objViewer.GzProChargesPayTypeIDArr2.Contains(PayTypeID))
                    {
                        ll_xw = objOpb.m_lngGetQuota(2, PayTypeID, m_objViewer.m_strTechnicalRank, ref GFYPQuota);
                    }
                    objOpb = null;
                }
                if (ll_xw > 0)
                {
                    // l_sum collects, over all items, the gap between Total × Scale / 100 and the
                    // recorded SBTotal. maxIdx follows the item with the largest Total; the strict
                    // comparison keeps the earliest item on ties.
                    decimal l_sum = 0.00M;
                    // 计算误差放到金额最大的一项
                    int maxIdx = 0;
                    for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                    {
                        var lo_item = (clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[i];
                        l_sum = l_sum + ((lo_item.Total * lo_item.Scale / 100) - lo_item.SBTotal);
                        if (lo_item.Total > ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[maxIdx]).Total)
                        {
                            maxIdx = i;
                        }
                    }
                    if (l_sum != 0)
                    {
                        // The gap is rounded on its absolute value by its third decimal, and the
                        // sign is put back through factor. Example: 0.006 has last digit 6, so
                        // 0.004 is added and 0.010 goes onto the largest item's SBTotal; 0.004
                        // drops to 0.000; -0.006 becomes -0.010.
                        decimal factor = l_sum / Math.Abs(l_sum);
                        string strSum = l_sum.ToString("0.000");
                        decimal scale = 0;
                        decimal lastNum = decimal.Parse(strSum.Substring(strSum.Length - 1, 1));
                        if (lastNum < 5)
                        {
                            scale = decimal.MinusOne * lastNum;
                        }
                        else
                        {
                            scale = 10 - lastNum;
                        }
                        scale = scale * 0.001M;
                        l_sum = factor * (Math.Abs(l_sum) + scale);
                        ((clsOutPatientChargeItem_VO)m_objViewer.ChargeItemArr[maxIdx]).SBTotal += l_sum;
                    }
                    // opertemp records, in item order and with repeats, the CalcTypeIDs of non-100
                    // drug items. DraleTixHjalriria and the simpler rule later use its first entry
                    // as the key of a merged drug category.
                    var opertemp = new ArrayList();
                    // 药品、治疗、材料限额的类型集合
                    var YName = new List<string>();
                    var ZLName = new List<string>();
                    var ZName = new List<string>();
                    for (int i = 0; i < m_objViewer.ChargeItemArr.Count; i++)
                    {
                        var lo_item = m_objViewer.ChargeItemArr[i] as clsOutPatientChargeItem_VO;

                        // CalcTypeDic is filled for every item, whatever its Scale, so even fully
                        // self-paid categories are linked to their invoice type.
                        if (!CalcTypeDic.ContainsKey(lo_item.InvTypeID))
                        {
                            var temp = new List<string>();
                            temp.Add(lo_item.CalcTypeID);
                            CalcTypeDic.Add(lo_item.InvTypeID, temp);
                        }
                        else if (!CalcTypeDic[lo_item.InvTypeID].Contains(lo_item.CalcTypeID))
                        {
                            CalcTypeDic[lo_item.InvTypeID].Add(lo_item.CalcTypeID);
                        }
                        // Items whose InvTypeID appears in MedInvoCatArr form the drug group; all
                        // others go to the treatment, material or other groups.
                        if (m_objViewer.MedInvoCatArr.IndexOf(lo_item.InvTypeID) >= 0)
                        {
                            GFYPZJE = GFYPZJE + lo_item.Total;
                            // Scale 100 drug items only add their SBTotal to GFYPAcct and never
                            // enter CalCatHash, so quota scaling leaves them untouched.
                            if (lo_item.Scale == 100)
                            {
                                GFYPAcct = GFYPAcct + lo_item.SBTotal;
                            }
                            else
                            {
                                GFYPZF = GFYPZF + lo_item.Total;
                                GFYPZFAcct = GFYPZFAcct + (lo_item.Total - lo_item.SBTotal);
                                if (CalCatHash.ContainsKey(lo_item.CalcTypeID))
                                {
                                    ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).TotalSum += lo_item.Total;
                                    ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).AcctSum += lo_item.Total - lo_item.SBTotal;
                                }
                                else
                                {
                                    clsBihChargeCat_VO yzClsCV = new clsBihChargeCat_VO();
                                    yzClsCV.ItemCatID = lo_item.CalcTypeID;
                                    yzClsCV.TotalSum = lo_item.Total;
                                    yzClsCV.AcctSum = lo_item.Total - lo_item.SBTotal;
                                    CalCatHash.Add(lo_item.CalcTypeID, yzClsCV);
                                    YName.Add(lo_item.CalcTypeID);
                                }
                                opertemp.Add(lo_item.CalcTypeID);
                            }
                        }
                        else
                        {
                            if (byGh)
                            {
                                // At byGh hjalririas an InvTypeID found in the value of system
                                // parameter 0298 puts the item in the material group, one found in
                                // parameter 0299 puts it in the treatment group, and the rest fall
                                // into the JZ group.
                                if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0298", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).IndexOf(lo_item.InvTypeID) >= 0)
                                {
                                    ZHCLZJSum = ZHCLZJSum + lo_item.Total;
                                    if (lo_item.Scale != 100)
                                    {
                                        ZHCLZB = ZHCLZB + lo_item.Total;
                                        if (CalCatHash.ContainsKey(lo_item.CalcTypeID))
                                        {
                                            ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).TotalSum += lo_item.Total;
                                            ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).AcctSum += lo_item.Total - lo_item.SBTotal;
                                        }
                                        else
                                        {
                                            clsBihChargeCat_VO zjClsCV = new clsBihChargeCat_VO();
                                            zjClsCV.ItemCatID = lo_item.CalcTypeID;
                                            zjClsCV.TotalSum = lo_item.Total;
                                            zjClsCV.AcctSum = lo_item.Total - lo_item.SBTotal;
                                            CalCatHash.Add(lo_item.CalcTypeID, zjClsCV);
                                            ZName.Add(lo_item.CalcTypeID);
                                        }
                                    }
                                    // ZHCLZJAcct takes Total minus SBTotal from every material
                                    // item, Scale 100 or not, and is added to the account in full
                                    // when the material quota is not exceeded.
                                    ZHCLZJAcct = ZHCLZJAcct + (lo_item.Total - lo_item.SBTotal);
                                }
                                else if (jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0299", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR).IndexOf(lo_item.InvTypeID) >= 0)
                                {
                                    GFZLFWZJE = GFZLFWZJE + lo_item.Total;
                                    if (lo_item.Scale == 100)
                                    {
                                        GFZLFWSBAcct = GFZLFWSBAcct + lo_item.SBTotal;
                                    }
                                    else
                                    {
                                        GFZLFWZF = GFZLFWZF + lo_item.Total;
                                        if (CalCatHash.ContainsKey(lo_item.CalcTypeID))
                                        {
                                            ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).TotalSum += lo_item.Total;
                                            ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).AcctSum += lo_item.Total - lo_item.SBTotal;
                                        }
                                        else
                                        {
                                            clsBihChargeCat_VO zbClsCV = new clsBihChargeCat_VO();
                                            zbClsCV.ItemCatID = lo_item.CalcTypeID;
                                            zbClsCV.TotalSum = lo_item.Total;
                                            zbClsCV.AcctSum = lo_item.Total - lo_item.SBTotal;
                                            CalCatHash.Add(lo_item.CalcTypeID, zbClsCV);
                                            ZLName.Add(lo_item.CalcTypeID);
                                        }
                                    }
                                    // As with materials, the treatment account sum includes Scale
                                    // 100 items. It is used whole only when the treatment quota is
                                    // not exceeded.
                                    GFZLFWAcct = GFZLFWAcct + (lo_item.Total - lo_item.SBTotal);
                                }
                                else
                                {
                                    // JZ categories enter CalCatHash but no name list, so none of
                                    // the quota loops rescale them.
                                    JZSum = JZSum + lo_item.Total;
                                    if (lo_item.Scale != 100)
                                    {
                                        if (CalCatHash.ContainsKey(lo_item.CalcTypeID))
                                        {
                                            ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).TotalSum += lo_item.Total;
                                            ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).AcctSum += lo_item.Total - lo_item.SBTotal;
                                        }
                                        else
                                        {
                                            clsBihChargeCat_VO qtClsCV = new clsBihChargeCat_VO();
                                            qtClsCV.ItemCatID = lo_item.CalcTypeID;
                                            qtClsCV.TotalSum = lo_item.Total;
                                            qtClsCV.AcctSum = lo_item.Total - lo_item.SBTotal;
                                            CalCatHash.Add(lo_item.CalcTypeID, qtClsCV);
                                        }
                                    }
                                    JZAcct = JZAcct + lo_item.Total - lo_item.SBTotal;
                                }
                            }
                            else
                            {
                                // Outside byGh every non-drug item counts as treatment. Only the
                                // drug quota and, at DraleTixHjalriria, the treatment quota apply
                                // to them.
                                GFZLFWZJE = GFZLFWZJE + lo_item.Total;
                                if (lo_item.Scale == 100)
                                {
                                    GFZLFWSBAcct = GFZLFWSBAcct + lo_item.SBTotal;
                                }
                                else
                                {
                                    GFZLFWZF = GFZLFWZF + lo_item.Total;
                                    if (CalCatHash.ContainsKey(lo_item.CalcTypeID))
                                    {
                                        ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).TotalSum += lo_item.Total;
                                        ((clsBihChargeCat_VO)CalCatHash[lo_item.CalcTypeID]).AcctSum += lo_item.Total - lo_item.SBTotal;
                                    }
                                    else
                                    {
                                        clsBihChargeCat_VO specialCV = new clsBihChargeCat_VO();
                                        specialCV.ItemCatID = lo_item.CalcTypeID;
                                        specialCV.TotalSum = lo_item.Total;
                                        specialCV.AcctSum = lo_item.Total - lo_item.SBTotal;
                                        CalCatHash.Add(lo_item.CalcTypeID, specialCV);
                                        ZLName.Add(lo_item.CalcTypeID);
                                    }
                                }
                                GFZLFWAcct = GFZLFWAcct + lo_item.Total - lo_item.SBTotal;
                            }
                        }
                    }
                    // 增加药品、治疗服务、材料的计算
                    decimal l_zfBl = 100;
                    // l_zfBl is the pay type's percentage; 100 minus it is the share of each quota
                    // amount booked to the account. The call also overwrites ll_xw, which is not
                    // checked again.
                    ll_xw = this.service.m_lngGetPayTypeScale(PayTypeID, out l_zfBl);
                    GfTotalSum = l_zfBl;
                    // DraleTixHjalriria, 纪委医院 and BaYIHjalriria get quotas per group. Other
                    // hospitals reaching this branch only get the drug quota rule further down.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraleTixHjalriria
                        || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.纪委医院
                        || clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaYIHjalriria)
                    {
                        if (byGh)
                        {
                            // 药品超出额度部分
                            if (GFYPQuota > 0 && GFYPZF > GFYPQuota)
                            {
                                // Once non-100 drug charges exceed the quota, only the quota
                                // amount counts. Example: quota 200, GFYPZF 400, l_zfBl 10 add 200
                                // × 90 / 100 = 180 to decAcctSum.
                                decimal tmpAcct = clsOpdPublic.m_decRound(GFYPQuota * (100 - l_zfBl) / 100, 2);
                                decAcctSum = decAcctSum + tmpAcct;
                                decimal zfBl = 100 - l_zfBl;
                                decimal opqty1 = 0.00M;
                                decimal opqty1ze = 0.00M;
                                string opqty1code = string.Empty;
                                for (int j = 0; j < YName.Count; j++)
                                {
                                    string typecatid = YName[j].ToString();
                                    if (CalCatHash.ContainsKey(typecatid))
                                    {
                                        clsBihChargeCat_VO yzClsCV = CalCatHash[typecatid] as clsBihChargeCat_VO;
                                        // opqty1code follows the category with the largest
                                        // TotalSum; it later absorbs the rounding remainder.
                                        if (opqty1code == string.Empty)
                                        {
                                            opqty1code = typecatid;
                                        }
                                        else if (yzClsCV.TotalSum > (CalCatHash[opqty1code] as clsBihChargeCat_VO).TotalSum)
                                        {
                                            opqty1code = typecatid;
                                        }
                                        // Each drug category is shrunk to its share of the quota
                                        // and its account part recomputed. Example: quota 200 with
                                        // categories 300 and 100 out of 400 gives 150 and 50, with
                                        // account parts 135 and 45 at l_zfBl 10.
                                        yzClsCV.TotalSum = clsOpdPublic.m_decRound(GFYPQuota * yzClsCV.TotalSum / GFYPZF, 2);
                                        yzClsCV.AcctSum = clsOpdPublic.m_decRound(yzClsCV.TotalSum * zfBl / 100, 2);
                                        opqty1 = opqty1 + yzClsCV.TotalSum;
                                        opqty1ze = opqty1ze + yzClsCV.AcctSum;
                                        yzClsCV.MedOverstepFlag = 1;
                                        CalCatHash[typecatid] = yzClsCV;
                                    }
                                }
                                // Per-category rounding to cents can leave the parts short of the
                                // quota; the difference goes to the chosen category. Example:
                                // quota 100 over three equal categories gives 33.33 each, so one
                                // of them gets 33.34.
                                if (opqty1code != string.Empty && opqty1 > 0)
                                {
                                    clsBihChargeCat_VO yzClsCV = CalCatHash[opqty1code] as clsBihChargeCat_VO;
                                    // 误差计入总费用最大的一项
                                    yzClsCV.TotalSum = yzClsCV.TotalSum + (GFYPQuota - opqty1);
                                    yzClsCV.AcctSum = yzClsCV.AcctSum + (GFYPQuota * zfBl / 100 - opqty1ze);
                                    CalCatHash[opqty1code] = yzClsCV;
                                }
                            }
                            else
                            {
                                // Within the quota, decAcctSum is replaced by the drug account
                                // sum, which also discards any YB amount stored in it above.
                                decAcctSum = GFYPZFAcct;
                            }
                            // 治疗与材料共用额度
                            bool isShareQuota = false;
                            // A shared treatment and material quota from kind 4 is considered only
                            // when both groups have non-100 charges, and only when their sum
                            // exceeds it.
                            if (GFZLFWZF > 0 && ZHCLZB > 0)
                            {
                                ll_xw = m_lngGetQuota_sollavio(4, out ZHQuota);
                                if (ZHQuota > 0 && GFZLFWZF + ZHCLZB > ZHQuota)
                                {
                                    // Setting 1193 chooses the split. With mode 2 materials first
                                    // get their own amount up to the shared quota and treatment
                                    // gets the rest; mode 3 works the other way round. Example:
                                    // shared quota 500, materials 350, treatment 300: mode 2 gives
                                    // 350 and 150, mode 3 gives 300 to treatment and 200 to
                                    // materials.
                                    string strShareMode = clsGlobalParameterSettingTool.s_strGetSysSettingValue("1193", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                                    if (strShareMode == "2")
                                    {
                                        ZHCLFHQuota = ZHCLZB;
                                        if (ZHCLFHQuota > ZHQuota)
                                        {
                                            ZHCLFHQuota = ZHQuota;
                                        }
                                        GFZLQuota = ZHQuota - ZHCLFHQuota;
                                        isShareQuota = true;
                                    }
                                    else if (strShareMode == "3")
                                    {
                                        GFZLQuota = GFZLFWZF;
                                        if (GFZLQuota > ZHQuota)
                                        {
                                            GFZLQuota = ZHQuota;
                                        }
                                        ZHCLFHQuota = ZHQuota - GFZLQuota;
                                        isShareQuota = true;
                                    }
                                }
                            }
                            // Without a shared split, each group takes its own quota from kinds 3
                            // and 2; the return values of these lookups are not checked.
                            if (!isShareQuota)
                            {
                                m_lngGetQuota_sollavio(3, out GFZLQuota);
                                m_lngGetQuota_sollavio(2, out ZHCLFHQuota);
                            }
                            // 治疗服务超出额度部分
                            if ((GFZLQuota > 0 && GFZLFWZF > GFZLQuota) || (GFZLQuota == 0 && isShareQuota))
                            {
                                decimal tmpAcct;
                                // Pay type 0006 keeps the unrounded quota share; all others round
                                // it to cents.
                                if (PayTypeID == "0006")
                                {
                                    tmpAcct = GFZLQuota * (100 - l_zfBl) / 100;
                                }
                                else
                                {
                                    tmpAcct = clsOpdPublic.m_decRound(GFZLQuota * (100 - l_zfBl) / 100, 2);
                                }
                                decAcctSum = decAcctSum + tmpAcct;
                                decimal zfBl = 100 - l_zfBl;
                                decimal opqty1 = 0.00M;
                                string opqty1code = string.Empty;
                                for (int j = 0; j < ZLName.Count; j++)
                                {
                                    if (CalCatHash.ContainsKey(ZLName[j]))
                                    {
                                        clsBihChargeCat_VO zlClsCV = CalCatHash[ZLName[j]] as clsBihChargeCat_VO;
                                        if (opqty1code == string.Empty)
                                        {
                                            opqty1code = ZLName[j];
                                        }
                                        else if (zlClsCV.TotalSum > (CalCatHash[opqty1code] as clsBihChargeCat_VO).TotalSum)
                                        {
                                            opqty1code = ZLName[j];
                                        }
                                        // Same proportional scaling as for drugs, but the total
                                        // used is GFZLFWZF, the gross of non-100 treatment items.
                                        zlClsCV.TotalSum = clsOpdPublic.m_decRound(GFZLQuota * zlClsCV.TotalSum / GFZLFWZF, 2);
                                        zlClsCV.AcctSum = clsOpdPublic.m_decRound(zlClsCV.TotalSum * zfBl / 100, 2);
                                        opqty1 = opqty1 + zlClsCV.TotalSum;
                                        zlClsCV.MedOverstepFlag = 1;
                                        CalCatHash[ZLName[j]] = zlClsCV;
                                    }
                                }
                                if (opqty1code != string.Empty && opqty1 > 0)
                                {
                                    clsBihChargeCat_VO zlClsCV = CalCatHash[opqty1code] as clsBihChargeCat_VO;
                                    // Here the remainder fixes the largest category's TotalSum,
                                    // and its AcctSum is recomputed from that, not adjusted by a
                                    // separate difference as in the drug and material steps.
                                    zlClsCV.TotalSum = zlClsCV.TotalSum + (GFZLQuota - opqty1);
                                    zlClsCV.AcctSum = clsOpdPublic.m_decRound(zlClsCV.TotalSum * zfBl / 100, 2);
                                    CalCatHash[opqty1code] = zlClsCV;
                                }
                            }
                            else
                            {
                                // Within the treatment quota, the full Total minus SBTotal of all
                                // treatment items goes to the account.
                                decAcctSum = decAcctSum + GFZLFWAcct;
                            }
                            // 材料超出额度部分
                            if ((ZHCLFHQuota > 0 && ZHCLZB > ZHCLFHQuota) || (ZHCLFHQuota == 0 && isShareQuota))
                            {
                                decimal tmpAcct;
                                if (PayTypeID == "0006")
                                {
                                    tmpAcct = ZHCLFHQuota * (100 - l_zfBl) / 100;
                                }
                                else
                                {
                                    tmpAcct = clsOpdPublic.m_decRound(ZHCLFHQuota * (100 - l_zfBl) / 100, 2);
                                }
                                decAcctSum = decAcctSum + tmpAcct;
                                decimal zfBl = 100 - l_zfBl;
                                decimal opqty1 = 0.00M;
                                decimal opqty1ze = 0.00M;
                                string opqty1code = string.Empty;
                                for (int j = 0; j < ZName.Count; j++)
                                {
                                    if (CalCatHash.ContainsKey(ZName[j]))
                                    {
                                        clsBihChargeCat_VO zjClsCV = CalCatHash[ZName[j]] as clsBihChargeCat_VO;
                                        if (opqty1code == string.Empty)
                                        {
                                            opqty1code = ZName[j];
                                        }
                                        else if (zjClsCV.TotalSum > (CalCatHash[opqty1code] as clsBihChargeCat_VO).TotalSum)
                                        {
                                            opqty1code = ZName[j];
                                        }
                                        // Material categories are scaled by their share of ZHCLZB,
                                        // the gross of non-100 material items.
                                        zjClsCV.TotalSum = clsOpdPublic.m_decRound(ZHCLFHQuota * zjClsCV.TotalSum / ZHCLZB, 2);
                                        zjClsCV.AcctSum = clsOpdPublic.m_decRound(zjClsCV.TotalSum * zfBl / 100, 2);
                                        opqty1 = opqty1 + zjClsCV.TotalSum;
                                        opqty1ze = opqty1ze + zjClsCV.AcctSum;
                                        zjClsCV.MedOverstepFlag = 1;
                                        CalCatHash[ZName[j]] = zjClsCV;
                                    }
                                }
                                if (opqty1code != string.Empty && opqty1 > 0)
                                {
                                    clsBihChargeCat_VO zjClsCV = CalCatHash[opqty1code] as clsBihChargeCat_VO;
                                    zjClsCV.TotalSum = zjClsCV.TotalSum + (ZHCLFHQuota - opqty1);
                                    // The material remainder adjusts both TotalSum and AcctSum by
                                    // their differences to the exact quota figures, as the drug
                                    // step does.
                                    zjClsCV.AcctSum = zjClsCV.AcctSum + (ZHCLFHQuota * zfBl / 100 - opqty1ze);
                                    CalCatHash[opqty1code] = zjClsCV;
                                }
                            }
                            else
                            {
                                decAcctSum = decAcctSum + ZHCLZJAcct;
                            }
                            // JZ items have no quota, so their whole account sum is added at the
                            // end of the byGh path.
                            decAcctSum = decAcctSum + JZAcct;
                            isCalcQuota = true;
                        }
                        else
                        {
                            try
                            {
                                // DraleTixHjalriria reads its treatment quota from parameter 0120.
                                // If the conversion throws, the quota falls back to 300.
                                GFZLQuota = clsOpdPublic.m_decConvertObjToDecimal(jalmeDor.Base.Global.Info.clsGlobalParameterSettingTool.s_strGetSysParameterValue("0120", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR));
                            }
                            catch
                            {
                                GFZLQuota = 300;
                            }
                            // 额度范围内的按额度内的进行自负计算
                            if (GFYPZF > GFYPQuota)
                            {
                                // When GFYPZF exceeds a quota of zero or more, at least one
                                // non-100 drug item exists, so opertemp[0] is present. All drug
                                // categories are replaced by one entry under that first id holding
                                // the quota and its account share.
                                decimal tmpAcct = clsOpdPublic.m_decRound(GFYPQuota * (100 - l_zfBl) / 100, 2);
                                decAcctSum = decAcctSum + tmpAcct;
                                for (int i = 0; i < opertemp.Count; i++)
                                {
                                    // Repeated ids in opertemp are harmless, because removing an
                                    // absent key from a Hashtable does nothing.
                                    CalCatHash.Remove(opertemp[i].ToString());
                                }
                                clsBihChargeCat_VO cv = new clsBihChargeCat_VO();
                                cv.ItemCatID = opertemp[0].ToString();
                                cv.TotalSum = GFYPQuota;
                                cv.AcctSum = tmpAcct;
                                cv.MedOverstepFlag = 1;
                                CalCatHash.Add(opertemp[0].ToString(), cv);
                            }
                            else
                            {
                                decAcctSum = GFYPZFAcct;
                            }

                            //查找在统筹中非药品所对应的类别的总金额
                            decimal sumByMcCat = 0.00M;

                            // Categories in ZJCaclCatArr are taken out of the treatment amount
                            // before it is compared with the quota. Example: GFZLFWZF 500 with 100
                            // in such categories gives zlSum 400, which is over a quota of 300.
                            foreach (string item in this.m_objViewer.ZJCaclCatArr)
                            {
                                if (CalCatHash.ContainsKey(item))
                                {
                                    sumByMcCat += (CalCatHash[item] as clsBihChargeCat_VO).TotalSum;
                                }
                            }

                            decimal zlSum = GFZLFWZF - sumByMcCat;
                            if (zlSum > GFZLQuota)
                            {
                                decimal tmpAcct;
                                if (PayTypeID == "0006")
                                {
                                    tmpAcct = GFZLQuota * (100 - l_zfBl) / 100 + sumByMcCat;
                                }
                                else
                                {
                                    // With quota 300, sumByMcCat 100 and l_zfBl 10, pay type 0006
                                    // adds 270 + 100 = 370, while other pay types add (300 + 100)
                                    // × 90 / 100 = 360.
                                    tmpAcct = clsOpdPublic.m_decRound((GFZLQuota + sumByMcCat) * (100 - l_zfBl) / 100, 2);
                                }
                                decAcctSum = decAcctSum + tmpAcct;
                                decimal zfBl = 100 - l_zfBl;
                                decimal opqty1 = 0.00M;
                                string opqty1code = string.Empty;
                                for (int j = 0; j < ZLName.Count; j++)
                                {
                                    // ZJCaclCatArr categories keep their original amounts; only
                                    // the other treatment categories are scaled to the quota.
                                    if (!this.m_objViewer.ZJCaclCatArr.Contains(ZLName[j]) && CalCatHash.ContainsKey(ZLName[j]))
                                    {
                                        clsBihChargeCat_VO yzClsCV = CalCatHash[ZLName[j]] as clsBihChargeCat_VO;
                                        if (opqty1code == string.Empty)
                                        {
                                            opqty1code = ZLName[j];
                                        }
                                        else if (yzClsCV.TotalSum > (CalCatHash[opqty1code] as clsBihChargeCat_VO).TotalSum)
                                        {
                                            opqty1code = ZLName[j];
                                        }
                                        yzClsCV.TotalSum = clsOpdPublic.m_decRound(GFZLQuota * yzClsCV.TotalSum / zlSum, 2);
                                        yzClsCV.AcctSum = clsOpdPublic.m_decRound(yzClsCV.TotalSum * zfBl / 100, 2);
                                        opqty1 = opqty1 + yzClsCV.TotalSum;
                                        yzClsCV.MedOverstepFlag = 1;
                                        CalCatHash[ZLName[j]] = yzClsCV;
                                    }
                                }
                                if (opqty1code != string.Empty && opqty1 > 0)
                                {
                                    clsBihChargeCat_VO yzClsCV = CalCatHash[opqty1code] as clsBihChargeCat_VO;
                                    yzClsCV.TotalSum = yzClsCV.TotalSum + (GFZLQuota - opqty1);
                                    yzClsCV.AcctSum = clsOpdPublic.m_decRound(yzClsCV.TotalSum * zfBl / 100, 2);
                                    CalCatHash[opqty1code] = yzClsCV;
                                }
                            }
                            else
                            {
                                // Within the quota the full treatment account sum is added on top
                                // of the drug part.
                                decAcctSum = decAcctSum + GFZLFWAcct;
                            }
                            isCalcQuota = true;
                        }
                    }
                    else
                    {
                        if (GFYPZF > GFYPQuota)
                        {
                            // Other hospitals cap only drugs. Example: quota 200, l_zfBl 20 and
                            // GFZLFWAcct 50 give 160 + 50 = 210, and the merged drug entry's
                            // AcctSum is 210 − 50 = 160.
                            decAcctSum = clsOpdPublic.m_decRound(GFYPQuota * (100 - l_zfBl) / 100, 2) + GFZLFWAcct;
                            for (int i = 0; i < opertemp.Count; i++)
                            {
                                CalCatHash.Remove(opertemp[i].ToString());
                            }
                            clsBihChargeCat_VO cv = new clsBihChargeCat_VO();
                            cv.ItemCatID = opertemp[0].ToString();
                            cv.TotalSum = GFYPQuota;
                            cv.AcctSum = decAcctSum - GFZLFWAcct;
                            cv.MedOverstepFlag = 1;
                            CalCatHash.Add(opertemp[0].ToString(), cv);
                        }
                        else
                        {
                            // The account is replaced, not extended, here too, so a YB amount set
                            // earlier does not carry into the quota result.
                            decAcctSum = GFYPZFAcct + GFZLFWAcct;
                        }
                        isCalcQuota = true;
                    }
                    // Outside the three hjalririas the self-pay across CalCatHash is moved to the
                    // nearest 0.10 by shifting cents between self-pay and account. Example:
                    // self-pay 12.34 has last digit 4, so 0.04 moves to the account and self-pay
                    // becomes 12.30; 12.37 moves 0.03 the other way, to 12.40.
                    if (clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.DraleTixHjalriria
                        && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.纪委医院
                        && clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria != enmHjalriria.BaYIHjalriria)
                    {
                        // 自付金额分位舍入
                        decimal nExDummyTotal = 0.00M;
                        ArrayList zs_zfblarr = new ArrayList();
                        // The correction lands on the first value enumerated from the Hashtable,
                        // and Hashtable order is not insertion order. An empty table gives a zero
                        // sum and no adjustment, so element 0 is only read when an entry exists.
                        zs_zfblarr.AddRange(CalCatHash.Values);
                        for (int j = 0; j < zs_zfblarr.Count; j++)
                        {
                            nExDummyTotal = nExDummyTotal + ((clsBihChargeCat_VO)zs_zfblarr[j]).TotalSum - ((clsBihChargeCat_VO)zs_zfblarr[j]).AcctSum;
                        }
                        string strDummyTotal = nExDummyTotal.ToString("0.00");
                        int intAdjust = 0;
                        int intLastNum = int.Parse(strDummyTotal.Substring(strDummyTotal.Length - 1, 1));
                        if (intLastNum < 5)
                        {
                            intAdjust = -1 * intLastNum;
                        }
                        else
                        {
                            intAdjust = 10 - intLastNum;
                        }
                        decimal decAdjust = clsOpdPublic.m_decConvertObjToDecimal(intAdjust * 0.01);
                        if (intAdjust != 0)
                        {
                            ((clsBihChargeCat_VO)CalCatHash[((clsBihChargeCat_VO)zs_zfblarr[0]).ItemCatID]).AcctSum -= decAdjust;
                        }
                        // decAdjust keeps the sign of intAdjust: a negative adjustment raises the
                        // account sum and a positive one lowers it, matching the category change
                        // above.
                        decAcctSum = clsOpdPublic.m_decRound(decAcctSum, 2) - decAdjust;
                    }
                    // The quota-based account sum is published to objCalCharge, together with the
                    // flag that marks it as in use.
                    m_objViewer.objCalCharge.GFAcctSum = decAcctSum;
                    m_objViewer.objCalCharge.GFChargeFlag = true;
                }
            }
            // 舍入
            if (this.m_objViewer.RoundingRule != "0")
            {
                // No rounding item is added for YB patients whose whole total is YB-covered or who
                // pay by IC card.
                bool blnYBBK = true;
                if (YBFlag)
                {
                    if (decTotalSum == this.m_objViewer.objCalCharge.YBAcctSum)
                    {
                        blnYBBK = false;
                    }
                    else if (m_blnICCardPay)
                    {
                        blnYBBK = false;
                    }
                }
                if (blnYBBK)
                {
                    string SYNUM1 = "";
                    if (isCalcQuota)
                    {
                        // With quotas the rounding base is total minus quota account; otherwise it
                        // is decSbSum. It is formatted to two decimals so its last digits can be
                        // read below.
                        SYNUM1 = Convert.ToDecimal(decTotalSum - decAcctSum).ToString("0.00");
                    }
                    else
                    {
                        SYNUM1 = decSbSum.ToString("0.00");
                    }
                    int SYmoney = 0;
                    if (this.m_objViewer.RoundingRule == "5" || this.m_objViewer.RoundingRule == "6")
                    {
                        // Rules 5 and 6 read the last two digits (0 to 99 cents), and the other
                        // rules read the last digit only.
                        SYmoney = int.Parse(SYNUM1.Substring(SYNUM1.Length - 2, 2));
                    }
                    else
                    {
                        SYmoney = int.Parse(SYNUM1.Substring(SYNUM1.Length - 1, 1));
                    }
                    // A zero reading means the amount is already aligned, so no rounding item is
                    // needed.
                    if (SYmoney > 0)
                    {
                        int Jzmoney = 0;
                        // Rule 1 goes to the nearest 0.10. Example: 23.47 reads 7, so Jzmoney is
                        // +3; 23.44 reads 4, so Jzmoney is −4.
                        if (this.m_objViewer.RoundingRule == "1")
                        {
                            if (SYmoney < 5)
                            {
                                Jzmoney = -1 * SYmoney;

                            }
                            else
                            {
                                Jzmoney = 10 - SYmoney;
                            }
                        }
                        else if (this.m_objViewer.RoundingRule == "5")
                        {
                            // Rule 5 bands: 1–30 go down to .00, 31–48 up to .50, 49–80 to .50,
                            // and 81–99 up to the next unit. Example: 30 gives −30 and 81 gives
                            // +19.
                            if (SYmoney <= 30)
                            {
                                Jzmoney = -1 * SYmoney;
                            }
                            else if (SYmoney > 30 && SYmoney <= 80)
                            {
                                if (SYmoney > 30 && SYmoney < 49)
                                {
                                    Jzmoney = 50 - SYmoney;
                                }
                                else
                                {
                                    Jzmoney = -1 * (SYmoney - 50);
                                }
                            }
                            else if (SYmoney > 80)
                            {
                                Jzmoney = 100 - SYmoney;
                            }
                        }
                        else if (this.m_objViewer.RoundingRule == "6")
                        {

                            // Rule 6 moves the band edges: below 30 goes down, 30–49 up to .50,
                            // 50–79 down to .50, 80 and above up. Example: 30 gives +20 here,
                            // where rule 5 gives −30.
                            if (SYmoney < 30)
                            {
                                Jzmoney = -1 * SYmoney;
                            }
                            else if (SYmoney >= 30 && SYmoney < 80)
                            {
                                if (SYmoney >= 30 && SYmoney < 50)
                                {
                                    Jzmoney = 50 - SYmoney;
                                }
                                else
                                {
                                    Jzmoney = -1 * (SYmoney - 50);
                                }
                            }
                            else if (SYmoney >= 80)
                            {
                                Jzmoney = 100 - SYmoney;
                            }
                        }
                        // Jzmoney becomes the quantity of a rounding item whose price comes from
                        // the rounding item record; a result of 0, such as 50 under rule 5, adds
                        // nothing.
                        if (Jzmoney != 0)
                        {
                            DataTable dtRounding;
                            // No row for RoundingCode means no rounding item is added, even though
                            // Jzmoney is non-zero.
                            ll_xw = this.service.m_lngGetRoundingItem(this.m_objViewer.RoundingCode, out dtRounding);
                            if (ll_xw > 0 && dtRounding.Rows.Count > 0)
                            {
                                DataRow ldr_temp;
                                //新增一行记录
                                ldr_temp = dtRounding.Rows[0];
                                clsRecipeDetail_VO lo_item = new clsRecipeDetail_VO();
                                if (this.m_objViewer.PartReturnFlag)
                                {
                                    lo_item.m_strExecDeptID = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    lo_item.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(Jzmoney);
                                    lo_item.decPrice = clsOpdPublic.m_decConvertObjToDecimal(ldr_temp["itemprice_mny"].ToString());
                                    // decRoundSum is price × Jzmoney rounded to cents. It stays
                                    // set until the next rounding item and feeds the YB scale and
                                    // quota labels of later steps and calls.
                                    lo_item.decSumMoney = clsOpdPublic.m_decRound(lo_item.decPrice * lo_item.decQuantity, 2);
                                    lo_item.m_strItemname = ldr_temp["itemname_vchr"].ToString().Trim();
                                    lo_item.m_strItemspec = ldr_temp["itemspec_vchr"].ToString().Trim();
                                    lo_item.strUint = ldr_temp["itemunit_chr"].ToString().Trim();
                                    // In a partial return the detail is not added to
                                    // RecipeDetailArr; it is kept in PartReturnRoundRecipeVO
                                    // instead.
                                    decRoundSum = lo_item.decSumMoney;
                                    lo_item.decDiscount = 100;
                                    lo_item.strCharegeItemID = this.m_objViewer.RoundingCode;
                                    lo_item.strType = "0006";
                                    lo_item.m_decDosage = 0;
                                    lo_item.m_intDeptmed = 0;
                                    lo_item.m_blnMedStoreFlag = false;
                                    lo_item.m_strExecDeptID = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    lo_item.m_strExecDeptName = this.m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                    PartReturnRoundRecipeVO = lo_item;
                                }
                                else
                                {
                                    // The row number is the RecipeOrderArr count plus 100 and is
                                    // reused as the second row and bill number. The recipe id is
                                    // copied from the first detail, so RecipeDetailArr must not be
                                    // empty here.
                                    lo_item.strRowNO = Convert.ToString(this.m_objViewer.RecipeOrderArr.Count + 100);
                                    lo_item.strRowNO2 = lo_item.strRowNO;
                                    lo_item.strBillNO = lo_item.strRowNO;
                                    decRoundSum = clsOpdPublic.m_decRound(clsOpdPublic.m_decConvertObjToDecimal(ldr_temp["itemprice_mny"].ToString()) * clsOpdPublic.m_decConvertObjToDecimal(Jzmoney), 2);
                                    lo_item.decDiscount = 100;
                                    lo_item.decPrice = clsOpdPublic.m_decConvertObjToDecimal(ldr_temp["itemprice_mny"].ToString());
                                    lo_item.decQuantity = clsOpdPublic.m_decConvertObjToDecimal(Jzmoney);
                                    lo_item.decSumMoney = decRoundSum;
                                    lo_item.strCharegeItemID = this.m_objViewer.RoundingCode;
                                    lo_item.strType = "0006";
                                    lo_item.m_strOutpatRecipeID = ((clsRecipeDetail_VO)this.m_objViewer.RecipeDetailArr[0]).m_strOutpatRecipeID;
                                    lo_item.m_strItemspec = ldr_temp["itemspec_vchr"].ToString().Trim();
                                    lo_item.m_decDosage = 0;
                                    lo_item.m_strDosageunit = "";
                                    lo_item.m_strItemname = ldr_temp["itemname_vchr"].ToString().Trim();
                                    lo_item.strUint = ldr_temp["itemunit_chr"].ToString().Trim();
                                    lo_item.m_IsGrantMaterial = Convert.ToInt16(clsCommon.ConvertObjToDecimal(ldr_temp["isgrantmaterial_int"].ToString().Trim()));
                                    lo_item.m_intDeptmed = 0;
                                    lo_item.m_blnMedStoreFlag = false;
                                    lo_item.m_strExecDeptID = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                    lo_item.m_strExecDeptName = this.m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                    lo_item.m_intIsPatMed = 0;
                                    this.m_objViewer.RecipeDetailArr.Add(lo_item);
                                }
                                //添加处方项目
                                clsOutPatientChargeItem_VO lo_feeitem = new clsOutPatientChargeItem_VO();
                                lo_feeitem.ItemID = this.m_objViewer.RoundingCode;
                                lo_feeitem.InvTypeID = ldr_temp["itemopinvtype_chr"].ToString().Trim();
                                lo_feeitem.CalcTypeID = ldr_temp["itemopcalctype_chr"].ToString().Trim(); ;
                                lo_feeitem.ExecDeptID = lo_item.m_strExecDeptID;
                                lo_feeitem.Qty = lo_item.decQuantity;
                                lo_feeitem.Price = lo_item.decPrice;
                                // Scale 100 with SBTotal equal to Total makes the whole rounding
                                // amount self-paid. Adding the item to ChargeItemArr lets
                                // m_mthFillDsValue include it, and lets the next call find and
                                // remove it by RoundingCode.
                                lo_feeitem.Scale = 100;
                                lo_feeitem.Total = lo_item.decSumMoney;
                                lo_feeitem.ItemCode = ldr_temp["tempitemcode"].ToString().Trim();
                                lo_feeitem.QueryCode = ldr_temp["tempitemcode"].ToString().Trim();
                                lo_feeitem.ItemName = lo_item.m_strItemname;
                                lo_feeitem.InvTypeName = ldr_temp["itemopinvtype_chr"].ToString().Trim();
                                lo_feeitem.Standard = lo_item.m_strItemspec;
                                lo_feeitem.Unit = lo_item.strUint;
                                lo_feeitem.ScaleVal = "100%";
                                lo_feeitem.SBTotal = lo_item.decSumMoney;
                                lo_feeitem.YBItemCode = ldr_temp["insuranceid_chr"].ToString().Trim();
                                lo_feeitem.YBCateCode = "";
                                // An empty executing department is stored as "*".
                                if (lo_feeitem.ExecDeptID == "")
                                {
                                    lo_feeitem.ExecDeptID = "*";
                                }
                                lo_feeitem.m_strDeptId = this.m_objViewer.InvoiceInfo_VO.m_strDEPTID_CHR;
                                lo_feeitem.m_strDeptName = this.m_objViewer.InvoiceInfo_VO.m_strDEPTNAME_CHR;
                                lo_feeitem.m_strDocId = this.m_objViewer.InvoiceInfo_VO.m_strDOCTORID_CHR;
                                lo_feeitem.m_strDocName = this.m_objViewer.InvoiceInfo_VO.m_strDOCTORNAME_CHR;
                                lo_feeitem.m_strFreqId = "";
                                lo_feeitem.m_strFreqName = "";
                                lo_feeitem.m_strUsageId = "";
                                lo_feeitem.m_strUsageName = "";
                                this.m_objViewer.ChargeItemArr.Add(lo_feeitem);
                                if (this.m_objViewer.PartReturnFlag)
                                {
                                    // In a partial return the fee item also joins
                                    // PartReturnRecipeItemArr under the first item's RecipeID, so
                                    // that list must not be empty.
                                    lo_feeitem.RecipeID = ((clsOutPatientChargeItem_VO)this.m_objViewer.PartReturnRecipeItemArr[0]).RecipeID;
                                    this.m_objViewer.PartReturnRecipeItemArr.Add(lo_feeitem);
                                }
                            }
                        }
                    }
                }
            }
            // The final sums are rebuilt from the invoice categories that objCalCharge derives
            // from ChargeItemArr, which now includes any new rounding item.
            decTotalSum = 0.0M;
            decAcctSum = 0.0M;
            decLoveHeartSum = 0.0M;
            isHy = jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraleTixHjalriria
                || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.纪委医院
                || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaYIHjalriria;
            // m_mthFillDsValue must run before m_intGetInvoCatDet so the invoice categories
            // reflect the current item list and the love-heart setting.
            m_objViewer.objCalCharge.m_mthFillDsValue(this.m_objViewer.m_blnIsLoveHeart, this.m_objViewer.ChargeItemArr);
            m_objViewer.objCalCharge.m_intGetInvoCatDet(out InvoCatArr);
            // 计算结果展示部分
            string[] dow2;
            // With quota rules at the three hjalririas, the third and fourth columns show the
            // account and total summed over the calculation categories that CalcTypeDic links to
            // the row. Otherwise they show the row's AcctSum and LoveHeart amount. Running totals
            // always come from the row itself.
            if (isCalcQuota && isHy)
            {
                // The quota layout narrows four columns to 70 and shows colYhje, which here holds
                // the capped calc-category total.
                m_objViewer.colFpfl.Width = 70;
                m_objViewer.colHjze.Width = 70;
                m_objViewer.colJzje.Width = 70;
                m_objViewer.colYhje.Width = 70;
                m_objViewer.colYhje.Visible = true;
                if (InvoCatArr.Count > 0)
                {
                    // The grid is rebuilt only when categories exist.
                    m_objViewer.dgInvoiceCat.Rows.Clear();
                    for (int i = 0; i < InvoCatArr.Count; i++)
                    {
                        clsBihInvoiceCat_VO exCV = InvoCatArr[i] as clsBihInvoiceCat_VO;
                        dow2 = new string[4];
                        dow2[0] = exCV.ItemCatName;
                        dow2[1] = exCV.TotalSum.ToString();
                        decimal xJAcct = 0.00M;
                        decimal xJZHLLsum = 0.00M;
                        // Several calc categories can sit under one invoice category, so their
                        // quota-adjusted amounts from CalCatHash are summed per row.
                        if (CalcTypeDic.ContainsKey(exCV.ItemCatID))
                        {
                            foreach (string key in CalcTypeDic[exCV.ItemCatID])
                            {
                                if (CalCatHash.ContainsKey(key))
                                {
                                    clsBihChargeCat_VO zjClsCV = CalCatHash[key] as clsBihChargeCat_VO;
                                    xJZHLLsum = xJZHLLsum + zjClsCV.TotalSum;
                                    xJAcct = xJAcct + zjClsCV.AcctSum;
                                }
                            }
                        }
                        // A zero or negative account amount shows as an empty cell.
                        if (xJAcct > 0)
                        {
                            dow2[2] = xJAcct.ToString();
                        }
                        else
                        {
                            dow2[2] = "";
                        }
                        dow2[3] = xJZHLLsum.ToString();
                        m_objViewer.dgInvoiceCat.Rows.Add(dow2);
                        // Totals use the invoice category's own figures, not the quota-adjusted
                        // column values shown beside them.
                        decTotalSum += exCV.TotalSum;
                        decAcctSum += exCV.AcctSum;
                        decLoveHeartSum = decLoveHeartSum + exCV.LoveHeartAcctSum;
                    }
                }
            }
            else if (InvoCatArr.Count > 0)
            {
                m_objViewer.dgInvoiceCat.Rows.Clear();
                for (int i = 0; i < InvoCatArr.Count; i++)
                {
                    clsBihInvoiceCat_VO exCV = InvoCatArr[i] as clsBihInvoiceCat_VO;
                    dow2 = new string[4];
                    dow2[0] = exCV.ItemCatName;
                    dow2[1] = exCV.TotalSum.ToString();
                    if (exCV.AcctSum > 0)
                    {
                        dow2[2] = exCV.AcctSum.ToString();
                    }
                    else
                    {
                        dow2[2] = "";
                    }
                    dow2[3] = exCV.LoveHeartAcctSum.ToString();
                    m_objViewer.dgInvoiceCat.Rows.Add(dow2);
                    decTotalSum += exCV.TotalSum;
                    decAcctSum += exCV.AcctSum;
                    decLoveHeartSum = decLoveHeartSum + exCV.LoveHeartAcctSum;
                }
            }

            // Self-pay is whatever is left after the account and love-heart amounts. Example: 100
            // total, 70 account and 5 love-heart leave 25.
            decSbSum = decTotalSum - decAcctSum - decLoveHeartSum;
            if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaYIHjalriria)
            {
                // BaYIHjalriria rounds each figure to cents through the display format. If account
                // plus self-pay no longer equals the total, self-pay is recomputed as total minus
                // account so the shown values add up.
                decimal decZT = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decTotalSum.ToString("###,##0.00"));
                decimal decZF = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decAcctSum.ToString("###,##0.00"));
                decimal decZP = jalmeDor.Opd.Base.Gui.clsOpdPublic.m_decConvertObjToDecimal(decSbSum.ToString("###,##0.00"));
                if (decZF + decZP != decZT)
                {
                    decZP = decZT - decZF;
                    decTotalSum = decZT;
                    decAcctSum = decZF;
                    decSbSum = decZP;
                }
            }
            // Tags keep unformatted values for later use; lblTotalMoney.Tag is read at the start
            // of the next call for the YB scale.
            m_objViewer.lblTotalMoney.Tag = decTotalSum.ToString();
            m_objViewer.lblAcctMoney.Tag = decAcctSum.ToString();
            m_objViewer.lblSbMoney.Tag = decSbSum.ToString();
            m_objViewer.lblChangeMoney.Tag = "";
            // Labels show only positive amounts; zero or negative amounts leave them blank.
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
            // 计算
            if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc))
            {
                // In gdqc the calc categories are rebuilt straight from ChargeItemArr, with
                // account = Total − SBTotal. They then go through m_blnSetReckPayMode and
                // m_mthCalcRecompute_obdatix. This path skips the quota labels, refund display and
                // payment-mode defaults of the else branch.
                var chargeCatArr = new Dictionary<string, clsBihChargeCat_VO>();
                foreach (clsOutPatientChargeItem_VO kv in this.m_objViewer.ChargeItemArr)
                {
                    if (!chargeCatArr.ContainsKey(kv.CalcTypeID))
                    {
                        clsBihChargeCat_VO cv = new clsBihChargeCat_VO();
                        cv.ItemCatID = kv.CalcTypeID;
                        cv.TotalSum = 0;
                        cv.AcctSum = 0;
                        cv.AcctSum = 0;
                        chargeCatArr.Add(kv.CalcTypeID, cv);
                    }
                    chargeCatArr[kv.CalcTypeID].TotalSum += kv.Total;
                    chargeCatArr[kv.CalcTypeID].AcctSum += kv.Total - kv.SBTotal;
                }

                this.m_blnSetReckPayMode(chargeCatArr);
                // CalcCatArr has to be read after m_blnSetReckPayMode, and
                // m_mthCalcRecompute_obdatix then updates it by reference.
                this.m_objViewer.objCalCharge.m_intGetCalcCatDet(out CalcCatArr);
                this.m_mthCalcRecompute_obdatix(chargeCatArr, ref CalcCatArr);
            }
            else
            {
                if (jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.DraleTixHjalriria
                    || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.纪委医院
                    || jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_enmHjalriria == enmHjalriria.BaYIHjalriria)
                {
                    if (isCalcQuota)
                    {
                        m_objViewer.label6.Visible = true;
                        m_objViewer.label12.Visible = true;
                        m_objViewer.lblcxezfje.Visible = true;
                        m_objViewer.lblxenzfje.Visible = true;
                        m_objViewer.lblCanAcctMed.Visible = true;
                        m_objViewer.lblCanAcctOhter.Visible = true;
                        m_objViewer.label10.Visible = true;
                        m_objViewer.lblCanAcct.Visible = true;

                        m_objViewer.plQuota.Height = 85;
                        decimal GfYPSum = 0.000M;
                        decimal GfZLSum = 0.000M;
                        decimal mc = 0.00M;

                        foreach (string key in CalCatHash.Keys)
                        {
                            // A calc category counts as drug when CalcTypeDic links it to any
                            // invoice type in MedInvoCatArr; everything else is summed as other.
                            bool at = false;
                            foreach (string key2 in m_objViewer.MedInvoCatArr)
                            {
                                if (CalcTypeDic.ContainsKey(key2) && CalcTypeDic[key2].Contains(key))
                                {
                                    at = true;
                                    break;
                                }
                            }
                            clsBihChargeCat_VO yzClsCV = CalCatHash[key] as clsBihChargeCat_VO;
                            if (at)
                            {
                                GfYPSum = GfYPSum + yzClsCV.TotalSum;
                            }
                            else
                            {
                                GfZLSum = GfZLSum + yzClsCV.TotalSum;
                            }

                            if (m_objViewer.ZJCaclCatArr.Contains(key))
                            {
                                // mc is assigned, not accumulated, so it holds the TotalSum of the
                                // last ZJCaclCatArr category met in enumeration.
                                mc = yzClsCV.TotalSum;
                            }
                        }
                        m_objViewer.lblCanAcctMed.Text = GfYPSum.ToString("0.00");
                        m_objViewer.lblCanAcctOhter.Text = GfZLSum.ToString("0.00");
                        decimal calBl = 0;
                        if (m_objViewer.InvoiceInfo_VO.m_strPAYTYPEID_CHR.Trim() == "0006")
                        {
                            // Pay type 0006 leaves mc out of the amount shown as within quota.
                            calBl = GfYPSum + GfZLSum - mc;
                        }
                        else
                        {
                            calBl = GfYPSum + GfZLSum;
                        }
                        m_objViewer.lblCanAcct.Text = calBl.ToString("0.00");
                        decimal total = GFYPZJE + GFZLFWZJE + ZHCLZJSum + JZSum;
                        m_objViewer.lblcxezfje.Text = Convert.ToDecimal(total - calBl).ToString("0.00");
                        // The within-quota self-pay is that amount times the pay type scale.
                        // Example: 500 at GfTotalSum 10 shows 50.00.
                        m_objViewer.lblxenzfje.Text = Convert.ToDecimal(calBl * GfTotalSum / 100).ToString("0.00");
                        if (CalCatHash.Count > 0)
                        {
                            // The adjusted categories are appended to ChargeCatArr_GF; nothing
                            // here clears the list first.
                            ChargeCatArr_GF.AddRange(CalCatHash.Values);
                        }
                    }
                }
                else if (isCalcQuota)
                {
                    m_objViewer.label6.Visible = true;
                    m_objViewer.label12.Visible = true;
                    m_objViewer.lblcxezfje.Visible = true;
                    m_objViewer.lblxenzfje.Visible = true;
                    if (GFYPZF > GFYPQuota)
                    {
                        // Example: drugs gross 500 over a quota of 300, GFZLFWSBAcct 40 and
                        // decRoundSum 0.03 show 240.03 as over-quota self-pay. The rest of total
                        // minus account is shown as within-quota self-pay.
                        m_objViewer.lblcxezfje.Text = Convert.ToDecimal(GFYPZJE - GFYPQuota + GFZLFWSBAcct + decRoundSum).ToString("0.00");
                        m_objViewer.lblxenzfje.Text = Convert.ToDecimal(decTotalSum - decAcctSum - (GFYPZJE - GFYPQuota + GFZLFWSBAcct) - decRoundSum).ToString("0.00");
                    }
                    else
                    {
                        // Within the drug quota, the SBTotal of Scale 100 drug and treatment items
                        // plus rounding counts as over-quota self-pay; when that is zero or less
                        // it shows 0.00.
                        if (GFYPAcct + GFZLFWSBAcct + decRoundSum > 0)
                        {
                            m_objViewer.lblcxezfje.Text = Convert.ToDecimal(GFYPAcct + GFZLFWSBAcct + decRoundSum).ToString("0.00");
                            m_objViewer.lblxenzfje.Text = Convert.ToDecimal(decTotalSum - decAcctSum - GFYPAcct - GFZLFWSBAcct - decRoundSum).ToString("0.00");
                        }
                        else
                        {
                            m_objViewer.lblcxezfje.Text = "0.00";
                            m_objViewer.lblxenzfje.Text = Convert.ToDecimal(decTotalSum - decAcctSum - GFYPAcct - GFZLFWSBAcct).ToString("0.00");
                        }
                    }
                    m_objViewer.plQuota.Height = 85;
                    if (CalCatHash.Count > 0)
                    {
                        ChargeCatArr_GF.AddRange(CalCatHash.Values);
                    }
                }
                if (this.m_objViewer.PartReturnFlag)
                {
                    m_objViewer.lblSbMoney.ForeColor = Color.Black;
                    // The refund is the originally paid self-pay minus the new one. Example: 80
                    // paid before and 50 now give a refund of 30.
                    PartReturnSum = this.m_objViewer.PartReturnOrgSbSum - decSbSum;
                    // 界面显示为红色
                    m_objViewer.lblPayName1.Text = "退";
                    m_objViewer.lblPayName2.Text = "款";
                    m_objViewer.lblPayName3.Text = "方";
                    m_objViewer.lblPayName4.Text = "式";
                    m_objViewer.lblPayName1.ForeColor = Color.Red;
                    m_objViewer.lblPayName2.ForeColor = Color.Red;
                    m_objViewer.lblPayName3.ForeColor = Color.Red;
                    m_objViewer.lblPayName4.ForeColor = Color.Red;
                    m_decPartReturnPlusSum = 0;
                    //原始支付两笔且其中一笔为负数时，合并到另一笔
                    if (this.m_objViewer.dtOrgPayment.Rows.Count == 2)
                    {
                        if (decimal.Parse(this.m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"].ToString()) < 0)
                        {
                            m_decPartReturnPlusSum = Math.Abs(decimal.Parse(this.m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"].ToString()));
                            this.m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"] = decimal.Parse(this.m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"].ToString()) - m_decPartReturnPlusSum;
                            this.m_objViewer.dtOrgPayment.Rows.RemoveAt(0);
                        }
                        else if (decimal.Parse(this.m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"].ToString()) < 0)
                        {
                            m_decPartReturnPlusSum = Math.Abs(decimal.Parse(this.m_objViewer.dtOrgPayment.Rows[1]["paysum_mny"].ToString()));
                            this.m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"] = decimal.Parse(this.m_objViewer.dtOrgPayment.Rows[0]["paysum_mny"].ToString()) - m_decPartReturnPlusSum;
                            this.m_objViewer.dtOrgPayment.Rows.RemoveAt(1);
                        }
                    }
                    var OrgPayTypeStr = "";
                    for (int i = 0; i < this.m_objViewer.dtOrgPayment.Rows.Count; i++)
                    {
                        DataRow dr = this.m_objViewer.dtOrgPayment.Rows[i];
                        // paytype_int maps to a display name. In gdqc, type 3 sets no name, so the
                        // text from a previous row, or the empty start value, is shown.
                        switch (dr["paytype_int"].ToString())
                        {
                            case "0":
                                OrgPayTypeStr = "现金";
                                break;
                            case "1":
                                OrgPayTypeStr = "银行卡";
                                break;
                            case "2":
                                OrgPayTypeStr = "支票";
                                break;
                            case "3":
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc))
                                    break;
                                OrgPayTypeStr = "铁路IC卡";
                                break;
                            case "6":
                                if (clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc))
                                {
                                    OrgPayTypeStr = "VIP预交金";
                                    break;
                                }
                                OrgPayTypeStr = "预存款";
                                break;
                            default:
                                OrgPayTypeStr = "其他";
                                break;
                        }
                        // Only the first two original payments are shown, each as paid minus
                        // already refunded.
                        if (i == 0)
                        {
                            m_objViewer.lblOrgPayName1.Tag = dr["paytype_int"].ToString();  // 存储原始支付方式
                            m_objViewer.lblOrgPayName1.Text = "(原)" + OrgPayTypeStr + ":";
                            m_objViewer.lblOrgPayMoney1.Text = Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(dr["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dr["refusum_mny"])).ToString("0.00");
                        }
                        else if (i == 1)
                        {
                            m_objViewer.lblOrgPayName2.Tag = dr["paytype_int"].ToString();
                            m_objViewer.lblOrgPayName2.Text = "(原)" + OrgPayTypeStr + ":";
                            m_objViewer.lblOrgPayMoney2.Text = Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(dr["paysum_mny"]) - clsOpdPublic.m_decConvertObjToDecimal(dr["refusum_mny"])).ToString("0.00");
                        }
                    }
                    // The taller panel makes room for the refund section.
                    m_objViewer.plQuota.Height = 333;
                    m_objViewer.lblPartReturn.Text = PartReturnSum.ToString("0.00");
                    // 界面显示为红色
                    m_objViewer.lblMoneyPayType.ForeColor = System.Drawing.Color.Red;
                    m_objViewer.lblMoneyPayType.Text = "(退)现金";
                    m_objViewer.txtPayMode1Money.ForeColor = Color.Red;
                    m_objViewer.cboPayMode2.ForeColor = Color.Red;
                    m_objViewer.txtPayMode2Money.ForeColor = Color.Red;
                    m_objViewer.lblReturnLine.Visible = true;
                    m_objViewer.lblChangeName.Visible = false;
                    m_objViewer.lblChangeMoney.Visible = false;
                    // ReturnType 1 outside gdqc hides the second pay mode; the refund amount is
                    // then set after focusing.
                    if (m_objViewer.ReturnType == "1" && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc))
                    {
                        m_objViewer.cboPayMode2.Visible = false;
                        m_objViewer.txtPayMode2Money.Visible = false;
                    }
                    else if (this.m_objViewer.dtOrgPayment.Rows.Count == 1)
                    {
                        // A single cash payment hides the second mode; in every single-payment
                        // case the whole refund goes to the first.
                        if (m_objViewer.dtOrgPayment.Rows[0]["paytype_int"].ToString() == "0")
                        {
                            m_objViewer.cboPayMode2.Visible = false;
                            m_objViewer.txtPayMode2Money.Visible = false;
                        }

                        m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblPartReturn.Text;
                        m_objViewer.txtPayMode1Money.Text = m_objViewer.lblPartReturn.Text;
                    }
                    else if (this.m_objViewer.dtOrgPayment.Rows.Count > 1)
                    {
                        // When the first payment was cash and smaller than the refund, cash
                        // returns its full amount and the rest goes to the second original pay
                        // type. Example: cash 30 with a refund of 50 puts 30 in mode 1 and 20 in
                        // mode 2.
                        if ((m_objViewer.dtOrgPayment.Rows[0]["paytype_int"].ToString() == "0") && (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text) < clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text)))
                        {
                            m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblOrgPayMoney1.Text;
                            m_objViewer.txtPayMode1Money.Text = clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblOrgPayMoney1.Text).ToString("0.00");
                            // The combo index is taken directly from paytype_int, so the combo
                            // items must follow that numbering.
                            m_objViewer.cboPayMode2.SelectedIndex = int.Parse(m_objViewer.dtOrgPayment.Rows[1]["paytype_int"].ToString());
                            m_objViewer.txtPayMode2Money.Tag = Convert.ToString(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Tag));
                            m_objViewer.txtPayMode2Money.Text = Convert.ToDecimal(clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblPartReturn.Text) - clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.txtPayMode1Money.Tag)).ToString("0.00");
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
                m_objViewer.txtPayMode1Money.Focus();
                m_objViewer.txtPayMode1Money.SelectAll();
                if (this.m_objViewer.PartReturnFlag)
                {
                    if (m_objViewer.ReturnType == "1" && !clsGlobalValueTool.m_blnDeriveVersionChecking(jalmeDor.Base.Global.Data.enmDeriveVersion.gdqc))
                    {
                        m_objViewer.txtPayMode1Money.Text = "";
                        m_objViewer.txtPayMode1Money.Tag = m_objViewer.lblPartReturn.Text;
                        m_objViewer.txtPayMode1Money.Text = m_objViewer.lblPartReturn.Text;
                    }
                }
                else if (clsOpdPublic.m_decConvertObjToDecimal(m_objViewer.lblSbMoney.Tag) >= 0)
                {
                    // Outside a partial return the first pay mode is prefilled with the self-pay
                    // amount whenever the stored self-pay is not negative.
                    m_objViewer.txtPayMode1Money.Text = "";
                    m_objViewer.txtPayMode1Money.Tag = decSbSum.ToString("###,##0.00");
                    m_objViewer.txtPayMode1Money.Text = decSbSum.ToString("###,##0.00");
                }
                if (this.m_objViewer.m_blnIsNeedChangeFocus)
                {
                    if (decSbSum > 0)
                    {
                        // When a focus change is requested, a positive self-pay moves to the
                        // second pay mode at index 3 and the first is cleared.
                        m_objViewer.cboPayMode2.SelectedIndex = 3;
                        m_objViewer.txtPayMode2Money.Text = decSbSum.ToString("###,##0.00");
                        m_objViewer.txtPayMode1Money.Text = string.Empty;
                        m_objViewer.txtPayMode2Money.Focus();
                        m_objViewer.txtPayMode2Money.SelectAll();
                    }
                    else
                    {
                        m_objViewer.txtPayMode2Money.Text = string.Empty;
                    }
                }
                // YB city 005 with an LED screen announces a positive self-pay with the patient
                // name; partial returns are excluded.
                if (m_objViewer.YBCity == "005" && (decSbSum > 0) && !this.m_objViewer.PartReturnFlag && m_objViewer.m_objOPCharge_Led != null)
                {
                    m_objViewer.m_objOPCharge_Led.SendSoundExp = "sound=01";
                    m_mthChargeScreenShow(m_objViewer.InvoiceInfo_VO.m_strPATIENTNAME_CHR, decSbSum.ToString("0.00"));
                }
            }
            // 产生发票内容
            var currenttime = clsOpdPublic.m_dtGetCurrentTime();
            // The sequence id is the 14-digit time stamp plus four characters of the employee id
            // starting at index 3, so the id needs at least seven characters.
            string currentcode = currenttime.ToString("yyyyMMddHHmmss") + m_objViewer.LoginInfo.m_strEmpID.Substring(3, 4);
            // Every call replaces Invoice_VO with a new object built from this pass's final sums.
            Invoice_VO = null;

            Invoice_VO = new jalmeDor.Opd.ValueObject.clsInvoice_VO();
            //发票
            Invoice_VO.m_decLoveHeartSum = clsOpdPublic.m_decRound(decLoveHeartSum, 2);
            Invoice_VO.m_decTOTALSUM_MNY = clsOpdPublic.m_decRound(decTotalSum, 2);
            Invoice_VO.m_decSBSUM_MNY = clsOpdPublic.m_decRound(decSbSum, 2);
            Invoice_VO.m_decACCTSUM_MNY = Invoice_VO.m_decTOTALSUM_MNY - Invoice_VO.m_decSBSUM_MNY - Invoice_VO.m_decLoveHeartSum;
            Invoice_VO.m_intSTATUS_INT = 1;
            Invoice_VO.m_strINVDATE_DAT = currenttime.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_strINVOICENO_VCHR = m_objViewer.txtInvono.Text.Trim();
            Invoice_VO.m_strOPREMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strRECORDDATE_DAT = currenttime.ToString("yyyy-MM-dd HH:mm:ss");
            Invoice_VO.m_strRECORDEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strSEQID_CHR = currentcode;
            Invoice_VO.m_strBALANCEEMP_CHR = m_objViewer.LoginInfo.m_strEmpID;
            Invoice_VO.m_strBALANCE_DAT = currenttime.ToString("yyyy-MM-dd HH:mm:ss");
            // The invoice starts with status 1 and balance flag 0; its pay type is the index of
            // the first pay mode combo.
            Invoice_VO.m_intBALANCEFLAG_INT = 0;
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
        #endregion
    }
}
