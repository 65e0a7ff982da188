using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;

namespace jalmeDor.Ins.Base
{
    /// <summary>
    /// 医保交换文件（DBF）操作：经 ODBC 数据源 DSN 执行 SQL、读表
    /// </summary>
    public class clsInsOperDB
    {
        /// <summary>
        /// ODBC 连接串（DSN=...;DBQ=... 等）
        /// </summary>
        public string DSN = string.Empty;

        private OdbcConnection m_objConnection()
        {
            string strConn = DSN ?? string.Empty;
            if (strConn.IndexOf('=') < 0)
            {
                strConn = "DSN=" + strConn;
            }
            OdbcConnection conn = new OdbcConnection(strConn);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 执行一条 SQL，p_lngRowCount 为影响行数；成功返回 1
        /// </summary>
        public long ExecuteSQL(string p_strSql, ref long p_lngRowCount)
        {
            using (OdbcConnection conn = m_objConnection())
            using (OdbcCommand cmd = new OdbcCommand(p_strSql, conn))
            {
                p_lngRowCount = cmd.ExecuteNonQuery();
            }
            return 1;
        }

        /// <summary>
        /// 在一个事务中执行多条 SQL；成功返回 1
        /// </summary>
        public long ExecuteSQL(ArrayList p_arlSql)
        {
            using (OdbcConnection conn = m_objConnection())
            using (OdbcTransaction trans = conn.BeginTransaction())
            {
                foreach (object obj in p_arlSql)
                {
                    using (OdbcCommand cmd = new OdbcCommand(obj.ToString(), conn, trans))
                    {
                        cmd.ExecuteNonQuery();
                    }
                }
                trans.Commit();
            }
            return 1;
        }

        /// <summary>
        /// 查询到 p_dtbResult；成功返回 1
        /// </summary>
        public long GetDatatable(string p_strSql, ref DataTable p_dtbResult)
        {
            using (OdbcConnection conn = m_objConnection())
            using (OdbcDataAdapter adp = new OdbcDataAdapter(p_strSql, conn))
            {
                if (p_dtbResult == null)
                {
                    p_dtbResult = new DataTable();
                }
                adp.Fill(p_dtbResult);
            }
            return 1;
        }
    }
}
