using System.Data;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Driver
{
    /// <summary>
    /// 平台数据库类型
    /// </summary>
    public enum enumDatabase
    {
        MySql,
        SqlServer
    }

    /// <summary>
    /// 平台数据库操作(SqlClient.Builder 按类型给出实现; 目前仅 DataServiceMySql)
    /// </summary>
    public interface IDataService
    {
        long ExecuteSQL(string strSQL, ref long lngRecordsAffected);
    }
}
