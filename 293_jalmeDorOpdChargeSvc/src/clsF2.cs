/*
 * Runs raw SQL text against the ODBC connection string held in DSN. Each call opens its own
 * connection and local transaction and then does one of three things: runs one non-query, runs a
 * list of non-queries that commit together, or fills a DataTable. Each statement is logged to a
 * file before it runs. On failure the transaction is rolled back, the message is logged and the
 * exception is rethrown. A method that returns therefore always returns 1.
 */
using System;
using System.Data;
using Microsoft.Win32;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using System.Data.Odbc;
using System.Collections;
using System.EnterpriseServices;

namespace jalmeDor.Opd.Charge.Svc
{
    /// <summary>
    /// Under COM+ pooling an instance can be handed to a later caller, so a DSN set by an earlier
    /// caller may still be present; set DSN before each use.
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Supported)]
    public class clsF2 : clsMiddleTierBase
    {
        private string Dsn = "";
        public string DSN
        {
            get { return Dsn; }
            set { Dsn = value; }
        }
        /// <summary>
        /// Every method appends to this fixed file path. LogNortitle prefixes each statement before
        /// it runs, and LogExctitle prefixes the exception message after rollback.
        /// </summary>
        string LogFilepath = "d:\\code\\log.txt";
        string LogNortitle ="Function Called in lngExecuteSQL \r\n";
        string LogExctitle = "Exception Detail  \r\n";
        public long ExecuteSQL(string  Sql, ref long AffectedRows)
        {
            OdbcConnection Conn = new OdbcConnection(Dsn);
            OdbcCommand Command = new OdbcCommand();
            OdbcTransaction Transactions = null;
            clsLogText objlogfile = new clsLogText();
            try
            {
                objlogfile.Log2File(LogFilepath,LogNortitle+Sql);
                Conn.Open();
                // The transaction is begun before the command is attached because ADO.NET requires
                // a command on a connection with a pending local transaction to carry that
                // transaction.
                Transactions = Conn.BeginTransaction();
                Command.Connection = Conn;
                Command.Transaction = Transactions;
                Command.CommandText = Sql;
                Command.CommandTimeout =30000;
                AffectedRows = Command.ExecuteNonQuery();
                Transactions.Commit();
            }
            catch (Exception ex)
            {
                // Transactions is still null when Open or BeginTransaction threw, so rollback is
                // tried only once a transaction exists.
                if (Transactions != null)
                    Transactions.Rollback();
                Conn.Close();
                objlogfile.Log2File(LogFilepath, LogExctitle + ex.Message);
                throw ex;
            }
            finally
            {
                Conn.Dispose();
            }

            return 1;   
        }
        /// <summary>
        /// All statements share one transaction, so a failure in the third of five statements also
        /// undoes the first two. An empty list commits an empty transaction, and each element is
        /// turned into SQL text with ToString.
        /// </summary>
        public long ExecuteSQL(ArrayList SqlArr)
        {
            OdbcConnection Conn = new OdbcConnection(Dsn);
            OdbcCommand Command = new OdbcCommand();
            OdbcTransaction Transactions = null;
            clsLogText objlogfile = new clsLogText();
            try
            {
                               Conn.Open();
                Transactions = Conn.BeginTransaction();
                Command.Connection = Conn;
                Command.Transaction = Transactions;
                for (int i = 0; i < SqlArr.Count; i++)
                {
                    string sql = SqlArr[i].ToString();
                    objlogfile.Log2File(LogFilepath, LogNortitle + sql);
                    Command.CommandText = sql;
                    Command.CommandTimeout = 30000;
                    Command.ExecuteNonQuery();
                }
                
                Transactions.Commit();
            }
            catch (Exception ex)
            {
                if (Transactions != null)
                    Transactions.Rollback();
                Conn.Close();
                objlogfile.Log2File(LogFilepath, LogExctitle + ex.Message);
                throw ex;
            }
            finally
            {
                Conn.Dispose();
            }
            return 1;
        }
        public long GetDatatable(string Sql, out DataTable Dt)
        {
           OdbcConnection Conn = new OdbcConnection(Dsn);
            OdbcCommand Command = new OdbcCommand();
            OdbcTransaction Transactions = null;
            clsLogText objlogfile = new clsLogText();
            Dt = new DataTable();
            try
            {
                objlogfile.Log2File(LogFilepath, LogNortitle + Sql);
                Conn.Open();
                Transactions = Conn.BeginTransaction();
                Command.Connection = Conn;
                Command.Transaction = Transactions;
                Command.CommandText = Sql;
                Command.CommandTimeout = 30000;
                OdbcDataAdapter odpData = new OdbcDataAdapter();
                odpData.SelectCommand = Command;
                // Fill runs on the connection that is already open and enlisted, so the read
                // happens inside the same transaction that is committed next.
                odpData.Fill(Dt);
                Transactions.Commit();
            }
            catch (Exception ex)
            {
                if (Transactions != null)
                    Transactions.Rollback();
                Conn.Close();
                objlogfile.Log2File(LogFilepath, LogExctitle + ex.Message);
                throw ex;
            }
            finally
            {
                Conn.Dispose();
            }

            return 1;
        }
       }
}
