/*
 * Maintains first-visit records for pregnant women in t_cs_firstinterviewrecord: it updates one
 * record and copies it into t_cs_firstinterview_history, marks a record deleted, lists a woman's
 * active check dates, and loads one active record by date. Each method checks its arguments, then
 * asks m_lngCheckCallPrivilege about the caller, then runs SQL through a new clsHRPTableService
 * with positional "?" parameters, and logs exceptions with clsLogText. The methods share no
 * fields, only the table and its status_int flag. The delete sets that flag to 0, and both readers
 * keep only rows where it is 1. A client can pass a date string from the list method to the
 * lookup, then send the loaded VO, once edited, back to the update.
 */
using System;
using System.EnterpriseServices;
using System.Data.OleDb;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;


namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    ///孕产妇服务器类
    /// </summary>
    public partial class clsPregnantWomanManageServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 修改孕产妇初检记录
        /// </summary>
        /// <param name="p_objPrincipal">登录成功之后返回的授权标识</param>
        /// <param name="p_objRecord">孕产妇初检信息VO</param>
        /// <returns> <0:失败，>0:成功</returns>
        [AutoComplete]
        public long m_lngUpdateFirstInterviewRecord(IPrincipal p_objPrincipal, clsFirstInterviewRecord_VO p_objRecord)
        {
            // Updates one first-visit record by seqid_int, then writes a history row from the same
            // VO. It returns 0 for a null record and the privilege result if that is not positive,
            // 0 when the update changes no row and -1 after an exception. Otherwise it returns the
            // result of the history insert. AutoComplete votes to complete on a normal return and
            // to abort on a throw. Every exception here is caught and logged, so COM+ always sees
            // a normal return.
            long lngRes = 0;

            // A null record returns 0 at once, before the privilege check and before any database
            // work.
            if (p_objRecord == null)
            {
                return lngRes; 
            }
            try
            {
                #region 权限控制
                // The class and method names are passed as plain strings. Renaming the method
                // leaves these strings as they are. Any result of zero or less is returned
                // unchanged, and nothing is written.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngUpdateFirstInterviewRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                #endregion

                string strSQL = String.Empty;
                // One service object runs both the update and the history insert. Between them,
                // objSourceParams is replaced with a new array of a different size.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objSourceParams = null;
                long lngRows = 0;


                #region 修改孕产妇初检记录表t_cs_firstinterviewrecord
                // Only columns present in the SET list change. inhabitantcode_vchr, status_int,
                // createdoctorid_chr, createdate_dat, childbearinghisotry_chr and
                // pregnancyabnormality_chr keep their stored values. lastmodifydate_dat comes from
                // the database clock through sysdate, so it takes no parameter slot.
                strSQL = @"update t_cs_firstinterviewrecord
   set yc_int = ?,
       yz_vchr = ?,
       zfxm_vchr = ?,
       zfnl_int = ?,
       zfdh_vchr = ?,
       cc_int = ?,
       mcyj_dat = ?,
       ycq_dat = ?,
       jws_vchr = ?,
       jwsqt_vchr = ?,
       jzs_vchr = ?,
       jzsqt_vchr = ?,
       sss_int = ?,
       sss_vchr = ?,
       lc_vchr = ?,
       st_vchr = ?,
       sc_vchr = ?,
       xsesw_vchr = ?,
       sg_vchr = ?,
       tz_vchr = ?,
       tzzs_vchr = ?,
       xy_vchr = ?,
       xz_int = ?,
       xzyc_vchr = ?,
       fb_int = ?,
       fbyc_vchr = ?,
       wy_int = ?,
       wyyc_vchr = ?,
       yd_int = ?,
       ydyc_vchr = ?,
       gj_int = ?,
       gjyc_vchr = ?,
       zg_int = ?,
       zgyc_vchr = ?,
       fj_int = ?,
       fjyc_vchr = ?,
       xhdbz_vchr = ?,
       bxbjsz_vchr = ?,
       xxbjsz_vchr = ?,
       xcgqt_vchr = ?,
       xqgbzam_vchr = ?,
       xqgczam_vchr = ?,
       bdb_vchr = ?,
       zdhs_vchr = ?,
       jhdhs_vchr = ?,
       sqjg_vchr = ?,
       xnsd_vchr = ?,
       xjnd_vchr = ?,
       xnnd_vchr = ?,
       ydfmw_vchr = ?,
       ydfmwqt_vchr = ?,
       mdxqxsy_int = ?,
       hivktjc_int = ?,
       ztpg_int = ?,
       ztpgyc_vchr = ?,
       zz_int = ?,
       zzyy_vchr = ?,
       zzjg_vchr = ?,
       xcsfrq_dat = ?,
       interviewdoctorid_chr = ?,
       interviewdate_dat = ?,
       lastmodifydoctorid_chr = ?,
       lastmodifydate_dat = sysdate,
       ndb_vchr = ?,
       nt_vchr = ?,
       ntt_vchr = ?,
       nqx_vchr = ?,
       ncgqt_vchr = ?
 where seqid_int = ?";
                // The count must equal the number of "?" marks, which is 67 SET placeholders plus
                // the one in the WHERE clause. Values bind by position, not by name. For example,
                // index 61 fills lastmodifydoctorid_chr, and index 62 fills ndb_vchr, because the
                // sysdate column between them has no placeholder.
                objService.CreateDatabaseParameter(68, out objSourceParams);

                // The order of the assignments below must follow the SET list exactly. Moving a
                // line shifts a value into the wrong column, and no error is raised if the types
                // still convert.
                objSourceParams[0].Value = p_objRecord.m_intYC_INT;
                objSourceParams[1].Value = p_objRecord.m_strYZ_VCHR;
                objSourceParams[2].Value = p_objRecord.m_strZFXM_VCHR;
                objSourceParams[3].Value = p_objRecord.m_intZFNL_INT;
                objSourceParams[4].Value = p_objRecord.m_strZFDH_VCHR;
                objSourceParams[5].Value = p_objRecord.m_intCC_INT;
                // The DbType is set before Value on each date slot. Two dates are held in the VO
                // as strings and parsed here. The other two, XCSFRQ and INTERVIEWDATE, are passed
                // as they are.
                objSourceParams[6].DbType = DbType.DateTime;
                // DateTime.Parse throws on a null or unparsable string, before either statement
                // runs. The catch below logs the exception, and the method returns -1.
                objSourceParams[6].Value = DateTime.Parse(p_objRecord.m_strMCYJ_DAT);
                objSourceParams[7].DbType = DbType.DateTime;
                // The same parse rule as the slot above applies to the expected-date string.
                objSourceParams[7].Value = DateTime.Parse(p_objRecord.m_strYCQ_DAT);
                objSourceParams[8].Value = p_objRecord.m_strJWS_VCHR;
                objSourceParams[9].Value = p_objRecord.m_strJWSQT_VCHR;
                objSourceParams[10].Value = p_objRecord.m_strJZS_VCHR;
                objSourceParams[11].Value = p_objRecord.m_strJZSQT_VCHR;
                objSourceParams[12].Value = p_objRecord.m_intSSS_INT;
                objSourceParams[13].Value = p_objRecord.m_strSSS_VCHR;
                objSourceParams[14].Value = p_objRecord.m_strLC_VCHR;
                objSourceParams[15].Value = p_objRecord.m_strST_VCHR;
                objSourceParams[16].Value = p_objRecord.m_strSC_VCHR;
                objSourceParams[17].Value = p_objRecord.m_strXSESW_VCHR;
                objSourceParams[18].Value = p_objRecord.m_strSG_VCHR;
                objSourceParams[19].Value = p_objRecord.m_strTZ_VCHR;
                objSourceParams[20].Value = p_objRecord.m_strTZZS_VCHR;
                objSourceParams[21].Value = p_objRecord.m_strXY_VCHR;
                // The integer fields are passed as their VO values, with no conversion here.
                objSourceParams[22].Value = p_objRecord.m_intXZ_INT ;
                objSourceParams[23].Value = p_objRecord.m_strXZYC_VCHR;
                objSourceParams[24].Value = p_objRecord.m_intFB_INT ;
                objSourceParams[25].Value = p_objRecord.m_strFBYC_VCHR;
                objSourceParams[26].Value = p_objRecord.m_intWY_INT;
                objSourceParams[27].Value = p_objRecord.m_strWYYC_VCHR;
                objSourceParams[28].Value = p_objRecord.m_intYD_INT;
                objSourceParams[29].Value = p_objRecord.m_strYDYC_VCHR;
                objSourceParams[30].Value = p_objRecord.m_intGJ_INT;
                objSourceParams[31].Value = p_objRecord.m_strGJYC_VCHR;
                objSourceParams[32].Value = p_objRecord.m_intZG_INT;
                objSourceParams[33].Value = p_objRecord.m_strZGYC_VCHR;
                objSourceParams[34].Value = p_objRecord.m_intFJ_INT;
                objSourceParams[35].Value = p_objRecord.m_strFJYC_VCHR;
                objSourceParams[36].Value = p_objRecord.m_strXHDBZ_VCHR;
                objSourceParams[37].Value = p_objRecord.m_strBXBJSZ_VCHR;
                objSourceParams[38].Value = p_objRecord.m_strXXBJSZ_VCHR;
                objSourceParams[39].Value = p_objRecord.m_strXCGQT_VCHR;
                objSourceParams[40].Value = p_objRecord.m_strXQGBZAM_VCHR;
                objSourceParams[41].Value = p_objRecord.m_strXQGCZAM_VCHR;
                objSourceParams[42].Value = p_objRecord.m_strBDB_VCHR;
                objSourceParams[43].Value = p_objRecord.m_strZDHS_VCHR;
                objSourceParams[44].Value = p_objRecord.m_strJHDHS_VCHR;
                objSourceParams[45].Value = p_objRecord.m_strSQJG_VCHR;
                objSourceParams[46].Value = p_objRecord.m_strXNSD_VCHR;
                objSourceParams[47].Value = p_objRecord.m_strXJND_VCHR;
                objSourceParams[48].Value = p_objRecord.m_strXNND_VCHR;
                objSourceParams[49].Value = p_objRecord.m_strYDFMW_VCHR;
                objSourceParams[50].Value = p_objRecord.m_strYDFMWQT_VCHR;
                objSourceParams[51].Value = p_objRecord.m_intMDXQXSY_INT;
                objSourceParams[52].Value = p_objRecord.m_intHIVKTJC_INT;
                objSourceParams[53].Value = p_objRecord.m_intZTPG_INT;
                objSourceParams[54].Value = p_objRecord.m_strZTPGYC_VCHR;
                objSourceParams[55].Value = p_objRecord.m_intZZ_INT;
                objSourceParams[56].Value = p_objRecord.m_strZZYY_VCHR;
                objSourceParams[57].Value = p_objRecord.m_strZZJG_VCHR;
                objSourceParams[58].DbType = DbType.DateTime;
                // The next-visit date is passed straight from the VO field, with no parsing step.
                objSourceParams[58].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                objSourceParams[59].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                objSourceParams[60].DbType = DbType.DateTime;
                // This interview date goes to the record. The history insert below repeats it in
                // its own slot.
                objSourceParams[60].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                // The last-modify doctor id is the only actor stored on the record row. The
                // history insert reuses it as operatorid_chr.
                objSourceParams[61].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                objSourceParams[62].Value = p_objRecord.m_strNDB_VCHR;
                objSourceParams[63].Value = p_objRecord.m_strNT_VCHR;
                objSourceParams[64].Value = p_objRecord.m_strNTT_VCHR;
                objSourceParams[65].Value = p_objRecord.m_strNQX_VCHR;
                objSourceParams[66].Value = p_objRecord.m_strNCGQT_VCHR;
                // The key goes last because it fills the single "?" in the WHERE clause. A seqid
                // that matches no row leaves lngRows at 0.
                objSourceParams[67].Value = p_objRecord.m_lngSEQID_INT;
                // lngRows is reset so that the count read after the call comes from this execute
                // alone.
                lngRows = 0;

                // An update that fails or changes no row returns here, and no history row is
                // written. Otherwise lngRes is overwritten by the insert below.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRows, objSourceParams);
                if (lngRes <= 0 || lngRows <= 0)
                {
                    objService.Dispose();
                    // The success code becomes 0 when no row changed, and a failure code passes
                    // through. For example, lngRes 1 with lngRows 0 returns 0, and lngRes -1
                    // returns -1. The service is disposed on this path before the return.
                    return lngRes > 0 ? 0 : lngRes;
                }
                #endregion

                #region 插入孕产妇初检记录历史表t_cs_firstinterview_history
                // The history columns are seqid_int and inhabitantcode_vchr, then the same 66
                // fields the update sets except lastmodifydoctorid_chr, then operatorid_chr. That
                // makes 2 + 66 + 1 = 69 values. No sysdate column is written by this statement.
                strSQL = @"insert into t_cs_firstinterview_history 
                                    (seqid_int,inhabitantcode_vchr,yc_int,yz_vchr,zfxm_vchr,zfnl_int,zfdh_vchr,cc_int,mcyj_dat,ycq_dat,
                                    jws_vchr,jwsqt_vchr,jzs_vchr,jzsqt_vchr,sss_int,sss_vchr,lc_vchr,st_vchr,sc_vchr,xsesw_vchr,sg_vchr,tz_vchr,
                                    tzzs_vchr,xy_vchr,xz_int,xzyc_vchr,fb_int,fbyc_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,zg_int,
                                    zgyc_vchr,fj_int,fjyc_vchr,xhdbz_vchr,bxbjsz_vchr,xxbjsz_vchr,xcgqt_vchr,xqgbzam_vchr,xqgczam_vchr,bdb_vchr,
                                    zdhs_vchr,jhdhs_vchr,sqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,ydfmw_vchr,ydfmwqt_vchr,mdxqxsy_int,hivktjc_int,
                                    ztpg_int,ztpgyc_vchr,zz_int,zzyy_vchr,zzjg_vchr,xcsfrq_dat,interviewdoctorid_chr,interviewdate_dat,
                                    ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,operatorid_chr) 
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The counter i keeps slots in step with the column list. Adding a column means
                // inserting one line in its list position and raising both the 69 and the count of
                // "?" marks in VALUES.
                objService.CreateDatabaseParameter(69, out objSourceParams);
                int i = 0;
                // The key and the resident code come from the VO, not from the updated row. The
                // history row therefore holds the caller's inhabitant code even though the update
                // leaves that column alone.
                objSourceParams[i++].Value = p_objRecord.m_lngSEQID_INT;
                objSourceParams[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intYC_INT;
                objSourceParams[i++].Value = p_objRecord.m_strYZ_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strZFXM_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intZFNL_INT;
                objSourceParams[i++].Value = p_objRecord.m_strZFDH_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intCC_INT;
                objSourceParams[i].DbType = DbType.DateTime;
                // The same strings are parsed a second time. They already parsed once above, so
                // these slots receive the values the update used.
                objSourceParams[i++].Value = DateTime.Parse(p_objRecord.m_strMCYJ_DAT);
                objSourceParams[i].DbType = DbType.DateTime;
                // The expected date is parsed again into its own history slot.
                objSourceParams[i++].Value = DateTime.Parse(p_objRecord.m_strYCQ_DAT);
                objSourceParams[i++].Value = p_objRecord.m_strJWS_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strJWSQT_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strJZS_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strJZSQT_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intSSS_INT;
                objSourceParams[i++].Value = p_objRecord.m_strSSS_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strLC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strST_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strSC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXSESW_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strSG_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strTZ_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strTZZS_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXY_VCHR;
                // The field order from here on repeats the update's SET list, shifted by the two
                // leading key slots.
                objSourceParams[i++].Value = p_objRecord.m_intXZ_INT;
                objSourceParams[i++].Value = p_objRecord.m_strXZYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intFB_INT;
                objSourceParams[i++].Value = p_objRecord.m_strFBYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intWY_INT;
                objSourceParams[i++].Value = p_objRecord.m_strWYYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intYD_INT;
                objSourceParams[i++].Value = p_objRecord.m_strYDYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intGJ_INT;
                objSourceParams[i++].Value = p_objRecord.m_strGJYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intZG_INT;
                objSourceParams[i++].Value = p_objRecord.m_strZGYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intFJ_INT;
                objSourceParams[i++].Value = p_objRecord.m_strFJYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXHDBZ_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strBXBJSZ_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXXBJSZ_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXCGQT_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXQGBZAM_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXQGCZAM_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strBDB_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strZDHS_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strJHDHS_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strSQJG_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXNSD_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXJND_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strXNND_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strYDFMW_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strYDFMWQT_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intMDXQXSY_INT;
                objSourceParams[i++].Value = p_objRecord.m_intHIVKTJC_INT;
                objSourceParams[i++].Value = p_objRecord.m_intZTPG_INT;
                objSourceParams[i++].Value = p_objRecord.m_strZTPGYC_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_intZZ_INT;
                objSourceParams[i++].Value = p_objRecord.m_strZZYY_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strZZJG_VCHR;
                objSourceParams[i].DbType = DbType.DateTime;
                // The DateTime fields are passed through unchanged, as in the update.
                objSourceParams[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
                objSourceParams[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
                objSourceParams[i].DbType = DbType.DateTime;
                objSourceParams[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
                // The five trailing text fields keep the same relative order they have in the
                // update.
                objSourceParams[i++].Value = p_objRecord.m_strNDB_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strNT_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strNTT_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strNQX_VCHR;
                objSourceParams[i++].Value = p_objRecord.m_strNCGQT_VCHR;
                // The last slot, operatorid_chr, takes the last-modify doctor id. After this line
                // i equals 69, matching the array size.
                objSourceParams[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
                // lngRes now holds the insert's result, and the method returns it. The caller
                // never sees the update's code or row count on this path.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRows, objSourceParams);
                #endregion
                
                // Disposal here covers the path where both statements ran.
                objService.Dispose();
                objService = null;
            }
            catch (Exception objE)
            {
                // Any exception from parsing, binding or execution lands here. It is logged and
                // becomes -1.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                lngRes = -1;
            }
            finally
            {
                // Clearing the parameter affects only this method's copy of the reference. The
                // caller's object is untouched.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 把孕产妇初检记录删除
        /// </summary>
        /// <param name="p_objPrincipal">登录成功之后返回的授权标识</param>
        /// <param name="p_lngSeqID">孕产妇初检记录Seqid主键</param>
        /// <param name="p_strDeleteDoctorID">删除人</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteFirstInterviewRecord(IPrincipal p_objPrincipal, long p_lngSeqID, string p_strDeleteDoctorID)
        {
            // The delete is soft: it keeps the row but sets status_int to 0 and stamps the delete
            // and modify dates with sysdate. Both read methods below filter on status_int = 1, so
            // a deleted record drops out of the date list and the lookup.
            long lngRes = 0;

            // Only a negative id is rejected, returning 0 without a privilege check. Zero passes
            // on to the query.
            if (p_lngSeqID < 0)
            {
                return lngRes;
            }
            #region 权限控制
            // Here the privilege check runs outside the try, unlike in the update method. An
            // exception from it reaches the caller, and with AutoComplete that votes to abort.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngDeleteFirstInterviewRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            #endregion

            try
            {
                #region 把孕产妇初检记录删除
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objSourceParams = null;
                long lngRowsAffected = 0;
                // The deleting doctor id binds to the first "?" and the seqid binds to the second.
                // Both dates come from the database clock.
                string strSQL = @"update t_cs_firstinterviewrecord set status_int = 0,lastmodifydate_dat = sysdate,deletedoctorid_chr = ?,deletedate_dat = sysdate where seqid_int = ?";

                objService.CreateDatabaseParameter(2, out objSourceParams);
                objSourceParams[0].Value = p_strDeleteDoctorID;
                objSourceParams[1].Value = p_lngSeqID;
                // The result is the execute code alone. lngRowsAffected is not examined, so an id
                // with no matching row still returns whatever success code the service gives.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objSourceParams);
                objSourceParams = null;
                objService.Dispose();
                objService = null;
                #endregion
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                objLog = null;
            }
            finally
            {
                // Only the local copy of the string is cleared.
                p_strDeleteDoctorID = null;
            }
            return lngRes;
        }

        #region 孕产妇初检记录
        /// <summary>
        /// 取得孕产妇孕检检查日期列表
        /// </summary>
        /// <param name="p_objPirvinci">登录成功之后返回的授权标识</param>
        /// <param name="p_strInhabitantID">孕产妇编码</param>
        /// <param name="p_strCheckDateArr">孕产妇孕检检查日期列表</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFirstInterviewCheckDateList(IPrincipal p_objPirvinci, string p_strInhabitantID, out string[] p_strCheckDateArr)
        {
            // The out array is set to null first, so every return path leaves it defined. Empty or
            // null ids return 0 with a null array.
            p_strCheckDateArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }

            #region 控制
            // A refused privilege check returns its result, and the array stays null.
            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetFirstInterviewCheckDateList");
            if (lngRes <= 0)
            {
                return lngRes; ;
            }
            #endregion
            try
            {
                string strSQL = String.Empty;
                clsHRPTableService objService = new clsHRPTableService();              
                IDataParameter[] objSourceParams = null;
                System.Data.DataTable objTable = new System.Data.DataTable();
                #region  SQL
                // Only active rows (status_int = 1) are listed, sorted from earliest to latest
                // interview date.
                strSQL = @"select a.interviewdate_dat
                                    from   t_cs_firstinterviewrecord a
                                   where   a.inhabitantcode_vchr = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat";
                #endregion
                objService.CreateDatabaseParameter(1, out objSourceParams);
                objSourceParams[0].Value = p_strInhabitantID;              
                // The row count is not part of lngRes. A successful query with no rows still gives
                // a positive code.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out objTable, objSourceParams);
                objSourceParams = null;
                objService.Dispose();
                objService = null;
                // With zero rows the array stays null even though lngRes is positive, so callers
                // have to test the array, not only the code.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    p_strCheckDateArr = new string[objTable.Rows.Count];
                    for (int i = 0; i < objTable.Rows.Count; i++)
                    {
                        // The yyyy-MM-dd format drops the time of day, so two records on the same
                        // day give two equal strings. These strings are the kind of value the
                        // lookup method parses back with Convert.ToDateTime.
                        p_strCheckDateArr[i] = Convert.ToDateTime(objTable.Rows[i][0]).ToString("yyyy-MM-dd");
                    }
                }             
            }
            catch (Exception objE)
            {
                // The exception is logged here, and lngRes is left as it was.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                objLog = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 按照孕产妇检查日取得孕产妇孕检记录
        /// </summary>
        /// <param name="p_objPirvinci">登录成功之后返回的授权标识</param>
        /// <param name="p_strInhabitantID">孕产妇编码</param>
        /// <param name="p_strCheckDate">检查日期</param>
        /// <param name="p_objVO">孕产妇孕检记录VO</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetFirstInterviewRecordByCheckDate(IPrincipal p_objPirvinci, string p_strInhabitantID, string p_strCheckDate,out clsFirstInterviewRecord_VO p_objVO)
        {
            // The out VO starts as null, so early returns and empty results hand back null.
            p_objVO = null;                  
            long lngRes = 0;                      
            // Both the resident code and the date string are required. If either is empty, the
            // method returns 0 without a query.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strCheckDate))
            {
                return lngRes;
            }
            #region 控制
            lngRes = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetFirstInterviewRecordByCheckDate");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            #endregion
            try
            {
                string strSQL = String.Empty;
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objSourceParams = null;
                System.Data.DataTable objTable = new System.Data.DataTable();
                #region  SQL
                // The Oracle (+) marks an outer join, so a record whose doctor id has no employee
                // row is still returned, with a null name. trunc strips the stored time, so a
                // match needs only the date part.
                strSQL = @"select a.seqid_int,a.inhabitantcode_vchr,a.yc_int,a.yz_vchr,a.zfxm_vchr,a.zfnl_int,a.zfdh_vchr,a.cc_int,a.mcyj_dat,a.ycq_dat,
                                            a.jws_vchr,a.jwsqt_vchr,a.jzs_vchr,a.jzsqt_vchr,a.sss_int,a.sss_vchr,a.lc_vchr,a.st_vchr,a.sc_vchr,a.xsesw_vchr,a.sg_vchr,a.tz_vchr,
                                            a.tzzs_vchr,a.xy_vchr,a.xz_int,a.xzyc_vchr,a.fb_int,a.fbyc_vchr,a.wy_int,a.wyyc_vchr,a.yd_int,a.ydyc_vchr,a.gj_int,a.gjyc_vchr,a.zg_int,
                                            a.zgyc_vchr,a.fj_int,a.fjyc_vchr,a.xhdbz_vchr,a.bxbjsz_vchr,a.xxbjsz_vchr,a.xcgqt_vchr,a.xqgbzam_vchr,a.xqgczam_vchr,a.bdb_vchr,
                                            a.zdhs_vchr,a.jhdhs_vchr,a.sqjg_vchr,a.xnsd_vchr,a.xjnd_vchr,a.xnnd_vchr,a.ydfmw_vchr,a.ydfmwqt_vchr,a.mdxqxsy_int,a.hivktjc_int,
                                            a.ztpg_int,a.ztpgyc_vchr,a.zz_int,a.zzyy_vchr,a.zzjg_vchr,a.xcsfrq_dat,a.interviewdoctorid_chr,a.interviewdate_dat,a.createdoctorid_chr,
                                            a.createdate_dat,a.lastmodifydoctorid_chr,a.lastmodifydate_dat,a.ndb_vchr,a.nt_vchr,a.ntt_vchr,a.nqx_vchr,a.ncgqt_vchr,a.childbearinghisotry_chr,
                                            a.pregnancyabnormality_chr,c.lastname_vchr interviewdoctorname
                                    from   t_cs_firstinterviewrecord a,t_bse_employee c
                                   where   a.interviewdoctorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   trunc(a.interviewdate_dat) = ?
                                     and   a.status_int = 1";
                #endregion
                // There are two parameters: the resident code first, then the date, in the order
                // the "?" marks appear.
                objService.CreateDatabaseParameter(2, out objSourceParams);
                objSourceParams[0].Value = p_strInhabitantID;
                objSourceParams[1].DbType = DbType.DateTime;
                // Convert.ToDateTime reads the string with the current culture. Only its date is
                // compared, so a record kept with a time of day is found by its listed date.
                objSourceParams[1].Value = Convert.ToDateTime(p_strCheckDate).Date;
                // The table may hold several active rows for one day. The query has no ORDER BY,
                // so which one comes first is not fixed.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out objTable, objSourceParams);
                objSourceParams = null;
                objService.Dispose();
                objService = null;
                // No matching row leaves the VO null while lngRes stays positive.
                if (lngRes > 0 && objTable.Rows.Count > 0)
                {
                    // Only the first row is read, and any other rows for the same day are ignored.
                    DataRow objRow = objTable.Rows[0];
                    // The VO is assigned before its fields are filled. A null numeric or date
                    // column leaves its field at the VO's default. Any other failure is caught,
                    // which clears the VO and returns a failure result.
                    p_objVO = new clsFirstInterviewRecord_VO();
                    // ToString on a DBNull column gives an empty string, so the text fields never
                    // come back null. This one and the two doctor-id or name fields below are not
                    // trimmed, unlike the others.
                    p_objVO.m_strINHABITANTCODE_VCHR = objRow["INHABITANTCODE_VCHR"].ToString();
                    // Unlike the columns further down, these two are converted with no DBNull
                    // check before the call.
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(objRow["SEQID_INT"]);
                    p_objVO.m_intYC_INT = Convert.ToInt32(objRow["YC_INT"]);
                    p_objVO.m_strYZ_VCHR = objRow["YZ_VCHR"].ToString().Trim();
                    p_objVO.m_strZFXM_VCHR = objRow["ZFXM_VCHR"].ToString().Trim();
                    if (objRow["ZFNL_INT"] != DBNull.Value) p_objVO.m_intZFNL_INT = Convert.ToInt32(objRow["ZFNL_INT"]);
                    p_objVO.m_strZFDH_VCHR = objRow["ZFDH_VCHR"].ToString().Trim();
                    if (objRow["CC_INT"] != DBNull.Value) p_objVO.m_intCC_INT = Convert.ToInt32(objRow["CC_INT"]);
                    // The two dates are rendered as text in a custom yyyy年MM月dd日 pattern, with
                    // literal characters between the parts. These are the same string fields that
                    // the update later passes to DateTime.Parse.
                    if (objRow["MCYJ_DAT"] != DBNull.Value) p_objVO.m_strMCYJ_DAT = Convert.ToDateTime(objRow["MCYJ_DAT"]).ToString("yyyy年MM月dd日");
                    if (objRow["YCQ_DAT"] != DBNull.Value) p_objVO.m_strYCQ_DAT = Convert.ToDateTime(objRow["YCQ_DAT"]).ToString("yyyy年MM月dd日");
                    p_objVO.m_strJWS_VCHR = objRow["JWS_VCHR"].ToString().Trim();
                    p_objVO.m_strJWSQT_VCHR = objRow["JWSQT_VCHR"].ToString().Trim();
                    p_objVO.m_strJZS_VCHR = objRow["JZS_VCHR"].ToString().Trim();
                    p_objVO.m_strJZSQT_VCHR = objRow["JZSQT_VCHR"].ToString().Trim();
                    if (objRow["SSS_INT"] != DBNull.Value) p_objVO.m_intSSS_INT = Convert.ToInt32(objRow["SSS_INT"]);
                    p_objVO.m_strSSS_VCHR = objRow["SSS_VCHR"].ToString().Trim();
                    p_objVO.m_strLC_VCHR = objRow["LC_VCHR"].ToString().Trim();
                    p_objVO.m_strST_VCHR = objRow["ST_VCHR"].ToString().Trim();
                    p_objVO.m_strSC_VCHR = objRow["SC_VCHR"].ToString().Trim();
                    p_objVO.m_strXSESW_VCHR = objRow["XSESW_VCHR"].ToString().Trim();
                    p_objVO.m_strSG_VCHR = objRow["SG_VCHR"].ToString().Trim();
                    p_objVO.m_strTZ_VCHR = objRow["TZ_VCHR"].ToString().Trim();
                    p_objVO.m_strTZZS_VCHR = objRow["TZZS_VCHR"].ToString().Trim();
                    p_objVO.m_strXY_VCHR = objRow["XY_VCHR"].ToString().Trim();
                    if (objRow["XZ_INT"] != DBNull.Value) p_objVO.m_intXZ_INT = Convert.ToInt32(objRow["XZ_INT"]);
                    p_objVO.m_strXZYC_VCHR = objRow["XZYC_VCHR"].ToString().Trim();
                    if (objRow["FB_INT"] != DBNull.Value) p_objVO.m_intFB_INT = Convert.ToInt32(objRow["FB_INT"]);
                    p_objVO.m_strFBYC_VCHR = objRow["FBYC_VCHR"].ToString().Trim();
                    // This column goes through a string first, so text that is not a number
                    // throws FormatException, which the catch logs.
                    if (objRow["WY_INT"] != DBNull.Value) p_objVO.m_intWY_INT = Convert.ToInt32(objRow["WY_INT"].ToString().Trim());
                    p_objVO.m_strWYYC_VCHR = objRow["WYYC_VCHR"].ToString().Trim();
                    if (objRow["YD_INT"] != DBNull.Value) p_objVO.m_intYD_INT = Convert.ToInt32(objRow["YD_INT"]);
                    p_objVO.m_strYDYC_VCHR = objRow["YDYC_VCHR"].ToString().Trim();
                    if (objRow["GJ_INT"] != DBNull.Value) p_objVO.m_intGJ_INT = Convert.ToInt32(objRow["GJ_INT"]);
                    p_objVO.m_strGJYC_VCHR = objRow["GJYC_VCHR"].ToString().Trim();
                    if (objRow["ZG_INT"] != DBNull.Value) p_objVO.m_intZG_INT = Convert.ToInt32(objRow["ZG_INT"]);
                    p_objVO.m_strZGYC_VCHR = objRow["ZGYC_VCHR"].ToString().Trim();
                    if (objRow["FJ_INT"] != DBNull.Value) p_objVO.m_intFJ_INT = Convert.ToInt32(objRow["FJ_INT"]);
                    p_objVO.m_strFJYC_VCHR = objRow["FJYC_VCHR"].ToString().Trim();
                    p_objVO.m_strXHDBZ_VCHR = objRow["XHDBZ_VCHR"].ToString().Trim();
                    p_objVO.m_strBXBJSZ_VCHR = objRow["BXBJSZ_VCHR"].ToString().Trim();
                    p_objVO.m_strXXBJSZ_VCHR = objRow["XXBJSZ_VCHR"].ToString().Trim();
                    p_objVO.m_strXCGQT_VCHR = objRow["XCGQT_VCHR"].ToString().Trim();
                    p_objVO.m_strXQGBZAM_VCHR = objRow["XQGBZAM_VCHR"].ToString().Trim();
                    p_objVO.m_strXQGCZAM_VCHR = objRow["XQGCZAM_VCHR"].ToString().Trim();
                    p_objVO.m_strBDB_VCHR = objRow["BDB_VCHR"].ToString().Trim();
                    p_objVO.m_strZDHS_VCHR = objRow["ZDHS_VCHR"].ToString().Trim();
                    p_objVO.m_strJHDHS_VCHR = objRow["JHDHS_VCHR"].ToString().Trim();
                    p_objVO.m_strSQJG_VCHR = objRow["SQJG_VCHR"].ToString().Trim();
                    p_objVO.m_strXNSD_VCHR = objRow["XNSD_VCHR"].ToString().Trim();
                    p_objVO.m_strXJND_VCHR = objRow["XJND_VCHR"].ToString().Trim();
                    p_objVO.m_strXNND_VCHR = objRow["XNND_VCHR"].ToString().Trim();
                    p_objVO.m_strYDFMW_VCHR = objRow["YDFMW_VCHR"].ToString().Trim();
                    p_objVO.m_strYDFMWQT_VCHR = objRow["YDFMWQT_VCHR"].ToString().Trim();
                    if (objRow["MDXQXSY_INT"] != DBNull.Value) p_objVO.m_intMDXQXSY_INT = Convert.ToInt32(objRow["MDXQXSY_INT"]);
                    if (objRow["HIVKTJC_INT"] != DBNull.Value) p_objVO.m_intHIVKTJC_INT = Convert.ToInt32(objRow["HIVKTJC_INT"]);
                    if (objRow["ZTPG_INT"] != DBNull.Value) p_objVO.m_intZTPG_INT = Convert.ToInt32(objRow["ZTPG_INT"]);
                    p_objVO.m_strZTPGYC_VCHR = objRow["ZTPGYC_VCHR"].ToString().Trim();
                    if (objRow["ZZ_INT"] != DBNull.Value) p_objVO.m_intZZ_INT = Convert.ToInt32(objRow["ZZ_INT"]);
                    p_objVO.m_strZZYY_VCHR = objRow["ZZYY_VCHR"].ToString().Trim();
                    p_objVO.m_strZZJG_VCHR = objRow["ZZJG_VCHR"].ToString().Trim();
                    // The next-visit date stays a DateTime in the VO, unlike the two dates
                    // formatted as text above.
                    if (objRow["XCSFRQ_DAT"] != DBNull.Value) p_objVO.m_dtmXCSFRQ_DAT = Convert.ToDateTime(objRow["XCSFRQ_DAT"]);
                    p_objVO.m_strINTERVIEWDOCTORID_CHR = objRow["INTERVIEWDOCTORID_CHR"].ToString();
                    // The name comes from the aliased employee column in the join. It is an empty
                    // string when the outer join found no employee.
                    p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = objRow["interviewdoctorname"].ToString();
                    if (objRow["INTERVIEWDATE_DAT"] != DBNull.Value) p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(objRow["INTERVIEWDATE_DAT"]);
                    // The creator fields are loaded for display, but neither the update nor the
                    // history insert writes them back.
                    p_objVO.m_strCREATEDOCTORID_CHR = objRow["CREATEDOCTORID_CHR"].ToString().Trim();
                    if (objRow["CREATEDATE_DAT"] != DBNull.Value) p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(objRow["CREATEDATE_DAT"]);                    
                    p_objVO.m_strNDB_VCHR = objRow["NDB_VCHR"].ToString().Trim();
                    p_objVO.m_strNT_VCHR = objRow["NT_VCHR"].ToString().Trim();
                    p_objVO.m_strNTT_VCHR = objRow["NTT_VCHR"].ToString().Trim();
                    p_objVO.m_strNQX_VCHR = objRow["NQX_VCHR"].ToString().Trim();
                    p_objVO.m_strNCGQT_VCHR = objRow["NCGQT_VCHR"].ToString().Trim();
                    // These two columns are read using the spelling they have in the SELECT list.
                    // The update and the history insert do not include them.
                    p_objVO.m_strCHILDBEARINGHISOTRY_CHR = objRow["childbearinghisotry_chr"].ToString().Trim();
                    p_objVO.m_strPREGNANCYABNORMALITY_CHR = objRow["pregnancyabnormality_chr"].ToString().Trim();
                }
            }
            catch (Exception objE)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objE);
                objLog = null;
                p_objVO = null;
                lngRes = -1;
            }
            finally
            {
                // Only the local copies of the strings are cleared.
                p_strInhabitantID = null;
                p_strCheckDate = null;
            }
            return lngRes;
        }
        #endregion
    }
}
