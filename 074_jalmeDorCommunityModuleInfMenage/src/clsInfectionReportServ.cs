/*
 * Runs infection statistics queries for one hjalriria id and returns the rows or a single count.
 * Each report method first checks its date strings. It then builds a SELECT over
 * t_cs_infectionreport joined to t_cs_infectioncon, filtered by status 1, an examination-date
 * range and the hjalriria id, and can add an OR filter built from the parameter array. Values are
 * gathered in an ArrayList in the same order as the ? placeholders, copied into IDataParameter
 * objects and run through clsHRPTableService, whose return code becomes the method's result.
 * Errors are logged and leave the result at 0, and no data is kept between calls.
 */
using System;
using System.Collections;

using jalmeDor;
using jalmeDor.Pub.Utility;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.Text;
using System.Data;
using jalmeDor.CommunitySystemVO; 

namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// Each call runs inside a COM+ transaction, joining the caller's transaction if one exists.
    /// Pooled instances are reused across callers, so the methods keep everything in locals and the
    /// class declares no fields.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(Enabled = true)]
	public class clsInfectionReportServ : clsMiddleTierBase
    {
        /// <summary>
        /// 按疾病统计
        /// </summary>
        [AutoComplete]
        public long m_lngStaticReportByMonty(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out System.Data.DataTable p_dtResult, string p_strHjalririaid)
        {
            // The out table is set first so it is assigned on every path, including the early
            // return and the catch; callers get null whenever no query ran.
            p_dtResult = null;
            long lngRes = 0;
            // A null or empty start or end string returns 0 without touching the database, so
            // callers must treat 0 as "no result".
            if (string.IsNullOrEmpty(p_strStartDat) || string.IsNullOrEmpty(p_strEndDat)) return lngRes;
            try
            {
                // Placeholders are bound by position, so values must be added here in exactly the
                // order their ? marks appear in the final SQL text.
                ArrayList arrList = new ArrayList();
                StringBuilder sbSql = new StringBuilder(256);
                // As in the other report queries, this join to t_cs_infectioncon matches on seqid
                // and on hjalriria id.
                sbSql.Append(@"select t.seqid_int,
       t.examinedate_dat,
       t.infectiontype_int,
       t.infectioncontent_int,
       t.infectionnode_int
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int and a.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int = 1
   and t.examinedate_dat between ? and ?
  and t.hjalririaid_chr = ? 
 ");
                // Convert.ToDateTime parses with the current culture; a string it cannot parse
                // throws, is logged in the catch below, and the method returns 0 with a null
                // table.
                arrList.Add(Convert.ToDateTime(p_strStartDat));
                arrList.Add(Convert.ToDateTime(p_strEndDat));
                arrList.Add(p_strHjalririaid);
                // A null or empty array adds no type filter, so every infection type within the
                // date range and hjalriria id is returned.
                if (p_objParamsArr != null && p_objParamsArr.Length > 0)
                {
                    sbSql.Append(System.Environment.NewLine);
                    sbSql.Append(@"   and (");

                    // All entries but the last get a trailing "or"; the last is written separately
                    // so the group never ends in a dangling "or". Example: levels 0, 2, 1 with ids
                    // 5, 9, 7 give "( t.infectiontype_int = ? or t.infectionnode_int = ? or
                    // t.infectioncontent_int = ? )", with 5, 9, 7 as parameters 4 to 6.
                    for (int i = 0; i < p_objParamsArr.Length - 1; i++)
                    {
                        // m_intLevel picks the column compared: 0 compares infectiontype_int, 1
                        // compares infectioncontent_int and 2 compares infectionnode_int.
                        switch (p_objParamsArr[i].m_intLevel)
                        {
                            case 0:
                                sbSql.Append(@" t.infectiontype_int = ? or ");
                                break;
                            case 1:
                                sbSql.Append(@" t.infectioncontent_int = ? or ");
                                break;
                            case 2:
                                sbSql.Append(@" t.infectionnode_int = ? or ");
                                break;
                        }
                        // The id is added right after its fragment, keeping list order equal to
                        // placeholder order.
                        arrList.Add(p_objParamsArr[i].m_lngTypeId);
                        sbSql.Append(System.Environment.NewLine);
                    }
                    // For a one-entry array the loop above runs zero times and only this switch
                    // writes the condition, giving "( column = ? )".
                    switch (p_objParamsArr[p_objParamsArr.Length - 1].m_intLevel)
                    {
                        case 0:
                            sbSql.Append(@" t.infectiontype_int = ? ");
                            break;
                        case 1:
                            sbSql.Append(@" t.infectioncontent_int = ? ");
                            break;
                        case 2:
                            sbSql.Append(@" t.infectionnode_int = ? ");
                            break;
                    }
                    arrList.Add(p_objParamsArr[p_objParamsArr.Length - 1].m_lngTypeId);
                    // The parentheses keep the OR conditions together, so they do not weaken the
                    // status, date and hjalriria-id conditions joined by AND.
                    sbSql.Append(@")");
                }
               

                // A new service object is created on each call, so nothing is shared between calls
                // or pooled instances.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] listParam = null;
                objHRPSvc.CreateDatabaseParameter(arrList.Count, ref listParam);
                for (int i = 0; i < arrList.Count; i++)
                {
                    // Only DateTime values get an explicit DbType; strings and type ids are given
                    // only a Value. A null entry, such as a null hjalriria id, makes GetType
                    // throw, and the catch then returns 0.
                    if(arrList[i].GetType().Name=="DateTime")
                        listParam[i].DbType = System.Data.DbType.DateTime;
                    listParam[i].Value = arrList[i];
                }
                // The method's result is the service's return code. m_lngGetTotalMan treats a
                // positive code as success.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sbSql.ToString(), ref p_dtResult, listParam);
                arrList = null;
                sbSql = null;
                listParam = null;
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so lngRes keeps its last value (0 if the
                // query call failed). Because no exception leaves the method, AutoComplete treats
                // the call as completed normally.
                new clsLogText().LogError(ex);
            }
            finally
            {
                // These assignments clear only the method's own copies of the arguments; the
                // caller's variables are unchanged.
                p_strStartDat = null;
                p_strEndDat = null;
                p_objParamsArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 按年龄统计
        /// </summary>
        [AutoComplete]
        public long m_lngStaticReportByAge(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out System.Data.DataTable p_dtResult, string p_strHjalririaid)
        {
            // Same inputs and filters as the report by examination date, but this one returns the
            // birth date. Its join to t_cs_infectioncon also matches on hjalriria id.
            p_dtResult = null;
            // Return codes, the early exit and the out-table handling match the report by
            // examination date.
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) || string.IsNullOrEmpty(p_strEndDat)) return lngRes;
            try
            {
                ArrayList arrList = new ArrayList();
                StringBuilder sbSql = new StringBuilder(256);
                // Rows are not aggregated. There is one row per joined report/condition pair,
                // carrying the birth date and the three classification columns for the caller to
                // group.
                sbSql.Append(@"select t.seqid_int,
       t.birthdate_dat,
       t.infectiontype_int,
       t.infectioncontent_int,
       t.infectionnode_int
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int and a.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int = 1
   and t.examinedate_dat between ? and ?
   and t.hjalririaid_chr = ?
");
                // Same placeholder order as the other reports: start date, end date, then
                // hjalriria id at index 2, before any filter values.
                arrList.Add(Convert.ToDateTime(p_strStartDat));
                arrList.Add(Convert.ToDateTime(p_strEndDat));
                arrList.Add(p_strHjalririaid);
                // The OR filter here is built by the same rules, level 0 to 2 choosing the column,
                // so filter values take indexes 3 onward.
                if (p_objParamsArr != null && p_objParamsArr.Length > 0)
                {
                    sbSql.Append(System.Environment.NewLine);
                    sbSql.Append(@"   and (");

                    for (int i = 0; i < p_objParamsArr.Length - 1; i++)
                    {
                        switch (p_objParamsArr[i].m_intLevel)
                        {
                            case 0:
                                sbSql.Append(@" t.infectiontype_int = ? or ");
                                break;
                            case 1:
                                sbSql.Append(@" t.infectioncontent_int = ? or ");
                                break;
                            case 2:
                                sbSql.Append(@" t.infectionnode_int = ? or ");
                                break;
                        }
                        arrList.Add(p_objParamsArr[i].m_lngTypeId);
                        sbSql.Append(System.Environment.NewLine);
                    }
                    switch (p_objParamsArr[p_objParamsArr.Length - 1].m_intLevel)
                    {
                        case 0:
                            sbSql.Append(@" t.infectiontype_int = ? ");
                            break;
                        case 1:
                            sbSql.Append(@" t.infectioncontent_int = ? ");
                            break;
                        case 2:
                            sbSql.Append(@" t.infectionnode_int = ? ");
                            break;
                    }
                    arrList.Add(p_objParamsArr[p_objParamsArr.Length - 1].m_lngTypeId);
                    sbSql.Append(@")");
                }


                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] listParam = null;
                objHRPSvc.CreateDatabaseParameter(arrList.Count, ref listParam);
                // Only the two dates get DbType.DateTime; the hjalriria id and type ids are bound
                // by value only.
                for (int i = 0; i < arrList.Count; i++)
                {
                    if (arrList[i].GetType().Name == "DateTime")
                        listParam[i].DbType = System.Data.DbType.DateTime;
                    listParam[i].Value = arrList[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sbSql.ToString(), ref p_dtResult, listParam);
                arrList = null;
                sbSql = null;
                listParam = null;
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // As in the other reports, failures are logged and the method returns 0 with
                // whatever table the service left, null if the query was never run.
                new clsLogText().LogError(ex);
            }
            finally
            {
                p_strStartDat = null;
                p_strEndDat = null;
                p_objParamsArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 按疾病构成
        /// </summary>
        [AutoComplete]
        public long m_lngStaticReportByStruct(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out System.Data.DataTable p_dtResult, string p_strHjalririaid)
        {
            // This report returns pestiferouspath_int from two t_cs_dict lookups, one keyed by
            // infection content and one by infection node.
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) || string.IsNullOrEmpty(p_strEndDat)) return lngRes;

            try
            {
                ArrayList arrList = new ArrayList();
                // The SQL text has six fixed placeholders before any filter, so the value list
                // must start with exactly two dates and four hjalriria-id copies.
                StringBuilder sbSql = new StringBuilder(256);
                // The outer-join tables b and c are matched by dict id and hjalriria id. The
                // hjalriria id is also required for t, a, b and c in the where clause.
                sbSql.Append(@"select t.seqid_int,
       b.pestiferouspath_int as pathtype_1,
       c.pestiferouspath_int as pathtype_2
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on t.infectioncontent_int = b.dictseqid_chr and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on t.infectionnode_int = c.dictseqid_chr and c.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int = 1
   and t.examinedate_dat between ? and ?
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
");
                arrList.Add(Convert.ToDateTime(p_strStartDat));
                arrList.Add(Convert.ToDateTime(p_strEndDat));
                // on hjalririaid
                arrList.Add(p_strHjalririaid);
                // The four hjalriria-id values fill the t, a, b and c placeholders in that order.
                // They come before any filter values because their placeholders come first in the
                // SQL.
                arrList.Add(p_strHjalririaid);
                arrList.Add(p_strHjalririaid);
                arrList.Add(p_strHjalririaid);

                // Filter ids start at index 6 here. With two filter entries, the list holds 8
                // values in all.
                if (p_objParamsArr != null && p_objParamsArr.Length > 0)
                {
                    sbSql.Append(System.Environment.NewLine);
                    sbSql.Append(@"   and (");

                    for (int i = 0; i < p_objParamsArr.Length - 1; i++)
                    {
                        switch (p_objParamsArr[i].m_intLevel)
                        {
                            case 0:
                                sbSql.Append(@" t.infectiontype_int = ? or ");
                                break;
                            case 1:
                                sbSql.Append(@" t.infectioncontent_int = ? or ");
                                break;
                            case 2:
                                sbSql.Append(@" t.infectionnode_int = ? or ");
                                break;
                        }
                        arrList.Add(p_objParamsArr[i].m_lngTypeId);
                        sbSql.Append(System.Environment.NewLine);
                    }
                    switch (p_objParamsArr[p_objParamsArr.Length - 1].m_intLevel)
                    {
                        case 0:
                            sbSql.Append(@" t.infectiontype_int = ? ");
                            break;
                        case 1:
                            sbSql.Append(@" t.infectioncontent_int = ? ");
                            break;
                        case 2:
                            sbSql.Append(@" t.infectionnode_int = ? ");
                            break;
                    }
                    arrList.Add(p_objParamsArr[p_objParamsArr.Length - 1].m_lngTypeId);
                    sbSql.Append(@")");
                }


                // The parameter count equals arrList.Count, so the number of ? marks in the text
                // must match it or binding will fail.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] listParam = null;
                objHRPSvc.CreateDatabaseParameter(arrList.Count, ref listParam);
                for (int i = 0; i < arrList.Count; i++)
                {
                    if (arrList[i].GetType().Name == "DateTime")
                        listParam[i].DbType = System.Data.DbType.DateTime;
                    listParam[i].Value = arrList[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sbSql.ToString(), ref p_dtResult, listParam);
                arrList = null;
                sbSql = null;
                listParam = null;
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // Logged and swallowed like the other reports, so a parse or database error shows
                // up only as a 0 return.
                new clsLogText().LogError(ex);
            }
            finally
            {
                p_strStartDat = null;
                p_strEndDat = null;
                p_objParamsArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 疾病镇(村)分布
        /// </summary>
        [AutoComplete]
        public long m_lngStaticReportByAddress(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat, clsInfStaticParam_VO[] p_objParamsArr, out System.Data.DataTable p_dtResult, string p_strHjalririaid)
        {
            // This report aggregates in SQL rather than returning raw rows: one row per village
            // with a count.
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) || string.IsNullOrEmpty(p_strEndDat)) return lngRes;

            try
            {
                ArrayList arrList = new ArrayList();
                StringBuilder sbSql = new StringBuilder(256);
                // Count is taken over joined rows. A report with several matching
                // t_cs_infectioncon rows adds one to its village for each of them.
                sbSql.Append(@"select Count(t.seqid_int) totaltimes, t.patientaddressvillage_vchr address
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int and a.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int = 1
   and t.examinedate_dat between ? and ?
  and t.hjalririaid_chr = ?
  and a.hjalririaid_chr = ?
");
                // Four fixed values come first: the two dates, then hjalriria ids for the t and a
                // placeholders. Filter ids start at index 4.
                arrList.Add(Convert.ToDateTime(p_strStartDat));
                arrList.Add(Convert.ToDateTime(p_strEndDat));
                // on hjalririaid
                arrList.Add(p_strHjalririaid);
                // The second hjalriria-id value fills the a.hjalririaid_chr placeholder.
                arrList.Add(p_strHjalririaid);

                // Optional OR filter, built the same way as in the other reports; it must be
                // written before GROUP BY so the WHERE clause stays contiguous.
                if (p_objParamsArr != null && p_objParamsArr.Length > 0)
                {
                    sbSql.Append(System.Environment.NewLine);
                    sbSql.Append(@"   and (");

                    for (int i = 0; i < p_objParamsArr.Length - 1; i++)
                    {
                        switch (p_objParamsArr[i].m_intLevel)
                        {
                            case 0:
                                sbSql.Append(@" t.infectiontype_int = ? or ");
                                break;
                            case 1:
                                sbSql.Append(@" t.infectioncontent_int = ? or ");
                                break;
                            case 2:
                                sbSql.Append(@" t.infectionnode_int = ? or ");
                                break;
                        }
                        arrList.Add(p_objParamsArr[i].m_lngTypeId);
                        sbSql.Append(System.Environment.NewLine);
                    }
                    switch (p_objParamsArr[p_objParamsArr.Length - 1].m_intLevel)
                    {
                        case 0:
                            sbSql.Append(@" t.infectiontype_int = ? ");
                            break;
                        case 1:
                            sbSql.Append(@" t.infectioncontent_int = ? ");
                            break;
                        case 2:
                            sbSql.Append(@" t.infectionnode_int = ? ");
                            break;
                    }
                    arrList.Add(p_objParamsArr[p_objParamsArr.Length - 1].m_lngTypeId);
                    sbSql.Append(@")");
                }

                // GROUP BY and ORDER BY are added last, after the closing parenthesis of any
                // filter. Adding them earlier would leave the filter conditions after GROUP BY,
                // which is invalid SQL.
                sbSql.Append(System.Environment.NewLine);
                sbSql.Append(@"  group by t.patientaddressvillage_vchr ");
                sbSql.Append(System.Environment.NewLine);
                // Villages come back in ascending order of the address text, and the count column
                // is named totaltimes.
                sbSql.Append(@"  order by t.patientaddressvillage_vchr asc ");

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] listParam = null;
                objHRPSvc.CreateDatabaseParameter(arrList.Count, ref listParam);
                for (int i = 0; i < arrList.Count; i++)
                {
                    if (arrList[i].GetType().Name == "DateTime")
                        listParam[i].DbType = System.Data.DbType.DateTime;
                    listParam[i].Value = arrList[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sbSql.ToString(), ref p_dtResult, listParam);
                arrList = null;
                sbSql = null;
                listParam = null;
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError(ex);
            }
            finally
            {
                p_strStartDat = null;
                p_strEndDat = null;
                p_objParamsArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取辖区总人口
        /// </summary>
        [AutoComplete]
        public long m_lngGetTotalMan( IPrincipal p_objPrincipal, out int p_iTotalMan, string p_strHjalririaid )
        {
            // Zero is the result for every failure path, including a failed query, an empty table
            // or an unparsable count.
            p_iTotalMan = 0;
            long lngRes = 0;
            try
            {
                // Counts resident records with status 1, moveout 1 and death 1 that have both a
                // family code and a community code, limited to one hjalriria id.
                string sql = @"select count(t.inhabitantcode_chr)
  from t_cs_inhabitantrecord t
 where t.status_int = 1
   and t.moveout_int = 1
   and t.death_int = 1
   and t.familycode_chr is not null
   and t.communitycode_chr is not null
  and t.hjalririaid_chr = ? ";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                DataTable dt = null;
                IDataParameter[] listParam = null;
                // One parameter for the single hjalriria-id placeholder; no DbType is set, only
                // the value.
                objHRPSvc.CreateDatabaseParameter(1, ref listParam);
                listParam[0].Value = p_strHjalririaid;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(sql, ref dt, listParam);
                // The count is read only when the service returns a positive code and at least one
                // row; otherwise p_iTotalMan stays 0 while lngRes still reports the service
                // result.
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    // TryParse leaves 0 in p_iTotalMan if the text is not a valid int, for example
                    // a count larger than int.MaxValue.
                    int.TryParse(dt.Rows[0][0].ToString(), out p_iTotalMan);
                }

            }
            catch (Exception ex)
            {
                // The error is logged and swallowed; lngRes is 0 unless the query call already
                // returned before a later step threw.
                new clsLogText().LogError(ex);
            }
            return lngRes;
        }


    }
}
