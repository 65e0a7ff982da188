namespace SelvaZa.DbCore.BuildSQLText
{
    using System.Collections.Generic;
    /// <summary>
    /// sql创建接口类
    /// </summary>
    public interface ISqlBuilder
    {
        /// <summary>
        /// 添加Sql参数
        /// </summary>
        /// <param name="dbParam">参数对象</param>
        /// <returns>参数名</returns>
        string AddParam(object dbParam);

        /// <summary>
        /// 添加参数
        /// </summary>
        /// <param name="paramName"></param>
        /// <param name="dbParam"></param>
        /// <returns></returns>
        bool AddParam(string paramName, object dbParam);
        /// <summary>
        /// 增加SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        ISqlBuilder AddSQLText(string sql, params object[] args);
        /// <summary>
        /// 参数化创建SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        ISqlBuilder AddSqlTextByGroup(string sql, params object[] args);

        /// <summary>
        /// 参数化字符串创建SQL
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="paramValues"></param>
        /// <returns></returns>
        ISqlBuilder AddSQLParam(string sql, params object[] paramValues);
        /// <summary>
        /// 清除结果
        /// </summary>
        void ClearResult();
        /// <summary>
        /// 清除Sql,参数列表
        /// </summary>
        void ClearSQL();
        /// <summary>
        /// 参数列表
        /// </summary>
        Dictionary<string, object> DbParam { get; }
        /// <summary>
        /// Sql语句
        /// </summary>
        string SQLText { get; }

        /// <summary>
        /// Takes a name-to-value map of the same shape as DbParam, so parameters gathered elsewhere
        /// can be joined to this builder; their names must correspond to placeholders in SQLText
        /// for the statement to bind them.
        /// </summary>
        void AppendDbParam(Dictionary<string, object> dbParam);

        /// <summary>
        /// Sql语句长度
        /// </summary>
        int SQLTextLength { get; }
    }
}
