using System;
using System.Collections.Generic;

namespace jalmeDor.Ins.GZYBProjectApi.ValueObject
{
    /// <summary>
    /// 医保接口入参(交易输入): infno 为交易编号
    /// </summary>
    public interface IYBApiDataRequest
    {
        string infno { get; set; }
        string insuplc_admdvs { get; set; }
    }

    /// <summary>
    /// 医保接口出参(交易输出)
    /// </summary>
    public interface IYBApiDataResponse
    {
    }

    /// <summary>
    /// 医保接口请求报文(公共入参 + input)
    /// </summary>
    [Serializable]
    public class RequestYBApiData<T>
    {
        public string infno { get; set; }
        public string msgid { get; set; }
        public string mdtrtarea_admvs { get; set; }
        public string insuplc_admdvs { get; set; }
        public string recer_admdvs { get; set; }
        public string recer_sys_code { get; set; }
        public string dev_no { get; set; }
        public string dev_safe_info { get; set; }
        public string cainfo { get; set; }
        public string signtype { get; set; }
        public string infver { get; set; }
        public string opter_type { get; set; }
        public string opter { get; set; }
        public string opter_name { get; set; }
        public string inf_time { get; set; }
        public string fixmedins_code { get; set; }
        public string fixmedins_name { get; set; }
        public string sign_no { get; set; }
        public T input { get; set; }
    }

    /// <summary>
    /// 医保接口应答报文(公共出参 + output): infcode 0 成功, 其他失败
    /// </summary>
    [Serializable]
    public class ResponseYBApiData<R>
    {
        public int infcode { get; set; }
        public string inf_refmsgid { get; set; }
        public string refmsg_time { get; set; }
        public string respond_time { get; set; }
        public string err_msg { get; set; }
        public string warn_msg { get; set; }
        public string cainfo { get; set; }
        public string signtype { get; set; }
        public R output { get; set; }
    }

    /// <summary>
    /// 医保接口应答报文, output 为列表
    /// </summary>
    [Serializable]
    public class ResponseYBApiListData<R>
    {
        public int infcode { get; set; }
        public string inf_refmsgid { get; set; }
        public string refmsg_time { get; set; }
        public string respond_time { get; set; }
        public string err_msg { get; set; }
        public string warn_msg { get; set; }
        public string cainfo { get; set; }
        public string signtype { get; set; }
        public List<R> output { get; set; }
    }
}
