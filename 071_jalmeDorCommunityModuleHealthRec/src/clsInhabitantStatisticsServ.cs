/*
 * Produces statistical reports and keeps yearly population and town facility records for a
 * community health-record module. It runs as a pooled COM+ component and holds no state between
 * calls. Each public method checks the caller's privilege, then runs SQL through its own
 * clsHRPTableService. The SQL uses Oracle functions such as rownum, add_months, sysdate and
 * to_date. The report methods load raw counts and work out percentages or rates in memory with
 * DataTable.Select, Compute and DataView filters, returning them as formatted strings. The record
 * methods read, insert, update and status-flag rows in two tables, drawing new ids from a shared
 * database sequence, and every method returns the long code of its privilege check or last
 * database call.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Data.OleDb;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// Every public method runs inside a COM+ transaction on a pooled instance; Required joins the
    /// caller's transaction or starts one. The class holds no fields, so nothing carries over
    /// between pooled calls. With AutoComplete a method votes to commit whenever it returns without
    /// throwing. Each method catches and logs its own exceptions, so after a caught error the vote
    /// is still commit unless the method votes abort itself. The return value is then whatever
    /// lngRes held when the error occurred, unless the catch block sets it.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInhabitantStatisticsServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取十大指征-人口年龄结构表
        /// </summary>
        /// <date>2012-10-17</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetPyramidTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            // lngRes carries the result code through the whole method, first from the privilege
            // check and then from the query. Nothing inside the try changes it after the query, so
            // an exception thrown while the bands are built is logged and the positive query code
            // is returned with a partly filled table.
            long lngRes = 0;
            p_dtbResult = null;

            // The class and method names are passed as literal strings, so they do not follow a
            // rename of the method. A result of zero or below is returned unchanged, with the out
            // table still null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetPyramidTable");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Returns one row per inhabitant record with its birthdate and a sexid. The left
                // join to the kind '12' dictionary rows sets sexid to 1 when the name contains 男,
                // to 2 when it contains 女, and to 3 otherwise. A record with no matching
                // dictionary entry has a null name and so also gets 3. Every record is kept,
                // whatever its sex.
                string strSql = "select t.birthdate_dat as birthdate,\r\n" +
                                "       case\r\n" +
                                "         when a.dictname_vchr like '%男%' then\r\n" +
                                "          1\r\n" +
                                "         when a.dictname_vchr like '%女%' then\r\n" +
                                "          2\r\n" +
                                "         else\r\n" +
                                "          3\r\n" +
                                "       end sexid\r\n" +
                                "  from t_cs_inhabitantrecord t\r\n" +
                                "  left outer join (select dictseqid_chr, dictname_vchr\r\n" +
                                "                     from t_cs_dict\r\n" +
                                "                    where dictkind_chr = '12') a on a.dictseqid_chr =\r\n" +
                                "                                                    t.sex_int\r\n" +
                                " order by t.birthdate_dat, sexid asc";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbSource = new DataTable();
                // The query result is written into dtbSource through the ref argument, and the
                // returned code replaces the privilege code held in lngRes.
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbSource);
                objHRP = null;
                // A failed call, a null table and an empty table all return here with p_dtbResult
                // still null. When the query succeeded but found no rows, the returned code can be
                // positive, so callers should test the table for null as well as the code.
                if (lngRes <= 0 || dtbSource == null || dtbSource.Rows.Count == 0)
                {
                    return lngRes;
                }
                // The denominator is the number of all rows, including sexid 3 and birthdates
                // outside the twenty bands. Such rows lower every percentage, so the male and
                // female figures over all bands add up to less than 100 when they exist. For
                // example, with 1000 records of which 12 have unknown sex, the bands together can
                // reach at most 98.80.
                double dbParamAll = Convert.ToDouble(dtbSource.Rows.Count);

                // DataColumn created with only a name holds strings, so every cell of the result
                // is text: the band label and two percentages formatted with two decimals.
                p_dtbResult = new DataTable();
                DataColumn[] dccHeads = new DataColumn[4];
                dccHeads[0] = new DataColumn("agerange");
                dccHeads[2] = new DataColumn("malepercent");
                dccHeads[3] = new DataColumn("femalepercent");
                p_dtbResult.Columns.AddRange(dccHeads);

                string strFilter = "";
                // The current time is read once, so all twenty bands are measured from the same
                // instant. Reading it inside the loop could shift later bands if the clock passed
                // midnight during the loop.
                DateTime dtmNow = System.DateTime.Now;
                int intTemp = 0;
                DateTime dtmYearBegin;
                DateTime dtmYearEnd;
                string strYearBegin;
                string strYearEnd;
                double dbParam = 0.0;
                double dbPercent = 0.0;
                DataRow[] dtrTemps;
                DataRow dtrHead;
                // Twenty bands of five years cover ages 0 to 99. A birthdate on or before now
                // minus 100 years falls in no band, yet it still counts in the denominator. The
                // result therefore has exactly twenty rows whenever the source has any rows.
                for (int i = 0; i < 20; i++)
                {
                    dtrHead = p_dtbResult.NewRow();
                    // intTemp is the lowest age in the band, so the last pass, i = 19, gives 95
                    // and the label 95～99.
                    intTemp = 5 * i;
                    dtrHead["agerange"] = intTemp + "～" + (intTemp + 4);

                    // For i = 3, intTemp is 15 and the label reads 15～19. The lower birthdate
                    // limit is now minus 20 years, excluded, and the upper limit is now minus 15
                    // years, included. AddYears turns 29 February into 28 February in
                    // non-leap years.
                    dtmYearBegin = dtmNow.AddYears(-intTemp - 5);
                    strYearBegin = dtmYearBegin.ToString("yyyy-MM-dd 00:00:00");
                    dtmYearEnd = dtmNow.AddYears(-intTemp);
                    strYearEnd = dtmYearEnd.ToString("yyyy-MM-dd 00:00:00");

                    //计算人数
                    strFilter = "sexid = 1 and birthdate > '" + strYearBegin + "' and birthdate <= '" + strYearEnd + "'";
                    // The lower limit of one band is the upper limit of the next older band, and
                    // it is excluded here but included there. Bands therefore neither overlap nor
                    // leave gaps, and each birthdate up to 100 years back is counted in exactly
                    // one band.
                    dtrTemps = dtbSource.Select(strFilter);
                    dbParam = Convert.ToDouble(dtrTemps.Length);
                    // The share is taken of all records, not of all males. With 1000 records and
                    // 37 males in the band, 100.0 × 37 / 1000 gives 3.70.
                    dbPercent = 100.0 * dbParam / dbParamAll;
                    dtrHead["malepercent"] = dbPercent.ToString("0.00");

                    // The same band limits are applied to sexid 2. Rows with sexid 3 are never
                    // selected by either filter, so they appear only in the denominator.
                    strFilter = "sexid = 2 and birthdate > '" + strYearBegin + "' and birthdate <= '" + strYearEnd + "'";
                    dtrTemps = dtbSource.Select(strFilter);
                    dbParam = Convert.ToDouble(dtrTemps.Length);
                    dbPercent = 100.0 * dbParam / dbParamAll;
                    dtrHead["femalepercent"] = dbPercent.ToString("0.00");

                    dtrHead.EndEdit();
                    // The row is added only after both percentages are set, so every row in the
                    // result has all three columns filled.
                    p_dtbResult.Rows.Add(dtrHead);
                }

            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed. The caller learns of it only through the
                // code left in lngRes and a table that may be partly filled.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取十大指征-发病率前十的疾病表
        /// </summary>
        /// <date>2012-10-17</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetSickenTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;

            // A refused privilege check returns before any query runs, leaving p_dtbResult null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetSickenTable");
            if (lngRes <= 0) return lngRes;

            try
            {
                // The innermost query counts records per disease name and sorts them descending.
                // The rownum filter applied after that sort keeps the first ten and numbers them 1
                // to 10 as type_int. Diseases with equal counts take whatever order the database
                // returns. The outer part counts each ranked disease per sex name, reached through
                // the inhabitant record and the dictionary. The union all then adds one row, '总数'
                // with sexname '未知' and type_int 0, holding the count of all records.
                string strSql = "select t.diseasename_vchr as diseasename,\r\n" +
                                "       b.dictname_vchr as sexname,\r\n" +
                                "       n.type_int as type_int,\r\n" +
                                "       count(*) as count_int\r\n" +
                                "  from t_cs_membermedical t\r\n" +
                                " inner join (select m.diseasename_vchr, rownum as type_int\r\n" +
                                "               from (select diseasename_vchr, count(*) as allcount_int\r\n" +
                                "                       from t_cs_membermedical\r\n" +
                                "                      group by diseasename_vchr\r\n" +
                                "                      order by allcount_int desc) m\r\n" +
                                "              where rownum <= 10) n on n.diseasename_vchr =\r\n" +
                                "                                       t.diseasename_vchr\r\n" +
                                "  left outer join (select inhabitantcode_chr, sex_int\r\n" +
                                "                     from t_cs_inhabitantrecord\r\n" +
                                "                    order by inhabitantcode_chr) a on a.inhabitantcode_chr =\r\n" +
                                "                                                      t.inhabitantcode_chr\r\n" +
                                "  left outer join (select dictseqid_chr, dictname_vchr\r\n" +
                                "                     from t_cs_dict\r\n" +
                                "                    order by dictseqid_chr) b on b.dictseqid_chr =\r\n" +
                                "                                                 a.sex_int\r\n" +
                                " group by n.type_int, t.diseasename_vchr, b.dictname_vchr\r\n" +
                                "union all\r\n" +
                                "select '总数' as diseasename,\r\n" +
                                "       '未知' as sexname,\r\n" +
                                "       0 as type_int,\r\n" +
                                "       count(*) as count_int\r\n" +
                                "  from t_cs_membermedical t\r\n" +
                                " order by type_int, sexname desc";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbSource = new DataTable();
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbSource);
                objHRP = null;
                // When the query fails or returns nothing, the method returns with p_dtbResult
                // null. A successful query cannot return zero rows, because the union all row is
                // always produced.
                if (lngRes <= 0 || dtbSource == null || dtbSource.Rows.Count == 0)
                {
                    return lngRes;
                }
                double dbAllTotal = 0.0;
                object objTemp = null;
                // The total comes from the single union all row. Because that row is always
                // present, Compute finds a value and the conversion receives a number rather than
                // DBNull.
                objTemp = dtbSource.Compute("sum(count_int)", "diseasename = '总数' and sexname = '未知'");
                dbAllTotal = Convert.ToDouble(objTemp);
                // A total of zero means there are no medical records at all. The method then
                // returns the positive query code with p_dtbResult still null.
                if (dbAllTotal <= 0.0)
                {
                    return lngRes;
                }

                // The highest rank is at most 10 and is lower when fewer distinct disease names
                // exist. rownum numbers ranks without gaps, and every ranked disease has at least
                // one record, so each rank in the loop finds rows.
                objTemp = dtbSource.Compute("max(type_int)", "");
                int intMaxRank = objTemp == DBNull.Value ? 0 : Convert.ToInt32(objTemp);

                p_dtbResult = new DataTable();
                DataColumn[] dccHeads = new DataColumn[5];
                dccHeads[0] = new DataColumn("num", typeof(string));
                dccHeads[1] = new DataColumn("diseasename", typeof(string));
                dccHeads[2] = new DataColumn("countpercent", typeof(string));
                dccHeads[3] = new DataColumn("malepercent", typeof(string));
                dccHeads[4] = new DataColumn("femalepercent", typeof(string));
                p_dtbResult.Columns.AddRange(dccHeads);
                double dbNumTemp = 0.0;
                double dbPercentTemp = 0.0;
                double dbCountpercentTemp = 0.0;

                DataRow dtrHead = null;
                DataTable dtbRankResult = null;
                DataRow[] dtrTemps = null;
                for (int i = 0; i < intMaxRank; i++)
                {
                    dtrHead = p_dtbResult.NewRow();
                    // The view keeps the rows of one rank, sorted by sex name, and copies them
                    // into a separate table. The total row has type_int 0 and is never selected,
                    // because the ranks start at 1.
                    dtbRankResult = new DataView(dtbSource, "type_int = " + (i + 1), "sexname asc", DataViewRowState.CurrentRows).ToTable();

                    dtrHead["num"] = Convert.ToString(i + 1);
                    // All rows of a rank carry the same disease name, so the first row is enough.
                    dtrHead["diseasename"] = dtbRankResult.Rows[0]["diseasename"].ToString();

                    dbCountpercentTemp = 0.0;
                    //求男的百分比
                    dtrTemps = dtbRankResult.Select("sexname = '男'");
                    if (dtrTemps.Length == 0)
                    {
                        dbNumTemp = 0.0;
                    }
                    else
                    {
                        objTemp = dtrTemps[0]["count_int"];
                        dbNumTemp = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                    }
                    // The share is taken of all records, not of this disease. With 500 records in
                    // total and 30 male records for the disease, 100.0 × 30 / 500 gives 6.00.
                    dbPercentTemp = 100.0 * dbNumTemp / dbAllTotal;
                    dtrHead["malepercent"] = dbPercentTemp.ToString("0.00");
                    // The male count is kept so that the overall share for the disease can be
                    // built from it and the female count.
                    dbCountpercentTemp += dbNumTemp;

                    //求女的百分比
                    dtrTemps = dtbRankResult.Select("sexname = '女'");
                    if (dtrTemps.Length == 0)
                    {
                        dbNumTemp = 0.0;
                    }
                    else
                    {
                        objTemp = dtrTemps[0]["count_int"];
                        dbNumTemp = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                    }
                    dbPercentTemp = 100.0 * dbNumTemp / dbAllTotal;
                    // As with the male share, a missing female row gives 0.00 rather than leaving
                    // the column empty.
                    dtrHead["femalepercent"] = dbPercentTemp.ToString("0.00");
                    dbCountpercentTemp += dbNumTemp;

                    //求总的百分比
                    dbPercentTemp = 100.0 * dbCountpercentTemp / dbAllTotal;
                    dtrHead["countpercent"] = dbPercentTemp.ToString("0.00");

                    dtrHead.EndEdit();
                    // One row is added per rank, so the result has as many rows as there are
                    // ranked diseases, up to ten.
                    p_dtbResult.Rows.Add(dtrHead);
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取十大指征-发病前十的职业分析表
        /// </summary>
        /// <date>2012-10-25</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetCareerTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;

            // A refused privilege check returns before any query runs, leaving p_dtbResult null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetCareerTable");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Ranks the ten most frequent disease names in the same way as the disease table.
                // For each one, it counts records per occupation code: the define code of the kind
                // '17' dictionary entry reached through the inhabitant's career_int. A missing
                // code is output as '6'. The union all adds a total row with type_int 0 and define
                // code '0' holding the count of all records. The final order by puts each
                // disease's rows in code order.
                string strSql = "select t.diseasename_vchr as diseasename,\r\n" +
                                "       n.type_int,\r\n" +
                                "       case\r\n" +
                                "         when a.dictdefinecode_vchr is null then\r\n" +
                                "          '6'\r\n" +
                                "         else\r\n" +
                                "          a.dictdefinecode_vchr\r\n" +
                                "       end definecode,\r\n" +
                                "       count(*) as count_int\r\n" +
                                "  from t_cs_membermedical t\r\n" +
                                " inner join (select diseasename_vchr, rownum as type_int\r\n" +
                                "               from (select diseasename_vchr, count(diseasename_vchr) as count_int\r\n" +
                                "                       from t_cs_membermedical\r\n" +
                                "                      group by diseasename_vchr\r\n" +
                                "                      order by count_int desc)\r\n" +
                                "              where rownum <= 10) n on n.diseasename_vchr =\r\n" +
                                "                                       t.diseasename_vchr\r\n" +
                                "  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =\r\n" +
                                "                                             t.inhabitantcode_chr\r\n" +
                                "  left outer join (select dictseqid_chr, dictdefinecode_vchr\r\n" +
                                "                     from t_cs_dict\r\n" +
                                "                    where dictkind_chr = '17') a on a.dictseqid_chr =\r\n" +
                                "                                                    m.career_int\r\n" +
                                " group by t.diseasename_vchr, n.type_int, a.dictdefinecode_vchr\r\n" +
                                "union all\r\n" +
                                "select '总数' as diseasename,\r\n" +
                                "       0 as type_int,\r\n" +
                                "       '0' as definecode,\r\n" +
                                "       e.count_int as count_int\r\n" +
                                "  from (select count(*) as count_int from t_cs_membermedical) e\r\n" +
                                " order by type_int, diseasename, definecode\r\n";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbSource = new DataTable();
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbSource);
                objHRP = null;
                // Unlike the other report methods, an empty table is not rejected here. A
                // successful query always returns at least the union all total row, and an empty
                // medical table is caught by the zero-total check below.
                if (lngRes <= 0 || dtbSource == null)
                {
                    return lngRes;
                }

                //序列化表头
                p_dtbResult = new DataTable();
                // The first column holds the disease name, followed by six pairs of count and
                // percentage. Pair j fills columns 2j+1 and 2j+2. Code 1 goes to the worker pair
                // and code 6, which also takes missing codes, goes to the orther pair.
                string[] strArrNames = new string[] {
                    "diseasename", "worker", "workerpercent", "farmer", "farmerpercent", "soldier", "soldierpercent", "cadre", "cadrepercent", "teacher", "teacherpercent", "orther", "ortherpercent"
                };
                int intCount = strArrNames.Length;

                // Columns created by name hold strings. The double counts written below are
                // therefore stored as their text, and the percentages as text with two decimals.
                DataColumn[] dccHeads = new DataColumn[intCount];
                for (int i = 0; i < intCount; i++)
                {
                    dccHeads[i] = new DataColumn(strArrNames[i]);
                }
                p_dtbResult.Columns.AddRange(dccHeads);

                //求总的总数
                object objTemp = dtbSource.Compute("sum(count_int)", "type_int = 0");
                double dbTotalCount = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                // With no records the method returns the positive query code. The column layout
                // has already been built, so p_dtbResult is an empty table here rather than null.
                if (dbTotalCount <= 0.0)
                {
                    return lngRes;
                }

                //求总疾病的个数
                objTemp = dtbSource.Compute("max(type_int)", "");
                int intDiseaseCount = objTemp == DBNull.Value ? 0 : Convert.ToInt32(objTemp);

                //求数量和百分比的变量
                double dbNum = 0.0;
                double dbPercent = 0.0;
                int intCareerSeqid = 0;
                int intIndex = 0;
                int intMax = 0;

                DataRow dtrHead;
                DataRow[] dtrArrRankDetail;
                DataRow dtrTemp;
                for (int i = 0; i < intDiseaseCount; i++)
                {
                    //初始化本次对象
                    dtrHead = p_dtbResult.NewRow();

                    //获取该疾病的所有值
                    dtrArrRankDetail = dtbSource.Select("type_int = " + (i + 1), "definecode asc");
                    dtrHead["diseasename"] = dtrArrRankDetail[0]["diseasename"];


                    // The row pointer and the current code are reset for each disease, so no row
                    // of a previous disease can leak into this one.
                    intIndex = 0;
                    intCareerSeqid = 0;
                    intMax = dtrArrRankDetail.Length;

                    // The six occupation columns are walked in order while intIndex points at the
                    // next unused row. A row is used only when its code minus one equals the
                    // column index, and every other column gets 0. For example, rows with codes
                    // '2' and '6' and counts 4 and 7 give 0, 4, 0, 0, 0, 7. A code outside 1 to 6
                    // is never matched, so that row and any later rows of the disease stay unused.
                    for (int j = 0; j < 6; j++ )
                    {
                        dtrTemp = null;
                        if (intIndex < intMax)
                        {
                            dtrTemp = dtrArrRankDetail[intIndex];
                            // A null code maps to index 5, the same column the SQL's '6' reaches.
                            // A code that is not a number makes Convert.ToInt32 throw, and the
                            // exception is caught and logged with the table only partly built.
                            intCareerSeqid = dtrTemp["definecode"] == DBNull.Value ? 5 : Convert.ToInt32(dtrTemp["definecode"]) - 1;
                        }
                        else
                        {
                            // -1 never equals a column index, so once the rows of the disease run
                            // out, the remaining columns are filled with zero.
                            intCareerSeqid = -1;
                        }
                        if (intCareerSeqid == j)
                        {
                            // dtrTemp is never null here: a matching index is at least 0, which
                            // only happens when the branch above took a row.
                            dbNum = dtrTemp["count_int"] == DBNull.Value ? 0.0 : Convert.ToDouble(dtrTemp["count_int"]);
                            intIndex++;
                        }
                        else
                        {
                            dbNum = 0.0;
                        }

                        dtrHead[2 * j + 1] = dbNum;
                        // The share is taken of all medical records, not of this disease. With 400
                        // records in total and a count of 7, 100.0 × 7 / 400 gives 1.75.
                        dbPercent = 100.0 * dbNum / dbTotalCount;
                        dtrHead[2 * j + 2] = dbPercent.ToString("0.00");
                    }

                    dtrHead.EndEdit();
                    // Each disease adds one row, in rank order, with all twelve count and
                    // percentage cells filled.
                    p_dtbResult.Rows.Add(dtrHead);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 获取十大指征-死亡前十种死亡证明所列主要死因
        /// </summary>
        /// <date>2012-11-01</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetDieProveTable(IPrincipal p_objPrincipal, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;

            // A refused privilege check returns before any query runs, leaving p_dtbResult null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetDieProveTable");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Built like the disease table, but over death certificate rows. The ten most
                // frequent death reasons get ranks 1 to 10 by count. Each one is counted per sex
                // name reached through the inhabitant record. The union all adds one row, '总数'
                // with '未知' and type_int 0, holding the count of all certificate rows. Reasons
                // with equal counts are ranked in whatever order the database returns.
                string strSql = "select t.diereason_vchr as diereason, \r\n" +
                                "       b.dictname_vchr as sexname,\r\n" +
                                "       n.type_int as type_int,\r\n" +
                                "       count(*) as count_int\r\n" +
                                "  from t_cs_inhabitantdieprove t\r\n" +
                                " inner join (select m.diereason_vchr, rownum as type_int\r\n" +
                                "               from (select diereason_vchr, count(*) as allcount_int\r\n" +
                                "                       from t_cs_inhabitantdieprove\r\n" +
                                "                      group by diereason_vchr\r\n" +
                                "                      order by allcount_int desc) m\r\n" +
                                "              where rownum <= 10) n on n.diereason_vchr =\r\n" +
                                "                                       t.diereason_vchr\r\n" +
                                "  left outer join (select inhabitantcode_chr, sex_int\r\n" +
                                "                     from t_cs_inhabitantrecord\r\n" +
                                "                    order by inhabitantcode_chr) a on a.inhabitantcode_chr =\r\n" +
                                "                                                      t.inhabitantcode_chr\r\n" +
                                "  left outer join (select dictseqid_chr, dictname_vchr\r\n" +
                                "                     from t_cs_dict\r\n" +
                                "                    order by dictseqid_chr) b on b.dictseqid_chr =\r\n" +
                                "                                                 a.sex_int\r\n" +
                                " group by n.type_int, t.diereason_vchr, b.dictname_vchr\r\n" +
                                "union all\r\n" +
                                "select '总数' as diereason,\r\n" +
                                "       '未知' as sexname,\r\n" +
                                "       0 as type_int,\r\n" +
                                "       count(*) as count_int\r\n" +
                                "  from t_cs_inhabitantdieprove t\r\n" +
                                " order by type_int, sexname desc";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbSource = new DataTable();
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbSource);
                objHRP = null;
                // A failed query or a null table returns here with p_dtbResult null. A successful
                // query always has at least the union all total row.
                if (lngRes <= 0 || dtbSource == null || dtbSource.Rows.Count == 0)
                {
                    return lngRes;
                }
                double dbAllTotal = 0.0;
                object objTemp = null;
                // The total row from the union all is always present, so Compute returns a number
                // and the conversion does not meet DBNull.
                objTemp = dtbSource.Compute("sum(count_int)", "diereason = '总数' and sexname = '未知'");
                dbAllTotal = Convert.ToDouble(objTemp);
                if (dbAllTotal <= 0.0)
                {
                    return lngRes;
                }

                // Ranks run without gaps from 1 to this value, at most 10, and each has at least
                // one certificate row.
                objTemp = dtbSource.Compute("max(type_int)", "");
                int intMaxRank = objTemp == DBNull.Value ? 0 : Convert.ToInt32(objTemp);

                p_dtbResult = new DataTable();
                DataColumn[] dccHeads = new DataColumn[5];
                dccHeads[0] = new DataColumn("num", typeof(string));
                dccHeads[1] = new DataColumn("diereason", typeof(string));
                dccHeads[2] = new DataColumn("countpercent", typeof(string));
                dccHeads[3] = new DataColumn("malepercent", typeof(string));
                dccHeads[4] = new DataColumn("femalepercent", typeof(string));
                p_dtbResult.Columns.AddRange(dccHeads);
                double dbNumTemp = 0.0;
                double dbPercentTemp = 0.0;
                double dbCountpercentTemp = 0.0;

                DataRow dtrHead = null;
                DataTable dtbRankResult = null;
                DataRow[] dtrTemps = null;
                for (int i = 0; i < intMaxRank; i++)
                {
                    dtrHead = p_dtbResult.NewRow();
                    // The rows of one rank are copied into their own table, sorted by sex name.
                    // The total row with type_int 0 is never selected.
                    dtbRankResult = new DataView(dtbSource, "type_int = " + (i + 1), "sexname asc", DataViewRowState.CurrentRows).ToTable();

                    dtrHead["num"] = Convert.ToString(i + 1);
                    // Every row of a rank carries the same reason, so the first row gives it.
                    dtrHead["diereason"] = dtbRankResult.Rows[0]["diereason"].ToString();

                    dbCountpercentTemp = 0.0;
                    //求男的百分比
                    dtrTemps = dtbRankResult.Select("sexname = '男'");
                    if (dtrTemps.Length == 0)
                    {
                        dbNumTemp = 0.0;
                    }
                    else
                    {
                        objTemp = dtrTemps[0]["count_int"];
                        dbNumTemp = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                    }
                    // The share is taken of all certificates. With 200 certificates and 14 male
                    // deaths for the reason, 100.0 × 14 / 200 gives 7.00.
                    dbPercentTemp = 100.0 * dbNumTemp / dbAllTotal;
                    dtrHead["malepercent"] = dbPercentTemp.ToString("0.00");
                    dbCountpercentTemp += dbNumTemp;

                    //求女的百分比
                    dtrTemps = dtbRankResult.Select("sexname = '女'");
                    if (dtrTemps.Length == 0)
                    {
                        dbNumTemp = 0.0;
                    }
                    else
                    {
                        objTemp = dtrTemps[0]["count_int"];
                        dbNumTemp = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                    }
                    dbPercentTemp = 100.0 * dbNumTemp / dbAllTotal;
                    dtrHead["femalepercent"] = dbPercentTemp.ToString("0.00");
                    dbCountpercentTemp += dbNumTemp;

                    //求总的百分比
                    dbPercentTemp = 100.0 * dbCountpercentTemp / dbAllTotal;
                    dtrHead["countpercent"] = dbPercentTemp.ToString("0.00");

                    dtrHead.EndEdit();
                    p_dtbResult.Rows.Add(dtrHead);
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取主要死因分析
        /// </summary>
        /// <date>2012-11-05</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetDieReasonTable(IPrincipal p_objPrincipal, int p_intFormerYear, int p_intLastYear, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;

            // The privilege check runs before the years are parsed, so a refused caller never
            // reaches the date conversion.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetDieReasonTable");
            if (lngRes <= 0) return lngRes;

            // Builds 1 January of each year as text and parses it with the current culture. Each
            // year covers the half-open range from its 1 January up to the next 1 January. These
            // lines come before the try, so a year that does not parse, such as 0, throws out of
            // the method unlogged.
            DateTime dtmFormerBegin = Convert.ToDateTime(p_intFormerYear + "-01-01 00:00:00");
            DateTime dtmFormerEnd = dtmFormerBegin.AddYears(1);
            DateTime dtmLastBegin = Convert.ToDateTime(p_intLastYear + "-01-01 00:00:00");
            DateTime dtmLastEnd = dtmLastBegin.AddYears(1);
            // The two denominators start at zero. Each becomes the sum of two head counts read
            // from the first query.
            double dbCountYearFormer = 0.0;
            double dbCountYearLast = 0.0;

            try
            {
                //求出两个年份中10W人均有人口数
                string strSql = "select t1.countyearbegin_int as countlastbegin,\r\n" +
                                "       t1.countyearend_int   as countlastend,\r\n" +
                                "       t2.countyearbegin_int as countformerbegin,\r\n" +
                                "       t2.countyearend_int   as countformerend\r\n" +
                                "  from (select count(case\r\n" +
                                "                       when t.birthdate_dat <= ? then\r\n" +
                                "                        'a'\r\n" +
                                "                     end) as countyearbegin_int,\r\n" +
                                "               count(case\r\n" +
                                "                       when t.birthdate_dat < ? then\r\n" +
                                "                        'b'\r\n" +
                                "                     end) as countyearend_int,\r\n" +
                                "               1 as type_int\r\n" +
                                "          from t_cs_inhabitantrecord t\r\n" +
                                "         where t.status_int = 1) t1\r\n" +
                                " inner join (select count(case\r\n" +
                                "                            when t.birthdate_dat <= ? then\r\n" +
                                "                             'a'\r\n" +
                                "                          end) as countyearbegin_int,\r\n" +
                                "                    count(case\r\n" +
                                "                            when t.birthdate_dat < ? then\r\n" +
                                "                             'b'\r\n" +
                                "                          end) as countyearend_int,\r\n" +
                                "                    1 as type_int\r\n" +
                                "               from t_cs_inhabitantrecord t\r\n" +
                                "              where t.status_int = 1) t2 on t1.type_int = t2.type_int";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbResult = new DataTable();
                IDataParameter[] objParams = null;
                // The placeholders are positional question marks. The four values must therefore
                // be set in the order the placeholders appear in the text: last begin, last end,
                // former begin, former end.
                objHRP.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = dtmLastBegin;
                objParams[1].Value = dtmLastEnd;
                objParams[2].Value = dtmFormerBegin;
                objParams[3].Value = dtmFormerEnd;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);

                // A failed or empty first query returns with p_dtbResult null. An aggregate query
                // with no group by returns one row even over an empty table, so a successful call
                // reaches the next step.
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                {
                    return lngRes;
                }
                object objTemp = null;
                DataRow dtrTemp = dtbResult.Rows[0];
                objTemp = dtrTemp["countformerbegin"];
                // The former-year denominator is the begin count plus the end count. For example,
                // 4000 people born by the first 1 January and 6000 born before the next give
                // 10000.
                dbCountYearFormer += objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                objTemp = dtrTemp["countformerend"];
                dbCountYearFormer += objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                objTemp = dtrTemp["countlastbegin"];
                dbCountYearLast += objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                objTemp = dtrTemp["countlastend"];
                dbCountYearLast += objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                // With no people counted for the last year, every last-year rate would divide by
                // zero. The method returns the positive query code with p_dtbResult null instead.
                // A zero former-year count is handled row by row below.
                if (dbCountYearLast == 0)
                {
                    return lngRes;
                }

                //生成1Wk后死亡数据
                strSql = "select t1.diereason_vchr as diereason,\r\n" +
                        "       t1.countdie_int   as countdielast,\r\n" +
                        "       t2.countdie_int   as countdieformer\r\n" +
                        "  from (select t.diereason_vchr, count(t.diereason_vchr) as countdie_int\r\n" +
                        "          from t_cs_inhabitantdieprove t\r\n" +
                        "         inner join t_cs_inhabitantrecord a on a.inhabitantcode_chr =\r\n" +
                        "                                               t.inhabitantcode_chr\r\n" +
                        "         where t.status_int = 1\r\n" +
                        "           and a.deathdate_dat >= ?\r\n" +
                        "           and a.deathdate_dat < ?\r\n" +
                        "         group by t.diereason_vchr\r\n" +
                        "         order by countdie_int desc) t1\r\n" +
                        "  left outer join (select t.diereason_vchr,\r\n" +
                        "                          count(t.diereason_vchr) as countdie_int\r\n" +
                        "                     from t_cs_inhabitantdieprove t\r\n" +
                        "                    inner join t_cs_inhabitantrecord a on a.inhabitantcode_chr =\r\n" +
                        "                                                          t.inhabitantcode_chr\r\n" +
                        "                    where t.status_int = 1\r\n" +
                        "                      and a.deathdate_dat >= ?\r\n" +
                        "                      and a.deathdate_dat < ?\r\n" +
                        "                    group by t.diereason_vchr\r\n" +
                        "                    order by t.diereason_vchr) t2 on t1.diereason_vchr =\r\n" +
                        "                                                     t2.diereason_vchr";
                // A fresh set of four parameters is created and filled in the same order, because
                // the placeholders again run last begin, last end, former begin, former end.
                // dtbResult is passed by ref again, so the population table is replaced.
                objHRP.CreateDatabaseParameter(4, ref objParams);
                objParams[0].Value = dtmLastBegin;
                objParams[1].Value = dtmLastEnd;
                objParams[2].Value = dtmFormerBegin;
                objParams[3].Value = dtmFormerEnd;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objParams = null;
                objHRP = null;
                strSql = null;

                // No death reasons for the last year returns the positive code with p_dtbResult
                // null.
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                {
                    return lngRes;
                }

                // Three string columns: the reason, then the former-year rate and the last-year
                // rate, each formatted with two decimals.
                p_dtbResult = new DataTable();
                p_dtbResult.Columns.Add("diereason", typeof(String));
                p_dtbResult.Columns.Add("percentdieformer", typeof(String));
                p_dtbResult.Columns.Add("percentdielast", typeof(String));
                double dbCountTemp = 0.0;
                double dbPercent = 0.0;
                DataRow dtrNew = null;
                for (int intTemp = dtbResult.Rows.Count, i = 0; i < intTemp; i++)
                {
                    dtrNew = p_dtbResult.NewRow();
                    dtrTemp = dtbResult.Rows[i];
                    dtrNew["diereason"] = dtrTemp["diereason"];

                    objTemp = dtrTemp["countdieformer"];
                    // A reason with no former-year deaths gets a null from the left join, which
                    // becomes a count of 0.
                    dbCountTemp = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                    if (dbCountYearFormer == 0)
                    {
                        dbPercent = 0.0;
                    }
                    else
                    {
                        // Multiplying by 200000 and dividing by the sum of two head counts gives
                        // deaths per 100000 of their average. For example, begin 4000 plus end
                        // 6000 gives 10000. With 5 deaths, 200000 × 5 / 10000 = 100.00, which is 5
                        // deaths in an average of 5000 people scaled to 100000.
                        dbPercent = 200000.0 * dbCountTemp / dbCountYearFormer;
                    }
                    dtrNew["percentdieformer"] = dbPercent.ToString("0.00");

                    objTemp = dtrTemp["countdielast"];
                    dbCountTemp = objTemp == DBNull.Value ? 0.0 : Convert.ToDouble(objTemp);
                    // No zero check is needed here, because the method has already returned when
                    // the last-year denominator was zero.
                    dbPercent = 200000.0 * dbCountTemp / dbCountYearLast;
                    dtrNew["percentdielast"] = dbPercent.ToString("0.00");
                    
                    dtrNew.EndEdit();
                    p_dtbResult.Rows.Add(dtrNew);
                }
                // AcceptChanges marks every added row as Unchanged, so the returned table reports
                // no pending changes to a caller that inspects row states.
                p_dtbResult.AcceptChanges();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取社管区信息
        /// </summary>
        /// <date>2012-11-06</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetCommunity(IPrincipal p_objPrincipal, out string[] p_strCommunityArr)
        {
            long lngRes = 0;
            p_strCommunityArr = null;

            // A refused privilege check returns before the query and leaves the array null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetCommunity");
            if (lngRes <= 0) return lngRes;

            int intLength = 0;
            try
            {
                // Selects the names of communities with status 1, in the order of their sequence
                // ids.
                string strSql = "select t.communityname_vchr\r\n" +
                                "  from t_cs_community t\r\n" +
                                " where t.status_int = 1\r\n" +
                                "   \r\n" +
                                " order by t.seqid_int";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbResult = null;
                // dtbResult starts null and is filled by the service through the ref argument.
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                objHRP = null;
                strSql = null;

                // When no community is found, the array stays null while the code can be positive,
                // so callers should test the array for null.
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count <= 0)
                {
                    return lngRes;
                }

                intLength = dtbResult.Rows.Count;
                // The array has one entry per row, in the same order as the query.
                p_strCommunityArr = new string[intLength];
                DataRow dtrTemp = null;
                for (int i = 0; i < intLength; i++)
                {
                    dtrTemp = dtbResult.Rows[i];
                    // A null community name becomes an empty string, because DBNull.ToString
                    // returns an empty string.
                    p_strCommunityArr[i] = dtrTemp["communityname_vchr"].ToString();
                }

                dtrTemp = null;
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取人口统计信息
        /// </summary>
        /// <date>2012-11-15</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetPopulationChange(IPrincipal p_objPrincipal, int p_intYear, out clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            p_objVOArr = null;

            // Years before 1990 return 0 at once, before the privilege check and without a query,
            // and leave the array null.
            if (p_intYear < 1990)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetPopulationChange");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Selects every stored column of the population-change rows for one year and one
                // status, ordered by sequence id. The year and status come from the positional
                // parameters set below.
                string strSql = "select t.seqid_int,\r\n" +
                                "       t.year_int,\r\n" +
                                "       t.reportunit_vchr,\r\n" +
                                "       t.reportno_vchr,\r\n" +
                                "       t.community_vchr,\r\n" +
                                "       t.familycount_int,\r\n" +
                                "       t.inhabitantcount_int,\r\n" +
                                "       t.nofarmercount_int,\r\n" +
                                "       t.noresidentcount_int,\r\n" +
                                "       t.malecount_int,\r\n" +
                                "       t.femalecount_int,\r\n" +
                                "       t.agecount01_int,\r\n" +
                                "       t.agecount02_int,\r\n" +
                                "       t.agecount03_int,\r\n" +
                                "       t.agecount04_int,\r\n" +
                                "       t.birthcount_int,\r\n" +
                                "       t.birthmalecount_int,\r\n" +
                                "       t.birthfemalecount_int,\r\n" +
                                "       t.deathcount_int,\r\n" +
                                "       t.deathmalecount_int,\r\n" +
                                "       t.deathfemalecount_int,\r\n" +
                                "       t.frominsidecount_int,\r\n" +
                                "       t.fromoutsidecount_int,\r\n" +
                                "       t.toinsidecount_int,\r\n" +
                                "       t.tooutsidecount_int,\r\n" +
                                "       t.auditor_vchr,\r\n" +
                                "       t.reportor_vchr,\r\n" +
                                "       t.reportdate_dat,\r\n" +
                                "       t.status_int\r\n" +
                                "  from t_cs_ipopulationchange t\r\n" +
                                " where t.year_int = ?\r\n" +
                                "   and t.status_int = ?\r\n" +
                                " order by t.seqid_int";
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two positional parameters, in placeholder order: the requested year, then the
                // Valid flag. Rows marked Invalid by the delete methods are therefore not
                // returned.
                objHRP.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_intYear;
                objParams[1].Value = (int)enuStatusFlag.Valid;
                DataTable dtbResult = null;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objParams = null;
                objHRP = null;
                strSql = null;

                // No rows for the year returns with the array null and a code that can be
                // positive.
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count <= 0)
                {
                    return lngRes;
                }

                int intLength = dtbResult.Rows.Count;
                // The array has one value object per row, kept in sequence id order.
                p_objVOArr = new clsPopulationChange_VO[intLength];
                clsPopulationChange_VO objVO = null;
                DataRow dtrTemp = null;
                for (int i = 0; i < intLength; i++)
                {
                    dtrTemp = dtbResult.Rows[i];
                    objVO = new clsPopulationChange_VO();

                    // Numeric columns map DBNull to 0, string columns turn DBNull into an empty
                    // string through ToString, and the report date maps DBNull to
                    // DateTime.MinValue. A stored zero and a missing count therefore look the same
                    // in the value object.
                    objVO.m_lngSeqId = dtrTemp["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dtrTemp["seqid_int"]);
                    objVO.m_intYear = dtrTemp["year_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["year_int"]);
                    objVO.m_strReportUnit = dtrTemp["reportunit_vchr"].ToString();
                    objVO.m_strReportNo = dtrTemp["reportno_vchr"].ToString();
                    objVO.m_strCommunity = dtrTemp["community_vchr"].ToString();
                    objVO.m_intFamilyCount = dtrTemp["familycount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["familycount_int"]);
                    objVO.m_intInhabitantCount = dtrTemp["inhabitantcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["inhabitantcount_int"]);
                    objVO.m_intNoFermerCount = dtrTemp["nofarmercount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["nofarmercount_int"]);
                    objVO.m_intResidentCount = dtrTemp["noresidentcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["noresidentcount_int"]);
                    objVO.m_intMaleCount = dtrTemp["malecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["malecount_int"]);
                    objVO.m_intFemaleCount = dtrTemp["femalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["femalecount_int"]);
                    objVO.m_intAgeCount01 = dtrTemp["agecount01_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount01_int"]);
                    objVO.m_intAgeCount02 = dtrTemp["agecount02_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount02_int"]);
                    objVO.m_intAgeCount03 = dtrTemp["agecount03_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount03_int"]);
                    objVO.m_intAgeCount04 = dtrTemp["agecount04_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount04_int"]);
                    objVO.m_intBirthCount = dtrTemp["birthcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["birthcount_int"]);
                    objVO.m_intBirthMaleCount = dtrTemp["birthmalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["birthmalecount_int"]);
                    objVO.m_intBirthFemaleCount = dtrTemp["birthfemalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["birthfemalecount_int"]);
                    objVO.m_intDeathCount = dtrTemp["deathcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["deathcount_int"]);
                    objVO.m_intDeathMaleCount = dtrTemp["deathmalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["deathmalecount_int"]);
                    objVO.m_intDeathFemaleCount = dtrTemp["deathfemalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["deathfemalecount_int"]);
                    objVO.m_intFromInsideCount = dtrTemp["frominsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["frominsidecount_int"]);
                    objVO.m_intFromOutsideCount = dtrTemp["fromoutsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["fromoutsidecount_int"]);
                    objVO.m_intToInsideCount = dtrTemp["toinsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["toinsidecount_int"]);
                    objVO.m_intToOutsideCount = dtrTemp["tooutsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["tooutsidecount_int"]);
                    objVO.m_strAuditor = dtrTemp["auditor_vchr"].ToString();
                    objVO.m_strReportor = dtrTemp["reportor_vchr"].ToString();
                    // A missing report date is given as DateTime.MinValue, so callers can tell it
                    // apart from a real date.
                    objVO.m_dtReportDate = dtrTemp["reportdate_dat"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dtrTemp["reportdate_dat"]);
                    objVO.m_intStatus = dtrTemp["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["status_int"]);

                    p_objVOArr[i] = objVO;
                }

                objVO = null;
                dtrTemp = null;
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取人口最近信息
        /// </summary>
        /// <date>2012-11-15</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetPopulationChange(IPrincipal p_objPrincipal, out clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            p_objVOArr = null;
            // Uses the same privilege method name as the year overload, so both are granted or
            // refused together.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetPopulationChange");
            if (lngRes <= 0) return lngRes;

            try
            {
                string strSql = "";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbResult = null;

                //获取最新的录入年份
                strSql = "select max(t.year_int) as lastestyear_int from t_cs_ipopulationchange t where t.status_int = 1";
                // MAX over status 1 rows returns one row even when none match, with a null value.
                // That null becomes year 0 below and ends the method.
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                {
                    return lngRes;
                }
                DataRow dtrTemp = dtbResult.Rows[0];
                int intYear = dtrTemp["lastestyear_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["lastestyear_int"]);
                // No stored year returns the query code with the array null.
                if (intYear <= 0)
                {
                    return lngRes;
                }

                //根据录入年份获取各个最新的的社管区的录入信息
                strSql = "select t.seqid_int,\r\n" +
                    "       t.year_int,\r\n" +
                    "       t.reportunit_vchr,\r\n" +
                    "       t.reportno_vchr,\r\n" +
                    "       t.community_vchr,\r\n" +
                    "       t.familycount_int,\r\n" +
                    "       t.inhabitantcount_int,\r\n" +
                    "       t.nofarmercount_int,\r\n" +
                    "       t.noresidentcount_int,\r\n" +
                    "       t.malecount_int,\r\n" +
                    "       t.femalecount_int,\r\n" +
                    "       t.agecount01_int,\r\n" +
                    "       t.agecount02_int,\r\n" +
                    "       t.agecount03_int,\r\n" +
                    "       t.agecount04_int,\r\n" +
                    "       t.birthcount_int,\r\n" +
                    "       t.birthmalecount_int,\r\n" +
                    "       t.birthfemalecount_int,\r\n" +
                    "       t.deathcount_int,\r\n" +
                    "       t.deathmalecount_int,\r\n" +
                    "       t.deathfemalecount_int,\r\n" +
                    "       t.frominsidecount_int,\r\n" +
                    "       t.fromoutsidecount_int,\r\n" +
                    "       t.toinsidecount_int,\r\n" +
                    "       t.tooutsidecount_int,\r\n" +
                    "       t.auditor_vchr,\r\n" +
                    "       t.reportor_vchr,\r\n" +
                    "       t.reportdate_dat,\r\n" +
                    "       t.status_int\r\n" +
                    "  from t_cs_ipopulationchange t\r\n" +
                    " where t.year_int = ?\r\n" +
                    "   and t.status_int = ?\r\n" +
                    " order by t.seqid_int";
                // The same column list and filter as the year overload are used, bound to the
                // latest year found above and the Valid flag, in that placeholder order.
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = intYear;
                objParams[1].Value = (int)enuStatusFlag.Valid;

                // dtbResult is passed by ref again, so the table from the latest-year query is
                // replaced by the detail rows.
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objParams = null;
                objHRP = null;
                strSql = null;
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count <= 0)
                {
                    return lngRes;
                }

                int intLength = dtbResult.Rows.Count;
                p_objVOArr = new clsPopulationChange_VO[intLength];
                clsPopulationChange_VO objVO = null;
                for (int i = 0; i < intLength; i++)
                {
                    dtrTemp = dtbResult.Rows[i];
                    objVO = new clsPopulationChange_VO();

                    // The row-to-object mapping matches the year overload field for field, except
                    // for the report date below.
                    objVO.m_lngSeqId = dtrTemp["seqid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dtrTemp["seqid_int"]);
                    objVO.m_intYear = dtrTemp["year_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["year_int"]);
                    objVO.m_strReportUnit = dtrTemp["reportunit_vchr"].ToString();
                    objVO.m_strReportNo = dtrTemp["reportno_vchr"].ToString();
                    objVO.m_strCommunity = dtrTemp["community_vchr"].ToString();
                    objVO.m_intFamilyCount = dtrTemp["familycount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["familycount_int"]);
                    objVO.m_intInhabitantCount = dtrTemp["inhabitantcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["inhabitantcount_int"]);
                    objVO.m_intNoFermerCount = dtrTemp["nofarmercount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["nofarmercount_int"]);
                    objVO.m_intResidentCount = dtrTemp["noresidentcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["noresidentcount_int"]);
                    objVO.m_intMaleCount = dtrTemp["malecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["malecount_int"]);
                    objVO.m_intFemaleCount = dtrTemp["femalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["femalecount_int"]);
                    objVO.m_intAgeCount01 = dtrTemp["agecount01_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount01_int"]);
                    objVO.m_intAgeCount02 = dtrTemp["agecount02_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount02_int"]);
                    objVO.m_intAgeCount03 = dtrTemp["agecount03_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount03_int"]);
                    objVO.m_intAgeCount04 = dtrTemp["agecount04_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["agecount04_int"]);
                    objVO.m_intBirthCount = dtrTemp["birthcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["birthcount_int"]);
                    objVO.m_intBirthMaleCount = dtrTemp["birthmalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["birthmalecount_int"]);
                    objVO.m_intBirthFemaleCount = dtrTemp["birthfemalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["birthfemalecount_int"]);
                    objVO.m_intDeathCount = dtrTemp["deathcount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["deathcount_int"]);
                    objVO.m_intDeathMaleCount = dtrTemp["deathmalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["deathmalecount_int"]);
                    objVO.m_intDeathFemaleCount = dtrTemp["deathfemalecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["deathfemalecount_int"]);
                    objVO.m_intFromInsideCount = dtrTemp["frominsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["frominsidecount_int"]);
                    objVO.m_intFromOutsideCount = dtrTemp["fromoutsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["fromoutsidecount_int"]);
                    objVO.m_intToInsideCount = dtrTemp["toinsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["toinsidecount_int"]);
                    objVO.m_intToOutsideCount = dtrTemp["tooutsidecount_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["tooutsidecount_int"]);
                    objVO.m_strAuditor = dtrTemp["auditor_vchr"].ToString();
                    objVO.m_strReportor = dtrTemp["reportor_vchr"].ToString();
                    // Here the report date is set to the moment of reading. The stored
                    // reportdate_dat column is selected but not read, so the value objects
                    // returned by this overload do not carry the stored date.
                    objVO.m_dtReportDate = System.DateTime.Now;
                    objVO.m_intStatus = dtrTemp["status_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["status_int"]);

                    p_objVOArr[i] = objVO;
                }

                objVO = null;
                dtrTemp = null;
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存最新的人口统计信息
        /// </summary>
        /// <date>2012-11-22</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngSavePopulationChange(IPrincipal p_objPrincipal, clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            // A null or empty array returns 0 before the privilege check, and nothing is written.
            if (p_objVOArr == null || p_objVOArr.Length == 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngSavePopulationChange");
            if (lngRes <= 0)
            {
                // Setting the parameter to null clears only this method's reference. The caller's
                // array is not affected.
                p_objVOArr = null;
                return lngRes;
            }

            try
            {
                long[] lngArrSeqids = null;
                int intLength = p_objVOArr.Length;
                clsHRPTableService objHRP = new clsHRPTableService();
                // One call draws as many values from SEQ_CS_PUBLIC as there are value objects. If
                // it fails, its code is returned and nothing is inserted.
                lngRes = objHRP.m_lngGetSequences("SEQ_CS_PUBLIC", intLength, ref lngArrSeqids);
                if (lngRes <= 0)
                {
                    p_objVOArr = null;
                    lngArrSeqids = null;
                    return lngRes;
                }

                // Twenty-nine columns and twenty-nine positional placeholders. Column order,
                // placeholder order, the type array and the first index of objParmArrs must all
                // stay aligned.
                string strSql = "insert into t_cs_ipopulationchange t\r\n" +
                    "  (t.seqid_int,\r\n" +
                    "   t.year_int,\r\n" +
                    "   t.reportunit_vchr,\r\n" +
                    "   t.reportno_vchr,\r\n" +
                    "   t.community_vchr,\r\n" +
                    "   t.familycount_int,\r\n" +
                    "   t.inhabitantcount_int,\r\n" +
                    "   t.nofarmercount_int,\r\n" +
                    "   t.noresidentcount_int,\r\n" +
                    "   t.malecount_int,\r\n" +
                    "   t.femalecount_int,\r\n" +
                    "   t.agecount01_int,\r\n" +
                    "   t.agecount02_int,\r\n" +
                    "   t.agecount03_int,\r\n" +
                    "   t.agecount04_int,\r\n" +
                    "   t.birthcount_int,\r\n" +
                    "   t.birthmalecount_int,\r\n" +
                    "   t.birthfemalecount_int,\r\n" +
                    "   t.deathcount_int,\r\n" +
                    "   t.deathmalecount_int,\r\n" +
                    "   t.deathfemalecount_int,\r\n" +
                    "   t.frominsidecount_int,\r\n" +
                    "   t.fromoutsidecount_int,\r\n" +
                    "   t.toinsidecount_int,\r\n" +
                    "   t.tooutsidecount_int,\r\n" +
                    "   t.auditor_vchr,\r\n" +
                    "   t.reportor_vchr,\r\n" +
                    "   t.reportdate_dat,\r\n" +
                    "   t.status_int)\r\n" +
                    "values\r\n" +
                    "  (?, ?, ?, ?, ?,\r\n" +
                    "   ?, ?, ?, ?, ?,\r\n" +
                    "   ?, ?, ?, ?, ?,\r\n" +
                    "   ?, ?, ?, ?, ?,\r\n" +
                    "   ?, ?, ?, ?, ?,\r\n" +
                    "   ?, ?, ?, ?)";
                // One DbType per placeholder, in placeholder order: the id is Int64, the year and
                // counts are Int32, the unit, number, community, auditor and reporter are String,
                // and the report date is DateTime.
                DbType[] objArrTypes = new DbType[] {
                    DbType.Int64, DbType.Int32, DbType.String, DbType.String, DbType.String, 
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.String, DbType.String, DbType.DateTime, DbType.Int32
                };
                // The arrays are laid out per placeholder. objParmArrs[k][i] holds placeholder k
                // for value object i, so each inner array has one entry per value object.
                object[][] objParmArrs = new object[objArrTypes.Length][];
                for (int i = 0; i < objParmArrs.Length; i++)
                {
                    objParmArrs[i] = new object[intLength];
                }

                clsPopulationChange_VO objVO = null;
                for (int i = 0; i < intLength; i++)
                {
                    objVO = p_objVOArr[i];
                    // The new id is written into the caller's value object itself. After the call,
                    // each object passed in carries the id it was inserted with.
                    objVO.m_lngSeqId = lngArrSeqids[i];
                    objParmArrs[0][i] = objVO.m_lngSeqId;
                    objParmArrs[1][i] = objVO.m_intYear;
                    objParmArrs[2][i] = objVO.m_strReportUnit;
                    objParmArrs[3][i] = objVO.m_strReportNo;
                    objParmArrs[4][i] = objVO.m_strCommunity;
                    objParmArrs[5][i] = objVO.m_intFamilyCount;
                    objParmArrs[6][i] = objVO.m_intInhabitantCount;
                    objParmArrs[7][i] = objVO.m_intNoFermerCount;
                    objParmArrs[8][i] = objVO.m_intResidentCount;
                    objParmArrs[9][i] = objVO.m_intMaleCount;
                    objParmArrs[10][i] = objVO.m_intFemaleCount;
                    objParmArrs[11][i] = objVO.m_intAgeCount01;
                    objParmArrs[12][i] = objVO.m_intAgeCount02;
                    objParmArrs[13][i] = objVO.m_intAgeCount03;
                    objParmArrs[14][i] = objVO.m_intAgeCount04;
                    objParmArrs[15][i] = objVO.m_intBirthCount;
                    objParmArrs[16][i] = objVO.m_intBirthMaleCount;
                    objParmArrs[17][i] = objVO.m_intBirthFemaleCount;
                    objParmArrs[18][i] = objVO.m_intDeathCount;
                    objParmArrs[19][i] = objVO.m_intDeathMaleCount;
                    objParmArrs[20][i] = objVO.m_intDeathFemaleCount;
                    objParmArrs[21][i] = objVO.m_intFromInsideCount;
                    objParmArrs[22][i] = objVO.m_intFromOutsideCount;
                    objParmArrs[23][i] = objVO.m_intToInsideCount;
                    objParmArrs[24][i] = objVO.m_intToOutsideCount;
                    objParmArrs[25][i] = objVO.m_strAuditor;
                    objParmArrs[26][i] = objVO.m_strReportor;
                    objParmArrs[27][i] = objVO.m_dtReportDate;
                    // Every inserted row gets the Valid flag, whatever m_intStatus the value
                    // object holds.
                    objParmArrs[28][i] = (int)enuStatusFlag.Valid;
                }

                // All rows are sent in one call, and its code becomes the method's result.
                lngRes = objHRP.m_lngSaveArrayWithParameters(strSql, objParmArrs, objArrTypes);
                objHRP = null;
                objVO = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                // Of the write methods in this class, only this one votes abort after an error, so
                // a failed insert batch is rolled back together with the rest of the COM+
                // transaction.
                ContextUtil.SetAbort();
            }
            finally
            {
                // This runs on every exit from the try, including the early return after a
                // sequence failure. It clears only the local reference.
                p_objVOArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新保存的人口统计信息
        /// </summary>
        /// <date>2012-11-22</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngUpdatePopulationChange(IPrincipal p_objPrincipal, clsPopulationChange_VO[] p_objVOArr)
        {
            long lngRes = 0;
            if (p_objVOArr == null || p_objVOArr.Length == 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngUpdatePopulationChange");
            if (lngRes <= 0)
            {
                p_objVOArr = null;
                return lngRes;
            }

            try
            {
                // Twenty-five set placeholders are followed by three in the where clause: year,
                // community and status. Rows are matched by year and community rather than by
                // sequence id, so every valid row of that pair is overwritten. The year and
                // community themselves are never changed.
                string strSql = "update t_cs_ipopulationchange t\r\n" +
                        "   set t.reportunit_vchr = ?,\r\n" +
                        "       t.reportno_vchr = ?,\r\n" +
                        "       t.familycount_int = ?,\r\n" +
                        "       t.inhabitantcount_int = ?,\r\n" +
                        "       t.nofarmercount_int = ?,\r\n" +
                        "       t.noresidentcount_int = ?,\r\n" +
                        "       t.malecount_int = ?,\r\n" +
                        "       t.femalecount_int = ?,\r\n" +
                        "       t.agecount01_int = ?,\r\n" +
                        "       t.agecount02_int = ?,\r\n" +
                        "       t.agecount03_int = ?,\r\n" +
                        "       t.agecount04_int = ?,\r\n" +
                        "       t.birthcount_int = ?,\r\n" +
                        "       t.birthmalecount_int = ?,\r\n" +
                        "       t.birthfemalecount_int = ?,\r\n" +
                        "       t.deathcount_int = ?,\r\n" +
                        "       t.deathmalecount_int = ?,\r\n" +
                        "       t.deathfemalecount_int = ?,\r\n" +
                        "       t.frominsidecount_int = ?,\r\n" +
                        "       t.fromoutsidecount_int = ?,\r\n" +
                        "       t.toinsidecount_int = ?,\r\n" +
                        "       t.tooutsidecount_int = ?,\r\n" +
                        "       t.auditor_vchr = ?,\r\n" +
                        "       t.reportor_vchr = ?,\r\n" +
                        "       t.reportdate_dat = ?\r\n" +
                        " where t.year_int = ? \r\n" +
                        "   and t.community_vchr = ?\r\n" +
                        "   and t.status_int = ?";
                clsHRPTableService objHRP = new clsHRPTableService();
                // One type per placeholder, in order. Positions 0, 1, 22, 23 and 26 are String,
                // position 24 is DateTime and the rest are Int32, matching the values placed in
                // objParmArrs below.
                DbType[] objArrTypes = new DbType[] {
		            DbType.String, DbType.String, DbType.Int32,DbType.Int32,DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.String, DbType.String, DbType.DateTime, 
                    DbType.Int32, DbType.String, DbType.Int32                    
                };
                object[][] objParmArrs = new object[objArrTypes.Length][];
                for (int i = 0; i < objParmArrs.Length; i++)
                {
                    objParmArrs[i] = new object[p_objVOArr.Length];
                }
                clsPopulationChange_VO objVO = null;
                // Each value object fills one entry of each of the 28 parameter arrays, at the
                // same index.
                for (int i = 0, intParam = p_objVOArr.Length; i < intParam; i++)
                {
                    objVO = p_objVOArr[i];
                    objParmArrs[0][i] = objVO.m_strReportUnit;
                    objParmArrs[1][i] = objVO.m_strReportNo;
                    objParmArrs[2][i] = objVO.m_intFamilyCount;
                    objParmArrs[3][i] = objVO.m_intInhabitantCount;
                    objParmArrs[4][i] = objVO.m_intNoFermerCount;
                    objParmArrs[5][i] = objVO.m_intResidentCount;
                    objParmArrs[6][i] = objVO.m_intMaleCount;
                    objParmArrs[7][i] = objVO.m_intFemaleCount;
                    objParmArrs[8][i] = objVO.m_intAgeCount01;
                    objParmArrs[9][i] = objVO.m_intAgeCount02;
                    objParmArrs[10][i] = objVO.m_intAgeCount03;
                    objParmArrs[11][i] = objVO.m_intAgeCount04;
                    objParmArrs[12][i] = objVO.m_intBirthCount;
                    objParmArrs[13][i] = objVO.m_intBirthMaleCount;
                    objParmArrs[14][i] = objVO.m_intBirthFemaleCount;
                    objParmArrs[15][i] = objVO.m_intDeathCount;
                    objParmArrs[16][i] = objVO.m_intDeathMaleCount;
                    objParmArrs[17][i] = objVO.m_intDeathFemaleCount;
                    objParmArrs[18][i] = objVO.m_intFromInsideCount;
                    objParmArrs[19][i] = objVO.m_intFromOutsideCount;
                    objParmArrs[20][i] = objVO.m_intToInsideCount;
                    objParmArrs[21][i] = objVO.m_intToOutsideCount;
                    objParmArrs[22][i] = objVO.m_strAuditor;
                    objParmArrs[23][i] = objVO.m_strReportor;
                    objParmArrs[24][i] = objVO.m_dtReportDate;
                    // The year and community fill the where-clause placeholders, so a value object
                    // with a changed year or community updates a different row, or none.
                    objParmArrs[25][i] = objVO.m_intYear;
                    objParmArrs[26][i] = objVO.m_strCommunity;
                    // Only Valid rows are matched, so rows already marked Invalid by a delete are
                    // left as they are.
                    objParmArrs[27][i] = (int)enuStatusFlag.Valid;
                }

                // All value objects are sent in one call. A year and community pair with no valid
                // row updates nothing.
                lngRes = objHRP.m_lngSaveArrayWithParameters(strSql, objParmArrs, objArrTypes);
                objHRP = null;
                objVO = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // An error gives -1. Without an abort vote, the transaction can still commit
                // whatever the batch wrote before failing.
                lngRes = -1;
            }
            finally
            {
                p_objVOArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 按照录入编号物理删除人口统计信息
        /// </summary>
        /// <date>2012-11-22</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngDeletePopulationChange(IPrincipal p_objPrincipal, params long[] p_lngSeqIdArr)
        {
            // The two delete overloads differ only in a params long[] or params int[] argument. An
            // int value resolves to the year overload, so a sequence id held in an int must be
            // cast to long to reach this one.
            long lngRes = 0;
            // A null or empty id list returns 0 before the privilege check.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length == 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngDeletePopulationChange");
            if (lngRes <= 0)
            {
                p_lngSeqIdArr = null;
                return lngRes;
            }

            try
            {
                // Rows are not removed: the update sets their status to Invalid. The status
                // condition matches only rows that are still Valid, so deleting an id a second
                // time changes nothing.
                string strSql = "update t_cs_ipopulationchange t set t.status_int = ? where t.seqid_int = ? and t.status_int = ?";
                clsHRPTableService objHRP = new clsHRPTableService();
                // Types follow the placeholders: the new status, the id as Int64, then the status
                // it must currently have.
                DbType[] objArrTypes = new DbType[] {
		            DbType.Int32, DbType.Int64,DbType.Int32
                };
                object[][] objParmArrs = new object[objArrTypes.Length][];
                for (int i = 0; i < objParmArrs.Length; i++)
                {
                    objParmArrs[i] = new object[p_lngSeqIdArr.Length];
                }
                long lngSeqId = 0;
                // Each id fills one entry of the three parameter arrays. A repeated id only
                // produces a second update that matches no row.
                for (int i = 0, intLength = p_lngSeqIdArr.Length; i < intLength; i++)
                {
                    lngSeqId = p_lngSeqIdArr[i];
                    objParmArrs[0][i] = (int)enuStatusFlag.Invalid;
                    objParmArrs[1][i] = lngSeqId;
                    objParmArrs[2][i] = (int)enuStatusFlag.Valid;
                }
                // The code of the batch call is returned. A failure inside it is caught below,
                // logged, and returns whatever code lngRes held.
                lngRes = objHRP.m_lngSaveArrayWithParameters(strSql, objParmArrs, objArrTypes);
                objHRP = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 用年份物理删除人口统计信息
        /// </summary>
        /// <date>2012-11-22</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngDeletePopulationChange(IPrincipal p_objPrincipal, params int[] p_intYearArr)
        {
            long lngRes = 0;
            // A null or empty year list returns 0 before the privilege check.
            if (p_intYearArr == null || p_intYearArr.Length == 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngDeletePopulationChange");
            if (lngRes <= 0)
            {
                p_intYearArr = null;
                return lngRes;
            }

            try
            {
                // Marks every Valid row of each listed year as Invalid, across all communities,
                // instead of removing them.
                string strSql = "update t_cs_ipopulationchange t set t.status_int = ? where t.year_int = ? and t.status_int = ?";
                clsHRPTableService objHRP = new clsHRPTableService();
                // All three placeholders are Int32: the new status, the year and the current
                // status.
                DbType[] objArrTypes = new DbType[] {
		            DbType.Int32, DbType.Int32,DbType.Int32
                };
                object[][] objParmArrs = new object[objArrTypes.Length][];
                for (int i = 0; i < objParmArrs.Length; i++)
                {
                    objParmArrs[i] = new object[p_intYearArr.Length];
                }
                int intYear = 0;
                // Each year fills one entry of each parameter array. Repeating a year only
                // produces an update that matches no row.
                for (int i = 0, intParam = p_intYearArr.Length; i < intParam; i++)
                {
                    intYear = p_intYearArr[i];
                    objParmArrs[0][i] = (int)enuStatusFlag.Invalid;
                    objParmArrs[1][i] = intYear;
                    objParmArrs[2][i] = (int)enuStatusFlag.Valid;
                }
                lngRes = objHRP.m_lngSaveArrayWithParameters(strSql, objParmArrs, objArrTypes);
                objHRP = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_intYearArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取辖区卫生设施信息
        /// </summary>
        /// <date>2012-11-23</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetTownBaseInfo(IPrincipal p_objPrincipal, int p_intYear, out clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            p_objVOArr = null;

            // Years before 1990 return 0 before the privilege check, with the array null.
            if (p_intYear < 1990)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetTownBaseInfo");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Selects every stored facility column for the year's rows with the given status,
                // ordered by sequence id.
                string strSql = "select t.seqid_int,\r\n" +
                                "       t.year_int,\r\n" +
                                "       t.reportunit_vchr,\r\n" +
                                "       t.community_vchr,\r\n" +
                                "       t.towncount_int,\r\n" +
                                "       t.femalecount_int,\r\n" +
                                "       t.childcount_int,\r\n" +
                                "       t.age0count_int,\r\n" +
                                "       t.age1count_int,\r\n" +
                                "       t.age2count_int,\r\n" +
                                "       t.age3count_int,\r\n" +
                                "       t.age4count_int,\r\n" +
                                "       t.age5count_int,\r\n" +
                                "       t.age6count_int,\r\n" +
                                "       t.gartencount_int,\r\n" +
                                "       t.kindercount_int,\r\n" +
                                "       t.teachercount_int,\r\n" +
                                "       t.babyfarmcount_int,\r\n" +
                                "       t.babycount_int,\r\n" +
                                "       t.babymindercount_int,\r\n" +
                                "       t.doctorcount_int,\r\n" +
                                "       t.femaledoctorcount_int,\r\n" +
                                "       t.femalemocount_int,\r\n" +
                                "       t.suckleroomcount_int,\r\n" +
                                "       t.washroomcount_int,\r\n" +
                                "       t.checkroomcount_int,\r\n" +
                                "       t.status_int\r\n" +
                                "  from t_cs_townbaseinfo t\r\n" +
                                " where t.year_int = ?\r\n" +
                                "   and t.status_int = ?\r\n" +
                                " order by t.seqid_int";
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Positional parameters in placeholder order: the year, then the Valid flag.
                objHRP.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_intYear;
                objParams[1].Value = (int)enuStatusFlag.Valid;
                DataTable dtbResult = null;
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objParams = null;
                objHRP = null;
                strSql = null;

                // No rows returns with the array null and a code that can be positive.
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count <= 0)
                {
                    return lngRes;
                }

                int intLength = dtbResult.Rows.Count;
                p_objVOArr = new clsTownBaseInfo_VO[intLength];
                clsTownBaseInfo_VO objVO = null;
                DataRow dtrTemp = null;
                object objParam = null;
                for (int i = 0; i < intLength; i++)
                {
                    dtrTemp = dtbResult.Rows[i];
                    objVO = new clsTownBaseInfo_VO();

                    objParam = dtrTemp["seqid_int"];
                    // The id, year and status map DBNull to 0, while every count below maps DBNull
                    // to -1. This lets a caller tell a missing count apart from a stored zero.
                    objVO.m_lngSeqId = objParam == DBNull.Value ? 0 : Convert.ToInt64(objParam);
                    objParam = dtrTemp["year_int"];
                    objVO.m_intYear = objParam == DBNull.Value ? 0 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["reportunit_vchr"];
                    // Strings come from ToString, so a null unit or community becomes an empty
                    // string.
                    objVO.m_strReportUnit = objParam.ToString();
                    objParam = dtrTemp["community_vchr"];
                    objVO.m_strCommunity = objParam.ToString();
                    objParam = dtrTemp["towncount_int"];
                    // -1 marks a count missing in the database. The save and update methods write
                    // such a value back unchanged.
                    objVO.m_intTownCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["femalecount_int"];
                    objVO.m_intFemaleCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["childcount_int"];
                    objVO.m_intChildCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age0count_int"];
                    objVO.m_intAge0Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age1count_int"];
                    objVO.m_intAge1Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age2count_int"];
                    objVO.m_intAge2Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age3count_int"];
                    objVO.m_intAge3Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age4count_int"];
                    objVO.m_intAge4Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age5count_int"];
                    objVO.m_intAge5Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age6count_int"];
                    objVO.m_intAge6Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["gartencount_int"];
                    objVO.m_intGartenCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["kindercount_int"];
                    objVO.m_intKinderCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["teachercount_int"];
                    objVO.m_intTeacherCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["babyfarmcount_int"];
                    objVO.m_intBabyFarmCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["babycount_int"];
                    objVO.m_intBabyCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["babymindercount_int"];
                    objVO.m_intBabyMinderCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["doctorcount_int"];
                    objVO.m_intDoctorCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["femaledoctorcount_int"];
                    objVO.m_intFemaleDoctorCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["femalemocount_int"];
                    objVO.m_intFemaleMoCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["suckleroomcount_int"];
                    objVO.m_intSuckleRoomCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["washroomcount_int"];
                    objVO.m_intWashRoomCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["checkroomcount_int"];
                    objVO.m_intCheckRoomCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["status_int"];
                    objVO.m_intStatus = objParam == DBNull.Value ? 0 : Convert.ToInt32(objParam);

                    p_objVOArr[i] = objVO;
                }

                objParam = null;
                objVO = null;
                dtrTemp = null;
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取辖区卫生设施最新信息
        /// </summary>
        /// <date>2012-11-27</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngGetTownBaseInfo(IPrincipal p_objPrincipal, out clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            p_objVOArr = null;
            // Shares its privilege method name with the year overload, so both are granted or
            // refused together.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngGetTownBaseInfo");
            if (lngRes <= 0) return lngRes;

            try
            {
                string strSql = "";
                clsHRPTableService objHRP = new clsHRPTableService();
                DataTable dtbResult = null;

                //获取最新的录入年份
                strSql = "select max(t.year_int) as lastestyear_int from t_cs_townbaseinfo t where t.status_int = 1";
                // MAX over status 1 rows gives one row with null when none exist. That null
                // becomes year 0 and ends the method with the array null.
                lngRes = objHRP.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count == 0)
                {
                    return lngRes;
                }
                DataRow dtrTemp = dtbResult.Rows[0];
                int intYear = dtrTemp["lastestyear_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtrTemp["lastestyear_int"]);
                if (intYear <= 0)
                {
                    return lngRes;
                }

                //根据录入年份获取各个最新的的社管区的录入信息
                strSql = "select t.seqid_int,\r\n" +
                    "       t.year_int,\r\n" +
                    "       t.reportunit_vchr,\r\n" +
                    "       t.community_vchr,\r\n" +
                    "       t.towncount_int,\r\n" +
                    "       t.femalecount_int,\r\n" +
                    "       t.childcount_int,\r\n" +
                    "       t.age0count_int,\r\n" +
                    "       t.age1count_int,\r\n" +
                    "       t.age2count_int,\r\n" +
                    "       t.age3count_int,\r\n" +
                    "       t.age4count_int,\r\n" +
                    "       t.age5count_int,\r\n" +
                    "       t.age6count_int,\r\n" +
                    "       t.gartencount_int,\r\n" +
                    "       t.kindercount_int,\r\n" +
                    "       t.teachercount_int,\r\n" +
                    "       t.babyfarmcount_int,\r\n" +
                    "       t.babycount_int,\r\n" +
                    "       t.babymindercount_int,\r\n" +
                    "       t.doctorcount_int,\r\n" +
                    "       t.femaledoctorcount_int,\r\n" +
                    "       t.femalemocount_int,\r\n" +
                    "       t.suckleroomcount_int,\r\n" +
                    "       t.washroomcount_int,\r\n" +
                    "       t.checkroomcount_int,\r\n" +
                    "       t.status_int\r\n" +
                    "  from t_cs_townbaseinfo t\r\n" +
                    " where t.year_int = ?\r\n" +
                    "   and t.status_int = ?\r\n" +
                    " order by t.seqid_int";
                // The same detail query as the year overload is run, bound to the latest year and
                // the Valid flag, in that placeholder order.
                IDataParameter[] objParams = null;
                objHRP.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = intYear;
                objParams[1].Value = (int)enuStatusFlag.Valid;

                // dtbResult is passed by ref again, so the latest-year table is replaced by the
                // detail rows.
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref dtbResult, objParams);
                objParams = null;
                objHRP = null;
                strSql = null;
                if (lngRes <= 0 || dtbResult == null || dtbResult.Rows.Count <= 0)
                {
                    return lngRes;
                }

                int intLength = dtbResult.Rows.Count;
                p_objVOArr = new clsTownBaseInfo_VO[intLength];
                clsTownBaseInfo_VO objVO = null;
                object objParam = null;
                for (int i = 0; i < intLength; i++)
                {
                    dtrTemp = dtbResult.Rows[i];
                    objVO = new clsTownBaseInfo_VO();

                    objParam = dtrTemp["seqid_int"];
                    // The mapping matches the year overload field for field: 0 for a missing id,
                    // year or status, -1 for a missing count, and an empty string for a missing
                    // text.
                    objVO.m_lngSeqId = objParam == DBNull.Value ? 0 : Convert.ToInt64(objParam);
                    objParam = dtrTemp["year_int"];
                    objVO.m_intYear = objParam == DBNull.Value ? 0 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["reportunit_vchr"];
                    objVO.m_strReportUnit = objParam.ToString();
                    objParam = dtrTemp["community_vchr"];
                    objVO.m_strCommunity = objParam.ToString();
                    objParam = dtrTemp["towncount_int"];
                    objVO.m_intTownCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["femalecount_int"];
                    objVO.m_intFemaleCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["childcount_int"];
                    objVO.m_intChildCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age0count_int"];
                    objVO.m_intAge0Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age1count_int"];
                    objVO.m_intAge1Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age2count_int"];
                    objVO.m_intAge2Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age3count_int"];
                    objVO.m_intAge3Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age4count_int"];
                    objVO.m_intAge4Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age5count_int"];
                    objVO.m_intAge5Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["age6count_int"];
                    objVO.m_intAge6Count = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["gartencount_int"];
                    objVO.m_intGartenCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["kindercount_int"];
                    objVO.m_intKinderCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["teachercount_int"];
                    objVO.m_intTeacherCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["babyfarmcount_int"];
                    objVO.m_intBabyFarmCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["babycount_int"];
                    objVO.m_intBabyCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["babymindercount_int"];
                    objVO.m_intBabyMinderCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["doctorcount_int"];
                    objVO.m_intDoctorCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["femaledoctorcount_int"];
                    objVO.m_intFemaleDoctorCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["femalemocount_int"];
                    objVO.m_intFemaleMoCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["suckleroomcount_int"];
                    objVO.m_intSuckleRoomCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["washroomcount_int"];
                    objVO.m_intWashRoomCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["checkroomcount_int"];
                    objVO.m_intCheckRoomCount = objParam == DBNull.Value ? -1 : Convert.ToInt32(objParam);
                    objParam = dtrTemp["status_int"];
                    objVO.m_intStatus = objParam == DBNull.Value ? 0 : Convert.ToInt32(objParam);

                    p_objVOArr[i] = objVO;
                }

                objParam = null;
                objVO = null;
                dtrTemp = null;
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存辖区卫生设施信息
        /// </summary>
        /// <date>2012-11-28</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngSaveTownBaseInfo(IPrincipal p_objPrincipal, clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            // A null or empty array returns 0 before the privilege check, and nothing is inserted.
            if (p_objVOArr == null || p_objVOArr.Length == 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngSaveTownBaseInfo");
            if (lngRes <= 0)
            {
                p_objVOArr = null;
                return lngRes;
            }

            try
            {
                long[] lngArrSeqids = null;
                int intLength = p_objVOArr.Length;
                clsHRPTableService objHRP = new clsHRPTableService();
                // Draws one id per value object from SEQ_CS_PUBLIC in a single call. If it fails,
                // its code is returned before any insert.
                lngRes = objHRP.m_lngGetSequences("SEQ_CS_PUBLIC", intLength, ref lngArrSeqids);
                if (lngRes <= 0)
                {
                    p_objVOArr = null;
                    lngArrSeqids = null;
                    return lngRes;
                }
                // Twenty-seven columns and twenty-seven positional placeholders. Their order must
                // match the type array and the first index of objParmArrs.
                string strSql = "insert into t_cs_townbaseinfo t\r\n" +
                                "  (t.seqid_int,\r\n" +
                                "   t.year_int,\r\n" +
                                "   t.reportunit_vchr,\r\n" +
                                "   t.community_vchr,\r\n" +
                                "   t.towncount_int,\r\n" +
                                "   t.femalecount_int,\r\n" +
                                "   t.childcount_int,\r\n" +
                                "   t.age0count_int,\r\n" +
                                "   t.age1count_int,\r\n" +
                                "   t.age2count_int,\r\n" +
                                "   t.age3count_int,\r\n" +
                                "   t.age4count_int,\r\n" +
                                "   t.age5count_int,\r\n" +
                                "   t.age6count_int,\r\n" +
                                "   t.gartencount_int,\r\n" +
                                "   t.kindercount_int,\r\n" +
                                "   t.teachercount_int,\r\n" +
                                "   t.babyfarmcount_int,\r\n" +
                                "   t.babycount_int,\r\n" +
                                "   t.babymindercount_int,\r\n" +
                                "   t.doctorcount_int,\r\n" +
                                "   t.femaledoctorcount_int,\r\n" +
                                "   t.femalemocount_int,\r\n" +
                                "   t.suckleroomcount_int,\r\n" +
                                "   t.washroomcount_int,\r\n" +
                                "   t.checkroomcount_int,\r\n" +
                                "   t.status_int)\r\n" +
                                "values\r\n" +
                                "  (?, ?, ?, ?, ?,\r\n" +
                                "   ?, ?, ?, ?, ?,\r\n" +
                                "   ?, ?, ?, ?, ?,\r\n" +
                                "   ?, ?, ?, ?, ?,\r\n" +
                                "   ?, ?, ?, ?, ?,\r\n" +
                                "   ?, ?)";
                // The id is Int64, the unit and community are String, and every count, the year
                // and the status are Int32.
                DbType[] objArrTypes = new DbType[] {
                    DbType.Int64, DbType.Int32, DbType.String, DbType.String, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32
                };
                object[][] objParmArrs = new object[objArrTypes.Length][];
                for (int i = 0; i < objParmArrs.Length; i++)
                {
                    // Each inner array holds one placeholder's value for every value object.
                    objParmArrs[i] = new object[intLength];
                }

                clsTownBaseInfo_VO objVO = null;
                for (int i = 0; i < intLength; i++)
                {
                    objVO = p_objVOArr[i];
                    // The drawn id is written into the caller's value object, so after the call
                    // each object carries the id it was saved under.
                    objVO.m_lngSeqId = lngArrSeqids[i];
                    objParmArrs[0][i] = objVO.m_lngSeqId;
                    objParmArrs[1][i] = objVO.m_intYear;
                    objParmArrs[2][i] = objVO.m_strReportUnit;
                    objParmArrs[3][i] = objVO.m_strCommunity;
                    objParmArrs[4][i] = objVO.m_intTownCount;
                    objParmArrs[5][i] = objVO.m_intFemaleCount;
                    objParmArrs[6][i] = objVO.m_intChildCount;
                    objParmArrs[7][i] = objVO.m_intAge0Count;
                    objParmArrs[8][i] = objVO.m_intAge1Count;
                    objParmArrs[9][i] = objVO.m_intAge2Count;
                    objParmArrs[10][i] = objVO.m_intAge3Count;
                    objParmArrs[11][i] = objVO.m_intAge4Count;
                    objParmArrs[12][i] = objVO.m_intAge5Count;
                    objParmArrs[13][i] = objVO.m_intAge6Count;
                    objParmArrs[14][i] = objVO.m_intGartenCount;
                    objParmArrs[15][i] = objVO.m_intKinderCount;
                    objParmArrs[16][i] = objVO.m_intTeacherCount;
                    objParmArrs[17][i] = objVO.m_intBabyFarmCount;
                    objParmArrs[18][i] = objVO.m_intBabyCount;
                    objParmArrs[19][i] = objVO.m_intBabyMinderCount;
                    objParmArrs[20][i] = objVO.m_intDoctorCount;
                    objParmArrs[21][i] = objVO.m_intFemaleDoctorCount;
                    objParmArrs[22][i] = objVO.m_intFemaleMoCount;
                    objParmArrs[23][i] = objVO.m_intSuckleRoomCount;
                    objParmArrs[24][i] = objVO.m_intWashRoomCount;
                    objParmArrs[25][i] = objVO.m_intCheckRoomCount;
                    // Every inserted row gets the Valid flag, whatever m_intStatus the value
                    // object holds.
                    objParmArrs[26][i] = (int)enuStatusFlag.Valid;
                }

                lngRes = objHRP.m_lngSaveArrayWithParameters(strSql, objParmArrs, objArrTypes);
                objHRP = null;
                objVO = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                // The error code is -1, but no abort vote is cast, so the transaction can still
                // commit rows the batch wrote before failing.
                lngRes = -1;
            }
            finally
            {
                p_objVOArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新保存的辖区卫生设施统计信息
        /// </summary>
        /// <date>2012-11-28</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngUpdateTownBaseInfo(IPrincipal p_objPrincipal, clsTownBaseInfo_VO[] p_objVOArr)
        {
            long lngRes = 0;
            if (p_objVOArr == null || p_objVOArr.Length == 0)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngUpdateTownBaseInfo");
            if (lngRes <= 0)
            {
                p_objVOArr = null;
                return lngRes;
            }

            try
            {
                // Twenty-three set placeholders are followed by year, community and status in the
                // where clause. Rows are found by year and community among Valid rows, not by
                // sequence id, and the year and community themselves are not changed.
                string strSql = "update t_cs_townbaseinfo t\r\n" +
                                "   set t.reportunit_vchr       = ?,\r\n" +
                                "       t.towncount_int         = ?,\r\n" +
                                "       t.femalecount_int       = ?,\r\n" +
                                "       t.childcount_int        = ?,\r\n" +
                                "       t.age0count_int         = ?,\r\n" +
                                "       t.age1count_int         = ?,\r\n" +
                                "       t.age2count_int         = ?,\r\n" +
                                "       t.age3count_int         = ?,\r\n" +
                                "       t.age4count_int         = ?,\r\n" +
                                "       t.age5count_int         = ?,\r\n" +
                                "       t.age6count_int         = ?,\r\n" +
                                "       t.gartencount_int       = ?,\r\n" +
                                "       t.kindercount_int       = ?,\r\n" +
                                "       t.teachercount_int      = ?,\r\n" +
                                "       t.babyfarmcount_int     = ?,\r\n" +
                                "       t.babycount_int         = ?,\r\n" +
                                "       t.babymindercount_int   = ?,\r\n" +
                                "       t.doctorcount_int       = ?,\r\n" +
                                "       t.femaledoctorcount_int = ?,\r\n" +
                                "       t.femalemocount_int     = ?,\r\n" +
                                "       t.suckleroomcount_int   = ?,\r\n" +
                                "       t.washroomcount_int     = ?,\r\n" +
                                "       t.checkroomcount_int    = ?\r\n" +
                                " where t.year_int = ?\r\n" +
                                "   and t.community_vchr = ?\r\n" +
                                "   and t.status_int = ?";
                clsHRPTableService objHRP = new clsHRPTableService();
                DbType[] objArrTypes = new DbType[] {
		            DbType.String, DbType.String, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32,
                    DbType.Int32, DbType.Int32, DbType.Int32, DbType.Int32, DbType.String,
                    DbType.Int32                    
                };
                object[][] objParmArrs = new object[objArrTypes.Length][];
                for (int i = 0; i < objParmArrs.Length; i++)
                {
                    objParmArrs[i] = new object[p_objVOArr.Length];
                }
                clsTownBaseInfo_VO objVO = null;
                // Each value object fills one entry of each of the 26 parameter arrays, at the
                // same index.
                for (int i = 0, intParam = p_objVOArr.Length; i < intParam; i++)
                {
                    objVO = p_objVOArr[i];
                    objParmArrs[0][i] = objVO.m_strReportUnit;
                    objParmArrs[1][i] = objVO.m_intTownCount;
                    objParmArrs[2][i] = objVO.m_intFemaleCount;
                    objParmArrs[3][i] = objVO.m_intChildCount;
                    objParmArrs[4][i] = objVO.m_intAge0Count;
                    objParmArrs[5][i] = objVO.m_intAge1Count;
                    objParmArrs[6][i] = objVO.m_intAge2Count;
                    objParmArrs[7][i] = objVO.m_intAge3Count;
                    objParmArrs[8][i] = objVO.m_intAge4Count;
                    objParmArrs[9][i] = objVO.m_intAge5Count;
                    objParmArrs[10][i] = objVO.m_intAge6Count;
                    objParmArrs[11][i] = objVO.m_intGartenCount;
                    objParmArrs[12][i] = objVO.m_intKinderCount;
                    objParmArrs[13][i] = objVO.m_intTeacherCount;
                    objParmArrs[14][i] = objVO.m_intBabyFarmCount;
                    objParmArrs[15][i] = objVO.m_intBabyCount;
                    objParmArrs[16][i] = objVO.m_intBabyMinderCount;
                    objParmArrs[17][i] = objVO.m_intDoctorCount;
                    objParmArrs[18][i] = objVO.m_intFemaleDoctorCount;
                    objParmArrs[19][i] = objVO.m_intFemaleMoCount;
                    objParmArrs[20][i] = objVO.m_intSuckleRoomCount;
                    objParmArrs[21][i] = objVO.m_intWashRoomCount;
                    objParmArrs[22][i] = objVO.m_intCheckRoomCount;
                    // The year and community fill the where-clause placeholders, so they choose
                    // which rows are overwritten. A pair with no valid row updates nothing.
                    objParmArrs[23][i] = objVO.m_intYear;
                    objParmArrs[24][i] = objVO.m_strCommunity;
                    objParmArrs[25][i] = (int)enuStatusFlag.Valid;
                }

                // On failure the exception is logged and lngRes keeps the last code it was given.
                // Unlike the other write methods, no -1 is set.
                lngRes = objHRP.m_lngSaveArrayWithParameters(strSql, objParmArrs, objArrTypes);
                objHRP = null;
                objVO = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_objVOArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取居民建档信息统计
        /// </summary>
        /// <date>2012-12-15</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngInhabitantBookbuildingStatistics(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            long lngRes = 0;
            p_dtbReulst = null;
            // A refused privilege check returns before the query, with p_dtbReulst null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngInhabitantBookbuildingStatistics");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Cross-joins seven one-row count subqueries into a single row. Each counts active
                // records created in the date range. Older people are those born at least 780
                // months, or 65 years, before the database's current date. The first child group
                // is born within the last 36 months, and the second between 36 and 72 months ago.
                // The maternal and mental-illness groups each join two tables by union, and the
                // two chronic groups match dictionary names containing 高血压 or 糖尿病.
                string strSql = "select aa.oldpeople,bb.children1,cc.children2,dd.maternal,ee.gxy,ff.tnb,gg.mentalill\r\n" +
                        "                        from (select count(distinct p.patientid_chr) as oldpeople \r\n" +
                        "                        from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and p.birth_dat <= add_months(sysdate, -780)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) aa,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as children1 from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and p.birth_dat >= add_months(sysdate, -36)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) bb,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as children2  from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and p.birth_dat < add_months(sysdate, -36)\r\n" +
                        "                        and p.birth_dat >= add_months(sysdate, -72)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) cc,\r\n" +
                        "                        (select count(distinct a.patientid_chr) as maternal from (select p.patientid_chr from  t_bse_patient p,t_cs_inhabitantrecord_new i,t_cs_fstvitdoccheck fs\r\n" +
                        "                        where p.patientid_chr = i.patientid_chr and i.inhabitantcode_chr = fs.inhabitantcode_chr\r\n" +
                        "                         and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and fs.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')\r\n" +
                        "                         union \r\n" +
                        "                        select p.patientid_chr from  t_bse_patient p,t_cs_inhabitantrecord_new i,t_cs_firstinterviewrecord fv\r\n" +
                        "                        where p.patientid_chr = i.patientid_chr and i.inhabitantcode_chr = fv.inhabitantcode_vchr\r\n" +
                        "                         and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and fv.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) a) dd,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as gxy \r\n" +
                        "                        from  t_bse_patient p,t_cs_inhabitantrecord_new i,t_cs_chronicemain m,t_cs_dict d\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and d.dictname_vchr like '%高血压%'\r\n" +
                        "                        and m.chroniceid_int = d.dictseqid_chr\r\n" +
                        "                        and i.inhabitantcode_chr = m.inhabitantid_chr\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and d.status_int = 1\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and m.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) ee,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as tnb \r\n" +
                        "                        from  t_bse_patient p,t_cs_inhabitantrecord_new i,t_cs_chronicemain m,t_cs_dict d\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and d.dictname_vchr like '%糖尿病%'\r\n" +
                        "                        and m.chroniceid_int = d.dictseqid_chr\r\n" +
                        "                        and i.inhabitantcode_chr = m.inhabitantid_chr\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and d.status_int = 1\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and m.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) ff,\r\n" +
                        "                        (select count(distinct m.patientid_chr) as mentalill from (select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new i,t_cs_mentalillnessinfo m1\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr and i.inhabitantcode_chr=m1.inhabitantcode_chr\r\n" +
                        "                         and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and m1.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')\r\n" +
                        "                         union \r\n" +
                        "                        select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new i,t_cs_mentalillnessinfo_lj m2\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr and i.inhabitantcode_chr=m2.inhabitantcode_chr\r\n" +
                        "                         and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and m2.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd')) m) gg";
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Eighteen positional placeholders, always a start date followed by an end date.
                // The five single-table subqueries take one pair each, and the two union
                // subqueries take two pairs each, which gives 5 × 2 + 2 × 4 = 18.
                objHRP.CreateDatabaseParameter(18, ref objParams);
                objParams[0].Value = p_strStartDate;
                objParams[1].Value = p_strEndDate;
                objParams[2].Value = p_strStartDate;
                objParams[3].Value = p_strEndDate;
                objParams[4].Value = p_strStartDate;
                objParams[5].Value = p_strEndDate;
                objParams[6].Value = p_strStartDate;
                objParams[7].Value = p_strEndDate;
                objParams[8].Value = p_strStartDate;
                objParams[9].Value = p_strEndDate;
                objParams[10].Value = p_strStartDate;
                objParams[11].Value = p_strEndDate;
                objParams[12].Value = p_strStartDate;
                objParams[13].Value = p_strEndDate;
                objParams[14].Value = p_strStartDate;
                objParams[15].Value = p_strEndDate;
                objParams[16].Value = p_strStartDate;
                objParams[17].Value = p_strEndDate;
                // The dates reach to_date with the pattern 'yyyy-mm-dd', so they must be in that
                // form or the query fails. between includes both ends, but the end date becomes
                // midnight at the start of that day, so records with a later time on the end day
                // fall outside the range.
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref p_dtbReulst, objParams);

                objParams = null;
                // Only the two bookbuilding methods dispose of the service object before dropping
                // it.
                objHRP.Dispose();
                objHRP = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取居民建档信息统计明细
        /// </summary>
        /// <date>2012-12-15</date>
        /// <returns>
        /// >0：正常
        /// <=0：异常
        /// </returns>
        [AutoComplete(true)]
        public long m_lngInhabitantBookbuildingProgress(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, out DataTable p_dtbReulst)
        {
            long lngRes = 0;
            p_dtbReulst = null;
            // A refused privilege check returns before the query, with p_dtbReulst null.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantStatisticsServ", "m_lngInhabitantBookbuildingProgress");
            if (lngRes <= 0) return lngRes;

            try
            {
                // Returns one row of fourteen counts. The seven by columns count records created
                // in the date range, and the seven lj columns count all active records with no
                // date limit. Here the maternal, chronic and mental-illness counts use distinct
                // inhabitant codes without joining the patient table. The statistics method above
                // counts patient ids through that table instead. The age groups follow the same
                // month limits against the database's current date.
                string strSql = "select aa.byoldpeople,bb.bychildren1,cc.bychildren2,dd.bymaternal,ee.bygxy,ff.bytnb,gg.bymentalill,\r\n" +
                        "                        hh.ljoldpeople,ii.ljchildren1,jj.ljchildren2,kk.ljmaternal,ll.ljgxy,mm.ljtnb,nn.ljmentalill\r\n" +
                        "                        from (select count(distinct p.patientid_chr) as byoldpeople \r\n" +
                        "                        from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and p.birth_dat <= add_months(sysdate, -780)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) aa,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as bychildren1 from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and p.birth_dat >= add_months(sysdate, -36)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) bb,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as bychildren2  from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.patientid_chr=i.patientid_chr\r\n" +
                        "                        and p.birth_dat < add_months(sysdate, -36)\r\n" +
                        "                        and p.birth_dat >= add_months(sysdate, -72)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) cc,\r\n" +
                        "                        (select count(distinct i.inhabitantcode_chr) as bymaternal from t_cs_inhabitantrecord_new i,t_cs_fstvitdoccheck fs\r\n" +
                        "                        where i.inhabitantcode_chr = fs.inhabitantcode_chr\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and fs.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) dd,\r\n" +
                        "                        (select count(distinct i.inhabitantcode_chr) as bygxy \r\n" +
                        "                        from t_cs_inhabitantrecord_new i,t_cs_chronicemain m,t_cs_dict d\r\n" +
                        "                        where d.dictname_vchr like '%高血压%'\r\n" +
                        "                        and m.chroniceid_int = d.dictseqid_chr\r\n" +
                        "                        and i.inhabitantcode_chr = m.inhabitantid_chr\r\n" +
                        "                           and d.status_int = 1\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and m.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) ee,\r\n" +
                        "                        (select count(distinct i.inhabitantcode_chr) as bytnb \r\n" +
                        "                        from t_cs_inhabitantrecord_new i,t_cs_chronicemain m,t_cs_dict d\r\n" +
                        "                        where d.dictname_vchr like '%糖尿病%'\r\n" +
                        "                        and m.chroniceid_int = d.dictseqid_chr\r\n" +
                        "                        and i.inhabitantcode_chr = m.inhabitantid_chr\r\n" +
                        "                           and d.status_int = 1\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and m.status_int = 1\r\n" +
                        "                           and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) ff,\r\n" +
                        "                        (select count(distinct m.inhabitantcode_chr) as bymentalill from (select i.inhabitantcode_chr from t_cs_inhabitantrecord_new i,t_cs_mentalillnessinfo m1\r\n" +
                        "                        where i.inhabitantcode_chr=m1.inhabitantcode_chr\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and m1.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')\r\n" +
                        "                         union \r\n" +
                        "                        select i.inhabitantcode_chr from t_cs_inhabitantrecord_new i,t_cs_mentalillnessinfo_lj m2\r\n" +
                        "                        where i.inhabitantcode_chr=m2.inhabitantcode_chr\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and m2.status_int = 1\r\n" +
                        "                         and i.createdate_dat between\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n" +
                        "                                           to_date(?, 'yyyy-mm-dd hh24:mi:ss')) m) gg,\r\n" +
                        "                       (select count(distinct p.patientid_chr) as ljoldpeople \r\n" +
                        "                        from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                          and i.status_int = 1\r\n" +
                        "                          and p.birth_dat <= add_months(sysdate, -780)\r\n" +
                        "                          and p.patientid_chr=i.patientid_chr) hh,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as ljchildren1  from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                          and i.status_int = 1\r\n" +
                        "                          and p.birth_dat >= add_months(sysdate, -36)\r\n" +
                        "                          and p.patientid_chr=i.patientid_chr) ii,\r\n" +
                        "                        (select count(distinct p.patientid_chr) as ljchildren2 from  t_bse_patient p,t_cs_inhabitantrecord_new i\r\n" +
                        "                        where p.birth_dat >= add_months(sysdate, -72)\r\n" +
                        "                           and (p.status_int = 1 or p.status_int = -1)\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and p.birth_dat < add_months(sysdate, -36)\r\n" +
                        "                           and p.patientid_chr=i.patientid_chr) jj,\r\n" +
                        "                        (select count(distinct i.inhabitantcode_chr) as ljmaternal from  t_cs_inhabitantrecord_new i,t_cs_fstvitdoccheck fs\r\n" +
                        "                        where i.status_int = 1\r\n" +
                        "                         and fs.status_int = 1\r\n" +
                        "                         and i.inhabitantcode_chr = fs.inhabitantcode_chr) kk,\r\n" +
                        "                        (select count(distinct i.inhabitantcode_chr) as ljgxy \r\n" +
                        "                        from t_cs_inhabitantrecord_new i,t_cs_chronicemain m,t_cs_dict d\r\n" +
                        "                        where m.chroniceid_int = d.dictseqid_chr\r\n" +
                        "                           and d.status_int = 1\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and m.status_int = 1\r\n" +
                        "                           and d.dictname_vchr like '%高血压%'\r\n" +
                        "                           and i.inhabitantcode_chr = m.inhabitantid_chr) ll,\r\n" +
                        "                        (select count(distinct i.inhabitantcode_chr) as ljtnb \r\n" +
                        "                        from  t_cs_inhabitantrecord_new i,t_cs_chronicemain m,t_cs_dict d\r\n" +
                        "                        where m.chroniceid_int = d.dictseqid_chr\r\n" +
                        "                           and d.status_int = 1\r\n" +
                        "                           and i.status_int = 1\r\n" +
                        "                           and m.status_int = 1\r\n" +
                        "                           and d.dictname_vchr like '%糖尿病%'\r\n" +
                        "                           and i.inhabitantcode_chr = m.inhabitantid_chr) mm,\r\n" +
                        "                        (select count(distinct m.inhabitantcode_chr) as ljmentalill from (select i.inhabitantcode_chr from t_cs_inhabitantrecord_new i,t_cs_mentalillnessinfo m1\r\n" +
                        "                        where m1.status_int = 1\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and i.inhabitantcode_chr = m1.inhabitantcode_chr\r\n" +
                        "                         union \r\n" +
                        "                        select i.inhabitantcode_chr from t_cs_inhabitantrecord_new i,t_cs_mentalillnessinfo_lj m2\r\n" +
                        "                        where m2.status_int = 1\r\n" +
                        "                         and i.status_int = 1\r\n" +
                        "                         and i.inhabitantcode_chr = m2.inhabitantcode_chr) m) nn";
                clsHRPTableService objHRP = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Sixteen placeholders belong to the seven by subqueries: six take one start and
                // end pair each and the mental-illness union takes two, so 6 × 2 + 4 = 16. The
                // cumulative subqueries have no placeholders.
                objHRP.CreateDatabaseParameter(16, ref objParams);
                objParams[0].Value = p_strStartDate;
                objParams[1].Value = p_strEndDate;
                objParams[2].Value = p_strStartDate;
                objParams[3].Value = p_strEndDate;
                objParams[4].Value = p_strStartDate;
                objParams[5].Value = p_strEndDate;
                objParams[6].Value = p_strStartDate;
                objParams[7].Value = p_strEndDate;
                objParams[8].Value = p_strStartDate;
                objParams[9].Value = p_strEndDate;
                objParams[10].Value = p_strStartDate;
                objParams[11].Value = p_strEndDate;
                objParams[12].Value = p_strStartDate;
                objParams[13].Value = p_strEndDate;
                objParams[14].Value = p_strStartDate;
                objParams[15].Value = p_strEndDate;
                // The dates are read with 'yyyy-mm-dd hh24:mi:ss', so callers must pass the time
                // as well. An end such as the last second of a day includes every record created
                // on that day.
                lngRes = objHRP.lngGetDataTableWithParameters(strSql, ref p_dtbReulst, objParams);

                objParams = null;
                objHRP.Dispose();
                objHRP = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }
    }
}
