// The project's own database helper of the SelvaZa.DbCore layer: the platform's front database is
// reached through a connection string from a setting (HealthInfoPlatSZ.ini beside the program,
// pointing at this machine). The real platform's server can't be had; its stand-in is the local
// PostgreSQL (through the served Npgsql package).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SelvaZa.DbCore.DBHelper
{
    /// <summary>
    /// 数据库操作（PostgreSQL 前置库）
    /// </summary>
    public class DbHelper : IDbHelper
    {
        private readonly string m_strConnStr;
        private DbCommand m_objCommand;

        public DbHelper(string connStr)
        {
            m_strConnStr = connStr;
        }

        public string ConnStr
        {
            get { return m_strConnStr; }
        }

        public DbCommand DbCommandObj
        {
            get { return m_objCommand; }
        }

        private NpgsqlCommand CreateCommand(NpgsqlConnection conn, string sql, Dictionary<string, object> dbParam)
        {
            NpgsqlCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            if (dbParam != null)
            {
                foreach (KeyValuePair<string, object> item in dbParam)
                {
                    cmd.Parameters.AddWithValue(item.Key, item.Value ?? DBNull.Value);
                }
            }
            m_objCommand = cmd;
            return cmd;
        }

        public int ExecuteNonQuery(string sql, Dictionary<string, object> dbParam)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_strConnStr))
                {
                    conn.Open();
                    using (NpgsqlCommand cmd = CreateCommand(conn, sql, dbParam))
                    {
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex)
            {
                if (GlobalException.ExceptionHandle(ex.Message, ex, this))
                {
                    return -1;
                }
                throw new Exceptions.DbHelperException(ex.Message, this, ex);
            }
        }

        public DataTable QueryDataTable(string sql, Dictionary<string, object> dbParam)
        {
            try
            {
                using (NpgsqlConnection conn = new NpgsqlConnection(m_strConnStr))
                {
                    conn.Open();
                    using (NpgsqlCommand cmd = CreateCommand(conn, sql, dbParam))
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                    {
                        DataTable dt = new DataTable();
                        da.Fill(dt);
                        return dt;
                    }
                }
            }
            catch (Exception ex)
            {
                if (GlobalException.ExceptionHandle(ex.Message, ex, this))
                {
                    return null;
                }
                throw new Exceptions.DbHelperException(ex.Message, this, ex);
            }
        }
    }
}
