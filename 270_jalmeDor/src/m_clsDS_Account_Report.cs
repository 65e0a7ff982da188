/*
 * Holds one monthly report's money figures as a flat set of doubles, three per category: a call
 * amount, a sell amount and a difference. The class computes nothing, and every figure, including
 * the in, out, opening and closing totals, is a separate field that whoever fills the object must
 * set. Each field starts at 0, so a category that is never assigned reads as zero.
 */
using System;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            /// <summary>
            /// 药库月报表
            /// </summary>
            [Serializable]
            public class m_clsDS_Account_Report : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                #region 数据成员
                /// <summary>
                /// Every triplet in this class follows the same order of call, sell and difference;
                /// keep that order when adding a category.
                /// </summary>
                public double m_dblClaimCallprice = 0;//领用统领金额
                public double m_dblClaimSellprice = 0;//领用零售金额
                /// <summary>
                /// Nothing ties a difference to its pair: with call 100 and sell 130 assigned, this
                /// field still reads 0 until it is set itself.
                /// </summary>
                public double m_dblClaimDifference = 0;//领用差价
                public double m_dblzyfdrCallprice = 0;//退药统领金额
                public double m_dblzyfdrSellprice = 0;//退药零售金额
                public double m_dblzyfdrDifference = 0;//退药差价
                /// <summary>
                /// This triplet and the m_dblzyfdr one above have names that differ only by a few
                /// letters, and since all of them are doubles, a value put in the wrong field
                /// compiles without error.
                /// </summary>
                public double m_dblzyxyfdrCallprice = 0;//盘亏统领金额
                public double m_dblzyxyfdrSellprice = 0;//盘亏零售金额
                public double m_dblzyxyfdrDifference = 0;//盘亏差价
                public double m_dblTransferredCallprice = 0;//调拨统领金额
                public double m_dblTransferredSellprice = 0;//调拨售价金额
                public double m_dblTransferredDifference = 0;//调拨差价        
                public double m_dblAdjustmentCallprice = 0;//调价统领金额
                public double m_dblAdjustmentSellprice = 0;//调价零售金额
                public double m_dblAdjustmentDifference = 0;//调价差价
                /// <summary>
                /// Likewise, the m_dblty, m_dbltk and later m_dbltyk fields differ only by letters,
                /// so pick each one by its exact name.
                /// </summary>
                public double m_dbltyCallprice = 0;//领用退库统领金额
                public double m_dbltySellprice = 0;//领用退库零售金额
                public double m_dbltyDifference = 0;//领用退库差价
                public double m_dbltkCallprice = 0;//验收退库统领金额
                public double m_dbltkSellprice = 0;//验收退库零售金额
                public double m_dbltkDifference = 0;//验收退库差价
                public double m_dblInventoryCallprice = 0; //盘盈统领金额
                public double m_dblInventorySellprice = 0; //盘盈零售金额
                public double m_dblInventoryDifference = 0; //盘盈差价
                public double m_dblOverageCallprice = 0; //溢额统领金额
                public double m_dblOverageSellprice = 0; //溢额零售金额
                public double m_dblOverageDifference = 0; //溢额差价
                public double m_dblMSAutoCallprice = 0;//药库领自制药统领金额
                public double m_dblMSAutoSellprice = 0;//药库领自制药零售金额
                public double m_dblMSAutoDifference = 0;//药库领自制药差价
                public double m_dblDSAutoCallprice = 0;//药剂科领自制药统领金额
                public double m_dblDSAutoSellprice = 0;//药剂科领自制药零售金额
                public double m_dblDSAutoDifference = 0;//药剂科领自制药差价
                public double m_dblMaterialCallprice = 0; //物资调账统领金额
                public double m_dblMaterialSellprice = 0; //物资调账零售金额
                public double m_dblMaterialDifference = 0; //物资调账差价
                public double m_dblWesternCallprice = 0;//进口药转账统领金额
                public double m_dblWesternSellprice = 0;//进口药转账零售金额
                public double m_dblWesternDifference = 0;//进口药转账差价
                public double m_dblTraditionalCallprice = 0;//中成药转账统领金额
                public double m_dblTraditionalSellprice = 0;//中成药转账零售金额
                public double m_dblTraditionalDifference = 0;//中成药转账差价
                /// <summary>
                /// Three related triplets start here: the base name with no suffix, with W and with
                /// C. Each is independent, so the C fields are not computed from the other two.
                /// </summary>
                public double m_dblWithdRawalCallprice = 0;//生药材转账出统领金额
                public double m_dblWithdRawalSellprice = 0;// 生药材转账出零售金额
                public double m_dblWithdRawalDifference = 0;// 生药材转账出差价
                public double m_dblWithdRawalWCallprice = 0;//生药材转账入统领金额
                public double m_dblWithdRawalWSellprice = 0;//生药材转账入零售金额
                public double m_dblWithdRawalWDifference = 0;//生药材转账入差价
                public double m_dblkstyrkCallprice = 0;//科室验收入库统领金额
                public double m_dblkstyrkSellprice = 0;//科室验收入库零售金额
                public double m_dblkstyrkDifference = 0;//科室验收入库差价
                public double m_dblWithdRawalCCallprice = 0; //生药材转账差统领金额
                public double m_dblWithdRawalCSellprice = 0; //生药材转账差零售金额
                public double m_dblWithdRawalCDifference = 0; //生药材转账差差价
                /// <summary>
                /// This inbound total is not summed from any category field: with two categories at
                /// call 50 and 70, it still reads 0, not 120, until assigned. All amounts are
                /// doubles, so any sum carries binary rounding; adding 0.1 and 0.2 gives
                /// 0.30000000000000004, which matters when comparing totals for equality.
                /// </summary>
                public double m_dblAllSumInCallprice = 0;//药库入库合计统领金额
                public double m_dblAllSumInSellprice = 0;//药库入库合计零售金额
                public double m_dblAllSumInDifference = 0;//药库入库合计差价
                public double m_dblDeptSectionsCallprice = 0;//科室验收入账统领金额
                public double m_dblDeptSectionsSellprice = 0;//科室验收入账零售金额
                public double m_dblDeptSectionsDifference = 0;//科室验收入账差价
                /// <summary>
                /// As with the fields above, this prefix and m_dbldwzyf below differ only by
                /// letters, and a value set on one never appears in the other.
                /// </summary>
                public double m_dbldwzyxyfCallprice = 0; //西药房(中药饮片)统领统领金额
                public double m_dbldwzyxyfSellprice = 0; //西药房(中药饮片)统领零售金额
                public double m_dbldwzyxyfDifference = 0; //西药房(中药饮片)统领差价
                public double m_dbldwzyfCallprice = 0;//中药饮片出库统领金额
                public double m_dbldwzyfSellprice = 0;//中药饮片出库零售金额
                public double m_dbldwzyfDifference = 0;//中药饮片出库差价
                public double m_dbltykCallprice = 0;//退药入库统领金额
                public double m_dbltykSellprice = 0;//退药入库零售金额
                public double m_dbltykDifference = 0;//退药入库差价
                public double m_dblDSSectionsCallprice = 0;//药剂科验收入账统领金额
                public double m_dblDSSectionsSellprice = 0;//药剂科验收入账零售金额
                public double m_dblDSSectionsDifference = 0;//药剂科验收入账差价
                public double m_dblPaulCallprice = 0;//收发免验统领金额
                public double m_dblPaulSellprice = 0;//收发免验零售金额
                public double m_dblPaulDifference = 0;//收发免验差价
                public double m_dblShortageCallprice = 0;//报缺确认对冲统领金额
                public double m_dblShortageSellprice = 0;//报缺确认对冲零售金额
                public double m_dblShortageDifference = 0;//报缺确认对冲差价
                public double m_dblPrescriptionCallprice = 0;//处方确认对冲统领金额
                public double m_dblPrescriptionSellprice = 0;//处方确认对冲零售金额
                public double m_dblPrescriptionDifference = 0;//处方确认对冲差价
                public double m_dblRefundCallprice = 0;//退药确认对冲统领金额
                public double m_dblRefundSellprice = 0;//退药确认对冲零售金额
                public double m_dblRefundDifference = 0;//退药确认对冲差价
                public double m_dblDispensingCallprice = 0; //配液统领统领金额
                public double m_dblDispensingSellprice = 0; //配液统领零售金额
                public double m_dblDispensingDifference = 0; //配液统领差价
                public double m_dblOperatingCallprice = 0;//手术完成统领金额
                public double m_dblOperatingSellprice = 0;//手术完成零售金额
                public double m_dblOperatingDifference = 0;//手术完成差价
                public double m_dblHjalririaCallprice = 0;//住院汇总统领金额
                public double m_dblHjalririaSellprice = 0;//住院汇总零售金额
                public double m_dblHjalririaDifference = 0;//住院汇总差价
                public double m_dblReversalCallprice = 0;//药库冲销统领金额
                public double m_dblReversalSellprice = 0;//药库冲销零售金额
                public double m_dblReversalDifference = 0;//药库冲销差价
                /// <summary>
                /// The outbound total is likewise a plain field and is not derived from any
                /// category field.
                /// </summary>
                public double m_dblAllSumOutCallprice = 0;//药库出库合计统领金额
                public double m_dblAllSumOutSellprice = 0;//药库出库合计零售金额
                public double m_dblAllSumOutDifference = 0;//药库出库合计差价
                /// <summary>
                /// The opening and closing totals are stored apart from the inbound and outbound
                /// totals, and nothing checks that closing equals opening plus in minus out; for
                /// opening 1000, in 200 and out 150, the closing field holds whatever was assigned,
                /// not 1050.
                /// </summary>
                public double m_dblAccountsBeginCallprice = 0;//药库期初合计统领金额
                public double m_dblAccountsBeginSellprice = 0;//药库期初合计合计零售金额
                public double m_dblAccountsBeginDifference = 0;//药库期初合计合计差价
                public double m_dblAccountsEndCallprice = 0;//药库期末合计合计统领金额
                public double m_dblAccountsEndSellprice = 0;//药库期末合计合计零售金额
                public double m_dblAccountsEndDifference = 0;//药库期末合计合计差价
                #endregion
            }
        }
    }
}
