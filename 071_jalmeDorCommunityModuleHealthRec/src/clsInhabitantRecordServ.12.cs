/*
 * Loads a resident's health check-up records and three related histories (hjalriria stays, family
 * beds and unplanned vaccinations), and returns them as four out arrays of value objects. An
 * empty-code test and a privilege check come first. The check-up query then acts as a gate: the
 * three history queries and the check-up mapping run only when it returns at least one row. Each
 * history table is mapped as soon as its query returns, and the check-up array is filled last from
 * the first table. One service instance, one parameter-array variable and one reused DataTable
 * variable serve all four queries, lngRes is overwritten at every step, and errors are logged and
 * turned into a 0 result instead of being thrown.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        //外部访问入口
        //获得健康检查保健记录
        [AutoComplete]
        public long m_lngGetCheckUpRecords(IPrincipal p_objPrincipal, string p_strInhabitantCode,
            out clsCheckUpRecord_VO[] p_objRecordArr, out clsInhjalririaHistory_VO[] p_objInhjalririaHistoryArr, out clsFamilyBedHistory_VO[] p_objFamilyBedHistoryArr, out clsUnLayOutVaccinate_VO[] p_objUnLayOutVaccinateArr)
        {
            // Out parameters must be definitely assigned before any return, including the two
            // early returns below. Setting them to null here also means that any array whose query
            // is skipped, fails or finds no rows reaches the caller as null, never as an empty
            // array.
            p_objRecordArr = null;
            p_objInhjalririaHistoryArr = null;
            p_objFamilyBedHistoryArr = null;
            p_objUnLayOutVaccinateArr = null;

            // Return value: 0 for an empty code, the privilege result when it is 0 or below,
            // 0 when loading fails, otherwise the result of the last query run.
            long lngRes = 0;
            // Everything from the empty-code test to the last mapping runs inside this one try, so
            // a failure in any query or conversion lands in the single catch below and no
            // exception reaches the caller.
            try
            {
                // Only null and the empty string stop here. A code made of spaces goes on to the
                // privilege check and the queries, where it matches only a resident stored with
                // that exact code.
                if (string.IsNullOrEmpty(p_strInhabitantCode))
                {
                    // lngRes is still 0 at this point, so the caller gets 0 with all four arrays
                    // null, and the privilege check is never made.
                    return lngRes;

                }
                // The class and method names are passed as literal strings, so renaming this class
                // or method leaves the privilege lookup keyed to the old names.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetCheckUpRecords");
                // A result of 0 or below means the check refused or failed. That value is returned
                // unchanged, and no query is run.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Reads only records with status_int = 1, newest check-up first. t_bse_employee is
                // joined twice, as b for the creating doctor and as c for the entry person. Both
                // joins use Oracle's (+) outer-join form, so a record whose employee ids match
                // nobody is still returned, with null names.
                string m_strSql = @"SELECT a.seqid_int, a.inhabitantcode_chr, a.checkupdate_dat, a.status_int, a.zz_vchr, a.zzqt_vchr, a.tw_int, a.mb_int, a.hx_int, a.ssy_int, a.szy_int,
a.sg_int, a.tz_int, a.yw_int, a.tzzs_int, a.tunw_int, a.ytwbz_int, a.lnrrzgn_int, a.zlzf_int,a.mzzfbz_int, a.lnrqgzt_int, a.yyzf_int, a.dlpl_int, a.mcdlsj_int,     
a.jcdlsj_int, a.dlfs_vchr, a.ysxg_vchr, a.xyzk_int, a.rxyl_int, a.ksxynl_int, a.jynl_int, a.yjpl_int, a.ryjl_int, a.sfjj_int, a.jjnl_int, a.ksyjnl_int, a.jynnsfczj_int,
a.yjzl_vchr, a.yjzlqt_vchr, a.zyblqk_int, a.jtzy_vchr, a.cysj_int, a.hxp_vchr, a.hxpfhcs_int, a.hxpfhcs_vchr, a.dw_vchr, a.dwfhcs_int, a.dwfhcs_vchr, a.sx_vchr,
a.sxfhcs_int, a.sxfhcs_vchr, a.kc_int, a.cl_chr, a.quec1_vchr, a.quec2_vchr, a.quec3_vchr, a.quec4_vchr, a.quc1_vchr, a.quc2_vchr, a.quc3_vchr, a.quc4_vchr,
a.clyc1_vchr, a.clyc2_vchr, a.clyc3_vchr, a.clyc4_vchr, a.yb_int, a.zysl_int, a.yysl_int, a.zyjzsl_int, a.yyjzsl_int, a.tl_int, a.ydgn_int, a.pf_int, a.pfqt_vchr,
a.gm_int, a.gmqt_vchr, a.lbj_int, a.lbjqt_vchr, a.tzx_int, a.hxy_int, a.hxyyc_vchr, a.ly_int, a.lyqt_vchr, a.xl_int, a.xl2_int, a.zy_int, a.zy_vchr,
a.yt_int, a.yt_vchr, a.bk_int, a.bk_vchr, a.gd_int, a.gd_vchr, a.pd_int, a.pd_vchr, a.ydxzy_int, a.ydxzy_vchr, a.xzsz_int, a.zbdmbd_int,
a.gmzz_int, a.gmzzqt_vchr, a.rx_vchr, a.rxqt_vchr, a.wy_int, a.wyyc_vchr, a.yd_int, a.ydyc_vchr, a.gj_int, a.gjyc_vchr, a.gt_int, a.gtyc_vchr, a.fj_int,
a.fjyc_vchr, a.qt_vchr, a.kfxt1_vchr, a.kfxt2_vchr, a.xhdb_vchr, a.bxb_vchr, a.xxb_vchr, a.xcgqt_vchr, a.ndb_vchr, a.nt_vchr, a.ntt_vchr, a.nqx_vchr,
a.ncgqt_vchr, a.nwlbdb_vchr, a.dbqx_int, a.xqgbzam_vchr, a.xqgczam_vchr, a.bdb_vchr, a.zdhs_vchr, a.jhdhs_vchr, a.xqjg_vchr, a.xnsd_vchr, a.xjnd_vchr,
a.xnnd_vchr, a.zdgc_vchr, a.gysz_vchr, a.xqdmdzdbdgc_vchr, a.xqgmdzdbdgc_vchr, a.thxhdb_int, a.yxgybmky_int, a.yand_int, a.yand_vchr, a.xdt_int, a.xdt_vchr,
a.xbxxp_int, a.xbxxp_vchr, a.bc_int, a.bc_vchr, a.gjtp_int, a.gjtp_vchr, a.fzjcqt_vchr, a.hpz_int, a.qxz_int, a.yxz_int, a.yinxz_int, a.tsz_int, a.srz_int, a.xyz_int, a.qyz_int, a.tbz_int,
a.nxgjb_vchr, a.nxgjbqt_vchr, a.szjb_vchr, a.szjbqt_vchr, a.xzjb_vchr, a.xzjbqt_vchr, a.xgjb_vchr, a.xgjbqt_vchr, a.ybjb_vchr, a.ybjbqt_vchr, a.sjxtjb_int,
a.sjxtjb_vchr, a.qtxtjb_int, a.qtxtjb_vchr, a.jkpj_int, a.yc1_vchr, a.yc2_vchr, a.yc3_vchr, a.yc4_vchr, a.jkzd_vchr, a.wxyskz_vchr, a.jtzmb_vchr, a.jyjzym_vchr,
a.wxyskzqt_vchr, a.createdoctorid_chr, a.createdate_dat, a.withct_int, a.withfzjc_int, a.entryperson_chr, a.ssyr_int, a.szyr_int, a.jtxwsj_int, a.mzbdxy_int,
a.mzbdxyts_int,a.lnrjkzt_int,a.lnrzlnl_int,a.dwwlys_vchr,a.wlfhcs_int,a.wlfhcs_vchr,
a.dwqtys_vchr,a.qtfhcs_int,a.qtfhcs_vchr,a.MZZFBZ_INT,
               c.lastname_vchr AS entrypersonname_vchr, b.lastname_vchr createdoctorname_vchr, a.healthinstructorysattitude_int, a.deptsdevelopment_vchr, a.clinicpharmacyuse_vchr, a.diseasetreatstatus_vchr,a.zysxfzwc_cn as ZXZFWC,a.jcsxfzxflxzy_cn as LXZY,a.jcsxfzzxsynl_cn as SYZY,a.jcsxfzzxlnl_cn as YNYZY,a.jcsxfzzxzyl_cn as JJZY,a.jcsxfzzxyjl_cn as YJZY,a.jcsxfzhzdbsl_cn as JDZY,a.jcsxfjwhjzylb_cn as GRZYLB,a.jcsxflljklx_cn  as LLJKLX,a.jcsxfsjcpldjs_cn  as TNBSJCZD     From t_cs_checkuprecord a, t_bse_employee b, t_bse_employee c
              WHERE a.createdoctorid_chr = b.empid_chr(+)
                AND a.entryperson_chr = c.empid_chr(+) and a.inhabitantcode_chr = ?
                AND a.status_int = 1 order by a.checkupdate_dat Desc";
                // This one service instance runs all four queries of the call.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Creates one parameter for the single ? placeholder. Parameters bind by position,
                // so objParams[0] feeds the first ? in the text.
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInhabitantCode;
                // Set to null before it is passed by ref. After the call dtbRes may still be null,
                // which the test below checks before reading Rows.
                DataTable dtbRes = null;
                // The check-up rows stay in dtbRes until the very end, while the three later
                // queries use dtbRes1. The two tables must stay separate because the check-up
                // array is built last, from this first result.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dtbRes, objParams);
                // This gate decides whether anything else loads. For a resident with history rows
                // but no status 1 check-up, this query returns zero rows and the block is skipped.
                // All four arrays then stay null even though the history tables hold data, and
                // lngRes keeps this query's own result.
                if (lngRes > 0 && dtbRes != null && dtbRes.Rows.Count > 0)
                {
                    #region 查询健康档案纸质既住导入记录
                    // The second branch builds stays from the inpatient registration tables, so
                    // those rows carry seqid_int 0 and do not exist in t_cs_inhjalririahistory. Its
                    // outer join to t_cs_checkuprecord has no status filter, so each registration
                    // repeats once per check-up record of the resident. For example, 2
                    // registrations and 3 check-ups give 6 rows, told apart by mainseqid_int. The
                    // final order by sorts both branches together by admission date.
                    m_strSql = @"select seqid_int,
       inhabitantcode_chr,
       inpatientid_vchr,
       inhjalririadate_dat,
       outhjalririadate_dat,
       reason_vchr,
       hjalririaname_vchr,
       mainseqid_int,
       checkupdate_dat,
       status_int
  from t_cs_inhjalririahistory
 where inhabitantcode_chr = ?
   and status_int = 1
union all
select 0 as seqid_int,
       q.inhabitantcode_chr as inhabitantcode_chr,
       w.inpatientid_chr as inpatientid_vchr,
       w.inpatient_dat as inhjalririadate_dat,
       r.outhjalriria_dat as outhjalririadate_dat,
       r.diagnose_vchr as reason_vchr,
       h.hjalriria_name_chr as hjalririaname_vchr,
       t.seqid_int as mainseqid_int,
       t.checkupdate_dat as checkupdate_dat,
       t.status_int
  from t_cs_inhabitantrecord_new q,
       t_opr_bih_register        w,
       t_opr_bih_leave           r,
       t_cs_checkuprecord        t,
       t_bse_hjalririainfo        h
 where q.patientid_chr = w.patientid_chr
   and w.registerid_chr = r.registerid_chr(+)
   and q.inhabitantcode_chr = t.inhabitantcode_chr(+)
   and q.inhabitantcode_chr = ?
 order by inhjalririadate_dat
";
                    // Cleared before CreateDatabaseParameter is called again. Two parameters are
                    // requested because the union has one ? in each branch, and both are given the
                    // same inhabitant code.
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strInhabitantCode;
                    objParams[1].Value = p_strInhabitantCode;
                    DataTable dtbRes1 = null;
                    // dtrRes1 is shared as the current-row variable by all four mapping loops,
                    // including the check-up loop at the end.
                    DataRow dtrRes1 = null;
                    // lngRes is overwritten here, so the outcome of the check-up query no longer
                    // decides what the method returns.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dtbRes1, objParams);
                    // If this query fails or finds nothing, the stay array stays null and the
                    // method goes on to the family-bed query. A failure here does not stop the
                    // later loads.
                    if (lngRes > 0 && dtbRes1.Rows.Count > 0)
                    {
                        // The array is sized to the union's total row count. Rows from both
                        // branches, including the repeated registration rows, each become their
                        // own VO, in admission-date order.
                        p_objInhjalririaHistoryArr = new clsInhjalririaHistory_VO[dtbRes1.Rows.Count];
                        for (int i = 0; i < dtbRes1.Rows.Count; i++)
                        {
                            dtrRes1 = dtbRes1.Rows[i];
                            p_objInhjalririaHistoryArr[i] = new clsInhjalririaHistory_VO();
                            // Neither id column has a null guard. Convert.ToInt64 on a DBNull
                            // object throws, and the catch then ends the whole load.
                            p_objInhjalririaHistoryArr[i].m_lngSEQID_INT = Convert.ToInt64(dtrRes1["seqid_int"]);
                            p_objInhjalririaHistoryArr[i].m_lngMAINSEQID_INT = Convert.ToInt64(dtrRes1["mainseqid_int"]);
                            p_objInhjalririaHistoryArr[i].m_strINHABITANTCODE_CHR = dtrRes1["inhabitantcode_chr"].ToString();
                            // A null date turns into an empty string through ToString, and this
                            // test maps it to DateTime.MinValue instead of handing DBNull to
                            // Convert.ToDateTime.
                            p_objInhjalririaHistoryArr[i].m_dtmCHECKUPDATE_DAT = (dtrRes1["checkupdate_dat"].ToString() == "" ? DateTime.MinValue : Convert.ToDateTime(dtrRes1["checkupdate_dat"]));
                            p_objInhjalririaHistoryArr[i].m_dtmINHJALRIRIADATE_DAT = (dtrRes1["inhjalririadate_dat"].ToString() == "" ? DateTime.MinValue : Convert.ToDateTime(dtrRes1["inhjalririadate_dat"]));
                            // In the registration branch, a stay with no t_opr_bih_leave row gets
                            // a null discharge date from the (+) join. That date arrives here as
                            // DateTime.MinValue, which then marks a stay with no discharge
                            // recorded.
                            p_objInhjalririaHistoryArr[i].m_dtmOUTHJALRIRIADATE_DAT = (dtrRes1["outhjalririadate_dat"].ToString() == "" ? DateTime.MinValue : Convert.ToDateTime(dtrRes1["outhjalririadate_dat"]));
                            // Text columns are copied with ToString, so a null becomes an empty
                            // string rather than null.
                            p_objInhjalririaHistoryArr[i].m_strREASON_VCHR = dtrRes1["reason_vchr"].ToString();
                            p_objInhjalririaHistoryArr[i].m_strHJALRIRIANAME_VCHR = dtrRes1["hjalririaname_vchr"].ToString();
                            p_objInhjalririaHistoryArr[i].m_strINPATIENTID_VCHR = dtrRes1["inpatientid_vchr"].ToString();
                        }
                    }
                    #endregion

                    #region 查询纸质病床导入记录
                    // Family-bed rows come back grouped by check-up, newest check-up first, and
                    // within one check-up by bed creation date, oldest first. For example, beds
                    // created on day 3 and day 9 under a check-up dated day 20 come before any bed
                    // under a check-up dated day 10.
                    m_strSql = @"select seqid_int, mainseqid_int, inhabitantcode_chr, checkupdate_dat, status_int, createbeddate_dat, deletebeddate_dat, reason_vchr, 
                                        hjalririaname_vchr, inpatientid_vchr 
                                    from t_cs_familybedhistory 
                                    where inhabitantcode_chr = ? and status_int = 1
                                    order by checkupdate_dat desc,createbeddate_dat";
                    // Reset to a one-parameter array because the previous query left two
                    // parameters in objParams.
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = p_strInhabitantCode;
                    // Reset to null before it is passed by ref, so the stay table from the
                    // previous query is not handed into this one.
                    dtbRes1 = null;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dtbRes1, objParams);
                    // As with the stays, a failed or empty result leaves this array null and the
                    // vaccination query still runs.
                    if (lngRes > 0 && dtbRes1.Rows.Count > 0)
                    {
                        p_objFamilyBedHistoryArr = new clsFamilyBedHistory_VO[dtbRes1.Rows.Count];
                        for (int i = 0; i < dtbRes1.Rows.Count; i++)
                        {
                            dtrRes1 = dtbRes1.Rows[i];
                            p_objFamilyBedHistoryArr[i] = new clsFamilyBedHistory_VO();
                            p_objFamilyBedHistoryArr[i].m_lngSEQID_INT = Convert.ToInt64(dtrRes1["seqid_int"]);
                            p_objFamilyBedHistoryArr[i].m_lngMAINSEQID_INT = Convert.ToInt64(dtrRes1["mainseqid_int"]);
                            p_objFamilyBedHistoryArr[i].m_strINHABITANTCODE_CHR = dtrRes1["inhabitantcode_chr"].ToString();
                            // Unlike the hjalriria-stay dates, the check-up and creation dates have
                            // no null guard; a null delete date, for a bed still open, becomes
                            // DateTime.MinValue. A null in the other two throws and ends the whole
                            // load in the catch below, after the hjalriria-stay array has already
                            // been set.
                            p_objFamilyBedHistoryArr[i].m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(dtrRes1["checkupdate_dat"]);
                            p_objFamilyBedHistoryArr[i].m_dtmCREATEBEDDATE_DAT = Convert.ToDateTime(dtrRes1["createbeddate_dat"]);
                            p_objFamilyBedHistoryArr[i].m_dtmDELETEBEDDATE_DAT = (dtrRes1["deletebeddate_dat"].ToString() == "" ? DateTime.MinValue : Convert.ToDateTime(dtrRes1["deletebeddate_dat"]));
                            p_objFamilyBedHistoryArr[i].m_strREASON_VCHR = dtrRes1["reason_vchr"].ToString();
                            p_objFamilyBedHistoryArr[i].m_strHJALRIRIANAME_VCHR = dtrRes1["hjalririaname_vchr"].ToString();
                            p_objFamilyBedHistoryArr[i].m_strINPATIENTID_VCHR = dtrRes1["inpatientid_vchr"].ToString();

                        }
                    }
                    #endregion

                    #region 查询纸质计划外免疫接种导入记录

                    // There is no order by, so vaccination rows come back in whatever order the
                    // database returns, and the array keeps that order.
                    m_strSql = @"select seqid_int, mainseqid_int, inhabitantcode_chr, checkupdate_dat, status_int, name_vchr, date_dat, hjalririaname_vchr
                                    from t_cs_unlayoutvaccinate
                                    where inhabitantcode_chr = ? and status_int = 1";
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = p_strInhabitantCode;
                    dtbRes1 = null;
                    // This is the last query. If it returns 0 or less, that value becomes the
                    // method's result even though the check-ups below are still mapped and
                    // p_objRecordArr is filled.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dtbRes1, objParams);
                    if (lngRes > 0 && dtbRes1.Rows.Count > 0)
                    {
                        p_objUnLayOutVaccinateArr = new clsUnLayOutVaccinate_VO[dtbRes1.Rows.Count];
                        for (int i = 0; i < dtbRes1.Rows.Count; i++)
                        {
                            dtrRes1 = dtbRes1.Rows[i];
                            p_objUnLayOutVaccinateArr[i] = new clsUnLayOutVaccinate_VO();
                            // The vaccination ids are read with the same unguarded Convert.ToInt64
                            // as the other history arrays.
                            p_objUnLayOutVaccinateArr[i].m_lngSEQID_INT = Convert.ToInt64(dtrRes1["seqid_int"]);
                            p_objUnLayOutVaccinateArr[i].m_lngMAINSEQID_INT = Convert.ToInt64(dtrRes1["mainseqid_int"]);
                            p_objUnLayOutVaccinateArr[i].m_strINHABITANTCODE_CHR = dtrRes1["inhabitantcode_chr"].ToString();
                            // Neither checkupdate_dat nor date_dat has a null guard here. A null
                            // in either one throws, leaving the stay and bed arrays set and
                            // p_objRecordArr still null.
                            p_objUnLayOutVaccinateArr[i].m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(dtrRes1["checkupdate_dat"]);
                            p_objUnLayOutVaccinateArr[i].m_strNAME_VCHR = dtrRes1["name_vchr"].ToString();
                            p_objUnLayOutVaccinateArr[i].m_dtmDATE_DAT = Convert.ToDateTime(dtrRes1["date_dat"]);
                            p_objUnLayOutVaccinateArr[i].m_strHJALRIRIANAME_VCHR = dtrRes1["hjalririaname_vchr"].ToString();
                        }
                    }
                    #endregion

                    // The check-up array is allocated only here, after all three history loads. A
                    // throw in any of those loads therefore leaves p_objRecordArr null, while the
                    // history arrays already built are kept.
                    p_objRecordArr = new clsCheckUpRecord_VO[dtbRes.Rows.Count];
                    clsCheckUpRecord_VO objVO = null;
                    // Rows are mapped in query order, so p_objRecordArr[0] is the most recent
                    // check-up.
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        // Only SEQID_INT is read through dtrRes1. The rest of the loop indexes
                        // dtbRes.Rows[i] directly, which is the same row.
                        dtrRes1 = dtbRes.Rows[i];
                        objVO = new clsCheckUpRecord_VO();
                        // Only this first column and the block of columns from SSYR_INT onward are
                        // guarded against DBNull. Here a null SEQID_INT falls back to 0.
                        objVO.m_lngSEQID_INT = dtrRes1["SEQID_INT"] != DBNull.Value ? Convert.ToInt64(dtrRes1["SEQID_INT"]):0;
                        objVO.m_strINHABITANTCODE_CHR = dtbRes.Rows[i]["INHABITANTCODE_CHR"].ToString();
                        // Convert.ToDateTime throws on DBNull, so a record with a null check-up
                        // date fails the whole load.
                        objVO.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(dtbRes.Rows[i]["CHECKUPDATE_DAT"]);
                        // Numeric columns are turned into strings and parsed back; a stored 12
                        // becomes "12" and then 12. DBNull becomes an empty string, and parsing ""
                        // throws FormatException, so a null in any unguarded numeric column fails
                        // the load. status_int is always 1 here because of the query filter.
                        objVO.m_intSTATUS_INT = Convert.ToInt32(dtbRes.Rows[i]["STATUS_INT"].ToString());
                        objVO.m_strZZ_VCHR = dtbRes.Rows[i]["ZZ_VCHR"].ToString();
                        objVO.m_strZZQT_VCHR = dtbRes.Rows[i]["ZZQT_VCHR"].ToString();
                        // ToSingle parses with the current culture, the same culture that ToString
                        // used, so a stored 36.5 comes back as 36.5f.
                        objVO.m_fltTW_INT = Convert.ToSingle(dtbRes.Rows[i]["TW_INT"].ToString());
                        objVO.m_intMB_INT = Convert.ToInt32(dtbRes.Rows[i]["MB_INT"].ToString());
                        objVO.m_intHX_INT = Convert.ToInt32(dtbRes.Rows[i]["HX_INT"].ToString());
                        objVO.m_intSSY_INT = Convert.ToInt32(dtbRes.Rows[i]["SSY_INT"].ToString());
                        objVO.m_intSZY_INT = Convert.ToInt32(dtbRes.Rows[i]["SZY_INT"].ToString());
                        // SG, YW, TUNW and RYJL are parsed as Single even though their fields
                        // carry an int prefix. The field types accept a float, so a stored 172.5
                        // keeps its fraction.
                        objVO.m_intSG_INT = Convert.ToSingle(dtbRes.Rows[i]["SG_INT"].ToString());
                        objVO.m_fltTZ_INT = Convert.ToSingle(dtbRes.Rows[i]["TZ_INT"].ToString());
                        objVO.m_intYW_INT = Convert.ToSingle(dtbRes.Rows[i]["YW_INT"].ToString());
                        objVO.m_fltTZZS_INT = Convert.ToSingle(dtbRes.Rows[i]["TZZS_INT"].ToString());
                        objVO.m_intTUNW_INT = Convert.ToSingle(dtbRes.Rows[i]["TUNW_INT"].ToString());
                        objVO.m_fltYTWBZ_INT = Convert.ToSingle(dtbRes.Rows[i]["YTWBZ_INT"].ToString());
                        objVO.m_intLNRRZGN_INT = Convert.ToInt32(dtbRes.Rows[i]["LNRRZGN_INT"].ToString());
                        objVO.m_fltZLZF_INT = Convert.ToSingle(dtbRes.Rows[i]["ZLZF_INT"].ToString());
                        objVO.m_intLNRQGZT_INT = Convert.ToInt32(dtbRes.Rows[i]["LNRQGZT_INT"].ToString());
                        objVO.m_fltYYZF_INT = Convert.ToSingle(dtbRes.Rows[i]["YYZF_INT"].ToString());
                        objVO.m_intDLPL_INT = Convert.ToInt32(dtbRes.Rows[i]["DLPL_INT"].ToString());
                        objVO.m_intMCDLSJ_INT = Convert.ToInt32(dtbRes.Rows[i]["MCDLSJ_INT"].ToString());
                        // JCDLSJ_INT is parsed with ToDecimal into a decimal field, so a value
                        // such as 0.1 stays exact instead of becoming a float approximation.
                        objVO.m_dclJCDLSJ_DCL = Convert.ToDecimal(dtbRes.Rows[i]["JCDLSJ_INT"].ToString());
                        objVO.m_strDLFS_VCHR = dtbRes.Rows[i]["DLFS_VCHR"].ToString();
                        objVO.m_strYSXG_VCHR = dtbRes.Rows[i]["YSXG_VCHR"].ToString();
                        objVO.m_intXYZK_INT = Convert.ToInt32(dtbRes.Rows[i]["XYZK_INT"].ToString());
                        objVO.m_intRXYL_INT = Convert.ToInt32(dtbRes.Rows[i]["RXYL_INT"].ToString());
                        objVO.m_intKSXYNL_INT = Convert.ToInt32(dtbRes.Rows[i]["KSXYNL_INT"].ToString());
                        objVO.m_intJYNL_INT = Convert.ToInt32(dtbRes.Rows[i]["JYNL_INT"].ToString());
                        objVO.m_intYJPL_INT = Convert.ToInt32(dtbRes.Rows[i]["YJPL_INT"].ToString());
                        objVO.m_intRYJL_INT = Convert.ToSingle(dtbRes.Rows[i]["RYJL_INT"].ToString());
                        objVO.m_intSFJJ_INT = Convert.ToInt32(dtbRes.Rows[i]["SFJJ_INT"].ToString());
                        objVO.m_intJJNL_INT = Convert.ToInt32(dtbRes.Rows[i]["JJNL_INT"].ToString());
                        objVO.m_intKSYJNL_INT = Convert.ToInt32(dtbRes.Rows[i]["KSYJNL_INT"].ToString());
                        objVO.m_intJYNNSFCZJ_INT = Convert.ToInt32(dtbRes.Rows[i]["JYNNSFCZJ_INT"].ToString());
                        objVO.m_strYJZL_VCHR = dtbRes.Rows[i]["YJZL_VCHR"].ToString();
                        objVO.m_strYJZLQT_VCHR = dtbRes.Rows[i]["YJZLQT_VCHR"].ToString();
                        objVO.m_intZYBLQK_INT = Convert.ToInt32(dtbRes.Rows[i]["ZYBLQK_INT"].ToString());
                        objVO.m_strJTZY_VCHR = dtbRes.Rows[i]["JTZY_VCHR"].ToString();
                        objVO.m_intCYSJ_INT = Convert.ToInt32(dtbRes.Rows[i]["CYSJ_INT"].ToString());
                        objVO.m_strHXP_VCHR = dtbRes.Rows[i]["HXP_VCHR"].ToString();
                        objVO.m_intHXPFHCS_INT = Convert.ToInt32(dtbRes.Rows[i]["HXPFHCS_INT"].ToString());
                        objVO.m_strHXPFHCS_VCHR = dtbRes.Rows[i]["HXPFHCS_VCHR"].ToString();
                        objVO.m_strDW_VCHR = dtbRes.Rows[i]["DW_VCHR"].ToString();
                        objVO.m_intDWFHCS_INT = Convert.ToInt32(dtbRes.Rows[i]["DWFHCS_INT"].ToString());
                        objVO.m_strDWFHCS_VCHR = dtbRes.Rows[i]["DWFHCS_VCHR"].ToString();
                        objVO.m_strSX_VCHR = dtbRes.Rows[i]["SX_VCHR"].ToString();
                        objVO.m_intSXFHCS_INT = Convert.ToInt32(dtbRes.Rows[i]["SXFHCS_INT"].ToString());
                        objVO.m_strSXFHCS_VCHR = dtbRes.Rows[i]["SXFHCS_VCHR"].ToString();
                        objVO.m_intKC_INT = Convert.ToInt32(dtbRes.Rows[i]["KC_INT"].ToString());
                        objVO.m_strCL_CHR = dtbRes.Rows[i]["CL_CHR"].ToString();
                        objVO.m_strQUEC1_VCHR = dtbRes.Rows[i]["QUEC1_VCHR"].ToString();
                        objVO.m_strQUEC2_VCHR = dtbRes.Rows[i]["QUEC2_VCHR"].ToString();
                        objVO.m_strQUEC3_VCHR = dtbRes.Rows[i]["QUEC3_VCHR"].ToString();
                        objVO.m_strQUEC4_VCHR = dtbRes.Rows[i]["QUEC4_VCHR"].ToString();
                        objVO.m_strQUC1_VCHR = dtbRes.Rows[i]["QUC1_VCHR"].ToString();
                        objVO.m_strQUC2_VCHR = dtbRes.Rows[i]["QUC2_VCHR"].ToString();
                        objVO.m_strQUC3_VCHR = dtbRes.Rows[i]["QUC3_VCHR"].ToString();
                        objVO.m_strQUC4_VCHR = dtbRes.Rows[i]["QUC4_VCHR"].ToString();
                        objVO.m_strCLYC1_VCHR = dtbRes.Rows[i]["CLYC1_VCHR"].ToString();
                        objVO.m_strCLYC2_VCHR = dtbRes.Rows[i]["CLYC2_VCHR"].ToString();
                        objVO.m_strCLYC3_VCHR = dtbRes.Rows[i]["CLYC3_VCHR"].ToString();
                        objVO.m_strCLYC4_VCHR = dtbRes.Rows[i]["CLYC4_VCHR"].ToString();
                        objVO.m_intYB_INT = Convert.ToInt32(dtbRes.Rows[i]["YB_INT"].ToString());
                        objVO.m_fltZYSL_INT = Convert.ToSingle(dtbRes.Rows[i]["ZYSL_INT"].ToString());
                        objVO.m_fltYYSL_INT = Convert.ToSingle(dtbRes.Rows[i]["YYSL_INT"].ToString());
                        objVO.m_fltZYJZSL_INT = Convert.ToSingle(dtbRes.Rows[i]["ZYJZSL_INT"].ToString());
                        objVO.m_fltYYJZSL_INT = Convert.ToSingle(dtbRes.Rows[i]["YYJZSL_INT"].ToString());
                        objVO.m_intTL_INT = Convert.ToInt32(dtbRes.Rows[i]["TL_INT"].ToString());
                        objVO.m_intYDGN_INT = Convert.ToInt32(dtbRes.Rows[i]["YDGN_INT"].ToString());
                        objVO.m_intPF_INT = Convert.ToInt32(dtbRes.Rows[i]["PF_INT"].ToString());
                        objVO.m_strPFQT_VCHR = dtbRes.Rows[i]["PFQT_VCHR"].ToString();
                        objVO.m_intGM_INT = Convert.ToInt32(dtbRes.Rows[i]["GM_INT"].ToString());
                        objVO.m_strGMQT_VCHR = dtbRes.Rows[i]["GMQT_VCHR"].ToString();
                        objVO.m_intLBJ_INT = Convert.ToInt32(dtbRes.Rows[i]["LBJ_INT"].ToString());
                        objVO.m_strLBJQT_VCHR = dtbRes.Rows[i]["LBJQT_VCHR"].ToString();
                        objVO.m_intTZX_INT = Convert.ToInt32(dtbRes.Rows[i]["TZX_INT"].ToString());
                        objVO.m_intHXY_INT = Convert.ToInt32(dtbRes.Rows[i]["HXY_INT"].ToString());
                        objVO.m_strHXYYC_VCHR = dtbRes.Rows[i]["HXYYC_VCHR"].ToString();
                        objVO.m_intLY_INT = Convert.ToInt32(dtbRes.Rows[i]["LY_INT"].ToString());
                        objVO.m_strLYQT_VCHR = dtbRes.Rows[i]["LYQT_VCHR"].ToString();
                        objVO.m_intXL_INT = Convert.ToInt32(dtbRes.Rows[i]["XL_INT"].ToString());
                        objVO.m_intXL2_INT = Convert.ToInt32(dtbRes.Rows[i]["XL2_INT"].ToString());
                        objVO.m_intZY_INT = Convert.ToInt32(dtbRes.Rows[i]["ZY_INT"].ToString());
                        objVO.m_strZY_VCHR = dtbRes.Rows[i]["ZY_VCHR"].ToString();
                        objVO.m_intYT_INT = Convert.ToInt32(dtbRes.Rows[i]["YT_INT"].ToString());
                        objVO.m_strYT_VCHR = dtbRes.Rows[i]["YT_VCHR"].ToString();
                        objVO.m_intBK_INT = Convert.ToInt32(dtbRes.Rows[i]["BK_INT"].ToString());
                        objVO.m_strBK_VCHR = dtbRes.Rows[i]["BK_VCHR"].ToString();
                        objVO.m_intGD_INT = Convert.ToInt32(dtbRes.Rows[i]["GD_INT"].ToString());
                        objVO.m_strGD_VCHR = dtbRes.Rows[i]["GD_VCHR"].ToString();
                        objVO.m_intPD_INT = Convert.ToInt32(dtbRes.Rows[i]["PD_INT"].ToString());
                        objVO.m_strPD_VCHR = dtbRes.Rows[i]["PD_VCHR"].ToString();
                        objVO.m_intYDXZY_INT = Convert.ToInt32(dtbRes.Rows[i]["YDXZY_INT"].ToString());
                        objVO.m_strYDXZY_VCHR = dtbRes.Rows[i]["YDXZY_VCHR"].ToString();
                        objVO.m_intXZSZ_INT = Convert.ToInt32(dtbRes.Rows[i]["XZSZ_INT"].ToString());
                        objVO.m_intZBDMBD_INT = Convert.ToInt32(dtbRes.Rows[i]["ZBDMBD_INT"].ToString());
                        objVO.m_intGMZZ_INT = Convert.ToInt32(dtbRes.Rows[i]["GMZZ_INT"].ToString());
                        objVO.m_strGMZZQT_VCHR = dtbRes.Rows[i]["GMZZQT_VCHR"].ToString();
                        objVO.m_strRX_VCHR = dtbRes.Rows[i]["RX_VCHR"].ToString();
                        objVO.m_strRXQT_VCHR = dtbRes.Rows[i]["RXQT_VCHR"].ToString();
                        objVO.m_intWY_INT = Convert.ToInt32(dtbRes.Rows[i]["WY_INT"].ToString());
                        objVO.m_strWYYC_VCHR = dtbRes.Rows[i]["WYYC_VCHR"].ToString();
                        objVO.m_intYD_INT = Convert.ToInt32(dtbRes.Rows[i]["YD_INT"].ToString());
                        objVO.m_strYDYC_VCHR = dtbRes.Rows[i]["YDYC_VCHR"].ToString();
                        objVO.m_intGJ_INT = Convert.ToInt32(dtbRes.Rows[i]["GJ_INT"].ToString());
                        objVO.m_strGJYC_VCHR = dtbRes.Rows[i]["GJYC_VCHR"].ToString();
                        objVO.m_intGT_INT = Convert.ToInt32(dtbRes.Rows[i]["GT_INT"].ToString());
                        objVO.m_strGTYC_VCHR = dtbRes.Rows[i]["GTYC_VCHR"].ToString();
                        objVO.m_intFJ_INT = Convert.ToInt32(dtbRes.Rows[i]["FJ_INT"].ToString());
                        objVO.m_strFJYC_VCHR = dtbRes.Rows[i]["FJYC_VCHR"].ToString();
                        objVO.m_strQT_VCHR = dtbRes.Rows[i]["QT_VCHR"].ToString();
                        objVO.m_strKFXT1_VCHR = dtbRes.Rows[i]["KFXT1_VCHR"].ToString();
                        objVO.m_strKFXT2_VCHR = dtbRes.Rows[i]["KFXT2_VCHR"].ToString();
                        objVO.m_strXHDB_VCHR = dtbRes.Rows[i]["XHDB_VCHR"].ToString();
                        objVO.m_strBXB_VCHR = dtbRes.Rows[i]["BXB_VCHR"].ToString();
                        objVO.m_strXXB_VCHR = dtbRes.Rows[i]["XXB_VCHR"].ToString();
                        objVO.m_strXCGQT_VCHR = dtbRes.Rows[i]["XCGQT_VCHR"].ToString();
                        objVO.m_strNDB_VCHR = dtbRes.Rows[i]["NDB_VCHR"].ToString();
                        objVO.m_strNT_VCHR = dtbRes.Rows[i]["NT_VCHR"].ToString();
                        objVO.m_strNTT_VCHR = dtbRes.Rows[i]["NTT_VCHR"].ToString();
                        objVO.m_strNQX_VCHR = dtbRes.Rows[i]["NQX_VCHR"].ToString();
                        objVO.m_strNCGQT_VCHR = dtbRes.Rows[i]["NCGQT_VCHR"].ToString();
                        objVO.m_strNWLBDB_VCHR = dtbRes.Rows[i]["NWLBDB_VCHR"].ToString();
                        objVO.m_intDBQX_INT = Convert.ToInt32(dtbRes.Rows[i]["DBQX_INT"].ToString());
                        objVO.m_strXQGBZAM_VCHR = dtbRes.Rows[i]["XQGBZAM_VCHR"].ToString();
                        objVO.m_strXQGCZAM_VCHR = dtbRes.Rows[i]["XQGCZAM_VCHR"].ToString();
                        objVO.m_strBDB_VCHR = dtbRes.Rows[i]["BDB_VCHR"].ToString();
                        objVO.m_strZDHS_VCHR = dtbRes.Rows[i]["ZDHS_VCHR"].ToString();
                        objVO.m_strJHDHS_VCHR = dtbRes.Rows[i]["JHDHS_VCHR"].ToString();
                        objVO.m_strXQJG_VCHR = dtbRes.Rows[i]["XQJG_VCHR"].ToString();
                        objVO.m_strXNSD_VCHR = dtbRes.Rows[i]["XNSD_VCHR"].ToString();
                        objVO.m_strXJND_VCHR = dtbRes.Rows[i]["XJND_VCHR"].ToString();
                        objVO.m_strXNND_VCHR = dtbRes.Rows[i]["XNND_VCHR"].ToString();
                        objVO.m_strZDGC_VCHR = dtbRes.Rows[i]["ZDGC_VCHR"].ToString();
                        objVO.m_strGYSZ_VCHR = dtbRes.Rows[i]["GYSZ_VCHR"].ToString();
                        objVO.m_strXQDMDZDBDGC_VCHR = dtbRes.Rows[i]["XQDMDZDBDGC_VCHR"].ToString();
                        objVO.m_strXQGMDZDBDGC_VCHR = dtbRes.Rows[i]["XQGMDZDBDGC_VCHR"].ToString();
                        // THXHDB_INT is another Single parse, so any fractional part is kept.
                        objVO.m_fltTHXHDB_INT = Convert.ToSingle(dtbRes.Rows[i]["THXHDB_INT"].ToString());
                        objVO.m_intYXGYBMKY_INT = Convert.ToInt32(dtbRes.Rows[i]["YXGYBMKY_INT"].ToString());
                        objVO.m_intYAND_INT = Convert.ToInt32(dtbRes.Rows[i]["YAND_INT"].ToString());
                        objVO.m_strYAND_VCHR = dtbRes.Rows[i]["YAND_VCHR"].ToString();
                        objVO.m_intXDT_INT = Convert.ToInt32(dtbRes.Rows[i]["XDT_INT"].ToString());
                        objVO.m_strXDT_VCHR = dtbRes.Rows[i]["XDT_VCHR"].ToString();
                        objVO.m_intXBXXP_INT = Convert.ToInt32(dtbRes.Rows[i]["XBXXP_INT"].ToString());
                        objVO.m_strXBXXP_VCHR = dtbRes.Rows[i]["XBXXP_VCHR"].ToString();
                        objVO.m_intBC_INT = Convert.ToInt32(dtbRes.Rows[i]["BC_INT"].ToString());
                        objVO.m_strBC_VCHR = dtbRes.Rows[i]["BC_VCHR"].ToString();
                        objVO.m_intGJTP_INT = Convert.ToInt32(dtbRes.Rows[i]["GJTP_INT"].ToString());
                        objVO.m_strGJTP_VCHR = dtbRes.Rows[i]["GJTP_VCHR"].ToString();
                        objVO.m_strFZJCQT_VCHR = dtbRes.Rows[i]["FZJCQT_VCHR"].ToString();
                        objVO.m_intHPZ_INT = Convert.ToInt32(dtbRes.Rows[i]["HPZ_INT"].ToString());
                        objVO.m_intQXZ_INT = Convert.ToInt32(dtbRes.Rows[i]["QXZ_INT"].ToString());
                        objVO.m_intYXZ_INT = Convert.ToInt32(dtbRes.Rows[i]["YXZ_INT"].ToString());
                        objVO.m_intYINXZ_INT = Convert.ToInt32(dtbRes.Rows[i]["YINXZ_INT"].ToString());
                        objVO.m_intTSZ_INT = Convert.ToInt32(dtbRes.Rows[i]["TSZ_INT"].ToString());
                        objVO.m_intSRZ_INT = Convert.ToInt32(dtbRes.Rows[i]["SRZ_INT"].ToString());
                        objVO.m_intXYZ_INT = Convert.ToInt32(dtbRes.Rows[i]["XYZ_INT"].ToString());
                        objVO.m_intQYZ_INT = Convert.ToInt32(dtbRes.Rows[i]["QYZ_INT"].ToString());
                        objVO.m_intTBZ_INT = Convert.ToInt32(dtbRes.Rows[i]["TBZ_INT"].ToString());
                        objVO.m_strNXGJB_VCHR = dtbRes.Rows[i]["NXGJB_VCHR"].ToString();
                        objVO.m_strNXGJBQT_VCHR = dtbRes.Rows[i]["NXGJBQT_VCHR"].ToString();
                        objVO.m_strSZJB_VCHR = dtbRes.Rows[i]["SZJB_VCHR"].ToString();
                        objVO.m_strSZJBQT_VCHR = dtbRes.Rows[i]["SZJBQT_VCHR"].ToString();
                        objVO.m_strXZJB_VCHR = dtbRes.Rows[i]["XZJB_VCHR"].ToString();
                        objVO.m_strXZJBQT_VCHR = dtbRes.Rows[i]["XZJBQT_VCHR"].ToString();
                        objVO.m_strXGJB_VCHR = dtbRes.Rows[i]["XGJB_VCHR"].ToString();
                        objVO.m_strXGJBQT_VCHR = dtbRes.Rows[i]["XGJBQT_VCHR"].ToString();
                        objVO.m_strYBJB_VCHR = dtbRes.Rows[i]["YBJB_VCHR"].ToString();
                        objVO.m_strYBJBQT_VCHR = dtbRes.Rows[i]["YBJBQT_VCHR"].ToString();
                        objVO.m_intSJXTJB_INT = Convert.ToInt32(dtbRes.Rows[i]["SJXTJB_INT"].ToString());
                        objVO.m_strSJXTJB_VCHR = dtbRes.Rows[i]["SJXTJB_VCHR"].ToString();
                        objVO.m_intQTXTJB_INT = Convert.ToInt32(dtbRes.Rows[i]["QTXTJB_INT"].ToString());
                        objVO.m_strQTXTJB_VCHR = dtbRes.Rows[i]["QTXTJB_VCHR"].ToString();
                        objVO.m_intJKPJ_INT = Convert.ToInt32(dtbRes.Rows[i]["JKPJ_INT"].ToString());
                        objVO.m_strYC1_VCHR = dtbRes.Rows[i]["YC1_VCHR"].ToString();
                        objVO.m_strYC2_VCHR = dtbRes.Rows[i]["YC2_VCHR"].ToString();
                        objVO.m_strYC3_VCHR = dtbRes.Rows[i]["YC3_VCHR"].ToString();
                        objVO.m_strYC4_VCHR = dtbRes.Rows[i]["YC4_VCHR"].ToString();
                        objVO.m_strJKZD_VCHR = dtbRes.Rows[i]["JKZD_VCHR"].ToString();
                        objVO.m_strWXYSKZ_VCHR = dtbRes.Rows[i]["WXYSKZ_VCHR"].ToString();
                        objVO.m_strJTZMB_VCHR = dtbRes.Rows[i]["JTZMB_VCHR"].ToString();
                        objVO.m_strJYJZYM_VCHR = dtbRes.Rows[i]["JYJZYM_VCHR"].ToString();
                        objVO.m_strWXYSKZQT_VCHR = dtbRes.Rows[i]["WXYSKZQT_VCHR"].ToString();
                        objVO.m_strCREATEDOCTORID_CHR = dtbRes.Rows[i]["CREATEDOCTORID_CHR"].ToString();
                        // Both employee names come from the outer joins. When an id matches no
                        // employee, the name is null and ToString stores an empty string, while
                        // the id itself is still kept.
                        objVO.m_strCREATEDOCTORNAME_VCHR = dtbRes.Rows[i]["CREATEDOCTORNAME_VCHR"].ToString();
                        // CREATEDATE_DAT has no null guard, unlike the stay dates mapped earlier.
                        objVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(dtbRes.Rows[i]["CREATEDATE_DAT"]);
                        // Here Convert.ToInt32 gets the raw object, not a string. For DBNull it
                        // throws InvalidCastException rather than FormatException, which fails the
                        // load in the same way.
                        objVO.m_intWITHCT_INT = Convert.ToInt32(dtbRes.Rows[i]["WITHCT_INT"]);
                        objVO.m_intWITHFZJC_INT = Convert.ToInt32(dtbRes.Rows[i]["WITHFZJC_INT"]);
                        // This name is given in lower case. DataTable column lookup falls back to
                        // a case-insensitive match, so it finds the ENTRYPERSON_CHR column
                        // returned by the query.
                        objVO.m_strENTRYPERSONID_CHR = dtbRes.Rows[i]["entryperson_chr"].ToString();
                        objVO.m_strENTRYPERSONNAME_VCHR = dtbRes.Rows[i]["entrypersonname_vchr"].ToString();
                        // From here on every column is guarded: DBNull becomes 0 for numbers or an
                        // empty string for text, and values are trimmed before use.
                        objVO.m_intSSYR_INT = dtbRes.Rows[i]["SSYR_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["SSYR_INT"].ToString().Trim());
                        objVO.m_intSZYR_INT = dtbRes.Rows[i]["SZYR_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["SZYR_INT"].ToString().Trim());
                        objVO.m_intJTXWSJ_INT = dtbRes.Rows[i]["JTXWSJ_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["JTXWSJ_INT"].ToString().Trim());
                        objVO.m_intMZBDXY_INT = dtbRes.Rows[i]["MZBDXY_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["MZBDXY_INT"].ToString().Trim());
                        objVO.m_intMZBDXYTS_INT = dtbRes.Rows[i]["MZBDXYTS_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["MZBDXYTS_INT"].ToString().Trim());
                        objVO.m_intLNRJKZT_INT = dtbRes.Rows[i]["LNRJKZT_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["LNRJKZT_INT"].ToString().Trim());
                        objVO.m_intLNRZLNL_INT = dtbRes.Rows[i]["LNRZLNL_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["LNRZLNL_INT"].ToString().Trim());
                        // The factor columns read here (dwwlys_vchr, dwqtys_vchr and their fhcs
                        // pairs) fill VO fields with different names, such as m_strWLYS_VCHR. Text
                        // is trimmed, so a value stored with trailing spaces arrives without them.
                        objVO.m_strWLYS_VCHR = dtbRes.Rows[i]["dwwlys_vchr"] == DBNull.Value ? "" : dtbRes.Rows[i]["dwwlys_vchr"].ToString().Trim();
                        objVO.m_intWLYSFHCS_INT = dtbRes.Rows[i]["wlfhcs_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["wlfhcs_int"].ToString().Trim());
                        objVO.m_strWLYSFHCS_VCHR = dtbRes.Rows[i]["wlfhcs_vchr"] == DBNull.Value ? "" : dtbRes.Rows[i]["wlfhcs_vchr"].ToString().Trim();
                        objVO.m_strQTYS_VCHR = dtbRes.Rows[i]["dwqtys_vchr"] == DBNull.Value ? "" : dtbRes.Rows[i]["dwqtys_vchr"].ToString().Trim();
                        objVO.m_intQTYSFHCS_INT = dtbRes.Rows[i]["qtfhcs_int"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["qtfhcs_int"].ToString().Trim());
                        objVO.m_strQTYSFHCS_VCHR = dtbRes.Rows[i]["qtfhcs_vchr"] == DBNull.Value ? "" : dtbRes.Rows[i]["qtfhcs_vchr"].ToString().Trim();

                        // These ten fields are read by the aliases set in the select, such as
                        // ZXZFWC for zysxfzwc_cn. The DataTable knows the columns only by those
                        // aliases, so the underlying *_cn names would not be found here.
                        objVO.m_intZXZFWC_INT = dtbRes.Rows[i]["ZXZFWC"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["ZXZFWC"].ToString().Trim());
                        objVO.m_intLXZY_INT = dtbRes.Rows[i]["LXZY"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["LXZY"].ToString().Trim());                
                        objVO.m_intSYZY_INT = dtbRes.Rows[i]["SYZY"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["SYZY"].ToString().Trim());                  
                        objVO.m_intYNYZY_INT = dtbRes.Rows[i]["YNYZY"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["YNYZY"].ToString().Trim());                   
                        objVO.m_intJJZY_INT = dtbRes.Rows[i]["JJZY"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["JJZY"].ToString().Trim());                 
                        objVO.m_intYJZY_INT = dtbRes.Rows[i]["YJZY"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["YJZY"].ToString().Trim());            
                        objVO.m_intJDZY_INT = dtbRes.Rows[i]["JDZY"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["JDZY"].ToString().Trim());                 
                        objVO.m_intGRZYLB_INT = dtbRes.Rows[i]["GRZYLB"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["GRZYLB"].ToString().Trim());                    
                        objVO.m_intLLJKLX_INT = dtbRes.Rows[i]["LLJKLX"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["LLJKLX"].ToString().Trim());                  
                        objVO.m_intTNBSJCZD_INT = dtbRes.Rows[i]["TNBSJCZD"] == DBNull.Value ? 0 : Convert.ToInt32(dtbRes.Rows[i]["TNBSJCZD"].ToString().Trim());                 
                        // The VO is stored only after every field has been read, so no partly
                        // filled VO ever reaches the array.
                        p_objRecordArr[i] = objVO;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. lngRes is set to 0 so the caller
                // sees a failure. Any out array built so far is returned as it
                // stands, and the record array keeps null entries from the failing row on. Because
                // nothing leaves the method, AutoComplete sees a normal return.
                lngRes = 0;
                // A clsLogText instance is created for each failure and writes the exception to
                // the log.
                clsLogText objLogTxt = new clsLogText();
                objLogTxt.LogError(objEx);
            }
            finally
            {
                p_strInhabitantCode = null;
            }
            // Reached both after a completed load and after the catch. The early returns inside
            // the try also run the finally block before leaving.
            return lngRes;


        }
    }
}
