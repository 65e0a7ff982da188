namespace SelvaZa.DbCore
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum EmDbType
    {
        /// <summary>
        /// MS SQL Server数据库
        /// </summary>
        SQLServer = 1,

        /// <summary>
        /// SQLite数据库
        /// </summary>
        SQLite = 2,
    }
}
