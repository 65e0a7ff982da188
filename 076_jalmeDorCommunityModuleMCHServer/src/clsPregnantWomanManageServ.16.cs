/*
 * Writes one first-visit record for the pregnant-woman management service into a main table and a
 * history table. The single method checks the caller's privilege and draws one new ID from a
 * database sequence. It then runs two positional-parameter inserts that share that ID and most of
 * the record's fields. The main-table row also gets a status of 1, a creating doctor and a
 * database timestamp, while the history row gets an operator taken from the last-modifying doctor.
 * Any exception is logged, resets the out ID to -1 and votes to abort the COM+ context.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data.SqlTypes;
using System.Data;
using jalmeDor;


namespace jalmeDor.CommunityModule_MCHServer
{
	/// <summary>
	/// 孕产妇管理发布程序集:clsPregnantWomanManage_SR
	/// </summary>
	public partial class clsPregnantWomanManageServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
		/// <summary>
		/// Saves a first prenatal visit record under one new sequence ID, in both
		/// t_cs_firstinterviewrecord and t_cs_firstinterview_history. [AutoComplete] votes to
		/// commit when the method returns normally and to abort only when an exception leaves it.
		/// Returns 0 for a null record, the privilege or sequence result on early exit, 0 (with
		/// p_lngSeqID -1 and an abort vote) when a step throws, and otherwise the result of the
		/// last executed statement.
		/// </summary>
		[AutoComplete]
		public long m_lngInsertFirstInterviewRecord_SB(IPrincipal p_objPrincipal,jalmeDor.CommunitySystemVO.clsFirstInterviewRecord_VO p_objRecord,out long p_lngSeqID)
		{
			// lngRes starts at 0 so that the null-record exit below returns 0 without touching the
			// database.
			long lngRes=0;
			// An out parameter must be assigned on every path, so it is set before any early
			// return; each exit before the sequence call leaves the caller with -1.
			p_lngSeqID = -1;
			// A null record returns 0 outside the try block, so no abort vote is cast and no error
			// is logged; [AutoComplete] treats this normal return as a commit vote.
			if (p_objRecord == null) return lngRes;
			try
			{
				#region 检测执行权限
				// The class and method names passed as strings identify this call to the privilege
				// check; a result of zero or less ends the method with that value and p_lngSeqID
				// still -1.
				lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,"clsPregnantWomanManageServ","m_lngInsertFirstInterviewRecord_SB");
				p_objPrincipal = null;
				if(lngRes<=0) return lngRes;
				#endregion

				#region 1、获取记录的SeqID。
				// One sequence value serves as seqid_int for both inserts below, which ties the
				// history row to the main row.
				lngRes=jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,"seq_cs_firstinterviewrecord", out p_lngSeqID);
				// Both conditions are needed. For example, lngRes 1 with p_lngSeqID 0 still
				// returns 1, so a caller must test the out ID as well as the return value.
				if(lngRes<=0 || p_lngSeqID<=0) return lngRes; 
				#endregion
				

				#region 2、新增首次记录实体。
				// status_int is fixed to 1 and createdate_dat to the database's sysdate inside the
				// SQL text itself, so those two columns take no "?" and have no slot in the
				// parameter array.
				string strSqlTablestr =
					@"insert into t_cs_firstinterviewrecord 
                                    (seqid_int,inhabitantcode_vchr,status_int,yc_int,yz_vchr,zfxm_vchr,zfnl_int,zfdh_vchr,cc_int,mcyj_dat,ycq_dat,
                                    jws_vchr,jwsqt_vchr,jzs_vchr,jzsqt_vchr,sss_int,sss_vchr,lc_vchr,st_vchr,sc_vchr,xsesw_vchr,sg_vchr,tz_vchr,
                                    tzzs_vchr,xy_vchr,xz_int,xzyc_vchr,fb_int,fbyc_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,zg_int,
                                    zgyc_vchr,fj_int,fjyc_vchr,xhdbz_vchr,bxbjsz_vchr,xxbjsz_vchr,xcgqt_vchr,xqgbzam_vchr,xqgczam_vchr,bdb_vchr,
                                    zdhs_vchr,jhdhs_vchr,sqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,ydfmw_vchr,ydfmwqt_vchr,mdxqxsy_int,hivktjc_int,
                                    ztpg_int,ztpgyc_vchr,zz_int,zzyy_vchr,zzjg_vchr,xcsfrq_dat,interviewdoctorid_chr,interviewdate_dat,createdoctorid_chr,createdate_dat,
                                    ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,restplace_vchr,reasonablegeneration_chr,amountofmenstrualbleeding_chr,
                                    algomenorrhea_chr,menstrualcycle_int,childbearinghisotry_chr,childbearinghisotryother_vchr,pregnancyabnormality_chr,
                                    pregnancyabnormalityother_vchr,meanvolumofredbloodcell_int,urinehcg_chr,bloodtype_chr,hbsag_chr,highrisk_chr,
                                    highriskfactor_vchr,zjyz_int,jcyz_int,followuppeople_vchr) 
                                values (?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?
                                        ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

				//创建参数
				jalmeDor.Base.HRPService.clsHRPTableService objOleDB = new jalmeDor.Base.HRPService.clsHRPTableService();
				// The array starts null and is handed by ref to CreateDatabaseParameter, which
				// leaves it indexable from 0 to 86 for the assignments below.
				System.Data.IDataParameter[] objaryOleDBParameter=null;
				// 87 matches the number of Value assignments that follow, one per "?" in the
				// statement.
				objOleDB.CreateDatabaseParameter(87, ref objaryOleDBParameter); 
				// iCol is the running slot index. The "?" markers bind by position, so the order
				// of the assignments below must follow the column list exactly; inserting a column
				// means inserting its assignment at the same place.
				int iCol=0;
				objaryOleDBParameter[iCol++].Value = p_lngSeqID;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intYC_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZFXM_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZFNL_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZFDH_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intCC_INT;
				// The DbType is set on the current slot before the Value line advances iCol. Here
				// that is slot 8: seqid takes 0, inhabitantcode 1, and so on through cc_int at 7,
				// so mcyj_dat lands on 8 and ycq_dat on 9.
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				// DateTime.Parse throws on a null or unparseable string, so a bad date here goes
				// to the catch block before any row is written.
				objaryOleDBParameter[iCol++].Value = DateTime.Parse(p_objRecord.m_strMCYJ_DAT);
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				objaryOleDBParameter[iCol++].Value = DateTime.Parse(p_objRecord.m_strYCQ_DAT);				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJWS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJWSQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJZS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJZSQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intSSS_INT ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSSS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strLC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strST_VCHR	;	
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXSESW_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSG_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strTZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strTZZS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXY_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intXZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXZYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intFB_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strFBYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intWY_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strWYYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intYD_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYDYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intGJ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strGJYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZG_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZGYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intFJ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strFJYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXHDBZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strBXBJSZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXXBJSZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXCGQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXQGBZAM_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXQGCZAM_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strBDB_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZDHS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJHDHS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSQJG_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXNSD_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXJND_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXNND_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYDFMW_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYDFMWQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intMDXQXSY_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intHIVKTJC_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZTPG_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZTPGYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZZYY_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZZJG_VCHR;
				// This date field is assigned as it stands rather than parsed, unlike the two
				// string dates above; only the DbType is forced to DateTime.
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
				// The creating doctor fills createdoctorid_chr; createdate_dat needs no slot
				// because the SQL supplies it.
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNDB_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNTT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNQX_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNCGQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strRESTPLACE_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strREASONABLEGENERATION_CHR ;		
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strAMOUNTOFMENSTRUALBLEEDING_CHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strALGOMENORRHEA_CHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intMENSTRUALCYCLE_INT ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strCHILDBEARINGHISOTRY_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strCHILDBEARINGHISOTRYOTHER_VCHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strPREGNANCYABNORMALITY_CHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER_VCHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intMEANVOLUMOFREDBLOODCELL_INT ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strURINEHCG_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strBLOODTYPE_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strHBSAG_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strHIGHRISK_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZJYZ_INT;
				// This value feeds the jcyz_int column in the list.
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJCYZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
				// lngRowsAffect is passed by ref to both executions and is reused by the history
				// insert.
				long lngRowsAffect=0;
				// The main-table result is kept in lngRes only until the history insert replaces
				// it, so the return value reflects the second statement.
				lngRes = objOleDB.lngExecuteParameterSQL(strSqlTablestr,ref lngRowsAffect,objaryOleDBParameter);

				//创建insert into t_cs_firstinterview_history的SQL,创建该历史记录。
				strSqlTablestr =
					@"insert into t_cs_firstinterview_history 
                                    (seqid_int,inhabitantcode_vchr,yc_int,yz_vchr,zfxm_vchr,zfnl_int,zfdh_vchr,cc_int,mcyj_dat,ycq_dat,
                                    jws_vchr,jwsqt_vchr,jzs_vchr,jzsqt_vchr,sss_int,sss_vchr,lc_vchr,st_vchr,sc_vchr,xsesw_vchr,sg_vchr,tz_vchr,
                                    tzzs_vchr,xy_vchr,xz_int,xzyc_vchr,fb_int,fbyc_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,zg_int,
                                    zgyc_vchr,fj_int,fjyc_vchr,xhdbz_vchr,bxbjsz_vchr,xxbjsz_vchr,xcgqt_vchr,xqgbzam_vchr,xqgczam_vchr,bdb_vchr,
                                    zdhs_vchr,jhdhs_vchr,sqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,ydfmw_vchr,ydfmwqt_vchr,mdxqxsy_int,hivktjc_int,
                                    ztpg_int,ztpgyc_vchr,zz_int,zzyy_vchr,zzjg_vchr,xcsfrq_dat,interviewdoctorid_chr,interviewdate_dat,
                                    ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,operatorid_chr,restplace_vchr,reasonablegeneration_chr,amountofmenstrualbleeding_chr,
                                    algomenorrhea_chr,menstrualcycle_int,childbearinghisotry_chr,childbearinghisotryother_vchr,pregnancyabnormality_chr,
                                    pregnancyabnormalityother_vchr,meanvolumofredbloodcell_int,urinehcg_chr,bloodtype_chr,hbsag_chr,highrisk_chr,
                                    highriskfactor_vchr,zjyz_int,jcyz_int,followuppeople_vchr) 
                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?
                                        ,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";				
				// A fresh array is built for the history statement rather than reusing the one
				// bound to the main insert, and iCol is reset so filling starts again at slot 0.
				objaryOleDBParameter=null;
				// The history statement also carries 87 placeholders. It drops status_int and
				// createdoctorid_chr, adds operatorid_chr, and puts no SQL-side values in its
				// list.
				objOleDB.CreateDatabaseParameter( 87, ref objaryOleDBParameter); 
				iCol=0;
				// The same sequence ID is reused so that the history row carries the main row's
				// key.
				objaryOleDBParameter[iCol++].Value = p_lngSeqID;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intYC_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYZ_VCHR;				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZFXM_VCHR;				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZFNL_INT;				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZFDH_VCHR;							
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intCC_INT;	
				// The DbType is set before each Value line advances iCol, so mcyj_dat again takes
				// slot 8 and ycq_dat slot 9, as in the main insert.
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				// Both date strings are parsed a second time for this insert; for a given string
				// the result is the same as in the first insert.
				objaryOleDBParameter[iCol++].Value = DateTime.Parse(p_objRecord.m_strMCYJ_DAT);
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				objaryOleDBParameter[iCol++].Value = DateTime.Parse(p_objRecord.m_strYCQ_DAT);
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJWS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJWSQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJZS_VCHR;				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJZSQT_VCHR;		
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intSSS_INT ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSSS_VCHR;				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strLC_VCHR;	
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strST_VCHR;				
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSC_VCHR;		
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXSESW_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSG_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strTZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strTZZS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXY_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intXZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXZYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intFB_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strFBYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intWY_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strWYYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intYD_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYDYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intGJ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strGJYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZG_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZGYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intFJ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strFJYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXHDBZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strBXBJSZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXXBJSZ_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXCGQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXQGBZAM_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXQGCZAM_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strBDB_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZDHS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJHDHS_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strSQJG_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXNSD_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXJND_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strXNND_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYDFMW_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strYDFMWQT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intMDXQXSY_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intHIVKTJC_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZTPG_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZTPGYC_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZZYY_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strZZJG_VCHR;
				// The slots from here to interviewdate_dat line up with the main insert, because
				// both column lists match up to that point.
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;
				objaryOleDBParameter[iCol].DbType = System.Data.DbType.DateTime;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNDB_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNTT_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNQX_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strNCGQT_VCHR;
				// operatorid_chr sits after ncgqt_vchr in the history column list and takes the
				// last-modifying doctor. This slot is where the two parameter orders differ.
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strRESTPLACE_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strREASONABLEGENERATION_CHR ;		
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strAMOUNTOFMENSTRUALBLEEDING_CHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strALGOMENORRHEA_CHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intMENSTRUALCYCLE_INT ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strCHILDBEARINGHISOTRY_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strCHILDBEARINGHISOTRYOTHER_VCHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strPREGNANCYABNORMALITY_CHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strPREGNANCYABNORMALITYOTHER_VCHR ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intMEANVOLUMOFREDBLOODCELL_INT ;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strURINEHCG_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strBLOODTYPE_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strHBSAG_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strHIGHRISK_CHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strHIGHRISKFACTOR_VCHR;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_intZJYZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strJCYZ_INT;
				objaryOleDBParameter[iCol++].Value = p_objRecord.m_strFOLLOWUPPEOPLE_VCHR;
				// The history insert's result becomes the method's return value on the normal
				// path.
				lngRes = objOleDB.lngExecuteParameterSQL(strSqlTablestr,ref lngRowsAffect, objaryOleDBParameter);	
				// The table service is released only on this success path. Setting it to null
				// afterwards keeps any later code in the try block from using the disposed object.
				objOleDB.Dispose();
				objOleDB = null;
				#endregion	
			}
			catch (Exception objEx)
			{
				// The exception is logged and swallowed here, so the caller learns of the failure
				// only through the return of 0 and p_lngSeqID of -1.
				jalmeDor.Pub.Utility.clsLogText objLogText = new jalmeDor.Pub.Utility.clsLogText();
				objLogText.LogError(objEx);
				lngRes = 0;
				// The ID is cleared even if the sequence call had already assigned it, so a failed
				// save never hands back an ID the caller might treat as stored.
				p_lngSeqID = -1;
				// Because the exception is caught, the method returns normally, and [AutoComplete]
				// alone would vote to commit; SetAbort changes that vote to abort for the COM+
				// context.
				ContextUtil.SetAbort();
			}
			finally
			{
				// This clears only the local copy of the reference; the caller's variable still
				// points to the same record object.
				p_objRecord = null;
			}			
			// The value returned here is 0 after an exception and otherwise whatever the last
			// executed statement left in lngRes.
			return lngRes;
		}
	}
}
