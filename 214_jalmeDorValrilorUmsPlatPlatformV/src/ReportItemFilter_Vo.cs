namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    ///<summary>
    ///平台报表筛选条件
    ///</summary>
    public class ReportItemFilter_Vo
    {
        /// <summary>
        /// 接口Id
        /// </summary>
        public string InterfaceId { get; set; }

        /// <summary>
        /// 筛选显示名
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 筛选条件参数
        /// </summary>
        public string Param { get; set; }

        /// <summary>
        /// 筛选控件显示宽度
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// 筛选控件显示高度
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// 参数类型0：文本框1：下拉2：单选框3：复选框5：复合选项4》日期6：系统参数
        /// </summary>
        public string ControlType { get; set; }

        /// <summary>
        /// 控件默认值
        /// </summary>
        public string Default { get; set; }

        /// <summary>
        /// 标记指示是否必填
        /// </summary>
        public string Flag { get; set; }

        /// <summary>
        /// 控件取值SQL
        /// </summary>
        public string SqlText { get; set; }

        /// <summary>
        /// 排序序号
        /// </summary>
        public string Sort { get; set; }
    }
}
