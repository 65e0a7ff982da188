using System;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.Data.Odbc;
using Oracle.DataAccess;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
using com.obsania.Utility;
/// <summary>
/// 提供Oracle的DataService
/// </summary>
namespace com.obsania.jalmeDor.middletier.DataService
{
	/// <summary>Oracle 相關的 DataService</summary>
	public class clsDataService_Oracle : IDataService.IDataService
	{
		/// <summary>
		/// Executes an SQL statement with a supplied parameter array and loads the Resultset into a DataTable which is returned.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="blnReadOnly">A flag indicating wether its read only access or not</param>
		/// <param name="dtlData">Returns a datatable.</param>
		/// <param name="Params">Takes an array of parameters needed to run the command.</param>
		public long lngGetDataTableWithParameters(String strSQL, String strDSN, bool blnReadOnly, ref DataTable dtlData, params IDataParameter[] Params)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			OracleCommand objCmd;
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataTableWithParameters \r\n" + strSQL);
				System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					sbValues.Append(lngRowIndex.ToString());
					sbValues.Append(": = ");
					// Every parameter Value must be non-null: a null Value throws while the log
					// line is built, before the command exists. DBNull.Value logs as an empty
					// string.
					sbValues.Append(Params[lngRowIndex].Value.ToString());
					sbValues.Append(" ; ");
				}
				string strValues = sbValues.ToString();
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Values: " + strValues);
				objCmd = new OracleCommand(strSQL,objConn);
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					// ODP.NET binds by position unless BindByName is set, so Params must follow
					// the order of the :1, :2 placeholders; their names are not matched.
					objCmd.Parameters.Add(Params[lngRowIndex]);
				}
				// CommandTimeout is in seconds: 300000 s is 5000 minutes, about 83 hours.
				objCmd.CommandTimeout=300000;
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("lngGetDataTableWithParameters Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}
		/// <summary>
		/// 把列表转换为储存过程返回的游标格式的DataSet
		/// </summary>
		/// <param name="reader">要转换的参数</param>
		/// <returns>DataSet</returns>
		public static DataSet convertDataReaderToDataSet(OracleDataReader reader) 
		{
			// Builds one DataTable per result set, moving on with NextResult. The reader must
			// still be positioned on its first result, because the first pass reads before
			// NextResult is called.
			DataSet dataSet = new DataSet();  
			do 
			{  
				// Create new DataTable  
				DataTable schemaTable = reader.GetSchemaTable();  
				DataTable dataTable = new DataTable();  
				if (schemaTable != null) 
				{    
					// A query returning records was executed  
					for (int i = 0; i < schemaTable.Rows.Count; i++) 
					{      
						DataRow dataRow = schemaTable.Rows[i];      
						// Create a column name that is unique in the data table     
						string columnName = (string) dataRow["ColumnName"];     
						// Add the column definition to the data table     
						DataColumn column = new DataColumn(columnName, (Type)dataRow["DataType"]);      
						// Two schema columns with the same name make Add throw
						// DuplicateNameException; no renaming is done.
						dataTable.Columns.Add(column);    
					} 
					dataSet.Tables.Add(dataTable);    
					// Fill the data table we just created    
					while (reader.Read()) 
					{     
						DataRow dataRow = dataTable.NewRow();     
						for (int i = 0; i < reader.FieldCount; i++) 
						{       
							dataRow[i] = reader.GetValue(i);     
						}     
						dataTable.Rows.Add(dataRow);    
					}
				} 
				else 
				{    
					// No records were returned    
					DataColumn column = new DataColumn("RowsAffected");    
					// A result with no schema (a non-query) becomes a one-row table whose
					// RowsAffected column holds reader.RecordsAffected.
					dataTable.Columns.Add(column);    
					dataSet.Tables.Add(dataTable);    
					DataRow dataRow = dataTable.NewRow();    
					dataRow[0] = reader.RecordsAffected;    
					dataTable.Rows.Add(dataRow); 
				}   
			} 
			while (reader.NextResult());  
			return dataSet;
		}
		/// <summary>Executes a stored procedure call</summary>
		/// <param name="strSQL">Stored procedure name</param>
		/// <param name="strDSN">The DSN used to connect to a given database</param>
		/// <param name="Params">Takes an array of parameters needed to run the command</param>
		/// <returns>Depending upon the procedure, return the recordset in a resulting out parameter</returns>
		public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
		{
			OracleConnection objConn = new OracleConnection(strDSN);
			OracleCommand objCmd;
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngExecuteParameterProc \r\n" + strSQL);
				System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					sbValues.Append(lngRowIndex.ToString());
					sbValues.Append(": = ");
					sbValues.Append(Params[lngRowIndex].Value.ToString());
					sbValues.Append(" ; ");
				}
				string strValues = sbValues.ToString();
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Values: " + strValues);

				objCmd = new OracleCommand(strSQL,objConn);
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					objCmd.Parameters.Add(Params[lngRowIndex]);
				}
				objCmd.CommandTimeout=300000;
				// strSQL is a procedure name here, so it does not go through strGetOracleSQLPara.
				objCmd.CommandType=CommandType.StoredProcedure;
				objConn.Open();
				objCmd.ExecuteNonQuery();
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					// Each output ref cursor is read into a DataSet and written back into the
					// caller's parameter Value, so callers find a DataSet there, not an
					// OracleRefCursor. This must run before the finally block disposes the
					// connection, because the cursor is read over it. Every entry must be an
					// OracleParameter or the cast throws.
					if (((OracleParameter)Params[lngRowIndex]).OracleDbType == OracleDbType.RefCursor && (((OracleParameter)Params[lngRowIndex]).Direction == ParameterDirection.Output || ((OracleParameter)Params[lngRowIndex]).Direction == ParameterDirection.InputOutput || ((OracleParameter)Params[lngRowIndex]).Direction == ParameterDirection.ReturnValue))
						((OracleParameter)Params[lngRowIndex]).Value = convertDataReaderToDataSet(((OracleRefCursor)Params[lngRowIndex].Value).GetDataReader());
				}
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("lngExecuteParameterProc Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}
		/// <summary>
		/// Executes a non-query SQL statement (e.g. Insert) with a supplied parameter array and returns the number of rows that were affected.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="lngRecordsAffected">Returns the number of rows affected.</param>
		/// <param name="Params">Takes an array of parameters needed to run the command.</param>
		public long lngExecuteParameterSQL(String strSQL, String strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			OracleCommand objCmd;
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngExecuteParameterSQL \r\n" + strSQL);
				System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					sbValues.Append(lngRowIndex.ToString());
					sbValues.Append(": = ");
					sbValues.Append(Params[lngRowIndex].Value.ToString());
					sbValues.Append(" ; ");
				}
				string strValues = sbValues.ToString();
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Values: " + strValues);
				objCmd = new OracleCommand(strSQL,objConn);
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					objCmd.Parameters.Add(Params[lngRowIndex]);
				}
				objCmd.CommandTimeout=300000;
				objConn.Open();
				lngRecordsAffected = objCmd.ExecuteNonQuery();
			}
			catch (Exception objException)
			{
				objLogText.LogError("lngExecuteParameterSQL Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}
		/// <summary>
		/// Executes a non-query SQL statement (e.g. Insert) and returns the number of rows that were affected.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="lngRecordsAffected">Returns the number of rows affected.</param>
		public long lngExecuteSQL(String strSQL, String strDSN, ref long lngRecordsAffected)
		{
			OracleConnection objConn = new OracleConnection(strDSN);
			OracleCommand objCmd;
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngExecuteSQL \r\n" + strSQL);
				// strSQL runs verbatim: '?' is not converted and no parameters are bound, so the
				// text must be complete SQL.
				objCmd = new OracleCommand(strSQL,objConn);
				objCmd.CommandTimeout=300000;
				objConn.Open();
				lngRecordsAffected = objCmd.ExecuteNonQuery();
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}
		/// <summary>
		/// Executes an SQL Select statement and loads the Resultset into a DataTable which is returned.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="blnReadOnly">A flag indicating wether its read only access or not</param>
		/// <param name="dtlData">Returns a datatable.</param>
		public long lngGetDataTable(String strSQL, String strDSN, bool blnReadOnly, ref DataTable dtlData)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleCommand objCmd;
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);
				objCmd = new OracleCommand(strSQL, objConn);
				objCmd.CommandTimeout = 300000;
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}
		/// <summary>
		/// Executes an SQL Select statement and loads the Resultset into a XML String which is returned.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="strData">Returns a XML String.</param>
		/// <param name="rows">Returns the number of rows</param>
		public long lngGetXMLDataTable(String strSQL, String strDSN, ref string strData, ref int rows)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			long lngReturn;
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngGetXMLDataTable \r\n" + strSQL);
				DataTable dtlData = new DataTable();
				lngReturn = lngGetDataTable(strSQL, strDSN, true, ref dtlData);
				if (lngReturn == 0)
				{
					rows = 0;
					return 0;
				}
				strData = DataTable2Xml(dtlData, "Data", "Row");
				// rows is the DataTable row count, so an empty result gives 0 rows and a bare
				// <Data></Data> root.
				rows = dtlData.Rows.Count;
			}
			catch (Exception objException)
			{
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			return 1;
		}
		/// <summary>
		/// Executes an SQL Select statement and loads the Resultset into a DataReader which is returned.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="drdData">Returns a datareader.</param>
		public long lngGetDataReader(String strSQL, String strDSN, ref IDataReader drdData)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleCommand objCmd;
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataReader \r\n" + strSQL);
				objCmd = new OracleCommand(strSQL,objConn);
				objCmd.CommandTimeout=300000;
				objConn.Open();
				objCmd.Prepare();
				// CommandBehavior.CloseConnection leaves the connection open for the returned
				// reader. The caller owns drdData, and closing it closes the connection. Only the
				// failure path disposes the connection here.
				drdData = objCmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objConn.Dispose();
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			return 1;
		}
		/// <summary>
		/// Executes an SQL Select statement and loads the Resultset into a DataSet which is returned.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="blnReadOnly">A flag indicating wether its read only access or not.</param>
		/// <param name="dstData">Returns a dataset.</param>
		public long lngGetDataSet(String strSQL, String strDSN, bool blnReadOnly, ref DataSet dstData)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleCommand objCmd;
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataSet \r\n" + strSQL);
				objCmd = new OracleCommand(strSQL,objConn);
				objCmd.CommandTimeout=300000;
				objCmd.Prepare();
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dstData = new DataSet();
				objConn.Open();
				// Fill adds one table to dstData for each result set the statement returns.
				odaData.Fill(dstData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}
		/// <summary>
		/// Executes an SQL Select statement and loads the Resultset into a DataSet with the options to update which is returned.
		/// The other parameters must be allocated before this is called
		/// </summary>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="dstData">Returns a dataset.</param>
		public long lngReturnDataSetForUpdate(String strDSN, ref DataSet dstData)
		{
			return 1;
		}
		private string DataTable2Xml(DataTable datatable, String RootName, String ElementName)
		{
			XmlDataDocument xmldoc = new XmlDataDocument();
			clsLogText objLogText = new clsLogText();
			try
			{
				xmldoc.LoadXml("<" + RootName + "></" + RootName + ">");
				XmlElement rootes = xmldoc.DocumentElement;

				foreach (System.Data.DataRow datarow in datatable.Rows)
				{
					System.Xml.XmlElement element = xmldoc.CreateElement(ElementName);
					for (int i = 0; i <= datarow.ItemArray.Length - 1; i++)
					{
						// Each column becomes an attribute, so column names must be valid XML
						// names or CreateAttribute throws. Example: columns ID and NAME with row
						// (1, " abc ") give <Data><Row ID="1" NAME="abc" /></Data>.
						XmlAttribute attr = xmldoc.CreateAttribute(datarow.Table.Columns[i].ColumnName);
						object objValue = datarow.ItemArray[i];
						String strValue = "";
						strValue = objValue.ToString().Trim();
						// byte[] values are decoded as UTF-16 (Encoding.Unicode) and are not
						// trimmed. DBNull becomes an empty attribute.
						if(objValue.GetType().Equals(typeof(byte[])))
							strValue = System.Text.Encoding.Unicode.GetString((byte[])objValue);
						attr.Value = strValue;
						element.Attributes.Append(attr);
					}
					// Appending after LastChild keeps the elements in table row order.
					rootes.InsertAfter(element, rootes.LastChild);
				}
			}
			catch (Exception objException)
			{
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			return xmldoc.OuterXml;
		}
		private string strGetOracleSQLPara(string strSQL)
		{
			int i = 1;
			// Replaces each '?' in turn with a positional Oracle placeholder, so "where a=? and
			// b=?" becomes "where a=:1 and b=:2". IndexOf restarts from the beginning each pass,
			// which works because each replacement removes the '?' it found. A '?' at index 0 ends
			// the loop, leaving it and every later '?' unchanged. A '?' inside a quoted literal is
			// rewritten too.
			for(int j = strSQL.IndexOf("?") ; j > 0 ; j = strSQL.IndexOf("?"))
			{
				strSQL = strSQL.Substring(0,j) + ":" + (i++) + strSQL.Substring(j+1,strSQL.Length - j -1);
			}
			return strSQL;
		}
		/// <summary>
		/// Executes an SQL statement with a supplied parameter array and loads the Resultset into a DataTable which is returned.
		/// </summary>
		/// <param name="strSQL">The SQL statement to execute.</param>
		/// <param name="strDSN">The DSN used to connect to a given database.</param>
		/// <param name="blnReadOnly">A flag indicating wether its read only access or not</param>
		/// <param name="dtlData">Returns a datatable.</param>
		/// <param name="Params">Takes an array of parameters needed to run the command.</param>
		public long lngExecSPWithParameters(String strSQL, String strDSN, bool blnReadOnly, ref DataTable dtlData, params IDataParameter[] Params)
		{
			// Runs strSQL as command text (CommandType stays Text) after the same '?' conversion,
			// with the same effect as lngGetDataTableWithParameters.
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			OracleCommand objCmd;
			clsLogText objLogText = new clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngExecSPWithParameters \r\n" + strSQL);
				System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					sbValues.Append(lngRowIndex.ToString());
					sbValues.Append(": = ");
					sbValues.Append(Params[lngRowIndex].Value.ToString());
					sbValues.Append(" ; ");
				}
				string strValues = sbValues.ToString();
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Values: " + strValues);
				objCmd = new OracleCommand(strSQL,objConn);
				for (int lngRowIndex = 0; lngRowIndex < Params.Length; lngRowIndex++)
				{
					objCmd.Parameters.Add(Params[lngRowIndex]);
				}
				objCmd.CommandTimeout=300000;
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("lngExecSPWithParameters Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

        long IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
        {
            //在Oracle的実行用ODP.Net技術規格により、MTAとて、
            // スレッドの場合に動作します。デフォルトのSTA用のシングルスレッドを利用する時、
            // 糸状動画処理「メソッドはシングル線.アパートメント内で実行させるだけ有効である」エラーを発生させます、
            // ここに、スレッドセキュリティ中のエラーを切り替えます。
            strDSN += ";enlist=false";
            // The enlist=false appended above stops ODP.NET from enlisting this connection in an
            // ambient distributed transaction.
            OracleConnection objConn = new OracleConnection(strDSN);
            OracleCommand objCmd;
            //为oracle参数赋值
            if (null != arrParams && arrParams.Length > 0)
            {
                for (int i = 0; i < arrParams.Length; i++)
                {
                    OracleParameter objOracleParameter
                        = arrParams[i] as OracleParameter;
                    if (null == objOracleParameter)
                    {
                        // Entries that are not OracleParameter are skipped here and again when
                        // binding, but they are still written to the log.
                        continue;
                    }
                    // Value must be non-null because GetType is called on it. DateTime values are
                    // bound as OracleDbType.Date, which keeps whole seconds only.
                    string parameterType = objOracleParameter.Value.GetType().Name.ToLower();
                    if (parameterType == "datetime")
                    {
                        objOracleParameter.OracleDbType = OracleDbType.Date;
                    }
                }
            }
            clsLogText objLogText = new clsLogText();
            try
            {
                objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in lngExecSPWithParameters \r\n" + strProcName);
                System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
                if (null != arrParams)
                {
                    for (int lngRowIndex = 0; lngRowIndex < arrParams.Length; lngRowIndex++)
                    {
                        sbValues.Append(lngRowIndex.ToString());
                        sbValues.Append(": = ");
                        sbValues.Append(arrParams[lngRowIndex].Value.ToString());
                        sbValues.Append(" ; ");
                    }
                }
                else
                {
                    sbValues.Append("无参数");
                }
                string strValues = sbValues.ToString();
                objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Values: " + strValues);
                objCmd = new OracleCommand(strProcName, objConn);
                // CommandTimeout is left at its default here, unlike the other methods, which set
                // 300000 s.
                objCmd.CommandType = CommandType.StoredProcedure;

                if (null != arrParams && arrParams.Length > 0)
                {
                    for (int t = 0; t < arrParams.Length;t++ )
                    {
                        OracleParameter objOracleParameter
                            = arrParams[t] as OracleParameter;
                        if (null == objOracleParameter)
                        {
                            continue;
                        }
                        objCmd.Parameters.Add(arrParams[t]);
                    }
                }
                objConn.Open();
                objCmd.ExecuteNonQuery();
            }
            catch (Exception objException)
            {
                objConn.Close();
                objLogText.LogError("lngExecSPWithParameters Exception Detail \r\n" + objException.Message);
                throw objException;
            }
            finally
            {
                objConn.Dispose();
            }
            return 1;
        }
		/// <summary>在对Oracle数据库操作时使用OracleParameter传递数组参数</summary>
		/// <param name="p_strSQL">要执行的SQL语句（不同于SQL Server的命名须以':'开头）</param>
		/// <param name="p_strDSN">数据连接字符串</param>
		/// <param name="p_arlValues">要操作的数组对象</param>
		/// <param name="lngRecordsAffected">返回受影响的行数</param>
		/// <param name="DbTypes">元素的数据类型</param>
		/// <returns>返回1为成功，0为失败</returns>
		public long m_lngSaveArrayWithParameters(string p_strSQL, string p_strDSN, object[][] p_arlValues , ref long lngRecordsAffected , params DbType[] DbTypes)
		{
			//初始为0
			lngRecordsAffected = 0;
			//创建SQL语句
			string p_strNewSQL = strGetOracleSQLPara(p_strSQL);
			//创建OracleCommand对象
			OracleCommand objCmd = null;
			//创建连接对象
			OracleConnection objConn = new OracleConnection(p_strDSN);
			//如果失败，则写入log文件
			com.obsania.Utility.clsLogText objLogText = new com.obsania.Utility.clsLogText();
			//返回执行是否成功的结果
			long lngReturn = 0;
			try
			{
				//记录log信息
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in m_lngSaveArrayWithParameters \r\n" + p_strNewSQL);
				//声明StringBuilder接受log信息
				System.Text.StringBuilder sbValues = new System.Text.StringBuilder();
				//声明index索引
				int indexY = 0, indexX = 0; 
				// p_arlValues is column-major: p_arlValues[k] holds every row's value for
				// placeholder k+1, and p_arlValues[0].Length is the row count. An empty outer
				// array throws IndexOutOfRangeException here.
				for(;indexX < p_arlValues[0].Length;indexX ++)
				{
					sbValues.Append("Array " + indexX + ":-----------------------" + Environment.NewLine );
					for (;indexY < p_arlValues.Length; indexY++)
					{
						//记录每个参数信息
						sbValues.Append((indexY + 1).ToString());
						sbValues.Append(": = ");
						sbValues.Append(p_arlValues[indexY][indexX]);
						sbValues.Append(" ; ");
					}
					// indexY must be back at 0 when this loop ends, because the parameter loop
					// below starts from its current value instead of resetting it. With no rows
					// the loop never runs and indexY stays 0.
					indexY = 0;
					sbValues.AppendLine();
				}
				//取得字符串内容
				string strValues = sbValues.ToString();
				//记录log信息
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Values: \n\r" + strValues);
				//初始化OracleCommand对象
				objCmd = new OracleCommand(p_strNewSQL,objConn);
				//设置执行次数
				objCmd.ArrayBindCount = p_arlValues[0].Length;
				//创建参数
				OracleDbType[] objOracleDbType = m_enmConvertDbTypeToOracleDbType(DbTypes);
				//创建参数
				OracleParameter objOracleParameter;
				//增加参数
				for (;indexY < objOracleDbType.Length ;indexY++)
				{
					//创建参数信息
					objOracleParameter = new OracleParameter(Convert.ToString(indexY + 1), objOracleDbType[indexY]);
					// One parameter is bound per DbTypes entry, named "1", "2" and so on in
					// placeholder order. DbTypes.Length must equal p_arlValues.Length: extra types
					// index past the outer array, and missing ones leave placeholders unbound.
					objOracleParameter.Direction = ParameterDirection.Input;
					objOracleParameter.Value = p_arlValues[indexY];
					//增加参数
					objCmd.Parameters.Add(objOracleParameter);
				}
				//Open database
				objConn.Open();
				//ExecuteNonQuery
				lngRecordsAffected = objCmd.ExecuteNonQuery();
				//根据运行结果结果判断是否成功
				if(lngRecordsAffected > 0) lngReturn = 1;
			}
			catch (Exception objException)
			{
				objLogText.LogError("m_lngSaveArrayWithParameters Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				//释放资源
				if(objConn != null)
				{
					// Close and Dispose run on both success and failure. objCmd is null only when
					// the failure came before the command was built.
					objConn.Close();
					if(objCmd != null) objCmd.Dispose();
					objConn.Dispose();
				}
			}
			// Returns 1 only when the batch affected at least one row. A batch that matches
			// nothing returns 0 without throwing, and lngRecordsAffected holds the total over all
			// bound rows.
			return lngReturn;
		}
		/// <summary>
		/// 重载了m_lngSaveArrayWithParameters( , , , )方法
		/// </summary>
		public long m_lngSaveArrayWithParameters(string p_strSQL, string p_strDSN, object[][] p_arlValues , params DbType[] DbTypes)
		{
			long RecordsAffected = 0;
			// Same as the overload that takes lngRecordsAffected, but the affected-row count is
			// discarded.
			return m_lngSaveArrayWithParameters(p_strSQL, p_strDSN, p_arlValues , ref RecordsAffected , DbTypes);
		}
		/// <summary>
		/// 将DbType类型的枚举类型转换为Oracle专有的OracleType类型
		/// </summary>
		/// <param name="p_enmDbType">DbType[]</param>
		/// <returns>OracleDbType[]</returns>
		private OracleDbType[] m_enmConvertDbTypeToOracleDbType(DbType[] p_enmDbType)
		{
			OracleDbType[] objOracleDbType=new OracleDbType[p_enmDbType.Length];
			for(int indexCount = 0 ; indexCount < p_enmDbType.Length ; indexCount ++)
			{
				switch(p_enmDbType[indexCount])
				{
					case DbType.Date:
						objOracleDbType[indexCount]=OracleDbType.Date;
						break;
					case DbType.DateTime:
						// DateTime maps to Date, which holds whole seconds, so fractional seconds
						// are not kept.
						objOracleDbType[indexCount]=OracleDbType.Date;
						break;
					case DbType.StringFixedLength:
						objOracleDbType[indexCount]=OracleDbType.Char;
						break;
					case DbType.String:
						objOracleDbType[indexCount]=OracleDbType.Varchar2;
						break;
					case DbType.Byte:
						// DbType.Byte maps to Blob, so a column declared Byte carries binary data,
						// not a single byte number.
						objOracleDbType[indexCount]=OracleDbType.Blob;
						break;
					case DbType.Int32:
						objOracleDbType[indexCount]=OracleDbType.Int32;
						break;
					case DbType.Int64:
						objOracleDbType[indexCount]=OracleDbType.Int64;
						break;
					case DbType.Double:
						objOracleDbType[indexCount]=OracleDbType.Double;
						break;
					default:
						// Any DbType not listed, including Decimal and Boolean, binds as Varchar2.
						objOracleDbType[indexCount]=OracleDbType.Varchar2;
						break;
				}
			}
			return objOracleDbType;
		}
		/// <summary>
		/// 根据储存过程的名称和参数来返回直接的DataTable
		/// </summary>
		/// <param name="strDSN">数据库连接字符串</param>
		/// <param name="strProcName">储存过程名称</param>
		/// <param name="dtlData">返回的</param>
		/// <returns>返回1为成功，0为失败</returns>
		public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
		{
			OracleCommand objCmd = null;
			OracleConnection objConn = new OracleConnection(strDSN);
			com.obsania.Utility.clsLogText objLogText = new com.obsania.Utility.clsLogText();
			try
			{
				objLogText.Log2File(objLogText.m_strGetFilePath + @"\log.txt", "Function Called in m_lngGetDataTableFromProc \r\n" + strProcName);
				objCmd = new OracleCommand(strProcName,objConn);
				objCmd.CommandType=CommandType.StoredProcedure;
				objCmd.CommandTimeout=300000;
				// The procedure must take exactly one parameter, an OUT ref cursor. It is bound by
				// position, so the name ReturnValue is not matched. Fill reads that cursor into
				// dtlData.
				OracleParameter ReturnParm = new OracleParameter("ReturnValue", OracleDbType.RefCursor);
				ReturnParm.Direction=ParameterDirection.Output; 
				objCmd.Parameters.Add(ReturnParm);
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLogText.LogError("Exception Detail \r\n" + objException.Message);
				throw objException;
			}
			finally
			{
				if(objConn != null)
				{
					objConn.Close();
					if (objCmd != null) objCmd.Dispose();
					objConn.Dispose();
				}
			}
			return 1;
		}
	}
}
