/*
 * Updates and reads postpartum visit records through clsHRPTableService. Each public method
 * returns a long status in which a positive value means success, and each passes a privilege check
 * from the base class before it touches the database. The update method writes the edited fields
 * to t_cs_postpartuminterviewgb by SEQID. Only after a row actually changed does it insert the
 * same values, plus inhabitant code, yc_int and interviewer, into t_cs_postpartumgb_history. The
 * read method loads the rows with status_int = 1 for one inhabitant and yc_int, newest visit
 * first, into value objects. Both methods log exceptions with clsLogText instead of rethrowing
 * them.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor
{
    namespace CommunityModule_MCHServer
    {
        /// <summary>
        /// property: 更新产后访视相关数据表-数据服务构件
        /// </summary>
        public partial class clsPregnantWomanManageServ : Base.MiddleTier.clsMiddleTierBase
        {
            #region 更新产后访视相关数据表数据 Update

            /// <summary>
            /// Updates one postpartum visit row by SEQID and then inserts a copy of the edited
            /// values into the history table. Returns 0 for a null record, the privilege-check
            /// result if that is not positive, 0 when the update changes no row, and otherwise the
            /// result of the history insert.
            /// </summary>
            [AutoComplete]
            public long m_lngUpdatePostpartumInterviewRecordSB(IPrincipal p_objPrincipal, CommunitySystemVO.clsPostpartuminterviewGB_VO p_objRecord)
            {
                // Starting at 0 lets the null-record guard report failure without a privilege
                // check or a database call.
                long lngRes = 0;
                if (p_objRecord == null)
                {
                    return lngRes;
                }
                try
                {
                    // The check runs inside the try, so if it throws, lngRes is still 0 and the
                    // catch logs the exception. A zero or negative result is handed back
                    // unchanged.
                    lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdatePostpartumInterviewRecordSB");
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    // Parameters are positional, so the order of objValues must follow this text
                    // exactly. The SET list has 29 markers and the WHERE clause 1, which makes the
                    // 30 created below. lastmodifydate_dat takes the database's sysdate and has no
                    // marker.
                    string strSql = @"update t_cs_postpartuminterviewgb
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
                                       zdqt_vchr = ?,
                                       followuppeople_vchr = ?,
                                       pp42dayfollowupdate_dat = ?,
                                       pp42dayfollowuppeople_vchr = ?,
                                       is42daytest_chr = ?,
                                       testhjalriria_vchr = ?,
                                       is42daytestguidance_vchr = ?
                                 where seqid_int = ?";
                    clsHRPTableService objHRPSV = new clsHRPTableService();
                    IDataParameter[] objValues = null;
                    // The count here must stay equal to the number of markers in strSql. Adding a
                    // column means changing this count and shifting every later index.
                    objHRPSV.CreateDatabaseParameter(30, ref objValues);

                    //产后访视记录
                    objValues[0].DbType = DbType.DateTime;
                    objValues[0].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                    objValues[1].Value = p_objRecord.m_strTW_VCHR;
                    objValues[2].Value = p_objRecord.m_strYBJKZK_VCHR;
                    objValues[3].Value = p_objRecord.m_strYBXLZK_VCHR;
                    objValues[4].Value = p_objRecord.m_strXY_VCHR;
                    objValues[5].Value = p_objRecord.m_intRF_INT;
                    objValues[6].Value = p_objRecord.m_strRFYC_VCHR;
                    objValues[7].Value = p_objRecord.m_intEL_INT;
                    objValues[8].Value = p_objRecord.m_strELYC_VCHR;
                    objValues[9].Value = p_objRecord.m_intZG_INT;
                    objValues[10].Value = p_objRecord.m_strZGYC_VCHR;
                    objValues[11].Value = p_objRecord.m_intSK_INT;
                    objValues[12].Value = p_objRecord.m_strSKYC_VCHR;
                    objValues[13].Value = p_objRecord.m_strQT_VCHR;
                    objValues[14].Value = p_objRecord.m_intFL_INT;
                    objValues[15].Value = p_objRecord.m_strFLYC_VCHR;
                    objValues[16].Value = p_objRecord.m_strZD_VCHR;
                    objValues[17].Value = p_objRecord.m_intZZ_INT;
                    objValues[18].Value = p_objRecord.m_strZZYY_VCHR;
                    objValues[19].Value = p_objRecord.m_strZZJG_VCHR;
                    // Only the three date parameters (indexes 0, 20 and 24) get DbType.DateTime
                    // set explicitly. The rest leave DbType as the created parameter has it.
                    objValues[20].DbType = DbType.DateTime;
                    objValues[20].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                    // The modifying doctor's id is written to lastmodifyid_chr here. In the
                    // history insert the same value goes into operatorid_chr.
                    objValues[21].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                    objValues[22].Value = p_objRecord.m_strZDQT_VCHR;
                    objValues[23].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                    objValues[24].DbType = DbType.DateTime;
                    objValues[24].Value = p_objRecord.m_dtmPP42DAYFOLLOWUPDATE_DAT;
                    objValues[25].Value = p_objRecord.m_strPP42DAYFOLLOWUPPEOPLE_VCHR;
                    objValues[26].Value = p_objRecord.m_strIS42DAYTEST_CHR;
                    objValues[27].Value = p_objRecord.m_strTESTHJALRIRIA_VCHR;
                    objValues[28].Value = p_objRecord.m_strIS42DAYTESTGUIDANCE_VCHR;
                    // SEQID takes the last index because the WHERE clause is the last marker in
                    // the statement. It alone chooses which row is updated.
                    objValues[29].Value = p_objRecord.m_lngSEQID_INT;

                    // lngExecuteParameterSQL fills this by ref with the number of rows the
                    // statement changed. The insert below reuses it.
                    long lngRowsAffected = 0;
                    // The history insert runs only when the update succeeded and changed a row;
                    // otherwise a non-positive result is returned.
                    lngRes = objHRPSV.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objValues);
                    if (lngRes <= 0 || lngRowsAffected <= 0)
                    {
                        objHRPSV.Dispose();
                        // Example: if the update runs (lngRes = 1) but no row has that SEQID,
                        // lngRowsAffected is 0 and the method returns 0. If the service returns
                        // -1, that -1 is passed through. The Dispose above is needed because this
                        // early return skips the one after the insert.
                        return lngRes > 0 ? 0 : lngRes;
                    }


                    //向产后访视记录 历史记录表中插入 编辑后记录

                    strSql = @"insert into t_cs_postpartumgb_history 
                                (seqid_int, inhabitantcode_vchr, yc_int, interviewdate_dat, tw_vchr, ybjkqk_vchr, ybxlzk_vchr, xy_vchr, rf_int, 
                                 rfyc_vchr, el_int, elyc_vchr, zg_int, zgyc_vchr, sk_int, skyc_vchr, qt_vchr, fl_int, flyc_vchr, zd_vchr, zdqt_vchr, zz_int, zzyy_vchr, zzjg_vchr, 
                                 nextinterviewdate_dat, interviewerid_chr, operatorid_chr,followuppeople_vchr,pp42dayfollowupdate_dat,
                                 pp42dayfollowuppeople_vchr,is42daytest_chr,testhjalriria_vchr,is42daytestguidance_vchr)
                             values
                                (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                    // Clearing the array makes CreateDatabaseParameter build a new set of 33
                    // parameters, one for each column in the insert list. The column order differs
                    // from the update: zdqt_vchr follows zd_vchr here, so the indexes do not line
                    // up with the update's.
                    objValues = null;
                    objHRPSV.CreateDatabaseParameter(33, ref objValues);
                    // A running index keeps the values in column order. For a date, DbType is set
                    // on objValues[i] before the next line's i++, so both lines touch the same
                    // parameter. Example: at the interview date i is 3, DbType and Value both go
                    // to parameter 3, and i becomes 4.
                    int i = 0;
                    // The history row carries the edited row's SEQID, which is what links it back
                    // to the record in t_cs_postpartuminterviewgb.
                    objValues[i++].Value = p_objRecord.m_lngSEQID_INT;
                    // Inhabitant code and yc_int are not part of the update. They are copied from
                    // the value object as the caller sent it, not reread from the database.
                    objValues[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                    objValues[i++].Value = p_objRecord.m_intYC_INT;
                    objValues[i].DbType = DbType.DateTime;
                    objValues[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                    objValues[i++].Value = p_objRecord.m_strTW_VCHR;
                    objValues[i++].Value = p_objRecord.m_strYBJKZK_VCHR;
                    objValues[i++].Value = p_objRecord.m_strYBXLZK_VCHR;
                    objValues[i++].Value = p_objRecord.m_strXY_VCHR;
                    objValues[i++].Value = p_objRecord.m_intRF_INT;
                    objValues[i++].Value = p_objRecord.m_strRFYC_VCHR;
                    objValues[i++].Value = p_objRecord.m_intEL_INT;
                    objValues[i++].Value = p_objRecord.m_strELYC_VCHR;
                    objValues[i++].Value = p_objRecord.m_intZG_INT;
                    objValues[i++].Value = p_objRecord.m_strZGYC_VCHR;
                    objValues[i++].Value = p_objRecord.m_intSK_INT;
                    objValues[i++].Value = p_objRecord.m_strSKYC_VCHR;
                    objValues[i++].Value = p_objRecord.m_strQT_VCHR;
                    objValues[i++].Value = p_objRecord.m_intFL_INT;
                    objValues[i++].Value = p_objRecord.m_strFLYC_VCHR;
                    objValues[i++].Value = p_objRecord.m_strZD_VCHR;
                    objValues[i++].Value = p_objRecord.m_strZDQT_VCHR;
                    objValues[i++].Value = p_objRecord.m_intZZ_INT;
                    objValues[i++].Value = p_objRecord.m_strZZYY_VCHR;
                    objValues[i++].Value = p_objRecord.m_strZZJG_VCHR;
                    objValues[i].DbType = DbType.DateTime;
                    objValues[i++].Value = p_objRecord.m_dtmNEXTINTERVIEWDATE_DAT;
                    // interviewerid_chr is filled from the value object. The update above does not
                    // change the interviewer on the main row.
                    objValues[i++].Value = p_objRecord.m_strINTERVIEWERID_CHR;
                    objValues[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                    objValues[i++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
                    objValues[i].DbType = DbType.DateTime;
                    objValues[i++].Value = p_objRecord.m_dtmPP42DAYFOLLOWUPDATE_DAT;
                    objValues[i++].Value = p_objRecord.m_strPP42DAYFOLLOWUPPEOPLE_VCHR;
                    objValues[i++].Value = p_objRecord.m_strIS42DAYTEST_CHR;
                    objValues[i++].Value = p_objRecord.m_strTESTHJALRIRIA_VCHR;
                    objValues[i++].Value = p_objRecord.m_strIS42DAYTESTGUIDANCE_VCHR;

                    // When the update succeeds, the method's result is this insert's result.
                    // lngRowsAffected is overwritten here but not checked afterwards.
                    lngRes = objHRPSV.lngExecuteParameterSQL(strSql, ref lngRowsAffected, objValues);
                    objHRPSV.Dispose();
                    objHRPSV = null;
                }
                catch (Exception Err)
                {
                    // The exception is logged and not rethrown. lngRes is not reset here, unlike
                    // in the read method, so the caller gets whatever value was last assigned
                    // before the throw.
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(Err);
                    objLogText = null;
                }
                finally
                {
                    // This clears only the method's own copy of the reference. The caller's value
                    // object is untouched.
                    p_objRecord = null;
                }
                return lngRes;
            }

            #endregion

            #region 取出产后访视相关数据表数据 Select

            /// <summary>
            /// Returns the active postpartum visit records for one inhabitant and yc_int, mapped to
            /// value objects in the query's order. [AutoComplete] lets COM+ vote to commit when the
            /// method returns normally and to abort when it throws. The catch below turns mapping
            /// and query errors into a normal return of 0.
            /// </summary>
            [AutoComplete]
            public long m_lngGetPostpartumInterviewRecordSB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out CommunitySystemVO.clsPostpartuminterviewGB_VO[] p_objVOArr)
            {
                p_objVOArr = null;
                long lngRes = 0;
                // Example: an empty inhabitant ID, or p_intPregCount of 0, returns 0 with
                // p_objVOArr null and no privilege check or query.
                if (string.IsNullOrEmpty(p_strInhabitantID) || p_intPregCount <= 0)
                {
                    return lngRes;
                }

                // Unlike the update method, this check sits outside the try. An exception thrown
                // here reaches the caller instead of being logged.
                lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetPostpartumInterviewRecordSB");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                try
                {
                    // (+) is Oracle's outer-join marker, so a visit whose interviewer has no
                    // matching employee row is still returned, with a null interviewdoctorname.
                    // Only rows with status_int = 1 are returned, and sorting by interview date
                    // descending puts the latest visit at index 0.
                    string strSql = @"select a.seqid_int, a.inhabitantcode_vchr, a.yc_int, a.status_int, a.interviewdate_dat, a.tw_vchr, a.ybjkqk_vchr, a.ybxlzk_vchr, a.xy_vchr, 
                                           a.rf_int, a.rfyc_vchr, a.el_int, a.elyc_vchr, a.zg_int, a.zgyc_vchr, a.sk_int, a.skyc_vchr, a.qt_vchr, a.fl_int, a.flyc_vchr, 
                                           a.zd_vchr, a.zdqt_vchr,a.zz_int, a.zzyy_vchr, a.zzjg_vchr, a.nextinterviewdate_dat, a.interviewerid_chr, a.createdoctorid_chr, a.createdate_dat, 
                                           a.deleteuserid_chr, a.deletedate_dat, a.lastmodifyid_chr, a.lastmodifydate_dat,a.followuppeople_vchr,a.pp42dayfollowupdate_dat,
                                           a.pp42dayfollowuppeople_vchr,a.is42daytest_chr,a.testhjalriria_vchr,a.is42daytestguidance_vchr,c.lastname_vchr interviewdoctorname
                                    from   t_cs_postpartuminterviewgb a,t_bse_employee c
                                   where   a.interviewerid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";
                    clsHRPTableService objHRPSV = new clsHRPTableService();
                    IDataParameter[] objValues = null;
                    // The two positional values bind in order: the inhabitant code first, then
                    // yc_int.
                    objHRPSV.CreateDatabaseParameter(2, ref objValues);
                    objValues[0].Value = p_strInhabitantID;
                    objValues[1].Value = p_intPregCount;

                    DataTable objDT = new DataTable();
                    // The service is disposed right after the fetch. The rows are already held in
                    // objDT, so the mapping below does not need the connection.
                    lngRes = objHRPSV.lngGetDataTableWithParameters(strSql, ref objDT, objValues);
                    objValues = null;
                    objHRPSV.Dispose();
                    objHRPSV = null;

                    // With no rows, or a non-positive lngRes, p_objVOArr stays null. A successful
                    // query with zero rows therefore gives a null array, not an empty one, so
                    // callers must check both the result and the array.
                    if (lngRes > 0 && objDT.Rows.Count > 0)
                    {
                        p_objVOArr = new CommunitySystemVO.clsPostpartuminterviewGB_VO[objDT.Rows.Count];
                        DataRow objRow;
                        for (int i = 0; i < objDT.Rows.Count; i++)
                        {
                            objRow = objDT.Rows[i];
                            p_objVOArr[i] = new CommunitySystemVO.clsPostpartuminterviewGB_VO();
                            // String columns go through ToString, which turns a NULL (DBNull) into
                            // an empty string rather than null. Only some of them are also
                            // trimmed.
                            p_objVOArr[i].m_strINHABITANTCODE_VCHR = objRow["INHABITANTCODE_VCHR"].ToString();
                            // Convert.ToInt64, ToInt32 and ToDateTime throw on a NULL column (a
                            // missing next visit date maps to DateTime.MinValue instead). The
                            // catch then logs it, sets p_objVOArr to null and returns 0.
                            p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(objRow["SEQID_INT"]);
                            p_objVOArr[i].m_intYC_INT = Convert.ToInt32(objRow["YC_INT"]);
                            p_objVOArr[i].m_strTW_VCHR = objRow["TW_VCHR"].ToString();
                            // Column ybjkqk_vchr maps to m_strYBJKZK_VCHR, the same pairing the
                            // update uses to write it, so values round-trip between the two
                            // methods.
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
                            // The interviewer's display name comes from the joined employee
                            // table's lastname_vchr under the alias interviewdoctorname. It is
                            // empty when the outer join found no employee.
                            p_objVOArr[i].m_strINTERVIEWER_CHR = objRow["interviewdoctorname"].ToString();
                            p_objVOArr[i].m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(objRow["INTERVIEWDATE_DAT"]);
                            p_objVOArr[i].m_strCREATEDOCTORID_CHR = objRow["CREATEDOCTORID_CHR"].ToString().Trim();
                            // The creation date has no DBNull check, so a row without one ends in
                            // the catch below like the other direct conversions.
                            p_objVOArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(objRow["CREATEDATE_DAT"]);
                            p_objVOArr[i].m_strFOLLOWUPPEOPLE_VCHR = objRow["FOLLOWUPPEOPLE_VCHR"].ToString().Trim();
                            // A missing 42-day follow-up date becomes DateTime.MinValue, as the
                            // next visit date above does.
                            p_objVOArr[i].m_dtmPP42DAYFOLLOWUPDATE_DAT = objRow["PP42DAYFOLLOWUPDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["PP42DAYFOLLOWUPDATE_DAT"]);
                            p_objVOArr[i].m_strPP42DAYFOLLOWUPPEOPLE_VCHR = objRow["PP42DAYFOLLOWUPPEOPLE_VCHR"].ToString().Trim();
                            p_objVOArr[i].m_strIS42DAYTEST_CHR = objRow["IS42DAYTEST_CHR"].ToString().Trim();
                            p_objVOArr[i].m_strTESTHJALRIRIA_VCHR = objRow["TESTHJALRIRIA_VCHR"].ToString().Trim();
                            p_objVOArr[i].m_strIS42DAYTESTGUIDANCE_VCHR = objRow["IS42DAYTESTGUIDANCE_VCHR"].ToString().Trim();

                        }
                    }
                }
                catch (Exception Err)
                {
                    // Dropping the partly filled array and reporting 0 means a caller never
                    // receives a half-mapped result after a conversion error.
                    p_objVOArr = null;
                    lngRes = 0;
                    clsLogText objLogText = new clsLogText();
                    objLogText.LogError(Err);
                    objLogText = null;
                }
                finally
                {
                    // Assigning null here affects only the local parameter. The caller's string is
                    // unchanged.
                    p_strInhabitantID = null;
                }
                return lngRes;
            }
            #endregion
        }
    }
}
