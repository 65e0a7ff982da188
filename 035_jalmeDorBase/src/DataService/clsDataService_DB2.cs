/*
 * Runs SQL against DB2 through IBM.Data.DB2 for the IDataService contract. Each call opens its own
 * DB2Connection from the DSN string and builds a DB2Command with a 300-second timeout. It then
 * fills a DataTable or DataSet, runs a non-query, or hands back a live reader. Nothing is kept
 * between calls. Each step writes the SQL, and any parameter values, to log.txt under the path
 * clsLogText supplies. The query and execute methods return 1 when they finish, and report failure
 * by logging the message and rethrowing; lngGetXMLDataTable combines lngGetDataTable with
 * DataTable2Xml to return rows as one XML string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Xml;
using System.Text;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.IDataService;
using IBM.Data.DB2;

namespace jalmeDor.Base.DataService
{
	/// <summary>
	/// Holds no fields; each method builds and closes its own connection and its own log object.
	/// </summary>
	public class clsDataService_DB2:jalmeDor.Base.IDataService.IDataService
	{
		 
		public clsDataService_DB2()
		{

		}

		/// <summary>
		/// Runs a query with bound parameters and points dtlData at a new table of the result; the
		/// caller's earlier table object is not changed, only the reference is replaced.
		/// </summary>
		public long lngGetDataTableWithParameters(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData,params IDataParameter[] Params)
		{
			DB2Command oCmdSQL;
			DB2Connection oConnSQL = new DB2Connection(strDSN);
			long lngRes = 1;
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataTableWithParameters \r\n" + strSQL); 
				StringBuilder strValues = new StringBuilder();
				// Builds a log line such as "0: = 42 ; 1: = Ann ; " for two parameters. A
				// parameter whose Value is null makes ToString throw here, before the connection
				// is opened.
				for( int i=0 ; i< Params.Length; i++)
				{
					strValues.Append(i.ToString());
					strValues.Append(": = ");
					strValues.Append(Params[i].Value.ToString());
					strValues.Append(" ; ");
				}
				string strTemp = strValues.ToString();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Values: " + strTemp); 
				oConnSQL.Open();
				oCmdSQL = new DB2Command(strSQL,oConnSQL);
				//Add the parameters into the parameter collection of the DB2Command

				for(int i = 0; i < Params.Length; i++)
				{
					oCmdSQL.Parameters.Add(Params[i]);
				}

				oCmdSQL.CommandTimeout = 300;

				DB2DataAdapter oDARes = new DB2DataAdapter();
				oDARes.SelectCommand = oCmdSQL;
				dtlData = new DataTable();
				oDARes.Fill(dtlData);
			
			}
			catch(Exception e)
			{
				// Closing here and again after the try covers both paths; if the logging before
				// Open throws, this Close runs on a connection that never opened, which has no
				// effect.
				oConnSQL.Close();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","lngGetDataTableWithParameters Exception Detail \r\n" + e.Message); 
				throw e;	
			}
			
			// The adapter leaves an already open connection open after Fill, so it has to be
			// closed explicitly here.
			oConnSQL.Close();
			return lngRes;
		}
		// takes in an ADO.Net datareader
		// returns dataset set converted from the raw data reader
		public static DataSet convertDataReaderToDataSet(Oracle.DataAccess.Client.OracleDataReader reader)
		{
			// Reads every result set the reader holds, one table per set, in order; the do-while
			// handles the first set before NextResult moves on.
			DataSet results = new DataSet();
			do
			{
				// create new data table
				DataTable schemaTable = reader.GetSchemaTable();
				DataTable dataTable = new DataTable();

				// A null schema table means the statement returned no columns, so the else branch
				// records only its affected-row count.
				if (schemaTable != null)
				{
					// loop through all columns
					for(int i = 0; i < schemaTable.Rows.Count; i++)
					{
						DataRow dataRow = schemaTable.Rows[i];
						string columnName = (string)dataRow["ColumnName"];
						// Column names and types come from the schema rows; two columns with the
						// same name make Columns.Add throw.
						DataColumn column = new DataColumn(columnName, (Type)dataRow["DataType"]);
						dataTable.Columns.Add(column);
					}

					results.Tables.Add(dataTable);
					
					// read the rows into the data table
					while (reader.Read())
					{
						DataRow dataRow = dataTable.NewRow();
						
						for (int i = 0; i < reader.FieldCount; i++)
						{
							// Values are copied by ordinal, so reader column i lands in table
							// column i, and DBNull is stored as it is.
							dataRow[i] = reader.GetValue(i);
						}
						dataTable.Rows.Add(dataRow);
					}
				}
				else
				{
					// Example: an UPDATE touching 3 rows yields a table with one column,
					// RowsAffected, and one row holding 3.
					DataColumn column = new DataColumn("RowsAffected");
					dataTable.Columns.Add(column);
				
					results.Tables.Add(dataTable);

					DataRow dataRow = dataTable.NewRow();
					dataRow[0] = reader.RecordsAffected;
					dataTable.Rows.Add(dataRow);
				}
			}
			while (reader.NextResult());
			return results;
		}

		public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
		{
			return 1;
		}

		/// <summary>
		/// Runs a parameterised non-query and passes the driver's affected-row count out through
		/// lngRecordsAffected; the count keeps its old value if the command throws.
		/// </summary>
		public long lngExecuteParameterSQL(string strSQL,string strDSN,ref long lngRecordsAffected,params IDataParameter[] Params)
		{
			long  lngRes = 1;
			DB2Command oCmdSQL;
			DB2Connection oConnSQL = new DB2Connection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngExecuteParameterSQL \r\n" + strSQL); 
				StringBuilder strValues = new StringBuilder();
				for( int i=0 ; i< Params.Length; i++)
				{
					strValues.Append(i.ToString());
					strValues.Append(": = ");
					strValues.Append(Params[i].Value.ToString());
					strValues.Append(" ; ");
				}
				string strTemp = strValues.ToString();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Values: " + strTemp); 
				oConnSQL.Open();
				oCmdSQL = new DB2Command(strSQL,oConnSQL);
				//Add the parameters into the parameter collection of the DB2Command
				for(int i = 0; i < Params.Length ; i++)
				{
					oCmdSQL.Parameters.Add(Params[i]);
				}
				oCmdSQL.CommandTimeout = 300;
				lngRecordsAffected = oCmdSQL.ExecuteNonQuery() ;
			}
			catch(Exception e)
			{
				oConnSQL.Close();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","lngExecuteParameterSQL Exception Detail \r\n" + e.Message); 
				throw e;	
			}
			oConnSQL.Close();
			return lngRes;
		}
		/// <summary>
		/// Same steps as lngExecuteParameterSQL but with no parameters, so only the SQL text is
		/// logged and sent.
		/// </summary>
		public long lngExecuteSQL(string strSQL,string strDSN,ref long lngRecordsAffected)
		{
			long  lngRes = 1;
			DB2Command oCmdSQL;
			DB2Connection oConnSQL = new DB2Connection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngExecuteSQL \r\n" + strSQL); 
				oConnSQL.Open();
				oCmdSQL = new DB2Command(strSQL,oConnSQL);
				oCmdSQL.CommandTimeout = 300;
				lngRecordsAffected = oCmdSQL.ExecuteNonQuery() ;
			}
			catch(Exception e)
			{
				oConnSQL.Close();
					objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message); 
				throw e;	
			}           
			oConnSQL.Close();
			return lngRes;
		}
		/// <summary>
		/// If Open or the command setup throws, dtlData keeps the caller's table; if Fill throws,
		/// dtlData already points to the new table.
		/// </summary>
		public long lngGetDataTable(string strSQL,string strDSN,bool blnReadOnly, ref DataTable dtlData)
		{
			long lngRes = 1;
			DB2Command  oCmdSQL;
			DB2Connection  oConnSQL = new DB2Connection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataTable \r\n" + strSQL); 
				oConnSQL.Open();
				oCmdSQL = new DB2Command(strSQL,oConnSQL);
				oCmdSQL.CommandTimeout = 300;
				DB2DataAdapter oDARes = new DB2DataAdapter();
				oDARes.SelectCommand = oCmdSQL;
				dtlData = new DataTable();
				oDARes.Fill(dtlData);
			}
			catch(Exception e)
			{
				oConnSQL.Close();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message); 
				throw e;
			}
			oConnSQL.Close();
			return lngRes;
			}

		/// <summary>
		/// Returns the rows as XML and their count; both keep their old values when the query
		/// throws.
		/// </summary>
		public long lngGetXMLDataTable(string strSQL,string strDSN,ref string strData, ref int rows)
		{
			long lngRes = 1;
			long lngReturn;
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngGetXMLDataTable \r\n" + strSQL); 
				DataTable dtlData = new DataTable();
				lngReturn = lngGetDataTable(strSQL,strDSN,true,ref dtlData);
				if(lngReturn==0) 
				{
					rows = 0;
					return 0;
				}
				// On a conversion error DataTable2Xml throws, and strData and rows keep their
				// previous values.
				strData = DataTable2Xml(dtlData,"Data","Row");
				rows = dtlData.Rows.Count;
			}
			catch(Exception e)
			{
				// A query failure is logged once inside lngGetDataTable and again here before it
				// is rethrown.
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message); 
				throw e;
			}
			return lngRes;
		}

		/// <summary>
		/// Returns an open reader that owns the connection: CommandBehavior.CloseConnection closes
		/// the connection when the reader is closed. For that reason the connection is not closed
		/// here on success, and the caller must close drdData.
		/// </summary>
		public long lngGetDataReader(string strSQL,string strDSN,ref IDataReader drdData)
		{
			long lngRes = 1;
			DB2Command oCmdSQL;
			DB2Connection oConnSQL = new DB2Connection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataReader \r\n" + strSQL); 
				oCmdSQL = new DB2Command(strSQL,oConnSQL);
				oCmdSQL.CommandTimeout = 300;
				oConnSQL.Open();
				// Prepare needs an open connection, so it runs after Open.
				oCmdSQL.Prepare();
				drdData = oCmdSQL.ExecuteReader(CommandBehavior.CloseConnection);  
			}
			catch(Exception e)
			{
				oConnSQL.Close();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message); 
				throw e;
			}
			return lngRes;
		}
		/// <summary>
		/// Fill adds one DataTable per result set, named Table, Table1 and so on by the adapter's
		/// default mapping.
		/// </summary>
		public long lngGetDataSet(string strSQL,string strDSN,bool blnReadOnly,ref DataSet dstData)
		{
			long lngRes = 1;
			DB2Command oCmdSQL;
			DB2Connection oConnSQL = new DB2Connection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataSet \r\n" + strSQL); 
				oCmdSQL = new DB2Command(strSQL, oConnSQL);
				oCmdSQL.CommandTimeout = 300;
				oConnSQL.Open();
				oCmdSQL.Prepare();
				DB2DataAdapter oDARes = new DB2DataAdapter();
				oDARes.SelectCommand = oCmdSQL;
				dstData = new DataSet();
				oDARes.Fill(dstData);
			}
			catch(Exception e)
			{
				oConnSQL.Close();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message); 
				throw e;
			}
			oConnSQL.Close();
			return lngRes;
		}
		public long lngReturnDataSetForUpdate(string strDSN,ref DataSet dstData)
		{
			return	1;
		}

		/// <summary>
		/// Turns each row into one ElementName element under a single RootName element, with one
		/// attribute per column. Example: a row with ID 5 and NAME " Ann ", passed with
		/// ("Data","Row"), gives &lt;Data&gt;&lt;Row ID="5" NAME="Ann" /&gt;&lt;/Data&gt;.
		/// </summary>
		private string DataTable2Xml(DataTable datatable, String RootName, String ElementName)
		{
			XmlDataDocument xmldoc = new XmlDataDocument();

			clsLogText objLog = new clsLogText();
			try
			{
				// RootName is pasted into markup, so it must be a valid XML name or LoadXml
				// throws.
				xmldoc.LoadXml("<" + RootName + "></" + RootName + ">");
				XmlElement root = xmldoc.DocumentElement;
				foreach(DataRow dr in datatable.Rows)
				{
					XmlElement element = xmldoc.CreateElement(ElementName);
					for (int pos=0; pos<=dr.ItemArray.Length-1; pos++)
					{
						// Column names become attribute names, so a name that is not a valid XML
						// name throws; the error is logged and rethrown.
						XmlAttribute attribute = xmldoc.CreateAttribute(dr.Table.Columns[pos].ColumnName);
						object dbValue = dr.ItemArray[pos];
						// DBNull gives an empty string; every other value uses its ToString form
						// with surrounding white space removed.
						string value  = dbValue.ToString().Trim();

						// Byte arrays are decoded as UTF-16 text (Encoding.Unicode) in place of
						// their type name, and that text is not trimmed.
						if(dbValue.GetType().Equals(System.Type.GetType("System.Byte[]")))
							value = System.Text.Encoding.Unicode.GetString((Byte[])dbValue);

						attribute.Value = value;
						element.Attributes.Append(attribute);
					}
					// For the first row LastChild is null, and InsertAfter with a null reference
					// puts the node first; later rows go after the last child, so row order is
					// kept.
					root.InsertAfter(element, root.LastChild);
				}
				return xmldoc.OuterXml;
			}
			catch(Exception e)
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message); 
				throw;
			}
			
		}

		#region IDataService Members

		/// <summary>
		/// Runs the same steps as lngGetDataTableWithParameters; no CommandType is set on the
		/// command, and the result replaces dtlData the same way.
		/// </summary>
		public long lngExecSPWithParameters(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData, params System.Data.IDataParameter[] Params)
		{
			long lngRes = 1;
			DB2Command oCmdSQL;
			DB2Connection oConnSQL = new DB2Connection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Function Called in lngExecSPWithParameters \r\n" + strSQL); 
				StringBuilder strValues = new StringBuilder();
				for( int i=0 ; i< Params.Length; i++)
				{
					strValues.Append(i.ToString());
					strValues.Append(": = ");
					strValues.Append(Params[i].Value.ToString());
					strValues.Append(" ; ");
				}
				string strTemp = strValues.ToString();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","Values: " + strTemp); 
				oConnSQL.Open();
				oCmdSQL = new DB2Command(strSQL,oConnSQL);
				//Add the parameters into the parameter collection of the DB2Command

				for(int i = 0; i < Params.Length; i++)
				{
					oCmdSQL.Parameters.Add(Params[i]);
				}

				oCmdSQL.CommandTimeout = 300;

				DB2DataAdapter oDARes = new DB2DataAdapter();
				oDARes.SelectCommand = oCmdSQL;
				dtlData = new DataTable();
				oDARes.Fill(dtlData);
			
			}
			catch(Exception e)
			{
				oConnSQL.Close();
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt","lngExecSPWithParameters Exception Detail \r\n" + e.Message); 
				throw e;	
			}
			
			oConnSQL.Close();
			return lngRes;
		}

		long jalmeDor.Base.IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
		{
			return 0;
		}

		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, params DbType[] DbTypes)
		{
			return 0;
		}

		public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, params Enum[] DbTypes )
		{
			return	0;
		}

		public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
		{
			return 0;
		}

		public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
		{
			return 0;
		}

		public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params Enum[] DbTypes )
		{
			return 0;
		}

		#endregion
	}
}
