/*
 * Runs SQL text against SQL Server through SqlClient and returns 1 when the command ran or 0 after
 * logging a caught exception's message to log.txt in clsLogText's m_strGetFilePath folder. Every
 * database call opens a new SqlConnection from the strDSN connection string, runs one command with
 * a 300-second timeout, and closes the connection before returning. The reader path is the
 * exception: the connection stays open with the reader it returns. Results come back through ref
 * arguments as a DataTable, DataSet or open reader. lngGetXMLDataTable reuses lngGetDataTable and
 * then flattens the table into an XML string through DataTable2Xml.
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
	public class clsDataService : IDataService.IDataService
	{
		#region Get Data
		/// <summary>
		/// Parameters are added exactly as given, so their names must match the markers written in
		/// strSQL. Fill runs on the connection that is already open and leaves it open, which is
		/// why Close is still called on both paths.
		/// </summary>
		public long lngGetDataTableWithParameters(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData,params IDataParameter[] Params)
		{
			SqlCommand dbcCommand;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataTable " + "\r\n" + strSQL);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				for(int i=0;i<Params.Length;i++)
					dbcCommand.Parameters.Add(Params[i]);

				// CommandTimeout is in seconds. With 300, a statement gets five minutes before
				// SqlClient raises a timeout, which lands in the catch and gives 0.
				dbcCommand.CommandTimeout = 300;

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				// The caller's table is replaced before Fill runs, so if Fill throws, dtlData
				// holds this new empty table rather than the caller's old one.
				dtlData = new DataTable();
				dadAdapter.Fill(dtlData);
			}
			catch (Exception ex)
			{
				// The connection is closed here before logging and returning 0, and after the try
				// on success.
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				return 0;
			}
			dbcConnection.Close();
			return 1;
		}

		public long lngExecuteParameterProc(string strSQL,string strDSN,params IDataParameter[] Params)
		{
			return 0;
		}

		public long lngExecuteParameterSQL(string strSQL,string strDSN,ref long lngRecordsAffected,params IDataParameter[] Params)
		{
			SqlCommand dbcCommand;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				for(int i=0;i<Params.Length;i++)
					dbcCommand.Parameters.Add(Params[i]);

				dbcCommand.CommandTimeout = 300;

				// ExecuteNonQuery returns the rows touched by INSERT, UPDATE or DELETE, and -1 for
				// other statements.
				lngRecordsAffected = dbcCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				return 0;
			}
			dbcConnection.Close();
			return 1;
		}

		public long lngExecuteSQL(string strSQL, string strDSN, ref long lngRecordsAffected)
		{
			SqlCommand dbcCommand;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngExecuteSQL " + "\r\n" + strSQL);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 300;
				lngRecordsAffected = dbcCommand.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				return 0;
			}
			dbcConnection.Close();
			return 1;
		}


		public long lngGetDataTable(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData)
		{
			SqlCommand dbcCommand;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();

			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataTable " + "\r\n" + strSQL);

				dbcConnection.Open();
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 300;

				SqlDataAdapter dadAdapter = new SqlDataAdapter();
				dadAdapter.SelectCommand = dbcCommand;
				dtlData = new DataTable();
				dadAdapter.Fill(dtlData);
			}
			catch (Exception ex)
			{
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + ex.Message);
				return 0;
			}

			dbcConnection.Close();
			return 1;
		}

		public long lngGetXMLDataTable(string strSQL, string strDSN, ref string strData, ref int rows)
		{
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetXMLDataTable " + "\r\n" + strSQL);

				DataTable l_dtFinance = new DataTable();
				// A failed query was already logged inside lngGetDataTable and arrives here only
				// as 0.
				long l_lngReturnValue = lngGetDataTable(strSQL, strDSN, true, ref l_dtFinance);
				if(l_lngReturnValue == 0) 
				{
					rows = 0;
					return 0;
				}
				// A null result means DataTable2Xml caught and logged an exception, so rows is
				// forced to 0.
				strData = DataTable2Xml(l_dtFinance, "Data", "Row" );
				if(strData == null)
				{
					rows = 0;
					return 0;
				}
				// An empty result still returns 1, with a Data root that holds no Row elements.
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
			SqlCommand dbcCommand;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataReader " + "\r\n" + strSQL);
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 300;
				dbcConnection.Open();
				dbcCommand.Prepare();

				// CommandBehavior.CloseConnection ties the connection to the reader. On success
				// the connection stays open until the caller closes drdData, which closes it too.
				drdData = dbcCommand.ExecuteReader(CommandBehavior.CloseConnection);

			}
			catch (Exception Err)
			{
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + Err.Message);
				return 0;
			}
			return 1;
		}

		public long lngGetDataSet(string strSQL, string strDSN, bool blnReadOnly, ref DataSet dstData)
		{
			SqlCommand dbcCommand;
			SqlConnection dbcConnection = new SqlConnection(strDSN);
			clsLogText log = new clsLogText();
			try
			{
				//For debug **************************
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Function Called in lngGetDataSet " + "\r\n" + strSQL);
				dbcCommand = new SqlCommand(strSQL,dbcConnection);
				dbcCommand.CommandTimeout = 300;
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
				dbcConnection.Close();
				log.Log2File(log.m_strGetFilePath + @"\log.txt","Exception Detail "  + "\r\n" + Err.Message);
				return 0;
			}
			dbcConnection.Close();
			return 1;
		}

		public long lngReturnDataSetForUpdate(string strDSN, ref DataSet dstData)
		{
			return 1;
		}

		/// <summary>
		/// Builds &lt;Root&gt;&lt;Element col="value" .../&gt;&lt;/Root&gt; with one element per
		/// row and one attribute per column, named after the column. Example: a row with Id 7 and
		/// Name " Ann " becomes &lt;Row Id="7" Name="Ann" /&gt;. Any exception, such as a column
		/// name that is not a valid XML name, is logged and gives null.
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
						// DBNull converts to an empty string, so null columns become empty
						// attributes.
						string strData = objTemp.ToString().Trim();
						// byte[] values are decoded as UTF-16 text instead of using ToString,
						// which would give only the type name. The decoded text is not trimmed.
						if(objTemp.GetType().Equals(typeof(System.Byte[]))) strData = System.Text.Encoding.Unicode.GetString((byte[])objTemp);  
						xmlattribute1.Value = strData;
						xmlelement.Attributes.Append( xmlattribute1 );
					}
					// Inserting after LastChild appends, which keeps the rows in table order.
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

		long IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
		{
			return 0;
		}

		
		#region Array Execution

		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, params DbType[] DbTypes )
		{
			return 0;						
		}
	
		public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
		{
			return 0;						
		}
		
		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected  ,params DbType[] DbTypes )
		{
			return 0;						
		}

		#endregion

		#endregion
	
	}
}
