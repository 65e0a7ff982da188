using System;

namespace jalmeDor.Ins.ValueObject
{
    /// <summary>
    /// 物理中心联网收费VO
    /// </summary>
    [Serializable]
    public class clsGTCharge_VO : jalmeDor.Base.ValueObject.clsJALMEDOR_BaseVO
    {
         
        /// <summary>
        /// 总结算额 
        /// </summary>
         public decimal m_dmlTotalSum = 0;
        /// <summary>
        /// 帐户支付
        /// </summary>
         public decimal m_dmlAcctSum = 0;
        ///<summary>
        /// 帐户支付
        ///</summary>
         public decimal m_dmlAccountPay = 0;
        ///<summary>
        /// 现金支付
        ///</summary>
         public decimal m_dmlCashPay = 0;
        ///<summary>
        /// 余额
        ///</summary>
        public decimal m_dmlBalance = 0;
        /// <summary>
        /// 记录流水号，简称流水，系统自动生成，其长度为11，第1～2位为交易类型代码，第3～4位为供应商标识，第5～6位为卡种，第7～11位为32进制数的业务流水号，某些交易总为空挡对此不作要求，缴费交易流水为自动生成。记录流水号要求唯一，实时连接方式应采取8*(2^16)+1种服务器轮流服务可以防止重码，批处理方式则可以借助秒计时器达到同样效果
        /// </summary>
        public string m_strRecorkid = string.Empty;
        /// <summary>
        /// 缴费单据号 
        /// </summary>
        public string m_strChargeNo = string.Empty;
        /// <summary>
        /// 登记号
        /// </summary>
        public string m_strRegisterId = string.Empty;
        /// <summary>
        /// IC卡号
        /// </summary>
        public string m_strICNo = string.Empty;
        /// <summary>
        /// 用户编码
        /// </summary>
        public string m_strCreateemp = string.Empty;
        /// <summary>
        /// 交费时间
        /// </summary>
        public string m_strCreatedate = string.Empty;
        /// <summary>
        /// 操作员编码
        /// </summary>
        public string m_strOperemp = string.Empty;
        /// <summary>
        /// 操作时间
        /// </summary>
        public string m_strOperdate = string.Empty;
        /// <summary>
        /// 是否有效标志，高通标志，0，有效，1，无效  生效缴款交易，在记录此字段时要求为“0”，因为作废要求有作废交易，不要直接置为“1”在正交易有效的情况下，标志位应标注于反交易中，反交易的冲正标志必须为“1”WSTATUS = "0"
        /// </summary>
        public string m_strStatus = string.Empty;
        /// <summary>
        /// 作废操作员 
        /// </summary>
        public string m_strDeactivator = string.Empty;
        /// <summary>
        /// 作废时间
        /// </summary>
        public string m_strDeactivate = string.Empty;
        /// <summary>
        /// 业务流水号
        /// </summary>
        public string m_strSerialNo = string.Empty;
    }
}
