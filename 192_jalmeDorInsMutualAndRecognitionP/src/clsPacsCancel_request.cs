using jalmeDor.Ins.MutualAndRecognition.ValueObject;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.ValueObject
{
    /// <summary>
    /// 取消检查结果请求
    /// </summary>
    public class clsPacsCancel_request : IYBApiDataRequest
    {
        /// <summary>
        /// 检查号
        /// </summary>
        public string JCH { get; set; }
        /// <summary>
        /// 检查记录ID
        /// </summary>
        public string JCJLID { get; set; }
        /// <summary>
        /// 检查报告日期
        /// </summary>
        public string BGRQ { get; set; }
        /// <summary>
        /// 医疗机构_代码
        /// </summary>
        public string YLJG_DM { get; set; }
    }
}
