using System;
using jalmeDor.Base.ValueObject;

namespace jalmeDor.Opd.ValueObject
{
    /// <summary>
    ///  <br>[Create Date] = 2011/07/12</br>
    /// <br>[Description] = 门诊收费类定义</br>
    /// </summary>
    ///<br>[Create Date] = 2013/10/11</br>
    /// <br>[Description] = 门诊收费模块重构</br>
    [Serializable]
    public class clsOPCharge_VO : clsJALMEDOR_BaseVO
    {
         /// <summary>
        /// 处方号
        /// </summary>
        public string ChargeNo = ""; 
                          /// <summary>
        /// 病历号
        /// </summary>
        public string PatientID = "";
                        /// <summary>
        /// 合计总额
        /// </summary>
        public decimal TotalSum;
                /// <summary>
        /// 保健支付
        /// </summary>
        public decimal LoveHeartSum;
                 /// <summary>
        /// 医保分担
        /// </summary>
        public decimal SbSum;
                          /// <summary>
        /// 个人账户分担
        /// </summary>
        public decimal AcctSum;       
                   /// <summary>
        /// 欠费金额
        /// </summary>
        public decimal ArrearageSum;

        #region 工行
        /// <summary>
        /// [Create Date] = 2013/04/07
        /// [Description] = 零星退费 工行银医通
        /// </summary>
        public string TradeNO = "";
        #endregion

                      /// <summary>
        /// 医保病人标记
        /// </summary>
        public int RecFlag;
                     /// <summary>
        /// 支付类型
        /// </summary>
        public string PayTypeID = "";
                      /// <summary>
        /// 开单人
        /// </summary>
        public string OperEmp = "";
        public string OperID = "";//operatedept_chr
                 /// <summary>
        /// 开单时间
        /// </summary>
        public string OperDate = "";
                         /// <summary>
        /// 收费人
        /// </summary>
        public string RecEmp = "";
                      /// <summary>
        /// 收费时间
        /// </summary>
        public string RecDate = "";
                            /// <summary>
        /// 开单医生
        /// </summary>
        public string DoctID = "";
                         /// <summary>
        /// 开单科室
        /// </summary>
        public string DeptID = "";
              /// <summary>
        /// 组号
        /// </summary>
        public string GroupID = "";
                           /// <summary>
        /// 类型(0:收费 1《退费 2：挂号、3：作废）
        /// </summary>
        public int Type;
                 /// <summary>
        /// 状态
        /// </summary>
        public int Status;
        /// <summary>
        /// Stored as text and starts empty, not null. It is separate from m_blnYBFlag below and
        /// from RecFlag above, and nothing in this class keeps them consistent, so code that sets
        /// one must also set any of the others it relies on. The money fields above are decimal and
        /// start at 0. The three bank VO references that follow start null and must be checked
        /// before their members are read.
        /// </summary>
        public string YBType = string.Empty;
        /// <summary>
        /// 银医通VO
        /// </summary>
        public clsYYTVO_ICBC m_objYYTVO_ICBC;

        /// <summary>
        /// 银医通VO
        /// </summary>
        public clsYYTVO_TELTEVAN m_objYYTVO;

        /// <summary>
        /// 银联VO
        /// </summary>
        public clsYYTVO_CCBUNIONPAY m_objYYTVO_CCBUNIONPAY;
        /// <summary>
        /// 医保标记
        /// </summary>
        public bool m_blnYBFlag = false;
    }
}
