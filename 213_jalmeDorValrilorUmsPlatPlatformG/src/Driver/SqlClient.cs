/*
 * Chooses a database service for a database type, either from explicit SqlClientOptions or from a
 * platform record whose DbType text is matched ignoring case. Both Builder overloads end in
 * GetDataServ, which builds DataServiceMySql for MySql and throws for any other type.
 */
using System;
using System.Data;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Driver
{
    /// <summary>
    /// 数据库操作静态类[统一方式封装->底层自由切换- pub.dll]
    /// </summary>
    public class SqlClient
    {
        /// <summary>
        /// 静态类，不允许实例化，只可使用 SqlClient.Builder 方式构造
        /// </summary>
        [System.Obsolete]
        private SqlClient()
        {
        }


        /// <summary>
        /// 获取具体的数据库操作的实现（目前仅实现 MySql）
        /// </summary>
        /// <param name="options">数据库连接参数</param>
        /// <returns>获取具体的实现</returns>
        public static IDataService Builder(SqlClientOptions options)
        {
            return GetDataServ(options);
        }
        /// <summary>
        /// 获取具体的数据库操作的实现（目前仅实现 MySql）
        /// </summary>
        /// <param name="platInfo">平台配置参数</param>
        /// <returns>获取具体的实现</returns>
        public static IDataService Builder(Valrilor.UmsPlatPlatform.Vo.InterfacePlatInfo_Vo platInfo)
        {
            // If DbType is neither "mysql" nor "sqlserver", options keep the enum's default DBType
            // and a null ConnectString, and GetDataServ decides from that default; a null DbType
            // throws NullReferenceException at Equals.
            SqlClientOptions options = new SqlClientOptions();
            if (platInfo.DbType.Equals("mysql", StringComparison.InvariantCultureIgnoreCase))//可能大小写不一致
            {
                options.DBType = enumDatabase.MySql;
                options.ConnectString = platInfo.ConnectText;
            }
            else if (platInfo.DbType.Equals("sqlserver", StringComparison.InvariantCultureIgnoreCase))
            {
                // SqlServer is recognised here, but GetDataServ still throws for it because only
                // MySql has a case there.
                options.DBType = enumDatabase.SqlServer;
                options.ConnectString = platInfo.ConnectText;
            }
            return GetDataServ(options);
        }

        /// <summary>
        /// 获取操作类，-具体实现方式
        /// </summary>
        /// <param name="options">操作属性</param>
        /// <returns>创建的具体虚基类</returns>
        private static IDataService GetDataServ(SqlClientOptions options)
        {
            IDataService idatase;
            try
            {
                // Only enumDatabase.MySql produces a service; every other value raises an
                // Exception naming the type, which the catch below rethrows.
                switch (options.DBType)
                {
                    case enumDatabase.MySql:
                        idatase = new DataServiceMySql(options.ConnectString);
                        break;
                    default:
                        throw new Exception(string.Format("还未实现{0}操作类", options.DBType));
                }

                return idatase;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }

    /// <summary>
    /// 数据库操作参数（连接字符串，数据库类型 一克）
    /// </summary>
    public class SqlClientOptions
    {
        /// <summary>
        /// 数据库类型 MySql / SqlServer
        /// </summary>
        public enumDatabase DBType { get; set; }

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string ConnectString { get; set; }
    }
}
