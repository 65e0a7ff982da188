namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo.Medical
{
    /// <summary>
    /// 地址编码信息
    /// </summary>
    public class AddressCodeItem
    {
        /// <summary>
        /// 省
        /// </summary>
        public string ProvinceName { get; set; }
        /// <summary>
        /// 省编码
        /// </summary>
        public string ProvinceCode { get; set; }
        /// <summary>
        /// 市
        /// </summary>
        public string CityName { get; set; }
        /// <summary>
        /// 市编码
        /// </summary>
        public string CityCode { get; set; }
        /// <summary>
        /// 县
        /// </summary>
        public string CountyName { get; set; }
        /// <summary>
        /// 区县编码
        /// </summary>
        public string CountyCode { get; set; }
        /// <summary>
        /// 镇
        /// </summary>
        public string TownName { get; set; }
        /// <summary>
        /// 村
        /// </summary>
        public string VillageName { get; set; }
    }
}
