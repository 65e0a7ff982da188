/*
 * Declares the enumerations that describe payment trade states, identity card types, payment
 * methods, whether a fee may be changed, cash and insurance reserved statuses, and order types.
 * Card, payment-method and fee-change members carry explicit numbers, so their integer values do
 * not follow declaration order. The other enums are numbered implicitly from zero.
 */
using Common.WeChat;
using WxPayAPI;
using solnonor.FileManager;

namespace WxPayAPI
{
    /// <summary>
    /// 交易状态
    /// </summary>
    public enum Med_Trade_State
    {
        /// <summary>
        /// 支付成功
        /// </summary>
        SUCCESS,
        /// <summary>
        /// 已经退款
        /// </summary>
        REFUND,
        /// <summary>
        /// 用户支付中
        /// </summary>
        PAYING,
        /// <summary>
        /// 系统发起退款
        /// </summary>
        SYS_REFUNDED,
        /// <summary>
        /// 系统开始退款
        /// </summary>
        SYS_REFUNDING,
        /// <summary>
        /// 未支付
        /// </summary>
        NOTPAY,
        /// <summary>
        /// 已关闭
        /// </summary>
        CLOSED,
        /// <summary>
        /// 初始化，第一次创建未保存
        /// </summary>
        INITIAL
    }

    /// <summary>
    /// 医保卡类型
    /// </summary>
    public enum User_Card_Type
    {
        /// <summary>
        /// 居民身份证
        /// </summary>
        居民身份证=1,
        /// <summary>
        /// 户口簿
        /// </summary>
        户口本=9,
        /// <summary>
        /// 外国人护照
        /// </summary>
        外国人护照=8,
        /// <summary>
        /// 台湾居民来往大陆通行证
        /// </summary>
        台湾居民来往大陆通行证=5,
        /// <summary>
        /// 澳门居民往来内地通行证
        /// </summary>
        澳门居民往来内地通行证=4,
        /// <summary>
        /// 香港居民往来内地通行证
        /// </summary>
        香港居民往来内地通行证=6,
        /// <summary>
        /// 外国人永久居留证
        /// </summary>
        外国人永久居留证=7
    }

    /// <summary>
    /// 医保支付方式
    /// </summary>
    public enum Pay_Type
    {
        /// <summary>
        /// 现金支付
        /// </summary>
        现金=1,
        /// <summary>
        /// 医保支付
        /// </summary>
        医保=2,
        /// <summary>
        /// 现金+医保支付
        /// </summary>
        现金加医保=3
    }

    /// <summary>
    /// 是否允许修改支付金额
    /// </summary>
    public enum Allow_Fee_Change
    {
        /// <summary>
        /// 不允许
        /// </summary>
        不允许=0,
        /// <summary>
        /// 允许
        /// </summary>
        允许=1
    }

    /// <summary>
    /// 现金保留信息
    /// </summary>
    public enum Cash_Trade_Status
    {
        /// <summary>
        /// These members have no explicit values, so SUCCESS is 0 and INITIAL is 4, and inserting
        /// or reordering members shifts the integer of every later member.
        /// </summary>
        SUCCESS,
        REFUND,
        NOTPAY,
        CLOSED,
        INITIAL
    }

    /// <summary>
    /// 医保保留信息
    /// </summary>
    public enum Insurance_Trade_Status
    {
        /// <summary>
        /// The paid state is named PAYED rather than SUCCESS, so a name-based conversion between
        /// this enum and Cash_Trade_Status fails for it; values run from PAYED at 0 to INITIAL at
        /// 4.
        /// </summary>
        PAYED,
        REFUND,
        NOTPAY,
        CLOSED,
        INITIAL
    }


    /// <summary>
    /// 订单类型
    /// </summary>
    public enum Order_Type
    {
        /// <summary>
        /// RegPay has no description and takes the value 0, followed by DiagPay at 1 and InHospPay
        /// at 2.
        /// </summary>
        RegPay,
        /// <summary>
        /// 门诊类订单
        /// </summary>
        DiagPay,
        /// <summary>
        /// 住院类型
        /// </summary>
        InHospPay
    }
}
