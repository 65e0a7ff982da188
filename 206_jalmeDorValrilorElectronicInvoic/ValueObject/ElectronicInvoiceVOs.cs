using System.Collections.Generic;

namespace jalmeDor.Valrilor.ElectronicInvoice.ValueObject
{
    /// <summary>
    /// 电子票据平台请求业务参数（标记接口：ElectronicInvoiceProvider.AutoExecute 按类型取接口方法名）
    /// </summary>
    public interface IElectronicInvoiceRequest
    {
    }

    /// <summary>
    /// 电子票据平台返回业务参数（标记接口）
    /// </summary>
    public interface IElectronicInvoiceResponse
    {
    }

    /// <summary>
    /// 门诊电子票据开具（invoiceEBillOutpatient）
    /// </summary>
    public class InvoiceEBillOutpatient : IElectronicInvoiceRequest
    {
        public string busNo { get; set; }
        public string busType { get; set; }
        public string payer { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string payee { get; set; }
        public string author { get; set; }
        public string checker { get; set; }
        public string remark { get; set; }
        public decimal totalAmt { get; set; }
        public string payerType { get; set; }
        public string idCardType { get; set; }
        public string idCardNo { get; set; }
        public string cardType { get; set; }
        public string cardNo { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
        public string medicalInstitution { get; set; }
        public string medCareInstitution { get; set; }
        public string medicalCareType { get; set; }
        public string medicalInsuranceID { get; set; }
        public string medCareAreaCode { get; set; }
        public string consultationDate { get; set; }
        public string patientCategory { get; set; }
        public string patientCategoryCode { get; set; }
        public string patientId { get; set; }
        public string patientNo { get; set; }
        public string sex { get; set; }
        public string age { get; set; }
        public decimal accountPay { get; set; }
        public decimal fundPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal cashPay { get; set; }
        public decimal cashRefund { get; set; }
        public decimal cashRecharge { get; set; }
        public decimal reimbursementAmt { get; set; }
        public string balancedNumber { get; set; }
        public List<payChannelDetail> payChannelDetail { get; set; }
        public List<otherInfo> otherInfo { get; set; }
        public List<chargeDetail> chargeDetail { get; set; }
        public List<listDetail> listDetail { get; set; }
        public string isArrears { get; set; }
        public string arrearsReason { get; set; }
        public string eBillRelateNo { get; set; }
    }

    /// <summary>
    /// 住院电子票据开具（invEBillHjalririaized）
    /// </summary>
    public class InvEBillHjalririaized : IElectronicInvoiceRequest
    {
        public string busNo { get; set; }
        public string busType { get; set; }
        public string payer { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string payee { get; set; }
        public string author { get; set; }
        public string checker { get; set; }
        public string remark { get; set; }
        public decimal totalAmt { get; set; }
        public string payerType { get; set; }
        public string idCardType { get; set; }
        public string idCardNo { get; set; }
        public string cardType { get; set; }
        public string cardNo { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
        public string medicalInstitution { get; set; }
        public string medCareInstitution { get; set; }
        public string medicalCareType { get; set; }
        public string medicalInsuranceID { get; set; }
        public string medCareAreaCode { get; set; }
        public string consultationDate { get; set; }
        public string patientCategory { get; set; }
        public string patientCategoryCode { get; set; }
        public string patientId { get; set; }
        public string patientNo { get; set; }
        public string sex { get; set; }
        public string age { get; set; }
        public decimal accountPay { get; set; }
        public decimal fundPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal cashPay { get; set; }
        public decimal cashRefund { get; set; }
        public decimal cashRecharge { get; set; }
        public decimal reimbursementAmt { get; set; }
        public string balancedNumber { get; set; }
        public List<payChannelDetail> payChannelDetail { get; set; }
        public List<otherInfo> otherInfo { get; set; }
        public List<chargeDetail> chargeDetail { get; set; }
        public List<listDetail> listDetail { get; set; }
        public string isArrears { get; set; }
        public string arrearsReason { get; set; }
        public string eBillRelateNo { get; set; }
        public string medicalType { get; set; }
        public string category { get; set; }
        public string leaveCategory { get; set; }
        public string hjalririaNo { get; set; }
        public string visitNo { get; set; }
        public string hjalririaArea { get; set; }
        public string bedNo { get; set; }
        public string caseNumber { get; set; }
        public string inHjalririaDate { get; set; }
        public string outHjalririaDate { get; set; }
        public string hjalririaDays { get; set; }
        public List<PayMentVoucher> payMentVoucher { get; set; }
    }

    /// <summary>
    /// 挂号电子票据开具（invEBillRegistration）
    /// </summary>
    public class InvEBillRegistration : IElectronicInvoiceRequest
    {
        public string busNo { get; set; }
        public string busType { get; set; }
        public string payer { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string payee { get; set; }
        public string author { get; set; }
        public string checker { get; set; }
        public string remark { get; set; }
        public decimal totalAmt { get; set; }
        public string payerType { get; set; }
        public string idCardType { get; set; }
        public string idCardNo { get; set; }
        public string cardType { get; set; }
        public string cardNo { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
        public string medicalInstitution { get; set; }
        public string medCareInstitution { get; set; }
        public string medicalCareType { get; set; }
        public string medicalInsuranceID { get; set; }
        public string medCareAreaCode { get; set; }
        public string consultationDate { get; set; }
        public string patientCategory { get; set; }
        public string patientCategoryCode { get; set; }
        public string patientId { get; set; }
        public string patientNo { get; set; }
        public string sex { get; set; }
        public string age { get; set; }
        public decimal accountPay { get; set; }
        public decimal fundPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal cashPay { get; set; }
        public decimal cashRefund { get; set; }
        public decimal cashRecharge { get; set; }
        public decimal reimbursementAmt { get; set; }
        public string balancedNumber { get; set; }
        public List<payChannelDetail> payChannelDetail { get; set; }
        public List<otherInfo> otherInfo { get; set; }
        public List<chargeDetail> chargeDetail { get; set; }
        public List<listDetail> listDetail { get; set; }
        public string isArrears { get; set; }
        public string arrearsReason { get; set; }
        public string eBillRelateNo { get; set; }
    }

    /// <summary>
    /// 体检电子票据开具（invEBillCheckUp）
    /// </summary>
    public class InvEBillCheckUp : IElectronicInvoiceRequest
    {
        public string busNo { get; set; }
        public string busType { get; set; }
        public string payer { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string payee { get; set; }
        public string author { get; set; }
        public string checker { get; set; }
        public string remark { get; set; }
        public decimal totalAmt { get; set; }
        public string payerType { get; set; }
        public string idCardType { get; set; }
        public string idCardNo { get; set; }
        public string cardType { get; set; }
        public string cardNo { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
        public string medicalInstitution { get; set; }
        public string medCareInstitution { get; set; }
        public string medicalCareType { get; set; }
        public string medicalInsuranceID { get; set; }
        public string medCareAreaCode { get; set; }
        public string consultationDate { get; set; }
        public string patientCategory { get; set; }
        public string patientCategoryCode { get; set; }
        public string patientId { get; set; }
        public string patientNo { get; set; }
        public string sex { get; set; }
        public string age { get; set; }
        public decimal accountPay { get; set; }
        public decimal fundPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal cashPay { get; set; }
        public decimal cashRefund { get; set; }
        public decimal cashRecharge { get; set; }
        public decimal reimbursementAmt { get; set; }
        public string balancedNumber { get; set; }
        public List<payChannelDetail> payChannelDetail { get; set; }
        public List<otherInfo> otherInfo { get; set; }
        public List<chargeDetail> chargeDetail { get; set; }
        public List<listDetail> listDetail { get; set; }
        public string isArrears { get; set; }
        public string arrearsReason { get; set; }
        public string eBillRelateNo { get; set; }
    }

    /// <summary>
    /// 通用电子票据开具（invoiceEBillCommon）
    /// </summary>
    public class invoiceEBillCommon : IElectronicInvoiceRequest
    {
        public string busNo { get; set; }
        public string busType { get; set; }
        public string payer { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string payee { get; set; }
        public string author { get; set; }
        public string checker { get; set; }
        public string remark { get; set; }
        public decimal totalAmt { get; set; }
        public string payerType { get; set; }
        public string idCardType { get; set; }
        public string idCardNo { get; set; }
        public string cardType { get; set; }
        public string cardNo { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
        public string medicalInstitution { get; set; }
        public string medCareInstitution { get; set; }
        public string medicalCareType { get; set; }
        public string medicalInsuranceID { get; set; }
        public string medCareAreaCode { get; set; }
        public string consultationDate { get; set; }
        public string patientCategory { get; set; }
        public string patientCategoryCode { get; set; }
        public string patientId { get; set; }
        public string patientNo { get; set; }
        public string sex { get; set; }
        public string age { get; set; }
        public decimal accountPay { get; set; }
        public decimal fundPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal cashPay { get; set; }
        public decimal cashRefund { get; set; }
        public decimal cashRecharge { get; set; }
        public decimal reimbursementAmt { get; set; }
        public string balancedNumber { get; set; }
        public List<payChannelDetail> payChannelDetail { get; set; }
        public List<otherInfo> otherInfo { get; set; }
        public List<chargeDetail> chargeDetail { get; set; }
        public List<listDetail> listDetail { get; set; }
        public string isArrears { get; set; }
        public string arrearsReason { get; set; }
        public string eBillRelateNo { get; set; }
    }

    /// <summary>
    /// 测试服务连通（testServerConnect）
    /// </summary>
    public class testServerConnect : IElectronicInvoiceRequest
    {
        public string placeCode { get; set; }
    }

    /// <summary>
    /// 电子票据冲红（writeOffEBill）
    /// </summary>
    public class WriteOffEBill : IElectronicInvoiceRequest
    {
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string reason { get; set; }
        public string @operator { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
    }

    /// <summary>
    /// 电子票据冲红返回 (writeOffEBill): the refund screen (289 frmOPChargeReturn) only checks that the call succeeded.
    /// </summary>
    public class WriteOffEBillResponse : IElectronicInvoiceResponse
    {
    }

    /// <summary>
    /// 获取纸质票据号（getPaperBillNo）
    /// </summary>
    public class PaperBillNo : IElectronicInvoiceRequest
    {
        public string placeCode { get; set; }
        public string pBillBatchCode { get; set; }
    }

    /// <summary>
    /// 电子票据换开纸质票据（turnPaper）
    /// </summary>
    public class TurnPaper : IElectronicInvoiceRequest
    {
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string pBillBatchCode { get; set; }
        public string pBillNo { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string @operator { get; set; }
    }

    /// <summary>
    /// 换开纸质票据后撤销（returnPaper）
    /// </summary>
    public class ReturnPaper : IElectronicInvoiceRequest
    {
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string pBillBatchCode { get; set; }
        public string pBillNo { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string @operator { get; set; }
    }

    /// <summary>
    /// 作废空白纸质票据（invalidPaper）
    /// </summary>
    public class InvalidPaper : IElectronicInvoiceRequest
    {
        public string pBillBatchCode { get; set; }
        public string pBillNo { get; set; }
        public string placeCode { get; set; }
        public string author { get; set; }
        public string reason { get; set; }
        public string busDateTime { get; set; }
    }

    /// <summary>
    /// 打印电子票据（printElectBill）
    /// </summary>
    public class PrintElectBill : IElectronicInvoiceRequest
    {
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string random { get; set; }
    }

    /// <summary>
    /// 获取电子票据图片（getEBillPicture）
    /// </summary>
    public class EBillNotifyPic : IElectronicInvoiceRequest
    {
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string isReturnPic { get; set; }
    }

    /// <summary>
    /// 开具预交金凭证（invoicePayMentVoucher）
    /// </summary>
    public class InvoicePayMentVoucher : IElectronicInvoiceRequest
    {
        public string busNo { get; set; }
        public string busType { get; set; }
        public string payer { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string payee { get; set; }
        public string author { get; set; }
        public string checker { get; set; }
        public string remark { get; set; }
        public decimal totalAmt { get; set; }
        public string payerType { get; set; }
        public string idCardType { get; set; }
        public string idCardNo { get; set; }
        public string cardType { get; set; }
        public string cardNo { get; set; }
        public string tel { get; set; }
        public string email { get; set; }
        public string medicalInstitution { get; set; }
        public string medCareInstitution { get; set; }
        public string medicalCareType { get; set; }
        public string medicalInsuranceID { get; set; }
        public string medCareAreaCode { get; set; }
        public string consultationDate { get; set; }
        public string patientCategory { get; set; }
        public string patientCategoryCode { get; set; }
        public string patientId { get; set; }
        public string patientNo { get; set; }
        public string sex { get; set; }
        public string age { get; set; }
        public decimal accountPay { get; set; }
        public decimal fundPay { get; set; }
        public decimal otherfundPay { get; set; }
        public decimal ownPay { get; set; }
        public decimal selfConceitedAmt { get; set; }
        public decimal selfPayAmt { get; set; }
        public decimal selfCashPay { get; set; }
        public decimal cashPay { get; set; }
        public decimal cashRefund { get; set; }
        public decimal cashRecharge { get; set; }
        public decimal reimbursementAmt { get; set; }
        public string balancedNumber { get; set; }
        public List<payChannelDetail> payChannelDetail { get; set; }
        public List<otherInfo> otherInfo { get; set; }
        public List<chargeDetail> chargeDetail { get; set; }
        public List<listDetail> listDetail { get; set; }
        public string isArrears { get; set; }
        public string arrearsReason { get; set; }
        public string eBillRelateNo { get; set; }
        public string medicalType { get; set; }
        public string category { get; set; }
        public string leaveCategory { get; set; }
        public string hjalririaNo { get; set; }
        public string visitNo { get; set; }
        public string hjalririaArea { get; set; }
        public string bedNo { get; set; }
        public string caseNumber { get; set; }
        public string inHjalririaDate { get; set; }
        public string outHjalririaDate { get; set; }
        public string hjalririaDays { get; set; }
        public List<PayMentVoucher> payMentVoucher { get; set; }
        public string categoryCode { get; set; }
    }

    /// <summary>
    /// 冲红预交金凭证（writeOffPayMentVoucher）
    /// </summary>
    public class WriteOffPayMentVoucher : IElectronicInvoiceRequest
    {
        public string busType { get; set; }
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string reason { get; set; }
        public string @operator { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string voucherBatchCode { get; set; }
        public string voucherNo { get; set; }
    }

    /// <summary>
    /// 预交金凭证余额退费（cancelPayMentVoucherBalance）
    /// </summary>
    public class CancelPayMentVoucherBalance : IElectronicInvoiceRequest
    {
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string reason { get; set; }
        public string @operator { get; set; }
        public string busDateTime { get; set; }
        public string placeCode { get; set; }
        public string hjalririaNo { get; set; }
    }

    /// <summary>
    /// 门诊电子票据开具返回
    /// </summary>
    public class InvoiceEBillOutpatientResponse : IElectronicInvoiceResponse
    {
        public string billName { get; set; }
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string random { get; set; }
        public string createTime { get; set; }
        public string billQRCode { get; set; }
        public string pictureUrl { get; set; }
        public string pictureNetUrl { get; set; }
        public string wxCardUrl { get; set; }
    }

    /// <summary>
    /// 住院电子票据开具返回
    /// </summary>
    public class InvEBillHjalririaizedResponse : IElectronicInvoiceResponse
    {
        public string billName { get; set; }
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string random { get; set; }
        public string createTime { get; set; }
        public string billQRCode { get; set; }
        public string pictureUrl { get; set; }
        public string pictureNetUrl { get; set; }
        public string wxCardUrl { get; set; }
    }

    /// <summary>
    /// 挂号电子票据开具返回
    /// </summary>
    public class InvEBillRegistrationResponse : IElectronicInvoiceResponse
    {
        public string billName { get; set; }
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string random { get; set; }
        public string createTime { get; set; }
        public string billQRCode { get; set; }
        public string pictureUrl { get; set; }
        public string pictureNetUrl { get; set; }
        public string wxCardUrl { get; set; }
    }

    /// <summary>
    /// 体检电子票据开具返回
    /// </summary>
    public class InvEBillCheckUpResponse : IElectronicInvoiceResponse
    {
        public string billName { get; set; }
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string random { get; set; }
        public string createTime { get; set; }
        public string billQRCode { get; set; }
        public string pictureUrl { get; set; }
        public string pictureNetUrl { get; set; }
        public string wxCardUrl { get; set; }
    }

    /// <summary>
    /// 开具预交金凭证返回
    /// </summary>
    public class InvoicePayMentVoucherResponse : IElectronicInvoiceResponse
    {
        public string billName { get; set; }
        public string billBatchCode { get; set; }
        public string billNo { get; set; }
        public string random { get; set; }
        public string createTime { get; set; }
        public string billQRCode { get; set; }
        public string pictureUrl { get; set; }
        public string pictureNetUrl { get; set; }
        public string wxCardUrl { get; set; }
    }

    /// <summary>
    /// 交费渠道明细
    /// </summary>
    public class payChannelDetail
    {
        public string payChannelCode { get; set; }
        public decimal payChannelValue { get; set; }
    }

    /// <summary>
    /// 其它扩展信息
    /// </summary>
    public class otherInfo
    {
        public string infoNo { get; set; }
        public string infoName { get; set; }
        public string infoValue { get; set; }
        public string infoOther { get; set; }
    }

    /// <summary>
    /// 收费项目明细
    /// </summary>
    public class chargeDetail
    {
        public int sortNo { get; set; }
        public string chargeCode { get; set; }
        public string chargeName { get; set; }
        public string unit { get; set; }
        public decimal std { get; set; }
        public decimal number { get; set; }
        public decimal amt { get; set; }
        public decimal selfAmt { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// 费用清单明细
    /// </summary>
    public class listDetail
    {
        public string listDetailNo { get; set; }
        public string chargeCode { get; set; }
        public string chargeName { get; set; }
        public string prescribeCode { get; set; }
        public string listTypeCode { get; set; }
        public string listTypeName { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public string form { get; set; }
        public string specification { get; set; }
        public string unit { get; set; }
        public decimal std { get; set; }
        public decimal number { get; set; }
        public decimal amt { get; set; }
        public decimal selfAmt { get; set; }
        public decimal receivableAmt { get; set; }
        public string medicalCareType { get; set; }
        public string medCareItemType { get; set; }
        public string medCareItemCode { get; set; }
        public string medCareItemName { get; set; }
        public decimal medReimburseRate { get; set; }
        public string remark { get; set; }
        public int sortNo { get; set; }
    }

}
