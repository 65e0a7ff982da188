using System;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// 诊疗项目查找方式(界面查找方式下拉框的序号)
    /// </summary>
    public enum EnumCompareType
    {
        /// <summary>
        /// 全部(不加条件)
        /// </summary>
        FullMatch = 0,
        /// <summary>
        /// 按名称
        /// </summary>
        ContentMatch = 1,
        /// <summary>
        /// 按自定义码
        /// </summary>
        PartMatch = 2,
        /// <summary>
        /// 按拼音码
        /// </summary>
        CodeMatch = 3
    }
}
