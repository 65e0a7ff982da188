using System;
using System.Data;
using jalmeDor.Pub.Utility;
using System.Data.SqlClient;
using System.Xml;
using jalmeDor.Base.IDataService;
using System.Data.SqlTypes;
using System.Text;
namespace jalmeDor.Base.DataService
{
	/// <summary>
	/// Summary description for clsDataService Class.
	/// </summary>
	public class clsDataService_SQLServer:jalmeDor.Base.IDataService.IDataService
	{
        

        /// <summary>
        /// Get SQL String for LOG, no meaning in this process
        /// </summary>
        /// <param name="p_strPrepareSQL">SQL statement</param>
        /// <param name="Params">Array of Parameters</param>
        /// <returns>A string as SQL statement for log</returns>
        private string m_strGetLogSQL(string p_strPrepareSQL, params IDataParameter[] Params)
        {
            // Builds a readable copy of the statement for the log only. Each '?' in turn takes the
            // next parameter value in single quotes, e.g. "a = ? AND b = ?" with values 5 and
            // "x?y" logs as "a = '5' AND b = 'x?y'". Values beyond the last '?' are dropped, and a
            // null Value throws on ToString.
            StringBuilder l_StringBuilder = new StringBuilder(p_strPrepareSQL);

            for (int i = 0; i < Params.Length; i++)
            {
                string param = Params[i].Value.ToString();
                param = param.Replace('?', (Char)12365);
                string strTemp = l_StringBuilder.ToString();
                int intPosition = strTemp.IndexOf('?');
                if (intPosition >= 0)
                {
                    l_StringBuilder.Replace("?", "'" + param + "'", intPosition, 1);
                }

            }
            l_StringBuilder.Replace((char)12365, '?');
            return l_StringBuilder.ToString();
        }

        /// <summary>
        /// Changing a Statement MySQL Parameter into SQL Server Parameter.
        /// </summary>
        /// <param name="strSQL">The SQL Statement</param>
        /// <returns>A Modified SQL Parameter</returns>
        private string strGetSQLServerSQLPara(string strSQL)
        {
            // Numbering starts at 1 and follows the order of the '?' marks, e.g. "WHERE a = ? AND
            // b = ?" becomes "WHERE a = @1 AND b = @2". Each pass rebuilds the string and searches
            // again from the start, so every replaced mark is gone before the next search.
            int intCounter = 1;
            //Determine Position of the first parameter.
            int intFirstQM = strSQL.IndexOf("?");
            //If position is greater than 0 then the statement has one or more parameters.
            while (intFirstQM > 0)
            {
                //Replaces the parameter using For SQL Server format

                strSQL = strSQL.Substring(0, intFirstQM) + "@" + intCounter++ +
                    strSQL.Substring((intFirstQM + 1), (strSQL.Length - intFirstQM - 1));

                //Determine position of the next parameter
                intFirstQM = strSQL.IndexOf("?");
            }
            return strSQL;
        }

		/// <summary>
		/// Obtain Datatable from database without specified index and  supports optional parameters without conversion
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="blnReadOnly">Specify record in dataset to read only.</param>
		/// <param name="Params">Optional params.</param>
		/// <param name="dtlData">the resulted data table.</param>
		/// <returns>Indicator for successful or failure data fetch.</returns>
		public long lngGetDataTableWithParameters (string strSQL, string strDSN, bool blnReadOnly, ref System.Data.DataTable dtlData, params IDataParameter[] Params)
		{
            //Default return for this function is 1.
            long lngRetVal = 1;
            //Change strSQL to Support SQL Server Statement.
            strSQL = strGetSQLServerSQLPara(strSQL);

            SqlCommand cmdCommand = null;
            SqlConnection cnnConn = new SqlConnection(strDSN);

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

           try
            {
            
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable " + "\r\n" + m_strGetLogSQL(strSQL, Params));
                cnnConn.Open();
                cmdCommand = new SqlCommand(strSQL, cnnConn);

                //Add parameters to command
                //Convert IDataParameter to SqlParameter
                for (int i = 0; i < Params.Length; i++)
                {
                    ((SqlParameter)Params[i]).ParameterName = (i + 1).ToString();
                    // The name is the 1-based position, matching the @1, @2 numbering, so the n-th
                    // parameter supplies the n-th '?'. The cast throws InvalidCastException for
                    // any IDataParameter that is not a SqlParameter. The caller's parameter object
                    // is renamed in place, and a SqlParameter can belong to only one command's
                    // collection at a time, so each call needs its own parameter objects.
                    cmdCommand.Parameters.Add((SqlParameter)Params[i]);
                }


                // CommandTimeout is in seconds, so 3000 allows 50 minutes before the call is
                // cancelled.
                cmdCommand.CommandTimeout = 3000;
               
                SqlDataAdapter dt = new SqlDataAdapter();
                dt.SelectCommand = cmdCommand;
                // A new table replaces whatever the caller passed in, so rows are never appended
                // to an existing table. This is why dtlData is passed by ref.
                dtlData = new DataTable();
                

                dt.Fill(dtlData);
                

            }
            catch (Exception exc)
            {
                // Only the message is logged. The exception still propagates to the caller.
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed and released even
                // when Open or Fill throws.
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                   
                    cnnConn.Dispose();
                }

            }
            // Always 1 when reached, because failures surface only as exceptions.
            return lngRetVal;			
		}


		//Procedure to insert/update/delete rows using parameters passing
		/// <summary>
        /// Not supported for SQL Server; always returns 0.
		/// </summary>
		/// <param name="strSQL">Query to be executed.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="Params">Data of parameters to be parsed.</param>
		/// <returns>Indicator for successful or failure of transaction.</returns>
		public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
		{
			return 0;
		}

		/// <summary>
		/// Insert/update/delete rows using parameters passing
		/// </summary>
		/// <param name="strSQL">SQL stetement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="lngRecordsAffected">Number of rows affected.</param>
		/// <param name="Params">Data of parameters to be parsed.</param>
		/// <returns>Indicator for successful or failure of transaction.</returns>
		public long lngExecuteParameterSQL (string strSQL, string strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
		{
            //Default return for this function is 1.
            long lngRetVal =1;
            //Change strSQL to Support SQL Server Statement.
            strSQL = strGetSQLServerSQLPara(strSQL);

            SqlCommand cmdCommand =null;
            SqlConnection cnnConn = new SqlConnection(strDSN);

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();
            
            try
            {
           
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable " + "\r\n" + strSQL);

                StringBuilder l_StringBuilder = new StringBuilder();
                for (int i = 0; i < Params.Length; i++)
                {
                    // The logged index is 0-based while the bound names are 1-based, e.g. two
                    // values log as "0: = 5 ; 1: = x ; " for @1 and @2. A null Value throws here,
                    // before the connection is opened.
                    l_StringBuilder.Append(i.ToString());
                    l_StringBuilder.Append(": = ");
                    l_StringBuilder.Append(Params[i].Value.ToString());
                    l_StringBuilder.Append(" ; ");

                }
                   
                string strResults = l_StringBuilder.ToString();
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Values: " + strResults);
                cnnConn.Open();
                cmdCommand = new SqlCommand(strSQL, cnnConn);


                //Add parameters to command
                //Convert IDataParameter to SqlParameter
                for (int i = 0; i < Params.Length; i++)
                {
                    ((SqlParameter)Params[i]).ParameterName = (i + 1).ToString();
                    // Same binding rule as lngGetDataTableWithParameters: 1-based names,
                    // SqlParameter only, and the caller's objects are renamed and owned by this
                    // command.
                    cmdCommand.Parameters.Add((SqlParameter)Params[i]);
                }

                cmdCommand.CommandTimeout = 3000;

                //Execute non query returns the rows affected by the statement.


                lngRecordsAffected = cmdCommand.ExecuteNonQuery();
               
            }
            catch (Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "ODBC Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed even when
                // ExecuteNonQuery throws.
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                   
                    cnnConn.Dispose();
                }
            }
            // Always 1 when reached. The affected row count is reported through
            // lngRecordsAffected, not through the return value.
            return lngRetVal;
		}


		/// <summary>
		/// Insert/update/delete rows.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="lngRecordsAffected">Number of rows affected.</param>
		/// <returns>Indicator for successful or failure of transaction.</returns>
		public long lngExecuteSQL (string strSQL, string strDSN, ref long lngRecordsAffected )
		{
            //Default return for this function is 1.
            long lngRetVal = 1;


            SqlCommand cmdCommand = null;
            SqlConnection cnnConn = new SqlConnection(strDSN);

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();
            
            try
            {
                
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteSQL " + "\r\n" + strSQL);
                
                cnnConn.Open();
                // The statement is sent unchanged, with no '?' conversion and no parameters, so it
                // must be complete SQL text.
                cmdCommand = new SqlCommand(strSQL, cnnConn);
                cmdCommand.CommandTimeout = 3000;
                //Execute non query returns the rows affected by the statement.
                lngRecordsAffected = cmdCommand.ExecuteNonQuery();
            }
            catch (Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                    cnnConn.Dispose();
                }

            }
            // Always 1 when reached, because failures surface only as exceptions.
            return lngRetVal;
		}

		
		/// <summary>
		/// Obtain Datatable from database without specified index.
		/// The function does not support optional parameters without conversion.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="blnReadOnly">Specify record in dataset to read only.</param>
		/// <returns>Indicator for successful or failure data fetch.</returns>
		public long lngGetDataTable (string strSQL, string strDSN, bool blnReadOnly, ref System.Data.DataTable dtlData)
		{
            //Default return for this function is 1.
            long lngRetVal = 1;
            //Change strSQL to Support SQL Server Statement.
            strSQL = strGetSQLServerSQLPara(strSQL);

            SqlCommand cmdCommand = null;
            SqlConnection cnnConn = new SqlConnection(strDSN);

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

            try
            {
              
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable " + "\r\n" + strSQL);
                cnnConn.Open();
                // '?' marks are still turned into @n, but no values are bound, so the statement
                // must carry no placeholders.
                cmdCommand = new SqlCommand(strSQL, cnnConn);
                cmdCommand.CommandTimeout = 3000;
                SqlDataAdapter dt = new SqlDataAdapter();
                dt.SelectCommand = cmdCommand;
                dtlData = new DataTable();
           
                dt.Fill(dtlData);
               
            }
            catch (Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                    
                    cnnConn.Dispose();
                }

            }
            // Always 1 when reached, because failures surface only as exceptions.
            return lngRetVal;
		}


        /// <summary>
        /// Return a xml string from sql query.
        /// </summary>
        /// <param name="strSQL">SQL statement.</param>
        /// <param name="strDSN">Data source name.</param>
        /// <param name="strData">the return string</param>
        /// <param name="rows">number of rows</param>
        /// <returns>Indicator for successful or failure data fetch.</returns>
        public long lngGetXMLDataTable(string strSQL, string strDSN, ref string strData, ref int rows)
        {
            // lngGetDataTable converts the statement again. The second pass finds no '?' left and
            // changes nothing.
            strSQL = strGetSQLServerSQLPara(strSQL);

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

            try
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetXMLDataTable " + "\r\n" + strSQL);

                DataTable dtlData = new DataTable();
                //attempts to populate DT using lngGetDataTable.
                long lngstatus = lngGetDataTable(strSQL, strDSN, true, ref dtlData);
                
                //checks fetch returns failure
                if (lngstatus == 0) {   // Bcos lngGetDataTable might return 0 or 1
                        rows = 0;
                        return 0;
                }
 
             
            
                //Converts datatable in xml.
                strData = DataTable2Xml(dtlData, "Data", "Row");
                rows = dtlData.Rows.Count;
            }

            catch (Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                // Unlike the other methods, errors here are logged and reported as 0 with no
                // exception. rows and strData keep the values the caller passed in.
                return 0;
            }

            return 1;
        }
 

		/// <summary>
		/// Obtain DataReader from database.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="drdData">Returned record set of execution.</param>
		/// <returns>Indicator for successful or failure of data fetch.</returns>
		public long lngGetDataReader (string strSQL, string strDSN, ref System.Data.IDataReader drdData)
		{
            //Default return for this function is 1.
            long lngRetVal = 1;
            //Change strSQL to Support SQL Server Statement.
            strSQL = strGetSQLServerSQLPara(strSQL);

            

            SqlCommand cmdCommand=null;
            SqlConnection cnnConn = new SqlConnection(strDSN);
            bool blnReaderReturned = false;

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

            try
            {
                
               
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataReader " + "\r\n" + strSQL);
                cmdCommand = new SqlCommand(strSQL, cnnConn);
                cmdCommand.CommandTimeout = 3000;
                cnnConn.Open();
                // Prepare needs an open connection, which is why Open comes before it.
                cmdCommand.Prepare();

                // The connection stays open for the caller and is closed when the reader is closed.
                drdData = cmdCommand.ExecuteReader(CommandBehavior.CloseConnection);
                blnReaderReturned = true;
               
            }
            catch (Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                if (cnnConn != null && !blnReaderReturned)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                    cnnConn.Dispose();
                }

            }
            return lngRetVal;
		}


		/// <summary>
		/// Obtain Dataset from database.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="blnReadOnly">Specify record in dataset to read only.</param>
		/// <param name="dstData">Resulted data set.</param>
		/// <returns>Indicator for successful or failure of data fetch.</returns>
		public long lngGetDataSet (string strSQL, string strDSN, bool blnReadOnly, ref System.Data.DataSet dstData)
		{
            //Default return for this function is 1.
            long lngRetVal =1;
            //Change strSQL to Support SQL Server Statement.
            strSQL = strGetSQLServerSQLPara(strSQL);

            SqlCommand cmdCommand =null;
            SqlConnection cnnConn = new SqlConnection(strDSN);

            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

            try
            {
               
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataSet " + "\r\n" + strSQL);

                cmdCommand = new SqlCommand(strSQL, cnnConn);
                cmdCommand.CommandTimeout = 3000;
                cnnConn.Open();
               // Prepare needs an open connection, which is why Open comes before it.
               cmdCommand.Prepare();
                SqlDataAdapter dt = new SqlDataAdapter();
                dt.SelectCommand = cmdCommand;
               
                // A new DataSet replaces the caller's. Fill adds one table per result set the
                // statement returns.
                dstData = new DataSet();
                dt.Fill(dstData);
            }
            catch(Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                    cnnConn.Dispose();
                }

            }

            // Always 1 when reached, because failures surface only as exceptions.
            return lngRetVal;
		}

        /// <summary>
        /// Not supported for SQL Server; returns 1 without changing the given DataSet.
        /// </summary>
        /// <param name="strDSN">Data source name.</param>
        /// <param name="dstData">Data set.</param>
        /// <returns>Always 1.</returns>
        public long lngReturnDataSetForUpdate(string strDSN, ref System.Data.DataSet dstData)
        {
            return 1;
        }

		/// <summary>
        /// Convert datatable into XML
		/// </summary>
		/// <param name="datatable">Datatable that will be converted in XML format.</param>
		/// <param name="RootName">Name of XML root.</param>
		/// <param name="ElementName">Name of XML element.</param>
		/// <returns>Converted data in XML format; an error is logged and rethrown.</returns>
		private string DataTable2Xml(DataTable datatable, string RootName, string ElementName)
		{
            // Each row becomes one ElementName element with one attribute per column, e.g. a row
            // Id=5, Name=" Ann " gives <Row Id="5" Name="Ann" /> under <Data>. Column names must
            // be valid XML names, or the catch below logs the error and rethrows it.
            XmlDataDocument xmldata = new XmlDataDocument();
            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

			try
			{
                // RootName is concatenated straight into markup, so it must be a valid XML name or
                // LoadXml throws.
                xmldata.LoadXml("<" + RootName + "></" + RootName + ">");
                XmlElement RootNode = xmldata.DocumentElement;

                foreach (DataRow dataRow in datatable.Rows)
                {
                    XmlElement DataElement = xmldata.CreateElement(ElementName);

                    for (int i = 0; i <= dataRow.ItemArray.Length - 1; i++)
                    {
                        XmlAttribute columnAttribute = xmldata.CreateAttribute(dataRow.Table.Columns[i].ColumnName);
                        object objItem =    dataRow.ItemArray[i];
                        // DBNull becomes an empty string, and every other value is trimmed.
                        string strItem = objItem.ToString().Trim(); 
                            //To get content in BLOB datatype
                        if(objItem.GetType().Equals(typeof(Byte[])))
                        {
                            // Byte arrays are read as UTF-16 text (Encoding.Unicode) and are not
                            // trimmed.
                            strItem = System.Text.Encoding.Unicode.GetString((System.Byte[])objItem);
                        }
                        columnAttribute.Value = strItem;
                        DataElement.Attributes.Append(columnAttribute);
                    }

                    // With no children yet, LastChild is null and InsertAfter with a null
                    // reference inserts at the start. Later rows go after the last one, so
                    // elements keep the row order.
                    RootNode.InsertAfter(DataElement, RootNode.LastChild);
                }


				
               
                return xmldata.OuterXml;
			}
			catch(Exception exc)
			{
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
				throw;
			}
      	}

        #region " IDataService "

		/// <summary>
		/// Execute stored procedure with parameters.
		/// </summary>
		/// <param name="strProcName">Name of the procedure to be executed.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="arrParams">Array of Parameters.</param>
		/// <returns>Indicator for successful or failure of transaction.</returns>
        long jalmeDor.Base.IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
        {
            //Default return for this function is 1.
            long lngRetVal = 1;

            SqlCommand cmdCommand = null;
            string p_strPrepareSQL = strProcName;
            if (arrParams.Length == 0)
            {
                //Set up SP with no parameters
                p_strPrepareSQL = "{ CALL " + p_strPrepareSQL + " }";

            }
            else
            {
                //Set up stored procedure with parameters.
                p_strPrepareSQL = "{ CALL " + p_strPrepareSQL + "(? ";
                for (int i = 0; i < arrParams.Length - 1; i++)
                {
                    p_strPrepareSQL = p_strPrepareSQL + ",? ";
                }
                p_strPrepareSQL = p_strPrepareSQL + " )}";
            }

            SqlConnection cnnConn = new SqlConnection(strDSN);
            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

            try
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngExecSPWithParameters " + "\r\n" + strProcName);


                StringBuilder l_StringBuilder = new StringBuilder();
                for (int i = 0; i < arrParams.Length; i++)
                {
                    l_StringBuilder.Append(i.ToString());
                    l_StringBuilder.Append(": = ");
                    l_StringBuilder.Append(arrParams[i].Value.ToString());
                    l_StringBuilder.Append(" ; ");

                }
                

                
                string strResults = l_StringBuilder.ToString();
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Values: " + strResults);
                cnnConn.Open();
               
                cmdCommand = new SqlCommand(strProcName, cnnConn);
                cmdCommand.CommandType = CommandType.StoredProcedure;

                if(arrParams != null && arrParams.Length > 0 )
                {
                    for(int i = 0 ; i < arrParams.Length ; i++ )
                    {
                       SqlParameter p_SqlParameterForOracle = arrParams[i] as SqlParameter;
                       
                       if(p_SqlParameterForOracle != null)
                        {
                            // Only SqlParameter instances are added, and any other IDataParameter
                            // is skipped without error. Names are kept as given, since a stored
                            // procedure binds by name.
                            cmdCommand.Parameters.Add(arrParams[i]);
                        }
                    }
                }

                // No CommandTimeout is set, so the SqlCommand default applies rather than the 3000
                // seconds used by the other methods.
                cmdCommand.ExecuteNonQuery();
               
            }
            catch (Exception exc)
            {
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "lngExecSPWithParameters Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                //Close connection after done.
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                    
                    cnnConn.Dispose();
                }
            }
           return lngRetVal;
        }
        #endregion

		/// <summary>
		/// Not supported for SQL Server; always returns 0.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="p_arlValues">Array to be parsed.</param>
		/// <param name="DbTypes">Array of database data types.</param>
		/// <returns>Always 0.</returns>
		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, params System.Data.DbType[] DbTypes)
		{
            return 0;
		}


		/// <summary>
		/// Not supported for SQL Server; always returns 0.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="p_arlValues">Array to be parsed.</param>
		/// <param name="DbTypes">Array of database data types.</param>
		/// <returns>Always 0.</returns>
		public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, params System.Enum[] DbTypes )
		{
			return 0;
		}

		/// <summary>
		/// Obtain Datatable from database.
		/// </summary>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="strProcName">Name of the stored procedure.</param>
		/// <param name="dtlData">Resulted datatable.</param>
		/// <returns>Indicator for successful or failure of data fetch.</returns>
		public long m_lngGetDataTableFromProc (string strDSN, string strProcName, ref System.Data.DataTable dtlData)
		{
            SqlCommand cmdCommand = null;
            SqlConnection cnnConn = new SqlConnection(strDSN);
            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();

            try
            {

                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in m_lngGetDataTableFromProc " + "\r\n" + strProcName);
                cmdCommand = new SqlCommand (strProcName, cnnConn);
                cmdCommand.CommandType = CommandType.StoredProcedure;
                cmdCommand.CommandTimeout = 3000;
                

                SqlDataAdapter dt = new SqlDataAdapter();
                dt.SelectCommand = cmdCommand;
                dtlData = new DataTable();
                // Fill uses the already open connection and leaves it open, so the finally block
                // must close it.
                cnnConn.Open();
               

                dt.Fill(dtlData);
            }
            catch (Exception exc)
            {
                // Closing here and again in finally is harmless, because Close on a closed
                // SqlConnection does nothing.
                cnnConn.Close();
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                    
                    cnnConn.Dispose();
                }
            }
            // Always 1 when reached, because failures surface only as exceptions.
            return 1;
		}
		
		/// <summary>
		/// Not supported for SQL Server; always returns 0.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="p_arlValues">Array to be parsed.</param>
		/// <param name="lngRecordsAffected">Number of rows affected.</param>
		/// <param name="DbTypes">Array of database data types.</param>
		/// <returns>Always 0.</returns>
		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected,  params System.Data.DbType[] DbTypes)
		{
            return 0;
		}

		/// <summary>
		/// Not supported for SQL Server; always returns 0.
		/// </summary>
		/// <param name="strSQL">SQL statement.</param>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="p_arlValues">Array to be parsed.</param>
		/// <param name="lngRecordsAffected">Number of rows affected.</param>
		/// <param name="DbTypes">Array of database data types.</param>
		/// <returns>Always 0.</returns>
		public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params System.Enum[] DbTypes )
		{
			return 0;
		}


		/// <summary>
		/// Obtain Datatable from database with parameters.
		/// </summary>
		/// <param name="strDSN">Data source name.</param>
		/// <param name="strProcName">Name of the stored procedure.</param>
		/// <param name="dtlData">Resulted datatable.</param>
		/// <param name="Params">Parameters of the stored procedure.</param>
		/// <returns>Indicator for successful or failure of data fetch.</returns>
		public long m_lngGetDataTableFromProc (string strDSN, string strProcName, ref System.Data.DataTable dtlData, params IDataParameter[] Params)
		{
            SqlCommand cmdCommand = null;
            SqlConnection cnnConn = new SqlConnection(strDSN);
            //Create instance of LogText
            clsLogText p_objLog = new clsLogText();
            
            try
            {
                // The CALL text is only written to the log, and the command runs strProcName
                // directly. For example, three parameters give "{ CALL name(? ,? ,? )}".
                string p_strPrepareSQL = strProcName;
                //Set up stored procedure with parameters.
                if (Params.Length == 0)
                {
                    //Set up SP with no parameters
                    p_strPrepareSQL = "{ CALL " + p_strPrepareSQL + " }"; 

                }
                else
                {
                    //Set up stored procedure with parameters.
                    p_strPrepareSQL = "{ CALL " + p_strPrepareSQL + "(? ";
                    for(int i = 0; i < Params.Length -1 ; i++)
                    {
                        p_strPrepareSQL = p_strPrepareSQL + ",? ";
                    }
                    p_strPrepareSQL = p_strPrepareSQL + " )}";
                }


                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Function Called in m_lngGetDataTableFromProc " + "\r\n" + p_strPrepareSQL);

                

                cmdCommand = new SqlCommand (strProcName, cnnConn);
                cmdCommand.CommandType = CommandType.StoredProcedure;
                
                //Need to Convert IDataParameter to SqlParameter
                for (int i = 0; i < Params.Length; i++)
                {
                    if (Params[i].Value == null)
                    {
                        // SqlClient does not send a parameter whose Value is null, so the
                        // procedure would treat it as missing or fall back to its default.
                        // DBNull.Value sends SQL NULL instead. This changes the caller's parameter
                        // object.
                        Params[i].Value = DBNull.Value;
                    }
                    // Names are not renumbered here. With CommandType.StoredProcedure each name
                    // must match a parameter of the procedure, and the cast throws for
                    // non-SqlParameter objects.
                    cmdCommand.Parameters.Add((SqlParameter)Params[i]);

                }
                
                cmdCommand.CommandTimeout = 3000;
                SqlDataAdapter dt = new SqlDataAdapter();
                dt.SelectCommand = cmdCommand;
                dtlData = new DataTable();
               cnnConn.Open();
                
                dt.Fill(dtlData);
                
            }
            catch (Exception exc)
            {
                // Closing here and again in finally is harmless, because Close on a closed
                // SqlConnection does nothing.
                cnnConn.Close();
                p_objLog.Log2File(p_objLog.m_strGetFilePath + "\\log.txt", "Exception Detail " + "\r\n" + exc.Message);
                throw exc;
            }
            finally
            {
                if (cnnConn != null)
                {
                    cnnConn.Close();
                    if (cmdCommand != null)
                    {
                        cmdCommand.Dispose();
                    }
                   
                    cnnConn.Dispose();
                }
            }
            // Always 1 when reached, because failures surface only as exceptions.
            return 1 ;
		}
	}
}
