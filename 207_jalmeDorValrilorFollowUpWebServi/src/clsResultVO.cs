using System;


namespace jalmeDor.Valrilor.FollowUpWebService.Ctl
{
    /// <summary>
    /// 返回结果VO
    /// </summary>
    [System.Serializable]
    public class clsResultVO
    {
        /// <summary>
        /// 返回代码
        /// </summary>
        public string resultCode { get; set; }

        /// <summary>
        /// 返回信息
        /// </summary>
        public string message { get; set; }
    }
}
