/*
 * Read-only lookups over the LIS, order, sample and report tables. The methods share no state and
 * none calls another. Each one builds SQL text with positional ? placeholders, creates its own
 * clsHRPTableService, and fills an IDataParameter array in exactly the placeholder order. It then
 * runs lngGetDataTableWithParameters into a DataTable and maps the rows into out parameters, value
 * objects or collections, often keeping only the first row or removing duplicate IDs. Where a list
 * of IDs is given, one OR term is appended to the text and one parameter to the array for each
 * extra ID, so the two must grow together. Exceptions are caught and logged through clsLogText
 * rather than rethrown, and the long returned is the service's result, or a fixed value on an
 * early exit.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.Data;

using jalmeDor.Base.HRPService;
using jalmeDor.Lis.ValueObject;
using jalmeDor.Pe.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Mt.Lis.Utility
{
    /// <summary>
    /// 功能描述  ：Lis对外提供的共用服务功能类
    /// </summary>
    public class clsLisInterfacePubQuery_Serv
    {
        #region 医嘱日期查询

        /// <summary>方法功能说明：根据病人履行医嘱ID 查询该医嘱最后日期
        /// 输入参数：p_RegisterID 病人挂号ID
        /// 输出参数：dt 检查列表
        /// </summary>
        public long lngGetDateByRegisterId(string p_RegisterID, out DataTable dt, string p_HjalririaID, out string confirm_dat, string orderid)
        {
            // Holds the service result of the last query that finished. It stays 0 if the first
            // query throws before it assigns.
            long returnValue = 0;
            dt = null;
            DataTable ldt_date = null;
            confirm_dat = "";
            string p_SQL_TEST = "";
            string p_SQL_ORDER = "";
            // Only the two hjalriria IDs tested here set the SQL texts. For any other ID both
            // p_SQL_TEST and p_SQL_ORDER stay empty strings.
            if (p_HjalririaID == "0000572")
            {
                // Both hjalriria branches share the same date query. The order query differs by
                // hjalriria in the dosetypename_chr value it matches, and one branch also excludes
                // a named item.
                p_SQL_TEST = "select t.postdate_dat from t_opr_bih_order t where t.confirm_dat is not null and t.registerid_chr=? and  t.status_int=2 and   t.orderid_chr=?  and t.hjalririaid_chr=? order by t.postdate_dat desc";
                p_SQL_ORDER = "select t.orderid_chr from t_opr_bih_order t where t.registerid_chr=? and  (t.status_int=2 or t.status_int=5) and t.dosetypename_chr='化验'  and  t.postdate_dat= to_date(?,'yyyy-mm-dd hh24:mi:ss')  and t.hjalririaid_chr=?";
            }

            else if (p_HjalririaID == "0000912")
            {
                p_SQL_TEST = "select t.postdate_dat from t_opr_bih_order t where t.confirm_dat is not null and t.registerid_chr=? and  t.status_int=2 and   t.orderid_chr=?  and t.hjalririaid_chr=? order by t.postdate_dat desc";
                p_SQL_ORDER = "select t.orderid_chr from t_opr_bih_order t where t.registerid_chr=? and  (t.status_int=2 or t.status_int=5) and t.dosetypename_chr='检验' and t.name_vchr<>'葡萄糖测定（病区）' and  t.postdate_dat= to_date(?,'yyyy-mm-dd hh24:mi:ss')  and t.hjalririaid_chr=?";
            }

            // The service object is local to this call. The finally block only drops the reference
            // and does nothing else to it.
            clsHRPTableService lobjHRPTableService = null;
            try
            {
                IDataParameter[] lcolParameters = null;
                lobjHRPTableService = new clsHRPTableService();
                // Parameter order follows the placeholders in p_SQL_TEST: registration ID, order
                // ID, hjalriria ID. The second query reuses the order registration ID, date text,
                // hjalriria ID.
                lobjHRPTableService.CreateDatabaseParameter(3, ref lcolParameters);
                lcolParameters[0].Value = p_RegisterID;
                lcolParameters[1].Value = orderid;
                lcolParameters[2].Value = p_HjalririaID;
                // p_SQL_TEST sorts by postdate_dat descending, so row 0 is the latest posted,
                // confirmed order with status 2 for this registration, order ID and hjalriria.
                returnValue = lobjHRPTableService.lngGetDataTableWithParameters(p_SQL_TEST, ref ldt_date, lcolParameters);
                DataTable dt_1 = ldt_date;
                // confirm_dat receives the latest post date as text. If the first query returns no
                // rows, Rows[0] throws and the catch logs it. dt then stays null and returnValue
                // keeps the first query's result.
                confirm_dat = dt_1.Rows[0]["postdate_dat"].ToString();
                IDataParameter[] lcolParameters2 = null;
                lobjHRPTableService.CreateDatabaseParameter(3, ref lcolParameters2);
                lcolParameters2[0].Value = p_RegisterID;
                // The date goes back into SQL as the text that ToString produced, and to_date
                // parses it with 'yyyy-mm-dd hh24:mi:ss'. The two layouts must agree for the
                // second query to match any rows.
                lcolParameters2[1].Value = dt_1.Rows[0]["postdate_dat"].ToString();
                lcolParameters2[2].Value = p_HjalririaID;
                // dt receives the order IDs posted at exactly that moment for the same
                // registration and hjalriria. They have status 2 or 5 and the dose type name that
                // the branch chose.
                returnValue = lobjHRPTableService.lngGetDataTableWithParameters(p_SQL_ORDER, ref dt, lcolParameters2);
            }
            catch (Exception objEx)
            {
                // Errors are logged and not rethrown. Callers see a failure only through the
                // return value and through outputs left null or empty.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                lobjHRPTableService = null;
            }
            return returnValue;
        }

        /// <summary>方法功能说明：根据病人处方医嘱返回医生历史记录 输入参数：p_RegisterID 病人挂号ID
        /// </summary>
        /// <param name="p_RegisterID">病人挂号ID</param>
        /// <param name="dt"></param>
        /// <param name="p_HjalririaID"></param>
        /// <param name="confirm_dat"></param>
        /// <returns></returns>
        public long lngGetHistoryDate(string p_RegisterID, out DataTable dt, string p_HjalririaID, string confirm_dat)
        {
            dt = null;
            long returnValue = 0;
            // Selects rows of t_bse_lis_mergehisdate with instate_int 0 for one registration and
            // one hjalriria whose confirm_dat equals the given time exactly. confirm_dat must be
            // text in the 'yyyy-mm-dd hh24:mi:ss' layout for to_date to accept it.
            string p_SQL = "select *  from t_bse_lis_mergehisdate t where t.instate_int=0 and t.registerid_vchr=? and t.confirm_dat= to_date(?,'yyyy-mm-dd hh24:mi:ss') and t.hjalririaid_chr=? ";
            clsHRPTableService lobjHRPTableService = null;
            try
            {
                IDataParameter[] lcolParameters = null;
                lobjHRPTableService = new clsHRPTableService();
                // The three parameters follow the placeholders: registration ID, then date text,
                // then hjalriria ID.
                lobjHRPTableService.CreateDatabaseParameter(3, ref lcolParameters);
                lcolParameters[0].Value = p_RegisterID;
                lcolParameters[1].Value = confirm_dat;
                lcolParameters[2].Value = p_HjalririaID;
                // dt stays null if anything before or during this call throws. Otherwise it holds
                // the table the service hands back.
                returnValue = lobjHRPTableService.lngGetDataTableWithParameters(p_SQL, ref dt, lcolParameters);

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                lobjHRPTableService = null;
            }
            return returnValue;
        }

        #endregion

        #region 住院二级库

        /// <summary>申请单位属性处理-信息组装
        /// </summary>
        /// <param name="p_strAppUnitIDArr">申请单位集</param>
        /// <param name="p_strHjalririaId">机构ID</param>
        /// <param name="p_dtProperty">有特殊属性的申请单位集</param>
        /// <param name="p_dtReportID">检验所有项目（包括正常属性、无属性）</param>
        /// <returns>  
        /// </returns>    
        public long m_lngGetUnitPropertyAndReportID(string[] p_strAppUnitIDArr, string p_strHjalririaId,
            out DataTable p_dtProperty, out DataTable p_dtReportID)
        {
            p_dtProperty = null;
            p_dtReportID = null;
            long returnValue = 0;
            // A null or empty unit list returns 0 with both tables null, before any SQL is built,
            // since the OR group needs at least one ID.
            if (p_strAppUnitIDArr == null || p_strAppUnitIDArr.Length == 0)
                return returnValue;

            clsHRPTableService lobjHrpTableService = null;
            try
            {
                //获取特殊计费属性
                string lstrSQL = @"select r.apply_unit_id_chr,
       r.unit_property_id_chr,
       r.priority_num,
       r.value_id_chr,
       p.sample_flag_num,
       p.appl_flag_num
  from t_aid_lis_unit_propert_relate r
 inner join t_aid_lis_unit_property p on p.property_id_chr =
                                         r.unit_property_id_chr
                                     and p.inuse_flag_num = 1 and p.hjalririaid_chr = ?
 inner join t_aid_lis_unit_property_value v on v.vlaue_id_chr =
                                               r.value_id_chr
                                           and v.inuse_flag_num = 1 and v.hjalririaid_chr = ?
 where r.hjalririaid_chr = ? and  (r.apply_unit_id_chr = ?";
                int lintLength = p_strAppUnitIDArr.Length;
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                // One parameter per unit ID plus 3 for the hjalriria ID, used by join p, join v and
                // the where on r. For example, 4 unit IDs give 7 parameters, with the IDs at
                // indexes 3 to 6.
                lobjHrpTableService.CreateDatabaseParameter(lintLength + 3, ref lcolParameters);
                lcolParameters[0].Value = p_strHjalririaId;
                lcolParameters[1].Value = p_strHjalririaId;
                lcolParameters[2].Value = p_strHjalririaId;
                // The first unit ID fills the placeholder already present in the base text. The
                // loop appends one OR term and one parameter for each remaining ID, so the text
                // and the array always hold the same count.
                lcolParameters[3].Value = p_strAppUnitIDArr[0];
                for (int i = 1; i < lintLength; i++)
                {
                    lstrSQL += "\r\n     or r.apply_unit_id_chr = ?";
                    lcolParameters[i + 3].Value = p_strAppUnitIDArr[i];
                }
                // Closes the parenthesis opened by 'and (' in the base text, so the OR group stays
                // balanced.
                lstrSQL += ")";
                // p_dtProperty gets one row per property relation of the listed units, and only
                // where both the property and its value are in use for this hjalriria. Units with
                // no such property are absent.
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref p_dtProperty, lcolParameters);
                // A zero or negative result ends the method here and leaves p_dtReportID null. The
                // second table is filled only after the first query succeeds.
                if (returnValue <= 0)
                    return returnValue;

                //获取所有的
                lstrSQL = @"select a.apply_unit_id_chr,
       a.apply_unit_name_vchr,
       a.sample_type_id_chr,
       b.report_group_id_chr
  from t_aid_lis_apply_unit a
  left outer join t_aid_lis_report_group_detail b on a.apply_unit_id_chr =
                                                     b.apply_unit_id_chr and b.hjalririaid_chr = ?
 where a.status_int = 1 and a.hjalririaid_chr = ? and (a.apply_unit_id_chr = ?";
                // The second query needs only 2 hjalriria parameters, for join b and the where on
                // a, so the unit IDs start at index 2 here rather than 3.
                lobjHrpTableService.CreateDatabaseParameter(lintLength + 2, ref lcolParameters);
                lcolParameters[0].Value = p_strHjalririaId;
                lcolParameters[1].Value = p_strHjalririaId;
                // This follows the first query's pattern shifted down by one: unit ID 0 goes to
                // index 2 and unit ID i to index i + 2. With 4 IDs the array has 6 entries.
                lcolParameters[2].Value = p_strAppUnitIDArr[0];
                for (int i = 1; i < lintLength; i++)
                {
                    lstrSQL += "\r\n    or a.apply_unit_id_chr = ?";
                    lcolParameters[i + 2].Value = p_strAppUnitIDArr[i];
                }
                lstrSQL += ")";
                // The left outer join keeps units that belong to no report group, with
                // report_group_id_chr null. A unit in several groups gives one row per group, and
                // only units with status_int 1 appear.
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref p_dtReportID, lcolParameters);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                lobjHrpTableService = null;
                // Assigning null here clears only this method's copy of the reference. The
                // caller's array is untouched.
                p_strAppUnitIDArr = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 获取条码状态
        /// </summary>
        /// <param name="strSampleId">条码编号</param>
        /// <param name="isStop">是否允许操作</param>
        /// <param name="p_strHosptilId"></param>
        /// <returns></returns>
        public long lngGetSampleStatusInfo(string strSampleId, out bool isStop, string p_strHosptilId)
        {
            isStop = false;
            long returnValue = 0;
            // A null or empty ID returns 0 with isStop false and runs no query.
            if (string.IsNullOrEmpty(strSampleId))
            {
                return returnValue;
            } 
            string lstrSQL = null;
            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // strSampleId is bound to sample_type_id_chr, so the status read here comes from a
                // row of t_aid_lis_sampletype for the given hjalriria.
                lstrSQL = @" select t.status_int
   from t_aid_lis_sampletype t
  where t.sample_type_id_chr = ?
    and t.hjalririaid_chr = ?";
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                lobjHrpTableService.CreateDatabaseParameter(2, ref lcolParameters);
                lcolParameters[0].Value = strSampleId;
                lcolParameters[1].Value = p_strHosptilId;
                DataTable dtStop = null;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtStop, lcolParameters);
                // isStop becomes true only when the first row's status_int prints as exactly "1".
                // Any other status, an empty result or a failed query all leave it false.
                if (returnValue > 0 && dtStop != null && dtStop.Rows.Count > 0)
                {
                    if (dtStop.Rows[0]["status_int"].ToString() == "1")
                    {
                        isStop = true;
                    }
                    else
                    {
                        isStop = false;
                    }
                }
                else
                {
                    isStop = false;
                }
                
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lstrSQL = null;
                lobjHrpTableService = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 获取报告单和条码状态
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strApplicationID"></param>
        /// <param name="p_enuReportStatus"></param>
        /// <param name="p_enuSampleStatus"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetReportAndSampleStatus(IPrincipal p_objPrincipal, string p_strApplicationID,
            out LisReportStatus p_enuReportStatus, out LisSampleStatus p_enuSampleStatus, string p_strHjalririaID)
        {
            // Both statuses start as Invalid. They stay Invalid when the ID is empty, when nothing
            // matches or when the query throws.
            p_enuReportStatus = LisReportStatus.Invalid;
            p_enuSampleStatus = LisSampleStatus.Invalid;
            long returnValue = 0;
            if (string.IsNullOrEmpty(p_strApplicationID))
                return returnValue;

            clsHRPTableService lobjHrpTableService = null;
            try
            {
                //报告状态
                string lstrSQL = @"select a.application_id_chr,
                                       a.status_int reportstatus,
                                       c.status_int samplestatus
                                  from t_opr_lis_app_report a
                                 inner join t_opr_lis_app_sample_relation b on a.application_id_chr = b.application_id_chr
                                                                           and b.hjalririaid_chr = ?
                                 inner join t_opr_lis_sample c on c.sample_id_chr = b.sample_id_chr
                                                              and c.hjalririaid_chr = ?
                                 where a.status_int != 0
                                   and c.status_int != 0
                                   and a.application_id_chr = ?
                                   and a.hjalririaid_chr = ?";
                DataTable dtTemp = null;
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                // The 4 parameters follow placeholder order: hjalriria ID for join b, join c, then
                // the application ID, then the hjalriria ID for a.
                lobjHrpTableService.CreateDatabaseParameter(4, ref lcolParameters);
                lcolParameters[0].Value = p_strHjalririaID;
                lcolParameters[1].Value = p_strHjalririaID;
                lcolParameters[2].Value = p_strApplicationID;
                lcolParameters[3].Value = p_strHjalririaID;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // Only the first row is read. The SQL has no order by, so with several samples
                    // it is not fixed which sample's status is returned.
                    DataRow dr = dtTemp.Rows[0];
                    int intStatus = 0;
                    // int.TryParse leaves intStatus at 0 when the text is not a number. Casting an
                    // int to an enum succeeds for any value, including values the enum does not
                    // name.
                    int.TryParse(dr["reportstatus"].ToString(), out intStatus);
                    p_enuReportStatus = (LisReportStatus)intStatus;
                    int.TryParse(dr["samplestatus"].ToString(), out intStatus);
                    p_enuSampleStatus = (LisSampleStatus)intStatus;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                lobjHrpTableService = null;
                p_strApplicationID = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 获取报告单和条码状态.
        /// 在根据医嘱ID查询不到申请单的情况下查询。
        /// 查询医嘱附属的报告的状态，这些报告可能对应多个条码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strOrderExcuteID"></param>
        /// <param name="p_enuReportStatus"></param>
        /// <param name="p_enuSampleStatus"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public long m_lngGetReportAndSampleStatusByOrderExcudeID(IPrincipal p_objPrincipal, string p_strOrderExcuteID,
          out LisReportStatus p_enuReportStatus, out LisSampleStatus p_enuSampleStatus, string p_strHjalririaID)
        {
            // Uses the same outputs and fallback rules as m_lngGetReportAndSampleStatus. Here the
            // application is reached through t_opr_lis_attachrelation instead of by its own ID.
            p_enuReportStatus = LisReportStatus.Invalid;
            p_enuSampleStatus = LisSampleStatus.Invalid;
            long returnValue = 0;
            if (string.IsNullOrEmpty(p_strOrderExcuteID))
                return returnValue;

            clsHRPTableService lobjHrpTableService = null;
            try
            {
                //报告状态
                string lstrSQL = @"select a.application_id_chr,
                                       a.status_int reportstatus,
                                       c.status_int samplestatus
                                  from t_opr_lis_app_report a
                                 inner join t_opr_lis_app_sample_relation b on a.application_id_chr = b.application_id_chr
                                                                           and b.hjalririaid_chr = ?
                                 inner join t_opr_lis_sample c on c.sample_id_chr = b.sample_id_chr
                                                              and c.hjalririaid_chr = ?
                                 where a.status_int != 0
                                   and c.status_int != 0
                                   and a.hjalririaid_chr = ?
                                   and exists (select 1
                                          from t_opr_lis_attachrelation d
                                         where d.application_id_chr = a.application_id_chr
                                           and d.sysfrom_int = 2
                                           and d.status_int = 1
                                           and d.sourceitemid_vchr = ?
                                           and d.hjalririaid_chr = ?)";
                DataTable dtTemp = null;
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                // Parameter order: hjalriria ID for b, c and a, then the source item ID, then the
                // hjalriria ID inside the exists subquery.
                lobjHrpTableService.CreateDatabaseParameter(5, ref lcolParameters);
                lcolParameters[0].Value = p_strHjalririaID;
                lcolParameters[1].Value = p_strHjalririaID;
                lcolParameters[2].Value = p_strHjalririaID;
                lcolParameters[3].Value = p_strOrderExcuteID;
                lcolParameters[4].Value = p_strHjalririaID;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // When several applications or samples match, only row 0 is read and the rest
                    // are ignored. With no order by, which row comes first is not fixed.
                    DataRow dr = dtTemp.Rows[0];
                    int intStatus = 0;
                    int.TryParse(dr["reportstatus"].ToString(), out intStatus);
                    p_enuReportStatus = (LisReportStatus)intStatus;
                    int.TryParse(dr["samplestatus"].ToString(), out intStatus);
                    p_enuSampleStatus = (LisSampleStatus)intStatus;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                lobjHrpTableService = null;
                p_strOrderExcuteID = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 根据医嘱字典ID收集申请单位字典
        /// </summary>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_objAppOrderdicVOArr">申请单位字典树信息</param>
        /// <param name="p_dicAppUnitName">申请单位名字典</param>
        /// <returns></returns>
        public long m_lngBuildAppUnitOrderdicID(string p_strHjalririaID, ref clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr,
            out Dictionary<string, string> p_dicAppUnitName, out List<string> p_lstOrderDicName)
        {
            // Both collections are created before any check, so callers get empty, non-null
            // containers even on an early return or a failure.
            p_dicAppUnitName = new Dictionary<string, string>();
            p_lstOrderDicName = new List<string>();
            long returnValue = 0;
            // A null or empty array returns 0 without touching the collections further.
            if (p_objAppOrderdicVOArr == null || p_objAppOrderdicVOArr.Length == 0)
                return returnValue;
            //取出医嘱字典列表
            List<string> lcolOrderdicID = new List<string>();
            foreach (clsAppUnitOrderdicID_VO objVO in p_objAppOrderdicVOArr)
            {
                // Every element's m_strNewApplID is set to its m_strApplID here, before the query
                // runs. This happens even when the query later fails or finds nothing.
                objVO.m_strNewApplID = objVO.m_strApplID;
                // Distinct dictionary IDs are collected in first-seen order. For example, VOs with
                // IDs A, B, A give [A, B], and that order fixes both the OR terms and the
                // parameter order.
                if (!lcolOrderdicID.Contains(objVO.m_strOrderdicID))
                {
                    lcolOrderdicID.Add(objVO.m_strOrderdicID);
                }
            }
            if (lcolOrderdicID.Count <= 0)
            {
                returnValue = 1;
                return returnValue;
            }
            clsHRPTableService lobjHrpTableService=null;
            try
            {
                string lstrSQL = @"select a.orderdicid_chr,
       a.lisapplyunitid_chr,
       a.name_chr,
       b.apply_unit_name_vchr
  from t_bse_bih_orderdic a, t_aid_lis_apply_unit b
 where a.lisapplyunitid_chr = b.apply_unit_id_chr
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and (a.orderdicid_chr = ?";
                // Adds one OR term for each distinct ID after the first. With [A, B] the text ends
                // in '(a.orderdicid_chr = ? or a.orderdicid_chr = ?)' and 4 parameters are
                // created.
                for (int i = 1; i < lcolOrderdicID.Count; i++)
                {
                    lstrSQL += " or a.orderdicid_chr = ?";
                }
                lstrSQL += ")";

                DataTable dtTemp = null;
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                // 2 hjalriria parameters come first, then one per distinct dictionary ID, in the
                // same order as the OR terms.
                lobjHrpTableService.CreateDatabaseParameter(lcolOrderdicID.Count + 2, ref lcolParameters);
                lcolParameters[0].Value = p_strHjalririaID;
                lcolParameters[1].Value = p_strHjalririaID;
                for (int i = 0; i < lcolOrderdicID.Count; i++)
                {
                    lcolParameters[i + 2].Value = lcolOrderdicID[i];
                }
                // Each row pairs a dictionary entry with its apply unit through
                // lisapplyunitid_chr. The inner join drops entries whose unit has no row for this
                // hjalriria.
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    DataRow[] drsTemp = null;
                    clsAppUnitOrderdicID_VO objVO = null;
                    string lstrAppUnitName = null;
                    // The loop walks the caller's array rather than the table and updates each VO
                    // in place. The ref array itself is never replaced.
                    for (int i = 0; i < p_objAppOrderdicVOArr.Length; i++)
                    {
                        objVO = p_objAppOrderdicVOArr[i];
                        drsTemp = dtTemp.Select("orderdicid_chr = '" + objVO.m_strOrderdicID + "'");
                        // A VO whose dictionary ID has no row is left as it is and adds nothing to
                        // either output.
                        if (drsTemp == null || drsTemp.Length == 0)
                            continue;
                        // An existing m_strAppUnitID is kept. Only an empty one is filled, from
                        // the first matching row.
                        if (string.IsNullOrEmpty(objVO.m_strAppUnitID))
                        {
                            objVO.m_strAppUnitID = drsTemp[0]["lisapplyunitid_chr"].ToString().Trim();
                        }
                        // The dictionary name is trimmed of whitespace and then of '*' at both
                        // ends, so ' **CBC* ' becomes 'CBC'. Each name is added once, in
                        // first-seen order.
                        lstrAppUnitName = drsTemp[0]["name_chr"].ToString().Trim().Trim(new char[] { '*' });
                        if (!p_lstOrderDicName.Contains(lstrAppUnitName))
                        {
                            p_lstOrderDicName.Add(lstrAppUnitName);                            
                        }
                        lstrAppUnitName = drsTemp[0]["apply_unit_name_vchr"].ToString().Trim();
                        // The unit name map is keyed by the VO's unit ID and holds the unit name
                        // from the matching row. When several VOs share a unit ID, the first one
                        // processed sets the name.
                        if (!p_dicAppUnitName.ContainsKey(objVO.m_strAppUnitID))
                        {
                            p_dicAppUnitName.Add(objVO.m_strAppUnitID, lstrAppUnitName);
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService=null;
            }
            return returnValue;
        }

        /// <summary>
        /// 根据医嘱ID返回申请字典
        /// </summary>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_strOrderID">医嘱ID</param>
        /// <param name="p_objAppOrderdicVOArr">申请单位字典树</param>
        /// <param name="p_dicAppIDSampleIDRelation">申请单关联条码信息</param>
        /// <param name="p_dicSampleStatus">条码状态集</param>
        /// <returns></returns>
        public long m_lngGetAppUnitOrderdicByOrderID(string p_strHjalririaID, string p_strOrderID,
            out clsAppUnitOrderdicID_VO[] p_objAppOrderdicVOArr, out Dictionary<string, string> p_dicAppIDSampleIDRelation, 
            out Dictionary<string, LisSampleStatus> p_dicSampleStatus)
        {
            // All three outputs stay null unless the query returns at least one row.
            p_objAppOrderdicVOArr = null;
            p_dicAppIDSampleIDRelation = null;
            p_dicSampleStatus = null;
            long returnValue = 0;
            if (string.IsNullOrEmpty(p_strOrderID))
            {
                return returnValue;
            }
            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // Joins active attach relations with sysfrom_int 1 for the given source item to
                // their samples, excluding samples with status 0. An application with several
                // samples gives one row per sample.
                string lstrSQL = @"select a.sysfrom_int,
       a.sourceitemid_vchr,
       a.sourceextensionid_vchr,
       a.orderdicid_chr,
       a.apply_unit_id_chr,
       a.application_id_chr,
       b.sample_id_chr,
       c.status_int
  from t_opr_lis_attachrelation      a,
       t_opr_lis_app_sample_relation b,
       t_opr_lis_sample              c
 where a.status_int = 1
   and a.sysfrom_int = 1
   and a.application_id_chr = b.application_id_chr
   and b.sample_id_chr = c.sample_id_chr
   and c.status_int <> 0
   and a.sourceitemid_vchr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?";
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                lobjHrpTableService.CreateDatabaseParameter(4, ref lcolParameters);
                // The source item ID fills the first placeholder. The hjalriria ID then fills the
                // filters on a, b and c in that order.
                lcolParameters[0].Value = p_strOrderID;
                lcolParameters[1].Value = p_strHjalririaID;
                lcolParameters[2].Value = p_strHjalririaID;
                lcolParameters[3].Value = p_strHjalririaID;
                DataTable dtTemp = null;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    int intRecCount = dtTemp.Rows.Count;
                    // The array has one slot per row, so an application that appears on several
                    // rows yields several VOs with the same m_strApplID.
                    p_objAppOrderdicVOArr = new clsAppUnitOrderdicID_VO[intRecCount];
                    p_dicAppIDSampleIDRelation = new Dictionary<string, string>();
                    p_dicSampleStatus = new Dictionary<string, LisSampleStatus>();
                    clsAppUnitOrderdicID_VO objVO = null;
                    DataRow dr = null;
                    string lstrSampleID = "";
                    for (int i = 0; i < intRecCount; i++)
                    {
                        dr = dtTemp.Rows[i];
                        objVO = new clsAppUnitOrderdicID_VO();
                        objVO.m_strApplID = dr["application_id_chr"].ToString().Trim();
                        objVO.m_strAppUnitID = dr["apply_unit_id_chr"].ToString().Trim();
                        objVO.m_strOrderdicID = dr["orderdicid_chr"].ToString().Trim();
                        lstrSampleID = dr["sample_id_chr"].ToString().Trim();
                        // Only the first sample seen for each application goes into the relation
                        // map. Later rows for that application leave the entry as it is.
                        if (!p_dicAppIDSampleIDRelation.ContainsKey(objVO.m_strApplID))
                        {
                            p_dicAppIDSampleIDRelation.Add(objVO.m_strApplID, lstrSampleID);
                        }
                        // Each sample's status is recorded once, from the first row that carries
                        // it. Non-numeric text parses to 0 before the enum cast.
                        if (!p_dicSampleStatus.ContainsKey(lstrSampleID))
                        {
                            int intStatus = 0;
                            int.TryParse(dr["status_int"].ToString(), out intStatus);
                            p_dicSampleStatus.Add(lstrSampleID, (LisSampleStatus)intStatus);
                        }
                        p_objAppOrderdicVOArr[i] = objVO;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 根据申请ID返回申请单信息
        /// </summary>
        /// <param name="p_strApplicationID">申请ID</param>
        /// <param name="p_objLisAppInfo">申请单信息</param>
        /// <param name="p_strSampleID">返回条码编号，可能为空</param>
        /// <param name="p_strSampleCheckContent">条码实验信息，可能为空</param>
        /// <param name="p_strSampleChargeInfo">条码收费信息，可能为空</param>
        /// <returns></returns>
        public long m_lngQueryApplInfo(string p_strApplicationID, out clsLISAppInfo_VO p_objLisAppInfo,
            out string p_strSampleID, out string p_strSampleCheckContent, out string p_strSampleChargeInfo)
        {
            // All four outputs stay null when nothing matches or the query throws. The ID is not
            // checked, so a null or empty value is passed straight to the database.
            p_objLisAppInfo = null;
            p_strSampleID = null;
            p_strSampleCheckContent = null;
            p_strSampleChargeInfo = null;
            long returnValue = 0;
            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // Returns only applications with pstatus_int above 0 that are joined to a sample
                // with status_int above 0. The join has no hjalriria filter.
                string lstrSQL = @"select a.application_id_chr,
       a.modify_dat,
       a.operator_id_chr,
       a.oringin_dat,
       a.form_no_chr,
       a.emergency_int,
       a.check_content_vchr,
       a.charge_info_vchr,
       a.orderunitrelation_vchr,
       a.sample_type_id_chr,
       a.app_samplestatus,
       a.summary_vchr,
       a.printed_num,
       a.printed_date,
       a.pstatus_int,
       c.sample_id_chr,
       c.check_content_vchr samplecheck_content,
       c.charge_info_vchr sample_charge_info
  from t_opr_lis_application a
 inner join t_opr_lis_app_sample_relation b on b.application_id_chr =
                                               a.application_id_chr
 inner join t_opr_lis_sample c on c.sample_id_chr = b.sample_id_chr
                              and c.status_int > 0
 where a.pstatus_int > 0
   and a.application_id_chr = ?";
                DataTable dtTemp = null;
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                lobjHrpTableService.CreateDatabaseParameter(1, ref lcolParameters);
                lcolParameters[0].Value = p_strApplicationID;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // Only the first row is used. If the application has several samples, the
                    // sample outputs come from that row alone.
                    DataRow dr = dtTemp.Rows[0];
                    p_objLisAppInfo = new clsLISAppInfo_VO();
                    // A non-null date is parsed from its string form and rewritten as 'yyyy-MM-dd
                    // HH:mm:ss'; for example, a time of 9 hours 5 minutes ends in ' 09:05:00'.
                    // DBNull becomes an empty string.
                    p_objLisAppInfo.m_strModify_DAT = dr["modify_dat"] != DBNull.Value ? Convert.ToDateTime(dr["modify_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    p_objLisAppInfo.m_strOPERATOR_ID_CHR = dr["operator_id_chr"].ToString().Trim();
                    p_objLisAppInfo.m_strORINGIN_DAT = dr["oringin_dat"] != DBNull.Value ? Convert.ToDateTime(dr["oringin_dat"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    p_objLisAppInfo.m_strFORM_NO_CHR = dr["form_no_chr"].ToString().Trim();
                    // int.TryParse writes straight into the VO field and leaves 0 when the text is
                    // not a number.
                    int.TryParse(dr["emergency_int"].ToString(), out p_objLisAppInfo.m_intEMERGENCY_INT);
                    p_objLisAppInfo.m_strCHECK_CONTENT_VCHR = dr["check_content_vchr"].ToString().Trim();
                    p_objLisAppInfo.m_strChargeInfo = dr["charge_info_vchr"].ToString().Trim();
                    p_objLisAppInfo.m_strORDERUNITRELATION_VCHR = dr["orderunitrelation_vchr"].ToString().Trim();
                    p_objLisAppInfo.m_strSAMPLE_TYPE_ID_CHR = dr["sample_type_id_chr"].ToString().Trim();
                    p_objLisAppInfo.m_strAPP_SAMPLESTATUS = dr["app_samplestatus"].ToString().Trim();
                    p_objLisAppInfo.m_strSUMMARY_VCHR = dr["summary_vchr"].ToString().Trim();
                    p_objLisAppInfo.m_strApp_PRINTED_DATE = dr["printed_date"] != DBNull.Value ? Convert.ToDateTime(dr["printed_date"].ToString()).ToString("yyyy-MM-dd HH:mm:ss") : "";
                    int.TryParse(dr["printed_num"].ToString(), out p_objLisAppInfo.m_intPRINTED_NUM);
                    // The status is set to HasSend for every application found; no status column
                    // is read for it.
                    p_objLisAppInfo.m_enuAppStatus = LisAppStatus.HasSend;
                    // The sample ID, check content and charge info come from table c. They are
                    // read separately from the application's own check_content_vchr and
                    // charge_info_vchr above.
                    p_strSampleID = dr["sample_id_chr"].ToString().Trim();
                    p_strSampleCheckContent = dr["samplecheck_content"].ToString().Trim();
                    p_strSampleChargeInfo = dr["sample_charge_info"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 通过申请单ID，查询申请单采血单位
        /// </summary>
        /// <param name="p_strApplIDArr">申请ID集</param>
        /// <param name="p_objApplSampleTypeIDArr">申请单绑定的采血单位信息</param>
        public long m_lngGetApplicationSampleType(string[] p_strApplIDArr, out clsApplSampleType_VO[] p_objApplSampleTypeIDArr)
        {
            p_objApplSampleTypeIDArr = null;
            long returnValue = 0;
            // A null or empty ID array returns 0 and leaves the output null.
            if (p_strApplIDArr == null || p_strApplIDArr.Length == 0)
                return returnValue;

            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // The base text ends with an open parenthesis and a line break. The loop appends '
                // or ...' terms after it and the closing parenthesis follows.
                string lstrSQL = @"select a.sample_id_chr, a.sample_type_id_chr
  from t_opr_lis_sample              a,
       t_opr_lis_app_sample_relation b,
       t_opr_lis_application         c
 where c.application_id_chr = b.application_id_chr
   and b.sample_id_chr = a.sample_id_chr
   and c.pstatus_int > 0
   and (c.application_id_chr = ?
";
                for(int i=1; i<p_strApplIDArr.Length;i++)
                {
                    lstrSQL += " or c.application_id_chr = ?";
                }
                lstrSQL += ")";
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                // There is one parameter per application ID, in array order, matching the first
                // placeholder and then each appended OR term. For example, 3 IDs give 3
                // parameters.
                lobjHrpTableService.CreateDatabaseParameter(p_strApplIDArr.Length, ref lcolParameters);
                for (int i = 0; i < p_strApplIDArr.Length; i++)
                {
                    lcolParameters[i].Value = p_strApplIDArr[i];
                }
                DataTable dtTemp = null;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    int intRecCount = dtTemp.Rows.Count;
                    DataRow dr = null;
                    clsApplSampleType_VO objVO = null;
                    List<clsApplSampleType_VO> colTemp = new List<clsApplSampleType_VO>();
                    for (int i = 0; i < intRecCount; i++)
                    {
                        dr = dtTemp.Rows[i];
                        objVO = new clsApplSampleType_VO();
                        objVO.m_strApplicationID = dr["sample_id_chr"].ToString().Trim();
                        // Rows with an empty sample_id_chr are skipped, so the output can hold
                        // fewer entries than the table has rows.
                        if (string.IsNullOrEmpty(objVO.m_strApplicationID))
                            continue;
                        objVO.m_strSampleTypeID = dr["sample_type_id_chr"].ToString().Trim();
                        colTemp.Add(objVO);
                    }
                    // The output stays null when no rows come back, but becomes an empty array
                    // when every row was skipped.
                    p_objApplSampleTypeIDArr = colTemp.ToArray();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService = null;
                p_strApplIDArr = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 通过发票号，查询相关的申请单号
        /// </summary>
        /// <param name="p_strInvoiceNo"></param>
        /// <param name="p_strSampleIDArr">申请单号集</param>
        /// <returns></returns>
        public long m_lngGetApplIDByInvoiceNo(string p_strInvoiceNo, out string[] p_strSampleIDArr)
        {
            p_strSampleIDArr = null;
            long returnValue = 0;
            // An empty invoice number returns 0 with a null output.
            if (string.IsNullOrEmpty(p_strInvoiceNo))
                return returnValue;

            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // The joins run from the invoice to its recipe relation, then to active, charged
                // attach relations with sysfrom_int 1, then to samples with status above 0.
                // distinct covers all three columns, so an application appears once for each of
                // its samples.
                string lstrSQL = @"select distinct c.application_id_chr, e.sample_id_chr, a.invoiceno_vchr
  from t_opr_outpatientrecipeinv     a,
       t_opr_reciperelation          b,
       t_opr_lis_attachrelation      c,
       t_opr_lis_app_sample_relation d,
       t_opr_lis_sample              e
 where a.outpatrecipeid_chr = b.seqid
   and b.outpatrecipeid_chr = c.sourceitemid_vchr
   and c.sysfrom_int = 1
   and c.chargestatus_int = 1
   and c.status_int = 1
   and d.application_id_chr = c.application_id_chr
   and d.sample_id_chr = e.sample_id_chr
   and e.status_int > 0
   and a.invoiceno_vchr = ?";
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                lobjHrpTableService.CreateDatabaseParameter(1, ref lcolParameters);
                lcolParameters[0].Value = p_strInvoiceNo;
                DataTable dtTemp = null;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    List<string> colTemp = new List<string>();
                    string lstrAppID = null;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        // Only the application ID column is used. Repeats caused by several
                        // samples collapse here, first-seen order is kept and empty IDs are
                        // dropped.
                        lstrAppID = dtTemp.Rows[i]["application_id_chr"].ToString().Trim();
                        if (string.IsNullOrEmpty(lstrAppID))
                            continue;
                        if (!colTemp.Contains(lstrAppID))
                        {
                            colTemp.Add(lstrAppID);
                        }
                    }
                    // The output array holds these distinct application IDs.
                    p_strSampleIDArr = colTemp.ToArray();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService = null;
                p_strInvoiceNo = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 根据病人信息取检验报告
        /// </summary>
        /// <param name="p_strHjalririaID">机构ID</param>
        /// <param name="p_strInPatientNO">病人住院号</param>
        /// <param name="p_strInHjalririaDate">入院时间</param>
        /// <param name="p_strOutHjalririaDate">出院时间</param>
        /// <param name="p_objResultArr">返回检验报告</param>
        public long m_lngGetPatientReport(string p_strHjalririaID, string p_strInPatientNO,
            string p_strInHjalririaDate, string p_strOutHjalririaDate, out clsLISPatientCheckResultInfoVO[] p_objResultArr)
        {
            p_objResultArr = null;
            long returnValue = 0;
            // The inpatient number and admission date are required. Without either, the method
            // returns 0 and a null array.
            if (string.IsNullOrEmpty(p_strInPatientNO) || string.IsNullOrEmpty(p_strInHjalririaDate))
            {
                return returnValue;                
            }
            if (string.IsNullOrEmpty(p_strOutHjalririaDate))
            {
                // A missing discharge date is replaced by the current local time in the to_date
                // layout, so the range runs from admission until now.
                p_strOutHjalririaDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            }
            string lstrSQL = null;
            string lstrSQLResult = null;
            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // Reports must have status_int 3, and the sample's appl_dat must fall between the
                // two dates. between includes both ends.
                lstrSQL = @"select e.application_id_chr,
       e.check_content_vchr,
       d.appl_dat,
       b.confirm_dat
  from t_opr_lis_app_report          b,
       t_opr_lis_app_sample_relation c,
       t_opr_lis_sample              d,
       t_opr_lis_application         e
 where b.application_id_chr = c.application_id_chr
   and c.sample_id_chr = d.sample_id_chr
   and c.application_id_chr = e.application_id_chr
   and b.status_int = 3
   and d.inpatientid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and e.hjalririaid_chr = ?
   and d.appl_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
";

                lstrSQLResult = @"select t.check_item_name_vchr, t.result_vchr, t.unit_vchr
  from t_opr_lis_check_result t
 where t.application_id_chr = ?
   and t.status_int = 1
   and t.hjalririaid_chr = ?";
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                // The 7 parameters follow placeholder order: inpatient ID, then the hjalriria ID
                // for b, c, d and e, then the start and end dates for the between.
                lobjHrpTableService.CreateDatabaseParameter(7, ref lcolParameters);
                lcolParameters[0].Value = p_strInPatientNO;
                lcolParameters[1].Value = p_strHjalririaID;
                lcolParameters[2].Value = p_strHjalririaID;
                lcolParameters[3].Value = p_strHjalririaID;
                lcolParameters[4].Value = p_strHjalririaID;
                lcolParameters[5].Value = p_strInHjalririaDate;
                lcolParameters[6].Value = p_strOutHjalririaDate;                
                DataTable dtTemp = null;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    DataRow dr = null;
                    // One result object is created per report row. The per-report query below
                    // fills its list of items.
                    p_objResultArr = new clsLISPatientCheckResultInfoVO[dtTemp.Rows.Count];
                    DataTable dtResultTemp = null;
                    DataRow drResult = null;
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        dr = dtTemp.Rows[i];
                        p_objResultArr[i] = new clsLISPatientCheckResultInfoVO();
                        p_objResultArr[i].m_objApp = new jalmeDor.Lis.ValueObject.clsLisApplMainVO();
                        p_objResultArr[i].m_objApp.m_strCheckContent = dr["check_content_vchr"].ToString().Trim();
                        p_objResultArr[i].m_objApp.m_strAPPLICATION_ID = dr["application_id_chr"].ToString().Trim();
                        p_objResultArr[i].m_objApp.m_strAppl_Dat = dr["appl_dat"].ToString().Trim();
                        p_objResultArr[i].m_objApp.m_strReportDate = dr["confirm_dat"].ToString().Trim();
                        // The same parameter array is rebuilt with 2 entries for each report. The
                        // order must stay application ID first, then hjalriria ID, to match
                        // lstrSQLResult.
                        lobjHrpTableService.CreateDatabaseParameter(2, ref lcolParameters);
                        lcolParameters[0].Value = p_objResultArr[i].m_objApp.m_strAPPLICATION_ID;
                        lcolParameters[1].Value = p_strHjalririaID;
                        // returnValue is overwritten here. The method therefore returns the result
                        // of the last per-report query, not that of the first query.
                        returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQLResult, ref dtResultTemp, lcolParameters);
                        // A report with no active result rows keeps m_objResults null rather than
                        // an empty array.
                        if (returnValue > 0 && dtResultTemp != null && dtResultTemp.Rows.Count > 0)
                        {

                            p_objResultArr[i].m_objResults = new clsCheckResult_VO[dtResultTemp.Rows.Count];
                            for (int j = 0; j < dtResultTemp.Rows.Count; j++)
                            {
                                p_objResultArr[i].m_objResults[j] = new clsCheckResult_VO();
                                drResult = dtResultTemp.Rows[j];
                                p_objResultArr[i].m_objResults[j].m_strCheck_Item_Name = drResult["check_item_name_vchr"].ToString().Trim();
                                p_objResultArr[i].m_objResults[j].m_strResult = drResult["result_vchr"].ToString().Trim();
                                p_objResultArr[i].m_objResults[j].m_strUnit = drResult["unit_vchr"].ToString().Trim();
                            }
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService = null;
                p_strInHjalririaDate = null;
                p_strInPatientNO = null;
                p_strOutHjalririaDate = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 根据体检号或者申请单ID返回申请单检验数据
        /// </summary>
        /// <param name="p_strRegNo">体检号，可为空</param>
        /// <param name="p_strApplyID">申请ID，可为空</param>
        /// <param name="p_ResultArr">检验结果</param>
        public long m_lngGetPEReportData(string p_strHjalririaID, string p_strRegNo, string p_strApplyID,
            out clsPEItemResult_VO[] p_ResultArr)
        {
            p_ResultArr = null;
            long returnValue = 0;
            // At least one of the registration number and the application ID is needed. With both
            // empty, the method returns 0 and a null array.
            if (string.IsNullOrEmpty(p_strRegNo) && string.IsNullOrEmpty(p_strApplyID))
            {
                return returnValue;
            }
            List<string> colApplyID = new List<string>();
            string lstrSQL = "";
            clsHRPTableService lobjHrpTableService = null;
            IDataParameter[] lcolParameters = null;
            try
            {
                DataTable dtTemp = null;
                DataRow dr = null; 
                string lstrAppID = null;
                lobjHrpTableService = new clsHRPTableService();
                if (!string.IsNullOrEmpty(p_strRegNo))
                {
                    // Same filter as the application ID lookup by registration number, but
                    // restricted to one hjalriria. Hits are de-duplicated and empty IDs are
                    // dropped.
                    lstrSQL = @"select a.application_id_chr
  from t_opr_lis_attachrelation a
 where a.sourceitemid_vchr = ?
   and a.sysfrom_int = 4
   and a.status_int = 1
   and a.chargestatus_int = 1
   and a.hjalririaid_chr = ?";
                    lobjHrpTableService.CreateDatabaseParameter(2, ref lcolParameters);
                    lcolParameters[0].Value = p_strRegNo;
                    lcolParameters[1].Value = p_strHjalririaID;
                    returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                    if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                    { 
                        for (int i = 0; i < dtTemp.Rows.Count; i++)
                        {
                            dr = dtTemp.Rows[i];
                            lstrAppID = dr["application_id_chr"].ToString().Trim();
                            if (string.IsNullOrEmpty(lstrAppID))
                                continue;
                            if (!colApplyID.Contains(lstrAppID))
                            {
                                colApplyID.Add(lstrAppID);
                            }
                        }
                    }
                }
                // The given application ID is used only when the registration lookup found
                // nothing. If both are passed and the registration finds applications,
                // p_strApplyID is ignored.
                if (colApplyID.Count <= 0)
                {
                    if (!string.IsNullOrEmpty(p_strApplyID))
                    {
                        if (!colApplyID.Contains(p_strApplyID))
                        {
                            colApplyID.Add(p_strApplyID);
                        }
                    }
                }
                // When there is still no ID the method returns early. returnValue then holds the
                // registration query's result, or 0 if that query did not run.
                if (colApplyID.Count <= 0)
                {
                    return returnValue;
                }
                   
                // Joins report, sample, result and check item for each application. It keeps
                // reports with status 3, samples with status 3 or more, and active results whose
                // resulttype_chr is not 3, each matched to its check item row for the print order.
                lstrSQL = @"select a.application_id_chr,
       a.confirmer_id_chr,
       a.confirm_dat,
       c.pepatientid_chr,
       c.appl_deptid_chr,
       d.apply_unit_id_chr,
       d.check_item_id_chr,
       d.check_item_name_vchr,
       d.result_vchr,
       d.unit_vchr,
       d.min_val_dec,
       d.max_val_dec,
       d.refrange_vchr,
       d.abnormal_flag_chr,
       e.item_print_seq_int
  from t_opr_lis_app_report a
 inner join t_opr_lis_app_sample_relation b on a.application_id_chr = b.application_id_chr
                                           and b.hjalririaid_chr = ?
 inner join t_opr_lis_sample c on c.sample_id_chr = b.sample_id_chr
                              and c.status_int >= 3
                              and c.hjalririaid_chr = ?
 inner join t_opr_lis_check_result d on d.application_id_chr = a.application_id_chr
                                    and d.status_int = 1
                                    and d.resulttype_chr != 3
                                    and d.hjalririaid_chr = ?
 inner join t_opr_lis_app_check_item e on e.application_id_chr = a.application_id_chr
                                      and e.apply_unit_id_chr = d.apply_unit_id_chr
                                      and e.check_item_id_chr = d.check_item_id_chr
                                      and e.hjalririaid_chr = ?
 where a.status_int = 3
   and a.hjalririaid_chr = ?
   and (a.application_id_chr = ?";
                // The ? placeholders are positional, so parameter order must follow their order in
                // the SQL. Indexes 0 to 4 are the hjalriria ID for joins b, c, d, e and the where
                // on a, and the application IDs start at index 5. For example, 3 IDs give 8
                // parameters.
                lobjHrpTableService.CreateDatabaseParameter(colApplyID.Count + 5, ref lcolParameters);
                lcolParameters[0].Value = p_strHjalririaID;
                lcolParameters[1].Value = p_strHjalririaID;
                lcolParameters[2].Value = p_strHjalririaID;
                lcolParameters[3].Value = p_strHjalririaID;
                lcolParameters[4].Value = p_strHjalririaID;
                lcolParameters[5].Value = colApplyID[0];
                for (int i = 1; i < colApplyID.Count; i++)
                {
                    lstrSQL += "  or a.application_id_chr = ?";  
                    lcolParameters[i+5].Value = colApplyID[i];
                }
                // Rows come back grouped by application and, within each one, in item print order,
                // which Disporder also records.
                lstrSQL += ")\r\n order by a.application_id_chr, e.item_print_seq_int";

                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    int intRecCount = dtTemp.Rows.Count;
                    List<clsPEItemResult_VO> colTemp = new List<clsPEItemResult_VO>();
                    clsPEItemResult_VO objTemp = null;
                    for (int i = 0; i < intRecCount; i++)
                    {
                        dr = dtTemp.Rows[i];
                        objTemp = new clsPEItemResult_VO();
                        objTemp.m_strRegNo = dr["pepatientid_chr"].ToString().Trim();
                        objTemp.RecordID = dr["application_id_chr"].ToString().Trim();
                        objTemp.DeptID = dr["appl_deptid_chr"].ToString().Trim();
                        objTemp.GroupCode = dr["apply_unit_id_chr"].ToString().Trim();
                        objTemp.ItemID = dr["check_item_id_chr"].ToString().Trim();
                        objTemp.Result = dr["result_vchr"].ToString().Trim();
                        objTemp.RefLower = dr["min_val_dec"].ToString().Trim();
                        objTemp.RefUpper = dr["max_val_dec"].ToString().Trim();
                        objTemp.RefRelult = dr["refrange_vchr"].ToString().Trim();

                        lstrAppID = dr["abnormal_flag_chr"].ToString().Trim();
                        // Any flag containing an uppercase L or H counts as abnormal: 'H' or 'LL'
                        // give "1", and an empty or 'N' flag gives "0". The test is
                        // case-sensitive, so 'h' gives "0".
                        if (lstrAppID.Contains("L") || lstrAppID.Contains("H"))
                        {
                            objTemp.AbnormalFlag = "1";
                        }
                        else
                        {
                            objTemp.AbnormalFlag = "0";
                        }
                        objTemp.ResultDoctID = dr["confirmer_id_chr"].ToString().Trim();
                        // confirm_dat is converted from the column value directly, without going
                        // through a string first. DBNull gives an empty string.
                        objTemp.ResultDate = dr["confirm_dat"] != DBNull.Value ? Convert.ToDateTime(dr["confirm_dat"]).ToString("yyyy-MM-dd HH:mm:ss") : "";
                        int.TryParse(dr["item_print_seq_int"].ToString(), out objTemp.Disporder);
                        colTemp.Add(objTemp);                        
                    }
                    // The output stays null when no rows came back.
                    if (colTemp.Count > 0)
                    {
                        p_ResultArr = colTemp.ToArray();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lobjHrpTableService = null;
                p_strRegNo = null;
                p_strApplyID = null;
            }
            return returnValue;
        }

        /// <summary>
        /// 根据病人登记号，检索该病人的申请ID
        /// </summary>
        /// <param name="p_strRegNO">登记号</param>
        /// <param name="p_strApplicationIDArr">申请ID集</param>
        /// <returns>  
        /// </returns>    
        public long m_lngQuerApplicationIDByRegNO(string p_strRegNO, out string[] p_strApplicationIDArr)
        {
            p_strApplicationIDArr = null;
            long returnValue = 0;
            // An empty registration number returns 0 with a null array.
            if (string.IsNullOrEmpty(p_strRegNO))
            {
                return returnValue;
            } 
            string lstrSQL = null;
            clsHRPTableService lobjHrpTableService = null;
            try
            {
                // Uses the same filter as the first query of m_lngGetPEReportData but has no
                // hjalriria condition, so matches from every hjalriria are returned.
                lstrSQL = @"select a.application_id_chr
  from t_opr_lis_attachrelation a
 where a.sourceitemid_vchr = ?
   and a.sysfrom_int = 4
   and a.status_int = 1
   and a.chargestatus_int = 1";
                IDataParameter[] lcolParameters = null;
                lobjHrpTableService = new clsHRPTableService();
                lobjHrpTableService.CreateDatabaseParameter(1, ref lcolParameters);
                lcolParameters[0].Value = p_strRegNO;
                DataTable dtTemp = null;
                returnValue = lobjHrpTableService.lngGetDataTableWithParameters(lstrSQL, ref dtTemp, lcolParameters);
                if (returnValue > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // IDs are copied one per row, with no removal of duplicates or empty values,
                    // so the array length always equals the row count.
                    p_strApplicationIDArr = new string[dtTemp.Rows.Count];
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        p_strApplicationIDArr[i] = dtTemp.Rows[i]["application_id_chr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                lstrSQL = null;
                p_strRegNO = null;
                lobjHrpTableService = null;
            }
            return returnValue;
        }
        #endregion
    }
}
