/*
 * Serves the same data-service calls through the IBM DB2 provider. Each query method opens its own
 * DB2Connection from strDSN, runs the text with a 300-second timeout and closes the connection.
 * The exception is lngGetDataReader, which hands its connection to the returned reader. Query
 * failures are logged to log.txt and rethrown, so a call that returns at all has succeeded and
 * returns 1. Parameterized methods also log each value before binding. convertDataReaderToDataSet
 * is a standalone static helper that copies an Oracle data reader into a DataSet.
 */
using System;
using System.Data;
using Oracle.DataAccess.Client;
using IBM.Data.DB2;

namespace com.obsania.jalmeDor.middletier.DataService
{
	/// <summary>
	/// Summary description for clsDataService.
	/// </summary>
	public class clsDataService_DB2 : com.obsania.IDataService.IDataService
	{
		#region 类变量
		#endregion 

		#region class clsDataService 构造函数
		public clsDataService_DB2()
		{
		}
		#endregion

		/// <summary>
		/// Fills a new DataTable from a parameterized query. Each Params entry is cast to
		/// DB2Parameter and added in order. A parameter from another provider raises
		/// InvalidCastException, which is logged and rethrown like any other failure.
		/// </summary>
		public long lngGetDataTableWithParameters(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData, params IDataParameter[] Params)
		{
			DB2Command cmdData;
			DB2Connection connData = new DB2Connection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataTableWithParameters \r\n" + strSQL);
                // Builds the value log line. For example, values "abc" and 5 give "0: = abc ; 1: =
                // 5 ; ". A parameter whose Value is null throws here, before the connection is
                // opened.
                System.Text.StringBuilder valString = new System.Text.StringBuilder();
                for (int i = 0; i < Params.Length; i++)
                {
                    valString.Append(i.ToString());
                    valString.Append(": = ");
                    valString.Append(Params[i].Value.ToString());
                    valString.Append(" ; ");
                }
                String logStr = valString.ToString();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Values: " + logStr);
                
                connData.Open();
                
				cmdData = new DB2Command(strSQL,connData);
				for (int i = 0; i < Params.Length; i++ )
					cmdData.Parameters.Add((DB2Parameter)Params[i]);
				cmdData.CommandTimeout=300;
				DB2DataAdapter adpData = new DB2DataAdapter();
                adpData.SelectCommand = cmdData;
				dtlData = new DataTable();
				adpData.Fill(dtlData);
			}
			catch(Exception e)
			{
				connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "lngGetDataTableWithParameters Exception Detail \r\n" + e.Message);
                throw e;
            }
            connData.Close();
			return 1;
		}

        /// <summary>
        /// Copies each result set of the reader into its own DataTable, in order. The do-while
        /// handles the first result before NextResult is asked for more. The reader is read to the
        /// end but is not closed here, so the caller still owns it.
        /// </summary>
        public static DataSet convertDataReaderToDataSet(OracleDataReader reader)
        {
            DataSet dataSet = new DataSet();
            do
            {                
                DataTable schemaTable = reader.GetSchemaTable();                
                DataTable dataTable = new DataTable();
                // A result with a schema carries rows. It gets one column per schema row, built
                // from that row's ColumnName and DataType, so two result columns with the same
                // name make Columns.Add throw. A null schema means the statement returned no rows,
                // and it is recorded as a one-row table.
                if (schemaTable != null)
                {
                    // 添加DataColumn列名
                    for (int i = 0; i < schemaTable.Rows.Count; i++)
                    {
                        DataRow dataRow = schemaTable.Rows[i];
                        String columnName = (string)dataRow["ColumnName"];                        
                        DataColumn column = new DataColumn(columnName, (Type)dataRow["DataType"]);
                        dataTable.Columns.Add(column);
                    }
                    dataSet.Tables.Add(dataTable);
                    //添加行数据
                    while (reader.Read())
                    {
                        DataRow dataRow = dataTable.NewRow();
                        for (int i = 0; i < reader.FieldCount; i++)
                            dataRow[i] = reader.GetValue(i);
                        dataTable.Rows.Add(dataRow);
                    }
                }
                else
                {
                    // The column is created without a type, so it is a string column and the
                    // affected-row count is stored in it as text.
                    DataColumn column = new DataColumn("RowsAffected");                    
                    dataTable.Columns.Add(column);
                    dataSet.Tables.Add(dataTable);
                    DataRow dataRow = dataTable.NewRow();
                    dataRow[0] = reader.RecordsAffected;                    
                    dataTable.Rows.Add(dataRow);
                }
                
            } while (reader.NextResult());
            return dataSet;
        }

        public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
        {
            return 1;
        }
        /// <summary>
        /// Executes a parameterized non-query and stores the provider's affected-row count in
        /// lngRecordsAffected. Value logging and the DB2Parameter cast work as in
        /// lngGetDataTableWithParameters. On failure lngRecordsAffected is left unchanged and the
        /// exception is rethrown.
        /// </summary>
        public long lngExecuteParameterSQL(string strSQL, string strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
        {
            DB2Command cmdData;
            DB2Connection connData = new DB2Connection(strDSN);
            com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
            
            try
            {
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteParameterSQL \r\n" + strSQL);
                System.Text.StringBuilder valString = new System.Text.StringBuilder();
                for (int i = 0; i < Params.Length; i++)
                {
                    valString.Append(i.ToString());
                    valString.Append(": = ");
                    valString.Append(Params[i].Value.ToString());
                    valString.Append(" ; ");
                }
                String logStr = valString.ToString();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Values: " + logStr);

                connData.Open();
                
                cmdData = new DB2Command(strSQL, connData);
                for (int i = 0; i < Params.Length; i++)
                    cmdData.Parameters.Add((DB2Parameter)Params[i]);
                cmdData.CommandTimeout = 300;
                lngRecordsAffected = cmdData.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "lngExecuteParameterSQL Exception Detail \r\n" + e.Message);
                throw e;
            }
            connData.Close();
            return 1;
        }

		/// <summary>
		/// Runs strSQL unparameterized as a non-query. The connection, timeout, logging and rethrow
		/// handling are the same as in the other methods.
		/// </summary>
		public long lngExecuteSQL(string strSQL,string strDSN,ref long lngRecordsAffected)
		{
			DB2Command cmdData;
			DB2Connection connData = new DB2Connection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngExecuteSQL \r\n" + strSQL);
				connData.Open();
				
				cmdData = new DB2Command(strSQL,connData);
				cmdData.CommandTimeout = 300;
				lngRecordsAffected = cmdData.ExecuteNonQuery();
			}
			catch(Exception e)
			{
				connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                throw e;
            }
            connData.Close();
			return 1;
		}

		/// <summary>
		/// Fills a new DataTable from an unparameterized query. Failures are rethrown, so the
		/// method either returns 1 or throws.
		/// </summary>
		public long lngGetDataTable(string strSQL,string strDSN,bool blnReadOnly,ref DataTable dtlData)
		{
			DB2Command cmdData;
			DB2Connection connData = new DB2Connection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataTable \r\n" + strSQL);
				connData.Open();

				cmdData = new DB2Command(strSQL,connData);
				cmdData.CommandTimeout = 300;
	
				DB2DataAdapter adpData = new DB2DataAdapter();
				adpData.SelectCommand = cmdData;
				dtlData = new DataTable();
				adpData.Fill(dtlData);	
			}
			catch(Exception e)
			{
				connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                throw e;
            }
            connData.Close();
			return 1;
		}
		/// <summary>
		/// Renders the result of lngGetDataTable as XML and sets rows to its row count. Exceptions
		/// from the query are logged again here and rethrown. A failed XML conversion leaves strData
		/// null, sets rows to 0 and returns 0.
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
				throw e;
			}
			return 1;
		}

		/// <summary>
		/// Returns an open reader whose connection closes when the caller closes drdData. The
		/// connection is closed here only if opening, preparing or executing throws.
		/// </summary>
		public long lngGetDataReader(string strSQL,string strDSN,ref IDataReader drdData)
		{
			DB2Command cmdData;
			DB2Connection connData = new DB2Connection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			
			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataReader \r\n" + strSQL);
				
				cmdData = new DB2Command(strSQL,connData);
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
		/// Fills a new DataSet from an unparameterized query, one table per result set. The command
		/// is prepared after the connection has opened.
		/// </summary>
		public long lngGetDataSet(string strSQL,string strDSN,bool blnReadOnly,ref DataSet dstData)
		{			
			DB2Command cmdData;
			DB2Connection connData = new DB2Connection(strDSN);
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			
			try
			{
				logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Function Called in lngGetDataSet \r\n" + strSQL);
				
				cmdData = new DB2Command(strSQL,connData);
				cmdData.CommandTimeout = 300;
				connData.Open();
				
				cmdData.Prepare();
				DB2DataAdapter adpData = new DB2DataAdapter();
                adpData.SelectCommand = cmdData;
				dstData = new DataSet();
				adpData.Fill(dstData);
			}
			catch(Exception e)
			{
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt","Exception Detail \r\n" + e.Message);
                throw e;
            }
            connData.Close();
			return 1;
		}

		public long lngReturnDataSetForUpdate(string strDSN,ref DataSet dstData)
		{
			return 1;
		}
		/// <summary>
		/// Builds a RootName element with one ElementName child per row and one attribute per
		/// column. Values are trimmed, and byte[] values are decoded as UTF-16. Any exception is
		/// logged and returned as null, which lngGetXMLDataTable turns into a 0 return.
		/// </summary>
		private string DataTable2Xml(DataTable datatable ,string RootName, string ElementName)
		{
			//返回xml格式
			System.Xml.XmlDataDocument xdocument = new System.Xml.XmlDataDocument();
			com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();
			try
			{
				//创建xml数据的根节点对象
				xdocument.LoadXml("<" + RootName + "></" + RootName + ">");
				System.Xml.XmlElement ns_element = xdocument.DocumentElement;
				
				//遍历表格数据
				foreach(DataRow datarow in datatable.Rows)
				{
					System.Xml.XmlElement newelement = xdocument.CreateElement(ElementName);
					for( int i = 0;i <= datarow.ItemArray.Length - 1;i++)
					{
						System.Xml.XmlAttribute attribute = xdocument.CreateAttribute(datarow.Table.Columns[i].ColumnName);
						object str = datarow.ItemArray[i];
						// DBNull converts to an empty string, so null columns become empty
						// attributes.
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
        /// <summary>
        /// Follows the same steps as lngGetDataTableWithParameters; only the log labels differ. The
        /// command keeps the default CommandType of Text, so strSQL is sent to DB2 exactly as
        /// written.
        /// </summary>
        public long lngExecSPWithParameters(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData, params IDataParameter[] Params)
        {
            DB2Command cmdData;
            DB2Connection connData = new DB2Connection(strDSN);
            com.obsania.Utility.clsLogText logRecord = new com.obsania.Utility.clsLogText();

            try
            {
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Function Called in lngExecSPWithParameters \r\n" + strSQL);
                System.Text.StringBuilder valString = new System.Text.StringBuilder();
                for (int i = 0; i < Params.Length; i++)
                {
                    valString.Append(i.ToString());
                    valString.Append(": = ");
                    valString.Append(Params[i].Value.ToString());
                    valString.Append(" ; ");
                }
                String logStr = valString.ToString();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "Values: " + logStr);

                connData.Open();

                cmdData = new DB2Command(strSQL, connData);
                for (int i = 0; i < Params.Length; i++)
                    cmdData.Parameters.Add((DB2Parameter)Params[i]);
                cmdData.CommandTimeout = 300;
                DB2DataAdapter adpData = new DB2DataAdapter();
                adpData.SelectCommand = cmdData;
                dtlData = new DataTable();
                adpData.Fill(dtlData);
            }
            catch (Exception e)
            {
                connData.Close();
                logRecord.Log2File(logRecord.m_strGetFilePath + "\\log.txt", "lngExecSPWithParameters Exception Detail \r\n" + e.Message);
                throw e;
            }
            connData.Close();
            return 1;
        }

        #region IDataService 成员


        long com.obsania.IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
        {
            return 0;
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
