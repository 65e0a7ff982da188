/*
 * Reads one resident's check-up record for a given date, and with it that resident's inhjalriria
 * stay, family bed, main medicine and non-programme vaccination history, and returns them through
 * out parameters. After the argument test and the base m_lngCheckCallPrivilege call, one
 * clsHRPTableService object runs five parameterised queries in turn, each bound by position to its
 * '?' markers. Each result table is copied row by row into value objects. The four history queries
 * run only when the check-up query finds a row, and they filter by resident code alone, not by
 * check-up date. Exceptions are logged and swallowed, so callers must test the outputs for null as
 * well as the return value.
 */
using System;
using System.Data;
using jalmeDor;
using System.EnterpriseServices;

using System.Security.Principal;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;



namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 根据给定的体检日期，获得某居民的体检记录。
        /// </summary>
        /// <param name="p_objPrincipal">权限Principal</param>
        /// <param name="p_strInhabitantCode">居民编号</param>
        /// <param name="p_strCheckUpDate">体检日期</param>
        /// <param name="p_objRecord">体检记录 VO</param>
        /// <returns>成功 > 0; 失败 <=0</returns>
        [AutoComplete()]
        public long m_lngGetCheckUpRecordByCheckUpDate(IPrincipal p_objPrincipal, string p_strInhabitantCode,
            string p_strCheckUpDate, out clsCheckUpRecord_VO p_objRecord, out clsInhjalririaHistory_VO[] p_objInhjalririaHistoryArr,
            out clsFamilyBedHistory_VO[] p_objFamilyBedHistoryArr, out clsMainUseMedicine_VO[] p_objMainUseMedicineArr,
            out clsUnLayOutVaccinate_VO[] p_objUnLayOutVaccinateArr)
        {
            // All five outputs start as null, so every early return or swallowed failure below
            // hands the caller nulls instead of unassigned values; a history with no rows is also
            // returned as null, never as an empty array.
            p_objRecord = null;
            p_objInhjalririaHistoryArr = null;
            p_objFamilyBedHistoryArr = null;
            p_objMainUseMedicineArr = null;
            p_objUnLayOutVaccinateArr = null;
            // lngRes is overwritten by the privilege call and then by each query in turn, so the
            // value finally returned is the result of the last step that ran, not a summary of all
            // of them.
            long lngRes = 0;


            //检查入口参数
            if (String.IsNullOrEmpty(p_strInhabitantCode) || string.IsNullOrEmpty(p_strCheckUpDate))
            {
                // An empty or null resident code or date ends the call here with 0 and all outputs
                // null, before any privilege call or database work.
                return lngRes;
            }

            // The outer try exists only for its finally block; all real failures are caught by the
            // inner catch, so this method itself does not throw for database or conversion errors.
            try
            {
                string strSQL;
                clsHRPTableService objHRPSvc;
                IDataParameter[] objParams;

                // One table per query: tblResult holds the check-up record and is read last, after
                // the four history tables (tblResult2 to tblResult5) have been copied.
                DataTable tblResult, tblResult2, tblResult3, tblResult4, tblResult5;
                // rowData is reused by every loop and by the final mapping, so it ends up pointing
                // at the first check-up row.
                DataRow rowData;

                // Separate counters i, j, k and l serve the four history loops; none of them
                // carries a value from one loop to the next.
                int i, j, k, l;

                // Everything from the privilege call to the last field mapping runs inside this
                // try, so a failure in any query or conversion skips every step after it.
                try
                {
                    // The class and method names are passed as plain strings; a result of 0 or
                    // below returns at once with all outputs still null.
                    lngRes = base.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetCheckUpRecordByCheckUpDate");
                    if (lngRes <= 0) return lngRes;


                    //得到健康体检明细中原数据。
                    strSQL = "select a.seqid_int,\r\n" + "       a.inhabitantcode_chr,\r\n" + "       a.checkupdate_dat,\r\n" + "       a.status_int,\r\n" + "       a.zz_vchr,\r\n" +
                            "       a.zzqt_vchr,\r\n" + "       a.tw_int,\r\n" + "       a.mb_int,\r\n" + "       a.hx_int,\r\n" + "       a.ssy_int,\r\n" +
                            "       a.szy_int,\r\n" + "       a.sg_int,\r\n" + "       a.tz_int,\r\n" + "       a.yw_int,\r\n" + "       a.tzzs_int,\r\n" +
                            "       a.tunw_int,\r\n" + "       a.ytwbz_int,\r\n" + "       a.lnrrzgn_int,\r\n" + "       a.zlzf_int,\r\n" + "       a.lnrqgzt_int,\r\n" +
                            "       a.yyzf_int,\r\n" + "       a.dlpl_int,\r\n" + "       a.mcdlsj_int,\r\n" + "       a.jcdlsj_int,\r\n" + "       a.dlfs_vchr,\r\n" +
                            "       a.ysxg_vchr,\r\n" + "       a.xyzk_int,\r\n" + "       a.rxyl_int,\r\n" + "       a.ksxynl_int,\r\n" + "       a.jynl_int,\r\n" +
                            "       a.yjpl_int,\r\n" + "       a.ryjl_int,\r\n" + "       a.sfjj_int,\r\n" + "       a.jjnl_int,\r\n" + "       a.ksyjnl_int,\r\n" +
                            "       a.jynnsfczj_int,\r\n" + "       a.yjzl_vchr,\r\n" + "       a.yjzlqt_vchr,\r\n" + "       a.zyblqk_int,\r\n" + "       a.jtzy_vchr,\r\n" +
                            "       a.cysj_int,\r\n" + "       a.hxp_vchr,\r\n" + "       a.hxpfhcs_int,\r\n" + "       a.hxpfhcs_vchr,\r\n" + "       a.dw_vchr,\r\n" +
                            "       a.dwfhcs_int,\r\n" + "       a.dwfhcs_vchr,\r\n" + "       a.sx_vchr,\r\n" + "       a.sxfhcs_int,\r\n" + "       a.sxfhcs_vchr,\r\n" +
                            "       a.kc_int,\r\n" + "       a.cl_chr,\r\n" + "       a.quec1_vchr,\r\n" + "       a.quec2_vchr,\r\n" + "       a.quec3_vchr,\r\n" +
                            "       a.quec4_vchr,\r\n" + "       a.quc1_vchr,\r\n" + "       a.quc2_vchr,\r\n" + "       a.quc3_vchr,\r\n" + "       a.quc4_vchr,\r\n" +
                            "       a.clyc1_vchr,\r\n" + "       a.clyc2_vchr,\r\n" + "       a.clyc3_vchr,\r\n" + "       a.clyc4_vchr,\r\n" + "       a.yb_int,\r\n" +
                            "       a.zysl_int,\r\n" + "       a.yysl_int,\r\n" + "       a.zyjzsl_int,\r\n" + "       a.yyjzsl_int,\r\n" + "       a.tl_int,\r\n" +
                            "       a.ydgn_int,\r\n" + "       a.pf_int,\r\n" + "       a.pfqt_vchr,\r\n" + "       a.gm_int,\r\n" + "       a.gmqt_vchr,\r\n" +
                            "       a.lbj_int,\r\n" + "       a.lbjqt_vchr,\r\n" + "       a.tzx_int,\r\n" + "       a.hxy_int,\r\n" + "       a.hxyyc_vchr,\r\n" +
                            "       a.ly_int,\r\n" + "       a.lyqt_vchr,\r\n" + "       a.xl_int,\r\n" + "       a.xl2_int,\r\n" + "       a.zy_int,\r\n" +
                            "       a.zy_vchr,\r\n" + "       a.yt_int,\r\n" + "       a.yt_vchr,\r\n" + "       a.bk_int,\r\n" + "       a.bk_vchr,\r\n" +
                            "       a.gd_int,\r\n" + "       a.gd_vchr,\r\n" + "       a.pd_int,\r\n" + "       a.pd_vchr,\r\n" + "       a.ydxzy_int,\r\n" +
                            "       a.ydxzy_vchr,\r\n" + "       a.xzsz_int,\r\n" + "       a.zbdmbd_int,\r\n" + "       a.gmzz_int,\r\n" + "       a.gmzzqt_vchr,\r\n" +
                            "       a.rx_vchr,\r\n" + "       a.rxqt_vchr,\r\n" + "       a.wy_int,\r\n" + "       a.wyyc_vchr,\r\n" + "       a.yd_int,\r\n" +
                            "       a.ydyc_vchr,\r\n" + "       a.gj_int,\r\n" + "       a.gjyc_vchr,\r\n" + "       a.gt_int,\r\n" + "       a.gtyc_vchr,\r\n" +
                            "       a.fj_int,\r\n" + "       a.fjyc_vchr,\r\n" + "       a.qt_vchr,\r\n" + "       a.kfxt1_vchr,\r\n" + "       a.kfxt2_vchr,\r\n" +
                            "       a.xhdb_vchr,\r\n" + "       a.bxb_vchr,\r\n" + "       a.xxb_vchr,\r\n" + "       a.xcgqt_vchr,\r\n" + "       a.ndb_vchr,\r\n" +
                            "       a.nt_vchr,\r\n" + "       a.ntt_vchr,\r\n" + "       a.nqx_vchr,\r\n" + "       a.ncgqt_vchr,\r\n" + "       a.nwlbdb_vchr,\r\n" +
                            "       a.dbqx_int,\r\n" + "       a.xqgbzam_vchr,\r\n" + "       a.xqgczam_vchr,\r\n" + "       a.bdb_vchr,\r\n" + "       a.zdhs_vchr,\r\n" +
                            "       a.jhdhs_vchr,\r\n" + "       a.xqjg_vchr,\r\n" + "       a.xnsd_vchr,\r\n" + "       a.xjnd_vchr,\r\n" + "       a.xnnd_vchr,\r\n" +
                            "       a.zdgc_vchr,\r\n" + "       a.gysz_vchr,\r\n" + "       a.xqdmdzdbdgc_vchr,\r\n" + "       a.xqgmdzdbdgc_vchr,\r\n" + "       a.thxhdb_int,\r\n" +
                            "       a.yxgybmky_int,\r\n" + "       a.yand_int,\r\n" + "       a.yand_vchr,\r\n" + "       a.xdt_int,\r\n" + "       a.xdt_vchr,\r\n" +
                            "       a.xbxxp_int,\r\n" + "       a.xbxxp_vchr,\r\n" + "       a.bc_int,\r\n" + "       a.bc_vchr,\r\n" + "       a.gjtp_int,\r\n" +
                            "       a.gjtp_vchr,\r\n" + "       a.fzjcqt_vchr,\r\n" + "       a.hpz_int,\r\n" + "       a.qxz_int,\r\n" + "       a.yxz_int,\r\n" +
                            "       a.yinxz_int,\r\n" + "       a.tsz_int,\r\n" + "       a.srz_int,\r\n" + "       a.xyz_int,\r\n" + "       a.qyz_int,\r\n" +
                            "       a.tbz_int,\r\n" + "       a.nxgjb_vchr,\r\n" + "       a.nxgjbqt_vchr,\r\n" + "       a.szjb_vchr,\r\n" + "       a.szjbqt_vchr,\r\n" +
                            "       a.xzjb_vchr,\r\n" + "       a.xzjbqt_vchr,\r\n" + "       a.xgjb_vchr,\r\n" + "       a.xgjbqt_vchr,\r\n" + "       a.ybjb_vchr,\r\n" +
                            "       a.ybjbqt_vchr,\r\n" + "       a.sjxtjb_int,\r\n" + "       a.sjxtjb_vchr,\r\n" + "       a.qtxtjb_int,\r\n" + "       a.qtxtjb_vchr,\r\n" +
                            "       a.jkpj_int,\r\n" + "       a.yc1_vchr,\r\n" + "       a.yc2_vchr,\r\n" + "       a.yc3_vchr,\r\n" + "       a.yc4_vchr,\r\n" +
                            "       a.jkzd_vchr,\r\n" + "       a.wxyskz_vchr,\r\n" + "       a.jtzmb_vchr,\r\n" + "       a.jyjzym_vchr,\r\n" + "       a.wxyskzqt_vchr,\r\n" +
                            "       a.createdoctorid_chr,\r\n" + "       a.createdate_dat,\r\n" + "       a.withct_int,\r\n" + "       a.withfzjc_int,\r\n" +
                            "       a.entryperson_chr,\r\n" + "       a.ssyr_int,\r\n" + "       a.szyr_int,\r\n" + "       a.jtxwsj_int,\r\n" + "       a.mzbdxy_int,\r\n" +
                            "       a.mzbdxyts_int,\r\n" + "c.lastname_vchr as entrypersonname_vchr,\r\n" + "b.lastname_vchr createdoctorname_vchr\r\n" +
                            "  from t_cs_checkuprecord a,t_bse_employee b,t_bse_employee c\r\n" + "where a.createdoctorid_chr = b.empid_chr and\r\n" +
                            "    a.entryperson_chr = c.empid_chr and\r\n" + "    a.inhabitantcode_chr = ? and a.checkupdate_dat = ? and\r\n" + "a.status_int = 1";
                    // One service object is shared by all five queries and disposed only after the
                    // last of them.
                    objHRPSvc = new clsHRPTableService();
                    // objParams is cleared before each CreateDatabaseParameter call, which fills
                    // the array through ref with the requested number of parameters.
                    objParams = null;
                    // Two parameters match the two '?' markers in the query: the resident code
                    // first, then the check-up date; values are bound by position, so their order
                    // must follow the order of the markers.
                    objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                    objParams[0].Value = p_strInhabitantCode;
                    // Only the date parameter is given an explicit DbType, so the comparison with
                    // checkupdate_dat is made against a DateTime value rather than text.
                    objParams[1].DbType = DbType.DateTime;
                    // Convert.ToDateTime parses the string with the current culture; a string it
                    // cannot parse throws FormatException, which the catch below logs. The SQL
                    // uses equality, so a stored value matches only if it equals the parsed value
                    // exactly, including any time of day; for example "2016-03-01" parses to
                    // midnight on that day.
                    objParams[1].Value = Convert.ToDateTime(p_strCheckUpDate);
                    // The table is passed by ref and filled by lngGetDataTableWithParameters.
                    tblResult = null;
                    // The query joins t_bse_employee twice with inner joins, so a check-up row is
                    // found only when both its creating doctor id and its entry person id exist as
                    // employees; rows with status_int other than 1 are excluded.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref tblResult, objParams);
                    // When no check-up row is found, none of the history queries run, every output
                    // stays null and the method returns the check-up query's own result, which can
                    // be positive; callers therefore cannot rely on the return value alone to know
                    // a record was found.
                    if (lngRes > 0 && tblResult != null && tblResult.Rows.Count > 0)
                    {
                        //得到住院病史
                        strSQL = "select seqid_int,\r\n" + "       inhabitantcode_chr,\r\n" + "       inpatientid_vchr,\r\n" + "       inhjalririadate_dat,\r\n" +
                                "       outhjalririadate_dat,\r\n" + "       reason_vchr,\r\n" + "       hjalririaname_vchr,\r\n" + "       mainseqid_int,\r\n" +
                                "       checkupdate_dat,\r\n" + "       status_int\r\n" + "  from t_cs_inhjalririahistory\r\n" + " where inhabitantcode_chr = ?\r\n" +
                                "   and status_int = 1\r\n" + "union all\r\n" + "select 0 as seqid_int,\r\n" + "       q.inhabitantcode_chr as inhabitantcode_chr,\r\n" +
                                "       w.inpatientid_chr as inpatientid_vchr,\r\n" + "       w.inpatient_dat as inhjalririadate_dat,\r\n" +
                                "       r.outhjalriria_dat as outhjalririadate_dat,\r\n" + "       r.diagnose_vchr as reason_vchr,\r\n" +
                                "       h.hjalriria_name_chr as hjalririaname_vchr,\r\n" + "       t.seqid_int as mainseqid_int,\r\n" + "       t.checkupdate_dat as checkupdate_dat,\r\n" +
                                "       t.status_int\r\n" + "  from t_cs_inhabitantrecord_new q,\r\n" + "       t_opr_bih_register        w,\r\n" +
                                "       t_opr_bih_leave           r,\r\n" + "       t_cs_checkuprecord        t,\r\n" + "       t_bse_hjalririainfo        h\r\n" +
                                " where q.patientid_chr = w.patientid_chr\r\n" + "   and w.registerid_chr = r.registerid_chr(+)\r\n" +
                                "   and q.inhabitantcode_chr = t.inhabitantcode_chr(+)\r\n" + "   and q.inhabitantcode_chr = ?\r\n" + " order by inhjalririadate_dat\r\n"
                                ;
                        // The first branch reads stays recorded in t_cs_inhjalririahistory. The
                        // second adds admissions from the hjalriria registration tables, marked by
                        // seqid_int 0. Its outer join to t_opr_bih_leave means a stay with no
                        // discharge row comes back with a null discharge date. The combined rows
                        // are sorted by admission date.
                        objParams = null;
                        // Two parameters, both the resident code, fill the '?' in each branch of
                        // the union, in the order the branches are written.
                        objHRPSvc.CreateDatabaseParameter(2, ref objParams);
                        objParams[0].Value = p_strInhabitantCode;
                        objParams[1].Value = p_strInhabitantCode;
                        // tblResult2 is reset before the call, since the service fills it through
                        // ref.
                        tblResult2 = null;
                        rowData = null;
                        // Because the second branch matches t_cs_checkuprecord by resident code
                        // only, an admission is returned once for each check-up record of that
                        // resident, each copy carrying a different mainseqid_int.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref tblResult2, objParams);
                        // With a failed query or no rows, p_objInhjalririaHistoryArr stays null
                        // rather than an empty array.
                        if (lngRes > 0 && tblResult2.Rows.Count > 0)
                        {
                            // The array is sized to the row count, so each slot is filled exactly
                            // once by the loop that follows.
                            p_objInhjalririaHistoryArr = new clsInhjalririaHistory_VO[tblResult2.Rows.Count];

                            for (i = 0; i < tblResult2.Rows.Count; i++)
                            {
                                // Rows keep the order set by the query, sorted by admission date
                                // across both union branches.
                                rowData = tblResult2.Rows[i];
                                p_objInhjalririaHistoryArr[i] = new clsInhjalririaHistory_VO();
                                // seqid_int is 0 for stays taken from hjalriria registration, and a
                                // saved history row carries its own id.
                                p_objInhjalririaHistoryArr[i].m_lngSEQID_INT = Convert.ToInt64(rowData["seqid_int"]);
                                // For registration rows this is the seqid_int of the matched
                                // check-up record; for saved history rows it is the stored
                                // mainseqid_int.
                                p_objInhjalririaHistoryArr[i].m_lngMAINSEQID_INT = Convert.ToInt64(rowData["mainseqid_int"]);
                                // Both branches yield the resident code that was passed in, since
                                // each is filtered on it.
                                p_objInhjalririaHistoryArr[i].m_strINHABITANTCODE_CHR = rowData["inhabitantcode_chr"].ToString();
                                p_objInhjalririaHistoryArr[i].m_dtmCHECKUPDATE_DAT = (rowData["inhjalririadate_dat"].ToString() == "") ? DateTime.MinValue : Convert.ToDateTime(rowData["checkupdate_dat"]);
                                // A null admission date converts to an empty string through
                                // ToString, which maps to DateTime.MinValue instead of throwing.
                                p_objInhjalririaHistoryArr[i].m_dtmINHJALRIRIADATE_DAT = (rowData["inhjalririadate_dat"].ToString() == "") ? DateTime.MinValue : Convert.ToDateTime(rowData["inhjalririadate_dat"]);
                                // A stay without a discharge row gets DateTime.MinValue here, so
                                // callers test for DateTime.MinValue rather than for null to find
                                // a stay still open.
                                p_objInhjalririaHistoryArr[i].m_dtmOUTHJALRIRIADATE_DAT = (rowData["outhjalririadate_dat"].ToString() == "") ? DateTime.MinValue : Convert.ToDateTime(rowData["outhjalririadate_dat"]);
                                // DBNull.ToString gives an empty string, so missing reasons, names
                                // or inpatient ids come back as "" rather than null.
                                p_objInhjalririaHistoryArr[i].m_strREASON_VCHR = rowData["reason_vchr"].ToString();
                                p_objInhjalririaHistoryArr[i].m_strHJALRIRIANAME_VCHR = rowData["hjalririaname_vchr"].ToString();
                                p_objInhjalririaHistoryArr[i].m_strINPATIENTID_VCHR = rowData["inpatientid_vchr"].ToString();
                            }
                        }

                        //得到家庭病床史
                        strSQL = "select seqid_int, mainseqid_int, inhabitantcode_chr, checkupdate_dat, status_int, createbeddate_dat, deletebeddate_dat, reason_vchr, \r\n" +
                                "                                        hjalririaname_vchr, inpatientid_vchr \r\n" + "                                    from t_cs_familybedhistory \r\n" +
                                "                                    where inhabitantcode_chr = ? and status_int = 1\r\n" +
                                "                                    order by checkupdate_dat desc,createbeddate_dat";
                        // One parameter fills the single '?' in the family bed query.
                        objParams = null;
                        // The count passed here must equal the number of '?' markers, since values
                        // are bound by position.
                        objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                        objParams[0].Value = p_strInhabitantCode;
                        tblResult3 = null;
                        // The query sorts by check-up date newest first and then by bed creation
                        // date, and the loop keeps that order in the array.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref tblResult3, objParams);
                        // No rows or a failed query leave p_objFamilyBedHistoryArr null.
                        if (lngRes > 0 && tblResult3.Rows.Count > 0)
                        {
                            // The array is sized to the row count, so each slot is filled exactly
                            // once by the loop.
                            p_objFamilyBedHistoryArr = new clsFamilyBedHistory_VO[tblResult3.Rows.Count];

                            for (j = 0; j < tblResult3.Rows.Count; j++)
                            {
                                rowData = tblResult3.Rows[j];
                                p_objFamilyBedHistoryArr[j] = new clsFamilyBedHistory_VO();
                                // seqid_int and mainseqid_int are converted with no null test; a
                                // null in either throws InvalidCastException and ends the method
                                // through the catch.
                                p_objFamilyBedHistoryArr[j].m_lngSEQID_INT = Convert.ToInt64(rowData["seqid_int"]);
                                p_objFamilyBedHistoryArr[j].m_lngMAINSEQID_INT = Convert.ToInt64(rowData["mainseqid_int"]);
                                p_objFamilyBedHistoryArr[j].m_strINHABITANTCODE_CHR = rowData["inhabitantcode_chr"].ToString();
                                // The check-up and creation dates are converted without a null
                                // test. A null value there throws InvalidCastException and ends the
                                // method through the catch below, with this array only partly
                                // filled and the later outputs still null. A null removal date,
                                // for a bed still open, becomes DateTime.MinValue.
                                p_objFamilyBedHistoryArr[j].m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(rowData["checkupdate_dat"]);
                                p_objFamilyBedHistoryArr[j].m_dtmCREATEBEDDATE_DAT = Convert.ToDateTime(rowData["createbeddate_dat"]);
                                // A bed with no removal date gets DateTime.MinValue, the same
                                // marker used for open stays above.
                                p_objFamilyBedHistoryArr[j].m_dtmDELETEBEDDATE_DAT = (rowData["deletebeddate_dat"].ToString() == "") ? DateTime.MinValue : Convert.ToDateTime(rowData["deletebeddate_dat"]);
                                p_objFamilyBedHistoryArr[j].m_strREASON_VCHR = rowData["reason_vchr"].ToString();
                                p_objFamilyBedHistoryArr[j].m_strHJALRIRIANAME_VCHR = rowData["hjalririaname_vchr"].ToString();
                                p_objFamilyBedHistoryArr[j].m_strINPATIENTID_VCHR = rowData["inpatientid_vchr"].ToString();
                            }
                        }

                        //得到主要使用药物
                        strSQL = "select seqid_int,\r\n" + "       mainseqid_int,\r\n" + "       inhabitantcode_chr,\r\n" + "       checkupdate_dat,\r\n" + "       status_int,\r\n" +
                                "       medication_vchr,\r\n" + "       usage_vchr,\r\n" + "       dosage_vchr,\r\n" + "       time_vchr,\r\n" + "       compliance_vchr\r\n" +
                                "  from t_cs_mainusemedicine\r\n" + " where inhabitantcode_chr = ?\r\n" + "   and status_int = 1\r\n" + "union all\r\n" +
                                "select 0 as seqid_int,\r\n" + "       m.seqid_int as mainseqid_int,\r\n" + "       q.inhabitantcode_chr as inhabitantcode_chr,\r\n" +
                                "       m.checkupdate_dat as checkupdate_dat,\r\n" + "       1 as status_int,\r\n" + "       w.name_vchr as medication_vchr,\r\n" +
                                "       w.dosetypename_chr as usage_vchr,\r\n" + "       TO_CHAR(w.dosage_dec) || w.dosageunit_chr as dosage_vchr,\r\n" +
                                "       w.execfreqname_chr as time_vchr,\r\n" + "       '住院' as compliance_vchr\r\n" + "  from t_cs_inhabitantrecord_new q,\r\n" +
                                "       t_opr_bih_order           w,\r\n" + "       t_opr_bih_orderchargedept t,\r\n" + "       t_cs_checkuprecord        m\r\n" +
                                " where q.patientid_chr = w.patientid_chr\r\n" + "   and w.orderid_chr = t.orderid_chr\r\n" +
                                "   and q.inhabitantcode_chr = m.inhabitantcode_chr(+)\r\n" + "   and t.poflag_int = 1\r\n" + "   and q.inhabitantcode_chr = ?\r\n" + "union all\r\n" +
                                "select 0 as seqid_int,\r\n" + "       n.seqid_int as mainseqid_int,\r\n" + "       z.inhabitantcode_chr as inhabitantcode_chr,\r\n" +
                                "       n.checkupdate_dat as checkupdate_dat,\r\n" + "       1 as status_int,\r\n" + "       x.itemname_vchr as medication_vchr,\r\n" +
                                "       c.usagename_vchr as usage_vchr,\r\n" + "       TO_CHAR(x.dosage_dec) || x.dosageunit_chr as dosage_vchr,\r\n" +
                                "       v.freqname_chr as time_vchr,\r\n" + "       '门诊' as compliance_vchr\r\n" + "  from t_cs_inhabitantrecord_new   z,\r\n" +
                                "       t_tmp_outpatientpwmrecipede x,\r\n" + "       t_opr_outpatientrecipe      b,\r\n" + "       t_bse_usagetype             c,\r\n" +
                                "       t_aid_recipefreq            v,\r\n" + "       t_cs_checkuprecord          n\r\n" + " where z.patientid_chr = b.patientid_chr\r\n" +
                                "   and b.outpatrecipeid_chr = x.outpatrecipeid_chr\r\n" + "   and z.inhabitantcode_chr = n.inhabitantcode_chr(+)\r\n" +
                                "   and x.usageid_chr = c.usageid_chr\r\n" + "   and x.freqid_chr = v.freqid_chr\r\n" + "   and z.inhabitantcode_chr = ? ";
                        // Three parameters, all the resident code, match the '?' in the three
                        // union branches: saved medicine rows, inpatient orders, and outpatient
                        // prescription items.
                        objParams = null;
                        // The third branch's marker is the last '?' in the text, so it takes
                        // parameter index 2.
                        objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                        objParams[0].Value = p_strInhabitantCode;
                        objParams[1].Value = p_strInhabitantCode;
                        objParams[2].Value = p_strInhabitantCode;
                        tblResult4 = null;
                        // Rows from hjalriria orders carry seqid_int 0 and status 1. Inpatient
                        // rows need poflag_int = 1 on the order's charge department row.
                        // Compliance is the literal '住院' for inpatient rows and '门诊' for
                        // outpatient rows. Dosage is the dose text joined to its unit, so a dose
                        // of 2 with unit mg becomes "2mg". The query has no ORDER BY, so row order
                        // is left to the database.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref tblResult4, objParams);
                        // Like the other histories, a failed query or no rows leave
                        // p_objMainUseMedicineArr null.
                        if (lngRes > 0 && tblResult4.Rows.Count > 0)
                        {
                            // The array is sized to the combined row count of all three branches.
                            p_objMainUseMedicineArr = new clsMainUseMedicine_VO[tblResult4.Rows.Count];

                            for (k = 0; k < tblResult4.Rows.Count; k++)
                            {
                                // Each generated row is again matched to check-up records by
                                // resident code only, so one order or prescription item appears
                                // once per check-up record of the resident.
                                rowData = tblResult4.Rows[k];
                                p_objMainUseMedicineArr[k] = new clsMainUseMedicine_VO();
                                // seqid_int is 0 for rows built from orders and prescriptions, and
                                // the stored id for saved medicine rows.
                                p_objMainUseMedicineArr[k].m_lngSEQID_INT = Convert.ToInt64(rowData["seqid_int"]);
                                p_objMainUseMedicineArr[k].m_lngMAINSEQID_INT = Convert.ToInt64(rowData["mainseqid_int"]);
                                p_objMainUseMedicineArr[k].m_strINHABITANTCODE_CHR = rowData["inhabitantcode_chr"].ToString();
                                // The check-up date is null-tested because the generated branches
                                // reach t_cs_checkuprecord through an outer join; a null becomes
                                // DateTime.MinValue.
                                p_objMainUseMedicineArr[k].m_dtmCHECKUPDATE_DAT = (rowData["checkupdate_dat"].ToString() == "") ? DateTime.MinValue :
                                    Convert.ToDateTime(rowData["checkupdate_dat"]);
                                p_objMainUseMedicineArr[k].m_strMEDICATION_VCHR = rowData["medication_vchr"].ToString();
                                p_objMainUseMedicineArr[k].m_strUSAGE_VCHR = rowData["usage_vchr"].ToString();
                                // For generated rows this is the dose and unit text built in SQL;
                                // for saved rows it is the stored text, unchanged.
                                p_objMainUseMedicineArr[k].m_strDOSAGE_VCHR = rowData["dosage_vchr"].ToString();
                                p_objMainUseMedicineArr[k].m_strTIME_VCHR = rowData["time_vchr"].ToString();
                                p_objMainUseMedicineArr[k].m_strCOMPLIANCE_VCHR = rowData["compliance_vchr"].ToString();
                            }
                        }

                        //非免疫规划预防接受疫苗情况
                        strSQL = "select seqid_int, mainseqid_int, inhabitantcode_chr, checkupdate_dat, status_int, name_vchr, date_dat, hjalririaname_vchr\r\n" +
                                "                                    from t_cs_unlayoutvaccinate\r\n" + "                                    where inhabitantcode_chr = ? and status_int = 1";
                        // One parameter fills the single '?' in the vaccination query.
                        objParams = null;
                        objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                        objParams[0].Value = p_strInhabitantCode;
                        tblResult5 = null;
                        // The query filters only on resident code and status_int = 1, with no
                        // ORDER BY, so the array keeps whatever order the database returns.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref tblResult5, objParams);
                        // A failed query or no rows leave p_objUnLayOutVaccinateArr null.
                        if (lngRes > 0 && tblResult5.Rows.Count > 0)
                        {
                            // The array is sized to the row count, so each slot is filled exactly
                            // once by the loop.
                            p_objUnLayOutVaccinateArr = new clsUnLayOutVaccinate_VO[tblResult5.Rows.Count];

                            for (l = 0; l < tblResult5.Rows.Count; l++)
                            {
                                rowData = tblResult5.Rows[l];
                                p_objUnLayOutVaccinateArr[l] = new clsUnLayOutVaccinate_VO();
                                p_objUnLayOutVaccinateArr[l].m_lngSEQID_INT = Convert.ToInt64(rowData["seqid_int"]);
                                p_objUnLayOutVaccinateArr[l].m_lngMAINSEQID_INT = Convert.ToInt64(rowData["mainseqid_int"]);
                                p_objUnLayOutVaccinateArr[l].m_strINHABITANTCODE_CHR = rowData["inhabitantcode_chr"].ToString();
                                // Both dates here are converted without a null test; a null throws
                                // InvalidCastException, and because the check-up record is mapped
                                // after this loop, p_objRecord is then still null when the method
                                // returns.
                                p_objUnLayOutVaccinateArr[l].m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(rowData["checkupdate_dat"]);
                                p_objUnLayOutVaccinateArr[l].m_strNAME_VCHR = rowData["name_vchr"].ToString();
                                // date_dat is copied as stored; no DateTime.MinValue marker is
                                // used here, unlike the other histories.
                                p_objUnLayOutVaccinateArr[l].m_dtmDATE_DAT = Convert.ToDateTime(rowData["date_dat"]);
                                p_objUnLayOutVaccinateArr[l].m_strHJALRIRIANAME_VCHR = rowData["hjalririaname_vchr"].ToString();
                            }
                        }

                        p_objRecord = new clsCheckUpRecord_VO();
                        // Only the first row is used; if several status 1 records share the
                        // resident and date, the rest are ignored, and the query sets no order to
                        // decide which one comes first.
                        rowData = tblResult.Rows[0];
                        // p_objRecord is assigned before its fields are set, so a conversion
                        // failure further down returns a non-null record that is only partly
                        // filled.
                        p_objRecord = new clsCheckUpRecord_VO();
                        // A null seqid becomes 0; most other numeric fields below have no such
                        // guard.
                        p_objRecord.m_lngSEQID_INT = rowData["SEQID_INT"] != DBNull.Value ? Convert.ToInt64(rowData["SEQID_INT"]) : 0;
                        p_objRecord.m_strINHABITANTCODE_CHR = rowData["INHABITANTCODE_CHR"].ToString();
                        p_objRecord.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(rowData["CHECKUPDATE_DAT"]);
                        // Most numeric fields go through ToString and Convert.ToInt32 or
                        // Convert.ToSingle. A null column becomes "", which throws
                        // FormatException, and the catch then stops the mapping at that field.
                        p_objRecord.m_intSTATUS_INT = Convert.ToInt32(rowData["STATUS_INT"].ToString());
                        p_objRecord.m_strZZ_VCHR = rowData["ZZ_VCHR"].ToString();
                        p_objRecord.m_strZZQT_VCHR = rowData["ZZQT_VCHR"].ToString();
                        // The value is turned into text and parsed back with the same current
                        // culture, so a value like 36.5 round-trips unchanged.
                        p_objRecord.m_fltTW_INT = Convert.ToSingle(rowData["TW_INT"].ToString());
                        p_objRecord.m_intMB_INT = Convert.ToInt32(rowData["MB_INT"].ToString());
                        p_objRecord.m_intHX_INT = Convert.ToInt32(rowData["HX_INT"].ToString());
                        p_objRecord.m_intSSY_INT = Convert.ToInt32(rowData["SSY_INT"].ToString());
                        p_objRecord.m_intSZY_INT = Convert.ToInt32(rowData["SZY_INT"].ToString());
                        // This and several other fields whose names end in _INT are read through
                        // Convert.ToSingle, so fractional values such as a height of 170.5 are
                        // kept rather than truncated.
                        p_objRecord.m_intSG_INT = Convert.ToSingle(rowData["SG_INT"].ToString());
                        p_objRecord.m_fltTZ_INT = Convert.ToSingle(rowData["TZ_INT"].ToString());
                        p_objRecord.m_intYW_INT = Convert.ToSingle(rowData["YW_INT"].ToString());
                        p_objRecord.m_fltTZZS_INT = Convert.ToSingle(rowData["TZZS_INT"].ToString());
                        p_objRecord.m_intTUNW_INT = Convert.ToSingle(rowData["TUNW_INT"].ToString());
                        p_objRecord.m_fltYTWBZ_INT = Convert.ToSingle(rowData["YTWBZ_INT"].ToString());
                        p_objRecord.m_intLNRRZGN_INT = Convert.ToInt32(rowData["LNRRZGN_INT"].ToString());
                        p_objRecord.m_fltZLZF_INT = Convert.ToSingle(rowData["ZLZF_INT"].ToString());
                        p_objRecord.m_intLNRQGZT_INT = Convert.ToInt32(rowData["LNRQGZT_INT"].ToString());
                        p_objRecord.m_fltYYZF_INT = Convert.ToSingle(rowData["YYZF_INT"].ToString());
                        p_objRecord.m_intDLPL_INT = Convert.ToInt32(rowData["DLPL_INT"].ToString());
                        p_objRecord.m_intMCDLSJ_INT = Convert.ToInt32(rowData["MCDLSJ_INT"].ToString());
                        // The JCDLSJ_INT column is read into a decimal field, so a fractional
                        // value is kept exactly instead of being rounded to an integer.
                        p_objRecord.m_dclJCDLSJ_DCL = Convert.ToDecimal(rowData["JCDLSJ_INT"].ToString());
                        p_objRecord.m_strDLFS_VCHR = rowData["DLFS_VCHR"].ToString();
                        p_objRecord.m_strYSXG_VCHR = rowData["YSXG_VCHR"].ToString();
                        p_objRecord.m_intXYZK_INT = Convert.ToInt32(rowData["XYZK_INT"].ToString());
                        p_objRecord.m_intRXYL_INT = Convert.ToInt32(rowData["RXYL_INT"].ToString());
                        p_objRecord.m_intKSXYNL_INT = Convert.ToInt32(rowData["KSXYNL_INT"].ToString());
                        p_objRecord.m_intJYNL_INT = Convert.ToInt32(rowData["JYNL_INT"].ToString());
                        p_objRecord.m_intYJPL_INT = Convert.ToInt32(rowData["YJPL_INT"].ToString());
                        p_objRecord.m_intRYJL_INT = Convert.ToSingle(rowData["RYJL_INT"].ToString());
                        p_objRecord.m_intSFJJ_INT = Convert.ToInt32(rowData["SFJJ_INT"].ToString());
                        p_objRecord.m_intJJNL_INT = Convert.ToInt32(rowData["JJNL_INT"].ToString());
                        p_objRecord.m_intKSYJNL_INT = Convert.ToInt32(rowData["KSYJNL_INT"].ToString());
                        p_objRecord.m_intJYNNSFCZJ_INT = Convert.ToInt32(rowData["JYNNSFCZJ_INT"].ToString());
                        p_objRecord.m_strYJZL_VCHR = rowData["YJZL_VCHR"].ToString();
                        p_objRecord.m_strYJZLQT_VCHR = rowData["YJZLQT_VCHR"].ToString();
                        p_objRecord.m_intZYBLQK_INT = Convert.ToInt32(rowData["ZYBLQK_INT"].ToString());
                        p_objRecord.m_strJTZY_VCHR = rowData["JTZY_VCHR"].ToString();
                        p_objRecord.m_intCYSJ_INT = Convert.ToInt32(rowData["CYSJ_INT"].ToString());
                        p_objRecord.m_strHXP_VCHR = rowData["HXP_VCHR"].ToString();
                        p_objRecord.m_intHXPFHCS_INT = Convert.ToInt32(rowData["HXPFHCS_INT"].ToString());
                        p_objRecord.m_strHXPFHCS_VCHR = rowData["HXPFHCS_VCHR"].ToString();
                        p_objRecord.m_strDW_VCHR = rowData["DW_VCHR"].ToString();
                        p_objRecord.m_intDWFHCS_INT = Convert.ToInt32(rowData["DWFHCS_INT"].ToString());
                        p_objRecord.m_strDWFHCS_VCHR = rowData["DWFHCS_VCHR"].ToString();
                        p_objRecord.m_strSX_VCHR = rowData["SX_VCHR"].ToString();
                        p_objRecord.m_intSXFHCS_INT = Convert.ToInt32(rowData["SXFHCS_INT"].ToString());
                        p_objRecord.m_strSXFHCS_VCHR = rowData["SXFHCS_VCHR"].ToString();
                        p_objRecord.m_intKC_INT = Convert.ToInt32(rowData["KC_INT"].ToString());
                        // String fields never throw: a null column becomes an empty string through
                        // ToString.
                        p_objRecord.m_strCL_CHR = rowData["CL_CHR"].ToString();
                        p_objRecord.m_strQUEC1_VCHR = rowData["QUEC1_VCHR"].ToString();
                        p_objRecord.m_strQUEC2_VCHR = rowData["QUEC2_VCHR"].ToString();
                        p_objRecord.m_strQUEC3_VCHR = rowData["QUEC3_VCHR"].ToString();
                        p_objRecord.m_strQUEC4_VCHR = rowData["QUEC4_VCHR"].ToString();
                        p_objRecord.m_strQUC1_VCHR = rowData["QUC1_VCHR"].ToString();
                        p_objRecord.m_strQUC2_VCHR = rowData["QUC2_VCHR"].ToString();
                        p_objRecord.m_strQUC3_VCHR = rowData["QUC3_VCHR"].ToString();
                        p_objRecord.m_strQUC4_VCHR = rowData["QUC4_VCHR"].ToString();
                        p_objRecord.m_strCLYC1_VCHR = rowData["CLYC1_VCHR"].ToString();
                        p_objRecord.m_strCLYC2_VCHR = rowData["CLYC2_VCHR"].ToString();
                        p_objRecord.m_strCLYC3_VCHR = rowData["CLYC3_VCHR"].ToString();
                        p_objRecord.m_strCLYC4_VCHR = rowData["CLYC4_VCHR"].ToString();
                        p_objRecord.m_intYB_INT = Convert.ToInt32(rowData["YB_INT"].ToString());
                        p_objRecord.m_fltZYSL_INT = Convert.ToSingle(rowData["ZYSL_INT"].ToString());
                        p_objRecord.m_fltYYSL_INT = Convert.ToSingle(rowData["YYSL_INT"].ToString());
                        p_objRecord.m_fltZYJZSL_INT = Convert.ToSingle(rowData["ZYJZSL_INT"].ToString());
                        p_objRecord.m_fltYYJZSL_INT = Convert.ToSingle(rowData["YYJZSL_INT"].ToString());
                        p_objRecord.m_intTL_INT = Convert.ToInt32(rowData["TL_INT"].ToString());
                        p_objRecord.m_intYDGN_INT = Convert.ToInt32(rowData["YDGN_INT"].ToString());
                        p_objRecord.m_intPF_INT = Convert.ToInt32(rowData["PF_INT"].ToString());
                        p_objRecord.m_strPFQT_VCHR = rowData["PFQT_VCHR"].ToString();
                        p_objRecord.m_intGM_INT = Convert.ToInt32(rowData["GM_INT"].ToString());
                        p_objRecord.m_strGMQT_VCHR = rowData["GMQT_VCHR"].ToString();
                        p_objRecord.m_intLBJ_INT = Convert.ToInt32(rowData["LBJ_INT"].ToString());
                        p_objRecord.m_strLBJQT_VCHR = rowData["LBJQT_VCHR"].ToString();
                        p_objRecord.m_intTZX_INT = Convert.ToInt32(rowData["TZX_INT"].ToString());
                        p_objRecord.m_intHXY_INT = Convert.ToInt32(rowData["HXY_INT"].ToString());
                        p_objRecord.m_strHXYYC_VCHR = rowData["HXYYC_VCHR"].ToString();
                        p_objRecord.m_intLY_INT = Convert.ToInt32(rowData["LY_INT"].ToString());
                        p_objRecord.m_strLYQT_VCHR = rowData["LYQT_VCHR"].ToString();
                        p_objRecord.m_intXL_INT = Convert.ToInt32(rowData["XL_INT"].ToString());
                        p_objRecord.m_intXL2_INT = Convert.ToInt32(rowData["XL2_INT"].ToString());
                        p_objRecord.m_intZY_INT = Convert.ToInt32(rowData["ZY_INT"].ToString());
                        p_objRecord.m_strZY_VCHR = rowData["ZY_VCHR"].ToString();
                        p_objRecord.m_intYT_INT = Convert.ToInt32(rowData["YT_INT"].ToString());
                        p_objRecord.m_strYT_VCHR = rowData["YT_VCHR"].ToString();
                        p_objRecord.m_intBK_INT = Convert.ToInt32(rowData["BK_INT"].ToString());
                        p_objRecord.m_strBK_VCHR = rowData["BK_VCHR"].ToString();
                        p_objRecord.m_intGD_INT = Convert.ToInt32(rowData["GD_INT"].ToString());
                        p_objRecord.m_strGD_VCHR = rowData["GD_VCHR"].ToString();
                        p_objRecord.m_intPD_INT = Convert.ToInt32(rowData["PD_INT"].ToString());
                        p_objRecord.m_strPD_VCHR = rowData["PD_VCHR"].ToString();
                        p_objRecord.m_intYDXZY_INT = Convert.ToInt32(rowData["YDXZY_INT"].ToString());
                        p_objRecord.m_strYDXZY_VCHR = rowData["YDXZY_VCHR"].ToString();
                        p_objRecord.m_intXZSZ_INT = Convert.ToInt32(rowData["XZSZ_INT"].ToString());
                        p_objRecord.m_intZBDMBD_INT = Convert.ToInt32(rowData["ZBDMBD_INT"].ToString());
                        p_objRecord.m_intGMZZ_INT = Convert.ToInt32(rowData["GMZZ_INT"].ToString());
                        p_objRecord.m_strGMZZQT_VCHR = rowData["GMZZQT_VCHR"].ToString();
                        p_objRecord.m_strRX_VCHR = rowData["RX_VCHR"].ToString();
                        p_objRecord.m_strRXQT_VCHR = rowData["RXQT_VCHR"].ToString();
                        p_objRecord.m_intWY_INT = Convert.ToInt32(rowData["WY_INT"].ToString());
                        p_objRecord.m_strWYYC_VCHR = rowData["WYYC_VCHR"].ToString();
                        p_objRecord.m_intYD_INT = Convert.ToInt32(rowData["YD_INT"].ToString());
                        p_objRecord.m_strYDYC_VCHR = rowData["YDYC_VCHR"].ToString();
                        p_objRecord.m_intGJ_INT = Convert.ToInt32(rowData["GJ_INT"].ToString());
                        p_objRecord.m_strGJYC_VCHR = rowData["GJYC_VCHR"].ToString();
                        p_objRecord.m_intGT_INT = Convert.ToInt32(rowData["GT_INT"].ToString());
                        p_objRecord.m_strGTYC_VCHR = rowData["GTYC_VCHR"].ToString();
                        p_objRecord.m_intFJ_INT = Convert.ToInt32(rowData["FJ_INT"].ToString());
                        p_objRecord.m_strFJYC_VCHR = rowData["FJYC_VCHR"].ToString();
                        p_objRecord.m_strQT_VCHR = rowData["QT_VCHR"].ToString();
                        p_objRecord.m_strKFXT1_VCHR = rowData["KFXT1_VCHR"].ToString();
                        p_objRecord.m_strKFXT2_VCHR = rowData["KFXT2_VCHR"].ToString();
                        p_objRecord.m_strXHDB_VCHR = rowData["XHDB_VCHR"].ToString();
                        p_objRecord.m_strBXB_VCHR = rowData["BXB_VCHR"].ToString();
                        p_objRecord.m_strXXB_VCHR = rowData["XXB_VCHR"].ToString();
                        p_objRecord.m_strXCGQT_VCHR = rowData["XCGQT_VCHR"].ToString();
                        p_objRecord.m_strNDB_VCHR = rowData["NDB_VCHR"].ToString();
                        p_objRecord.m_strNT_VCHR = rowData["NT_VCHR"].ToString();
                        p_objRecord.m_strNTT_VCHR = rowData["NTT_VCHR"].ToString();
                        p_objRecord.m_strNQX_VCHR = rowData["NQX_VCHR"].ToString();
                        p_objRecord.m_strNCGQT_VCHR = rowData["NCGQT_VCHR"].ToString();
                        p_objRecord.m_strNWLBDB_VCHR = rowData["NWLBDB_VCHR"].ToString();
                        p_objRecord.m_intDBQX_INT = Convert.ToInt32(rowData["DBQX_INT"].ToString());
                        p_objRecord.m_strXQGBZAM_VCHR = rowData["XQGBZAM_VCHR"].ToString();
                        p_objRecord.m_strXQGCZAM_VCHR = rowData["XQGCZAM_VCHR"].ToString();
                        p_objRecord.m_strBDB_VCHR = rowData["BDB_VCHR"].ToString();
                        p_objRecord.m_strZDHS_VCHR = rowData["ZDHS_VCHR"].ToString();
                        p_objRecord.m_strJHDHS_VCHR = rowData["JHDHS_VCHR"].ToString();
                        p_objRecord.m_strXQJG_VCHR = rowData["XQJG_VCHR"].ToString();
                        p_objRecord.m_strXNSD_VCHR = rowData["XNSD_VCHR"].ToString();
                        p_objRecord.m_strXJND_VCHR = rowData["XJND_VCHR"].ToString();
                        p_objRecord.m_strXNND_VCHR = rowData["XNND_VCHR"].ToString();
                        p_objRecord.m_strZDGC_VCHR = rowData["ZDGC_VCHR"].ToString();
                        p_objRecord.m_strGYSZ_VCHR = rowData["GYSZ_VCHR"].ToString();
                        p_objRecord.m_strXQDMDZDBDGC_VCHR = rowData["XQDMDZDBDGC_VCHR"].ToString();
                        p_objRecord.m_strXQGMDZDBDGC_VCHR = rowData["XQGMDZDBDGC_VCHR"].ToString();
                        // Read as a single-precision value, so a fractional result keeps its
                        // decimals.
                        p_objRecord.m_fltTHXHDB_INT = Convert.ToSingle(rowData["THXHDB_INT"].ToString());
                        p_objRecord.m_intYXGYBMKY_INT = Convert.ToInt32(rowData["YXGYBMKY_INT"].ToString());
                        p_objRecord.m_intYAND_INT = Convert.ToInt32(rowData["YAND_INT"].ToString());
                        p_objRecord.m_strYAND_VCHR = rowData["YAND_VCHR"].ToString();
                        p_objRecord.m_intXDT_INT = Convert.ToInt32(rowData["XDT_INT"].ToString());
                        p_objRecord.m_strXDT_VCHR = rowData["XDT_VCHR"].ToString();
                        p_objRecord.m_intXBXXP_INT = Convert.ToInt32(rowData["XBXXP_INT"].ToString());
                        p_objRecord.m_strXBXXP_VCHR = rowData["XBXXP_VCHR"].ToString();
                        p_objRecord.m_intBC_INT = Convert.ToInt32(rowData["BC_INT"].ToString());
                        p_objRecord.m_strBC_VCHR = rowData["BC_VCHR"].ToString();
                        p_objRecord.m_intGJTP_INT = Convert.ToInt32(rowData["GJTP_INT"].ToString());
                        p_objRecord.m_strGJTP_VCHR = rowData["GJTP_VCHR"].ToString();
                        p_objRecord.m_strFZJCQT_VCHR = rowData["FZJCQT_VCHR"].ToString();
                        p_objRecord.m_intHPZ_INT = Convert.ToInt32(rowData["HPZ_INT"].ToString());
                        p_objRecord.m_intQXZ_INT = Convert.ToInt32(rowData["QXZ_INT"].ToString());
                        p_objRecord.m_intYXZ_INT = Convert.ToInt32(rowData["YXZ_INT"].ToString());
                        p_objRecord.m_intYINXZ_INT = Convert.ToInt32(rowData["YINXZ_INT"].ToString());
                        p_objRecord.m_intTSZ_INT = Convert.ToInt32(rowData["TSZ_INT"].ToString());
                        p_objRecord.m_intSRZ_INT = Convert.ToInt32(rowData["SRZ_INT"].ToString());
                        p_objRecord.m_intXYZ_INT = Convert.ToInt32(rowData["XYZ_INT"].ToString());
                        p_objRecord.m_intQYZ_INT = Convert.ToInt32(rowData["QYZ_INT"].ToString());
                        p_objRecord.m_intTBZ_INT = Convert.ToInt32(rowData["TBZ_INT"].ToString());
                        p_objRecord.m_strNXGJB_VCHR = rowData["NXGJB_VCHR"].ToString();
                        p_objRecord.m_strNXGJBQT_VCHR = rowData["NXGJBQT_VCHR"].ToString();
                        p_objRecord.m_strSZJB_VCHR = rowData["SZJB_VCHR"].ToString();
                        p_objRecord.m_strSZJBQT_VCHR = rowData["SZJBQT_VCHR"].ToString();
                        p_objRecord.m_strXZJB_VCHR = rowData["XZJB_VCHR"].ToString();
                        p_objRecord.m_strXZJBQT_VCHR = rowData["XZJBQT_VCHR"].ToString();
                        p_objRecord.m_strXGJB_VCHR = rowData["XGJB_VCHR"].ToString();
                        p_objRecord.m_strXGJBQT_VCHR = rowData["XGJBQT_VCHR"].ToString();
                        p_objRecord.m_strYBJB_VCHR = rowData["YBJB_VCHR"].ToString();
                        p_objRecord.m_strYBJBQT_VCHR = rowData["YBJBQT_VCHR"].ToString();
                        p_objRecord.m_intSJXTJB_INT = Convert.ToInt32(rowData["SJXTJB_INT"].ToString());
                        p_objRecord.m_strSJXTJB_VCHR = rowData["SJXTJB_VCHR"].ToString();
                        p_objRecord.m_intQTXTJB_INT = Convert.ToInt32(rowData["QTXTJB_INT"].ToString());
                        p_objRecord.m_strQTXTJB_VCHR = rowData["QTXTJB_VCHR"].ToString();
                        p_objRecord.m_intJKPJ_INT = Convert.ToInt32(rowData["JKPJ_INT"].ToString());
                        p_objRecord.m_strYC1_VCHR = rowData["YC1_VCHR"].ToString();
                        p_objRecord.m_strYC2_VCHR = rowData["YC2_VCHR"].ToString();
                        p_objRecord.m_strYC3_VCHR = rowData["YC3_VCHR"].ToString();
                        p_objRecord.m_strYC4_VCHR = rowData["YC4_VCHR"].ToString();
                        p_objRecord.m_strJKZD_VCHR = rowData["JKZD_VCHR"].ToString();
                        p_objRecord.m_strWXYSKZ_VCHR = rowData["WXYSKZ_VCHR"].ToString();
                        p_objRecord.m_strJTZMB_VCHR = rowData["JTZMB_VCHR"].ToString();
                        p_objRecord.m_strJYJZYM_VCHR = rowData["JYJZYM_VCHR"].ToString();
                        p_objRecord.m_strWXYSKZQT_VCHR = rowData["WXYSKZQT_VCHR"].ToString();
                        p_objRecord.m_strCREATEDOCTORID_CHR = rowData["CREATEDOCTORID_CHR"].ToString();
                        // The doctor name comes from the join alias createdoctorname_vchr on
                        // employee b; DataRow column lookup ignores case, so the upper-case key
                        // still finds it.
                        p_objRecord.m_strCREATEDOCTORNAME_VCHR = rowData["CREATEDOCTORNAME_VCHR"].ToString();
                        // The creation date has no null test; a null throws InvalidCastException
                        // and leaves the record partly filled.
                        p_objRecord.m_dtmCREATEDATE_DAT = Convert.ToDateTime(rowData["CREATEDATE_DAT"]);
                        // These two fields are converted straight from the object, so a null
                        // throws InvalidCastException rather than the FormatException raised by
                        // the string-based fields above.
                        p_objRecord.m_intWITHCT_INT = Convert.ToInt32(rowData["WITHCT_INT"]);
                        p_objRecord.m_intWITHFZJC_INT = Convert.ToInt32(rowData["WITHFZJC_INT"]);
                        // Lower-case keys work as well as upper-case ones because DataTable column
                        // lookup is case-insensitive here.
                        p_objRecord.m_strENTRYPERSONID_CHR = rowData["entryperson_chr"].ToString();
                        p_objRecord.m_strENTRYPERSONNAME_VCHR = rowData["entrypersonname_vchr"].ToString();
                        // The last five fields are null-guarded and default to 0, so only these
                        // fields of the record tolerate missing values.
                        p_objRecord.m_intSSYR_INT = (rowData["SSYR_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(rowData["SSYR_INT"].ToString());
                        p_objRecord.m_intSZYR_INT = (rowData["SZYR_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(rowData["SZYR_INT"].ToString());
                        // Trim removes padding from the stored text before it is parsed.
                        p_objRecord.m_intJTXWSJ_INT = (rowData["JTXWSJ_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(rowData["JTXWSJ_INT"].ToString().Trim());
                        p_objRecord.m_intMZBDXY_INT = (rowData["MZBDXY_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(rowData["MZBDXY_INT"].ToString().Trim());
                        p_objRecord.m_intMZBDXYTS_INT = (rowData["MZBDXYTS_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(rowData["MZBDXYTS_INT"].ToString().Trim());
                    }
                    // The service object is disposed once the last query and the mapping are done;
                    // it is not reused after this point.
                    objHRPSvc.Dispose();
                    objHRPSvc = null;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and swallowed. The method returns normally, and the
                    // outputs keep whatever was filled before the failure; for example, the
                    // hjalriria stay array may be set while p_objRecord is still null.
                    jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
                    // The error is logged and then dropped; lngRes keeps the last value it held,
                    // which can be a positive result from a step that ran before the failure.
                    objLogText.LogError(ex);
                }
            }
            finally
            {
                // These assignments clear only the method's own copies of the string arguments;
                // the caller's variables are unchanged.
                p_strInhabitantCode = null;
                p_strCheckUpDate = null;
            }
            // The result is 0 for empty input, the privilege result if that call refused, the
            // check-up query's result when no record was found, and otherwise the vaccination
            // query's result. The check-up record is filled even when one of the history queries
            // fails, so this value does not tell whether the outputs are complete.
            return lngRes;
        }
    }
}
