/*
 * Reads, adds, edits and soft-deletes postpartum visit records in t_cs_postpartuminterviewgb, and
 * lists one inhabitant's visit dates. Each public method first checks its arguments, then calls
 * m_lngCheckCallPrivilege with the class and method name, then runs positional "?" SQL through a
 * clsHRPTableService whose parameters it fills in marker order. A return value of 0 or less means
 * nothing was done or something failed, and out values stay null or -1 in the early-return cases.
 * Insert and update each add a copy row to t_cs_postpartumgb_history once the main statement
 * succeeds. Delete only sets status_int to 0, and all three reads filter on status_int = 1, so
 * deleted visits drop out of every read here.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
	public partial class clsPregnantWomanManageServ : clsMiddleTierBase
	{
        #region GB

        /// <summary>
        /// Returns all live visits for one inhabitant and one pregnancy count (yc_int), newest
        /// first, as an array of VOs. [AutoComplete] from System.EnterpriseServices lets the COM+
        /// context complete on its own when the method returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPostpartumInterviewRecordGB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsPostpartuminterviewGB_VO[] p_objVOArr)
        {
            // The out array is cleared before the first early return, so a rejected call always
            // hands back null.
            p_objVOArr = null;
            long lngRes = 0;
            // An empty or null id, or a pregnancy count of 0 or below, returns 0 without a
            // privilege check or a query.
            if (p_strInhabitantID == null || p_strInhabitantID == "" || p_intPregCount <= 0)
            {
                return lngRes;
            }

            // The two strings name this method to the privilege check; any result of 0 or less
            // goes straight back to the caller as the method result.
            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartumInterviewRecordGB");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // The (+) is Oracle outer-join syntax, so a visit whose interviewer has no
                // employee row is still returned, with a null interviewdoctorname. The first
                // marker takes the inhabitant code and the second takes yc_int.
                string strSQL = @"select a.seqid_int, a.inhabitantcode_vchr, a.yc_int, a.status_int, a.interviewdate_dat, a.tw_vchr, a.ybjkqk_vchr, a.ybxlzk_vchr, a.xy_vchr, 
                                           a.rf_int, a.rfyc_vchr, a.el_int, a.elyc_vchr, a.zg_int, a.zgyc_vchr, a.sk_int, a.skyc_vchr, a.qt_vchr, a.fl_int, a.flyc_vchr, 
                                           a.zd_vchr, a.zdqt_vchr,a.zz_int, a.zzyy_vchr, a.zzjg_vchr, a.nextinterviewdate_dat, a.interviewerid_chr, a.createdoctorid_chr, a.createdate_dat, 
                                           a.deleteuserid_chr, a.deletedate_dat, a.lastmodifyid_chr, a.lastmodifydate_dat,c.lastname_vchr interviewdoctorname
                                    from   t_cs_postpartuminterviewgb a,t_bse_employee c
                                   where   a.interviewerid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPara = null;
                // Two parameters, one for each marker, filled in the same order as the markers
                // appear.
                objHRPServ.CreateDatabaseParameter(2, out objPara);

                objPara[0].Value = p_strInhabitantID;
                objPara[1].Value = p_intPregCount;

                DataTable dtbResult = new DataTable();
                // lngRes now holds the query result, and that value is what a successful call
                // returns.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objPara);
                objPara = null;
                // The service is disposed before the rows are mapped, so the mapping below works
                // only on the in-memory DataTable.
                objHRPServ.Dispose();
                objHRPServ = null;

                // A query that succeeds but finds no rows returns a positive lngRes with
                // p_objVOArr still null, so callers must check both.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    // One VO per row, with index i kept in the query's newest-first order.
                    p_objVOArr = new clsPostpartuminterviewGB_VO[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        DataRow objRow = dtbResult.Rows[i];

                        p_objVOArr[i] = new clsPostpartuminterviewGB_VO();
                        p_objVOArr[i].m_strINHABITANTCODE_VCHR = objRow["INHABITANTCODE_VCHR"].ToString();
                        // Convert.ToInt32, ToInt64 and ToDateTime throw on DBNull; the catch then
                        // returns 0 with p_objVOArr null. Text columns read through ToString come
                        // back as "" instead, and a missing next visit date as DateTime.MinValue.
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(objRow["SEQID_INT"]);
                        p_objVOArr[i].m_intYC_INT = Convert.ToInt32(objRow["YC_INT"]);
                        p_objVOArr[i].m_strTW_VCHR = objRow["TW_VCHR"].ToString();
                        // The column ybjkqk_vchr fills the field m_strYBJKZK_VCHR. The insert,
                        // update and history statements write that field back to the same column.
                        p_objVOArr[i].m_strYBJKZK_VCHR = objRow["YBJKQK_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strYBXLZK_VCHR = objRow["YBXLZK_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strXY_VCHR = objRow["XY_VCHR"].ToString();
                        p_objVOArr[i].m_intRF_INT = Convert.ToInt32(objRow["RF_INT"]);
                        p_objVOArr[i].m_strRFYC_VCHR = objRow["RFYC_VCHR"].ToString();
                        p_objVOArr[i].m_intEL_INT = Convert.ToInt32(objRow["EL_INT"]);
                        p_objVOArr[i].m_strELYC_VCHR = objRow["ELYC_VCHR"].ToString();
                        p_objVOArr[i].m_intZG_INT = Convert.ToInt32(objRow["ZG_INT"]);
                        p_objVOArr[i].m_strZGYC_VCHR = objRow["ZGYC_VCHR"].ToString();
                        p_objVOArr[i].m_intSK_INT = Convert.ToInt32(objRow["SK_INT"]);
                        p_objVOArr[i].m_strSKYC_VCHR = objRow["SKYC_VCHR"].ToString();
                        p_objVOArr[i].m_strQT_VCHR = objRow["QT_VCHR"].ToString();
                        p_objVOArr[i].m_intFL_INT = Convert.ToInt32(objRow["FL_INT"]);
                        p_objVOArr[i].m_strFLYC_VCHR = objRow["FLYC_VCHR"].ToString();
                        p_objVOArr[i].m_strZD_VCHR = objRow["ZD_VCHR"].ToString();
                        p_objVOArr[i].m_strZDQT_VCHR = objRow["ZDQT_VCHR"].ToString();
                        p_objVOArr[i].m_intZZ_INT = Convert.ToInt32(objRow["ZZ_INT"]);
                        p_objVOArr[i].m_strZZYY_VCHR = objRow["ZZYY_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZZJG_VCHR = objRow["ZZJG_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_dtmNEXTINTERVIEWDATE_DAT = objRow["NEXTINTERVIEWDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["NEXTINTERVIEWDATE_DAT"]);
                        p_objVOArr[i].m_strINTERVIEWERID_CHR = objRow["INTERVIEWERID_CHR"].ToString();
                        // The interviewer's name comes from the joined employee row. ToString
                        // turns a missing match into "".
                        p_objVOArr[i].m_strINTERVIEWER_CHR = objRow["interviewdoctorname"].ToString();
                        p_objVOArr[i].m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(objRow["INTERVIEWDATE_DAT"]);
                        p_objVOArr[i].m_strCREATEDOCTORID_CHR = objRow["CREATEDOCTORID_CHR"].ToString().Trim();
                        p_objVOArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(objRow["CREATEDATE_DAT"]);
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any exception discards a partly filled array, forces the result to 0 and logs
                // the error.
                p_objVOArr = null;
                lngRes = 0;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 插入一条"产后访视"
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_lngSeqID"></param>
        /// <returns></returns>
        [AutoComplete]
        public long lngInsertPostpartuminterviewGB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord, out long p_lngSeqID)
        {
            // Adds one new visit under a fresh sequence id, then writes a matching history row.
            // The id goes back through p_lngSeqID.
            long lngRes = 0;
            // A value of -1 means no id was taken. It stays -1 when the method returns before the
            // sequence call.
            p_lngSeqID = -1;
            // A null record returns 0 before the privilege check runs.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                // Here the privilege check sits inside the try, so an exception it throws is
                // logged and the result becomes 0.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "lngInsertPostpartuminterviewGB");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The next value of seq_cs_postpartuminterview becomes the new seqid_int. If
                // either the call result or the id is 0 or less, no insert runs and the call
                // result is returned as is.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_postpartuminterview", out p_lngSeqID);
                if (lngRes <= 0 || p_lngSeqID <= 0)
                {
                    return lngRes;
                }

                // status_int is written as the literal 1 so the row shows up in the reads, and
                // createdate_dat is taken from the database clock. Of the 29 columns, these two
                // are filled in the SQL and the other 27 take the markers in column order.
                string strSQL = @"insert into t_cs_postpartuminterviewgb 
                                (seqid_int, inhabitantcode_vchr, yc_int, status_int, interviewdate_dat, tw_vchr, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, zz_int, zzyy_vchr, zzjg_vchr, 
                                 nextinterviewdate_dat, interviewerid_chr, createdoctorid_chr, createdate_dat)
                             values
                                (?,?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] parm = null;
                // The 27 parameters are filled through i++, so their order must match the column
                // list exactly. Adding a column means adding a marker and an assignment at the
                // same position and raising this count.
                objHRPServ.CreateDatabaseParameter(27, out parm);

                int i = 0;
                parm[i++].Value = p_lngSeqID;
                 parm[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                 parm[i++].Value = p_objRecord.m_intYC_INT;
                 // Setting DbType to DateTime before the value makes the interview date bind as a
                 // date parameter.
                 parm[i].DbType = System.Data.DbType.DateTime; parm[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                 parm[i++].Value = p_objRecord.m_strTW_VCHR;
                 parm[i++].Value = p_objRecord.m_strYBJKZK_VCHR;
                 parm[i++].Value = p_objRecord.m_strYBXLZK_VCHR;
                 parm[i++].Value = p_objRecord.m_strXY_VCHR;
                 parm[i++].Value = p_objRecord.m_intRF_INT;
                 parm[i++].Value = p_objRecord.m_strRFYC_VCHR;
                 parm[i++].Value = p_objRecord.m_intEL_INT;
                 parm[i++].Value = p_objRecord.m_strELYC_VCHR;
                 parm[i++].Value = p_objRecord.m_intZG_INT;
                 parm[i++].Value = p_objRecord.m_strZGYC_VCHR;
                 parm[i++].Value = p_objRecord.m_intSK_INT;
                 parm[i++].Value = p_objRecord.m_strSKYC_VCHR;
                 parm[i++].Value = p_objRecord.m_strQT_VCHR;
                 parm[i++].Value = p_objRecord.m_intFL_INT;
                 parm[i++].Value = p_objRecord.m_strFLYC_VCHR;
                 parm[i++].Value = p_objRecord.m_strZD_VCHR;
                 parm[i++].Value = p_objRecord.m_strZDQT_VCHR;
                 parm[i++].Value = p_objRecord.m_intZZ_INT;
                 parm[i++].Value = p_objRecord.m_strZZYY_VCHR;
                 parm[i++].Value = p_objRecord.m_strZZJG_VCHR;
                 // The next visit date binds as a date in the same way. A VO read through the
                 // multi-row method carries DateTime.MinValue here when the column was null.
                 parm[i].DbType = System.Data.DbType.DateTime; parm[i++].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                 parm[i++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                 parm[i++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;

                long lngEffectRows = 0;
                // If the main insert fails, the service is disposed and no history row is written.
                // The method still returns the failing result.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, parm);
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    return lngRes;
                }

                //启失记录档
                strSQL = @"insert into t_cs_postpartumgb_history 
                                (seqid_int, inhabitantcode_vchr, yc_int, interviewdate_dat, tw_vchr, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, zz_int, zzyy_vchr, zzjg_vchr, 
                                 nextinterviewdate_dat, interviewerid_chr, operatorid_chr)
                             values
                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // A new 27-parameter array is built for the history insert, because that statement
                // has a different column list from the main insert.
                parm = null;
                objHRPServ.CreateDatabaseParameter(27, out parm);

                i = 0;
                // The history row gets the same seqid_int as the main row, which links the two.
                parm[i++].Value = p_lngSeqID;
                parm[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                parm[i++].Value = p_objRecord.m_intYC_INT;
                parm[i].DbType = System.Data.DbType.DateTime; parm[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                parm[i++].Value = p_objRecord.m_strTW_VCHR;
                parm[i++].Value = p_objRecord.m_strYBJKZK_VCHR;
                parm[i++].Value = p_objRecord.m_strYBXLZK_VCHR;
                parm[i++].Value = p_objRecord.m_strXY_VCHR;
                parm[i++].Value = p_objRecord.m_intRF_INT;
                parm[i++].Value = p_objRecord.m_strRFYC_VCHR;
                parm[i++].Value = p_objRecord.m_intEL_INT;
                parm[i++].Value = p_objRecord.m_strELYC_VCHR;
                parm[i++].Value = p_objRecord.m_intZG_INT;
                parm[i++].Value = p_objRecord.m_strZGYC_VCHR;
                parm[i++].Value = p_objRecord.m_intSK_INT;
                parm[i++].Value = p_objRecord.m_strSKYC_VCHR;
                parm[i++].Value = p_objRecord.m_strQT_VCHR;
                parm[i++].Value = p_objRecord.m_intFL_INT;
                parm[i++].Value = p_objRecord.m_strFLYC_VCHR;
                parm[i++].Value = p_objRecord.m_strZD_VCHR;
                parm[i++].Value = p_objRecord.m_strZDQT_VCHR;
                parm[i++].Value = p_objRecord.m_intZZ_INT;
                parm[i++].Value = p_objRecord.m_strZZYY_VCHR;
                parm[i++].Value = p_objRecord.m_strZZJG_VCHR;
                parm[i].DbType = System.Data.DbType.DateTime; parm[i++].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                parm[i++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                // operatorid_chr takes m_strLASTMODIFYDOCTORID_CHR from the record, not the
                // create-doctor id bound in the main insert.
                parm[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;

                // The method result is the history insert's result. p_lngSeqID keeps the new id
                // whatever this step returns.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, parm);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // The result becomes 0 and the error is logged. p_lngSeqID keeps any id already
                // taken from the sequence.
                lngRes = 0;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Overwrites the editable fields of one visit, found by m_lngSEQID_INT, then writes a
        /// history row with the new values.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdatePostpartumInterviewRecordGB(IPrincipal p_objPrincipal, clsPostpartuminterviewGB_VO p_objRecord)
        {
            long lngRes = 0;
            // A null record returns 0 before the privilege check runs.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdatePostpartumInterviewRecordGB");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // inhabitantcode_vchr, yc_int, status_int, interviewerid_chr and the creation
                // columns are not changed. lastmodifydate_dat is set from the database clock, and
                // zdqt_vchr comes after it in the list, so its marker is the next-to-last.
                string strSQL = @"update t_cs_postpartuminterviewgb
   set interviewdate_dat = ?,
       tw_vchr = ?,
       ybjkqk_vchr = ?,
       ybxlzk_vchr = ?,
       xy_vchr = ?,
       rf_int = ?,
       rfyc_vchr = ?,
       el_int = ?,
       elyc_vchr = ?,
       zg_int = ?,
       zgyc_vchr = ?,
       sk_int = ?,
       skyc_vchr = ?,
       qt_vchr = ?,
       fl_int = ?,
       flyc_vchr = ?,
       zd_vchr = ?,
       zz_int = ?,
       zzyy_vchr = ?,
       zzjg_vchr = ?,
       nextinterviewdate_dat = ?,
       lastmodifyid_chr = ?,
       lastmodifydate_dat = sysdate,
       zdqt_vchr = ?
 where seqid_int = ?";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] parm = null;
                // The 24 parameters are filled by fixed index in marker order. Index 22 is
                // zdqt_vchr and index 23 is the seqid_int in the WHERE clause.
                objHRPServ.CreateDatabaseParameter(24, out parm);
                parm[0].DbType = System.Data.DbType.DateTime; parm[0].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                parm[1].Value = p_objRecord.m_strTW_VCHR;
                parm[2].Value = p_objRecord.m_strYBJKZK_VCHR;
                parm[3].Value = p_objRecord.m_strYBXLZK_VCHR;
                parm[4].Value = p_objRecord.m_strXY_VCHR;
                parm[5].Value = p_objRecord.m_intRF_INT;
                parm[6].Value = p_objRecord.m_strRFYC_VCHR;
                parm[7].Value = p_objRecord.m_intEL_INT;
                parm[8].Value = p_objRecord.m_strELYC_VCHR;
                parm[9].Value = p_objRecord.m_intZG_INT;
                parm[10].Value = p_objRecord.m_strZGYC_VCHR;
                parm[11].Value = p_objRecord.m_intSK_INT;
                parm[12].Value = p_objRecord.m_strSKYC_VCHR;
                parm[13].Value = p_objRecord.m_strQT_VCHR;
                parm[14].Value = p_objRecord.m_intFL_INT;
                parm[15].Value = p_objRecord.m_strFLYC_VCHR;
                parm[16].Value = p_objRecord.m_strZD_VCHR;
                parm[17].Value = p_objRecord.m_intZZ_INT;
                parm[18].Value = p_objRecord.m_strZZYY_VCHR;
                parm[19].Value = p_objRecord.m_strZZJG_VCHR;
                parm[20].DbType = System.Data.DbType.DateTime; parm[20].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                parm[21].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                parm[22].Value = p_objRecord.m_strZDQT_VCHR;
                // The key comes from the VO. A record loaded through either read method carries
                // the seqid_int of its database row.
                parm[23].Value = p_objRecord.m_lngSEQID_INT;
                long lngEffectRows = 0;
                // The history row below is written only when the update succeeded and changed a
                // row with this seqid_int.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, parm);
                // Example: a seqid that matches no row runs without error and changes 0 rows, so
                // lngRes is set to 0 and the method returns with no history row.
                if (lngRes > 0 && lngEffectRows <= 0)
                {
                    lngRes = 0;
                }
                if (lngRes <= 0)
                {
                    objHRPServ.Dispose();
                    objHRPServ = null;
                    return lngRes;
                }

                //启失记录档
                strSQL = @"insert into t_cs_postpartumgb_history 
                                (seqid_int, inhabitantcode_vchr, yc_int, interviewdate_dat, tw_vchr, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, zz_int, zzyy_vchr, zzjg_vchr, 
                                 nextinterviewdate_dat, interviewerid_chr, operatorid_chr)
                             values
                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                parm = null;
                // Same 27-column history insert as in the insert method, filled in the same order.
                objHRPServ.CreateDatabaseParameter(27, out parm);

                int i = 0;
                // The history row carries the updated row's seqid_int.
                parm[i++].Value = p_objRecord.m_lngSEQID_INT;
                // The inhabitant code and yc_int come from the VO as sent. The update above leaves
                // those columns unchanged in the main table.
                parm[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                parm[i++].Value = p_objRecord.m_intYC_INT;
                parm[i].DbType = System.Data.DbType.DateTime; parm[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                parm[i++].Value = p_objRecord.m_strTW_VCHR;
                parm[i++].Value = p_objRecord.m_strYBJKZK_VCHR;
                parm[i++].Value = p_objRecord.m_strYBXLZK_VCHR;
                parm[i++].Value = p_objRecord.m_strXY_VCHR;
                parm[i++].Value = p_objRecord.m_intRF_INT;
                parm[i++].Value = p_objRecord.m_strRFYC_VCHR;
                parm[i++].Value = p_objRecord.m_intEL_INT;
                parm[i++].Value = p_objRecord.m_strELYC_VCHR;
                parm[i++].Value = p_objRecord.m_intZG_INT;
                parm[i++].Value = p_objRecord.m_strZGYC_VCHR;
                parm[i++].Value = p_objRecord.m_intSK_INT;
                parm[i++].Value = p_objRecord.m_strSKYC_VCHR;
                parm[i++].Value = p_objRecord.m_strQT_VCHR;
                parm[i++].Value = p_objRecord.m_intFL_INT;
                parm[i++].Value = p_objRecord.m_strFLYC_VCHR;
                parm[i++].Value = p_objRecord.m_strZD_VCHR;
                parm[i++].Value = p_objRecord.m_strZDQT_VCHR;
                parm[i++].Value = p_objRecord.m_intZZ_INT;
                parm[i++].Value = p_objRecord.m_strZZYY_VCHR;
                parm[i++].Value = p_objRecord.m_strZZJG_VCHR;
                parm[i].DbType = System.Data.DbType.DateTime; parm[i++].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                parm[i++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                parm[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;

                // The method result is the history insert's result, since the update already
                // returned if it failed.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out lngEffectRows, parm);
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // Any exception forces the result to 0 and is logged.
                lngRes = 0;
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Soft-deletes one visit by marking it inactive and recording who deleted it and when. The
        /// row stays in the table.
        /// </summary>
        [AutoComplete]
        public long m_lngDeletePostpartumInterviewRecordGB(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID)
        {
            long lngRes = 0;
            // Only negative ids are rejected, so 0 goes on to the privilege check and the update.
            if (p_lngSeqID < 0)
            {
                return lngRes;
            }

            // The privilege check here runs before the try, outside its catch.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeletePostpartumInterviewRecordGB");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPara = null;
                long l_lngRes = 0;
                // status_int = 0 hides the row from all three reads. deletedate_dat and
                // lastmodifydate_dat both take the database clock.
                string strSql = "update t_cs_postpartuminterviewgb set status_int = 0,deleteuserid_chr = ?,deletedate_dat = sysdate,lastmodifydate_dat = sysdate where seqid_int = ?";
                objHRPServ.CreateDatabaseParameter(2, out objPara);
                objPara[0].Value = p_strDeleteDoctorID;
                objPara[1].Value = p_lngSeqID;

                // The affected-row count goes into l_lngRes and is not checked, so an unknown
                // seqid returns whatever the execution call returned.
                lngRes = objHRPServ.lngExecuteParameterSQL(strSql, out l_lngRes, objPara);
                objPara = null;
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // The catch only logs, and lngRes keeps the last value assigned before the
                // exception.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strDeleteDoctorID = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Lists the dates of all live visits for one inhabitant, across every pregnancy count,
        /// oldest first, as date strings.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPostpartumInterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr)
        {
            p_strCheckDateArr = null;
            long lngRes = 0;
            // Only the inhabitant id is checked. An empty or null id returns 0 with the array
            // null.
            if (p_strInhabitantID == null || p_strInhabitantID == "")
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartumInterviewCheckDateList");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // No yc_int filter and ascending order, unlike the multi-row record read.
                string strSQL = @"select a.interviewdate_dat
                                    from   t_cs_postpartuminterviewgb a
                                   where   a.inhabitantcode_vchr = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPServ.CreateDatabaseParameter(1, out objPara);

                objPara[0].Value = p_strInhabitantID;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objPara);
                objPara = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                // If no rows are found, the result is positive and the array stays null.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_strCheckDateArr = new string[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // Each date is formatted as a four-digit year, two-digit month and
                        // two-digit day joined by hyphens, with the time dropped. The by-date
                        // lookup takes such a string and converts it back with Convert.ToDateTime.
                        p_strCheckDateArr[i] = Convert.ToDateTime(dtbResult.Rows[i][0]).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception objEx)
            {
                // The catch only logs, so lngRes and p_strCheckDateArr keep whatever values they
                // had when the exception occurred.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Returns one live visit for an inhabitant on a given calendar day, including the 42-day
        /// follow-up fields that the multi-row read does not select.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPostpartumInterviewRecordGBByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate, out clsPostpartuminterviewGB_VO p_objVO)
        {
            p_objVO = null;
            long lngRes = 0;
            // Both the inhabitant id and the date string must be present, or the method returns 0
            // with p_objVO null.
            if (p_strInhabitantID == null || p_strInhabitantID == "" || p_strCheckDate == "" || p_strCheckDate == null)
            {
                return lngRes;
            }

            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartumInterviewRecordGBByCheckDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            try
            {
                // Same join and filter as the multi-row read, plus the follow-up columns. Matching
                // is by day rather than by yc_int, and newest-first order puts the latest visit of
                // that day in row 0.
                string strSQL = @"select a.seqid_int, a.inhabitantcode_vchr, a.yc_int, a.status_int, a.interviewdate_dat, a.tw_vchr, a.ybjkqk_vchr, a.ybxlzk_vchr, a.xy_vchr, 
                                           a.rf_int, a.rfyc_vchr, a.el_int, a.elyc_vchr, a.zg_int, a.zgyc_vchr, a.sk_int, a.skyc_vchr, a.qt_vchr, a.fl_int, a.flyc_vchr, 
                                           a.zd_vchr, a.zdqt_vchr,a.zz_int, a.zzyy_vchr, a.zzjg_vchr, a.nextinterviewdate_dat, a.interviewerid_chr, a.createdoctorid_chr, a.createdate_dat, 
                                           a.deleteuserid_chr, a.deletedate_dat, a.lastmodifyid_chr, a.lastmodifydate_dat,a.followuppeople_vchr,a.pp42dayfollowupdate_dat,
                                           a.pp42dayfollowuppeople_vchr,a.is42daytest_chr,a.testhjalriria_vchr,a.is42daytestguidance_vchr,c.lastname_vchr interviewdoctorname
                                    from   t_cs_postpartuminterviewgb a,t_bse_employee c
                                   where   a.interviewerid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   trunc(a.interviewdate_dat) = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objPara = null;
                objHRPServ.CreateDatabaseParameter(2, out objPara);

                objPara[0].Value = p_strInhabitantID;
                // The date part of interviewdate_dat is compared with the date part of the parsed
                // value, so a visit stored at any time of that day matches. A string
                // Convert.ToDateTime cannot parse throws here; the catch logs it, p_objVO stays
                // null and lngRes keeps the privilege-check result.
                objPara[1].DbType = System.Data.DbType.DateTime; objPara[1].Value = Convert.ToDateTime(p_strCheckDate).Date;

                DataTable dtbResult = new DataTable();
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out dtbResult, objPara);
                objPara = null;
                objHRPServ.Dispose();
                objHRPServ = null;

                // Only row 0 is mapped. Other visits on the same day are not returned.
                if (lngRes > 0 && dtbResult.Rows.Count > 0)
                {
                    p_objVO = new clsPostpartuminterviewGB_VO();
                    DataRow objRow = dtbResult.Rows[0];
                    p_objVO.m_strINHABITANTCODE_VCHR = objRow["INHABITANTCODE_VCHR"].ToString();
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(objRow["SEQID_INT"]);
                    p_objVO.m_intYC_INT = Convert.ToInt32(objRow["YC_INT"]);
                    p_objVO.m_strTW_VCHR = objRow["TW_VCHR"].ToString();
                    p_objVO.m_strYBJKZK_VCHR = objRow["YBJKQK_VCHR"].ToString().Trim();
                    p_objVO.m_strYBXLZK_VCHR = objRow["YBXLZK_VCHR"].ToString().Trim();
                    p_objVO.m_strXY_VCHR = objRow["XY_VCHR"].ToString();
                    p_objVO.m_intRF_INT = Convert.ToInt32(objRow["RF_INT"]);
                    p_objVO.m_strRFYC_VCHR = objRow["RFYC_VCHR"].ToString();
                    p_objVO.m_intEL_INT = Convert.ToInt32(objRow["EL_INT"]);
                    p_objVO.m_strELYC_VCHR = objRow["ELYC_VCHR"].ToString();
                    p_objVO.m_intZG_INT = Convert.ToInt32(objRow["ZG_INT"]);
                    p_objVO.m_strZGYC_VCHR = objRow["ZGYC_VCHR"].ToString();
                    p_objVO.m_intSK_INT = Convert.ToInt32(objRow["SK_INT"]);
                    p_objVO.m_strSKYC_VCHR = objRow["SKYC_VCHR"].ToString();
                    p_objVO.m_strQT_VCHR = objRow["QT_VCHR"].ToString();
                    p_objVO.m_intFL_INT = Convert.ToInt32(objRow["FL_INT"]);
                    p_objVO.m_strFLYC_VCHR = objRow["FLYC_VCHR"].ToString();
                    p_objVO.m_strZD_VCHR = objRow["ZD_VCHR"].ToString();
                    p_objVO.m_strZDQT_VCHR = objRow["ZDQT_VCHR"].ToString();
                    p_objVO.m_intZZ_INT = Convert.ToInt32(objRow["ZZ_INT"]);
                    p_objVO.m_strZZYY_VCHR = objRow["ZZYY_VCHR"].ToString().Trim();
                    p_objVO.m_strZZJG_VCHR = objRow["ZZJG_VCHR"].ToString().Trim();
                    // Unlike the multi-row read, NEXTINTERVIEWDATE_DAT has no DBNull check here,
                    // so a null value throws and control passes to the catch.
                    p_objVO.m_dtmNEXTINTERVIEWDATE_DAT = Convert.ToDateTime(objRow["NEXTINTERVIEWDATE_DAT"]);
                    p_objVO.m_strINTERVIEWERID_CHR = objRow["INTERVIEWERID_CHR"].ToString();
                    p_objVO.m_strINTERVIEWER_CHR = objRow["interviewdoctorname"].ToString();
                    p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(objRow["INTERVIEWDATE_DAT"]);
                    p_objVO.m_strCREATEDOCTORID_CHR = objRow["CREATEDOCTORID_CHR"].ToString().Trim();
                    p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(objRow["CREATEDATE_DAT"]);
                    p_objVO.m_strFOLLOWUPPEOPLE_VCHR = objRow["FOLLOWUPPEOPLE_VCHR"].ToString().Trim();
                    // A missing 42-day follow-up date becomes DateTime.MinValue instead of
                    // throwing.
                    p_objVO.m_dtmPP42DAYFOLLOWUPDATE_DAT = (objRow["PP42DAYFOLLOWUPDATE_DAT"] == System.DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(objRow["PP42DAYFOLLOWUPDATE_DAT"]);
                    p_objVO.m_strPP42DAYFOLLOWUPPEOPLE_VCHR = objRow["PP42DAYFOLLOWUPPEOPLE_VCHR"].ToString().Trim();
                    p_objVO.m_strIS42DAYTEST_CHR = objRow["IS42DAYTEST_CHR"].ToString().Trim();
                    p_objVO.m_strTESTHJALRIRIA_VCHR = objRow["TESTHJALRIRIA_VCHR"].ToString().Trim();
                    p_objVO.m_strIS42DAYTESTGUIDANCE_VCHR = objRow["IS42DAYTESTGUIDANCE_VCHR"].ToString().Trim(); 
                }
            }
            catch (Exception objEx)
            {
                // The catch only logs, so lngRes and p_objVO keep the values they had when the
                // exception was thrown.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strInhabitantID = null;
                p_strCheckDate = null;
            }
            return lngRes;
        }
        #endregion
	}
}
