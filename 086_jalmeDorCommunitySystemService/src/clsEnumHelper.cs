namespace jalmeDor.CommunitySystemService
{
    /// <summary>
    /// 社区中间层使用的枚举
    /// </summary>
    public static class clsEnumHelper
    {
        /// <summary>
        /// 目标数据库类型(与 clsHRPTableService.bytDatabase_Selector 比较)
        /// </summary>
        public enum enumTargetDatabaseType : byte
        {
            SqlServer = jalmeDor.Base.HRPService.clsHRPTableService.DataBaseType.ADO_NETClient,
            Oracle = jalmeDor.Base.HRPService.clsHRPTableService.DataBaseType.OralceClient,
            Sybase = jalmeDor.Base.HRPService.clsHRPTableService.DataBaseType.Sybase,
            DB2 = jalmeDor.Base.HRPService.clsHRPTableService.DataBaseType.IBMDB2
        }

        /// <summary>
        /// 药品类型标志(传入的整数标志: 1 是, 0 否)
        /// </summary>
        public enum IsDrugType
        {
            /// <summary>中药</summary>
            ischinese = 1,
            /// <summary>奋乃静/氯丙嗪类</summary>
            ischlorpromazine = 1
        }

        /// <summary>
        /// 查询居民时是否包含父亲和母亲(1 包含, 0 不包含)
        /// </summary>
        public enum IsParents
        {
            IsNotContainParents = 0,
            IsContainParents = 1
        }
    }
}
