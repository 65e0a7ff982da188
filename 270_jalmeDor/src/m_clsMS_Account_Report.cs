/*
 * Holds one monthly report's money figures as doubles in groups of three (call amount, retail
 * amount and difference), running from opening figures through inbound and outbound categories,
 * totals, adjustments and closing figures. No field is computed from another, so whoever fills the
 * object sets each one, and anything left alone reads 0.
 */
using System;

namespace jalmeDor
{
    namespace Med
    {
        namespace ValueObject
        {
            /// <summary>
            /// 药剂科（药库）月报表信息值
            /// </summary>
            [Serializable]
            public class m_clsMS_Account_Report : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
            {
                #region 数据成员
                public double m_dblBeginCall = 0;//期初统领金额
                public double m_dblBeginRetail = 0;//期初零售金额
                /// <summary>
                /// Stored, not derived: with call 500 and retail 650 set above, this still reads 0
                /// until it is assigned.
                /// </summary>
                public double m_dblBeginDiff = 0;//期初差价

                /// <summary>
                /// The initialisation figures sit in their own triplet, separate from the opening
                /// figures above.
                /// </summary>
                public double m_dblInitialCall = 0;//初始化统领金额
                public double m_dblInitialRetail = 0;//初始化零售金额
                public double m_dblInitialDiff = 0;//初始化差价

                public double m_dblInCall = 0;//入库统领金额
                public double m_dblInRetail = 0;//入库零售金额
                public double m_dblInDiff = 0;//入库差价

                public double m_dblPrepCall = 0;//调拨入统领金额
                public double m_dblPrepRetail = 0;//调拨入零售金额
                public double m_dblPrepDiff = 0;//调拨入差价

                public double m_dblDrugRetCall = 0;//药库退药统领金额
                public double m_dblDrugRetRetail = 0;//药库退药零售金额
                public double m_dblDrugRetDiff = 0;//药库退药差价

                public double m_dblDeptRetCall = 0;//科室退药统领金额
                public double m_dblDeptRetRetail = 0;//科室退药零售金额
                public double m_dblDeptRetDiff = 0;//科室退药差价

                public double m_dblCheckInCall = 0;//盘盈统领金额
                public double m_dblCheckInRetail = 0;//盘盈零售金额
                public double m_dblCheckInDiff = 0;//盘盈差价

                public double m_dblSaveCall = 0;//寄库统领金额
                public double m_dblSaveRetail = 0;//寄库零售金额
                public double m_dblSaveDiff = 0;//寄库差价

                /// <summary>
                /// This inbound summary is not summed from the inbound categories, so each category
                /// and this total are set separately.
                /// </summary>
                public double m_dblInAllCall = 0;//入库转账统计统领金额
                public double m_dblInAllRetail = 0;//入库转账统计零售金额
                public double m_dblInAllDiff = 0;//入库转账统计差价

                public double m_dblDrugOutCall = 0;//调价出统领金额
                public double m_dblDrugOutRetail = 0;//调价出零售金额
                public double m_dblDrugOutDiff = 0;//调价出差价

                public double m_dblDeptOutCall = 0;//科室发药统领金额
                public double m_dblDeptOutRetail = 0;//科室发药零售金额
                public double m_dblDeptOutDiff = 0;//科室发药差价

                public double m_dblOutRetCall = 0;//调拨出统领金额
                public double m_dblOutRetRetail = 0;//调拨出零售金额
                public double m_dblOutRetDiff = 0;//调拨出差价

                public double m_dblPriceOutCall = 0;//调价出统领金额
                public double m_dblPriceOutRetail = 0;//调价出零售金额
                public double m_dblPriceOutDiff = 0;//调价出差价

                public double m_dblRejectCall = 0;//不合格退药统领金额
                public double m_dblRejectRetail = 0;//不合格退药零售金额
                public double m_dblRejectDiff = 0;//不合格退药差价

                public double m_dblCheckOutCall = 0;//盘亏统领金额
                public double m_dblCheckOutRetail = 0;//盘亏零售金额
                public double m_dblCheckOutDiff = 0;//盘亏差价

                public double m_dblAskOutCall = 0;//取寄存药统领金额
                public double m_dblAskOutRetail = 0;//取寄存药零售金额
                public double m_dblAskOutDiff = 0;//取寄存药差价

                /// <summary>
                /// This outbound summary is likewise independent of every category field.
                /// </summary>
                public double m_dblOutAllCall = 0;//出库转账统计统领金额
                public double m_dblOutAllRetail = 0;//出库转账统计零售金额
                public double m_dblOutAllDiff = 0;//出库转账统计差价

                /// <summary>
                /// This adjustment total is kept apart from the adjustment-in and adjustment-out
                /// triplets that follow, and it reads 0 until set, whatever those two hold.
                /// </summary>
                public double m_dblAdjAllCall = 0;//调价转账合计统领金额
                public double m_dblAdjAllRetail = 0;//调价转账合计零售金额
                public double m_dblAdjAllDiff = 0;//调价转账合计差价

                public double m_dblAdjInCall = 0;//调价入统领金额
                public double m_dblAdjInRetail = 0;//调价入零售金额
                public double m_dblAdjInDiff = 0;//调价入差价

                public double m_dblAdjOutCall = 0;//调价出统领金额
                public double m_dblAdjOutRetail = 0;//调价出零售金额
                public double m_dblAdjOutDiff = 0;//调价出差价

                /// <summary>
                /// The closing figures are not checked against opening plus in minus out; for
                /// opening 1000, in 300 and out 200, this holds whatever is assigned, not 1100.
                /// </summary>
                public double m_dblEndCall = 0;//期末统领金额
                public double m_dblEndRetail = 0;//期末零售金额
                public double m_dblEndDiff = 0;//期末差价
                #endregion
            }
        }
    }
}
