using System.Collections.Generic;

namespace jalmeDor.Ins.ExamineAndRemind.ValueObject
{
    /// <summary>
    /// 医保接口应答报文, output 为列表 (YBProjectApiProvider.ExcuteList 所用)
    /// </summary>
    public class ResponseYBApiListData<R>
    {
        public int infcode { get; set; }
        public string refmsg_time { get; set; }
        public string respond_time { get; set; }
        public string err_msg { get; set; }
        public List<R> output { get; set; }
    }

    /// <summary>
    /// 医保智能监管接口的通用出参: code/type/message 与违规结果列表, 与 3101 出参同形
    /// </summary>
    public class ResponseApi_Vo : ResponseApi3101_Vo
    {
    }
}
