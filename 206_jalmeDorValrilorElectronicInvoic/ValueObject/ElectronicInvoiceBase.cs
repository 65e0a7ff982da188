using System.Text;

namespace jalmeDor.Valrilor.ElectronicInvoice.ValueObject
{
    /// <summary>
    /// 电子票据平台请求报文（外层）：data 为业务参数JSON的Base64，sign 为签名
    /// </summary>
    public class RequestInfo
    {
        public string appid { get; set; }
        public string data { get; set; }
        public string noise { get; set; }
        public string version { get; set; }
        public string sign { get; set; }
    }

    /// <summary>
    /// 电子票据平台返回报文（外层）：data 为 ResponseData JSON的Base64
    /// </summary>
    public class ResponseInfo
    {
        public string appid { get; set; }
        public string data { get; set; }
        public string noise { get; set; }
        public string version { get; set; }
        public string sign { get; set; }
    }

    /// <summary>
    /// 返回报文 data 解码后的内容：result 为结果代码（S0000 成功），message 为业务内容的Base64
    /// </summary>
    public class ResponseData
    {
        public string result { get; set; }
        public string message { get; set; }
    }

    /// <summary>
    /// 接口调用结果
    /// </summary>
    public class ResponseResult
    {
        public bool Successed { get; set; }
        public string resultCode { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// 接口调用结果（带业务数据）
    /// </summary>
    public class ResponseResult<T> : ResponseResult
    {
        public T BusData { get; set; }
    }

    /// <summary>
    /// 下拉/字典项：Text 编码，Tag 名称，Value 值
    /// </summary>
    public class ListItem
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// 字典项（值为 T）
    /// </summary>
    public class ListItem<T>
    {
        public string Text { get; set; }
        public object Tag { get; set; }
        public T Value { get; set; }
    }

    /// <summary>
    /// 电子票据参数（配置 DZPJ）
    /// </summary>
    public class EleInvoiceParams
    {
        public string AppID { get; set; }
        public string Key { get; set; }
        public string PlaceCode { get; set; } = string.Empty;
        /// <summary>
        /// 开票服务地址（默认本机）
        /// </summary>
        public string URL { get; set; } = "http://127.0.0.1:7001/medical-web/api/medical";
        /// <summary>
        /// 打印服务地址（默认本机）
        /// </summary>
        public string PrintURL { get; set; } = "http://127.0.0.1:19001";
        public string MedCareAreaCode { get; set; }
        public string MedicalInstitution { get; set; }
        public string BillChecker { get; set; }
        public string UsingVersion { get; set; } = "1.0";
        public Encoding CommonEncoding { get; set; } = Encoding.UTF8;
    }

    /// <summary>
    /// 发票类型
    /// </summary>
    public enum InvoiceTypeEnum
    {
        /// <summary>
        /// 纸质发票
        /// </summary>
        Paper = 0,
        /// <summary>
        /// 电子发票
        /// </summary>
        EInvoice = 1
    }
}
