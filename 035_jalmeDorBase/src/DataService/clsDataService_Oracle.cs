using System;
using System.Data;
using System.Text;
using System.Xml;
using jalmeDor.Pub.Utility;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;

namespace jalmeDor.Base.DataService
{
	/// <summary>
	/// 提供Oracle的DataService (Oracle.DataAccess.Client)
	/// 成功返回1, 出错时记录日志后抛出异常
	/// </summary>
	public class clsDataService_Oracle : jalmeDor.Base.IDataService.IDataService
	{
		public clsDataService_Oracle()
		{
		}

		/// <summary>
		/// 把参数值写成日志用的字符串, 如 "0: = 5 ; 1: = A ; "
		/// </summary>
		private static string m_strGetLogValues(IDataParameter[] Params)
		{
			StringBuilder sbValues = new StringBuilder();
			for (int i = 0; Params != null && i < Params.Length; i++)
			{
				sbValues.Append(i.ToString());
				sbValues.Append(": = ");
				sbValues.Append(Params[i].Value == null ? string.Empty : Params[i].Value.ToString());
				sbValues.Append(" ; ");
			}
			return sbValues.ToString();
		}

		/// <summary>
		/// 执行带参数的查询, 结果放入DataTable
		/// </summary>
		public long lngGetDataTableWithParameters(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData, params IDataParameter[] Params)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTableWithParameters \r\n" + strSQL);
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Values: " + m_strGetLogValues(Params));
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				// ODP.NET按位置绑定: Params的顺序即 :1, :2 ... 的顺序
				for (int i = 0; i < Params.Length; i++)
				{
					objCmd.Parameters.Add(Params[i]);
				}
				objCmd.CommandTimeout = 300;
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLog.LogError("lngGetDataTableWithParameters Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		/// <summary>
		/// 把读取器的各个结果转换为DataSet的各个表(存储过程返回游标时使用)
		/// </summary>
		public static DataSet convertDataReaderToDataSet(OracleDataReader reader)
		{
			DataSet dstData = new DataSet();
			do
			{
				DataTable schemaTable = reader.GetSchemaTable();
				DataTable dataTable = new DataTable();
				if (schemaTable != null)
				{
					for (int i = 0; i < schemaTable.Rows.Count; i++)
					{
						DataRow dataRow = schemaTable.Rows[i];
						dataTable.Columns.Add(new DataColumn((string)dataRow["ColumnName"], (Type)dataRow["DataType"]));
					}
					dstData.Tables.Add(dataTable);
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
					// 没有返回记录: 一行RowsAffected
					dataTable.Columns.Add(new DataColumn("RowsAffected"));
					dstData.Tables.Add(dataTable);
					DataRow dataRow = dataTable.NewRow();
					dataRow[0] = reader.RecordsAffected;
					dataTable.Rows.Add(dataRow);
				}
			}
			while (reader.NextResult());
			return dstData;
		}

		/// <summary>
		/// 执行存储过程; 输出的游标参数读成DataSet放回参数的Value
		/// </summary>
		public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
		{
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteParameterProc \r\n" + strSQL);
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Values: " + m_strGetLogValues(Params));
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				for (int i = 0; i < Params.Length; i++)
				{
					objCmd.Parameters.Add(Params[i]);
				}
				objCmd.CommandTimeout = 300;
				objCmd.CommandType = CommandType.StoredProcedure;
				objConn.Open();
				objCmd.ExecuteNonQuery();
				for (int i = 0; i < Params.Length; i++)
				{
					OracleParameter objParam = (OracleParameter)Params[i];
					if (objParam.OracleDbType == OracleDbType.RefCursor && objParam.Value is OracleRefCursor)
					{
						objParam.Value = convertDataReaderToDataSet(((OracleRefCursor)objParam.Value).GetDataReader());
					}
				}
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLog.LogError("lngExecuteParameterProc Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		/// <summary>
		/// 执行带参数的非查询语句, lngRecordsAffected返回影响的行数
		/// </summary>
		public long lngExecuteParameterSQL(string strSQL, string strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteParameterSQL \r\n" + strSQL);
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Values: " + m_strGetLogValues(Params));
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				for (int i = 0; i < Params.Length; i++)
				{
					objCmd.Parameters.Add(Params[i]);
				}
				objCmd.CommandTimeout = 300;
				objConn.Open();
				lngRecordsAffected = objCmd.ExecuteNonQuery();
			}
			catch (Exception objException)
			{
				objLog.LogError("lngExecuteParameterSQL Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		/// <summary>
		/// 执行非查询语句(原样执行, 不转换'?')
		/// </summary>
		public long lngExecuteSQL(string strSQL, string strDSN, ref long lngRecordsAffected)
		{
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteSQL \r\n" + strSQL);
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				objCmd.CommandTimeout = 300;
				objConn.Open();
				lngRecordsAffected = objCmd.ExecuteNonQuery();
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLog.LogError("Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		/// <summary>
		/// 执行查询, 结果放入DataTable
		/// </summary>
		public long lngGetDataTable(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				objCmd.CommandTimeout = 300;
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLog.LogError("Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		/// <summary>
		/// 执行查询, 结果转为XML字符串 &lt;Data&gt;&lt;Row 列="值" /&gt;&lt;/Data&gt;
		/// </summary>
		public long lngGetXMLDataTable(string strSQL, string strDSN, ref string strData, ref int rows)
		{
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetXMLDataTable \r\n" + strSQL);
				DataTable dtlData = new DataTable();
				if (lngGetDataTable(strSQL, strDSN, true, ref dtlData) == 0)
				{
					rows = 0;
					return 0;
				}
				strData = DataTable2Xml(dtlData, "Data", "Row");
				rows = dtlData.Rows.Count;
			}
			catch (Exception objException)
			{
				objLog.LogError("Exception Detail \r\n" + objException.Message);
				throw;
			}
			return 1;
		}

		/// <summary>
		/// 执行查询, 返回读取器; 连接在调用者关闭读取器时关闭
		/// </summary>
		public long lngGetDataReader(string strSQL, string strDSN, ref IDataReader drdData)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataReader \r\n" + strSQL);
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				objCmd.CommandTimeout = 300;
				objConn.Open();
				objCmd.Prepare();
				drdData = objCmd.ExecuteReader(CommandBehavior.CloseConnection);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objConn.Dispose();
				objLog.LogError("Exception Detail \r\n" + objException.Message);
				throw;
			}
			return 1;
		}

		/// <summary>
		/// 执行查询, 每个结果为DataSet的一个表
		/// </summary>
		public long lngGetDataSet(string strSQL, string strDSN, bool blnReadOnly, ref DataSet dstData)
		{
			strSQL = strGetOracleSQLPara(strSQL);
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataSet \r\n" + strSQL);
				OracleCommand objCmd = new OracleCommand(strSQL, objConn);
				objCmd.CommandTimeout = 300;
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dstData = new DataSet();
				objConn.Open();
				odaData.Fill(dstData);
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLog.LogError("Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		public long lngReturnDataSetForUpdate(string strDSN, ref DataSet dstData)
		{
			return 1;
		}

		/// <summary>
		/// DataTable转为XML: 每行一个元素, 每列一个属性
		/// </summary>
		private string DataTable2Xml(DataTable datatable, string RootName, string ElementName)
		{
			XmlDocument xmldoc = new XmlDocument();
			xmldoc.LoadXml("<" + RootName + "></" + RootName + ">");
			XmlElement root = xmldoc.DocumentElement;
			foreach (DataRow dr in datatable.Rows)
			{
				XmlElement element = xmldoc.CreateElement(ElementName);
				for (int pos = 0; pos < dr.ItemArray.Length; pos++)
				{
					XmlAttribute attribute = xmldoc.CreateAttribute(dr.Table.Columns[pos].ColumnName);
					object dbValue = dr.ItemArray[pos];
					string value = dbValue.ToString().Trim();
					if (dbValue is byte[])
					{
						value = Encoding.Unicode.GetString((byte[])dbValue);
					}
					attribute.Value = value;
					element.Attributes.Append(attribute);
				}
				root.InsertAfter(element, root.LastChild);
			}
			return xmldoc.OuterXml;
		}

		/// <summary>
		/// 把'?'依次换成Oracle的绑定变量 :1, :2 ... (单引号内的'?'不换)
		/// </summary>
		private string strGetOracleSQLPara(string strSQL)
		{
			StringBuilder sbSQL = new StringBuilder(strSQL.Length + 16);
			int intCounter = 1;
			bool blnInQuote = false;
			foreach (char ch in strSQL)
			{
				if (ch == '\'')
				{
					blnInQuote = !blnInQuote;
				}
				if (ch == '?' && !blnInQuote)
				{
					sbSQL.Append(':').Append(intCounter++);
				}
				else
				{
					sbSQL.Append(ch);
				}
			}
			return sbSQL.ToString();
		}

		/// <summary>
		/// 与lngGetDataTableWithParameters相同
		/// </summary>
		public long lngExecSPWithParameters(string strSQL, string strDSN, bool blnReadOnly, ref DataTable dtlData, params IDataParameter[] Params)
		{
			return lngGetDataTableWithParameters(strSQL, strDSN, blnReadOnly, ref dtlData, Params);
		}

		/// <summary>
		/// 执行存储过程(只加入OracleParameter参数; DateTime值按Date类型传)
		/// </summary>
		long jalmeDor.Base.IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
		{
			OracleConnection objConn = new OracleConnection(strDSN + ";enlist=false");
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in lngExecSPWithParameters \r\n" + strProcName);
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Values: " + (arrParams == null ? "无参数" : m_strGetLogValues(arrParams)));
				OracleCommand objCmd = new OracleCommand(strProcName, objConn);
				objCmd.CommandType = CommandType.StoredProcedure;
				for (int i = 0; arrParams != null && i < arrParams.Length; i++)
				{
					OracleParameter objParam = arrParams[i] as OracleParameter;
					if (objParam == null)
					{
						continue;
					}
					if (objParam.Value is DateTime)
					{
						objParam.OracleDbType = OracleDbType.Date;
					}
					objCmd.Parameters.Add(objParam);
				}
				objConn.Open();
				objCmd.ExecuteNonQuery();
			}
			catch (Exception objException)
			{
				objConn.Close();
				objLog.LogError("lngExecSPWithParameters Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Dispose();
			}
			return 1;
		}

		/// <summary>
		/// 数组绑定批量执行: p_arlValues[k]为第k+1个参数各行的值
		/// </summary>
		/// <returns>有行受影响返回1, 否则0</returns>
		public long m_lngSaveArrayWithParameters(string p_strSQL, string p_strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
		{
			return m_lngSaveArray(p_strSQL, p_strDSN, p_arlValues, ref lngRecordsAffected, m_enmConvertDbTypeToOracleDbType(DbTypes));
		}

		public long m_lngSaveArrayWithParameters(string p_strSQL, string p_strDSN, object[][] p_arlValues, params DbType[] DbTypes)
		{
			long lngRecordsAffected = 0;
			return m_lngSaveArrayWithParameters(p_strSQL, p_strDSN, p_arlValues, ref lngRecordsAffected, DbTypes);
		}

		/// <summary>
		/// 同m_lngSaveArrayWithParameters, 类型为OracleDbType(或DbType)
		/// </summary>
		public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params Enum[] DbTypes)
		{
			OracleDbType[] objOracleDbType = new OracleDbType[DbTypes.Length];
			for (int i = 0; i < DbTypes.Length; i++)
			{
				objOracleDbType[i] = DbTypes[i] is DbType
					? m_enmConvertDbTypeToOracleDbType(new DbType[] { (DbType)DbTypes[i] })[0]
					: (OracleDbType)DbTypes[i];
			}
			return m_lngSaveArray(strSQL, strDSN, p_arlValues, ref lngRecordsAffected, objOracleDbType);
		}

		public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, params Enum[] DbTypes)
		{
			long lngRecordsAffected = 0;
			return m_lngSaveArrayWithParametersExt(strSQL, strDSN, p_arlValues, ref lngRecordsAffected, DbTypes);
		}

		private long m_lngSaveArray(string p_strSQL, string p_strDSN, object[][] p_arlValues, ref long lngRecordsAffected, OracleDbType[] p_objOracleDbType)
		{
			lngRecordsAffected = 0;
			string strNewSQL = strGetOracleSQLPara(p_strSQL);
			OracleCommand objCmd = null;
			OracleConnection objConn = new OracleConnection(p_strDSN);
			clsLogText objLog = new clsLogText();
			long lngReturn = 0;
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in m_lngSaveArrayWithParameters \r\n" + strNewSQL);
				StringBuilder sbValues = new StringBuilder();
				for (int intRow = 0; intRow < p_arlValues[0].Length; intRow++)
				{
					sbValues.Append("Array " + intRow + ":-----------------------" + Environment.NewLine);
					for (int intCol = 0; intCol < p_arlValues.Length; intCol++)
					{
						sbValues.Append((intCol + 1).ToString());
						sbValues.Append(": = ");
						sbValues.Append(p_arlValues[intCol][intRow]);
						sbValues.Append(" ; ");
					}
					sbValues.AppendLine();
				}
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Values: \n\r" + sbValues.ToString());
				objCmd = new OracleCommand(strNewSQL, objConn);
				objCmd.ArrayBindCount = p_arlValues[0].Length;
				for (int i = 0; i < p_objOracleDbType.Length; i++)
				{
					OracleParameter objParam = new OracleParameter(Convert.ToString(i + 1), p_objOracleDbType[i]);
					objParam.Direction = ParameterDirection.Input;
					objParam.Value = p_arlValues[i];
					objCmd.Parameters.Add(objParam);
				}
				objConn.Open();
				lngRecordsAffected = objCmd.ExecuteNonQuery();
				if (lngRecordsAffected > 0)
				{
					lngReturn = 1;
				}
			}
			catch (Exception objException)
			{
				objLog.LogError("m_lngSaveArrayWithParameters Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Close();
				if (objCmd != null)
				{
					objCmd.Dispose();
				}
				objConn.Dispose();
			}
			return lngReturn;
		}

		/// <summary>
		/// DbType -> OracleDbType
		/// </summary>
		private OracleDbType[] m_enmConvertDbTypeToOracleDbType(DbType[] p_enmDbType)
		{
			OracleDbType[] objOracleDbType = new OracleDbType[p_enmDbType.Length];
			for (int i = 0; i < p_enmDbType.Length; i++)
			{
				switch (p_enmDbType[i])
				{
					case DbType.Date:
					case DbType.DateTime:
						objOracleDbType[i] = OracleDbType.Date;
						break;
					case DbType.StringFixedLength:
						objOracleDbType[i] = OracleDbType.Char;
						break;
					case DbType.Byte:
						objOracleDbType[i] = OracleDbType.Blob;
						break;
					case DbType.Int32:
						objOracleDbType[i] = OracleDbType.Int32;
						break;
					case DbType.Int64:
						objOracleDbType[i] = OracleDbType.Int64;
						break;
					case DbType.Double:
						objOracleDbType[i] = OracleDbType.Double;
						break;
					default:
						objOracleDbType[i] = OracleDbType.Varchar2;
						break;
				}
			}
			return objOracleDbType;
		}

		/// <summary>
		/// 执行只有一个输出游标参数的存储过程, 游标中的行放入DataTable
		/// </summary>
		public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
		{
			OracleCommand objCmd = null;
			OracleConnection objConn = new OracleConnection(strDSN);
			clsLogText objLog = new clsLogText();
			try
			{
				objLog.Log2File(objLog.m_strGetFilePath + "\\log.txt", "Function Called in m_lngGetDataTableFromProc \r\n" + strProcName);
				objCmd = new OracleCommand(strProcName, objConn);
				objCmd.CommandType = CommandType.StoredProcedure;
				objCmd.CommandTimeout = 300;
				OracleParameter ReturnParm = new OracleParameter("ReturnValue", OracleDbType.RefCursor);
				ReturnParm.Direction = ParameterDirection.Output;
				objCmd.Parameters.Add(ReturnParm);
				OracleDataAdapter odaData = new OracleDataAdapter();
				odaData.SelectCommand = objCmd;
				dtlData = new DataTable();
				objConn.Open();
				odaData.Fill(dtlData);
			}
			catch (Exception objException)
			{
				objLog.LogError("Exception Detail \r\n" + objException.Message);
				throw;
			}
			finally
			{
				objConn.Close();
				if (objCmd != null)
				{
					objCmd.Dispose();
				}
				objConn.Dispose();
			}
			return 1;
		}
	}
}
