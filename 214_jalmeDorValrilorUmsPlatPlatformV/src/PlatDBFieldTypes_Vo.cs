namespace jalmeDor.Valrilor.UmsPlatPlatform.Vo
{
    ///<summary>
    ///数据库类型配置表
    ///</summary>
    public class PlatDBFieldTypes_Vo
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        public string DBType { get; set; }
        /// <summary>
        /// 类型编码
        /// </summary>
        public string TypeId { get; set; }

        /// <summary>
        /// 类型名称
        /// </summary>
        public string TypeName { get; set; }
    }
}
