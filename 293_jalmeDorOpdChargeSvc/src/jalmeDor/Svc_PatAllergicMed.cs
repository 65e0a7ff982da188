/*
 * Reads and maintains patient drug-allergy entries in t_opr_patallergicmed through
 * clsHRPTableService, binding every value through positional "?" parameters. The query component
 * returns an entry list, a single verdict for one standard drug, a batch of verdicts written into
 * a caller's dictionary, and the newest sequence number for an entry. The maintenance component
 * inserts with a fresh sequence number, updates, and soft-deletes by setting status_int to 0. For
 * both, the standard drug ID is looked up from t_bse_medicine. Each database method opens its own
 * table service, builds the SQL, binds values in placeholder order, runs it, logs any exception
 * through clsLogText and disposes the service in finally. Reads take only status 1 rows, and
 * result_int is mapped to -1, 1 or 0.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.EnterpriseServices;

using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor
{
    namespace Opd.Charge.Svc
    {
        #region IPP类

        /// <summary>
        /// 业务层：患者过敏药物信息查询类
        /// </summary>
        [Transaction(TransactionOption.Supported)]

        [ObjectPooling(Enabled = true)]
        public class clsSvc_PatAllergicMed_Qeury : clsMiddleTierBase
        {
            /// <summary>
            /// Pooled COM+ component whose methods join a caller's transaction when there is one
            /// but don't need one (TransactionOption.Supported); the constructor only sets the
            /// object name held by the base class.
            /// </summary>
            public clsSvc_PatAllergicMed_Qeury()
                : base()
            {
                this.strObjectName = "clsSvc_PatAllergicMed_Qeury";
            }
            #region Query

            /// <summary>
            /// 获取患者有效期内有效过敏药物列表
            /// </summary>
            /// <param name="p_strPatientId">患者编号</param>
            /// <param name="p_dtInvalidDate">有效期起始时间</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <param name="p_objVOArr">返回结果</param>
            /// <returns>-1 错误; 1 成功 0失败</returns>
            [AutoComplete]
            public long m_lngGetPatAllergicMed(string p_strPatientId,
                                           DateTime p_dtInvalidDate,
                                           string p_strHjalririaID,
                                           out clsVO_PatAllergicMed[] p_objVOArr)
            {
                //初始化
                p_objVOArr = null;
                // lngRes starts at 0 and takes the value of the last database call; the exception
                // handler below doesn't reset it, so after a failure the method returns whatever
                // that call had produced.
                long lngRes = 0;
                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    string strInvalidDate = string.Empty;
                    List<string> lstInvalidDate = new List<string>();
                    // DateTime.MinValue means "no lower date bound": neither the clause nor its
                    // value is added, so exactly four parameters are created.
                    if (p_dtInvalidDate != DateTime.MinValue)
                    {
                        strInvalidDate += " and t.moddatetime_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                        // The time of day is dropped and replaced with 23:59:59, and the SQL
                        // compares with a strict ">", so entries modified on the given day itself
                        // are excluded and only those from the following days on pass.
                        lstInvalidDate.Add(p_dtInvalidDate.ToString("yyyy-MM-dd 23:59:59"));
                    }

                    #region sql
                    // The inner joins drop any entry whose medicine or standard medicine has no
                    // row for this hjalriria. Only active entries (status 1) are read.
                    strSql = @" select t.patientid_chr,
                                   t.allergicmedid_chr,
                                   t.allergicmedstdid_chr,
                                   t.result_int,
                                   t.resultdesc_vchr,
                                   t.modempid_chr,
                                   t.moddatetime_dat,
                                   t.status_int,
                                   t.source_int,
                                   b.medicinename_vchr,
                                   c.medicinestdname_vchr
                              from t_opr_patallergicmed t,
                                   t_bse_medicine       b,
                                   t_bse_medicinestd    c
                             where t.allergicmedid_chr = b.medicineid_chr
                               and t.allergicmedstdid_chr = c.medicinestdid_chr
                               and t.status_int = 1
                               and t.patientid_chr = ?
                               and t.hjalririaid_chr = ?
                               and b.hjalririaid_chr = ?
                               and c.hjalririaid_chr = ?
                                {0}";

                    // Only the fixed clause text is spliced into {0}; the date value itself still
                    // goes through a parameter.
                    strSql = string.Format(strSql, strInvalidDate);
                    #endregion

                    int intInvalidDateRows = lstInvalidDate.Count;
                    // "?" placeholders bind by position, so values are set in the order they
                    // appear: patient, the hjalriria ID once per joined table, then the optional
                    // date at index 4.
                    objHRPSvc.CreateDatabaseParameter(4 + intInvalidDateRows, ref objpcls);
                    objpcls[0].Value = p_strPatientId;
                    objpcls[1].Value = p_strHjalririaID;
                    objpcls[2].Value = p_strHjalririaID;
                    objpcls[3].Value = p_strHjalririaID;
                    for (int i = 0; i < intInvalidDateRows; i++)
                    {
                        objpcls[i + 4].Value = lstInvalidDate[i];
                    }

                    DataTable dt = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objpcls);
                    // With no rows or a non-positive service result, p_objVOArr stays null rather
                    // than becoming an empty array, so callers must check for null before reading
                    // it.
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        int intRowCount = dt.Rows.Count;
                        p_objVOArr = new clsVO_PatAllergicMed[intRowCount];

                        for (int i = 0; i < intRowCount; i++)
                        {
                            DataRow dr = dt.Rows[i];

                            p_objVOArr[i] = new clsVO_PatAllergicMed();
                            p_objVOArr[i].m_strPatientId = dr["patientid_chr"].ToString().Trim();
                            p_objVOArr[i].m_strAllergicMedId = dr["allergicmedid_chr"].ToString().Trim();
                            p_objVOArr[i].m_strAllergicMedName = dr["medicinename_vchr"].ToString().Trim();
                            p_objVOArr[i].m_strAllergicMedStdId = dr["allergicmedstdid_chr"].ToString().Trim();
                            p_objVOArr[i].m_strAllergicMedStdName = dr["medicinestdname_vchr"].ToString().Trim();

                            // Mapping: text "-1" gives -1, "1" gives 1, and anything else gives 0,
                            // including NULL (empty text) or another number such as 2.
                            string strResult = dr["result_int"].ToString().Trim();
                            p_objVOArr[i].m_intResult = strResult == "-1" ? -1 : (strResult == "1" ? 1 : 0);

                            p_objVOArr[i].m_strResultDesc = dr["resultdesc_vchr"].ToString().Trim();
                            p_objVOArr[i].m_strModEmpId = dr["modempid_chr"].ToString().Trim();
                            try
                            {
                                // A NULL date comes back as DBNull, whose text is empty;
                                // Convert.ToDateTime throws on empty text, and the catch stores
                                // DateTime.MinValue instead.
                                p_objVOArr[i].m_dtModDateTime = Convert.ToDateTime(dr["moddatetime_dat"].ToString().Trim());
                            }
                            catch
                            {
                                p_objVOArr[i].m_dtModDateTime = DateTime.MinValue;
                            }
                            // The WHERE clause admits only status 1, so every row returned here
                            // maps to 1.
                            p_objVOArr[i].m_intStatus = ((dr["status_int"].ToString().Trim() == "1") ? 1 : 0);
                            try
                            {
                                // An empty or non-numeric value makes Convert.ToInt32 throw, and
                                // -1 then stands for an unreadable source.
                                p_objVOArr[i].m_intSource = Convert.ToInt32(dr["source_int"].ToString().Trim());
                            }
                            catch
                            {
                                p_objVOArr[i].m_intSource = -1;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and not rethrown. If it happens inside the row loop,
                    // p_objVOArr has already been allocated and its later slots stay null.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    // Runs on every path, including the early exits of the try, so the table
                    // service is released once per call.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }

            /// <summary>
            /// 判断药品是否患者过敏药物
            /// </summary>
            /// <param name="p_strPatientId">患者编号</param>
            /// <param name="p_strMedStdId">药品编号</param>
            /// <param name="p_dtInvalidDate">有效期起始时间</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <param name="p_intResult">返回结果</param>
            /// <returns>-1 错误; 1 成功 0失败</returns>
            [AutoComplete]
            public long m_lngIsPatAllergic(string p_strPatientId,
                                           string p_strMedStdId,
                                           DateTime p_dtInvalidDate,
                                           string p_strHjalririaID,
                                           out int p_intResult)
            {
                //初始化
                p_intResult = 0;
                long lngRes = 0;
                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    string strInvalidDate = string.Empty;
                    List<string> lstInvalidDate = new List<string>();
                    // Same date rule as in the list query: MinValue adds no clause and no
                    // parameter, and any other value keeps only entries modified after the end of
                    // that day.
                    if (p_dtInvalidDate != DateTime.MinValue)
                    {
                        strInvalidDate += " and t.moddatetime_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                        lstInvalidDate.Add(p_dtInvalidDate.ToString("yyyy-MM-dd 23:59:59"));
                    }

                    #region sql
                    // Newest first, so row 0 carries the most recent verdict for this patient and
                    // standard drug; older active entries are ignored.
                    strSql = @" select t.result_int
                              from t_opr_patallergicmed t
                             where t.status_int = 1
                               and t.patientid_chr = ?
                               and t.allergicmedstdid_chr = ?
                               and t.hjalririaid_chr = ?
                                {0}
                            order by moddatetime_dat desc";
                    strSql = string.Format(strSql, strInvalidDate);
                    #endregion

                    int intInvalidDateRows = lstInvalidDate.Count;
                    // Placeholders in order: patient, standard drug ID, hjalriria, then the
                    // optional date.
                    objHRPSvc.CreateDatabaseParameter(3 + intInvalidDateRows, ref objpcls);
                    objpcls[0].Value = p_strPatientId;
                    objpcls[1].Value = p_strMedStdId;
                    objpcls[2].Value = p_strHjalririaID;
                    for (int i = 0; i < intInvalidDateRows; i++)
                    {
                        objpcls[i + 3].Value = lstInvalidDate[i];
                    }

                    DataTable dt = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objpcls);
                    // When no row matches, p_intResult keeps its initial 0, the same value a
                    // stored 0 or NULL result gives, so the output alone can't tell "no entry"
                    // from "entry with result 0".
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        string strResult = dt.Rows[0]["result_int"].ToString().Trim();
                        // Same -1/1/0 mapping as the list query; any other stored text becomes 0.
                        p_intResult = strResult == "-1" ? -1 : (strResult == "1" ? 1 : 0);
                    }
                }
                catch (Exception e)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }

            /// <summary>
            /// 判断是否患者过敏药物
            /// </summary>
            /// <param name="p_strPatientId">病人编号</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <param name="p_dictMedStdId">药品信息，key-标准药房编码，Value-是否允许</param>
            /// <param name="p_dtInvalidDate">有效时间</param>
            /// <returns></returns>
            [AutoComplete]
            public long m_lngIsPatAllergic(string p_strPatientId,
                                           string p_strHjalririaID,
                                           ref Dictionary<string, int> p_dictMedStdId,
                                           DateTime p_dtInvalidDate)
            {
                long lngRes = 0;
                // A null or empty dictionary returns 1 at once, without a database call, so
                // callers see success with nothing changed.
                if (p_dictMedStdId == null || p_dictMedStdId.Count == 0)
                {
                    return 1;
                }

                //初始化

                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();

                    // The list starts with the literal '' so the IN clause is never empty. With
                    // keys A, B and C it becomes ('',?,?,?), and each ? takes one key in
                    // dictionary enumeration order.
                    string strMedInfo = "''";
                    List<string> lstMedId = new List<string>();
                    foreach (string strMedId in p_dictMedStdId.Keys)
                    {
                        strMedInfo += ",?";
                        lstMedId.Add(strMedId);
                    }

                    // In this method no date clause or date value is ever added, so {1} receives
                    // empty text and the day range below is the only time filter.
                    string strInvalidDate = string.Empty;
                    List<string> lstInvalidDate = new List<string>();

                    #region sql
                    // Reads the patient's active entries for the given keys that were modified
                    // during the current calendar day, from 00:00:00 to 23:59:59. Rows come newest
                    // first.
                    strSql = @" select t.allergicmedstdid_chr, t.result_int
                              from t_opr_patallergicmed t
                             where t.status_int = 1
                               and t.patientid_chr = ?
                               and t.hjalririaid_chr = ?
                               and t.moddatetime_dat between to_date(?,'yyyy-mm-dd hh24:mi:ss') and to_date(?,'yyyy-mm-dd hh24:mi:ss')
                               and t.allergicmedstdid_chr in ({0})
                                {1}
                             order by moddatetime_dat desc";
                    strSql = string.Format(strSql, strMedInfo, strInvalidDate);
                    #endregion

                    // The day used for both bounds comes from the database server's clock through
                    // the table service, not from DateTime.Now.
                    DateTime dtCurDateTimeFromDB = objHRPSvc.m_mthGetDateCurrentTimeByDataBase();
                    int intMedRows = lstMedId.Count;
                    int intInvalidDateRows = lstInvalidDate.Count;
                    // Placeholders bind by position: patient, hjalriria, the two day bounds, one
                    // per drug key in dictionary key order, then any date values. Four fixed slots
                    // plus three keys make seven parameters.
                    objHRPSvc.CreateDatabaseParameter(4 + intMedRows + intInvalidDateRows, ref objpcls);
                    objpcls[0].Value = p_strPatientId;
                    objpcls[1].Value = p_strHjalririaID;
                    objpcls[2].Value = dtCurDateTimeFromDB.ToString("yyyy-MM-dd") + " 00:00:00";
                    objpcls[3].Value = dtCurDateTimeFromDB.ToString("yyyy-MM-dd") + " 23:59:59";
                    for (int i = 0; i < intMedRows; i++)
                    {
                        objpcls[i + 4].Value = lstMedId[i];
                    }
                    for (int i = 0; i < intInvalidDateRows; i++)
                    {
                        objpcls[i + 4 + intMedRows].Value = lstInvalidDate[i];
                    }

                    DataTable dt = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objpcls);
                    // Keys that have no matching row today keep whatever value the caller put in
                    // the dictionary; only keys that are found are overwritten.
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        int introw = dt.Rows.Count;
                        List<string> lstNeedMedId = new List<string>();
                        for (int i = 0; i < introw; i++)
                        {
                            // The value is trimmed before the lookup, so trailing blanks in the
                            // stored ID don't stop it matching a dictionary key.
                            string strMedStdID = dt.Rows[i]["allergicmedstdid_chr"].ToString().Trim();
                            // Because rows arrive newest first, the first row seen for a key sets
                            // its value, and lstNeedMedId blocks older rows for that key. Example:
                            // rows A(1, newer), A(-1, older) and B(0) leave A = 1 and B = 0, while
                            // a key C with no row keeps the caller's value.
                            if (p_dictMedStdId.ContainsKey(strMedStdID) && !lstNeedMedId.Contains(strMedStdID))
                            {
                                string strResult = dt.Rows[i]["result_int"].ToString().Trim();
                                p_dictMedStdId[strMedStdID] = strResult == "-1" ? -1 : (strResult == "1" ? 1 : 0);
                                lstNeedMedId.Add(strMedStdID);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }
            /// <summary>
            /// 获取患者有效期内有效过敏药物流水号
            /// </summary>
            /// <param name="p_strPatientId">患者编号</param>
            /// <param name="p_strMedId">药品编号</param>
            /// <param name="p_strModEmpId">修改人编号</param>
            /// <param name="p_dtInvalidDate">有效期起始时间</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <param name="p_strSeqId">流水号</param>
            /// <returns>-1 错误; 1 成功 0失败</returns>
            [AutoComplete]
            public long m_lngGetPatAllergicMedSeqId(string p_strPatientId,
                                              string p_strMedId,
                                              string p_strModEmpId,
                                              DateTime p_dtInvalidDate,
                                              string p_strHjalririaID,
                                              out string p_strSeqId)
            {
                //初始化
                p_strSeqId = string.Empty;
                // As in the other reads, the catch below doesn't reset lngRes, so the return value
                // reflects the last database call.
                long lngRes = 0;
                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    string strInvalidDate = string.Empty;
                    List<string> lstInvalidDate = new List<string>();
                    // Same optional lower bound as the other reads: entries must have been
                    // modified after 23:59:59 of the given day.
                    if (p_dtInvalidDate != DateTime.MinValue)
                    {
                        strInvalidDate += " and t.moddatetime_dat > to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                        lstInvalidDate.Add(p_dtInvalidDate.ToString("yyyy-MM-dd 23:59:59"));
                    }

                    #region sql
                    // Matches on the local medicine ID (allergicmedid_chr, not the standard ID)
                    // and on the employee who last changed the entry. Newest first, so the first
                    // row's sequence number belongs to the most recent matching entry.
                    strSql = @" select t.seqid_chr
                              from t_opr_patallergicmed t
                             where t.status_int = 1
                               and t.patientid_chr = ?
                               and t.allergicmedid_chr = ?
                               and t.modempid_chr = ?
                               and t.hjalririaid_chr = ?
                                {0}
                                order by moddatetime_dat desc";
                    strSql = string.Format(strSql, strInvalidDate);

                    #endregion

                    int intInvalidDateRows = lstInvalidDate.Count;
                    objHRPSvc.CreateDatabaseParameter(4 + intInvalidDateRows, ref objpcls);
                    objpcls[0].Value = p_strPatientId;
                    objpcls[1].Value = p_strMedId;
                    objpcls[2].Value = p_strModEmpId;
                    objpcls[3].Value = p_strHjalririaID;
                    for (int i = 0; i < intInvalidDateRows; i++)
                    {
                        objpcls[i + 4].Value = lstInvalidDate[i];
                    }

                    DataTable dt = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objpcls);
                    // With no matching row, p_strSeqId stays the empty string set at the start.
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                       p_strSeqId = dt.Rows[0]["seqid_chr"].ToString().Trim();
                    }
                }
                catch (Exception e)
                {
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }
            /// <summary>
            /// 返回可查询过敏药物日期起始与结束时间
            /// </summary>
            /// <param name="p_dtStartDate">过敏药物查询起始时间</param>
            /// <param name="p_dtEndDate">过敏药物查询结束时间</param>
            /// <returns>-1 错误; 1 成功 0失败</returns>
            public long m_lngGetCheckDate(out DateTime p_dtStartDate,
                                        out DateTime p_dtEndDate)
            {
                //初始化
                p_dtStartDate = DateTime.MinValue;
                p_dtEndDate = DateTime.MinValue;
                long lngRes = 0;
                // Both outputs have just been set to MinValue, so this branch runs on every call.
                if (p_dtStartDate == DateTime.MinValue || p_dtEndDate == DateTime.MinValue)
                {
                    // Uses the local machine clock, not the database clock. Both start and end
                    // become today's date at midnight.
                    DateTime dtToday = DateTime.Now;
                    p_dtStartDate = dtToday.Date;
                    p_dtEndDate = dtToday.Date;
                }
                // The method has no failure path and returns 1.
                lngRes = 1;
                return lngRes;
            }

            /// <summary>
            /// 返回过敏失效日期时间
            /// </summary>
            /// <param name="p_dtInvalidDate">失效日期时间</param>
            /// <returns>-1 错误; 1 成功 0失败</returns>
            public long m_lngGetInvalidDate(out DateTime p_dtInvalidDate)
            {
                //初始化
                p_dtInvalidDate = DateTime.MinValue;
                long lngRes = 0;

                // Returns 1 with p_dtInvalidDate set to DateTime.MinValue. Passing that value to
                // the query methods above leaves out their date filter.
                lngRes = 1;
                return lngRes;
            }

            /// <summary>
            /// Diagnostic entry point. lstParameters is empty, so only the hjalriria ID is bound.
            /// </summary>
            [AutoComplete]
            public long m_lngTestCom(int SvcDispose,
                int Exception,
                DateTime dtBegin,
                DateTime dtEnd,
                    string p_strHjalririaID,
                out DataTable dt)
            {
                long lngRes = 0;


                List<string> lstSQL = new List<string>();
                List<string> lstParameters = new List<string>();


                // The begin and end dates are turned into whole-day bounds, 00:00:00 and 23:59:59,
                // and stat type 1 is passed together with empty text arguments.
                lngRes = this.m_mthGetOpLog(SvcDispose,
                                    Exception,
                                    p_strHjalririaID,
                                    out dt,
                                    lstSQL,
                                    lstParameters,

                                    "",
                                    "",
                                    "",
                                    "",
                                    1,
                                    dtBegin.ToString("yyyy-MM-dd 00:00:00"),
                                    dtEnd.ToString("yyyy-MM-dd 23:59:59"),
                                    false);

                return lngRes;
            }

            /// <summary>
            /// Reads the t_bse_hjalririainfo row for p_strHjalririaID. SvcDispose selects how the
            /// table service is run and released, and an Exception value of 2 changes the SQL text.
            /// </summary>
            [AutoComplete]
            public long m_mthGetOpLog(
                int SvcDispose,
                int Exception,
                    string p_strHjalririaID,
                out DataTable dt,
                List<string> lstSQL,
                List<string> lstParameters,
                string strEx,
                string strICDCode,
                string p_strCardno,
                string p_strName,
                short m_intStatType,
                string p_strBeginDate,
                string p_strEndDate,
                bool p_blnIsCP)
            {
                // dt starts as a fresh empty table before any branch runs, so callers get an empty
                // table rather than null when the query fills nothing.
                dt = new DataTable();
                long lngRes = 0;
                clsHRPTableService objSvc = null;

                string strSQL =
                    @"select hjalriria_name_chr,
       address_vchr,
       phone_number_chr,
       phone_number2_chr,
       zip_chr,
       memo_vchr,
       hjalriria_no_chr,
       hjalririaid_chr,
       hjalriria_realname_chr,
       isbranchcourts_int
  from t_bse_hjalririainfo where hjalririaid_chr = ?";
                // The appended text is not SQL, so an Exception value of 2 sends the database a
                // statement it cannot parse, which exercises the error handling of the chosen
                // SvcDispose branch.
                if (Exception == 2)
                {
                    strSQL += " 【Exception】";
                }
                // SvcDispose 3 runs without try/catch. Any exception from the query leaves this
                // method, and the service is disposed only after a call that returns normally.
                if (SvcDispose == 3)
                {
                    objSvc = new clsHRPTableService();
                    // 数据库参数化
                    int intPcname = lstParameters.Count;
                    IDataParameter[] spcls = null;

                    // One slot for the hjalriria ID plus one per value in lstParameters, bound in
                    // list order after it.
                    objSvc.CreateDatabaseParameter(intPcname + 1, ref spcls);
                    spcls[0].Value = p_strHjalririaID;
                    for (int i = 0; i < intPcname; i++)
                    {
                        spcls[i + 1].Value = lstParameters[i];
                    }

                    lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dt, spcls);

                    objSvc.Dispose();
                    objSvc = null;
                }
                else
                {
                    // Every other SvcDispose value runs inside try/catch. Exceptions are logged
                    // and swallowed, so the method returns 0 unless the query call had already
                    // returned a value.
                    try
                    {
                        objSvc = new clsHRPTableService();
                        // 数据库参数化
                        int intPcname = lstParameters.Count;
                        IDataParameter[] spcls = null;

                        objSvc.CreateDatabaseParameter(intPcname + 1, ref spcls);
                        spcls[0].Value = p_strHjalririaID;
                        for (int i = 0; i < intPcname; i++)
                        {
                            spcls[i + 1].Value = lstParameters[i];
                        }

                        lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dt, spcls);

                        // SvcDispose 1 disposes right after the query, inside the try, so an
                        // exception thrown by the query skips this disposal.
                        if (SvcDispose == 1)
                        {
                            objSvc.Dispose();
                            objSvc = null;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMsg = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError(objEx);
                    }
                    finally
                    {
                        // SvcDispose 2 disposes in finally, so the service is disposed on both the
                        // success path and the exception path.
                        if (SvcDispose == 2)
                        {
                            objSvc.Dispose();
                            objSvc = null;
                        }
                    }
                }
                return lngRes;
            }
            #endregion
        }



        /// <summary>
        /// 业务层：患者过敏药物信息维护类
        /// </summary>
        [TransactionAttribute(TransactionOption.Required)]
        [ObjectPooling(Enabled = true)]
        public class clsSvc_PatAllergicMed_Excute : clsMiddleTierBase
        {
            /// <summary>
            /// Pooled COM+ component that always runs inside a transaction
            /// (TransactionOption.Required). With AutoComplete, COM+ votes to commit when a method
            /// returns normally and to abort when an exception leaves it. The constructor only
            /// records the object name on the base class.
            /// </summary>
            public clsSvc_PatAllergicMed_Excute()
                : base()
            {
                this.strObjectName = "clsSvc_PatAllergicMed_Excute";
            }
            #region Query

            /// <summary>
            /// 插入患者过敏药物
            /// </summary>
            /// <param name="p_objVO">插入对象</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <returns>-2 标准药品为空; -1 流水号获取失败; 1 成功 0失败</returns>
            [AutoComplete]
            public long m_lngInsertPatAllergicMed(clsVO_PatAllergicMed p_objVO, string p_strHjalririaID)
            {
                //初始化
                long lngRes = 0;
                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    string strSeqid = string.Empty;
                    string strMedStdId = string.Empty;
                    DataTable dt = null;

                    // Draws the next value of the Oracle sequence through dual. If no value comes
                    // back, -1 is returned before any lookup or write.
                    strSql = @"select seq_patallergicmed.nextval seqid from dual";
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, ref dt);
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        strSeqid = dt.Rows[0]["seqid"].ToString().Trim();
                    }
                    if (strSeqid == string.Empty)
                    {
                        // Returning from inside the try still runs the finally block, so the
                        // service is disposed on this early exit too.
                        return -1;
                    }

                    // Left-pads with zeros to 12 characters; for example, 4731 becomes
                    // 000000004731. A value already 12 or more characters long is left unchanged.
                    strSeqid = strSeqid.PadLeft(12, '0');

                    // Only a non-deleted medicine row (deleted_int = 0) of this hjalriria supplies
                    // the standard drug ID; whatever standard ID the caller put on the VO is
                    // replaced.
                    strSql = @"select a.medicinestdid_chr from t_bse_medicine a where  a.deleted_int=0 and a.medicineid_chr = ? and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(2, ref objpcls);
                    objpcls[0].Value = p_objVO.m_strAllergicMedId;
                    objpcls[1].Value = p_strHjalririaID;

                    dt = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, ref dt, objpcls);
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        strMedStdId = dt.Rows[0]["medicinestdid_chr"].ToString().Trim();
                    }
                    // When there is no matching medicine row, or its standard ID is empty, -2 is
                    // returned and nothing is inserted. The sequence value drawn above is not
                    // used.
                    if (strMedStdId == string.Empty)
                    {
                        return -2;//标准药品为空
                    }
                    // Both derived values are written onto p_objVO, and the parameter list below
                    // then binds them from there.
                    p_objVO.m_strSeqId = strSeqid;
                    p_objVO.m_strAllergicMedStdId = strMedStdId;

                    #region sql
                    strSql = @"insert into t_opr_patallergicmed
                              (seqid_chr,
                               patientid_chr,
                               allergicmedid_chr,
                               allergicmedstdid_chr,
                               result_int,
                               resultdesc_vchr,
                               modempid_chr,
                               moddatetime_dat,
                               status_int,
                               source_int,hjalririaid_chr)
                            values
                              (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                    #endregion
                    // The eleven placeholders map one-to-one, in column order, onto the eleven
                    // values bound below.
                    objHRPSvc.CreateDatabaseParameter(11, ref objpcls);
                    objpcls[0].Value = p_objVO.m_strSeqId;
                    objpcls[1].Value = p_objVO.m_strPatientId;
                    objpcls[2].Value = p_objVO.m_strAllergicMedId;
                    objpcls[3].Value = p_objVO.m_strAllergicMedStdId;
                    objpcls[4].Value = p_objVO.m_intResult;
                    objpcls[5].Value = p_objVO.m_strResultDesc;
                    objpcls[6].Value = p_objVO.m_strModEmpId;
                    objpcls[7].Value = p_objVO.m_dtModDateTime;
                    // Every new entry is stored with status 1, which is the only status the read
                    // queries return.
                    objpcls[8].Value = 1;//新增字段
                    objpcls[9].Value = p_objVO.m_intSource;
                    objpcls[10].Value = p_strHjalririaID;
                    long lngAffectedRows = -1;
                    // lngAffectedRows is filled by the call but not examined, so the return value
                    // is the execute call's result.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngAffectedRows, objpcls);
                }
                catch (Exception e)
                {
                    // Unlike the read methods, an exception here forces the return value to 0.
                    lngRes = 0;
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }

            /// <summary>
            /// 修改患者过敏药物
            /// </summary>
            /// <param name="p_objVO">修改对象</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <returns>-2 标准药品为空; 1 成功 0失败</returns>
            [AutoComplete]
            public long m_lngUpdatePatAllergicMed(clsVO_PatAllergicMed p_objVO, string p_strHjalririaID)
            {
                //初始化
                long lngRes = 0;
                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    string p_strMedStdId = string.Empty;
                    objHRPSvc = new clsHRPTableService();
                    // The standard drug ID is derived again from the VO's current medicine ID,
                    // using the same non-deleted lookup as the insert, so changing the medicine
                    // also changes the stored standard ID.
                    string strGetMedStdId = @"select a.medicinestdid_chr from t_bse_medicine a where  a.deleted_int=0 and a.medicineid_chr = ? and a.hjalririaid_chr = ?";
                    objHRPSvc.CreateDatabaseParameter(2, ref objpcls);
                    objpcls[0].Value = p_objVO.m_strAllergicMedId;
                    objpcls[1].Value = p_strHjalririaID;

                    DataTable dt = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strGetMedStdId, ref dt, objpcls);
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        p_strMedStdId = dt.Rows[0]["medicinestdid_chr"].ToString().Trim();
                    }
                    if (p_strMedStdId == string.Empty)
                    {
                        // Returns -2 before the update when the medicine has no non-deleted row or
                        // no standard ID. The finally block still disposes the service.
                        return -2;//标准药品为空
                    }
                    #region sql
                    // Matches by sequence number, hjalriria and the status the caller passes. If
                    // the stored status differs, no row is updated. The status itself is never
                    // changed here.
                    strSql = @"update t_opr_patallergicmed
                               set allergicmedid_chr    = ?,
                                   allergicmedstdid_chr = ?,
                                   result_int           = ?,
                                   resultdesc_vchr      = ?,
                                   modempid_chr         = ?,
                                   moddatetime_dat      = ?
                             where seqid_chr = ?
                               and status_int = ? and hjalririaid_chr = ?";

                    #endregion

                    // Nine placeholders: the six SET values in order, then the sequence number,
                    // the status and the hjalriria ID for the WHERE clause.
                    objHRPSvc.CreateDatabaseParameter(9, ref objpcls);
                    objpcls[0].Value = p_objVO.m_strAllergicMedId;
                    objpcls[1].Value = p_strMedStdId;
                    objpcls[2].Value = p_objVO.m_intResult;
                    objpcls[3].Value = p_objVO.m_strResultDesc;
                    objpcls[4].Value = p_objVO.m_strModEmpId;
                    objpcls[5].Value = p_objVO.m_dtModDateTime;
                    objpcls[6].Value = p_objVO.m_strSeqId;
                    // The caller's status must equal the stored one. After a soft delete has set
                    // status 0, only a VO carrying 0 matches.
                    objpcls[7].Value = p_objVO.m_intStatus;
                    objpcls[8].Value = p_strHjalririaID;
                    long lngAffectedRows = -1;
                    // A sequence number that matches no row updates nothing. Because
                    // lngAffectedRows isn't checked, that case returns the same result as a
                    // successful update.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngAffectedRows, objpcls);
                }
                catch (Exception e)
                {
                    lngRes = 0;
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }

            /// <summary>
            /// 删除患者过敏药物
            /// </summary>
            /// <param name="p_strSeqId">流水号</param>
            /// <param name="p_strHjalririaID">医院ID</param>
            /// <returns>-1 错误; 1 成功 0失败</returns>
            [AutoComplete]
            public long m_lngDeletePatAllergicMed(string p_strSeqId, string p_strHjalririaID)
            {
                //初始化
                long lngRes = 0;
                string strSql = string.Empty;
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objpcls = null;
                try
                {
                    objHRPSvc = new clsHRPTableService();
                    #region sql
                    // Soft delete: the row stays in the table with status 0, so the status-1 reads
                    // no longer return it. Running this again on a row that is already deleted
                    // just rewrites 0.
                    strSql = @"update t_opr_patallergicmed set status_int = 0 where seqid_chr = ? and hjalririaid_chr = ?";
                    #endregion

                    objHRPSvc.CreateDatabaseParameter(2, ref objpcls);
                    objpcls[0].Value = p_strSeqId;
                    objpcls[1].Value = p_strHjalririaID;
                    long lngAffectedRows = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, ref lngAffectedRows, objpcls);
                }
                catch (Exception e)
                {
                    // lngRes is not reset here, so after a failure the return value is whatever
                    // the execute call last set, or 0 if it never returned.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(e);
                    objLogText = null;
                }
                finally
                {
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                return lngRes;
            }


            /// <summary>
            /// Same forwarding as the query component's m_lngTestCom: with an empty parameter list,
            /// only the hjalriria ID is bound, and the two dates become whole-day bound strings.
            /// </summary>
            [AutoComplete]
            public long m_lngTestCom(int SvcDispose,
                int Exception,
                DateTime dtBegin,
                DateTime dtEnd,
                    string p_strHjalririaID,
                out DataTable dt)
            {
                long lngRes = 0;


                List<string> lstSQL = new List<string>();
                List<string> lstParameters = new List<string>();


                lngRes = this.m_mthGetOpLog(SvcDispose,
                                    Exception,
                                    p_strHjalririaID,
                                    out dt,
                                    lstSQL,
                                    lstParameters,

                                    "",
                                    "",
                                    "",
                                    "",
                                    1,
                                    dtBegin.ToString("yyyy-MM-dd 00:00:00"),
                                    dtEnd.ToString("yyyy-MM-dd 23:59:59"),
                                    false);

                return lngRes;
            }

            /// <summary>
            /// Same t_bse_hjalririainfo read and SvcDispose and Exception handling as the query
            /// component's m_mthGetOpLog, but it runs under this component's Required transaction.
            /// </summary>
            [AutoComplete]
            public long m_mthGetOpLog(
                int SvcDispose,
                int Exception,
                    string p_strHjalririaID,
                out DataTable dt,
                List<string> lstSQL,
                List<string> lstParameters,
                string strEx,
                string strICDCode,
                string p_strCardno,
                string p_strName,
                short m_intStatType,
                string p_strBeginDate,
                string p_strEndDate,
                bool p_blnIsCP)
            {
                // dt is created before branching, so a failed or skipped query still hands back an
                // empty table.
                dt = new DataTable();
                long lngRes = 0;
                clsHRPTableService objSvc = null;

                string strSQL =
                    @"select hjalriria_name_chr,
       address_vchr,
       phone_number_chr,
       phone_number2_chr,
       zip_chr,
       memo_vchr,
       hjalriria_no_chr,
       hjalririaid_chr,
       hjalriria_realname_chr,
       isbranchcourts_int
  from t_bse_hjalririainfo where  hjalririaid_chr = ?";
                // An Exception value of 2 appends non-SQL text, so the database receives a
                // statement it cannot parse.
                if (Exception == 2)
                {
                    strSQL += " 【Exception】";
                }
                // With SvcDispose 3 there is no try/catch here: query exceptions propagate to the
                // caller, and the disposal below runs only when the query returns.
                if (SvcDispose == 3)
                {
                    objSvc = new clsHRPTableService();
                    // 数据库参数化
                    int intPcname = lstParameters.Count;
                    IDataParameter[] spcls = null;

                    // One slot for the hjalriria ID, followed by one slot per lstParameters entry
                    // in list order.
                    objSvc.CreateDatabaseParameter(intPcname + 1, ref spcls);
                    spcls[0].Value = p_strHjalririaID;
                    for (int i = 0; i < intPcname; i++)
                    {
                        spcls[i + 1].Value = lstParameters[i];
                    }

                    lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dt, spcls);

                    objSvc.Dispose();
                    objSvc = null;
                }
                else 
                {
                    // All other SvcDispose values catch and log exceptions without rethrowing, and
                    // return 0 if the query call did not return.
                    try
                    {
                        objSvc = new clsHRPTableService();
                        // 数据库参数化
                        int intPcname = lstParameters.Count;
                        IDataParameter[] spcls = null;

                        objSvc.CreateDatabaseParameter(intPcname + 1, ref spcls);
                        spcls[0].Value = p_strHjalririaID;
                        for (int i = 0; i < intPcname; i++)
                        {
                            spcls[i + 1].Value = lstParameters[i];
                        }

                        lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref dt, spcls);

                        // SvcDispose 1 releases the service inside the try, right after the query;
                        // an exception thrown by the query skips this step.
                        if (SvcDispose == 1)
                        {
                            objSvc.Dispose();
                            objSvc = null;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMsg = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        objLogText.LogError(objEx);
                    }
                    finally
                    {
                        // SvcDispose 2 releases the service in finally, after both successful and
                        // failed queries.
                        if (SvcDispose == 2)
                        {
                            objSvc.Dispose();
                            objSvc = null;
                        }
                    }
                }
                return lngRes;
            }
            #endregion
        }
        #endregion
}
}
