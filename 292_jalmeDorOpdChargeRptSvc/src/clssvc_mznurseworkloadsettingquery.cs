/*
 * Reads and writes per-hjalriria workload settings and totals nurse workload from them. Doctor
 * workload is kept as one score row per report group in t_aid_gydoctorworkscore, built from
 * t_aid_rpt_gop_def. Nurse workload is kept as one row per item in t_bse_mznurseworkloadsetting,
 * and each row points at an order dictionary entry or a charge item, which the two lookup methods
 * search. Every method creates its own clsHRPTableService, binds positional parameters in the
 * order of the '?' markers, logs any exception through clsLogText and disposes the service in
 * finally, so methods share no state. The order of calls matters in two places:
 * m_lngResetDoctorScore must run before m_lngGetDoctorRpt can return a group, and
 * m_lngAddNursingField assigns the seqid_chr that update and delete later match on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Opd.ValueObject;
using jalmeDor.Pub.Utility;
using System.Text;

namespace jalmeDor.Opd.Charge.Rpt.Svc
{
    /// <summary>
    /// Supported makes each call join a COM+ transaction when the caller has one, and ObjectPooling
    /// lets instances be reused between callers. The class declares no fields, so nothing carries
    /// over from one call to the next. With AutoComplete, a method that returns normally votes to
    /// commit, and every method here catches its exceptions and returns normally.
    /// </summary>
    [Transaction(TransactionOption.Supported),
    ObjectPooling(true)]
    public class clsSvc_MZNurseWorkloadSettingQuery : clsMiddleTierBase
    {
        /// <summary>
        /// Reads the score of each group defined for one report in one hjalriria. With no rows or a
        /// failed query, p_objVOArr stays null, so callers must check it even when the return value
        /// is not negative. Exceptions are logged, and the return value is whatever the last call
        /// set, -1 if none ran.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorRpt(string p_strReportID, string p_strHjalririaID, out clsVO_MZDoctorWorkloadSetting[] p_objVOArr)
        {
            // Starting at -1 means a failure before the query runs is reported as -1.
            long lngRes = -1;
            p_objVOArr = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                // The inner join returns only groups that already have a score row. Because
                // a.rptid_chr is not filtered, a score row for the group and hjalriria matches no
                // matter which report created it.
                string strSQL = @"select b.groupid_chr, b.groupname_chr, a.score_chr
  from t_aid_gydoctorworkscore a, t_aid_rpt_gop_def b
 where a.groupid_chr = b.groupid_chr
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and b.rptid_chr = ?";
                DataTable dtbRes = null;
                IDataParameter[] objParams = null;
                // Parameters are positional: hjalriria id for a, hjalriria id for b, then the report
                // id.
                objHRPServ.CreateDatabaseParameter(3, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strReportID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbRes, objParams);
                // A query that succeeds but finds no rows returns a non-negative code with
                // p_objVOArr still null.
                if (lngRes < 0 || dtbRes == null || dtbRes.Rows.Count < 1)
                {
                    strSQL = "";
                    return lngRes;
                }
                int rowsNum = dtbRes.Rows.Count;
                // Select() with no arguments returns all rows in table order, so the groups come
                // back unsorted.
                DataRow[] rowResArr = dtbRes.Select();
                DataRow rowRes = null;
                p_objVOArr = new clsVO_MZDoctorWorkloadSetting[rowsNum];
                decimal dcmScore;
                for (int i = 0; i < rowsNum; i++)
                {
                    rowRes = rowResArr[i];

                    p_objVOArr[i] = new clsVO_MZDoctorWorkloadSetting();
                    p_objVOArr[i].m_strGroupID = rowRes["groupid_chr"].ToString();
                    p_objVOArr[i].m_strGroupName = rowRes["groupname_chr"].ToString();
                    // TryParse leaves 0 when score_chr is empty or not a number. A row inserted by
                    // m_lngResetDoctorScore has no score, so it reads as 0 until a score is
                    // written; a stored "12.5" reads as 12.5m.
                    decimal.TryParse(rowRes["score_chr"].ToString(), out dcmScore);
                    p_objVOArr[i].m_dcmScore = dcmScore;
                }
                dtbRes.Dispose();
                dtbRes = null;
                rowRes = null;
                rowResArr = null;
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                // The finally block also runs on the early return above, so the service is
                // disposed on every path.
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Sets one group's score in one hjalriria. The filter has no report id, so every row for
        /// that group in the hjalriria gets the same score. Zero affected rows is not reported as an
        /// error.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDoctorRpt(clsVO_MZDoctorWorkloadSetting p_objVO, string p_strHjalririaID)
        {
            long lngRes = -1;
            long lngAff = -1;
            // Because there is no rptid_chr filter, the same score lands on the group's rows under
            // every report.
            string strSQL =
    @"update t_aid_gydoctorworkscore a
   set a.score_chr = ?
 where a.groupid_chr = ? and a.hjalririaid_chr = ?";


            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(3, out objParams);

                objParams[0].Value = p_objVO.m_dcmScore;
                objParams[1].Value = p_objVO.m_strGroupID;
                objParams[2].Value = p_strHjalririaID;

                // The affected-row count goes into lngAff and is not passed back; only the call's
                // result code is returned.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAff, objParams);
                // Clearing the parameter only drops this method's reference, and the caller's
                // object is left as it was.
                p_objVO = null;
                strSQL = "";
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Searches active order dictionary entries of one hjalriria for a picker. p_intType
        /// chooses the column for a prefix search: ContentMatch searches name_chr, PartMatch
        /// searches usercode_chr, and CodeMatch or any other value searches pycode_chr. FullMatch
        /// adds no filter, ignores p_strContent and returns every entry. The columns use the same
        /// names as m_lngGetChargeItem's aliases, so both results can be read the same way.
        /// </summary>
        [AutoComplete]
        public long m_lngGetOrderDic(int p_intType, string p_strContent, string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = -1;
            dtResult = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                string strWhere = string.Empty;
                // Worked example: ContentMatch with "amo" appends " and a.name_chr like ? " and
                // binds "amo%". An unknown value such as 99 falls to default and searches
                // pycode_chr.
                switch (p_intType)
                {
                    case (int)EnumCompareType.FullMatch:
                        break;
                    case (int)EnumCompareType.ContentMatch:
                        strWhere = " and a.name_chr like ? ";
                        break;
                    case (int)EnumCompareType.PartMatch:
                        strWhere = " and a.usercode_chr like ? ";
                        break;
                    case (int)EnumCompareType.CodeMatch:
                    default:
                        strWhere = " and a.pycode_chr like ? ";
                        break;
                }

                // b.ifstop_int = 0 sits in the WHERE clause, so entries with no matching charge
                // item have a null there and are dropped in spite of the left join. The nvl takes
                // the entry's own dosage unit first and the charge item's unit only when that is
                // null.
                string strSQL = @"select a.orderdicid_chr,
                                   a.name_chr,
                                   a.usercode_chr,
                                   a.pycode_chr,
                                   nvl(a.nullitemdosageunit_chr, b.dosageunit_chr) as unit
                              from t_bse_bih_orderdic a left join t_bse_chargeitem b on a.itemid_chr = b.itemid_chr and b.hjalririaid_chr = ?
                             where a.hjalririaid_chr = ?
                               and a.status_int = 1
                               and b.ifstop_int = 0
                                {0} ";
                // Only the fixed filter text from the switch goes into the SQL; the search text is
                // always bound as a parameter.
                strSQL = string.Format(strSQL, strWhere);

                IDataParameter[] objParmas = null;
                // The parameter count has to equal the '?' markers: 2 with no filter and 3 when
                // the LIKE clause is present.
                objHRPServ.CreateDatabaseParameter(strWhere == string.Empty ? 2 : 3, out objParmas);
                // The first hjalriria id belongs to the join condition on b, the second to a. The
                // order follows the '?' markers in the text.
                objParmas[0].Value = p_strHjalririaID;
                objParmas[1].Value = p_strHjalririaID;
                if (strWhere != string.Empty)
                {
                    // The appended % makes this a prefix search, so "ab" matches "abc" but not
                    // "xab". Any % or _ the user types also acts as a wildcard.
                    objParmas[2].Value = p_strContent + "%";
                }

                // dtResult is filled by reference, and it stays null if an exception is thrown
                // before or during this call.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtResult, objParmas);
                objParmas = null;
                strSQL = null;

            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Works like m_lngGetOrderDic over t_bse_chargeitem, limited to items that are not stopped
        /// (ifstop_int = 0). The columns are aliased to the order dictionary names, so callers read
        /// orderdicid_chr, name_chr, usercode_chr, pycode_chr and unit from either method.
        /// FullMatch again ignores p_strContent and returns every active item of the hjalriria.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChargeItem(int p_intType, string p_strContent, string p_strHjalririaID, out DataTable dtResult)
        {
            long lngRes = -1;
            dtResult = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                string strWhere = string.Empty;
                switch (p_intType)
                {
                    case (int)EnumCompareType.FullMatch:
                        break;
                    case (int)EnumCompareType.ContentMatch:
                        strWhere = " and a.itemname_vchr like ? ";
                        break;
                    case (int)EnumCompareType.PartMatch:
                        strWhere = " and a.itemcode_vchr like ? ";
                        break;
                    case (int)EnumCompareType.CodeMatch:
                    default:
                        strWhere = " and a.itempycode_chr like ? ";
                        break;
                }

                string strSQL = @"select a.itemid_chr orderdicid_chr,
                                       a.itemname_vchr name_chr,
                                       a.itemcode_vchr  usercode_chr,
                                       a.itempycode_chr pycode_chr,
                                       a.itemunit_chr   unit
                                  from t_bse_chargeitem a
                                 where a.ifstop_int = 0
                                    and a.hjalririaid_chr = ?
                                    {0}";
                strSQL = string.Format(strSQL, strWhere);

                IDataParameter[] objParmas = null;
                // One hjalriria parameter, plus one more only when a LIKE filter was added.
                objHRPServ.CreateDatabaseParameter(strWhere == string.Empty ? 1 : 2, out objParmas);
                objParmas[0].Value = p_strHjalririaID;
                if (strWhere != string.Empty)
                {
                    objParmas[1].Value = p_strContent + "%";
                }

                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtResult, objParmas);
                objParmas = null;
                strSQL = null;

            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Rebuilds the score rows of one report in three steps on one service: delete the report's
        /// rows, copy each group defined for the report in as a new row with no score, then write
        /// the scores from the list. Each step overwrites lngRes, so the return value comes from
        /// the update when the list has items and from the insert when it is empty. A null list
        /// throws at Count after the delete and insert have run, and the exception is logged.
        /// </summary>
        [AutoComplete]
        public long m_lngResetDoctorScore(string p_strReportID, List<clsVO_MZDoctorWorkloadSetting> p_lstVOArr, string p_strHjalririaID)
        {
            long lngRes = -1;
            long lngAff = -1;
            IDataParameter[] objParams = null;
            // Unlike m_lngUpdateDoctorRpt, this statement filters by report, so rows of other
            // reports for the same groups stay as they are.
            string strSQL = @"delete from t_aid_gydoctorworkscore a where a.rptid_chr = ? and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                //先删除该报表的记录
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strReportID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAff, objParams);

                //插入该关系记录
                strSQL = @"insert into t_aid_gydoctorworkscore b
  (b.groupid_chr,b.rptid_chr,b.hjalririaid_chr)
  select groupid_chr,rptid_chr,hjalririaid_chr from t_aid_rpt_gop_def where rptid_chr = ? and hjalririaid_chr = ?";
                long lngAffRow = -1;
                // Each statement gets a fresh parameter array from the service before its values
                // are bound.
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strReportID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAffRow, objParams);

                //修改记录
                if (p_lstVOArr.Count > 0)
                {
                    // Here the report id is part of the filter, so each score is written only to
                    // this report's row for the group.
                    strSQL = @"update t_aid_gydoctorworkscore a
   set a.score_chr = ?
 where a.groupid_chr = ? and a.rptid_chr = ? and a.hjalririaid_chr = ?";

                    // Batch parameters are column-major: aobjParams[parameter][row]. Two groups
                    // give four arrays of length two, one per '?', in the order score, group,
                    // report, hjalriria.
                    DbType[] dbTypeArr = { DbType.Decimal, DbType.String, DbType.String, DbType.String };
                    object[][] aobjParams = new object[dbTypeArr.Length][];
                    // len is the number of rows in the batch; every one of the four parameter
                    // arrays needs exactly this many entries.
                    int len = p_lstVOArr.Count;
                    for (int i = 0; i < aobjParams.Length; i++)
                    {
                        aobjParams[i] = new object[len];
                    }
                    for (int i = 0; i < len; i++)
                    {
                        aobjParams[0][i] = p_lstVOArr[i].m_dcmScore;
                        aobjParams[1][i] = p_lstVOArr[i].m_strGroupID;
                        // Report and hjalriria are the same for every row but still fill each
                        // row's slot, because every row binds all four parameters.
                        aobjParams[2][i] = p_strReportID;
                        aobjParams[3][i] = p_strHjalririaID;
                    }
                    // dbTypeArr gives the type of each parameter array in the same order: a
                    // decimal score, then three strings.
                    lngRes = objHRPServ.m_lngSaveArrayWithParameters(strSQL, aobjParams, dbTypeArr);
                }
                p_lstVOArr = null;
                strSQL = "";
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns every nurse workload setting of the hjalriria. ischargeitem_int = 0 rows take
        /// their name from the order dictionary, and 1 rows from the charge item table. Rows whose
        /// item is missing from that table are left out by the inner join.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNursingRpt(string p_strHjalririaID, out clsVO_MZNurseWorkloadSetting[] p_objVOArr)
        {
            // Starts at -1; a failure before the query returns -1 and leaves p_objVOArr null.
            long lngRes = -1;
            p_objVOArr = null;
            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                string strSQL = @"select a.seqid_chr,
                                       a.nurname_vchr,
                                       a.orderdicid_chr,
                                       a.nurunit_vchr,
                                       a.disporder_int,
                                       a.nurscore_int,
                                       a.status_int,
                                       a.ischargeitem_int,
                                       b.name_chr
                                  from t_bse_mznurseworkloadsetting a, t_bse_bih_orderdic b
                                 where a.orderdicid_chr = b.orderdicid_chr
                                 and a.ischargeitem_int = 0
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 union all
                                 select a.seqid_chr,
                                       a.nurname_vchr,
                                       a.orderdicid_chr,
                                       a.nurunit_vchr,
                                       a.disporder_int,
                                       a.nurscore_int,
                                       a.status_int,
                                       a.ischargeitem_int,
                                       b.itemname_vchr name_chr
                                  from t_bse_mznurseworkloadsetting a, t_bse_chargeitem b
                                 where a.orderdicid_chr = b.itemid_chr
                                 and a.hjalririaid_chr = ?
                                 and b.hjalririaid_chr = ?
                                 and a.ischargeitem_int = 1";

                DataTable dtbRes = null;
                IDataParameter[] objParams = null;
                // The same hjalriria id goes to all four markers: a and b in the order dictionary
                // branch, then a and b in the charge item branch.
                objHRPServ.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = p_strHjalririaID;
                objParams[1].Value = p_strHjalririaID;
                objParams[2].Value = p_strHjalririaID;
                objParams[3].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, ref dtbRes, objParams);
                // No rows, or a failed query, returns with p_objVOArr null, so callers must check
                // it for null.
                if (lngRes < 0 || dtbRes == null || dtbRes.Rows.Count < 1)
                {
                    strSQL = "";
                    return lngRes;
                }
                int rowsNum = dtbRes.Rows.Count;
                // Sorting here merges the two union branches into one list ordered by
                // disporder_int ascending. DataView sorting places null display orders before
                // every number.
                DataRow[] rowResArr = dtbRes.Select("", "disporder_int");
                DataRow rowRes = null;
                p_objVOArr = new clsVO_MZNurseWorkloadSetting[rowsNum];
                for (int i = 0; i < rowsNum; i++)
                {
                    rowRes = rowResArr[i];

                    p_objVOArr[i] = new clsVO_MZNurseWorkloadSetting();
                    p_objVOArr[i].m_strSEQID = rowRes["seqid_chr"].ToString();
                    p_objVOArr[i].m_strOrderdic = rowRes["orderdicid_chr"].ToString();
                    p_objVOArr[i].m_strNurseUnit = rowRes["nurunit_vchr"].ToString();
                    p_objVOArr[i].m_strNurseName = rowRes["nurname_vchr"].ToString();
                    // Convert throws on a null nurscore_int or status_int. The exception is caught
                    // and logged, and p_objVOArr keeps the entries filled so far with the rest
                    // left null.
                    p_objVOArr[i].m_dclSorce = Convert.ToDecimal(rowRes["nurscore_int"]);
                    p_objVOArr[i].m_intStatus = Convert.ToInt16(rowRes["status_int"]);
                    p_objVOArr[i].m_strOrderdicName = rowRes["name_chr"].ToString();
                    // Only "1", after trimming, counts as a charge item; "0", "2" or an empty
                    // value all give 0.
                    p_objVOArr[i].m_intIsChargeItem = rowRes["ischargeitem_int"].ToString().Trim() == "1" ? 1 : 0; //是否收费项目
                    // A null disporder_int leaves m_intDisporder at whatever value the new object
                    // was created with.
                    if (rowRes["disporder_int"] != DBNull.Value)
                    {
                        p_objVOArr[i].m_intDisporder = Convert.ToInt16(rowRes["disporder_int"]);
                    }
                }
                dtbRes.Dispose();
                dtbRes = null;
                rowRes = null;
                rowResArr = null;

            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts one nurse workload setting. It first takes the next value of
        /// seq_mznurseworkloadsetting through getseq, pads it with zeros to 20 characters, stores
        /// it on p_objVO, inserts the row, and passes the same object back as p_objVO_new. If the
        /// sequence query fails or returns no row, nothing is inserted and p_objVO_new is a new
        /// object whose fields are still unset.
        /// </summary>
        [AutoComplete]
        public long m_lngAddNursingField(clsVO_MZNurseWorkloadSetting p_objVO, string p_strHjalririaID, out clsVO_MZNurseWorkloadSetting p_objVO_new)
        {
            long lngRes = -1;
            long lngAff = 0;
            // Assigned before the try block, so the out value is never null, even after an
            // exception.
            p_objVO_new = new clsVO_MZNurseWorkloadSetting();
            string strSQL = "select getseq('seq_mznurseworkloadsetting', 1) seqid from dual";

            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                DataTable dtbRes = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, ref dtbRes);
                // The check is > 0, not >= 0, so a zero result code from the sequence query also
                // skips the insert.
                if (lngRes > 0 && dtbRes.Rows.Count > 0)
                {
                    // Worked example: a sequence value of 123 becomes "00000000000000000123". The
                    // key is written onto the caller's own object, so the caller sees it even if
                    // the insert then fails.
                    p_objVO.m_strSEQID = dtbRes.Rows[0]["seqid"].ToString().PadLeft(20, '0');
                    strSQL = @"insert into t_bse_mznurseworkloadsetting
                                    (seqid_chr, nurname_vchr, orderdicid_chr, nurunit_vchr,
                                     nurscore_int, status_int, disporder_int, ischargeitem_int,hjalririaid_chr)
                             values (?, ?, ?, ?,
                                     ?, ? ,?, ?, ?) ";
                    // Nine markers, bound in the column order of the insert list, ending with the
                    // hjalriria id.
                    objHRPServ.CreateDatabaseParameter(9, out objParams);
                    objParams[0].Value = p_objVO.m_strSEQID;
                    objParams[1].Value = p_objVO.m_strNurseName;
                    objParams[2].Value = p_objVO.m_strOrderdic;
                    objParams[3].Value = p_objVO.m_strNurseUnit;
                    objParams[4].Value = p_objVO.m_dclSorce;
                    objParams[5].Value = p_objVO.m_intStatus;
                    objParams[6].Value = p_objVO.m_intDisporder;
                    objParams[7].Value = p_objVO.m_intIsChargeItem;
                    objParams[8].Value = p_strHjalririaID;
                    lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAff, objParams);
                    // p_objVO_new is the caller's object itself, now holding the new key, and not
                    // a copy.
                    p_objVO_new = p_objVO;
                }
                objParams = null;
                strSQL = "";
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Overwrites every column of the row matching seqid_chr and hjalriria. ischargeitem_int
        /// decides whether orderdicid_chr is read against the order dictionary or the charge items,
        /// so both must change together.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateNursingRpt(clsVO_MZNurseWorkloadSetting p_objVO, string p_strHjalririaID)
        {
            // Starts at -1; the result code comes only from the update, and the number of rows
            // changed is not returned.
            long lngRes = -1;
            long lngAff = -1;
            string strSQL =
    @"update t_bse_mznurseworkloadsetting
                               set nurname_vchr = ?,
                                   orderdicid_chr = ?,
                                   nurunit_vchr = ?,
                                   nurscore_int = ?,
                                   status_int = ?,
                                   disporder_int = ?,
                                   ischargeitem_int = ?
                             where seqid_chr = ? and hjalririaid_chr = ?";


            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                // The bind order follows the SET list and then the WHERE clause: seven column
                // values, the key, then the hjalriria id.
                objHRPServ.CreateDatabaseParameter(9, out objParams);
                objParams[0].Value = p_objVO.m_strNurseName;
                objParams[1].Value = p_objVO.m_strOrderdic;
                objParams[2].Value = p_objVO.m_strNurseUnit;
                objParams[3].Value = p_objVO.m_dclSorce;
                objParams[4].Value = p_objVO.m_intStatus;
                objParams[5].Value = p_objVO.m_intDisporder;
                objParams[6].Value = p_objVO.m_intIsChargeItem;
                objParams[7].Value = p_objVO.m_strSEQID;
                objParams[8].Value = p_strHjalririaID;

                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAff, objParams);
                // Clearing the parameter affects only the local reference, not the caller's
                // object.
                p_objVO = null;
                strSQL = "";
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Removes one nurse workload setting by the key m_lngAddNursingField assigned, limited to
        /// one hjalriria. A key that matches nothing is not an error, because the affected count in
        /// lngAff is not passed back.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteNursingRpt(string p_strSEQID, string p_strHjalririaID)
        {
            long lngRes = -1;
            long lngAff = -1;
            string strSQL =
    @"delete from t_bse_mznurseworkloadsetting where seqid_chr = ? and hjalririaid_chr = ?";


            clsHRPTableService objHRPServ = new clsHRPTableService();
            try
            {
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strSEQID;
                objParams[1].Value = p_strHjalririaID;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, ref lngAff, objParams);
                strSQL = "";
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPServ != null)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Totals nurse workload per setting item for one hjalriria. Dates are parsed with
        /// 'yyyy-mm-dd hh24:mi:ss' and between includes both ends. The result starts at 0 rather
        /// than -1, so an exception before the query returns 0. Exceptions are logged by message
        /// only and not rethrown.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAidNurseWorkload(string p_strBeginDate, string p_strEndDate, List<string> p_lstAidDept, int p_intAidFlag, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Starts at 0 rather than -1, so an exception before the query returns 0.
            long m_lngRes = 0;
            // The out table is created before the try block, so callers always get a table, and it
            // is empty on failure.
            p_dtbResult = new DataTable();

            string strWhere = string.Empty;
            List<string> lstDept = new List<string>();

            // With no departments, visit type is the filter. p_intAidFlag is an int, so only its
            // digits go into the SQL text; for example, 2 gives " and rp.type_int = 2".
            if (p_lstAidDept == null || p_lstAidDept.Count == 0)
            {
                strWhere += " and rp.type_int = " + p_intAidFlag;   //就诊类别，急诊、门诊
            }
            else
            {

                // The {0} inside strWhere is filled here with placeholders; strWhere itself is
                // placed into the main SQL further down.
                strWhere += " and rp.diagdept_chr in ({0}) ";

                StringBuilder sb = new StringBuilder(128);
                // Empty codes are skipped in both the placeholder list and lstDept, so the two
                // stay the same length. Worked example: ["D1", "", "D2"] gives "?,?," and lstDept
                // = [D1, D2].
                foreach (string strCode in p_lstAidDept)
                {
                    if (!string.IsNullOrEmpty(strCode))
                    {
                        sb.Append("?,");
                        lstDept.Add(strCode);
                    }
                }
                // TrimEnd drops the final comma, turning "?,?," into "?,?" and the filter into "
                // and rp.diagdept_chr in (?,?) ".
                strWhere = string.Format(strWhere, sb.ToString().Trim().TrimEnd(','));
            }

            // The first branch counts charge-item settings (ischargeitem_int = 1) from nurse
            // execution records by execution time. It links a recipe's other-recipe lines through
            // usageparentid_vchr with a '[PK]' prefix, and each line adds qty_dec / days_int. The
            // second branch counts from charge records by operdate_dat, using charge type as the
            // sign: types 1 and 3 add qty_dec, 2 and 4 subtract it, others add 0. For example,
            // type 1 with quantity 3 plus type 2 with quantity 1 totals 2. The outer query sums
            // both branches per setting.
            string p_strSQL = @"select sum(t_outer.execount) execount,
       t_outer.nurname_vchr,
       t_outer.nurscore_int,
       t_outer.nurunit_vchr,
       t_outer.disporder_int,
       t_outer.seqid_chr
  from (select 
         a.qty_dec execount,
         a.nurname_vchr,
         a.nurscore_int,
         a.nurunit_vchr,
         a.disporder_int,
         a.seqid_chr
          from (select t1.outpatrecipeid_chr, t1.exectimes_int, t1.itemid_chr
                  from t_opr_nurseexecute t1
                 where t1.consumid_int is not null
and t1.hjalririaid_chr = ?
                   and exists
                 (select 1
                          from t_opr_outpatientpwmrecipede t2,
                               t_opr_outpatientrecipe      rp
                         where t2.outpatrecipeid_chr = rp.outpatrecipeid_chr
and t2.hjalririaid_chr = ?
and rp.hjalririaid_chr = ?
                           {0}
                           and t2.outpatrecipeid_chr = t1.outpatrecipeid_chr
                           and t2.itemid_chr = t1.itemid_chr
                           and t2.usageparentid_vchr is not null)
                      --and t1.operatortype_int = 3
                   and t1.status_int = 1
                   and t1.exectime_dat between
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                       to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t,
               (select a1.outpatrecipeid_chr,
                       a2.itemid_chr itemid_chr2,
                       a1.itemid_chr,
                       a1.itemname_vchr,
                       a1.qty_dec / a2.days_int qty_dec,
                       b.nurname_vchr,
                       b.nurscore_int,
                       b.nurunit_vchr,
                       b.disporder_int,
                       b.seqid_chr
                  from t_opr_outpatientothrecipede  a1,
                       t_bse_mznurseworkloadsetting b,
                       t_opr_outpatientpwmrecipede  a2
                 where a2.outpatrecipeid_chr = a1.outpatrecipeid_chr
and a1.hjalririaid_chr = ?
and a2.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
                   and a2.usageparentid_vchr =
                       '[PK]' || a1.usageparentid_vchr
                   and a1.itemid_chr = b.orderdicid_chr
                   and b.status_int = 1
                   and b.ischargeitem_int = 1) a
         where t.outpatrecipeid_chr = a.outpatrecipeid_chr
           and t.itemid_chr = a.itemid_chr2
        union all
        select sum(decode(t.type_int,
                          1,
                          t3.qty_dec,
                          3,
                          t3.qty_dec,
                          2,
                          -t3.qty_dec,
                          4,
                          -t3.qty_dec,
                          0)) execount,
               b.nurname_vchr,
               b.nurscore_int,
               b.nurunit_vchr,
               b.disporder_int,
               b.seqid_chr
          from t_opr_charge                 t,
               t_opr_reciperelation         t1,
               t_opr_outpatientrecipe       rp,
               t_opr_outpatient_orderdic    t3,
               t_bse_bih_orderdic           a,
               t_bse_mznurseworkloadsetting b
         where t.chargeno_chr = t1.chargeno_chr
           and t1.outpatrecipeid_chr = rp.outpatrecipeid_chr
           and t1.outpatrecipeid_chr = t3.outpatrecipeid_chr
           and t3.orderdicid_chr = a.orderdicid_chr
           and a.orderdicid_chr = b.orderdicid_chr
and t.hjalririaid_chr = ?
and t1.hjalririaid_chr = ?
and rp.hjalririaid_chr = ?
and t3.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
           {0}
           and b.status_int = 1
           and (t3.tableindex_int = 3 or t3.tableindex_int = 4 or
               t3.tableindex_int = 5)
           and t.operdate_dat between
               to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
               to_date(?, 'yyyy-mm-dd hh24:mi:ss')
         group by b.nurname_vchr,
                  b.nurscore_int,
                  b.nurunit_vchr,
                  b.disporder_int,
                  b.seqid_chr) t_outer
 group by t_outer.nurname_vchr,
          t_outer.nurscore_int,
          t_outer.nurunit_vchr,
          t_outer.disporder_int,
          t_outer.seqid_chr
";
            // string.Format replaces both {0} markers with the same strWhere, so the department
            // placeholders appear once in each branch and must be bound twice.
            p_strSQL = string.Format(p_strSQL, strWhere);

            // Parameters are positional and must follow the '?' order in the text: hjalriria ids
            // for t1, t2 and rp, the department codes of the first {0}, then the execution date
            // range. Adding a '?' to the SQL means inserting a value here at the same position.
            List<string> lstParam = new List<string>();
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            lstParam.AddRange(lstDept);
            lstParam.Add(p_strBeginDate);
            lstParam.Add(p_strEndDate);
            // Nine hjalriria ids: a1, a2 and b in the first branch, then t, t1, rp, t3, a and b in
            // the second. The second copy of the department codes and the charge date range follow
            // them.
            for (int i = 0; i < 9; i++)
            {
                lstParam.Add(p_strHjalririaID);
            }
            lstParam.AddRange(lstDept);
            lstParam.Add(p_strBeginDate);    //门诊 药剂
            lstParam.Add(p_strEndDate);      //门诊 药剂

            clsHRPTableService service = null;
            IDataParameter[] objParams = null;
            try
            {

                service = new clsHRPTableService();

                // nLen has to equal the number of '?' markers. With three departments that is
                // 3+3+2+9+3+2 = 22 parameters; with no departments the visit type filter adds no
                // markers, giving 16.
                int nLen = lstParam.Count;
                service.CreateDatabaseParameter(nLen, out objParams);

                for (int i = 0; i < nLen; i++)
                {
                    // Every value, dates included, is bound as a string; to_date then parses the
                    // dates with the 'yyyy-mm-dd hh24:mi:ss' pattern.
                    objParams[i].Value = lstParam[i];
                }

                m_lngRes = service.lngGetDataTableWithParameters(p_strSQL, ref p_dtbResult, objParams);
                // Sorting runs only when rows came back. ToTable builds a new table in
                // disporder_int order and replaces the out table.
                if (m_lngRes > 0 && p_dtbResult.Rows.Count > 0)
                {
                    p_dtbResult.DefaultView.Sort = "disporder_int";
                    p_dtbResult = p_dtbResult.DefaultView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                bool blnRes = objLogger.LogError(strErMsg);
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
                objParams = null;
                p_strSQL = null;
            }
            return m_lngRes;
        }



        /// <summary>
        /// 统计护士工作量
        /// </summary>
        /// <param name="p_strBeginDate">开始日期</param>
        /// <param name="p_strEndDate">结束日期</param>
        /// <param name="p_strDeptid">所选科室，注意：不能传入“所有科室”</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetNurseWorkload(string p_strBeginDate, string p_strEndDate, string p_strDeptid, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Starts at 0, so an exception before the query returns 0 with an empty table. Unlike
            // m_lngGetAidNurseWorkload, this query has no outer grouping and returns one row per
            // matched execution record, which the caller has to total.
            long m_lngRes = 0;
            p_dtbResult = new DataTable();

            List<string> lstParam = new List<string>();

            #region 动态参数
            string strWhereAnd = string.Empty;
            string strWhereAndMore = string.Empty;

            // Only an exact empty string skips the department filter; any other value, null
            // included, adds it to both branches.
            if (p_strDeptid != string.Empty) //无此参数判断，则查询所有科室
            {
                // The first branch filters on the department that executes the recipe line, and
                // the second on the order dictionary's opexecdept_chr.
                strWhereAnd += "   and a1.execdeptid_chr = ?";
                strWhereAndMore += "   and a.opexecdept_chr = ?";
            }

            // Positional order for the first branch: t2 and t1 hjalriria ids, the execution date
            // range, then a2 and a1 hjalriria ids, then the department when given.
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strBeginDate);
            lstParam.Add(p_strEndDate);
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            // The department value has to follow the a1 hjalriria id, which matches where
            // strWhereAnd sits in the SQL. Without a department the list has 12 values, and with
            // one it has 14.
            if (p_strDeptid != string.Empty)
            {
                lstParam.Add(p_strDeptid);
            }
            // b hjalriria id of the first branch, then t, a and b of the second branch, then its
            // department and date range.
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            lstParam.Add(p_strHjalririaID);
            if (p_strDeptid != string.Empty)
            {
                lstParam.Add(p_strDeptid);
            }

            lstParam.Add(p_strBeginDate);
            lstParam.Add(p_strEndDate);
            #endregion

            // The first branch covers charge-item settings: execount = exectimes_int * qty_dec, so
            // 2 executions of a line with quantity 1.5 give 3. The second branch covers order
            // dictionary settings (ischargeitem_int = 0) and counts exectimes_int directly. Both
            // branches keep only settings with status_int = 1 and filter by execution time.
            string p_strSQL = @" select t_outer.execount,
                                           t_outer.nurname_vchr,
                                           t_outer.nurscore_int,
                                           t_outer.nurunit_vchr,
                                           t_outer.disporder_int,
                                           t_outer.seqid_chr
                                      from (select t.exectimes_int * a.qty_dec execount,
                                                   b.nurname_vchr,
                                                   b.nurscore_int,
                                                   b.nurunit_vchr,
                                                   b.disporder_int,
                                                   b.seqid_chr
                                              from (select t1.outpatrecipeid_chr, t1.itemid_chr, t1.exectimes_int
                                                      from t_opr_nurseexecute t1
                                                     where exists
                                                     (select 1
                                                              from t_opr_outpatientpwmrecipede t2
                                                             where t2.outpatrecipeid_chr = t1.outpatrecipeid_chr
                                                               and t2.itemid_chr = t1.itemid_chr
and t2.hjalririaid_chr = ?
                                                               and t2.usageparentid_vchr is not null)
and t1.hjalririaid_chr = ?
                                                       --and t1.operatortype_int = 3
                                                       and t1.exectime_dat between
                                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t,
                                                   (select a1.outpatrecipeid_chr,
                                                           a1.itemid_chr,
                                                           a1.itemname_vchr,
                                                           a1.qty_dec
                                                      from t_opr_outpatientothrecipede a1
                                                     where exists
                                                     (select 1
                                                              from t_opr_outpatientpwmrecipede a2
                                                             where a2.outpatrecipeid_chr = a1.outpatrecipeid_chr
and a2.hjalririaid_chr = ?
                                                               and a2.usageparentid_vchr =
                                                                   '[PK]' || a1.usageparentid_vchr)
and a1.hjalririaid_chr = ?
                                                                   "+strWhereAnd+@") a,
                                                   t_bse_mznurseworkloadsetting b
                                             where t.outpatrecipeid_chr = a.outpatrecipeid_chr
                                               and a.itemid_chr = b.orderdicid_chr
                                               and b.status_int = 1
                                               and b.ischargeitem_int = 1
and b.hjalririaid_chr = ?
                                            union all
                                            select t.exectimes_int execount,
                                                   b.nurname_vchr,
                                                   b.nurscore_int,
                                                   b.nurunit_vchr,
                                                   b.disporder_int,
                                                   b.seqid_chr
                                              from t_opr_nurseexecute           t,
                                                   t_bse_bih_orderdic           a,
                                                   t_bse_mznurseworkloadsetting b
                                             where t.itemid_chr = a.orderdicid_chr
                                               and a.orderdicid_chr = b.orderdicid_chr
                                               and b.status_int = 1
                                               and b.ischargeitem_int = 0
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
                                                "+strWhereAndMore+@"
                                               --and t.operatortype_int = 3
                                               and t.exectime_dat between
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                                   to_date(?, 'yyyy-mm-dd hh24:mi:ss')) t_outer";

            clsHRPTableService service = null;
            IDataParameter[] objParams = null;
            try
            {
                service = new clsHRPTableService();

                int nLen = lstParam.Count;
                service.CreateDatabaseParameter(nLen, out objParams);

                // Values are bound strictly by position, so the order of lstParam must match the
                // markers of the concatenated SQL exactly.
                for (int i = 0; i < nLen; i++)
                {
                    objParams[i].Value = lstParam[i];
                }
                m_lngRes = service.lngGetDataTableWithParameters(p_strSQL, ref p_dtbResult, objParams);
                // Sorting by disporder_int happens only when rows came back; the sorted copy
                // replaces the out table.
                if (m_lngRes > 0 && p_dtbResult.Rows.Count > 0)
                {
                    p_dtbResult.DefaultView.Sort = "disporder_int";
                    p_dtbResult = p_dtbResult.DefaultView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                string strErMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                // Only the exception's message text is logged, as in m_lngGetAidNurseWorkload, and
                // nothing is rethrown.
                bool blnRes = objLogger.LogError(strErMsg);
            }
            finally
            {
                if (service != null)
                {
                    service.Dispose();
                    service = null;
                }
                objParams = null;
                p_strSQL = null;
            }
            return m_lngRes;
        }
    }
}
