namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    /// <summary>
    /// 下拉列表框对象。
    /// </summary>
    public class ListBoxItem
    {
        /// <summary>
        /// 获取或设置编码。
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 获取或设置值。
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 医院编码
        /// </summary>
        public string HisCode { get; set; }
    }
}
