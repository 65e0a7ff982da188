namespace jalmeDor.Ins.SDJNYB.ValueObject
{
    /// <summary>
    /// 医保接口入参：infno 为交易编号
    /// </summary>
    public interface IYBApiDataRequest
    {
        string infno { get; set; }
    }

    /// <summary>
    /// 数据元类型(S/RS/MS/D/T/DT/Dialog，Text 为文本输入)
    /// </summary>
    public enum DataElmentEnum
    {
        /// <summary>
        /// 文本输入
        /// </summary>
        Text,
        /// <summary>
        /// 字符串
        /// </summary>
        String,
        /// <summary>
        /// 引用字符串(单选)
        /// </summary>
        RefString,
        /// <summary>
        /// 多选字符串
        /// </summary>
        MutestString,
        /// <summary>
        /// 日期
        /// </summary>
        Date,
        /// <summary>
        /// 时间
        /// </summary>
        Time,
        /// <summary>
        /// 日期时间
        /// </summary>
        DateTime,
        /// <summary>
        /// 对话框
        /// </summary>
        Dialog
    }
}
