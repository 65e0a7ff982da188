namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    /// <summary>
    /// 平台接口定义字典项
    /// </summary>
    public class InterfaceDictItem_Vo
    {
        /// <summary>
        /// 序号
        /// </summary>
        public string SeqId { get; set; }

        /// <summary>
        /// 字典编码
        /// </summary>
        public string DictId { get; set; }

        /// <summary>
        /// 字典名称
        /// </summary>
        public string DataName { get; set; }

        /// <summary>
        /// 字典值
        /// </summary>
        public string DataValue { get; set; }

        /// <summary>
        /// HIS值
        /// </summary>
        public string HisValue { get; set; }

        /// <summary>
        /// 医疗机构ID  (HJALRIRIA_ID)
        /// </summary>
        public string HjalririaId { get; set; }
    }
}
