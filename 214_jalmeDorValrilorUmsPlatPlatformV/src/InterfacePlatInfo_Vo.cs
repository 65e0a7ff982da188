namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    ///<summary>
    ///平台信息
    ///</summary>
    public class InterfacePlatInfo_Vo
    {
        /// <summary>
        /// 平台代码
        /// </summary>
        public string PlatId { get; set; }

        /// <summary>
        /// 平台名称
        /// </summary>
        public string PlatName { get; set; }

        /// <summary>
        /// 连接串
        /// </summary>
        public string ConnectText { get; set; }

        /// <summary>
        /// 数据库类型
        /// </summary>
        public string DbType { get; set; }

        /// <summary>
        /// 医疗机构ID  (HJALRIRIA_ID)
        /// </summary>
        public string HjalririaId { get; set; }
    }
}
