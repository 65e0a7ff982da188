/*
 * Reads and writes chronic-disease follow-up visit records for one inhabitant through
 * positional-parameter SQL run by the HRP table service, as part of a partial middle-tier class.
 * Each public method first passes its own class and method name to m_lngCheckCallPrivilege and
 * returns that result at once if it is not positive; every method returns a long where a positive
 * value means success. One method loads a single active coronary visit by inhabitant and exact
 * record date, and another lists every active tumour visit newest first. The third takes a number
 * from a database sequence, inserts the tumour visit under it, then inserts a history row under
 * the same number. Exceptions are logged through clsLogText and not rethrown; the insert also
 * votes to abort the COM+ transaction.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;

using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer 
{
    public partial class clsChrInBasServ:Base.MiddleTier.clsMiddleTierBase 
    {
		#region 冠心病
		/// <summary>
		/// AutoComplete makes COM+ vote commit when the method returns normally and abort when it
		/// throws; because the body catches its own exceptions, a normal return is what COM+ sees
		/// here.
		/// </summary>
		[AutoComplete]
        public long m_lngGetGXBVisitRecordByVisitDate(IPrincipal p_objPrincipal,string p_strInhabitantID,string p_strVisitDate,
													  out clsGXBVisitRecordVO p_objRecord)
		{
			// The out record is set to null before any early return, so every path that finds
			// nothing or fails before mapping leaves it null.
			p_objRecord=null;
			long lngRes=0;
			
			// An empty id or date returns 0 without touching the privilege check or the database.
			// A query that runs but matches nothing instead keeps the service's positive code and
			// leaves p_objRecord null.
			if(string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strVisitDate)) return lngRes;

			// The privilege check is keyed by these string literals, not by the compiled method
			// name, so they have to be kept in step if the method is renamed.
			lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"clsChrInBasServ","m_lngGetGXBVisitRecordByVisitDate");
			if(lngRes<=0) return lngRes;

			try
			{
				//1.Get Record
				string strSQL="select seqid_int,\r\n" +
							  "       inhabitantcode_chr,\r\n" + 
							  "       status_int,\r\n" + 
							  "       recorddate_dat,\r\n" +
							  "       nextrecordate_dat,\r\n" +
							  "       recorddocname_vchr,\r\n" +
							  "       visittype_int,\r\n" +
							  "       chdsymptom_chr,\r\n" + 
							  "       chdsymptom_vchr,\r\n" +
							  "       complication_chr,\r\n" +
							  "       sign_blutdruck_sbp_vchr,\r\n" +
							  "       sign_blutdruck_dbp_vchr,\r\n" +
							  "       sign_pulstar_vchr,\r\n" +
							  "       sign_breathe_vchr,\r\n" +
							  "       takemedicine_chr,\r\n" +
							  "       takemedicine_reason_chr,\r\n" +
							  "       takemedicine_reason_vchr,\r\n" +
							  "       nondrugtherapy_chr,\r\n" +
							  "       visitclassify_int,\r\n" +
							  "       doctoradvice_chr,\r\n" +
							  "       doctoradvice_check_chr,\r\n" +
							  "       referrals_int,\r\n" +
							  "       referralsreason_vchr,\r\n" +
							  "       referralsorganiz_vchr,\r\n" +
							  "       referralsaim_chr,\r\n" +
							  "       referralsaim_vchr,\r\n" +
							  "       acceptmanage_int,\r\n" +
							  "       entryperson_vchr \r\n" +
							  "  from t_cs_chdvisitrecord t\r\n" +
							  "  where t.inhabitantcode_chr = ? and t.recorddate_dat = ?\r\n" +
							  "  and t.status_int = 1";

				// The two ? placeholders are bound by position: index 0 is the inhabitant code and
				// index 1 is the visit date. The match on recorddate_dat is by equality, so a
				// string with no time part converts to midnight and finds only rows stored at
				// midnight.
				Base.HRPService.clsHRPTableService objService=new Base.HRPService.clsHRPTableService();
				IDataParameter[] objParams=null;
				// Two parameters are allocated to match the two placeholders in the SQL above.
				objService.CreateDatabaseParameter(2,ref objParams);
				objParams[0].Value=p_strInhabitantID;
				// The date parameter's DbType is set to DateTime explicitly. An unparseable
				// p_strVisitDate makes Convert.ToDateTime throw here, and the catch logs it; the
				// method then returns the positive privilege result with p_objRecord still null.
				objParams[1].DbType=DbType.DateTime;
				objParams[1].Value=Convert.ToDateTime(p_strVisitDate);
				DataTable objTable=null;
				lngRes=objService.lngGetDataTableWithParameters(strSQL,ref objTable,objParams);
				objParams=null;
				// The service is disposed before mapping. The returned DataTable is an in-memory
				// copy, so reading its rows afterwards does not need the service.
				objService.Dispose();objService=null;

				if(lngRes>0 && objTable!=null && objTable.Rows.Count>0)
				{
					// Only the first row is read. There is no ORDER BY, so if several active rows
					// share the inhabitant and date, the database's row order decides which one
					// comes back.
					DataRow objRow=objTable.Rows[0];
					p_objRecord=new clsGXBVisitRecordVO();
					// Integer columns go through ToString and then Convert, so a DBNull becomes an
					// empty string and Convert.ToInt32 throws a FormatException. Text columns just
					// map DBNull to an empty string.
					p_objRecord.m_lngSEQID_INT=Convert.ToInt64(objRow["seqid_int"].ToString().Trim());
					p_objRecord.m_strINHABITANTCODE_CHR=objRow["INHABITANTCODE_CHR"].ToString().Trim();
					p_objRecord.m_intSTATUS_INT=Convert.ToInt32(objRow["STATUS_INT"].ToString().Trim());
					// Dates are copied with the DataRow's default ToString, in the server
					// culture's format and untrimmed. This differs from the tumour list below,
					// which formats dates as yyyy-MM-dd HH:mm:ss.
					p_objRecord.m_strRECORDDATE_DAT=objRow["RECORDDATE_DAT"].ToString();
					p_objRecord.m_strNEXTRECORDATE_DAT=objRow["NEXTRECORDATE_DAT"].ToString();
					p_objRecord.m_strRECORDDOCNAME_VCHR=objRow["RECORDDOCNAME_VCHR"].ToString().Trim();
					p_objRecord.m_intVISITTYPE_INT=Convert.ToInt32(objRow["VISITTYPE_INT"].ToString().Trim());
					p_objRecord.m_strCHDSYMPTOM_CHR=objRow["CHDSYMPTOM_CHR"].ToString().Trim();
					p_objRecord.m_strCHDSYMPTOM_VCHR=objRow["CHDSYMPTOM_VCHR"].ToString().Trim();
					p_objRecord.m_strCOMPLICATION_CHR=objRow["COMPLICATION_CHR"].ToString().Trim();
					p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR=objRow["SIGN_BLUTDRUCK_SBP_VCHR"].ToString().Trim();
					p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR=objRow["SIGN_BLUTDRUCK_DBP_VCHR"].ToString().Trim();
					p_objRecord.m_strSIGN_PULSTAR_VCHR=objRow["SIGN_PULSTAR_VCHR"].ToString().Trim();
					p_objRecord.m_strSIGN_BREATHE_VCHR=objRow["SIGN_BREATHE_VCHR"].ToString().Trim();
					// Although the column is a char type, it is parsed as an integer, so stored
					// values must be digits.
					p_objRecord.m_intTAKEMEDICINE_CHR=Convert.ToInt32(objRow["TAKEMEDICINE_CHR"].ToString().Trim());
					p_objRecord.m_strTAKEMEDICINE_REASON_CHR=objRow["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
					p_objRecord.m_strTAKEMEDICINE_REASON_VCHR=objRow["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
					p_objRecord.m_strNONDRUGTHERAPY_CHR=objRow["NONDRUGTHERAPY_CHR"].ToString().Trim();
					p_objRecord.m_intVISITCLASSIFY_INT=Convert.ToInt32(objRow["VISITCLASSIFY_INT"].ToString().Trim());
					p_objRecord.m_strDOCTORADVICE_CHR=objRow["DOCTORADVICE_CHR"].ToString().Trim();
					p_objRecord.m_strDOCTORADVICE_CHECK_CHR=objRow["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
					p_objRecord.m_intREFERRALS_INT=Convert.ToInt32(objRow["REFERRALS_INT"].ToString().Trim());
					p_objRecord.m_strREFERRALSREASON_VCHR=objRow["REFERRALSREASON_VCHR"].ToString().Trim();
					p_objRecord.m_strREFERRALSORGANIZ_VCHR=objRow["REFERRALSORGANIZ_VCHR"].ToString().Trim();
					p_objRecord.m_strREFERRALSAIM_CHR=objRow["REFERRALSAIM_CHR"].ToString().Trim();
					p_objRecord.m_strREFERRALSAIM_VCHR=objRow["REFERRALSAIM_VCHR"].ToString().Trim();
					p_objRecord.m_intACCEPTMANAGE_INT=Convert.ToInt32(objRow["ACCEPTMANAGE_INT"].ToString().Trim());
					// DataRow column lookup falls back to a case-insensitive match, so mixing
					// lower-case and upper-case names here still finds the aliased columns from
					// the query.
					p_objRecord.m_strEntryPersonName_vchr=objRow["entryperson_vchr"].ToString().Trim();
				}
			}
			catch(Exception objEx)
			{
				// The error is only logged; lngRes keeps whatever value it held when the exception
				// was thrown.
				clsLogText objLog=new clsLogText();
				objLog.LogError(objEx);
				objLog=null;
			}
			finally
			{
				// Clearing the parameters affects only this method's local copies; the caller's
				// strings are untouched.
				p_strVisitDate=null;
				p_strInhabitantID=null;
			}
			// The result is 0 for empty input, the privilege result if access is refused,
			// otherwise the service's return code.
			return lngRes;
		}

		#endregion


		#region 肿瘤
		/// <summary>
		/// The result is an array of every active tumour visit for one inhabitant, newest first. On
		/// failure the array is null and the result is 0.
		/// </summary>
		[AutoComplete]
		public long m_lngGetZLVisitRecord(IPrincipal p_objPrincipal,string p_strInhabitantID,
										  out clsZLVisitRecordVO[] p_objResultArr)
		{
			p_objResultArr=null;
			long lngRes=0;
			// An empty inhabitant id returns 0 with a null array and skips the privilege check.
			if(string.IsNullOrEmpty(p_strInhabitantID)) return lngRes;

			lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"clsChrInBasServ","m_lngGetZLVisitRecord");
			if(lngRes<=0) return lngRes;

			try
			{
				// The descending ORDER BY on recorddate_dat puts the latest visit at index 0 of
				// the result array.
				string strSQL="select seqid_int,\r\n" +
							  "       inhabitantcode_chr,\r\n" + 
							  "       status_int,\r\n" + 
							  "       recorddate_dat,\r\n" +
							  "       nextrecordate_dat,\r\n" +
							  "       recorddocname_vchr,\r\n" +
							  "       visittype_int,\r\n" +
							  "       tumoursymptom_chr,\r\n" + 
							  "       tumoursymptom_vchr,\r\n" +
							  "       diagnose_vchr,\r\n" +
							  "       definitedate_dat,\r\n" +
							  "       definiteunit_vchr,\r\n" +
							  "       complication_vchr,\r\n" +
							  "       sign_temperature_vchr,\r\n" +
							  "       sign_blutdruck_sbp_vchr,\r\n" +
							  "       sign_blutdruck_dbp_vchr,\r\n" +
							  "       sign_pulstar_vchr,\r\n" +
							  "       sign_breathe_vchr,\r\n" +
							  "       sign_other_vchr,\r\n" +
							  "       takemedicine_chr,\r\n" +
							  "       takemedicine_reason_chr,\r\n" +
							  "       takemedicine_reason_vchr,\r\n" +
							  "       nondrugtherapy_chr,\r\n" +
							  "       visitclassify_int,\r\n" +
							  "       doctoradvice_chr,\r\n" +
							  "       doctoradvice_check_chr,\r\n" +
							  "       referrals_int,\r\n" +
							  "       referralsreason_vchr,\r\n" +
							  "       referralsorganiz_vchr,\r\n" +
							  "       referralsaim_chr,\r\n" +
							  "       referralsaim_vchr,\r\n" +
							  "       acceptmanage_int,\r\n" +
							  "       entryperson_vchr \r\n" +
							  "  from t_cs_tumourvisitrecord t\r\n" +
							  "  where t.inhabitantcode_chr = ?\r\n" +
							  "  and t.status_int = 1\r\n" +
							  " order by t.recorddate_dat desc";
				
				Base.HRPService.clsHRPTableService objService=new Base.HRPService.clsHRPTableService();
				IDataParameter[] objParams=null;
				// A single parameter is allocated for the one placeholder, the inhabitant code.
				objService.CreateDatabaseParameter(1,ref objParams);
				objParams[0].Value=p_strInhabitantID;
				DataTable objTable=null;
				lngRes=objService.lngGetDataTableWithParameters(strSQL,ref objTable,objParams);
				objParams=null;
				objService.Dispose();objService=null;

				// When no rows match, the result stays positive and the array stays null; the
				// method never returns an empty array.
				if(lngRes>0 && objTable!=null && objTable.Rows.Count>0)
				{
					int intCount=objTable.Rows.Count;
					p_objResultArr=new clsZLVisitRecordVO[intCount];

					// The array is assigned before the loop. A null in any int or date column
					// throws inside the loop and is caught below, where the array is cleared
					// and a failure code is returned.
					for(int i=0;i<intCount;i++)
					{
						p_objResultArr[i]=new clsZLVisitRecordVO();
						p_objResultArr[i].m_lngSEQID_INT=Convert.ToInt64(objTable.Rows[i]["seqid_int"].ToString().Trim());
						p_objResultArr[i].m_strINHABITANTCODE_CHR=objTable.Rows[i]["INHABITANTCODE_CHR"].ToString().Trim();
						p_objResultArr[i].m_intSTATUS_INT=Convert.ToInt32(objTable.Rows[i]["STATUS_INT"].ToString().Trim());
						// Dates pass through Convert.ToDateTime and a fixed 24-hour format, so a
						// time of 3:05 pm comes out ending in 15:05:00, whatever the server
						// culture. Trim has nothing to remove from this format.
						p_objResultArr[i].m_strRECORDDATE_DAT=Convert.ToDateTime(objTable.Rows[i]["RECORDDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
						p_objResultArr[i].m_strNEXTRECORDATE_DAT=Convert.ToDateTime(objTable.Rows[i]["NEXTRECORDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
						p_objResultArr[i].m_strRECORDDOCNAME_VCHR=objTable.Rows[i]["RECORDDOCNAME_VCHR"].ToString().Trim();
						p_objResultArr[i].m_intVISITTYPE_INT=Convert.ToInt32(objTable.Rows[i]["VISITTYPE_INT"].ToString().Trim());
						p_objResultArr[i].m_strTUMOURSYMPTOM_CHR=objTable.Rows[i]["TUMOURSYMPTOM_CHR"].ToString().Trim();
						p_objResultArr[i].m_strTUMOURSYMPTOM_VCHR=objTable.Rows[i]["TUMOURSYMPTOM_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strDIAGNOSE_VCHR=objTable.Rows[i]["DIAGNOSE_VCHR"].ToString().Trim();
						// The definite date is converted the same way, so it too must be non-null
						// on every active row, or the whole call fails.
						p_objResultArr[i].m_strDEFINITEDATE_DAT=Convert.ToDateTime(objTable.Rows[i]["DEFINITEDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
						p_objResultArr[i].m_strDEFINITEUNIT_VCHR=objTable.Rows[i]["DEFINITEUNIT_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strCOMPLICATION_VCHR=objTable.Rows[i]["COMPLICATION_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strSIGN_TEMPERATURE_VCHR=objTable.Rows[i]["SIGN_TEMPERATURE_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strSIGN_BLUTDRUCK_SBP_VCHR=objTable.Rows[i]["SIGN_BLUTDRUCK_SBP_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strSIGN_BLUTDRUCK_DBP_VCHR=objTable.Rows[i]["SIGN_BLUTDRUCK_DBP_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strSIGN_PULSTAR_VCHR=objTable.Rows[i]["SIGN_PULSTAR_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strSIGN_BREATHE_VCHR=objTable.Rows[i]["SIGN_BREATHE_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strSIGN_OTHER_VCHR=objTable.Rows[i]["SIGN_OTHER_VCHR"].ToString().Trim();
						p_objResultArr[i].m_intTAKEMEDICINE_CHR=Convert.ToInt32(objTable.Rows[i]["TAKEMEDICINE_CHR"].ToString().Trim());
						p_objResultArr[i].m_strTAKEMEDICINE_REASON_CHR=objTable.Rows[i]["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
						p_objResultArr[i].m_strTAKEMEDICINE_REASON_VCHR=objTable.Rows[i]["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strNONDRUGTHERAPY_CHR=objTable.Rows[i]["NONDRUGTHERAPY_CHR"].ToString().Trim();
						p_objResultArr[i].m_intVISITCLASSIFY_INT=Convert.ToInt32(objTable.Rows[i]["VISITCLASSIFY_INT"].ToString().Trim());
						p_objResultArr[i].m_strDOCTORADVICE_CHR=objTable.Rows[i]["DOCTORADVICE_CHR"].ToString().Trim();
						p_objResultArr[i].m_strDOCTORADVICE_CHECK_CHR=objTable.Rows[i]["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
						p_objResultArr[i].m_intREFERRALS_INT=Convert.ToInt32(objTable.Rows[i]["REFERRALS_INT"].ToString().Trim());
						p_objResultArr[i].m_strREFERRALSREASON_VCHR=objTable.Rows[i]["REFERRALSREASON_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strREFERRALSORGANIZ_VCHR=objTable.Rows[i]["REFERRALSORGANIZ_VCHR"].ToString().Trim();
						p_objResultArr[i].m_strREFERRALSAIM_CHR=objTable.Rows[i]["REFERRALSAIM_CHR"].ToString().Trim();
						p_objResultArr[i].m_strREFERRALSAIM_VCHR=objTable.Rows[i]["REFERRALSAIM_VCHR"].ToString().Trim();
						p_objResultArr[i].m_intACCEPTMANAGE_INT=Convert.ToInt32(objTable.Rows[i]["ACCEPTMANAGE_INT"].ToString().Trim());
						p_objResultArr[i].m_strEntryPersonName_vchr=objTable.Rows[i]["entryperson_vchr"].ToString().Trim();
					}
				}
			}
			catch(Exception objEx)
			{
				clsLogText objLog=new clsLogText();
				objLog.LogError(objEx);
				objLog=null;
				p_objResultArr=null;
				lngRes=0;
			}
			return lngRes;
		}

		/// <summary>
		/// This inserts one tumour visit under a fresh sequence number and then writes a copy to
		/// the history table. p_lngMainSeqId carries the new number once it has been obtained, and
		/// is 0 if the privilege check or the sequence fetch fails, or if an error is thrown.
		/// </summary>
		[AutoComplete]
		public long m_lngInsertZLVisitRecord(IPrincipal p_objPrincipal,clsZLVisitRecordVO p_objRecord,
											 out long p_lngMainSeqId)
		{
			p_lngMainSeqId=0;
			long lngRes=0;
			// The privilege check runs before the sequence fetch, so a refused call never draws a
			// sequence number.
			lngRes=m_lngCheckCallPrivilege(p_objPrincipal,"clsChrInBasServ","m_lngInsertZLVisitRecord");
			if(lngRes<=0) return lngRes;

			try
			{
				string strSQL="insert into t_cs_tumourvisitrecord\r\n" +
							  "  (seqid_int,\r\n" +
							  "   inhabitantcode_chr,\r\n" +
							  "   status_int,\r\n" +
							  "   recorddate_dat,\r\n" +
							  "   nextrecordate_dat,\r\n" +
							  "   recorddocname_vchr,\r\n" +
							  "   visittype_int,\r\n" +
							  "   tumoursymptom_chr,\r\n" +
							  "   tumoursymptom_vchr,\r\n" +
							  "   diagnose_vchr,\r\n" +
							  "   definitedate_dat,\r\n" +
							  "   definiteunit_vchr,\r\n" +
							  "   complication_vchr,\r\n" +
							  "   sign_temperature_vchr,\r\n" +
							  "   sign_blutdruck_sbp_vchr,\r\n" +
							  "   sign_blutdruck_dbp_vchr,\r\n" +
							  "   sign_pulstar_vchr,\r\n" +
							  "   sign_breathe_vchr,\r\n" +
							  "   sign_other_vchr,\r\n" +
							  "   takemedicine_chr,\r\n" +
							  "   takemedicine_reason_chr,\r\n" +
							  "   takemedicine_reason_vchr,\r\n" +
							  "   nondrugtherapy_chr,\r\n" +
							  "   visitclassify_int,\r\n" +
							  "   doctoradvice_chr,\r\n" +
							  "   doctoradvice_check_chr,\r\n" +
							  "   referrals_int,\r\n" +
							  "   referralsreason_vchr,\r\n" +
							  "   referralsorganiz_vchr,\r\n" +
							  "   referralsaim_chr,\r\n" +
							  "   referralsaim_vchr,\r\n" +
							  "   acceptmanage_int,entryperson_vchr)\r\n" +
							  "values\r\n" +
							  "  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

				//获取SeqId 
				int intSEQ=0;
				// intSEQ comes back as an int and is widened into the long out parameter. A
				// non-positive result here returns before any insert.
				lngRes=clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,"seq_cs_public",out intSEQ);
				if (lngRes <=0) return lngRes;
				// From here on, a non-positive result from either insert returns with
				// p_lngMainSeqId still holding the drawn number. A caller has to judge success by
				// the return value, not by the id.
				p_lngMainSeqId=intSEQ;

				Base.HRPService.clsHRPTableService objService=new Base.HRPService.clsHRPTableService();
				IDataParameter[] objParams=null;
				// The 33 parameters are bound by position, so index n must line up with the nth
				// column in the insert list, from seqid_int at index 0 to entryperson_vchr at
				// index 32.
				objService.CreateDatabaseParameter(33,ref objParams);
				objParams[0].Value=p_lngMainSeqId;
				objParams[1].Value=p_objRecord.m_strINHABITANTCODE_CHR;
				// The status is taken from the record as supplied. The two read methods above
				// return only rows whose status_int is 1.
				objParams[2].Value=p_objRecord.m_intSTATUS_INT;
				// DateTime.Parse uses the server culture. A null or unparseable record date, next
				// date or definite date throws here, which leads to the catch block's abort path.
				objParams[3].Value=DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
				objParams[4].Value=DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
				objParams[5].Value=p_objRecord.m_strRECORDDOCNAME_VCHR;
				objParams[6].Value=p_objRecord.m_intVISITTYPE_INT;
				objParams[7].Value=p_objRecord.m_strTUMOURSYMPTOM_CHR;
				objParams[8].Value=p_objRecord.m_strTUMOURSYMPTOM_VCHR;
				objParams[9].Value=p_objRecord.m_strDIAGNOSE_VCHR;
				objParams[10].Value=DateTime.Parse(p_objRecord.m_strDEFINITEDATE_DAT);
				objParams[11].Value=p_objRecord.m_strDEFINITEUNIT_VCHR;
				objParams[12].Value=p_objRecord.m_strCOMPLICATION_VCHR;
				objParams[13].Value=p_objRecord.m_strSIGN_TEMPERATURE_VCHR;
				objParams[14].Value=p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
				objParams[15].Value=p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
				objParams[16].Value=p_objRecord.m_strSIGN_PULSTAR_VCHR;
				objParams[17].Value=p_objRecord.m_strSIGN_BREATHE_VCHR;
				objParams[18].Value=p_objRecord.m_strSIGN_OTHER_VCHR;
				objParams[19].Value=p_objRecord.m_intTAKEMEDICINE_CHR;
				objParams[20].Value=p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
				objParams[21].Value=p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
				objParams[22].Value=p_objRecord.m_strNONDRUGTHERAPY_CHR;
				objParams[23].Value=p_objRecord.m_intVISITCLASSIFY_INT;
				objParams[24].Value=p_objRecord.m_strDOCTORADVICE_CHR;
				objParams[25].Value=p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
				objParams[26].Value=p_objRecord.m_intREFERRALS_INT;
				objParams[27].Value=p_objRecord.m_strREFERRALSREASON_VCHR;
				objParams[28].Value=p_objRecord.m_strREFERRALSORGANIZ_VCHR;
				objParams[29].Value=p_objRecord.m_strREFERRALSAIM_CHR;
				objParams[30].Value=p_objRecord.m_strREFERRALSAIM_VCHR;
				objParams[31].Value=p_objRecord.m_intACCEPTMANAGE_INT;
				objParams[32].Value=p_objRecord.m_strEntryPersonName_vchr;

				// lngEffect receives the affected-row count from the service and is reused for the
				// history insert.
				long lngEffect=-1;
				lngRes=objService.lngExecuteParameterSQL(strSQL,ref lngEffect,objParams);
				// On a failed main insert the service is disposed before returning, and the
				// history insert is skipped.
				if(lngRes<=0) {objService.Dispose();objService=null;return lngRes;}

				// The history table has no status_int column but adds operatorid_chr at the end.
				// The count stays at 33, and every field after the inhabitant code moves one index
				// lower than in the main insert.
				strSQL="insert into t_cs_tumourvisit_history\r\n" +
					   "  (seqid_int,\r\n" +
					   "   inhabitantcode_chr,\r\n" +
					   "   recorddate_dat,\r\n" +
					   "   nextrecordate_dat,\r\n" +
					   "   recorddocname_vchr,\r\n" +
					   "   visittype_int,\r\n" +
					   "   tumoursymptom_chr,\r\n" +
					   "   tumoursymptom_vchr,\r\n" +
					   "   diagnose_vchr,\r\n" +
					   "   definitedate_dat,\r\n" +
					   "   definiteunit_vchr,\r\n" +
					   "   complication_vchr,\r\n" +
					   "   sign_temperature_vchr,\r\n" +
					   "   sign_blutdruck_sbp_vchr,\r\n" +
					   "   sign_blutdruck_dbp_vchr,\r\n" +
					   "   sign_pulstar_vchr,\r\n" +
					   "   sign_breathe_vchr,\r\n" +
					   "   sign_other_vchr,\r\n" +
					   "   takemedicine_chr,\r\n" +
					   "   takemedicine_reason_chr,\r\n" +
					   "   takemedicine_reason_vchr,\r\n" +
					   "   nondrugtherapy_chr,\r\n" +
					   "   visitclassify_int,\r\n" +
					   "   doctoradvice_chr,\r\n" +
					   "   doctoradvice_check_chr,\r\n" +
					   "   referrals_int,\r\n" +
					   "   referralsreason_vchr,\r\n" +
					   "   referralsorganiz_vchr,\r\n" +
					   "   referralsaim_chr,\r\n" +
					   "   referralsaim_vchr,\r\n" +
					   "   acceptmanage_int,entryperson_vchr,operatorid_chr)\r\n" +
					   "values\r\n" +
					   "  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

				objParams=null;
				// A fresh 33-slot array is created for the history statement, because positions
				// differ from the first insert: status is dropped and the operator id takes index
				// 32.
				objService.CreateDatabaseParameter(33,ref objParams);
				objParams[0].Value=p_lngMainSeqId;
				objParams[1].Value=p_objRecord.m_strINHABITANTCODE_CHR;
				objParams[2].Value=DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
				objParams[3].Value=DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
				objParams[4].Value=p_objRecord.m_strRECORDDOCNAME_VCHR;
				objParams[5].Value=p_objRecord.m_intVISITTYPE_INT;
				objParams[6].Value=p_objRecord.m_strTUMOURSYMPTOM_CHR;
				objParams[7].Value=p_objRecord.m_strTUMOURSYMPTOM_VCHR;
				objParams[8].Value=p_objRecord.m_strDIAGNOSE_VCHR;
				objParams[9].Value=DateTime.Parse(p_objRecord.m_strDEFINITEDATE_DAT);
				objParams[10].Value=p_objRecord.m_strDEFINITEUNIT_VCHR;
				objParams[11].Value=p_objRecord.m_strCOMPLICATION_VCHR;
				objParams[12].Value=p_objRecord.m_strSIGN_TEMPERATURE_VCHR;
				objParams[13].Value=p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
				objParams[14].Value=p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
				objParams[15].Value=p_objRecord.m_strSIGN_PULSTAR_VCHR;
				objParams[16].Value=p_objRecord.m_strSIGN_BREATHE_VCHR;
				objParams[17].Value=p_objRecord.m_strSIGN_OTHER_VCHR;
				objParams[18].Value=p_objRecord.m_intTAKEMEDICINE_CHR;
				objParams[19].Value=p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
				objParams[20].Value=p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
				objParams[21].Value=p_objRecord.m_strNONDRUGTHERAPY_CHR;
				objParams[22].Value=p_objRecord.m_intVISITCLASSIFY_INT;
				objParams[23].Value=p_objRecord.m_strDOCTORADVICE_CHR;
				objParams[24].Value=p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
				objParams[25].Value=p_objRecord.m_intREFERRALS_INT;
				objParams[26].Value=p_objRecord.m_strREFERRALSREASON_VCHR;
				objParams[27].Value=p_objRecord.m_strREFERRALSORGANIZ_VCHR;
				objParams[28].Value=p_objRecord.m_strREFERRALSAIM_CHR;
				objParams[29].Value=p_objRecord.m_strREFERRALSAIM_VCHR;
				objParams[30].Value=p_objRecord.m_intACCEPTMANAGE_INT;
				objParams[31].Value=p_objRecord.m_strEntryPersonName_vchr;
				// The operator id is written only to the history row; the main table's column list
				// does not include it.
				objParams[32].Value=p_objRecord.m_strOPERATORID_CHR;

				// The history insert's code becomes the method's result, so a positive return
				// means both statements reported success.
				lngRes=objService.lngExecuteParameterSQL(strSQL,ref lngEffect,objParams);
				objParams=null;
				objService.Dispose();objService=null;
			}
			catch(Exception objEx)
			{
				clsLogText objLog=new clsLogText();
				objLog.LogError(objEx);
				objLog=null;
				// Clearing the id and result marks the failure for the caller, even if the
				// sequence number was already drawn.
				p_lngMainSeqId=0;
				lngRes=0;
				// SetAbort votes to abort the COM+ transaction for this context. When the
				// component runs in a transaction, a main-table row already inserted is then
				// rolled back along with the failed step.
				ContextUtil.SetAbort();
			}
			finally
			{
				// This clears only the local reference; the caller's record object is not changed.
				p_objRecord=null;
			}
			return lngRes;
		}
		#endregion
    }
}
