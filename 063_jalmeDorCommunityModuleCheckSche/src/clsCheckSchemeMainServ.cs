/*
 * Runs the community health-check workflow as a pooled COM+ component that requires a transaction.
 * It numbers and stores check schemes, attaches residents and check items to them, records each
 * resident's outcome and per-item result details, and runs the lookups and reports over those
 * tables. Most public methods follow one pattern: check the caller's privilege under a class and
 * method name, build SQL with positional ? placeholders, run it through a fresh
 * clsHRPTableService, and return that service's long status. They return 0 for missing input, and
 * -1 after a logged exception, which also votes the transaction to abort. The ID made when a
 * scheme is inserted is the key that the member, item and result methods later write and read, so
 * a scheme must exist before its members and items are saved. No statement here removes rows:
 * deletes set status_int to 0, and most reads keep only status 1.
 */
using System;
using System.Text;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using System.Collections;

namespace jalmeDor.CommunityModule_CheckSchemeServer
{
    /// <summary>
    /// CheckSchemeService 的摘要说明
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsCheckSchemeMainServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取社康中心信息
        /// </summary> 2010-6-13
        /// <returns>long</returns>
        [AutoComplete]
        public long m_lngGetCommunityInfo(IPrincipal p_objPrincipal,
            out clsCommunityCode_VO[] p_objRecordArr)
        {
            // The out array stays null unless the query succeeds and returns at least one row.
            // Callers must test it for null even when the returned status is positive, because an
            // empty tree still gives a positive status.
            p_objRecordArr = null;
            long lngRes = 0;

            // A privilege result of zero or less goes straight back to the caller, and no SQL
            // runs. The same gate opens almost every method below. It is keyed by the class name
            // and the method-name string passed here, so access follows whatever is granted under
            // that exact string.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCommunityInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Walks the community tree downward from the row flagged currentcs_int = 1,
                // returning it and every descendant in hierarchical order. In a hierarchical query
                // the WHERE filter is applied after the CONNECT BY walk. An inactive community is
                // therefore left out of the result while its active children can still appear.
                string strSql = @"select communitycode_chr, communityname_vchr, parentcommunity_chr,regionalismcode_vchr,postalcode_chr
  from t_cs_community
 where status_int = 1
connect by prior communitycode_chr = parentcommunity_chr
 start with currentcs_int = 1";
                // A new table service is created for each call and disposed once the data is read.
                // The pooled instance keeps no fields, so nothing carries over from one caller to
                // the next.
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                DataTable dtbResult = null;
                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                // Rows map one-to-one onto value objects, in the order the tree walk produced
                // them. Every field is trimmed to strip the padding of fixed-width char columns. A
                // null column such as the root's parentcommunity_chr becomes an empty string,
                // because DBNull.ToString() returns an empty string.
                if (lngRes > 0
                    && dtbResult != null
                    && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsCommunityCode_VO[dtbResult.Rows.Count];
                    DataRow orowValue = null;
                    clsCommunityCode_VO objRecord = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        orowValue = dtbResult.Rows[i];
                        objRecord = new clsCommunityCode_VO();
                        objRecord.m_strCommunityCode = orowValue["communitycode_chr"].ToString().Trim();
                        objRecord.m_strCommunityName = orowValue["communityname_vchr"].ToString().Trim();
                        objRecord.m_strParentCommunity = orowValue["parentcommunity_chr"].ToString().Trim();
                        objRecord.m_strRegionalismcode = orowValue["regionalismcode_vchr"].ToString().Trim();
                        objRecord.m_strPostcode = orowValue["postalcode_chr"].ToString().Trim();
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, so the caller learns of the failure only
                // through the -1 status. SetAbort votes to roll back the transaction that the
                // class attribute requires, so a failed call does not commit work done in the same
                // transaction.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取社康卫生机构
        /// </summary> 2010-6-13
        [AutoComplete]
        public long m_lngGetCommunitySanitationOrgan(IPrincipal p_objPrincipal,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCommunitySanitationOrgan");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Returns the single organnmae_vchr column of every active sanitation organ,
                // unsorted. The raw DataTable goes back to the caller with no mapping to value
                // objects.
                string strSql = @"select organnmae_vchr
  from t_cs_sanitationorgan
 where status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取所有的检查方案类型
        /// </summary> 2010-6-13
        [AutoComplete]
        public long m_lngGetCheckType(IPrincipal p_objPrincipal,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckType");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Lists the active scheme types ordered by code. checktype_chr is the value scheme
                // rows store in checkedtype_chr and member rows store in their own
                // checkedtype_chr. It is also the key m_lngGetCheckTypeItem takes to load a type's
                // default items.
                string strSql = @"select t.checktype_chr, t.checktypename_vchr, t.remark_vchr
  from t_cs_checkschemetype t
  where t.status_int = 1
  order by t.checktype_chr";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            return lngRes;
        }


        /// <summary>
        /// 添加社康检查方案
        ///     检查时间返回作为检查方案ID
        /// </summary> 2010-5-25 修改为提交方案时就生成方案ID
        [AutoComplete]
        public long m_lngInsertCheckScheme(IPrincipal p_objPrincipal,
            clsCheckScheme_VO p_objRecord,
            out string p_strCheckSchemeId)
        {
            // The out ID stays null until the next number is worked out. A null record returns 0
            // with no ID, before the privilege check runs.
            p_strCheckSchemeId = null;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngInsertCheckScheme");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Finds the highest scheme ID already used in the current month. IDs are the month
                // as yyyyMM followed by a four-digit counter. The LIKE pattern yyyyMM% selects
                // only this month's IDs, and max() picks the largest of them, because digit
                // strings of equal length sort in numeric order.
                string strSql = @"  select max(checkschemeid_chr)
    from t_cs_checkscheme
   where checkschemeid_chr like ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = DateTime.Now.ToString("yyyyMM") + "%";

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);

                // A failed lookup returns before anything is inserted, leaving p_strCheckSchemeId
                // null.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // An aggregate with no GROUP BY always yields one row, holding NULL when nothing
                // matched. The first ID of a month is normally chosen by the DBNull branch below
                // rather than by the row-count test.
                if (dt != null && dt.Rows.Count == 1)
                {
                    if (dt.Rows[0][0] != DBNull.Value)
                    {
                        int i = 0;
                        // Characters 6 to 9 are the counter that follows the six-character month
                        // prefix. Example: a monthly maximum of yyyyMM0007 gives substring 0007,
                        // which parses as 7, is incremented to 8, and becomes yyyyMM0008. If the
                        // text does not parse, TryParse leaves i at 0 and the new ID ends in 0001.
                        // A stored value shorter than ten characters makes Substring throw, and
                        // the method returns -1.
                        int.TryParse(dt.Rows[0][0].ToString().Substring(6, 4), out i);
                        i++;
                        p_strCheckSchemeId = DateTime.Now.ToString("yyyyMM") + (i.ToString("0000"));
                    }
                    else
                    {
                        p_strCheckSchemeId = DateTime.Now.ToString("yyyyMM") + "0001";
                    }
                }
                else
                {
                    p_strCheckSchemeId = DateTime.Now.ToString("yyyyMM") + "0001";
                }

                // The new scheme row takes the generated ID as its key. The ten placeholders bind
                // positionally in the order of the column list.
                strSql = @"insert into t_cs_checkscheme
  (checkschemeid_chr,
   addresscode_vchr,
   startdate_dat,
   enddate_dat,
   notifydate_dat,
   checkaddress_vchr,
   checkedtype_chr,
   doctorid_chr,
   remark_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // The parameter array is recreated for ten values, replacing the one-element array
                // used for the lookup. Indexes 0 to 9 follow the insert's column list.
                objHRPTableService.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_strCheckSchemeId;
                objParams[1].Value = p_objRecord.m_strCheckArea_vchr;
                objParams[2].DbType = System.Data.DbType.DateTime;
                // The three dates are converted from the value object with Convert.ToDateTime
                // under the server's current culture. A null converts to DateTime.MinValue. Text
                // that does not parse throws, and the method logs it and returns -1 without
                // inserting.
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strStartDat_dat);
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = Convert.ToDateTime(p_objRecord.m_strEndDat_dat);
                objParams[4].DbType = System.Data.DbType.DateTime;
                objParams[4].Value = Convert.ToDateTime(p_objRecord.m_strNotifyDat_dat);
                objParams[5].Value = p_objRecord.m_strCheckAddress_vchr;
                objParams[6].Value = p_objRecord.m_strCheckType_chr;
                objParams[7].Value = p_objRecord.m_strDutyDoctorID_chr;
                objParams[8].Value = p_objRecord.m_strRemark_vchr;
                // Status 1 marks the scheme active, the value that m_lngGetCheckScheme,
                // m_lngCheckSchemeQuery and the other scheme reads select on.
                objParams[9].Value = 1;

                long lngAffect = -1;
                // The service status is what the method returns; the affected-row count in
                // lngAffect is not examined.
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);

                objHRPTableService.Dispose();
                objHRPTableService = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Setting the parameter to null drops only this method's local reference; the
                // caller's object is untouched.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 添加社康检查方案
        ///     检查时间返回作为检查方案ID
        /// </summary> 2010-5-25 修改为提交方案时就生成方案ID
        [AutoComplete]
        public long m_lngInsertCheckScheme(IPrincipal p_objPrincipal,
            clsCheckScheme_VO p_objRecord, int p_intStatus,
            out string p_strCheckSchemeId)
        {
            // Works like the overload above, but stores the caller's p_intStatus instead of 1. A
            // status other than 1 hides the scheme from every read that selects status_int = 1.
            // Status 2 is the only one m_lngDelCheckScheme retires, and
            // m_lngGetCheckSchmeByInhabitantID lists any non-zero status.
            p_strCheckSchemeId = null;
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            // The privilege is checked under the same method-name string as the other overload, so
            // one grant covers both.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngInsertCheckScheme");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                string strSql = @"  select max(checkschemeid_chr)
    from t_cs_checkscheme
   where checkschemeid_chr like ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = DateTime.Now.ToString("yyyyMM") + "%";

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                if (dt != null && dt.Rows.Count == 1)
                {
                    if (dt.Rows[0][0] != DBNull.Value)
                    {
                        int i = 0;
                        // The counter is taken and incremented exactly as in the other overload: a
                        // maximum of yyyyMM0041 yields yyyyMM0042, and an unparsable counter
                        // restarts at 0001.
                        int.TryParse(dt.Rows[0][0].ToString().Substring(6, 4), out i);
                        i++;
                        p_strCheckSchemeId = DateTime.Now.ToString("yyyyMM") + (i.ToString("0000"));
                    }
                    else
                    {
                        p_strCheckSchemeId = DateTime.Now.ToString("yyyyMM") + "0001";
                    }
                }
                else
                {
                    p_strCheckSchemeId = DateTime.Now.ToString("yyyyMM") + "0001";
                }

                strSql = @"insert into t_cs_checkscheme
  (checkschemeid_chr,
   addresscode_vchr,
   startdate_dat,
   enddate_dat,
   notifydate_dat,
   checkaddress_vchr,
   checkedtype_chr,
   doctorid_chr,
   remark_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                objHRPTableService.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_strCheckSchemeId;
                objParams[1].Value = p_objRecord.m_strCheckArea_vchr;
                objParams[2].DbType = System.Data.DbType.DateTime;
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strStartDat_dat);
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = Convert.ToDateTime(p_objRecord.m_strEndDat_dat);
                objParams[4].DbType = System.Data.DbType.DateTime;
                objParams[4].Value = Convert.ToDateTime(p_objRecord.m_strNotifyDat_dat);
                objParams[5].Value = p_objRecord.m_strCheckAddress_vchr;
                objParams[6].Value = p_objRecord.m_strCheckType_chr;
                objParams[7].Value = p_objRecord.m_strDutyDoctorID_chr;
                objParams[8].Value = p_objRecord.m_strRemark_vchr;
                // p_intStatus is written as given, with no range enforced here.
                objParams[9].Value = p_intStatus;

                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);

                objHRPTableService.Dispose();
                objHRPTableService = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新社康检查方案基本信息
        /// </summary> 2010-5-29
        [AutoComplete]
        public long m_lngUpdateCheckScheme(IPrincipal p_objPrincipal,
            clsCheckScheme_VO p_objRecord)
        {
            // A null record returns 0 without touching the database. The scheme is found by
            // m_strCheckSchemeId_chr, so that field must hold an existing ID; otherwise the update
            // matches no row and still raises no error.
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngUpdateCheckScheme");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Overwrites every editable column and stamps modify_dat with the database clock.
                // status_int is set from index 8, which is always 1, so updating a scheme stored
                // with another status makes it active again.
                string strSql = @"update t_cs_checkscheme
                                   set addresscode_vchr  = ?,
                                       startdate_dat     = ?,
                                       enddate_dat       = ?,
                                       notifydate_dat    = ?,
                                       checkaddress_vchr = ?,
                                       checkedtype_chr   = ?,
                                       doctorid_chr      = ?,
                                       remark_vchr       = ?,
                                       status_int        = ?,modify_dat = sysdate
                                 where checkschemeid_chr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(10, out objParams);
                objParams[0].Value = p_objRecord.m_strCheckArea_vchr;
                objParams[1].DbType = System.Data.DbType.DateTime;
                objParams[1].Value = Convert.ToDateTime(p_objRecord.m_strStartDat_dat);
                objParams[2].DbType = System.Data.DbType.DateTime;
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strEndDat_dat);
                objParams[3].DbType = System.Data.DbType.DateTime;
                objParams[3].Value = Convert.ToDateTime(p_objRecord.m_strNotifyDat_dat);
                objParams[4].Value = p_objRecord.m_strCheckAddress_vchr;
                objParams[5].Value = p_objRecord.m_strCheckType_chr;
                objParams[6].Value = p_objRecord.m_strDutyDoctorID_chr;
                objParams[7].Value = p_objRecord.m_strRemark_vchr;
                objParams[8].Value = 1;
                // The key binds last because its WHERE placeholder follows the nine SET
                // placeholders in the statement text.
                objParams[9].Value = p_objRecord.m_strCheckSchemeId_chr;

                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParams);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 查询社康内可以用于方案检查的档案信息
        /// </summary> 2010-6-2
        [AutoComplete]
        public long m_lngQuerySchemeMember(IPrincipal p_objPrincipal,
            string p_strCommunityId, string p_strCondition,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngQuerySchemeMember");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Selects active residents' archive rows joined to patient data, with the name of
                // the doctor who created each record and any unhealed disease. A membermedical row
                // counts as unhealed when healdate_dat is null or stored as 0001-01-01. The
                // community test accepts residents whose community lies below p_strCommunityId
                // (the walk starts at its children) or equals it. That is why the same ID binds to
                // both placeholders.
                string strSql = @"select rownum,p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                    p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,
                                    p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,t.seqid_int,t.inhabitantcode_chr,
                                    t.communitycode_chr,t.familycode_chr,t.rehouseholder_vchr,t.enableddate_dat,t.disableddate_dat,t.issueorgan_vchr,
                                    t.residenttype_vchr,t.rhfeminine_vchr,t.culture_vchr,t.regionalism_vchr,t.workdate_dat,t.isrelevancy_int,t.patientcardid_chr,
                                    t.createdate_dat,t.createdoctorid_chr,t.geneticdiseasehistory_vchr,t.deformitycase_vchr,t.paytype_vchr,
                                    t.archivesstatus_int,t.deathdate_dat,e.lastname_vchr doctorname_vchr,f.diseasename_vchr,f.diseaseicd_vchr
                            from    t_bse_patient p
                         inner join t_cs_inhabitantrecord_new t
                                 on p.patientid_chr = t.patientid_chr
                    left outer join t_bse_employee e
                                 on t.createdoctorid_chr = e.empid_chr
                    left outer join t_cs_membermedical f
                                 on t.inhabitantcode_chr = f.inhabitantcode_chr and f.status_int = 1 and (f.healdate_dat is null or to_char(f.healdate_dat,'yyyy-MM-dd') = '0001-01-01')
                    left outer join ticd10 g
                                 on g.icd_code = f.diseaseicd_vchr 
                              where (p.status_int = 1 or p.status_int = -1) and t.status_int = 1 and t.archivesstatus_int = 0 and
                                    (exists (select 1
                                              from t_cs_community a
                                             where a.status_int = 1
                                               and a.communitycode_chr = t.communitycode_chr
                                            connect by prior a.communitycode_chr = a.parentcommunity_chr
                                             start with a.parentcommunity_chr = ?) or
                                    t.communitycode_chr = ?)";
                // p_strCondition is appended as raw SQL between the WHERE clause and the ORDER BY.
                // It must be empty or begin with a connective such as " and ". It brings no
                // parameters of its own, so only the two community placeholders are bound.
                strSql += p_strCondition;
                // Keeps each inhabitant's rows together, ordered by happendate_dat descending and
                // then by highest seqid_int. The duplicate-removal pass below depends on this
                // grouping.
                strSql += @" order by t.inhabitantcode_chr, f.happendate_dat desc, t.seqid_int desc";

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strCommunityId;
                objParams[1].Value = p_strCommunityId;

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;

                // A resident with several unhealed diseases or archive rows appears several times.
                // This pass keeps only the first row of each run of equal inhabitantcode_chr
                // values. Example: codes A, A, B, B, B keep rows 0 and 2. Delete on an unchanged
                // row only marks it, so row indexes stay put during the loop, and AcceptChanges
                // then removes the marked rows.
                if (lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    string strNum = string.Empty;
                    string strLast = string.Empty;
                    DataRow row = null;
                    // i holds the row count taken before the loop. Marked rows stay in the
                    // collection until AcceptChanges, so that count stays correct while rows are
                    // deleted.
                    for (int i = p_dtResult.Rows.Count, j = 0; j < i; j++)
                    {
                        row = p_dtResult.Rows[j];
                        strLast = row["inhabitantcode_chr"].ToString().Trim();
                        if (strNum == strLast)
                        {
                            row.Delete();
                        }
                        else
                        {
                            strNum = strLast;
                        }
                    }
                    p_dtResult.AcceptChanges();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCommunityId = null;
                p_strCondition = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 社康详细检查查询
        ///     挑选疑难杂症
        /// </summary> 2010-6-8
        [AutoComplete]
        public long m_lngQuerySchemeMember(IPrincipal p_objPrincipal, string p_strCondition,
            out DataTable p_dtResult)
        {
            // Searches every community, with no community parameter, so only the caller's
            // condition narrows the rows. A disease counts as unhealed only when healdate_dat is
            // null, without the 0001-01-01 case the other overload accepts. Residents without a
            // community code are excluded.
            p_dtResult = null;
            long lngRes = 0;


            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngQuerySchemeMember");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"select p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                    p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,
                                    p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,t.seqid_int,t.inhabitantcode_chr,
                                    t.communitycode_chr,t.familycode_chr,t.rehouseholder_vchr,t.enableddate_dat,t.disableddate_dat,t.issueorgan_vchr,
                                    t.residenttype_vchr,t.rhfeminine_vchr,t.culture_vchr,t.regionalism_vchr,t.workdate_dat,t.isrelevancy_int,t.patientcardid_chr,
                                    t.createdate_dat,t.createdoctorid_chr,t.geneticdiseasehistory_vchr,t.deformitycase_vchr,t.paytype_vchr,
                                    t.archivesstatus_int,t.deathdate_dat,e.lastname_vchr doctorname_vchr,f.diseasename_vchr,f.diseaseicd_vchr
                            from    t_bse_patient p
                         inner join t_cs_inhabitantrecord_new t
                                 on p.patientid_chr = t.patientid_chr
                    left outer join t_bse_employee e
                                 on t.createdoctorid_chr = e.empid_chr
                    left outer join t_cs_membermedical f
                                 on t.inhabitantcode_chr = f.inhabitantcode_chr and f.status_int = 1 and f.healdate_dat is null
                    left outer join ticd10 g
                                 on g.icd_code = f.diseaseicd_vchr
                              where (p.status_int = 1 or p.status_int = -1) and t.status_int = 1 and t.archivesstatus_int = 0 and t.communitycode_chr is not null";
                // The condition text is spliced in before the ORDER BY with nothing bound, so the
                // query runs through the parameterless call. If the condition is not empty, it
                // must begin with a connective.
                strSql += p_strCondition + " order by t.inhabitantcode_chr, f.happendate_dat desc, t.seqid_int desc";

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                lngRes = objHRPTableService.lngGetDataTableWithoutParameters(strSql, ref p_dtResult);
                objHRPTableService.Dispose();
                objHRPTableService = null;

                if (lngRes > 0 && p_dtResult != null && p_dtResult.Rows.Count > 0)
                {
                    string strNum = string.Empty;
                    string strLast = string.Empty;
                    DataRow row = null;
                    // Applies the same first-row-per-inhabitant pass as the overload above.
                    // Rows.Count is read on each iteration, which is safe because marked rows
                    // remain in the collection until AcceptChanges.
                    for (int i = 0; i < p_dtResult.Rows.Count; i++)
                    {
                        row = p_dtResult.Rows[i];
                        strLast = row["inhabitantcode_chr"].ToString().Trim();
                        if (strNum == strLast)
                        {
                            row.Delete();
                        }
                        else
                        {
                            strNum = strLast;
                        }
                    }
                    p_dtResult.AcceptChanges();
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCondition = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存社康检查方案的检查人员信息
        /// </summary> 2010-6-3 update 10-08-23
        [AutoComplete]
        public long m_lngSaveSchemeMemberByArr(IPrincipal p_objPrincipal,
            clsCheckInhabitant_VO[] p_objRecordArr)
        {
            // A null or empty array returns 0 before the privilege check, and nothing is written.
            long lngRes = 0;
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngSaveSchemeMemberByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"insert into t_cs_checkinhabitant
  (seqid_int,
   inhabitantid_vchr,
   checkschemeid_chr,
   checkedtype_chr,
   diseasename_vchr,
   diseaseicd_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?)";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                long[] lngSeqArr = null;
                // Reserves one value from seq_cs_public for each record before anything is
                // written. If the reservation fails, the method returns its status and inserts
                // nothing.
                lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out lngSeqArr);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // One DbType per column, listed in the order of the insert's placeholders and of
                // the value matrix's outer index: the Int64 key, the five text columns, and the
                // Int32 status.
                DbType[] objDbtypeArr = new DbType[] { System.Data.DbType.Int64
                    , System.Data.DbType.String,System.Data.DbType.String
                    ,System.Data.DbType.String,System.Data.DbType.String
                    ,System.Data.DbType.String,System.Data.DbType.Int32};

                // The matrix is column-major: objValueArr[c][r] holds column c for record r, so
                // each inner array is as long as the record list. Example: three records give
                // seven arrays of three values each.
                Object[][] objValueArr = new object[7][];
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[p_objRecordArr.Length];
                }
                clsCheckInhabitant_VO record = null;
                #region
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    record = p_objRecordArr[i];
                    // The sequence array is indexed by record position, so it must hold at least
                    // one value per record. Record r receives the r-th reserved key.
                    objValueArr[0][i] = lngSeqArr[i];
                    objValueArr[1][i] = record.m_strInhabitantId_vchr;
                    objValueArr[2][i] = record.m_strCheckSchemeId_chr;
                    objValueArr[3][i] = record.m_strCheckType_chr;
                    objValueArr[4][i] = record.m_strDiseaseName_vchr;
                    objValueArr[5][i] = record.m_strDiseaseICD_vchr;
                    // New member rows start active; m_lngDelSchemeMember later sets this column to
                    // 0.
                    objValueArr[6][i] = 1;
                }
                #endregion
                // The whole matrix goes to the service in one call, and its status becomes the
                // method's result.
                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, objValueArr, objDbtypeArr);
                objHRPTableService.Dispose();
                objHRPTableService = null;


            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 从检查人员中删除检查人员
        /// </summary> 2010-6-5
        [AutoComplete]
        public long m_lngDelSchemeMember(IPrincipal p_objPrincipal,
            string p_strInhabitantId, string p_strCheckSchemeId)
        {
            // Both keys are required. An empty one returns 0 before the privilege check.
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId)
                || string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngDelSchemeMember");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Soft delete: the row keeps its data, gets status 0 and a fresh modify_dat, and
                // drops out of every query here that selects t.status_int = 1. Every row matching
                // both the inhabitant and the scheme is affected, if there is more than one.
                string strSql = @"update t_cs_checkinhabitant
                               set status_int = ?,modify_dat = sysdate
                             where inhabitantid_vchr = ?
                               and checkschemeid_chr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] parms = null;
                objHRPTableService.CreateDatabaseParameter(3, out parms);
                // Index 0 is the new status for the SET clause; the two keys follow in WHERE
                // order.
                parms[0].Value = 0;
                parms[1].Value = p_strInhabitantId;
                parms[2].Value = p_strCheckSchemeId;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, parms);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查方案的检查项目
        /// </summary> 2010-6-13
        [AutoComplete]
        public long m_lngGetSchemeCheckItemMin(IPrincipal p_objPrincipal,
            string p_strSchemeId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strSchemeId))
            {
                return lngRes;
            }

            // The privilege string passed is m_lngGetSchemeCheckItem, not this method's name, so
            // access follows whatever is granted under that string.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetSchemeCheckItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Returns the scheme's active items with their names, sorted by printorder_int.
                // The a.status_int = 1 test in WHERE rejects rows whose item has no match in
                // t_cs_checkitem, so the outer join acts like an inner join here.
                string strSql = @"select t.seqid_int,
       t.checkschemeid_chr,
       t.itemid_int,
       t.status_int,
       t.printorder_int,
       a.itemname_vchr
  from t_cs_checkschemeitem t
  left outer join t_cs_checkitem a on t.itemid_int = a.seqid_int
 where t.status_int = 1
   and a.status_int = 1
   and t.checkschemeid_chr = ?
 order by t.printorder_int";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strSchemeId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存检查项目
        /// </summary> 2010-6-3
        [AutoComplete]
        public long m_lngSaveSchemeCheckItemByArr(IPrincipal p_objPrincipal,
            clsCheckSchemeItem_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            p_lngSeqIdArr = null;
            long lngRes = 0;
            if (p_objRecordArr == null
                || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngSaveSchemeCheckItemByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"insert into t_cs_checkschemeitem
  (seqid_int, checkschemeid_chr, itemid_int, status_int, printorder_int)
values
  (?, ?, ?, ?, ?)";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                long[] lngSeqId = null;
                // One sequence value per record is reserved up front. These values become
                // seqid_int and are handed back to the caller.
                lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out  lngSeqId);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Column types follow the insert's placeholder order: key, scheme ID, item ID,
                // status, print order.
                DbType[] dbTypeArr = new DbType[] { System.Data.DbType.Int64, System.Data.DbType.String
                    ,System.Data.DbType.Int32,System.Data.DbType.Int32,System.Data.DbType.Int32};
                object[][] valueArr = new object[5][];
                for (int i = 0; i < valueArr.Length; i++)
                {
                    valueArr[i] = new object[p_objRecordArr.Length];
                }
                #region
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    valueArr[0][i] = lngSeqId[i];
                    valueArr[1][i] = p_objRecordArr[i].m_strCheckSchemeId_chr;
                    valueArr[2][i] = p_objRecordArr[i].m_intItemId_int;
                    // Every saved item starts active. m_lngDelSchemeCheckItem and
                    // m_lngDelSchemeCheckItemByArr later set this column to 0.
                    valueArr[3][i] = 1;
                    valueArr[4][i] = p_objRecordArr[i].m_intPrintOrder_int;
                }
                #endregion
                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, valueArr, dbTypeArr);
                // The reserved keys reach the caller only when the save reports success;
                // p_lngSeqIdArr[i] is the key of p_objRecordArr[i]. On failure the out array stays
                // null even though sequence values were already drawn.
                if (lngRes > 0)
                {
                    p_lngSeqIdArr = lngSeqId;
                }

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 修改检查项目
        /// </summary> 2010-7-1
        [AutoComplete]
        public long m_lngUpdateSchemeCheckItemByArr(IPrincipal p_objPrincipal,
            clsCheckSchemeItem_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            if (p_objRecordArr == null
                || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngUpdateSchemeCheckItemByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Rewrites each item row found by seqid_int, including its scheme and item IDs.
                // status_int is set to 1, so an item retired by either item-delete method becomes
                // active again when it is updated.
                string strSql = @"update t_cs_checkschemeitem
   set checkschemeid_chr = ?,
       itemid_int        = ?,
       status_int        = ?,
       printorder_int    = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                // Types mirror the statement's placeholder order, with the Int64 key last to match
                // the WHERE placeholder.
                DbType[] dbTypeArr = new DbType[] { System.Data.DbType.String, System.Data.DbType.Int32
                    ,System.Data.DbType.Int32,System.Data.DbType.Int32,System.Data.DbType.Int64};
                object[][] valueArr = new object[5][];
                for (int i = 0; i < valueArr.Length; i++)
                {
                    valueArr[i] = new object[p_objRecordArr.Length];
                }
                #region
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    valueArr[0][i] = p_objRecordArr[i].m_strCheckSchemeId_chr;
                    valueArr[1][i] = p_objRecordArr[i].m_intItemId_int;
                    valueArr[2][i] = 1;
                    valueArr[3][i] = p_objRecordArr[i].m_intPrintOrder_int;
                    // m_lngSeqId must be a key returned by m_lngSaveSchemeCheckItemByArr or read
                    // back by an item query. An unknown key updates nothing and raises no error.
                    valueArr[4][i] = p_objRecordArr[i].m_lngSeqId;
                }
                #endregion
                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, valueArr, dbTypeArr);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 删除检查项目
        /// </summary> 2010-7-1
        [AutoComplete]
        public long m_lngDelSchemeCheckItemByArr(IPrincipal p_objPrincipal,
            long[] p_lngSeqIdArr)
        {
            long lngRes = 0;
            if (p_lngSeqIdArr == null
                || p_lngSeqIdArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngDelSchemeCheckItemByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Builds one statement for all keys. The first key fills the WHERE placeholder,
                // and each further key adds an OR clause. Example: three IDs give "where seqid_int
                // = ? or seqid_int = ? or seqid_int = ?", bound with four parameters in total.
                string strSql = @"update t_cs_checkschemeitem
                                       set status_int = ?,modify_dat = sysdate
                                     where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    strSql += " or seqid_int = ? ";
                }

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] parms = null;
                // One parameter more than the key count, because the SET clause's status comes
                // first.
                objHRPTableService.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, out parms);
                // Index 0 is the new status 0. The keys follow from index 1 in array order, so key
                // i binds to parameter i + 1.
                parms[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    parms[i + 1].Value = p_lngSeqIdArr[i];
                }
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, parms);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取方案类型对应的检查项目
        /// </summary>2010-6-13
        [AutoComplete]
        public long m_lngGetCheckTypeItem(IPrincipal p_objPrincipal,
            string p_strCheckTypeId,
            out clsCheckSchemeItem_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckTypeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckTypeItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Reads the default item rows of one scheme type from t_cs_customdefault,
                // unsorted, keeping active rows only.
                string strSql = @"select t.seqid_int,
       t.checktype_chr,
       t.itemid_int,
       t.status_int,
       t.printorder_int
  from t_cs_customdefault t
 where t.status_int = 1
   and t.checktype_chr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckTypeId;

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    p_objRecordArr = new clsCheckSchemeItem_VO[dt.Rows.Count];
                    DataRow orowValue = null;
                    clsCheckSchemeItem_VO objRecord = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        orowValue = dt.Rows[i];
                        objRecord = new clsCheckSchemeItem_VO();
                        objRecord.m_lngSeqId = Convert.ToInt64(orowValue["seqid_int"]);
                        // The type code is copied into m_strCheckSchemeId_chr, because these
                        // defaults belong to a type, not a scheme. Passing these objects to
                        // m_lngSaveSchemeCheckItemByArr unchanged would store the type code as the
                        // scheme ID.
                        objRecord.m_strCheckSchemeId_chr = orowValue["checktype_chr"].ToString();
                        objRecord.m_intItemId_int = Convert.ToInt32((orowValue["itemid_int"]).ToString());
                        // A null print order reads as an empty string and maps to 0; any other
                        // value is converted as a number. m_lngSeqId holds the default row's own
                        // key, not a scheme-item key, and status is set to 1 on every object.
                        objRecord.m_intPrintOrder_int = orowValue["printorder_int"].ToString() == string.Empty ? 0 : Convert.ToInt32(orowValue["printorder_int"]);
                        objRecord.m_intStatus_int = 1;
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckTypeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 方案检查
        /// </summary> 2010-8-30 修改成可多参数查找
        [AutoComplete]
        public long m_lngCheckSchemeQuery(IPrincipal p_objPrincipal,
            string p_strStartDat, string p_strEndDat,
            string[] p_strCheckTypeArr, string[] p_strCommunityArr,
            string[] p_strDiseaseArr,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // Both date bounds are required. An empty one returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strStartDat)
                || string.IsNullOrEmpty(p_strEndDat))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngCheckSchemeQuery");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // alParams collects values in exactly the order their ? placeholders are appended
                // to sbSelect. The positional binding further down depends on that match.
                ArrayList alParams = new ArrayList();
                StringBuilder sbSelect = new StringBuilder(256);
                // A scheme must start strictly after the start bound and end strictly before the
                // end bound, so a scheme that starts or ends exactly on a bound is excluded.
                sbSelect.Append(@"select t.checkschemeid_chr,
       t.addresscode_vchr,
       t.startdate_dat,
       t.enddate_dat,
       t.checkedtype_chr,
       a.communityname_vchr,
       b.checktypename_vchr
  from t_cs_checkscheme t
  left outer join t_cs_community a on a.communitycode_chr =
                                      t.addresscode_vchr
  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                            t.checkedtype_chr
 where t.status_int = 1
   and t.startdate_dat > ?
   and t.enddate_dat < ?");
                alParams.Add(Convert.ToDateTime(p_strStartDat));
                alParams.Add(Convert.ToDateTime(p_strEndDat));
                // n is reused by each filter block and always holds the length of the array
                // currently being added.
                int n = 0;
                // Each filter is added only for a non-empty array and is ANDed with the rest,
                // while the values within one filter are ORed. Example: types X and Y append "and
                // (t.checkedtype_chr = ? or t.checkedtype_chr = ?)" and add X, then Y, to
                // alParams.
                if (p_strCheckTypeArr != null && p_strCheckTypeArr.Length > 0)
                {
                    n = p_strCheckTypeArr.Length;
                    sbSelect.Append(Environment.NewLine);
                    sbSelect.Append("   and (");
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("t.checkedtype_chr = ? or ");
                        alParams.Add(p_strCheckTypeArr[i]);
                    }
                    sbSelect.Append("t.checkedtype_chr = ?)");
                    alParams.Add(p_strCheckTypeArr[n - 1]);
                }
                if (p_strCommunityArr != null && p_strCommunityArr.Length > 0)
                {
                    n = p_strCommunityArr.Length;
                    sbSelect.Append(Environment.NewLine);
                    // A scheme passes the community filter when its address code is one of the
                    // chosen communities, lies below one of them (first branch, walking from
                    // parent to children) or lies above one (second branch, walking from child to
                    // parent). NOCYCLE keeps a loop in the parent links from raising an error.
                    sbSelect.Append(@"   and exists (select 1
          from t_cs_community t1
         where t1.status_int = 1
           and t1.communitycode_chr = t.addresscode_vchr
        connect by nocycle prior t1.communitycode_chr =
                    t1.parentcommunity_chr
         start with ");
                    // The chosen codes are bound once for each branch, so n communities add 2n
                    // parameters. Example: two types, two communities and one disease give 2 dates
                    // + 2 + 4 + 1 = 9 parameters.
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("t1.communitycode_chr = ? or ");
                        alParams.Add(p_strCommunityArr[i]);
                    }
                    sbSelect.Append("t1.communitycode_chr = ?");
                    alParams.Add(p_strCommunityArr[n - 1]);
                    sbSelect.Append(Environment.NewLine);
                    sbSelect.Append(@"        union all
        select 1
          from t_cs_community t2
         where t2.status_int = 1
           and t2.communitycode_chr = t.addresscode_vchr
        connect by nocycle t2.communitycode_chr = prior
                   t2.parentcommunity_chr
         start with ");
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("t2.communitycode_chr = ? or ");
                        alParams.Add(p_strCommunityArr[i]);
                    }
                    sbSelect.Append("t2.communitycode_chr = ?");
                    alParams.Add(p_strCommunityArr[n - 1]);
                    // Closes the EXISTS opened for the community filter, after both UNION ALL
                    // branches.
                    sbSelect.Append(")");
                }
                if (p_strDiseaseArr != null && p_strDiseaseArr.Length > 0)
                {
                    n = p_strDiseaseArr.Length;
                    sbSelect.Append(Environment.NewLine);
                    // A scheme passes the disease filter when any of its member rows has a disease
                    // name containing one of the given texts. Each text is wrapped in % for a
                    // substring match. Member rows count here whatever their status.
                    sbSelect.Append(@"   and exists (select 1
          from t_cs_checkinhabitant t3
         where t3.checkschemeid_chr = t.checkschemeid_chr
           and (");
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("t3.diseasename_vchr like ? or ");
                        alParams.Add("%" + p_strDiseaseArr[i] + "%");
                    }
                    sbSelect.Append("t3.diseasename_vchr like ?))");
                    alParams.Add("%" + p_strDiseaseArr[n - 1] + "%");
                }

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The parameter count comes from alParams, so it always matches the number of
                // placeholders appended above.
                objHRPTableService.CreateDatabaseParameter(alParams.Count, out objParams);
                for (int i = 0; i < alParams.Count; i++)
                {
                    // Only DateTime values get an explicit DbType; strings keep the service's
                    // default parameter type.
                    if (alParams[i].GetType().Name == "DateTime")
                    {
                        objParams[i].DbType = System.Data.DbType.DateTime;
                    }
                    objParams[i].Value = alParams[i];
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sbSelect.ToString(), ref p_dtResult, objParams);
                if (p_dtResult != null)
                {
                    // Adds a boolean hasView column set to false on every row, then accepts the
                    // changes so the table reaches the caller with no pending edits. This runs
                    // whenever a table came back, even an empty one.
                    p_dtResult.Columns.Add(new DataColumn("hasView", typeof(bool)));
                    for (int i = p_dtResult.Rows.Count, j = 0; j < i; j++)
                    {
                        p_dtResult.Rows[j]["hasView"] = false;
                    }
                    p_dtResult.AcceptChanges();
                }
                objParams = null;
                objHRPTableService.Dispose();
                objHRPTableService = null;
                alParams = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strStartDat = null;
                p_strEndDat = null;
                p_strCheckTypeArr = null;
                p_strCommunityArr = null;
                p_strDiseaseArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取方案检查人员信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckSchemeInhabitant(IPrincipal p_objPrincipal,
            string[] p_strSchemeIdArr,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // A null or empty list returns 0 before the privilege check.
            if (p_strSchemeIdArr == null || p_strSchemeIdArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeInhabitant");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                System.Text.StringBuilder objSql = new StringBuilder();
                // Lists the active member rows of the given schemes with type name, family code
                // and patient contact details. The inner join to t_bse_patient goes through b, so
                // a member whose active archive row or patient is missing is dropped despite the
                // left join on b.
                objSql.Append(@"select t.seqid_int,
       t.inhabitantid_vchr,
       t.checkschemeid_chr,
       t.checkedtype_chr,
       t.diseasename_vchr,
       t.checkdate_dat,
       t.checkdoctorid,
       a.checktypename_vchr,
       b.familycode_chr,
       p.lastname_vchr,
       p.homephone_vchr,
       p.homeaddress_vchr,
       p.sex_chr
  from t_cs_checkinhabitant t
  left outer join t_cs_checkschemetype a on a.checktype_chr =
                                            t.checkedtype_chr
                                        and a.status_int = 1
  left outer join t_cs_inhabitantrecord_new b on b.inhabitantcode_chr =
                                             t.inhabitantid_vchr
                                         and b.status_int = 1
  inner join t_bse_patient p on b.patientid_chr = p.patientid_chr
                                         and (p.status_int = 1 or p.status_int = -1)
 where t.status_int = 1");
                // Appends one ? per scheme ID, ORed inside one bracket. The parameters below bind
                // the IDs in array order, so the placeholder count equals p_strSchemeIdArr.Length.
                if (p_strSchemeIdArr != null && p_strSchemeIdArr.Length > 0)
                {
                    objSql.Append(Environment.NewLine);
                    objSql.Append("   and (");
                    for (int i = 0; i < p_strSchemeIdArr.Length - 1; i++)
                    {
                        objSql.Append(" t.checkschemeid_chr = ? or");
                    }
                    objSql.Append(" t.checkschemeid_chr = ?)");
                }

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(p_strSchemeIdArr.Length, out objParams);
                for (int i = 0; i < objParams.Length; i++)
                {
                    objParams[i].Value = p_strSchemeIdArr[i];
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(objSql.ToString(), ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                objParams = null;
                objSql = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strSchemeIdArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查人员的检查结果初始化信息
        ///     检查人员信息以及实际的检查结果
        /// </summary> 2010-6-5
        [AutoComplete]
        public long m_lngGetMemberCheckResult(IPrincipal p_objPrivilege,
            string p_strInhabitantId,
            out clsCheckInhabitant_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsCheckSchemeMainServ", "m_lngGetMemberCheckResult");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Reads every active check of one resident across all schemes, with the type name
                // and the checking doctor's name. The archive join uses t_cs_inhabitantrecord, and
                // none of its columns are selected.
                string strSql = @"select t.seqid_int,
       t.inhabitantid_vchr,
       t.checkschemeid_chr,
       t.checkedtype_chr,
       t.diseasename_vchr,
       t.diseaseicd_vchr,
       t.checkdate_dat,
       t.checkresult_vchr,
       t.opinion_vchr,
       t.istrack_chr,
       t.checkdoctorid,
       b.checktypename_vchr,
       d.lastname_vchr
  from t_cs_checkinhabitant t
  left outer join t_cs_inhabitantrecord a on t.inhabitantid_vchr =
                                             a.inhabitantcode_chr
  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                            t.checkedtype_chr
  left outer join t_bse_employee d on t.checkdoctorid = d.empid_chr
 where t.status_int = 1
 and t.inhabitantid_vchr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    p_objRecordArr = new clsCheckInhabitant_VO[dt.Rows.Count];
                    DataRow orowValue = null;
                    clsCheckInhabitant_VO objRecord = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        orowValue = dt.Rows[i];
                        objRecord = new clsCheckInhabitant_VO();
                        objRecord.m_lngSeqId = Convert.ToInt64(orowValue["seqid_int"]);
                        objRecord.m_strInhabitantId_vchr = orowValue["inhabitantid_vchr"].ToString();
                        objRecord.m_strCheckSchemeId_chr = orowValue["checkschemeid_chr"].ToString();
                        // m_strCheckType_chr receives the type's display name, not its code.
                        // Records read here therefore carry a different kind of value in that
                        // field than the ones m_lngSaveSchemeMemberByArr writes.
                        objRecord.m_strCheckType_chr = orowValue["checktypename_vchr"].ToString();
                        objRecord.m_strDiseaseName_vchr = orowValue["diseasename_vchr"].ToString();
                        objRecord.m_strDiseaseICD_vchr = orowValue["diseaseicd_vchr"].ToString();
                        // A missing check date becomes an empty string. Any other date is
                        // formatted as year, month and day with the unit characters in the format
                        // string, matching the other display reads in this class.
                        objRecord.m_strCheckDat_dat = orowValue["checkdate_dat"] != DBNull.Value ?
                            Convert.ToDateTime(orowValue["checkdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        objRecord.m_strCheckResult_vchr = orowValue["checkresult_vchr"].ToString();
                        objRecord.m_strOpinion_vchr = orowValue["opinion_vchr"].ToString();
                        objRecord.m_strIstrack_chr = orowValue["istrack_chr"].ToString();
                        objRecord.m_strCheckDocId_chr = orowValue["checkdoctorid"].ToString();
                        objRecord.m_strCheckDocName = orowValue["lastname_vchr"].ToString();
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查方案的详细信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckScheme(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId,
            out clsCheckScheme_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckScheme");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Loads one active scheme with its community name, type name and responsible
                // doctor's name.
                string strSql = @"select t.checkschemeid_chr,
       t.addresscode_vchr,
       t.startdate_dat,
       t.enddate_dat,
       t.notifydate_dat,
       t.checkaddress_vchr,
       t.checkedtype_chr,
       t.doctorid_chr,
       t.remark_vchr,
       t.status_int,
       a.communityname_vchr,
       b.checktypename_vchr,
       c.lastname_vchr
  from t_cs_checkscheme t
  left outer join t_cs_community a on a.communitycode_chr =
                                      t.addresscode_vchr
  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                            t.checkedtype_chr
  left outer join t_bse_employee c on c.empid_chr = t.doctorid_chr
 where t.checkschemeid_chr = ?
   and t.status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeId;

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
                // A value object is built only when exactly one row comes back. With no row, the
                // out value stays null while the status can still be positive.
                if (lngRes > 0 && dt != null && dt.Rows.Count == 1)
                {
                    p_objRecord = new clsCheckScheme_VO();
                    p_objRecord.m_strCheckSchemeId_chr = dt.Rows[0]["checkschemeid_chr"].ToString();
                    // m_strCheckArea_vchr keeps the community code, and m_strCheckArea below gets
                    // the community name.
                    p_objRecord.m_strCheckArea_vchr = dt.Rows[0]["addresscode_vchr"].ToString();
                    // The dates go through Convert.ToDateTime, which throws on a NULL column, so
                    // the method then returns -1. They come back as formatted display text, not as
                    // DateTime values.
                    p_objRecord.m_strStartDat_dat = Convert.ToDateTime(dt.Rows[0]["startdate_dat"])
                        .ToString("yyyy年MM月dd日");
                    p_objRecord.m_strEndDat_dat = Convert.ToDateTime(dt.Rows[0]["enddate_dat"])
                        .ToString("yyyy年MM月dd日");
                    p_objRecord.m_strNotifyDat_dat = Convert.ToDateTime(dt.Rows[0]["notifydate_dat"]).ToString("yyyy年MM月dd日");
                    p_objRecord.m_strCheckAddress_vchr = dt.Rows[0]["checkaddress_vchr"].ToString();
                    // m_strCheckType_chr and m_strCheckTypeName both receive the type name; the
                    // code in checkedtype_chr is selected but not copied. Passing this object
                    // straight to m_lngUpdateCheckScheme would write the name into
                    // checkedtype_chr.
                    p_objRecord.m_strCheckType_chr = dt.Rows[0]["checktypename_vchr"].ToString();
                    p_objRecord.m_strDutyDoctorID_chr = dt.Rows[0]["doctorid_chr"].ToString();
                    p_objRecord.m_strDutyDoctorName = dt.Rows[0]["lastname_vchr"].ToString();
                    p_objRecord.m_strRemark_vchr = dt.Rows[0]["remark_vchr"].ToString();
                    p_objRecord.m_strCheckTypeName = dt.Rows[0]["checktypename_vchr"].ToString();
                    p_objRecord.m_strCheckArea = dt.Rows[0]["communityname_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查方案中的检查人员信息
        ///     返回dataTable是为了保留以前的检验字段，以便以后拓宽使用
        /// </summary> 2010-6-7
        [AutoComplete]
        public long m_lngGetCheckSchemeMember(IPrincipal p_objPrincipal,
            string p_strCheckSchemId,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeMember");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The inner joins keep only members that have an archive row and a patient,
                // whatever those rows' status. The member's name is aliased inhabitantname_vchr to
                // keep it apart from the checking doctor's lastname_vchr.
                string strSql = @"select t.seqid_int,
       t.inhabitantid_vchr,
       t.checkschemeid_chr,
       t.checkedtype_chr,
       t.diseasename_vchr,
       t.diseaseicd_vchr,
       t.checkdate_dat,
       t.checkresult_vchr,
       t.opinion_vchr,
       t.checkother_vchr,
       t.treatment_vchr,
       t.istrack_chr,
       t.checkdoctorid,
       p.lastname_vchr as inhabitantname_vchr,
       p.birth_dat,
       p.homeaddress_vchr,
       p.sex_chr,
       b.checktypename_vchr,
       d.lastname_vchr
  from t_cs_checkinhabitant t
  inner join t_cs_inhabitantrecord_new a on t.inhabitantid_vchr =
                                             a.inhabitantcode_chr
  inner join t_bse_patient p on a.patientid_chr = p.patientid_chr
  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                            t.checkedtype_chr
  left outer join t_bse_employee d on t.checkdoctorid = d.empid_chr
 where t.status_int = 1
   and t.checkschemeid_chr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查方案的检查项目
        /// </summary> 2010-6-13
        [AutoComplete]
        public long m_lngGetCheckSchemeItem(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Returns the same active items as m_lngGetSchemeCheckItemMin, adding unit and
                // remark and dropping the print order and the sort. Rows come back in whatever
                // order the database returns.
                string strSql = @"select t.seqid_int,
       t.checkschemeid_chr,
       t.itemid_int,
       t.status_int,
       a.itemname_vchr,
       a.itemunit_vchr,
       a.remark_vchr
  from t_cs_checkschemeitem t
  left outer join t_cs_checkitem a on t.itemid_int = a.seqid_int
 where t.status_int = 1 and a.status_int = 1
   and t.checkschemeid_chr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查方案的检查项目
        /// </summary>2010-6-13
        [AutoComplete]
        public long m_lngGetCheckSchemeItem(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId,
            out clsCheckDetialResult_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeItem");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Returns the same item set as the DataTable overload, plus printorder_int, and
                // maps each row onto a result value object that can be filled in later.
                string strSql = @"select t.seqid_int,
       t.checkschemeid_chr,
       t.itemid_int,
       t.status_int,
       t.printorder_int,
       a.itemname_vchr,
       a.itemunit_vchr,
       a.remark_vchr
  from t_cs_checkschemeitem t
  left outer join t_cs_checkitem a on t.itemid_int = a.seqid_int
 where t.status_int = 1 and a.status_int = 1
   and t.checkschemeid_chr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeId;

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;

                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    p_objRecordArr = new clsCheckDetialResult_VO[dt.Rows.Count];
                    DataRow orowValue = null;
                    clsCheckDetialResult_VO objRecord = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        orowValue = dt.Rows[i];
                        objRecord = new clsCheckDetialResult_VO();
                        objRecord.m_strCheckSchemeId_chr = orowValue["checkschemeid_chr"].ToString();
                        objRecord.m_strItemId_chr = orowValue["itemid_int"].ToString();
                        objRecord.m_strItemName = orowValue["itemname_vchr"].ToString();
                        objRecord.m_strItemunit_vchr = orowValue["itemunit_vchr"].ToString();
                        // m_strRefresult_vchr is filled from the item's remark_vchr, and
                        // m_strItemId_chr holds the numeric item ID as text.
                        objRecord.m_strRefresult_vchr = orowValue["remark_vchr"].ToString();
                        // printorder_int is converted without a null check. An item row with no
                        // print order throws here, and the method returns -1.
                        objRecord.m_intPrintOrder_int = Convert.ToInt32(orowValue["printorder_int"]);
                        p_objRecordArr[i] = objRecord;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取检查方案的检查结果
        /// </summary> 2010-6-15
        [AutoComplete]
        public long m_lngGetCheckedDetial(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckedDetial");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Returns all stored result details of a scheme, with item names and units. The
                // second join matches on both scheme and item to pick up each result's print
                // order, and the rows are sorted by that order.
                string strSql = @"select t.inhabitant_vchr,
       t.checkschemeid_chr,
       t.itemid_int,
       t.checkedresult_vchr,
       t.status_int,
       a.itemname_vchr,
       a.itemunit_vchr,
       a.remark_vchr,
       b.printorder_int
  from t_cs_checkresultdetial t
  left outer join t_cs_checkitem a on t.itemid_int = a.seqid_int
  left outer join t_cs_checkschemeitem b on t.checkschemeid_chr =
                                            b.checkschemeid_chr
                                        and t.itemid_int = b.itemid_int
 where t.status_int = 1 and a.status_int = 1
   and t.checkschemeid_chr = ?
 order by b.printorder_int";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 批量保存检查人员的血糖结果
        /// </summary> 2010-6-14
        [AutoComplete]
        public long m_lngUpdateCheckMemberRecordArr(IPrincipal p_objPrincipal,
            clsCheckInhabitant_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            if (p_objRecordArr == null
                || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngUpdateCheckMemberRecordArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Writes the check outcome of each member row found by seqid_int and stamps
                // modify_dat. A key that matches nothing is passed over without an error.
                string strSql = @"update t_cs_checkinhabitant t
                                       set t.checkdate_dat    = ?,
                                           t.checkresult_vchr = ?,
                                           t.opinion_vchr     = ?,
                                           t.checkother_vchr  = ?,
                                           t.treatment_vchr   = ?,
                                           t.checkdoctorid    = ?,
                                           t.modify_dat      = sysdate
                                     where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                // Types follow placeholder order: the date, five text values, then the Int64 key
                // for the WHERE clause.
                DbType[] dbTypeArr = new DbType[] { System.Data.DbType.DateTime
                    ,System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.String
                ,System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.Int64};
                object[][] valueArr = new object[7][];
                for (int i = 0; i < valueArr.Length; i++)
                {
                    valueArr[i] = new object[p_objRecordArr.Length];
                }
                #region
                clsCheckInhabitant_VO record = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    record = p_objRecordArr[i];
                    // A null check date converts to DateTime.MinValue. Text that does not parse
                    // throws, so nothing from this batch is saved and the method returns -1.
                    valueArr[0][i] = Convert.ToDateTime(record.m_strCheckDat_dat);
                    valueArr[1][i] = record.m_strCheckResult_vchr;
                    valueArr[2][i] = record.m_strOpinion_vchr;
                    valueArr[3][i] = record.m_strOtherCheck_vchr;
                    valueArr[4][i] = record.m_strTreatMent_vchr;
                    valueArr[5][i] = record.m_strCheckDocId_chr;
                    valueArr[6][i] = record.m_lngSeqId;
                }
                #endregion
                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, valueArr, dbTypeArr);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存检查人员的血糖工作的结果
        /// </summary> 2010-6-4
        [AutoComplete]
        public long m_lngUpdateCheckMemberRecord(IPrincipal p_objPrincipal,
            clsCheckInhabitant_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngUpdateCheckMemberRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Single-record form of the batch update above. It builds a one-row value matrix
                // so it can reuse the same batch save call and column types.
                string strSql = @"update t_cs_checkinhabitant t
                                           set t.checkdate_dat    = ?,
                                               t.checkresult_vchr = ?,
                                               t.opinion_vchr     = ?,
                                               t.checkother_vchr  = ?,
                                               t.treatment_vchr   = ?,
                                               t.checkdoctorid    = ?,
                                               t.modify_dat      = sysdate
                                         where seqid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                DbType[] dbTypeArr = new DbType[] { System.Data.DbType.DateTime
                    ,System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.String
                ,System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.Int64};
                object[][] valueArr = new object[7][];
                for (int i = 0; i < valueArr.Length; i++)
                {
                    valueArr[i] = new object[1];
                }
                // Each inner array has one slot, and index 0 is the only row. The date converts
                // the same way as in the batch form.
                valueArr[0][0] = Convert.ToDateTime(p_objRecord.m_strCheckDat_dat);
                valueArr[1][0] = p_objRecord.m_strCheckResult_vchr;
                valueArr[2][0] = p_objRecord.m_strOpinion_vchr;
                valueArr[3][0] = p_objRecord.m_strOtherCheck_vchr;
                valueArr[4][0] = p_objRecord.m_strTreatMent_vchr;
                valueArr[5][0] = p_objRecord.m_strCheckDocId_chr;
                valueArr[6][0] = p_objRecord.m_lngSeqId;

                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, valueArr, dbTypeArr);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 保存检查人员的检查结果明细
        /// </summary> 2010-6-7
        [AutoComplete]
        public long m_lngSaveCheckMemberDetialArr(IPrincipal p_objPrincipal,
            clsCheckDetial_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            if (p_objRecordArr == null
                || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngSaveCheckMemberDetialArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Inserts one result detail per record, keyed by inhabitant, scheme and item, each
                // one active. No check for an existing detail with the same three keys happens
                // here. Saving one item twice stores two rows; m_lngUpdateCheckMemberDetialArr
                // changes existing ones instead.
                string strSql = @"insert into t_cs_checkresultdetial
  (inhabitant_vchr,
   checkschemeid_chr,
   itemid_int,
   checkedresult_vchr,
   status_int)
values
  (?, ?, ?, ?, ?)";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                System.Data.DbType[] dbTypeArr = new DbType[] { System.Data.DbType.String
                    ,System.Data.DbType.String,System.Data.DbType.Int32,System.Data.DbType.String
                ,System.Data.DbType.Int32};
                object[][] valueArr = new object[5][];
                for (int i = 0; i < valueArr.Length; i++)
                {
                    valueArr[i] = new object[p_objRecordArr.Length];
                }
                #region
                clsCheckDetial_VO record = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    record = p_objRecordArr[i];
                    valueArr[0][i] = record.m_strInhabitantId;
                    valueArr[1][i] = record.m_strCheckSchemeId_chr;
                    // m_strItemId_chr must hold an integer in text form. Convert.ToInt32 throws on
                    // other text, which makes the method return -1, and a null converts to 0.
                    valueArr[2][i] = Convert.ToInt32(record.m_strItemId_chr);
                    valueArr[3][i] = record.m_strCheckedresult_vchr;
                    valueArr[4][i] = 1;
                }
                #endregion

                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, valueArr, dbTypeArr);

                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 更新检查人员的检查结果明细
        /// </summary> 2010-6-7
        [AutoComplete]
        public long m_lngUpdateCheckMemberDetialArr(IPrincipal p_objPrincipal,
            clsCheckDetial_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            if (p_objRecordArr == null
                || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngUpdateCheckMemberDetialArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Changes the result text of the detail rows that match inhabitant, scheme and
                // item. A combination that was never inserted updates nothing and raises no error
                // here.
                string strSql = @"update t_cs_checkresultdetial
                               set checkedresult_vchr = ?,modify_dat = sysdate
                             where inhabitant_vchr = ?
                               and checkschemeid_chr = ?
                               and itemid_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                // Types follow placeholder order: result text, inhabitant, scheme ID, then the
                // Int32 item ID.
                DbType[] dbTypeArr = new DbType[] { System.Data.DbType.String
                    ,System.Data.DbType.String,System.Data.DbType.String,System.Data.DbType.Int32};
                object[][] valueArr = new object[4][];
                for (int i = 0; i < valueArr.Length; i++)
                {
                    valueArr[i] = new object[p_objRecordArr.Length];
                }
                #region
                clsCheckDetial_VO record = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    record = p_objRecordArr[i];
                    valueArr[0][i] = record.m_strCheckedresult_vchr;
                    valueArr[1][i] = record.m_strInhabitantId;
                    valueArr[2][i] = record.m_strCheckSchemeId_chr;
                    valueArr[3][i] = Convert.ToInt32(record.m_strItemId_chr);
                }
                #endregion

                lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSql, valueArr, dbTypeArr);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定人的检查结果
        ///      返回Datatable 是为了减少内存操作,以便拓宽
        /// </summary> 2010-6-10
        [AutoComplete]
        public long m_lngGetInhabitantChecked(IPrincipal p_objPrincipal,
            string p_strInhabitantId,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetInhabitantChecked");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Lists a resident's completed checks: only member rows that have a check date and
                // belong to an active scheme. The resident filter tests a.inhabitantcode_chr, so
                // the left join to the archive must match for a row to pass. Patient columns are
                // renamed to birthdate_dat, linkaddress_vchr and sex.
                string strSql = @"select t.seqid_int,
       t.inhabitantid_vchr,
       t.checkschemeid_chr,
       t.checkedtype_chr,
       t.diseasename_vchr,
       t.diseaseicd_vchr,
       t.checkdate_dat,
       t.checkresult_vchr,
       t.opinion_vchr,
       t.checkother_vchr,
       t.treatment_vchr,
       t.istrack_chr,
       t.checkdoctorid,
       c.lastname_vchr inhabitantname_vchr,
       c.birth_dat birthdate_dat,
       c.homeaddress_vchr linkaddress_vchr,
       b.checktypename_vchr,
       c.sex_chr sex,
       d.lastname_vchr
  from t_cs_checkinhabitant t
  inner join t_cs_checkscheme m on t.checkschemeid_chr = m.checkschemeid_chr
  left outer join t_cs_inhabitantrecord_new a on t.inhabitantid_vchr =
                                             a.inhabitantcode_chr
  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                            t.checkedtype_chr
  left outer join t_bse_patient c on a.patientid_chr = c.patientid_chr
  left outer join t_bse_employee d on t.checkdoctorid = d.empid_chr
 where t.status_int = 1 and m.status_int = 1
   and a.inhabitantcode_chr = ? and t.checkdate_dat is not null";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 获取指定人的检查结果
        ///      返回Datatable 是为了减少内存操作,以便拓宽
        /// </summary> 2010-6-18
        [AutoComplete]
        public long m_lngGetInhabitantCheckedResult(IPrincipal p_objPrincipal,
            string p_strInhabitantId,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetInhabitantCheckedResult");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Same shape as m_lngGetCheckedDetial, but filtered by resident instead of scheme.
                // The rows cover every scheme the resident has details in, sorted by print order
                // across all of them.
                string strSql = @"select t.inhabitant_vchr,
       t.checkschemeid_chr,
       t.itemid_int,
       t.checkedresult_vchr,
       t.status_int,
       a.itemname_vchr,
       a.itemunit_vchr,
       a.remark_vchr,
       b.printorder_int
  from t_cs_checkresultdetial t
  left outer join t_cs_checkitem a on t.itemid_int = a.seqid_int
  left outer join t_cs_checkschemeitem b on t.checkschemeid_chr =
                                            b.checkschemeid_chr
                                        and t.itemid_int = b.itemid_int
 where t.status_int = 1 and a.status_int = 1
   and t.inhabitant_vchr = ?
 order by b.printorder_int";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 打印报告单
        /// </summary> 2010-6-12
        [AutoComplete]
        public long m_lngGetCheckSchemeMemberForPrint(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId,string m_strConditionArr,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeMemberForPrint");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Lists the members of one scheme for a report, using comma joins. Each member
                // needs an active member row, an active archive row, and a patient with status 1
                // or -1.
                string strSql = @"select t.diseasename_vchr,t.diseaseicd_vchr,i.familycode_chr,i.inhabitantcode_chr,p.sex_chr,p.birth_dat,
                                           p.homepc_chr,p.homephone_vchr,p.homeaddress_vchr,p.lastname_vchr
                                      from t_cs_checkinhabitant t,t_cs_inhabitantrecord_new i,t_bse_patient p
                                     where t.inhabitantid_vchr = i.inhabitantcode_chr and
                                           i.patientid_chr = p.patientid_chr and
                                           t.status_int = 1 and
                                           i.status_int = 1 and
                                           (p.status_int = 1 or p.status_int = -1) and
                                           t.checkschemeid_chr = ? ";
                // m_strConditionArr picks the subset. "have" keeps members with at least one
                // result detail in this scheme, "not" keeps those with none, and any other value,
                // null included, keeps everyone.
                if (m_strConditionArr == "have")
                    strSql += " and exists (select c.inhabitant_vchr from t_cs_checkresultdetial c where i.inhabitantcode_chr = c.inhabitant_vchr and t.checkschemeid_chr = c.checkschemeid_chr) ";
                else if (m_strConditionArr == "not")
                    strSql += " and not exists (select c.inhabitant_vchr from t_cs_checkresultdetial c where i.inhabitantcode_chr = c.inhabitant_vchr and t.checkschemeid_chr = c.checkschemeid_chr) ";
                // Each optional clause starts with a space, and the base query ends in a space
                // after its placeholder, so this ORDER BY joins on cleanly in all three cases.
                strSql += "order by p.lastname_vchr";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 打印内容
        /// </summary> 2010-9-3
        [AutoComplete]
        public long m_lngGetCheckSchemeMemberForNotify(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId,
            out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeMemberForNotify");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Same member list as the report query, with the scheme ID added as a column and
                // no result-detail filter.
                string strSql = @"select t.checkschemeid_chr,t.diseasename_vchr,t.diseaseicd_vchr,i.familycode_chr,i.inhabitantcode_chr,p.sex_chr,p.birth_dat,
                                           p.homepc_chr,p.homephone_vchr,p.homeaddress_vchr,p.lastname_vchr
                                      from t_cs_checkinhabitant t,t_cs_inhabitantrecord_new i,t_bse_patient p
                                     where t.inhabitantid_vchr = i.inhabitantcode_chr and
                                           i.patientid_chr = p.patientid_chr and
                                           t.status_int = 1 and
                                           i.status_int = 1 and
                                           (p.status_int = 1 or p.status_int = -1) and
                                           t.checkschemeid_chr = ?
                                  order by p.lastname_vchr";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取指定健康档案的 所有检查方案
        ///     返回1（档案信息）+ n(方案明细)
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckSchmeByInhabitantID(IPrincipal p_objPrincipal,
            string p_strInhabitantId,
            out DataTable p_dtCheckSchme)
        {
            p_dtCheckSchme = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            // The privilege string checked is m_lngGetSchmeByInhabitantID, not this method's own
            // name.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetSchmeByInhabitantID");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Returns one row for each of the resident's member rows, paired with its scheme's
            // columns, community, type and doctor names. The WHERE test on s makes the left join
            // require a match. Schemes of any non-zero status pass, so status-2 schemes appear
            // here although other reads skip them. Member rows are not filtered by their own
            // status.
            string strSql = @"select   t.checkschemeid_chr,
                                       t.addresscode_vchr,
                                       t.startdate_dat,
                                       t.enddate_dat,
                                       t.notifydate_dat,
                                       t.checkaddress_vchr,
                                       t.checkedtype_chr,
                                       t.doctorid_chr,
                                       t.remark_vchr,
                                       t.status_int,
                                       s.seqid_int,
                                       s.diseasename_vchr,
                                       s.diseaseicd_vchr,
                                       s.checkdate_dat,
                                       s.checkresult_vchr,
                                       s.opinion_vchr,
                                       s.checkdoctorid,
                                       s.checkother_vchr,
                                       s.treatment_vchr,
                                       a.communityname_vchr,
                                       b.checktypename_vchr,
                                       c.lastname_vchr
                                  from t_cs_checkscheme t
                                  left outer join t_cs_checkinhabitant s on s.checkschemeid_chr =
                                                                            t.checkschemeid_chr
                                  left outer join t_cs_community a on a.communitycode_chr =
                                                                      t.addresscode_vchr
                                  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                                                            t.checkedtype_chr
                                  left outer join t_bse_employee c on c.empid_chr = t.doctorid_chr

                                 where s.inhabitantid_vchr = ?
                                   and t.status_int != 0";

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtCheckSchme, objParams);
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定健康档案的方案的检查项目
        /// </summary> 2010-6-13
        [AutoComplete]
        public long m_lngGetCheckSchemeItemByInhabitantID(IPrincipal p_objPrincipal,
            string p_strInhabitantId, out DataTable p_dtCheckSchmeItem)
        {
            p_dtCheckSchmeItem = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckSchemeItemByInhabitantID");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Lists the active items of every scheme the resident is a member of, with
            // b.inhabitantid_vchr in each row. A scheme's items repeat once for each member row
            // the resident has in it, whatever that member row's status.
            string strSql = @"select   t.seqid_int,
                                       t.checkschemeid_chr,
                                       t.itemid_int,
                                       t.printorder_int,
                                       a.itemname_vchr,
                                       a.itemunit_vchr,
                                       a.remark_vchr,
                                       b.inhabitantid_vchr
                                  from t_cs_checkschemeitem t
                                  left outer join t_cs_checkitem a on t.itemid_int = a.seqid_int
                                  left outer join t_cs_checkinhabitant b on b.checkschemeid_chr =
                                                                            t.checkschemeid_chr
                                 where t.status_int = 1 and a.status_int = 1
                                   and b.inhabitantid_vchr = ? ";

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtCheckSchmeItem, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定健康档案的方案的检查结果明细
        /// </summary> 2010-6-13
        [AutoComplete]
        public long m_lngGetCheckedResultByInhabitantID(IPrincipal p_objPrincipal,
            string p_strInhabitantId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckedResultByInhabitantID");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Returns only scheme, item and result text for the resident's active details,
            // unsorted. Item names and units come from the other item queries.
            string strSql = @"select   t.checkschemeid_chr,
                                       t.itemid_int,
                                       t.checkedresult_vchr
                                  from t_cs_checkresultdetial t
                                 where t.status_int = 1
                                   and t.inhabitant_vchr = ? ";

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取社会区
        /// </summary>
        public long m_lngGetCommunity(IPrincipal p_objPrincipal,
            string p_strInhabitantId,
            out DataTable p_dtbResult)
        {
            p_dtbResult = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCommunity");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Looks up the resident's community code and name from t_cs_inhabitantrecord, with no
            // status filter. A resident whose community code has no match still yields a row with
            // empty name values.
            string strSql = @"select a.communitycode_chr, a.communityname_vchr
  from t_cs_inhabitantrecord t
  left outer join t_cs_community a on a.communitycode_chr =
                                      t.communitycode_chr
 where t.inhabitantcode_chr = ?";

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定健康档案的疾病信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetDieaseByInhabitantId(IPrincipal p_objPrincipal,
            string p_strInhabitantId, out string[] p_strDiseaseArr)
        {
            p_strDiseaseArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetDieaseByInhabitantId");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Rows come back only when the archive row has status_int, death_int and moveout_int
            // all equal to 1. The left join keeps that row even when there is no unhealed disease,
            // and disease rows are ordered by happendate_dat descending.
            string strSql = @"select f.diseasename_vchr, f.diseaseicd_vchr
  from t_cs_inhabitantrecord t
  left outer join t_cs_membermedical f on (f.inhabitantcode_chr =
                                          t.inhabitantcode_chr and
                                          f.status_int = 1 and
                                          f.healdate_dat is null)
 where t.status_int = 1
   and t.death_int = 1
   and t.moveout_int = 1
   and t.inhabitantcode_chr = ?
 order by f.Happendate_Dat desc";

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;

                DataTable dt = null;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref dt, objParams);
                // With no qualifying archive row, the out array stays null and the service status
                // is returned unchanged.
                if (dt == null || dt.Rows.Count == 0)
                {
                    return lngRes;
                }
                // Only the first row is used: element 0 is the disease name and element 1 its ICD
                // code. When the resident has no unhealed disease, both are empty strings, because
                // DBNull.ToString() returns an empty string.
                p_strDiseaseArr = new string[2];
                p_strDiseaseArr[0] = dt.Rows[0]["diseasename_vchr"].ToString();
                p_strDiseaseArr[1] = dt.Rows[0]["diseaseicd_vchr"].ToString();

                dt = null;
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// 删除一个方案中所有的检查项目
        ///     为了方便加入新的检查项目
        /// </summary> 2010-6-10
        [AutoComplete]
        public long m_lngDelSchemeCheckItem(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId)
        {
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngDelSchemeCheckItem");
            // Only the local reference to the principal is cleared, right after it has been used
            // for the privilege check.
            p_objPrincipal = null;
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Retires every active item of the scheme at once, so a fresh set can then be
                // saved through m_lngSaveSchemeCheckItemByArr. Items already retired keep their
                // earlier modify_dat because of the status_int = 1 test.
                string strSql = @"update t_cs_checkschemeitem
                           set status_int = 0,modify_dat = sysdate
                         where checkschemeid_chr = ?
                         and status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParms = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParms);
                objParms[0].Value = p_strCheckSchemeId;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, objParms);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除一个方案
        /// </summary> 2010-6-10
        [AutoComplete]
        public long m_lngDelCheckScheme(IPrincipal p_objPrincipal,
            string p_strCheckSchemeId)
        {
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strCheckSchemeId))
            {
                return lngRes;
            }

            // The privilege string checked is m_lngDelSchemeCheckItemByArr, so a caller needs the
            // grant under that name to retire a scheme here.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngDelSchemeCheckItemByArr");
            p_objPrincipal = null;
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Only a scheme stored with status 2, as the status-taking insert overload can
                // create, is retired here, and modify_dat is left as it was. An active status-1
                // scheme matches nothing and stays active; m_lngDeleteCheckScheme retires a scheme
                // of any status.
                string strSql = @"update t_cs_checkscheme
   set status_int = 0
 where checkschemeid_chr = ?
 and status_int = 2";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] parms = null;
                objHRPTableService.CreateDatabaseParameter(1, out parms);
                parms[0].Value = p_strCheckSchemeId;
                long lngAffect = -1;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSql, out lngAffect, parms);
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_strCheckSchemeId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取指定时间区域内的检查方案
        /// </summary> 2010-6-10
        [AutoComplete]
        public long m_lngGetCheckScheme(IPrincipal p_objPrincipal,
            DateTime p_dtStart, DateTime p_dtEnd, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsCheckSchemeMainServ", "m_lngGetCheckScheme");
            p_objPrincipal = null;
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Reversed bounds are swapped so the range below is always ascending.
            if (p_dtStart > p_dtEnd)
            {
                DateTime m_dtTemp = p_dtEnd;
                p_dtEnd = p_dtStart;
                p_dtStart = m_dtTemp;
            }

            // The range is tested on the scheme ID, not on the scheme's dates. Each ID starts with
            // the month it was created in, so comparing it as a string against month prefixes
            // selects schemes by creation month. Results are sorted by community name, type name,
            // then newest ID first.
            string strSql = @"select t.checkschemeid_chr,
       t.addresscode_vchr,
       t.startdate_dat,
       t.enddate_dat,
       t.notifydate_dat,
       t.checkaddress_vchr,
       t.checkedtype_chr,
       t.doctorid_chr,
       t.remark_vchr,
       t.status_int,
       a.communityname_vchr,
       b.checktypename_vchr
  from t_cs_checkscheme t
  left outer join t_cs_community a on a.communitycode_chr =
                                      t.addresscode_vchr
  left outer join t_cs_checkschemetype b on b.checktype_chr =
                                            t.checkedtype_chr
 where t.status_int = 1
   and t.checkschemeid_chr > ?
   and t.checkschemeid_chr < ?
order by a.communityname_vchr,b.checktypename_vchr,t.checkschemeid_chr desc";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParams);
                // The lower bound is the start month, and the upper bound is the month after the
                // end. Example: a start in month 03 and an end in month 05 of year yyyy give
                // yyyy03 and yyyy06. yyyy030001 passes because it extends yyyy03 and so sorts
                // after it, yyyy059999 sorts before yyyy06, and yyyy060001 does not.
                objParams[0].Value = p_dtStart.ToString("yyyyMM");
                objParams[1].Value = p_dtEnd.AddMonths(1).ToString("yyyyMM");

                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, ref p_dtbResult, objParams);

                objHRPTableService.Dispose();
                objHRPTableService = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }

        /// <summary>
        /// 刪除體檢方案
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteCheckScheme(string p_strCheckSchemeID)
        {
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strCheckSchemeID))
            {
                return lngRes;
            }

            // Retires the scheme whatever its current status and stamps modify_dat. Its member and
            // item rows keep their own status.
            string strSQL = @"update t_cs_checkscheme set status_int = 0,modify_dat = sysdate where checkschemeid_chr = ?";

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strCheckSchemeID;

                long lngAffect = 0;
                lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, out lngAffect, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }

            return lngRes;
        }

        /// <summary>
        /// 打印未进行检查居民
        /// </summary>
        [AutoComplete]
        public long m_lngGetNoCheckResultInhabitants(string p_strStartDat, string p_strEndDat, string[] p_strCheckTypeArr, string[] p_strCommunityArr,
            string[] p_strDiseaseArr, out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;

            ArrayList alParams = new ArrayList();
            StringBuilder sbSelect = new StringBuilder(256);
            // The inner query collects distinct residents who are active members of active schemes
            // whose start date lies between the two bounds, both inclusive, and who have no result
            // detail for that scheme. The outer query returns their family code, archive code and
            // patient details. The optional filters below are appended inside the inner query.
            sbSelect.Append(@"select i.familycode_chr,i.inhabitantcode_chr,p.sex_chr,p.birth_dat,
p.homepc_chr,p.homephone_vchr,p.homeaddress_vchr,p.lastname_vchr
from t_cs_inhabitantrecord_new i,t_bse_patient p
where i.patientid_chr = p.patientid_chr and exists(
select inhabitantid_vchr from(
select distinct a.inhabitantid_vchr from t_cs_checkinhabitant a,t_cs_checkscheme b
                                where a.checkschemeid_chr = b.checkschemeid_chr and
                                b.startdate_dat >= ? and
                                b.startdate_dat <= ? and
                                a.status_int = 1 and
                                b.status_int = 1
                                and not exists
                                (
                                select 1 from t_cs_checkresultdetial c
                                where c.checkschemeid_chr = a.checkschemeid_chr and
                                c.inhabitant_vchr = a.inhabitantid_vchr
                                )");
            try
            {
                // The date conversions sit inside the try. An unparsable bound, empty text
                // included, is logged and returns -1, while a null bound becomes
                // DateTime.MinValue.
                alParams.Add(Convert.ToDateTime(p_strStartDat));
                alParams.Add(Convert.ToDateTime(p_strEndDat));
                int n = 0;
                //添加检查方案类型过滤条件
                if (p_strCheckTypeArr != null && p_strCheckTypeArr.Length > 0)
                {
                    n = p_strCheckTypeArr.Length;
                    sbSelect.Append(Environment.NewLine);
                    sbSelect.Append("   and (");
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("b.checkedtype_chr = ? or ");
                        alParams.Add(p_strCheckTypeArr[i]);
                    }
                    sbSelect.Append("b.checkedtype_chr = ?)");
                    alParams.Add(p_strCheckTypeArr[n - 1]);
                }
                //添加社康过滤条件
                if (p_strCommunityArr != null && p_strCommunityArr.Length > 0)
                {
                    // Communities here match only by exact address code, without the tree walk
                    // m_lngCheckSchemeQuery performs.
                    n = p_strCommunityArr.Length;
                    sbSelect.Append(Environment.NewLine);
                    sbSelect.Append("   and (");
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("b.addresscode_vchr = ? or ");
                        alParams.Add(p_strCommunityArr[i]);
                    }
                    sbSelect.Append("b.addresscode_vchr = ?)");
                    alParams.Add(p_strCommunityArr[n - 1]);
                }
                //添加疾病过滤条件
                if (p_strDiseaseArr != null && p_strDiseaseArr.Length > 0)
                {
                    // Disease texts are wrapped in % and matched as substrings of the member row's
                    // disease name, ORed together.
                    n = p_strDiseaseArr.Length;
                    sbSelect.Append(Environment.NewLine);
                    sbSelect.Append("   and (");
                    for (int i = 0; i < n - 1; i++)
                    {
                        sbSelect.Append("a.diseasename_vchr like ? or ");
                        alParams.Add("%" + p_strDiseaseArr[i] + "%");
                    }
                    sbSelect.Append("a.diseasename_vchr like ?)");
                    alParams.Add("%" + p_strDiseaseArr[n - 1] + "%");
                }
                // Closes the derived table s and the outer EXISTS. It is appended last so that
                // every optional filter lands inside the inner query.
                sbSelect.Append(") s where i.inhabitantcode_chr = s.inhabitantid_vchr)");

                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(alParams.Count, out objParams);
                for (int i = 0; i < alParams.Count; i++)
                {
                    // As in m_lngCheckSchemeQuery, only the two date bounds get an explicit
                    // DateTime type; every other value is a string.
                    if (alParams[i].GetType().Name == "DateTime")
                    {
                        objParams[i].DbType = System.Data.DbType.DateTime;
                    }
                    objParams[i].Value = alParams[i];
                }
                lngRes = objHRPTableService.lngGetDataTableWithParameters(sbSelect.ToString(), ref p_dtResult, objParams);
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }
    }
}
