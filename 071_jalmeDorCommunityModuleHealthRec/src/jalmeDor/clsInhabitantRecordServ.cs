/*
 * Reads saved snapshots of a resident's check-up record from the history table and returns them as
 * clsCheckUpRecord_VO objects. It first checks the caller's privilege, then runs a two-parameter
 * query through clsHRPTableService, keyed by sequence id and modify date, and copies each result
 * column into a new value object. The creating doctor's and entry person's names come from the
 * employee table, joined on ids stored in the history row. Status comes back as a long: a
 * non-positive result from the privilege check or the query is returned unchanged, and an
 * exception yields -1. The records themselves come back through the out array.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Resources;


namespace jalmeDor
{
    namespace CommunityModule_HealthRecordSVC
    {
        /// <summary>
        /// 职能：提供COM+对居民健康体检服务的处理
        /// </summary>
        public partial class clsInhabitantRecordServ : clsMiddleTierBase
        {
            
           #region  查询体检记录

            /// <summary>
            /// Returns, through p_objRecordArr, the history snapshots that match both the sequence
            /// id and the modify date. AutoComplete makes COM+ vote to complete the context when
            /// the method returns normally and to abort when an exception escapes. The catch block
            /// below swallows every exception, so failures also return normally and show only in
            /// the negative return code. The query compares the modify date with =, so the caller
            /// must pass the stored value exactly.
            /// </summary>
            [AutoComplete]
            public long m_lngGetCheckUpRecordHistory(IPrincipal p_objPrincipal
                , string p_strSeqID
                , DateTime m_dtModifyDate
                , out clsCheckUpRecord_VO[] p_objRecordArr)
            {
                // Filled by reference inside lngGetDataTableWithParameters. It stays null until
                // the query has run, and nothing reads it until the query's result code has been
                // checked.
                DataTable dtblResult = null;
                // The out parameter must be assigned on every path, so it starts as null. Callers
                // therefore get null, not an empty array, after an empty id, a refused privilege
                // check, a failed query or an exception.
                p_objRecordArr = null;
                // Holds the status of whichever step ran last and becomes the return value.
                // Because it starts at zero, the empty-id return below yields 0, which is in the
                // same non-positive range that the later checks treat as a stop.
                long lngRes = 0;
                // An empty or null id is rejected before any privilege check, service object or
                // database access.
                if (string.IsNullOrEmpty(p_strSeqID))
                {
                    // This return happens before the try, so nothing is logged and the array stays
                    // null.
                    return lngRes;
                }

                // The ? markers are positional. Values bind by their order in objPortParm, not by
                // name, so the sequence id must stay the first parameter and the modify date the
                // second. The doctor and entry-person names are looked up through the ids on the
                // history row h, the same row the id columns come from. The left joins keep the
                // history row when no current record or employee matches, and the name columns
                // are then NULL.
                string strbSQL = @" select h.seqid_int,
                                   h.inhabitantcode_chr,
                                   h.checkupdate_dat,
                                   h.zz_vchr,
                                   h.zzqt_vchr,
                                   h.tw_int,
                                   h.mb_int,
                                   h.hx_int,
                                   h.ssy_int,
                                   h.szy_int,
                                   h.sg_int,
                                   h.tz_int,
                                   h.yw_int,
                                   h.tzzs_int,
                                   h.tunw_int,
                                   h.ytwbz_int,
                                   h.lnrrzgn_int,
                                   h.zlzf_int,
                                   h.lnrqgzt_int,
                                   h.yyzf_int,
                                   h.dlpl_int,
                                   h.mcdlsj_int,
                                   h.jcdlsj_int,
                                   h.dlfs_vchr,
                                   h.ysxg_vchr,
                                   h.xyzk_int,
                                   h.rxyl_int,
                                   h.ksxynl_int,
                                   h.jynl_int,
                                   h.yjpl_int,
                                   h.ryjl_int,
                                   h.sfjj_int,
                                   h.jjnl_int,
                                   h.ksyjnl_int,
                                   h.jynnsfczj_int,
                                   h.yjzl_vchr,
                                   h.yjzlqt_vchr,
                                   h.zyblqk_int,
                                   h.jtzy_vchr,
                                   h.cysj_int,
                                   h.hxp_vchr,
                                   h.hxpfhcs_int,
                                   h.hxpfhcs_vchr,
                                   h.dw_vchr,
                                   h.dwfhcs_int,
                                   h.dwfhcs_vchr,
                                   h.sx_vchr,
                                   h.sxfhcs_int,
                                   h.sxfhcs_vchr,
                                   h.kc_int,
                                   h.cl_chr,
                                   h.quec1_vchr,
                                   h.quec2_vchr,
                                   h.quec3_vchr,
                                   h.quec4_vchr,
                                   h.quc1_vchr,
                                   h.quc2_vchr,
                                   h.quc3_vchr,
                                   h.quc4_vchr,
                                   h.clyc1_vchr,
                                   h.clyc2_vchr,
                                   h.clyc3_vchr,
                                   h.clyc4_vchr,
                                   h.yb_int,
                                   h.zysl_int,
                                   h.yysl_int,
                                   h.zyjzsl_int,
                                   h.yyjzsl_int,
                                   h.tl_int,
                                   h.ydgn_int,
                                   h.pf_int,
                                   h.pfqt_vchr,
                                   h.gm_int,
                                   h.gmqt_vchr,
                                   h.lbj_int,
                                   h.lbjqt_vchr,
                                   h.tzx_int,
                                   h.hxy_int,
                                   h.hxyyc_vchr,
                                   h.ly_int,
                                   h.lyqt_vchr,
                                   h.xl_int,
                                   h.xl2_int,
                                   h.zy_int,
                                   h.zy_vchr,
                                   h.yt_int,
                                   h.yt_vchr,
                                   h.bk_int,
                                   h.bk_vchr,
                                   h.gd_int,
                                   h.gd_vchr,
                                   h.pd_int,
                                   h.pd_vchr,
                                   h.ydxzy_int,
                                   h.ydxzy_vchr,
                                   h.xzsz_int,
                                   h.zbdmbd_int,
                                   h.gmzz_int,
                                   h.gmzzqt_vchr,
                                   h.rx_vchr,
                                   h.rxqt_vchr,
                                   h.wy_int,
                                   h.wyyc_vchr,
                                   h.yd_int,
                                   h.ydyc_vchr,
                                   h.gj_int,
                                   h.gjyc_vchr,
                                   h.gt_int,
                                   h.gtyc_vchr,
                                   h.fj_int,
                                   h.fjyc_vchr,
                                   h.qt_vchr,
                                   h.kfxt1_vchr,
                                   h.kfxt2_vchr,
                                   h.xhdb_vchr,
                                   h.bxb_vchr,
                                   h.xxb_vchr,
                                   h.xcgqt_vchr,
                                   h.ndb_vchr,
                                   h.nt_vchr,
                                   h.ntt_vchr,
                                   h.nqx_vchr,
                                   h.ncgqt_vchr,
                                   h.nwlbdb_vchr,
                                   h.dbqx_int,
                                   h.xqgbzam_vchr,
                                   h.xqgczam_vchr,
                                   h.bdb_vchr,
                                   h.zdhs_vchr,
                                   h.jhdhs_vchr,
                                   h.xqjg_vchr,
                                   h.xnsd_vchr,
                                   h.xjnd_vchr,
                                   h.xnnd_vchr,
                                   h.zdgc_vchr,
                                   h.gysz_vchr,
                                   h.xqdmdzdbdgc_vchr,
                                   h.xqgmdzdbdgc_vchr,
                                   h.thxhdb_int,
                                   h.yxgybmky_int,
                                   h.yand_int,
                                   h.yand_vchr,
                                   h.xdt_int,
                                   h.xdt_vchr,
                                   h.xbxxp_int,
                                   h.xbxxp_vchr,
                                   h.bc_int,
                                   h.bc_vchr,
                                   h.gjtp_int,
                                   h.gjtp_vchr,
                                   h.fzjcqt_vchr,
                                   h.hpz_int,
                                   h.qxz_int,
                                   h.yxz_int,
                                   h.yinxz_int,
                                   h.tsz_int,
                                   h.srz_int,
                                   h.xyz_int,
                                   h.qyz_int,
                                   h.tbz_int,
                                   h.nxgjb_vchr,
                                   h.nxgjbqt_vchr,
                                   h.szjb_vchr,
                                   h.szjbqt_vchr,
                                   h.xzjb_vchr,
                                   h.xzjbqt_vchr,
                                   h.xgjb_vchr,
                                   h.xgjbqt_vchr,
                                   h.ybjb_vchr,
                                   h.ybjbqt_vchr,
                                   h.sjxtjb_int,
                                   h.sjxtjb_vchr,
                                   h.qtxtjb_int,
                                   h.qtxtjb_vchr,
                                   h.jkpj_int,
                                   h.yc1_vchr,
                                   h.yc2_vchr,
                                   h.yc3_vchr,
                                   h.yc4_vchr,
                                   h.jkzd_vchr,
                                   h.wxyskz_vchr,
                                   h.jtzmb_vchr,
                                   h.jyjzym_vchr,
                                   h.wxyskzqt_vchr,
                                   h.createdoctorid_chr,
                                   h.createdate_dat,
                                   h.withct_int,
                                   h.withfzjc_int,
                                   h.entryperson_chr,
                                   h.modifyuserid_chr,
                                   h.modifydate_dat,
                                   h.ssyr_int,
                                   h.szyr_int,
                                   h.jtxwsj_int,
                                   h.mzbdxy_int,
                                   h.mzbdxyts_int,
                                   e.lastname_vchr as CREATEDOCTORNAME_VCHR,
                                   b.lastname_vchr as entrypersonname_vchr
                              from t_cs_checkuprecord_history h
                              left join t_cs_checkuprecord t on h.inhabitantcode_chr = t.inhabitantcode_chr
                              left join t_bse_employee e on h.createdoctorid_chr = e.empid_chr 
                              left join t_bse_employee b on h.entryperson_chr = b.empid_chr
                             where h.SEQID_INT = ? 
                               and h.modifydate_dat = ?";

                // The try covers the privilege check, the query and the row mapping. A throw from
                // any of them, including one bad conversion on a single column, lands in the one
                // catch block.
                try
                {
                    // The class and method names reach the check as literal strings rather than
                    // through reflection, so renaming either one leaves these strings as they are.
                    lngRes = m_lngCheckCallPrivilege(p_objPrincipal
                        , "clsInhabitantRecordServ"
                        , "m_lngGetCheckUpRecordHistory");

                    // A result of zero or below stops here and is returned unchanged. No service
                    // object has been created yet, the database has not been touched, and
                    // p_objRecordArr is still null.
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    // A new table service is created for each call. It builds the provider
                    // parameters and runs the query, and it is disposed once all rows have been
                    // mapped.
                    clsHRPTableService objHRPTableSvc = new clsHRPTableService();
                    // Starts as null and is passed by ref, so CreateDatabaseParameter supplies the
                    // array itself.
                    IDataParameter[] objPortParm = null;
                    // Exactly two parameters are requested because the statement has exactly two ?
                    // markers. Adding a marker or a parameter on one side only breaks the
                    // positional pairing described above.
                    objHRPTableSvc.CreateDatabaseParameter(2, ref objPortParm);
                    // The sequence id is bound as the string the caller passed. No DbType is set
                    // on this parameter, unlike the date parameter that follows.
                    objPortParm[0].Value = p_strSeqID;
                    // The type is set so the date goes out as a DateTime parameter. The query
                    // compares with =, so a value that differs from the stored one by even a
                    // second, such as 10:15:00 against 10:15:01, matches no row.
                    objPortParm[1].DbType = DbType.DateTime;
                    objPortParm[1].Value = m_dtModifyDate;
                    // Runs the statement with both bound values and fills dtblResult. The returned
                    // code replaces the privilege result held in lngRes.
                    lngRes = objHRPTableSvc.lngGetDataTableWithParameters(strbSQL
                            , ref dtblResult
                            , objPortParm);

                    // A non-positive query result is returned as-is with the array still null. A
                    // caller can tell this apart from a query that reports success but finds no
                    // rows, which produces an empty array.
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }

                    // The array is sized from the row count, so a successful query with no rows
                    // gives an empty array rather than null. Each row of t_cs_checkuprecord with
                    // the same inhabitant code produces its own joined row, even though none of
                    // its columns is selected. Two such rows therefore give two identical elements
                    // for one history row.
                    p_objRecordArr = new clsCheckUpRecord_VO[dtblResult.Rows.Count];
                    clsCheckUpRecord_VO objRecordInfo = null;
                    // The bound is the array length, which equals dtblResult.Rows.Count, so index
                    // i refers to the same row in the table and in the array.
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        // Only the sequence id line reads through this local. The later lines
                        // index dtblResult.Rows[i] again, which is the same row.
                        DataRow dtrNewRow = dtblResult.Rows[i];
                        // A new object is created for each row, so every array slot holds its own
                        // instance even though one variable is reused.
                        objRecordInfo = new clsCheckUpRecord_VO();
                        // The sequence id is the only early column with an explicit DBNull test,
                        // which turns NULL into 0. The names used here are upper case while the
                        // SELECT lists them in lower case. DataRow lookup by name falls back to a
                        // case-insensitive match, so they still resolve, but a name missing from
                        // the SELECT list throws ArgumentException.
                        objRecordInfo.m_lngSEQID_INT = dtrNewRow["SEQID_INT"] != DBNull.Value ? Convert.ToInt64(dtrNewRow["SEQID_INT"]) : 0;
                        // String fields use ToString, so a NULL cell (DBNull) becomes an empty
                        // string rather than null. Every _VCHR and _CHR field below follows the
                        // same rule.
                        objRecordInfo.m_strINHABITANTCODE_CHR = dtblResult.Rows[i]["INHABITANTCODE_CHR"].ToString();
                        // The cell is converted directly, so a NULL check-up date throws
                        // InvalidCastException and the whole call ends in the catch with -1.
                        objRecordInfo.m_dtmCHECKUPDATE_DAT = Convert.ToDateTime(dtblResult.Rows[i]["CHECKUPDATE_DAT"]);
                        objRecordInfo.m_strZZ_VCHR = dtblResult.Rows[i]["ZZ_VCHR"].ToString();
                        objRecordInfo.m_strZZQT_VCHR = dtblResult.Rows[i]["ZZQT_VCHR"].ToString();
                        // Numeric fields are turned into text and parsed. A NULL cell becomes an
                        // empty string, which Convert.ToSingle and Convert.ToInt32 reject with
                        // FormatException, so a NULL in any of these columns fails the whole call.
                        // The text is written and parsed under the same current culture, so a
                        // stored 36.5 reads back as 36.5.
                        objRecordInfo.m_fltTW_INT = Convert.ToSingle(dtblResult.Rows[i]["TW_INT"].ToString());
                        // Convert.ToInt32 on text accepts only whole-number strings. If the cell
                        // held a decimal that prints as "72.0", the parse would throw, whereas
                        // "72" parses to 72.
                        objRecordInfo.m_intMB_INT = Convert.ToInt32(dtblResult.Rows[i]["MB_INT"].ToString());
                        objRecordInfo.m_intHX_INT = Convert.ToInt32(dtblResult.Rows[i]["HX_INT"].ToString());
                        objRecordInfo.m_intSSY_INT = Convert.ToInt32(dtblResult.Rows[i]["SSY_INT"].ToString());
                        objRecordInfo.m_intSZY_INT = Convert.ToInt32(dtblResult.Rows[i]["SZY_INT"].ToString());
                        // Despite the int prefix, this value is parsed with Convert.ToSingle, so a
                        // reading such as 170.5 keeps its fraction.
                        objRecordInfo.m_intSG_INT = Convert.ToSingle(dtblResult.Rows[i]["SG_INT"].ToString());
                        objRecordInfo.m_fltTZ_INT = Convert.ToSingle(dtblResult.Rows[i]["TZ_INT"].ToString());
                        // This field is also parsed as a float despite its int prefix, and so are
                        // the TUNW and RYJL values.
                        objRecordInfo.m_intYW_INT = Convert.ToSingle(dtblResult.Rows[i]["YW_INT"].ToString());
                        objRecordInfo.m_fltTZZS_INT = Convert.ToSingle(dtblResult.Rows[i]["TZZS_INT"].ToString());
                        objRecordInfo.m_intTUNW_INT = Convert.ToSingle(dtblResult.Rows[i]["TUNW_INT"].ToString());
                        objRecordInfo.m_fltYTWBZ_INT = Convert.ToSingle(dtblResult.Rows[i]["YTWBZ_INT"].ToString());
                        objRecordInfo.m_intLNRRZGN_INT = Convert.ToInt32(dtblResult.Rows[i]["LNRRZGN_INT"].ToString());
                        objRecordInfo.m_fltZLZF_INT = Convert.ToSingle(dtblResult.Rows[i]["ZLZF_INT"].ToString());
                        objRecordInfo.m_intLNRQGZT_INT = Convert.ToInt32(dtblResult.Rows[i]["LNRQGZT_INT"].ToString());
                        objRecordInfo.m_fltYYZF_INT = Convert.ToSingle(dtblResult.Rows[i]["YYZF_INT"].ToString());
                        objRecordInfo.m_intDLPL_INT = Convert.ToInt32(dtblResult.Rows[i]["DLPL_INT"].ToString());
                        objRecordInfo.m_intMCDLSJ_INT = Convert.ToInt32(dtblResult.Rows[i]["MCDLSJ_INT"].ToString());
                        // This _INT column is read into a decimal member through
                        // Convert.ToDecimal, so a value such as 1.5 is kept exactly. A NULL still
                        // throws FormatException like the other parsed fields.
                        objRecordInfo.m_dclJCDLSJ_DCL = Convert.ToDecimal(dtblResult.Rows[i]["JCDLSJ_INT"].ToString());
                        objRecordInfo.m_strDLFS_VCHR = dtblResult.Rows[i]["DLFS_VCHR"].ToString();
                        objRecordInfo.m_strYSXG_VCHR = dtblResult.Rows[i]["YSXG_VCHR"].ToString();
                        objRecordInfo.m_intXYZK_INT = Convert.ToInt32(dtblResult.Rows[i]["XYZK_INT"].ToString());
                        objRecordInfo.m_intRXYL_INT = Convert.ToInt32(dtblResult.Rows[i]["RXYL_INT"].ToString());
                        objRecordInfo.m_intKSXYNL_INT = Convert.ToInt32(dtblResult.Rows[i]["KSXYNL_INT"].ToString());
                        objRecordInfo.m_intJYNL_INT = Convert.ToInt32(dtblResult.Rows[i]["JYNL_INT"].ToString());
                        objRecordInfo.m_intYJPL_INT = Convert.ToInt32(dtblResult.Rows[i]["YJPL_INT"].ToString());
                        objRecordInfo.m_intRYJL_INT = Convert.ToSingle(dtblResult.Rows[i]["RYJL_INT"].ToString());
                        objRecordInfo.m_intSFJJ_INT = Convert.ToInt32(dtblResult.Rows[i]["SFJJ_INT"].ToString());
                        objRecordInfo.m_intJJNL_INT = Convert.ToInt32(dtblResult.Rows[i]["JJNL_INT"].ToString());
                        objRecordInfo.m_intKSYJNL_INT = Convert.ToInt32(dtblResult.Rows[i]["KSYJNL_INT"].ToString());
                        objRecordInfo.m_intJYNNSFCZJ_INT = Convert.ToInt32(dtblResult.Rows[i]["JYNNSFCZJ_INT"].ToString());
                        objRecordInfo.m_strYJZL_VCHR = dtblResult.Rows[i]["YJZL_VCHR"].ToString();
                        objRecordInfo.m_strYJZLQT_VCHR = dtblResult.Rows[i]["YJZLQT_VCHR"].ToString();
                        objRecordInfo.m_intZYBLQK_INT = Convert.ToInt32(dtblResult.Rows[i]["ZYBLQK_INT"].ToString());
                        objRecordInfo.m_strJTZY_VCHR = dtblResult.Rows[i]["JTZY_VCHR"].ToString();
                        objRecordInfo.m_intCYSJ_INT = Convert.ToInt32(dtblResult.Rows[i]["CYSJ_INT"].ToString());
                        objRecordInfo.m_strHXP_VCHR = dtblResult.Rows[i]["HXP_VCHR"].ToString();
                        objRecordInfo.m_intHXPFHCS_INT = Convert.ToInt32(dtblResult.Rows[i]["HXPFHCS_INT"].ToString());
                        objRecordInfo.m_strHXPFHCS_VCHR = dtblResult.Rows[i]["HXPFHCS_VCHR"].ToString();
                        objRecordInfo.m_strDW_VCHR = dtblResult.Rows[i]["DW_VCHR"].ToString();
                        objRecordInfo.m_intDWFHCS_INT = Convert.ToInt32(dtblResult.Rows[i]["DWFHCS_INT"].ToString());
                        objRecordInfo.m_strDWFHCS_VCHR = dtblResult.Rows[i]["DWFHCS_VCHR"].ToString();
                        objRecordInfo.m_strSX_VCHR = dtblResult.Rows[i]["SX_VCHR"].ToString();
                        objRecordInfo.m_intSXFHCS_INT = Convert.ToInt32(dtblResult.Rows[i]["SXFHCS_INT"].ToString());
                        objRecordInfo.m_strSXFHCS_VCHR = dtblResult.Rows[i]["SXFHCS_VCHR"].ToString();
                        objRecordInfo.m_intKC_INT = Convert.ToInt32(dtblResult.Rows[i]["KC_INT"].ToString());
                        // Kept as text even though it comes from a CHR column. No Trim is applied,
                        // so any padding the database returns stays in the string.
                        objRecordInfo.m_strCL_CHR = dtblResult.Rows[i]["CL_CHR"].ToString();
                        objRecordInfo.m_strQUEC1_VCHR = dtblResult.Rows[i]["QUEC1_VCHR"].ToString();
                        objRecordInfo.m_strQUEC2_VCHR = dtblResult.Rows[i]["QUEC2_VCHR"].ToString();
                        objRecordInfo.m_strQUEC3_VCHR = dtblResult.Rows[i]["QUEC3_VCHR"].ToString();
                        objRecordInfo.m_strQUEC4_VCHR = dtblResult.Rows[i]["QUEC4_VCHR"].ToString();
                        objRecordInfo.m_strQUC1_VCHR = dtblResult.Rows[i]["QUC1_VCHR"].ToString();
                        objRecordInfo.m_strQUC2_VCHR = dtblResult.Rows[i]["QUC2_VCHR"].ToString();
                        objRecordInfo.m_strQUC3_VCHR = dtblResult.Rows[i]["QUC3_VCHR"].ToString();
                        objRecordInfo.m_strQUC4_VCHR = dtblResult.Rows[i]["QUC4_VCHR"].ToString();
                        objRecordInfo.m_strCLYC1_VCHR = dtblResult.Rows[i]["CLYC1_VCHR"].ToString();
                        objRecordInfo.m_strCLYC2_VCHR = dtblResult.Rows[i]["CLYC2_VCHR"].ToString();
                        objRecordInfo.m_strCLYC3_VCHR = dtblResult.Rows[i]["CLYC3_VCHR"].ToString();
                        objRecordInfo.m_strCLYC4_VCHR = dtblResult.Rows[i]["CLYC4_VCHR"].ToString();
                        objRecordInfo.m_intYB_INT = Convert.ToInt32(dtblResult.Rows[i]["YB_INT"].ToString());
                        // These four values are parsed as single-precision numbers, so readings
                        // such as 0.8 or 1.2 keep their fraction. A NULL in any of them fails the
                        // call like every other parsed column.
                        objRecordInfo.m_fltZYSL_INT = Convert.ToSingle(dtblResult.Rows[i]["ZYSL_INT"].ToString());
                        objRecordInfo.m_fltYYSL_INT = Convert.ToSingle(dtblResult.Rows[i]["YYSL_INT"].ToString());
                        objRecordInfo.m_fltZYJZSL_INT = Convert.ToSingle(dtblResult.Rows[i]["ZYJZSL_INT"].ToString());
                        objRecordInfo.m_fltYYJZSL_INT = Convert.ToSingle(dtblResult.Rows[i]["YYJZSL_INT"].ToString());
                        objRecordInfo.m_intTL_INT = Convert.ToInt32(dtblResult.Rows[i]["TL_INT"].ToString());
                        objRecordInfo.m_intYDGN_INT = Convert.ToInt32(dtblResult.Rows[i]["YDGN_INT"].ToString());
                        objRecordInfo.m_intPF_INT = Convert.ToInt32(dtblResult.Rows[i]["PF_INT"].ToString());
                        objRecordInfo.m_strPFQT_VCHR = dtblResult.Rows[i]["PFQT_VCHR"].ToString();
                        objRecordInfo.m_intGM_INT = Convert.ToInt32(dtblResult.Rows[i]["GM_INT"].ToString());
                        objRecordInfo.m_strGMQT_VCHR = dtblResult.Rows[i]["GMQT_VCHR"].ToString();
                        objRecordInfo.m_intLBJ_INT = Convert.ToInt32(dtblResult.Rows[i]["LBJ_INT"].ToString());
                        objRecordInfo.m_strLBJQT_VCHR = dtblResult.Rows[i]["LBJQT_VCHR"].ToString();
                        objRecordInfo.m_intTZX_INT = Convert.ToInt32(dtblResult.Rows[i]["TZX_INT"].ToString());
                        objRecordInfo.m_intHXY_INT = Convert.ToInt32(dtblResult.Rows[i]["HXY_INT"].ToString());
                        objRecordInfo.m_strHXYYC_VCHR = dtblResult.Rows[i]["HXYYC_VCHR"].ToString();
                        objRecordInfo.m_intLY_INT = Convert.ToInt32(dtblResult.Rows[i]["LY_INT"].ToString());
                        objRecordInfo.m_strLYQT_VCHR = dtblResult.Rows[i]["LYQT_VCHR"].ToString();
                        objRecordInfo.m_intXL_INT = Convert.ToInt32(dtblResult.Rows[i]["XL_INT"].ToString());
                        objRecordInfo.m_intXL2_INT = Convert.ToInt32(dtblResult.Rows[i]["XL2_INT"].ToString());
                        objRecordInfo.m_intZY_INT = Convert.ToInt32(dtblResult.Rows[i]["ZY_INT"].ToString());
                        objRecordInfo.m_strZY_VCHR = dtblResult.Rows[i]["ZY_VCHR"].ToString();
                        objRecordInfo.m_intYT_INT = Convert.ToInt32(dtblResult.Rows[i]["YT_INT"].ToString());
                        objRecordInfo.m_strYT_VCHR = dtblResult.Rows[i]["YT_VCHR"].ToString();
                        objRecordInfo.m_intBK_INT = Convert.ToInt32(dtblResult.Rows[i]["BK_INT"].ToString());
                        objRecordInfo.m_strBK_VCHR = dtblResult.Rows[i]["BK_VCHR"].ToString();
                        objRecordInfo.m_intGD_INT = Convert.ToInt32(dtblResult.Rows[i]["GD_INT"].ToString());
                        objRecordInfo.m_strGD_VCHR = dtblResult.Rows[i]["GD_VCHR"].ToString();
                        objRecordInfo.m_intPD_INT = Convert.ToInt32(dtblResult.Rows[i]["PD_INT"].ToString());
                        objRecordInfo.m_strPD_VCHR = dtblResult.Rows[i]["PD_VCHR"].ToString();
                        objRecordInfo.m_intYDXZY_INT = Convert.ToInt32(dtblResult.Rows[i]["YDXZY_INT"].ToString());
                        objRecordInfo.m_strYDXZY_VCHR = dtblResult.Rows[i]["YDXZY_VCHR"].ToString();
                        objRecordInfo.m_intXZSZ_INT = Convert.ToInt32(dtblResult.Rows[i]["XZSZ_INT"].ToString());
                        objRecordInfo.m_intZBDMBD_INT = Convert.ToInt32(dtblResult.Rows[i]["ZBDMBD_INT"].ToString());
                        objRecordInfo.m_intGMZZ_INT = Convert.ToInt32(dtblResult.Rows[i]["GMZZ_INT"].ToString());
                        objRecordInfo.m_strGMZZQT_VCHR = dtblResult.Rows[i]["GMZZQT_VCHR"].ToString();
                        objRecordInfo.m_strRX_VCHR = dtblResult.Rows[i]["RX_VCHR"].ToString();
                        objRecordInfo.m_strRXQT_VCHR = dtblResult.Rows[i]["RXQT_VCHR"].ToString();
                        objRecordInfo.m_intWY_INT = Convert.ToInt32(dtblResult.Rows[i]["WY_INT"].ToString());
                        objRecordInfo.m_strWYYC_VCHR = dtblResult.Rows[i]["WYYC_VCHR"].ToString();
                        objRecordInfo.m_intYD_INT = Convert.ToInt32(dtblResult.Rows[i]["YD_INT"].ToString());
                        objRecordInfo.m_strYDYC_VCHR = dtblResult.Rows[i]["YDYC_VCHR"].ToString();
                        objRecordInfo.m_intGJ_INT = Convert.ToInt32(dtblResult.Rows[i]["GJ_INT"].ToString());
                        objRecordInfo.m_strGJYC_VCHR = dtblResult.Rows[i]["GJYC_VCHR"].ToString();
                        objRecordInfo.m_intGT_INT = Convert.ToInt32(dtblResult.Rows[i]["GT_INT"].ToString());
                        objRecordInfo.m_strGTYC_VCHR = dtblResult.Rows[i]["GTYC_VCHR"].ToString();
                        objRecordInfo.m_intFJ_INT = Convert.ToInt32(dtblResult.Rows[i]["FJ_INT"].ToString());
                        objRecordInfo.m_strFJYC_VCHR = dtblResult.Rows[i]["FJYC_VCHR"].ToString();
                        objRecordInfo.m_strQT_VCHR = dtblResult.Rows[i]["QT_VCHR"].ToString();
                        objRecordInfo.m_strKFXT1_VCHR = dtblResult.Rows[i]["KFXT1_VCHR"].ToString();
                        objRecordInfo.m_strKFXT2_VCHR = dtblResult.Rows[i]["KFXT2_VCHR"].ToString();
                        objRecordInfo.m_strXHDB_VCHR = dtblResult.Rows[i]["XHDB_VCHR"].ToString();
                        objRecordInfo.m_strBXB_VCHR = dtblResult.Rows[i]["BXB_VCHR"].ToString();
                        objRecordInfo.m_strXXB_VCHR = dtblResult.Rows[i]["XXB_VCHR"].ToString();
                        objRecordInfo.m_strXCGQT_VCHR = dtblResult.Rows[i]["XCGQT_VCHR"].ToString();
                        objRecordInfo.m_strNDB_VCHR = dtblResult.Rows[i]["NDB_VCHR"].ToString();
                        objRecordInfo.m_strNT_VCHR = dtblResult.Rows[i]["NT_VCHR"].ToString();
                        objRecordInfo.m_strNTT_VCHR = dtblResult.Rows[i]["NTT_VCHR"].ToString();
                        objRecordInfo.m_strNQX_VCHR = dtblResult.Rows[i]["NQX_VCHR"].ToString();
                        objRecordInfo.m_strNCGQT_VCHR = dtblResult.Rows[i]["NCGQT_VCHR"].ToString();
                        objRecordInfo.m_strNWLBDB_VCHR = dtblResult.Rows[i]["NWLBDB_VCHR"].ToString();
                        objRecordInfo.m_intDBQX_INT = Convert.ToInt32(dtblResult.Rows[i]["DBQX_INT"].ToString());
                        objRecordInfo.m_strXQGBZAM_VCHR = dtblResult.Rows[i]["XQGBZAM_VCHR"].ToString();
                        objRecordInfo.m_strXQGCZAM_VCHR = dtblResult.Rows[i]["XQGCZAM_VCHR"].ToString();
                        objRecordInfo.m_strBDB_VCHR = dtblResult.Rows[i]["BDB_VCHR"].ToString();
                        objRecordInfo.m_strZDHS_VCHR = dtblResult.Rows[i]["ZDHS_VCHR"].ToString();
                        objRecordInfo.m_strJHDHS_VCHR = dtblResult.Rows[i]["JHDHS_VCHR"].ToString();
                        objRecordInfo.m_strXQJG_VCHR = dtblResult.Rows[i]["XQJG_VCHR"].ToString();
                        objRecordInfo.m_strXNSD_VCHR = dtblResult.Rows[i]["XNSD_VCHR"].ToString();
                        objRecordInfo.m_strXJND_VCHR = dtblResult.Rows[i]["XJND_VCHR"].ToString();
                        objRecordInfo.m_strXNND_VCHR = dtblResult.Rows[i]["XNND_VCHR"].ToString();
                        objRecordInfo.m_strZDGC_VCHR = dtblResult.Rows[i]["ZDGC_VCHR"].ToString();
                        objRecordInfo.m_strGYSZ_VCHR = dtblResult.Rows[i]["GYSZ_VCHR"].ToString();
                        objRecordInfo.m_strXQDMDZDBDGC_VCHR = dtblResult.Rows[i]["XQDMDZDBDGC_VCHR"].ToString();
                        objRecordInfo.m_strXQGMDZDBDGC_VCHR = dtblResult.Rows[i]["XQGMDZDBDGC_VCHR"].ToString();
                        objRecordInfo.m_fltTHXHDB_INT = Convert.ToSingle(dtblResult.Rows[i]["THXHDB_INT"].ToString());
                        objRecordInfo.m_intYXGYBMKY_INT = Convert.ToInt32(dtblResult.Rows[i]["YXGYBMKY_INT"].ToString());
                        objRecordInfo.m_intYAND_INT = Convert.ToInt32(dtblResult.Rows[i]["YAND_INT"].ToString());
                        objRecordInfo.m_strYAND_VCHR = dtblResult.Rows[i]["YAND_VCHR"].ToString();
                        objRecordInfo.m_intXDT_INT = Convert.ToInt32(dtblResult.Rows[i]["XDT_INT"].ToString());
                        objRecordInfo.m_strXDT_VCHR = dtblResult.Rows[i]["XDT_VCHR"].ToString();
                        objRecordInfo.m_intXBXXP_INT = Convert.ToInt32(dtblResult.Rows[i]["XBXXP_INT"].ToString());
                        objRecordInfo.m_strXBXXP_VCHR = dtblResult.Rows[i]["XBXXP_VCHR"].ToString();
                        objRecordInfo.m_intBC_INT = Convert.ToInt32(dtblResult.Rows[i]["BC_INT"].ToString());
                        objRecordInfo.m_strBC_VCHR = dtblResult.Rows[i]["BC_VCHR"].ToString();
                        objRecordInfo.m_intGJTP_INT = Convert.ToInt32(dtblResult.Rows[i]["GJTP_INT"].ToString());
                        objRecordInfo.m_strGJTP_VCHR = dtblResult.Rows[i]["GJTP_VCHR"].ToString();
                        objRecordInfo.m_strFZJCQT_VCHR = dtblResult.Rows[i]["FZJCQT_VCHR"].ToString();
                        objRecordInfo.m_intHPZ_INT = Convert.ToInt32(dtblResult.Rows[i]["HPZ_INT"].ToString());
                        objRecordInfo.m_intQXZ_INT = Convert.ToInt32(dtblResult.Rows[i]["QXZ_INT"].ToString());
                        objRecordInfo.m_intYXZ_INT = Convert.ToInt32(dtblResult.Rows[i]["YXZ_INT"].ToString());
                        objRecordInfo.m_intYINXZ_INT = Convert.ToInt32(dtblResult.Rows[i]["YINXZ_INT"].ToString());
                        objRecordInfo.m_intTSZ_INT = Convert.ToInt32(dtblResult.Rows[i]["TSZ_INT"].ToString());
                        objRecordInfo.m_intSRZ_INT = Convert.ToInt32(dtblResult.Rows[i]["SRZ_INT"].ToString());
                        objRecordInfo.m_intXYZ_INT = Convert.ToInt32(dtblResult.Rows[i]["XYZ_INT"].ToString());
                        objRecordInfo.m_intQYZ_INT = Convert.ToInt32(dtblResult.Rows[i]["QYZ_INT"].ToString());
                        objRecordInfo.m_intTBZ_INT = Convert.ToInt32(dtblResult.Rows[i]["TBZ_INT"].ToString());
                        objRecordInfo.m_strNXGJB_VCHR = dtblResult.Rows[i]["NXGJB_VCHR"].ToString();
                        objRecordInfo.m_strNXGJBQT_VCHR = dtblResult.Rows[i]["NXGJBQT_VCHR"].ToString();
                        objRecordInfo.m_strSZJB_VCHR = dtblResult.Rows[i]["SZJB_VCHR"].ToString();
                        objRecordInfo.m_strSZJBQT_VCHR = dtblResult.Rows[i]["SZJBQT_VCHR"].ToString();
                        objRecordInfo.m_strXZJB_VCHR = dtblResult.Rows[i]["XZJB_VCHR"].ToString();
                        objRecordInfo.m_strXZJBQT_VCHR = dtblResult.Rows[i]["XZJBQT_VCHR"].ToString();
                        objRecordInfo.m_strXGJB_VCHR = dtblResult.Rows[i]["XGJB_VCHR"].ToString();
                        objRecordInfo.m_strXGJBQT_VCHR = dtblResult.Rows[i]["XGJBQT_VCHR"].ToString();
                        objRecordInfo.m_strYBJB_VCHR = dtblResult.Rows[i]["YBJB_VCHR"].ToString();
                        objRecordInfo.m_strYBJBQT_VCHR = dtblResult.Rows[i]["YBJBQT_VCHR"].ToString();
                        objRecordInfo.m_intSJXTJB_INT = Convert.ToInt32(dtblResult.Rows[i]["SJXTJB_INT"].ToString());
                        objRecordInfo.m_strSJXTJB_VCHR = dtblResult.Rows[i]["SJXTJB_VCHR"].ToString();
                        objRecordInfo.m_intQTXTJB_INT = Convert.ToInt32(dtblResult.Rows[i]["QTXTJB_INT"].ToString());
                        objRecordInfo.m_strQTXTJB_VCHR = dtblResult.Rows[i]["QTXTJB_VCHR"].ToString();
                        objRecordInfo.m_intJKPJ_INT = Convert.ToInt32(dtblResult.Rows[i]["JKPJ_INT"].ToString());
                        objRecordInfo.m_strYC1_VCHR = dtblResult.Rows[i]["YC1_VCHR"].ToString();
                        objRecordInfo.m_strYC2_VCHR = dtblResult.Rows[i]["YC2_VCHR"].ToString();
                        objRecordInfo.m_strYC3_VCHR = dtblResult.Rows[i]["YC3_VCHR"].ToString();
                        objRecordInfo.m_strYC4_VCHR = dtblResult.Rows[i]["YC4_VCHR"].ToString();
                        objRecordInfo.m_strJKZD_VCHR = dtblResult.Rows[i]["JKZD_VCHR"].ToString();
                        objRecordInfo.m_strWXYSKZ_VCHR = dtblResult.Rows[i]["WXYSKZ_VCHR"].ToString();
                        objRecordInfo.m_strJTZMB_VCHR = dtblResult.Rows[i]["JTZMB_VCHR"].ToString();
                        objRecordInfo.m_strJYJZYM_VCHR = dtblResult.Rows[i]["JYJZYM_VCHR"].ToString();
                        objRecordInfo.m_strWXYSKZQT_VCHR = dtblResult.Rows[i]["WXYSKZQT_VCHR"].ToString();
                        // This id comes from the history row. The doctor name read next is matched
                        // on this same id.
                        objRecordInfo.m_strCREATEDOCTORID_CHR = dtblResult.Rows[i]["CREATEDOCTORID_CHR"].ToString();
                        // Comes from the employee join. When no employee matches the doctor id,
                        // the column is NULL and ToString gives an empty name, while the id above
                        // keeps its value.
                        objRecordInfo.m_strCREATEDOCTORNAME_VCHR = dtblResult.Rows[i]["CREATEDOCTORNAME_VCHR"].ToString();
                        // There is no DBNull test, so a NULL creation date throws
                        // InvalidCastException and the call returns -1.
                        objRecordInfo.m_dtmCREATEDATE_DAT = Convert.ToDateTime(dtblResult.Rows[i]["CREATEDATE_DAT"]);
                        // These two flags are converted from the cell object, not from text.
                        // Numeric cells convert directly; if the cell holds a decimal, a fraction
                        // is rounded to the nearest integer with ties to even, so 2.5 gives 2. A
                        // NULL still throws InvalidCastException.
                        objRecordInfo.m_intWITHCT_INT = Convert.ToInt32(dtblResult.Rows[i]["WITHCT_INT"]);
                        objRecordInfo.m_intWITHFZJC_INT = Convert.ToInt32(dtblResult.Rows[i]["WITHFZJC_INT"]);
                        // The id is read from the history row. The name on the next line is
                        // matched through this same id.
                        objRecordInfo.m_strENTRYPERSONID_CHR = dtblResult.Rows[i]["entryperson_chr"].ToString();
                        // Works like the doctor name: an entry-person id with no matching employee
                        // leaves an empty name.
                        objRecordInfo.m_strENTRYPERSONNAME_VCHR = dtblResult.Rows[i]["entrypersonname_vchr"].ToString();
                        // The last five numeric fields test for DBNull first and map NULL to 0, so
                        // snapshots saved without these values still load. Trim removes spaces
                        // from the cell's text before parsing, so text reading " 120 " becomes
                        // 120.
                        objRecordInfo.m_intSSYR_INT = dtblResult.Rows[i]["SSYR_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtblResult.Rows[i]["SSYR_INT"].ToString().Trim());
                        objRecordInfo.m_intSZYR_INT = dtblResult.Rows[i]["SZYR_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtblResult.Rows[i]["SZYR_INT"].ToString().Trim());
                        objRecordInfo.m_intJTXWSJ_INT = dtblResult.Rows[i]["JTXWSJ_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtblResult.Rows[i]["JTXWSJ_INT"].ToString().Trim());
                        objRecordInfo.m_intMZBDXY_INT = dtblResult.Rows[i]["MZBDXY_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtblResult.Rows[i]["MZBDXY_INT"].ToString().Trim());
                        objRecordInfo.m_intMZBDXYTS_INT = dtblResult.Rows[i]["MZBDXYTS_INT"] == DBNull.Value ? 0 : Convert.ToInt32(dtblResult.Rows[i]["MZBDXYTS_INT"].ToString().Trim());
                        // The slot is filled only after every field of the row has been mapped. If
                        // a field throws, the catch below clears the whole array.
                        p_objRecordArr[i] = objRecordInfo;
                    }

                    // Releases the table service once every row has been mapped.
                    objHRPTableSvc.Dispose();
                    objHRPTableSvc = null;
                }
                catch (Exception objEx)
                {
                    // Exceptions are logged here and not rethrown. A failure returns a negative
                    // code with p_objRecordArr set to null.
                    lngRes = -1;
                    p_objRecordArr = null;
                    // A new clsLogText is created for each failure and is given the caught
                    // exception object unchanged.
                    clsLogText objLog = new clsLogText();
                    objLog.LogError(objEx);
                }

                // Only the success path and the exception path reach this return. It gives the
                // query's code after a full mapping, or -1 after a caught exception. The empty-id,
                // privilege and query-failure paths have already returned earlier.
                return lngRes;
            }
            #endregion
        }
    }
}
