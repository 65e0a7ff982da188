/*
 * Writes and reads chronic-disease follow-up data for a middle-tier service class. Each method
 * checks the caller's privilege, runs parameterized or fixed SQL through a fresh
 * clsHRPTableService, and reports a long status code. Three methods insert, update and soft-delete
 * drug rows in t_cs_strokevisitrecord_drug; the insert takes its drug key from a sequence. Six
 * queries join hypertension or diabetes visit rows with inhabitant, patient, card and community
 * tables and return a DataTable. The last two read the latest yearly check-up into a
 * clsCheckUpRecord_VO, or test whether an inhabitant has a matching disease entry.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;
namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    public partial class clsChrInBasServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 脑卒中护士随访表-编辑页面-用药记录-新增
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objAddEditDrug"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngAddNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objAddEditDrug,out long p_lngSeqid)
        {
            // The out key is cleared first, so the caller sees 0 after a privilege failure, a
            // sequence failure, a failed insert or an exception. It is set to the new key only
            // after the insert reports success.
            p_lngSeqid = 0;
            //验证权限
            long lngRes = 0;
            // The privilege check receives the class and method name as strings. A result of zero
            // or less is handed straight back to the caller, and the database is never touched.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngAddNCZVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            //定义长整型变量接受序列包含的值
            long lngSeqID = 0;
            //定义SQL语句
            string m_strSQL = @"insert into t_cs_strokevisitrecord_drug
                                              (seqid_int,
                                               seqdrugid_int,
                                               inhabitantcode_chr,
                                               status_int,
                                               drugname_vchr,
                                               drupfrequency_vchr,
                                               drupdoseunit_vchr,
                                               drugdoseones_vchr,
                                               drugdosetotal_vhcr,
                                               druguseage_vchr,
                                               drugreactions_int,
                                               drugreactions_vchr,drugdate_vchr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,?,?,?)";

            // The sequence call and the insert both sit inside this try, so an exception in either
            // one ends in the catch with -1 and a logged error.
            try
            {
                //调用公共服务类，获得序列的值
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_nczeditdrug", out lngSeqID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // A table-service instance is created per call and disposed right after the
                // execute, so no connection object outlives this method on the normal path.
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Thirteen parameters are created and bound by position to the thirteen ?
                // placeholders. The assignments below must follow the column order of the insert
                // list exactly, or values land in the wrong columns.
                objHRPService.CreateDatabaseParameter(13, out objParams);
                // Index 0 fills seqid_int from the VO and index 1 fills seqdrugid_int from the
                // sequence. The VO's own m_lngseqdrugid_int is ignored on insert.
                objParams[0].Value = p_objAddEditDrug.m_lngseqid_int;
                objParams[1].Value = lngSeqID;
                objParams[2].Value = p_objAddEditDrug.m_strInhabitantCode_chr;
                objParams[3].Value = p_objAddEditDrug.m_intstatus_int;
                objParams[4].Value = p_objAddEditDrug.m_strdrugname_vchr;
                objParams[5].Value = p_objAddEditDrug.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objAddEditDrug.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objAddEditDrug.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objAddEditDrug.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objAddEditDrug.m_strdruguseage_vchr;
                objParams[10].Value = p_objAddEditDrug.m_intdrugreactions_int;
                objParams[11].Value = p_objAddEditDrug.m_strdrugreactions_vchr;
                // The VO field m_strdate_vchr goes into the drugdate_vchr column, the last
                // placeholder.
                objParams[12].Value = p_objAddEditDrug.m_strdate_vchr;


                // _RESULT receives the executor's second output, but it is not read afterwards.
                // Only lngRes decides success.
                long _RESULT = -1;
                lngRes = objHRPService.lngExecuteParameterSQL(m_strSQL, out _RESULT, objParams);
                objHRPService.Dispose();
                objHRPService = null;
                // Only a positive result publishes the key. For example, if the sequence gave 1057
                // and the execute returned 1, the caller gets p_lngSeqid = 1057 and 1. If the
                // execute returned 0, p_lngSeqid stays 0.
                if (lngRes > 0)
                {
                    p_lngSeqid = lngSeqID;
                }
            }
            catch (Exception objEx)
            {
                // Any exception sets the result to -1 after logging, so callers can test for a
                // value of zero or less to detect every failure path of this method.
                lngRes = -1;
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Assigning null here clears only this method's copy of the reference. The
                // caller's VO object and its field values are left as they were.
                p_objAddEditDrug = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 脑卒中护士随访表-编辑页面-用药记录-修改
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objUpdateRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, clsVisitRecordDrugVO p_objUpdateRecord)
        {
            //验证权限
            long lngRes = 0;
            // A result of zero or less from the privilege check is returned unchanged, and no SQL
            // is built or run.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateNCZVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            //定义SQL语句
            string m_strSQL = @"update t_cs_strokevisitrecord_drug t
                                   set t.seqid_int = ?,
                                       t.seqdrugid_int = ?,
                                       t.inhabitantcode_chr = ?,
                                       t.status_int = ?,
                                       t.drugname_vchr = ?,
                                       t.drupfrequency_vchr = ?,
                                       t.drupdoseunit_vchr = ?,
                                       t.drugdoseones_vchr = ?,
                                       t.drugdosetotal_vhcr = ?,
                                       t.druguseage_vchr = ?,
                                       t.drugreactions_int = ?,
                                       t.drugreactions_vchr = ?,drugdate_vchr = ?,modify_dat = sysdate
                                 where t.inhabitantcode_chr = ?
                                   and t.seqid_int = ?
                                   and t.status_int = 1
                                   and t.seqdrugid_int = ?";

            // The update matches the row on inhabitant code, seqid_int and seqdrugid_int, and only
            // while status_int is 1, so a soft-deleted row is never changed. modify_dat is stamped
            // from the database clock, not from the client.
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Sixteen parameters: the first thirteen fill the SET list in order, and the last
                // three feed the WHERE clause. A change to either list in the SQL needs a matching
                // change in this count and in the index assignments.
                objHRPService.CreateDatabaseParameter(16, out objParams);
                objParams[0].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[1].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                objParams[2].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                // Index 3 writes status_int from the VO. A VO carrying 0 therefore marks the row
                // inactive through this update as well.
                objParams[3].Value = p_objUpdateRecord.m_intstatus_int;
                objParams[4].Value = p_objUpdateRecord.m_strdrugname_vchr;
                objParams[5].Value = p_objUpdateRecord.m_strdrupfrequency_vchr;
                objParams[6].Value = p_objUpdateRecord.m_strdrupdoseunit_vchr;
                objParams[7].Value = p_objUpdateRecord.m_strdrugdoseones_vchr;
                objParams[8].Value = p_objUpdateRecord.m_strdrugdosetotal_vhcr;
                objParams[9].Value = p_objUpdateRecord.m_strdruguseage_vchr;
                objParams[10].Value = p_objUpdateRecord.m_intdrugreactions_int;
                objParams[11].Value = p_objUpdateRecord.m_strdrugreactions_vchr;
                objParams[12].Value = p_objUpdateRecord.m_strdate_vchr;
                // Indexes 13–15 repeat the values at 2, 0 and 1. The key columns written in SET
                // therefore equal the ones matched, and the row keeps its identity. For example,
                // inhabitant code A, seqid 10 and drug id 57 are both written and matched.
                objParams[13].Value = p_objUpdateRecord.m_strInhabitantCode_chr;
                objParams[14].Value = p_objUpdateRecord.m_lngseqid_int;
                objParams[15].Value = p_objUpdateRecord.m_lngseqdrugid_int;
                long _RESULT = -1;
                // lngRes is the executor's own return code, passed on unchanged when no exception
                // occurs.
                lngRes = objHRPService.lngExecuteParameterSQL(m_strSQL, out _RESULT, objParams);
                objHRPService.Dispose();
                objHRPService = null;

            }
            catch (Exception objEx)
            {
                // An exception is logged and turned into -1, the same failure value the insert
                // method uses.
                lngRes = -1;
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Nulling the parameter affects only this method's reference, not the caller's
                // object.
                p_objUpdateRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 脑卒中护士随访表-编辑页面-用药记录-删除
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelNCZVisitRecordEidtDrug(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            //验证权限
            long lngRes = 0;
            // A privilege result of zero or less is returned as is, before any SQL runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDelNCZVisitRecordEidtDrug");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            //定义SQL语句
            string m_strSQL = @"update t_cs_strokevisitrecord_drug a
set a.status_int = 0,modify_dat = sysdate
 where seqdrugid_int = ?
   and status_int = 1";
            // Deletion is soft: status_int becomes 0 and modify_dat is stamped. Only rows with
            // status 1 match, so a second call for the same key changes nothing. The match uses
            // seqdrugid_int alone, unlike the update, which also checks inhabitant code and
            // seqid_int.
            try
            {
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter, bound to seqdrugid_int. It receives the key that the insert
                // method handed back through p_lngSeqid.
                objHRPService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_lngSeqID;
                long _RESULT = -1;
                lngRes = objHRPService.lngExecuteParameterSQL(m_strSQL, out _RESULT, objParams);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // This catch only logs. It does not reset lngRes, so the caller receives whatever
                // value lngRes last held: the privilege-check result if the failure came before
                // the execute call.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                // Resetting a by-value parameter has no effect outside the method.
                p_lngSeqID = 0;
            }
            return lngRes;
        }
        /// <summary>
        /// 高血压随访统计（管辖范围内），返回结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGXYFollowUpRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // The table stays null on a privilege failure, so callers must check for null as well
            // as the return code.
            p_dtResult = null;

            //验证权限
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXYFollowUpRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Every active hypertension visit joined to an active inhabitant yields one row,
                // so a resident with several visits appears several times. The left joins keep the
                // visit when patient, card or community rows are missing, leaving those columns
                // null. statisticsvalue joins the two pressures as text, for example 135 and 85
                // become 135/85. The CASE turns archive codes 0–4 into text labels, and any other
                // code into an empty label.
                string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
                                          (i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,
                                          i.homephone_vchr,
                                         (case i.archivesstatus_int 
                                              when 0 then '在册'
                                              when 1 then '死亡'
                                              when 2 then '迁出'
                                              when 3 then '注销'
                                              when 4 then '空挂'
                                              else ''
                                              end) as archivesstatus_int,
                                             h.recorddate_dat,h.nextrecordate_dat,h.recorddocname_vchr,(h.sign_blutdruck_sbp_int||'/'||h.sign_blutdruck_dbp_int) as statisticsvalue,t.communityname_vchr,c.patientcardid_chr
                                    from t_cs_hypertensionvisitrecord h inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = h.inhabitantcode_chr and h.status_int = 1 and i.status_int = 1
                                    left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1";
                // The fixed SQL needs no parameters, so the parameterless executor fills
                // p_dtResult directly.
                clsHRPTableService objHRPService = new clsHRPTableService();
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, out p_dtResult);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // The catch logs and keeps lngRes, so after an exception the caller may get the
                // positive privilege code with a null table.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 糖尿病随访统计（管辖范围内），返回结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTNBFollowUpRecord(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // As in the hypertension variant, the table is null until the query succeeds.
            p_dtResult = null;
            //验证权限
            long lngRes = 0;
            // A privilege result of zero or less is returned before any query runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetTNBFollowUpRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Same shape as the hypertension query, but over diabetes visits. statisticsvalue
                // is sign_fbg_vchr passed through as stored text, with no conversion. One row is
                // returned per active visit, and a patient with two active cards (status 1 or 3)
                // also doubles the rows.
                string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
                                          (i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,
                                          i.homephone_vchr,
                                          (case i.archivesstatus_int 
                                              when 0 then '在册'
                                              when 1 then '死亡'
                                              when 2 then '迁出'
                                              when 3 then '注销'
                                              when 4 then '空挂'
                                              else ''
                                              end) as archivesstatus_int,
                                              d.recorddate_dat,d.nextrecordate_dat,d.recorddocname_vchr,d.sign_fbg_vchr as statisticsvalue,t.communityname_vchr,c.patientcardid_chr
                                    from t_cs_diabetesvisitrecord d inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = d.inhabitantcode_chr and d.status_int = 1 and i.status_int = 1
                                    left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1";
                // No parameters are bound; the whole result set goes into p_dtResult.
                clsHRPTableService objHRPService = new clsHRPTableService();
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, out p_dtResult);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // Only logging happens here; lngRes keeps its earlier value.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 高血压随访统计（管辖范围内），要求时间范围内的随访，返回结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStart"></param>
        /// <param name="p_strEnd"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetGXYDueSFRecord(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, out DataTable p_dtResult)
        {
            // The table stays null unless the query runs.
            p_dtResult = null;

            //验证权限
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXYDueSFRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The inner query keeps, for each inhabitant, the active visit that has no later
                // active visit, which is the latest one. Two active visits with the same latest
                // recorddate_dat both survive, so that resident appears twice. The outer WHERE
                // keeps residents whose next planned visit falls in the range, sorted earliest
                // first.
                string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
                        (i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,i.homephone_vchr,
                           (case i.archivesstatus_int 
                            when 0 then '在册'
                            when 1 then '死亡'
                            when 2 then '迁出'
                            when 3 then '注销'
                            when 4 then '空挂'
                            else ''
                            end) as archivesstatus_int,h.recorddate_dat,h.nextrecordate_dat,h.recorddocname_vchr,h.statisticsvalue,t.communityname_vchr,c.patientcardid_chr
                        from (select a.inhabitantcode_chr,a.recorddate_dat,a.nextrecordate_dat,a.recorddocname_vchr,(a.sign_blutdruck_sbp_int||'/'||a.sign_blutdruck_dbp_int) as statisticsvalue
                               from t_cs_hypertensionvisitrecord a 
                              where not exists(select 1 from t_cs_hypertensionvisitrecord b where a.inhabitantcode_chr = b.inhabitantcode_chr
                               and b.recorddate_dat > a.recorddate_dat and b.status_int = 1)
                               and a.status_int = 1) h inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = h.inhabitantcode_chr and i.status_int = 1
                        left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
                        left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                        left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1
                    where  h.nextrecordate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                          order by h.nextrecordate_dat asc";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two parameters carry the range bounds as text. to_date expects year-month-day
                // hour:minute:second on a 24-hour clock, so text in another layout makes the query
                // fail. BETWEEN includes both ends, so an end bound at 23:59:59 covers that whole
                // last day.
                objHRPService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strStart;
                objParams[1].Value = p_strEnd;
                // Bound values go to the parameterized executor, which fills p_dtResult.
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);
                objHRPService.Dispose();
                objHRPService = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                // The catch logs only, and lngRes keeps its prior value.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 糖尿病随访统计（管辖范围内），要求时间范围内的随访，返回结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStart"></param>
        /// <param name="p_strEnd"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTNBDueSFRecord(IPrincipal p_objPrincipal, string p_strStart, string p_strEnd, out DataTable p_dtResult)
        {
            // The table stays null until the query succeeds.
            p_dtResult = null;
            //验证权限
            long lngRes = 0;
            // A privilege result of zero or less is returned before any query runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetTNBDueSFRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Mirrors the hypertension due query over diabetes visits. The latest active visit
                // is taken per inhabitant, and statisticsvalue is the stored text value. The same
                // tie rule applies: equal latest recorddate_dat values produce duplicate rows.
                string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
                        (i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,i.homephone_vchr,
                        (case i.archivesstatus_int 
                            when 0 then '在册'
                            when 1 then '死亡'
                            when 2 then '迁出'
                            when 3 then '注销'
                            when 4 then '空挂'
                            else ''
                            end) as archivesstatus_int,d.recorddate_dat,d.nextrecordate_dat,d.recorddocname_vchr,d.statisticsvalue,t.communityname_vchr,c.patientcardid_chr
                        from (select a.inhabitantcode_chr,a.recorddate_dat,a.nextrecordate_dat,a.recorddocname_vchr,a.sign_fbg_vchr as statisticsvalue
                               from t_cs_diabetesvisitrecord a 
                              where not exists(select 1 from t_cs_diabetesvisitrecord b where a.inhabitantcode_chr = b.inhabitantcode_chr
                               and b.recorddate_dat > a.recorddate_dat and b.status_int = 1)
                               and a.status_int = 1 ) d inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = d.inhabitantcode_chr and i.status_int = 1
                        left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
                        left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                        left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1
                        where d.nextrecordate_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and  to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                         order by d.nextrecordate_dat asc";
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Start and end bind to the two to_date placeholders, in that order. Swapping them
                // gives an empty result, because BETWEEN needs the lower bound first.
                objHRPService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strStart;
                objParams[1].Value = p_strEnd;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out p_dtResult, objParams);
                objHRPService.Dispose();
                objHRPService = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged; the return value is not reset.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 高血压服药控制率，管辖范围内，结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngXYContRateQuery(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // The table stays null until the query succeeds.
            p_dtResult = null;
            //验证权限
            long lngRes = 0;
            // A privilege result of zero or less is returned before any query runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngXYContRateQuery");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Takes only the latest active hypertension visit per inhabitant, with no date
                // filter. Besides the combined pressure text, it returns the raw systolic and
                // diastolic numbers, so a caller can judge control from the numbers rather than
                // parse the text.
                string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
                                          (i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,i.homephone_vchr,
                                          (case i.archivesstatus_int 
                                              when 0 then '在册'
                                              when 1 then '死亡'
                                              when 2 then '迁出'
                                              when 3 then '注销'
                                             when 4 then '空挂'
                                             else ''
                                             end) as archivesstatus_int,h.recorddate_dat,h.nextrecordate_dat,h.recorddocname_vchr,t.communityname_vchr,c.patientcardid_chr,h.statisticsvalue,h.sign_blutdruck_sbp_int,h.sign_blutdruck_dbp_int
                                    from (select a.inhabitantcode_chr,a.recorddate_dat,a.nextrecordate_dat,a.recorddocname_vchr,a.sign_blutdruck_sbp_int,a.sign_blutdruck_dbp_int,(a.sign_blutdruck_sbp_int||'/'||a.sign_blutdruck_dbp_int) as statisticsvalue
                                         from t_cs_hypertensionvisitrecord a 
                                        where not exists(select 1 from t_cs_hypertensionvisitrecord b where a.inhabitantcode_chr = b.inhabitantcode_chr
                                         and b.recorddate_dat > a.recorddate_dat and b.status_int = 1)
                                         and a.status_int = 1) h inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = h.inhabitantcode_chr and i.status_int = 1
                                    left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1";
                // The query takes no parameters; the parameterless executor fills the table.
                clsHRPTableService objHRPService = new clsHRPTableService();
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, out p_dtResult);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // The catch logs only, and lngRes keeps its prior value.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 糖尿病控制率，管辖范围内，结果集
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngXTContRateQuery(IPrincipal p_objPrincipal, out DataTable p_dtResult)
        {
            // The table stays null until the query succeeds.
            p_dtResult = null;
            //验证权限
            long lngRes = 0;
            // A privilege result of zero or less is returned before any query runs.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngXTContRateQuery");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The latest active diabetes visit per inhabitant, with sign_fbg_vchr cast to a
                // real number so the caller gets a numeric value. A stored text that is not
                // numeric makes the cast, and so the whole query, fail. That failure ends in the
                // catch below or in the executor's code.
                string strSQL = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.birth_dat,p.sex_chr,p.homephone_vchr as selfphone_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,i.inhabitantcode_chr,
                                            (i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr,i.homephone_vchr,
                                             (case i.archivesstatus_int 
                                              when 0 then '在册'
                                              when 1 then '死亡'
                                              when 2 then '迁出'
                                              when 3 then '注销'
                                             when 4 then '空挂'
                                             else ''
                                             end) as archivesstatus_int,d.recorddate_dat,d.nextrecordate_dat,d.recorddocname_vchr,d.statisticsvalue,t.communityname_vchr,c.patientcardid_chr
                                    from (select a.inhabitantcode_chr,a.recorddate_dat,a.nextrecordate_dat,a.recorddocname_vchr,cast(a.sign_fbg_vchr as real) as statisticsvalue
                                            from t_cs_diabetesvisitrecord a 
                                        where not exists(select 1 from t_cs_diabetesvisitrecord b where a.inhabitantcode_chr = b.inhabitantcode_chr
                                            and b.recorddate_dat > a.recorddate_dat and b.status_int = 1)
                                            and a.status_int = 1 ) d inner join t_cs_inhabitantrecord_new i on i.inhabitantcode_chr = d.inhabitantcode_chr and i.status_int = 1
                                    left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1)
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    left outer join t_cs_community t on i.communitycode_chr = t.communitycode_chr and t.status_int = 1";
                // No parameters are bound; the result goes straight to p_dtResult.
                clsHRPTableService objHRPService = new clsHRPTableService();
                lngRes = objHRPService.lngGetDataTableWithoutParameters(strSQL, out p_dtResult);
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged; lngRes is not reset.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 得到年检记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantcode"></param>
        /// <param name="p_strYear"></param>
        /// <param name="p_objVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCheckUprecord(IPrincipal p_objPrincipal, string p_strInhabitantcode, string p_strYear, out clsCheckUpRecord_VO p_objVO)
        {
            // p_objVO stays null when no check-up is found, so callers must treat null as no
            // record for that year.
            p_objVO = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetCheckUprecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The subquery finds the highest active checkupdate_dat for the given inhabitant
                // within the range. Its correlation to c2's inhabitant code means only that
                // inhabitant's rows can equal it. If two active rows share that date, both are
                // returned, and only the first is read below.
                string m_strSQL = @"select c2.checkupdate_dat, c2.zz_vchr,c2.zzqt_vchr,c2.ssy_int,c2.szy_int,c2.tz_int,c2.tzzs_int,c2.dlpl_int,c2.mcdlsj_int,
                                    c2.rxyl_int,c2.ryjl_int,c2.xl_int,c2.zbdmbd_int,c2.kfxt1_vchr,c2.kfxt2_vchr,c2.thxhdb_int
                                     from t_cs_checkuprecord c2
                                    where  c2.checkupdate_dat =(select max(c1.checkupdate_dat) from t_cs_checkuprecord c1
                                    where c1.status_int = 1
                                    and c2.inhabitantcode_chr = c1.inhabitantcode_chr
                                    and c1.inhabitantcode_chr = ?
                                    and c1.checkupdate_dat between ? and ? )
                                    and c2.status_int = 1";

                clsHRPTableService clsTableService = new clsHRPTableService();
                // The range is built from the year text. For a four-digit year Y it runs from
                // Y-01-01 00:00:00 to Y-12-31 23:59:59, both ends included by BETWEEN.
                string m_strStartDate = p_strYear + "-01-01 00:00:00";
                string m_strEndDate = p_strYear + "-12-31 23:59:59";
                IDataParameter[] objParameter = null;
                // Three parameters: inhabitant code, then start, then end, matching the order of
                // the placeholders in the subquery.
                clsTableService.CreateDatabaseParameter(3, out objParameter);

                objParameter[0].Value = p_strInhabitantcode;
                // The bounds are bound as DateTime values, not text. A year text that cannot be
                // parsed makes Convert.ToDateTime throw; the error is logged, and the caller keeps
                // the privilege code with a null VO.
                objParameter[1].Value = Convert.ToDateTime(m_strStartDate);
                objParameter[2].Value = Convert.ToDateTime(m_strEndDate);


                DataTable objResultTable = null;


                lngRes = clsTableService.lngGetDataTableWithParameters(m_strSQL, out objResultTable, objParameter);

                clsTableService.Dispose();
                clsTableService = null;
                objParameter = null;
                // A query failure returns its code with p_objVO still null.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Only the first row is mapped. With no rows, the positive code comes back with a
                // null VO.
                if (objResultTable != null && objResultTable.Rows.Count > 0)
                {
                    p_objVO = new clsCheckUpRecord_VO();
                    DataRow dr = null;
                    dr = objResultTable.Rows[0];
                    // No DBNull check is needed here, because the WHERE equality on the maximum
                    // date only matches rows whose date is not null.
                    p_objVO.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(dr["checkupdate_dat"]);
                    // For text columns, DBNull.ToString gives an empty string, so a missing value
                    // becomes "" rather than null.
                    p_objVO.m_strZZ_VCHR = dr["zz_vchr"].ToString().Trim();
                    p_objVO.m_strZZQT_VCHR = dr["zzqt_vchr"].ToString().Trim();
                    // For numeric columns, DBNull maps to 0. Other values go through ToString and
                    // then Convert.ToInt32, so a stored fraction such as 72.5 throws and sends
                    // control to the catch.
                    p_objVO.m_intSSY_INT = dr["ssy_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ssy_int"].ToString().Trim());
                    p_objVO.m_intSZY_INT = dr["szy_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["szy_int"].ToString().Trim());
                    // Convert.ToSingle parses with the current culture, so the decimal separator
                    // it expects follows the server's regional settings.
                    p_objVO.m_fltTZ_INT = dr["tz_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["tz_int"].ToString().Trim());
                    p_objVO.m_fltTZZS_INT = dr["tzzs_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["tzzs_int"].ToString().Trim());
                    p_objVO.m_intDLPL_INT = dr["dlpl_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["dlpl_int"].ToString().Trim());
                    p_objVO.m_intMCDLSJ_INT = dr["mcdlsj_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["mcdlsj_int"].ToString().Trim());
                    p_objVO.m_intRXYL_INT = dr["rxyl_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["rxyl_int"].ToString().Trim());
                    p_objVO.m_intRYJL_INT = dr["ryjl_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["ryjl_int"].ToString().Trim());
                    p_objVO.m_intXL_INT = dr["xl_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["xl_int"].ToString().Trim());
                    p_objVO.m_intZBDMBD_INT = dr["zbdmbd_int"] == DBNull.Value ? 0 : Convert.ToInt32(dr["zbdmbd_int"].ToString().Trim());
                    p_objVO.m_strKFXT1_VCHR = dr["kfxt1_vchr"].ToString().Trim();
                    p_objVO.m_strKFXT2_VCHR = dr["kfxt2_vchr"].ToString().Trim();
                    // Same rule: DBNull maps to 0, and any other value is parsed as a float.
                    p_objVO.m_fltTHXHDB_INT = dr["thxhdb_int"] == DBNull.Value ? 0 : Convert.ToSingle(dr["thxhdb_int"].ToString().Trim());
                }
            }
            catch (Exception objEx)
            {
                // If the exception happens while fields are being mapped, p_objVO is already
                // created and only partly filled when the method returns.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }


        /// <summary>
        /// Returns true when the inhabitant has at least one active t_cs_membermedical row whose
        /// disease name contains strCondition. A privilege failure, a query failure, no match and
        /// an exception all give false, so callers cannot tell these apart.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsExistGXY_TNB(IPrincipal p_objPrincipal, string p_strInhabitantcode, string strCondition)
        {
            //验证权限
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_blnIsExistGXY_TNB");
            if (lngRes <= 0)
            {
                return false;
            }
            try
            {
                // Selecting a constant 1 is enough, because only whether a row exists is tested.
                string strSQL = @"select 1 
                          from  t_cs_membermedical m 
                         where m.status_int = 1 and m.inhabitantcode_chr = ? and m.diseasename_vchr like ?";
                clsHRPTableService objHRPService = new clsHRPTableService();
                // The condition is wrapped so LIKE matches a substring: "abc" becomes "%abc%". Any
                // % or _ inside it also acts as a wildcard. A null condition concatenates as
                // empty, giving "%%", which matches any disease name that is not null.
                strCondition = "%" + strCondition + "%";
                IDataParameter[] objParams = null;
                // Two parameters: the inhabitant code first, then the wrapped pattern, in
                // placeholder order.
                objHRPService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantcode;
                objParams[1].Value = strCondition;
                DataTable objResultTable = null;
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQL, out objResultTable, objParams);
                objHRPService.Dispose();
                objHRPService = null;
                objParams = null;
                // A failed query reads as no match.
                if (lngRes <= 0)
                {
                    return false;
                }
                // Any returned row means a match; the row content is not examined.
                if (objResultTable != null && objResultTable.Rows.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception objEx)
            {
                // An exception is logged, and the method falls through to return false.
                jalmeDor.Pub.Utility.clsLogText objLog = new Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return false;
        }
    }

}
