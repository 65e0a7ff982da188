/*
 * Reads and writes follow-up visit records for one inhabitant, using the active rows (status_int =
 * 1) of t_cs_tumourvisitrecord and t_cs_strokevisitrecord. An update to a tumour record is
 * followed by an insert of the submitted values into t_cs_tumourvisit_history. A soft delete sets
 * status_int to 0, which hides the row from every other query here because they all filter on
 * status_int = 1. Every method first calls m_lngCheckCallPrivilege, then binds positional "?"
 * parameters through a clsHRPTableService that it disposes after use. Reads return dates as
 * formatted strings, and the update parses those strings back with DateTime.Parse, so values can
 * make a round trip.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
	public partial class clsChrInBasServ : clsMiddleTierBase
	{

		/// <summary>
		/// Updates one active tumour follow-up record and then appends a snapshot of the submitted
		/// values to t_cs_tumourvisit_history. The returned value is the update's result, or the
		/// history insert's failure.
		/// </summary>
		[AutoComplete]
		public long m_lngUpdateZLVisitRecord(IPrincipal p_objPrincipal, 
			clsZLVisitRecordVO p_objRecord)
		{
			long lngRes = 0;
			// A privilege result of zero or less is returned as it stands, before any database
			// work. A positive result is later overwritten by the update's own result.
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngUpdateZLVisitRecord");
			if (lngRes <= 0) return lngRes;
			
			try
			{

				// The statement sets 33 columns and filters on two keys, so it matches only a row
				// that is still active. status_int is also overwritten from the record, so
				// submitting any value other than 1 removes the row from every status_int = 1
				// query in this class.
				string strSql = @"update t_cs_tumourvisitrecord t
   set seqid_int                = ?,
       inhabitantcode_chr       = ?,
       status_int               = ?,
       recorddate_dat           = ?,
       nextrecordate_dat        = ?,
       recorddocname_vchr       = ?,
       visittype_int            = ?,
       tumoursymptom_chr        = ?,
       tumoursymptom_vchr       = ?,
       diagnose_vchr            = ?,
       definitedate_dat         = ?,
       definiteunit_vchr        = ?,
       complication_vchr        = ?,
       sign_temperature_vchr    = ?,
       sign_blutdruck_sbp_vchr  = ?,
       sign_blutdruck_dbp_vchr  = ?,
       sign_pulstar_vchr        = ?,
       sign_breathe_vchr        = ?,
       sign_other_vchr          = ?,
       takemedicine_chr         = ?,
       takemedicine_reason_chr  = ?,
       takemedicine_reason_vchr = ?,
       nondrugtherapy_chr       = ?,
       visitclassify_int        = ?,
       doctoradvice_chr         = ?,
       doctoradvice_check_chr   = ?,
       referrals_int            = ?,
       referralsreason_vchr     = ?,
       referralsorganiz_vchr    = ?,
       referralsaim_chr         = ?,
       referralsaim_vchr        = ?,
       acceptmanage_int         = ?,
       entryperson_vchr         = ? ,modify_dat = sysdate
 where t.seqid_int = ?
 and t.inhabitantcode_chr =?
 and t.status_int =1";

				clsHRPTableService objHRPSvr = new clsHRPTableService();

				IDataParameter[] objSaveParams=null;
				// The parameters bind by position, not by name: 35 = 33 SET placeholders (indices
				// 0 to 32) plus the two WHERE placeholders (33 and 34). Adding or removing a
				// column means shifting every later index so that it still lines up with its "?".
				objHRPSvr.CreateDatabaseParameter(35, ref objSaveParams);
				objSaveParams[0].Value = p_objRecord.m_lngSEQID_INT;
				objSaveParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				objSaveParams[2].Value = p_objRecord.m_intSTATUS_INT;
				// The three date strings go through DateTime.Parse. A null or unparseable string
				// throws, which sends control to the catch, so the method returns 0 and votes to
				// abort. Strings produced by m_lngGetZLVisitRecordByVisitDate ("yyyy-MM-dd
				// HH:mm:ss") parse back without change.
				objSaveParams[3].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
				objSaveParams[4].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
				objSaveParams[5].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
				objSaveParams[6].Value = p_objRecord.m_intVISITTYPE_INT;
				objSaveParams[7].Value = p_objRecord.m_strTUMOURSYMPTOM_CHR;
				objSaveParams[8].Value = p_objRecord.m_strTUMOURSYMPTOM_VCHR;
				objSaveParams[9].Value = p_objRecord.m_strDIAGNOSE_VCHR;
				objSaveParams[10].Value = DateTime.Parse(p_objRecord.m_strDEFINITEDATE_DAT);
				objSaveParams[11].Value = p_objRecord.m_strDEFINITEUNIT_VCHR;
				objSaveParams[12].Value = p_objRecord.m_strCOMPLICATION_VCHR;
				objSaveParams[13].Value = p_objRecord.m_strSIGN_TEMPERATURE_VCHR;
				objSaveParams[14].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
				objSaveParams[15].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
				objSaveParams[16].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
				objSaveParams[17].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
				objSaveParams[18].Value = p_objRecord.m_strSIGN_OTHER_VCHR;
				// The integer field m_intTAKEMEDICINE_CHR is bound to the takemedicine_chr column,
				// matching how the read methods fill it with Convert.ToInt32.
				objSaveParams[19].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
				objSaveParams[20].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
				objSaveParams[21].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
				objSaveParams[22].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
				objSaveParams[23].Value = p_objRecord.m_intVISITCLASSIFY_INT;
				objSaveParams[24].Value = p_objRecord.m_strDOCTORADVICE_CHR;
				objSaveParams[25].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
				objSaveParams[26].Value = p_objRecord.m_intREFERRALS_INT;
				objSaveParams[27].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
				objSaveParams[28].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
				objSaveParams[29].Value = p_objRecord.m_strREFERRALSAIM_CHR;
				objSaveParams[30].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
				objSaveParams[31].Value = p_objRecord.m_intACCEPTMANAGE_INT;
				objSaveParams[32].Value = p_objRecord.m_strEntryPersonName_vchr;
				
				// The WHERE keys repeat the values bound at indices 0 and 1, so the SET clause
				// rewrites seqid_int and inhabitantcode_chr with the same values and the row's
				// identity never changes.
				objSaveParams[33].Value = p_objRecord.m_lngSEQID_INT;
				objSaveParams[34].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				
				// Starts at -1 and is filled in by the execute call. The same variable is reused
				// for the history insert, but its count is not examined there.
				long lngRowAffected=-1;
				// When the update fails or matches no row, the history insert below is skipped.
				lngRes =objHRPSvr.lngExecuteParameterSQL(strSql,ref lngRowAffected, objSaveParams);
				if (lngRes <= 0 || lngRowAffected <= 0)
				{
					objHRPSvr.Dispose();
					// Traces: an execution result of -1 returns -1; a result of 1 with 0 rows
					// affected (no active row matched) returns 0. The service is disposed here
					// because the normal disposal further down is not reached on this path.
					return lngRes <= 0 ? lngRes : 0;
				}



			#region [变更历史表]
				// The history row has 33 columns. It omits status_int and adds operatorid_chr. It
				// records the values the caller submitted, not values read back from the table
				// after the update.
				strSql=@"insert into t_cs_tumourvisit_history
  (seqid_int,
   inhabitantcode_chr,
   recorddate_dat,
   nextrecordate_dat,
   recorddocname_vchr,
   visittype_int,
   tumoursymptom_chr,
   tumoursymptom_vchr,
   diagnose_vchr,
   definitedate_dat,
   definiteunit_vchr,
   complication_vchr,
   sign_temperature_vchr,
   sign_blutdruck_sbp_vchr,
   sign_blutdruck_dbp_vchr,
   sign_pulstar_vchr,
   sign_breathe_vchr,
   sign_other_vchr,
   takemedicine_chr,
   takemedicine_reason_chr,
   takemedicine_reason_vchr,
   nondrugtherapy_chr,
   visitclassify_int,
   doctoradvice_chr,
   doctoradvice_check_chr,
   referrals_int,
   referralsreason_vchr,
   referralsorganiz_vchr,
   referralsaim_chr,
   referralsaim_vchr,
   acceptmanage_int,entryperson_vchr,operatorid_chr)
values
  (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

				objSaveParams=null;
				// Because status_int is absent, every index from the record date onward is one
				// lower than in the update: the record date moves from 3 to 2, and the acceptance
				// flag from 31 to 30. The operator id takes the last slot, 32.
				objHRPSvr.CreateDatabaseParameter(33, ref objSaveParams);
				objSaveParams[0].Value = p_objRecord.m_lngSEQID_INT;
				objSaveParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				objSaveParams[2].Value = DateTime.Parse(p_objRecord.m_strRECORDDATE_DAT);
				objSaveParams[3].Value = DateTime.Parse(p_objRecord.m_strNEXTRECORDATE_DAT);
				objSaveParams[4].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;
				objSaveParams[5].Value = p_objRecord.m_intVISITTYPE_INT;
				objSaveParams[6].Value = p_objRecord.m_strTUMOURSYMPTOM_CHR;
				objSaveParams[7].Value = p_objRecord.m_strTUMOURSYMPTOM_VCHR;
				objSaveParams[8].Value = p_objRecord.m_strDIAGNOSE_VCHR;
				objSaveParams[9].Value = DateTime.Parse(p_objRecord.m_strDEFINITEDATE_DAT);
				objSaveParams[10].Value = p_objRecord.m_strDEFINITEUNIT_VCHR;
				objSaveParams[11].Value = p_objRecord.m_strCOMPLICATION_VCHR;
				objSaveParams[12].Value = p_objRecord.m_strSIGN_TEMPERATURE_VCHR;
				objSaveParams[13].Value = p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR;
				objSaveParams[14].Value = p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR;
				objSaveParams[15].Value = p_objRecord.m_strSIGN_PULSTAR_VCHR;
				objSaveParams[16].Value = p_objRecord.m_strSIGN_BREATHE_VCHR;
				objSaveParams[17].Value = p_objRecord.m_strSIGN_OTHER_VCHR;
				objSaveParams[18].Value = p_objRecord.m_intTAKEMEDICINE_CHR;
				objSaveParams[19].Value = p_objRecord.m_strTAKEMEDICINE_REASON_CHR;
				objSaveParams[20].Value = p_objRecord.m_strTAKEMEDICINE_REASON_VCHR;
				objSaveParams[21].Value = p_objRecord.m_strNONDRUGTHERAPY_CHR;
				objSaveParams[22].Value = p_objRecord.m_intVISITCLASSIFY_INT;
				objSaveParams[23].Value = p_objRecord.m_strDOCTORADVICE_CHR;
				objSaveParams[24].Value = p_objRecord.m_strDOCTORADVICE_CHECK_CHR;
				objSaveParams[25].Value = p_objRecord.m_intREFERRALS_INT;
				objSaveParams[26].Value = p_objRecord.m_strREFERRALSREASON_VCHR;
				objSaveParams[27].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;
				objSaveParams[28].Value = p_objRecord.m_strREFERRALSAIM_CHR;
				objSaveParams[29].Value = p_objRecord.m_strREFERRALSAIM_VCHR;
				objSaveParams[30].Value = p_objRecord.m_intACCEPTMANAGE_INT;
				objSaveParams[31].Value = p_objRecord.m_strEntryPersonName_vchr;
				objSaveParams[32].Value = p_objRecord.m_strOPERATORID_CHR;
				

				// lngRes keeps the update's result unless the insert fails.
				long lngHisRes=objHRPSvr.lngExecuteParameterSQL(strSql,ref lngRowAffected, objSaveParams);
				if (lngHisRes <= 0) lngRes = lngHisRes;

    		#endregion


				objSaveParams=null;
				objHRPSvr.Dispose();
				objHRPSvr = null;
			}
			catch (Exception objEx)
			{
				// Exceptions are logged, 0 is returned and the transaction is aborted.
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				objLog = null;
				lngRes = 0;
				// The exception has been caught, so the method returns normally, and
				// [AutoComplete] alone would not vote to abort. SetAbort sets that vote
				// explicitly, so within a transaction the update that has already run is undone
				// together with the failed step.
				ContextUtil.SetAbort();
			}
			finally
			{
				// Assigning null only drops this method's own reference; the caller's object is
				// not affected.
				p_objRecord =null;
			}
			return lngRes;
		}        


		/// <summary>
		/// Soft-deletes a tumour visit record by setting status_int from 1 to 0 and stamping
		/// modify_dat with the database time. The row stays in the table but leaves every
		/// status_int = 1 query in this class. Only seqid_int is matched; the inhabitant code is
		/// not checked.
		/// </summary>
		[AutoComplete]
		public long m_lngDeleteZLVisitRecord(IPrincipal p_objPrincipal, 
			long p_strSeqID)
		{
			long lngRes = 0;
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngDeleteZLVisitRecord");
			if (lngRes <= 0) return lngRes;
			
			try
			{
				string strSql = @"update t_cs_tumourvisitrecord t
                                       set t.status_int = 0,modify_dat = sysdate
                                     where t.seqid_int = ?
                                       and t.status_int = 1";


				clsHRPTableService objHRPSvr = new clsHRPTableService();

				IDataParameter[] objSaveParams=null;
				objHRPSvr.CreateDatabaseParameter(1, ref objSaveParams);
				objSaveParams[0].Value = p_strSeqID;
				
				long lngRowAffected=0;
				// The returned value is the execution result. lngRowAffected is not inspected, so
				// a seq id with no active row gives the same kind of result as one that was
				// deleted.
				lngRes =objHRPSvr.lngExecuteParameterSQL(strSql,ref lngRowAffected, objSaveParams);
				objHRPSvr.Dispose();
				objHRPSvr = null;
			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				objLog = null;
			}
			finally
			{
				// The parameter is a value type, so setting it to 0 changes only the local copy.
				p_strSeqID =0;
			}
			return lngRes;
		}        


		/// <summary>
		/// Lists the record times of one inhabitant's active tumour visit records, oldest first, as
		/// strings of the form "yyyy-MM-dd HH:mm".
		/// </summary>
		[AutoComplete]
		public long m_lngGetZLVisitDateList(IPrincipal p_objPrincipal, 
			string p_strInhabitantID, 
			out string[] p_strVisitDateArr)
		{
		    // The out array is set to null first, so every early return and every empty result
		    // leaves it null.
		    p_strVisitDateArr =null;
			long lngRes = 0;
			// An empty or null inhabitant code returns 0 without running the privilege check or
			// the query.
			if (string.IsNullOrEmpty(p_strInhabitantID))
			{
			    return lngRes;
			}
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetZLVisitDateList");
			if (lngRes <= 0) return lngRes;
			
			try
			{
				// Ascending order on recorddate_dat means index 0 of the output array is the
				// earliest visit.
				string strSql = @"select recorddate_dat  from t_cs_tumourvisitrecord t
                                    where t.inhabitantcode_chr = ?
                                      and t.status_int = 1
                                order by t.recorddate_dat";


				clsHRPTableService objHRPSvr = new clsHRPTableService();

				IDataParameter[] objSaveParams=null;
				objHRPSvr.CreateDatabaseParameter(1, ref objSaveParams);
				objSaveParams[0].Value = p_strInhabitantID;
				
				System.Data.DataTable objDataTable = null;
				lngRes =objHRPSvr.lngGetDataTableWithParameters(strSql,ref objDataTable, objSaveParams);
				objSaveParams=null;
				objHRPSvr.Dispose();
				objHRPSvr = null;

				// The array is created only when at least one row comes back. A successful query
				// with zero rows returns a positive result and a null array, so callers have to
				// test the array as well as the result.
				if (lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
				{
                    p_strVisitDateArr = new string[objDataTable.Rows.Count];
                    DataRow objRow = null;
                    for (int i = 0; i < objDataTable.Rows.Count; i++)
                    {
                        objRow = objDataTable.Rows[i];
                        // The format stops at minutes, so two records made within the same minute
                        // produce identical strings.
                        p_strVisitDateArr[i] = Convert.ToDateTime(objRow[0]).ToString("yyyy-MM-dd HH:mm");
                    }
				}

			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				objLog = null;
			}
			finally
			{
				p_strInhabitantID=null;
			}
			return lngRes;
		}        


		/// <summary>
		/// Loads a single active tumour visit record matched by inhabitant code and exact record
		/// time. It returns a null record, together with the query's result, when nothing matches.
		/// </summary>
		[AutoComplete]
		public long m_lngGetZLVisitRecordByVisitDate(IPrincipal p_objPrincipal, 
			string p_strInhabitantID, string p_strVisitDate, 
			out clsZLVisitRecordVO p_objRecord)
		{
            p_objRecord = null;
			long lngRes = 0;
			// If either input is missing, the method returns 0 with a null record before the
			// privilege check runs.
			if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strVisitDate))
			{
			    return lngRes;
			}
			lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetZLVisitRecordByVisitDate");
			if (lngRes <= 0) return lngRes;
			
			try
			{
				string strSql = @"select seqid_int,
       inhabitantcode_chr,
       status_int,
       recorddate_dat,
       nextrecordate_dat,
       recorddocname_vchr,
       visittype_int,
       tumoursymptom_chr,
       tumoursymptom_vchr,
       diagnose_vchr,
       definitedate_dat,
       definiteunit_vchr,
       complication_vchr,
       sign_temperature_vchr,
       sign_blutdruck_sbp_vchr,
       sign_blutdruck_dbp_vchr,
       sign_pulstar_vchr,
       sign_breathe_vchr,
       sign_other_vchr,
       takemedicine_chr,
       takemedicine_reason_chr,
       takemedicine_reason_vchr,
       nondrugtherapy_chr,
       visitclassify_int,
       doctoradvice_chr,
       doctoradvice_check_chr,
       referrals_int,
       referralsreason_vchr,
       referralsorganiz_vchr,
       referralsaim_chr,
       referralsaim_vchr,
       acceptmanage_int,
       entryperson_vchr 
  from t_cs_tumourvisitrecord t
  where t.inhabitantcode_chr = ? and t.recorddate_dat = ?
  and t.status_int = 1";


				clsHRPTableService objHRPSvr = new clsHRPTableService();

				IDataParameter[] objSaveParams=null;
				objHRPSvr.CreateDatabaseParameter(2, ref objSaveParams);
				objSaveParams[0].Value = p_strInhabitantID;
				// Setting DbType explicitly binds the value as a date rather than as text.
				// Convert.ToDateTime parses with the current culture, and the SQL compares by
				// equality, so the parsed value must equal the stored recorddate_dat exactly,
				// seconds included.
				objSaveParams[1].DbType =DbType.DateTime;
				objSaveParams[1].Value = Convert.ToDateTime(p_strVisitDate);
				
				System.Data.DataTable objDataTable = null;
				lngRes =objHRPSvr.lngGetDataTableWithParameters(strSql,ref objDataTable, objSaveParams);
				objSaveParams=null;
				objHRPSvr.Dispose();
				objHRPSvr = null;

                if (lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
				{
                    // Only the first row is used. If several active rows share the same inhabitant
                    // and time, the others are ignored, in whatever order the database returned
                    // them.
                    DataRow objRow = objDataTable.Rows[0];
                    // The record is assigned before its fields are filled. If a later conversion
                    // throws, the catch below clears it.
                    p_objRecord = new clsZLVisitRecordVO();
                    // Integer fields are converted through ToString().Trim(). A DBNull value
                    // becomes "", and Convert.ToInt32("") or Convert.ToInt64("") throws
                    // FormatException. That sends control to the catch, which clears the record
                    // and returns 0.
                    p_objRecord.m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"].ToString().Trim());
                    // DataRow lookup by column name falls back to a case-insensitive match, which
                    // is why both upper-case and lower-case names resolve to the same columns.
                    p_objRecord.m_strINHABITANTCODE_CHR = objRow["INHABITANTCODE_CHR"].ToString().Trim();
                    p_objRecord.m_intSTATUS_INT = Convert.ToInt32(objRow["STATUS_INT"].ToString().Trim());
                    // Dates are rendered as "yyyy-MM-dd HH:mm:ss", the form that
                    // m_lngUpdateZLVisitRecord parses with DateTime.Parse. Convert.ToDateTime on a
                    // DBNull value throws InvalidCastException and ends in the catch.
                    p_objRecord.m_strRECORDDATE_DAT = Convert.ToDateTime(objRow["RECORDDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objRecord.m_strNEXTRECORDATE_DAT = Convert.ToDateTime(objRow["NEXTRECORDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objRecord.m_strRECORDDOCNAME_VCHR = objRow["RECORDDOCNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_intVISITTYPE_INT = Convert.ToInt32(objRow["VISITTYPE_INT"].ToString().Trim());
                    p_objRecord.m_strTUMOURSYMPTOM_CHR = objRow["TUMOURSYMPTOM_CHR"].ToString().Trim();
                    p_objRecord.m_strTUMOURSYMPTOM_VCHR = objRow["TUMOURSYMPTOM_VCHR"].ToString().Trim();
                    p_objRecord.m_strDIAGNOSE_VCHR = objRow["DIAGNOSE_VCHR"].ToString().Trim();
                    p_objRecord.m_strDEFINITEDATE_DAT = Convert.ToDateTime(objRow["DEFINITEDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objRecord.m_strDEFINITEUNIT_VCHR = objRow["DEFINITEUNIT_VCHR"].ToString().Trim();
                    p_objRecord.m_strCOMPLICATION_VCHR = objRow["COMPLICATION_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_TEMPERATURE_VCHR = objRow["SIGN_TEMPERATURE_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_BLUTDRUCK_SBP_VCHR = objRow["SIGN_BLUTDRUCK_SBP_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_BLUTDRUCK_DBP_VCHR = objRow["SIGN_BLUTDRUCK_DBP_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_PULSTAR_VCHR = objRow["SIGN_PULSTAR_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_BREATHE_VCHR = objRow["SIGN_BREATHE_VCHR"].ToString().Trim();
                    p_objRecord.m_strSIGN_OTHER_VCHR = objRow["SIGN_OTHER_VCHR"].ToString().Trim();
                    p_objRecord.m_intTAKEMEDICINE_CHR = Convert.ToInt32(objRow["TAKEMEDICINE_CHR"].ToString().Trim());
                    p_objRecord.m_strTAKEMEDICINE_REASON_CHR = objRow["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
                    p_objRecord.m_strTAKEMEDICINE_REASON_VCHR = objRow["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
                    p_objRecord.m_strNONDRUGTHERAPY_CHR = objRow["NONDRUGTHERAPY_CHR"].ToString().Trim();
                    p_objRecord.m_intVISITCLASSIFY_INT = Convert.ToInt32(objRow["VISITCLASSIFY_INT"].ToString().Trim());
                    p_objRecord.m_strDOCTORADVICE_CHR = objRow["DOCTORADVICE_CHR"].ToString().Trim();
                    p_objRecord.m_strDOCTORADVICE_CHECK_CHR = objRow["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
                    p_objRecord.m_intREFERRALS_INT = Convert.ToInt32(objRow["REFERRALS_INT"].ToString().Trim());
                    p_objRecord.m_strREFERRALSREASON_VCHR = objRow["REFERRALSREASON_VCHR"].ToString().Trim();
                    p_objRecord.m_strREFERRALSORGANIZ_VCHR = objRow["REFERRALSORGANIZ_VCHR"].ToString().Trim();
                    p_objRecord.m_strREFERRALSAIM_CHR = objRow["REFERRALSAIM_CHR"].ToString().Trim();
                    p_objRecord.m_strREFERRALSAIM_VCHR = objRow["REFERRALSAIM_VCHR"].ToString().Trim();
                    p_objRecord.m_intACCEPTMANAGE_INT = Convert.ToInt32(objRow["ACCEPTMANAGE_INT"].ToString().Trim());
					p_objRecord.m_strEntryPersonName_vchr =objRow["entryperson_vchr"].ToString().Trim();
				}

			}
			catch (Exception objEx)
			{
				clsLogText objLog = new clsLogText();
				objLog.LogError(objEx);
				objLog = null;
				// Clearing the partly filled record and resetting the result means a caller never
				// receives a half-converted record alongside a positive result.
				p_objRecord = null;
				lngRes = 0;
			}
			finally
			{
				// These assignments change only the local parameters; the caller's strings are not
				// affected.
				p_strVisitDate=null;
				p_strInhabitantID=null;
			}
			return lngRes;
		}        


        /// <summary>
        /// Returns every active record in t_cs_strokevisitrecord for one inhabitant as an array
        /// with one element per row, newest record date first. An empty or null inhabitant code
        /// returns 0 with a null array before the privilege check.
        /// </summary>
        [AutoComplete]
        public long m_lngGetNCZVisitRecord(IPrincipal p_objPrincipal, 
            string p_strInhabitantID, 
            out clsNCZVisitRecordVO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantID))
            {
                return lngRes;
            }
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetNCZVisitRecord");
            if (lngRes <= 0) return lngRes;

            try
            {
            // Descending order on recorddate_dat puts the latest visit at index 0 of the result.
            string strSql = @"select seqid_int,
       inhabitantcode_chr,
       status_int,
       recorddate_dat,
       nextrecordate_dat,
       recorddocname_vchr,
       visittype_int,
       strokesymptom_chr,
       strokesymptom_vchr,
       complication_chr,
       sign_blutdruck_sbp_vchr,
       sign_blutdruck_dbp_vchr,
       sign_pulstar_vchr,
       sign_breathe_vchr,
       takemedicine_chr,
       takemedicine_reason_chr,
       takemedicine_reason_vchr,
       nondrugtherapy_chr,
       visitclassify_int,
       doctoradvice_chr,
       doctoradvice_check_chr,
       referrals_int,
       referralsreason_vchr,
       referralsorganiz_vchr,
       referralsaim_chr,
       referralsaim_vchr,
       acceptmanage_int,
       entryperson_vchr 
  from t_cs_strokevisitrecord t
  where t.inhabitantcode_chr = ?
  and t.status_int =1
 order by t.recorddate_dat desc";


            clsHRPTableService objHRPSvr = new clsHRPTableService();

            IDataParameter[] objSaveParams = null;
            objHRPSvr.CreateDatabaseParameter(1, ref objSaveParams);
            objSaveParams[0].Value = p_strInhabitantID;

            System.Data.DataTable objDataTable = null;
            lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref objDataTable, objSaveParams);
            objSaveParams = null;
            objHRPSvr.Dispose();
            objHRPSvr = null;

            if (lngRes > 0 && objDataTable != null && objDataTable.Rows.Count > 0)
            {
                // The array length equals the row count, and element i is filled from row i, so
                // the query's order carries over to the array unchanged.
                int ary = objDataTable.Rows.Count;
                p_objResultArr = new clsNCZVisitRecordVO[ary];
                for (int i = 0; i < ary; i++)
                {
                    p_objResultArr[i] = new clsNCZVisitRecordVO();
                    // Conversions follow the same rules as the single-record read: DBNull in an
                    // integer or date column throws, and dates are formatted as "yyyy-MM-dd
                    // HH:mm:ss".
                    p_objResultArr[i].m_lngSEQID_INT = Convert.ToInt64(objDataTable.Rows[i]["seqid_int"].ToString().Trim());
                    p_objResultArr[i].m_strINHABITANTCODE_CHR = objDataTable.Rows[i]["INHABITANTCODE_CHR"].ToString().Trim();
                    p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(objDataTable.Rows[i]["STATUS_INT"].ToString().Trim());
                    p_objResultArr[i].m_strRECORDDATE_DAT = Convert.ToDateTime(objDataTable.Rows[i]["RECORDDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objResultArr[i].m_strNEXTRECORDATE_DAT = Convert.ToDateTime(objDataTable.Rows[i]["NEXTRECORDATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                    p_objResultArr[i].m_strRECORDDOCNAME_VCHR = objDataTable.Rows[i]["RECORDDOCNAME_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_intVISITTYPE_INT = Convert.ToInt32(objDataTable.Rows[i]["VISITTYPE_INT"].ToString().Trim());
                    p_objResultArr[i].m_strSTROKESYMPTOM_CHR = objDataTable.Rows[i]["STROKESYMPTOM_CHR"].ToString().Trim();
                    p_objResultArr[i].m_strSTROKESYMPTOM_VCHR = objDataTable.Rows[i]["STROKESYMPTOM_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strCOMPLICATION_CHR = objDataTable.Rows[i]["COMPLICATION_CHR"].ToString().Trim();
                    p_objResultArr[i].m_strSIGN_BLUTDRUCK_SBP_VCHR = objDataTable.Rows[i]["SIGN_BLUTDRUCK_SBP_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strSIGN_BLUTDRUCK_DBP_VCHR = objDataTable.Rows[i]["SIGN_BLUTDRUCK_DBP_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strSIGN_PULSTAR_VCHR = objDataTable.Rows[i]["SIGN_PULSTAR_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strSIGN_BREATHE_VCHR = objDataTable.Rows[i]["SIGN_BREATHE_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_intTAKEMEDICINE_CHR = Convert.ToInt32(objDataTable.Rows[i]["TAKEMEDICINE_CHR"].ToString().Trim());
                    p_objResultArr[i].m_strTAKEMEDICINE_REASON_CHR = objDataTable.Rows[i]["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
                    p_objResultArr[i].m_strTAKEMEDICINE_REASON_VCHR = objDataTable.Rows[i]["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strNONDRUGTHERAPY_CHR = objDataTable.Rows[i]["NONDRUGTHERAPY_CHR"].ToString().Trim();
                    p_objResultArr[i].m_intVISITCLASSIFY_INT = Convert.ToInt32(objDataTable.Rows[i]["VISITCLASSIFY_INT"].ToString().Trim());
                    p_objResultArr[i].m_strDOCTORADVICE_CHR = objDataTable.Rows[i]["DOCTORADVICE_CHR"].ToString().Trim();
                    p_objResultArr[i].m_strDOCTORADVICE_CHECK_CHR = objDataTable.Rows[i]["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
                    p_objResultArr[i].m_intREFERRALS_INT = Convert.ToInt32(objDataTable.Rows[i]["REFERRALS_INT"].ToString().Trim());
                    p_objResultArr[i].m_strREFERRALSREASON_VCHR = objDataTable.Rows[i]["REFERRALSREASON_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strREFERRALSORGANIZ_VCHR = objDataTable.Rows[i]["REFERRALSORGANIZ_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_strREFERRALSAIM_CHR = objDataTable.Rows[i]["REFERRALSAIM_CHR"].ToString().Trim();
                    p_objResultArr[i].m_strREFERRALSAIM_VCHR = objDataTable.Rows[i]["REFERRALSAIM_VCHR"].ToString().Trim();
                    p_objResultArr[i].m_intACCEPTMANAGE_INT = Convert.ToInt32(objDataTable.Rows[i]["ACCEPTMANAGE_INT"].ToString().Trim());
                    p_objResultArr[i].m_strEntryPersonName_vchr = objDataTable.Rows[i]["entryperson_vchr"].ToString().Trim();
                }
            }
            }
            catch (Exception objEx)
            {
                // The exception is logged; unlike the single-record read, this catch does not
                // reset the result or the output array.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }

            return lngRes;
        }        
	}
}
