using System.Collections.Generic;
using Newtonsoft.Json;

namespace jalmeDor.Ins.RENLERA.Gui.Controller
{
    /// <summary>
    /// 门诊挂号结算应答（医保中心返回、保存在交易流水 serialcontent 中的 JSON）转为对象。
    /// Ipd.PrintInvoice（243 clsPrintChargeBill，门诊挂号结算单）按名载入本类并调用 JsonToObject。
    /// </summary>
    public class clsCtl_JsonToClass_MZcharg
    {
        public string transReturnCode;
        public string transReturnMessage;
        public clsMZchargTransBody transBody;

        /// <summary>
        /// 把应答 JSON 转为对象
        /// </summary>
        public clsCtl_JsonToClass_MZcharg JsonToObject(string p_strJson)
        {
            return JsonConvert.DeserializeObject<clsCtl_JsonToClass_MZcharg>(p_strJson);
        }
    }

    /// <summary>
    /// 门诊挂号结算应答的交易体
    /// </summary>
    public class clsMZchargTransBody
    {
        /// <summary>医疗费总额</summary>
        public double akc264;
        /// <summary>个人账户支付</summary>
        public string akb066;
        /// <summary>现金支付</summary>
        public string akb067;
        /// <summary>基金支付</summary>
        public string akb068;
        /// <summary>账户余额</summary>
        public string aae240;
        /// <summary>费用明细</summary>
        public List<clsMZchargOutput> outputlist;
    }

    /// <summary>
    /// 门诊挂号结算应答的费用明细行
    /// </summary>
    public class clsMZchargOutput
    {
        /// <summary>金额</summary>
        public string aae019;
    }
}
