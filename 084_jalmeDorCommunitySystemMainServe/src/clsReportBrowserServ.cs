/*
 * Serves community health statistics reports. Each public method first asks the middle-tier base
 * to check the caller's privilege for a class and method name pair. It then builds parameterised
 * Oracle SQL, runs it through a newly created HRP table service and hands back raw DataTables,
 * count arrays or value objects. The child-health and maternal monthly reports come from
 * orchestrator methods that call several counting helpers in a fixed order, stop at the first
 * non-positive status and copy the helper arrays into a value object by index. The save methods
 * deactivate the month's existing report rows and then insert a new active row keyed by a shared
 * sequence. Every method returns a long status where zero or less means failure, and logs
 * exceptions caught in its try block instead of rethrowing them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Linq;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunitySystem_MainServer
{
    /// <summary>
    /// Runs as a pooled COM+ component, and every call joins or starts a transaction. On methods
    /// marked AutoComplete, COM+ votes the transaction complete when the method returns normally
    /// and aborts it when an exception escapes. The update and insert of one save call therefore
    /// share a single transaction.
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Required)]
   public class clsReportBrowserServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
       #region 用于统计7岁以下儿童
       /// <summary>
       /// 获取统计数据
       /// </summary>
       /// <param name="p_objPrincipal">登入者凭证</param>
       /// <param name="p_dataTable">DataTable[0]: 
       /// comunitycode_chr 社区编号,
       /// birthdate_dat 出生日期,
       /// parentcommunity_chr 地区编码
       /// </param>
       /// <returns></returns>
        [AutoComplete()]
        public long m_lngStatChildLessThanSevenAge(IPrincipal p_objPrincipal,out DataTable[] p_dataTable)
        {
            // The out array stays null when the privilege check fails, so a caller has to test the
            // returned status before it indexes into the array.
            p_dataTable = null;
            long lngRes = 0;
            try
            {
                #region 检查权限
                //-------------------------------检查权限

                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
                  "m_lngStatChildLessThanSevenAge");
                // A non-positive privilege result goes straight back to the caller as this
                // method's status, before any query runs.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableSvc = new Base.HRPService.clsHRPTableService();
                // One slot for each of the six queries below, filled in order. An early return
                // after a failed query leaves the later slots null while the earlier slots already
                // hold their tables.
                p_dataTable = new DataTable[6];

                //在册儿童
                string strSQL = @"
select t.communitycode_chr, t.birthdate_dat, a.parentcommunity_chr
  from t_cs_inhabitantrecord t
  left outer join t_cs_community a on a.communitycode_chr =
                                      t.communitycode_chr
 where t.status_int = 1
   and t.moveout_int = 1
   and t.death_int = 1
   and t.birthdate_dat > ?
order by t.communitycode_chr desc";
                // Slot 0 lists active residents whose move-out and death flags both equal 1 and
                // who were born after the cutoff. Each row carries the resident's community code
                // and that community's parent code, sorted by community code descending.
                IDataParameter[] objSQLParams;
                // Each query builds its parameter array again through CreateDatabaseParameter with
                // its own count, and only then sets the type and value.
                objHRPTableSvc.CreateDatabaseParameter(1, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                // The cutoff is the current time minus seven years and the comparison is strict. A
                // child passes birthdate_dat > ? only while younger than seven to the second; one
                // born at or before that instant is left out.
                objSQLParams[0].Value = DateTime.Now.AddYears(-7);
                p_dataTable[0] = new DataTable();
                // A failed query or a null table ends the method with the service's status, and
                // the caller gets the partly filled array.
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dataTable[0], objSQLParams);
                if (lngRes <= 0 || p_dataTable[0] == null)
                {
                    return lngRes;
                }

                //新生儿状况指标
                strSQL = @"
select b.communitycode_chr,
       b.parentcommunity_chr,
       t.bodyweight_int,
       t.survivalstate_vchr
  from t_cs_neonatalstate t
  left outer join (select communitycode_chr,
                          inhabitantcode_chr,
                          birthdate_dat
                     from t_cs_inhabitantrecord
                    where birthdate_dat > ?) a on a.inhabitantcode_chr =
                                                  t.inhabitantcode_chr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_chr
 where t.status_int = 1
 order by t.inhabitantcode_chr, a.communitycode_chr desc";


                // Slot 1 takes every active neonatal-state row with weight and survival columns.
                // The resident side is a left outer join to a subquery already filtered by birth
                // date, so rows for older or unknown children are kept with null community columns
                // instead of being dropped.
                objHRPTableSvc.CreateDatabaseParameter(1, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = DateTime.Now.AddYears(-7);
                p_dataTable[1] = new DataTable();
                // Same stop rule as slot 0: a non-positive status or a null table returns
                // immediately, and slot 1 keeps whatever the service assigned.
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dataTable[1], objSQLParams);
                if (lngRes <= 0 || p_dataTable[1] == null)
                {
                    return lngRes;
                }


                //儿童死亡管理
                strSQL = @"
select b.communitycode_chr, b.parentcommunity_chr , a.birthdate_dat
  from t_cs_childdeathmanage t
  left outer join (select communitycode_chr,
                          inhabitantcode_chr,
                          birthdate_dat
                     from t_cs_inhabitantrecord
                    where birthdate_dat > ?) a on a.inhabitantcode_chr =
                                                  t.inhabitantcode_chr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_chr
 where t.status_int = 1
 order by t.inhabitantcode_chr, a.communitycode_chr desc";
                // Slot 2 joins active child-death records to residents born after the cutoff.
                // Because the join is outer, a death whose child is older still yields a row, with
                // null birth date and community.
                objHRPTableSvc.CreateDatabaseParameter(1, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = DateTime.Now.AddYears(-7);
                p_dataTable[2] = new DataTable();
                // Failure here leaves slots 3 to 5 null.
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dataTable[2], objSQLParams);
                if (lngRes <= 0 || p_dataTable[2] == null)
                {
                    return lngRes;
                }

                //新生儿访视
                strSQL = @"
select b.communitycode_chr, b.parentcommunity_chr, a.birthdate_dat
  from t_cs_neonatalinterview t
  left outer join (select communitycode_chr,
                          inhabitantcode_chr,
                          birthdate_dat
                     from t_cs_inhabitantrecord
                    where birthdate_dat > ?) a on a.inhabitantcode_chr =
                                                  t.inhabitantcode_chr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_chr
 where t.status_int = 1
 order by t.inhabitantcode_chr, a.communitycode_chr desc";
                // Slot 3 has the same shape for neonatal visit records: one row per active visit,
                // with community, parent community and birth date when the child is young enough.
                objHRPTableSvc.CreateDatabaseParameter(1, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = DateTime.Now.AddYears(-7);
                p_dataTable[3] = new DataTable();
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dataTable[3], objSQLParams);
                if (lngRes <= 0 || p_dataTable[3] == null)
                {
                    return lngRes;
                }

                //查体
                strSQL = @"
select b.communitycode_chr, b.parentcommunity_chr, a.birthdate_dat
  from t_cs_childhealthbase t
  left outer join (select communitycode_chr,
                          inhabitantcode_chr,
                          birthdate_dat
                     from t_cs_inhabitantrecord
                    where birthdate_dat > ?) a on a.inhabitantcode_chr =
                                                  t.inhabitantcode_chr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_chr
 where t.status_int = 1
 order by t.inhabitantcode_chr, a.communitycode_chr desc";
                // Slot 4 has the same shape for child health base records, so the client can count
                // examined children per community with the same columns as slots 2 and 3.
                objHRPTableSvc.CreateDatabaseParameter(1, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = DateTime.Now.AddYears(-7);
                p_dataTable[4] = new DataTable();
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dataTable[4], objSQLParams);
                if (lngRes <= 0 || p_dataTable[4] == null)
                {
                    return lngRes;
                }

                //新生儿状况
                strSQL = @"
select b.communitycode_chr, b.parentcommunity_chr, a.birthdate_dat
  from t_cs_neonatalstate t
  left outer join (select communitycode_chr,
                          inhabitantcode_chr,
                          birthdate_dat
                     from t_cs_inhabitantrecord
                    where birthdate_dat > ?) a on a.inhabitantcode_chr =
                                                  t.inhabitantcode_chr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_chr
 where t.status_int = 1
 order by t.inhabitantcode_chr, a.communitycode_chr desc";
                // Slot 5 reads the neonatal-state table of slot 1 again. It returns birth date
                // instead of weight and survival, so the client gets an age-based view of the same
                // records.
                objHRPTableSvc.CreateDatabaseParameter(1, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = DateTime.Now.AddYears(-7);
                p_dataTable[5] = new DataTable();
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dataTable[5], objSQLParams);
                if (lngRes <= 0 || p_dataTable[5] == null)
                {
                    return lngRes;
                }

                // Reaching this point means all six queries succeeded, and lngRes holds the status
                // of the sixth.
                strSQL = null;
                objHRPTableSvc = null;
            }
            catch (Exception souexp)
            {
                // Any exception, including one raised inside the data service, is logged and
                // swallowed. The method then returns whatever lngRes held at that moment, which
                // can be a positive status from an earlier query.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(souexp);
                objLogger = null;
            }
            finally
            {
                // Setting the parameter to null changes only this method's copy, because it is not
                // passed by ref; the caller's principal object is not affected.
                p_objPrincipal = null;
            }
            return lngRes;
        }
       #endregion

       #region 获取新生儿身高体重数据
       /// <summary>
        /// 获取有数据的儿童
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_dtbResult"></param>
       /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGrowthAppraise(IPrincipal p_objPrincipal, out DataTable p_dtbResult)
       {
           // Starts at zero so that an exception before the query returns a non-success status.
           long lngRes = 0;
           p_dtbResult = null;
           string strSQL = null;
           try
           {
               #region 检查权限
               //-------------------------------检查权限

               lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngGetGrowthAppraise");
               // The method name passed to the privilege check must match this method's name
               // exactly, because the base class looks rights up by that pair.
               if (lngRes <= 0)
               {
                   return lngRes;
               }
               //--------------------------------
               #endregion
               strSQL = @"select   t.inhabitantcode_chr,
                                           t.avoirdupois_int,
                                           t.avoirdupoisgraded_vchr as avoirdupoisgraded,
                                           t.stature_int,
                                           t.staturegraded_vchr as staturegraded,
                                           a.birthdate_dat,
                                           b.dictname_vchr
                                      from t_cs_childhealthchecked t
                                      left outer join t_cs_inhabitantrecord a on t.inhabitantcode_chr =
                                                                                 a.inhabitantcode_chr
                                      left outer join t_cs_dict b on a.sex_int = b.dictseqid_chr
                                     where t.status_int = 1 and (a.birthdate_dat between ? and ?)";
               // The where clause tests a.birthdate_dat, so the outer join to the resident table
               // behaves like an inner join: checks whose resident is missing, or born outside the
               // window, are dropped. Each remaining check row carries weight and height with
               // their grades, the birth date, and the sex label looked up in the dictionary.
               IDataParameter[] objSQLParams = null;
               jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();
               // Only Value is set on these two parameters. Unlike most methods here, no DbType is
               // assigned, so the provider takes the type from the DateTime values.
               objHRPSvc.CreateDatabaseParameter(2, out objSQLParams);
               // The window is inclusive at both ends because the SQL uses between: from now minus
               // seven years up to now. A child with several checks appears once per check.
               objSQLParams[0].Value = DateTime.Now.AddYears(-7);
               objSQLParams[1].Value = DateTime.Now;
               // p_dtbResult is whatever the service assigns through its out argument, and on a
               // failed query the service's status is returned unchanged.
               lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objSQLParams);
               objHRPSvc = null;
           }
           catch (Exception objE)
           {
               //------------------------------------------
               //写入出错日志
               jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
               objLogger.LogError(objE);
               objLogger = null;
               //------------------------------------------------
           }
           finally
           {
               p_objPrincipal = null;
           }
           return lngRes;
       }
       #endregion 

       #region 获取身高体重数据列表
       /// <summary>
       /// 获取身高体重数据列表
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_dtbResult"></param>
       /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGrowthData(IPrincipal p_objPrincipal, out DataTable p_dtbResult, int intSex, int intType)
       {
           // The usual status and output defaults hold if the privilege check or the query fails.
           long lngRes = 0;
           p_dtbResult = null;
           string strSQL = null;
           try
           {
               #region 检查权限
               //-------------------------------检查权限

               lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngGetGrowthData");
               if (lngRes <= 0)
               {
                   return lngRes;
               }
               //--------------------------------
               #endregion
               strSQL = @"select a.monthage, 
                                   a.fsd3, 
                                   a.fsd2, 
                                   a.fsd1, 
                                   a.sd, 
                                   a.zsd1, 
                                   a.zsd2, 
                                   a.zsd3, 
                                   a.sex, 
                                   a.type 
                                   from t_cs_childappraise a 
                                   where a.sex = ? and a.type = ?
                                   order by a.monthage asc";
               // The SQL returns one reference row per month age for the requested sex and type,
               // sorted by month age ascending. The client can therefore read the columns in month
               // order without sorting again.
               IDataParameter[] objSQLParams = null;
               jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();
               objHRPSvc.CreateDatabaseParameter(2, out objSQLParams);
               // The sex and type are bound as Int32 in placeholder order: the first placeholder
               // is a.sex and the second is a.type.
               objSQLParams[0].DbType = DbType.Int32;
               objSQLParams[0].Value = intSex;
               objSQLParams[1].DbType = DbType.Int32;
               objSQLParams[1].Value = intType;
               lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objSQLParams);
               // The service is disposed once the table has been read, before the reference is
               // cleared.
               objHRPSvc.Dispose();
               objHRPSvc = null;
           }
           catch (Exception objE)
           {
               //------------------------------------------
               //写入出错日志
               jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
               objLogger.LogError(objE);
               objLogger = null;
               //------------------------------------------------
           }
           finally
           {
               p_objPrincipal = null;
           }
           return lngRes;
       }
        #endregion 

       #region 获取某一新生儿儿童身高体重数据
       /// <summary>
       /// 获取身高体重数据列表
       /// </summary>
       /// <param name="p_objPrincipal"></param>
       /// <param name="p_dtbResult"></param>
       /// <returns></returns>
        [AutoComplete]
        public long m_lngGetOneGrowthData(IPrincipal p_objPrincipal, out DataTable p_dtbResult, string strInhabitantCode)
       {
           // Defaults apply when the privilege check fails.
           long lngRes = 0;
           p_dtbResult = null;
           string strSQL = null;
           try
           {
               #region 检查权限
               //-------------------------------检查权限

               lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngGetOneGrowthData");
               if (lngRes <= 0)
               {
                   return lngRes;
               }
               //--------------------------------
               #endregion
               strSQL = @"select a.inhabitantcode_chr, a.checkage_vchr,
                                   a.avoirdupois_int, a.stature_int   
                                   from t_cs_childhealthchecked a where a.status_int = 1 and a.inhabitantcode_chr = ?
                                   order by a.checkeddate_dat asc";
               // Returns the active health checks of a single resident in ascending check-date
               // order, giving that child's successive weights, heights and recorded check ages.
               IDataParameter[] objSQLParams = null;
               jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();
               objHRPSvc.CreateDatabaseParameter(1, out objSQLParams);
               // The inhabitant code is bound as a string and compared for equality, so only exact
               // code matches are returned.
               objSQLParams[0].DbType = DbType.String;
               objSQLParams[0].Value = strInhabitantCode;
               lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objSQLParams);
               objHRPSvc.Dispose();
               objHRPSvc = null;
           }
           catch (Exception objE)
           {
               //------------------------------------------
               //写入出错日志
               jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
               objLogger.LogError(objE);
               objLogger = null;
               //------------------------------------------------
           }
           finally
           {
               p_objPrincipal = null;
           }
           return lngRes;
       }
       #endregion 

       #region 重点环节管理——孕妇保健手册检查登记表
        /// <summary>
        /// 获取孕妇保健手册检查登记表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtStart">开始时间</param>
        /// <param name="p_dtEnd">结束时间</param>
        /// <param name="p_dtbResult">结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetWomanCheckRegister(IPrincipal p_objPrincipal,
            DateTime p_dtStart,DateTime p_dtEnd, 
            out DataTable p_dtbResult)
        {
            // The result stays null when the privilege check fails.
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                #region 检查权限
                //-------------------------------检查权限

                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngGetWomanCheckRegister");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion

                //拼SQL语句
                string strSQL = @"select a.inhabitantname_vchr,
       a.birthdate_dat,
       t.pudendumstatus_chr,
       t.cuntfacade_chr,
       t.cervicesstatus_chr,
       t.accessoriesleft_chr,
       t.accessoriesright_chr,
       t.Galactophorecheckresult_Int,
       t.Galcheckresultremark_Vchr,
       t.b_ultrasonic_chr,
       t.b_ultrasonicremark_vchr,
       b.contraception_chr,
       c.dictcode_vchr as uterussizecode,
       d.dictcode_vchr as uterusfacadecode,
       e.dictcode_vchr as uteruspressachecode,
       f.dictcode_vchr as assayresultcode,
       g.lastname_vchr as docsignname
  from t_cs_womenexamineinfo t
  left outer join t_cs_inhabitantrecord a on a.inhabitantcode_chr =
                                             t.inhabitantcode_chr
  left outer join t_cs_womenbaseinfo b on b.inhabitantcode_chr =
                                          t.inhabitantcode_chr
  left outer join t_cs_dict c on c.dictseqid_chr = t.uterussize_int
  left outer join t_cs_dict d on d.dictseqid_chr = t.uterusfacade_int
  left outer join t_cs_dict e on e.dictseqid_chr = t.uteruspressache_int
  left outer join t_cs_dict f on f.dictseqid_chr = t.assayresult_int
  left outer join t_bse_employee g on g.empid_chr = t.docsign_chr
 where t.status_int = 1
   and (t.checkdate_dat between ? and ?) ";

                // The register query reads exam rows dated within the range. It resolves four
                // coded exam results to their dictionary codes, adds the contraception field from
                // the women's base record and the signing doctor's last name, and uses left joins
                // throughout so a missing lookup gives null rather than losing the row.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableSvc =
                    new Base.HRPService.clsHRPTableService();
                IDataParameter[] objSQLParam;
                objHRPTableSvc.CreateDatabaseParameter(2, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                // The start and end dates are bound in that order to the between clause, which
                // includes both ends. An end value carrying a time of day cuts off later checks on
                // that day.
                objSQLParam[0].Value = p_dtStart;
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = p_dtEnd;

                // This empty table is replaced by the service's out argument, so the caller
                // receives exactly what the service returns.
                p_dtbResult = new DataTable();
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objSQLParam);

                objHRPTableSvc = null;
                objSQLParam = null;
                strSQL = null;
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }
       #endregion

       #region 儿童保健统计
        /// <summary>
        /// 喂养方式统计表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetFeedSituation(IPrincipal p_objPrincipal,out DataTable p_dtbResult)
        {
            // This method has no AutoComplete attribute, unlike most methods in the class.
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                #region 检查权限
                //-------------------------------检查权限

                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
                  "m_lngGetFeedSituation");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion

                string strSQL = @"select m.communitycode_chr,
       m.communityname_vchr,
       n.inhabitantcode_chr,
       n.feed_chr
  from (select level, communitycode_chr, communityname_vchr
          from t_cs_community
         where status_int = 1
           and level = 2
        connect by nocycle prior communitycode_chr = parentcommunity_chr
         start with parentcommunity_chr = '1') m
  left outer join (select t.inhabitantcode_chr,
                          t.feed_chr,
                          c.communitycode_chr
                     from t_cs_childhealthchecked t
                     left outer join t_cs_inhabitantrecord a on t.inhabitantcode_chr =
                                                                a.inhabitantcode_chr
                     left outer join t_cs_community b on a.communitycode_chr =
                                                         b.communitycode_chr
                     left outer join t_cs_community c on b.parentcommunity_chr =
                                                         c.communitycode_chr
                    where t.status_int = 1
                      and a.birthdate_dat >= ? ) n on m.communitycode_chr =
                                                                       n.communitycode_chr";

                // The outer subquery lists active communities at level 2 of the tree grown from
                // parent code '1'. Every such community appears at least once, because children
                // are left joined onto it; a community without a qualifying check gives one row
                // with null inhabitant and feed values. Each check is charged to the parent of the
                // child's own community: a child registered in community X whose parent is Y lands
                // on Y's row when Y is one of the level-2 nodes.
                IDataParameter[] pobjParameter;
                jalmeDor.Base.HRPService.clsHRPTableService objHrpSvc = new Base.HRPService.clsHRPTableService();
                objHrpSvc.CreateDatabaseParameter(1, out pobjParameter);
                // The cutoff is now minus four months, inclusive. Every active check of a child
                // born on or after that instant becomes its own row, so a child checked twice
                // contributes two feed values.
                pobjParameter[0].Value = DateTime.Now.AddMonths(-4);
                lngRes = objHrpSvc.lngGetDataTableWithParameters(strSQL,out p_dtbResult,pobjParameter);
                objHrpSvc = null;
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 儿童保健管理信息统计表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetSystemManageStatistics(IPrincipal p_objPrincipal,out DataTable p_dtbResult)
        {
            // The result stays null when the privilege check fails.
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                #region 检查权限
                //-------------------------------检查权限

                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
                  "m_lngGetSystemManageStatistics");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion

                string strSQL = @"select t1.count1,
       t1.count2,
       t2.count1 as count3,
       t2.count2 as count4,
       t3.count1 as count5,
       t3.count2 as count6,
       t1.communitycode,
       t4.communityname_vchr
  from (select e.communitycode, e.count1, e.count2
          from (select b.communitycode,
                       count(b.inhabitantcode_chr) as count1,
                       count(d.inhabitantcode_chr) as count2
                  from (select a.communitycode, t.inhabitantcode_chr
                          from t_cs_inhabitantrecord t
                         inner join (select case
                                             when level = 1 then
                                              c.communitycode_chr
                                             else
                                              c.parentcommunity_chr
                                           end as communitycode,
                                           c.communitycode_chr
                                      from t_cs_community c
                                     where c.status_int = 1
                                    connect by prior c.communitycode_chr =
                                                c.parentcommunity_chr
                                     start with c.parentcommunity_chr = '101') a on a.communitycode_chr =
                                                                                    t.communitycode_chr
                         where t.birthdate_dat >=
                               ?
                           and t.familycode_chr is not null
                           and t.moveout_int = 1
                           and t.death_int = 1
                           and t.status_int = 1) b
                  left outer join t_cs_childhealthchecked d on b.inhabitantcode_chr =
                                                               d.inhabitantcode_chr
                 group by b.communitycode) e) t1
  left outer join (select e.communitycode, e.count1, e.count2
                     from (select b.communitycode,
                                  count(b.inhabitantcode_chr) as count1,
                                  count(d.inhabitantcode_chr) as count2
                             from (select a.communitycode,
                                          t.inhabitantcode_chr
                                     from t_cs_inhabitantrecord t
                                    inner join (select case
                                                        when level = 1 then
                                                         c.communitycode_chr
                                                        else
                                                         c.parentcommunity_chr
                                                      end as communitycode,
                                                      c.communitycode_chr
                                                 from t_cs_community c
                                                where c.status_int = 1
                                               connect by prior
                                                           c.communitycode_chr =
                                                           c.parentcommunity_chr
                                                start with c.parentcommunity_chr =
                                                           '101') a on a.communitycode_chr =
                                                                       t.communitycode_chr
                                    where t.birthdate_dat >=
                                          ?
                                      and t.familycode_chr is not null
                                      and t.moveout_int = 1
                                      and t.death_int = 1
                                      and t.status_int = 1) b
                             left outer join t_cs_childhealthchecked d on b.inhabitantcode_chr =
                                                                          d.inhabitantcode_chr
                            group by b.communitycode) e) t2 on t1.communitycode =
                                                               t2.communitycode
  left outer join (select e.communitycode, e.count1, e.count2
                     from (select b.communitycode,
                                  count(b.inhabitantcode_chr) as count1,
                                  count(d.inhabitantcode_chr) as count2
                             from (select a.communitycode,
                                          t.inhabitantcode_chr
                                     from t_cs_inhabitantrecord t
                                    inner join (select case
                                                        when level = 1 then
                                                         c.communitycode_chr
                                                        else
                                                         c.parentcommunity_chr
                                                      end as communitycode,
                                                      c.communitycode_chr
                                                 from t_cs_community c
                                                where c.status_int = 1
                                               connect by prior
                                                           c.communitycode_chr =
                                                           c.parentcommunity_chr
                                                start with c.parentcommunity_chr =
                                                           '101') a on a.communitycode_chr =
                                                                       t.communitycode_chr
                                    where t.birthdate_dat >=
                                          ?
                                      and t.familycode_chr is not null
                                      and t.moveout_int = 1
                                      and t.death_int = 1
                                      and t.status_int = 1) b
                             left outer join t_cs_childhealthchecked d on b.inhabitantcode_chr =
                                                                          d.inhabitantcode_chr
                            group by b.communitycode) e) t3 on t1.communitycode =
                                                               t3.communitycode
  left outer join t_cs_community t4 on t1.communitycode = t4.communitycode_chr";

                // The statement holds three identical count blocks that differ only in the birth
                // cutoff bound to their placeholder. In each block, a community that is a level-1
                // child of '101' reports under its own code, and deeper communities report under
                // their immediate parent. count1 counts the rows of residents left joined to their
                // checks, and count2 counts the rows that found a check, so a resident without any
                // check adds to count1 only. Block t1 drives the rows; t2 and t3 are left joined
                // on the community code, and t4 supplies the community name.
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrpSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter;
                // Three parameters fill the three placeholders in textual order: index 0 feeds
                // block t1 (count1 and count2), index 1 feeds t2 (count3 and count4), and index 2
                // feeds t3 (count5 and count6).
                pobjHrpSvc.CreateDatabaseParameter(3, out pobjParameter);
                // The cutoffs are now minus six, five and three years. The t1 cutoff is the
                // earliest, so every resident counted in t2 or t3 also passes t1's filter. Any
                // community present in t2 or t3 is therefore also present in t1 and is not lost by
                // the left joins.
                pobjParameter[0].Value = DateTime.Now.AddYears(-6);
                pobjParameter[1].Value = DateTime.Now.AddYears(-5);
                pobjParameter[2].Value = DateTime.Now.AddYears(-3);
                // The status is handed back without checking the table, which is the service's out
                // value.
                lngRes = pobjHrpSvc.lngGetDataTableWithParameters(strSQL, out p_dtbResult, pobjParameter);
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }

        #endregion


        #region 妇女保健
        /// <summary>
        /// 获取妇女保健
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_intYear"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetWomanHealthManage(IPrincipal p_objPrincipal,
            int p_intYear, out DataTable p_dtbResult)
        {
            // The result stays null when the privilege check fails or any of the seven queries
            // fails.
            p_dtbResult = null;
            long lngRes = 0;
            try
            {
                #region 检查权限
                //-------------------------------检查权限

                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngGetWomanHealthManage");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableSvc = new Base.HRPService.clsHRPTableService();

                // The year is turned into a half-open range: the start of year Y up to, but not
                // including, the start of year Y+1. Queries use >= start and < end, so a record
                // stamped in the last second of the year is counted and one at midnight of the new
                // year is not.
                DateTime dtmStart = Convert.ToDateTime(p_intYear + "-01-01 00:00:00");
                // A fixed early lower bound lets some queries below count everything recorded up
                // to the end of the chosen year, not only within it.
                DateTime dtmMinStart = Convert.ToDateTime("1900-01-01 00:00:00");
                DateTime dtmEnd = Convert.ToDateTime((p_intYear + 1) + "-01-01 00:00:00");
                //数据集
                DataTable dtbTemp = new DataTable();

                #region 分娩信息查询
                // The first source lists neonatal records whose survival code is '0' and whose
                // delivery fell in the year. They are reported under the mother's resident record
                // (through the delivery record) and tagged 'neonatal'. The community subquery
                // follows the tree from parent '1' and is left joined, so a resident outside that
                // tree keeps the row with null community columns.
                string strSQL = @"
select m.inhabitantcode_chr,
       m.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       '中' as lowweight,
       '中' as lowheight,
       'neonatal' as type_int
  from t_cs_neonatalstate t
  left outer join t_cs_parturitionrecord a on a.pregnancyno_int = t.Pregnancyno_Int
  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =
                                             a.inhabitantcode_chr
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               m.communitycode_chr
 where t.status_int = 1
   and t.survivalstate_vchr = '0'
   and a.Parturitiondate_Dat >= ?
   and a.Parturitiondate_Dat < ?
 order by m.communitycode_chr, type_int desc";
                IDataParameter[] objSQLParam;
                objHRPTableSvc.CreateDatabaseParameter(2, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = dtmStart;
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = dtmEnd;
                // The two year bounds go to the delivery-date comparisons in order: index 0 is the
                // inclusive start, index 1 the exclusive end.
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                // Any failed source nulls the result and returns, discarding the rows collected
                // from earlier sources.
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                // Copy makes the first result the accumulator table. Each later query replaces
                // dtbTemp through its out argument, so the accumulator is not overwritten.
                p_dtbResult = dtbTemp.Copy();
                #endregion
                #region 孕产妇的管理信息
                // The second source lists first-visit checks tagged 'womenmanage'. Its range runs
                // from the fixed early bound to the end of the year, so the count is cumulative up
                // to that year rather than confined to it.
                strSQL = @"
select m.inhabitantcode_chr,
       m.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       '中' as lowweight,
       '中' as lowheight,
       'womenmanage' as type_int
  from t_cs_fstvitdoccheck t
  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =
                                             t.inhabitantcode_chr
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               m.communitycode_chr
 where t.status_int = 1
   and t.fstvitdoccheckdate_dat >= ?
   and t.fstvitdoccheckdate_dat < ?
 order by m.communitycode_chr, type_int desc";
                // The lower bound here is the early bound, not the start of the year, which
                // produces the cumulative range.
                objHRPTableSvc.CreateDatabaseParameter(2, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = dtmMinStart;
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = dtmEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                // Every source uses the same seven column aliases and the table has no primary
                // key, so Merge appends the rows. The type_int tag is the only way to tell the
                // sources apart afterwards.
                p_dtbResult.Merge(dtbTemp);
                #endregion
                #region 分娩及儿童现患信息
                // The third source lists delivery records dated in the year, tagged 'parturition',
                // under the mother's resident record.
                strSQL = @"
select m.inhabitantcode_chr,
       m.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       '中' as lowweight,
       '中' as lowheight,
       'parturition' as type_int
  from t_cs_parturitionrecord t
  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =
                                             t.inhabitantcode_chr
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               m.communitycode_chr
 where t.status_int = 1
   and t.parturitiondate_dat >= ?
   and t.parturitiondate_dat < ?
 order by m.communitycode_chr, type_int desc";
                objHRPTableSvc.CreateDatabaseParameter(2, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = dtmStart;
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = dtmEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                p_dtbResult.Merge(dtbTemp);
                #endregion

                #region 查看儿童的信息
                // The fourth source lists residents born within the last seven years whose record
                // was created before the end of the chosen year. It is tagged 'inhabitant' and
                // uses the resident's own birth date and community.
                strSQL = @"
select t.inhabitantcode_chr,
       t.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       '中' as lowweight,
       '中' as lowheight,
       'inhabitant' as type_int
  from t_cs_inhabitantrecord t
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               t.communitycode_chr
 where t.status_int = 1
   and t.birthdate_dat > ?
   and t.birthdate_dat <= ?
   and t.createdate_dat >= ?
   and t.createdate_dat < ?
 order by t.communitycode_chr, type_int desc";
                // Four parameters: the birth window is now minus seven years (exclusive) to now
                // (inclusive), and the creation window is the early bound (inclusive) to the end
                // of the year (exclusive).
                objHRPTableSvc.CreateDatabaseParameter(4, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = DateTime.Now.AddYears(-7);
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = DateTime.Now;
                objSQLParam[2].DbType = DbType.DateTime;
                objSQLParam[2].Value = dtmMinStart;
                objSQLParam[3].DbType = DbType.DateTime;
                objSQLParam[3].Value = dtmEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                p_dtbResult.Merge(dtbTemp);
                #endregion

                #region 围产期死亡率
                // The fifth source lists anomaly records whose death date falls in the year,
                // tagged 'lywmdeath'.
                strSQL = @"
select m.inhabitantcode_chr,
       m.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       '中' as lowweight,
       '中' as lowheight,
       'lywmdeath' as type_int
  from t_cs_anomalysituation t
  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =
                                             t.inhabitantcode_chr
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               m.communitycode_chr
 where t.status_int = 1
   and t.lywmdeathdate_dat >= ?
   and t.lywmdeathdate_dat < ?
 order by m.communitycode_chr, type_int desc";
                objHRPTableSvc.CreateDatabaseParameter(2, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = dtmStart;
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = dtmEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                p_dtbResult.Merge(dtbTemp);
                #endregion
                #region 未满5岁儿童死亡情况
                // The sixth source lists child-death registrations in the year for children born
                // within the last five years, tagged 'childdeath'. Both birth bounds are inclusive
                // here.
                strSQL = @"
select m.inhabitantcode_chr,
       m.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       '中' as lowweight,
       '中' as lowheight,
       'childdeath' as type_int
  from t_cs_childdeathmanage t
  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =
                                             t.inhabitantcode_chr
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               m.communitycode_chr
 where t.status_int = 1
   and m.birthdate_dat >= ?
   and m.birthdate_dat <= ?
   and t.registerdate_dat >= ?
   and t.registerdate_dat < ?
 order by m.communitycode_chr, type_int desc";
                // Parameter order follows the placeholders: birth from now minus five years to
                // now, then registration from the start of the year to the end of the year.
                objHRPTableSvc.CreateDatabaseParameter(4, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = DateTime.Now.AddYears(-5);
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = DateTime.Now;
                objSQLParam[2].DbType = DbType.DateTime;
                objSQLParam[2].Value = dtmStart;
                objSQLParam[3].DbType = DbType.DateTime;
                objSQLParam[3].Value = dtmEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                p_dtbResult.Merge(dtbTemp);
                #endregion
                #region 儿童保健信息
                // The seventh source lists health checks made during the year for children born in
                // the last five years, tagged 'childcheck'. Only this source fills lowweight and
                // lowheight from the graded columns; the other six put a fixed value there so the
                // merged table keeps one column set. The lower birth bound is strict here, unlike
                // the inclusive one in the death source.
                strSQL = @"
select m.inhabitantcode_chr,
       m.birthdate_dat,
       n.communitycode_chr,
       n.parentcommunity_chr,
       t.avoirdupoisgraded_vchr as lowweight,
       t.staturegraded_vchr as lowheight,
       'childcheck' as type_int
  from t_cs_childhealthchecked t
  left outer join t_cs_inhabitantrecord m on m.inhabitantcode_chr =
                                             t.inhabitantcode_chr
  left outer join (select communitycode_chr, parentcommunity_chr
                     from t_cs_community
                   connect by nocycle
                    prior communitycode_chr = parentcommunity_chr
                    start with parentcommunity_chr = '1') n on n.communitycode_chr =
                                                               m.communitycode_chr
 where t.status_int = 1
   and m.birthdate_dat > ?
   and m.birthdate_dat <= ?
   and t.checkeddate_dat >= ?
   and t.checkeddate_dat < ?
 order by m.communitycode_chr, t.checkeddate_dat, type_int desc";
                // The bounds are the same as for the death source, but placeholder 0 is compared
                // with > rather than >=.
                objHRPTableSvc.CreateDatabaseParameter(4, out objSQLParam);
                objSQLParam[0].DbType = DbType.DateTime;
                objSQLParam[0].Value = DateTime.Now.AddYears(-5);
                objSQLParam[1].DbType = DbType.DateTime;
                objSQLParam[1].Value = DateTime.Now;
                objSQLParam[2].DbType = DbType.DateTime;
                objSQLParam[2].Value = dtmStart;
                objSQLParam[3].DbType = DbType.DateTime;
                objSQLParam[3].Value = dtmEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParam);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                p_dtbResult.Merge(dtbTemp);
                #endregion
                // On success the merged table holds the seven sources in query order, each block
                // sorted by community code as its own SQL requests.
                dtbTemp = null;
                objSQLParam = null;
                objHRPTableSvc = null;
                strSQL = null;
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }
        #endregion
        #region 儿童保健工作
        /// <summary>
        /// 儿童保健工作
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtStart"></param>
        /// <param name="p_dtEnd"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChildHealthWork(IPrincipal p_objPrincipal, DateTime p_dtStart,DateTime p_dtEnd, out DataTable p_dtbResult)
        {
            // The result stays null when the privilege check fails or when any of the four queries
            // fails.
            long lngRes = 0;
            p_dtbResult = null;
            try
            {
                #region 检查权限
                //-------------------------------检查权限
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngGetChildHealthWord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableSvc = new Base.HRPService.clsHRPTableService();
                // This table only receives each query's out result in turn.
                DataTable dtbTemp = new DataTable();
                string strSQL = null;
                // The first source lists living residents whose move-out and death flags equal 1
                // and who were born in the half-open range (start, end]. They are tagged 'cmanage'
                // with survival '0' and a fixed grade, so the columns match the sources merged
                // below.
                strSQL = @"
   select t.inhabitantcode_chr as inhabitantcode_chr,
       t.birthdate_dat as birthdate_dat,
       '0' as survival,
       '中' as avoirdupoisgraded,
       'cmanage' as type_vchr
  from t_cs_inhabitantrecord t
 where t.status_int = 1
   and t.moveout_int = 1
   and t.death_int = 1
   and t.birthdate_dat > ?
   and t.birthdate_dat <= ?";
                IDataParameter[] objSQLParams;
                objHRPTableSvc.CreateDatabaseParameter(2, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = p_dtStart;
                objSQLParams[1].DbType = DbType.DateTime;
                // Start and end are bound in that order. A child born exactly at the start instant
                // is excluded and one born exactly at the end instant is included.
                objSQLParams[1].Value = p_dtEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbTemp, objSQLParams);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                // Copy makes the first result the accumulator, so the later out assignments to
                // dtbTemp leave it untouched.
                p_dtbResult = dtbTemp.Copy();
                #region 新生儿的死亡情况
                // The second source lists every active neonatal-state record regardless of date.
                // Its birth date is taken from the linked delivery date and its survival from the
                // record itself, tagged 'neonatal'.
                strSQL = @"
select t.inhabitantcode_chr as inhabitantcode_chr,
       m.parturitiondate_dat as birthdate_dat,
       t.survivalstate_vchr as survival,
       '中' as avoirdupoisgraded,
       'neonatal' as type_vchr
  from t_cs_neonatalstate t
  left outer join t_cs_parturitionrecord m on m.pregnancyno_int =
                                              t.pregnancyno_int
 where t.status_int = 1
 order by t.pregnancyno_int desc";
                // Without placeholders this query goes through the parameterless service call, so
                // no parameter array is rebuilt.
                lngRes = objHRPTableSvc.lngGetDataTableWithoutParameters(strSQL, out dtbTemp);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                // Merge appends these rows, because the column aliases match and the table has no
                // key.
                p_dtbResult.Merge(dtbTemp);

                #endregion
                #region 重度营养不良工作
                // The third source lists every active health check with its weight grade, tagged
                // 'childcheck'. The birth date is filled only for children born in (start, end];
                // because of the outer join, checks of other children remain with a null birth
                // date.
                strSQL = @"
select t.inhabitantcode_chr as inhabitantcode_chr,
        m.birthdate_dat as birthdate_dat,
        '0' as survival,
        t.avoirdupoisgraded_vchr as avoirdupoisgraded,
        'childcheck' as type_vchr
   from t_cs_childhealthchecked t
   
   left outer join (select inhabitantcode_chr, 
                           birthdate_dat 
                      from t_cs_inhabitantrecord 
                     where birthdate_dat > ? 
                       and birthdate_dat <= ?) m on t.inhabitantcode_chr =
                                              m.inhabitantcode_chr
  where t.status_int = 1
  order by t.inhabitantcode_chr desc";
                
                objHRPTableSvc.CreateDatabaseParameter(2, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = p_dtStart;
                objSQLParams[1].DbType = DbType.DateTime;
                objSQLParams[1].Value = p_dtEnd;
                // The same start and end bounds are reused for the birth-date subquery.
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out  dtbTemp, objSQLParams);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                p_dtbResult.Merge(dtbTemp);
                #endregion
                #region 儿童死亡情况
                // The fourth source lists every active child-death record with survival '1',
                // tagged 'childdeath'. As with the checks, the birth date is null for children
                // born outside the range.
                strSQL = @"
 select t.inhabitantcode_chr as inhabitantcode_chr,
         m.birthdate_dat as birthdate_dat,
         '1' as survival,
         '中' as avoirdupoisgraded,
         'childdeath' as type_vchr
    from t_cs_childdeathmanage t
    left outer join (select inhabitantcode_chr, 
                            birthdate_dat 
                       from t_cs_inhabitantrecord 
                      where birthdate_dat > ? 
                        and birthdate_dat <= ?) m on t.inhabitantcode_chr =
                                              m.inhabitantcode_chr
   where t.status_int = 1
   order by t.inhabitantcode_chr desc";
                objHRPTableSvc.CreateDatabaseParameter(2, out  objSQLParams);
                objSQLParams[0].DbType = DbType.DateTime;
                objSQLParams[0].Value = p_dtStart;
                objSQLParams[1].DbType = DbType.DateTime;
                objSQLParams[1].Value = p_dtEnd;
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out  dtbTemp,objSQLParams);
                if (lngRes <= 0 || dtbTemp == null)
                {
                    p_dtbResult = null;
                    return lngRes;
                }
                // After this merge the table holds the four sources in the order cmanage,
                // neonatal, childcheck, childdeath.
                p_dtbResult.Merge(dtbTemp);
                #endregion

                dtbTemp = null;
                objHRPTableSvc = null;
                strSQL = null;
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }
        #endregion

        #region 自定义图表统计
        /// <summary>
        /// 获取报表名称列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strClassName"></param>
        /// <param name="p_strOperName"></param>
        /// <param name="p_strReporList">list中的数组为名称、类名、操作名</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetReportsNameList(IPrincipal p_objPrincipal, string p_strClassName,
            string p_strOperName, out List<string[]> p_strReporList)
        {
            // The list stays null on every path that returns early.
            long lngRes = 0;
            p_strReporList = null;
            // An empty class or operation name returns zero before the privilege check runs, so
            // such a call never reaches the database.
            if (string.IsNullOrEmpty(p_strClassName) || string.IsNullOrEmpty(p_strOperName))
            {
                return lngRes;
            }
            try
            {
                #region 检查权限
                //-------------------------------检查权限

                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
                  "m_lngGetReportsNameList");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //--------------------------------
                #endregion

                string strSQL = null;
                // The subquery takes one module row matching the class and operation and keeps its
                // parent id. The outer query then returns the visible modules under that same
                // parent that share the class name, in menu order. These are the sibling reports
                // of the calling screen.
                strSQL = @"
select t.name_vchr, t.classname_vchr, t.oprname_vchr
  from t_sys_module t
 inner join (select parentid_chr
               from t_sys_module
              where classname_vchr = ?
                and oprname_vchr = ?
                and rownum < 2
              order by ordernum_int) m on m.parentid_chr = t.parentid_chr
 where t.isvisual_int = 1
 and classname_vchr = ?
 order by t.ordernum_int asc";
                IDataParameter[] objSQLParam = null;
                jalmeDor.Base.HRPService.clsHRPTableService objHRPTableSvc =
                    new Base.HRPService.clsHRPTableService();
                // The class name fills two placeholders: the subquery's match at index 0 and the
                // outer filter at index 2. The operation name fills index 1.
                objHRPTableSvc.CreateDatabaseParameter(3, out objSQLParam);
                objSQLParam[0].Value = p_strClassName;
                objSQLParam[1].Value = p_strOperName;
                objSQLParam[2].Value = p_strClassName;
                DataTable dtbResult = new DataTable();
                lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, objSQLParam);
                objHRPTableSvc = null;
                objSQLParam = null;
                strSQL = null;
                // The row count is read before the status test.
                int intCount = dtbResult.Rows.Count;
                // A failed query or an empty result returns the service status with a null list,
                // so a positive status does not guarantee a list.
                if (lngRes <= 0 || dtbResult == null || intCount == 0)
                {
                    dtbResult = null;
                    return lngRes;
                }
                // Each row becomes a three-element array of display name, class name and operation
                // name, in the order documented for the out parameter.
                p_strReporList = new List<string[]>();
                string[] strenvelop = null;
                foreach (DataRow objTempRow in dtbResult.Rows)
                {
                    strenvelop = new string[3];
                    strenvelop[0] = objTempRow["name_vchr"].ToString();
                    strenvelop[1] = objTempRow["classname_vchr"].ToString();
                    strenvelop[2] = objTempRow["oprname_vchr"].ToString();
                    p_strReporList.Add(strenvelop);
                }
                strenvelop = null;
                dtbResult = null;
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                // These assignments only clear local copies; the caller's strings and principal
                // are not affected.
                p_objPrincipal = null;
                p_strClassName = null;
                p_strOperName = null;
            }
            return lngRes;
        }
        #endregion

        #region 儿童保健月报统计
        /// <summary>
        /// 自动获取儿童保健月报统计
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_mthGetChildReportByMonth(IPrincipal p_objPrincipal, string p_strStartDat,string p_strEndDat,
            out jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO p_objResult)
        {
            // The result stays null unless all four helpers succeed.
            p_objResult = null;
            long lngRes = 0;
            // An empty start or end date returns zero without checking privileges.
            if (string.IsNullOrEmpty(p_strEndDat) ||
                string.IsNullOrEmpty(p_strStartDat))
            {
                return lngRes;
            }
            // This privilege check runs outside the try block. Each helper below repeats the check
            // under its own method name, so the caller needs rights to all five names.
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
              "m_mthGetChildReportByMonth");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                //儿童死亡数据
                long[] lngDeathCountArr = null;
                //儿童检查数据
                long[] lngDeathChecked = null;
                long lngWeakChildData = 0;
                long[] lngLabCheckedArr = null;

                // Deaths are gathered first, then checks, then the count from the valetuchild
                // table, then lab results. The first helper that returns a non-positive status
                // ends the call with that status and a null result.
                lngRes = m_lngGetChildDeathInfo(p_objPrincipal, p_strStartDat, p_strEndDat, out  lngDeathCountArr);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // lngDeathChecked receives the child check counts despite its name.
                lngRes = m_lngGetChildCheckedDate(p_objPrincipal, p_strStartDat, p_strEndDat, out lngDeathChecked);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                lngRes = m_lngGetWeakChildDate(p_objPrincipal, p_strStartDat, p_strEndDat, out lngWeakChildData);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                lngRes = m_lngGetLabCheckedDate(p_objPrincipal, p_strStartDat, p_strEndDat, out lngLabCheckedArr);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The value object is built only after every helper has succeeded. A helper that
                // found no rows returns a positive status with a null array, so the corresponding
                // fields keep their default values.
                p_objResult = new clsChildReportByMonth_VO();
                if (lngDeathCountArr!=null)
                {
                    // The indexes map to the fields as follows: [0] distinct children who died,
                    // [1] dictionary age codes '1' or '2', [2] deaths at most seven days after
                    // birth, [3] deaths after day seven up to day 28, [4] codes '3' to '6', and
                    // [5] code '7'.
                    p_objResult.m_lngDEATH0_6 = lngDeathCountArr[0];
                    p_objResult.m_lngBABYDEATHCOUNT = lngDeathCountArr[1];
                    p_objResult.m_lngBABYDEATH_7 = lngDeathCountArr[2];
                    p_objResult.m_lngBABYDEATH_28 = lngDeathCountArr[3];
                    p_objResult.m_lngDEATH1_4 = lngDeathCountArr[4];
                    p_objResult.m_lngDEATH5_6 = lngDeathCountArr[5];
                }
                if (lngDeathChecked!=null)
                {
                    // The check array maps as follows: [0] children checked once, [1] children
                    // checked more than once, [2] to [6] counts by trend dictionary name, and [7]
                    // all children counted.
                    p_objResult.m_lngBUILDER_42 = lngDeathChecked[0];
                    p_objResult.m_lngRECHECKEDCOUNT = lngDeathChecked[1];
                    p_objResult.m_lngWEITH_UP = lngDeathChecked[2];
                    p_objResult.m_lngWEITH_PARALLELED = lngDeathChecked[3];
                    p_objResult.m_lngWEITH_DOWN = lngDeathChecked[4];
                    p_objResult.m_lngWEITH_FLAT = lngDeathChecked[5];
                    p_objResult.m_lngWEITH_FALS = lngDeathChecked[6];
                    p_objResult.m_lngTOTAL_COUNT = lngDeathChecked[7];
                }
                // A single count from the valetuchild table, which stays zero when the helper
                // found nothing.
                p_objResult.m_lngVI_COUNT = lngWeakChildData;
                if (lngLabCheckedArr != null)
                {
                    // The lab array maps as follows: [0] and [1] come from alkal_int, and [2] and
                    // [3] from the seven trace-element columns.
                    p_objResult.m_lngBONE_COUNT = lngLabCheckedArr[0];
                    p_objResult.m_lngBONE_NEGATIVE = lngLabCheckedArr[1];
                    p_objResult.m_lngVL_COUNT = lngLabCheckedArr[2];
                    p_objResult.m_lngVL_LESS = lngLabCheckedArr[3];
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                // Clearing the date strings affects only local copies.
                p_strEndDat = null;
                p_strStartDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取儿童死亡数据
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_lngResultArr">p_lngResultArr[0]-死亡总例数,p_lngResultArr[1]-死亡粗死亡率,
        /// p_lngResultArr[2]-新生儿死亡数,p_lngResultArr[3]-7天死亡数,p_lngResultArr[4]-28天死亡数,
        /// p_lngResultArr[5]-儿童死亡数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChildDeathInfo(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat,
            out long[] p_lngResultArr)
        {
            // The array stays null if the dates are empty, the privilege check fails, the query
            // fails or no death falls in the range.
            p_lngResultArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) ||
                string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
              "m_lngGetChildDeathInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSQL = null;
                // deathAge is Oracle date subtraction, so it is a number of days that may be
                // fractional. A resident who is missing or inactive gives a null deathAge through
                // the outer join and so matches none of the age filters below. The age-group code
                // comes from the dictionary row referenced by the death record.
                strSQL = @"select t.inhabitantcode_chr,
       t.deathdate_dat - b.birthdate_dat as deathAge,
       a.dictdefinecode_vchr
  from t_cs_childdeathmanage t
  left outer join t_cs_dict a on a.dictseqid_chr = t.deathage_int
  left outer join t_cs_inhabitantrecord b on b.inhabitantcode_chr =
                                             t.inhabitantcode_chr
                                         and b.status_int = 1
 where t.deathdate_dat between ? and ?
   and t.status_int = 1";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                // Both strings are parsed with Convert.ToDateTime. A string that does not parse
                // throws inside the try block; the exception is logged and the privilege status is
                // returned with a null array.
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDat);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDat);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                pobjParameter = null;
                pobjHrsSvc = null;
                // Counting runs only when the query succeeded and returned rows.
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_lngResultArr = new long[6];
                    
                    DataView pobjDataView = dtbResult.DefaultView;
                    // A distinct view on inhabitant code gives the number of different children,
                    // so a child with two death records counts once in [0] but twice in each
                    // Compute count below.
                    DataTable pobjTable = pobjDataView.ToTable(true, new string[]{"inhabitantcode_chr"});
                    p_lngResultArr[0] = pobjTable.Rows.Count;
                    
                    // Compute returns an object; its text is parsed into the slot, and TryParse
                    // leaves zero if the text is not a whole number.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictdefinecode_vchr = '1' or dictdefinecode_vchr = '2'").ToString(), out p_lngResultArr[1]);
                    // Worked example: a child dying 3.5 days after birth gives deathAge 3.5, which
                    // satisfies <= 7, lands in [2] and is not counted in [3].
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "deathAge <= 7").ToString(), out p_lngResultArr[2]);
                    // The range is (7, 28] days, so a death exactly seven days after birth belongs
                    // to [2] and one exactly 28 days after birth belongs here.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "deathAge > 7 and deathAge <= 28").ToString(), out p_lngResultArr[3]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictdefinecode_vchr = '3' or dictdefinecode_vchr = '4' or dictdefinecode_vchr = '5' or dictdefinecode_vchr = '6'").ToString(), out p_lngResultArr[4]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictdefinecode_vchr = '7'").ToString(), out p_lngResultArr[5]);

                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDat = null;
                p_strStartDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取儿童检查数据
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_lngResultArr">
        /// p_lngResultArr[0] - builder_42
        /// p_lngResultArr[1] - recheckedcount
        /// p_lngResultArr[2] - weith_up
        /// p_lngResultArr[3] - weith_paralleled
        /// p_lngResultArr[4] - weith_down
        /// p_lngResultArr[5] - weith_flat
        /// p_lngResultArr[6] - weith_fals
        /// p_lngResultArr[7] - 儿童保健规范管理
        ///</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChildCheckedDate(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat,
            out long[] p_lngResultArr)
        {
            // The array stays null on every early exit and when no check matches.
            p_lngResultArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) ||
                string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
              "m_lngGetChildCheckedDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSQL = null;
                // times counts all active checks of each child, whatever their date. The outer
                // filter keeps only the row carrying the child's highest seqid, and only when that
                // row is active and dated within the range. A child whose most recent check falls
                // after the end date is therefore left out, even if earlier checks lie inside the
                // range. The trend name comes from the dictionary row referenced by
                // contrastevaluate_int.
                strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.checkeddate_dat - c.birthdate_dat checkedAge,
       d.dictname_vchr,
       d.dictdefinecode_vchr,
       b.times
  from t_cs_childhealthchecked t
  left outer join (select count(a.inhabitantcode_chr) as times,
                          a.inhabitantcode_chr
                     from t_cs_childhealthchecked a
                    where a.status_int = 1
                    group by a.inhabitantcode_chr
                    order by a.inhabitantcode_chr) b on b.inhabitantcode_chr =
                                                        t.inhabitantcode_chr
  left outer join t_cs_inhabitantrecord c on c.inhabitantcode_chr =
                                             t.inhabitantcode_chr
                                         and c.status_int = 1
  left outer join t_cs_dict d on d.dictseqid_chr = t.contrastevaluate_int
 where t.checkeddate_dat between ? and ?
   and t.status_int = 1
   and t.seqid_int =
       (select max(seqid_int)
          from t_cs_childhealthchecked e
         where e.inhabitantcode_chr = t.inhabitantcode_chr)";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDat);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDat);
                DataTable dtbResult = null;
                // Parsing and query failures behave as in the death helper: a bad date string is
                // logged and the privilege status is returned.
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);

                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_lngResultArr = new long[8];
                    // Exactly one check on record counts as [0]; two or more count as [1]. With
                    // one row per child, [0] and [1] together equal [7] whenever times is present.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "times = 1").ToString(), out p_lngResultArr[0]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "times > 1").ToString(), out p_lngResultArr[1]);
                    // Slots [2] to [6] each count the rows whose dictionary name equals one fixed
                    // label, so a name spelled differently in the dictionary is counted in none of
                    // them.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictname_vchr = '上偏'").ToString(), out p_lngResultArr[2]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictname_vchr = '平行'").ToString(), out p_lngResultArr[3]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictname_vchr = '低偏'").ToString(), out p_lngResultArr[4]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictname_vchr = '平坦'").ToString(), out p_lngResultArr[5]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "dictname_vchr = '下斜'").ToString(), out p_lngResultArr[6]);
                    // There is one row per qualifying child, so the row count is the number of
                    // children.
                    p_lngResultArr[7] = dtbResult.Rows.Count;
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDat = null;
                p_strStartDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取高危儿童数据
        /// </summary>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_lngResult">高危儿童总数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetWeakChildDate(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat,
            out long p_lngResult)
        {
            // The count stays zero on every early exit.
            p_lngResult = 0;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) ||
                string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetWeakChildDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSQL = null;
                // The aggregate always returns exactly one row: the number of active records whose
                // check date equals the first-confirmed date and falls within the inclusive range.
                strSQL = @"select count(t.seqid_int) 
  from t_cs_valetuchild t
 where t.status_int = 1
   and t.checkeddate_dat = t.firstsuredate_dat
   and t.checkeddate_dat between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDat);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDat);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                // Because of the aggregate, a successful query gives exactly one row, so this test
                // succeeds whenever the query does.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count == 1)
                {
                    // The count is read from the first column by position, since the SQL gives it
                    // no alias.
                    long.TryParse(dtbResult.Rows[0][0].ToString(),out p_lngResult);
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDat = null;
                p_strStartDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取化验检查儿童数量
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_lngResultArr"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetLabCheckedDate(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat,
            out long[] p_lngResultArr)
        {
            // The array stays null when nothing qualifies.
            p_lngResultArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strEndDat) ||
                string.IsNullOrEmpty(p_strStartDat))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
              "m_lngGetLabCheckedDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSQL = null;
                // Only each child's lab record with the highest seqid is considered, and only when
                // it is active and dated within the inclusive range. An older record inside the
                // range does not count once a newer one exists.
                strSQL = @"select t.inhabitantcode_chr,
       t.alkal_int,
       t.plumbum_int,
       t.zinc_int,
       t.iron_int,
       t.copper_int,
       t.autunite_int,
       t.mang_int,
       t.sel_int
  from t_cs_childhealthcheckedlab t
 where t.status_int = 1
   and t.seqid_int =
       (select max(a.seqid_int)
          from t_cs_childhealthcheckedlab a
         where a.inhabitantcode_chr = t.inhabitantcode_chr)
   and t.checkdate_dat between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDat);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDat);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_lngResultArr = new long[4];
                    // [0] counts children with a positive alkal_int value, and [1] narrows this to
                    // values below 15. A zero or null value counts in neither.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "alkal_int is not null and alkal_int > 0").ToString(), out p_lngResultArr[0]);
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", "alkal_int is not null and alkal_int > 0 and alkal_int < 15").ToString(), out p_lngResultArr[1]);
                    // [2] counts children with a positive value in any of the seven trace-element
                    // columns. A child with several positive columns still counts once, because
                    // the filter is one OR expression per row.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", @"(plumbum_int is not null and plumbum_int > 0) 
or (zinc_int is not null and zinc_int > 0)
or (iron_int is not null and iron_int > 0) 
or (copper_int is not null and copper_int > 0)
or (autunite_int is not null and autunite_int > 0)
or (mang_int is not null and mang_int > 0) 
or (sel_int is not null and sel_int > 0)").ToString(), out p_lngResultArr[2]);
                    // [3] applies the same seven columns with an added upper bound of 1 on each
                    // value.
                    long.TryParse(dtbResult.Compute("Count(inhabitantcode_chr)", @"(plumbum_int is not null and plumbum_int > 0 and plumbum_int < 1) or
       (zinc_int is not null and zinc_int > 0 and zinc_int < 1) or
       (iron_int is not null and iron_int > 0 and iron_int < 1) or
       (copper_int is not null and copper_int > 0 and copper_int < 1) or
       (autunite_int is not null and autunite_int > 0 and autunite_int < 1) or
       (mang_int is not null and mang_int > 0 and mang_int < 1) or
       (sel_int is not null and sel_int > 0 and sel_int < 1)").ToString(), out p_lngResultArr[3]);
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDat = null;
                p_strStartDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 保存儿童月报信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngSaveChildReportByMonth(IPrincipal p_objPrincipal,
            jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns zero before the privilege check.
            if (p_objRecord==null)
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
                "m_lngSaveChildReportByMonth");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strSQL = null;
            try
            {
                // Deactivates, rather than deletes, every stored report for the month, so the read
                // method sees only the row inserted next.
                strSQL = @"update t_cs_childreportbymonth
   set status = 0
 where reportmonth between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrpSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrpSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                // The month string is parsed as is for the range start. The end is one second
                // before the next month's start, so the range covers the whole month.
                pobjParameter[0].Value = Convert.ToDateTime(p_objRecord.m_strREPORTMONTHDat);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_objRecord.m_strREPORTMONTHDat).AddMonths(1).AddSeconds(-1);
                long lngRowsAffected = -1;
                // When the deactivation fails, the method returns before a sequence number is
                // taken or a row is inserted.
                lngRes = pobjHrpSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, pobjParameter);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The new sequence value is written into the record's own seqid field, which is
                // then bound as the first insert parameter.
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out  p_objRecord.m_lngSeqID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                strSQL = @"insert into t_cs_childreportbymonth
  (seqid_int,
   reportmonth,
   livercount,
   death0_6,
   babydeathcount,
   babydeath_7,
   babydeath_28,
   death1_4,
   death5_6,
   builder_42,
   recheckedcount,
   weith_up,
   weith_paralleled,
   weith_down,
   weith_flat,
   weith_fals,
   vi_count,
   inhosfeed_count,
   disease_filter,
   listen_filter,
   light_filter,
   fa_filter,
   bone_count,
   bone_negative,
   vl_count,
   vl_less,
   nd_count,
   nd_negative,
   total_count,
   status,
   recorddat)
values
  (?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?,
   ?)";
                // The 31 values are positional and must follow the column list of the insert
                // exactly; index 29 is the status column and index 30 the record time.
                pobjHrpSvc.CreateDatabaseParameter(31, out pobjParameter);
                pobjParameter[0].Value = p_objRecord.m_lngSeqID;
                pobjParameter[1].DbType = DbType.DateTime;
                // The month string with a day suffix appended is stored as reportmonth. It
                // therefore has to parse both alone, for the update range, and with the suffix;
                // the resulting date falls inside the range that the read method queries.
                pobjParameter[1].Value = Convert.ToDateTime(p_objRecord.m_strREPORTMONTHDat + "1日");
                pobjParameter[2].Value = p_objRecord.m_lngLIVERCOUNT;
                pobjParameter[3].Value = p_objRecord.m_lngDEATH0_6;
                pobjParameter[4].Value = p_objRecord.m_lngBABYDEATHCOUNT;
                pobjParameter[5].Value = p_objRecord.m_lngBABYDEATH_7;
                pobjParameter[6].Value = p_objRecord.m_lngBABYDEATH_28;
                pobjParameter[7].Value = p_objRecord.m_lngDEATH1_4;
                pobjParameter[8].Value = p_objRecord.m_lngDEATH5_6;
                pobjParameter[9].Value = p_objRecord.m_lngBUILDER_42;
                pobjParameter[10].Value = p_objRecord.m_lngRECHECKEDCOUNT;
                pobjParameter[11].Value = p_objRecord.m_lngWEITH_UP;
                pobjParameter[12].Value = p_objRecord.m_lngWEITH_PARALLELED;
                pobjParameter[13].Value = p_objRecord.m_lngWEITH_DOWN;
                pobjParameter[14].Value = p_objRecord.m_lngWEITH_FLAT;
                pobjParameter[15].Value = p_objRecord.m_lngWEITH_FALS;
                pobjParameter[16].Value = p_objRecord.m_lngVI_COUNT;
                pobjParameter[17].Value = p_objRecord.m_lngINHOSFEED_COUNT;
                pobjParameter[18].Value = p_objRecord.m_lngDISEASE_FILTER;
                pobjParameter[19].Value = p_objRecord.m_lngLISTEN_FILTER;
                pobjParameter[20].Value = p_objRecord.m_lngLIGHT_FILTER;
                pobjParameter[21].Value = p_objRecord.m_lngFA_FILTER;
                pobjParameter[22].Value = p_objRecord.m_lngBONE_COUNT;
                pobjParameter[23].Value = p_objRecord.m_lngBONE_NEGATIVE;
                pobjParameter[24].Value = p_objRecord.m_lngVL_COUNT;
                pobjParameter[25].Value = p_objRecord.m_lngVL_LESS;
                pobjParameter[26].Value = p_objRecord.m_lngND_COUNT;
                pobjParameter[27].Value = p_objRecord.m_lngND_NEGATIVE;
                pobjParameter[28].Value = p_objRecord.m_lngTOTAL_COUNT;
                // Status 1 marks the new row as the active report for the month.
                pobjParameter[29].Value = 1;
                pobjParameter[30].DbType = DbType.DateTime;
                pobjParameter[30].Value = DateTime.Now;
                // The insert status becomes the method's result; the row count is not examined.
                lngRes =pobjHrpSvc.lngExecuteParameterSQL(strSQL,out lngRowsAffected,pobjParameter);
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                // Clearing the reference affects only the local copy of the argument.
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取儿童保健月报统计信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStaticDate"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetChildReportByMonth(IPrincipal p_objPrincipal, string p_strStaticDate,
            out jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            // An empty date returns zero before the privilege check.
            if (string.IsNullOrEmpty(p_strStaticDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetChildReportByMonth");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Only active rows of the month are read, newest seqid first, so if several rows
                // are active the latest insert wins.
                string strSQL = @"select seqid_int,
       reportmonth,
       livercount,
       death0_6,
       babydeathcount,
       babydeath_7,
       babydeath_28,
       death1_4,
       death5_6,
       builder_42,
       recheckedcount,
       weith_up,
       weith_paralleled,
       weith_down,
       weith_flat,
       weith_fals,
       vi_count,
       inhosfeed_count,
       disease_filter,
       listen_filter,
       light_filter,
       fa_filter,
       bone_count,
       bone_negative,
       vl_count,
       vl_less,
       nd_count,
       nd_negative,
       total_count,
       status,
       recorddat
  from t_cs_childreportbymonth
 where reportmonth between ? and ?
   and status = 1
 order by seqid_int desc";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrpSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrpSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStaticDate);
                pobjParameter[1].DbType = DbType.DateTime;
                // The upper bound is one second before the following month, covering the whole
                // month that p_strStaticDate starts.
                pobjParameter[1].Value = Convert.ToDateTime(p_strStaticDate).AddMonths(1).AddSeconds(-1);
                DataTable dtbResult = null;
                lngRes = pobjHrpSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    // Only the first, newest row is mapped; older active rows of the same month
                    // are ignored.
                    DataRow objRow = dtbResult.Rows[0];
                    p_objRecord = new jalmeDor.CommunitySystemVO.clsChildReportByMonth_VO();
                    // TryParse leaves a field at zero when the column is null or empty, so missing
                    // counts read back as zero.
                    long.TryParse(objRow["seqid_int"].ToString(), out  p_objRecord.m_lngSeqID);
                    p_objRecord.m_strREPORTMONTHDat = objRow["reportmonth"].ToString();
                    long.TryParse(objRow["livercount"].ToString(), out  p_objRecord.m_lngLIVERCOUNT);
                    long.TryParse(objRow["death0_6"].ToString(), out  p_objRecord.m_lngDEATH0_6);
                    long.TryParse(objRow["babydeathcount"].ToString(), out  p_objRecord.m_lngBABYDEATHCOUNT);
                    long.TryParse(objRow["babydeath_7"].ToString(), out  p_objRecord.m_lngBABYDEATH_7);
                    long.TryParse(objRow["babydeath_28"].ToString(), out  p_objRecord.m_lngBABYDEATH_28);
                    long.TryParse(objRow["death1_4"].ToString(), out  p_objRecord.m_lngDEATH1_4);
                    long.TryParse(objRow["death5_6"].ToString(), out  p_objRecord.m_lngDEATH5_6);
                    long.TryParse(objRow["builder_42"].ToString(), out  p_objRecord.m_lngBUILDER_42);
                    long.TryParse(objRow["recheckedcount"].ToString(), out  p_objRecord.m_lngRECHECKEDCOUNT);
                    long.TryParse(objRow["weith_up"].ToString(), out  p_objRecord.m_lngWEITH_UP);
                    long.TryParse(objRow["weith_paralleled"].ToString(), out  p_objRecord.m_lngWEITH_PARALLELED);
                    long.TryParse(objRow["weith_down"].ToString(), out  p_objRecord.m_lngWEITH_DOWN);
                    long.TryParse(objRow["weith_flat"].ToString(), out  p_objRecord.m_lngWEITH_FLAT);
                    long.TryParse(objRow["weith_fals"].ToString(), out  p_objRecord.m_lngWEITH_FALS);
                    long.TryParse(objRow["vi_count"].ToString(), out  p_objRecord.m_lngVI_COUNT);
                    long.TryParse(objRow["inhosfeed_count"].ToString(), out  p_objRecord.m_lngINHOSFEED_COUNT);
                    long.TryParse(objRow["disease_filter"].ToString(), out  p_objRecord.m_lngDISEASE_FILTER);
                    long.TryParse(objRow["listen_filter"].ToString(), out  p_objRecord.m_lngLISTEN_FILTER);
                    long.TryParse(objRow["light_filter"].ToString(), out  p_objRecord.m_lngLIGHT_FILTER);
                    long.TryParse(objRow["fa_filter"].ToString(), out  p_objRecord.m_lngFA_FILTER);
                    long.TryParse(objRow["bone_count"].ToString(), out  p_objRecord.m_lngBONE_COUNT);
                    long.TryParse(objRow["bone_negative"].ToString(), out  p_objRecord.m_lngBONE_NEGATIVE);
                    long.TryParse(objRow["vl_count"].ToString(), out  p_objRecord.m_lngVL_COUNT);
                    long.TryParse(objRow["vl_less"].ToString(), out  p_objRecord.m_lngVL_LESS);
                    long.TryParse(objRow["nd_count"].ToString(), out  p_objRecord.m_lngND_COUNT);
                    long.TryParse(objRow["nd_negative"].ToString(), out  p_objRecord.m_lngND_NEGATIVE);
                    long.TryParse(objRow["total_count"].ToString(), out  p_objRecord.m_lngTOTAL_COUNT);
                    // The status is set to 1 because the query already filtered on status = 1.
                    p_objRecord.m_intStatus = 1;
                    // The record time is passed back as its text form rather than parsed.
                    p_objRecord.m_strRECORDDAT = objRow["recorddat"].ToString();
                }

            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strStaticDate = null;
            }
            return lngRes;
        }
        #endregion

        #region 孕产妇月报
        /// <summary>
        /// 获取孕产妇月报统计信息
        /// </summary>
        /// <param name="p_objPrincipal">用户凭证</param>
        /// <param name="p_strReportDate">报表月份</param>
        /// <param name="p_objResult">孕产妇月报统计信息</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPageMentCheckedStatic(IPrincipal p_objPrincipal,string p_strReportDate,
            out jalmeDor.CommunitySystemVO.clsPagementCheckedStatic_VO p_objResult)
        {
            // The result stays null unless a stored row is found.
            p_objResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strReportDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetPageMentCheckedStatic");
            // A failed privilege check returns -1 here instead of the base method's own value.
            if (lngRes <= 0)
            {
                return -1;
            }
            // Reads the active maternal report rows for the month, newest first. Only the first
            // row is mapped below.
            string strSQL = @"select a.seqid_int,
       a.reportmonth,
       a.pagecount,
       a.outcount,
       a.returncount,
       a.checkedcount,
       a.earlychecked,
       a.checkedfive,
       a.checkedeight,
       a.pageteach,
       a.highdanger,
       a.highdangercure,
       a.birth_1,
       a.birth_2,
       a.birth_3,
       a.birth_4,
       a.birth_5,
       a.birth_zy,
       a.birth_fy,
       a.birth_home,
       a.womanvisit_3,
       a.childvisit_3,
       a.womanvisit_42,
       a.childvisit_42,
       a.birthchecked_5,
       a.birthchecked_8,
       a.early_xss_count,
       a.eraly_xss,
       a.middle_xss_count,
       a.middle_xss,
       a.last_xss_count,
       a.last_xss,
       a.xss_42_count,
       a.xss_42,
       a.status_int,
       a.recorddate_dat
  from t_cs_pagementcheckedstatic a
 where a.status_int = 1
   and a.reportmonth between ? and ?
 order by a.seqid_int desc";
            try
            {
                DataTable dtbResult = null;
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrpSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrpSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strReportDate);
                pobjParameter[1].DbType = DbType.DateTime;
                // Same month range as the child report: from the parsed date to one second before
                // the following month.
                pobjParameter[1].Value = Convert.ToDateTime(p_strReportDate).AddMonths(1).AddSeconds(-1);
                lngRes = pobjHrpSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                pobjHrpSvc = null;
                pobjParameter = null;
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    DataRow dtmRow = dtbResult.Rows[0];
                    p_objResult = new clsPagementCheckedStatic_VO();
                    // The column names are written in upper case although the SQL uses lower case;
                    // the DataRow indexer still finds them because column lookup falls back to a
                    // case-insensitive match.
                    p_objResult.m_strREPORTMONTH = dtmRow["REPORTMONTH"].ToString().Trim();
                    // Every count column falls back to zero when it is DBNull; otherwise the value
                    // is converted to int.
                    p_objResult.m_intPAGECOUNT = dtmRow["PAGECOUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["PAGECOUNT"]) : 0;
                    p_objResult.m_intOUTCOUNT = dtmRow["OUTCOUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["OUTCOUNT"]) : 0;
                    p_objResult.m_intRETURNCOUNT = dtmRow["RETURNCOUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["RETURNCOUNT"]) : 0;
                    p_objResult.m_intCHECKEDCOUNT = dtmRow["CHECKEDCOUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["CHECKEDCOUNT"]) : 0;
                    p_objResult.m_intEARLYCHECKED = dtmRow["EARLYCHECKED"] != DBNull.Value ? Convert.ToInt32(dtmRow["EARLYCHECKED"]) : 0;
                    p_objResult.m_intCHECKEDFIVE = dtmRow["CHECKEDFIVE"] != DBNull.Value ? Convert.ToInt32(dtmRow["CHECKEDFIVE"]) : 0;
                    p_objResult.m_intCHECKEDEIGHT = dtmRow["CHECKEDEIGHT"] != DBNull.Value ? Convert.ToInt32(dtmRow["CHECKEDEIGHT"]) : 0;
                    p_objResult.m_intPAGETEACH = dtmRow["PAGETEACH"] != DBNull.Value ? Convert.ToInt32(dtmRow["PAGETEACH"]) : 0;
                    p_objResult.m_intHIGHDANGER = dtmRow["HIGHDANGER"] != DBNull.Value ? Convert.ToInt32(dtmRow["HIGHDANGER"]) : 0;
                    p_objResult.m_intHIGHDANGERCURE = dtmRow["HIGHDANGERCURE"] != DBNull.Value ? Convert.ToInt32(dtmRow["HIGHDANGERCURE"]) : 0;
                    p_objResult.m_intBIRTH_1 = dtmRow["BIRTH_1"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_1"]) : 0;
                    p_objResult.m_intBIRTH_2 = dtmRow["BIRTH_2"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_2"]) : 0;
                    p_objResult.m_intBIRTH_3 = dtmRow["BIRTH_3"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_3"]) : 0;
                    p_objResult.m_intBIRTH_4 = dtmRow["BIRTH_4"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_4"]) : 0;
                    p_objResult.m_intBIRTH_5 = dtmRow["BIRTH_5"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_5"]) : 0;
                    p_objResult.m_intBIRTH_ZY = dtmRow["BIRTH_ZY"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_ZY"]) : 0;
                    p_objResult.m_intBIRTH_FY = dtmRow["BIRTH_FY"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_FY"]) : 0;
                    p_objResult.m_intBIRTH_HOME = dtmRow["BIRTH_HOME"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTH_HOME"]) : 0;
                    p_objResult.m_intWOMANVISIT_3 = dtmRow["WOMANVISIT_3"] != DBNull.Value ? Convert.ToInt32(dtmRow["WOMANVISIT_3"]) : 0;
                    p_objResult.m_intCHILDVISIT_3 = dtmRow["CHILDVISIT_3"] != DBNull.Value ? Convert.ToInt32(dtmRow["CHILDVISIT_3"]) : 0;
                    p_objResult.m_intWOMANVISIT_42 = dtmRow["WOMANVISIT_42"] != DBNull.Value ? Convert.ToInt32(dtmRow["WOMANVISIT_42"]) : 0;
                    p_objResult.m_intCHILDVISIT_42 = dtmRow["CHILDVISIT_42"] != DBNull.Value ? Convert.ToInt32(dtmRow["CHILDVISIT_42"]) : 0;
                    p_objResult.m_intBIRTHCHECKED_5 = dtmRow["BIRTHCHECKED_5"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTHCHECKED_5"]) : 0;
                    p_objResult.m_intBIRTHCHECKED_8 = dtmRow["BIRTHCHECKED_8"] != DBNull.Value ? Convert.ToInt32(dtmRow["BIRTHCHECKED_8"]) : 0;
                    p_objResult.m_intEARLY_XSS_COUNT = dtmRow["EARLY_XSS_COUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["EARLY_XSS_COUNT"]) : 0;
                    p_objResult.m_intERALY_XSS = dtmRow["ERALY_XSS"] != DBNull.Value ? Convert.ToInt32(dtmRow["ERALY_XSS"]) : 0;
                    p_objResult.m_intMIDDLE_XSS_COUNT = dtmRow["MIDDLE_XSS_COUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["MIDDLE_XSS_COUNT"]) : 0;
                    p_objResult.m_intMIDDLE_XSS = dtmRow["MIDDLE_XSS"] != DBNull.Value ? Convert.ToInt32(dtmRow["MIDDLE_XSS"]) : 0;
                    p_objResult.m_intLAST_XSS_COUNT = dtmRow["LAST_XSS_COUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["LAST_XSS_COUNT"]) : 0;
                    p_objResult.m_intLAST_XSS = dtmRow["LAST_XSS"] != DBNull.Value ? Convert.ToInt32(dtmRow["LAST_XSS"]) : 0;
                    p_objResult.m_intXSS_42_COUNT = dtmRow["XSS_42_COUNT"] != DBNull.Value ? Convert.ToInt32(dtmRow["XSS_42_COUNT"]) : 0;
                    p_objResult.m_intXSS_42 = dtmRow["XSS_42"] != DBNull.Value ? Convert.ToInt32(dtmRow["XSS_42"]) : 0;
                    // Set to 1 because only active rows were selected.
                    p_objResult.m_intSTATUS_INT = 1;
                    p_objResult.m_strRECORDDATE_DAT = dtmRow["RECORDDATE_DAT"].ToString().Trim();
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strReportDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 保存孕产妇月报统计信息
        /// </summary>
        /// <param name="p_objPrincipal">用户凭证</param>
        /// <param name="p_objRecord">孕产妇月报统计信息</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngSavePageMentCheckedStatic(IPrincipal p_objPrincipal,
            jalmeDor.CommunitySystemVO.clsPagementCheckedStatic_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns zero before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
                "m_lngSavePageMentCheckedStatic");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            string strSQL = null;
            try
            {
                // Deactivates every stored maternal report for the month before the new row is
                // inserted, so at most the new row stays active for that month.
                strSQL = @"update t_cs_pagementcheckedstatic t
   set t.status_int = 0
 where t.reportmonth between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                objHRPSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_objRecord.m_strREPORTMONTH);
                pobjParameter[1].DbType = DbType.DateTime;
                // The range is from the month start to one second before the next month start.
                pobjParameter[1].Value = Convert.ToDateTime(p_objRecord.m_strREPORTMONTH).AddMonths(1).AddSeconds(-1);
                long lngRowsAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out  lngRowsAffected, pobjParameter);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                // The sequence value is written into the record's seqid field and bound as the
                // first insert parameter.
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, 
                    "seq_cs_public", out p_objRecord.m_lngSeqId);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                strSQL = @"insert into t_cs_pagementcheckedstatic
  (seqid_int,
   reportmonth,
   pagecount,
   outcount,
   returncount,
   checkedcount,
   earlychecked,
   checkedfive,
   checkedeight,
   pageteach,
   highdanger,
   highdangercure,
   birth_1,
   birth_2,
   birth_3,
   birth_4,
   birth_5,
   birth_zy,
   birth_fy,
   birth_home,
   womanvisit_3,
   childvisit_3,
   womanvisit_42,
   childvisit_42,
   birthchecked_5,
   birthchecked_8,
   early_xss_count,
   eraly_xss,
   middle_xss_count,
   middle_xss,
   last_xss_count,
   last_xss,
   xss_42_count,
   xss_42,
   status_int,
   recorddate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?)";
                // There are 36 positional values, matching the column list in order. Index 34 is
                // the status and index 35 the record time.
                objHRPSvc.CreateDatabaseParameter(36, out pobjParameter);
                pobjParameter[0].Value = p_objRecord.m_lngSeqId;
                pobjParameter[1].DbType = DbType.DateTime;
                // As in the child report save, the month string with the day suffix appended gives
                // the stored report month.
                pobjParameter[1].Value = Convert.ToDateTime(p_objRecord.m_strREPORTMONTH + "1日");
                pobjParameter[2].Value = p_objRecord.m_intPAGECOUNT;
                pobjParameter[3].Value = p_objRecord.m_intOUTCOUNT;
                pobjParameter[4].Value = p_objRecord.m_intRETURNCOUNT;
                pobjParameter[5].Value = p_objRecord.m_intCHECKEDCOUNT;
                pobjParameter[6].Value = p_objRecord.m_intEARLYCHECKED;
                pobjParameter[7].Value = p_objRecord.m_intCHECKEDFIVE;
                pobjParameter[8].Value = p_objRecord.m_intCHECKEDEIGHT;
                pobjParameter[9].Value = p_objRecord.m_intPAGETEACH;
                pobjParameter[10].Value = p_objRecord.m_intHIGHDANGER;
                pobjParameter[11].Value = p_objRecord.m_intHIGHDANGERCURE;
                pobjParameter[12].Value = p_objRecord.m_intBIRTH_1;
                pobjParameter[13].Value = p_objRecord.m_intBIRTH_2;
                pobjParameter[14].Value = p_objRecord.m_intBIRTH_3;
                pobjParameter[15].Value = p_objRecord.m_intBIRTH_4;
                pobjParameter[16].Value = p_objRecord.m_intBIRTH_5;
                pobjParameter[17].Value = p_objRecord.m_intBIRTH_ZY;
                pobjParameter[18].Value = p_objRecord.m_intBIRTH_FY;
                pobjParameter[19].Value = p_objRecord.m_intBIRTH_HOME;
                pobjParameter[20].Value = p_objRecord.m_intWOMANVISIT_3;
                pobjParameter[21].Value = p_objRecord.m_intCHILDVISIT_3;
                pobjParameter[22].Value = p_objRecord.m_intWOMANVISIT_42;
                pobjParameter[23].Value = p_objRecord.m_intCHILDVISIT_42;
                pobjParameter[24].Value = p_objRecord.m_intBIRTHCHECKED_5;
                pobjParameter[25].Value = p_objRecord.m_intBIRTHCHECKED_8;
                pobjParameter[26].Value = p_objRecord.m_intEARLY_XSS_COUNT;
                pobjParameter[27].Value = p_objRecord.m_intERALY_XSS;
                pobjParameter[28].Value = p_objRecord.m_intMIDDLE_XSS_COUNT;
                pobjParameter[29].Value = p_objRecord.m_intMIDDLE_XSS;
                pobjParameter[30].Value = p_objRecord.m_intLAST_XSS_COUNT;
                pobjParameter[31].Value = p_objRecord.m_intLAST_XSS;
                pobjParameter[32].Value = p_objRecord.m_intXSS_42_COUNT;
                pobjParameter[33].Value = p_objRecord.m_intXSS_42;
                // Status 1 makes this row the one the read method returns.
                pobjParameter[34].Value = 1;
                pobjParameter[35].DbType = DbType.DateTime;
                pobjParameter[35].Value = DateTime.Now;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out  lngRowsAffected, pobjParameter);
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取孕产妇月报统计信息
        /// </summary>
        /// <param name="p_objPrincipal">用户凭证</param>
        /// <param name="p_strStartDat">开始时间</param>
        /// <param name="p_strEndDat">结束时间</param>
        /// <param name="p_objRecord">孕产妇月报统计信息</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngPageMentCheckedStatic(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat,
            out jalmeDor.CommunitySystemVO.clsPagementCheckedStatic_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) ||
                string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
               "m_lngPageMentCheckedStatic");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                int[] intResult = null;
                // The value object is created before the first helper runs. A later failure
                // therefore returns the helper's status together with a partly filled object, not
                // null.
                p_objRecord = new clsPagementCheckedStatic_VO();
                // The count is written straight into the object's field through the out argument.
                lngRes = m_lngGetPagemengWomanByDate(p_objPrincipal, p_strStartDat, p_strEndDat, out p_objRecord.m_intPAGECOUNT);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // intResult is reused for each helper. A helper that finds no rows sets it to
                // null, and the matching fields then keep their default values.
                lngRes = m_lngGetPagemengCheckedCount(p_objPrincipal, p_strStartDat, p_strEndDat, out intResult);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                
                if (intResult!=null)
                {
                    p_objRecord.m_intCHECKEDCOUNT = intResult[0];
                    p_objRecord.m_intEARLYCHECKED = intResult[1];
                }
                lngRes = m_lngGetPagemengCheckedTotalCount(p_objPrincipal, p_strStartDat, p_strEndDat, out intResult);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                if (intResult!=null)
                {
                    // The two totals are written to two pairs of fields: index 0 to both
                    // five-check fields and index 1 to both eight-check fields.
                    p_objRecord.m_intCHECKEDFIVE = intResult[0];
                    p_objRecord.m_intCHECKEDEIGHT = intResult[1];
                    p_objRecord.m_intBIRTHCHECKED_5 = intResult[0];
                    p_objRecord.m_intBIRTHCHECKED_8 = intResult[1];
                }
                lngRes = m_lngGetHighPagemengCount(p_objPrincipal, p_strStartDat, p_strEndDat, out  intResult);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                if (intResult != null)
                {
                    p_objRecord.m_intHIGHDANGER = intResult[0];
                    p_objRecord.m_intHIGHDANGERCURE = intResult[1];
                }
                // The delivery array has eight slots mapped in order to the five delivery-mode
                // fields and then the three place fields.
                lngRes = m_lngGetBirthInfo(p_objPrincipal, p_strStartDat, p_strEndDat, out  intResult);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                if (intResult != null)
                {
                    p_objRecord.m_intBIRTH_1 = intResult[0];
                    p_objRecord.m_intBIRTH_2 = intResult[1];
                    p_objRecord.m_intBIRTH_3 = intResult[2];
                    p_objRecord.m_intBIRTH_4 = intResult[3];
                    p_objRecord.m_intBIRTH_5 = intResult[4];
                    p_objRecord.m_intBIRTH_ZY = intResult[5];
                    p_objRecord.m_intBIRTH_FY = intResult[6];
                    p_objRecord.m_intBIRTH_HOME = intResult[7];
                }
                lngRes = m_lngGetBirthWomenVisit(p_objPrincipal, p_strStartDat, p_strEndDat, out  intResult);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                if (intResult != null)
                {
                    p_objRecord.m_intWOMANVISIT_3 = intResult[0];
                    p_objRecord.m_intCHILDVISIT_3 = intResult[1];
                }
                lngRes = m_lngGetBirthVisit42(p_objPrincipal, p_strStartDat, p_strEndDat, out  intResult);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                if (intResult != null)
                {
                    p_objRecord.m_intWOMANVISIT_42 = intResult[0];
                    p_objRecord.m_intCHILDVISIT_42 = intResult[1];
                }
                // The hemoglobin helper returns six slots, as pairs of checked and low counts for
                // the early, middle and late periods.
                lngRes = m_lngGetXssChecked(p_objPrincipal, p_strStartDat, p_strEndDat, out  intResult);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                if (intResult != null)
                {
                    p_objRecord.m_intEARLY_XSS_COUNT = intResult[0];
                    p_objRecord.m_intERALY_XSS = intResult[1];
                    p_objRecord.m_intMIDDLE_XSS_COUNT = intResult[2];
                    p_objRecord.m_intMIDDLE_XSS = intResult[3];
                    p_objRecord.m_intLAST_XSS_COUNT = intResult[4];
                    p_objRecord.m_intLAST_XSS = intResult[5];
                }
                lngRes = m_lngGetXssChecked42(p_objPrincipal, p_strStartDat, p_strEndDat, out  intResult);
                if (lngRes<=0)
                {
                    return lngRes;
                }
                if (intResult != null)
                {
                    p_objRecord.m_intXSS_42_COUNT = intResult[0];
                    p_objRecord.m_intXSS_42 = intResult[1];
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strStartDat = null;
                p_strEndDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取符合次时间段内建册孕妇人数
        /// </summary>
        /// <param name="p_objPrincipal">用户凭证</param>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_intPageCount">总数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPagemengWomanByDate(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int p_intPageCount)
        {
            // The count stays zero on every early exit.
            p_intPageCount = 0;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
              "m_lngGetPagemengWomanByDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Counts active first-visit records whose pregnancy overlaps the period: diagnosed
                // before the end date and due after the start date. The parameters are bound in
                // reverse, end first then start, to match the order of the placeholders.
                string strSQL = @"select count(t.inhabitantcode_chr)
  from t_cs_fstvitdoccheck t
 where t.status_int = 1
   and t.diagnosedate_dat < ?
   and t.expectedparturitiondate_dat > ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                // For a period from S to E, a record diagnosed before E with an expected delivery
                // after S counts; one diagnosed after E or due before S does not.
                pobjParameter[0].Value = Convert.ToDateTime(p_strEndDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strStartDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out  dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    // The aggregate yields one row, and a DBNull count becomes zero.
                    p_intPageCount = dtbResult.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dtbResult.Rows[0][0]) : 0;
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取次期内监测率
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-产前三次检测人数,p_intPageCountArr[1]-产前检查不及时人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPagemengCheckedCount(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null when nothing qualifies.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
              "m_lngGetPagemengCheckedCount");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The first branch gives each first visit the number of days between diagnosis and
                // last menstruation. The second branch gives each antepartum check a day count of
                // zero. Both branches use the same inclusive date range.
                string strSQL = @"select a.inhabitantcode_chr, a.diagnosedate_dat - a.lastyuejingtime_dat hasdate
  from t_cs_fstvitdoccheck a
 where a.diagnosedate_dat between ? and ?
   and a.status_int = 1
union all
select b.inhabitantcode_chr, 0
  from t_cs_antepartumcheck b
 where b.checkdate_dat between ? and ?
   and b.status_int = 1";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                // Four parameters fill the two between clauses: start and end for the first
                // branch, then start and end again for the second.
                pobjHrsSvc.CreateDatabaseParameter(4, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                pobjParameter[2].DbType = DbType.DateTime;
                pobjParameter[2].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[3].DbType = DbType.DateTime;
                pobjParameter[3].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[2];
                    // The distinct inhabitant codes across both branches give [0]. A woman with a
                    // first visit and two checks in the period counts once.
                    DataTable dtbTemp = dtbResult.DefaultView.ToTable(true, new string[] { "inhabitantcode_chr" });
                    p_intPageCountArr[0] = dtbTemp.Rows.Count;
                    // Only first-visit rows can meet the open range 0 < days < 91, since checks
                    // carry zero. For example, a diagnosis 60 days after last menstruation counts
                    // in [1], while one at exactly 91 days does not.
                    DataView objDataView = new DataView(dtbResult, "hasdate > 0 and hasdate < 91", null, DataViewRowState.CurrentRows);
                    p_intPageCountArr[1] = objDataView.Count;
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取次期内全程检测孕妇人数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-5次人数,p_intPageCountArr[1]-8次人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetPagemengCheckedTotalCount(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null when no pregnancy has a check in the period.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
            "m_lngGetPagemengCheckedTotalCount");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The subquery selects the pregnancies with an active check inside the period. The
                // outer query then counts active checks of those pregnancies grouped by woman,
                // including checks dated outside the period.
                string strSQL = @"select count(a.inhabitantcode_chr) checkedtimes, a.inhabitantcode_chr
  from t_cs_antepartumcheck a
 inner join (select b.pregnancyno_int
               from t_cs_antepartumcheck b
              where b.checkdate_dat between ? and ?
                and b.status_int = 1) b on a.pregnancyno_int =
                                           b.pregnancyno_int
 where a.status_int = 1
 group by a.inhabitantcode_chr";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[2];
                    // [0] counts the women whose count equals exactly 4, and [1] those whose count
                    // equals exactly 7. Any other count falls into neither slot.
                    DataRow[] aryRows = dtbResult.Select("checkedtimes = 4");
                    p_intPageCountArr[0] = aryRows.Length;
                    aryRows = dtbResult.Select("checkedtimes = 7");
                    p_intPageCountArr[1] = aryRows.Length;
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取高危孕妇检出及纠治情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-高风险人数,p_intPageCountArr[1]-纠治情况下人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetHighPagemengCount(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null on every early exit.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
            "m_lngGetHighPagemengCount");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Each branch is an aggregate without grouping, so the union always yields two
                // rows. Row 1 counts high-risk cases determined within the period; row 2 counts
                // revisits in the period whose risk-factor column is null.
                string strSQL = @"select count(a.inhabitantcode_chr) counts, 1 counttype
  from t_cs_highriskcase a
 where a.status_int = 1
   and a.determinatedate_dat between ? and ?
union all
select count(b.inhabitantcode_chr), 2
  from t_cs_highrisk_revisit b
 where b.status_int = 1
   and b.highriskfactor_int is null
   and b.examinationdate_dat between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(4, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                pobjParameter[2].DbType = DbType.DateTime;
                pobjParameter[2].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[3].DbType = DbType.DateTime;
                pobjParameter[3].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[2];
                    // Select returns an array rather than null. Because each counttype occurs
                    // exactly once, element 0 is that branch's count.
                    DataRow[] aryRows = dtbResult.Select("counttype = 1");
                    if (aryRows!=null)
                    {
                        p_intPageCountArr[0] = aryRows[0]["counts"] != DBNull.Value ? Convert.ToInt32(aryRows[0]["counts"]) : 0;
                    }
                    aryRows = dtbResult.Select("counttype = 2");
                    if (aryRows != null)
                    {
                        p_intPageCountArr[1] = aryRows[0]["counts"] != DBNull.Value ? Convert.ToInt32(aryRows[0]["counts"]) : 0;
                    }
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取计划住院分娩情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-未知,
        /// p_intPageCountArr[1]-剖宫产,
        /// p_intPageCountArr[2]-负压产,
        /// p_intPageCountArr[3]-臀牵引,
        /// p_intPageCountArr[4]-钳产
        /// p_intPageCountArr[5]-本院
        /// p_intPageCountArr[6]-非本院
        /// p_intPageCountArr[7]-在家
        /// </param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetBirthInfo(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null when no delivery falls in the period.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetBirthInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // One row per active delivery in the range, with its mode and place resolved to
                // dictionary names through left joins. A missing dictionary entry gives a null
                // name.
                string strSQL = @"select b.dictname_vchr birthtype, c.dictname_vchr birthaddress
  from t_cs_parturitionrecord a
  left outer join t_cs_dict b on a.parturitionmode_int = b.dictseqid_chr
  left outer join t_cs_dict c on a.accoucheunit_int = c.dictseqid_chr
 where a.status_int = 1
   and a.parturitiondate_dat between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[8];
                    // [0] counts deliveries with no mode name. Slots [1] to [4] use substring
                    // matches, so a name containing two of the patterns is counted in both slots.
                    DataRow[] dtmArr = dtbResult.Select("birthtype is null");
                    if (dtmArr!=null)
                    {
                        p_intPageCountArr[0] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("birthtype like '%剖宫产%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[1] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("birthtype like '%负压产%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[2] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("birthtype like '%臀牵引%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[3] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("birthtype like '%钳产%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[4] = dtmArr.Length;
                    }
                    // [5] counts places whose name contains one fixed hospital name, [7] those
                    // containing the fixed home-delivery text, and [6] those matching neither
                    // pattern.
                    dtmArr = dtbResult.Select("birthaddress like '%伦教医院%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[5] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("birthaddress not like '%伦教医院%' and birthaddress not like '%在家分娩%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[6] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("birthaddress like '%在家分娩%'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[7] = dtmArr.Length;
                    }
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取产后访问数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-产妇产后出院后3次访视人数,
        /// p_intPageCountArr[1]-新生儿访视3次人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetBirthWomenVisit(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null when no visit falls in the period.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetBirthInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Branch 1 covers postpartum visits and branch 2 neonatal visits. Each selects the
                // pregnancies with a visit in the period, then counts active visits of those
                // pregnancies per inhabitant, including visits dated outside the period.
                string strSQL = @"select count(a.inhabitantcode_chr) checkedtimes, 1 visittype
  from t_cs_postpartuminterview a
 inner join (select pregnancyno_int
               from t_cs_postpartuminterview b
              where b.status_int = 1
                and b.interviewdate_dat between ? and ?) c on c.pregnancyno_int =
                                                              a.pregnancyno_int
 where a.status_int = 1
 group by a.inhabitantcode_chr
union all
select count(a.inhabitantcode_chr) checkedtimes, 2 visittype
  from t_cs_neonatalinterview a
 inner join (select pregnancyno_int
               from t_cs_neonatalinterview b
              where b.status_int = 1
                and b.interviewdate_dat between ? and ?) c on c.pregnancyno_int =
                                                              a.pregnancyno_int
 where a.status_int = 1
 group by a.inhabitantcode_chr";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                // Four parameters: start and end for the postpartum subquery, then start and end
                // for the neonatal subquery.
                pobjHrsSvc.CreateDatabaseParameter(4, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                pobjParameter[2].DbType = DbType.DateTime;
                pobjParameter[2].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[3].DbType = DbType.DateTime;
                pobjParameter[3].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[2];
                    // Only counts of exactly three are taken: [0] is postpartum, [1] is neonatal.
                    // A woman with two or four visits is counted in neither.
                    DataRow[] dtmArr = dtbResult.Select("visittype = 1 and checkedtimes = 3");
                    if (dtmArr!=null)
                    {
                        p_intPageCountArr[0] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select("visittype = 2 and checkedtimes = 3");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[1] = dtmArr.Length;
                    }
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取产后42天管理数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-产妇访视人数,p_intPageCountArr[1]-新生儿访视人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetBirthVisit42(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null on every early exit.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetBirthInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Two aggregate branches give one row each, and union keeps both because their
                // type values differ. Row 1 counts the mothers' 42-day visits in the period. Row 2
                // counts neonatal 42-day records whose pregnancy has an active mother's visit in
                // the period; the where clause on c makes that outer join act as an inner one.
                string strSQL = @"select count(a.inhabitantcode_chr) checktimes, 1 checktype
  from t_cs_postpartum42day_lywm a
 where a.status_int = 1
   and a.interviewdate_dat between ? and ?
union
select count(b.inhabitantcode_chr) checktimes, 2 checktype
  from t_cs_postpartum42day_neonatal b
  left outer join t_cs_postpartum42day_lywm c on c.pregnancyno_int =
                                                 b.pregnancyno_int
                                             and c.status_int = 1
 where b.status_int = 1
   and c.interviewdate_dat between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(4, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                pobjParameter[2].DbType = DbType.DateTime;
                pobjParameter[2].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[3].DbType = DbType.DateTime;
                pobjParameter[3].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[2];
                    // Each checktype occurs exactly once, so element 0 holds its count; a DBNull
                    // count becomes zero.
                    DataRow[] dtmRowArr = dtbResult.Select("checktype = 1");
                    if (dtmRowArr!=null)
                    {
                        p_intPageCountArr[0] = dtmRowArr[0]["checktimes"] != DBNull.Value ? Convert.ToInt32(dtmRowArr[0]["checktimes"]) : 0;
                    }
                    dtmRowArr = dtbResult.Select("checktype = 2");
                    if (dtmRowArr != null)
                    {
                        p_intPageCountArr[1] = dtmRowArr[0]["checktimes"] != DBNull.Value ? Convert.ToInt32(dtmRowArr[0]["checktimes"]) : 0;
                    }
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取孕早、中、晚期血红蛋白检查人数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-孕早期检查人数, 
        /// p_intPageCountArr[1]-孕早期血红蛋白低于90人数,
        /// p_intPageCountArr[2]-孕中期检查人数,
        /// p_intPageCountArr[3]-孕中期血红蛋白低于90人数,
        /// p_intPageCountArr[4]-孕晚期检查人数,
        /// p_intPageCountArr[5]-孕晚期血红蛋白低于90人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetXssChecked(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate, 
            out int[] p_intPageCountArr)
       {
           // The array stays null when no period check matches.
           p_intPageCountArr = null;
           long lngRes = 0;
           if (string.IsNullOrEmpty(p_strStartDate) ||
               string.IsNullOrEmpty(p_strEndDate))
           {
               return lngRes;
           }
           lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
            "m_lngGetBirthInfo");
           if (lngRes <= 0)
           {
               return lngRes;
           }
           try
           {
               // Fetches first-visit records with any of the three hemoglobin check dates inside
               // the period. The six parameters are start and end for the early, middle and late
               // date columns, in that order.
               string strSQL = @"select a.pregnancyearlycheck_dat,
       a.pregnancymetakinesischeck_dat,
       a.pregnancylatercheck_dat,
       a.pregnancyearlycheckresult_int,
       a.pregnancymetakicheckresult_int,
       a.pregnancylatercheckresult_int
  from t_cs_fstvitdoccheck a
 where a.status_int = 1
   and (a.pregnancyearlycheck_dat between ? and ? or
       a.pregnancymetakinesischeck_dat between ? and ? or
       a.pregnancylatercheck_dat between ? and ?)";
               jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
               IDataParameter[] pobjParameter = null;
               pobjHrsSvc.CreateDatabaseParameter(6, out pobjParameter);
               pobjParameter[0].DbType = DbType.DateTime;
               pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
               pobjParameter[1].DbType = DbType.DateTime;
               pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
               pobjParameter[2].DbType = DbType.DateTime;
               pobjParameter[2].Value = Convert.ToDateTime(p_strStartDate);
               pobjParameter[3].DbType = DbType.DateTime;
               pobjParameter[3].Value = Convert.ToDateTime(p_strEndDate);
               pobjParameter[4].DbType = DbType.DateTime;
               pobjParameter[4].Value = Convert.ToDateTime(p_strStartDate);
               pobjParameter[5].DbType = DbType.DateTime;
               pobjParameter[5].Value = Convert.ToDateTime(p_strEndDate);
               DataTable dtbResult = null;
               lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
               if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
               {
                   p_intPageCountArr = new int[6];
                   // The in-memory filters use strict bounds built from the raw date strings,
                   // whereas the SQL used inclusive between. A check dated exactly at the start or
                   // end is fetched but is not counted in these slots.
                   DataRow[] dtmArr = dtbResult.Select(@"pregnancyearlycheck_dat > '" + p_strStartDate + "' and pregnancyearlycheck_dat < '"+p_strEndDate+"'");
                    if (dtmArr!=null)
                    {
                        p_intPageCountArr[0] = dtmArr.Length;
                    }
                    // The low counts add a result below 90 to the same date test. A null result
                    // does not satisfy the comparison and is not counted.
                    dtmArr = dtbResult.Select(@"pregnancyearlycheck_dat > '" + p_strStartDate + "' and pregnancyearlycheck_dat < '" + p_strEndDate + "' and pregnancyearlycheckresult_int < 90");
                    if (dtmArr!=null)
                    {
                        p_intPageCountArr[1] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select(@"pregnancymetakinesischeck_dat > '" + p_strStartDate + "' and pregnancymetakinesischeck_dat < '" + p_strEndDate + "'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[2] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select(@"pregnancymetakinesischeck_dat > '" + p_strStartDate + "' and pregnancymetakinesischeck_dat < '" + p_strEndDate + "' and pregnancymetakicheckresult_int < 90");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[3] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select(@"pregnancylatercheck_dat > '" + p_strStartDate + "' and pregnancylatercheck_dat < '" + p_strEndDate + "'");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[4] = dtmArr.Length;
                    }
                    dtmArr = dtbResult.Select(@"pregnancylatercheck_dat > '" + p_strStartDate + "' and pregnancylatercheck_dat < '" + p_strEndDate + "' and pregnancylatercheckresult_int < 90");
                    if (dtmArr != null)
                    {
                        p_intPageCountArr[5] = dtmArr.Length;
                    }
               }
           }
           catch (Exception objE)
           {
               //------------------------------------------
               //写入出错日志
               jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
               objLogger.LogError(objE);
               objLogger = null;
               //------------------------------------------------
           }
           finally
           {
               p_strEndDate = null;
               p_strStartDate = null;
           }
           return lngRes;
        }
        /// <summary>
        /// 获取产后42天访视血红蛋白检查人数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate"></param>
        /// <param name="p_strEndDate"></param>
        /// <param name="p_intPageCountArr">p_intPageCountArr[0]-产后访视人数,p_intPageCountArr[1]-血红蛋白低于90人数</param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngGetXssChecked42(IPrincipal p_objPrincipal, string p_strStartDate, string p_strEndDate,
            out int[] p_intPageCountArr)
        {
            // The array stays null when no 42-day visit falls in the period.
            p_intPageCountArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDate) ||
                string.IsNullOrEmpty(p_strEndDate))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ",
             "m_lngGetBirthInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // One row per active 42-day mother's visit in the inclusive period, with its
                // hemoglobin value.
                string strSQL = @"select a.interviewdate_dat, a.haemoglobin_int
  from t_cs_postpartum42day_lywm a
 where a.status_int = 1
   and a.interviewdate_dat between ? and ?";
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                pobjHrsSvc.CreateDatabaseParameter(2, out pobjParameter);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = Convert.ToDateTime(p_strStartDate);
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = Convert.ToDateTime(p_strEndDate);
                DataTable dtbResult = null;
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out dtbResult, pobjParameter);
                if (lngRes>0 && dtbResult!=null && dtbResult.Rows.Count>0)
                {
                    p_intPageCountArr = new int[2];
                    // [0] is every visit row. A woman with two visits in the period counts twice.
                    p_intPageCountArr[0] = dtbResult.Rows.Count;
                    // [1] counts values in the open range 0 to 90, so a zero or missing value is
                    // not counted as low.
                    DataRow[] dtmArr = dtbResult.Select("haemoglobin_int > 0 and haemoglobin_int < 90");
                    if (dtmArr!=null)
                    {
                        p_intPageCountArr[1] = dtmArr.Length;
                    }
                }
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strEndDate = null;
                p_strStartDate = null;
            }
            return lngRes;
        }
        #endregion

        #region 慢性病统计
        /// <summary>
        /// 慢性病3个月内需要随访人员
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDat"></param>
        /// <param name="p_strEndDat"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete()]
        public long m_lngQueryChronicNeedVisits(IPrincipal p_objPrincipal, string p_strStartDat, string p_strEndDat,
            out DataTable p_dtResult)
        {
            // The table stays null on every early exit.
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strStartDat) ||
                string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }
            lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsReportBrowserServ", "m_lngQueryChronicNeedVisits");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // Lists active chronic-disease entries of residents whose status is active and whose
            // move-out and death flags equal 1, with contact details, disease name and sex name.
            // It keeps only those with none of four contacts in the period: a completed scheme
            // check, an outpatient case record, an inpatient first-illness note linked through the
            // relation and register tables, or a chronic SOAP record.
            string strSQL = @"select t.inhabitantid_chr,
       a.inhabitantname_vchr,
       a.birthdate_dat,
       a.fixphone_vchr,
       a.linkaddress_vchr,
       t1.dictname_vchr chronicdisease,
       t2.dictname_vchr sexname
  from t_cs_chronicemain t
 inner join t_cs_inhabitantrecord a on a.inhabitantcode_chr =
                                       t.inhabitantid_chr
                                   and a.status_int = 1
                                   and a.moveout_int = 1
                                   and a.death_int = 1
  left outer join t_cs_dict t1 on t.chroniceid_int = t1.dictseqid_chr
  left outer join t_cs_dict t2 on a.sex_int = t2.dictseqid_chr
 where t.status_int = 1
   and not exists (select 1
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
           and h.checkdate_dat between ? and ?)";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService pobjHrsSvc = new Base.HRPService.clsHRPTableService();
                IDataParameter[] pobjParameter = null;
                // The eight parameters are four start/end pairs in placeholder order. Pair 0-1
                // requires the check scheme to start strictly after the start date and end
                // strictly before the end date; pairs 2-3, 4-5 and 6-7 are inclusive between
                // ranges on the outpatient, inpatient relation and SOAP dates.
                pobjHrsSvc.CreateDatabaseParameter(8, out pobjParameter);
                // Both dates are parsed once inside the try block. A string that does not parse is
                // logged and the privilege status is returned with a null table.
                DateTime dtmStart = Convert.ToDateTime(p_strStartDat);
                DateTime dtmEnd = Convert.ToDateTime(p_strEndDat);
                pobjParameter[0].DbType = DbType.DateTime;
                pobjParameter[0].Value = dtmStart;
                pobjParameter[1].DbType = DbType.DateTime;
                pobjParameter[1].Value = dtmEnd;
                pobjParameter[2].DbType = DbType.DateTime;
                pobjParameter[2].Value = dtmStart;
                pobjParameter[3].DbType = DbType.DateTime;
                pobjParameter[3].Value = dtmEnd;
                pobjParameter[4].DbType = DbType.DateTime;
                pobjParameter[4].Value = dtmStart;
                pobjParameter[5].DbType = DbType.DateTime;
                pobjParameter[5].Value = dtmEnd;
                pobjParameter[6].DbType = DbType.DateTime;
                pobjParameter[6].Value = dtmStart;
                pobjParameter[7].DbType = DbType.DateTime;
                pobjParameter[7].Value = dtmEnd;
                // The table comes straight from the service's out argument, and the service status
                // becomes the method's result.
                lngRes = pobjHrsSvc.lngGetDataTableWithParameters(strSQL, out p_dtResult, pobjParameter);
                pobjParameter = null;
                pobjHrsSvc = null;
            }
            catch (Exception objE)
            {
                //------------------------------------------
                //写入出错日志
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objE);
                objLogger = null;
                //------------------------------------------------
            }
            finally
            {
                p_strStartDat = null;
                p_strEndDat = null;
            }
            return lngRes;
        }
        #endregion
    }
}
