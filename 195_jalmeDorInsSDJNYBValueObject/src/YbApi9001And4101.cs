// 国家医保平台接口 (YBProjectApiProvider 的签到 9001 与结算清单上传 4101 的出参) 及上传失败记录:
// 按 Ins.SDJNYB.Gui 所用的字段写出, 报文外壳为 ExamineAndRemind 的 RequestYBApiData / ResponseYBApiData.
using System;
using ER = jalmeDor.Ins.ExamineAndRemind.ValueObject;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// 9001 签到入参
    /// </summary>
    [Serializable]
    public class RequestApi9001_Vo : ER.IYBApiDataRequest
    {
        public string info { get; set; } = "9001";
        public RequestApi9001_data_Vo data { get; set; }
    }

    [Serializable]
    public class RequestApi9001_data_Vo
    {
        public string opter_no { get; set; }
        public string mac { get; set; }
        public string ip { get; set; }
    }

    /// <summary>
    /// 9001 签到出参: result.sign_no 为签到编号
    /// </summary>
    [Serializable]
    public class ResponseApi9001_Vo : ER.IYBApiDataResponse
    {
        public ResponseApi9001_result_Vo result { get; set; }
    }

    [Serializable]
    public class ResponseApi9001_result_Vo
    {
        public string sign_no { get; set; }
        public string sign_time { get; set; }
    }

    /// <summary>
    /// 4101 结算清单上传出参: data.setl_list_id 为清单 ID
    /// </summary>
    [Serializable]
    public class ResponseApi4101_Vo : ER.IYBApiDataResponse
    {
        public ResponseApi4101_data_Vo data { get; set; }
    }

    [Serializable]
    public class ResponseApi4101_data_Vo
    {
        public string setl_list_id { get; set; }
    }

    /// <summary>
    /// 一次上传失败: 入参 (上传的报文对象) 与出参 (接口或本地给出的错误).
    /// </summary>
    [Serializable]
    public class ApiResultError
    {
        public object 入参 { get; set; }
        public object 出参 { get; set; }
    }
}
