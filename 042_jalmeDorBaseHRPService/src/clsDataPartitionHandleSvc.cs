/*
 * Runs a SELECT against yearly copies of tables, where a listed table X may have siblings such as
 * X2013 and X2014, and merges all the partial results into one DataTable. System setting "1188"
 * switches this on; when it is off the SQL runs once unchanged. When it is on, each listed table
 * name in the SQL is replaced by a numbered {n} placeholder, and m_lngTableExist finds the yearly
 * tables that exist in the chosen year range. Every combination of one candidate name per table is
 * then formatted into the SQL and run. The public query overloads all lead into the DateTime
 * overload, while m_lngDataOpzimizationQuery and m_lngDataOpzimizationExcute do the same work with
 * table names read from system parameter "9125". The methods that touch the database each open and
 * dispose their own clsHRPTableService and return its result code, or -1.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using jalmeDor.Pub.Utility;


namespace jalmeDor.Base.HRPService
{
    /// <summary>
    /// 数据分区处理业务类
    /// </summary>
    public class clsDataPartitionHandleSvc
    {
        /// <summary>表名匹配正则表达式
        /// </summary>
        private const string m_strRegexFormat = @"\b{0}\b";
        /// <summary>
        /// 查询分区表 且没有参数
        /// </summary>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="p_lstTableName">需要执行的表名称集合</param>
        /// <param name="p_strStartDate">开始时间 2014-09-23</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_dtbResult">返回的DataTable</param>
        /// <returns></returns>
        public long m_mlngQuerySegmentDataNoParam(string p_strSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate,
            ref DataTable p_dtbResult, string p_strHjalririaID)
        {
            // Passes no parameters and p_blnIsAll false, so both date strings must parse and the
            // table list must be non-null, or the call ends with -1.
            return m_lngQuerySegmentationData(p_strSql, p_lstTableName, p_strStartDate, p_strEndDate, null, ref p_dtbResult, false, p_strHjalririaID);
        }  

        /// <summary>
        /// 传入p_blnIsAll参数进行全查询查询分区表
        /// </summary>
        /// <param name="p_strSql">sql语句</param>
        /// <param name="p_lstTableName">需要执行的表名称集合</param>
        /// <param name="p_objParamArr">Oracle数据库参数集合</param>
        /// <param name="p_dtbResult">返回的DataTable</param>
        /// <param name="p_strHjalririaID">医院产地编号</param>
        /// <returns></returns>
        public long m_lngQuerySegmentationData(string p_strOriginalSql, List<string> p_lstTableName, IDataParameter[] p_objParamArr,
    ref DataTable p_dtbResult, string p_strHjalririaID)
        {  
            long lngRes = -1;
            // Both dates are DateTime.MinValue because, when partitioning is on, p_blnIsAll true
            // makes the worker ignore them and scan from the earliest recorded year up to the
            // database year.
            lngRes = m_lngQuerySegmentationData(p_strOriginalSql, p_lstTableName, DateTime.MinValue, DateTime.MinValue, p_objParamArr, ref p_dtbResult, true, p_strHjalririaID);

            return lngRes;
        }  

        /// <summary>
        /// 分库分区查询
        /// </summary>
        /// <param name="p_strOriginalSql">要执行的sql</param>
        /// <param name="p_lstTableName">要被分库的表名集合</param>
        /// <param name="p_strStartDate">分库查询开始时间  两个时间都不传则查询所有库</param>
        /// <param name="p_strEndDate">分库查询结束时间</param>
        /// <param name="p_objParamArr">Oracle数据库参数集合</param>
        /// <param name="p_dtbResult">返回值</param>
        /// <returns></returns>
        public long m_lngQuerySegmentationData(string p_strOriginalSql, List<string> p_lstTableName, string p_strStartDate, string p_strEndDate,
            IDataParameter[] p_objParamArr, ref DataTable p_dtbResult, bool p_blnIsAll, string p_strHjalririaID)
        {
            long lngRes = -1;
            DateTime dteStartDate = DateTime.MinValue;
            DateTime dteEndDate = DateTime.MinValue;

            // A null or unparseable start or end string returns -1 before any database call is
            // made.
            if (!DateTime.TryParse(p_strStartDate, out dteStartDate))
            {
                return lngRes;
            }
            if (!DateTime.TryParse(p_strEndDate, out dteEndDate))
            {
                return lngRes;
            }

            lngRes = m_lngQuerySegmentationData(p_strOriginalSql, p_lstTableName, dteStartDate, dteEndDate, p_objParamArr, ref p_dtbResult, p_blnIsAll, p_strHjalririaID);

            return lngRes;
        }
        /// <summary>
        /// 分库分区查询
        /// </summary>
        /// <param name="p_strOriginalSql">要执行的sql</param>
        /// <param name="p_lstTableName">要被分库的表名集合</param>
        /// <param name="p_dtmStartDate">分库查询开始时间  两个时间都不传则查询所有库</param>
        /// <param name="p_dtmEndDate">分库查询结束时间</param>
        /// <param name="p_objParamArr">Oracle数据库参数集合</param>
        /// <param name="p_dtbResult">返回值</param>
        /// <returns></returns>
        public long m_lngQuerySegmentationData(string p_strOriginalSql, List<string> p_lstTableName, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
            IDataParameter[] p_objParamArr, ref DataTable p_dtbResult, bool p_blnIsAll, string p_strHjalririaID)
        {
            long lngRes = -1;
            int intPara = 0;
            bool blnIsDataPartitionHandleOnOff = false;


            clsHRPTableService objHRPTable = null;
            try
            {
                objHRPTable = new clsHRPTableService();
                // Setting "1188" picks the mode: empty counts as 0 and only 1 turns partition
                // handling on. A non-numeric value makes Convert.ToInt32 throw, and the catch
                // turns that into -1.
                string strPara = objHRPTable.m_strGetSysSettingValue("1188", p_strHjalririaID);
                intPara = string.IsNullOrEmpty(strPara) ? 0 : Convert.ToInt32(strPara);
                if (intPara == 1)
                {
                    blnIsDataPartitionHandleOnOff = true;
                }

                if (blnIsDataPartitionHandleOnOff)
                {
                    int intServerTime = 0;
                    int intStartTime = 0;
                    int intEndTime = 0;
                    // The upper year bound comes from the database clock, not the local machine,
                    // so no year after the server's current year is ever scanned.
                    intServerTime = objHRPTable.m_mthGetDateCurrentTimeByDataBase().Year;
                    intStartTime = p_dtmStartDate.Year;
                    intEndTime = p_dtmEndDate.Year;
                    if (p_blnIsAll)
                    {
                        // The earliest year is the smallest tabyear_int in t_tab_yeardatainfo.
                        // When the query gives no rows, 2010 is the floor.
                        string strGetStartTimeSql = "select min(t.tabyear_int) as beginyear from t_tab_yeardatainfo t";
                        DataTable dtabTemp = null;
                        lngRes = objHRPTable.lngGetDataTableWithoutParameters(strGetStartTimeSql, ref dtabTemp);
                        if (dtabTemp != null && dtabTemp.Rows.Count > 0)
                        {
                        
                            int.TryParse(dtabTemp.Rows[0]["beginyear"].ToString(), out intStartTime);
                        }
                        else
                        {
                            intStartTime = 2010;
                        }
                        // In full mode the range always ends at the database year.
                        intEndTime = intServerTime;
                    }
                    else
                    {
                        // A reversed range, a start year after the database year, or a missing
                        // table list throws here. The catch logs it and returns -1.
                        if (intStartTime > intEndTime
                         || intStartTime > intServerTime || p_lstTableName == null)
                        {
                            throw new Exception("时间顺序输出错误。或参数List<string> p_lstTableName 为空");
                        }
                        if (intEndTime > intServerTime)
                        {
                            intEndTime = intServerTime;
                        }
                        // A start year above 2010 is moved one year back, so a 2014-09-23 to
                        // 2015-01-10 request scans 2013 through 2015. Years of 2010 or earlier are
                        // used as given.
                        if (intStartTime > 2010)
                        {
                            intStartTime = intStartTime - 1;
                        }

                    }
                    string strSql = p_strOriginalSql;
                    int n = -1;
                    bool isExist = false;
                    List<List<string>> destArray = new List<List<string>>();
                    string strTable = string.Empty;
                    foreach (string strTmp in p_lstTableName)
                    {
                        // Each listed name, in list order, becomes placeholder {0}, {1}, and so on
                        // in the SQL. n advances once per listed name, so placeholder n always
                        // matches destArray[n].
                        strSql = Regex.Replace(strSql, string.Format(m_strRegexFormat, strTmp), "{" + (++n) + "}", RegexOptions.IgnoreCase);
                        List<string> lstItme = new List<string>();

                        // Builds the candidate list for one table: each existing yearly table,
                        // plus the bare name once for any missing year. For example, years
                        // 2013-2015 with only t_x2014 present give [t_x, t_x2014].
                        for (int i = intStartTime; i <= intEndTime; i++)
                        {
                            strTable = strTmp + i;
                            // Its return code becomes lngRes. The query calls below then overwrite
                            // lngRes.
                            lngRes = m_lngTableExist(strTable, out isExist);
                            if (isExist)
                            {
                                lstItme.Add(strTable);
                            }
                            else if (!lstItme.Contains(strTmp))
                            {
                                lstItme.Add(strTmp);
                            }

                        }
                        //防止没有的年份表不存在时。sql语句错乱
                        if (!lstItme.Contains(strTmp))
                        {
                            // This keeps the bare name in every list, so no list is ever empty,
                            // and the unsuffixed table is queried even when every yearly table
                            // exists.
                            lstItme.Add(strTmp);
                        }

                        destArray.Add(lstItme);

                    }
                    DataTable dtbTemp = null;

                    // count is the number of combinations, the product of all list sizes; a table
                    // with 3 candidates and one with 2 give 6 queries.
                    int count = 1;
                    destArray.ForEach(objItme => count *= objItme.Count);
                    List<string> lstTemp = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        lstTemp.Clear();

                        int j = 1;
                        // Reads i as a mixed-radix number in which the first list varies slowest.
                        // j is the running product, so count / j is how many combinations each
                        // choice from this list covers. With lists of sizes 3 and 2 and i = 3, the
                        // first list gives index 3/2 % 3 = 1 and the second gives 3/1 % 2 = 1.
                        destArray.ForEach(item => { j *= item.Count; lstTemp.Add(item[(i / (count / j)) % item.Count]); });


                        // Fills each {n} with the chosen table name. string.Format reads the whole
                        // SQL as a format string, so any other literal braces in it must be
                        // doubled.
                        string sql = string.Format(strSql, lstTemp.ToArray());

                        if (p_objParamArr != null && p_objParamArr.Length > 0)
                        {
                            int intParaTmp = p_objParamArr.Length;
                            IDataParameter[] objPara = null;
                            // Each query gets a fresh parameter array from
                            // CreateDatabaseParameter, and only the Value of each caller parameter
                            // is copied into it, by position.
                            objHRPTable.CreateDatabaseParameter(intParaTmp, out objPara);
                            for (int k = 0; k < intParaTmp; k++)
                            {
                                objPara[k].Value = p_objParamArr[k].Value;
                            }
                            lngRes = objHRPTable.lngGetDataTableWithParameters(sql, ref dtbTemp, objPara);
                            objPara = null;
                        }
                        else
                        {
                            lngRes = objHRPTable.lngGetDataTableWithoutParameters(sql, ref dtbTemp);
                        }
                        // The first query that returns 0 or less stops the loop. Rows merged
                        // before it stay in p_dtbResult, and that code is returned.
                        if (lngRes <= 0)
                        {
                            break;
                        }
                        if (dtbTemp != null)
                        {
                            // While the result has no rows, it is replaced by an empty copy of
                            // this query's schema. A caller table passed in empty is therefore
                            // dropped, while one that already holds rows keeps them and gets the
                            // new rows merged in.
                            if (p_dtbResult == null || p_dtbResult.Rows.Count == 0)
                            {
                                //把temp的的结构嵌入到结果表中
                                p_dtbResult = dtbTemp.Clone();
                            }                            
                            if (dtbTemp.Rows.Count > 0)
                            {
                                p_dtbResult.Merge(dtbTemp);
                            }
                            dtbTemp.Dispose();
                            dtbTemp = null;
                        }
                    }

                }
                else
                {
                    // With partitioning off, the original SQL and the caller's own parameter
                    // objects go straight to the service, which fills p_dtbResult directly.
                    if (p_objParamArr != null && p_objParamArr.Length > 0)
                    {
                        lngRes = objHRPTable.lngGetDataTableWithParameters(p_strOriginalSql, ref p_dtbResult, p_objParamArr);
                    }
                    else
                    {
                        lngRes = objHRPTable.lngGetDataTableWithoutParameters(p_strOriginalSql, ref p_dtbResult);
                    }
                }

            }
            catch (Exception e)
            {
                // The exception is swallowed, and -1 is returned.
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
                objLog = null;

            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 分库分区查询
        /// </summary>
        /// <param name="p_strSql">查询sql</param>
        /// <param name="p_dtbResult"> 返回DataTable</param>
        /// <param name="p_strHjalririaID">医院产地编号</param>
        /// <param name="p_intStartYear">起始年份</param>
        /// <param name="p_intDateSpan">时间跨度</param>
        /// <param name="p_blnIsQueryAll">是否全查</param>
        /// <returns></returns>
        private long m_lngDataOpzimizationQuery(string p_strSql, ref DataTable p_dtbResult, IDataParameter[] p_objParamArr, string p_strHjalririaID,
            int p_intStartYear = 0, int p_intDateSpan = 0, bool p_blnIsQueryAll = false)
        {
            long lngRes = -1;
            clsHRPTableService clsHRPSvc = new clsHRPTableService();
            try
            {
                int intFlagvalue = 0;
                // Here the setting must be exactly the string "1". Otherwise intFlagvalue stays 0
                // and the SQL runs unchanged. It also stays 0 when the setting is on but neither
                // p_blnIsQueryAll nor a positive start year with a non-negative span is given.
                string strParaValue = clsHRPSvc.m_strGetSysSettingValue("1188", p_strHjalririaID);
                // The current year comes from the local clock here, not from the database.
                int intCurYear = DateTime.Now.Year;
                if (strParaValue == "1")
                {
                    if (p_blnIsQueryAll)
                    {
                        intFlagvalue = 1;
                    }
                    else if (p_intStartYear > 0 && p_intDateSpan >= 0)
                    {
                        intFlagvalue = 2;
                    }
                }
                switch (intFlagvalue)
                {
                    case 0:
                        if (p_objParamArr != null && p_objParamArr.Length > 0)
                        {
                            lngRes = clsHRPSvc.lngGetDataTableWithParameters(p_strSql, ref p_dtbResult, p_objParamArr);
                        }
                        else
                        {
                            lngRes = clsHRPSvc.lngGetDataTableWithoutParameters(p_strSql, ref p_dtbResult);
                        }
                        break;
                    case 1: // 全查时，从2010年开始
                        p_intStartYear = 2010;
                        // The span reaches the current year, so the range is 2010 through
                        // intCurYear inclusive.
                        p_intDateSpan = intCurYear - p_intStartYear;
                        lngRes = m_lngDataOpzimizationExcute(p_strSql, p_intStartYear, p_intStartYear + p_intDateSpan, ref p_dtbResult, p_objParamArr, p_strHjalririaID);
                        break;
                    case 2:
                        if (p_intStartYear < 2010)//低于2010年，就取2010年
                        {
                            p_intStartYear = 2010;
                        }
                        else if (p_intStartYear > intCurYear) //高于当前时间，就取当前时间
                        {
                            p_intStartYear = intCurYear;
                        }
                        // Only the start year is clamped, and the end is start plus span. A start
                        // of 2008 with span 3 becomes 2010 to 2013, and a start clamped to this
                        // year can give an end after it.
                        lngRes = m_lngDataOpzimizationExcute(p_strSql, p_intStartYear, p_intStartYear + p_intDateSpan, ref p_dtbResult, p_objParamArr, p_strHjalririaID);
                        break;
                }

            }
            catch (Exception ex)
            {
                // The catch only logs. lngRes keeps the last code set, which is -1 if the failure
                // came before any query.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
                objLog = null;
            }
            finally
            {
                if (clsHRPSvc != null)
                {
                    clsHRPSvc.Dispose();
                    clsHRPSvc = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 判断表是否存在
        /// </summary>
        /// <param name="p_strTableName">表名</param>
        /// <param name="isExist">结果</param>
        /// <returns></returns>
        public long m_lngTableExist(string p_strTableName, out bool isExist)
        {
            long lngRes = -1;
            isExist = false;
            // Looks the name up in Oracle's user_tables view, which stores unquoted table names in
            // upper case; that is why the value is upper-cased below.
            string sql = "select count(1) as isExsit from user_tables where table_name = ?";
            clsHRPTableService m_mthDataBase = null;
            IDataParameter[] objPara = null;
            DataTable dtbTemp = null;
            try
            {
                m_mthDataBase = new clsHRPTableService();
                m_mthDataBase.CreateDatabaseParameter(1, out objPara);
                objPara[0].Value = p_strTableName.ToUpper();
                lngRes = m_mthDataBase.lngGetDataTableWithParameters(sql, ref dtbTemp, objPara);
                if (lngRes > 0 && dtbTemp != null && dtbTemp.Rows.Count > 0)
                {
                    int flag = 0;
                    int.TryParse(dtbTemp.Rows[0]["isExsit"].ToString(), out flag);
                    // Only a count of exactly 1 sets isExist. A failed query or an unparseable
                    // count leaves it false.
                    if (flag == 1)
                    {
                        isExist = true;
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (m_mthDataBase != null)
                {
                    m_mthDataBase.Dispose();
                    m_mthDataBase = null;
                }
            }

            // Returns the lookup query's code. Any exception is swallowed without logging, leaving
            // isExist false and the code at -1 or at the query's result.
            return lngRes;
        }

        /// <summary>
        /// 分区查询,数据查询优化处理
        /// </summary>
        /// <param name="p_strSql">查询sql</param>
        /// <param name="p_dtbResult"> 返回DataTable</param>
        /// <param name="p_strHjalririaID">医院产地编号</param>
        /// <param name="p_intStartYear">开始年份</param>
        /// <param name="p_intEndYear">结束年份</param>
        /// <returns></returns>
        public long m_lngDataOpzimizationExcute(string p_strSql, int p_intStartYear, int p_intEndYear, ref DataTable p_dtbResult, IDataParameter[] p_objParamArr, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService clsHRPSvc = new clsHRPTableService();
            try
            {
                List<string> lstTabNames = new List<string>();
                // Table names come from system parameter "9125" as a semicolon-separated list;
                // empty entries, such as the one after a trailing ';', are skipped.
                string strPara = clsHRPSvc.m_strGetSysParaValue("9125", p_strHjalririaID);
                string[] arrPara = strPara.Split(';');
                foreach (string strTabName in arrPara)
                {
                    if (!string.IsNullOrEmpty(strTabName))
                    {
                        lstTabNames.Add(strTabName);
                    }
                }
                string strSql = p_strSql;
                string strRegexFormat = string.Empty;
                Regex objRex = null;
                int n = -1;
                // The doubled braces are escapes, so string.Format(strReplace, 0) yields the
                // placeholder text {0}.
                string strReplace = "{{{0}}}";
                bool isExist = false;
                List<List<string>> objAllTableList = new List<List<string>>();
                string strTable = string.Empty;
                int intCount = 0;
                int intYearSpan = p_intEndYear - p_intStartYear;
                for (int i = 0; i < lstTabNames.Count; i++)
                {
                    strRegexFormat = string.Format(m_strRegexFormat, lstTabNames[i]);
                    objRex = new Regex(strRegexFormat, RegexOptions.IgnoreCase);
                    // Only names that occur in the SQL get a placeholder and a candidate list, so
                    // placeholder n always points at objAllTableList[n].
                    bool isMatch = objRex.IsMatch(p_strSql);
                    if (isMatch)
                    {
                        strSql = objRex.Replace(strSql, string.Format(strReplace, ++n));  //{0}
                        intCount = p_intStartYear;
                        List<string> lstItem = new List<string>();
                        // Runs intYearSpan + 1 times from p_intStartYear, so 2013 to 2015 checks
                        // three yearly tables. If the end is before the start, no year is checked
                        // and the list holds only the bare name.
                        for (int j = 0; j <= intYearSpan; j++)
                        {
                            strTable = lstTabNames[i] + intCount.ToString();
                            lngRes = m_lngTableExist(strTable, out isExist);
                            if (isExist)
                            {
                                lstItem.Add(strTable);
                            }
                            else if (!lstItem.Contains(lstTabNames[i]))
                            {
                                lstItem.Add(lstTabNames[i]);
                            }
                            intCount++;
                        }
                        //防止没有的年份表不存在时。sql语句错乱
                        if (!lstItem.Contains(lstTabNames[i]))
                        {
                            lstItem.Add(lstTabNames[i]);
                        }

                        objAllTableList.Add(lstItem);
                    }
                }

                lstTabNames.Clear();  //释放list
                // When no configured name occurs in the SQL, the else branch runs the SQL once
                // unchanged.
                if (objAllTableList != null && objAllTableList.Count > 0)
                {
                    DataTable dtbTemp = null;
                    int count = 1;
                    objAllTableList.ForEach(objItme => count *= objItme.Count);
                    List<string> lstTemp = new List<string>();
                    for (int i = 0; i < count; i++)
                    {
                        lstTemp.Clear();
                        intCount = 1;
                        // Uses the same mixed-radix selection as the DateTime worker, with
                        // intCount reused as the running product and reset to 1 for each
                        // combination.
                        objAllTableList.ForEach(item => { intCount *= item.Count; lstTemp.Add(item[(i / (count / intCount)) % item.Count]); });
                        string sql = string.Format(strSql, lstTemp.ToArray());
                        if (p_objParamArr != null && p_objParamArr.Length > 0)
                        {
                            int intParaTmp = p_objParamArr.Length;
                            IDataParameter[] objPara = null;
                            clsHRPSvc.CreateDatabaseParameter(intParaTmp, out objPara);
                            for (int k = 0; k < intParaTmp; k++)
                            {
                                objPara[k].Value = p_objParamArr[k].Value;
                            }
                            lngRes = clsHRPSvc.lngGetDataTableWithParameters(sql, ref dtbTemp, objPara);
                            objPara = null;
                        }
                        else
                        {
                            lngRes = clsHRPSvc.lngGetDataTableWithoutParameters(sql, ref dtbTemp);
                        }
                        // There is no failure check here: every combination runs, and lngRes ends
                        // as the last query's code.
                        if (dtbTemp != null)
                        {
                            if (p_dtbResult == null || p_dtbResult.Rows.Count == 0)
                            {
                                //把temp的的结构嵌入到结果表中
                                p_dtbResult = dtbTemp.Clone();
                            }                            
                            if (dtbTemp.Rows.Count > 0)
                            {
                                p_dtbResult.Merge(dtbTemp);
                                
                            }
                            dtbTemp.Dispose();
                            dtbTemp = null;
                        }
                    }
                }
                else
                {
                    if (p_objParamArr != null && p_objParamArr.Length > 0)
                    {
                        lngRes = clsHRPSvc.lngGetDataTableWithParameters(p_strSql, ref p_dtbResult, p_objParamArr);
                    }
                    else
                    {
                        lngRes = clsHRPSvc.lngGetDataTableWithoutParameters(p_strSql, ref p_dtbResult);
                    }
                }
            }
            catch (Exception ex)
            {
                lngRes = -1;
                clsLogText objLog = new clsLogText();
                // Only the exception message is logged, and -1 is returned.
                objLog.LogError(ex.Message);
                objLog = null;
            }
            finally
            {
                if (clsHRPSvc != null)
                {
                    clsHRPSvc.Dispose();
                    clsHRPSvc = null;
                }

            }
            return lngRes;
        }
    }
}
