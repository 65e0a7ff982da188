/*
 * Reads the card-modification history for close-out screens and reports, each query keyed by a
 * hjalriria id. Rows carry recflag_int 0 while open and 1 once closed out, when they also get a
 * close time in recdate_dat and a closer in recempid_chr, as m_lngModCardDayReckoning in this
 * document writes them. A caller can count an operator's open rows, or list the distinct close
 * times in a range and pass those times back to get per-operator counts for those batches. A
 * per-closer summary and an employee-number lookup are also provided. Each method logs an
 * exception and returns its result code, which is 0 after a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using System.EnterpriseServices;
namespace jalmeDor.Opd.Register.Rpt.Svc
{
    /// <summary>
    /// 挂号退号修改统计处理类
    /// </summary>
    [Transaction(System.EnterpriseServices.TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRptCardModifyReck_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 加载挂号修改日结数据
        /// </summary>
        /// <param name="EmpID">挂号退号修改id</param>
        /// <param name="dt">数据集</param>
        /// <returns>大于0:成功,其他错误</returns>
        [AutoComplete]
        public long m_lngGetModCardDayReckTime(string p_strHjalririaId, string EmpID, string BeginDate,string EndDate, out DataTable dt)
        {
            long lngRes = 0;
            // distinct over the formatted close time folds all rows stamped in one close-out into
            // a single entry. The text uses the same mask that m_lngGetModCardDayReckoning passes
            // to to_date, so the values can be handed back as RecTimeArr. Because the text is
            // fixed-width and zero-padded, it also sorts chronologically.
            string strSql ="select distinct to_char(a.recdate_dat, 'yyyy-mm-dd hh24:mi:ss') as recdate "
                          +"  from t_bse_patientcardmodhistory a "
                          +" where a.recflag_int = 1 "
                          +"   and a.recempid_chr = ? "
                          +"   and (a.recdate_dat between ? and ?) "
                          +"   and a.hjalririaid_chr = ? "
                          +" order by recdate";
            // Created before the try so the out table is never null; on failure the caller gets it
            // empty with a result of 0.
            dt = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] p_objParas = null;
                // Parameters are positional. Values must follow the order of the ? marks: closer
                // id, range start, range end, hjalriria.
                s.CreateDatabaseParameter(4, ref p_objParas);
                p_objParas[0].Value = EmpID;
                // between is inclusive at both ends; text that Convert.ToDateTime cannot parse
                // throws here and is logged, leaving the result at 0.
                p_objParas[1].Value = Convert.ToDateTime(BeginDate);
                p_objParas[2].Value = Convert.ToDateTime(EndDate);
                p_objParas[3].Value = p_strHjalririaId;
                // dt is filled by ref, and the call's return value goes straight to the caller,
                // where above 0 means success.
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, p_objParas);
            }
            catch (Exception ex)
            {
                string msg = ex.Message; 
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 挂号退号修改日结时计算未日结的数量
        /// </summary>
        /// <param name="p_intNum">未日结的数量</param>
        [AutoComplete]
        public long m_lngGetModCardReckCount(string p_strHjalririaId, string EmpID, out int p_intNum)
        {
            long lngRes = 0;
            // Set first so the count reads 0 when the query fails, returns no row, or the value
            // does not parse.
            p_intNum = 0;
            DataTable dt = null;
            // Counts the open rows entered by the operator; count over patientid_chr skips rows
            // where that column is null.
            string strSql = "select count(a.patientid_chr) as acount "
                          + "  from t_bse_patientcardmodhistory a "
                          + " where a.recflag_int = 0 "
                          + "   and a.operempid_chr = ? "
                          + "   and a.hjalririaid_chr = ? ";

            clsHRPTableService s = new clsHRPTableService();
            try
            {
                IDataParameter[] p_objParas = null;
                s.CreateDatabaseParameter(2, ref p_objParas);
                p_objParas[0].Value = EmpID;
                p_objParas[1].Value = p_strHjalririaId;
                lngRes = s.lngGetDataTableWithParameters(strSql, ref dt, p_objParas);
                if (lngRes > 0 && dt!=null && dt.Rows.Count>0)
                {
                    // The aggregate yields a single row, so only row 0 is read.
                    int.TryParse(dt.Rows[0]["acount"].ToString().Trim(), out p_intNum);
                }
            }
            catch (Exception ex)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 加载挂号修改日报表数据
        /// </summary>
        /// <param name="EmpID">挂号退号修改人工号</param>
        /// <param name="IsRec">是否查询已日结数据</param>
        /// <param name="dtModNum">数据集</param>
        /// <returns>大于0:成功，其他错误</returns>
        [AutoComplete]
        public long m_lngGetModCardDayReckoning(string p_strHjalririaId, string EmpID, bool IsRec,string p_strHjalririaID, List<string> RecTimeArr, out DataTable dtModNum)
        {
            // Two hjalriria ids arrive: p_strHjalririaId filters the history rows and
            // p_strHjalririaID filters the employee joins.
            long lngRes = 0;
            string strWhere = "";
            string strSql = "";
            dtModNum = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            IDataParameter[] p_objParas = null;
            try
            {
                #region 生成查询sql和参数
                // Closed branch: counts the rows this EmpID closed at any of the given times,
                // grouped by closer and operator, so the listed batches are summed per operator.
                if (IsRec)
                {
                    // Each time adds one equality test ending in "or", and the Substring below
                    // cuts the last two characters to drop the trailing "or". With two times the
                    // clause becomes " and ( a1.recdate_dat = to_date(?, ...) or a1.recdate_dat =
                    // to_date(?, ...) ) ". This branch needs at least one time: with an empty list
                    // Substring receives a length of -2 and throws, and the error is logged with a
                    // result of 0.
                    for (int i = 0; i < RecTimeArr.Count; i++)
                    {
                        strWhere += " a1.recdate_dat = to_date(?, 'yyyy-mm-dd hh24:mi:ss') or";
                    }
                    strWhere =" and ("+ strWhere.Substring(0, strWhere.Length - 2) + ") ";
                    // nvl turns a missing operator or closer id into '0000000', and decode then
                    // shows a fixed label in place of a name. The (+) outer joins keep counts
                    // whose id has no employee row.
                    strSql = " select a.modempid, "
                           + "        decode(a.modempid, '0000000', '未注明', b.lastname_vchr) modempname, "
                           + "        a.recempid, "
                           + "        decode(a.recempid, '0000000', '未注明', c.lastname_vchr) recempname, "
                           + "        a.modnum "
                           + "   from (select nvl(a1.operempid_chr, '0000000') modempid, "
                           + "                nvl(a1.recempid_chr, '0000000') recempid, "
                           + "                count(a1.patientid_chr) modnum "
                           + "           from t_bse_patientcardmodhistory a1 "
                           + "          where a1.recflag_int = 1 "
                           + "            and a1.recempid_chr = ? "
                           + "            and a1.hjalririaid_chr = ? "
                           + strWhere
                           + "          group by a1.recempid_chr, a1.operempid_chr) a, "
                           + "        t_bse_employee b, "
                           + "        t_bse_employee c "
                           + "  where a.modempid = b.empid_chr(+) "
                           + "    and a.recempid = c.empid_chr(+) "
                           + "    and b.hjalririaid_chr(+) = ? "
                           + "    and c.hjalririaid_chr(+) = ?";

                    // Layout: [0] closer id, [1] hjalriria, [2..n+1] the n close-out times, then
                    // the two hjalriria ids for the employee joins. With 3 times there are 7
                    // parameters, times in slots 2-4 and hjalriria ids in 5 and 6.
                    s.CreateDatabaseParameter(4 + RecTimeArr.Count, ref p_objParas);
                    p_objParas[0].Value = EmpID;
                    p_objParas[1].Value = p_strHjalririaId;
                    for (int i = 0; i < RecTimeArr.Count; i++)
                    {
                        // Times travel as text and are parsed by to_date in the SQL, so each must
                        // match 'yyyy-mm-dd hh24:mi:ss', the form m_lngGetModCardDayReckTime
                        // returns.
                        p_objParas[2 + i].Value = RecTimeArr[i].ToString();
                    }
                    p_objParas[2 + RecTimeArr.Count].Value = p_strHjalririaID;
                    p_objParas[3 + RecTimeArr.Count].Value = p_strHjalririaID;
                    // The result code goes straight back; dtModNum holds one row per closer and
                    // operator pair.
                    lngRes = s.lngGetDataTableWithParameters(strSql, ref dtModNum, p_objParas);
                }
                else
                {
                    // Open branch: counts rows the operator has not yet closed. recempid and
                    // recempname come back as empty literals so the table has the same columns as
                    // the closed branch.
                    if (RecTimeArr == null || RecTimeArr.Count == 0)
                    {
                        strSql = " select a.modempid, "
                               +"        decode(a.modempid, '0000000', '未注明', b.lastname_vchr) modempname,"
                               + "        '' recempid, "
                               + "        '' recempname, "
                               + "        a.modnum "
                               + "   from (select nvl(a1.operempid_chr, '0000000') modempid, "
                               + "                count(a1.patientid_chr) modnum "
                               + "           from t_bse_patientcardmodhistory a1 "
                               + "          where a1.recflag_int = 0 "
                               + "            and a1.operempid_chr = ? "
                               + "            and a1.hjalririaid_chr = ? "
                               + "          group by a1.operempid_chr) a, "
                               + "        t_bse_employee b "
                               + "  where a.modempid = b.empid_chr(+) and b.hjalririaid_chr = ? ";
                        // Three parameters, in order: operator id, history hjalriria, employee
                        // hjalriria.
                        s.CreateDatabaseParameter(3, ref p_objParas);
                        p_objParas[0].Value = EmpID;
                        p_objParas[1].Value = p_strHjalririaId;
                        p_objParas[2].Value = p_strHjalririaID;
                        lngRes = s.lngGetDataTableWithParameters(strSql, ref dtModNum, p_objParas);
                    }
                    else
                    {
                        // When times are given, only the first one is used, as a cutoff on
                        // operdate_dat. This is the same filter m_lngModCardDayReckoning applies
                        // with RecDate, so the count covers the rows that call would close with
                        // that cutoff.
                        strWhere = RecTimeArr[0].ToString();
                        strSql = " select a.modempid, "
                               + "        decode(a.modempid, '0000000', '未注明', b.lastname_vchr) modempname,"
                               + "        '' recempid, "
                               + "        '' recempname, "
                               + "        a.modnum "
                               + "   from (select nvl(a1.operempid_chr, '0000000') modempid, "
                               + "                count(a1.patientid_chr) modnum "
                               + "           from t_bse_patientcardmodhistory a1 "
                               + "          where a1.recflag_int = 0 "
                               + "            and a1.operempid_chr = ? "
                               + "            and a1.operdate_dat <= ? "
                               + "            and a1.hjalririaid_chr = ? "
                               + "          group by a1.operempid_chr) a, "
                               + "        t_bse_employee b "
                               + "  where a.modempid = b.empid_chr(+) "
                               + "    and b.hjalririaid_chr = ? ";
                        s.CreateDatabaseParameter(4, ref p_objParas);
                        p_objParas[0].Value = EmpID;
                        // Here the cutoff is parsed in C# by Convert.ToDateTime, unlike the closed
                        // branch, which leaves parsing to to_date.
                        p_objParas[1].Value = Convert.ToDateTime(strWhere);
                        p_objParas[2].Value = p_strHjalririaId;
                        p_objParas[3].Value = p_strHjalririaID;
                        lngRes = s.lngGetDataTableWithParameters(strSql, ref dtModNum, p_objParas);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 挂号修改统计
        /// </summary>
        /// <param name="p_dtStart">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <returns>大于0:成功，其他错误</returns>
        [AutoComplete]
        public long m_lngGetModCardCollect(string p_strHjalririaId, DateTime p_dtStart, DateTime p_dtEnd,string p_strHjalririaID, out DataTable dtModNum)
        {
            // Summarises closed rows by closer: one row per recempid_chr with its count, for close
            // times between p_dtStart and p_dtEnd, both inclusive. nvl shows a fixed label when
            // the closer has no employee row in the given hjalriria.
            long lngRes = 0;
            string strSql ="";
            dtModNum = new DataTable();
            clsHRPTableService s = new clsHRPTableService();
            IDataParameter[] p_objParas = null;
            try
            {
                strSql = "select a.recempid, nvl(b.lastname_vchr, '未注明') recempname, a.modnum "
                       + "  from (select t.recempid_chr recempid, count(t.patientid_chr) modnum "
                       + "          from t_bse_patientcardmodhistory t "
                       + "         where t.recflag_int = 1 "
                       + "           and t.recdate_dat between ? and ? "
                       + "           and t.hjalririaid_chr = ? "
                       + "         group by t.recempid_chr) a, "
                       + "       t_bse_employee b "
                       + " where a.recempid = b.empid_chr(+) and b.hjalririaid_chr(+) = ? " ;
                s.CreateDatabaseParameter(4, ref p_objParas);
                // DbType is set explicitly to DateTime for both bounds of the range.
                p_objParas[0].DbType = DbType.DateTime;
                p_objParas[0].Value = p_dtStart;
                p_objParas[1].DbType = DbType.DateTime;
                p_objParas[1].Value = p_dtEnd;
                p_objParas[2].Value = p_strHjalririaId;
                p_objParas[3].Value = p_strHjalririaID;
                lngRes=s.lngGetDataTableWithParameters(strSql, ref dtModNum, p_objParas);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool blnRes = objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据工号取得人员信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployee(string p_strEmpNo, out string p_strEmpId, string p_strHjalririaID, out string p_strEmpName)
        {
            // Both outputs start empty, so the caller gets empty strings when no employee matches,
            // the query fails, or an exception is logged.
            p_strEmpId = string.Empty;
            p_strEmpName = string.Empty;
            long lngRes = 0;
            clsHRPTableService s = new clsHRPTableService();
            try
            {
                string p_strSql = "select empid_chr,lastname_vchr from t_bse_employee e where e.hjalririaid_chr = ?" 
                                + "and e.empno_chr = ?";
                IDataParameter[] p_objParas = null;
                s.CreateDatabaseParameter(2, ref p_objParas);
                p_objParas[0].Value = p_strHjalririaID;
                p_objParas[1].Value = p_strEmpNo;
                DataTable p_dtbResult = null;
                lngRes = s.lngGetDataTableWithParameters(p_strSql, ref p_dtbResult, p_objParas);
                // If several employees share the number in one hjalriria, only the first returned
                // row is used.
                if (lngRes > 0 && p_dtbResult != null && p_dtbResult.Rows.Count > 0)
                {
                    p_strEmpId = p_dtbResult.Rows[0]["empid_chr"].ToString().Trim();
                    p_strEmpName = p_dtbResult.Rows[0]["lastname_vchr"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                String msg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                s.Dispose();
                s = null;
            }
            return lngRes;
        }
    }
}
