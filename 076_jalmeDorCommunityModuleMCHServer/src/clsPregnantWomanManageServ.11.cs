/*
 * Saves one record object as two rows, first in t_cs_firstinterviewrecord and then as a copy in
 * t_cs_firstinterview_history, as one step of a COM+ component of the middle tier. The work runs
 * in a fixed order: a privilege check for the caller, the fetch of a new sequence value, the main
 * insert, then the history insert, and each step runs only if the one before it returned a
 * positive result. The sequence value is the key of both rows and goes back to the caller through
 * an out parameter. Both inserts bind values by position, so the order of assignments must follow
 * each column list exactly.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using System.Data.SqlClient;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_MCHServer
{
	/// <summary>
	/// clsPregnantWomanManageServ 的摘要说明。
	/// </summary>
	public partial class clsPregnantWomanManageServ : clsMiddleTierBase
	{

		/// <summary>
		/// Inserts a first prenatal visit record under a new sequence number and copies it to
		/// t_cs_firstinterview_history. Returns 0 when the record is null. Otherwise it returns the
		/// first non-positive result from the privilege, sequence or main insert step, -1 after
		/// an exception, or else the history insert's result. Every exception is caught below, so
		/// the method always returns normally; after an exception the transaction is voted to abort.
		/// </summary>
		[AutoComplete]
		public long m_lngInsertFirstInterviewRecord(IPrincipal p_objPrincipal,jalmeDor.CommunitySystemVO.clsFirstInterviewRecord_VO p_objRecord, out long p_lngSeqID)
		{
			long lngRes = 0;
			// The caller gets -1 as the id on every path that stops before a sequence value is
			// fetched, including the null-record case just below.
			p_lngSeqID = -1;
			if (p_objRecord == null) 
			{
				return lngRes;
			}
			
			try
			{   
				// The class and method names passed here must match what the privilege check
				// expects for this method, or the call is refused before any database work starts.
				lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,"clsPregnantWomanManageServ","m_lngInsertFirstInterviewRecord");
				if (lngRes <= 0) return lngRes;	
				
				//序列
				lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_firstinterviewrecord", out p_lngSeqID);
				// If the fetch reports success but yields an id of zero or less, the positive
				// lngRes is returned with that id and no row is written. Callers should therefore
				// check p_lngSeqID as well as the return value.
				if (lngRes <= 0 || p_lngSeqID <= 0) return lngRes;

				// status_int is fixed to 1 and createdate_dat is taken from the database clock
				// through sysdate, so neither gets a placeholder. That leaves 69 question marks
				// for 69 bound values.
				string strSql = "insert into t_cs_firstinterviewrecord \r\n" + 
					"                                    (seqid_int,inhabitantcode_vchr,status_int,yc_int,yz_vchr,zfxm_vchr,zfnl_int,zfdh_vchr,cc_int,mcyj_dat,ycq_dat,\r\n" + 
					"                                    jws_vchr,jwsqt_vchr,jzs_vchr,jzsqt_vchr,sss_int,sss_vchr,lc_vchr,st_vchr,sc_vchr,xsesw_vchr,sg_vchr,tz_vchr,\r\n" + 
					"                                    tzzs_vchr,xy_vchr,xz_int,xzyc_vchr,fb_int,fbyc_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,zg_int,\r\n" + 
					"                                    zgyc_vchr,fj_int,fjyc_vchr,xhdbz_vchr,bxbjsz_vchr,xxbjsz_vchr,xcgqt_vchr,xqgbzam_vchr,xqgczam_vchr,bdb_vchr,\r\n" + 
					"                                    zdhs_vchr,jhdhs_vchr,sqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,ydfmw_vchr,ydfmwqt_vchr,mdxqxsy_int,hivktjc_int,\r\n" + 
					"                                    ztpg_int,ztpgyc_vchr,zz_int,zzyy_vchr,zzjg_vchr,xcsfrq_dat,interviewdoctorid_chr,interviewdate_dat,createdoctorid_chr,createdate_dat,\r\n" + 
					"                                    ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr) \r\n" + 
					"                                values (?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?)";
				// One table service runs both inserts, so it is created once here and disposed
				// only after the second insert or on the early-return path below.
				jalmeDor.Base.HRPService.clsHRPTableService tableService = new jalmeDor.Base.HRPService.clsHRPTableService();
				IDataParameter[] objParam = null;
				// Asks for exactly 69 parameters to match the placeholders, and the running index
				// i walks them in order. If a column is added or removed, the SQL, this count and
				// the assignments below must all change together.
				tableService.CreateDatabaseParameter(69,out objParam);
				int i = 0;
				// The new sequence value is the first column, seqid_int, which ties this row to
				// the history row written later.
				objParam[i++].Value = p_lngSeqID;
				objParam[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
				objParam[i++].Value = p_objRecord.m_intYC_INT;
				objParam[i++].Value = p_objRecord.m_strYZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strZFXM_VCHR;
				objParam[i++].Value = p_objRecord.m_intZFNL_INT;
				objParam[i++].Value = p_objRecord.m_strZFDH_VCHR;
				objParam[i++].Value = p_objRecord.m_intCC_INT;
				// The two date fields arrive as strings and are parsed here. A null or unparsable
				// string makes DateTime.Parse throw, which sends control to the catch block, so
				// the method returns -1 and nothing is inserted.
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = System.DateTime.Parse(p_objRecord.m_strMCYJ_DAT);
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = System.DateTime.Parse(p_objRecord.m_strYCQ_DAT);
				objParam[i++].Value = p_objRecord.m_strJWS_VCHR;
				objParam[i++].Value = p_objRecord.m_strJWSQT_VCHR;
				objParam[i++].Value = p_objRecord.m_strJZS_VCHR;
				objParam[i++].Value = p_objRecord.m_strJZSQT_VCHR;
				objParam[i++].Value = p_objRecord.m_intSSS_INT;
				objParam[i++].Value = p_objRecord.m_strSSS_VCHR;
				objParam[i++].Value = p_objRecord.m_strLC_VCHR;
				objParam[i++].Value = p_objRecord.m_strST_VCHR;
				objParam[i++].Value = p_objRecord.m_strSC_VCHR;
				objParam[i++].Value = p_objRecord.m_strXSESW_VCHR;
				objParam[i++].Value = p_objRecord.m_strSG_VCHR;
				objParam[i++].Value = p_objRecord.m_strTZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strTZZS_VCHR;
				objParam[i++].Value = p_objRecord.m_strXY_VCHR;
				objParam[i++].Value = p_objRecord.m_intXZ_INT;
				objParam[i++].Value = p_objRecord.m_strXZYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intFB_INT;
				objParam[i++].Value = p_objRecord.m_strFBYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intWY_INT;
				objParam[i++].Value = p_objRecord.m_strWYYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intYD_INT;
				objParam[i++].Value = p_objRecord.m_strYDYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intGJ_INT;
				objParam[i++].Value = p_objRecord.m_strGJYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intZG_INT;
				objParam[i++].Value = p_objRecord.m_strZGYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intFJ_INT;
				objParam[i++].Value = p_objRecord.m_strFJYC_VCHR;
				objParam[i++].Value = p_objRecord.m_strXHDBZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strBXBJSZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strXXBJSZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strXCGQT_VCHR;
				objParam[i++].Value = p_objRecord.m_strXQGBZAM_VCHR;
				objParam[i++].Value = p_objRecord.m_strXQGCZAM_VCHR;
				objParam[i++].Value = p_objRecord.m_strBDB_VCHR;
				objParam[i++].Value = p_objRecord.m_strZDHS_VCHR;
				objParam[i++].Value = p_objRecord.m_strJHDHS_VCHR;
				objParam[i++].Value = p_objRecord.m_strSQJG_VCHR;
				objParam[i++].Value = p_objRecord.m_strXNSD_VCHR;
				objParam[i++].Value = p_objRecord.m_strXJND_VCHR;
				objParam[i++].Value = p_objRecord.m_strXNND_VCHR;
				objParam[i++].Value = p_objRecord.m_strYDFMW_VCHR;
				objParam[i++].Value = p_objRecord.m_strYDFMWQT_VCHR;
				objParam[i++].Value = p_objRecord.m_intMDXQXSY_INT;
				objParam[i++].Value = p_objRecord.m_intHIVKTJC_INT;
				objParam[i++].Value = p_objRecord.m_intZTPG_INT;
				objParam[i++].Value = p_objRecord.m_strZTPGYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intZZ_INT;
				objParam[i++].Value = p_objRecord.m_strZZYY_VCHR;
				objParam[i++].Value = p_objRecord.m_strZZJG_VCHR;
				// Unlike the two string dates above, the next-visit date and the interview date
				// are already DateTime values and are bound directly, with the DbType set
				// explicitly.
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
				objParam[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;				
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
				// createdoctorid_chr is filled here, while its companion createdate_dat comes from
				// sysdate in the SQL rather than from the record.
				objParam[i++].Value = p_objRecord.m_strCREATEDOCTORID_CHR;				
				objParam[i++].Value = p_objRecord.m_strNDB_VCHR;
				objParam[i++].Value = p_objRecord.m_strNT_VCHR;
				objParam[i++].Value = p_objRecord.m_strNTT_VCHR;
				objParam[i++].Value = p_objRecord.m_strNQX_VCHR;
				objParam[i++].Value = p_objRecord.m_strNCGQT_VCHR;
				
				// Receives the affected-row count from the execute call. Success is judged only
				// from lngRes, not from this count.
				long lngRowLeft = 0;
				// A non-positive result is returned at once, and the history insert does not run.
				lngRes = tableService.lngExecuteParameterSQL(strSql,out lngRowLeft,objParam);
				// The service is disposed before the early return, because the normal disposal
				// further down is skipped on this path.
				if (lngRes <= 0) { tableService.Dispose(); return lngRes; }
				//插入历史记录表
				strSql = "insert into t_cs_firstinterview_history \r\n" + 
					"                                    (seqid_int,inhabitantcode_vchr,yc_int,yz_vchr,zfxm_vchr,zfnl_int,zfdh_vchr,cc_int,mcyj_dat,ycq_dat,\r\n" + 
					"                                    jws_vchr,jwsqt_vchr,jzs_vchr,jzsqt_vchr,sss_int,sss_vchr,lc_vchr,st_vchr,sc_vchr,xsesw_vchr,sg_vchr,tz_vchr,\r\n" + 
					"                                    tzzs_vchr,xy_vchr,xz_int,xzyc_vchr,fb_int,fbyc_vchr,wy_int,wyyc_vchr,yd_int,ydyc_vchr,gj_int,gjyc_vchr,zg_int,\r\n" + 
					"                                    zgyc_vchr,fj_int,fjyc_vchr,xhdbz_vchr,bxbjsz_vchr,xxbjsz_vchr,xcgqt_vchr,xqgbzam_vchr,xqgczam_vchr,bdb_vchr,\r\n" + 
					"                                    zdhs_vchr,jhdhs_vchr,sqjg_vchr,xnsd_vchr,xjnd_vchr,xnnd_vchr,ydfmw_vchr,ydfmwqt_vchr,mdxqxsy_int,hivktjc_int,\r\n" + 
					"                                    ztpg_int,ztpgyc_vchr,zz_int,zzyy_vchr,zzjg_vchr,xcsfrq_dat,interviewdoctorid_chr,interviewdate_dat,\r\n" + 
					"                                    ndb_vchr,nt_vchr,ntt_vchr,nqx_vchr,ncgqt_vchr,operatorid_chr) \r\n" + 
					"                                values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
				// The history column list has no status_int, createdoctorid_chr or createdate_dat,
				// but adds operatorid_chr at the end, so it needs a fresh array of the same size,
				// 69.
				objParam = null;
				tableService.CreateDatabaseParameter(69,out objParam);
				i = 0;
				// The first 67 values repeat the main insert's order exactly, with the
				// create-doctor value left out, so the two rows hold the same data under the same
				// seqid_int.
				objParam[i++].Value = p_lngSeqID;
				objParam[i++].Value = p_objRecord.m_strINHABITANTCODE_VCHR;
				objParam[i++].Value = p_objRecord.m_intYC_INT;
				objParam[i++].Value = p_objRecord.m_strYZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strZFXM_VCHR;
				objParam[i++].Value = p_objRecord.m_intZFNL_INT;
				objParam[i++].Value = p_objRecord.m_strZFDH_VCHR;
				objParam[i++].Value = p_objRecord.m_intCC_INT;
				// The same string dates are parsed again. They already parsed once above, so this
				// second parse succeeds as long as the strings are unchanged.
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = System.DateTime.Parse(p_objRecord.m_strMCYJ_DAT);
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = System.DateTime.Parse(p_objRecord.m_strYCQ_DAT);
				objParam[i++].Value = p_objRecord.m_strJWS_VCHR;
				objParam[i++].Value = p_objRecord.m_strJWSQT_VCHR;
				objParam[i++].Value = p_objRecord.m_strJZS_VCHR;
				objParam[i++].Value = p_objRecord.m_strJZSQT_VCHR;
				objParam[i++].Value = p_objRecord.m_intSSS_INT;
				objParam[i++].Value = p_objRecord.m_strSSS_VCHR;
				objParam[i++].Value = p_objRecord.m_strLC_VCHR;
				objParam[i++].Value = p_objRecord.m_strST_VCHR;
				objParam[i++].Value = p_objRecord.m_strSC_VCHR;
				objParam[i++].Value = p_objRecord.m_strXSESW_VCHR;
				objParam[i++].Value = p_objRecord.m_strSG_VCHR;
				objParam[i++].Value = p_objRecord.m_strTZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strTZZS_VCHR;
				objParam[i++].Value = p_objRecord.m_strXY_VCHR;
				objParam[i++].Value = p_objRecord.m_intXZ_INT;
				objParam[i++].Value = p_objRecord.m_strXZYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intFB_INT;
				objParam[i++].Value = p_objRecord.m_strFBYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intWY_INT;
				objParam[i++].Value = p_objRecord.m_strWYYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intYD_INT;
				objParam[i++].Value = p_objRecord.m_strYDYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intGJ_INT;
				objParam[i++].Value = p_objRecord.m_strGJYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intZG_INT;
				objParam[i++].Value = p_objRecord.m_strZGYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intFJ_INT;
				objParam[i++].Value = p_objRecord.m_strFJYC_VCHR;
				objParam[i++].Value = p_objRecord.m_strXHDBZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strBXBJSZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strXXBJSZ_VCHR;
				objParam[i++].Value = p_objRecord.m_strXCGQT_VCHR;
				objParam[i++].Value = p_objRecord.m_strXQGBZAM_VCHR;
				objParam[i++].Value = p_objRecord.m_strXQGCZAM_VCHR;
				objParam[i++].Value = p_objRecord.m_strBDB_VCHR;
				objParam[i++].Value = p_objRecord.m_strZDHS_VCHR;
				objParam[i++].Value = p_objRecord.m_strJHDHS_VCHR;
				objParam[i++].Value = p_objRecord.m_strSQJG_VCHR;
				objParam[i++].Value = p_objRecord.m_strXNSD_VCHR;
				objParam[i++].Value = p_objRecord.m_strXJND_VCHR;
				objParam[i++].Value = p_objRecord.m_strXNND_VCHR;
				objParam[i++].Value = p_objRecord.m_strYDFMW_VCHR;
				objParam[i++].Value = p_objRecord.m_strYDFMWQT_VCHR;
				objParam[i++].Value = p_objRecord.m_intMDXQXSY_INT;
				objParam[i++].Value = p_objRecord.m_intHIVKTJC_INT;
				objParam[i++].Value = p_objRecord.m_intZTPG_INT;
				objParam[i++].Value = p_objRecord.m_strZTPGYC_VCHR;
				objParam[i++].Value = p_objRecord.m_intZZ_INT;
				objParam[i++].Value = p_objRecord.m_strZZYY_VCHR;
				objParam[i++].Value = p_objRecord.m_strZZJG_VCHR;
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = p_objRecord.m_dtmXCSFRQ_DAT;
				objParam[i++].Value = p_objRecord.m_strINTERVIEWDOCTORID_CHR;				
				objParam[i].DbType = DbType.DateTime; objParam[i++].Value = p_objRecord.m_dtmINTERVIEWDATE_DAT;
				objParam[i++].Value = p_objRecord.m_strNDB_VCHR;
				objParam[i++].Value = p_objRecord.m_strNT_VCHR;
				objParam[i++].Value = p_objRecord.m_strNTT_VCHR;
				objParam[i++].Value = p_objRecord.m_strNQX_VCHR;
				objParam[i++].Value = p_objRecord.m_strNCGQT_VCHR;
				// The record's last-modifying doctor id is stored as operatorid_chr, the one
				// history column with no counterpart in the main table.
				objParam[i++].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
				
				// The method's final result is this insert's result. A non-positive value here is
				// returned as is, even though the main row has already been inserted in the same
				// transaction.
				lngRes = tableService.lngExecuteParameterSQL(strSql,out lngRowLeft,objParam);
				

				tableService.Dispose();
				tableService = null;
				
			}
			catch (Exception objEx)
			{
				// The exception is logged, the transaction is voted to abort and -1 is returned.
				clsLogText objLog = new clsLogText();
				// The error is written to the text log before the return code is overwritten, so
				// the original exception can only be found in the log.
				objLog.LogError(objEx);
				lngRes = -1;
				ContextUtil.SetAbort();
			}
			finally
			{
				// Clears only this method's copy of the reference. The caller's own variable is
				// not a ref parameter, so it still points to the record.
				p_objRecord = null;
			}
			// Reached on success, after the history insert, and after the catch block. The early
			// checks above return from inside the try block instead.
			return lngRes;
		}

	}
}
