namespace Valrilor.ElectronicInvoice.ValueObject
{
    /// <summary>
    /// 医保结算信息（电子票据的医保支付与其它医保信息）
    /// </summary>
    public class InsChargeData
    {
        public decimal medfee_sumamt { get; set; }
        public decimal hifpPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal accountPay { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public string psn_no { get; set; }
        public string insutype { get; set; }
        public string setl_id { get; set; }
        public decimal cvlserv_pay { get; set; }
        public decimal hifes_pay { get; set; }
        public decimal hifmi_pay { get; set; }
        public decimal hifob_pay { get; set; }
        public decimal maf_pay { get; set; }
        public decimal hosp_part_amt { get; set; }
        public decimal oth_pay { get; set; }
        public decimal inscp_scp_amt { get; set; }
        public decimal act_pay_dedc { get; set; }
        public decimal preselfpay_amt { get; set; }
        public decimal blzf { get; set; }
        public decimal overlmt_selfpay { get; set; }
        public decimal pool_prop_selfpay { get; set; }
    }
}

namespace jalmeDor.Valrilor.ElectronicInvoice.ValueObject
{
    /// <summary>
    /// 缴费凭证（预交金凭证）
    /// </summary>
    public class PayMentVoucher
    {
        public string voucherBatchCode { get; set; }
        public string voucherNo { get; set; }
        public decimal voucherAmt { get; set; }
    }
}
