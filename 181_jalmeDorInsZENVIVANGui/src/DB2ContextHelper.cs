/*
 * Runs parameterised SQL against an ODBC data source given as a connection string. Each call opens
 * its own connection and transaction and disposes the connection before it returns. Every method
 * logs the statement text to log.txt under the logger's file path before it executes. On success
 * it commits; on any exception it rolls back, logs the exception message and rethrows, so a caller
 * sees either a committed result returning 1 or an exception. The batch method runs a whole list
 * of statements in one transaction, so a failure in any of them also undoes the earlier ones.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Odbc;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Ins.ZENVIVAN.Gui
{
    /// <summary>
    /// Holds no state, so every call is independent and an instance can be created per operation,
    /// as the callers in clsYbPublic_DB2 do.
    /// </summary>
    class DB2ContextHelper
    {
        #region MyRegion

        /// <summary>
        /// Executes a statement in a transaction and passes the number
        /// of affected rows back on AffectedRows
        /// </summary>
        /// <returns>
        /// 1 on success; on any problem the transaction is rolled back
        /// and the exception is rethrown.
        /// </returns>
        public long m_lngExecuteSQL(string Dsn, string Sql, ref long AffectedRows, params OdbcParameter[] Params)
        {


            // Connection and command are created outside the try so the catch and finally can
            // reach them. The transaction stays null until BeginTransaction succeeds, and the
            // rollback check depends on that.
            OdbcConnection dbConn = new OdbcConnection(Dsn);
            OdbcCommand dbcommand = new OdbcCommand();
            OdbcTransaction oOdbcTransaction = null;
            clsLogText oblogText = new clsLogText();
            try
            {
                oblogText.Log2File(oblogText.m_strGetFilePath + "\\log.txt", "Function Called in db2 m_lngExecuteSQL \r\n" + Sql);
                dbConn.Open();
                oOdbcTransaction = dbConn.BeginTransaction();
                dbcommand.Connection = dbConn;
                dbcommand.Transaction = oOdbcTransaction;
                dbcommand.CommandText = Sql;
                // CommandTimeout is in seconds, so 30000 allows about 30000 / 3600 ≈ 8.3 hours
                // before the driver gives up.
                dbcommand.CommandTimeout = 30000;
                // Params is null only when a caller passes null explicitly. Called with no
                // parameters, it is an empty array and AddRange adds nothing.
                if (Params != null)
                {
                    dbcommand.Parameters.AddRange(Params);
                }
                // AffectedRows is assigned only after the statement has run. If execution throws,
                // the caller's variable keeps the value it had before.
                AffectedRows = dbcommand.ExecuteNonQuery();
                oOdbcTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback to database if any problem found

                if (oOdbcTransaction != null)
                {
                    // Rollback runs only if a transaction was begun. A failure in Open or
                    // BeginTransaction skips it and goes straight to logging.
                    oOdbcTransaction.Rollback();
                }

                dbConn.Close();
                oblogText.Log2File(oblogText.m_strGetFilePath + "\\log.txt", "db2 Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                dbConn.Dispose();
            }
            // Reached only after a successful commit, because failures leave through the rethrow.
            // 1 is therefore the only value this method returns.
            return 1;
        }

        /// <summary>
        /// Runs every statement on one command inside one transaction, and ignores the number of
        /// affected rows. An empty SqlArr opens and commits an empty transaction and still returns
        /// 1.
        /// </summary>
        public long m_lngExecuteArraySQL(string Dsn, ArrayList SqlArr, ArrayList ParamsArr = null)
        {


            OdbcConnection dbConn = new OdbcConnection(Dsn);
            OdbcCommand dbcommand = new OdbcCommand();
            OdbcTransaction oOdbcTransaction = null;
            clsLogText oblogText = new clsLogText();
            try
            {

                dbConn.Open();
                oOdbcTransaction = dbConn.BeginTransaction();

                dbcommand.Connection = dbConn;
                dbcommand.Transaction = oOdbcTransaction;

                for (int i = 0; i < SqlArr.Count; i++)
                {
                    string Sql = SqlArr[i].ToString();

                    oblogText.Log2File(oblogText.m_strGetFilePath + "\\log.txt", "Function Called in db2 m_lngExecuteSQL \r\n" + Sql);
                    dbcommand.CommandText = Sql;
                    dbcommand.CommandTimeout = 30000;
                    // Parameters are cleared before each statement so that values bound for the
                    // previous statement are not carried over to the next one.
                    dbcommand.Parameters.Clear();
                    // Pairs SqlArr[i] with ParamsArr[i] by index. An entry that is missing, or is
                    // not an OdbcParameter[], means no parameters. For example, three statements
                    // with two parameter arrays run the third statement without any parameters.
                    OdbcParameter[] Params = (ParamsArr != null && i < ParamsArr.Count) ? ParamsArr[i] as OdbcParameter[] : null;
                    if (Params != null)
                    {
                        dbcommand.Parameters.AddRange(Params);
                    }

                    dbcommand.ExecuteNonQuery();

                }
                // Committing once after the loop makes the batch all-or-nothing.
                oOdbcTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback to database if any problem found

                if (oOdbcTransaction != null)
                {
                    oOdbcTransaction.Rollback();
                }

                dbConn.Close();
                oblogText.Log2File(oblogText.m_strGetFilePath + "\\log.txt", "db2 Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                dbConn.Dispose();
            }
            return 1;
        }

        /// <summary>
        /// Runs a query and fills the result into a DataTable
        /// </summary>
        /// <returns>
        /// 1 on success; on any problem the exception is rethrown
        /// </returns>
        /// <param name="Dsn">ODBC connection string</param>
        /// <param name="Sql">SQL statement with "?" as parameter</param>
        /// <param name="Dt">The table to be filled</param>
        public long m_lngGetDatatable(string Dsn, string Sql, out DataTable Dt, params OdbcParameter[] Params)
        {

            OdbcConnection dbConn = new OdbcConnection(Dsn);
            OdbcCommand dbcommand = new OdbcCommand();
            OdbcTransaction oOdbcTransaction = null;
            // Dt is assigned before the try, so a caller whose call fails is left holding this
            // empty table rather than its earlier value.
            Dt = new DataTable();
            clsLogText oblogText = new clsLogText();
            try
            {
                oblogText.Log2File(oblogText.m_strGetFilePath + "\\log.txt", "Function Called in db2 m_lngGetDatatable \r\n" + Sql);
                dbConn.Open();
                oOdbcTransaction = dbConn.BeginTransaction();
                dbcommand.Connection = dbConn;
                dbcommand.Transaction = oOdbcTransaction;
                dbcommand.CommandText = Sql;
                dbcommand.CommandTimeout = 30000;
                if (Params != null)
                {
                    dbcommand.Parameters.AddRange(Params);
                }

                OdbcDataAdapter DataAdapter = new OdbcDataAdapter();
                DataAdapter.SelectCommand = dbcommand;
                // Fill runs on the connection that is already open and inside the transaction. The
                // commit after it only ends that transaction.
                DataAdapter.Fill(Dt);
                oOdbcTransaction.Commit();
            }
            catch (Exception ex)
            {
                // Rollback to database if any problem found

                if (oOdbcTransaction != null)
                {
                    oOdbcTransaction.Rollback();
                }

                dbConn.Close();
                oblogText.Log2File(oblogText.m_strGetFilePath + "\\log.txt", "db2 Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                dbConn.Dispose();
            }



            return 1;
        }

        #endregion
    }
}
