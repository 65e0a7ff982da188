/*
 * Serves vaccine data to clients as a pooled COM+ component, and every method runs inside a
 * required transaction. It reads, inserts, updates and soft-deletes vaccine definitions, vaccine
 * conflict pairs and immunization schemes, and it runs several child and inoculation queries.
 * Every public method follows one pattern: check the caller's right through
 * m_lngCheckCallPrivilege using the class and method name, build Oracle SQL with positional '?'
 * parameters, run it through a new clsHRPTableService, and return a long whose positive value the
 * code treats as success. Deletes set status_int to 0, the listing queries keep only status_int =
 * 1, and updates write status_int back to 1. New keys for vaccines, conflicts and schemes all come
 * from the shared sequence seq_cs_public. Exceptions are logged to clsLogText and not rethrown, so
 * the batch writers call ContextUtil.SetAbort themselves to roll back.
 */
using System.EnterpriseServices;
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.ValueObject;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunitySystem_MainServer
{
    /// <summary>
    /// 疫苗定义模块
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Required)]
    public class clsDefineBacterinServ : clsMiddleTierBase
    {
        /// <summary> 获取疫苗定义 </summary>
        /// <param name="p_objPrincipal">用户拥有的权限</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBacterins(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // The out table starts as null, so an early return after a refused privilege check
            // leaves the caller with no table.
            p_dtResult = null;
            long lngRes = 0;

            // Any exception below is logged and swallowed, and lngRes keeps its last assigned
            // value. That value may be the positive privilege-check result, so a positive return
            // does not by itself prove that p_dtResult was filled.
            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetBacterins");
                // A zero or negative privilege result is handed straight back to the caller and no
                // SQL runs. Every method in this class gates its work the same way.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only rows with status_int = 1 are listed, because the delete method here only
                // sets status_int to 0. The SQL turns the boolean flags into '√' or '×' marks, and
                // any value other than 1, including NULL, becomes '×'. isbespoken_int comes back
                // renamed as isbespoken_chr. ismanage_int, isstat_int, notgenusbespoke_int,
                // isfree_int and isdefaultfree_int keep their names but now hold a mark character
                // instead of a number.
                String strSql = @"select t.seqid_int,
       t.bacterincode_chr,
       t.bacterinname_vchr,
       t.bacterinbyname_vchr,
       t.englishname_vchr,
       t.property_int,
       t.baseeligibility_int,
       t.inoculateorder_int,
       t.dosage_int,
       t.dosageunits_int,
       t.noticeinoculator_int,
       t.combinebacter_chr,
       t.endmonth_int,
       t.mustbasemoney_int,
       t.mustenhancemoney_int,
       t.notmustbasemoney_int,
       t.notmustenhancemoney_int,
       case
         when t.isbespoken_int = 1 then
          '√'
         else
          '×'
       end as isbespoken_chr,
       case
         when t.ismanage_int = 1 then
          '√'
         else
          '×'
       end as ismanage_int,
       t.basecount_int,
       t.enhancecount_int,
       t.reportformssoft_int,
       case
         when t.isstat_int = 1 then
          '√'
         else
          '×'
       end as isstat_int,
       t.remark_vchr,
       case
         when t.notgenusbespoke_int = 1 then
          '√'
         else
          '×'
       end as notgenusbespoke_int,
       case
         when t.isfree_int = 1 then
          '√'
         else
          '×'
       end as isfree_int,
       case
         when t.isdefaultfree_int = 1 then
          '√'
         else
          '×'
       end as isdefaultfree_int,
       t.servicecharge_int,
       t.status_int
  from t_cs_bacterin t
 where t.status_int = 1";

                clsHRPTableService objService = new clsHRPTableService();
                // The table is post-processed only when the service reports a positive result and
                // also hands back a non-null table.
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objService = null;
                if (lngRes > 0 && p_dtResult != null)
                {
                    // Two text columns are added so the numeric property and dosage-unit codes can
                    // be shown as labels. For codes that no case below handles, both columns stay
                    // null.
                    p_dtResult.Columns.Add("property");
                    p_dtResult.Columns.Add("dosageunits");
                    int count = p_dtResult.Rows.Count;
                    int intProperty;
                    DataRow dr;
                    for (int i = 0; i < count; i++)
                    {
                        dr = p_dtResult.Rows[i];
                        // A NULL code is mapped to -1, which matches no case, so the property
                        // label stays null for that row.
                        intProperty = (dr["property_int"] != DBNull.Value) ? Convert.ToInt32(dr["property_int"]) : -1;
                        // Codes 1 to 6 label the administrative level, from ministry down to
                        // village or community. 7 and 8 label the recommended and voluntary
                        // categories. For example, property_int = 3 takes the label in case 3, and
                        // a code of 9 leaves the column empty.
                        switch (intProperty)
                        {
                            case 1:
                                dr["property"] = "部级";
                                break;
                            case 2:
                                dr["property"] = "省级";
                                break;
                            case 3:
                                dr["property"] = "市级";
                                break;
                            case 4:
                                dr["property"] = "县区级";
                                break;
                            case 5:
                                dr["property"] = "镇级(接种点)";
                                break;
                            case 6:
                                dr["property"] = "村级(社区)";
                                break;
                            case 7:
                                dr["property"] = "推荐";
                                break;
                            case 8:
                                dr["property"] = "自愿";
                                break;
                        }

                        // The same variable is reused for the dosage-unit code, and NULL again
                        // becomes -1 with no label.
                        intProperty = (dr["dosageunits_int"] != DBNull.Value) ? Convert.ToInt32(dr["dosageunits_int"]) : -1;
                        // Only codes 1, 2 and 3 are labelled. The first is millilitres and the
                        // other two are count units.
                        switch (intProperty)
                        {
                            case 1:
                                dr["dosageunits"] = "毫升";
                                break;
                            case 2:
                                dr["dosageunits"] = "粒";
                                break;
                            case 3:
                                dr["dosageunits"] = "支";
                                break;
                        }

                    }
                }

            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so AutoComplete sees a normal return.
                // With no SetAbort here, the transaction is not marked for rollback.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 插入新疫苗定义 </summary>
        /// <param name="p_objPrincipal">用户拥有的权限</param>
        /// <param name="p_objRecord">疫苗数据</param>
        /// <param name="p_lngSeqId">用于返回的SeqId</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertBacterins(IPrincipal p_objPrincipal, clsDefineBacterin_VO p_objRecord, out long p_lngSeqId)
        {
            // The out id stays 0 until a sequence value has been obtained, so 0 tells the caller
            // that no key was allocated.
            p_lngSeqId = 0;
            long lngRes = 0;

            // A null record returns 0 at once, before the privilege check and before any database
            // work.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngInsertBacterins");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The column list and the 46 '?' placeholders are matched purely by position.
                // Adding or moving a column means changing this text, the count given to
                // CreateDatabaseParameter, and the index of every dbParam assignment below, all
                // together.
                String strSql = @"insert into t_cs_bacterin
  (seqid_int,
   bacterincode_chr,
   bacterinname_vchr,
   bacterinbyname_vchr,
   englishname_vchr,
   property_int,
   baseeligibility_int,
   ischangescheme_int,
   inoculateorder_int,
   dosage_int,
   dosageunits_int,
   noticeinoculator_int,
   combinebacter_chr,
   endmonth_int,
   mustbasemoney_int,
   mustenhancemoney_int,
   notmustbasemoney_int,
   notmustenhancemoney_int,
   isbespoken_int,
   ismanage_int,
   basecount_int,
   enhancecount_int,
   reportformssoft_int,
   isstat_int,
   parallelismcoding_chr,
   setstakeout_int,
   remark_vchr,
   isworkofbrush_int,
   intime_int,
   compositor33_int,
   compositor2_int,
   color_vchr,
   linetype_vchr,
   stattwelve_int,
   ordertwelve_int,
   basetwelve_int,
   enhancetwelve_int,
   hasotherbacterin_int,
   otherbacterinorder_int,
   bacterintype_vchr,
   notgenusbespoke_int,
   bacterinorder_int,
   isfree_int,
   isdefaultfree_int,
   servicecharge_int,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?)";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;


                int intSeqId = 0;
                // The key is drawn from seq_cs_public, the same sequence used for conflict pairs
                // and immunization schemes, so ids within this table need not be consecutive. If
                // the draw fails, its result is returned and nothing is inserted.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intSeqId);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // The id is given to the caller before the insert runs. If the insert then returns
                // a failure, p_lngSeqId still holds this id even though no row carries it.
                p_lngSeqId = intSeqId;
                // Creates one parameter per placeholder. Indexes 0 to 45 below follow the column
                // order of the insert text exactly.
                objService.CreateDatabaseParameter(46, out dbParam);
                dbParam[0].Value = p_lngSeqId;
                dbParam[1].Value = p_objRecord.m_strBacterinCode_chr;
                dbParam[2].Value = p_objRecord.m_strBacterinName_vchr;
                dbParam[3].Value = p_objRecord.m_strBacterinByName_vchr;
                dbParam[4].Value = p_objRecord.m_strEnglishName_vchr;

                // In these optional integer fields, zero means "not set" and is stored as NULL.
                // For example, m_intProperty_int = 0 writes NULL to property_int, and
                // m_lngGetBacterins then maps that NULL to -1 and shows no property label.
                if (p_objRecord.m_intProperty_int == 0)
                {
                    dbParam[5].Value = DBNull.Value;
                }
                else
                {
                    dbParam[5].Value = p_objRecord.m_intProperty_int;
                }

                // baseeligibility_int follows the same rule: 0 becomes NULL.
                if (p_objRecord.m_intBaseEligibility_int == 0)
                {
                    dbParam[6].Value = DBNull.Value;
                }
                else
                {
                    dbParam[6].Value = p_objRecord.m_intBaseEligibility_int;
                }

                // Index 7 is ischangescheme_int, which this insert always leaves NULL.
                dbParam[7].Value = DBNull.Value;

                // inoculateorder_int also turns 0 into NULL. m_lngGetMinBacterins sorts on this
                // column, so such vaccines sort together with the other NULL orders.
                if (p_objRecord.m_intInoculateOrder_int == 0)
                {
                    dbParam[8].Value = DBNull.Value;
                }
                else
                {
                    dbParam[8].Value = p_objRecord.m_intInoculateOrder_int;
                }
                // Dosage and dosage unit are written as given, so a zero here is stored as 0 and
                // not as NULL.
                dbParam[9].Value = p_objRecord.m_dbldosage_int;
                dbParam[10].Value = p_objRecord.m_intDosageUnits_int;

                // noticeinoculator_int and, below, endmonth_int use the same zero-to-NULL
                // conversion.
                if (p_objRecord.m_intNoticeInoculator_int == 0)
                {
                    dbParam[11].Value = DBNull.Value;
                }
                else
                {
                    dbParam[11].Value = p_objRecord.m_intNoticeInoculator_int;
                }
                dbParam[12].Value = p_objRecord.m_strComBinebacter_chr;

                if (p_objRecord.m_intEndMonth_int == 0)
                {
                    dbParam[13].Value = DBNull.Value;
                }
                else
                {
                    dbParam[13].Value = p_objRecord.m_intEndMonth_int;
                }
                // The four fee amounts, and the flag and count fields up to index 23, are copied
                // from p_objRecord without conversion.
                dbParam[14].Value = p_objRecord.m_dblMustBaseMoney_int;
                dbParam[15].Value = p_objRecord.m_dblMustEnhanceMoney_int;
                dbParam[16].Value = p_objRecord.m_dblNotMustBaseMoney_int;
                dbParam[17].Value = p_objRecord.m_dblNotMustEnhanceMoney_int;
                dbParam[18].Value = p_objRecord.m_intIsBespoken_int;
                dbParam[19].Value = p_objRecord.m_intIsManage_int;
                dbParam[20].Value = p_objRecord.m_intBaseCount_int;
                dbParam[21].Value = p_objRecord.m_intEnhanceCount_int;
                dbParam[22].Value = p_objRecord.m_intReportFormsSoft_int;
                dbParam[23].Value = p_objRecord.m_intIsStat_int;
                // Indexes 24 and 25, and 27 through 39 (parallelismcoding_chr to
                // bacterintype_vchr, apart from remark_vchr at 26), are not filled from
                // p_objRecord and are inserted as NULL.
                dbParam[24].Value = DBNull.Value;
                dbParam[25].Value = DBNull.Value;
                dbParam[26].Value = p_objRecord.m_strRemark_vchr;
                dbParam[27].Value = DBNull.Value;
                dbParam[28].Value = DBNull.Value;
                dbParam[29].Value = DBNull.Value;
                dbParam[30].Value = DBNull.Value;
                dbParam[31].Value = DBNull.Value;
                dbParam[32].Value = DBNull.Value;
                dbParam[33].Value = DBNull.Value;
                dbParam[34].Value = DBNull.Value;
                dbParam[35].Value = DBNull.Value;
                dbParam[36].Value = DBNull.Value;
                dbParam[37].Value = DBNull.Value;
                dbParam[38].Value = DBNull.Value;
                dbParam[39].Value = DBNull.Value;
                dbParam[40].Value = p_objRecord.m_intNotGenusbespoke_int;
                // Index 41 is bacterinorder_int, which is also left NULL.
                dbParam[41].Value = DBNull.Value;
                dbParam[42].Value = p_objRecord.m_intIsFree_int;
                dbParam[43].Value = p_objRecord.m_intIsDefaultFree_int;
                dbParam[44].Value = p_objRecord.m_dblServiceCharge_int;
                // New definitions are written as active (status_int = 1), so the listing queries
                // show them at once.
                dbParam[45].Value = 1;
                long lngRowsAffected = 0;
                // lngRes becomes the service's own result. The affected-row count comes back in
                // lngRowsAffected but is not examined.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);

                objService.Dispose();
                objService = null;


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Setting the parameter to null only drops this method's local reference. The
                // caller's object is not changed.
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary> 更新新疫苗定义 </summary>
        /// <param name="p_objPrincipal">用户拥有的权限</param>
        /// <param name="p_objRecord">疫苗</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateBacterins(IPrincipal p_objPrincipal, clsDefineBacterin_VO p_objRecord)
        {
            long lngRes = 0;

            // A null record returns 0 before the privilege check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngUpdateBacterins");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Overwrites every editable column of the row whose seqid_int matches, and stamps
                // modify_dat with Oracle's sysdate. status_int is written as 1, so updating a
                // soft-deleted vaccine puts it back into the listings.
                String strSql = @"update t_cs_bacterin
                                       set bacterincode_chr        = ?,
                                           bacterinname_vchr       = ?,
                                           bacterinbyname_vchr     = ?,
                                           englishname_vchr        = ?,
                                           property_int            = ?,
                                           baseeligibility_int     = ?,
                                           inoculateorder_int      = ?,
                                           dosage_int              = ?,
                                           dosageunits_int         = ?,
                                           noticeinoculator_int    = ?,
                                           combinebacter_chr       = ?,
                                           endmonth_int            = ?,
                                           mustbasemoney_int       = ?,
                                           mustenhancemoney_int    = ?,
                                           notmustbasemoney_int    = ?,
                                           notmustenhancemoney_int = ?,
                                           isbespoken_int          = ?,
                                           ismanage_int            = ?,
                                           basecount_int           = ?,
                                           enhancecount_int        = ?,
                                           reportformssoft_int     = ?,
                                           isstat_int              = ?,
                                           remark_vchr             = ?,
                                           notgenusbespoke_int     = ?,
                                           isfree_int              = ?,
                                           isdefaultfree_int       = ?,
                                           servicecharge_int       = ?,
                                           status_int              = ?,
                                           modify_dat             = sysdate
                                     where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                // Creates 29 parameters: 28 for the SET list and the last for the WHERE key, in
                // the same order as the SQL text.
                objService.CreateDatabaseParameter(29, out dbParam);

                dbParam[0].Value = p_objRecord.m_strBacterinCode_chr;
                dbParam[1].Value = p_objRecord.m_strBacterinName_vchr;
                dbParam[2].Value = p_objRecord.m_strBacterinByName_vchr;
                dbParam[3].Value = p_objRecord.m_strEnglishName_vchr;
                // Unlike the insert, zero values are sent as 0 here and not converted to NULL.
                // Saving a vaccine with property 0 therefore turns a NULL property_int into 0, and
                // m_lngGetBacterins shows no label for either value.
                dbParam[4].Value = p_objRecord.m_intProperty_int;
                dbParam[5].Value = p_objRecord.m_intBaseEligibility_int;
                dbParam[6].Value = p_objRecord.m_intInoculateOrder_int;
                dbParam[7].Value = p_objRecord.m_dbldosage_int;
                dbParam[8].Value = p_objRecord.m_intDosageUnits_int;
                dbParam[9].Value = p_objRecord.m_intNoticeInoculator_int;
                dbParam[10].Value = p_objRecord.m_strComBinebacter_chr;
                dbParam[11].Value = p_objRecord.m_intEndMonth_int;
                dbParam[12].Value = p_objRecord.m_dblMustBaseMoney_int;
                dbParam[13].Value = p_objRecord.m_dblMustEnhanceMoney_int;
                dbParam[14].Value = p_objRecord.m_dblNotMustBaseMoney_int;
                dbParam[15].Value = p_objRecord.m_dblNotMustEnhanceMoney_int;
                dbParam[16].Value = p_objRecord.m_intIsBespoken_int;
                dbParam[17].Value = p_objRecord.m_intIsManage_int;
                dbParam[18].Value = p_objRecord.m_intBaseCount_int;
                dbParam[19].Value = p_objRecord.m_intEnhanceCount_int;
                dbParam[20].Value = p_objRecord.m_intReportFormsSoft_int;
                dbParam[21].Value = p_objRecord.m_intIsStat_int;
                dbParam[22].Value = p_objRecord.m_strRemark_vchr;
                dbParam[23].Value = p_objRecord.m_intNotGenusbespoke_int;
                dbParam[24].Value = p_objRecord.m_intIsFree_int;
                dbParam[25].Value = p_objRecord.m_intIsDefaultFree_int;
                dbParam[26].Value = p_objRecord.m_dblServiceCharge_int;
                dbParam[27].Value = 1;
                // The key goes last because the WHERE clause follows the SET list. lngRowsAffected
                // is not checked, so if m_lngSeqId matches no row, the return value depends only
                // on what lngExecuteParameterSQL reports.
                dbParam[28].Value = p_objRecord.m_lngSeqId;
                long lngRowsAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);

                objService.Dispose();
                objService = null;


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        /// <summary> 疫苗删除 </summary>
        /// <param name="p_objPrincipal">用户拥有的权限</param>
        /// <param name="p_lngSeqId">seqid</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelBacterins(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // Only 0 is refused as an id. A negative value still goes through the privilege check
            // and the update.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngDelBacterins");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Soft delete: the row stays in t_cs_bacterin with status_int = 0 and a fresh
                // modify_dat, and drops out of every query here that filters on active vaccines.
                // Conflict pairs and schemes that name this code are not touched.
                // m_lngGetChildInoculateInfo still finds the vaccine's name, because its join does
                // not test status.
                String strSql = @"update t_cs_bacterin set status_int = 0,modify_dat = sysdate where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                objService.CreateDatabaseParameter(1, out dbParam);
                dbParam[0].Value = p_lngSeqId;
                long lngRowsAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);

                objService.Dispose();
                objService = null;


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 获取相斥疫苗定义 </summary>
        /// <param name="p_objPrincipal">用户拥有的权限</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetConflicts(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetConflicts");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Lists active conflict pairs. The two code columns hold the codes given as
                // m_strBacterinCodeA and m_strBacterinCodeB on insert, and spacingdays_int holds
                // the day spacing stored with each pair. No join is made to t_cs_bacterin, so the
                // rows carry codes but not names.
                String strSql = @"select seqid_int,
       conflictbacterina_chr,
       conflictbacterinb_chr,
       spacingdays_int,
       remark_vchr,
       status_int
  from t_cs_conflictbacterin
  where status_int = 1";

                clsHRPTableService objService = new clsHRPTableService();
                // The unparameterised read returns the table as the service builds it, with no C#
                // post-processing.
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objService.Dispose();
                objService = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary> 获取疫苗编码,疫苗名称 </summary>
        /// <param name="p_objPrivilege">操作人权限</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetBacterinCodeName(IPrincipal p_objPrivilege, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsDefineBacterinServ", "m_lngGetBacterinCodeName");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Returns only the code and name of active vaccines, with no ORDER BY, so row
                // order is whatever the database produces. These pairs can resolve the codes
                // returned by m_lngGetConflicts.
                String strSql = @"select bacterincode_chr, bacterinname_vchr from t_cs_bacterin where status_int = 1";

                clsHRPTableService objService = new clsHRPTableService();
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objService.Dispose();
                objService = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary> 相斥疫苗数据插入 </summary>
        /// <param name="p_objPrivilege">操作人权限</param>
        /// <param name="p_objRecordArr">源数据</param>
        /// <param name="p_lngSeqIdArr">插入的seqid数组</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertConflicts(IPrincipal p_objPrivilege, clsConflict_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            // Stays null on the early returns. Once the privilege check passes, it is replaced by
            // an array with one slot per input record.
            p_lngSeqIdArr = null;
            long lngRes = 0;

            // A null or empty batch returns 0 without a privilege check or any database work.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsDefineBacterinServ", "m_lngInsertConflicts");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                String strSql = @"insert into t_cs_conflictbacterin
  (seqid_int,
   conflictbacterina_chr,
   conflictbacterinb_chr,
   spacingdays_int,
   remark_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?)";


                // One service instance and one SQL text are reused for every record in the batch.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                long lngRowsAffected = 0;

                int intSeqId = 0;

                int intCount = p_objRecordArr.Length;
                // Slots are filled in input order, so p_lngSeqIdArr[i] is the id given to
                // p_objRecordArr[i]. If the batch stops early, the later slots stay 0.
                p_lngSeqIdArr = new long[intCount];

                for (int i = 0; i < intCount; i++)
                {
                    // Each record draws its own value from the shared seq_cs_public sequence
                    // before its insert.
                    lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrivilege, "seq_cs_public", out intSeqId);
                    if (lngRes <= 0)
                    {
                        // Errors are swallowed, so AutoComplete would otherwise commit on return.
                        // SetAbort marks the transaction for rollback, which undoes the rows
                        // already inserted earlier in this call. For example, if the third of five
                        // sequence draws fails, the first two inserts are rolled back, yet
                        // p_lngSeqIdArr still holds their two ids and zeros in the last three
                        // slots.
                        ContextUtil.SetAbort();
                        return lngRes;
                    }


                    p_lngSeqIdArr[i] = intSeqId;


                    // Parameters are recreated for every record: six per row in placeholder order,
                    // with status forced to 1.
                    objService.CreateDatabaseParameter(6, out dbParam);

                    dbParam[0].Value = p_lngSeqIdArr[i];
                    dbParam[1].Value = p_objRecordArr[i].m_strBacterinCodeA;
                    dbParam[2].Value = p_objRecordArr[i].m_strBacterinCodeB;
                    dbParam[3].Value = p_objRecordArr[i].m_intSpacingDay;
                    dbParam[4].Value = p_objRecordArr[i].m_strRemark;
                    dbParam[5].Value = 1;
                    lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);
                    // A failed insert of any one row aborts the whole batch in the same way and
                    // returns that failure value.
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }

            }
            catch (Exception objEx)
            {
                // An exception turns the result into 0 and aborts the transaction, so a batch
                // rolled back by an exception never reports a positive value.
                lngRes = 0;
                ContextUtil.SetAbort();
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary> 相斥疫苗数据更新 </summary>
        /// <param name="p_objPrivilege">操作人权限</param>
        /// <param name="p_objRecordArr">源数据</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateConflicts(IPrincipal p_objPrivilege, clsConflict_VO[] p_objRecordArr)
        {
            long lngRes = 0;

            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsDefineBacterinServ", "m_lngUpdateConflicts");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Rewrites both codes, the spacing and the remark of one pair by seqid_int, and
                // stamps modify_dat. status_int is set back to 1, so updating a deleted pair
                // reactivates it.
                String strSql = @"update t_cs_conflictbacterin
   set conflictbacterina_chr = ?,
       conflictbacterinb_chr = ?,
       spacingdays_int       = ?,
       remark_vchr           = ?,
       status_int            = ?,modify_dat = sysdate
 where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                long lngRowsAffected = 0;

                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    // Six parameters per row, with the key m_lngSeqId last to match the WHERE
                    // clause.
                    objService.CreateDatabaseParameter(6, out dbParam);
                    dbParam[0].Value = p_objRecordArr[i].m_strBacterinCodeA;
                    dbParam[1].Value = p_objRecordArr[i].m_strBacterinCodeB;
                    dbParam[2].Value = p_objRecordArr[i].m_intSpacingDay;
                    dbParam[3].Value = p_objRecordArr[i].m_strRemark;
                    dbParam[4].Value = 1;
                    dbParam[5].Value = p_objRecordArr[i].m_lngSeqId;
                    lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);
                    // The first failing row aborts the whole transaction, including rows already
                    // updated earlier in this call.
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }

                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                // As in the batch insert, an exception yields 0 and a rollback of every row
                // touched in this call.
                lngRes = 0;
                ContextUtil.SetAbort();
                clsLogText objLog = new clsLogText();

                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary> 相斥疫苗删除 </summary>
        /// <param name="p_objPrivilege">操作人权限</param>
        /// <param name="p_lngSeqId">seqid</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelconflict(IPrincipal p_objPrivilege, long p_lngSeqId)
        {
            long lngRes = 0;
            // Only an id of 0 is refused.
            if (p_lngSeqId == 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsDefineBacterinServ", "m_lngDelconflict");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Soft delete with the new status bound as a parameter (0) instead of written into
                // the SQL. The row stays in place and drops out of m_lngGetConflicts.
                String strSql = @"update t_cs_conflictbacterin set status_int = ?,modify_dat = sysdate where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                objService.CreateDatabaseParameter(2, out dbParam);
                dbParam[0].Value = 0;
                dbParam[1].Value = p_lngSeqId;
                long lngRowsAffected = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);

                objService.Dispose();
                objService = null;


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary> 免疫方案维护 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_dtResult">结果集</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetImmunityScheme(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetImmunityScheme");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // inoculatetype_chr 'A' and 'B' come back as the basic and booster labels, and any
                // other code as NULL, because the nested CASE has no final ELSE. The four unit
                // columns map D, W, M and Y to day, week, month and year labels in the same way.
                // The original column names are kept, so these columns hold display text, not the
                // one-letter codes that the insert and update methods store.
                String strSql = @"select t.seqid_int,
       t.bacterincodes_chr,
       case
         when t.inoculatetype_chr = 'A' then
          '基础'
         else
          case
         when t.inoculatetype_chr = 'B' then
          '加强'
       end end as inoculatetype_chr,
       t.acuscount_int,
       t.birthspacing_int,
       case
         when t.birthspacingunits_chr = 'D' then
          '天'
         else
          case
         when t.birthspacingunits_chr = 'W' then
          '周'
         else
          case
         when t.birthspacingunits_chr = 'M' then
          '月'
         else
          case
         when t.birthspacingunits_chr = 'Y' then
          '年'
       end end end end as birthspacingunits_chr,
       
       t.lasttimepacing_int,
       case
         when t.lasttimepacingunits_chr = 'D' then
          '天'
         else
          case
         when t.lasttimepacingunits_chr = 'W' then
          '周'
         else
          case
         when t.lasttimepacingunits_chr = 'M' then
          '月'
         else
          case
         when t.lasttimepacingunits_chr = 'Y' then
          '年'
       end end end end as lasttimepacingunits_chr,
       
       t.eligibilitybound_int,
       case
         when t.eligibilitybound_chr = 'D' then
          '天'
         else
          case
         when t.eligibilitybound_chr = 'W' then
          '周'
         else
          case
         when t.eligibilitybound_chr = 'M' then
          '月'
         else
          case
         when t.eligibilitybound_chr = 'Y' then
          '年'
       end end end end as eligibilitybound_chr,
       
       t.inspectbound_int,
       case
         when t.inspectbound_chr = 'D' then
          '天'
         else
          case
         when t.inspectbound_chr = 'W' then
          '周'
         else
          case
         when t.inspectbound_chr = 'M' then
          '月'
         else
          case
         when t.inspectbound_chr = 'Y' then
          '年'
       end end end end as inspectbound_chr,
       
       t.status_int
  from t_cs_immunityscheme t
  where t.status_int = 1";

                // Only active schemes are returned, and no C# post-processing follows the read.
                clsHRPTableService objService = new clsHRPTableService();
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objService.Dispose();
                objService = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 添加免疫方案 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_objRecordArr">源数据</param>
        /// <param name="p_lngSeqIdArr">插入的seqid数组</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertImmunityScheme(IPrincipal p_objPrincipal, clsImmunityScheme_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            // Stays null on early returns. After the privilege check it holds one id slot per
            // input scheme.
            p_lngSeqIdArr = null;
            long lngRes = 0;

            // A null or empty batch returns 0 without touching the database.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngInsertImmunityScheme");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Thirteen placeholders in column order. The unit columns take the one-letter
                // codes D, W, M or Y that m_lngGetImmunityScheme and m_lngGetOculateRecord decode.
                String strSql = @"insert into t_cs_immunityscheme
  (seqid_int,
   bacterincodes_chr,
   inoculatetype_chr,
   acuscount_int,
   birthspacing_int,
   birthspacingunits_chr,
   lasttimepacing_int,
   lasttimepacingunits_chr,
   eligibilitybound_int,
   eligibilitybound_chr,
   inspectbound_int,
   inspectbound_chr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                long lngRowsAffected = 0;

                int intSeqId = 0;

                int intCount = p_objRecordArr.Length;
                p_lngSeqIdArr = new long[intCount];

                for (int i = 0; i < intCount; i++)
                {
                    // As in m_lngInsertConflicts, each scheme row gets its own seq_cs_public
                    // value, and a failed draw aborts the transaction for the whole batch.
                    lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intSeqId);
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }


                    p_lngSeqIdArr[i] = intSeqId;

                    objService.CreateDatabaseParameter(13, out dbParam);
                    // intSeqId and p_lngSeqIdArr[i] hold the same value here, and that id is bound
                    // as parameter 0.
                    dbParam[0].Value = intSeqId;
                    dbParam[1].Value = p_objRecordArr[i].m_strBacterinCode_chr;
                    // The inoculation type is stored as given. The readers in this class only
                    // recognise 'A' and 'B'; other values show as NULL in m_lngGetImmunityScheme
                    // and match no type filter in m_lngGetOculateRecord.
                    dbParam[2].Value = p_objRecordArr[i].m_strInoculateType_chr;
                    dbParam[3].Value = p_objRecordArr[i].m_intAcusCount_int;
                    dbParam[4].Value = p_objRecordArr[i].m_intBirthSpacing_int;
                    dbParam[5].Value = p_objRecordArr[i].m_strBirthSpacingUnits_chr;
                    dbParam[6].Value = p_objRecordArr[i].m_intLastTimepacing_int;
                    dbParam[7].Value = p_objRecordArr[i].m_strLastTimepacingUnits_chr;
                    dbParam[8].Value = p_objRecordArr[i].m_intEligibilityBound_int;
                    dbParam[9].Value = p_objRecordArr[i].m_strEligibilityBound_chr;
                    dbParam[10].Value = p_objRecordArr[i].m_intInspectBound_int;
                    dbParam[11].Value = p_objRecordArr[i].m_strInspectBound_chr;
                    // New schemes are always stored as active.
                    dbParam[12].Value = 1;


                    lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);
                    // A failed insert aborts every row written earlier in this batch.
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }

                objService.Dispose();
                objService = null;


            }
            catch (Exception objEx)
            {
                // An exception also forces a result of 0 and a rollback.
                lngRes = 0;
                ContextUtil.SetAbort();
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary> 更新免疫方案 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_objRecordArr">源数据</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateImmunityScheme(IPrincipal p_objPrincipal, clsImmunityScheme_VO[] p_objRecordArr)
        {
            long lngRes = 0;

            // A null or empty batch returns 0 before the privilege check.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngUpdateImmunityScheme");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Updates one scheme row per array element by seqid_int. status_int is set to 1,
                // which restores a deleted scheme, and modify_dat is set to sysdate.
                String strSql = @"update t_cs_immunityscheme
   set bacterincodes_chr       = ?,
       inoculatetype_chr       = ?,
       acuscount_int           = ?,
       birthspacing_int        = ?,
       birthspacingunits_chr   = ?,
       lasttimepacing_int      = ?,
       lasttimepacingunits_chr = ?,
       eligibilitybound_int    = ?,
       eligibilitybound_chr    = ?,
       inspectbound_int        = ?,
       inspectbound_chr        = ?,
       status_int              = ?,
       modify_dat             = sysdate
 where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                long lngRowsAffected = 0;


                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    // Thirteen parameters per row, with the key last to match the WHERE clause.
                    objService.CreateDatabaseParameter(13, out dbParam);
                    dbParam[0].Value = p_objRecordArr[i].m_strBacterinCode_chr;
                    dbParam[1].Value = p_objRecordArr[i].m_strInoculateType_chr;
                    dbParam[2].Value = p_objRecordArr[i].m_intAcusCount_int;
                    dbParam[3].Value = p_objRecordArr[i].m_intBirthSpacing_int;
                    dbParam[4].Value = p_objRecordArr[i].m_strBirthSpacingUnits_chr;
                    dbParam[5].Value = p_objRecordArr[i].m_intLastTimepacing_int;
                    dbParam[6].Value = p_objRecordArr[i].m_strLastTimepacingUnits_chr;
                    dbParam[7].Value = p_objRecordArr[i].m_intEligibilityBound_int;
                    dbParam[8].Value = p_objRecordArr[i].m_strEligibilityBound_chr;
                    dbParam[9].Value = p_objRecordArr[i].m_intInspectBound_int;
                    dbParam[10].Value = p_objRecordArr[i].m_strInspectBound_chr;
                    dbParam[11].Value = 1;
                    dbParam[12].Value = p_objRecordArr[i].m_lngSeqId;
                    lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);
                    // The first failing row rolls back the whole batch, including rows already
                    // updated in this call.
                    if (lngRes <= 0)
                    {
                        ContextUtil.SetAbort();
                        return lngRes;
                    }
                }

                objService.Dispose();
                objService = null;

            }
            catch (Exception objEx)
            {
                lngRes = 0;
                ContextUtil.SetAbort();
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary> 删除免疫方案 </summary>
        /// <param name="p_objPrincipal">操作人</param>
        /// <param name="p_lngSeqId">唯一表示</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelImmunityScheme(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;

            // Unlike the other two delete methods, this one refuses negative ids as well as 0.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngDelImmunityScheme");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Soft delete: status is bound as 0 and modify_dat is refreshed, so the scheme
                // disappears from m_lngGetImmunityScheme and m_lngGetOculateRecord.
                String strSql = @"update t_cs_immunityscheme set status_int = ?,modify_dat = sysdate where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                long lngRowsAffected = 0;

                objService.CreateDatabaseParameter(2, out dbParam);
                dbParam[0].Value = 0;
                dbParam[1].Value = p_lngSeqId;

                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, dbParam);

                objService.Dispose();
                objService = null;


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 按条件查询儿童信息（简单） </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_intKind">查询方式</param>
        /// <param name="p_strCondition">查询条件</param>
        /// <param name="p_objRecordArr">返回</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChildInfo(IPrincipal p_objPrincipal, int p_intKind, string p_strCondition, out clsChildBaseMinInfo_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;

            // A null or empty condition returns 0 and a null array, without a privilege check.
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return lngRes;
            }

            try
            {
                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetChildInfo");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;

                //父亲姓名   母亲姓名   母亲户口   是否志愿者 片区 籍贯要求类型 户籍登记

                String strSql = @"select t.childinnercode_vchr,
       t.childcode_vchr,
       t.childname_vchr,
       t.childsex_vchr,
       t.immunitycard_vchr,
       t.birthday_dat,
       t.communicateaddress_vchr,
       t.homephone_vchr,
       t.fathername_vchr,
       t.mothername_vchr,
       t.motherhb_vchr,
       t.isvolunteer_chr,
       t.areacoverage_vchr,
       t.nativeattribute_chr,
       t.casein_chr,
       t.oculatebacterin_vchr,
       t.oculatetime1_vchr,
       t.enroltime1_vchr,
       t.bacterinoculateadd1_vchr,
       t.inhabitant_vchr,
       t.isrelevancy_int,
       t.status_int,
       b.communityname_vchr,
       c.registrationname_vchr,
       d.registername_vchr
  from t_cs_childinfo t
  left outer join t_cs_areadivide a on a.dividecode_vchr =
                                       t.areacoverage_vchr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_vchr
  left outer join t_cs_registrationcode c on c.registrationcode_chr =
                                             t.nativeattribute_chr
  left outer join t_cs_registerinstance d on d.registercode_chr =
                                             t.residenceattribute_chr
 where t.status_int = 1
";
                // The base query lists active children. Community, native-place and registration
                // names are brought in with left outer joins, so a child with no matching code
                // still appears with empty names. p_intKind picks one extra filter: 1 immunization
                // card, 2 child code, 3 child name, 4 birth date, 5 father's name, 6 mother's
                // name, 7 home phone. Any other value appends no filter.
                switch (p_intKind)
                {
                    case 1:
                        strSql += " and t.immunitycard_vchr like ?";
                        break;
                    case 2:
                        strSql += " and t.childcode_vchr like ?";
                        break;
                    case 3:
                        strSql += " and t.childname_vchr like ?";
                        break;
                    case 4:
                        strSql += " and t.birthday_dat between ? and ?";
                        break;
                    case 5:
                        strSql += " and t.fathername_vchr like ?";
                        break;
                    case 6:
                        strSql += " and t.mothername_vchr like ?";
                        break;
                    case 7:
                        strSql += " and t.homephone_vchr like ?";
                        break;
                }
                // Every kind except 4 gets one parameter that wraps the condition in '%' on both
                // sides, so the text matches anywhere in the column. For example, the condition 12
                // with kind 7 matches any home phone containing 12.
                if (p_intKind != 4)
                {
                    objService.CreateDatabaseParameter(1, out dbParam);
                    dbParam[0].Value = "%" + p_strCondition + "%";
                }
                else if (p_intKind == 4)
                {
                    // Kind 4 treats the condition as one calendar day. Convert.ToDateTime parses
                    // it, .Date drops any time part, and the second bound adds 23:59:59, so a
                    // birth at any time on that day matches. Text that does not parse throws
                    // FormatException, and the catch below logs it.
                    objService.CreateDatabaseParameter(2, out dbParam);
                    dbParam[0].DbType = DbType.DateTime;
                    dbParam[0].Value = Convert.ToDateTime(p_strCondition).Date;
                    dbParam[1].DbType = DbType.DateTime;
                    dbParam[1].Value = Convert.ToDateTime(p_strCondition).Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                }

                DataTable dtResult = null;

                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtResult, dbParam);
                objService = null;
                // An empty result leaves p_objRecordArr null even when lngRes is positive, so a
                // null array is how "no match" shows.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsChildBaseMinInfo_VO[dtResult.Rows.Count];

                    clsChildBaseMinInfo_VO objRecord = null;
                    DataRow dr = null;
                    int count = dtResult.Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        objRecord = new clsChildBaseMinInfo_VO();
                        dr = dtResult.Rows[i];
                        // ToString on a DBNull value gives an empty string, so missing text
                        // columns become "" and not null.
                        objRecord.m_strChildInnercode_vchr = dr["childinnercode_vchr"].ToString();
                        objRecord.m_strChildCode_vchr = dr["childcode_vchr"].ToString();
                        objRecord.m_strChildName_vchr = dr["childname_vchr"].ToString();
                        objRecord.m_strChildSex_vchr = dr["childsex_vchr"].ToString();
                        objRecord.m_strImmunityCard_vchr = dr["immunitycard_vchr"].ToString();
                        // The birthday becomes display text with Chinese year, month and day
                        // markers. A NULL birthday becomes an empty string.
                        objRecord.m_strBirthDay_dat = (dr["birthday_dat"] != DBNull.Value) ? Convert.ToDateTime(dr["birthday_dat"]).ToString("yyyy年MM月dd日") : "";
                        objRecord.m_strCommunicateAddress_vchr = dr["communicateaddress_vchr"].ToString();
                        objRecord.m_strHomePhone_vchr = dr["homephone_vchr"].ToString();
                        objRecord.m_strFatherName_vchr = dr["fathername_vchr"].ToString();
                        objRecord.m_strMotherName_vchr = dr["mothername_vchr"].ToString();
                        objRecord.m_strMotherHB_vchr = dr["motherhb_vchr"].ToString();
                        objRecord.m_strIsVolunteer_chr = dr["isvolunteer_chr"].ToString();
                        objRecord.m_strAreaCoverage_vchr = dr["areacoverage_vchr"].ToString();
                        // Display names come from the joined tables: area coverage from
                        // t_cs_community via t_cs_areadivide, native attribute from
                        // t_cs_registrationcode, and m_strCaseInName from t_cs_registerinstance
                        // matched on residenceattribute_chr.
                        objRecord.m_strAreaCoverageName = dr["communityname_vchr"].ToString();
                        objRecord.m_strNativeAttribute_chr = dr["nativeattribute_chr"].ToString();
                        objRecord.m_strNativeAttributeName = dr["registrationname_vchr"].ToString();
                        objRecord.m_strcaseIn_chr = dr["casein_chr"].ToString();
                        objRecord.m_strCaseInName = dr["registername_vchr"].ToString();
                        objRecord.m_strInhabitant_vchr = dr["inhabitant_vchr"].ToString();
                        // Integer fields default to 0 when the column is NULL.
                        objRecord.m_intIsRelevancy_int = (dr["isrelevancy_int"] != DBNull.Value) ? Convert.ToInt32(dr["isrelevancy_int"]) : 0;
                        objRecord.m_intStatus_int = (dr["status_int"] != DBNull.Value) ? Convert.ToInt32(dr["status_int"]) : 0;
                        objRecord.m_strOculateBacterin_vchr = dr["oculatebacterin_vchr"].ToString();
                        objRecord.m_strOculateDate_vchr = dr["oculatetime1_vchr"].ToString();
                        objRecord.m_strEnroltime_vchr = dr["enroltime1_vchr"].ToString();
                        objRecord.m_strOculateadd_vchr = dr["bacterinoculateadd1_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strCondition = null;
            }

            return lngRes;
        }

        /// <summary> 取得单个儿童信息 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strChildInnerCode">儿童内部码</param>
        /// <param name="p_objRecord">输出儿童信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChildByInnerCode(IPrincipal p_objPrincipal, string p_strChildInnerCode, out clsChildBaseMinInfo_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;

            // An empty inner code returns 0 and a null record.
            if (string.IsNullOrEmpty(p_strChildInnerCode))
            {
                return lngRes;
            }

            // Here the privilege check runs before the try block, so an exception thrown by the
            // check itself is not caught by this method.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetChildByInnerCode");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Uses the same columns and joins as m_lngGetChildInfo, narrowed to one inner
                // code, so only an active child can be found.
                String strSql = @"select t.childinnercode_vchr,
       t.childcode_vchr,
       t.childname_vchr,
       t.childsex_vchr,
       t.immunitycard_vchr,
       t.birthday_dat,
       t.communicateaddress_vchr,
       t.homephone_vchr,
       t.fathername_vchr,
       t.mothername_vchr,
       t.motherhb_vchr,
       t.isvolunteer_chr,
       t.areacoverage_vchr,
       t.nativeattribute_chr,
       t.casein_chr,
       t.oculatebacterin_vchr,
       t.oculatetime1_vchr,
       t.enroltime1_vchr,
       t.bacterinoculateadd1_vchr,
       t.inhabitant_vchr,
       t.isrelevancy_int,
       t.status_int,
       b.communityname_vchr,
       c.registrationname_vchr,
       d.registername_vchr
  from t_cs_childinfo t
  left outer join t_cs_areadivide a on a.dividecode_vchr =
                                       t.areacoverage_vchr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_vchr
  left outer join t_cs_registrationcode c on c.registrationcode_chr =
                                             t.nativeattribute_chr
  left outer join t_cs_registerinstance d on d.registercode_chr =
                                             t.residenceattribute_chr
 where t.status_int = 1
   and t.childinnercode_vchr = ?";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                objService.CreateDatabaseParameter(1, out dbParam);
                dbParam[0].Value = p_strChildInnerCode;
                DataTable dtResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtResult, dbParam);
                // No match leaves p_objRecord null while lngRes may be positive.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecord = new clsChildBaseMinInfo_VO();
                    // Only the first row is read. If the joins produce more than one row, the
                    // others are ignored.
                    DataRow dr = dtResult.Rows[0];
                    p_objRecord.m_strChildInnercode_vchr = dr["childinnercode_vchr"].ToString();
                    p_objRecord.m_strChildCode_vchr = dr["childcode_vchr"].ToString();
                    p_objRecord.m_strChildName_vchr = dr["childname_vchr"].ToString();
                    p_objRecord.m_strChildSex_vchr = dr["childsex_vchr"].ToString();
                    p_objRecord.m_strImmunityCard_vchr = dr["immunitycard_vchr"].ToString();
                    p_objRecord.m_strBirthDay_dat = (dr["birthday_dat"] != DBNull.Value) ? Convert.ToDateTime(dr["birthday_dat"]).ToString("yyyy年MM月dd日") : "";
                    p_objRecord.m_strCommunicateAddress_vchr = dr["communicateaddress_vchr"].ToString();
                    p_objRecord.m_strHomePhone_vchr = dr["homephone_vchr"].ToString();
                    p_objRecord.m_strFatherName_vchr = dr["fathername_vchr"].ToString();
                    p_objRecord.m_strMotherName_vchr = dr["mothername_vchr"].ToString();
                    p_objRecord.m_strMotherHB_vchr = dr["motherhb_vchr"].ToString();
                    p_objRecord.m_strIsVolunteer_chr = dr["isvolunteer_chr"].ToString();
                    p_objRecord.m_strAreaCoverage_vchr = dr["areacoverage_vchr"].ToString();
                    p_objRecord.m_strAreaCoverageName = dr["communityname_vchr"].ToString();
                    p_objRecord.m_strNativeAttribute_chr = dr["nativeattribute_chr"].ToString();
                    p_objRecord.m_strNativeAttributeName = dr["registrationname_vchr"].ToString();
                    p_objRecord.m_strcaseIn_chr = dr["casein_chr"].ToString();
                    p_objRecord.m_strCaseInName = dr["registername_vchr"].ToString();
                    p_objRecord.m_strInhabitant_vchr = dr["inhabitant_vchr"].ToString();
                    p_objRecord.m_intIsRelevancy_int = (dr["isrelevancy_int"] != DBNull.Value) ? Convert.ToInt32(dr["isrelevancy_int"]) : 0;
                    p_objRecord.m_intStatus_int = (dr["status_int"] != DBNull.Value) ? Convert.ToInt32(dr["status_int"]) : 0;
                    p_objRecord.m_strOculateBacterin_vchr = dr["oculatebacterin_vchr"].ToString();
                    p_objRecord.m_strOculateDate_vchr = dr["oculatetime1_vchr"].ToString();
                    p_objRecord.m_strEnroltime_vchr = dr["enroltime1_vchr"].ToString();
                    p_objRecord.m_strOculateadd_vchr = dr["bacterinoculateadd1_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strChildInnerCode = null;
            }

            return lngRes;
        }

        /// <summary> 取得疫苗名称简称 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_dtResult">返回数据</param>
        /// <returns>操作是否成功</returns>
        [AutoComplete]
        public long m_lngGetMinBacterins(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            //检查用户对该方法是否有操作权限.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetMinBacterins");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Returns the codes and short names of active vaccines, sorted by
                // inoculateorder_int and then by code. Rows whose order is NULL, which the insert
                // stores when given 0, follow Oracle's default and sort after the numbered ones.
                String strSql = @"select bacterincode_chr, bacterinbyname_vchr
  from t_cs_bacterin t
 where status_int = 1
 order by t.inoculateorder_int, t.bacterincode_chr";

                clsHRPTableService objService = new clsHRPTableService();

                // The table is returned exactly as read.
                lngRes = objService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary> 取得医院信息 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_dtResult">返回数据</param>
        /// <returns>操作是否成功</returns>
        [AutoComplete]
        public long m_lngGetHjalririaInfo(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            //检查用户对该方法是否有操作权限.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetHjalririaInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Returns the name, code and phone of active organisations.
                // m_lngGetChildInoculateInfo joins this same table on organcode_vchr to name the
                // place where a dose was given.
                String strSql = @"select t.organnmae_vchr, t.organcode_vchr, t.phone_vchr
  from t_cs_sanitationorgan t
 where status_int = 1";

                clsHRPTableService objService = new clsHRPTableService();

                lngRes = objService.lngGetDataTableWithoutParameters(strSql, out p_dtResult);

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }

            return lngRes;
        }

        /// <summary> 获取儿童预防接种信息 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strChildInnerCode">儿童内部码</param>
        /// <param name="p_objRecordArr">处置信息</param>
        /// <returns>操作是否成功</returns>
        [AutoComplete]
        public long m_lngGetChildInoculateInfo(IPrincipal p_objPrincipal, string p_strChildInnerCode, out clsChildInoculateInfo_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;

            // An empty inner code returns 0 and a null array.
            if (string.IsNullOrEmpty(p_strChildInnerCode))
            {
                return lngRes;
            }

            try
            {

                //检查用户对该方法是否有操作权限.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetChildInoculateInfo");
                if (lngRes <= 0)
                {
                    return lngRes;

                }

                // Lists one child's active inoculation records, ordered by date and then by dose
                // number. The inner join to t_cs_bacterin drops records whose code has no
                // definition row, but it does not test that row's status, so soft-deleted vaccines
                // still supply names. The left join to the organisation table keeps records with
                // unknown places, and their address is then empty.
                String strSql = @"select t.seqid_int,
       t.childinnercode_vchr,
       t.bacterincode_chr,
       t.acuscount_int,
       t.inoculatedat_dat,
       t.inoculateaddcode_vchr,
       t.enroldate_dat,
       t.remark_vchr,
       a.bacterinname_vchr,
       b.organnmae_vchr
  from t_cs_childinoculate t
 inner join t_cs_bacterin a on a.bacterincode_chr = t.bacterincode_chr
  left outer join t_cs_sanitationorgan b on b.organcode_vchr =
                                            t.inoculateaddcode_vchr
 where t.status_int = 1
   and t.childinnercode_vchr = ?
 order by t.inoculatedat_dat, t.acuscount_int";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] dbParam = null;

                objService.CreateDatabaseParameter(1, out dbParam);
                dbParam[0].Value = p_strChildInnerCode;
                DataTable dtResult = null;

                lngRes = objService.lngGetDataTableWithParameters(strSql, out dtResult, dbParam);

                //组装Record
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    // The array is sized to the row count, and each slot is filled in query order.
                    p_objRecordArr = new clsChildInoculateInfo_VO[dtResult.Rows.Count];

                    DataRow dr = null;
                    clsChildInoculateInfo_VO objRecord = null;
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        dr = dtResult.Rows[i];
                        objRecord = new clsChildInoculateInfo_VO();
                        // The id and dose count fall back to 0 when NULL. Both dates are formatted
                        // as yyyy-MM-dd text, or left empty when NULL.
                        objRecord.m_lngSeqId = (dr["seqid_int"] != DBNull.Value) ? Convert.ToInt64(dr["seqid_int"]) : 0;
                        objRecord.m_strChildInnerCode_vchr = dr["childinnercode_vchr"].ToString();
                        objRecord.m_strBacterinCode_chr = dr["bacterincode_chr"].ToString();
                        objRecord.m_intAcusCount_int = (dr["acuscount_int"] != DBNull.Value) ? Convert.ToInt32(dr["acuscount_int"]) : 0;
                        objRecord.m_strInoculateDat_dat = (dr["inoculatedat_dat"] != DBNull.Value) ? Convert.ToDateTime(dr["inoculatedat_dat"]).ToString("yyyy-MM-dd") : "";
                        objRecord.m_strInoculateAddCode_vchr = dr["inoculateaddcode_vchr"].ToString();
                        objRecord.m_strEnrolDate_dat = (dr["enroldate_dat"] != DBNull.Value) ? Convert.ToDateTime(dr["enroldate_dat"]).ToString("yyyy-MM-dd") : "";
                        objRecord.m_strRemark_vchr = dr["remark_vchr"].ToString();
                        objRecord.m_strBacterinName = dr["bacterinname_vchr"].ToString();
                        objRecord.m_strInoculateAddress = dr["organnmae_vchr"].ToString();

                        // Only a dose count of exactly 1 sets the star in m_strIsFirst. Other
                        // records keep whatever value the value object starts with.
                        if (objRecord.m_intAcusCount_int == 1)
                        {
                            objRecord.m_strIsFirst = "★";
                        }

                        p_objRecordArr[i] = objRecord;
                    }
                }


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strChildInnerCode = null;
            }

            return lngRes;
        }

        /// <summary> 查询儿童及接种情况并归类 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strCondition">查询条件（组装好的）</param>
        /// <param name="p_arlParamList">查询参数</param>
        /// <param name="p_objRecordArr">返回信息</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQuertChildInoculate(IPrincipal p_objPrincipal, string p_strCondition, ArrayList p_arlParamList, out clsChildBaseMinInfo_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;

            // An empty condition returns 0 and a null array before the privilege check.
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngQuertChildInoculate");
                if (lngRes <= 0)
                {
                    return lngRes;
                }


                // Uses the same child query as m_lngGetChildInfo, but the filtering comes entirely
                // from the caller. The base text ends with "where t.status_int = 1" and a newline,
                // so the appended condition must be able to follow that directly, for example
                // starting with " and ...".
                String strRes = @"select t.childinnercode_vchr,
       t.childcode_vchr,
       t.childname_vchr,
       t.childsex_vchr,
       t.immunitycard_vchr,
       t.birthday_dat,
       t.communicateaddress_vchr,
       t.homephone_vchr,
       t.fathername_vchr,
       t.mothername_vchr,
       t.motherhb_vchr,
       t.isvolunteer_chr,
       t.areacoverage_vchr,
       t.nativeattribute_chr,
       t.casein_chr,
       t.oculatebacterin_vchr,
       t.oculatetime1_vchr,
       t.enroltime1_vchr,
       t.bacterinoculateadd1_vchr,
       t.inhabitant_vchr,
       t.isrelevancy_int,
       t.status_int,
       b.communityname_vchr,
       c.registrationname_vchr,
       d.registername_vchr
  from t_cs_childinfo t
  left outer join t_cs_areadivide a on a.dividecode_vchr =
                                       t.areacoverage_vchr
  left outer join t_cs_community b on b.communitycode_chr =
                                      a.communitycode_vchr
  left outer join t_cs_registrationcode c on c.registrationcode_chr =
                                             t.nativeattribute_chr
  left outer join t_cs_registerinstance d on d.registercode_chr =
                                             t.residenceattribute_chr
 where t.status_int = 1
";
                // The condition is inserted into the SQL as written. Its '?' marks are bound by
                // position to p_arlParamList, so the list must hold exactly one value per mark, in
                // the same order.
                strRes += p_strCondition;

                clsHRPTableService objService = new clsHRPTableService();
                DataTable dtResult = null;
                // A null p_arlParamList throws here. The catch logs it, and the array stays null.
                int intParamListCount = p_arlParamList.Count;
                // An empty list runs the query unparameterised, so it only suits a condition with
                // no '?' marks.
                if (intParamListCount == 0)
                {
                    lngRes = objService.lngGetDataTableWithoutParameters(strRes, out dtResult);
                }
                else
                {
                    IDataParameter[] dbParam = null;
                    objService.CreateDatabaseParameter(intParamListCount, out dbParam);

                    for (int i = 0; i < intParamListCount; i++)
                    {

                        // Elements whose runtime type is DateTime are given DbType.DateTime. Every
                        // other element keeps the parameter's default type and is bound as its
                        // boxed value, so a list holding a code string and then a DateTime yields
                        // a string parameter followed by a date parameter.
                        if (p_arlParamList[i].GetType().Name == "DateTime")
                        {
                            dbParam[i].DbType = DbType.DateTime;
                        }
                        dbParam[i].Value = p_arlParamList[i];
                    }

                    lngRes = objService.lngGetDataTableWithParameters(strRes, out dtResult, dbParam);
                }

                // Rows are turned into value objects with the same mapping as m_lngGetChildInfo,
                // and no rows leaves the array null.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsChildBaseMinInfo_VO[dtResult.Rows.Count];

                    clsChildBaseMinInfo_VO objRecord = null;
                    DataRow dr = null;
                    int count = dtResult.Rows.Count;
                    for (int i = 0; i < count; i++)
                    {
                        objRecord = new clsChildBaseMinInfo_VO();
                        dr = dtResult.Rows[i];
                        objRecord.m_strChildInnercode_vchr = dr["childinnercode_vchr"].ToString();
                        objRecord.m_strChildCode_vchr = dr["childcode_vchr"].ToString();
                        objRecord.m_strChildName_vchr = dr["childname_vchr"].ToString();
                        objRecord.m_strChildSex_vchr = dr["childsex_vchr"].ToString();
                        objRecord.m_strImmunityCard_vchr = dr["immunitycard_vchr"].ToString();
                        objRecord.m_strBirthDay_dat = (dr["birthday_dat"] != DBNull.Value) ? Convert.ToDateTime(dr["birthday_dat"]).ToString("yyyy年MM月dd日") : "";
                        objRecord.m_strCommunicateAddress_vchr = dr["communicateaddress_vchr"].ToString();
                        objRecord.m_strHomePhone_vchr = dr["homephone_vchr"].ToString();
                        objRecord.m_strFatherName_vchr = dr["fathername_vchr"].ToString();
                        objRecord.m_strMotherName_vchr = dr["mothername_vchr"].ToString();
                        objRecord.m_strMotherHB_vchr = dr["motherhb_vchr"].ToString();
                        objRecord.m_strIsVolunteer_chr = dr["isvolunteer_chr"].ToString();
                        objRecord.m_strAreaCoverage_vchr = dr["areacoverage_vchr"].ToString();
                        objRecord.m_strAreaCoverageName = dr["communityname_vchr"].ToString();
                        objRecord.m_strNativeAttribute_chr = dr["nativeattribute_chr"].ToString();
                        objRecord.m_strNativeAttributeName = dr["registrationname_vchr"].ToString();
                        objRecord.m_strcaseIn_chr = dr["casein_chr"].ToString();
                        objRecord.m_strCaseInName = dr["registername_vchr"].ToString();
                        objRecord.m_strInhabitant_vchr = dr["inhabitant_vchr"].ToString();
                        objRecord.m_intIsRelevancy_int = (dr["isrelevancy_int"] != DBNull.Value) ? Convert.ToInt32(dr["isrelevancy_int"]) : 0;
                        objRecord.m_intStatus_int = (dr["status_int"] != DBNull.Value) ? Convert.ToInt32(dr["status_int"]) : 0;
                        objRecord.m_strOculateBacterin_vchr = dr["oculatebacterin_vchr"].ToString();
                        objRecord.m_strOculateDate_vchr = dr["oculatetime1_vchr"].ToString();
                        objRecord.m_strEnroltime_vchr = dr["enroltime1_vchr"].ToString();
                        objRecord.m_strOculateadd_vchr = dr["bacterinoculateadd1_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }


            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_strCondition = null;
                p_arlParamList = null;
            }
            return lngRes;
        }

        /// <summary> 获取户籍登记情况 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetRegistErinstance(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetRegistErinstance");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Reads every row of t_cs_registerinstance with no status filter, including the
                // two update columns. The child queries here join this table on
                // residenceattribute_chr to fill m_strCaseInName.
                String strSql = @"select registercode_chr,
       registername_vchr,
       routineupdate_vchr,
       specialupdate_vchr
  from t_cs_registerinstance";

                clsHRPTableService objSerice = new clsHRPTableService();

                lngRes = objSerice.lngGetDataTableWithoutParameters(strSql, out p_dtResult);

                objSerice = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 获取籍贯数据 </summary>
        /// <param name="p_objPrivilege">操作人权限</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetRegistrationCode(IPrincipal p_objPrivilege, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege, "clsDefineBacterinServ", "m_lngGetRegistrationCode");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Returns all native-place codes and names with no status filter. The same table
                // supplies m_strNativeAttributeName through the join on nativeattribute_chr.
                String strSql = @"select registrationcode_chr, registrationname_vchr
  from t_cs_registrationcode";

                clsHRPTableService objSerice = new clsHRPTableService();

                lngRes = objSerice.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 获取所属单位数据 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetAreaBelone(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetAreaBelone");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Returns active communities whose parent is an active community flagged
                // currentcs_int = 1. The inner join against that subquery drops every other
                // community, and if several communities are flagged as current, the children of
                // each are returned.
                String strSql = @"select t.communitycode_chr, t.communityname_vchr
  from t_cs_community t
 inner join (select a.communitycode_chr
               from t_cs_community a
              where a.currentcs_int = 1
                and a.status_int = 1) b on b.communitycode_chr =
                                           t.parentcommunity_chr
 where t.status_int = 1";

                clsHRPTableService objSerice = new clsHRPTableService();

                lngRes = objSerice.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 获取片区疫苗接种情况 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strOculateType">接种类型</param>
        /// <param name="p_strBacterArr">疫苗代码</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetOculateRecord(IPrincipal p_objPrincipal, string p_strOculateType, string[] p_strBacterArr, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetOculateRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Counts the '?' marks appended below, so that exactly that many parameters are
                // created.
                int intDataCount = 0;
                // birthspacing converts each scheme's spacing from birth into days. Years are
                // multiplied by 365.25, months by 30.4375 (365.25 / 12) and weeks by 7. Any other
                // unit, including 'D' or NULL, passes the raw number through. For example, 6 with
                // unit 'M' gives 182.625, and 2 with 'Y' gives 730.5.
                StringBuilder objString = new StringBuilder(@"select t.bacterincodes_chr,
       t.inoculatetype_chr,
       t.acuscount_int,
       case
         when birthspacingunits_chr = 'Y' then
          birthspacing_int * 365.25
         when birthspacingunits_chr = 'M' then
          birthspacing_int * 30.4375
         when birthspacingunits_chr = 'W' then
          birthspacing_int * 7
         else
          birthspacing_int
       end as birthspacing,
       a.mustbasemoney_int,
       a.mustenhancemoney_int,
       a.notmustbasemoney_int,
       a.notmustenhancemoney_int
  from t_cs_immunityscheme t
");
                // With no vaccine list, an inner join keeps only schemes whose vaccine is active
                // and has ismanage_int = 1. With a list, a left outer join is used, so schemes for
                // the listed codes come back even when the vaccine row is missing or inactive,
                // with NULL fee columns.
                if (p_strBacterArr == null || p_strBacterArr.Length <= 0)
                {
                    objString.Append(@"inner join t_cs_bacterin a on a.bacterincode_chr = t.bacterincodes_chr
                           and a.ismanage_int = 1
                           and a.status_int = 1
 where t.status_int = 1
");
                }
                else
                {
                    objString.Append(@"left outer join t_cs_bacterin a on a.bacterincode_chr =
                                     t.bacterincodes_chr 
                                 and a.status_int = 1
 where t.status_int = 1");
                }

                // Only 'A' or 'B' adds a type filter. Any other value, including null or empty,
                // returns both types.
                if (p_strOculateType == "A" || p_strOculateType == "B")
                {
                    objString.Append(" and t.inoculatetype_chr = ? ");
                    intDataCount++;
                }

                if (p_strBacterArr == null || p_strBacterArr.Length <= 0)
                {
                    objString.Append("order by birthspacing_int, t.acuscount_int");
                }
                else
                {
                    // The codes form one parenthesised OR group, so the type filter applies to all
                    // of them. For example, type 'A' with codes x and y appends the type test and
                    // "(t.bacterincodes_chr = ? or t.bacterincodes_chr = ?)", and intDataCount
                    // becomes 3.
                    objString.Append(" and (t.bacterincodes_chr = ? ");
                    intDataCount++;
                    for (int i = 1; i < p_strBacterArr.Length; i++)
                    {
                        objString.Append(" or t.bacterincodes_chr = ?");
                        intDataCount++;
                    }
                    objString.Append(") order by birthspacing_int, t.acuscount_int");
                }

                clsHRPTableService objSerice = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                if (intDataCount > 0)
                {
                    objSerice.CreateDatabaseParameter(intDataCount, out dbParam);
                }

                // Parameters are filled in the order their marks were appended. The type comes
                // first when present, and the codes then start at index 1; without a type, the
                // codes start at index 0.
                if (p_strOculateType == "A" || p_strOculateType == "B")
                {
                    dbParam[0].Value = p_strOculateType;
                    if (p_strBacterArr != null && p_strBacterArr.Length > 0)
                    {
                        for (int i = 0; i < p_strBacterArr.Length; i++)
                        {
                            dbParam[i + 1].Value = p_strBacterArr[i];
                        }
                    }
                }
                else if (p_strBacterArr != null && p_strBacterArr.Length > 0)
                {
                    for (int i = 0; i < p_strBacterArr.Length; i++)
                    {
                        dbParam[i].Value = p_strBacterArr[i];
                    }
                }
                // With neither a type nor codes, no parameter array exists and the plain query
                // runs.
                if (intDataCount > 0)
                {
                    lngRes = objSerice.lngGetDataTableWithParameters(objString.ToString(), out p_dtResult, dbParam);
                }
                else
                {
                    lngRes = objSerice.lngGetDataTableWithoutParameters(objString.ToString(), out p_dtResult);
                }
                dbParam = null;
                objSerice = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 获取此片内区域的儿童疫苗接种信息 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strAreaArr">片区在岗</param>
        /// <param name="p_strCaseInArr">籍贯</param>
        /// <param name="p_strNativeArr">户籍</param>
        /// <param name="p_strResidenceArr">户口性质</param>
        /// <param name="p_blnIsvolunteer">是否志愿</param>
        /// <param name="p_strBirthStartDat">出生起始日期</param>
        /// <param name="p_strBirthEndDat">出生结束日期</param>
        /// <param name="p_dtResult">返回值</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetChildOculateRecord(IPrincipal p_objPrincipal, string[] p_strAreaArr, string[] p_strCaseInArr, string[] p_strNativeArr, string[] p_strResidenceArr, bool p_blnIsvolunteer, string p_strBirthStartDat, string p_strBirthEndDat, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // The call is refused only when all four arrays are null and the volunteer flag is
            // false. Empty but non-null arrays pass, add no filter, and leave only the birth-date
            // range.
            if (p_strAreaArr == null && p_strCaseInArr == null && p_strNativeArr == null && p_strResidenceArr == null && !p_blnIsvolunteer)
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetChildOculateRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // rownum numbers the returned rows in the order Oracle produces them. No ORDER BY is
            // added.
            StringBuilder objString = new StringBuilder(@"select rownum,
       t.childinnercode_vchr,
       t.childcode_vchr,
       t.birthday_dat,
       t.fathername_vchr,
       t.fatherphone_vchr,
       t.mothername_vchr,
       t.childname_vchr,
       t.childsex_vchr,
       t.communicateaddress_vchr,
       t.oculatebacterin_vchr,
       t.isvolunteer_chr
  from t_cs_childinfo t
");

            // Values are collected in exactly the order their '?' marks are appended to the SQL,
            // because binding is positional.
            ArrayList arlParamList = new ArrayList();

            #region 区域选择
            // An area list adds an inner join to t_cs_areadivide that matches any of the given
            // community codes, so children outside those communities are dropped. This join text
            // comes before WHERE, so the area codes must be the first parameters.
            if (p_strAreaArr != null && p_strAreaArr.Length > 0)
            {
                objString.Append(@"inner join t_cs_areadivide a on a.dividecode_vchr =
                                       t.areacoverage_vchr
                                   and (a.communitycode_vchr = ? ");
                for (int i = 1; i < p_strAreaArr.Length; i++)
                {
                    objString.Append(" or a.communitycode_vchr = ? ");
                }
                objString.Append(") \r\n");

                arlParamList.AddRange(p_strAreaArr);
            }
            #endregion

            #region 查询其他条件

            objString.Append(@"where t.status_int = 1
");
            // Each non-empty list becomes an IN list with one '?' per element. For example, three
            // residence codes produce "in ( ?, ?, ?)" and add three values.
            if (p_strCaseInArr != null && p_strCaseInArr.Length > 0)
            {
                objString.Append(" and t.casein_chr in (? ");
                for (int i = 1; i < p_strCaseInArr.Length; i++)
                {
                    objString.Append(", ?");
                }
                objString.Append(")");
                arlParamList.AddRange(p_strCaseInArr);
            }

            if (p_strNativeArr != null && p_strNativeArr.Length > 0)
            {
                objString.Append(@"
and t.nativeattribute_chr in (?");
                for (int i = 1; i < p_strNativeArr.Length; i++)
                {
                    objString.Append(", ?");
                }
                objString.Append(")");
                arlParamList.AddRange(p_strNativeArr);
            }
            if (p_strResidenceArr != null && p_strResidenceArr.Length > 0)
            {
                objString.Append(@"
and t.residenceattribute_chr in ( ?");
                for (int i = 1; i < p_strResidenceArr.Length; i++)
                {
                    objString.Append(", ?");
                }
                objString.Append(")");
                arlParamList.AddRange(p_strResidenceArr);
            }

            // The volunteer filter requires isvolunteer_chr = '1' and an end date later than the
            // current server time, which is bound as a DateTime.
            if (p_blnIsvolunteer)
            {
                objString.Append(@"
and t.isvolunteer_chr = ? and t.endvolunteerdate_dat > ?");
                arlParamList.Add("1");
                arlParamList.Add(System.DateTime.Now);
            }

            // The birth-date range is always applied. These conversions run before the try, so an
            // unparseable date string throws FormatException out of this method instead of being
            // logged. A null string converts to DateTime.MinValue.
            objString.Append("   and t.birthday_dat between ? and ?");
            arlParamList.Add(Convert.ToDateTime(p_strBirthStartDat));
            arlParamList.Add(Convert.ToDateTime(p_strBirthEndDat));
            #endregion

            try
            {
                clsHRPTableService objSerice = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                // For example, two area codes and one case-in code without the volunteer filter
                // give 2 + 1 + 2 = 5 parameters, bound in that order.
                if (arlParamList != null && arlParamList.Count > 0)
                {
                    objSerice.CreateDatabaseParameter(arlParamList.Count, out dbParam);
                }
                if (dbParam != null)
                {
                    for (int i = 0; i < arlParamList.Count; i++)
                    {
                        // DateTime values are typed as DbType.DateTime, so the volunteer end-date
                        // and birth-range comparisons bind as dates.
                        if (arlParamList[i].GetType().Name == "DateTime")
                        {
                            dbParam[i].DbType = DbType.DateTime;
                        }
                        dbParam[i].Value = arlParamList[i];
                    }
                    lngRes = objSerice.lngGetDataTableWithParameters(objString.ToString(), out p_dtResult, dbParam);
                }
                else
                {
                    lngRes = objSerice.lngGetDataTableWithoutParameters(objString.ToString(), out p_dtResult);
                }

                objSerice = null;
                dbParam = null;
                arlParamList = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strAreaArr = null;
                p_strCaseInArr = null;
                p_strNativeArr = null;
                p_strResidenceArr = null;
            }

            return lngRes;
        }

        public long m_lngGetStaticsChild(IPrincipal p_objPrincipal, string p_strBirthStartDat, string p_strBirthEndDat, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // Both birth-date strings are required. Either one null or empty returns 0 before the
            // privilege check.
            if (string.IsNullOrEmpty(p_strBirthStartDat) || string.IsNullOrEmpty(p_strBirthEndDat))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetStaticsChild");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Lists active children with nativeattribute_chr = 1 born within the range, together
            // with their area division code and community name. The inner join drops children
            // whose area coverage has no division row, while the left join keeps those with no
            // community name.
            String strSql = @"select t.childinnercode_vchr,
       t.birthday_dat,
       t.oculatebacterin_vchr,
       t.oculatetime1_vchr,
       a.dividecode_vchr,
       b.communityname_vchr
  from t_cs_childinfo t
 inner join t_cs_areadivide a on a.dividecode_vchr = t.areacoverage_vchr
  left outer join t_cs_community b on a.communitycode_vchr =
                                      b.communitycode_chr
 where t.status_int = 1
   and t.nativeattribute_chr = 1
   and t.birthday_dat between ? and ?";

            try
            {
                clsHRPTableService objSerice = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                objSerice.CreateDatabaseParameter(2, out dbParam);
                // The bounds are used exactly as parsed and the end is not extended to 23:59:59,
                // so with a date-only end string a birthday later than midnight on the end day is
                // excluded. Unparseable text throws inside the try and is logged.
                dbParam[0].DbType = DbType.DateTime;
                dbParam[0].Value = Convert.ToDateTime(p_strBirthStartDat);
                dbParam[1].DbType = DbType.DateTime;
                dbParam[1].Value = Convert.ToDateTime(p_strBirthEndDat);

                lngRes = objSerice.lngGetDataTableWithParameters(strSql, out p_dtResult, dbParam);

                objSerice = null;
                dbParam = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strBirthEndDat = null;
                p_strBirthStartDat = null;
            }

            return lngRes;
        }

        public long m_lngGetStaticsUnit(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetStaticsUnit");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Lists area divisions flagged statistics_chr = 1 with their community names. Its
            // dividecode_vchr values are the same codes that m_lngGetStaticsChild returns for each
            // child.
            string strSql = @"select t.dividecode_vchr, a.communityname_vchr
  from t_cs_areadivide t
  left outer join t_cs_community a on a.communitycode_chr =
                                      t.communitycode_vchr
 where t.statistics_chr = 1";
            try
            {
                clsHRPTableService objSerice = new clsHRPTableService();
                lngRes = objSerice.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
                objSerice = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }

        /// <summary> 获取免疫情况 </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strPatientId">HIS-PatientId</param>
        /// <param name="p_objRecord">返回结果</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetImunityRecord(IPrincipal p_objPrincipal, string p_strPatientId, out clsChildWithHISInfo_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;

            // An empty patient id returns 0 and a null record.
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetImunityRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Finds the child whose inhabitant code matches the inhabitant record carrying
                // this HIS patient id. Neither table is filtered by status.
                String strSql = @"select t.childinnercode_vchr,
       t.oculatebacterin_vchr,
       t.oculatetime1_vchr,
       t.enroltime1_vchr,
       t.bacterinoculateadd1_vchr
  from t_cs_childinfo t, t_cs_inhabitantrecord a
 where t.inhabitant_vchr = a.inhabitantcode_chr
   and a.patientid_chr = ?";
                clsHRPTableService objSerice = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                objSerice.CreateDatabaseParameter(1, out dbParam);
                dbParam[0].Value = p_strPatientId;

                DataTable dtResult = null;
                lngRes = objSerice.lngGetDataTableWithParameters(strSql, out dtResult, dbParam);

                dbParam = null;
                objSerice = null;

                if (lngRes > 0)
                {
                    // A record is built only when exactly one row matches. Zero or several matches
                    // leave p_objRecord null even though lngRes may be positive.
                    if (dtResult != null && dtResult.Rows.Count == 1)
                    {
                        p_objRecord = new clsChildWithHISInfo_VO();
                        DataRow dr = dtResult.Rows[0];
                        // Values are trimmed here, unlike in m_lngGetImmunityRecirdByCode.
                        p_objRecord.m_strChildInnercode_vchr = dr["childinnercode_vchr"].ToString().Trim();
                        p_objRecord.m_strOculateBacterin_vchr = dr["oculatebacterin_vchr"].ToString().Trim();
                        p_objRecord.m_strOculateDate_vchr = dr["oculatetime1_vchr"].ToString().Trim();
                        p_objRecord.m_strEnroltime_vchr = dr["enroltime1_vchr"].ToString().Trim();
                        p_objRecord.m_strOculateadd_vchr = dr["bacterinoculateadd1_vchr"].ToString().Trim();

                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strPatientId = null;
            }

            return lngRes;
        }

        /// <summary> 获取免疫情况-（HisinhabitantCode） </summary>
        /// <param name="p_objPrincipal">操作人权限</param>
        /// <param name="p_strInhabitantCode">HisinhabitantCode</param>
        /// <param name="p_objRecord">返回结果</param>
        /// <returns>IHRPRes</returns>
        [AutoComplete]
        public long m_lngGetImmunityRecirdByCode(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildWithHISInfo_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;

            // An empty inhabitant code returns 0 and a null record.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsDefineBacterinServ", "m_lngGetImmunityRecirdByCode");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Looks the child up directly by inhabitant_vchr and also requires isrelevancy_int
                // = 1. There is no status filter.
                String strSql = @"select t.childinnercode_vchr,
       t.oculatebacterin_vchr,
       t.oculatetime1_vchr,
       t.enroltime1_vchr,
       t.bacterinoculateadd1_vchr
  from t_cs_childinfo t
 where t.inhabitant_vchr = ?
   and t.isrelevancy_int = 1";

                clsHRPTableService objSerice = new clsHRPTableService();
                IDataParameter[] dbParam = null;
                objSerice.CreateDatabaseParameter(1, out dbParam);
                dbParam[0].Value = p_strInhabitantCode;

                DataTable dtResult = null;
                lngRes = objSerice.lngGetDataTableWithParameters(strSql, out dtResult, dbParam);

                objSerice = null;
                dbParam = null;
                if (lngRes > 0)
                {
                    // As in m_lngGetImunityRecord, only a single matching row fills the record,
                    // and here the values are copied without trimming.
                    if (dtResult != null && dtResult.Rows.Count == 1)
                    {
                        DataRow dr = dtResult.Rows[0];
                        p_objRecord = new clsChildWithHISInfo_VO();
                        p_objRecord.m_strChildInnercode_vchr = dr["childinnercode_vchr"].ToString();
                        p_objRecord.m_strOculateBacterin_vchr = dr["oculatebacterin_vchr"].ToString();
                        p_objRecord.m_strOculateDate_vchr = dr["oculatetime1_vchr"].ToString();
                        p_objRecord.m_strEnroltime_vchr = dr["enroltime1_vchr"].ToString();
                        p_objRecord.m_strOculateadd_vchr = dr["bacterinoculateadd1_vchr"].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

    }
}
