/*
 * Runs SQL Server commands for the IDataService interface while letting callers write '?'
 * placeholders. SQL text is rewritten so the '?' marks become @1, @2 and so on, and passed
 * parameters are renamed by position to line up with them. Each database call opens its own
 * SqlConnection, sets a 3000-second timeout and logs the call to log.txt. On failure it logs the
 * message and rethrows, so a returned 1 means success, and finally blocks close and dispose the
 * connection and command. lngGetXMLDataTable differs: it catches and returns 0. Stored procedures
 * run by name with CommandType.StoredProcedure.
 */
using System;
using System.Data;
using com.obsania.IDataService;
using System.Xml;
using System.Data.SqlClient;
using System.Data.Odbc;
using Oracle.DataAccess.Client;
using com.obsania.Utility;

namespace com.obsania.jalmeDor.middletier.DataService
{
	public class clsDataService_SQLServer : IDataService.IDataService
	{
		/// <summary>
		/// Builds a readable copy of the SQL for the log by putting each parameter value, in single
		/// quotes, at the next remaining '?'. While a value is inserted, its own '?' characters are
		/// held as き so a later search does not land inside it; the final Replace restores them.
		/// Example: "a=? AND b=?" with 5 and "x?y" gives "a='5' AND b='x?y'". Parameters left over
		/// when no '?' remains are skipped.
		/// </summary>
		private string m_strGetLogSQL(string p_strPrepareSQL,params IDataParameter[] Params)
		{
			System.Text.StringBuilder l_PrepareSQL=new System.Text.StringBuilder(p_strPrepareSQL);

			for(int i=0;i<Params.Length;i++)
			{
				string l_strParameterValue=Params[i].Value.ToString();
				l_strParameterValue=l_strParameterValue.Replace('?','き');

				if(l_PrepareSQL.ToString().IndexOf('?')>=0)
					l_PrepareSQL.Replace("?","'"+l_strParameterValue+"'",l_PrepareSQL.ToString().IndexOf('?'),1);
			}

			l_PrepareSQL.Replace('き','?');

			return l_PrepareSQL.ToString();
		}

		/// <summary>
		/// Replace all "?" with "@1" ... "@n".
		/// </summary>
		/// <param name="strSQL">SQL command</param>
		private string strGetSQLServerSQLPara(string strSQL)
		{
			// Markers are numbered from 1 in left-to-right order, so "a=? AND b=?" becomes "a=@1
			// AND b=@2". Each pass rebuilds the string and searches again from the start, because
			// the text shifts as "?" grows into "@n".
			int l_intPos = 1;
			
			// indexOf: Returns the zero-based index of the first occurrence of key.
			//        : If value is not found, returns -1.
			for(int l_intQmarkPos = strSQL.IndexOf("?") ; l_intQmarkPos > 0 ; l_intQmarkPos = strSQL.IndexOf("?") )
			{
				strSQL = strSQL.Substring(0,l_intQmarkPos) + "@" + l_intPos++ + strSQL.Substring(l_intQmarkPos + 1 , strSQL.Length-l_intQmarkPos-1);
			}

			return strSQL;
		}

		#region Get Data
		public long lngGetDataTableWithParameters(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData,params IDataParameter[] Params)
		{
			strSQL = strGetSQLServerSQLPara(strSQL);
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataTable " + "\r\n" + m_strGetLogSQL(strSQL,Params));
				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				// Each parameter is renamed "1", "2" and so on by position, overwriting any name
				// the caller gave, so the order of Params must follow the order of '?' in the SQL.
				// The cast requires SqlParameter; any other type throws InvalidCastException,
				// which is logged and rethrown.
				for(int i=0;i<Params.Length;i++)
				{
					((SqlParameter)Params[i]).ParameterName=(i+1).ToString();
					dbcCommand.Parameters.Add(Params[i]);
				}

				// CommandTimeout is in seconds, so 3000 allows fifty minutes.
				dbcCommand.CommandTimeout = 3000;

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				dtlData = new DataTable();
				dadAdapter.Fill(dtlData);
			}
			catch (Exception ex)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				// Because failures are rethrown, this method returns only 1, and callers see
				// failures as exceptions.
				throw ex;
			}
			finally
			{
				// finally runs on both success and rethrow. It closes and disposes the connection,
				// and disposes the command if it was created.
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}

		public long lngExecuteParameterProc(string strSQL,string strDSN,params IDataParameter[] Params)
		{
			return 0;
		}

		public long lngExecuteParameterSQL(string strSQL,string strDSN,ref long lngRecordsAffected,params IDataParameter[] Params)
		{
			strSQL = strGetSQLServerSQLPara(strSQL);
			clsLogText log = new clsLogText();
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataTable " + "\r\n" + strSQL);
				//For debug **************************
				System.Text.StringBuilder strLogParam=new System.Text.StringBuilder();
				// Logs values by zero-based index, for example "Values: 0: = 5 ; 1: = abc ; ".
				for(int i =0 ;i<Params.Length ; i++)
				{
					strLogParam.Append(i.ToString());
					strLogParam.Append(": = ");
					strLogParam.Append(Params[i].Value.ToString());
					strLogParam.Append(" ; ");
				}
				string lstrLog = strLogParam.ToString();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Values: " + lstrLog);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);

				// Uses the same positional renaming as lngGetDataTableWithParameters, matching the
				// @n markers written above.
				for(int i=0;i<Params.Length;i++)
				{
					((SqlParameter)Params[i]).ParameterName=(i+1).ToString();
					dbcCommand.Parameters.Add(Params[i]);
				}

				dbcCommand.CommandTimeout = 3000;

				lngRecordsAffected = dbcCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","ODBC Exception Detail "  + "\r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}

		/// <summary>
		/// strSQL runs as given, without '?' rewriting, and no parameters are attached.
		/// </summary>
		public long lngExecuteSQL(string strSQL, string strDSN, ref long lngRecordsAffected)
		{
			clsLogText log = new clsLogText();
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngExecuteSQL " + "\r\n" + strSQL);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 3000;

				lngRecordsAffected = dbcCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}


		public long lngGetDataTable(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData)
		{
			// Text with no '?' passes through the rewrite unchanged.
			strSQL = strGetSQLServerSQLPara(strSQL);
			clsLogText log = new clsLogText();
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);

			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataTable " + "\r\n" + strSQL);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 3000;

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				dtlData = new DataTable();
				dadAdapter.Fill(dtlData);
			}
			catch (Exception ex)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}

		public long lngGetXMLDataTable(string strSQL, string strDSN, ref string strData, ref int rows)
		{
			// The rewritten text goes to lngGetDataTable, which rewrites it again. With no '?'
			// left, that second pass changes nothing.
			string l_strSQLCmd = strGetSQLServerSQLPara(strSQL);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetXMLDataTable " + "\r\n" + l_strSQLCmd);
				DataTable l_dtFinance = new DataTable();
				long l_lngReturnValue = lngGetDataTable(l_strSQLCmd, strDSN, true, ref l_dtFinance);
				if(l_lngReturnValue == 0) 
				{
					rows = 0;
					return 0;
				}
				strData = DataTable2Xml(l_dtFinance, "Data", "Row" );
				if(strData == null)
				{
					rows = 0;
					return 0;
				}
				rows = l_dtFinance.Rows.Count;
			}
			catch (Exception ex)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				return 0;
			}
			return 1;
		}


		public long lngGetDataReader(string strSQL, string strDSN, ref IDataReader drdData)
		{
			strSQL = strGetSQLServerSQLPara(strSQL);
			clsLogText log = new clsLogText();
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataReader " + "\r\n" + strSQL);
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 3000;
				dbcConnection.Open();
				dbcCommand.Prepare();

				// The reader owns the open connection and closes it when the reader is closed.
				drdData = dbcCommand.ExecuteReader(CommandBehavior.CloseConnection);
				// Clearing the local reference makes the finally block skip closing, so the open
				// connection stays with the reader. The caller must close drdData to release it.
				dbcConnection = null;

			}
			catch (Exception Err)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + Err.Message);
				throw Err;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}
			return 1;
		}

		public long lngGetDataSet(string strSQL, string strDSN, bool blnReadOnly, ref DataSet dstData)
		{
			strSQL = strGetSQLServerSQLPara(strSQL);
			clsLogText log = new clsLogText();
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataSet " + "\r\n" + strSQL);
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 3000;
				dbcConnection.Open();
				dbcCommand.Prepare();

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				dstData = new DataSet();
				// Fill on a DataSet creates one table for each result set the batch returns.
				dadAdapter.Fill(dstData);

			}
			catch (Exception Err)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + Err.Message);
				throw Err;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}
			return 1;
		}

		public long lngReturnDataSetForUpdate(string strDSN, ref DataSet dstData)
		{
			return 1;
		}

		/// <summary>
		/// Same flattening as the XML helper in clsDataService: one Row element per data row, each
		/// column as a trimmed attribute. Any exception gives null.
		/// </summary>
		private string DataTable2Xml(DataTable datatable, string RootName, string ElementName) 
		{
			XmlDataDocument xmldatadocument = new XmlDataDocument();
			clsLogText log = new clsLogText();
			try 
			{
				xmldatadocument.LoadXml("<" + RootName + "></" + RootName + ">" );

				XmlElement root = xmldatadocument.DocumentElement;
				foreach( DataRow dr in datatable.Rows )
				{
					XmlElement xmlelement = xmldatadocument.CreateElement( ElementName );
					for( int i = 0; i <= dr.ItemArray.Length - 1; i++ )
					{
						XmlAttribute xmlattribute1 = xmldatadocument.CreateAttribute(dr.Table.Columns[i].ColumnName );
						object objTemp = dr.ItemArray[i];
						string strData = objTemp.ToString().Trim();
						// byte[] values are decoded as UTF-16 text rather than passed through
						// ToString.
						if(objTemp.GetType().Equals(typeof(System.Byte[]))) strData = System.Text.Encoding.Unicode.GetString((byte[])objTemp);  
						xmlattribute1.Value = strData;
						xmlelement.Attributes.Append( xmlattribute1 );
					}
					root.InsertAfter( xmlelement, root.LastChild );
				}
			}
			catch (Exception ex)
			{
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				return null;
			}
			return xmldatadocument.OuterXml;
		}
		#endregion

		#region Excute Others

		/// <summary>
		/// Runs strProcName as a stored procedure. Parameters keep the names the caller set, since
		/// SqlClient binds stored-procedure parameters by name.
		/// </summary>
		long IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
		{
			clsLogText log = new clsLogText();
			SqlCommand dbcCommand=null;
			string strProcText = strProcName;
			if (arrParams.Length == 0) 
			{
				strProcText = "{ CALL " + strProcText + " }";
			}
			else 
			{
				strProcText = "{ CALL " + strProcText + "(? ";
				for (int i = 0; i< arrParams.Length - 1; i++) 
				{
					strProcText += ",? ";	
				}
				strProcText += " )}";	
			}
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngExecSPWithParameters " + "\r\n" + strProcName);
				//Log Parameter Values
				System.Text.StringBuilder strLogParam=new System.Text.StringBuilder();
				for(int i =0 ;i<arrParams.Length ; i++)
				{
					strLogParam.Append(i.ToString());
					strLogParam.Append(": = ");
					strLogParam.Append(arrParams[i].Value.ToString());
					strLogParam.Append(" ; ");
				}
				string lstrLog = strLogParam.ToString();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Values: " + lstrLog);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strProcName,dbcConnection);
				dbcCommand.CommandType = CommandType.StoredProcedure;


				if (arrParams != null && arrParams.Length > 0)
				{
					for(int i =0 ; i < arrParams.Length ; i++ )
					{
						// Entries that are not SqlParameter are left out rather than cast, so only
						// SQL Server parameters reach the command.
						if(!(arrParams[i] is SqlParameter)) continue;
						dbcCommand.Parameters.Add(arrParams[i]);
					}
				}
				// The affected-row count is not kept; success is reported only as the return of 1.
				dbcCommand.ExecuteNonQuery();
			
			}
			catch (Exception ex)
			{

				log.Log2File(log.m_strGetFilePath + @"\log.txt","lngExecSPWithParameters Exception Detail "  + "\r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}

		
		#region Array Execution

		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, params DbType[] DbTypes )
		{
			return 0;			
		}
	
		/// <summary>
		/// Fills dtlData with the first result set of a stored procedure called without parameters.
		/// The connection is opened just before Fill, which leaves it open for the finally block to
		/// close.
		/// </summary>
		public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
		{
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in m_lngGetDataTableFromProc " + "\r\n" + strProcName);
				
				dbcCommand = new SqlCommand(strProcName,dbcConnection);
				dbcCommand.CommandType = CommandType.StoredProcedure;
				dbcCommand.CommandTimeout = 3000;

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				dtlData = new DataTable();
				dbcConnection.Open();
				dadAdapter.Fill(dtlData);
			}
			catch (Exception ex)
			{
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}

		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected  ,params DbType[] DbTypes )
		{
			return 0;						
		}
	
		/// <summary>
		/// Parameters keep their caller-given names, because SqlClient binds stored-procedure
		/// parameters by name rather than by position.
		/// </summary>
		public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData, params IDataParameter[] Params)
		{
			SqlCommand dbcCommand = null;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				// strProcText is call text used only for the log line; with two parameters it
				// reads "{ CALL name(? ,?  )}". The command itself runs strProcName.
				string strProcText=strProcName;
				if (Params.Length == 0) 
				{
					strProcText = "{ CALL " + strProcText + " }";
				}
				else 
				{
					strProcText = "{ CALL " + strProcText + "(? ";
					for (int i = 0; i< Params.Length - 1; i++) 
					{
						strProcText += ",? ";	
					}
					strProcText += " )}";	
				}
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in m_lngGetDataTableFromProc " + "\r\n" + strProcText);
				dbcCommand = new SqlCommand(strProcName,dbcConnection);
				dbcCommand.CommandType = CommandType.StoredProcedure;
				for(int i=0;i<Params.Length;i++)
				{
					// A null Value would leave the parameter unsent, while DBNull.Value passes SQL
					// NULL to the procedure. The caller's parameter objects are changed in place.
					if(Params[i].Value==null)Params[i].Value=System.DBNull.Value;
					dbcCommand.Parameters.Add(Params[i]);
				}

				dbcCommand.CommandTimeout = 3000;

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				dtlData = new DataTable();
				dbcConnection.Open();
				dadAdapter.Fill(dtlData);
				
			}
			catch(Exception ex)
			{
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(dbcConnection!=null)
				{
					dbcConnection.Close();
					if(dbcCommand!=null) 
						dbcCommand.Dispose();
					dbcConnection.Dispose();
				}
			}

			return 1;
		}

		#endregion

		#endregion
	
	}
}
