/*
 * Wraps one SQL Server connection and runs every command inside a single transaction that starts
 * when the connection opens, logging each statement to a text file. The connection string given to
 * the constructor is used only by m_mthOpen, which creates the connection, command, logger and
 * transaction that the other methods share, so m_mthOpen must run first. If a non-query fails, the
 * class rolls back, logs the error, closes everything and rethrows, so the instance must be
 * reopened. Query failures are only logged.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using jalmeDor.Pub.Utility;
using System.Data;
namespace jalmeDor.Ins.GDSBA.Gui
{
    public class clsBIHSqlConnection
    {

        private SqlConnection conn;
        /// <summary>
        /// Public so callers can commit the transaction started in m_mthOpen; it is null before
        /// opening and after Close.
        /// </summary>
        public SqlTransaction objTrans = null;
        private clsLogText log = null;
        /// <summary>
        /// One command is reused by every call; m_mthOpen binds its Connection and Transaction
        /// once.
        /// </summary>
        private SqlCommand objcom = null;
        private string m_strSQLParm = "";
        private string LogFilepath = @"d:\code\log.txt";
        private string LogNortitle = @"Function Called in lngExecuteSQL " + System.Environment.NewLine;
        private string LogValueTitle = "Value: ";

        public clsBIHSqlConnection(string p_strSQLParm)
        {
            // Only stored here; no connection is made until m_mthOpen.
            m_strSQLParm = p_strSQLParm;
        }

        /// <summary>
        /// 呼叫SQL指令
        /// </summary>
        /// <param name="sql">SQL語法</param>
        /// <returns>成功返回1</returns>
        public long m_lngExecuteNonQuery(string sql)
        {
            long functionReturnValue = 0;
            try
            {
                objcom.CommandText = sql;
                log.Log2File(LogFilepath, LogNortitle + sql);
                objcom.ExecuteNonQuery();
                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
                try
                {
                    // Rollback may itself fail, for example when the transaction has already
                    // finished; that error is ignored so the original one is logged and rethrown.
                    objTrans.Rollback();
                }
                catch (Exception)
                {
                }
                log.Log2File(LogFilepath, LogNortitle + ex.Message);
                // Disposes the command, transaction and connection, so any later call needs
                // m_mthOpen again.
                Close();
                throw ex;
            }
            return functionReturnValue;
        }

        /// <summary>
        /// 呼叫SQL指令并传入参数
        /// </summary>
        /// <param name="sql">SQL语法</param>
        /// <param name="parmArr">参数</param>
        /// <returns>成功返回1</returns>
        public long m_lngExecuteNonQueryWithParm(string sql, SqlParameter[] parmArr)
        {
            long functionReturnValue = 0;
            try
            {
                StringBuilder sbValue = new StringBuilder();
                objcom.CommandText = sql;
                // Each value is logged with its index, so parameters "A" and 5 give "0：＝A ； 1：＝5 ；
                // ".
                for (int i = 0; i < parmArr.Length; i++)
                {
                    objcom.Parameters.Add(parmArr[i]);
                    sbValue.Append(i);
                    sbValue.Append("：＝");
                    sbValue.Append(parmArr[i].Value);
                    sbValue.Append(" ； ");
                }

                log.Log2File(LogFilepath, LogNortitle + sql);
                log.Log2File(LogFilepath, LogValueTitle + sbValue.ToString());

                objcom.ExecuteNonQuery();

                // Clearing lets the shared command take a fresh parameter set on the next call; on
                // failure this is skipped because Close discards the command.
                objcom.Parameters.Clear();

                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
                try
                {
                    objTrans.Rollback();
                }
                catch (Exception)
                {
                }
                log.Log2File(LogFilepath, LogNortitle + ex.Message);
                Close();
                throw ex;
            }
            finally
            {
                sql = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// 将SQL执行的结果返回为DataTable
        /// </summary>
        /// <param name="sql">SQL语法</param>
        /// <param name="p_dtbResult">结果集</param>
        /// <returns>成功返回1</returns>
        public long m_lngGetDataTable(string sql, ref DataTable p_dtbResult)
        {
            long functionReturnValue = 0;
            SqlDataAdapter myDataAdapter = new SqlDataAdapter();
            try
            {
                objcom.CommandText = sql;
                myDataAdapter.SelectCommand = objcom;
                // Fill adds rows to the caller's existing table, which must already be created.
                myDataAdapter.Fill(p_dtbResult);

                // The statement is logged only after Fill succeeds.
                log.Log2File(LogFilepath, LogNortitle + sql);

                functionReturnValue = 1;
            }
            catch (Exception ex)
            {
                // Failures are only logged: 0 is returned, and the connection and transaction stay
                // open.
                log.Log2File(LogFilepath, LogNortitle + ex.Message);
            }
            finally
            {
                myDataAdapter.Dispose();
                myDataAdapter = null;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// 连接线上的SQL服务器
        /// </summary>
        public void m_mthOpen()
        {
            try
            {
                conn = new SqlConnection(m_strSQLParm);

                // The connection must be open before BeginTransaction below can start the
                // transaction.
                conn.Open();

                objcom = new SqlCommand();
                log = new clsLogText();
                //開啟交易
                objTrans = conn.BeginTransaction();

                objcom.Connection = conn;
                objcom.Transaction = objTrans;

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Close()
        {
            // Null-conditional calls let Close run more than once, or before m_mthOpen.
            objcom?.Dispose(); 
            objcom = null;
            objTrans?.Dispose();
            objTrans = null;
            log = null;
            conn?.Close();
            conn?.Dispose();
            conn = null;
        }

        /// <summary>
        /// 建立参数数组
        /// </summary>
        /// <param name="i">参数个数</param>
        /// <param name="ParamArr">参数数组</param>
        public void m_CreateParameter(Int32 i, out SqlParameter[] ParamArr)
        {
            // i sets the length, so zero gives an empty array; each slot holds a new blank
            // parameter for the caller to fill.
            ParamArr = new SqlParameter[i];
            for (int ii = 0; ii < i; ii++)
            {
                ParamArr[ii] = new SqlParameter();
            }
        }
    }
}
