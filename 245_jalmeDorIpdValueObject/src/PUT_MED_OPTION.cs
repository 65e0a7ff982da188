using System;

namespace jalmeDor.Ipd.ValueObject
{
    /// <summary>
    /// 发药时间间隔 (clsCurrentPutMedBase_VO.m_intPutSpan 的取值)
    /// </summary>
    public static class PUT_MED_OPTION
    {
        /// <summary>
        /// 全部: 查发药截止时间前一天那次摆药
        /// </summary>
        public const int ALL = 0;
        /// <summary>
        /// 当前: 查停嘱当天那次摆药
        /// </summary>
        public const int CUR = 1;
        /// <summary>
        /// 之后: 查停嘱当天那次摆药(下一时间点)
        /// </summary>
        public const int AFTER = 2;
    }
}
