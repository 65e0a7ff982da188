using System.ComponentModel;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    /// <summary>
    /// 接口返回结果
    /// </summary>
    public class ResponseResult
    {
        /// <summary>
        /// 返回码 （1：操作成功 0：操作失败）
        /// </summary>
        public ResultStatus code { get; set; }

        /// <summary>
        /// 返回消息
        /// </summary>
        public string message { get; set; }
    }

    /// <summary>
    /// 接口返回结果
    /// </summary>
    public class ResponseResult<T> : ResponseResult
    {
        /// <summary>
        /// 返回内容
        /// </summary>
        public T data { get; set; }
    }

    /// <summary>
    /// Fail is 0, the enum default, so a new ResponseResult reads as Fail until code is set. Error
    /// (-1) lies outside the 1/0 pair named on code.
    /// </summary>
    public enum ResultStatus
    {
        /// <summary>
        /// 请求成功
        /// </summary>
        [Description("请求成功")]
        Success = 1,

        /// <summary>
        /// 请求失败
        /// </summary>
        [Description("请求失败")]
        Fail = 0,

        /// <summary>
        /// 异常信息
        /// </summary>
        [Description("请求异常")]
        Error = -1
    }

    /// <summary>
    /// Numbers match the ControlType codes on ReportItemFilter_Vo (4 is date, 5 is select2, 6 is
    /// system). The values are explicit, so reordering members does not change them. Renaming a
    /// member changes its ToString and Parse text.
    /// </summary>
    public enum FilterItemType
    {
        /// <summary>
        /// 输入框
        /// </summary>
        [Description("输入框")]
        text = 0,
        /// <summary>
        /// 选择框
        /// </summary>
        [Description("选择框")]
        select = 1,
        /// <summary>
        /// 单框选
        /// </summary>
        [Description("单选框")]
        radio = 2,
        /// <summary>
        /// 复选框
        /// </summary>
        [Description("复选框")]
        checkbox = 3,
        /// <summary>
        /// 日期
        /// </summary>
        [Description("日期")]
        date = 4,

        /// <summary>
        /// 下拉框
        /// </summary>
        [Description("下拉选择")]
        select2 = 5,
        /// <summary>
        /// 系统参数
        /// </summary>
        [Description("系统参数")]
        system = 6
    }
}
