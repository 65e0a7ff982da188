/*
 * Runs SQL through ODBC, or through an ADO recordset in lngGetDataTable, and returns the result as
 * a DataTable, a DataSet, a data reader, an affected-row count or an XML string. Each query method
 * opens a fresh connection from the given DSN and closes it before returning, except
 * lngGetDataReader, which leaves the closing to the returned reader. The ODBC methods set a
 * 300-second timeout. Each method first writes its SQL to log.txt, with parameter values merged in
 * by m_strGetLogSQL when there are parameters. Failures inside the try blocks are logged and
 * returned as 0 instead of 1; lngGetDataReader rethrows instead. lngGetXMLDataTable passes the
 * output of lngGetDataTable to DataTable2Xml.
 */
using System;
using System.Collections;
using System.Data;
using System.Xml;
using ADODB;
using Microsoft.Data.Odbc;
using com.obsania.IDataService;

namespace com.obsania.jalmeDor.middletier.DataService
{
	/// <summary>
	/// Summary description for clsDataService.
	/// </summary>
	public class clsDataService_ADO: com.obsania.IDataService.IDataService
	{
		#region 类变量
		#endregion 
		/// <summary>
		/// 将传入的SQL语句和参数合成一个记入日志
		/// </summary>
		/// <param name="p_strPrepareSQL">SQL语句</param>
		/// <param name="p_alParameters">参数</param>
		/// <returns></returns>
		private string m_strGetLogSQL(string p_strPrepareSQL, params IDataParameter[] Params)
		{
            // Builds a copy of the statement for the log only: each '?' placeholder is replaced,
            // left to right, with the quoted value of the matching parameter. The command itself
            // still runs with bound parameters.
            System.Text.StringBuilder t_TempSB = new System.Text.StringBuilder(p_strPrepareSQL);
			for(int t_i = 0; t_i < Params.Length; t_i++)
			{				
				string t_TempValue = Params[t_i].Value.ToString();
				// A '?' inside a value is swapped for a marker character first, so that the next
				// IndexOf skips the values already inserted; the final Replace swaps the markers
				// back. Example: "a=? and b=?" with values "x?" and 5 becomes "a='xき' and b=?",
				// then "a='xき' and b='5'", and finally "a='x?' and b='5'".
				t_TempValue	= t_TempValue.Replace('?', 'き');
				
				string t_strSBString = t_TempSB.ToString();
				// The search always starts at the front of the current text, so the i-th parameter
				// fills the first placeholder still left, which is the i-th placeholder of the
				// original statement.
				int t_Index = t_strSBString.IndexOf('?');				
				t_TempSB.Replace("?","'" + t_TempValue + "'", t_Index , 1);				
			}
			t_TempSB.Replace('き', '?');
			return t_TempSB.ToString();
		}
		/// <summary>
		/// Fills a new DataTable from a parameterized query and returns 1, or logs the error and
		/// returns 0. Each Params entry is cast to OdbcParameter, so a parameter from another
		/// provider raises InvalidCastException and the method returns 0. ODBC binds '?' markers by
		/// position, so Params must follow the marker order.
		/// </summary>
		public long lngGetDataTableWithParameters(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData, params IDataParameter[] Params)
		{
			OdbcCommand cmdData;
			OdbcConnection connData = new OdbcConnection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
                // Logging sits inside the try block. A parameter whose Value is null therefore
                // fails while the log text is built, and the method returns 0 before any
                // connection is opened.
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataTable \r\n" + m_strGetLogSQL(strSQL,Params));
                connData.Open();
				cmdData = new OdbcCommand(strSQL,connData);
				for (int i = 0; i < Params.Length; i++ )
					cmdData.Parameters.Add((OdbcParameter)Params[i]);
				cmdData.CommandTimeout=300;
				OdbcDataAdapter adpData = new OdbcDataAdapter();
                adpData.SelectCommand = cmdData;
				// dtlData is replaced only after the connection has opened and the parameters are
				// bound. If the call fails before this point, the caller's table is left as it
				// was.
				dtlData = new DataTable();
				adpData.Fill(dtlData);
			}
			catch(Exception e)
			{
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                return 0;
            }
            connData.Close();
			return 1;
		}


        /// <summary>
        /// Executes a parameterized non-query and stores the driver's affected-row count in
        /// lngRecordsAffected. On failure that value is left unchanged and 0 is returned. Logging
        /// and parameter binding work as in lngGetDataTableWithParameters.
        /// </summary>
        public long lngExecuteParameterSQL(string strSQL, string strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
        {
            com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
            OdbcCommand cmdData;
            OdbcConnection connData = new OdbcConnection(strDSN);

            try
            {
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable \r\n" + m_strGetLogSQL(strSQL, Params));
                connData.Open();
                cmdData = new OdbcCommand(strSQL, connData);
                for (int i = 0; i < Params.Length; i++)
                    cmdData.Parameters.Add((OdbcParameter)Params[i]);
                cmdData.CommandTimeout = 300;
                lngRecordsAffected = cmdData.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Exception Detail \r\n" + e.Message);
                return 0;
            }
            connData.Close();
            return 1;
        }
        /// <summary>
        /// 查询
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strDSN"></param>
        /// <param name="lngRecordsAffected"></param>
        /// <returns></returns>
        public long lngExecuteSQL(string strSQL, string strDSN, ref long lngRecordsAffected)
        {
            // Runs strSQL unchanged, with no parameters. Only the raw SQL is logged.
            com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
            OdbcCommand cmdData;
            OdbcConnection connData = new OdbcConnection(strDSN);
            try
            {

                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteSQL \r\n" + strSQL);
                connData.Open();
                cmdData = new OdbcCommand(strSQL, connData);
                cmdData.CommandTimeout = 300;                
                lngRecordsAffected = cmdData.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                return 0;
            }
            connData.Close();
            return 1;
        }

        /// <summary>
        /// Reads through ADO rather than ODBC. strDSN is used as an ADO connection string together
        /// with credentials fixed in the call, and no command timeout is set here.
        /// </summary>
        public long lngGetDataTable(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData)
		{
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();

			/* Initialize connection to the server */
			ADODB._Connection connData = new ADODB.ConnectionClass();
			// The connection is opened before the try block, so a failure to connect is thrown to
			// the caller instead of being logged and returned as 0.
			connData.Open(strDSN,"guest","guest",0);

			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataTable \r\n" + strSQL);
				/* Using an ADODB.Recordset object for read only purpose */
				ADODB.Recordset recordSetData =	new ADODB.RecordsetClass();
				// Requests a static, read-only cursor. The OleDb adapter then copies the
				// recordset's rows into dtlData, and the recordset is closed before the
				// connection.
				recordSetData.Open(strSQL,connData,CursorTypeEnum.adOpenStatic,LockTypeEnum.adLockReadOnly,0);

				/* Fill the resultset by ADODB.Recordset object */
				System.Data.OleDb.OleDbDataAdapter adp = new System.Data.OleDb.OleDbDataAdapter();
				dtlData = new System.Data.DataTable();
				adp.Fill(dtlData,recordSetData);
				recordSetData.Close();
			}
			catch(Exception e)
			{
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                return 0;
            }
			connData.Close();
			return 1;
		}
		/// <summary>
		/// Renders the result of lngGetDataTable as XML and sets rows to its row count. On a failed
		/// query rows is 0, strData is left untouched and 0 is returned. A failed XML conversion leaves
		/// strData null, sets rows to 0 and returns 0.
		/// </summary>
		public long lngGetXMLDataTable(string strSQL,string strDSN, ref string strData,ref int rows)
		{
			long lngReturn;
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();

			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetXMLDataTable \r\n" + strSQL);
				DataTable dtlData = new DataTable();
				lngReturn = lngGetDataTable(strSQL, strDSN,true, ref dtlData);
				// This lngGetDataTable catches its own query errors and returns 0. A failure to
				// connect is thrown instead and lands in the catch below, which returns 0 without
				// setting rows.
				if (lngReturn == 0)
				{
					rows = 0;
					return 0;
				}
				strData = DataTable2Xml(dtlData ,"Data","Row");
				if (strData == null)
				{
					rows = 0;
					return 0;
				}
				rows = dtlData.Rows.Count;
			}
			catch(Exception e)
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
				return 0;
			}

			return 1;
		}

		/// <summary>
		/// Returns an open reader opened with CloseConnection, so the caller owns drdData and
		/// closing it also closes the connection. Failures are logged and rethrown rather than
		/// returned as 0.
		/// </summary>
		public long lngGetDataReader(string strSQL,string strDSN,ref IDataReader drdData)
		{
			OdbcCommand cmdData;
			OdbcConnection connData = new OdbcConnection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataReader \r\n" + strSQL);
				
				cmdData = new OdbcCommand(strSQL,connData);
				cmdData.CommandTimeout = 300;
				connData.Open();
				
				cmdData.Prepare();
                drdData = cmdData.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch(Exception e)
			{
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                throw e;
            }
			return 1;
		}


		/// <summary>
		/// Fills a new DataSet from an unparameterized query, one DataTable per result set. Returns
		/// 1, or 0 after logging a failure.
		/// </summary>
		public long lngGetDataSet(string strSQL,string strDSN,bool blnReadOnly,ref DataSet dstData)
		{
			OdbcCommand cmdData;
			OdbcConnection connData = new OdbcConnection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataSet \r\n" + strSQL);

				cmdData = new OdbcCommand(strSQL,connData);
				cmdData.CommandTimeout = 300;
				connData.Open();
				
				cmdData.Prepare();
				OdbcDataAdapter adpData = new OdbcDataAdapter();
                adpData.SelectCommand = cmdData;
				dstData = new DataSet();
				adpData.Fill(dstData);
			}
			catch(Exception e)
			{
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                return 0;
            }
            connData.Close();
			return 1;
		}

		public long lngReturnDataSetForUpdate(string strDSN,ref DataSet dstData)
		{
			return 1;
		}
		/// <summary>
		/// Converts a table into a root element with one child per row and one attribute per
		/// column, named after the column. Example: the row (1, "ab  ") under columns ID and NAME
		/// becomes &lt;Data&gt;&lt;Row ID="1" NAME="ab" /&gt;&lt;/Data&gt;. If any step throws, for
		/// instance on a column name that is not a valid XML name, it logs the error and returns
		/// null.
		/// </summary>
		private string DataTable2Xml(DataTable datatable ,string RootName, string ElementName)
		{
			//返回xml格式
			XmlDataDocument xdocument = new XmlDataDocument();
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			try
			{
				//创建xml数据的根节点对象
				xdocument.LoadXml("<" + RootName + "></" + RootName + ">");
				XmlElement ns_element = xdocument.DocumentElement;

				//遍历表格数据
				foreach(DataRow datarow in datatable.Rows)
				{
					// Rows keep table order. Each new element is inserted after the root's last
					// child; for the first row that reference is null, so the element goes first.
					XmlElement newelement = xdocument.CreateElement(ElementName);
					for( int i = 0;i <= datarow.ItemArray.Length - 1;i++)
					{
						XmlAttribute attribute = xdocument.CreateAttribute(datarow.Table.Columns[i].ColumnName);
						object str = datarow.ItemArray[i];
						// Values are trimmed strings, and DBNull becomes an empty attribute.
						// byte[] values are decoded as UTF-16 text instead and are not trimmed.
						string strValue = str.ToString().Trim();
						if(str.GetType().Equals(typeof(byte[])))
						{
							strValue = System.Text.Encoding.Unicode.GetString((byte[])str);
						}
						attribute.Value = strValue;
						newelement.Attributes.Append(attribute);
					}
					//写入数据
					ns_element.InsertAfter(newelement,ns_element.LastChild);
				}
			}
			catch(Exception e)
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
				return null;
			}
			return xdocument.OuterXml;
		}
		
        #region IDataService 成员


        long com.obsania.IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
        {
            return 0;
        }

        #endregion

        #region IDataService 成员


        long com.obsania.IDataService.IDataService.lngExecuteParameterProc(string strDSN, string strProcName, IDataParameter[] arrParams)
        {
            return 0;
        }

        #endregion

        #region IDataService 成员

        public long lngExecuteProcedureWithParams(string strProcedureName, string strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
        {
            return 1;
        }

        public long lngExecuteProcedureWithParams(string strProcedureName, string strDSN, ref long lngRecordsAffected, ArrayList p_arlParams)
        {
            return 1;
        }

        #endregion

        #region IDataService 成员


        public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, params DbType[] DbTypes)
        {
            return 0;
        }

        #endregion

        #region IDataService 成员


        public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
        {
            return 0;
        }

        #endregion

        #region IDataService 成员


        public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
        {
            return 0;
        }

        #endregion
    }
}
