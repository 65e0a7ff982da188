/*
 * Three serializable response shapes, each with an integer resultcode and a resulttext message.
 * The comments read 0 as success.
 */
using System;

namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// Base class for many responses here. A derived class that declares its own resultcode hides
    /// this one.
    /// </summary>
    [Serializable]
    public class IYBApiDataResponse
    {
        /// <summary>
        /// 结算返回码
        /// </summary>
        public Int32 resultcode { get; set; }
        public string resulttext { get; set; }
        /// <summary>
        /// 医保统筹区域
        /// </summary>
        public string insuplc_admdvs { get; set; }
    }

    [Serializable]
    public class ResponseYBApiData
    {
        /// <summary>
        /// 调用结果:0-成功,其他为失败
        /// </summary>
        public Int32 resultcode { get; set; }
        public string resulttext { get; set; }
    }

    [Serializable]
    public class ResponseError
    {
        /// <summary>
        /// 调用结果:0-成功,其他为失败
        /// </summary>
        public Int32 resultcode { get; set; }
        public string resulttext { get; set; }
    }
}
