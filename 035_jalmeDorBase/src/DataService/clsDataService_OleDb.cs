/*
 * Runs SQL text and stored procedures against an OLE DB source and hands back a DataTable, a
 * DataSet, an open reader, an XML string or an affected-row count. Each working method follows the
 * same pattern: a clsLogText instance logs the call, a new connection and command do the work with
 * a 3000-second timeout, and the connection and command are then closed and disposed.
 * Parameterized calls bind values by position, so the order of the caller's array must match the
 * order of the ? markers in the SQL. lngGetXMLDataTable runs lngGetDataTable and then passes the
 * table to DataTable2Xml. Calls share no state except the log file they append to.
 */
using System;
using System.Xml;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace jalmeDor.Base.DataService
{
	/// <summary>
	/// OLE DB implementation of IDataService. Each call opens its own connection from strDSN and
	/// closes it before returning, except lngGetDataReader, whose returned reader closes the
	/// connection when the reader is closed. Errors are written to log.txt under the clsLogText path and then
	/// rethrown, except in lngGetXMLDataTable. Methods that run a command return 1 when it
	/// succeeds.
	/// </summary>
	public class clsDataService_OleDb : jalmeDor.Base.IDataService.IDataService
	{
        /// <summary>
        /// Builds a readable copy of the SQL for the log by putting each parameter value, in single
        /// quotes, in place of the next ? from the left. For "A=? AND B=?" with values "x?" and 5,
        /// the result is "A='x?' AND B='5'". Values beyond the number of markers are dropped, and
        /// markers beyond the number of values stay as ?.
        /// </summary>
        private string m_strGetLogSQL(string p_strPrepareSQL, params IDataParameter[] Params)
        {
            StringBuilder sbLogSQL = new StringBuilder(p_strPrepareSQL);
            for (int intI = 0; intI < Params.Length; intI++)
            {
                // A parameter whose Value is null makes ToString throw, so the whole call fails
                // before the connection is opened.
                string strTmpVal = Params[intI].Value.ToString();
                // A ? inside a value is swapped for き for now, so the next IndexOf finds the next
                // marker in the SQL and not one that came in with an earlier value.
                strTmpVal = strTmpVal.Replace('?', 'き'); //替换掉问号
                string strExp = sbLogSQL.ToString();
                // The search runs on a fresh copy of the builder each time because earlier
                // replacements have shifted the positions of the remaining markers.
                int intFIndex = strExp.IndexOf('?');
                if (intFIndex >= 0)
                {
                    sbLogSQL.Replace("?", "'" + strTmpVal + "'", intFIndex, 1);
                }
            }
            // Turns the placeholder back into ? so the logged values read as they were passed.
            sbLogSQL.Replace('き', '?');
            return sbLogSQL.ToString();
        }

        private string strGetSQLServerSQLPara(string strSQL)
        {
            return strSQL;
        }

        /// <summary>
        /// Fills a new DataTable from a query whose ? markers take Params in array order. On
        /// success dtlData is replaced and 1 is returned; on failure the error is logged and the
        /// exception reaches the caller.
        /// </summary>
        public long lngGetDataTableWithParameters(string strSQL, string strDSN, bool blnReadOnly,ref DataTable dtlData, params IDataParameter[] Params)
		{
			long  lngRet=1;
            strSQL = strGetSQLServerSQLPara(strSQL);
			OleDbCommand oleDbCommand1=null;
			OleDbConnection oleDbConnection1= new OleDbConnection(strDSN);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
			try
			{
                // The log shows the SQL with the values filled in, but only the original strSQL
                // and the parameter objects go to the database.
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataTable \r\n" + m_strGetLogSQL(strSQL,Params));
                oleDbConnection1.Open();
				oleDbCommand1= new OleDbCommand(strSQL,oleDbConnection1);
				for(int i=0;i<Params.Length;i++)
				{
					// Renames the caller's own parameter objects to @1, @2 and so on. OLE DB binds
					// by position, so these names are for labeling only and the array order is
					// what decides binding.
					Params[i].ParameterName="@" + (i+1).ToString() ;
					oleDbCommand1.Parameters.Add(Params[i]);
				}
				// CommandTimeout is in seconds, so 3000 allows a query to run for up to 50 minutes
				// before it fails.
				oleDbCommand1.CommandTimeout=3000;
				OleDbDataAdapter oleDbDataAdapter1= new OleDbDataAdapter();
				oleDbDataAdapter1.SelectCommand=oleDbCommand1;
				dtlData = new DataTable();
				// Fill opens and closes the connection only if it was closed, so here it uses the
				// connection that was opened above, and the finally block closes it.
				oleDbDataAdapter1.Fill(dtlData);
			}
			catch(Exception ex)
			{
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw ex;
			}
			finally
			{
				// Runs whether the call succeeded or failed. The connection is closed, the command
				// is disposed and the connection is disposed.
				if(oleDbConnection1 != null)
					oleDbConnection1.Close();
					if(oleDbCommand1 !=null)
						oleDbCommand1.Dispose();
					oleDbConnection1.Dispose();
			}
			return 	lngRet;
		}



        public long lngExecuteParameterProc(string strSQL, string strDSN, params IDataParameter[] Params)
        {

            return 0;
        }


        //参数查询
        public long lngExecuteParameterSQL(string strSQL, string strDSN, ref long lngRecordsAffected, params IDataParameter[] Params)
        {
            // Runs a parameterized statement that returns no rows and passes back the provider's
            // affected-row count. The return value is 1 on success; any failure is rethrown.
            long lngRet = 1;
            strSQL = strGetSQLServerSQLPara(strSQL);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            OleDbCommand oleDbCommand1 = null;
            OleDbConnection oleDbConnection1 = new OleDbConnection(strDSN);
            try
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);
                // Logs the values by index, starting from zero. Values "a" and 7 are logged as "0:
                // = a ; 1: = 7 ; ". A parameter with a null Value throws here, and the exception
                // goes through the catch below.
                StringBuilder sb = new StringBuilder();
                int iParaCount;
                for (iParaCount = 0; iParaCount < Params.Length; iParaCount++)
                {
                    sb.Append(iParaCount.ToString());
                    sb.Append(": = ");
                    sb.Append(Params[iParaCount].Value.ToString());
                    sb.Append(" ; ");
                }
                string sParams = sb.ToString();
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Values: " + sParams);
                oleDbConnection1.Open();
                oleDbCommand1 = new OleDbCommand(strSQL, oleDbConnection1);
                oleDbCommand1.CommandTimeout = 3000;
                for (int i = 0; i < Params.Length; i++)
                {
                    // Parameters are added after the timeout is set, but the order of addition
                    // still follows the array, so the first value binds to the first ?.
                    Params[i].ParameterName = "@" + (i + 1).ToString();
                    oleDbCommand1.Parameters.Add(Params[i]);
                }
                // ExecuteNonQuery gives -1 for statements that are not INSERT, UPDATE or DELETE,
                // so callers cannot take this count as a row count for every statement.
                lngRecordsAffected = oleDbCommand1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "ODBC Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (oleDbCommand1 != null)
                    oleDbCommand1.Dispose();
                oleDbConnection1.Dispose();
            }
            return lngRet;
        }

        //将执行无返回数据的SQL语句，如UPDATE或INSERT.返回收影响的行数
        public long lngExecuteSQL(string strSQL, string strDSN, ref long lngRecordsAffected)
        {
            // Runs SQL text with no parameters and passes back the affected-row count through the
            // ref argument. Any failure is rethrown after it is logged.
            long lngRet = 1;
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            OleDbCommand oleDbCommand1 = null;
            OleDbConnection oleDbConnection1 = new OleDbConnection(strDSN);
            try
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngExecuteSQL \r\n" + strSQL);
                oleDbConnection1.Open();
                oleDbCommand1 = new OleDbCommand(strSQL, oleDbConnection1);
                oleDbCommand1.CommandTimeout = 3000;
                lngRecordsAffected = oleDbCommand1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (oleDbCommand1 != null)
                    oleDbCommand1.Dispose();
                oleDbConnection1.Dispose();
            }
            return lngRet;
        }

        //创建一个新的DataTable对象，运行制定的SQL语句查询数据库，并将结果填充到DataTable中。返回DataTable
        public long lngGetDataTable(string strSQL, string strDSN, bool blnReadOnly,ref DataTable dtlData)
        {
            // Fills a new DataTable from SQL text with no parameters. lngGetXMLDataTable depends
            // on this method to throw when the query fails instead of returning a failure code.
            long lngRet = 1;
            strSQL = strGetSQLServerSQLPara(strSQL);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            OleDbCommand oleDbCommand1 = null;
            OleDbConnection oleDbConnection1 = new OleDbConnection(strDSN);
            try
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);
                oleDbConnection1.Open();
                oleDbCommand1 = new OleDbCommand(strSQL, oleDbConnection1);
                oleDbCommand1.CommandTimeout = 3000;
                OleDbDataAdapter oleDbDataAdapter1 = new OleDbDataAdapter();
                oleDbDataAdapter1.SelectCommand = oleDbCommand1;
                // A new table is created for each call, so any DataTable the caller passed in by
                // ref is replaced and not appended to.
                dtlData = new DataTable();
                oleDbDataAdapter1.Fill(dtlData);
            }
            catch (Exception ex)
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (oleDbCommand1 != null)
                    oleDbCommand1.Dispose();
                oleDbConnection1.Dispose();
            }
            return lngRet;
        }

        //将查询结果中的数据转换后以xml格式返回，及添加了返回数据的行数的接口
        public long lngGetXMLDataTable(string strSQL, string strDSN, ref string strData, ref int rows)
        {
            strSQL = strGetSQLServerSQLPara(strSQL);
            // Unlike the other methods, this one does not throw. Any failure in the query or in
            // building the XML is logged and turned into a return value of 0, and in that case
            // strData and rows are left as they were.
            long lngRet =0;
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngGetXMLDataTable \r\n" + strSQL);
                DataTable dtTbl = new DataTable();
                // lngGetDataTable logs its own failure before throwing, so a failed query is
                // written to the log twice, once there and once in the catch below.
                lngRet = this.lngGetDataTable(strSQL, strDSN,true,ref dtTbl);
                if (lngRet == 0)
                {
                    rows = 0;
                    return lngRet;
                }
                // Produces a Data root with one Row element per result row, as described on
                // DataTable2Xml. rows is set only after the XML has been built.
                strData = DataTable2Xml(dtTbl, "Data", "Row");
                rows = dtTbl.Rows.Count;
            }
            catch (Exception ex)
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                return 0;
            }
            return 1;
        }
		/// <summary>
		/// Returns an open reader whose connection closes when the reader is closed. The caller
		/// must close drdData, or the connection stays open.
		/// </summary>
		public long lngGetDataReader(string strSQL,string strDSN,ref IDataReader drdData)
		{
			long lngRet=1;
            strSQL = strGetSQLServerSQLPara(strSQL);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
			OleDbCommand oleDbCommand1=null;
			OleDbConnection oleDbConnection1= new OleDbConnection(strDSN);
			// The flag is set only after ExecuteReader succeeds, so the finally block cleans up on
			// failure and leaves the connection open on success for the reader to use.
			bool blnReaderReturned=false;
			try
			{
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataReader \r\n" + strSQL);
                oleDbCommand1 = new OleDbCommand(strSQL,oleDbConnection1);
				oleDbCommand1.CommandTimeout=3000;
				oleDbConnection1.Open();
				// Prepare needs an open connection, which is why Open comes before it.
				oleDbCommand1.Prepare();
				// CloseConnection ties the connection's lifetime to the reader. The command is not
				// disposed on this path.
				drdData=oleDbCommand1.ExecuteReader(CommandBehavior.CloseConnection); 
				blnReaderReturned=true;
			}
			catch(Exception ex)
			{
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw ex;
			}
			finally
			{
				// On success nothing is closed here, because closing the connection would make the
				// returned reader unusable.
				if(!blnReaderReturned)
				{
					if(oleDbConnection1 != null)
						oleDbConnection1.Close();
					if(oleDbCommand1 !=null)
						oleDbCommand1.Dispose();
					oleDbConnection1.Dispose();
				}
			}
			return 	lngRet;
		}
	
		//创建数据集DataSet，运行制定的SQL语句查询数据库，并将结果填充到DataSet中，返回DataSet 
		//用于多表联查
		public long lngGetDataSet(string strSQL, string strDSN, bool blnReadOnly, ref DataSet dstData)
		{
			// Fills a new DataSet from SQL text. The result is 1 on success; any failure is
			// rethrown after it is logged.
			long lngRet=1;
            strSQL = strGetSQLServerSQLPara(strSQL);
			OleDbCommand oleDbCommand1=null;
			OleDbConnection oleDbConnection1= new OleDbConnection(strDSN);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
			try
			{
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngGetDataSet \r\n" + strSQL);
                oleDbCommand1 = new OleDbCommand(strSQL,oleDbConnection1);
				oleDbCommand1.CommandTimeout=3000;
				oleDbConnection1.Open();
				oleDbCommand1.Prepare();
			    OleDbDataAdapter oleDbDataAdapter1=new OleDbDataAdapter(); 
				oleDbDataAdapter1.SelectCommand=oleDbCommand1;
				dstData= new DataSet();
				// When the SQL returns several result sets, Fill adds one table per set, named
				// Table, Table1 and so on in order.
				oleDbDataAdapter1.Fill(dstData);
			}
			catch(Exception ex)
			{
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
				throw ex;
			}
			finally
			{
				if(oleDbConnection1 != null)
					oleDbConnection1.Close();
				if(oleDbCommand1 !=null)
					oleDbCommand1.Dispose();
				oleDbConnection1.Dispose();
			}
			return 	lngRet;		
		}


		public long lngReturnDataSetForUpdate(string strDSN,ref DataSet dstData)
		{
			long lngRet=1;
			return lngRet;
		}

        /// <summary>
        /// Turns each row into an ElementName element under a RootName root, with one attribute per
        /// column named after the column. Columns ID and NAME holding 1 and " Ann " give
        /// &lt;Data&gt;&lt;Row ID="1" NAME="Ann" /&gt;&lt;/Data&gt;. An empty table yields only the
        /// root element. If building fails, the error is logged and rethrown.
        /// </summary>
        private string DataTable2Xml(DataTable datatable, string RootName, string ElementName)
        {
            XmlDataDocument xmldoc = new XmlDataDocument();      //新建XML文档  
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                // The root is built from the name text by LoadXml, so RootName must be a valid XML
                // element name, or LoadXml throws and the error is logged and rethrown.
                xmldoc.LoadXml("<" + RootName + "></" + RootName + ">");     //创建根节点，并命名
                XmlElement elemRoot = xmldoc.DocumentElement;     //获取该节点
                foreach (DataRow datarow in datatable.Rows)        //记录表示数据
                {
                    XmlElement elemData = xmldoc.CreateElement(ElementName);     //在DOC创建一个行节点
                    for (int n = 0; n <= datarow.ItemArray.Length - 1; n++)
                    {
                        XmlAttribute att = xmldoc.CreateAttribute(datarow.Table.Columns[n].ColumnName);      //设置行节点的属性
                        object colData = datarow.ItemArray[n];
                        // A DBNull cell becomes an empty attribute value, and other cells have
                        // their leading and trailing spaces removed.
                        string rstr = colData.ToString().Trim();
                        // A byte array cell would otherwise appear as its type name, so it is
                        // decoded as UTF-16 text. That text is not trimmed.
                        if (colData.GetType().Equals(typeof(byte[])))
                        {
                            rstr = Encoding.Unicode.GetString((byte[])colData);
                        }
                        att.Value = rstr;
                        elemData.Attributes.Append(att);
                    }
                    // For the first row LastChild is null, and InsertAfter with a null reference
                    // node inserts at the start. Each later row goes after the last one, so the
                    // elements keep the order of the table rows.
                    elemRoot.InsertAfter(elemData, elemRoot.LastChild);        //插入节点在最后
                }
            }
            catch (Exception ex)
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw;
            }
            return xmldoc.OuterXml;
        }

        #region

        /// <summary>
        /// Explicit interface implementation, so it can be called only through an IDataService
        /// reference. It runs the named procedure with CommandType.StoredProcedure and returns 1,
        /// or rethrows after logging.
        /// </summary>
        long jalmeDor.Base.IDataService.IDataService.lngExecuteProc(string strDSN, string strProcName, IDataParameter[] arrParams)
        {
            long lngRet = 1;
            OleDbCommand oleDbCommand1 = null;
            //执行无参数存储过程时，使用C#语法时带{}的格式执行
            string sql1 = strProcName;
            int i;
            // arrParams is read here before any null check, so a null array throws at this point,
            // outside the try block, and nothing is logged.
            if (arrParams.Length == 0)
            {
                sql1 = "{ CALL " + sql1 + " }";
            }
            else
            {
                sql1 = "{ CALL " + sql1 + "(? ";
                for (i = 0; i < arrParams.Length - 1; i++)
                {
                    sql1 = sql1 + ",? ";
                }
                sql1 += " )}";
            }
            OleDbConnection oleDbConnection1 = new OleDbConnection(strDSN);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in lngExecSPWithParameters \r\n" + strProcName);
                StringBuilder sb = new StringBuilder();
                int iParaCount;
                for (iParaCount = 0; iParaCount < arrParams.Length; iParaCount++)
                {
                    sb.Append(iParaCount.ToString());
                    sb.Append(": = ");
                    sb.Append(arrParams[iParaCount].Value.ToString());
                    sb.Append(" ; ");
                }
                string sParams = sb.ToString();
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Values: " + sParams);
                oleDbConnection1.Open();
                oleDbCommand1 = new OleDbCommand(strProcName, oleDbConnection1);
                oleDbCommand1.CommandType = CommandType.StoredProcedure;
                if (arrParams != null && arrParams.Length >= 0)
                {
                    for (int k = 0; k < arrParams.Length; k++)
                    {
                        // Only OleDbParameter instances are bound. Any other IDataParameter in the
                        // array is skipped without notice, so the values that remain shift left in
                        // position.
                        OleDbParameter oledbParameter1 = arrParams[k] as OleDbParameter;
                        if (oledbParameter1 != null)
                        {
                            oleDbCommand1.Parameters.Add(arrParams[k]);
                        }
                    }
                }

                // Any rows or output the procedure returns are ignored, and the return value is 1
                // regardless of the row count.
                oleDbCommand1.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "lngExecSPWithParameters Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (oleDbCommand1 != null)
                    oleDbCommand1.Dispose();
                oleDbConnection1.Dispose();
            }
            return lngRet;
        }

        public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, params DbType[] DbTypes)
        {
            return 0;
        }

        public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, params Enum[] DbTypes)
        {
            return 0;
        }

        /// <summary>
        /// Fills a new DataTable from a stored procedure that takes no parameters. The command is
        /// set up first and the connection is opened just before Fill.
        /// </summary>
        public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData)
        {
            OleDbCommand oleDBCommand1 = null;
            OleDbConnection oleDbConnection1 = new OleDbConnection(strDSN);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in m_lngGetDataTableFromProc \r\n" + strProcName);
                oleDBCommand1 = new OleDbCommand(strProcName, oleDbConnection1);
                oleDBCommand1.CommandType = CommandType.StoredProcedure;
                oleDBCommand1.CommandTimeout = 3000;
                OleDbDataAdapter oleDbDataAdapter1 = new OleDbDataAdapter();
                oleDbDataAdapter1.SelectCommand = oleDBCommand1;
                dtlData = new DataTable();
                oleDbConnection1.Open();
                oleDbDataAdapter1.Fill(dtlData);
            }
            catch (Exception ex)
            {
                // Closing here and again in the finally block does no harm, because Close on a
                // connection that is already closed does nothing.
                oleDbConnection1.Close();
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (oleDBCommand1 != null)
                    oleDBCommand1.Dispose();
                oleDbConnection1.Dispose();
            }
            return 1;
        }

        public long m_lngSaveArrayWithParameters(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params DbType[] DbTypes)
        {
            return 0;
        }

        public long m_lngSaveArrayWithParametersExt(string strSQL, string strDSN, object[][] p_arlValues, ref long lngRecordsAffected, params Enum[] DbTypes)
        {
            return 0;
        }

        /// <summary>
        /// Same as the overload without parameters, but binds Params to the procedure in array
        /// order before the table is filled.
        /// </summary>
        public long m_lngGetDataTableFromProc(string strDSN, string strProcName, ref DataTable dtlData, params IDataParameter[] Params)
        {
            OleDbCommand oleDBCommand1 = null;
            OleDbConnection oleDbConnection1 = new OleDbConnection(strDSN);
            jalmeDor.Pub.Utility.clsLogText lt = new jalmeDor.Pub.Utility.clsLogText();
            try
            {
                //执行无参数存储过程时，使用C#语法时带{}的格式执行
                string sql1 = strProcName;
                int i;
                // Builds the ODBC call text for the log only. With three parameters it reads "{
                // CALL P(? ,? ,?  )}", and with none it reads "{ CALL P }". The command itself
                // runs strProcName as a stored procedure.
                if (Params.Length == 0)
                {
                    sql1 = "{ CALL " + sql1 + " }";
                }
                else
                {
                    sql1 = "{ CALL " + sql1 + "(? ";
                    for (i = 0; i < Params.Length - 1; i++)
                    {
                        sql1 = sql1 + ",? ";
                    }
                    sql1 += " )}";
                }
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Function Called in m_lngGetDataTableFromProc \r\n" + sql1);
                oleDBCommand1 = new OleDbCommand(strProcName, oleDbConnection1);
                oleDBCommand1.CommandType = CommandType.StoredProcedure;
                for (i = 0; i < Params.Length; i++)
                {
                    // A null Value is replaced with DBNull.Value so the provider sends a database
                    // NULL instead of treating the parameter as missing. This changes the caller's
                    // parameter object.
                    if (Params[i].Value == null)
                        Params[i].Value = System.DBNull.Value;
                    oleDBCommand1.Parameters.Add(Params[i]);
                }
                oleDBCommand1.CommandTimeout = 3000;
                OleDbDataAdapter oleDbDataAdapter1 = new OleDbDataAdapter();
                oleDbDataAdapter1.SelectCommand = oleDBCommand1;
                dtlData = new DataTable();
                // The connection is opened only after all parameters are bound, so a failure while
                // binding does not leave an open connection behind.
                oleDbConnection1.Open();
                oleDbDataAdapter1.Fill(dtlData);
            }
            catch (Exception ex)
            {
                oleDbConnection1.Close();
                lt.Log2File(lt.m_strGetFilePath + @"\log.txt", "Exception Detail \r\n" + ex.Message);
                throw ex;
            }
            finally
            {
                if (oleDbConnection1 != null)
                    oleDbConnection1.Close();
                if (oleDBCommand1 != null)
                    oleDBCommand1.Dispose();
                oleDbConnection1.Dispose();
            }
            return 1;
        }
        #endregion
    }
}
