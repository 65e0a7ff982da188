/*
 * Saves an edited health check-up record: it overwrites one row of t_cs_checkuprecord, chosen by
 * the record's seqid_int, and then appends a snapshot of the same record to
 * t_cs_checkuprecord_history. Both statements use positional "?" placeholders, so the values are
 * bound purely by array index, in the order the placeholders appear in each SQL text. The update
 * and the history insert use different column orders and parameter counts (201 and 195), so each
 * builds its own parameter array. The insert runs only after the privilege check and the update
 * both return a positive value. An exception is logged, the COM+ context votes to abort, and 0 is
 * returned.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

using jalmeDor.Pub.Utility;
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ:clsMiddleTierBase
    {
        /// <summary>
        /// With AutoComplete, COM+ votes to complete the transaction when the method returns
        /// normally and to abort when an exception leaves it. The catch block below swallows
        /// exceptions, so it calls SetAbort itself. A return with a value &lt;= 0 is a normal
        /// return, and SetAbort is called only in the catch block.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateCheckUpRecord(IPrincipal p_objPrincipal,
            jalmeDor.CommunitySystemVO.clsCheckUpRecord_VO p_objRecord)
        {
            // Starts at 0, so the null-record exit below reports failure without touching the
            // database.
            long lngResult = 0;

            // A null record returns 0 before the privilege check, so no SQL is built and nothing
            // is logged or aborted.
            if (p_objRecord == null) 
            {
                return  lngResult;
            }

			try 
			{
                // The class and method names are passed as literal strings, so renaming this
                // method needs the same change here. A result <= 0 ends the call with that same
                // value before any SQL runs.
                lngResult = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateCheckUpRecord");
				// This is a normal return, so with AutoComplete no abort vote is cast on this
				// path.
				if(lngResult <= 0)
				{
					return lngResult;
				}

                #region 修改体检记录
                // Every "?" is positional: the n-th placeholder takes objParams[n-1]. The SET list
                // holds 200 placeholders and the WHERE clause one more, which gives the 201
                // created below. modifydate_dat is set from the database's sysdate, not from a
                // parameter, so it takes no slot. Adding a column to this SET list means adding a
                // placeholder, raising the count passed to CreateDatabaseParameter, and shifting
                // every later index by one.
                string strSQL = "update t_cs_checkuprecord\r\n   set checkupdate_dat = ?,\r\n       zz_vchr = ?,\r\n       zzqt_vchr = ?,\r\n       tw_int = ?,\r\n       mb_int = ?,\r\n       hx_int = ?,\r\n       ssy_int = ?,\r\n       szy_int = ?,\r\n       sg_int = ?,\r\n       tz_int = ?,\r\n       yw_int = ?,\r\n       tzzs_int = ?,\r\n       tunw_int = ?,\r\n       ytwbz_int = ?,\r\n       lnrrzgn_int = ?,\r\n       zlzf_int = ?,\r\n       lnrqgzt_int = ?,\r\n       yyzf_int = ?,\r\n       dlpl_int = ?,\r\n       mcdlsj_int = ?,\r\n       jcdlsj_int = ?,\r\n       dlfs_vchr = ?,\r\n       ysxg_vchr = ?,\r\n       xyzk_int = ?,\r\n       rxyl_int = ?,\r\n       ksxynl_int = ?,\r\n       jynl_int = ?,\r\n       yjpl_int = ?,\r\n       ryjl_int = ?,\r\n       sfjj_int = ?,\r\n       jjnl_int = ?,\r\n       ksyjnl_int = ?,\r\n       jynnsfczj_int = ?,\r\n       yjzl_vchr = ?,\r\n       yjzlqt_vchr = ?,\r\n       zyblqk_int = ?,\r\n       jtzy_vchr = ?,\r\n       cysj_int = ?,\r\n       hxp_vchr = ?,\r\n       hxpfhcs_int = ?,\r\n       hxpfhcs_vchr = ?,\r\n       dw_vchr = ?,\r\n       dwfhcs_int = ?,\r\n       dwfhcs_vchr = ?,\r\n       sx_vchr = ?,\r\n       sxfhcs_int = ?,\r\n       sxfhcs_vchr = ?,\r\n       kc_int = ?,\r\n       cl_chr = ?,\r\n       quec1_vchr = ?,\r\n       quec2_vchr = ?,\r\n       quec3_vchr = ?,\r\n       quec4_vchr = ?,\r\n       quc1_vchr = ?,\r\n       quc2_vchr = ?,\r\n       quc3_vchr = ?,\r\n       quc4_vchr = ?,\r\n       clyc1_vchr = ?,\r\n       clyc2_vchr = ?,\r\n       clyc3_vchr = ?,\r\n       clyc4_vchr = ?,\r\n       yb_int = ?,\r\n       zysl_int = ?,\r\n       yysl_int = ?,\r\n       zyjzsl_int = ?,\r\n       yyjzsl_int = ?,\r\n       tl_int = ?,\r\n       ydgn_int = ?,\r\n       pf_int = ?,\r\n       pfqt_vchr = ?,\r\n       gm_int = ?,\r\n       gmqt_vchr = ?,\r\n       lbj_int = ?,\r\n       lbjqt_vchr = ?,\r\n       tzx_int = ?,\r\n       hxy_int = ?,\r\n       hxyyc_vchr = ?,\r\n       ly_int = ?,\r\n       lyqt_vchr = ?,\r\n       xl_int = ?,\r\n       xl2_int = ?,\r\n       zy_int = ?,\r\n       zy_vchr = ?,\r\n       yt_int = ?,\r\n       yt_vchr = ?,\r\n       bk_int = ?,\r\n       bk_vchr = ?,\r\n       gd_int = ?,\r\n       gd_vchr = ?,\r\n       pd_int = ?,\r\n       pd_vchr = ?,\r\n       ydxzy_int = ?,\r\n       ydxzy_vchr = ?,\r\n       xzsz_int = ?,\r\n       zbdmbd_int = ?,\r\n       gmzz_int = ?,\r\n       gmzzqt_vchr = ?,\r\n       rx_vchr = ?,\r\n       rxqt_vchr = ?,\r\n       wy_int = ?,\r\n       wyyc_vchr = ?,\r\n       yd_int = ?,\r\n       ydyc_vchr = ?,\r\n       gj_int = ?,\r\n       gjyc_vchr = ?,\r\n       gt_int = ?,\r\n       gtyc_vchr = ?,\r\n       fj_int = ?,\r\n       fjyc_vchr = ?,\r\n       qt_vchr = ?,\r\n       kfxt1_vchr = ?,\r\n       kfxt2_vchr = ?,\r\n       xhdb_vchr = ?,\r\n       bxb_vchr = ?,\r\n       xxb_vchr = ?,\r\n       xcgqt_vchr = ?,\r\n       ndb_vchr = ?,\r\n       nt_vchr = ?,\r\n       ntt_vchr = ?,\r\n       nqx_vchr = ?,\r\n       ncgqt_vchr = ?,\r\n       nwlbdb_vchr = ?,\r\n       dbqx_int = ?,\r\n       xqgbzam_vchr = ?,\r\n       xqgczam_vchr = ?,\r\n       bdb_vchr = ?,\r\n       zdhs_vchr = ?,\r\n       jhdhs_vchr = ?,\r\n       xqjg_vchr = ?,\r\n       xnsd_vchr = ?,\r\n       xjnd_vchr = ?,\r\n       xnnd_vchr = ?,\r\n       zdgc_vchr = ?,\r\n       gysz_vchr = ?,\r\n       xqdmdzdbdgc_vchr = ?,\r\n       xqgmdzdbdgc_vchr = ?,\r\n       thxhdb_int = ?,\r\n       yxgybmky_int = ?,\r\n       yand_int = ?,\r\n       yand_vchr = ?,\r\n       xdt_int = ?,\r\n       xdt_vchr = ?,\r\n       xbxxp_int = ?,\r\n       xbxxp_vchr = ?,\r\n       bc_int = ?,\r\n       bc_vchr = ?,\r\n       gjtp_int = ?,\r\n       gjtp_vchr = ?,\r\n       fzjcqt_vchr = ?,\r\n       hpz_int = ?,\r\n       qxz_int = ?,\r\n       yxz_int = ?,\r\n       yinxz_int = ?,\r\n       tsz_int = ?,\r\n       srz_int = ?,\r\n       xyz_int = ?,\r\n       qyz_int = ?,\r\n       tbz_int = ?,\r\n       nxgjb_vchr = ?,\r\n       nxgjbqt_vchr = ?,\r\n       szjb_vchr = ?,\r\n       szjbqt_vchr = ?,\r\n       xzjb_vchr = ?,\r\n       xzjbqt_vchr = ?,\r\n       xgjb_vchr = ?,\r\n       xgjbqt_vchr = ?,\r\n       ybjb_vchr = ?,\r\n       ybjbqt_vchr = ?,\r\n       sjxtjb_int = ?,\r\n       sjxtjb_vchr = ?,\r\n       qtxtjb_int = ?,\r\n       qtxtjb_vchr = ?,\r\n       jkpj_int = ?,\r\n       yc1_vchr = ?,\r\n       yc2_vchr = ?,\r\n       yc3_vchr = ?,\r\n       yc4_vchr = ?,\r\n       jkzd_vchr = ?,\r\n       wxyskz_vchr = ?,\r\n       jtzmb_vchr = ?,\r\n       jyjzym_vchr = ?,\r\n       wxyskzqt_vchr = ?,\r\n       modifyuserid_chr = ?,\r\n       modifydate_dat = sysdate,\r\n       withct_int = ?,\r\n       withfzjc_int = ?,\r\n       entryperson_chr = ?,\r\n       ssyr_int = ?,\r\n       szyr_int = ?,\r\n       createdoctorid_chr = ?,\r\n       jtxwsj_int = ?,\r\n       mzbdxy_int = ?,\r\n       mzbdxyts_int = ?,\r\n       lnrjkzt_int =?,\r\n       lnrzlnl_int =?, \r\n       dwwlys_vchr =?, wlfhcs_int =?, wlfhcs_vchr =?,\r\n       dwqtys_vchr =?, qtfhcs_int =?, qtfhcs_vchr =?\r\n where seqid_int = ?";
                
				// One service object serves both statements in this call. It is disposed only
				// after the history insert, on the path where no exception is thrown.
				clsHRPTableService objHRPService = new clsHRPTableService();

				IDataParameter[] objParams = null;
				// The count must equal the number of placeholders in strSQL. With 201 created,
				// indexes 0 to 199 feed the SET columns in order and index 200 feeds the WHERE
				// key.
				objHRPService.CreateDatabaseParameter(201,ref objParams);

				// Index 0 matches checkupdate_dat, the first SET column. Unlike the history insert
				// below, this parameter gets no explicit DbType.
				objParams[0].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
				objParams[1].Value = p_objRecord.m_strZZ_VCHR;
				objParams[2].Value = p_objRecord.m_strZZQT_VCHR;
				// Binding goes by position, not by name. The prefix of a field name (flt, int,
				// dcl, str) does not have to match the column's suffix: here m_fltTW_INT goes to
				// tw_int, and the value object is passed as it is.
				objParams[3].Value = p_objRecord.m_fltTW_INT;
				objParams[4].Value = p_objRecord.m_intMB_INT;
				objParams[5].Value = p_objRecord.m_intHX_INT;
				objParams[6].Value = p_objRecord.m_intSSY_INT;
				objParams[7].Value = p_objRecord.m_intSZY_INT;
				objParams[8].Value = p_objRecord.m_intSG_INT;
				objParams[9].Value = p_objRecord.m_fltTZ_INT;
				objParams[10].Value = p_objRecord.m_intYW_INT;
				objParams[11].Value = p_objRecord.m_fltTZZS_INT;
				objParams[12].Value = p_objRecord.m_intTUNW_INT;
				objParams[13].Value = p_objRecord.m_fltYTWBZ_INT;
				objParams[14].Value = p_objRecord.m_intLNRRZGN_INT;
				objParams[15].Value = p_objRecord.m_fltZLZF_INT;
				objParams[16].Value = p_objRecord.m_intLNRQGZT_INT;
				objParams[17].Value = p_objRecord.m_fltYYZF_INT;
				objParams[18].Value = p_objRecord.m_intDLPL_INT;
				objParams[19].Value = p_objRecord.m_intMCDLSJ_INT;
				// m_dclJCDLSJ_DCL feeds jcdlsj_int, the 21st SET column, so index 20 is correct
				// even though the names differ in suffix.
				objParams[20].Value = p_objRecord.m_dclJCDLSJ_DCL;
				objParams[21].Value = p_objRecord.m_strDLFS_VCHR;
				objParams[22].Value = p_objRecord.m_strYSXG_VCHR;
				objParams[23].Value = p_objRecord.m_intXYZK_INT;
				objParams[24].Value = p_objRecord.m_intRXYL_INT;
				objParams[25].Value = p_objRecord.m_intKSXYNL_INT;
				objParams[26].Value = p_objRecord.m_intJYNL_INT;
				objParams[27].Value = p_objRecord.m_intYJPL_INT;
				objParams[28].Value = p_objRecord.m_intRYJL_INT;
				objParams[29].Value = p_objRecord.m_intSFJJ_INT;
				objParams[30].Value = p_objRecord.m_intJJNL_INT;
				objParams[31].Value = p_objRecord.m_intKSYJNL_INT;
				objParams[32].Value = p_objRecord.m_intJYNNSFCZJ_INT;
				objParams[33].Value = p_objRecord.m_strYJZL_VCHR;
				objParams[34].Value = p_objRecord.m_strYJZLQT_VCHR;
				objParams[35].Value = p_objRecord.m_intZYBLQK_INT;
				objParams[36].Value = p_objRecord.m_strJTZY_VCHR;
				objParams[37].Value = p_objRecord.m_intCYSJ_INT;
				objParams[38].Value = p_objRecord.m_strHXP_VCHR;
				objParams[39].Value = p_objRecord.m_intHXPFHCS_INT;
				objParams[40].Value = p_objRecord.m_strHXPFHCS_VCHR;
				objParams[41].Value = p_objRecord.m_strDW_VCHR;
				objParams[42].Value = p_objRecord.m_intDWFHCS_INT;
				objParams[43].Value = p_objRecord.m_strDWFHCS_VCHR;
				objParams[44].Value = p_objRecord.m_strSX_VCHR;
				objParams[45].Value = p_objRecord.m_intSXFHCS_INT;
				objParams[46].Value = p_objRecord.m_strSXFHCS_VCHR;
				objParams[47].Value = p_objRecord.m_intKC_INT;
				objParams[48].Value = p_objRecord.m_strCL_CHR;
				objParams[49].Value = p_objRecord.m_strQUEC1_VCHR;
				objParams[50].Value = p_objRecord.m_strQUEC2_VCHR;
				objParams[51].Value = p_objRecord.m_strQUEC3_VCHR;
				objParams[52].Value = p_objRecord.m_strQUEC4_VCHR;
				objParams[53].Value = p_objRecord.m_strQUC1_VCHR;
				objParams[54].Value = p_objRecord.m_strQUC2_VCHR;
				objParams[55].Value = p_objRecord.m_strQUC3_VCHR;
				objParams[56].Value = p_objRecord.m_strQUC4_VCHR;
				objParams[57].Value = p_objRecord.m_strCLYC1_VCHR;
				objParams[58].Value = p_objRecord.m_strCLYC2_VCHR;
				objParams[59].Value = p_objRecord.m_strCLYC3_VCHR;
				objParams[60].Value = p_objRecord.m_strCLYC4_VCHR;
				// Indexes 61 to 65 follow the SET order yb_int, zysl_int, yysl_int, zyjzsl_int,
				// yyjzsl_int. Swapping two of these lines would silently store the values in each
				// other's columns, because no name check takes place.
				objParams[61].Value = p_objRecord.m_intYB_INT;
				objParams[62].Value = p_objRecord.m_fltZYSL_INT;
				objParams[63].Value = p_objRecord.m_fltYYSL_INT;
				objParams[64].Value = p_objRecord.m_fltZYJZSL_INT;
				objParams[65].Value = p_objRecord.m_fltYYJZSL_INT;
				objParams[66].Value = p_objRecord.m_intTL_INT;
				objParams[67].Value = p_objRecord.m_intYDGN_INT;
				objParams[68].Value = p_objRecord.m_intPF_INT;
				objParams[69].Value = p_objRecord.m_strPFQT_VCHR;
				objParams[70].Value = p_objRecord.m_intGM_INT;
				objParams[71].Value = p_objRecord.m_strGMQT_VCHR;
				objParams[72].Value = p_objRecord.m_intLBJ_INT;
				objParams[73].Value = p_objRecord.m_strLBJQT_VCHR;
				objParams[74].Value = p_objRecord.m_intTZX_INT;
				objParams[75].Value = p_objRecord.m_intHXY_INT;
				objParams[76].Value = p_objRecord.m_strHXYYC_VCHR;
				objParams[77].Value = p_objRecord.m_intLY_INT;
				objParams[78].Value = p_objRecord.m_strLYQT_VCHR;
				objParams[79].Value = p_objRecord.m_intXL_INT;
				objParams[80].Value = p_objRecord.m_intXL2_INT;
				objParams[81].Value = p_objRecord.m_intZY_INT;
				objParams[82].Value = p_objRecord.m_strZY_VCHR;
				objParams[83].Value = p_objRecord.m_intYT_INT;
				objParams[84].Value = p_objRecord.m_strYT_VCHR;
				objParams[85].Value = p_objRecord.m_intBK_INT;
				objParams[86].Value = p_objRecord.m_strBK_VCHR;
				objParams[87].Value = p_objRecord.m_intGD_INT;
				objParams[88].Value = p_objRecord.m_strGD_VCHR;
				objParams[89].Value = p_objRecord.m_intPD_INT;
				objParams[90].Value = p_objRecord.m_strPD_VCHR;
				objParams[91].Value = p_objRecord.m_intYDXZY_INT;
				objParams[92].Value = p_objRecord.m_strYDXZY_VCHR;
				objParams[93].Value = p_objRecord.m_intXZSZ_INT;
				objParams[94].Value = p_objRecord.m_intZBDMBD_INT;
				objParams[95].Value = p_objRecord.m_intGMZZ_INT;
				objParams[96].Value = p_objRecord.m_strGMZZQT_VCHR;
				objParams[97].Value = p_objRecord.m_strRX_VCHR;
				objParams[98].Value = p_objRecord.m_strRXQT_VCHR;
				objParams[99].Value = p_objRecord.m_intWY_INT;
				objParams[100].Value = p_objRecord.m_strWYYC_VCHR;
				objParams[101].Value = p_objRecord.m_intYD_INT;
				objParams[102].Value = p_objRecord.m_strYDYC_VCHR;
				objParams[103].Value = p_objRecord.m_intGJ_INT;
				objParams[104].Value = p_objRecord.m_strGJYC_VCHR;
				objParams[105].Value = p_objRecord.m_intGT_INT;
				objParams[106].Value = p_objRecord.m_strGTYC_VCHR;
				objParams[107].Value = p_objRecord.m_intFJ_INT;
				objParams[108].Value = p_objRecord.m_strFJYC_VCHR;
				objParams[109].Value = p_objRecord.m_strQT_VCHR;
				objParams[110].Value = p_objRecord.m_strKFXT1_VCHR;
				objParams[111].Value = p_objRecord.m_strKFXT2_VCHR;
				objParams[112].Value = p_objRecord.m_strXHDB_VCHR;
				objParams[113].Value = p_objRecord.m_strBXB_VCHR;
				objParams[114].Value = p_objRecord.m_strXXB_VCHR;
				objParams[115].Value = p_objRecord.m_strXCGQT_VCHR;
				objParams[116].Value = p_objRecord.m_strNDB_VCHR;
				objParams[117].Value = p_objRecord.m_strNT_VCHR;
				objParams[118].Value = p_objRecord.m_strNTT_VCHR;
				objParams[119].Value = p_objRecord.m_strNQX_VCHR;
				objParams[120].Value = p_objRecord.m_strNCGQT_VCHR;
				objParams[121].Value = p_objRecord.m_strNWLBDB_VCHR;
				objParams[122].Value = p_objRecord.m_intDBQX_INT;
				objParams[123].Value = p_objRecord.m_strXQGBZAM_VCHR;
				objParams[124].Value = p_objRecord.m_strXQGCZAM_VCHR;
				objParams[125].Value = p_objRecord.m_strBDB_VCHR;
				objParams[126].Value = p_objRecord.m_strZDHS_VCHR;
				objParams[127].Value = p_objRecord.m_strJHDHS_VCHR;
				objParams[128].Value = p_objRecord.m_strXQJG_VCHR;
				objParams[129].Value = p_objRecord.m_strXNSD_VCHR;
				objParams[130].Value = p_objRecord.m_strXJND_VCHR;
				objParams[131].Value = p_objRecord.m_strXNND_VCHR;
				objParams[132].Value = p_objRecord.m_strZDGC_VCHR;
				objParams[133].Value = p_objRecord.m_strGYSZ_VCHR;
				objParams[134].Value = p_objRecord.m_strXQDMDZDBDGC_VCHR;
				objParams[135].Value = p_objRecord.m_strXQGMDZDBDGC_VCHR;
				objParams[136].Value = p_objRecord.m_fltTHXHDB_INT;
				objParams[137].Value = p_objRecord.m_intYXGYBMKY_INT;
				objParams[138].Value = p_objRecord.m_intYAND_INT;
				objParams[139].Value = p_objRecord.m_strYAND_VCHR;
				objParams[140].Value = p_objRecord.m_intXDT_INT;
				objParams[141].Value = p_objRecord.m_strXDT_VCHR;
				objParams[142].Value = p_objRecord.m_intXBXXP_INT;
				objParams[143].Value = p_objRecord.m_strXBXXP_VCHR;
				objParams[144].Value = p_objRecord.m_intBC_INT;
				objParams[145].Value = p_objRecord.m_strBC_VCHR;
				objParams[146].Value = p_objRecord.m_intGJTP_INT;
				objParams[147].Value = p_objRecord.m_strGJTP_VCHR;
				objParams[148].Value = p_objRecord.m_strFZJCQT_VCHR;
				objParams[149].Value = p_objRecord.m_intHPZ_INT;
				objParams[150].Value = p_objRecord.m_intQXZ_INT;
				objParams[151].Value = p_objRecord.m_intYXZ_INT;
				objParams[152].Value = p_objRecord.m_intYINXZ_INT;
				objParams[153].Value = p_objRecord.m_intTSZ_INT;
				objParams[154].Value = p_objRecord.m_intSRZ_INT;
				objParams[155].Value = p_objRecord.m_intXYZ_INT;
				objParams[156].Value = p_objRecord.m_intQYZ_INT;
				objParams[157].Value = p_objRecord.m_intTBZ_INT;
				objParams[158].Value = p_objRecord.m_strNXGJB_VCHR;
				objParams[159].Value = p_objRecord.m_strNXGJBQT_VCHR;
				objParams[160].Value = p_objRecord.m_strSZJB_VCHR;
				objParams[161].Value = p_objRecord.m_strSZJBQT_VCHR;
				objParams[162].Value = p_objRecord.m_strXZJB_VCHR;
				objParams[163].Value = p_objRecord.m_strXZJBQT_VCHR;
				objParams[164].Value = p_objRecord.m_strXGJB_VCHR;
				objParams[165].Value = p_objRecord.m_strXGJBQT_VCHR;
				objParams[166].Value = p_objRecord.m_strYBJB_VCHR;
				objParams[167].Value = p_objRecord.m_strYBJBQT_VCHR;
				objParams[168].Value = p_objRecord.m_intSJXTJB_INT;
				objParams[169].Value = p_objRecord.m_strSJXTJB_VCHR;
				objParams[170].Value = p_objRecord.m_intQTXTJB_INT;
				objParams[171].Value = p_objRecord.m_strQTXTJB_VCHR;
				objParams[172].Value = p_objRecord.m_intJKPJ_INT;
				objParams[173].Value = p_objRecord.m_strYC1_VCHR;
				objParams[174].Value = p_objRecord.m_strYC2_VCHR;
				objParams[175].Value = p_objRecord.m_strYC3_VCHR;
				objParams[176].Value = p_objRecord.m_strYC4_VCHR;
				objParams[177].Value = p_objRecord.m_strJKZD_VCHR;
				objParams[178].Value = p_objRecord.m_strWXYSKZ_VCHR;
				objParams[179].Value = p_objRecord.m_strJTZMB_VCHR;
				objParams[180].Value = p_objRecord.m_strJYJZYM_VCHR;
				objParams[181].Value = p_objRecord.m_strWXYSKZQT_VCHR;
				// modifyuserid_chr, the 183rd placeholder, takes m_strMODIFYDOCTORID_CHR. The next
				// SET column, modifydate_dat, uses sysdate, so index 183 below goes to withct_int
				// and not to a date.
				objParams[182].Value = p_objRecord.m_strMODIFYDOCTORID_CHR;
				objParams[183].Value = p_objRecord.m_intWITHCT_INT;
				objParams[184].Value = p_objRecord.m_intWITHFZJC_INT;
				// entryperson_chr takes the record's m_strENTRYPERSONID_CHR. The column name and
				// the field name differ, but the position decides.
				objParams[185].Value = p_objRecord.m_strENTRYPERSONID_CHR;
				objParams[186].Value = p_objRecord.m_intSSYR_INT;
				objParams[187].Value = p_objRecord.m_intSZYR_INT;
				// The update also rewrites createdoctorid_chr with the record's value, so the
				// caller must send the existing creator ID back. Otherwise that column changes
				// too.
				objParams[188].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				objParams[189].Value = p_objRecord.m_intJTXWSJ_INT;
				objParams[190].Value = p_objRecord.m_intMZBDXY_INT;
				objParams[191].Value = p_objRecord.m_intMZBDXYTS_INT;
				// Indexes 192 and 193 match lnrjkzt_int and lnrzlnl_int, which appear in this SET
				// list but not in the history insert's column list.
				objParams[192].Value = p_objRecord.m_intLNRJKZT_INT;
				objParams[193].Value = p_objRecord.m_intLNRZLNL_INT;
				// Indexes 194 to 199 fill the six columns on the last two SET lines in order:
				// dwwlys_vchr, wlfhcs_int, wlfhcs_vchr, then dwqtys_vchr, qtfhcs_int, qtfhcs_vchr.
				// The field names (WLYS, QTYS) differ from the column names.
				objParams[194].Value = p_objRecord.m_strWLYS_VCHR;
				objParams[195].Value = p_objRecord.m_intWLYSFHCS_INT;
				objParams[196].Value = p_objRecord.m_strWLYSFHCS_VCHR;
				objParams[197].Value = p_objRecord.m_strQTYS_VCHR;
				objParams[198].Value = p_objRecord.m_intQTYSFHCS_INT;
				objParams[199].Value = p_objRecord.m_strQTYSFHCS_VCHR;
				// The final slot is the WHERE key, so the row updated is the one whose seqid_int
				// equals the record's m_lngSEQID_INT.
				objParams[200].Value = p_objRecord.m_lngSEQID_INT;

				// lngReturn is passed by reference to both executions. This method never reads it,
				// so only lngResult drives the flow.
				long lngReturn = 0;
				// The update's result replaces the privilege check's result in lngResult.
				lngResult = objHRPService.lngExecuteParameterSQL(strSQL,ref lngReturn,objParams);
                // When the update returns <= 0, the method returns before the history insert, so
                // no history row is written for that attempt.
                if (lngResult <= 0)
                {
                    return lngResult;
                }
 	            #endregion
                #region 插入体检记录历史记录
                // The history row repeats the record's data with its own column order. It adds
                // seqid_int and inhabitantcode_chr at the front and createdate_dat near the end,
                // and its column list ends at mzbdxyts_int. Its VALUES list has 195 placeholders
                // plus one sysdate for modifydate_dat, one for each of the 196 columns.
                strSQL = "insert into t_cs_checkuprecord_history\r\n(seqid_int,inhabitantcode_chr,checkupdate_dat,zz_vchr,zzqt_vchr,tw_int,mb_int,hx_int,ssy_int,szy_int,sg_int,tz_int,yw_int,tzzs_int,tunw_int,ytwbz_int,lnrrzgn_int,\r\nzlzf_int,lnrqgzt_int,yyzf_int,dlpl_int,mcdlsj_int,jcdlsj_int,dlfs_vchr,ysxg_vchr,xyzk_int,rxyl_int,ksxynl_int,jynl_int,yjpl_int,ryjl_int,sfjj_int,jjnl_int,ksyjnl_int,\r\njynnsfczj_int,yjzl_vchr,yjzlqt_vchr,zyblqk_int,jtzy_vchr,cysj_int,hxp_vchr,hxpfhcs_int,hxpfhcs_vchr,dw_vchr,dwfhcs_int,dwfhcs_vchr,sx_vchr,sxfhcs_int,sxfhcs_vchr,kc_int,\r\ncl_chr,quec1_vchr,quec2_vchr,quec3_vchr,quec4_vchr,quc1_vchr,quc2_vchr,quc3_vchr,quc4_vchr,clyc1_vchr,clyc2_vchr,clyc3_vchr,clyc4_vchr,yb_int,zysl_int,yysl_int,zyjzsl_int,yyjzsl_int,tl_int,\r\nydgn_int,pf_int,pfqt_vchr,gm_int,gmqt_vchr,lbj_int,lbjqt_vchr,tzx_int,hxy_int,hxyyc_vchr,ly_int,lyqt_vchr,xl_int,xl2_int,zy_int,zy_vchr,yt_int,yt_vchr,bk_int,bk_vchr,gd_int,\r\ngd_vchr,pd_int,pd_vchr,ydxzy_int,ydxzy_vchr,xzsz_int,zbdmbd_int,gmzz_int,gmzzqt_vchr,rx_vchr,rxqt_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,gt_int,gtyc_vchr,\r\nfj_int,fjyc_vchr,qt_vchr,kfxt1_vchr,kfxt2_vchr,xhdb_vchr,bxb_vchr,xxb_vchr,xcgqt_vchr,ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,nwlbdb_vchr,dbqx_int,xqgbzam_vchr,\r\nxqgczam_vchr,bdb_vchr,zdhs_vchr,jhdhs_vchr,xqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,zdgc_vchr,gysz_vchr,xqdmdzdbdgc_vchr,xqgmdzdbdgc_vchr,thxhdb_int,yxgybmky_int,yand_int,\r\nyand_vchr,xdt_int,xdt_vchr,xbxxp_int,xbxxp_vchr,bc_int,bc_vchr,gjtp_int,gjtp_vchr,fzjcqt_vchr,hpz_int,qxz_int,yxz_int,yinxz_int,tsz_int,srz_int,xyz_int,qyz_int,tbz_int,\r\nnxgjb_vchr,nxgjbqt_vchr,szjb_vchr,szjbqt_vchr,xzjb_vchr,xzjbqt_vchr,xgjb_vchr,xgjbqt_vchr,ybjb_vchr,ybjbqt_vchr,sjxtjb_int,sjxtjb_vchr,qtxtjb_int,qtxtjb_vchr,jkpj_int,\r\nyc1_vchr,yc2_vchr,yc3_vchr,yc4_vchr,jkzd_vchr,wxyskz_vchr,jtzmb_vchr,jyjzym_vchr,wxyskzqt_vchr,createdoctorid_chr,createdate_dat,withct_int,withfzjc_int,entryperson_chr,modifyuserid_chr,modifydate_dat,ssyr_int,szyr_int,\r\njtxwsj_int,mzbdxy_int,mzbdxyts_int) \r\nvalues(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?)";
				
				// The array is rebuilt rather than reused because the positions differ. Reusing
				// the update's array would, for example, send checkupdate_dat's value to seqid_int
				// at index 0.
				objParams = null;
				// 195 equals the 196 history columns minus the one filled by sysdate.
				objHRPService.CreateDatabaseParameter(195, ref objParams);
				// seqid_int comes first here, so from checkupdate_dat up to wxyskzqt_vchr every
				// value sits two indexes later than in the update. For example, m_strZZ_VCHR is
				// index 1 above and index 3 here.
				objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                // inhabitantcode_chr is written only to the history row. The update leaves that
                // column of the main row as it was.
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;             
				// The DbType is set before the value for the two date parameters of this statement
				// (indexes 2 and 185). The other parameters keep whatever type they have after
				// creation and value assignment.
				objParams[2].DbType = DbType.DateTime;
				objParams[2].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
				objParams[3].Value = p_objRecord.m_strZZ_VCHR;
				objParams[4].Value = p_objRecord.m_strZZQT_VCHR;
				objParams[5].Value = p_objRecord.m_fltTW_INT;
				objParams[6].Value = p_objRecord.m_intMB_INT;
				objParams[7].Value = p_objRecord.m_intHX_INT;
				objParams[8].Value = p_objRecord.m_intSSY_INT;
				objParams[9].Value = p_objRecord.m_intSZY_INT;
				objParams[10].Value = p_objRecord.m_intSG_INT;
				objParams[11].Value = p_objRecord.m_fltTZ_INT;
				objParams[12].Value = p_objRecord.m_intYW_INT;
				objParams[13].Value = p_objRecord.m_fltTZZS_INT;
				objParams[14].Value = p_objRecord.m_intTUNW_INT;
				objParams[15].Value = p_objRecord.m_fltYTWBZ_INT;
				objParams[16].Value = p_objRecord.m_intLNRRZGN_INT;
				objParams[17].Value = p_objRecord.m_fltZLZF_INT;
				objParams[18].Value = p_objRecord.m_intLNRQGZT_INT;
				objParams[19].Value = p_objRecord.m_fltYYZF_INT;
				objParams[20].Value = p_objRecord.m_intDLPL_INT;
				objParams[21].Value = p_objRecord.m_intMCDLSJ_INT;
				objParams[22].Value = p_objRecord.m_dclJCDLSJ_DCL;
				objParams[23].Value = p_objRecord.m_strDLFS_VCHR;
				objParams[24].Value = p_objRecord.m_strYSXG_VCHR;
				objParams[25].Value = p_objRecord.m_intXYZK_INT;
				objParams[26].Value = p_objRecord.m_intRXYL_INT;
				objParams[27].Value = p_objRecord.m_intKSXYNL_INT;
				objParams[28].Value = p_objRecord.m_intJYNL_INT;
				objParams[29].Value = p_objRecord.m_intYJPL_INT;
				objParams[30].Value = p_objRecord.m_intRYJL_INT;
				objParams[31].Value = p_objRecord.m_intSFJJ_INT;
				objParams[32].Value = p_objRecord.m_intJJNL_INT;
				objParams[33].Value = p_objRecord.m_intKSYJNL_INT;
				objParams[34].Value = p_objRecord.m_intJYNNSFCZJ_INT;
				objParams[35].Value = p_objRecord.m_strYJZL_VCHR;
				objParams[36].Value = p_objRecord.m_strYJZLQT_VCHR;
				objParams[37].Value = p_objRecord.m_intZYBLQK_INT;
				objParams[38].Value = p_objRecord.m_strJTZY_VCHR;
				objParams[39].Value = p_objRecord.m_intCYSJ_INT;
				objParams[40].Value = p_objRecord.m_strHXP_VCHR;
				objParams[41].Value = p_objRecord.m_intHXPFHCS_INT;
				objParams[42].Value = p_objRecord.m_strHXPFHCS_VCHR;
				objParams[43].Value = p_objRecord.m_strDW_VCHR;
				objParams[44].Value = p_objRecord.m_intDWFHCS_INT;
				objParams[45].Value = p_objRecord.m_strDWFHCS_VCHR;
				objParams[46].Value = p_objRecord.m_strSX_VCHR;
				objParams[47].Value = p_objRecord.m_intSXFHCS_INT;
				objParams[48].Value = p_objRecord.m_strSXFHCS_VCHR;
				objParams[49].Value = p_objRecord.m_intKC_INT;
				objParams[50].Value = p_objRecord.m_strCL_CHR;
				objParams[51].Value = p_objRecord.m_strQUEC1_VCHR;
				objParams[52].Value = p_objRecord.m_strQUEC2_VCHR;
				objParams[53].Value = p_objRecord.m_strQUEC3_VCHR;
				objParams[54].Value = p_objRecord.m_strQUEC4_VCHR;
				objParams[55].Value = p_objRecord.m_strQUC1_VCHR;
				objParams[56].Value = p_objRecord.m_strQUC2_VCHR;
				objParams[57].Value = p_objRecord.m_strQUC3_VCHR;
				objParams[58].Value = p_objRecord.m_strQUC4_VCHR;
				objParams[59].Value = p_objRecord.m_strCLYC1_VCHR;
				objParams[60].Value = p_objRecord.m_strCLYC2_VCHR;
				objParams[61].Value = p_objRecord.m_strCLYC3_VCHR;
				objParams[62].Value = p_objRecord.m_strCLYC4_VCHR;
				objParams[63].Value = p_objRecord.m_intYB_INT;
				objParams[64].Value = p_objRecord.m_fltZYSL_INT;
				objParams[65].Value = p_objRecord.m_fltYYSL_INT;
				objParams[66].Value = p_objRecord.m_fltZYJZSL_INT;
				objParams[67].Value = p_objRecord.m_fltYYJZSL_INT;
				objParams[68].Value = p_objRecord.m_intTL_INT;
				objParams[69].Value = p_objRecord.m_intYDGN_INT;
				objParams[70].Value = p_objRecord.m_intPF_INT;
				objParams[71].Value = p_objRecord.m_strPFQT_VCHR;
				objParams[72].Value = p_objRecord.m_intGM_INT;
				objParams[73].Value = p_objRecord.m_strGMQT_VCHR;
				objParams[74].Value = p_objRecord.m_intLBJ_INT;
				objParams[75].Value = p_objRecord.m_strLBJQT_VCHR;
				objParams[76].Value = p_objRecord.m_intTZX_INT;
				objParams[77].Value = p_objRecord.m_intHXY_INT;
				objParams[78].Value = p_objRecord.m_strHXYYC_VCHR;
				objParams[79].Value = p_objRecord.m_intLY_INT;
				objParams[80].Value = p_objRecord.m_strLYQT_VCHR;
				objParams[81].Value = p_objRecord.m_intXL_INT;
				objParams[82].Value = p_objRecord.m_intXL2_INT;
				objParams[83].Value = p_objRecord.m_intZY_INT;
				objParams[84].Value = p_objRecord.m_strZY_VCHR;
				objParams[85].Value = p_objRecord.m_intYT_INT;
				objParams[86].Value = p_objRecord.m_strYT_VCHR;
				objParams[87].Value = p_objRecord.m_intBK_INT;
				objParams[88].Value = p_objRecord.m_strBK_VCHR;
				objParams[89].Value = p_objRecord.m_intGD_INT;
				objParams[90].Value = p_objRecord.m_strGD_VCHR;
				objParams[91].Value = p_objRecord.m_intPD_INT;
				objParams[92].Value = p_objRecord.m_strPD_VCHR;
				objParams[93].Value = p_objRecord.m_intYDXZY_INT;
				objParams[94].Value = p_objRecord.m_strYDXZY_VCHR;
				objParams[95].Value = p_objRecord.m_intXZSZ_INT;
				objParams[96].Value = p_objRecord.m_intZBDMBD_INT;
				objParams[97].Value = p_objRecord.m_intGMZZ_INT;
				objParams[98].Value = p_objRecord.m_strGMZZQT_VCHR;
				objParams[99].Value = p_objRecord.m_strRX_VCHR;
				objParams[100].Value = p_objRecord.m_strRXQT_VCHR;
				objParams[101].Value = p_objRecord.m_intWY_INT;
				objParams[102].Value = p_objRecord.m_strWYYC_VCHR;
				objParams[103].Value = p_objRecord.m_intYD_INT;
				objParams[104].Value = p_objRecord.m_strYDYC_VCHR;
				objParams[105].Value = p_objRecord.m_intGJ_INT;
				objParams[106].Value = p_objRecord.m_strGJYC_VCHR;
				objParams[107].Value = p_objRecord.m_intGT_INT;
				objParams[108].Value = p_objRecord.m_strGTYC_VCHR;
				objParams[109].Value = p_objRecord.m_intFJ_INT;
				objParams[110].Value = p_objRecord.m_strFJYC_VCHR;
				objParams[111].Value = p_objRecord.m_strQT_VCHR;
				objParams[112].Value = p_objRecord.m_strKFXT1_VCHR;
				objParams[113].Value = p_objRecord.m_strKFXT2_VCHR;
				objParams[114].Value = p_objRecord.m_strXHDB_VCHR;
				objParams[115].Value = p_objRecord.m_strBXB_VCHR;
				objParams[116].Value = p_objRecord.m_strXXB_VCHR;
				objParams[117].Value = p_objRecord.m_strXCGQT_VCHR;
				objParams[118].Value = p_objRecord.m_strNDB_VCHR;
				objParams[119].Value = p_objRecord.m_strNT_VCHR;
				objParams[120].Value = p_objRecord.m_strNTT_VCHR;
				objParams[121].Value = p_objRecord.m_strNQX_VCHR;
				objParams[122].Value = p_objRecord.m_strNCGQT_VCHR;
				objParams[123].Value = p_objRecord.m_strNWLBDB_VCHR;
				objParams[124].Value = p_objRecord.m_intDBQX_INT;
				objParams[125].Value = p_objRecord.m_strXQGBZAM_VCHR;
				objParams[126].Value = p_objRecord.m_strXQGCZAM_VCHR;
				objParams[127].Value = p_objRecord.m_strBDB_VCHR;
				objParams[128].Value = p_objRecord.m_strZDHS_VCHR;
				objParams[129].Value = p_objRecord.m_strJHDHS_VCHR;
				objParams[130].Value = p_objRecord.m_strXQJG_VCHR;
				objParams[131].Value = p_objRecord.m_strXNSD_VCHR;
				objParams[132].Value = p_objRecord.m_strXJND_VCHR;
				objParams[133].Value = p_objRecord.m_strXNND_VCHR;
				objParams[134].Value = p_objRecord.m_strZDGC_VCHR;
				objParams[135].Value = p_objRecord.m_strGYSZ_VCHR;
				objParams[136].Value = p_objRecord.m_strXQDMDZDBDGC_VCHR;
				objParams[137].Value = p_objRecord.m_strXQGMDZDBDGC_VCHR;
				objParams[138].Value = p_objRecord.m_fltTHXHDB_INT;
				objParams[139].Value = p_objRecord.m_intYXGYBMKY_INT;
				objParams[140].Value = p_objRecord.m_intYAND_INT;
				objParams[141].Value = p_objRecord.m_strYAND_VCHR;
				objParams[142].Value = p_objRecord.m_intXDT_INT;
				objParams[143].Value = p_objRecord.m_strXDT_VCHR;
				objParams[144].Value = p_objRecord.m_intXBXXP_INT;
				objParams[145].Value = p_objRecord.m_strXBXXP_VCHR;
				objParams[146].Value = p_objRecord.m_intBC_INT;
				objParams[147].Value = p_objRecord.m_strBC_VCHR;
				objParams[148].Value = p_objRecord.m_intGJTP_INT;
				objParams[149].Value = p_objRecord.m_strGJTP_VCHR;
				objParams[150].Value = p_objRecord.m_strFZJCQT_VCHR;
				objParams[151].Value = p_objRecord.m_intHPZ_INT;
				objParams[152].Value = p_objRecord.m_intQXZ_INT;
				objParams[153].Value = p_objRecord.m_intYXZ_INT;
				objParams[154].Value = p_objRecord.m_intYINXZ_INT;
				objParams[155].Value = p_objRecord.m_intTSZ_INT;
				objParams[156].Value = p_objRecord.m_intSRZ_INT;
				objParams[157].Value = p_objRecord.m_intXYZ_INT;
				objParams[158].Value = p_objRecord.m_intQYZ_INT;
				objParams[159].Value = p_objRecord.m_intTBZ_INT;
				objParams[160].Value = p_objRecord.m_strNXGJB_VCHR;
				objParams[161].Value = p_objRecord.m_strNXGJBQT_VCHR;
				objParams[162].Value = p_objRecord.m_strSZJB_VCHR;
				objParams[163].Value = p_objRecord.m_strSZJBQT_VCHR;
				objParams[164].Value = p_objRecord.m_strXZJB_VCHR;
				objParams[165].Value = p_objRecord.m_strXZJBQT_VCHR;
				objParams[166].Value = p_objRecord.m_strXGJB_VCHR;
				objParams[167].Value = p_objRecord.m_strXGJBQT_VCHR;
				objParams[168].Value = p_objRecord.m_strYBJB_VCHR;
				objParams[169].Value = p_objRecord.m_strYBJBQT_VCHR;
				objParams[170].Value = p_objRecord.m_intSJXTJB_INT;
				objParams[171].Value = p_objRecord.m_strSJXTJB_VCHR;
				objParams[172].Value = p_objRecord.m_intQTXTJB_INT;
				objParams[173].Value = p_objRecord.m_strQTXTJB_VCHR;
				objParams[174].Value = p_objRecord.m_intJKPJ_INT;
				objParams[175].Value = p_objRecord.m_strYC1_VCHR;
				objParams[176].Value = p_objRecord.m_strYC2_VCHR;
				objParams[177].Value = p_objRecord.m_strYC3_VCHR;
				objParams[178].Value = p_objRecord.m_strYC4_VCHR;
				objParams[179].Value = p_objRecord.m_strJKZD_VCHR;
				objParams[180].Value = p_objRecord.m_strWXYSKZ_VCHR;
				objParams[181].Value = p_objRecord.m_strJTZMB_VCHR;
				objParams[182].Value = p_objRecord.m_strJYJZYM_VCHR;
				objParams[183].Value = p_objRecord.m_strWXYSKZQT_VCHR;
				// From here the order differs from the update: createdoctorid_chr and
				// createdate_dat come right after wxyskzqt_vchr, and modifyuserid_chr moves after
				// entryperson_chr.
				objParams[184].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				objParams[185].DbType = DbType.DateTime;
                // createdate_dat is copied from the record, not generated, so the history row
                // carries whatever creation date the caller sent.
                objParams[185].Value = p_objRecord.m_dtmCREATEDATE_DAT;
				objParams[186].Value = p_objRecord.m_intWITHCT_INT;
				objParams[187].Value = p_objRecord.m_intWITHFZJC_INT;
				objParams[188].Value = p_objRecord.m_strENTRYPERSONID_CHR;
				// modifyuserid_chr again takes m_strMODIFYDOCTORID_CHR, now at index 189. The next
				// column, modifydate_dat, is the sysdate in VALUES, so index 190 goes to ssyr_int.
				objParams[189].Value = p_objRecord.m_strMODIFYDOCTORID_CHR;
				objParams[190].Value = p_objRecord.m_intSSYR_INT;
				objParams[191].Value = p_objRecord.m_intSZYR_INT;
			    // Indexes 192 to 194 are the last three placeholders after sysdate, matching
			    // jtxwsj_int, mzbdxy_int and mzbdxyts_int.
			    objParams[192].Value = p_objRecord.m_intJTXWSJ_INT;
				objParams[193].Value = p_objRecord.m_intMZBDXY_INT;
				objParams[194].Value = p_objRecord.m_intMZBDXYTS_INT;

				// The insert's result becomes the method's return value. A result <= 0 here is
				// still a normal return, so the update above is not rolled back by an abort vote
				// from this method.
				lngResult = objHRPService.lngExecuteParameterSQL(strSQL,ref lngReturn,objParams);
                // The service is disposed here only. An exception thrown earlier in the try block
                // jumps to the catch without reaching this line.
                objHRPService.Dispose();
                objHRPService = null;
                #endregion
			}
			catch(Exception objEx) 
			{
                // The exception is logged, the transaction is voted to abort and the method
                // returns 0, so the caller sees the failure.
                clsLogText objLogText = new clsLogText();
                // The exception object is passed to the log. Its details are not returned to the
                // caller, which sees only 0.
                objLogText.LogError(objEx);
                objLogText = null;
                // Any partial result (for example, a positive value from the update before a
                // failing insert) is replaced with 0.
                lngResult = 0;
                // Votes to abort the COM+ context, so if the component runs in a transaction, the
                // update and any history insert from this call are rolled back.
                ContextUtil.SetAbort();

			} 
			finally 
			{
                // The argument is passed by value, so this clears only the local copy of the
                // reference. The caller's object is unaffected.
                p_objRecord = null;
			}
            // This is reached after a full run or after the catch. The value is either the history
            // insert's result or 0.
            return lngResult;

	    }
    }
}
