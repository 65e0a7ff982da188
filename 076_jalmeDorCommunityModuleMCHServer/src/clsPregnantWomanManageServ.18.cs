/*
 * Loads a pregnant woman's antenatal follow-up records for one resident and one value of yc_int,
 * in two forms: the single active first-visit record, and every active later-visit record. Both
 * methods follow the same path. They reject empty input, ask m_lngCheckCallPrivilege whether the
 * caller may proceed, run a parameterized query through clsHRPTableService, and copy each row's
 * columns into VO objects. A failure during the query or the copy is logged and reported as a
 * return of 0 with a null out value. No state is shared between the two methods, and they need no
 * call order.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// AutoComplete makes the COM+ context vote complete when the method returns normally. The
        /// catch block below swallows exceptions, so a failed read still returns normally.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFirstInterviewRecordSB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsFirstInterviewRecord_VO p_objVO)
        {
            // Assigned first so that every early return leaves the out value null. The caller can
            // test it without looking at the return code.
            p_objVO = null;
            long lngRes = 0;
            // An empty resident code or a value of zero or less returns 0 at once, before the
            // privilege check. For example, p_intPregCount = 0 gives 0 and a null VO.
            if (string.IsNullOrEmpty(p_strInhabitantID) || p_intPregCount <= 0)
            {
                return lngRes;
            }
            // The class and method names passed here identify this call to the privilege check.
            // Any result above 0 lets the query run.
            lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetFirstInterviewRecordSB");

            //权限校验
            p_objPirvinci = null;
            // A result of 0 or less from the privilege check is passed straight back to the
            // caller, with p_objVO still null.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // Only the query and the row copy are inside the try. Failures in the checks above are
            // reported through their return values, not through the catch.
            try
            {
                //获取数据
                const string STR_Sql = @"select a.seqid_int,a.inhabitantcode_vchr,a.yc_int,a.yz_vchr,a.zfxm_vchr,a.zfnl_int,a.zfdh_vchr,a.cc_int,a.mcyj_dat,a.ycq_dat,
                                            a.jws_vchr,a.jwsqt_vchr,a.jzs_vchr,a.jzsqt_vchr,a.sss_int,a.sss_vchr,a.lc_vchr,a.st_vchr,a.sc_vchr,a.xsesw_vchr,a.sg_vchr,a.tz_vchr,
                                            a.tzzs_vchr,a.xy_vchr,a.xz_int,a.xzyc_vchr,a.fb_int,a.fbyc_vchr,a.wy_int,a.wyyc_vchr,a.yd_int,a.ydyc_vchr,a.gj_int,a.gjyc_vchr,a.zg_int,
                                            a.zgyc_vchr,a.fj_int,a.fjyc_vchr,a.xhdbz_vchr,a.bxbjsz_vchr,a.xxbjsz_vchr,a.xcgqt_vchr,a.xqgbzam_vchr,a.xqgczam_vchr,a.bdb_vchr,
                                            a.zdhs_vchr,a.jhdhs_vchr,a.sqjg_vchr,a.xnsd_vchr,a.xjnd_vchr,a.xnnd_vchr,a.ydfmw_vchr,a.ydfmwqt_vchr,a.mdxqxsy_int,a.hivktjc_int,
                                            a.ztpg_int,a.ztpgyc_vchr,a.zz_int,a.zzyy_vchr,a.zzjg_vchr,a.xcsfrq_dat,a.interviewdoctorid_chr,a.interviewdate_dat,a.createdoctorid_chr,
                                            a.createdate_dat,a.lastmodifydoctorid_chr,a.lastmodifydate_dat,a.ndb_vchr,a.nt_vchr,a.ntt_vchr,a.nqx_vchr,a.ncgqt_vchr,
                                            a.restplace_vchr,a.reasonablegeneration_chr,a.amountofmenstrualbleeding_chr,a.algomenorrhea_chr,a.menstrualcycle_int,a.childbearinghisotry_chr,
                                            a.childbearinghisotryother_vchr,a.pregnancyabnormality_chr,a.pregnancyabnormalityother_vchr,a.meanvolumofredbloodcell_int,a.urinehcg_chr,
                                            a.bloodtype_chr,a.hbsag_chr,a.highrisk_chr,a.highriskfactor_vchr,a.zjyz_int,a.jcyz_int,a.followuppeople_vchr,c.lastname_vchr interviewdoctorname   
                                    from   t_cs_firstinterviewrecord a,t_bse_employee c
                                   where   a.interviewdoctorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1";
                // A new table service is created for each call and disposed right after the single
                // query. It is not kept between calls.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two parameters are created, one for each ? in the SQL. They are filled by
                // position: index 0 is matched to inhabitantcode_vchr and index 1 to yc_int, so
                // reordering the WHERE clause would swap them.
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantID;
                objParams[1].Value = p_intPregCount;
                DataTable objTab = new DataTable();
                // lngRes takes the service's result. When the query succeeds but matches no row,
                // lngRes stays positive while p_objVO stays null, so callers must check both.
                lngRes = objService.lngGetDataTableWithParameters(STR_Sql, out objTab, objParams);
                objParams = null;
                objService.Dispose();
                objService = null;
                // Both conditions are needed: a failed query may still leave a table, and a
                // successful one may be empty.
                if (lngRes > 0 && objTab.Rows.Count > 0)
                {
                    // Only the first row is read. The SQL has no ORDER BY, so if several active
                    // rows share the same code and yc_int, which one comes back is not fixed.
                    DataRow objDR = objTab.Rows[0];
                    p_objVO = new clsFirstInterviewRecord_VO();
                    // The resident code and the doctor ID are copied without Trim, unlike most
                    // text columns. Any padding in those columns is kept.
                    p_objVO.m_strINHABITANTCODE_VCHR = objDR["INHABITANTCODE_VCHR"].ToString();
                    // SEQID_INT is read without a DBNull check. A NULL there throws, ending in the
                    // catch with lngRes 0.
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(objDR["SEQID_INT"]);
                    // Each nullable integer column follows the same rule: DBNull becomes 0, and
                    // any other value goes through Convert.ToInt32. For example, a NULL ZFNL_INT
                    // gives 0, and 28 gives 28.
                    p_objVO.m_intYC_INT = objDR["YC_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["YC_INT"]);
                    // Text columns go through ToString, which turns DBNull into an empty string,
                    // and then Trim, which strips padding from fixed-width CHAR values.
                    p_objVO.m_strYZ_VCHR = objDR["YZ_VCHR"].ToString().Trim();
                    p_objVO.m_strZFXM_VCHR = objDR["ZFXM_VCHR"].ToString().Trim();
                    p_objVO.m_intZFNL_INT = objDR["ZFNL_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["ZFNL_INT"]);
                    p_objVO.m_strZFDH_VCHR = objDR["ZFDH_VCHR"].ToString().Trim();
                    p_objVO.m_intCC_INT = objDR["CC_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["CC_INT"]);
                    // A NULL period or due date becomes an empty string and a NULL next visit date
                    // DateTime.MinValue; a NULL in the date columns still read with plain
                    // Convert.ToDateTime throws and lands in the catch below. The text format pads
                    // month and day to two digits.
                    p_objVO.m_strMCYJ_DAT = objDR["MCYJ_DAT"] == System.DBNull.Value ? string.Empty : Convert.ToDateTime(objDR["MCYJ_DAT"]).ToString("yyyy年MM月dd日");
                    p_objVO.m_strYCQ_DAT = objDR["YCQ_DAT"] == System.DBNull.Value ? string.Empty : Convert.ToDateTime(objDR["YCQ_DAT"]).ToString("yyyy年MM月dd日");
                    p_objVO.m_strJWS_VCHR = objDR["JWS_VCHR"].ToString().Trim();
                    p_objVO.m_strJWSQT_VCHR = objDR["JWSQT_VCHR"].ToString().Trim();
                    p_objVO.m_strJZS_VCHR = objDR["JZS_VCHR"].ToString().Trim();
                    p_objVO.m_strJZSQT_VCHR = objDR["JZSQT_VCHR"].ToString().Trim();
                    p_objVO.m_intSSS_INT = objDR["SSS_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["SSS_INT"]);
                    p_objVO.m_strSSS_VCHR = objDR["SSS_VCHR"].ToString().Trim();
                    p_objVO.m_strLC_VCHR = objDR["LC_VCHR"].ToString().Trim();
                    p_objVO.m_strST_VCHR = objDR["ST_VCHR"].ToString().Trim();
                    p_objVO.m_strSC_VCHR = objDR["SC_VCHR"].ToString().Trim();
                    p_objVO.m_strXSESW_VCHR = objDR["XSESW_VCHR"].ToString().Trim();
                    p_objVO.m_strSG_VCHR = objDR["SG_VCHR"].ToString().Trim();
                    p_objVO.m_strTZ_VCHR = objDR["TZ_VCHR"].ToString().Trim();
                    p_objVO.m_strTZZS_VCHR = objDR["TZZS_VCHR"].ToString().Trim();
                    p_objVO.m_strXY_VCHR = objDR["XY_VCHR"].ToString().Trim();
                    p_objVO.m_intXZ_INT = objDR["XZ_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["XZ_INT"]);
                    p_objVO.m_strXZYC_VCHR = objDR["XZYC_VCHR"].ToString().Trim();
                    p_objVO.m_intFB_INT = objDR["FB_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["FB_INT"]);
                    p_objVO.m_strFBYC_VCHR = objDR["FBYC_VCHR"].ToString().Trim();
                    // Unlike its neighbours, this value is converted from its trimmed text form
                    // rather than from the raw column object.
                    p_objVO.m_intWY_INT = objDR["WY_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["WY_INT"].ToString().Trim());
                    p_objVO.m_strWYYC_VCHR = objDR["WYYC_VCHR"].ToString().Trim();
                    p_objVO.m_intYD_INT = objDR["YD_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["YD_INT"]);
                    p_objVO.m_strYDYC_VCHR = objDR["YDYC_VCHR"].ToString().Trim();
                    p_objVO.m_intGJ_INT = objDR["GJ_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["GJ_INT"]);
                    p_objVO.m_strGJYC_VCHR = objDR["GJYC_VCHR"].ToString().Trim();
                    p_objVO.m_intZG_INT = objDR["ZG_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["ZG_INT"]);
                    p_objVO.m_strZGYC_VCHR = objDR["ZGYC_VCHR"].ToString().Trim();
                    p_objVO.m_intFJ_INT = objDR["FJ_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["FJ_INT"]);
                    p_objVO.m_strFJYC_VCHR = objDR["FJYC_VCHR"].ToString().Trim();
                    p_objVO.m_strXHDBZ_VCHR = objDR["XHDBZ_VCHR"].ToString().Trim();
                    p_objVO.m_strBXBJSZ_VCHR = objDR["BXBJSZ_VCHR"].ToString().Trim();
                    p_objVO.m_strXXBJSZ_VCHR = objDR["XXBJSZ_VCHR"].ToString().Trim();
                    p_objVO.m_strXCGQT_VCHR = objDR["XCGQT_VCHR"].ToString().Trim();
                    p_objVO.m_strXQGBZAM_VCHR = objDR["XQGBZAM_VCHR"].ToString().Trim();
                    p_objVO.m_strXQGCZAM_VCHR = objDR["XQGCZAM_VCHR"].ToString().Trim();
                    p_objVO.m_strBDB_VCHR = objDR["BDB_VCHR"].ToString().Trim();
                    p_objVO.m_strZDHS_VCHR = objDR["ZDHS_VCHR"].ToString().Trim();
                    p_objVO.m_strJHDHS_VCHR = objDR["JHDHS_VCHR"].ToString().Trim();
                    p_objVO.m_strSQJG_VCHR = objDR["SQJG_VCHR"].ToString().Trim();
                    p_objVO.m_strXNSD_VCHR = objDR["XNSD_VCHR"].ToString().Trim();
                    p_objVO.m_strXJND_VCHR = objDR["XJND_VCHR"].ToString().Trim();
                    p_objVO.m_strXNND_VCHR = objDR["XNND_VCHR"].ToString().Trim();
                    p_objVO.m_strYDFMW_VCHR = objDR["YDFMW_VCHR"].ToString().Trim();
                    p_objVO.m_strYDFMWQT_VCHR = objDR["YDFMWQT_VCHR"].ToString().Trim();
                    p_objVO.m_intMDXQXSY_INT = objDR["MDXQXSY_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["MDXQXSY_INT"]);
                    p_objVO.m_intHIVKTJC_INT = objDR["HIVKTJC_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["HIVKTJC_INT"]);
                    p_objVO.m_intZTPG_INT = objDR["ZTPG_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["ZTPG_INT"]);
                    p_objVO.m_strZTPGYC_VCHR = objDR["ZTPGYC_VCHR"].ToString().Trim();
                    p_objVO.m_intZZ_INT = objDR["ZZ_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["ZZ_INT"]);
                    p_objVO.m_strZZYY_VCHR = objDR["ZZYY_VCHR"].ToString().Trim();
                    p_objVO.m_strZZJG_VCHR = objDR["ZZJG_VCHR"].ToString().Trim();
                    // DateTime.MinValue marks a missing date here. Callers must compare against it
                    // rather than expect null.
                    p_objVO.m_dtmXCSFRQ_DAT = objDR["XCSFRQ_DAT"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objDR["XCSFRQ_DAT"]);
                    p_objVO.m_strINTERVIEWDOCTORID_CHR = objDR["INTERVIEWDOCTORID_CHR"].ToString();
                    // The alias comes back from the database as the column interviewdoctorname.
                    // The lookup works whatever its case, because DataRow column names match
                    // case-insensitively when there is no exact match. The outer join (+) keeps
                    // the record when no employee matches, and the name is then empty.
                    p_objVO.m_strINTERVIEWDOCTORNAME_VCHR = objDR["interviewdoctorname"].ToString();
                    p_objVO.m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(objDR["INTERVIEWDATE_DAT"]);
                    p_objVO.m_strCREATEDOCTORID_CHR = objDR["CREATEDOCTORID_CHR"].ToString().Trim();
                    p_objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(objDR["CREATEDATE_DAT"]);
                    p_objVO.m_strNDB_VCHR = objDR["NDB_VCHR"].ToString().Trim();
                    p_objVO.m_strNT_VCHR = objDR["NT_VCHR"].ToString().Trim();
                    p_objVO.m_strNTT_VCHR = objDR["NTT_VCHR"].ToString().Trim();
                    p_objVO.m_strNQX_VCHR = objDR["NQX_VCHR"].ToString().Trim();
                    p_objVO.m_strNCGQT_VCHR = objDR["NCGQT_VCHR"].ToString().Trim();
                    p_objVO.m_strRESTPLACE_VCHR = objDR["RESTPLACE_VCHR"].ToString().Trim();
                    p_objVO.m_strREASONABLEGENERATION_CHR = objDR["REASONABLEGENERATION_CHR"].ToString().Trim();
                    p_objVO.m_strAMOUNTOFMENSTRUALBLEEDING_CHR = objDR["AMOUNTOFMENSTRUALBLEEDING_CHR"].ToString().Trim();
                    p_objVO.m_strALGOMENORRHEA_CHR = objDR["ALGOMENORRHEA_CHR"].ToString().Trim();
                    p_objVO.m_intMENSTRUALCYCLE_INT = objDR["MENSTRUALCYCLE_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["MENSTRUALCYCLE_INT"]);
                    p_objVO.m_strCHILDBEARINGHISOTRY_CHR = objDR["CHILDBEARINGHISOTRY_CHR"].ToString().Trim();
                    p_objVO.m_strCHILDBEARINGHISOTRYOTHER_VCHR = objDR["CHILDBEARINGHISOTRYOTHER_VCHR"].ToString().Trim();
                    p_objVO.m_strPREGNANCYABNORMALITY_CHR = objDR["PREGNANCYABNORMALITY_CHR"].ToString().Trim();
                    p_objVO.m_strPREGNANCYABNORMALITYOTHER_VCHR = objDR["PREGNANCYABNORMALITYOTHER_VCHR"].ToString().Trim();
                    // The value is read with Convert.ToSingle into a float field, so a fractional
                    // value such as 85.5 keeps its decimal part. NULL becomes 0f.
                    p_objVO.m_intMEANVOLUMOFREDBLOODCELL_INT = objDR["MEANVOLUMOFREDBLOODCELL_INT"] == System.DBNull.Value ? 0f : Convert.ToSingle(objDR["MEANVOLUMOFREDBLOODCELL_INT"]);
                    p_objVO.m_strURINEHCG_CHR = objDR["URINEHCG_CHR"].ToString().Trim();
                    p_objVO.m_strBLOODTYPE_CHR = objDR["BLOODTYPE_CHR"].ToString().Trim();
                    p_objVO.m_strHBSAG_CHR = objDR["HBSAG_CHR"].ToString().Trim();
                    p_objVO.m_strHIGHRISK_CHR = objDR["HIGHRISK_CHR"].ToString().Trim();
                    p_objVO.m_strHIGHRISKFACTOR_VCHR = objDR["HIGHRISKFACTOR_VCHR"].ToString().Trim();
                    p_objVO.m_intZJYZ_INT = objDR["ZJYZ_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["ZJYZ_INT"]);
                    // This column is copied as text into a string field, not parsed as a number. A
                    // NULL gives an empty string.
                    p_objVO.m_strJCYZ_INT = objDR["JCYZ_INT"].ToString().Trim();
                    // Every column in the SELECT list except lastmodifydoctorid_chr and
                    // lastmodifydate_dat is copied into the VO. Adding a column needs a change
                    // both here and in the SQL, or the name lookup throws.
                    p_objVO.m_strFOLLOWUPPEOPLE_VCHR = objDR["FOLLOWUPPEOPLE_VCHR"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                // The error is logged and not rethrown; lngRes is set to 0 and the out value to
                // null.
                lngRes = 0;
                p_objVO = null;
                // A new log writer is created for each error. The exception is recorded and not
                // rethrown, so the caller sees only the 0 return.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            // The return is 0 for empty input or any exception, the privilege result when that is
            // 0 or less, and otherwise the table service's result.
            return lngRes;
        }
        /// <summary>
        /// Returns every active later-visit record for the given resident code and yc_int, newest
        /// interview first. The guards, the privilege check and the error handling are the same as
        /// in m_lngGetFirstInterviewRecordSB.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAgainInterviewRecordSB(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPregCount, out clsAgainInterviewRecord_VO[] p_objVOArr)
        {
            // The out array starts as null, so it stays null on every early return, on an empty
            // result and on an exception. It is never an empty array.
            p_objVOArr = null;
            long lngRes = 0;
            // An empty code or a non-positive count returns 0 without querying, exactly as in the
            // first-visit lookup.
            if (string.IsNullOrEmpty(p_strInhabitantID) || p_intPregCount <= 0)
            {
                return lngRes;
            }
            // The privilege check names this method, so a caller's permission is checked per
            // method, not per class.
            lngRes = this.m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "m_lngGetAgainInterviewRecordSB");
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // One try covers the whole loop, so a bad value in any row discards all rows read so
            // far.
            try
            {
                //获取数据
                const string STR_Sql = @"select a.seqid_int,a.inhabitantcode_vchr,a.yc_int,a.yz_vchr,a.zs_vchr,a.gdgd_vchr,a.fw_vchr,a.txl_vchr,a.tz_vchr,a.xy_vchr,
                                            a.xhdbz_vchr,a.ndb_vchr,a.qtjc_vchr,a.fl_int,a.flyc_vchr,a.zd_vchr,a.zz_int,a.zzyy_vchr,a.zzjg_vchr,a.xcsfrq_dat,
                                            a.interviewdoctorid_chr,a.interviewdate_dat,a.createdoctorid_chr,a.createdate_dat,a.lastmodifydoctorid_chr,
                                            a.lastmodifydate_dat,a.followupmethod_vchr,a.timesofantepartumscreening_int,a.placeoflastantepartumscreening,
                                            a.dateoflastantepartumscreening,a.hivscreening_chr,a.syphilisscreening_chr,a.hbsagscreening_chr,
                                            a.antenatalscreening_chr,a.followuppeople_vchr,a.followuptime_int,c.lastname_vchr interviewdoctorname
                                    from   t_cs_againinterviewrecord a,t_bse_employee c
                                   where   a.interviewdoctorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_vchr = ?
                                     and   a.yc_int = ?
                                     and   a.status_int = 1 order by a.interviewdate_dat desc";
                // As above, the two parameters bind by position to the inhabitant code and yc_int
                // placeholders in the query.
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objService.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantID;
                objParams[1].Value = p_intPregCount;
                DataTable objTab = new DataTable();
                // The query orders rows by interviewdate_dat descending, so index 0 of the array
                // holds the most recent interview.
                lngRes = objService.lngGetDataTableWithParameters(STR_Sql, out objTab, objParams);
                objParams = null;
                objService.Dispose();
                objService = null;
                // A positive lngRes with zero rows leaves the array null rather than empty.
                if (lngRes > 0 && objTab.Rows.Count > 0)
                {
                    // The array is sized to the row count, and each slot is filled in query order,
                    // one VO per row.
                    p_objVOArr = new clsAgainInterviewRecord_VO[objTab.Rows.Count];
                    DataRow objDR;
                    for (int i = 0; i < objTab.Rows.Count; i++)
                    {
                        objDR = objTab.Rows[i];
                        p_objVOArr[i] = new clsAgainInterviewRecord_VO();
                        p_objVOArr[i].m_strINHABITANTCODE_VCHR = objDR["INHABITANTCODE_VCHR"].ToString();
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(objDR["SEQID_INT"]);
                        // YC_INT, FL_INT and ZZ_INT are converted without DBNull checks, unlike in
                        // the first-visit method. A NULL in any of them throws, and through the
                        // catch it empties the whole result.
                        p_objVOArr[i].m_intYC_INT = Convert.ToInt32(objDR["YC_INT"]);
                        p_objVOArr[i].m_strYZ_VCHR = objDR["YZ_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZS_VCHR = objDR["ZS_VCHR"].ToString().Trim();
                        // These text fields are copied without Trim, so trailing padding is kept,
                        // unlike QTJC_VCHR and the other trimmed fields.
                        p_objVOArr[i].m_strGDGD_VCHR = objDR["GDGD_VCHR"].ToString();
                        p_objVOArr[i].m_strFW_VCHR = objDR["FW_VCHR"].ToString();
                        p_objVOArr[i].m_strTXL_VCHR = objDR["TXL_VCHR"].ToString();
                        p_objVOArr[i].m_strTZ_VCHR = objDR["TZ_VCHR"].ToString();
                        p_objVOArr[i].m_strXY_VCHR = objDR["XY_VCHR"].ToString();
                        p_objVOArr[i].m_strXHDBZ_VCHR = objDR["XHDBZ_VCHR"].ToString();
                        p_objVOArr[i].m_strNDB_VCHR = objDR["NDB_VCHR"].ToString();
                        p_objVOArr[i].m_strQTJC_VCHR = objDR["QTJC_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_intFL_INT = Convert.ToInt32(objDR["FL_INT"]);
                        p_objVOArr[i].m_strFLYC_VCHR = objDR["FLYC_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZD_VCHR = objDR["ZD_VCHR"].ToString();
                        p_objVOArr[i].m_intZZ_INT = Convert.ToInt32(objDR["ZZ_INT"]);
                        p_objVOArr[i].m_strZZYY_VCHR = objDR["ZZYY_VCHR"].ToString().Trim();
                        p_objVOArr[i].m_strZZJG_VCHR = objDR["ZZJG_VCHR"].ToString().Trim();
                        // XCSFRQ_DAT has no DBNull check here. In the first-visit method a NULL in
                        // that column becomes DateTime.MinValue; here it throws.
                        p_objVOArr[i].m_dtmXCSFRQ_DAT = Convert.ToDateTime(objDR["XCSFRQ_DAT"]);
                        p_objVOArr[i].m_strINTERVIEWDOCTORID_CHR = objDR["INTERVIEWDOCTORID_CHR"].ToString();
                        p_objVOArr[i].m_strINTERVIEWDOCTORNAME_VCHR = objDR["interviewdoctorname"].ToString();
                        p_objVOArr[i].m_dtmINTERVIEWDATE_DAT = Convert.ToDateTime(objDR["INTERVIEWDATE_DAT"]);
                        p_objVOArr[i].m_strCREATEDOCTORID_CHR = objDR["CREATEDOCTORID_CHR"].ToString().Trim();
                        p_objVOArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(objDR["CREATEDATE_DAT"]);
                        p_objVOArr[i].m_strFOLLOWUPMETHOD_VCHR = objDR["FOLLOWUPMETHOD_VCHR"].ToString().Trim();
                        // A NULL in the screening count becomes 0.
                        p_objVOArr[i].m_intTIMESOFANTEPARTUMSCREENING_INT = objDR["TIMESOFANTEPARTUMSCREENING_INT"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["TIMESOFANTEPARTUMSCREENING_INT"]);
                        p_objVOArr[i].m_strPLACEOFLASTANTEPARTUMSCREENING = objDR["PLACEOFLASTANTEPARTUMSCREENING"].ToString().Trim();
                        // The column is read under its name without the _DAT suffix, while the VO
                        // field carries one. A NULL becomes DateTime.MinValue.
                        p_objVOArr[i].m_dtmDATEOFLASTANTEPARTUMSCREENING_DAT = objDR["DATEOFLASTANTEPARTUMSCREENING"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objDR["DATEOFLASTANTEPARTUMSCREENING"]);
                        p_objVOArr[i].m_strHIVSCREENING_CHR = objDR["HIVSCREENING_CHR"].ToString().Trim();
                        p_objVOArr[i].m_strSYPHILISSCREENING_CHR = objDR["SYPHILISSCREENING_CHR"].ToString().Trim();
                        p_objVOArr[i].m_strHBSAGSCREENING_CHR = objDR["HBSAGSCREENING_CHR"].ToString().Trim();
                        p_objVOArr[i].m_strANTENATALSCREENING_CHR = objDR["ANTENATALSCREENING_CHR"].ToString().Trim();
                        p_objVOArr[i].m_strFOLLOWUPPEOPLE_VCHR = objDR["FOLLOWUPPEOPLE_VCHR"].ToString().Trim();
						// The lower-case column name still matches, because DataRow column lookup
						// falls back to a case-insensitive match. A NULL gives 0.
						p_objVOArr[i].m_intFollowUpTime_int = objDR["followuptime_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["followuptime_int"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception clears the partly filled array and sets the result to 0, so the
                // caller never receives a mix of filled and empty slots.
                lngRes = 0;
                p_objVOArr = null;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            // The result has the same meaning as in the first-visit method. A positive value with
            // a null array means that no active record matched.
            return lngRes;
        }
    }
}
