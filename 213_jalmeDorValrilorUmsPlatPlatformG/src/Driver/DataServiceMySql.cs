/*
 * Runs SQL text, stored procedures and batched saves against MySQL through IDataService. Each call
 * opens its own MySqlConnection from the string kept at construction, then closes and disposes it
 * in a finally block. Most statement methods first pass the SQL through strGetOracleSQLPara, which
 * turns ? placeholders into @1, @2 and so on, and bind parameters under those names. Each call
 * logs the SQL to log.txt under the logger's path, and most also log the parameter values before
 * executing. Any exception is logged and rethrown. CreateParameter hands out MySqlParameter
 * objects so the casts in the execute methods succeed.
 */
using System;
using System.Data;
using MySql.Data.MySqlClient;
using System.Text;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Valrilor.UmsPlatPlatform.Gui.Driver
{
    /// <summary>
    /// MySql数据库操作类
    /// </summary>
    public class DataServiceMySql : IDataService
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private string strDSN { get; set; }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="_dsn">数据库连接字符串</param>
        public DataServiceMySql(string _dsn)
        {
            // Only stored here; no connection is opened, so a bad string first surfaces at the
            // Open inside a later call.
            strDSN = _dsn;
        }


        /// <summary>
        /// 创建一组参数
        /// </summary>
        /// <param name="length">参数数量</param>
        /// <param name="Params">创建的参数</param>
        public void CreateParameter(int length, out IDataParameter[] Params)
        {
            // The array's runtime type is MySqlParameter[], and each slot gets a fresh
            // MySqlParameter so that the casts to MySqlParameter in the execute methods succeed; a
            // length of zero yields an empty array.
            MySqlParameter[] p = new MySqlParameter[length];
            Params = p;
            for (int i = 0; i < length; i++)
            {
                Params[i] = new MySqlParameter();
            }
        }

        /// <summary>
        /// 获取带参数的SQL语句数据集
        /// </summary>
        /// <param name="strSQL">带参数的SQL语句</param>
        /// <param name="dtlData">输出的数据集</param>
        /// <param name="Params">参数组</param>
        /// <returns>成功返回 -1，失败抛出异常</returns>
        public long GetDataTableWithParameters(string strSQL, ref System.Data.DataTable dtlData, params IDataParameter[] Params)
        {
            long returnValue = -1;
            // Rewrites ? marks to @1, @2 and so on so that unnamed parameters, named in the loop
            // below by position, line up with them; for example "where a=? and b=?" becomes "where
            // a=@1 and b=@2".
            strSQL = strGetOracleSQLPara(strSQL);
            MySqlCommand objCommand = null;
            MySqlConnection objConnection = new MySqlConnection(strDSN);
            clsLogText objError = new clsLogText();
            try
            {
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTableWithParameters \r\n" + strSQL);
                StringBuilder builder = new StringBuilder();
                // A parameter whose Value is null is logged as empty. Values are
                // written to the log file as plain text.
                for (int i = 0; i < Params.Length; i++)
                {
                    builder.Append(i.ToString());
                    builder.Append(": = ");
                    builder.Append(Params[i].Value);
                    builder.Append(" ; ");
                }
                string getvalues = builder.ToString();
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Values: " + getvalues);


                objCommand = new MySqlCommand(strSQL, objConnection);
                // Named parameters keep the caller's names while the SQL now uses @1, @2 and
                // so on; unnamed ones are given those names in placeholder order. Only
                // MySqlParameter instances work, because the cast throws for anything else.
                for (int i = 0; i < Params.Length; i++)
                {
                    if (string.IsNullOrEmpty(Params[i].ParameterName)) Params[i].ParameterName = "@" + (i + 1).ToString();
                    objCommand.Parameters.Add((MySqlParameter)Params[i]);
                }
                objCommand.CommandTimeout = 300000;//单位秒
                MySqlDataAdapter adapter = new MySqlDataAdapter();
                adapter.SelectCommand = objCommand;
                // A new table replaces whatever the caller passed by ref, so earlier rows or
                // columns are never merged into the result.
                dtlData = new DataTable();
                objConnection.Open();
                adapter.Fill(dtlData);
            }
            catch (Exception e)
            {
                objError.LogError("lngGetDataTableWithParameters Exception Detail \r\n" + e.Message);
                returnValue = 0;
                throw e;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }
            return returnValue;
        }

        /// <summary>
        /// 带参数执行存储过程
        /// </summary>
        /// <param name="strSQL">存储过程名称</param>
        /// <param name="Params">参数组</param>
        /// <returns></returns>
        public long ExecuteParameterProc(string strSQL, params IDataParameter[] Params)
        {
            long returnValue = -1;
            MySqlCommand objCommand = null;
            MySqlConnection objConnection = new MySqlConnection(strDSN);
            clsLogText objError = new clsLogText();
            try
            {
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteParameterProc \r\n" + strSQL);
                StringBuilder builder = new StringBuilder();
                // A parameter whose Value is null is logged as empty.
                for (int i = 0; i < Params.Length; i++)
                {
                    builder.Append(i.ToString());
                    builder.Append(": = ");
                    builder.Append(Params[i].Value);
                    builder.Append(" ; ");
                }
                string getvalues = builder.ToString();
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Values: " + getvalues);

                // The procedure name is used unchanged: no placeholder rewrite happens and
                // parameters keep the names the caller gave them, so those names have to match the
                // procedure's own parameter names.
                objCommand = new MySqlCommand(strSQL, objConnection);
                for (int i = 0; i < Params.Length; i++)
                    objCommand.Parameters.Add((MySqlParameter)Params[i]);
                objCommand.CommandTimeout = 300000;//单位秒
                // StoredProcedure makes the provider treat strSQL as a procedure name rather than
                // as statement text.
                objCommand.CommandType = CommandType.StoredProcedure;
                objConnection.Open();
                objCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                objConnection.Close();

                objError.LogError("lngExecuteParameterProc Exception Detail \r\n" + e.Message);
                returnValue = 0;
                throw e;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }
            // Returns -1 on success; the row count from ExecuteNonQuery is not passed back.
            return returnValue;
        }


        /// <summary>
        /// 带参数执行SQL语句
        /// </summary>
        /// <param name="strSQL">带参数的函数名</param>
        /// <param name="lngRecordsAffected">SQL影响的行数</param>
        /// <param name="Params">参数</param>
        /// <returns></returns>
        public long ExecuteParameterSQL(string strSQL, ref long lngRecordsAffected, params IDataParameter[] Params)
        {
            long returnValue = -1;
            // Unlike GetDataTableWithParameters, the loop below renames every parameter to @1, @2
            // and so on by array position, discarding any name the caller set, so Params must be
            // ordered as the ? marks appear in the text.
            strSQL = strGetOracleSQLPara(strSQL);
            MySqlCommand objCommand = null;
            MySqlConnection objConnection = new MySqlConnection(strDSN);
            clsLogText objError = new clsLogText();
            try
            {
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteParameterSQL \r\n" + strSQL);
                StringBuilder builder = new StringBuilder();
                // A parameter whose Value is null is logged as empty.
                for (int i = 0; i < Params.Length; i++)
                {
                    builder.Append(i.ToString());
                    builder.Append(": = ");
                    builder.Append(Params[i].Value);
                    builder.Append(" ; ");
                }
                string getvalues = builder.ToString();
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Values: " + getvalues);

                objCommand = new MySqlCommand(strSQL, objConnection);
                for (int i = 0; i < Params.Length; i++)
                {
                    MySqlParameter p = (MySqlParameter)Params[i];
                    p.ParameterName = "@" + (i + 1).ToString();//返回参数要求@打头、从1依次顺序按照SQL位置排列
                    // For example a parameter with DbType.Int16 is sent as VarChar, because the
                    // map below has no numeric case for it.
                    p.MySqlDbType = ConvertDbTypeToOracleDbType(p.DbType); //兼容性考虑统一转换map
                    objCommand.Parameters.Add(p);
                }
                objCommand.CommandTimeout = 300000;//单位秒
                objConnection.Open();
                // The affected row count goes back through the ref argument, while the method's
                // own return stays -1 on success.
                lngRecordsAffected = objCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                objError.LogError("lngExecuteParameterSQL Exception Detail \r\n" + e.Message);
                returnValue = 0;
                throw e;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }
            return returnValue;
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="lngRecordsAffected">影响记录数</param>
        /// <returns>1 有影响记录 -1 无影响记录，失败抛出异常</returns>
        public long ExecuteSQL(string strSQL, ref long lngRecordsAffected)
        {
            long returnValue = -1;

            MySqlCommand objCommand = null;
            MySqlConnection objConnection = new MySqlConnection(strDSN);
            clsLogText objError = new clsLogText();
            try
            {
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Function Called in lngExecuteSQL \r\n" + strSQL);
                // Unlike the other statement methods, strSQL is not passed through
                // strGetOracleSQLPara, so any ? in it reaches MySQL as written.
                objCommand = new MySqlCommand(strSQL, objConnection);
                objCommand.CommandTimeout = 300000;//单位秒
                objConnection.Open();
                lngRecordsAffected = objCommand.ExecuteNonQuery();
                // Result is 1 when at least one row changed and -1 otherwise; an UPDATE matching
                // nothing returns -1 with lngRecordsAffected set to 0.
                if (lngRecordsAffected > 0)
                {
                    returnValue = 1;
                }
            }
            catch (Exception e)
            {
                objConnection.Close();

                objError.LogError("lngExecuteSQL Exception Detail \r\n" + e.Message);
                returnValue = 0;
                throw e;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }
            return returnValue;
        }


        /// <summary>
        /// 获取数据集
        /// </summary>
        /// <param name="strSQL">SQL语句</param>
        /// <param name="blnReadOnly">是否只读</param>
        /// <param name="dtlData">数据集</param>
        /// <returns>成功返回 -1，失败抛出异常</returns>
        public long GetDataTable(string strSQL, bool blnReadOnly, ref System.Data.DataTable dtlData)
        {
            long returnValue = -1;
            // The ? marks are rewritten, but no parameters are bound in this method, so the
            // statement text has to carry its values inline.
            strSQL = strGetOracleSQLPara(strSQL);
            MySqlCommand objCommand = null;
            MySqlConnection objConnection = new MySqlConnection(strDSN);
            clsLogText objError=new clsLogText();
            try
            {
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Function Called in lngGetDataTable \r\n" + strSQL);
                objCommand = new MySqlCommand(strSQL, objConnection);
                objCommand.CommandTimeout = 300000;//单位秒
                MySqlDataAdapter adapter = new MySqlDataAdapter();
                adapter.SelectCommand = objCommand;
                dtlData = new DataTable();
                objConnection.Open();
                adapter.Fill(dtlData);
            }
            catch (Exception e)
            {
                objConnection.Close();

                objError.LogError("lngGetDataTable Exception Detail \r\n" + e.Message);
                returnValue = 0;
                throw e;
            }
            finally
            {
                objConnection.Close();
                objConnection.Dispose();
            }
            return returnValue;
        }


        private string strGetOracleSQLPara(string strSQL)
        {
            int x = 1;
            for (int i = strSQL.IndexOf("?"); i > 0; i = strSQL.IndexOf("?"))
            {
                string s1 = strSQL.Substring(0, i);
                string s2 = "@";
                int xx = x++;
                string s3 = xx.ToString();
                string s4 = strSQL.Substring(i + 1, strSQL.Length - i - 1);

                strSQL = s1 + s2 + s3 + s4;
            }
            return strSQL;
        }








        #region Save Arary With Values
        /// <summary>
        /// 保存. 记录值组后执行一次SQL， 提供RecordsetAffected 返回影响行数（有影响行时返回1）
        /// </summary>
        /// <param name="p_strSQL">传入SQL语句，?号隔开</param>
        /// <param name="p_arlValues">值组</param>
        /// <param name="lngRecordsAffected">影响行数</param>
        /// <param name="DbTypes">参数类型数组</param>
        /// <returns></returns>
        public long SaveArrayWithParameters(string p_strSQL, object[][] p_arlValues, ref long lngRecordsAffected
            , params DbType[] DbTypes)
        {
            // Reset before the try, so the caller sees 0 if an exception is thrown before any row
            // runs.
            lngRecordsAffected = 0;
            string strSQL = strGetOracleSQLPara(p_strSQL);

            MySqlCommand objCommand = null;
            MySqlConnection objConnection = new MySqlConnection(strDSN);
            clsLogText objError = new clsLogText();

            long lngRES = 0;

            try
            {
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Function Called in m_lngSaveArrayWithParameters \r\n" + strSQL);

                #region
                StringBuilder builder = new StringBuilder();
                int x = 0;
                // p_arlValues is column-major: p_arlValues[j] holds every row's value for @(j+1),
                // and the row count comes from p_arlValues[0].Length, so every inner array must be
                // at least that long; an empty outer array throws here and is logged and rethrown.
                for (int i = 0; i < p_arlValues[0].Length; i++)
                {
                    builder.Append("Array " + i.ToString() + ":-----------------------" + Environment.NewLine);
                    // x is reset to 0 after each row so this inner loop covers all columns for
                    // every row; the log numbers columns from 1 to match @1, @2.
                    for (; x < p_arlValues.Length; x++)
                    {
                        builder.Append((x + 1).ToString());
                        builder.Append(": = ");
                        builder.Append(p_arlValues[x][i]);
                        builder.Append(" ; ");
                    }
                    x = 0;
                    builder.AppendLine();
                }
                string getvalues = builder.ToString();
                objError.Log2File(objError.m_strGetFilePath + "\\log.txt", "Values: \n\r" + getvalues);
                #endregion

                objCommand = new MySqlCommand(strSQL, objConnection);
                // One connection is opened once and reused for every row, rather than once per
                // statement as in the other methods.
                objConnection.Open();
                long lngTotal = 0;
                // Each row runs the same command text with fresh parameters: for "values(?,?)" and
                // p_arlValues {{1,2},{"a","b"}} it executes with @1=1, @2="a" and then @1=2,
                // @2="b", and lngTotal adds up both affected counts.
                for (int i = 0; i < p_arlValues[0].Length; i++)
                {
                    // Needed because the command is reused; without clearing, the previous row's
                    // @1, @2 would remain and the new parameters would repeat their names.
                    objCommand.Parameters.Clear();
                    for (int j = 0; j < p_arlValues.Length; j++)
                    {
                        // DbTypes is indexed by column, so it needs one entry per inner array;
                        // fewer entries throw IndexOutOfRangeException.
                        MySqlParameter p = new MySqlParameter("@" + (j + 1).ToString(), ConvertDbTypeToOracleDbType(DbTypes[j]));
                        p.Value = p_arlValues[j][i];
                        objCommand.Parameters.Add(p);
                    }
                    lngTotal += objCommand.ExecuteNonQuery();
                }
                lngRecordsAffected = lngTotal;
                // Returns 1 when any row was affected and 0 otherwise, whereas ExecuteSQL uses -1
                // for none.
                if (lngRecordsAffected > 0) lngRES = 1;
            }
            catch (Exception e)
            {
                objError.LogError("SaveArrayWithParameters Exception Detail \r\n" + e.Message);
                throw e;
            }
            finally
            {
                if (objConnection != null)
                {
                    objConnection.Close();
                    if (objCommand != null) objCommand.Dispose();
                    objConnection.Dispose();
                }
            }
            return lngRES;
        }

        /// <summary>
        /// For callers that only need the 1 or 0 result; the affected count is collected in a local
        /// and dropped.
        /// </summary>
        public long SaveArrayWithParameters(string p_strSQL, object[][] p_arlValues
            , params DbType[] DbTypes)
        {
            long lngRecordsAffected = 0;
            return SaveArrayWithParameters(p_strSQL, p_arlValues, ref lngRecordsAffected, DbTypes);
        }
        #endregion

        #region 帮助
        /// <summary>
        /// Applies ConvertDbTypeToOracleDbType element by element, keeping positions, so output[i]
        /// corresponds to input[i].
        /// </summary>
        private MySqlDbType[] m_enmConvertDbTypeToOracleDbType(DbType[] p_enmDbType)
        {
            MySqlDbType[] enmRes = new MySqlDbType[p_enmDbType.Length];
            for (int i = 0; i < p_enmDbType.Length; i++)
            {
                enmRes[i] = ConvertDbTypeToOracleDbType(p_enmDbType[i]);
            }
            return enmRes;
        }

        /// <summary>
        /// Dates, strings, Int32, Int64, Double and Decimal map to their MySQL counterparts and
        /// DbType.Byte maps to Blob; every other value, including Boolean, Guid and Int16, falls
        /// through to VarChar.
        /// </summary>
        private MySqlDbType ConvertDbTypeToOracleDbType(DbType p_enmDbType)
        {
            switch (p_enmDbType)
            {
                case DbType.Date:
                    return MySqlDbType.Date;
                case DbType.DateTime:
                    return MySqlDbType.DateTime;
                case DbType.StringFixedLength:
                    return MySqlDbType.VarChar;
                case DbType.String:
                    return MySqlDbType.VarChar;
                case DbType.Byte:
                    return MySqlDbType.Blob;
                case DbType.Int32:
                    return MySqlDbType.Int32;
                case DbType.Int64:
                    return MySqlDbType.Int64;
                case DbType.Double:
                    return MySqlDbType.Double;
                case DbType.Decimal:
                    return MySqlDbType.Decimal;
                case DbType.Boolean:
                case DbType.Currency:
                case DbType.Guid:
                case DbType.Int16:
                case DbType.Object:
                case DbType.SByte:
                case DbType.Single:
                default:
                    return MySqlDbType.VarChar; //转换 字符串
            }
        }
        #endregion
    }
}
