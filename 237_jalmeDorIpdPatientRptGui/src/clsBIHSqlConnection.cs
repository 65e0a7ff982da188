/*
 * Wraps one SqlConnection and one transaction over it, for report SQL run against a connection
 * string stored at construction. m_mthOpen must run first, because it creates the connection, the
 * shared command, the logger and the public objTrans, and the execute methods and Close all
 * dereference them. Both non-query methods log each statement to a text file. On failure they roll
 * back, call Close and rethrow, so the object has to be opened again before reuse.
 * m_lngGetDataTable only logs its errors and returns 0.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ipd.Patient.Rpt.Gui
{
    /// <summary>
    /// 统计报表查询通过本地连接数据库
    /// </summary>
    public class clsBIHSqlConnection
    {
        /// <summary>
        /// 连接对象
        /// </summary>
        private SqlConnection conn;
        /// <summary>
        /// 事务
        /// </summary>
        public SqlTransaction objTrans = null;
        /// <summary>
        /// 日志对象
        /// </summary>
        private clsLogText log = null;
        /// <summary>
        /// 执行对象
        /// </summary>
        private SqlCommand objcom = null;
        /// <summary>
        /// 连接参数
        /// </summary>
        private string m_strSQLParm = "";
        /// <summary>
        /// 记录sql语句，测试用
        /// </summary>
        private string LogFilepath = @"d:\code\log.txt";
        /// <summary>
        /// 标题一
        /// </summary>
        private string LogNortitle = "Function Called in lngExecuteSQL \r\n";
        /// <summary>
        /// 参数标题
        /// </summary>
        private string LogValueTitle = "Value: ";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="p_strSQLParm"></param>
        public clsBIHSqlConnection(string p_strSQLParm)
        {
            m_strSQLParm = p_strSQLParm;
        }

        /// <summary>
        /// 执行不带参数的SQL语句，返回影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public long m_lngExecuteNonQuery(string sql)
        {
            long a = 0;
            try
            {
                objcom.CommandText = sql;
                log.Log2File(LogFilepath, LogNortitle + sql);
                objcom.ExecuteNonQuery();
                // Returns 1 on success however many rows the statement touched; a failure never
                // returns here, it throws.
                a = 1;
            }
            catch (Exception ex)
            {
                // Rollback errors are swallowed so the original exception is the one rethrown.
                // Close then disposes everything, so the caller must not call Close again after
                // this path.
                try
                {
                    this.objTrans.Rollback();
                }
                catch (Exception)
                {
                }
                log.Log2File(LogFilepath, (LogNortitle + ex.Message));
                this.Close();
                throw (ex);
            }
            return a;
        }

        /// <summary>
        /// 执行带参数的SQL语句，返回影响行数
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parmArr"></param>
        /// <returns></returns>
        public long m_lngExecuteNonQueryWithParm(string sql, SqlParameter[] parmArr)
        {
            long a = 0;
            try
            {
                StringBuilder b = new StringBuilder();
                objcom.CommandText = sql;
                // Each parameter is added to the shared command and written to the log as index,
                // "：＝", value, " ； ". For parameters 5 and "A" the log reads "0：＝5 ； 1：＝A ； ". A
                // null parmArr throws here and takes the rollback path.
                for (int i = 0; i < parmArr.Length; i++)
                {
                    objcom.Parameters.Add(parmArr[i]);
                    b.Append(i);
                    b.Append("：＝");
                    b.Append(parmArr[i].Value);
                    b.Append(" ； ");

                }
                log.Log2File(LogFilepath, (LogNortitle + sql));
                log.Log2File(LogFilepath, LogValueTitle + b.ToString());
                objcom.ExecuteNonQuery();
                // Cleared only after a successful run, so the next call on the same command starts
                // without these parameters; on failure Close disposes the command instead.
                objcom.Parameters.Clear();
                a = 1;
            }
            catch (Exception ex)
            {
                try
                {
                    this.objTrans.Rollback();
                }
                catch (Exception)
                {
                }
                log.Log2File(LogFilepath, (LogNortitle + ex.Message));
                this.Close();
                throw (ex);
            }
            finally
            {
                sql = null;
            }
            return a;
        }


        /// <summary>
        /// 执行以TABLE形式返回结果数据的SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetDataTable(string sql, ref DataTable p_dtbResult)
        {
            long a = 0;
            SqlDataAdapter da = new SqlDataAdapter();
            try
            {
                objcom.CommandText = sql;
                da.SelectCommand = objcom;
                // Fill appends to the table the caller passed in, so rows already in p_dtbResult
                // are kept. A null table makes Fill throw, which lands in the catch and yields 0.
                da.Fill(p_dtbResult);
                log.Log2File(LogFilepath, (LogNortitle + sql));
                a = 1;
            }
            catch (Exception ex)
            {
                // Unlike the non-query methods, this path does no rollback and no Close, and the
                // caller only sees a 0 result.
                log.Log2File(LogFilepath, (LogNortitle + ex.Message));
            }
            finally
            {
                da.Dispose();
                da = null;
            }
            return a;
        }

        /// <summary>
        /// 新建本地链接
        /// </summary>
        public void m_mthOpen()
        {
            try
            {
                conn = new SqlConnection(m_strSQLParm);
                conn.Open();
                this.objcom = new SqlCommand();
                this.log = new clsLogText();
                // The transaction can begin only once the connection is open. A command on a
                // connection with a pending SqlTransaction must carry that transaction, hence the
                // assignments below.
                this.objTrans = this.conn.BeginTransaction();
                this.objcom.Connection = this.conn;
                this.objcom.Transaction = this.objTrans;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// 关闭本地链接
        /// </summary>
        public void Close()
        {
            // Requires m_mthOpen to have run and Close not to have been called already, since each
            // field is dereferenced and then set to null.
            objcom.Dispose();
            objcom = null;
            objTrans.Dispose();
            objTrans = null;
            log = null;
            conn.Close();
            conn.Dispose();
            conn = null;
        }

        /// <summary>
        /// 新建参数数组
        /// </summary>
        /// <param name="i"></param>
        /// <param name="ParamArr"></param>
        public void m_CreateParameter(int i, out SqlParameter[] ParamArr)
        {
            // Makes an array of i empty SqlParameter objects for the caller to fill; i = 0 gives
            // an empty array and a negative i throws OverflowException.
            ParamArr = new SqlParameter[i];
            for (int j = 0; j < i; j++)
            {
                ParamArr[j] = new SqlParameter();
            }
        }
    }
}
