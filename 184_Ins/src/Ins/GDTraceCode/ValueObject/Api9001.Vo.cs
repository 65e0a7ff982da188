namespace jalmeDor.Ins.GDTraceCode.ValueObject
{
    /// <summary>
    /// 9001 签到 入参: 省平台放在 signIn, 市平台放在 data
    /// </summary>
    public class RequestApi9001_Vo : IYBApiDataRequest
    {
        public string infno { get; set; } = "9001";
        public string insuplc_admdvs { get; set; }
        public RequestApi9001_data_Vo signIn { get; set; }
        public RequestApi9001_data_Vo data { get; set; }
    }

    /// <summary>
    /// 9001 签到 入参明细
    /// </summary>
    public class RequestApi9001_data_Vo
    {
        public string ip { get; set; }
        public string mac { get; set; }
        public string opter_no { get; set; }
        public string userid { get; set; }
        public string password { get; set; }
        public string currenttime { get; set; }
    }

    /// <summary>
    /// 9001 签到 出参: 省平台的签到编号在 signinoutb, 市平台在 result
    /// </summary>
    public class ResponseApi9001_Vo : IYBApiDataResponse
    {
        public ResponseApi9001_signin_Vo signinoutb { get; set; }
        public ResponseApi9001_signin_Vo result { get; set; }
    }

    /// <summary>
    /// 9001 签到 出参明细
    /// </summary>
    public class ResponseApi9001_signin_Vo
    {
        public string sign_no { get; set; }
    }
}
