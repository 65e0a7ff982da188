/*
 * Reads and writes delivery records, the mother's postpartum visit records and the child's
 * postpartum visit records for one main record, which rows link to through mainseqid_int. Each
 * public method checks its input first and returns 0 when the input is unusable. It then calls
 * m_lngCheckCallPrivilege and returns any non-positive result unchanged. After that it runs
 * "?"-placeholder SQL through a new clsHRPTableService and logs exceptions with clsLogText.
 * Deletes are soft: they set status_int to 0, and both visit queries return only rows with
 * status_int = 1. m_lngChangePregPostPartum chains the batch delete, update and insert methods in
 * that order.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Reflection;

using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantManageNewServ : clsMiddleTierBase
    {
        /// <summary>
        /// 修改产妇分娩记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateParturitionCase(System.Security.Principal.IPrincipal p_objPrincipal, clsParturitionCase_VO p_objRecord)
        {
            // The result starts at 0, so a null record returns 0 before the privilege check runs
            // and before any SQL is built.
            long lngRes = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            // The privilege check's own non-positive code goes back to the caller unchanged,
            // rather than being turned into 0, and no database work happens.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {                
                //更新分娩记录
                string strSql = "update t_cs_parturitioncase\r\n   set mainseqid_int            = ?,\r\n       inhjalririadate_dat       = ?,\r\n       inpatientid_chr          = ?,\r\n       accoucheunit_vchr        = ?,\r\n       midwife_chr              = ?,\r\n       parturitiondate_dat      = ?,\r\n       pregnancyweek_vchr       = ?,\r\n       totallabor_dat           = ?,\r\n       postpartumhemorrhage_int = ?,\r\n       perineumstate_chr        = ?,\r\n       parmode_chr              = ?,\r\n       othermode_vchr           = ?,\r\n       complication_chr         = ?,\r\n       othercomplication_chr    = ?,\r\n       newchildsex_chr          = ?,\r\n       newchildweight_int       = ?,\r\n       newchildhight_int        = ?,\r\n       apgar_vchr               = ?,\r\n       newchildcase_vchr        = ?,\r\n       newchildchoke_chr        = ?,\r\n       childdeathmode_chr       = ?,\r\n       childdeathreason_vchr    = ?,\r\n       childdeasename_vchr      = ?,\r\n       pregdeathreason_vchr     = ?,\r\n       pregdeasename_vchr       = ?,\r\n       preghighdanger_vchr      = ?,\r\n       preghighdancorrect_chr   = ?,\r\n       childhighdan_vchr        = ?,\r\n       childdiseasefilter_chr   = ?,\r\n       childabnormity_vchr      = ?,\r\n       childdeathdate_int       = ?,\r\n       childdeathhour_int       = ?,\r\n       childdeath_vchr          = ?,\r\n       childdeathdisease_vchr   = ?,\r\n       status_int               = ?,modify_dat = sysdate\r\n where seqid_int = ?";
                // The statement has 36 positional placeholders: 35 SET values, then seqid_int in
                // the WHERE clause. modify_dat takes the database's sysdate and so needs no
                // parameter.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                // Parameters bind by position, so parameter index k must feed the k-th "?" in the
                // SQL text; the index order below is the column order of the SET list.
                objService.CreateDatabaseParameter(36, out objDataParameters);
                objDataParameters[0].Value = p_objRecord.m_lngMainSeqId_int;
                // A null or empty date string binds a null value. Otherwise DateTime.Parse reads
                // it using the current culture, and a string it cannot read throws a
                // FormatException, which lands in the catch and makes the method return 0. DbType
                // is set to DateTime only on the parsed branch.
                if (string.IsNullOrEmpty(p_objRecord.m_strINHJALRIRIADATE_DAT))
                {
                    objDataParameters[1].Value = null;
                }
                else
                {
                    objDataParameters[1].DbType = System.Data.DbType.DateTime;
                    objDataParameters[1].Value = DateTime.Parse(p_objRecord.m_strINHJALRIRIADATE_DAT);
                }
                objDataParameters[2].Value = p_objRecord.m_strINPATIENTID_CHR;
                objDataParameters[3].Value = p_objRecord.m_strACCOUCHEUNIT_VCHR;
                objDataParameters[4].Value = p_objRecord.m_strMIDWIFE_CHR;
                // Same null-or-parse handling for the delivery date at index 5; the total labor
                // value at index 7 follows the same pattern.
                if (String.IsNullOrEmpty(p_objRecord.m_strPARTURITIONDATE_DAT))
                {
                    objDataParameters[5].Value = null;
                }
                else
                {
                    objDataParameters[5].DbType = System.Data.DbType.DateTime;
                    objDataParameters[5].Value = DateTime.Parse(p_objRecord.m_strPARTURITIONDATE_DAT);
                }
                objDataParameters[6].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strTOTALLABOR_DAT))
                {
                    objDataParameters[7].Value = null;
                }
                else
                {
                    objDataParameters[7].DbType = System.Data.DbType.DateTime;
                    objDataParameters[7].Value = DateTime.Parse(p_objRecord.m_strTOTALLABOR_DAT);
                }
                // Numeric fields whose names start with m_dbl or m_int are assigned as they are,
                // with no range checks, into columns whose names end in _int.
                objDataParameters[8].Value = p_objRecord.m_dblPOSTPARTUMHEMORRHAGE_INT;
                objDataParameters[9].Value = p_objRecord.m_strPERINEUMSTATE_CHR;
                objDataParameters[10].Value = p_objRecord.m_strPARMODE_CHR;
                objDataParameters[11].Value = p_objRecord.m_strOTHERMODE_VCHR;
                objDataParameters[12].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objDataParameters[13].Value = p_objRecord.m_strOTHERCOMPLICATION_CHR;
                objDataParameters[14].Value = p_objRecord.m_strNEWCHILDSEX_CHR;
                objDataParameters[15].Value = p_objRecord.m_dblNEWCHILDWEIGHT_INT;
                objDataParameters[16].Value = p_objRecord.m_dblNEWCHILDHIGHT_INT;
                objDataParameters[17].Value = p_objRecord.m_strAPGAR_VCHR;
                objDataParameters[18].Value = p_objRecord.m_strNEWCHILDCASE_VCHR;
                objDataParameters[19].Value = p_objRecord.m_strNEWCHILDCHOKE_CHR;
                objDataParameters[20].Value = p_objRecord.m_strCHILDDEATHMODE_CHR;
                objDataParameters[21].Value = p_objRecord.m_strCHILDDEATHREASON_VCHR;
                objDataParameters[22].Value = p_objRecord.m_strCHILDDEASENAME_VCHR;
                objDataParameters[23].Value = p_objRecord.m_strPREGDEATHREASON_VCHR;
                objDataParameters[24].Value = p_objRecord.m_strPREGDEASENAME_VCHR;
                objDataParameters[25].Value = p_objRecord.m_strPREGHIGHDANGER_VCHR;
                objDataParameters[26].Value = p_objRecord.m_strPREGHIGHDANCORRECT_CHR;
                objDataParameters[27].Value = p_objRecord.m_strCHILDHIGHDAN_VCHR;
                objDataParameters[28].Value = p_objRecord.m_strCHILDDISEASEFILTER_CHR;
                objDataParameters[29].Value = p_objRecord.m_strCHILDABNORMITY_VCHR;
                objDataParameters[30].Value = p_objRecord.m_intCHILDDEATHDATE_INT;
                objDataParameters[31].Value = p_objRecord.m_intCHILDDEATHHOUR_INT;
                objDataParameters[32].Value = p_objRecord.m_strCHILDDEATH_VCHR;
                objDataParameters[33].Value = p_objRecord.m_strCHILDDEATHDISEASE_VCHR;
                // status_int is always written as 1. Updating a row that a delete method had
                // marked 0 therefore makes it active again.
                objDataParameters[34].Value = 1;
                // The record's own seqid_int is the last parameter and selects the row. A seqid
                // that matches nothing gives zero affected rows rather than an error.
                objDataParameters[35].Value = p_objRecord.m_lngSeqId_int;
                // The -1 starting value is only a placeholder; lngExecuteParameterSQL sets the
                // real count through its out parameter.
                long lngRowsAffected = -1;
                // If the update fails or matches no row, the method returns before the history
                // insert runs.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDataParameters);
                // Two outcomes end the method here. A non-positive execute result, say -1, is
                // returned as is. A positive execute result with 0 rows affected returns 0, so a
                // missing seqid counts as failure and no history row is written.
                if (lngRes <= 0 || lngRowsAffected <= 0)
                {
                    objService.Dispose();
                    return lngRes <= 0 ? lngRes : 0;
                }
                //插入分娩记录_历史
               strSql = "insert into t_cs_parturitioncase_history\r\n  (seqid_int,\r\n   mainseqid_int,\r\n   inhjalririadate_dat,\r\n   inpatientid_chr,\r\n   accoucheunit_vchr,\r\n   midwife_chr,\r\n   parturitiondate_dat,\r\n   pregnancyweek_vchr,\r\n   totallabor_dat,\r\n   postpartumhemorrhage_int,\r\n   perineumstate_chr,\r\n   parmode_chr,\r\n   othermode_vchr,\r\n   complication_chr,\r\n   othercomplication_chr,\r\n   newchildsex_chr,\r\n   newchildweight_int,\r\n   newchildhight_int,\r\n   apgar_vchr,\r\n   newchildcase_vchr,\r\n   newchildchoke_chr,\r\n   childdeathmode_chr,\r\n   childdeathreason_vchr,\r\n   childdeasename_vchr,\r\n   pregdeathreason_vchr,\r\n   pregdeasename_vchr,\r\n   preghighdanger_vchr,\r\n   preghighdancorrect_chr,\r\n   childhighdan_vchr,\r\n   childdiseasefilter_chr,\r\n   childabnormity_vchr,\r\n   childdeathdate_int,\r\n   childdeathhour_int,\r\n   childdeath_vchr,\r\n   childdeathdisease_vchr,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,\r\n   ?, ?, ?, ?, ?, ?)";
                // The history insert gets a fresh set of 36 parameters. It reuses the same service
                // object and the lngRowsAffected variable.
                objDataParameters = null;
                objService.CreateDatabaseParameter(36, out objDataParameters);
                // seqid_int comes first in the insert's column list. Every later field therefore
                // sits one index higher than in the update, so INPATIENTID moves from index 2 to
                // index 3.
                objDataParameters[0].Value = p_objRecord.m_lngSeqId_int;
                objDataParameters[1].Value = p_objRecord.m_lngMainSeqId_int;
                // Date handling matches the update exactly. A string that parsed there parses here
                // too, so the two statements store the same date values.
                if (string.IsNullOrEmpty(p_objRecord.m_strINHJALRIRIADATE_DAT))
                {
                    objDataParameters[2].Value = null;
                }
                else
                {
                    objDataParameters[2].DbType = System.Data.DbType.DateTime;
                    objDataParameters[2].Value = DateTime.Parse(p_objRecord.m_strINHJALRIRIADATE_DAT);
                }
                objDataParameters[3].Value = p_objRecord.m_strINPATIENTID_CHR;
                objDataParameters[4].Value = p_objRecord.m_strACCOUCHEUNIT_VCHR;
                objDataParameters[5].Value = p_objRecord.m_strMIDWIFE_CHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strPARTURITIONDATE_DAT))
                {
                    objDataParameters[6].Value = null;
                }
                else
                {
                    objDataParameters[6].DbType = System.Data.DbType.DateTime;
                    objDataParameters[6].Value = DateTime.Parse(p_objRecord.m_strPARTURITIONDATE_DAT);
                }
                objDataParameters[7].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strTOTALLABOR_DAT))
                {
                    objDataParameters[8].Value = null;
                }
                else
                {
                    objDataParameters[8].DbType = System.Data.DbType.DateTime;
                    objDataParameters[8].Value = DateTime.Parse(p_objRecord.m_strTOTALLABOR_DAT);
                }
                // Indices 9 to 34 repeat update indices 8 to 33 in the same field order. Keep both
                // lists in step when adding or reordering columns.
                objDataParameters[9].Value = p_objRecord.m_dblPOSTPARTUMHEMORRHAGE_INT;
                objDataParameters[10].Value = p_objRecord.m_strPERINEUMSTATE_CHR;
                objDataParameters[11].Value = p_objRecord.m_strPARMODE_CHR;
                objDataParameters[12].Value = p_objRecord.m_strOTHERMODE_VCHR;
                objDataParameters[13].Value = p_objRecord.m_strCOMPLICATION_CHR;
                objDataParameters[14].Value = p_objRecord.m_strOTHERCOMPLICATION_CHR;
                objDataParameters[15].Value = p_objRecord.m_strNEWCHILDSEX_CHR;
                objDataParameters[16].Value = p_objRecord.m_dblNEWCHILDWEIGHT_INT;
                objDataParameters[17].Value = p_objRecord.m_dblNEWCHILDHIGHT_INT;
                objDataParameters[18].Value = p_objRecord.m_strAPGAR_VCHR;
                objDataParameters[19].Value = p_objRecord.m_strNEWCHILDCASE_VCHR;
                objDataParameters[20].Value = p_objRecord.m_strNEWCHILDCHOKE_CHR;
                objDataParameters[21].Value = p_objRecord.m_strCHILDDEATHMODE_CHR;
                objDataParameters[22].Value = p_objRecord.m_strCHILDDEATHREASON_VCHR;
                objDataParameters[23].Value = p_objRecord.m_strCHILDDEASENAME_VCHR;
                objDataParameters[24].Value = p_objRecord.m_strPREGDEATHREASON_VCHR;
                objDataParameters[25].Value = p_objRecord.m_strPREGDEASENAME_VCHR;
                objDataParameters[26].Value = p_objRecord.m_strPREGHIGHDANGER_VCHR;
                objDataParameters[27].Value = p_objRecord.m_strPREGHIGHDANCORRECT_CHR;
                objDataParameters[28].Value = p_objRecord.m_strCHILDHIGHDAN_VCHR;
                objDataParameters[29].Value = p_objRecord.m_strCHILDDISEASEFILTER_CHR;
                objDataParameters[30].Value = p_objRecord.m_strCHILDABNORMITY_VCHR;
                objDataParameters[31].Value = p_objRecord.m_intCHILDDEATHDATE_INT;
                objDataParameters[32].Value = p_objRecord.m_intCHILDDEATHHOUR_INT;
                objDataParameters[33].Value = p_objRecord.m_strCHILDDEATH_VCHR;
                objDataParameters[34].Value = p_objRecord.m_strCHILDDEATHDISEASE_VCHR;
                // The last history column is the operator id taken from the record. The update has
                // no such column, and the history row has no status_int or modify_dat.
                objDataParameters[35].Value = p_objRecord.m_strOPERATORID_CHR;
                // The method's final result is the history insert's result. A positive return
                // therefore means the update matched at least one row and the insert also reported
                // success.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDataParameters);
                // The service is disposed on both exits that follow a successful execute: the
                // early return after the update and this one after the insert.
                objService.Dispose();
                objService = null;
                objDataParameters = null;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown; the method returns 0 and aborts the
                // COM+ context.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
                System.EnterpriseServices.ContextUtil.SetAbort();
            }
            finally
            {
                // This clears only the method's local copy of the argument; the caller's reference
                // to the record is unaffected.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据序号删除分娩记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelParturitionCaseById(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId)
        {
            long lngRes = 0;
            // A seqid of zero or less returns 0 before any privilege check or SQL.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                //更新分娩记录
                string strSql = "update t_cs_parturitioncase set status_int = ?,modify_dat = sysdate where seqid_int = ?";//0为删除
                // Soft delete: status_int is set to 0 and modify_dat to sysdate, and the row stays
                // in t_cs_parturitioncase. Two parameters: the status value, then the seqid key.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objService.CreateDatabaseParameter(2, out objDataParameters);
                objDataParameters[0].Value = 0;
                objDataParameters[1].Value = p_lngSeqId;
                long lngRowsAffected = -1;


                // The affected-row count is not checked. A seqid with no matching row returns
                // whatever lngExecuteParameterSQL reports, unlike the update method, which turns
                // zero rows into 0.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDataParameters);
                objService = null;
                objDataParameters = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                // The catch here logs and returns 0 but does not call SetAbort.
                lngRes = 0;
            }
            return lngRes;

        }

        /// <summary>
        /// 根据mainSeqId删除分娩记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelParturitionCase(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId)
        {
            long lngRes = 0;

            // Only a positive mainseqid goes on; zero or less returns 0 with no privilege check.
            if (p_lngMainSeqId <= 0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                //更新分娩记录
                string strSql = "update t_cs_parturitioncase set status_int = ?,modify_dat = sysdate where mainseqid_int = ?";//0为删除
                // Keyed on mainseqid_int, this marks every delivery row under the main record as
                // deleted in one statement, whether there is one such row or several.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objService.CreateDatabaseParameter(2, out objDataParameters);
                objDataParameters[0].Value = 0;
                objDataParameters[1].Value = p_lngMainSeqId;
                long lngRowsAffected = -1;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDataParameters);
                objService = null;
                objDataParameters = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
            }
            return lngRes;

        }

        /// <summary>
        /// 查询孕产妇保健记录信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPregPostpartumRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId,out DataTable p_dtResult)
        {
            // The out table is set to null before any early return, so callers on the guard or
            // privilege paths get null rather than an unassigned value.
            p_dtResult = null;
            long lngRes = 0;
            if (p_lngMainSeqId<=0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                //查询产妇保健记录
                string strSql = "select t.seqid_int,\r\n       t.mainseqid_int,\r\n       t.visitdate_dat,\r\n       t.postday_int,\r\n       t.symptom_vchr,\r\n       t.bloodpressure_vchr,\r\n       t.animalheat_int,\r\n       t.breast_chr,\r\n       t.whey_chr,\r\n       t.venter_chr,\r\n       t.perineum_chr,\r\n       t.abdomen_chr,\r\n       t.fetor_chr,\r\n       t.instruct_vchr,\r\n       t.visistor_chr,\r\n       t.status_int,\r\n       a.lastname_vchr\r\n  from t_cs_pregpostpartum t\r\n  left outer join t_bse_employee a on a.empid_chr = t.visistor_chr\r\n where t.status_int = 1\r\n   and t.mainseqid_int = ?";
                // Only active rows (status_int = 1) for the given main record are selected. The
                // left outer join to t_bse_employee on visistor_chr adds lastname_vchr; a visit
                // with no matching employee is still returned, with a null name.
                clsHRPTableService objService = new clsHRPTableService();
                 IDataParameter[] objDataParameters = null;
                objService.CreateDatabaseParameter(1, out objDataParameters);
                objDataParameters[0].Value = p_lngMainSeqId;
                // The result code from lngGetDataTableWithParameters becomes the method's result,
                // and the table goes straight to the caller's out parameter.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameters);
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. p_dtResult stays null if the exception
                // came before the table was assigned.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 插入孕产妇保健记录（多行）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertPregPostpartumRecordByArr(System.Security.Principal.IPrincipal p_objPrincipal, clsPregPostprartum_VO[] p_objRecordArr, out long[] p_lngSeqIdArr)
        {
            // The out array starts as null, so the guard and privilege exits return null ids.
            p_lngSeqIdArr = null;
            long lngRes = 0;
            // A null or empty array returns 0 without a privilege check.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                //先取得要插入记录的序号
                string strInsert = "insert into t_cs_pregpostpartum\r\n  (seqid_int,\r\n   mainseqid_int,\r\n   visitdate_dat,\r\n   postday_int,\r\n   symptom_vchr,\r\n   bloodpressure_vchr,\r\n   animalheat_int,\r\n   breast_chr,\r\n   whey_chr,\r\n   venter_chr,\r\n   perineum_chr,\r\n   abdomen_chr,\r\n   fetor_chr,\r\n   instruct_vchr,\r\n   visistor_chr,\r\n   status_int)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                
                // Requests one new id from the sequence "seq_cs_public" for each record. Id i
                // becomes the seqid_int of record i, and the same array goes back to the caller so
                // it can match new ids to its records. If the sequence call reports failure, the
                // method returns before any insert.
                lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length,out p_lngSeqIdArr);
             
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                //拼接数组参数
                DbType[] objDbTypeArr =
				    {
					    DbType.Int64,DbType.Int64,DbType.DateTime,DbType.Int32, 
					    DbType.String,DbType.String,DbType.Double,DbType.String, 
					    DbType.String,DbType.String,DbType.String,DbType.String, 
					    DbType.String,DbType.String,DbType.String,DbType.Int32
				    };

                // Parameters are laid out column-major: objParamArr[c] holds column c for every
                // record, and objDbTypeArr[c] gives that column's type. With 3 records,
                // objParamArr[0] is {id0, id1, id2} and objParamArr[15] is {1, 1, 1}. The 16
                // arrays match the 16 placeholders and the 16 entries in objDbTypeArr.
                object[][] objParamArr = new object[16][];
                for (int i = 0; i < objParamArr.Length; i++)
                {
                    objParamArr[i] = new object[p_objRecordArr.Length];
                }
                clsPregPostprartum_VO objRecord = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objRecord = p_objRecordArr[i];
                    objParamArr[0][i] = p_lngSeqIdArr[i];
                    objParamArr[1][i] = objRecord.m_lngMainSeqId_int;
                    // A null or empty visit date stores null. Otherwise Convert.ToDateTime parses
                    // it, and a string it cannot read throws into the catch, which returns 0.
                    if (String.IsNullOrEmpty(objRecord.m_strVISITDATE_DAT))
                    {
                        objParamArr[2][i] = null;
                    }
                    else
                    {
                        objParamArr[2][i] = Convert.ToDateTime(objRecord.m_strVISITDATE_DAT);
                    }
                    objParamArr[3][i] = objRecord.m_intPOSTDAY_INT;
                    objParamArr[4][i] = objRecord.m_strSYMPTOM_VCHR;
                    objParamArr[5][i] = objRecord.m_strBLOODPRESSURE_VCHR;
                    // The temperature value comes from a double field, matching the Double type
                    // declared for column 6.
                    objParamArr[6][i] = objRecord.m_dblANIMALHEAT_INT;
                    objParamArr[7][i] = objRecord.m_strBREAST_CHR;
                    objParamArr[8][i] = objRecord.m_strWHEY_CHR;
                    objParamArr[9][i] = objRecord.m_strVENTER_CHR;
                    objParamArr[10][i] = objRecord.m_strPERINEUM_CHR;
                    objParamArr[11][i] = objRecord.m_strABDOMEN_CHR;
                    objParamArr[12][i] = objRecord.m_strFETOR_CHR;
                    objParamArr[13][i] = objRecord.m_strINSTRUCT_VCHR;
                    objParamArr[14][i] = objRecord.m_strVISISTOR_CHR;
                    // New rows are always inserted as active (status_int = 1), so the visit query
                    // returns them at once.
                    objParamArr[15][i] = 1;
                }
                //插入孕产妇保健记录
                clsHRPTableService objService = new clsHRPTableService();
                // SQL text, column arrays and column types go to m_lngSaveArrayWithParameters
                // together, and its result code is returned unchanged.
                lngRes = objService.m_lngSaveArrayWithParameters(strInsert, objParamArr, objDbTypeArr);
                objService = null;
                objDbTypeArr = null;
                objParamArr = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
            }
            finally
            {
                // Nulling the local array parameter does not touch the caller's array.
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 批量修改孕妇保健记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePregPostPartumRecordByArr(System.Security.Principal.IPrincipal p_objPrincipal, clsPregPostprartum_VO[] p_objRecordArr)
        {
            long lngRes = 0;
            // A null or empty array returns 0 before the privilege check.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                //修改孕产妇保健记录
                string strInsert = "update t_cs_pregpostpartum\r\n   set mainseqid_int      = ?,\r\n       visitdate_dat      = ?,\r\n       postday_int        = ?,\r\n       symptom_vchr       = ?,\r\n       bloodpressure_vchr = ?,\r\n       animalheat_int     = ?,\r\n       breast_chr         = ?,\r\n       whey_chr           = ?,\r\n       venter_chr         = ?,\r\n       perineum_chr       = ?,\r\n       abdomen_chr        = ?,\r\n       fetor_chr          = ?,\r\n       instruct_vchr      = ?,\r\n       visistor_chr       = ?,\r\n       status_int         = ?\r\n where seqid_int = ?";

                //拼接数组参数
                DbType[] objDbTypeArr =
				    {
					    DbType.Int64,DbType.DateTime,DbType.Int32, 
					    DbType.String,DbType.String,DbType.Double,DbType.String, 
					    DbType.String,DbType.String,DbType.String,DbType.String, 
					    DbType.String,DbType.String,DbType.String,DbType.Int32,
                        DbType.Int64
				    };

                // Same column-major layout as the insert, but the columns follow this UPDATE's
                // placeholders: mainseqid_int is column 0, and the record's seqid_int moves to
                // column 15 as the WHERE key, hence the Int64 at the end of objDbTypeArr.
                object[][] objParamArr = new object[16][];
                for (int i = 0; i < objParamArr.Length; i++)
                {
                    objParamArr[i] = new object[p_objRecordArr.Length];
                }
                clsPregPostprartum_VO objRecord = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objRecord = p_objRecordArr[i];
                    objParamArr[0][i] = objRecord.m_lngMainSeqId_int;
                    if (String.IsNullOrEmpty(objRecord.m_strVISITDATE_DAT))
                    {
                        objParamArr[1][i] = null;
                    }
                    else
                    {
                        // Visit dates get the same null-or-Convert.ToDateTime handling as in the
                        // insert.
                        objParamArr[1][i] = Convert.ToDateTime(objRecord.m_strVISITDATE_DAT);
                    }
                    objParamArr[2][i] = objRecord.m_intPOSTDAY_INT;
                    objParamArr[3][i] = objRecord.m_strSYMPTOM_VCHR;
                    objParamArr[4][i] = objRecord.m_strBLOODPRESSURE_VCHR;
                    objParamArr[5][i] = objRecord.m_dblANIMALHEAT_INT;
                    objParamArr[6][i] = objRecord.m_strBREAST_CHR;
                    objParamArr[7][i] = objRecord.m_strWHEY_CHR;
                    objParamArr[8][i] = objRecord.m_strVENTER_CHR;
                    objParamArr[9][i] = objRecord.m_strPERINEUM_CHR;
                    objParamArr[10][i] = objRecord.m_strABDOMEN_CHR;
                    objParamArr[11][i] = objRecord.m_strFETOR_CHR;
                    objParamArr[12][i] = objRecord.m_strINSTRUCT_VCHR;
                    objParamArr[13][i] = objRecord.m_strVISISTOR_CHR;
                    // status_int is written as 1 here too, so an updated row that had been
                    // soft-deleted becomes active again. This statement does not set modify_dat.
                    objParamArr[14][i] = 1;
                    // Each record's own seqid_int chooses which row that record's values
                    // overwrite.
                    objParamArr[15][i] = objRecord.m_lngSeqId_int;
                }
                //保存孕产妇保健记录
                clsHRPTableService objService = new clsHRPTableService();
                lngRes = objService.m_lngSaveArrayWithParameters(strInsert, objParamArr, objDbTypeArr);
                objService = null;
                objDbTypeArr = null;
                objParamArr = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
            }
            finally
            {
                p_objRecordArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据序号批量删除孕产妇保健记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelPregPostPartumByArr(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngSeqIdArr)
        {
            long lngRes = 0;
            // A null or empty id array returns 0 before any privilege check.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                //删除产妇保健记录
                string strSql = "update t_cs_pregpostpartum set status_int = ? where seqid_int = ?";//0为删除
                // Builds one OR clause for each id. With 3 ids the text ends in "where seqid_int =
                // ? or seqid_int = ? or seqid_int = ?", so the SQL grows with the array and one
                // statement covers the whole batch.
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    strSql += " or seqid_int = ?";
                }
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                // The array needs one parameter more than there are ids: index 0 is the status
                // value 0 for the SET clause, and ids fill indices 1 to N in array order, matching
                // the OR placeholders left to right.
                objService.CreateDatabaseParameter(p_lngSeqIdArr.Length+1, out objDataParameters);
                objDataParameters[0].Value = 0;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objDataParameters[i + 1].Value = p_lngSeqIdArr[i];
                }
                long lngRowsAffected = -1;
                // The affected-row count is not checked, so ids with no matching row do not change
                // the result. Unlike the delivery-record deletes, modify_dat is not written.
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDataParameters);
                objService = null;
                objDataParameters = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据外键批量删除孕产妇保健记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelPregPostPartumByFK(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId)
        {
            long lngRes = 0;
            // A main id of zero or less returns 0 with no privilege check.
            if (p_lngMainSeqId <= 0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                //删除产妇保健记录
                string strSql = "update t_cs_pregpostpartum set status_int = ? where mainseqid_int = ?";//0为删除
                // Marks every visit row under the main record as deleted (status_int = 0) in one
                // statement; modify_dat is not written.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objService.CreateDatabaseParameter(2, out objDataParameters);
                objDataParameters[0].Value = 0;
                objDataParameters[1].Value = p_lngMainSeqId;
                long lngRowsAffected = -1;
                lngRes = objService.lngExecuteParameterSQL(strSql, out lngRowsAffected, objDataParameters);
                objService = null;
                objDataParameters = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
                lngRes = 0;
            }
            return lngRes;
        }

        /// <summary>
        /// 孕妇保健记录数据操作
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngDelSeqIdArr"></param>
        /// <param name="p_objUpdateArr"></param>
        /// <param name="p_objInsertArr"></param>
        /// <param name="p_lngInsSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngChangePregPostPartum(System.Security.Principal.IPrincipal p_objPrincipal, long[] p_lngDelSeqIdArr, clsPregPostprartum_VO[] p_objUpdateArr,clsPregPostprartum_VO[] p_objInsertArr,out long[] p_lngInsSeqIdArr)
        {
            // The out id array stays null unless the insert step runs.
            p_lngInsSeqIdArr = null;
            // The result starts at 1, so a call with all three arrays null or empty runs nothing
            // and reports success.
            long lngRes = 1;
            //先删除
            if (p_lngDelSeqIdArr != null&&p_lngDelSeqIdArr.Length>0)
            {
                // Deletes run first. Each helper does its own privilege check, under its own
                // method name, because MethodBase.GetCurrentMethod is evaluated inside the helper.
                // This method makes no check of its own.
                lngRes = m_lngDelPregPostPartumByArr(p_objPrincipal, p_lngDelSeqIdArr);
                if (lngRes <= 0)
                {
                    // On a failed step the COM+ context is voted to abort and that step's code is
                    // returned. The update and insert steps are then skipped.
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes; 
                }
            }
            //更新
            if (p_objUpdateArr != null && p_objUpdateArr.Length > 0)
            {
                // Updates run second, after deletes. An update that carries an id deleted in the
                // same call sets that row's status_int back to 1.
                lngRes = m_lngUpdatePregPostPartumRecordByArr(p_objPrincipal, p_objUpdateArr);
                if (lngRes <= 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }
            //插入
            if (p_objInsertArr != null && p_objInsertArr.Length > 0)
            {
                // Inserts run last. The new sequence ids come back through p_lngInsSeqIdArr in the
                // order of p_objInsertArr.
                lngRes = m_lngInsertPregPostpartumRecordByArr(p_objPrincipal, p_objInsertArr, out p_lngInsSeqIdArr);
                if (lngRes <= 0)
                {
                    System.EnterpriseServices.ContextUtil.SetAbort();
                    return lngRes;
                }
            }
            // On success this is the result of the last step that ran, or the starting 1 if none
            // ran.
            return lngRes;
        }

        /// <summary>
        /// 查询儿童产后访视记录信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetChildPostpartumRecord(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;
            // A main id of zero or less returns 0, and p_dtResult stays null.
            if (p_lngMainSeqId <= 0)
            {
                return lngRes;
            }
            //权限验证
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {

                //查询儿童产后访视记录
                string strSql = "select t.seqid_int,\r\n       t.mainseqid_int,\r\n       t.visitdate_dat,\r\n       t.postday_int,\r\n       t.bodyweight_int,\r\n       t.animalheat_int,\r\n       t.genericcase_vchr,\r\n       t.weep_vchr,\r\n       t.sleep_vchr,\r\n       t.suck_vchr,\r\n       t.complexion_chr,\r\n       t.skin_chr,\r\n       t.umbilical_chr,\r\n       t.relievenatures_vchr,\r\n       t.relievenaturestruct_vchr,\r\n       t.feed_chr,\r\n       t.feedcase_chr,\r\n       t.visistor_chr,\r\n       t.status_int,\r\n       t.emiction_vchr,\r\n       a.lastname_vchr\r\n  from t_cs_childpostpartum t\r\n  left outer join t_bse_employee a on a.empid_chr = t.visistor_chr\r\n  where t.status_int = 1\r\n  and t.mainseqid_int = ?";
                // Same query shape as the maternal visit read, but on t_cs_childpostpartum with
                // the child's columns. Only active rows are returned, and the left join adds the
                // visitor's lastname_vchr, which is null when no employee matches.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objDataParameters = null;
                objService.CreateDatabaseParameter(1, out objDataParameters);
                objDataParameters[0].Value = p_lngMainSeqId;
                // The data call's result code is returned. If an exception is caught, the out
                // table stays null unless it was already assigned.
                lngRes = objService.lngGetDataTableWithParameters(strSql, out p_dtResult, objDataParameters);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            return lngRes;
        }
    }
}
