/*
 * Stores prenatal check records in t_cs_pregmaincheck and reads the active pregnancy-information
 * row from t_cs_curpreginfo. Every database step is preceded by a permission check through
 * m_lngCheckCallPrivilege, either directly or inside the method called. SQL uses positional ?
 * placeholders run through clsHRPTableService, and the long return code means stop when it is 0 or
 * less. Single-record insert and update also write a copy with the operator id to
 * t_cs_pregmaincheck_history, while deletion sets status_int to 0 instead of removing rows.
 * m_lngChangePregMainChecked chains the batch delete, update and insert in that order and calls
 * ContextUtil.SetAbort when any step fails, inside the [AutoComplete] COM+ transaction.
 */
using System;
using jalmeDor;
using System.Data;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using System.EnterpriseServices;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 孕妇管理
    /// </summary>
    public partial class clsPregnantManageNewServ:clsMiddleTierBase
    {
        #region Insert孕妇产检列表
        /// <summary>
        /// 新增孕妇产检列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertPregMainCheckRecordByArr(System.Security.Principal.IPrincipal p_objPrincipal, clsPregMainCheck_VO[] p_objRecordArr, out Int64[] p_lngSeqIdArr)
        {
            // The out array stays null on the empty-input and permission early returns, so callers
            // must check the code before reading it.
            p_lngSeqIdArr = null;
            long lngRes = 0;
            // A null or empty array returns 0 without a permission check; 0 counts as failure
            // under the <= 0 tests used throughout.
            if (p_objRecordArr == null || p_objRecordArr.Length<=0)
            {
                return lngRes;
            }

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertPregMainCheckRecordByArr");
            // Any non-positive code from the permission check is passed back unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Fifteen placeholders bound by position: the column order here must match the
                // aParaType entries and the aPara column indexes below.
                string strSql = @"insert into t_cs_pregmaincheck
  (seqid_int,
   mainseqid_int,
   pregweek_vchr,
   bloodpressure_vchr,
   avoirdupois_vchr,
   venterbottom_vchr,
   abdomensize_vchr,
   embryoheart_vchr,
   embryoloca_vchr,
   especialcase_vchr,
   checkeder_chr,
   checkunit_vchr,
   status_int,
   checkeddate_dat,bloodpressure2_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                //批量获取序列
                lngRes = clsPublicRecordServ.m_lngGetSequenceArr(p_objPrincipal, "seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                // One sequence value per record is fetched in a single call, so p_lngSeqIdArr[i]
                // becomes the key of p_objRecordArr[i] and the caller gets the keys in input
                // order; if the fetch fails nothing is inserted and its code is returned.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Types are given per column, not per row: entry k describes every value in
                // aPara[k]. Here that is two Int64 keys, ten strings, the Int32 status, the
                // DateTime check date and the second blood-pressure string.
                DbType[] aParaType = new DbType[]{DbType.Int64, DbType.Int64, 
                                                DbType.String, DbType.String,
                                                DbType.String, DbType.String, 
                                                DbType.String, DbType.String,
                                                DbType.String, DbType.String, 
                                                DbType.String, DbType.String,
                                                DbType.Int32, DbType.DateTime,DbType.String};
                // aPara is column-major, aPara[column][row]: for 3 records it is 15 arrays of
                // length 3, and row i across all columns fills one execution of the insert.
                object[][] aPara = new object[15][];
                //初始化数据数组 
                for (int j = 0; j < aPara.Length; j++)
                {
                    aPara[j] = new Object[p_objRecordArr.Length];
                }

                //为数据数组赋值
                clsPregMainCheck_VO objTemp = null;
                // Row i copies record i into the same slot of each column, which keeps all fifteen
                // arrays aligned.
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objTemp = p_objRecordArr[i];
                    // Column 0 takes the freshly fetched key, not the record's own m_lngSeqId_int.
                    aPara[0][i] = p_lngSeqIdArr[i];
                    aPara[1][i] = objTemp.m_lngMainSeqId_int;
                    aPara[2][i] = objTemp.m_strPREGWEEK_VCHR;
                    aPara[3][i] = objTemp.m_strBLOODPRESSURE_VCHR;
                    aPara[4][i] = objTemp.m_strAVOIRDUPOIS_VCHR;
                    aPara[5][i] = objTemp.m_strVENTERBOTTOM_VCHR;
                    aPara[6][i] = objTemp.m_strABDOMENSIZE_VCHR;
                    aPara[7][i] = objTemp.m_strEMBRYOHEART_VCHR;
                    aPara[8][i] = objTemp.m_strEMBRYOLOCA_VCHR;
                    aPara[9][i] = objTemp.m_strESPECIALCASE_VCHR;
                    aPara[10][i] = objTemp.m_strCHECKEDER_CHR;
                    aPara[11][i] = objTemp.m_strCHECKUNIT_VCHR;
                    // New rows are written with status_int 1; the delete methods below set it to
                    // 0.
                    aPara[12][i] = 1;
                    // An empty or null date string is stored as a null value instead of being
                    // parsed; any other text goes through Convert.ToDateTime, and text it cannot
                    // parse throws into the catch and fails the whole batch.
                    if (string.IsNullOrEmpty(objTemp.m_strCHECKDATE_DAT))
                    {
                        aPara[13][i] = null;
                    }
                    else
                    {
                        aPara[13][i] = Convert.ToDateTime(objTemp.m_strCHECKDATE_DAT);
                    }
                    aPara[14][i] = objTemp.m_strBLOODPRESSURE2_VCHR;

                }
                clsHRPTableService objService = new clsHRPTableService();
                // The whole array is saved in one call with the shared statement, and that call's
                // code becomes the method's result.
                lngRes = objService.m_lngSaveArrayWithParameters(strSql, aPara, aParaType);
                objService = null;
                aParaType = null;
                aPara = null;


            }
            catch (Exception objEX)
            {
                // Exceptions are logged and not rethrown. The method then returns -1 so that the
                // caller aborts.
                lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            finally
            {
                // Clears only the local parameter; the caller's array is not affected.
                p_objRecordArr = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 新增孕妇产检列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqId"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertPregMainCheckRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsPregMainCheck_VO p_objRecord, out Int64 p_lngSeqId)
        {
            // The key stays 0 on the null-record and permission early returns.
            p_lngSeqId = 0;
            long lngRes = 0;
            // A null record returns 0 before the permission check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngInsertPregMainCheckRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }


            try
            {
                // Same column order as the batch insert, bound through IDataParameter positions 0
                // to 14.
                string strSql = @"insert into t_cs_pregmaincheck
  (seqid_int,
   mainseqid_int,
   pregweek_vchr,
   bloodpressure_vchr,
   avoirdupois_vchr,
   venterbottom_vchr,
   abdomensize_vchr,
   embryoheart_vchr,
   embryoloca_vchr,
   especialcase_vchr,
   checkeder_chr,
   checkunit_vchr,
   status_int,
   checkeddate_dat,bloodpressure2_vchr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                //获取序列
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_lngSeqId);
                // A failed sequence fetch returns before any row is written.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                // Creates 15 positional parameters, whose indexes must follow the placeholder
                // order of strSql.
                objService.CreateDatabaseParameter(15, ref spcParams);
                spcParams[0].Value = p_lngSeqId;
                spcParams[1].Value = p_objRecord.m_lngMainSeqId_int;
                spcParams[2].Value = p_objRecord.m_strPREGWEEK_VCHR;
                spcParams[3].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                spcParams[4].Value = p_objRecord.m_strAVOIRDUPOIS_VCHR;
                spcParams[5].Value = p_objRecord.m_strVENTERBOTTOM_VCHR;
                spcParams[6].Value = p_objRecord.m_strABDOMENSIZE_VCHR;
                spcParams[7].Value = p_objRecord.m_strEMBRYOHEART_VCHR;
                spcParams[8].Value = p_objRecord.m_strEMBRYOLOCA_VCHR;
                spcParams[9].Value = p_objRecord.m_strESPECIALCASE_VCHR;
                spcParams[10].Value = p_objRecord.m_strCHECKEDER_CHR;
                spcParams[11].Value = p_objRecord.m_strCHECKUNIT_VCHR;
                spcParams[12].Value = 1;
                // The check date text is converted with no empty check here: Convert.ToDateTime
                // gives DateTime.MinValue for a null string and throws for empty or unparsable
                // text, which the catch turns into -1.
                spcParams[13].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                spcParams[14].Value = p_objRecord.m_strBLOODPRESSURE2_VCHR;

                long lngAffectedDate = 0;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);
                // If the main insert fails, the history insert is skipped and that code is
                // returned.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The history row reuses the new key as its seqid_int and adds operatorid_chr but
                // has no status_int column, so the positions shift: the date moves to index 12 and
                // the operator id takes index 14.
                strSql = @"insert into t_cs_pregmaincheck_history
  (seqid_int,
   mainseqid_int,
   pregweek_vchr,
   bloodpressure_vchr,
   avoirdupois_vchr,
   venterbottom_vchr,
   abdomensize_vchr,
   embryoheart_vchr,
   embryoloca_vchr,
   especialcase_vchr,
   checkeder_chr,
   checkunit_vchr,
   checkeddate_dat,bloodpressure2_vchr,operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                spcParams = null;
                objService.CreateDatabaseParameter(15, ref spcParams);
                spcParams[0].Value = p_lngSeqId;
                spcParams[1].Value = p_objRecord.m_lngMainSeqId_int;
                spcParams[2].Value = p_objRecord.m_strPREGWEEK_VCHR;
                spcParams[3].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                spcParams[4].Value = p_objRecord.m_strAVOIRDUPOIS_VCHR;
                spcParams[5].Value = p_objRecord.m_strVENTERBOTTOM_VCHR;
                spcParams[6].Value = p_objRecord.m_strABDOMENSIZE_VCHR;
                spcParams[7].Value = p_objRecord.m_strEMBRYOHEART_VCHR;
                spcParams[8].Value = p_objRecord.m_strEMBRYOLOCA_VCHR;
                spcParams[9].Value = p_objRecord.m_strESPECIALCASE_VCHR;
                spcParams[10].Value = p_objRecord.m_strCHECKEDER_CHR;
                spcParams[11].Value = p_objRecord.m_strCHECKUNIT_VCHR;
                spcParams[12].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                spcParams[13].Value = p_objRecord.m_strBLOODPRESSURE2_VCHR;
                spcParams[14].Value = p_objRecord.m_strOPERATORID_CHR;
                // The method returns the history insert's code, so a failure here is reported even
                // though the main row was already written earlier in this call.
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);

                objService.Dispose();
                objService = null;

            }
            catch (Exception objEX)
            {
                lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }

        #endregion
        #region 更新孕妇列表
        /// <summary>
        /// 更新孕妇产检列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePregMainCheckRecordByArr(System.Security.Principal.IPrincipal p_objPrincipal, clsPregMainCheck_VO[] p_objRecordArr)
        {

            long lngRes = 0;
            // Null or empty input returns 0 before the permission check.
            if (p_objRecordArr == null || p_objRecordArr.Length <= 0)
            {
                return lngRes;
            }

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdatePregMainCheckRecordByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // modify_dat is set from the database's sysdate rather than a parameter, so only
                // 15 values are bound, with the key for the where clause last after the 14 set
                // values.
                string strSql = @"update t_cs_pregmaincheck
   set mainseqid_int      = ?,
       pregweek_vchr      = ?,
       bloodpressure_vchr = ?,
       avoirdupois_vchr   = ?,
       venterbottom_vchr  = ?,
       abdomensize_vchr   = ?,
       embryoheart_vchr   = ?,
       embryoloca_vchr    = ?,
       especialcase_vchr  = ?,
       checkeder_chr      = ?,
       checkunit_vchr     = ?,
       status_int         = ?,
       checkeddate_dat    = ?,
       bloodpressure2_vchr = ?,modify_dat = sysdate
 where seqid_int = ?";
                // Index 0 is Int64 for mainseqid_int and index 14 is Int64 for the seqid_int key;
                // the order must track the placeholders above.
                DbType[] aParaType = new DbType[]{DbType.Int64, DbType.String, 
                                                DbType.String, DbType.String,
                                                 DbType.String, DbType.String,
                                                DbType.String, DbType.String, 
                                                DbType.String, DbType.String,
                                                DbType.String, DbType.Int32, DbType.DateTime, DbType.String,DbType.Int64};
                // Column-major as in the batch insert: aPara[k][i] is placeholder k for record i.
                object[][] aPara = new object[15][];
                //初始化数据数组 
                for (int j = 0; j < aPara.Length; j++)
                {
                    aPara[j] = new Object[p_objRecordArr.Length];
                }


                //为数据数组赋值
                clsPregMainCheck_VO objTemp = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objTemp = p_objRecordArr[i];
                    aPara[0][i] = objTemp.m_lngMainSeqId_int;
                    aPara[1][i] = objTemp.m_strPREGWEEK_VCHR;
                    aPara[2][i] = objTemp.m_strBLOODPRESSURE_VCHR;
                    aPara[3][i] = objTemp.m_strAVOIRDUPOIS_VCHR;
                    aPara[4][i] = objTemp.m_strVENTERBOTTOM_VCHR;
                    aPara[5][i] = objTemp.m_strABDOMENSIZE_VCHR;
                    aPara[6][i] = objTemp.m_strEMBRYOHEART_VCHR;
                    aPara[7][i] = objTemp.m_strEMBRYOLOCA_VCHR;
                    aPara[8][i] = objTemp.m_strESPECIALCASE_VCHR;
                    aPara[9][i] = objTemp.m_strCHECKEDER_CHR;
                    aPara[10][i] = objTemp.m_strCHECKUNIT_VCHR;
                    // Updating sets status_int back to 1, so updating a row that a delete marked 0
                    // returns it to the status-1 set.
                    aPara[11][i] = 1;
                    // Same null-on-empty rule for the check date as the batch insert.
                    if (string.IsNullOrEmpty(objTemp.m_strCHECKDATE_DAT))
                    {
                        aPara[12][i] = null;
                    }
                    else
                    {
                        aPara[12][i] = Convert.ToDateTime(objTemp.m_strCHECKDATE_DAT);
                    }
                    aPara[13][i] = objTemp.m_strBLOODPRESSURE2_VCHR;
                    // Each record must carry its existing key in m_lngSeqId_int; that value
                    // selects the row to change.
                    aPara[14][i] = objTemp.m_lngSeqId_int;

                }

                clsHRPTableService objService = new clsHRPTableService();
                // One save call covers every record, and its code is the method's result.
                lngRes = objService.m_lngSaveArrayWithParameters(strSql, aPara, aParaType);
                objService = null;
                aParaType = null;
                aPara = null;


            }
            catch (Exception objEX)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
                lngRes = -1;
            }
            finally
            {
                p_objRecordArr = null;
            }

            return lngRes;
        }
        /// <summary>
        /// 更新孕妇产检列表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdatePregMainCheckRecord(System.Security.Principal.IPrincipal p_objPrincipal, clsPregMainCheck_VO p_objRecord)
        {

            long lngRes = 0;
            // A null record returns 0 before the permission check.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngUpdatePregMainCheckRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }


            try
            {
                string strSql = @"update t_cs_pregmaincheck
   set mainseqid_int      = ?,
       pregweek_vchr      = ?,
       bloodpressure_vchr = ?,
       avoirdupois_vchr   = ?,
       venterbottom_vchr  = ?,
       abdomensize_vchr   = ?,
       embryoheart_vchr   = ?,
       embryoloca_vchr    = ?,
       especialcase_vchr  = ?,
       checkeder_chr      = ?,
       checkunit_vchr     = ?,
       status_int         = ?,
       checkeddate_dat    = ?,
       bloodpressure2_vchr = ?,modify_dat = sysdate
 where seqid_int = ?";

                // Parameters 0 to 13 are the set values and 14 is the key, matching the where
                // clause at the end of strSql.
                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                objService.CreateDatabaseParameter(15, ref spcParams);
                spcParams[0].Value = p_objRecord.m_lngMainSeqId_int;
                spcParams[1].Value = p_objRecord.m_strPREGWEEK_VCHR;
                spcParams[2].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                spcParams[3].Value = p_objRecord.m_strAVOIRDUPOIS_VCHR;
                spcParams[4].Value = p_objRecord.m_strVENTERBOTTOM_VCHR;
                spcParams[5].Value = p_objRecord.m_strABDOMENSIZE_VCHR;
                spcParams[6].Value = p_objRecord.m_strEMBRYOHEART_VCHR;
                spcParams[7].Value = p_objRecord.m_strEMBRYOLOCA_VCHR;
                spcParams[8].Value = p_objRecord.m_strESPECIALCASE_VCHR;
                spcParams[9].Value = p_objRecord.m_strCHECKEDER_CHR;
                spcParams[10].Value = p_objRecord.m_strCHECKUNIT_VCHR;
                spcParams[11].Value = 1;
                // As in the single insert, the date text goes straight to Convert.ToDateTime with
                // no empty check.
                spcParams[12].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                spcParams[13].Value = p_objRecord.m_strBLOODPRESSURE2_VCHR;
                spcParams[14].Value = p_objRecord.m_lngSeqId_int;

                long lngAffectedDate = 0;
                // A failure returns at once; otherwise this result is overwritten by the history insert below.
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The history row is stored under the record's existing key m_lngSeqId_int rather
                // than a new sequence value.
                strSql = @"insert into t_cs_pregmaincheck_history
  (seqid_int,
   mainseqid_int,
   pregweek_vchr,
   bloodpressure_vchr,
   avoirdupois_vchr,
   venterbottom_vchr,
   abdomensize_vchr,
   embryoheart_vchr,
   embryoloca_vchr,
   especialcase_vchr,
   checkeder_chr,
   checkunit_vchr,
   checkeddate_dat,bloodpressure2_vchr,operatorid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                spcParams = null;
                // A fresh parameter set is built because positions differ from the update: the key
                // moves from index 14 to index 0 and the operator id takes index 14.
                objService.CreateDatabaseParameter(15, ref spcParams);
                spcParams[0].Value = p_objRecord.m_lngSeqId_int;
                spcParams[1].Value = p_objRecord.m_lngMainSeqId_int;
                spcParams[2].Value = p_objRecord.m_strPREGWEEK_VCHR;
                spcParams[3].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                spcParams[4].Value = p_objRecord.m_strAVOIRDUPOIS_VCHR;
                spcParams[5].Value = p_objRecord.m_strVENTERBOTTOM_VCHR;
                spcParams[6].Value = p_objRecord.m_strABDOMENSIZE_VCHR;
                spcParams[7].Value = p_objRecord.m_strEMBRYOHEART_VCHR;
                spcParams[8].Value = p_objRecord.m_strEMBRYOLOCA_VCHR;
                spcParams[9].Value = p_objRecord.m_strESPECIALCASE_VCHR;
                spcParams[10].Value = p_objRecord.m_strCHECKEDER_CHR;
                spcParams[11].Value = p_objRecord.m_strCHECKUNIT_VCHR;
                spcParams[12].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                spcParams[13].Value = p_objRecord.m_strBLOODPRESSURE2_VCHR;
                spcParams[14].Value = p_objRecord.m_strOPERATORID_CHR;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);


                objService.Dispose();
                objService = null;

            }
            catch (Exception objEX)
            {
                lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }
            finally
            {
                p_objRecord = null;
            }

            return lngRes;
        }
        #endregion
        #region 删除
        /// <summary>
        /// Marks several rows in one statement by setting status_int to 0; no row is removed.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPregMainCheckByArr(System.Security.Principal.IPrincipal p_objPrincipal, Int64[] p_lngSeqIdArr)
        {

            long lngRes = 0;
            // A null or empty key array returns 0 before the permission check.
            if (p_lngSeqIdArr == null || p_lngSeqIdArr.Length <= 0)
            {
                return lngRes;
            }

            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregMainCheckByArr");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"update t_cs_pregmaincheck set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                // Adds one or-clause per extra key. For keys {7, 8, 9} the where part becomes
                // seqid_int = ? or seqid_int = ? or seqid_int = ?, which is three key placeholders
                // after the status one.
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    strSql +=" or seqid_int = ?";
                }
                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                // One parameter for the status plus one per key: 3 keys give 4 parameters, with
                // the status at index 0 and key j at index j+1.
                objService.CreateDatabaseParameter(p_lngSeqIdArr.Length + 1, ref spcParams);
                spcParams[0].Value = 0;
                for (int j = 0; j < p_lngSeqIdArr.Length; j++)
                {
                    spcParams[j+1].Value = p_lngSeqIdArr[j];
                }

                // lngAffectedDate is passed by reference to receive a value from the call and is
                // not read afterwards; success is judged by lngRes alone.
                long lngAffectedDate = -1;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);

                objService = null;
                spcParams = null;

            }
            catch (Exception objEX)
            {
                lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Marks a single row by key with status_int 0; unlike the batch form it has no guard on
        /// the key value and always reaches the permission check.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPregMainCheck(System.Security.Principal.IPrincipal p_objPrincipal, Int64 p_lngSeqId)
        {
            long lngRes = 0;
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregMainCheck");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"update t_cs_pregmaincheck set status_int = ?,modify_dat = sysdate where seqid_int = ?";


                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                objService.CreateDatabaseParameter(2, ref spcParams);
                spcParams[0].Value = 0;
                spcParams[1].Value = p_lngSeqId;


                long lngAffectedDate = -1;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);

                objService.Dispose();
                spcParams = null;

            }
            catch (Exception objEX)
            {
                lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }

            return lngRes;
        }
        /// <summary>
        /// Marks every check row that belongs to one parent mainseqid_int with status_int 0.
        /// </summary>
        [AutoComplete]
        public long m_lngDelPregMainCheckByFK(System.Security.Principal.IPrincipal p_objPrincipal, Int64 p_lngMainSeqId)
        {

            long lngRes = 0;
            // A parent key of 0 or less returns 0 before the permission check.
            if (p_lngMainSeqId<=0)
            {
                return lngRes;
            }
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngDelPregMainCheckByFK");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                string strSql = @"update t_cs_pregmaincheck set status_int = ?,modify_dat = sysdate where mainseqid_int = ?";


                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                objService.CreateDatabaseParameter(2, ref spcParams);
                spcParams[0].Value = 0;
                spcParams[1].Value = p_lngMainSeqId;


                long lngAffectedDate = -1;
                lngRes = objService.lngExecuteParameterSQL(strSql, ref lngAffectedDate, spcParams);

                objService=null;
                spcParams = null;

            }
            catch (Exception objEX)
            {
                lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }

            return lngRes;
        }
        #endregion
        #region 孕妇产检事务处理
        /// <summary>
        /// 孕妇产检事务处理
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngDelSeqIdArr"></param>
        /// <param name="p_objUpdateArr"></param>
        /// <param name="p_objInsertArr"></param>
        /// <param name="p_lngInsSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngChangePregMainChecked(System.Security.Principal.IPrincipal p_objPrincipal,Int64[] p_lngDelSeqIdArr, clsPregMainCheck_VO[] p_objUpdateArr,clsPregMainCheck_VO[] p_objInsertArr, out Int64 [] p_lngInsSeqIdArr)
        {
             // The inserted keys are set only when the insert step runs; otherwise they stay null.
             p_lngInsSeqIdArr = null;
            // If all three arrays are null or empty, no step runs and the method returns 0.
            long lngRes = 0;
               

            // Deletes run first, then updates, then inserts. Each called method does its own
            // permission check, and a code of 0 or less from any step stops the rest.
            if (p_lngDelSeqIdArr != null && p_lngDelSeqIdArr.Length > 0)
            {
                //删除
                lngRes = m_lngDelPregMainCheckByArr(p_objPrincipal, p_lngDelSeqIdArr);
                if (lngRes <= 0)
                {
                    // The called methods catch their own exceptions, so none reaches
                    // [AutoComplete]; SetAbort votes to abort the surrounding COM+ transaction
                    // before the failing code is returned.
                    ContextUtil.SetAbort();
                    return lngRes;
                } 
            }
            if (p_objUpdateArr != null && p_objUpdateArr.Length > 0)
            {
                //更新
                lngRes = m_lngUpdatePregMainCheckRecordByArr(p_objPrincipal, p_objUpdateArr);
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                } 
            }
            if (p_objInsertArr != null && p_objInsertArr.Length > 0)
            {
                //插入
                lngRes = m_lngInsertPregMainCheckRecordByArr(p_objPrincipal, p_objInsertArr, out p_lngInsSeqIdArr);
                if (lngRes <= 0)
                {
                    ContextUtil.SetAbort();
                    return lngRes;
                } 
            }
            

                
            // On success this is the code of the last step that ran, e.g. the insert's code when
            // all three arrays are given.
            return lngRes;
            
        }
        #endregion

        #region 孕妇基本情况
        /// <summary>
        /// 获取最近一次孕妇基本情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngMainSeqId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCurPregInfo(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngMainSeqId, out clsCurPregInfo_VO p_objRecord)
        {
            // The record stays null unless a matching row is found, so a positive code with a null
            // record means no active row matched.
            p_objRecord = null;
            long lngRes = 0;
            // A parent key of 0 or less returns 0 before the permission check.
            if (p_lngMainSeqId<=0)
            {
                return lngRes;
            }
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetCurPregInfo");
            if (lngRes <= 0)
            {
                // A failed permission check returns -1 here, not the check's own code as the other
                // methods do.
                return -1;
            }
            try
            {
                // Only rows with status 1 are read, filtered by the parent key mainseqid_int,
                // which can match more than one row.
                string strSql = @"select seqid_int,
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
       status
  from t_cs_curpreginfo
 where status = 1
   and mainseqid_int = ?";


                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                objService.CreateDatabaseParameter(1, ref spcParams);
                spcParams[0].Value = p_lngMainSeqId;
               

                System.Data.DataTable dtbResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSql,ref dtbResult,spcParams);
                objService=null;
                spcParams = null;
                // When several rows match, the first row of the result is used; the query has no
                // order by, so the database decides which row comes first.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsCurPregInfo_VO();
                    clsDateChange.m_mthChangeDRToVO(dtbResult.Rows[0], ref p_objRecord);
                    
                }

            }
            catch (Exception objEX)
            {
                // The exception is only logged: lngRes keeps the code from the last completed
                // step, and p_objRecord may still be null.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 获取最近一次孕妇基本情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetCurPregInfoByID(System.Security.Principal.IPrincipal p_objPrincipal, long p_lngSeqId, out clsCurPregInfo_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            // A key of 0 or less returns 0 before the permission check.
            if (p_lngSeqId <= 0)
            {
                return lngRes;
            }
            //权限校验
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantManageNewServ", "m_lngGetCurPregInfoByID");
            // As in m_lngGetCurPregInfo, a failed permission check returns -1.
            if (lngRes <= 0)
            {
                return -1;
            }
            try
            {
                // Same column list as m_lngGetCurPregInfo, but selected by the row's own key
                // seqid_int.
                string strSql = @"select seqid_int,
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
       status
  from t_cs_curpreginfo
 where status = 1
   and seqid_int = ?";


                clsHRPTableService objService = new clsHRPTableService();
                //创建存储参数
                IDataParameter[] spcParams = null;
                objService.CreateDatabaseParameter(1, ref spcParams);
                spcParams[0].Value = p_lngSeqId;


                System.Data.DataTable dtbResult = null;
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref dtbResult, spcParams);
                objService = null;
                spcParams = null;
                // Unlike the lookup by parent key, exactly one row is required; zero or several
                // matches leave p_objRecord null.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count == 1)
                {
                    p_objRecord = new clsCurPregInfo_VO();
                    clsDateChange.m_mthChangeDRToVO(dtbResult.Rows[0], ref p_objRecord);

                }

            }
            catch (Exception objEX)
            {
                // Logged only, as in m_lngGetCurPregInfo; the returned code is not set to -1.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEX);
                objLogText = null;
            }

            return lngRes;
        }
        #endregion
    }
}
