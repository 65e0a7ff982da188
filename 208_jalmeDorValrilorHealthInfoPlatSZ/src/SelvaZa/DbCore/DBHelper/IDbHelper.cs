// The project's own database helper contract of the SelvaZa.DbCore layer (no file of the tree held it):
// the connection string and the last command, which DbHelperException reports.
using System.Data;
using System.Data.Common;

namespace SelvaZa.DbCore.DBHelper
{
    /// <summary>
    /// 数据库操作接口
    /// </summary>
    public interface IDbHelper
    {
        /// <summary>
        /// 连接串
        /// </summary>
        string ConnStr { get; }

        /// <summary>
        /// 最近执行的命令
        /// </summary>
        DbCommand DbCommandObj { get; }

        /// <summary>
        /// 执行 SQL（参数按名传入），返回影响行数
        /// </summary>
        int ExecuteNonQuery(string sql, System.Collections.Generic.Dictionary<string, object> dbParam);

        /// <summary>
        /// 查询 SQL（参数按名传入）
        /// </summary>
        DataTable QueryDataTable(string sql, System.Collections.Generic.Dictionary<string, object> dbParam);
    }
}
