/*
 * Stores and reads a pregnant woman's current record in t_cs_curpreginfo and her earlier
 * pregnancies in t_cs_preghistory, using SQL with positional "?" parameters run by
 * clsHRPTableService. The single-table methods reject empty input with 0, then ask
 * m_lngCheckCallPrivilege for permission and return any result at or below 0 unchanged, then run
 * their SQL. Inserts and updates write status 1 and the delete methods only write status 0, so no
 * method here issues a DELETE, and the history query reads only status 1 rows. New keys are drawn
 * from the seq_cs_public sequence before the insert runs. m_lngChangePregPrecedRecord and
 * m_lngChangePregHisToryRecord chain these methods inside a COM+ transaction and call SetAbort
 * when a step returns 0 or less.
 */
using System;

using jalmeDor.Base.HRPService;
using System.Data;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    ///  模块描述：妇幼-孕妇管理-新接口
    /// </summary>
    public partial class clsPregnantManageNewServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        ///  插入当前孕妇信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord">要插入的值</param>
        /// <param name="p_lngSeqId">返回到的SEQID</param>
        /// <returns>lng大于0是成功</returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngInsertCurPregInfo(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCurPregInfo_VO p_objRecord, out long p_lngSeqId)
        {
            // p_lngSeqId is cleared first so the null and privilege exits hand back 0 rather than
            // an undefined id.
            p_lngSeqId = 0;
            long lngCheckPrivilegeRes = 0;

            // A null record ends the call with 0, before any privilege check or database work.
            if (p_objRecord == null)
            {
                return lngCheckPrivilegeRes;
            }
            // The privilege check is keyed by class and method name strings; a result of 0 or less
            // is returned as is, so the caller sees the check's own code.
            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertCurPregInfo");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // The column order fixes the parameter order below. The 33 placeholders bind by
                // position, so adding a column means adding a placeholder, raising the count given
                // to CreateDatabaseParameter and assigning the value at the matching index.
                string strSql = @"insert into t_cs_curpreginfo
  (seqid_int,
   mainseqid_int,
   womanidcard_vchr,
   hasidcard_vchr,
   hasname_vchr,
   womaage_int,
   hamaage_int,
   nowage_int,
   haworkplace_vchr,
   hacareer_vchr,
   phone_vchr,
   isnearmarrage_chr,
   health_chr,
   habit_chr,
   virus_chr,
   contact_chr,
   ydbleed_vchr,
   rsvomit_vchr,
   tdstart_vchr,
   dose_vchr,
   hcgdate_vchr,
   bdate_vchr,
   bresult_vchr,
   hmrecord_chr,
   hmother_vchr,
   fmrecord_chr,
   fmother_vchr,
   menarcheage_int,
   abidancedat_int,
   intermissiondat_int,
   yjmush_chr,
   ache_chr,
   status)
values
  (?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?,
   ?, ?, ?)";
                // The key is taken from seq_cs_public before the insert, which is how the caller
                // learns the new id through p_lngSeqId; a failed fetch returns its result and
                // skips the insert.
                lngCheckPrivilegeRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                if (lngCheckPrivilegeRes <= 0)
                {
                    return lngCheckPrivilegeRes;
                }

                // A new clsHRPTableService is created for each call; no instance is shared between
                // methods.
                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                // Creates one parameter per placeholder, so indexes 0 to 32 below must line up
                // with the column list.
                objService.CreateDatabaseParameter(33, ref objHRPParams);

                // Index 0 is the sequence value, so any seqid already set on the VO is not used by
                // the insert.
                objHRPParams[0].Value = p_lngSeqId;
                objHRPParams[1].Value = p_objRecord.m_lngMainSeqId_int;
                objHRPParams[2].Value = p_objRecord.m_strWOMANIDCARD_VCHR;
                objHRPParams[3].Value = p_objRecord.m_strHASIDCARD_VCHR;
                objHRPParams[4].Value = p_objRecord.m_strHASNAME_VCHR;
                objHRPParams[5].Value = p_objRecord.m_intWOMAAGE_INT;
                objHRPParams[6].Value = p_objRecord.m_intHAMAAGE_INT;
                objHRPParams[7].Value = p_objRecord.m_intNOWAGE_INT;
                objHRPParams[8].Value = p_objRecord.m_strHAWORKPLACE_VCHR;
                objHRPParams[9].Value = p_objRecord.m_strHACAREER_VCHR;
                objHRPParams[10].Value = p_objRecord.m_strPHONE_VCHR;
                objHRPParams[11].Value = p_objRecord.m_strISNEARMARRAGE_CHR;
                objHRPParams[12].Value = p_objRecord.m_strHEALTH_CHR;
                objHRPParams[13].Value = p_objRecord.m_strHABIT_CHR;
                objHRPParams[14].Value = p_objRecord.m_strVIRUS_CHR;
                objHRPParams[15].Value = p_objRecord.m_strCONTACT_CHR;
                objHRPParams[16].Value = p_objRecord.m_strYDBLEED_VCHR;
                objHRPParams[17].Value = p_objRecord.m_strRSVOMIT_VCHR;
                objHRPParams[18].Value = p_objRecord.m_strTDSTART_VCHR;
                objHRPParams[19].Value = p_objRecord.m_strDOSE_VCHR;
                objHRPParams[20].Value = p_objRecord.m_strHCGDATE_VCHR;
                objHRPParams[21].Value = p_objRecord.m_strBDATE_VCHR;
                objHRPParams[22].Value = p_objRecord.m_strBRESULT_VCHR;
                objHRPParams[23].Value = p_objRecord.m_strHMRECORD_CHR;
                objHRPParams[24].Value = p_objRecord.m_strHMOTHER_VCHR;
                objHRPParams[25].Value = p_objRecord.m_strFMRECORD_CHR;
                objHRPParams[26].Value = p_objRecord.m_strFMOTHER_VCHR;
                objHRPParams[27].Value = p_objRecord.m_intMENARCHEAGE_INT;
                objHRPParams[28].Value = p_objRecord.m_intABIDANCEDAT_INT;
                objHRPParams[29].Value = p_objRecord.m_intINTERMISSIONDAT_INT;
                objHRPParams[30].Value = p_objRecord.m_strYJMUSH_CHR;
                objHRPParams[31].Value = p_objRecord.m_strACHE_CHR;
                // The status column is always written as 1, marking the row live; the delete
                // methods later set it to 0.
                objHRPParams[32].Value = 1;

                long lngAmt = -1;
                // The executor's return value becomes the method's result, so a positive value
                // from it means success.
                lngCheckPrivilegeRes = objService.lngExecuteParameterSQL(strSql, ref lngAmt, objHRPParams);

                objService = null;
                objHRPParams = null;
            }
            catch (Exception ex)
            {
                // On any exception the result is forced to 0 and the id cleared, so the caller
                // never gets an id for a row that may not have been written; the exception goes to
                // the text log.
                lngCheckPrivilegeRes = 0;
                p_lngSeqId = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  更新当前孕妇信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord">更新后</param>
        /// <returns>long大于0成功</returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngUpdateCurPregInfo(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCurPregInfo_VO p_objRecord)
        {
            // Same guard as the insert: a null record returns 0 without a privilege check.
            long lngCheckPrivilegeRes = 0;
            if (p_objRecord == null)
            {
                return lngCheckPrivilegeRes;
            }

            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdateCurPregInfo");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // Unlike the insert, seqid_int is not in the SET list but is the 33rd placeholder
                // in the WHERE clause, so this statement never changes the key.
                string strSql = @"update t_cs_curpreginfo
   set mainseqid_int       = ?,
       womanidcard_vchr    = ?,
       hasidcard_vchr      = ?,
       hasname_vchr        = ?,
       womaage_int         = ?,
       hamaage_int         = ?,
       nowage_int          = ?,
       haworkplace_vchr    = ?,
       hacareer_vchr       = ?,
       phone_vchr          = ?,
       isnearmarrage_chr   = ?,
       health_chr          = ?,
       habit_chr           = ?,
       virus_chr           = ?,
       contact_chr         = ?,
       ydbleed_vchr        = ?,
       rsvomit_vchr        = ?,
       tdstart_vchr        = ?,
       dose_vchr           = ?,
       hcgdate_vchr        = ?,
       bdate_vchr          = ?,
       bresult_vchr        = ?,
       hmrecord_chr        = ?,
       hmother_vchr        = ?,
       fmrecord_chr        = ?,
       fmother_vchr        = ?,
       menarcheage_int     = ?,
       abidancedat_int     = ?,
       intermissiondat_int = ?,
       yjmush_chr          = ?,
       ache_chr            = ?,
       status              = ?
 where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                // 33 parameters: 32 for the SET columns and one for the WHERE key.
                objService.CreateDatabaseParameter(33, ref objHRPParams);

                // Indexes here are one lower than in the insert because there is no leading seqid;
                // what the insert binds at index n+1 is bound here at n.
                objHRPParams[0].Value = p_objRecord.m_lngMainSeqId_int;
                objHRPParams[1].Value = p_objRecord.m_strWOMANIDCARD_VCHR;
                objHRPParams[2].Value = p_objRecord.m_strHASIDCARD_VCHR;
                objHRPParams[3].Value = p_objRecord.m_strHASNAME_VCHR;
                objHRPParams[4].Value = p_objRecord.m_intWOMAAGE_INT;
                objHRPParams[5].Value = p_objRecord.m_intHAMAAGE_INT;
                objHRPParams[6].Value = p_objRecord.m_intNOWAGE_INT;
                objHRPParams[7].Value = p_objRecord.m_strHAWORKPLACE_VCHR;
                objHRPParams[8].Value = p_objRecord.m_strHACAREER_VCHR;
                objHRPParams[9].Value = p_objRecord.m_strPHONE_VCHR;
                objHRPParams[10].Value = p_objRecord.m_strISNEARMARRAGE_CHR;
                objHRPParams[11].Value = p_objRecord.m_strHEALTH_CHR;
                objHRPParams[12].Value = p_objRecord.m_strHABIT_CHR;
                objHRPParams[13].Value = p_objRecord.m_strVIRUS_CHR;
                objHRPParams[14].Value = p_objRecord.m_strCONTACT_CHR;
                objHRPParams[15].Value = p_objRecord.m_strYDBLEED_VCHR;
                objHRPParams[16].Value = p_objRecord.m_strRSVOMIT_VCHR;
                objHRPParams[17].Value = p_objRecord.m_strTDSTART_VCHR;
                objHRPParams[18].Value = p_objRecord.m_strDOSE_VCHR;
                objHRPParams[19].Value = p_objRecord.m_strHCGDATE_VCHR;
                objHRPParams[20].Value = p_objRecord.m_strBDATE_VCHR;
                objHRPParams[21].Value = p_objRecord.m_strBRESULT_VCHR;
                objHRPParams[22].Value = p_objRecord.m_strHMRECORD_CHR;
                objHRPParams[23].Value = p_objRecord.m_strHMOTHER_VCHR;
                objHRPParams[24].Value = p_objRecord.m_strFMRECORD_CHR;
                objHRPParams[25].Value = p_objRecord.m_strFMOTHER_VCHR;
                objHRPParams[26].Value = p_objRecord.m_intMENARCHEAGE_INT;
                objHRPParams[27].Value = p_objRecord.m_intABIDANCEDAT_INT;
                objHRPParams[28].Value = p_objRecord.m_intINTERMISSIONDAT_INT;
                objHRPParams[29].Value = p_objRecord.m_strYJMUSH_CHR;
                objHRPParams[30].Value = p_objRecord.m_strACHE_CHR;
                // Writing status 1 means that updating a row earlier marked 0 by a delete method
                // makes it live again.
                objHRPParams[31].Value = 1;
                // The key comes from the VO; it selects the single row to overwrite.
                objHRPParams[32].Value = p_objRecord.m_lngSeqId_int;
                long lngRes = -1;
                lngCheckPrivilegeRes = objService.lngExecuteParameterSQL(strSql, ref lngRes, objHRPParams);
                objService = null;
                objHRPParams = null;
            }
            catch (Exception ex)
            {
                // Failures are logged and reported as 0.
                lngCheckPrivilegeRes = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  根据seqid删除一行记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId">主键</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngDelCurPregInfoById(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngCheckPrivilegeRes = 0;
            // Ids of 0 or below are treated as absent and return 0 before the privilege check.
            if (p_lngSeqId <= 0)
            {
                return lngCheckPrivilegeRes;
            }
            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelCurPregInfoById");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // This delete only sets status to 0 on the row with this key; the row stays in the
                // table and the same key can be revived by the update method.
                string strSql = "update t_cs_curpreginfo set status = ? where seqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                objService.CreateDatabaseParameter(2, ref objHRPParams);
                // Parameter 0 is the new status (0 for removed) and parameter 1 the key, matching
                // the two placeholders in order.
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_lngSeqId;

                long lngRes = -1;
                lngCheckPrivilegeRes = objService.lngExecuteParameterSQL(strSql, ref lngRes, objHRPParams);

                objService = null;
                objHRPParams = null;
            }
            catch (Exception ex)
            {
                lngCheckPrivilegeRes = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  根据mainseqid_int删除表里数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngDelCurPregInfo(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId)
        {
            long lngCheckPrivilegeRes = 0;
            // Same guard as the id version: a main key of 0 or less returns 0.
            if (p_lngMainSeqId <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelCurPregInfo");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // Marks every current-pregnancy row under this main key as removed in one
                // statement, so several rows can be affected by a single call.
                string strSql = "update t_cs_curpreginfo set status = ? where mainseqid_int = ?";

                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                objService.CreateDatabaseParameter(2, ref objHRPParams);
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_lngMainSeqId;

                long lngRes = -1;
                lngCheckPrivilegeRes = objService.lngExecuteParameterSQL(strSql, ref lngRes, objHRPParams);

                objService = null;
                objHRPParams = null;
            }
            catch (Exception ex)
            {
                lngCheckPrivilegeRes = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }

            return lngCheckPrivilegeRes;
        }



        #region
        /// <summary>
        ///  根据居民编号查询既往史
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantId">居民编号</param>
        /// <param name="p_dtResult">查询结果</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngGetPregHistoryRecord(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantId, out DataTable p_dtResult)
        {
            // p_dtResult stays null on the empty-id and privilege exits, so the return code must
            // be checked before the table is used.
            p_dtResult = null;
            long lngCheckPrivilegeRes = 0;
            // A null or empty resident id returns 0 without running the query.
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngCheckPrivilegeRes;
            }

            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetPregHistoryRecord");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                ///服务端拼写语句
                string strSql = @"select seqid_int,
       inhabitantid_vchr,
       pregnantcount_int,
       year_int,
       month_int,
       misbirth_chr,
       grapefetal_chr,
       oututerus_chr,
       abortive_chr,
       pregcase_chr,
       childsex_vchr,
       avoirdupois_int,
       survival_chr,
       deathdate_dat,
       deathreason_vchr,
       monstrosity_chr,
       syndrome_vchr,
       status_int
  from t_cs_preghistory
 where status_int = 1
   and inhabitantid_vchr = ?";
                // Only rows with status_int 1 for this resident are returned, so history marked 0
                // by the delete methods is hidden; the selected columns are the ones the array
                // insert and update write.
                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                objService.CreateDatabaseParameter(1, ref objHRPParams);
                objHRPParams[0].Value = p_strInhabitantId;

                // The table comes back through the ref parameter and the executor's return code
                // becomes the result.
                lngCheckPrivilegeRes = objService.lngGetDataTableWithParameters(strSql, ref p_dtResult, objHRPParams);
            }
            catch (Exception ex)
            {
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantId = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  用数组save多个既往史记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr">值.虽然绑定的是VO,但是SEQID_INT和STATUS_INT会被忽略</param>
        /// <param name="p_lngSeqIdArr">seqid数组</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngInsertPregHisToryByArr(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsPregHistory_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            // The id array stays null on the empty-input and privilege exits and is reset to null
            // in the catch.
            p_lngSeqIdArr = null;
            long lngCheckPrivilegeRes = 0;

            // A null or empty array returns 0; m_lngChangePregHisToryRecord only calls this with
            // at least one record.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertPregHisToryByArr");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                string strSql = @"insert into t_cs_preghistory
  (seqid_int,
   inhabitantid_vchr,
   pregnantcount_int,
   year_int,
   month_int,
   misbirth_chr,
   grapefetal_chr,
   oututerus_chr,
   abortive_chr,
   pregcase_chr,
   childsex_vchr,
   avoirdupois_int,
   survival_chr,
   deathdate_dat,
   deathreason_vchr,
   monstrosity_chr,
   syndrome_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                // One key per record is drawn from seq_cs_public in a single call; key j later
                // goes to record j, so the returned array must be at least as long as
                // p_objRecordArr.
                lngCheckPrivilegeRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                if (lngCheckPrivilegeRes <= 0)
                {
                    return lngCheckPrivilegeRes;
                }

                // One DbType per placeholder in placeholder order: the key is Int64,
                // pregnantcount, year and month are Int32, avoirdupois is Double, the death date
                // is DateTime and status is Int32; the rest are String.
                System.Data.DbType[] objDataTypeArr = new System.Data.DbType[18];
                objDataTypeArr[0] = System.Data.DbType.Int64;
                objDataTypeArr[1] = System.Data.DbType.String;
                objDataTypeArr[2] = System.Data.DbType.Int32;
                objDataTypeArr[3] = System.Data.DbType.Int32;
                objDataTypeArr[4] = System.Data.DbType.Int32;
                objDataTypeArr[5] = System.Data.DbType.String;
                objDataTypeArr[6] = System.Data.DbType.String;
                objDataTypeArr[7] = System.Data.DbType.String;
                objDataTypeArr[8] = System.Data.DbType.String;
                objDataTypeArr[9] = System.Data.DbType.String;
                objDataTypeArr[10] = System.Data.DbType.String;
                objDataTypeArr[11] = System.Data.DbType.Double;
                objDataTypeArr[12] = System.Data.DbType.String;
                objDataTypeArr[13] = System.Data.DbType.DateTime;
                objDataTypeArr[14] = System.Data.DbType.String;
                objDataTypeArr[15] = System.Data.DbType.String;
                objDataTypeArr[16] = System.Data.DbType.String;
                objDataTypeArr[17] = System.Data.DbType.Int32;
                ///数字的意思和占位符号一定是一一对应的
                object[][] objValueArr = new object[18][];
                // Values are laid out by column: objValueArr[c] holds placeholder c for every
                // record and objValueArr[c][j] is record j's value. With 2 records this gives 18
                // arrays of length 2.
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[p_objRecordArr.Length];
                }
                jalmeDor.CommunitySystemVO.clsPregHistory_VO objRecord = null;
                // Each record fills one slot in every column array; a null element in
                // p_objRecordArr throws here and the catch returns 0.
                for (int j = 0; j < p_objRecordArr.Length; j++)
                {
                    objRecord = p_objRecordArr[j];

                    // The sequence key replaces any key on the VO, and status is fixed at 1 below,
                    // which is why those two VO fields are ignored on insert.
                    objValueArr[0][j] = p_lngSeqIdArr[j];
                    objValueArr[1][j] = objRecord.m_strINHABITANTID_VCHR;
                    objValueArr[2][j] = objRecord.m_intPREGNANTCOUNT_INT;
                    objValueArr[3][j] = objRecord.m_intYEAR_INT;
                    objValueArr[4][j] = objRecord.m_intMONTH_INT;
                    objValueArr[5][j] = objRecord.m_strMISBIRTH_CHR;
                    objValueArr[6][j] = objRecord.m_strGRAPEFETAL_CHR;
                    objValueArr[7][j] = objRecord.m_strOUTUTERUS_CHR;
                    objValueArr[8][j] = objRecord.m_strABORTIVE_CHR;
                    objValueArr[9][j] = objRecord.m_strPREGCASE_CHR;
                    objValueArr[10][j] = objRecord.m_strCHILDSEX_VCHR;
                    // The VO's double field is bound to match the Double type set at
                    // objDataTypeArr[11].
                    objValueArr[11][j] = objRecord.m_dblAVOIRDUPOIS_INT;
                    objValueArr[12][j] = objRecord.m_strSURVIVAL_CHR;
                    // An empty or null death date is bound as null; any other text is parsed with
                    // Convert.ToDateTime, and text it cannot parse throws FormatException, which
                    // the catch turns into a 0 result with no ids.
                    if (string.IsNullOrEmpty(objRecord.m_strDEATHDATE_DAT))
                    {
                        objValueArr[13][j] = null;
                    }
                    else
                    {
                        objValueArr[13][j] = Convert.ToDateTime(objRecord.m_strDEATHDATE_DAT);
                    }
                    objValueArr[14][j] = objRecord.m_strDEATHREASON_VCHR;
                    objValueArr[15][j] = objRecord.m_strMONSTROSITY_CHR;
                    objValueArr[16][j] = objRecord.m_strSYNDROME_VCHR;
                    // Status 1 makes the new rows visible to m_lngGetPregHistoryRecord, which
                    // filters on status_int = 1.
                    objValueArr[17][j] = 1;
                }

                clsHRPTableService objService = new clsHRPTableService();
                // All rows go to the executor in one call with the shared SQL, the column arrays
                // and the type list; its return code is the method's result.
                lngCheckPrivilegeRes = objService.m_lngSaveArrayWithParameters(strSql, objValueArr, objDataTypeArr);
                objService = null;
                objDataTypeArr = null;
                objValueArr = null;
            }
            catch (Exception ex)
            {
                // On failure both the result and the id array are cleared, so the caller gets no
                // keys for rows that may not exist.
                lngCheckPrivilegeRes = 0;
                p_lngSeqIdArr = null;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  用数组方式更新既往史
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr">statusint不计</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngUpdatePregHisToryByArr(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsPregHistory_VO[] p_objRecordArr)
        {
            long lngCheckPrivilegeRes = 0;

            // A null or empty array returns 0.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdatePregHisToryByArr");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // The key is the last placeholder (17), in the WHERE clause, so each SET value
                // sits one index lower than its place in the insert.
                string strSql = @"update t_cs_preghistory
   set inhabitantid_vchr = ?,
       pregnantcount_int = ?,
       year_int          = ?,
       month_int         = ?,
       misbirth_chr      = ?,
       grapefetal_chr    = ?,
       oututerus_chr     = ?,
       abortive_chr      = ?,
       pregcase_chr      = ?,
       childsex_vchr     = ?,
       avoirdupois_int   = ?,
       survival_chr      = ?,
       deathdate_dat     = ?,
       deathreason_vchr  = ?,
       monstrosity_chr   = ?,
       syndrome_vchr     = ?,
       status_int        = ?
 where seqid_int = ?";
                // Types follow this statement's placeholder order, with the String resident id
                // first and the Int64 key last, so this list is not the insert's list and the two
                // cannot be shared.
                System.Data.DbType[] objDataTypeArr = new System.Data.DbType[18];
                objDataTypeArr[0] = System.Data.DbType.String;
                objDataTypeArr[1] = System.Data.DbType.Int32;
                objDataTypeArr[2] = System.Data.DbType.Int32;
                objDataTypeArr[3] = System.Data.DbType.Int32;
                objDataTypeArr[4] = System.Data.DbType.String;
                objDataTypeArr[5] = System.Data.DbType.String;
                objDataTypeArr[6] = System.Data.DbType.String;
                objDataTypeArr[7] = System.Data.DbType.String;
                objDataTypeArr[8] = System.Data.DbType.String;
                objDataTypeArr[9] = System.Data.DbType.String;
                objDataTypeArr[10] = System.Data.DbType.Double;
                objDataTypeArr[11] = System.Data.DbType.String;
                objDataTypeArr[12] = System.Data.DbType.DateTime;
                objDataTypeArr[13] = System.Data.DbType.String;
                objDataTypeArr[14] = System.Data.DbType.String;
                objDataTypeArr[15] = System.Data.DbType.String;
                objDataTypeArr[16] = System.Data.DbType.Int32;
                objDataTypeArr[17] = System.Data.DbType.Int64;
                ///数字的意思和占位符号一定是一一对应的
                object[][] objValueArr = new object[18][];
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[p_objRecordArr.Length];
                }
                jalmeDor.CommunitySystemVO.clsPregHistory_VO objRecord = null;
                // A null element in the array throws and fails the whole batch with 0.
                for (int j = 0; j < p_objRecordArr.Length; j++)
                {
                    objRecord = p_objRecordArr[j];

                    objValueArr[0][j] = objRecord.m_strINHABITANTID_VCHR;
                    objValueArr[1][j] = objRecord.m_intPREGNANTCOUNT_INT;
                    objValueArr[2][j] = objRecord.m_intYEAR_INT;
                    objValueArr[3][j] = objRecord.m_intMONTH_INT;
                    objValueArr[4][j] = objRecord.m_strMISBIRTH_CHR;
                    objValueArr[5][j] = objRecord.m_strGRAPEFETAL_CHR;
                    objValueArr[6][j] = objRecord.m_strOUTUTERUS_CHR;
                    objValueArr[7][j] = objRecord.m_strABORTIVE_CHR;
                    objValueArr[8][j] = objRecord.m_strPREGCASE_CHR;
                    objValueArr[9][j] = objRecord.m_strCHILDSEX_VCHR;
                    objValueArr[10][j] = objRecord.m_dblAVOIRDUPOIS_INT;
                    objValueArr[11][j] = objRecord.m_strSURVIVAL_CHR;
                    // Same death-date rule as the insert: empty stays null, and other text must
                    // parse as a date or the whole batch fails with 0.
                    if (string.IsNullOrEmpty(objRecord.m_strDEATHDATE_DAT))
                    {
                        objValueArr[12][j] = null;
                    }
                    else
                    {
                        objValueArr[12][j] = Convert.ToDateTime(objRecord.m_strDEATHDATE_DAT);
                    }
                    objValueArr[13][j] = objRecord.m_strDEATHREASON_VCHR;
                    objValueArr[14][j] = objRecord.m_strMONSTROSITY_CHR;
                    objValueArr[15][j] = objRecord.m_strSYNDROME_VCHR;
                    // Status is always written as 1, so the VO's status is not used and a row
                    // marked 0 becomes live again once updated.
                    objValueArr[16][j] = 1;
                    // The record's own seqid selects the row to overwrite.
                    objValueArr[17][j] = objRecord.m_lngSeqId_int;
                }

                clsHRPTableService objService = new clsHRPTableService();
                // One batch call carries every record, as in the insert.
                lngCheckPrivilegeRes = objService.m_lngSaveArrayWithParameters(strSql, objValueArr, objDataTypeArr);
                objService = null;
                objDataTypeArr = null;
                objValueArr = null;
            }
            catch (Exception ex)
            {
                lngCheckPrivilegeRes = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  用数组的方式删除多个既往史
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqIdArr">seqid数组</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngDelPregHisToryByArr(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr)
        {
            long lngCheckPrivilegeRes = 0;

            // A null or empty array returns 0.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            ///权限
            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregHisToryByArr");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // The statement gets one OR term per key. For three keys it ends "where seqid_int
                // = ? or seqid_int = ? or seqid_int = ?"; the base string already holds the first
                // key's placeholder, which is why the loop starts at 1.
                string strSql = "update t_cs_preghistory set status_int = ? where seqid_int = ?";
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)///注意i从1开始
                {
                    strSql += " or seqid_int = ?";
                }

                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                // One parameter for the status plus one per key; three keys give four parameters.
                objService.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, ref objHRPParams);
                // Parameter 0 is the status (0 for removed) because its placeholder comes before
                // the WHERE; the keys fill indexes 1 to N in array order.
                objHRPParams[0].Value = 0;
                for (int j = 0; j < p_lngSeqIdArr.Length; j++)
                {
                    objHRPParams[j + 1].Value = p_lngSeqIdArr[j];
                }

                long lngRes = -1;
                // All listed rows are marked in a single statement; a repeated key only adds a
                // repeated OR term.
                lngCheckPrivilegeRes = objService.lngExecuteParameterSQL(strSql, ref lngRes, objHRPParams);

                objService = null;
                objHRPParams = null;
            }
            catch (Exception ex)
            {
                lngCheckPrivilegeRes = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  根据居民编号删除既往史
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInHabitantId">居民编号</param>
        /// <returns></returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngDelPregHisToryByFK(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInHabitantId)
        {
            long lngCheckPrivilegeRes = 0;

            // A null or empty resident id returns 0.
            if (string.IsNullOrEmpty(p_strInHabitantId))
            {
                return lngCheckPrivilegeRes;
            }

            ///权限
            lngCheckPrivilegeRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregHisToryByFK");
            if (lngCheckPrivilegeRes <= 0)
            {
                return lngCheckPrivilegeRes;
            }

            try
            {
                // Marks every history row of this resident as removed, whatever its current
                // status.
                string strSql = "update t_cs_preghistory set status_int = ? where inhabitantid_vchr = ?";

                clsHRPTableService objService = new clsHRPTableService();
                System.Data.IDataParameter[] objHRPParams = null;
                objService.CreateDatabaseParameter(2, ref objHRPParams);
                objHRPParams[0].Value = 0;
                objHRPParams[1].Value = p_strInHabitantId;

                long lngRes = -1;
                lngCheckPrivilegeRes = objService.lngExecuteParameterSQL(strSql, ref lngRes, objHRPParams);

                objService = null;
                objHRPParams = null;
            }
            catch (Exception ex)
            {
                lngCheckPrivilegeRes = 0;
                jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }

            return lngCheckPrivilegeRes;
        }

        /// <summary>
        ///  删除、修改、插入三种动作在同一事务中执行,失败时回滚
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngDelSeqIdArr">被删掉的seqid数组</param>
        /// <param name="p_objUpdateArr">要修改数组</param>
        /// <param name="p_objInsertArr">要插入数组</param>
        /// <param name="p_lngInsertSeqIdArr">返给客户端的新插入记录的ID</param>
        /// <returns>lng</returns>
        public long m_lngChangePregHisToryRecord(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngDelSeqIdArr, jalmeDor.CommunitySystemVO.clsPregHistory_VO[] p_objUpdateArr, jalmeDor.CommunitySystemVO.clsPregHistory_VO[] p_objInsertArr, out long[] p_lngInsertSeqIdArr)
        {
            // The insert ids stay null unless the insert step runs.
            p_lngInsertSeqIdArr = null;
            // Starts at 1 so that a call with all three arrays null or empty counts as success and
            // returns 1.
            long lngRes = 1;
            ///删除
            if (p_lngDelSeqIdArr != null && p_lngDelSeqIdArr.Length > 0)
            {
                // Deletes run first, then updates, then inserts; because the update step writes
                // status 1, a key both deleted and updated in one call ends up live.
                lngRes = this.m_lngDelPregHisToryByArr(p_objPrincipal, p_lngDelSeqIdArr);
                if (lngRes <= 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();///失败时回滚
                    return lngRes;
                }
            }
            ///更新
            if (p_objUpdateArr != null && p_objUpdateArr.Length > 0)
            {
                // A result of 0 or less from the update step aborts the transaction and skips the
                // insert step.
                lngRes = this.m_lngUpdatePregHisToryByArr(p_objPrincipal, p_objUpdateArr);
                if (lngRes <= 0)
                {
                    // SetAbort marks the surrounding COM+ transaction to roll back, which also
                    // covers the deletes already run in it.
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }
            ///插入
            if (p_objInsertArr != null && p_objInsertArr.Length > 0)
            {
                // The new history ids come back through p_lngInsertSeqIdArr; on failure the insert
                // method has already set them to null or left what the sequence call returned.
                lngRes = this.m_lngInsertPregHisToryByArr(p_objPrincipal, p_objInsertArr, out p_lngInsertSeqIdArr);
                if (lngRes <= 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }

            // On success this is the result of the last step that ran, or 1 if none ran.
            return lngRes;
        }
        #endregion

        /// <summary>
        ///  组合存储以前的数据(修改,新增,删除)和当前孕妇的数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objCurPregInfo">当前孕妇信息</param>
        /// <param name="p_lngDelSeqIdArr">被删掉的seqid数组</param>
        /// <param name="p_objUpdateArr">要修改数组</param>
        /// <param name="p_objInsertArr">要插入数组</param>
        /// <param name="p_lngSeqId">新插入的当前孕妇信息的seqid</param>
        /// <param name="p_lngInsertSeqIdArr">传到客户端的新插入的既往史seqid数组</param>
        /// <returns>lng</returns>
        [System.EnterpriseServices.AutoComplete()]
        public long m_lngChangePregPrecedRecord(System.Security.Principal.IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsCurPregInfo_VO p_objCurPregInfo, long[] p_lngDelSeqIdArr, jalmeDor.CommunitySystemVO.clsPregHistory_VO[] p_objUpdateArr, jalmeDor.CommunitySystemVO.clsPregHistory_VO[] p_objInsertArr, out long p_lngSeqId, out  long[] p_lngInsertSeqIdArr)
        {
            // Both outputs start empty; p_lngSeqId stays 0 when the current record is updated
            // rather than inserted.
            p_lngSeqId = 0;
            p_lngInsertSeqIdArr = null;
            long lngRes = 1;

            // A null current record is allowed; only the history changes are then applied.
            if (p_objCurPregInfo != null)
            {
                // A seqid of 0 or less marks the record as new: for seqid 0 the insert runs and
                // p_lngSeqId gets the sequence value, while for seqid 57 row 57 is updated and
                // p_lngSeqId stays 0.
                if (p_objCurPregInfo.m_lngSeqId_int <= 0)
                {
                    lngRes = this.m_lngInsertCurPregInfo(p_objPrincipal, p_objCurPregInfo, out p_lngSeqId);
                }
                else
                {
                    lngRes = this.m_lngUpdateCurPregInfo(p_objPrincipal, p_objCurPregInfo);
                }
                // AutoComplete commits the transaction when the method returns without throwing,
                // so a failed step must call SetAbort explicitly to roll back.
                if (lngRes <= 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();///失败时回滚
                    return lngRes;
                }
            }

            // The history step runs only after the current-record step has succeeded; its own
            // failure also aborts, which rolls back the current record written above. History rows
            // are keyed by resident id, not by the current record's key.
            lngRes = this.m_lngChangePregHisToryRecord(p_objPrincipal, p_lngDelSeqIdArr, p_objUpdateArr, p_objInsertArr, out p_lngInsertSeqIdArr);
            if (lngRes <= 0)
            {
                System.EnterpriseServices.ContextUtil.SetAbort();
                return lngRes;
            }

            // Clearing the parameters only drops this method's references; the caller's objects
            // are untouched.
            p_objCurPregInfo = null;
            p_lngDelSeqIdArr = null;
            p_objUpdateArr = null;
            p_objInsertArr = null;
            // The result is the history step's code, which is 1 when no history arrays were given.
            return lngRes;
        }
    }
}
