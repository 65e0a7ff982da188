/*
 * Records three kinds of maternal-health data (first high-risk pregnancy cases, later high-risk
 * revisits and anomaly situations), each with an insert method and an update method. Every method
 * first checks the caller's privilege through base.m_lngCheckCallPrivilege. It then runs a
 * parameterized statement on a main table through clsHRPTableService and appends a matching row,
 * with the operator id, to a history table. Inserts take a new key from the seq_cs_public sequence
 * and return it through the out parameter; updates find the row by its seqid and set modify_dat to
 * sysdate. A positive long means success; zero or below is passed back as failure.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using System.Data.Common;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 妇女档案管理类
    /// </summary>
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        #region 首次高危妊娠
        /// <summary>
        /// 插入首次高危妊娠
        /// </summary>
        [AutoComplete]
        public long m_lngInsertFirstHighDanger(IPrincipal p_objPrincipal, out int p_intSeqid, clsFirstHighDangerVo p_objDeclareVO)
        {
            // intRes carries the result code through the whole method. The privilege check, the
            // sequence fetch and both executions each overwrite it, and after each step a value of
            // 0 or below ends the method.
            long intRes = 0;
            // An out parameter must be assigned on every path, so it is zeroed before any early
            // return. After the sequence call it holds the new key, even if a later insert fails.
            p_intSeqid = 0;

            // A null record is rejected before the privilege check, so 0 is returned with no
            // database access at all.
            if (p_objDeclareVO == null) return intRes;

            try
            {

                #region  检查系统权限

                // The privilege is keyed on the two literal strings passed here, not on this
                // class's own name, so renaming the method does not change the key that is
                // checked.
                intRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertFirstHighDanger");

                #endregion
                // A result of 0 or below is returned unchanged, so the caller receives the base
                // class's own failure code rather than a new one.
                if (intRes <= 0)
                {
                    return intRes;
                }

                #region 插入表t_cs_highriskcase
                // The statement uses positional ? placeholders: 17 columns are listed but only 16
                // placeholders appear, because status_int is written as the literal 1 for every
                // new row. dbParams[i] binds to the i-th placeholder, so a new column needs its
                // parameter at the matching index and a larger array.
                string strSql = "insert into t_cs_highriskcase\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   determinatedate_dat,\r\n   pregnancyweek_int,\r\n   highriskfactor_int,\r\n   mark_int,\r\n   fistrecdisposal_vchr,\r\n   idiograph_chr,\r\n   outpatientprognosis_vchr,\r\n   docidiograph_chr,\r\n   admissiondisposal_vchr,\r\n   admissiondiagnose_vchr,\r\n   leavehjalriria_vchr,\r\n   leavehjalririadiagnose_vchr,\r\n   docidiograph1_chr,\r\n   pregnancyno_int,\r\n   status_int)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)";

                // One clsHRPTableService instance builds the parameter arrays and runs both the
                // main insert and the history insert below.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;

                ///参数
                objHRPServ.CreateDatabaseParameter(16, out dbParams);

                #region 获取序列
                // The key comes from the shared sequence seq_cs_public, which the other insert
                // methods in this class also use. The same value is written as seqid_int to both
                // the main row and the history row, so the two rows carry one key.
                intRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_intSeqid);
                if (intRes <= 0)
                {
                    return intRes;
                }
                #region 赋值
                dbParams[0].Value = p_intSeqid;
                dbParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                // Only the date parameters get an explicit DbType of DateTime; the other
                // parameters keep whatever type the provider derives from the assigned Value.
                dbParams[2].DbType = System.Data.DbType.DateTime;
                dbParams[2].Value = p_objDeclareVO.m_datDETERMINATEDATE_DAT;
                dbParams[3].Value = p_objDeclareVO.m_strPREGNANCYWEEK_VCHR;
                dbParams[4].Value = p_objDeclareVO.m_strHIGHRISKFACTOR;
                dbParams[5].Value = p_objDeclareVO.m_fltMARK_INT;
                dbParams[6].Value = p_objDeclareVO.m_strFISTRECDISPOSAL_VCHR;
                dbParams[7].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[8].Value = p_objDeclareVO.m_strOUTPATIENTPROGNOSIS_VCHR;
                dbParams[9].Value = p_objDeclareVO.m_strDOCIDIOGRAPH_CHR;
                dbParams[10].Value = p_objDeclareVO.m_strADMISSIONDISPOSAL_VCHR;
                dbParams[11].Value = p_objDeclareVO.m_strADMISSIONDIAGNOSE_VCHR;
                dbParams[12].Value = p_objDeclareVO.m_strLEAVEHJALRIRIA_VCHR;
                dbParams[13].Value = p_objDeclareVO.m_strLEAVEHJALRIRIADIAGNOSE_VCHR;
                dbParams[14].Value = p_objDeclareVO.m_strDOCIDIOGRAPH1_CHR;
                dbParams[15].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                #endregion
                
                long lngResult = 0;
                // A failed main insert returns at once; otherwise its result is overwritten by the
                // history insert below, so the code this method returns reports the history write.
                intRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                if (intRes <= 0)
                {
                    return intRes;
                }

                #region 插入历史表t_cs_highriskcase_history
                // The history statement repeats the 16 values of the main row in the same order
                // and adds operatorid_chr as a 17th, with no literal status column. For that
                // reason the parameter array is rebuilt with 17 entries instead of reusing the
                // 16-entry one.
                strSql = "insert into t_cs_highriskcase_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   determinatedate_dat,\r\n   pregnancyweek_int,\r\n   highriskfactor_int,\r\n   mark_int,\r\n   fistrecdisposal_vchr,\r\n   idiograph_chr,\r\n   outpatientprognosis_vchr,\r\n   docidiograph_chr,\r\n   admissiondisposal_vchr,\r\n   admissiondiagnose_vchr,\r\n   leavehjalriria_vchr,\r\n   leavehjalririadiagnose_vchr,\r\n   docidiograph1_chr,\r\n   pregnancyno_int,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                dbParams = null;
                objHRPServ.CreateDatabaseParameter(17, out dbParams);

                // Index 0 reuses the sequence value just written to the main table, so the history
                // row shares its key.
                dbParams[0].Value = p_intSeqid;
                dbParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dbParams[2].DbType = System.Data.DbType.DateTime;
                dbParams[2].Value = p_objDeclareVO.m_datDETERMINATEDATE_DAT;
                dbParams[3].Value = p_objDeclareVO.m_strPREGNANCYWEEK_VCHR;
                dbParams[4].Value = p_objDeclareVO.m_strHIGHRISKFACTOR;
                dbParams[5].Value = p_objDeclareVO.m_fltMARK_INT;
                dbParams[6].Value = p_objDeclareVO.m_strFISTRECDISPOSAL_VCHR;
                dbParams[7].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[8].Value = p_objDeclareVO.m_strOUTPATIENTPROGNOSIS_VCHR;
                dbParams[9].Value = p_objDeclareVO.m_strDOCIDIOGRAPH_CHR;
                dbParams[10].Value = p_objDeclareVO.m_strADMISSIONDISPOSAL_VCHR;
                dbParams[11].Value = p_objDeclareVO.m_strADMISSIONDIAGNOSE_VCHR;
                dbParams[12].Value = p_objDeclareVO.m_strLEAVEHJALRIRIA_VCHR;
                dbParams[13].Value = p_objDeclareVO.m_strLEAVEHJALRIRIADIAGNOSE_VCHR;
                dbParams[14].Value = p_objDeclareVO.m_strDOCIDIOGRAPH1_CHR;
                dbParams[15].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                // The operator id is stored only in the history row; the main-table insert above
                // does not take it.
                dbParams[16].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // When no exception occurs, this history result is the value the method returns.
                intRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);

                #endregion


                // The service is released once both statements have run, and the reference is
                // cleared.
                objHRPServ.Dispose();
                objHRPServ = null;


                #endregion//1获取序列


                #endregion
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown; 0 is returned and the transaction is
                // voted to abort.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                intRes = 0;
                // With [AutoComplete], the COM+ context votes to abort only when an exception
                // leaves the method. Because the exception is caught here, this explicit SetAbort
                // is what rolls back a main-table row that was already inserted if the history
                // insert throws.
                ContextUtil.SetAbort();

            }
            finally
            {
                // Assigning null clears only this method's copy of the reference; the caller's
                // object is untouched because the parameter is passed by value.
                p_objDeclareVO = null;
            }
            return intRes;
        }

        /// <summary>
        /// 更新首次高危妊娠
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateFirstHighDanger(IPrincipal p_objPrincipal, clsFirstHighDangerVo p_objDeclareVO)
        {
            // lngRes plays the same role as intRes in the insert: each step overwrites it, and 0
            // or below ends the method.
            long
                lngRes = 0;
            // A null record returns 0 before the privilege check, so no SQL runs.
            if (p_objDeclareVO == null) return lngRes;
            try
            {


                #region  检查系统权限

                // The same privilege key scheme as the insert is used, with this method's name as
                // the second string.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngUpdateFirstHighDanger");

                #endregion
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Fifteen columns are set from parameters, modify_dat comes from the database's
                // sysdate, and the 16th placeholder is the seqid in the where clause. status_int
                // is not in the set list, so an update keeps the row's existing status.
                string strSql = "update t_cs_highriskcase\r\n   set inhabitantcode_chr         = ?,\r\n       determinatedate_dat        = ?,\r\n       pregnancyweek_int          = ?,\r\n       highriskfactor_int         = ?,\r\n       mark_int                   = ?,\r\n       fistrecdisposal_vchr       = ?,\r\n       idiograph_chr              = ?,\r\n       outpatientprognosis_vchr   = ?,\r\n       docidiograph_chr           = ?,\r\n       admissiondisposal_vchr     = ?,\r\n       admissiondiagnose_vchr     = ?,\r\n       leavehjalriria_vchr         = ?,\r\n       leavehjalririadiagnose_vchr = ?,\r\n       docidiograph1_chr          = ?,\r\n       pregnancyno_int            = ?,modify_dat = sysdate\r\n where seqid_int = ?";


                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // Sixteen entries match the placeholder count. The order differs from the insert:
                // the key moves from the first position to the last, because the where clause
                // comes after the set list.
                objHRPServ.CreateDatabaseParameter(16, out dbParams);
                dbParams[0].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dbParams[1].DbType = System.Data.DbType.DateTime;
                dbParams[1].Value = p_objDeclareVO.m_datDETERMINATEDATE_DAT;
                dbParams[2].Value = p_objDeclareVO.m_strPREGNANCYWEEK_VCHR;
                dbParams[3].Value = p_objDeclareVO.m_strHIGHRISKFACTOR;
                dbParams[4].Value = p_objDeclareVO.m_fltMARK_INT;
                dbParams[5].Value = p_objDeclareVO.m_strFISTRECDISPOSAL_VCHR;
                dbParams[6].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[7].Value = p_objDeclareVO.m_strOUTPATIENTPROGNOSIS_VCHR;
                dbParams[8].Value = p_objDeclareVO.m_strDOCIDIOGRAPH_CHR;
                dbParams[9].Value = p_objDeclareVO.m_strADMISSIONDISPOSAL_VCHR;
                dbParams[10].Value = p_objDeclareVO.m_strADMISSIONDIAGNOSE_VCHR;
                dbParams[11].Value = p_objDeclareVO.m_strLEAVEHJALRIRIA_VCHR;
                dbParams[12].Value = p_objDeclareVO.m_strLEAVEHJALRIRIADIAGNOSE_VCHR;
                dbParams[13].Value = p_objDeclareVO.m_strDOCIDIOGRAPH1_CHR;
                dbParams[14].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                // The row to change is selected only by m_intSEQID_INT, the key that the insert
                // handed back to the caller.
                dbParams[15].Value = p_objDeclareVO.m_intSEQID_INT;

                long lngResult = 0;
                // A failed update, or one that matched no row, returns at once. Otherwise the
                // history row below is written and lngRes is then replaced by the history insert's
                // result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                if (lngRes <= 0 || lngResult <= 0)
                {
                    // Worked cases: if the execution returns 1 but lngResult is 0, the method
                    // returns 0; if the execution returns -1, then -1 is passed back unchanged; a
                    // positive lngRes is never returned from this branch.
                    return lngRes > 0 ? 0 : lngRes;
                }

                #region 插入历史表t_cs_highriskcase_history
                // This is the same history statement as in the insert, so each successful update
                // adds another history row rather than replacing one.
                strSql = "insert into t_cs_highriskcase_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   determinatedate_dat,\r\n   pregnancyweek_int,\r\n   highriskfactor_int,\r\n   mark_int,\r\n   fistrecdisposal_vchr,\r\n   idiograph_chr,\r\n   outpatientprognosis_vchr,\r\n   docidiograph_chr,\r\n   admissiondisposal_vchr,\r\n   admissiondiagnose_vchr,\r\n   leavehjalriria_vchr,\r\n   leavehjalririadiagnose_vchr,\r\n   docidiograph1_chr,\r\n   pregnancyno_int,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                dbParams = null;
                objHRPServ.CreateDatabaseParameter(17, out dbParams);

                // The history row uses the record's existing seqid instead of a new sequence
                // value, so all history rows for one case share that key.
                dbParams[0].Value = p_objDeclareVO.m_intSEQID_INT;
                dbParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dbParams[2].DbType = System.Data.DbType.DateTime;
                dbParams[2].Value = p_objDeclareVO.m_datDETERMINATEDATE_DAT;
                dbParams[3].Value = p_objDeclareVO.m_strPREGNANCYWEEK_VCHR;
                dbParams[4].Value = p_objDeclareVO.m_strHIGHRISKFACTOR;
                dbParams[5].Value = p_objDeclareVO.m_fltMARK_INT;
                dbParams[6].Value = p_objDeclareVO.m_strFISTRECDISPOSAL_VCHR;
                dbParams[7].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[8].Value = p_objDeclareVO.m_strOUTPATIENTPROGNOSIS_VCHR;
                dbParams[9].Value = p_objDeclareVO.m_strDOCIDIOGRAPH_CHR;
                dbParams[10].Value = p_objDeclareVO.m_strADMISSIONDISPOSAL_VCHR;
                dbParams[11].Value = p_objDeclareVO.m_strADMISSIONDIAGNOSE_VCHR;
                dbParams[12].Value = p_objDeclareVO.m_strLEAVEHJALRIRIA_VCHR;
                dbParams[13].Value = p_objDeclareVO.m_strLEAVEHJALRIRIADIAGNOSE_VCHR;
                dbParams[14].Value = p_objDeclareVO.m_strDOCIDIOGRAPH1_CHR;
                dbParams[15].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dbParams[16].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // As in the insert, the outcome of the history insert is the value the method
                // returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);

                #endregion


                objHRPServ.Dispose();
                objHRPServ = null;


            }

            catch (Exception objEx)
            {
                // An exception from either statement ends up here. It is logged, the result is
                // forced to 0, and the abort vote also rolls back an update that has already run.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Only the local copy of the reference is cleared; the caller's object is not
                // affected.
                p_objDeclareVO = null;
            }
            return lngRes;
        }
        #endregion

        #region 后期高危妊娠
        ///<summary>
        ///插入后期高危妊娠
        ///</summary>
        [AutoComplete]
        public long m_lngInsertFutherHighDanger(IPrincipal p_objPrincipal, out int p_intSeqid, clsHighDangerVo p_objDeclareVO)
        {
            // intRes collects each step's result code in turn. The out key is zeroed first so that
            // it is assigned on every path.
            long intRes = 0;
            p_intSeqid = 0;

            // A null record returns 0 before any privilege check or database work.
            if (p_objDeclareVO == null) return intRes;
            try
            {


                #region  检查系统权限

                // The privilege is keyed on the literal strings, with this method's name as the
                // second part.
                intRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertFutherHighDanger");

                #endregion

                // A failing privilege check returns its own code, and nothing is written.
                if (intRes <= 0)
                {
                    return intRes;
                }

                #region //添加sql
                // The revisit table lists ten columns but only nine placeholders, because
                // status_int is the literal 1 for every new row, as in the first-case insert.
                string strSql = "insert into t_cs_highrisk_revisit\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   examinationdate_dat,\r\n   examinationdisposal_vchr,\r\n   reservationdate_dat,\r\n   idiograph_chr,\r\n   status_int,\r\n   highriskfactor_int,\r\n   pregnancyno_int,\r\n   mark_int)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, 1, ?, ?, ?)";
                #endregion

                // A single service instance runs both the revisit insert and its history insert.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;

                ///参数
                objHRPServ.CreateDatabaseParameter(9, out dbParams);

                #region 获取序列
                // The key comes from the same seq_cs_public sequence as the other inserts, so rows
                // in all three main tables draw from one number series.
                intRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_intSeqid);
                if (intRes <= 0)
                {
                    return intRes;
                }
                dbParams[0].Value = p_intSeqid;
                dbParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                // Both the examination date and the reservation date are bound explicitly as
                // DateTime, at positions 2 and 4.
                dbParams[2].DbType = System.Data.DbType.DateTime;
                dbParams[2].Value = p_objDeclareVO.m_datEXAMINATIONDATE_DAT;
                dbParams[3].Value = p_objDeclareVO.m_strEXAMINATIONDISPOSAL_VCHR;
                dbParams[4].DbType = System.Data.DbType.DateTime;
                dbParams[4].Value = p_objDeclareVO.m_datRESERVATIONDATE_DAT;
                dbParams[5].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[6].Value = p_objDeclareVO.m_strHIGHRISKFACTOR_INT;
                dbParams[7].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dbParams[8].Value = p_objDeclareVO.m_fltMARK_INT;

                long lngResult = 0;
                // If the revisit insert fails, the method returns before any history row is
                // written.
                intRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                if (intRes <= 0)
                {
                    return intRes;
                }

                #region 插入历史表t_cs_highriskrevisit_history
                // The history table takes the nine values of the revisit row plus operatorid_chr,
                // giving ten columns and ten placeholders with no literal status.
                strSql = "insert into t_cs_highriskrevisit_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   examinationdate_dat,\r\n   examinationdisposal_vchr,\r\n   reservationdate_dat,\r\n   idiograph_chr,\r\n   highriskfactor_int,\r\n   pregnancyno_int,\r\n   mark_int,operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                dbParams = null;
                // The array is rebuilt with 10 entries so that the operator id can occupy index 9.
                objHRPServ.CreateDatabaseParameter(10, out dbParams);
                // The history row shares the key just inserted into the revisit table.
                dbParams[0].Value = p_intSeqid;
                dbParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dbParams[2].DbType = System.Data.DbType.DateTime;
                dbParams[2].Value = p_objDeclareVO.m_datEXAMINATIONDATE_DAT;
                dbParams[3].Value = p_objDeclareVO.m_strEXAMINATIONDISPOSAL_VCHR;
                dbParams[4].DbType = System.Data.DbType.DateTime;
                dbParams[4].Value = p_objDeclareVO.m_datRESERVATIONDATE_DAT;
                dbParams[5].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[6].Value = p_objDeclareVO.m_strHIGHRISKFACTOR_INT;
                dbParams[7].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dbParams[8].Value = p_objDeclareVO.m_fltMARK_INT;
                dbParams[9].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // This history result is the method's return value when no exception occurs.
                intRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                #endregion


                objHRPServ.Dispose();
                objHRPServ = null;
                #endregion//1获取序列


            }
            catch (Exception objEx)
            {
                // This handler only logs the exception. intRes keeps the value from the last step
                // that completed before the throw, and that value is returned.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);

            }
            finally
            {
                // Only the local copy of the reference is cleared.
                p_objDeclareVO = null;
            }
            return intRes;
        }

        ///<summary>
        ///更新后期高危妊娠
        ///</summary>
        [AutoComplete]
        public long m_lngUpdateFutherHighDanger(IPrincipal p_objPrincipal, clsHighDangerVo p_objDeclareVO)
        {
            // lngRes is overwritten by the privilege check, then by the update, then by the
            // history insert.
            long
                lngRes = 0;
            // A null record returns 0 with no privilege check and no SQL.
            if (p_objDeclareVO == null) return lngRes;
            try
            {

                #region  检查系统权限

                // The privilege is keyed on the literal strings, with this method's name as the
                // second part.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngUpdateFutherHighDanger");

                #endregion

                if (lngRes <= 0)
                {
                    return lngRes;
                }

                #region sql
                // Eight columns are set from parameters, modify_dat comes from sysdate, and the
                // ninth placeholder is the seqid in the where clause. status_int is left as it
                // was.
                string strSql = "update t_cs_highrisk_revisit\r\n   set inhabitantcode_chr       = ?,\r\n       examinationdate_dat      = ?,\r\n       examinationdisposal_vchr = ?,\r\n       reservationdate_dat      = ?,\r\n       idiograph_chr            = ?,\r\n       highriskfactor_int       = ?,\r\n       pregnancyno_int          = ?,\r\n       mark_int                 = ?,modify_dat = sysdate\r\n where seqid_int = ?";
                #endregion

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // Nine entries, in the order the set list is written, with the key last.
                objHRPServ.CreateDatabaseParameter(9, out dbParams);

                dbParams[0].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dbParams[1].DbType = System.Data.DbType.DateTime;
                dbParams[1].Value = p_objDeclareVO.m_datEXAMINATIONDATE_DAT;
                dbParams[2].Value = p_objDeclareVO.m_strEXAMINATIONDISPOSAL_VCHR;
                dbParams[3].DbType = System.Data.DbType.DateTime;
                dbParams[3].Value = p_objDeclareVO.m_datRESERVATIONDATE_DAT;
                dbParams[4].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[5].Value = p_objDeclareVO.m_strHIGHRISKFACTOR_INT;
                dbParams[6].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dbParams[7].Value = p_objDeclareVO.m_fltMARK_INT;
                // The row is selected by m_intseqid_int, the key the revisit insert returned.
                dbParams[8].Value = p_objDeclareVO.m_intseqid_int;

                long lngResult = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);

                #region 插入历史表t_cs_highriskrevisit_history
                // This is the same history statement that the revisit insert uses, so every update
                // adds another row to the history table.
                strSql = "insert into t_cs_highriskrevisit_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   examinationdate_dat,\r\n   examinationdisposal_vchr,\r\n   reservationdate_dat,\r\n   idiograph_chr,\r\n   highriskfactor_int,\r\n   pregnancyno_int,\r\n   mark_int,operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                dbParams = null;
                objHRPServ.CreateDatabaseParameter(10, out dbParams);
                // The history row reuses the existing key rather than drawing a new sequence
                // value.
                dbParams[0].Value = p_objDeclareVO.m_intseqid_int;
                dbParams[1].Value = p_objDeclareVO.m_strINHABITANTCODE_CHR;
                dbParams[2].DbType = System.Data.DbType.DateTime;
                dbParams[2].Value = p_objDeclareVO.m_datEXAMINATIONDATE_DAT;
                dbParams[3].Value = p_objDeclareVO.m_strEXAMINATIONDISPOSAL_VCHR;
                dbParams[4].DbType = System.Data.DbType.DateTime;
                dbParams[4].Value = p_objDeclareVO.m_datRESERVATIONDATE_DAT;
                dbParams[5].Value = p_objDeclareVO.m_strIDIOGRAPH_CHR;
                dbParams[6].Value = p_objDeclareVO.m_strHIGHRISKFACTOR_INT;
                dbParams[7].Value = p_objDeclareVO.m_intPREGNANCYNO_INT;
                dbParams[8].Value = p_objDeclareVO.m_fltMARK_INT;
                dbParams[9].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // This history result is the value the method returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                #endregion

                objHRPServ.Dispose();
                objHRPServ = null;


            }
            catch (Exception objEx)
            {
                // The exception is logged, and lngRes keeps the value from the last step that
                // completed.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);

            }
            finally
            {
                p_objDeclareVO = null;
            }
            return lngRes;
        }
        #endregion

        #region 异常情况
        ///<summary>
        ///插入异常情况
        ///</summary>
        [AutoComplete]
        public long m_lngInsertAnomaly(IPrincipal p_objPrincipal, out int p_intSeqid, clsAnomalyVo p_objDeclareVO)
        {
            // intRes collects each step's result code in turn.
            long
                intRes = 0;
            // The out key is zeroed first so that it is assigned on every path, including the null
            // check just below.
            p_intSeqid = 0;

            // A null record returns 0 before any privilege check.
            if (p_objDeclareVO == null) return intRes;
            try
            {

                #region  检查系统权限

                // The privilege is keyed on the literal strings, with this method's name as the
                // second part.
                intRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngInsertAnomaly");

                #endregion

                // A failing privilege check returns its own code, and nothing is written.
                if (intRes <= 0)
                {
                    return intRes;
                }

                #region sql

                // Twelve columns are listed with eleven placeholders, because status_int is the
                // literal 1 for every new row.
                string strSql = "insert into t_cs_anomalysituation\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   neonatalcomplication_chr,\r\n   neonataldeathdate,\r\n   neonataldeathdiagnose_vchr,\r\n   lywmcomplication_int,\r\n   lywmdeathdate_dat,\r\n   lywmdeathcause_int,\r\n   lywmdeathcause_vchr,\r\n   lywmdeathplace_int,\r\n   status_int)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)";
                #endregion

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // Eleven parameters are created, matching the eleven placeholders in order.
                objHRPServ.CreateDatabaseParameter(11, out dbParams);
                // The key comes from the shared seq_cs_public sequence and is handed back through
                // the out parameter.
                intRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out p_intSeqid);
                if (intRes <= 0)
                {
                    return intRes;
                }
                dbParams[0].Value = p_intSeqid;
                dbParams[1].Value = p_objDeclareVO.m_strinhabitantcode_chr;
                dbParams[2].Value = p_objDeclareVO.m_intpregnancyno_int;
                dbParams[3].Value = p_objDeclareVO.m_strneonatalcomplication_chr;
                // The date values in this method are bound without an explicit DbType, unlike the
                // high-risk methods, so their type comes from the assigned Value.
                dbParams[4].Value = p_objDeclareVO.m_datneonataldeathdate;
                dbParams[5].Value = p_objDeclareVO.m_strneonataldeathdiagnose_vchr;
                dbParams[6].Value = p_objDeclareVO.m_intlywmcomplication_int;
                dbParams[7].Value = p_objDeclareVO.m_datlywmdeathdate_dat;
                dbParams[8].Value = p_objDeclareVO.m_intlywmdeathcause_int;
                dbParams[9].Value = p_objDeclareVO.m_strlywmdeathcause_vchr;
                dbParams[10].Value = p_objDeclareVO.m_intlywmdeathplace_int;

                long lngResult = 0;
                // If the main insert fails, the method returns before any history row is written.
                intRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                if (intRes <= 0)
                {
                    return intRes;
                }

                #region 插入历史表
                // The history table takes the eleven values of the main row plus operatorid_chr,
                // giving twelve placeholders.
                strSql = "insert into t_cs_anomalysituation_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   neonatalcomplication_chr,\r\n   neonataldeathdate,\r\n   neonataldeathdiagnose_vchr,\r\n   lywmcomplication_int,\r\n   lywmdeathdate_dat,\r\n   lywmdeathcause_int,\r\n   lywmdeathcause_vchr,\r\n   lywmdeathplace_int,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                dbParams = null;
                // The array is rebuilt with 12 entries so that the operator id can occupy index
                // 11.
                objHRPServ.CreateDatabaseParameter(12, out dbParams);
                // The history row shares the key just inserted into the main table.
                dbParams[0].Value = p_intSeqid;
                dbParams[1].Value = p_objDeclareVO.m_strinhabitantcode_chr;
                dbParams[2].Value = p_objDeclareVO.m_intpregnancyno_int;
                dbParams[3].Value = p_objDeclareVO.m_strneonatalcomplication_chr;
                dbParams[4].Value = p_objDeclareVO.m_datneonataldeathdate;
                dbParams[5].Value = p_objDeclareVO.m_strneonataldeathdiagnose_vchr;
                dbParams[6].Value = p_objDeclareVO.m_intlywmcomplication_int;
                dbParams[7].Value = p_objDeclareVO.m_datlywmdeathdate_dat;
                dbParams[8].Value = p_objDeclareVO.m_intlywmdeathcause_int;
                dbParams[9].Value = p_objDeclareVO.m_strlywmdeathcause_vchr;
                dbParams[10].Value = p_objDeclareVO.m_intlywmdeathplace_int;
                dbParams[11].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // This history result is the method's return value when no exception occurs.
                intRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                #endregion



                objHRPServ.Dispose();
                objHRPServ = null;


            }
            catch (Exception objEx)
            {
                // The exception is logged, and intRes keeps the value from the last step that
                // completed.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objDeclareVO = null;
            }
            return intRes;
        }
        ///<summary>
        ///更新异常情况
        ///</summary>
        [AutoComplete]
        public long m_lngUpdateAnomaly(IPrincipal p_objPrincipal, clsAnomalyVo p_objDeclareVO)
        {
            // lngRes is overwritten by the privilege check, the sequence request, the update and
            // the history insert, in that order.
            long
                lngRes = 0;
            // A null record returns 0 with no privilege check and no SQL.
            if (p_objDeclareVO == null) return lngRes;
            try
            {

                #region  检查系统权限

                // The privilege is keyed on the literal strings, with this method's name as the
                // second part.
                lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_lngUpdateAnomaly");

                #endregion

                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Ten columns are set from parameters, modify_dat comes from sysdate, and the
                // eleventh placeholder is the seqid in the where clause. status_int is left
                // unchanged.
                string strSql = "update t_cs_anomalysituation\r\n   set inhabitantcode_chr         = ?,\r\n       pregnancyno_int            = ?,\r\n       neonatalcomplication_chr   = ?,\r\n       neonataldeathdate          = ?,\r\n       neonataldeathdiagnose_vchr = ?,\r\n       lywmcomplication_int       = ?,\r\n       lywmdeathdate_dat          = ?,\r\n       lywmdeathcause_int         = ?,\r\n       lywmdeathcause_vchr        = ?,\r\n       lywmdeathplace_int         = ?,modify_dat = sysdate\r\n where seqid_int = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] dbParams = null;
                // Eleven entries, in set-list order, with the key last.
                objHRPServ.CreateDatabaseParameter(11, out dbParams);
                int intID = 0;
                // A sequence value is requested into intID. If that request returns 0 or below,
                // the method stops before the update runs.
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intID);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                dbParams[0].Value = p_objDeclareVO.m_strinhabitantcode_chr;
                dbParams[1].Value = p_objDeclareVO.m_intpregnancyno_int;
                dbParams[2].Value = p_objDeclareVO.m_strneonatalcomplication_chr;
                dbParams[3].Value = p_objDeclareVO.m_datneonataldeathdate;
                dbParams[4].Value = p_objDeclareVO.m_strneonataldeathdiagnose_vchr;
                dbParams[5].Value = p_objDeclareVO.m_intlywmcomplication_int;
                dbParams[6].Value = p_objDeclareVO.m_datlywmdeathdate_dat;
                dbParams[7].Value = p_objDeclareVO.m_intlywmdeathcause_int;
                dbParams[8].Value = p_objDeclareVO.m_strlywmdeathcause_vchr;
                dbParams[9].Value = p_objDeclareVO.m_intlywmdeathplace_int;
                // The row is selected by m_intseqid_int, the key the anomaly insert returned.
                dbParams[10].Value = p_objDeclareVO.m_intseqid_int;
                long lngResult = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);


                #region 插入历史表
                // This is the same history statement the anomaly insert uses, so each update adds
                // one more row to the history table.
                strSql = "insert into t_cs_anomalysituation_history\r\n  (seqid_int,\r\n   inhabitantcode_chr,\r\n   pregnancyno_int,\r\n   neonatalcomplication_chr,\r\n   neonataldeathdate,\r\n   neonataldeathdiagnose_vchr,\r\n   lywmcomplication_int,\r\n   lywmdeathdate_dat,\r\n   lywmdeathcause_int,\r\n   lywmdeathcause_vchr,\r\n   lywmdeathplace_int,\r\n   operatorid_chr)\r\nvalues\r\n  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                dbParams = null;
                objHRPServ.CreateDatabaseParameter(12, out dbParams);
                // The history row reuses the existing key, not the value requested into intID.
                dbParams[0].Value = p_objDeclareVO.m_intseqid_int;
                dbParams[1].Value = p_objDeclareVO.m_strinhabitantcode_chr;
                dbParams[2].Value = p_objDeclareVO.m_intpregnancyno_int;
                dbParams[3].Value = p_objDeclareVO.m_strneonatalcomplication_chr;
                dbParams[4].Value = p_objDeclareVO.m_datneonataldeathdate;
                dbParams[5].Value = p_objDeclareVO.m_strneonataldeathdiagnose_vchr;
                dbParams[6].Value = p_objDeclareVO.m_intlywmcomplication_int;
                dbParams[7].Value = p_objDeclareVO.m_datlywmdeathdate_dat;
                dbParams[8].Value = p_objDeclareVO.m_intlywmdeathcause_int;
                dbParams[9].Value = p_objDeclareVO.m_strlywmdeathcause_vchr;
                dbParams[10].Value = p_objDeclareVO.m_intlywmdeathplace_int;
                dbParams[11].Value = p_objDeclareVO.m_strOPERATORID_CHR;
                // This history result is the value the method returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out lngResult, dbParams);
                #endregion


                objHRPServ.Dispose();
                objHRPServ = null;



            }
            catch (Exception objEx)
            {
                // The exception is logged, and lngRes keeps the value from the last step that
                // completed.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objDeclareVO = null;
            }
            return lngRes;
        }
        #endregion
    }
}
