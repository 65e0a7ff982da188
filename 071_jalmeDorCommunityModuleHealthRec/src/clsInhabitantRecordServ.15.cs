/*
 * Saves one health check-up record for an inhabitant as a COM+ transactional operation. After a
 * privilege check for the calling principal, it draws a new sequence number, passes it back
 * through the out parameter, and uses it as seqid_int for an insert into t_cs_checkuprecord and
 * then a matching insert into t_cs_checkuprecord_history. Both statements use positional '?'
 * placeholders, so each value is bound by its place in a parameter array sized by
 * CreateDatabaseParameter. The column list, the placeholders, the array size and the order of
 * assignments must therefore stay aligned. A result above zero means success. Any step that yields
 * zero or below ends the method with that value, and an exception is logged, turned into 0 and
 * aborts the transaction.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Data;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
	public partial class clsInhabitantRecordServ : clsMiddleTierBase
	{
		/// <summary>
		/// With AutoComplete, COM+ votes to commit the surrounding transaction when the method
		/// returns normally and to abort it when an exception escapes. The explicit SetAbort calls
		/// below are needed because exceptions are caught here and never escape. Returns the last
		/// step's result: above zero on success, otherwise the failing step's value, or 0 after an
		/// exception.
		/// </summary>
		[AutoComplete]
		public long m_lngInsertCheckUpRecord(IPrincipal p_objPrincipal, clsCheckUpRecord_VO p_objRecord, out long p_lngSeqId)
		{
			// The out parameter must be assigned on every path, including the early null-record
			// return, so it starts at 0 until the sequence call fills it.
			p_lngSeqId = 0;
			long lngRes = 0;
			// A null record returns 0 at once, before any privilege check, sequence draw or
			// database work. The caller sees 0 both here and in the out id.
			if(p_objRecord == null)
			{
				return lngRes;
			}
			// Everything from the privilege check through both inserts runs inside this try, so
			// any exception, including one thrown while binding parameters, ends in the logging
			// and abort path below.
			try
			{
				// The class and method names passed here identify the operation being checked for
				// the principal. A result of zero or below is returned unchanged, so no sequence
				// number is consumed and nothing is written.
				lngRes = m_lngCheckCallPrivilege(p_objPrincipal,"clsInhabitantRecordServ","m_lngInsertCheckUpRecord");
				if(lngRes <= 0)
				{
					return lngRes;
				}

				//把此次健康检查记录插入到记录表
				string strSql =
					"insert into t_cs_checkuprecord \r\n" +
					"(seqid_int,inhabitantcode_chr,checkupdate_dat,status_int,zz_vchr,zzqt_vchr,tw_int,mb_int,hx_int,ssy_int,szy_int,sg_int,tz_int,yw_int,tzzs_int,tunw_int,ytwbz_int,lnrrzgn_int,\r\n" +
					"zlzf_int,lnrqgzt_int,yyzf_int,dlpl_int,mcdlsj_int,jcdlsj_int,dlfs_vchr,ysxg_vchr,xyzk_int,rxyl_int,ksxynl_int,jynl_int,yjpl_int,ryjl_int,sfjj_int,jjnl_int,ksyjnl_int,\r\n" +
					"jynnsfczj_int,yjzl_vchr,yjzlqt_vchr,zyblqk_int,jtzy_vchr,cysj_int,hxp_vchr,hxpfhcs_int,hxpfhcs_vchr,dw_vchr,dwfhcs_int,dwfhcs_vchr,sx_vchr,sxfhcs_int,sxfhcs_vchr,kc_int,\r\n" +
					"cl_chr,quec1_vchr,quec2_vchr,quec3_vchr,quec4_vchr,quc1_vchr,quc2_vchr,quc3_vchr,quc4_vchr,clyc1_vchr,clyc2_vchr,clyc3_vchr,clyc4_vchr,yb_int,zysl_int,yysl_int,zyjzsl_int,yyjzsl_int,tl_int,\r\n" +
					"ydgn_int,pf_int,pfqt_vchr,gm_int,gmqt_vchr,lbj_int,lbjqt_vchr,tzx_int,hxy_int,hxyyc_vchr,ly_int,lyqt_vchr,xl_int,xl2_int,zy_int,zy_vchr,yt_int,yt_vchr,bk_int,bk_vchr,gd_int,\r\n" +
					"gd_vchr,pd_int,pd_vchr,ydxzy_int,ydxzy_vchr,xzsz_int,zbdmbd_int,gmzz_int,gmzzqt_vchr,rx_vchr,rxqt_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,gt_int,gtyc_vchr,\r\n" +
					"fj_int,fjyc_vchr,qt_vchr,kfxt1_vchr,kfxt2_vchr,xhdb_vchr,bxb_vchr,xxb_vchr,xcgqt_vchr,ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,nwlbdb_vchr,dbqx_int,xqgbzam_vchr,\r\n" +
					"xqgczam_vchr,bdb_vchr,zdhs_vchr,jhdhs_vchr,xqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,zdgc_vchr,gysz_vchr,xqdmdzdbdgc_vchr,xqgmdzdbdgc_vchr,thxhdb_int,yxgybmky_int,yand_int,\r\n" +
					"yand_vchr,xdt_int,xdt_vchr,xbxxp_int,xbxxp_vchr,bc_int,bc_vchr,gjtp_int,gjtp_vchr,fzjcqt_vchr,hpz_int,qxz_int,yxz_int,yinxz_int,tsz_int,srz_int,xyz_int,qyz_int,tbz_int,\r\n" +
					"nxgjb_vchr,nxgjbqt_vchr,szjb_vchr,szjbqt_vchr,xzjb_vchr,xzjbqt_vchr,xgjb_vchr,xgjbqt_vchr,ybjb_vchr,ybjbqt_vchr,sjxtjb_int,sjxtjb_vchr,qtxtjb_int,qtxtjb_vchr,jkpj_int,\r\n" +
					"yc1_vchr,yc2_vchr,yc3_vchr,yc4_vchr,jkzd_vchr,wxyskz_vchr,jtzmb_vchr,jyjzym_vchr,wxyskzqt_vchr,createdoctorid_chr,createdate_dat,withct_int,withfzjc_int,entryperson_chr,ssyr_int,szyr_int,\r\n" +
					"jtxwsj_int,mzbdxy_int,mzbdxyts_int,lnrjkzt_int,lnrzlnl_int,dwwlys_vchr,wlfhcs_int,wlfhcs_vchr,dwqtys_vchr,qtfhcs_int,qtfhcs_vchr) \r\n" +
					"values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n" +
					"?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n" +
					"?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
				// This one table service instance runs both inserts, and the parameter array
				// variable below is reused for the second statement.
				clsHRPTableService tblService = new clsHRPTableService();
				IDataParameter[] ipars = null;

				//换取序列作为记录编号
				lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqId);
				// The sequence value is written straight into p_lngSeqId and then bound as
				// seqid_int in both inserts, which ties the main row and its history row to the
				// same id. If drawing the sequence fails, its result is returned before any insert
				// runs.
				if(lngRes <= 0)
				{
					return lngRes;
				}

				// The array holds 202 parameters, one per '?' in the statement. The column list
				// names one more column than that, because createdate_dat takes sysdate directly
				// from the database and has no placeholder. Adding or removing a column means
				// changing the column list, the placeholders, this count and the assignment
				// sequence together, or the values shift onto the wrong columns.
				tblService.CreateDatabaseParameter(202, ref ipars);
				// intIndex walks the array in placeholder order. Each post-increment both selects
				// the current slot and moves on, so the position of a line in the sequence below
				// decides which column receives its value.
				int intIndex = 0;
				// Slot 0 is seqid_int, bound to the sequence value just drawn, and slot 1 is
				// inhabitantcode_chr.
				ipars[intIndex++].Value = p_lngSeqId;
				ipars[intIndex++].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				// Slot 2 is checkupdate_dat. Its DbType is set to DateTime before its value is
				// assigned. The index is not advanced on this line, so the DbType and the value go
				// to the same slot, and only the value assignment that follows moves on to slot 3.
				ipars[intIndex].DbType = DbType.DateTime;
				ipars[intIndex++].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
				// Slot 3 is status_int, fixed at 1 for every newly inserted record and not taken
				// from the record object. The history table has no status column, so from this
				// point the two assignment sequences are offset by one.
				ipars[intIndex++].Value = 1;
				ipars[intIndex++].Value = p_objRecord.m_strZZ_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strZZQT_VCHR;
				// From here the record's fields are assigned one per slot in the exact order of
				// the column list. Fields named with flt, int, dcl and str prefixes are assigned
				// as held on the record object, with no conversion in this method.
				ipars[intIndex++].Value = p_objRecord.m_fltTW_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMB_INT;
				ipars[intIndex++].Value = p_objRecord.m_intHX_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSSY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSZY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSG_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltTZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYW_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltTZZS_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTUNW_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYTWBZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intLNRRZGN_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltZLZF_INT;
				ipars[intIndex++].Value = p_objRecord.m_intLNRQGZT_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYYZF_INT;
				ipars[intIndex++].Value = p_objRecord.m_intDLPL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMCDLSJ_INT;
				// This value binds to jcdlsj_int, which comes right after mcdlsj_int in the column
				// list. Keep it at this position even though its field naming differs from its
				// neighbours.
				ipars[intIndex++].Value = p_objRecord.m_dclJCDLSJ_DCL;
				ipars[intIndex++].Value = p_objRecord.m_strDLFS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYSXG_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXYZK_INT;
				ipars[intIndex++].Value = p_objRecord.m_intRXYL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intKSXYNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJYNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYJPL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intRYJL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSFJJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJJNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intKSYJNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJYNNSFCZJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYJZL_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYJZLQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intZYBLQK_INT;
				ipars[intIndex++].Value = p_objRecord.m_strJTZY_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intCYSJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strHXP_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intHXPFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strHXPFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strDW_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intDWFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strDWFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strSX_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intSXFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strSXFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intKC_INT;
				ipars[intIndex++].Value = p_objRecord.m_strCL_CHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYB_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltZYSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYYSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltZYJZSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYYJZSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYDGN_INT;
				ipars[intIndex++].Value = p_objRecord.m_intPF_INT;
				ipars[intIndex++].Value = p_objRecord.m_strPFQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGM_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGMQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intLBJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strLBJQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intTZX_INT;
				ipars[intIndex++].Value = p_objRecord.m_intHXY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strHXYYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intLY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strLYQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intXL2_INT;
				ipars[intIndex++].Value = p_objRecord.m_intZY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strZY_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYT_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intBK_INT;
				ipars[intIndex++].Value = p_objRecord.m_strBK_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGD_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intPD_INT;
				ipars[intIndex++].Value = p_objRecord.m_strPD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYDXZY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYDXZY_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXZSZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intZBDMBD_INT;
				ipars[intIndex++].Value = p_objRecord.m_intGMZZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGMZZQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strRX_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strRXQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intWY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strWYYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYD_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYDYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGJYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGT_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGTYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intFJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strFJYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strKFXT1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strKFXT2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXHDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strBXB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXXB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXCGQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNTT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNQX_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNCGQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNWLBDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intDBQX_INT;
				ipars[intIndex++].Value = p_objRecord.m_strXQGBZAM_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQGCZAM_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strBDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strZDHS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJHDHS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQJG_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXNSD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXJND_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXNND_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strZDGC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strGYSZ_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQDMDZDBDGC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQGMDZDBDGC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_fltTHXHDB_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYXGYBMKY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYAND_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYAND_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXDT_INT;
				ipars[intIndex++].Value = p_objRecord.m_strXDT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXBXXP_INT;
				ipars[intIndex++].Value = p_objRecord.m_strXBXXP_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intBC_INT;
				ipars[intIndex++].Value = p_objRecord.m_strBC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGJTP_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGJTP_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strFZJCQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intHPZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intQXZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYXZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYINXZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTSZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSRZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intXYZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intQYZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTBZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strNXGJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNXGJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strSZJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strSZJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXZJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXZJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXGJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXGJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYBJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYBJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intSJXTJB_INT;
				ipars[intIndex++].Value = p_objRecord.m_strSJXTJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intQTXTJB_INT;
				ipars[intIndex++].Value = p_objRecord.m_strQTXTJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intJKPJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJKZD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strWXYSKZ_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJTZMB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJYJZYM_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strWXYSKZQT_VCHR;
				// createdoctorid_chr comes next. The following column in the list, createdate_dat,
				// is filled by sysdate and has no slot, so the next assignment binds withct_int.
				ipars[intIndex++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				ipars[intIndex++].Value = p_objRecord.m_intWITHCT_INT;
				ipars[intIndex++].Value = p_objRecord.m_intWITHFZJC_INT;
				// The field read here, m_strENTRYPERSONID_CHR, binds to the column named
				// entryperson_chr. The field and column names are not the same, so match by
				// position, not by name.
				ipars[intIndex++].Value = p_objRecord.m_strENTRYPERSONID_CHR;
				ipars[intIndex++].Value = p_objRecord.m_intSSYR_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSZYR_INT;
				// The final block binds the columns that close the main column list, ending at
				// qtfhcs_vchr. Several of these are not written to the history table at all.
				ipars[intIndex++].Value = p_objRecord.m_intJTXWSJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMZBDXY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMZBDXYTS_INT;
				ipars[intIndex++].Value = p_objRecord.m_intLNRJKZT_INT;
				ipars[intIndex++].Value = p_objRecord.m_intLNRZLNL_INT;
				// The column names and field names differ here too: dwwlys_vchr receives
				// m_strWLYS_VCHR, wlfhcs_int and wlfhcs_vchr receive the WLYSFHCS fields, and the
				// dwqtys and qtfhcs columns receive the QTYS fields. The pairing is fixed only by
				// position.
				ipars[intIndex++].Value = p_objRecord.m_strWLYS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intWLYSFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strWLYSFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQTYS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intQTYSFHCS_INT;
				// This is the last of the 202 values. Slot 0 through slot 201 are now filled, so
				// intIndex equals the array length.
				ipars[intIndex++].Value = p_objRecord.m_strQTYSFHCS_VCHR;

				// lngRow receives the number of affected rows from the execution call. The
				// method's result depends only on lngRes, not on this count, and the same variable
				// is reused by the history insert.
				long lngRow = 0;
				lngRes = tblService.lngExecuteParameterSQL(strSql, ref lngRow, ipars);
				// If the main insert reports zero or below, that value is returned without running
				// the history insert.
				if(lngRes <= 0)
				{
					return lngRes;
				}

				//把此次健康检查记录插入到记录历史表
				strSql =
					"insert into t_cs_checkuprecord_history\r\n" +
					"(seqid_int,inhabitantcode_chr,checkupdate_dat,zz_vchr,zzqt_vchr,tw_int,mb_int,hx_int,ssy_int,szy_int,sg_int,tz_int,yw_int,tzzs_int,tunw_int,ytwbz_int,lnrrzgn_int,\r\n" +
					"zlzf_int,lnrqgzt_int,yyzf_int,dlpl_int,mcdlsj_int,jcdlsj_int,dlfs_vchr,ysxg_vchr,xyzk_int,rxyl_int,ksxynl_int,jynl_int,yjpl_int,ryjl_int,sfjj_int,jjnl_int,ksyjnl_int,\r\n" +
					"jynnsfczj_int,yjzl_vchr,yjzlqt_vchr,zyblqk_int,jtzy_vchr,cysj_int,hxp_vchr,hxpfhcs_int,hxpfhcs_vchr,dw_vchr,dwfhcs_int,dwfhcs_vchr,sx_vchr,sxfhcs_int,sxfhcs_vchr,kc_int,\r\n" +
					"cl_chr,quec1_vchr,quec2_vchr,quec3_vchr,quec4_vchr,quc1_vchr,quc2_vchr,quc3_vchr,quc4_vchr,clyc1_vchr,clyc2_vchr,clyc3_vchr,clyc4_vchr,yb_int,zysl_int,yysl_int,zyjzsl_int,yyjzsl_int,tl_int,\r\n" +
					"ydgn_int,pf_int,pfqt_vchr,gm_int,gmqt_vchr,lbj_int,lbjqt_vchr,tzx_int,hxy_int,hxyyc_vchr,ly_int,lyqt_vchr,xl_int,xl2_int,zy_int,zy_vchr,yt_int,yt_vchr,bk_int,bk_vchr,gd_int,\r\n" +
					"gd_vchr,pd_int,pd_vchr,ydxzy_int,ydxzy_vchr,xzsz_int,zbdmbd_int,gmzz_int,gmzzqt_vchr,rx_vchr,rxqt_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,gt_int,gtyc_vchr,\r\n" +
					"fj_int,fjyc_vchr,qt_vchr,kfxt1_vchr,kfxt2_vchr,xhdb_vchr,bxb_vchr,xxb_vchr,xcgqt_vchr,ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,nwlbdb_vchr,dbqx_int,xqgbzam_vchr,\r\n" +
					"xqgczam_vchr,bdb_vchr,zdhs_vchr,jhdhs_vchr,xqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,zdgc_vchr,gysz_vchr,xqdmdzdbdgc_vchr,xqgmdzdbdgc_vchr,thxhdb_int,yxgybmky_int,yand_int,\r\n" +
					"yand_vchr,xdt_int,xdt_vchr,xbxxp_int,xbxxp_vchr,bc_int,bc_vchr,gjtp_int,gjtp_vchr,fzjcqt_vchr,hpz_int,qxz_int,yxz_int,yinxz_int,tsz_int,srz_int,xyz_int,qyz_int,tbz_int,\r\n" +
					"nxgjb_vchr,nxgjbqt_vchr,szjb_vchr,szjbqt_vchr,xzjb_vchr,xzjbqt_vchr,xgjb_vchr,xgjbqt_vchr,ybjb_vchr,ybjbqt_vchr,sjxtjb_int,sjxtjb_vchr,qtxtjb_int,qtxtjb_vchr,jkpj_int,\r\n" +
					"yc1_vchr,yc2_vchr,yc3_vchr,yc4_vchr,jkzd_vchr,wxyskz_vchr,jtzmb_vchr,jyjzym_vchr,wxyskzqt_vchr,createdoctorid_chr,createdate_dat,withct_int,withfzjc_int,entryperson_chr,modifyuserid_chr,modifydate_dat,ssyr_int,szyr_int,\r\n" +
					"jtxwsj_int,mzbdxy_int,mzbdxyts_int) \r\n" +
					"values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n" +
					"?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n" +
					"?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,sysdate,?,?,?,?,?)";
				// The array is cleared and rebuilt rather than reused, because the history
				// statement has a different column set and length. A leftover array from the main
				// insert would bind its 202 values in the wrong positions.
				ipars = null;
				intIndex = 0;
				// The history array holds 194 parameters. Its column list names two more columns
				// than that, because createdate_dat and modifydate_dat both take sysdate. The
				// history list also has no status_int, adds modifyuserid_chr, and stops after
				// mzbdxyts_int, so it leaves out the trailing columns of the main list from
				// lnrjkzt_int onward.
				tblService.CreateDatabaseParameter(194, ref ipars);
				// The first three slots mirror the main insert: the same sequence id, then the
				// inhabitant code, then the check-up date with its DbType set before the value on
				// the same unadvanced index.
				ipars[intIndex++].Value = p_lngSeqId;
				ipars[intIndex++].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				ipars[intIndex].DbType = DbType.DateTime;
				ipars[intIndex++].Value = p_objRecord.m_dtmCHECKUPDATE_DAT;
				// With no status column here, slot 3 is zz_vchr. Every later value sits one
				// position earlier than its counterpart in the main array, while keeping the same
				// relative order.
				ipars[intIndex++].Value = p_objRecord.m_strZZ_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strZZQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_fltTW_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMB_INT;
				ipars[intIndex++].Value = p_objRecord.m_intHX_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSSY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSZY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSG_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltTZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYW_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltTZZS_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTUNW_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYTWBZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intLNRRZGN_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltZLZF_INT;
				ipars[intIndex++].Value = p_objRecord.m_intLNRQGZT_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYYZF_INT;
				ipars[intIndex++].Value = p_objRecord.m_intDLPL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMCDLSJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_dclJCDLSJ_DCL;
				ipars[intIndex++].Value = p_objRecord.m_strDLFS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYSXG_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXYZK_INT;
				ipars[intIndex++].Value = p_objRecord.m_intRXYL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intKSXYNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJYNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYJPL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intRYJL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSFJJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJJNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intKSYJNL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJYNNSFCZJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYJZL_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYJZLQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intZYBLQK_INT;
				ipars[intIndex++].Value = p_objRecord.m_strJTZY_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intCYSJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strHXP_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intHXPFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strHXPFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strDW_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intDWFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strDWFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strSX_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intSXFHCS_INT;
				ipars[intIndex++].Value = p_objRecord.m_strSXFHCS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intKC_INT;
				ipars[intIndex++].Value = p_objRecord.m_strCL_CHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUEC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQUC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strCLYC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYB_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltZYSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYYSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltZYJZSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_fltYYJZSL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYDGN_INT;
				ipars[intIndex++].Value = p_objRecord.m_intPF_INT;
				ipars[intIndex++].Value = p_objRecord.m_strPFQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGM_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGMQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intLBJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strLBJQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intTZX_INT;
				ipars[intIndex++].Value = p_objRecord.m_intHXY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strHXYYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intLY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strLYQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXL_INT;
				ipars[intIndex++].Value = p_objRecord.m_intXL2_INT;
				ipars[intIndex++].Value = p_objRecord.m_intZY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strZY_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYT_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intBK_INT;
				ipars[intIndex++].Value = p_objRecord.m_strBK_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGD_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intPD_INT;
				ipars[intIndex++].Value = p_objRecord.m_strPD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYDXZY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYDXZY_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXZSZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intZBDMBD_INT;
				ipars[intIndex++].Value = p_objRecord.m_intGMZZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGMZZQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strRX_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strRXQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intWY_INT;
				ipars[intIndex++].Value = p_objRecord.m_strWYYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intYD_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYDYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGJYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGT_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGTYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intFJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strFJYC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strKFXT1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strKFXT2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXHDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strBXB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXXB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXCGQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNTT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNQX_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNCGQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNWLBDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intDBQX_INT;
				ipars[intIndex++].Value = p_objRecord.m_strXQGBZAM_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQGCZAM_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strBDB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strZDHS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJHDHS_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQJG_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXNSD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXJND_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXNND_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strZDGC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strGYSZ_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQDMDZDBDGC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXQGMDZDBDGC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_fltTHXHDB_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYXGYBMKY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYAND_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYAND_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXDT_INT;
				ipars[intIndex++].Value = p_objRecord.m_strXDT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intXBXXP_INT;
				ipars[intIndex++].Value = p_objRecord.m_strXBXXP_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intBC_INT;
				ipars[intIndex++].Value = p_objRecord.m_strBC_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intGJTP_INT;
				ipars[intIndex++].Value = p_objRecord.m_strGJTP_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strFZJCQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intHPZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intQXZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYXZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intYINXZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTSZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSRZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intXYZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intQYZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intTBZ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strNXGJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strNXGJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strSZJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strSZJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXZJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXZJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXGJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strXGJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYBJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYBJBQT_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intSJXTJB_INT;
				ipars[intIndex++].Value = p_objRecord.m_strSJXTJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intQTXTJB_INT;
				ipars[intIndex++].Value = p_objRecord.m_strQTXTJB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_intJKPJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_strYC1_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYC2_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYC3_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strYC4_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJKZD_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strWXYSKZ_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJTZMB_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strJYJZYM_VCHR;
				ipars[intIndex++].Value = p_objRecord.m_strWXYSKZQT_VCHR;
				// createdoctorid_chr is followed in the history list by createdate_dat, which is
				// filled by sysdate, so the next slot binds withct_int.
				ipars[intIndex++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				ipars[intIndex++].Value = p_objRecord.m_intWITHCT_INT;
				ipars[intIndex++].Value = p_objRecord.m_intWITHFZJC_INT;
				// entryperson_chr is followed by modifyuserid_chr, bound from
				// m_strMODIFYDOCTORID_CHR. The next column, modifydate_dat, is filled by sysdate
				// and has no slot.
				ipars[intIndex++].Value = p_objRecord.m_strENTRYPERSONID_CHR;
				ipars[intIndex++].Value = p_objRecord.m_strMODIFYDOCTORID_CHR;
				// These five values close the history list, from ssyr_int through mzbdxyts_int.
				// The last one fills slot 193, the end of the 194-entry array.
				ipars[intIndex++].Value = p_objRecord.m_intSSYR_INT;
				ipars[intIndex++].Value = p_objRecord.m_intSZYR_INT;
				ipars[intIndex++].Value = p_objRecord.m_intJTXWSJ_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMZBDXY_INT;
				ipars[intIndex++].Value = p_objRecord.m_intMZBDXYTS_INT;

				// The result of the history insert becomes the method's result. By the time it runs,
				// the main-table insert has already completed within this call, so a result of zero
				// or below votes to abort the transaction.
				lngRes = tblService.lngExecuteParameterSQL(strSql, ref lngRow, ipars);
				if(lngRes <= 0)
				{
					// Voting abort here rolls back the main-table row inserted earlier in the same
					// transaction, together with this failed history insert, so a record does not
					// remain without its history row. The failing result is then returned to the
					// caller.
					ContextUtil.SetAbort();
					return lngRes;
				}

				// The table service is released only after both inserts succeed. Later return
				// paths leave the disposal to the runtime.
				tblService.Dispose();
				tblService = null;
			}
			catch (Exception objEx)
			{
				// Any exception from the privilege check, the sequence draw, parameter binding or
				// either insert is logged through the shared log writer before the method result
				// is set.
				clsLogText objLogt = new clsLogText();
				objLogt.LogError(objEx);
				objLogt = null;
				// After an exception the result is forced to 0, so callers see the same failure
				// signal as a null record. The out id may still hold a sequence value drawn before
				// the failure.
				lngRes = 0;
				// Exceptions are swallowed here, so AutoComplete alone would let the transaction
				// commit. SetAbort makes any insert already done in this call roll back.
				ContextUtil.SetAbort();
			}
			finally
			{
				// This clears only the method's own copy of the reference, because C# passes the
				// reference by value. The caller's record object and the variable the caller holds
				// are not affected.
				p_objRecord = null;
			}
			// Reached after a successful history insert, returning its positive result, or after
			// an exception, returning 0.
			return lngRes;
		}
	}
}
