/*
 * Serves chronic-disease report queries from a pooled COM+ component that runs each call in a
 * transaction. Every public method first calls m_lngCheckCallPrivilege and returns its value
 * unchanged when it is zero or below. Otherwise it builds SQL, runs it through a new
 * clsHRPTableService and returns that service's result code. Exceptions are logged through
 * clsLogText and are not rethrown. The community queries and both statistics queries take the
 * child communities of the single community row flagged status_int = 1 and currentcs_int = 1, and
 * the statistics return one row per chronic record rather than totals.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;

namespace jalmeDor
{
    namespace CommunityModule_ChronicDiseasesServer
    {
        /// <summary>
        /// Instances are pooled and reused between calls, so the methods keep all state in locals.
        /// Each [AutoComplete] method votes to commit when it returns normally, and because every
        /// catch block swallows the exception, a logged failure still returns normally.
        /// </summary>
        [ObjectPooling(Enabled = true)]
        [Transaction(TransactionOption.Required)]
        public class clsChronicsReportServ : clsMiddleTierBase
        {
            /// <summary>
            /// 功能：获取慢病种类
            /// 创建日期：2010-08-02
            /// 描述：从程序代码取
            /// </summary>
            /// <returns>数据集</returns>
            [AutoComplete]
            public Int64 m_lngGetChronicsType(
                IPrincipal p_objPrincipal, 
                out DataTable p_dtResult)
            {
                // The out table is set to null before any early return, so a denied call hands
                // back null.
                p_dtResult = null;
                Int64 l_lngRes = 0;

                //先验证客户端调用该方法权限
                l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicsReportServ", "m_lngGetChronicsType");
                // A result of zero or less means the privilege check refused or failed, and that
                // same code goes back to the caller.
                if (l_lngRes <= 0)
                {
                    return l_lngRes;
                }

                try
                {
                    // Returns the id, name and define code of active dictionary entries of one
                    // kind, ordered by define code. dictseqid_chr is the value that
                    // t_cs_chronicemain.chroniceid_int is joined against in the two statistics
                    // queries below.
                    string l_strSql = @"select t.dictseqid_chr, t.dictname_vchr, t.dictdefinecode_vchr
  from t_cs_dict t
 where t.status_int = 1
   and t.dictkind_chr = 113
 order by t.dictdefinecode_vchr";
                    clsHRPTableService l_clsTableService = new clsHRPTableService();
                    l_lngRes = l_clsTableService.lngGetDataTableWithoutParameters(l_strSql, ref p_dtResult);
                }
                catch (Exception l_e)
                {
                    // The error is only logged, so the caller learns of it only through the
                    // returned code and the out value.
                    clsLogText l_clsLogText = new clsLogText();
                    l_clsLogText.LogError(l_e);
                    l_clsLogText = null;
                }
                return l_lngRes;
            }
            /// <summary>
            /// 功能：获取管辖社区
            /// 创建日期：2010-08-02
            /// 描述：获取管辖社区
            /// </summary>
            /// <returns>数据集</returns>
            [AutoComplete]
            public Int64 m_lngGetAllCommunity(
                IPrincipal p_objPrincipal,
                out String[] p_strResultArr)
            {
                // This overload returns only community names as strings, while the DataTable
                // overload below also returns the codes.
                p_strResultArr = null;
                Int64 l_lngRes = 0;
                // Both overloads pass the same method name to the privilege check, so one grant
                // covers both.
                l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicsReportServ", "m_lngGetAllCommunity");
                if (l_lngRes <= 0)
                {
                    return l_lngRes;
                }
                // The scalar subquery expects at most one current community row. If several rows
                // are flagged, the database raises an error, which is logged here; if none is
                // flagged, no rows come back.
                try
                {
                    //获取社区
                    string l_strSql = @"select t.communityname_vchr
  from t_cs_community t
 where t.parentcommunity_chr =
       (select a.communitycode_chr
          from t_cs_community a
         where a.status_int = 1
           and a.currentcs_int = 1)
 order by t.communityname_vchr";
                    DataTable l_dtResult = null;
                    clsHRPTableService l_clsTableService = new clsHRPTableService();
                    l_lngRes = l_clsTableService.lngGetDataTableWithoutParameters(l_strSql, ref l_dtResult);
                    // The array is created only when rows exist, so a successful query with no
                    // matches still leaves p_strResultArr null rather than empty.
                    if (l_lngRes > 0 && l_dtResult != null && l_dtResult.Rows.Count > 0)
                    {
                        p_strResultArr = new String[l_dtResult.Rows.Count];
                        DataRow l_drRow = null;
                        for (int l_inti = 0; l_inti < p_strResultArr.Length; l_inti++)
                        {
                            l_drRow = l_dtResult.Rows[l_inti];
                            // Each name is trimmed, and the array keeps the query's ordering by
                            // community name.
                            p_strResultArr[l_inti] = l_drRow["communityname_vchr"].ToString().Trim();
                        }
                    }
                }
                catch (Exception l_e)
                {
                    clsLogText l_clsLogText = new clsLogText();
                    l_clsLogText.LogError(l_e);
                    l_clsLogText = null;
                }
                return l_lngRes;
            }

            /// <summary>
            /// Runs the same community query as the string overload but adds communitycode_chr, so
            /// callers can pair codes with names.
            /// </summary>
            [AutoComplete]
            public Int64 m_lngGetAllCommunity(
                IPrincipal p_objPrincipal,
                out DataTable p_dtResult)
            {
                p_dtResult = null;
                Int64 l_lngRes = 0;

                //先验证客户端调用该方法权限
                l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicsReportServ", "m_lngGetAllCommunity");
                if (l_lngRes <= 0)
                {
                    return l_lngRes;
                }
                try
                {
                    // Rows are ordered by name, and only direct children of the current community
                    // are listed.
                    string l_strSql = @"select t.communitycode_chr, t.communityname_vchr
  from t_cs_community t
 where t.parentcommunity_chr =
       (select a.communitycode_chr
          from t_cs_community a
         where a.status_int = 1
           and a.currentcs_int = 1)
 order by t.communityname_vchr";
                    clsHRPTableService l_clsTableService = new clsHRPTableService();
                    l_lngRes = l_clsTableService.lngGetDataTableWithoutParameters(l_strSql, ref p_dtResult);
                }
                catch (Exception l_e)
                {
                    clsLogText l_clsLogText = new clsLogText();
                    l_clsLogText.LogError(l_e);
                    l_clsLogText = null;
                }
                return l_lngRes;
            }
            /// <summary>
            /// 功能：根据截至日期，按区域统计已登记的慢病人数
            /// 创建日期：2010-08-02
            /// </summary>
            /// <returns>数据集</returns>
            [AutoComplete]
            public Int64 m_lngQueryChronicsByArea(
                IPrincipal p_objPrincipal,
                String p_strEndDat,
                out DataTable p_dtResult)
            {
                p_dtResult = null;
                Int64 l_lngRes = 0;
                // A null or empty end date returns 0 at once, before the privilege check runs,
                // with the table left null.
                if (String.IsNullOrEmpty(p_strEndDat))
                {
                    return l_lngRes;
                }

                //先验证客户端调用该方法权限
                l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicsReportServ", "m_lngQueryChronicsByArea");
                if (l_lngRes <= 0)
                {
                    return l_lngRes;
                }
                try
                {
                    // Takes active chronic records that started strictly before the end date. The
                    // inhabitant join carries the moveout_int and death_int filters inside its ON
                    // clause, so a record whose inhabitant fails them still appears, but with no
                    // community. Records are attributed by code or through their parent community.
                    // For example, an inhabitant in X, whose parent P is a child of the current
                    // community C, matches row P through parentcommunity_chr, while an inhabitant
                    // registered directly in P matches P by code.
                    string l_strSql = @"select t1.seqid_int, t1.chronicsname, t2.communityname_vchr
  from (select t.seqid_int,
               b.communitycode_chr,
               b.parentcommunity_chr,
               c.dictname_vchr chronicsname
          from t_cs_chronicemain t
          left outer join t_cs_inhabitantrecord a on a.inhabitantcode_chr =
                                                     t.inhabitantid_chr
                                                 and a.moveout_int = 1
                                                 and a.death_int = 1
          left outer join t_cs_community b on a.communitycode_chr =
                                              b.communitycode_chr
          left outer join t_cs_dict c on c.dictseqid_chr = t.chroniceid_int
         where t.status_int = 1
           and t.startdate_dat < ?) t1
  left outer join (select t.communitycode_chr, t.communityname_vchr
                     from t_cs_community t
                    where t.parentcommunity_chr =
                          (select a.communitycode_chr
                             from t_cs_community a
                            where a.status_int = 1
                              and a.currentcs_int = 1)) t2 on t1.communitycode_chr =
                                                              t2.communitycode_chr
                                                           or t1.parentcommunity_chr =
                                                              t2.communitycode_chr";
                    clsHRPTableService l_clsTableService = new clsHRPTableService();
                    IDataParameter[] l_idrCollection = null;
                    // One parameter is created for the single positional placeholder in the SQL.
                    l_clsTableService.CreateDatabaseParameter(1, ref l_idrCollection);
                    l_idrCollection[0].DbType = DbType.DateTime;
                    // Convert.ToDateTime parses with the current culture. An unparsable string
                    // throws FormatException, which is logged, and l_lngRes then keeps the
                    // privilege-check value.
                    l_idrCollection[0].Value = Convert.ToDateTime(p_strEndDat);
                    l_lngRes = l_clsTableService.lngGetDataTableWithParameters(l_strSql, ref p_dtResult, l_idrCollection);
                    l_idrCollection = null;
                    l_clsTableService = null;
                }
                catch (Exception l_e)
                {
                    clsLogText l_clsLogText = new clsLogText();
                    l_clsLogText.LogError(l_e);
                    l_clsLogText = null;
                }
                finally
                {
                    p_strEndDat = null;
                }
                return l_lngRes;
            }

            /// <summary>
            /// 功能：查询高血压确诊病人患病用药情况统计数据
            /// 创建日期：2010-08-02
            /// </summary>
            /// <returns>数据集</returns>
            [AutoComplete]
            public Int64 m_lngQueryHasChrinicsByArea(
                IPrincipal p_objPrincipal,
                String p_strStartDat, 
                String p_strEndDat,
                out DataTable p_dtResult)
            {
                p_dtResult = null;
                Int64 l_lngRes = 0;
                // Both dates are required. If either is null or empty, the method returns 0
                // without checking privileges.
                if (String.IsNullOrEmpty(p_strStartDat)||String.IsNullOrEmpty(p_strEndDat))
                {
                    return l_lngRes;
                }

                //先验证客户端调用该方法权限
                l_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChronicsReportServ", "m_lngQueryHasChrinicsByArea");
                if (l_lngRes <= 0)
                {
                    return l_lngRes;
                }
                try
                {
                    // Keeps active chronic records whose inhabitant has status, moveout and death
                    // flags all equal to 1, and that show activity in the period from any one of
                    // four sources. These are a completed check whose scheme starts after the
                    // start date and ends before the end date, an outpatient case record, a
                    // first-illness note linked to an inpatient registration, and a SOAP follow-up
                    // on this chronic record. BETWEEN bounds are inclusive, while the scheme
                    // bounds are strict. Results are attributed to communities in the same way as
                    // in m_lngQueryChronicsByArea.
                    string l_strSql = @"select a.seqid_int, a.chronicsname, b.communityname_vchr
  from (select t.seqid_int,
               t1.dictname_vchr chronicsname,
               t2.communitycode_chr,
               t2.parentcommunity_chr
          from t_cs_chronicemain t
         inner join t_cs_inhabitantrecord a on a.inhabitantcode_chr =
                                               t.inhabitantid_chr
                                           and a.status_int = 1
                                           and a.moveout_int = 1
                                           and a.death_int = 1
          left outer join t_cs_dict t1 on t.chroniceid_int =
                                          t1.dictseqid_chr
          left outer join t_cs_community t2 on t2.communitycode_chr =
                                               a.communitycode_chr
         where t.status_int = 1
           and exists
         (select 1
                  from t_cs_checkinhabitant b
                 inner join t_cs_checkscheme c on c.checkschemeid_chr =
                                                  b.checkschemeid_chr
                                              and c.status_int = 1
                                              and c.startdate_dat > ?
                                              and c.enddate_dat < ?
                 where b.checkdate_dat is not null
                   and b.checkdoctorid is not null
                   and b.inhabitantid_vchr = a.inhabitantcode_chr
                union all
                select 1
                  from t_opr_outpatientcasehis d
                 where d.patientid_chr = a.patientid_chr
                   and d.recorddate_dat between ? and ?
                union all
                select 1
                  from firstillnessnoterecordcontent e
                 inner join t_bse_hisemr_relation f on f.emrinpatientid =
                                                       e.inpatientid
                                                   and f.emrinpatientdate between ? and ?
                 inner join t_opr_bih_register g on g.registerid_chr =
                                                    f.registerid_chr
                 where g.patientid_chr = a.patientid_chr
                union all
                select 1
                  from t_cs_chnoricesoap h
                 where h.chronicemain_int = t.seqid_int
                   and h.checkdate_dat between ? and ?)) a
  left outer join (select t.communitycode_chr, t.communityname_vchr
                     from t_cs_community t
                    where t.parentcommunity_chr =
                          (select a.communitycode_chr
                             from t_cs_community a
                            where a.status_int = 1
                              and a.currentcs_int = 1)) b on b.communitycode_chr =
                                                             a.communitycode_chr
                                                          or a.parentcommunity_chr =
                                                             b.communitycode_chr";
                    clsHRPTableService l_clsTableService = new clsHRPTableService();
                    IDataParameter[] l_idrCollection = null;
                    // Eight parameters are bound by position. Their order must follow the
                    // placeholders in the SQL, which come as start and end pairs for the scheme,
                    // outpatient, note and SOAP branches in that order. Reordering the SQL without
                    // reordering these assignments would swap the date bounds.
                    l_clsTableService.CreateDatabaseParameter(8, ref l_idrCollection);
                    // Each date is parsed once and reused for all four pairs. An invalid string
                    // throws here, before the query runs, and the error is logged.
                    DateTime l_dtStart = Convert.ToDateTime(p_strStartDat);
                    DateTime l_dtEnd = Convert.ToDateTime(p_strEndDat);
                    l_idrCollection[0].DbType = DbType.DateTime;
                    l_idrCollection[0].Value = l_dtStart;
                    l_idrCollection[1].DbType = DbType.DateTime;
                    l_idrCollection[1].Value = l_dtEnd;
                    l_idrCollection[2].DbType = DbType.DateTime;
                    l_idrCollection[2].Value = l_dtStart;
                    l_idrCollection[3].DbType = DbType.DateTime;
                    l_idrCollection[3].Value = l_dtEnd;
                    l_idrCollection[4].DbType = DbType.DateTime;
                    l_idrCollection[4].Value = l_dtStart;
                    l_idrCollection[5].DbType = DbType.DateTime;
                    l_idrCollection[5].Value = l_dtEnd;
                    l_idrCollection[6].DbType = DbType.DateTime;
                    l_idrCollection[6].Value = l_dtStart;
                    l_idrCollection[7].DbType = DbType.DateTime;
                    l_idrCollection[7].Value = l_dtEnd;
                    // The service's result code replaces the privilege-check value only when this
                    // call completes without throwing.
                    l_lngRes = l_clsTableService.lngGetDataTableWithParameters(l_strSql, ref p_dtResult, l_idrCollection);
                    l_idrCollection = null;
                    l_clsTableService = null;
                }
                catch (Exception l_e)
                {
                    clsLogText l_clsLogText = new clsLogText();
                    l_clsLogText.LogError(l_e);
                    l_clsLogText = null;
                }
                finally
                {
                    p_strStartDat = null;
                    p_strEndDat = null;
                }
                return l_lngRes;
            }
        }
    }
}
