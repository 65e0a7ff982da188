/*
 * Server-side data access for two maternal health tables: it updates and soft-deletes confinement
 * check rows in t_cs_confinementcheck, and reads and inserts parturition card rows in
 * t_cs_parturitioncase. Each public method first rejects an empty key or a null record with 0. It
 * then calls m_lngCheckCallPrivilege and stops when the answer is not positive. After that it
 * builds a clsHRPTableService, fills positional parameters and runs its SQL. Deletes never remove
 * rows; they set status_int to 0, while the read, the update and the insert use status_int 1 for
 * live rows. Exceptions are caught, logged through clsLogText and not rethrown.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;

/// <summary>
/// 新妇保服务构件
/// </summary>
namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantManageNewServ : clsMiddleTierBase
    {
        #region 接生卡管理
        /// <summary>
        /// 更新一条保健手册的接产情况记录
        /// </summary>
        /// <param name="p_objPrincipal">用户安全认证</param>
        /// <param name="p_objRecord">待更新的记录</param>
        /// <returns>大于0表示成功，反之表示失败</returns>

        [AutoComplete]
        public long m_lngUpdateConfinementCheck(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsConfinementCheck_VO p_objRecord)
        {
            //调用对象方法的权限
            long lngResult = 0;
            // A null record ends the call with 0 before any privilege check or database work, so 0
            // here means nothing was attempted rather than a database failure.
            if (p_objRecord == null)
                return lngResult;
            // The class name and method name are passed as plain string literals, so they do not
            // follow a rename of the method and must be edited by hand to stay in step.
            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdateConfinementCheck");
            if (lngResult <= 0)
                return lngResult;
            try
            {
                
                // Parameters bind by position. The twenty SET columns take indexes 0 to 19 in the
                // order written, and the WHERE key takes index 20. Adding a column here means
                // raising the count below and shifting every later index by one.
                string strSql = @"update t_cs_confinementcheck
   set mainseqid_int      = ?,
       checkdate_dat      = ?,
       checkweek_vchr     = ?,
       bloodpressure_vchr = ?,
       bodyweight_int     = ?,
       venterhight_int    = ?,
       abdomensize_int    = ?,
       embryo_vchr        = ?,
       engagement_vchr    = ?,
       fetalheart_int     = ?,
       dropsy_vchr        = ?,
       embryomove_vchr    = ?,
       chymistcheck_vchr  = ?,
       bcheckweek_vchr    = ?,
       bpssd_vchr         = ?,
       embryowatch_vchr   = ?,
       highdangers_vchr   = ?,
       diagnose_vchr      = ?,
       doctor_chr         = ?,
       status_int         = ?
 where seqid_int = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                // 21 must equal the number of ? markers in the statement above; the assignments
                // below fill indexes 0 through 20 and no others.
                objHRPServ.CreateDatabaseParameter(21, out objParams);

                objParams[0].Value = p_objRecord.m_lngMainSeqId_int;
                // An empty or null date string is sent as a null value. Otherwise it is parsed
                // with DateTime.Parse under the current culture, and an unparsable string throws,
                // which the catch turns into -1.
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKDATE_DAT))
                {
                    objParams[1].Value = null;
                }
                else
                {
                    // DbType is set only on this dated branch, so when the value is null the
                    // parameter keeps whatever type it was created with.
                    objParams[1].DbType = DbType.DateTime;
                    objParams[1].Value = DateTime.Parse(p_objRecord.m_strCHECKDATE_DAT);
                }
                objParams[2].Value = p_objRecord.m_strCHECKWEEK_VCHR;
                objParams[3].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                objParams[4].Value = p_objRecord.m_dblBODYWEIGHT_INT;
                objParams[5].Value = p_objRecord.m_dblVENTERHIGHT_INT;
                objParams[6].Value = p_objRecord.m_dblABDOMENSIZE_INT;
                objParams[7].Value = p_objRecord.m_strEMBRYO_VCHR;
                objParams[8].Value = p_objRecord.m_strENGAGEMENT_VCHR;
                objParams[9].Value = p_objRecord.m_intFETALHEART_INT;
                objParams[10].Value = p_objRecord.m_strDROPSY_VCHR;
                objParams[11].Value = p_objRecord.m_strEMBRYOMOVE_VCHR;
                objParams[12].Value = p_objRecord.m_strCHYMISTCHECK_VCHR;
                objParams[13].Value = p_objRecord.m_strBCHECKWEEK_VCHR;
                objParams[14].Value = p_objRecord.m_strBPSSD_VCHR;
                objParams[15].Value = p_objRecord.m_strEMBRYOWATCH_VCHR;
                objParams[16].Value = p_objRecord.m_strHIGHDANGERS_VCHR;
                objParams[17].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                objParams[18].Value = p_objRecord.m_strDOCTOR_CHR;
                // status_int is always written as 1. An update therefore also makes live again a
                // row that either delete method had set to 0, as long as its seqid_int matches.
                objParams[19].Value = 1;
                objParams[20].Value = p_objRecord.m_lngSeqId_int;

                // lngRes is passed by ref to the execute call but is not read afterwards; the
                // method's result is the call's own return value.
                long lngRes = -1;
                lngResult = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);
                objHRPServ = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                // Any exception, including a bad date string, yields -1 and is written to the log.
                lngResult = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngResult;
        }
#endregion
        #region 保健手册的接产情况表
        /// <summary>
        /// 根据序列号删除妇保系统 保健手册的接产情况表
        /// </summary>
        /// <param name="p_objPrincipal">用户安全认证</param>
        /// <param name="p_lngSeqId">序列号</param>
        /// <returns>大于0表示成功，反之表示失败</returns>
        [AutoComplete]
        public long m_lngDelConfinementCheckById(IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            //调用对象方法的权限
            long lngResult = 0;
            // A zero or negative key returns 0 without a privilege check or any SQL being run.
            if (p_lngSeqId <= 0)
                return lngResult;
            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelConfinementCheckById");
            if (lngResult <= 0)
                return lngResult;
            try
            {

                // The row is kept and only its status_int is set to 0. The update method above
                // writes status_int back to 1, so a later update on the same seqid_int reverses
                // this.
                string strSql = "update t_cs_confinementcheck set status_int = ? where seqid_int = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                // Index 0 is the status value and index 1 the key, matching the order of the two ?
                // markers.
                objParams[0].Value = 0;
                objParams[1].Value = p_lngSeqId;

                long lngRes = -1;
                lngResult = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);
                objHRPServ = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and reported as -1, the same as in the update method.
                lngResult = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngResult;
        }
              #endregion
        #region 保健手册的接产情况表
        /// <summary>
        /// 根据主记录删除妇保系统 保健手册的接产情况表
        /// </summary>
        /// <param name="p_objPrincipal">用户安全认证</param>
        /// <param name="p_lngMainSeqId">主记录序列号</param>
        /// <returns>大于0表示成功，反之表示失败</returns>
        [AutoComplete]
        public long m_lngDelConfinementCheck(IPrincipal p_objPrincipal, long p_lngMainSeqId)
        {
            //调用对象方法的权限
            long lngResult = 0;
            // A zero or negative main record key returns 0 before the privilege check, so no rows
            // are touched.
            if (p_lngMainSeqId <= 0)
                return lngResult;
            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelConfinementCheck");
            if (lngResult <= 0)
                return lngResult;
            try
            {

                // This marks every confinement check row under one main record in a single
                // statement, unlike the method above, which targets one row by its own seqid_int.
                string strSql = "update t_cs_confinementcheck set status_int = ? where mainseqid_int = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                // Status 0 goes to the first marker and the main record key to the second.
                objParams[0].Value = 0;
                objParams[1].Value = p_lngMainSeqId;

                long lngRes = -1;
                lngResult = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);
                objHRPServ = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                lngResult = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngResult;
        }
        #endregion
        #region 接生卡片表
        /// <summary>
        /// 根据主记录序列号获取接生卡。
        /// </summary>
        /// <param name="p_objPrincipal">用户安全认证</param>
        /// <param name="p_lngMainSeqId">妇女序列号</param>
        /// <param name="p_objRecord">序列号所对应的接生卡信息</param>
        /// <returns>大于0表示成功，反之表示失败</returns>
        [AutoComplete]
        public long m_lngGetParturitionCase(IPrincipal p_objPrincipal,long p_lngMainSeqId, out CommunitySystemVO.clsParturitionCase_VO p_objRecord)
        {
            // The out record is cleared first so that every early return and any not-found case
            // leaves the caller with null.
            p_objRecord = null;
            //调用对象方法的权限
            long lngResult = 0;
            if (p_lngMainSeqId <= 0)
                return lngResult;

            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetParturitionCase");
            // Unlike the other methods here, a failed privilege check returns -1 rather than the
            // check's own result.
            if (lngResult <= 0)
                return -1;

            try
            {
                
                // Only live rows (status_int 1) of the given main record are read. The left outer
                // join keeps a card whose midwife_chr has no matching employee, and decode then
                // falls back to the raw midwife_chr. For example, midwife_chr 'X' with no employee
                // row gives lastname_vchr 'X'.
                String strSql = @"select t.seqid_int,
       t.mainseqid_int,
       t.inhjalririadate_dat,
       t.inpatientid_chr,
       t.accoucheunit_vchr,
       t.midwife_chr,
       t.parturitiondate_dat,
       t.pregnancyweek_vchr,
       t.totallabor_dat,
       t.postpartumhemorrhage_int,
       t.perineumstate_chr,
       t.parmode_chr,
       t.othermode_vchr,
       t.complication_chr,
       t.othercomplication_chr,
       t.newchildsex_chr,
       t.newchildweight_int,
       t.newchildhight_int,
       t.apgar_vchr,
       t.newchildcase_vchr,
       t.newchildchoke_chr,
       t.childdeathmode_chr,
       t.childdeathreason_vchr,
       t.childdeasename_vchr,
       t.pregdeathreason_vchr,
       t.pregdeasename_vchr,
       t.preghighdanger_vchr,
       t.preghighdancorrect_chr,
       t.childhighdan_vchr,
       t.childdiseasefilter_chr,
       t.childabnormity_vchr,
       t.childdeathdate_int,
       t.childdeathhour_int,
       t.childdeath_vchr,
       t.childdeathdisease_vchr,
       t.status_int,
       decode(a.lastname_vchr,null,t.midwife_chr,a.lastname_vchr) lastname_vchr
  from t_cs_parturitioncase t
  left outer join t_bse_employee a on a.empid_chr = t.midwife_chr
 where t.status_int = 1
   and t.mainseqid_int = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                // The single parameter binds to the mainseqid_int marker in the WHERE clause.
                objParams[0].Value = p_lngMainSeqId;
                DataTable objTab = null;
                lngResult = objHRPServ.lngGetDataTableWithParameters(strSql, out objTab, objParams);
                objParams = null;
                objHRPServ = null;
                // A positive result with an empty table still returns that positive result with
                // p_objRecord null, so callers must test the record as well as the return value.
                if (lngResult > 0 && objTab != null)
                {
                    if (objTab.Rows.Count > 0)
                    {
                        // If several live cards share the main record, only the first row returned
                        // is mapped. The query has no ORDER BY, so which card comes first is not
                        // fixed.
                        p_objRecord = new CommunitySystemVO.clsParturitionCase_VO();
                        CommunitySystemVO.clsDateChange.m_mthChangeDRToVO(objTab.Rows[0], ref p_objRecord);
                    }
                }
            }
            catch (Exception objEx)
            {
                // This catch logs but does not reset lngResult, so the return value is whatever
                // was assigned last before the exception was thrown.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }

            return lngResult;
        }
        /// <summary>
        /// 插入一条记录到接生卡表。
        /// </summary>
        /// <param name="p_objPrincipal">用户安全认证</param>
        /// <param name="p_objRecord">新的记录</param>
        /// <param name="p_lngSeqId">出参。传出插入的数据记录序列号</param>
        /// <returns>大于0表示成功，反之表示失败</returns>
        [AutoComplete]
        public long m_lngInserttParturitionCase(IPrincipal p_objPrincipal, CommunitySystemVO.clsParturitionCase_VO p_objRecord, out long p_lngSeqId)
        {
            // The out id starts at 0 so that the null-record and privilege exits report no id.
            p_lngSeqId = 0;
            //调用对象方法的权限
            long lngResult = 0;
            if (p_objRecord == null)
                return lngResult;
            lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInserttParturitionCase");
            if (lngResult <= 0)
                return lngResult;
            try
            {
                // There are thirty-six columns and thirty-six markers. Index 0 is the new
                // seqid_int and index 35 is status_int.
                string strSql = @"insert into t_cs_parturitioncase
  (seqid_int,
   mainseqid_int,
   inhjalririadate_dat,
   inpatientid_chr,
   accoucheunit_vchr,
   midwife_chr,
   parturitiondate_dat,
   pregnancyweek_vchr,
   totallabor_dat,
   postpartumhemorrhage_int,
   perineumstate_chr,
   parmode_chr,
   othermode_vchr,
   complication_chr,
   othercomplication_chr,
   newchildsex_chr,
   newchildweight_int,
   newchildhight_int,
   apgar_vchr,
   newchildcase_vchr,
   newchildchoke_chr,
   childdeathmode_chr,
   childdeathreason_vchr,
   childdeasename_vchr,
   pregdeathreason_vchr,
   pregdeasename_vchr,
   preghighdanger_vchr,
   preghighdancorrect_chr,
   childhighdan_vchr,
   childdiseasefilter_chr,
   childabnormity_vchr,
   childdeathdate_int,
   childdeathhour_int,
   childdeath_vchr,
   childdeathdisease_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?)";
                // The key is drawn from the shared seq_cs_public sequence through
                // clsPublicRecordServ before anything is written. A failed fetch returns its
                // result without touching the card table.
                lngResult = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                if (lngResult <= 0)
                    return lngResult;
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(36, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_lngMainSeqId_int;
                // Each of the three date fields follows the same rule: an empty string becomes
                // null, otherwise DateTime.Parse is used. One bad date throws before the card
                // insert runs, and the catch then returns -1.
                if (string.IsNullOrEmpty(p_objRecord.m_strINHJALRIRIADATE_DAT))
                {
                    objParams[2].Value = null;
                }
                else
                {
                    objParams[2].DbType = DbType.DateTime;
                    objParams[2].Value = DateTime.Parse(p_objRecord.m_strINHJALRIRIADATE_DAT);
                }
                objParams[3].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[4].Value = p_objRecord.m_strACCOUCHEUNIT_VCHR;
                objParams[5].Value = p_objRecord.m_strMIDWIFE_CHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strPARTURITIONDATE_DAT))
                {
                    objParams[6].Value = null;
                }
                else
                {
                    objParams[6].DbType = DbType.DateTime;
                    objParams[6].Value = DateTime.Parse(p_objRecord.m_strPARTURITIONDATE_DAT);
                }
                objParams[7].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strTOTALLABOR_DAT))
                {
                    objParams[8].Value = null;
                }
                else
                {
                    objParams[8].DbType = DbType.DateTime;
                    objParams[8].Value = DateTime.Parse(p_objRecord.m_strTOTALLABOR_DAT);
                }
                // Numeric fields are bound as the record holds them, with no range check or
                // conversion here.
                objParams[9].Value = p_objRecord.m_dblPOSTPARTUMHEMORRHAGE_INT;
                objParams[10].Value = p_objRecord.m_strPERINEUMSTATE_CHR;
                objParams[11].Value = p_objRecord.m_strPARMODE_CHR;
                objParams[12].Value = p_objRecord.m_strOTHERMODE_VCHR;
                objParams[13].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objParams[14].Value = p_objRecord.m_strOTHERCOMPLICATION_CHR;
                objParams[15].Value = p_objRecord.m_strNEWCHILDSEX_CHR;
                objParams[16].Value = p_objRecord.m_dblNEWCHILDWEIGHT_INT;
                objParams[17].Value = p_objRecord.m_dblNEWCHILDHIGHT_INT;
                objParams[18].Value = p_objRecord.m_strAPGAR_VCHR;
                objParams[19].Value = p_objRecord.m_strNEWCHILDCASE_VCHR;
                objParams[20].Value = p_objRecord.m_strNEWCHILDCHOKE_CHR;
                objParams[21].Value = p_objRecord.m_strCHILDDEATHMODE_CHR;
                objParams[22].Value = p_objRecord.m_strCHILDDEATHREASON_VCHR;
                objParams[23].Value = p_objRecord.m_strCHILDDEASENAME_VCHR;
                objParams[24].Value = p_objRecord.m_strPREGDEATHREASON_VCHR;
                objParams[25].Value = p_objRecord.m_strPREGDEASENAME_VCHR;
                objParams[26].Value = p_objRecord.m_strPREGHIGHDANGER_VCHR;
                objParams[27].Value = p_objRecord.m_strPREGHIGHDANCORRECT_CHR;
                objParams[28].Value = p_objRecord.m_strCHILDHIGHDAN_VCHR;
                objParams[29].Value = p_objRecord.m_strCHILDDISEASEFILTER_CHR;
                objParams[30].Value = p_objRecord.m_strCHILDABNORMITY_VCHR;
                objParams[31].Value = p_objRecord.m_intCHILDDEATHDATE_INT;
                objParams[32].Value = p_objRecord.m_intCHILDDEATHHOUR_INT;
                objParams[33].Value = p_objRecord.m_strCHILDDEATH_VCHR;
                objParams[34].Value = p_objRecord.m_strCHILDDEATHDISEASE_VCHR;
                // A new card is always stored as live, so the read method above can find it.
                objParams[35].Value = 1;

                long lngRes = -1;
                lngResult = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);
                // When the card insert fails, the id is reset to 0 and the history insert is
                // skipped, so in that case the caller gets no id for an unwritten row.
                if (lngResult <= 0)
                {
                    p_lngSeqId = 0;
                    objHRPServ.Dispose();
                    return lngResult;
                }
                //进行备份的操作
                strSql = @"insert into t_cs_parturitioncase_history
  (seqid_int,
   mainseqid_int,
   inhjalririadate_dat,
   inpatientid_chr,
   accoucheunit_vchr,
   midwife_chr,
   parturitiondate_dat,
   pregnancyweek_vchr,
   totallabor_dat,
   postpartumhemorrhage_int,
   perineumstate_chr,
   parmode_chr,
   othermode_vchr,
   complication_chr,
   othercomplication_chr,
   newchildsex_chr,
   newchildweight_int,
   newchildhight_int,
   apgar_vchr,
   newchildcase_vchr,
   newchildchoke_chr,
   childdeathmode_chr,
   childdeathreason_vchr,
   childdeasename_vchr,
   pregdeathreason_vchr,
   pregdeasename_vchr,
   preghighdanger_vchr,
   preghighdancorrect_chr,
   childhighdan_vchr,
   childdiseasefilter_chr,
   childabnormity_vchr,
   childdeathdate_int,
   childdeathhour_int,
   childdeath_vchr,
   childdeathdisease_vchr,
   operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?)";
                objParams = null;
                // A new parameter array is created rather than reusing the first one. It is filled
                // in the same positional order, so indexes 0 to 34 line up with the card insert.
                objHRPServ.CreateDatabaseParameter(36, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_lngMainSeqId_int;
                if (string.IsNullOrEmpty(p_objRecord.m_strINHJALRIRIADATE_DAT))
                {
                    objParams[2].Value = null;
                }
                else
                {
                    objParams[2].DbType = DbType.DateTime;
                    objParams[2].Value = DateTime.Parse(p_objRecord.m_strINHJALRIRIADATE_DAT);
                }
                objParams[3].Value = p_objRecord.m_strINPATIENTID_CHR;
                objParams[4].Value = p_objRecord.m_strACCOUCHEUNIT_VCHR;
                objParams[5].Value = p_objRecord.m_strMIDWIFE_CHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strPARTURITIONDATE_DAT))
                {
                    objParams[6].Value = null;
                }
                else
                {
                    objParams[6].DbType = DbType.DateTime;
                    objParams[6].Value = DateTime.Parse(p_objRecord.m_strPARTURITIONDATE_DAT);
                }
                objParams[7].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strTOTALLABOR_DAT))
                {
                    objParams[8].Value = null;
                }
                else
                {
                    objParams[8].DbType = DbType.DateTime;
                    objParams[8].Value = DateTime.Parse(p_objRecord.m_strTOTALLABOR_DAT);
                }
                objParams[9].Value = p_objRecord.m_dblPOSTPARTUMHEMORRHAGE_INT;
                objParams[10].Value = p_objRecord.m_strPERINEUMSTATE_CHR;
                objParams[11].Value = p_objRecord.m_strPARMODE_CHR;
                objParams[12].Value = p_objRecord.m_strOTHERMODE_VCHR;
                objParams[13].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objParams[14].Value = p_objRecord.m_strOTHERCOMPLICATION_CHR;
                objParams[15].Value = p_objRecord.m_strNEWCHILDSEX_CHR;
                objParams[16].Value = p_objRecord.m_dblNEWCHILDWEIGHT_INT;
                objParams[17].Value = p_objRecord.m_dblNEWCHILDHIGHT_INT;
                objParams[18].Value = p_objRecord.m_strAPGAR_VCHR;
                objParams[19].Value = p_objRecord.m_strNEWCHILDCASE_VCHR;
                objParams[20].Value = p_objRecord.m_strNEWCHILDCHOKE_CHR;
                objParams[21].Value = p_objRecord.m_strCHILDDEATHMODE_CHR;
                objParams[22].Value = p_objRecord.m_strCHILDDEATHREASON_VCHR;
                objParams[23].Value = p_objRecord.m_strCHILDDEASENAME_VCHR;
                objParams[24].Value = p_objRecord.m_strPREGDEATHREASON_VCHR;
                objParams[25].Value = p_objRecord.m_strPREGDEASENAME_VCHR;
                objParams[26].Value = p_objRecord.m_strPREGHIGHDANGER_VCHR;
                objParams[27].Value = p_objRecord.m_strPREGHIGHDANCORRECT_CHR;
                objParams[28].Value = p_objRecord.m_strCHILDHIGHDAN_VCHR;
                objParams[29].Value = p_objRecord.m_strCHILDDISEASEFILTER_CHR;
                objParams[30].Value = p_objRecord.m_strCHILDABNORMITY_VCHR;
                objParams[31].Value = p_objRecord.m_intCHILDDEATHDATE_INT;
                objParams[32].Value = p_objRecord.m_intCHILDDEATHHOUR_INT;
                objParams[33].Value = p_objRecord.m_strCHILDDEATH_VCHR;
                objParams[34].Value = p_objRecord.m_strCHILDDEATHDISEASE_VCHR;
                // Index 35 is the one value that differs from the card insert: the operator id
                // replaces the fixed status 1.
                objParams[35].Value =p_objRecord.m_strOPERATORID_CHR;
                // The method returns the history insert's result. The card insert has already run
                // by this point and p_lngSeqId still holds its id, so a non-positive return from
                // here comes with a non-zero id.
                lngResult = objHRPServ.lngExecuteParameterSQL(strSql, ref lngRes, objParams);
                objHRPServ.Dispose();
                objHRPServ = null;
                objParams = null;
            }
            catch (Exception objEx)
            {
                // Any exception, such as an unparsable date, clears the id and returns -1. This
                // holds even when the exception comes after the card insert has already executed.
                lngResult = -1;
                p_lngSeqId = 0;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngResult;
        }

        #endregion
    }
}
