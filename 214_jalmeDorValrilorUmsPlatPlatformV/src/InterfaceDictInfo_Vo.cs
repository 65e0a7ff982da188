namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    /// <summary>
    /// 平台接口定义字典
    /// </summary>
    public class InterfaceDictInfo_Vo
    {
        /// <summary>
        /// 平台编码
        /// </summary>
        public string PlatId { get; set; }

        /// <summary>
        /// 模板编码
        /// </summary>
        public string DictId { get; set; }

        /// <summary>
        /// 字典编码
        /// </summary>
        public string DictCode { get; set; }

        /// <summary>
        /// 字典名称
        /// </summary>
        public string DictName { get; set; }

        /// <summary>
        /// 医疗机构ID  (HJALRIRIA_ID)
        /// </summary>
        public string HjalririaId { get; set; }
    }
}
