/*
 * Saves prenatal examination data and keeps an audit trail. There are three methods: one updates a
 * first-visit check record, one inserts a pregnancy-history row, and one updates a
 * pregnancy-history row. Each method runs its main statement through a new clsHRPTableService and
 * then writes a copy of the record into the matching _history table. Parameters are positional '?'
 * placeholders, so the order in which values are assigned must match the order of the columns in
 * the SQL text exactly. Each method returns the result of the last statement it ran, returns early
 * on a non-positive result, and returns 0 after calling ContextUtil.SetAbort when an exception is
 * caught.
 */
using System;
using System.Data;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
	public partial class clsPregnantWomanManageServ : clsMiddleTierBase
	{
		/// <summary>
		/// Runs in a COM+ context with AutoComplete. A normal return votes to commit whatever ran,
		/// including a return after only the update. A caught exception is turned into a vote to
		/// abort and a result of 0. The method first updates the live row whose seqid_int matches,
		/// then appends a snapshot to t_cs_fstvitdoccheck_history. Callers should treat any result
		/// that is not positive as failure.
		/// </summary>
		[AutoComplete(true)]
		public long lngUpdateFstvitdoccheck(clsFstvitdoccheck_VO p_objRecord)
		{
			// Holds the result of lngExecuteParameterSQL. It stays 0 when the guard below rejects
			// the input.
			long retVal=0;
			// Receives the row count from each execute call. This method never reads it.
			long l_lngRowAffected =0;
			// Rejects a null record and any seqid of 0 or less before any database work. In both
			// cases the method returns 0, no connection is used and no vote is cast. For example,
			// a VO with m_intSEQID_INT = 0 comes back as 0 at once.
			if (p_objRecord == null || p_objRecord.m_intSEQID_INT <= 0)
				return retVal;
			// The WHERE clause only matches rows whose status_int is 1. operatedate_dat is filled
			// by the server's sysdate, so it takes no parameter. The single placeholder after SET
			// that is not a column value is seqid_int, and it is bound last.
			string l_strSQLUpdate="update t_cs_fstvitdoccheck\r\n" +
				"                               set  pregnancyno_int = ?,fetusno_int = ?,birthcount_int = ?,birthcheckednum_vchr = ?,fstvitdoccheckdate_dat = ?,lastyuejingtime_dat = ?,\r\n" +
				"                                expectedparturitiondate_dat = ?,pregnancyweek_vchr = ?,husbandidcardno_vchr = ?,husbandname_vchr = ?,\r\n" +
				"                                selfmarriageage_int = ?,husbandmarriageage_int = ?,nowage_int = ?,hobby_chr = ?,healstatus_int = ?,intermarriage_int = ?,husbandworkunit_vchr = ?,\r\n" +
				"                                husbandoccupation_vchr = ?,contactphone_vchr = ?,virusinfect_chr = ?,contact_chr = ?,cuntbleeding_vchr = ?,gestationretch_vchr = ?,quickeningbegin_vchr = ?,\r\n" +
				"                                dosestatus_vchr = ?,hcgdate_dat = ?,typebultrasonicdate_dat = ?,result_vchr = ?,anamnesis_chr = ?,otheranamnesis_vchr = ?,familyhistory_chr = ?,\r\n" +
				"                                otherfamilyhistory_vchr = ?,beginmensesage_int = ?,duration_int = ?,intermissionday_int = ?,mensesmete_int = ?,dysmenorrhea_int = ?,checkdate_dat = ?,\r\n" +
				"                                bloodpressure_vchr = ?,bodyheight_int = ?,bodyweight_int = ?,growth_vchr = ?,nutrition_vchr = ?,mind_vchr = ?,skin_int = ?,yellowdyegrade_int = ?,skinother_vchr = ?,\r\n" +
				"                                shallowlymph_int = ?,shallowlymphinfo_vchr = ?,head_int = ?,headinfo_vchr = ?,facialfeatures_int = ?,facialfeaturesinfo_vchr = ?,resistfeel_int = ?,trachea_int = ?,\r\n" +
				"                                struma_int = ?,strumainfo_vchr = ?,strumaother_vchr = ?,bosom_int = ?,bosominfo_vchr = ?,nipple_int = ?,breathvoice_int = ?,breathvoiceinfo_vchr = ?,\r\n" +
				"                                breathvoiceother_vchr = ?,hearfrequency_int = ?,hearrhythm_int = ?,souffle_int = ?,souffleinfo_vchr = ?,souffleother_vchr = ?,presspain_int = ?,scar_vchr = ?,\r\n" +
				"                                liver_int = ?,liverinfo_vchr = ?,spleen_int = ?,spleeninfo_vchr = ?,doublecruraedema_int = ?,doublecruraedemadegree_int = ?,benddegree_int = ?,\r\n" +
				"                                benddegreeinfo_vchr = ?,benddegreeother_vchr = ?,limb_int = ?,limbinfo_vchr = ?,pudendum_vchr = ?,vagina_vchr = ?,cervix_vchr = ?,uterus_vchr = ?,\r\n" +
				"                                uterusadjunct_vchr = ?,interspinousdiameter_int = ?,intercristaldiameter_int = ?,externalconjugate_int = ?,biischialdiameter_int = ?,scrutatorid_chr = ?,\r\n" +
				"                                operatorid_chr = ?,operatedate_dat = sysdate,checkunit_vchr = ?\r\n" +
				"                                 where seqid_int = ? and\r\n" +
				"                                       status_int = 1";
		
			// Any exception thrown from here on, including one from a parameter index beyond the
			// created array, is handled by the catch block below.
			try
			{
				// A fresh table service is created for each call and serves both statements in
				// this method.
				clsHRPTableService l_tblService  = new clsHRPTableService();
				
				IDataParameter[] l_dbParams=null;
				// Creates exactly 95 parameters, which must equal the number of '?' placeholders
				// in the update text. If a column is added or removed, this count and every later
				// index must shift together, or the values will bind to the wrong columns.
				l_tblService.CreateDatabaseParameter(95,ref l_dbParams);
				// Indexes 0 to 93 follow the SET list from left to right. For example, index 39 is
				// the body height value, which is a float field stored into bodyheight_int.
				l_dbParams[0].Value = p_objRecord.m_intPREGNANCYNO_INT;
				l_dbParams[1].Value = p_objRecord.m_intFETUSNO_INT;
				l_dbParams[2].Value = p_objRecord.m_intBIRTHCOUNT_INT;
				l_dbParams[3].Value = p_objRecord.m_strBIRTHCHECKEDNUM_VCHR;
				l_dbParams[4].Value = p_objRecord.m_dtmFSTVITDOCCHECKDATE_DAT;
				l_dbParams[5].Value = p_objRecord.m_dtmLASTYUEJINGTIME_DAT;
				l_dbParams[6].Value = p_objRecord.m_dtmEXPECTEDPARTURITIONDATE_DAT;
				l_dbParams[7].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
				l_dbParams[8].Value = p_objRecord.m_strHUSBANDIDCARDNO_VCHR;
				l_dbParams[9].Value = p_objRecord.m_strHUSBANDNAME_VCHR;
				l_dbParams[10].Value = p_objRecord.m_intSELFMARRIAGEAGE_INT;
				l_dbParams[11].Value = p_objRecord.m_intHUSBANDMARRIAGEAGE_INT;
				l_dbParams[12].Value = p_objRecord.m_intNOWAGE_INT;
				l_dbParams[13].Value = p_objRecord.m_strHOBBY_CHR;
				l_dbParams[14].Value = p_objRecord.m_intHEALSTATUS_INT;
				l_dbParams[15].Value = p_objRecord.m_intINTERMARRIAGE_INT;
				l_dbParams[16].Value = p_objRecord.m_strHUSBANDWORKUNIT_VCHR;
				l_dbParams[17].Value = p_objRecord.m_strHUSBANDOCCUPATION_VCHR;
				l_dbParams[18].Value = p_objRecord.m_strCONTACTPHONE_VCHR;
				l_dbParams[19].Value = p_objRecord.m_strVIRUSINFECT_CHR;
				l_dbParams[20].Value = p_objRecord.m_strCONTACT_CHR;
				l_dbParams[21].Value = p_objRecord.m_strCUNTBLEEDING_VCHR;
				l_dbParams[22].Value = p_objRecord.m_strGESTATIONRETCH_VCHR;
				l_dbParams[23].Value = p_objRecord.m_strQUICKENINGBEGIN_VCHR;
				l_dbParams[24].Value = p_objRecord.m_strDOSESTATUS_VCHR;
				l_dbParams[25].Value = p_objRecord.m_dtmHCGDATE_DAT;
				l_dbParams[26].Value = p_objRecord.m_dtmTYPEBULTRASONICDATE_DAT;
				l_dbParams[27].Value = p_objRecord.m_strRESULT_VCHR;
				l_dbParams[28].Value = p_objRecord.m_strANAMNESIS_CHR;
				l_dbParams[29].Value = p_objRecord.m_strOTHERANAMNESIS_VCHR;
				l_dbParams[30].Value = p_objRecord.m_strFAMILYHISTORY_CHR;
				l_dbParams[31].Value = p_objRecord.m_strOTHERFAMILYHISTORY_VCHR;
				l_dbParams[32].Value = p_objRecord.m_intBEGINMENSESAGE_INT;
				l_dbParams[33].Value = p_objRecord.m_intDURATION_INT;
				l_dbParams[34].Value = p_objRecord.m_intINTERMISSIONDAY_INT;
				l_dbParams[35].Value = p_objRecord.m_intMENSESMETE_INT;
				l_dbParams[36].Value = p_objRecord.m_intDYSMENORRHEA_INT;
				l_dbParams[37].Value = p_objRecord.m_dtmCHECKDATE_DAT;
				l_dbParams[38].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
				// Height and weight come from float-typed VO fields even though their column names
				// end in _int. How the value is converted is left to the provider.
				l_dbParams[39].Value = p_objRecord.m_fltBODYHEIGHT_INT;
				l_dbParams[40].Value = p_objRecord.m_fltBODYWEIGHT_INT;
				l_dbParams[41].Value = p_objRecord.m_strGROWTH_VCHR;
				l_dbParams[42].Value = p_objRecord.m_strNUTRITION_VCHR;
				l_dbParams[43].Value = p_objRecord.m_strMIND_VCHR;
				l_dbParams[44].Value = p_objRecord.m_intSKIN_INT;
				l_dbParams[45].Value = p_objRecord.m_intYELLOWDYEGRADE_INT;
				l_dbParams[46].Value = p_objRecord.m_strSKINOTHER_VCHR;
				l_dbParams[47].Value = p_objRecord.m_intSHALLOWLYMPH_INT;
				l_dbParams[48].Value = p_objRecord.m_strSHALLOWLYMPHINFO_VCHR;
				l_dbParams[49].Value = p_objRecord.m_intHEAD_INT;
				l_dbParams[50].Value = p_objRecord.m_strHEADINFO_VCHR;
				l_dbParams[51].Value = p_objRecord.m_intFACIALFEATURES_INT;
				l_dbParams[52].Value = p_objRecord.m_strFACIALFEATURESINFO_VCHR;
				l_dbParams[53].Value = p_objRecord.m_intRESISTFEEL_INT;
				l_dbParams[54].Value = p_objRecord.m_intTRACHEA_INT;
				l_dbParams[55].Value = p_objRecord.m_intSTRUMA_INT;
				l_dbParams[56].Value = p_objRecord.m_strSTRUMAINFO_VCHR;
				l_dbParams[57].Value = p_objRecord.m_strSTRUMAOTHER_VCHR;
				l_dbParams[58].Value = p_objRecord.m_intBOSOM_INT;
				l_dbParams[59].Value = p_objRecord.m_strBOSOMINFO_VCHR;
				l_dbParams[60].Value = p_objRecord.m_intNIPPLE_INT;
				l_dbParams[61].Value = p_objRecord.m_intBREATHVOICE_INT;
				l_dbParams[62].Value = p_objRecord.m_strBREATHVOICEINFO_VCHR;
				l_dbParams[63].Value = p_objRecord.m_strBREATHVOICEOTHER_VCHR;
				l_dbParams[64].Value = p_objRecord.m_intHEARFREQUENCY_INT;
				l_dbParams[65].Value = p_objRecord.m_intHEARRHYTHM_INT;
				l_dbParams[66].Value = p_objRecord.m_intSOUFFLE_INT;
				l_dbParams[67].Value = p_objRecord.m_strSOUFFLEINFO_VCHR;
				l_dbParams[68].Value = p_objRecord.m_strSOUFFLEOTHER_VCHR;
				l_dbParams[69].Value = p_objRecord.m_intPRESSPAIN_INT;
				l_dbParams[70].Value = p_objRecord.m_strSCAR_VCHR;
				l_dbParams[71].Value = p_objRecord.m_intLIVER_INT;
				l_dbParams[72].Value = p_objRecord.m_strLIVERINFO_VCHR;
				l_dbParams[73].Value = p_objRecord.m_intSPLEEN_INT;
				l_dbParams[74].Value = p_objRecord.m_strSPLEENINFO_VCHR;
				l_dbParams[75].Value = p_objRecord.m_intDOUBLECRURAEDEMA_INT;
				l_dbParams[76].Value = p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT;
				l_dbParams[77].Value = p_objRecord.m_intBENDDEGREE_INT;
				l_dbParams[78].Value = p_objRecord.m_strBENDDEGREEINFO_VCHR;
				l_dbParams[79].Value = p_objRecord.m_strBENDDEGREEOTHER_VCHR;
				l_dbParams[80].Value = p_objRecord.m_intLIMB_INT;
				l_dbParams[81].Value = p_objRecord.m_strLIMBINFO_VCHR;
				l_dbParams[82].Value = p_objRecord.m_strPUDENDUM_VCHR;
				l_dbParams[83].Value = p_objRecord.m_strVAGINA_VCHR;
				l_dbParams[84].Value = p_objRecord.m_strCERVIX_VCHR;
				l_dbParams[85].Value = p_objRecord.m_strUTERUS_VCHR;
				l_dbParams[86].Value = p_objRecord.m_strUTERUSADJUNCT_VCHR;
				// Indexes 87 to 90 are the four pelvic measurement fields, also float-typed VO
				// members bound to _int-named columns.
				l_dbParams[87].Value = p_objRecord.m_fltINTERSPINOUSDIAMETER_INT;
				l_dbParams[88].Value = p_objRecord.m_fltINTERCRISTALDIAMETER_INT;
				l_dbParams[89].Value = p_objRecord.m_fltEXTERNALCONJUGATE_INT;
				l_dbParams[90].Value = p_objRecord.m_fltBIISCHIALDIAMETER_INT;
				l_dbParams[91].Value = p_objRecord.m_strSCRUTATORID_CHR;
				l_dbParams[92].Value = p_objRecord.m_strOPERATORID_CHR;
				l_dbParams[93].Value = p_objRecord.m_strCHECKUNIT_VCHR;
				// The seqid must be bound last because it matches the WHERE placeholder that comes
				// after all the SET placeholders.
				l_dbParams[94].Value = p_objRecord.m_intSEQID_INT;
				// Only the returned value is tested below. The affected-row count is not checked,
				// so the history insert runs whenever the call reports a positive result, even if
				// no row with status_int 1 matched.
				retVal = l_tblService.lngExecuteParameterSQL(l_strSQLUpdate,ref l_lngRowAffected,l_dbParams);
				// Returning here skips the history insert. AutoComplete then treats this as a
				// normal exit rather than an abort.
				if(retVal <= 0)
				{
					return retVal;
				}

				// The history insert reuses the SQL variable. It adds inhabitantcode_chr as the
				// second column and leaves out operatedate_dat and status_int, giving 96 columns
				// in total.
				l_strSQLUpdate = "insert into t_cs_fstvitdoccheck_history (seqid_int,inhabitantcode_chr,pregnancyno_int,fetusno_int,birthcount_int,birthcheckednum_vchr,\r\n" +
					"                                fstvitdoccheckdate_dat,lastyuejingtime_dat,expectedparturitiondate_dat,pregnancyweek_vchr,husbandidcardno_vchr,husbandname_vchr,\r\n" +
					"                                selfmarriageage_int,husbandmarriageage_int,nowage_int,hobby_chr,healstatus_int,intermarriage_int,husbandworkunit_vchr,husbandoccupation_vchr,\r\n" +
					"                                contactphone_vchr,virusinfect_chr,contact_chr,cuntbleeding_vchr,gestationretch_vchr,quickeningbegin_vchr,dosestatus_vchr,hcgdate_dat,\r\n" +
					"                                typebultrasonicdate_dat,result_vchr,anamnesis_chr,otheranamnesis_vchr,familyhistory_chr,otherfamilyhistory_vchr,beginmensesage_int,\r\n" +
					"                                duration_int,intermissionday_int,mensesmete_int,dysmenorrhea_int,checkdate_dat,bloodpressure_vchr,bodyheight_int,bodyweight_int,\r\n" +
					"                                growth_vchr,nutrition_vchr,mind_vchr,skin_int,yellowdyegrade_int,skinother_vchr,shallowlymph_int,shallowlymphinfo_vchr,head_int,\r\n" +
					"                                headinfo_vchr,facialfeatures_int,facialfeaturesinfo_vchr,resistfeel_int,trachea_int,struma_int,strumainfo_vchr,strumaother_vchr,bosom_int,\r\n" +
					"                                bosominfo_vchr,nipple_int,breathvoice_int,breathvoiceinfo_vchr,breathvoiceother_vchr,hearfrequency_int,hearrhythm_int,souffle_int,\r\n" +
					"                                souffleinfo_vchr,souffleother_vchr,presspain_int,scar_vchr,liver_int,liverinfo_vchr,spleen_int,spleeninfo_vchr,doublecruraedema_int,\r\n" +
					"                                doublecruraedemadegree_int,benddegree_int,benddegreeinfo_vchr,benddegreeother_vchr,limb_int,limbinfo_vchr,pudendum_vchr,vagina_vchr,\r\n" +
					"                                cervix_vchr,uterus_vchr,uterusadjunct_vchr,interspinousdiameter_int,intercristaldiameter_int,externalconjugate_int,biischialdiameter_int,\r\n" +
					"                                scrutatorid_chr,operatorid_chr,checkunit_vchr) \r\n" +
					"                        values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,\r\n" +
					"                                ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
				// The update's array is dropped so that CreateDatabaseParameter can allocate a new
				// one of a different size.
				l_dbParams=null;
				// Creates 96 parameters, one for each column listed in the insert, starting with
				// seqid_int.
				l_tblService.CreateDatabaseParameter(96,ref l_dbParams);
				// Positions come from a running counter rather than literal indexes. The order of
				// the assignment lines is therefore the binding order, and after the last line i
				// should equal 96.
				int i=0;
				l_dbParams[i++].Value = p_objRecord.m_intSEQID_INT;
				// The inhabitant code is bound only in the history row. The update never changes
				// it, so it has to be supplied in the VO by the caller.
				l_dbParams[i++].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				l_dbParams[i++].Value = p_objRecord.m_intPREGNANCYNO_INT;
				l_dbParams[i++].Value = p_objRecord.m_intFETUSNO_INT;
				l_dbParams[i++].Value = p_objRecord.m_intBIRTHCOUNT_INT;
				l_dbParams[i++].Value = p_objRecord.m_strBIRTHCHECKEDNUM_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_dtmFSTVITDOCCHECKDATE_DAT;
				l_dbParams[i++].Value = p_objRecord.m_dtmLASTYUEJINGTIME_DAT;
				l_dbParams[i++].Value = p_objRecord.m_dtmEXPECTEDPARTURITIONDATE_DAT;
				l_dbParams[i++].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strHUSBANDIDCARDNO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strHUSBANDNAME_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intSELFMARRIAGEAGE_INT;
				l_dbParams[i++].Value = p_objRecord.m_intHUSBANDMARRIAGEAGE_INT;
				l_dbParams[i++].Value = p_objRecord.m_intNOWAGE_INT;
				l_dbParams[i++].Value = p_objRecord.m_strHOBBY_CHR;
				l_dbParams[i++].Value = p_objRecord.m_intHEALSTATUS_INT;
				l_dbParams[i++].Value = p_objRecord.m_intINTERMARRIAGE_INT;
				l_dbParams[i++].Value = p_objRecord.m_strHUSBANDWORKUNIT_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strHUSBANDOCCUPATION_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strCONTACTPHONE_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strVIRUSINFECT_CHR;
				l_dbParams[i++].Value = p_objRecord.m_strCONTACT_CHR;
				l_dbParams[i++].Value = p_objRecord.m_strCUNTBLEEDING_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strGESTATIONRETCH_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strQUICKENINGBEGIN_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strDOSESTATUS_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_dtmHCGDATE_DAT;
				l_dbParams[i++].Value = p_objRecord.m_dtmTYPEBULTRASONICDATE_DAT;
				l_dbParams[i++].Value = p_objRecord.m_strRESULT_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strANAMNESIS_CHR;
				l_dbParams[i++].Value = p_objRecord.m_strOTHERANAMNESIS_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strFAMILYHISTORY_CHR;
				l_dbParams[i++].Value = p_objRecord.m_strOTHERFAMILYHISTORY_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intBEGINMENSESAGE_INT;
				l_dbParams[i++].Value = p_objRecord.m_intDURATION_INT;
				l_dbParams[i++].Value = p_objRecord.m_intINTERMISSIONDAY_INT;
				l_dbParams[i++].Value = p_objRecord.m_intMENSESMETE_INT;
				l_dbParams[i++].Value = p_objRecord.m_intDYSMENORRHEA_INT;
				l_dbParams[i++].Value = p_objRecord.m_dtmCHECKDATE_DAT;
				l_dbParams[i++].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
				// The assignments from the pregnancy number onward repeat the update's order,
				// shifted by two for seqid and inhabitant code.
				l_dbParams[i++].Value = p_objRecord.m_fltBODYHEIGHT_INT;
				l_dbParams[i++].Value = p_objRecord.m_fltBODYWEIGHT_INT;
				l_dbParams[i++].Value = p_objRecord.m_strGROWTH_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strNUTRITION_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strMIND_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intSKIN_INT;
				l_dbParams[i++].Value = p_objRecord.m_intYELLOWDYEGRADE_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSKINOTHER_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intSHALLOWLYMPH_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSHALLOWLYMPHINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intHEAD_INT;
				l_dbParams[i++].Value = p_objRecord.m_strHEADINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intFACIALFEATURES_INT;
				l_dbParams[i++].Value = p_objRecord.m_strFACIALFEATURESINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intRESISTFEEL_INT;
				l_dbParams[i++].Value = p_objRecord.m_intTRACHEA_INT;
				l_dbParams[i++].Value = p_objRecord.m_intSTRUMA_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSTRUMAINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strSTRUMAOTHER_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intBOSOM_INT;
				l_dbParams[i++].Value = p_objRecord.m_strBOSOMINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intNIPPLE_INT;
				l_dbParams[i++].Value = p_objRecord.m_intBREATHVOICE_INT;
				l_dbParams[i++].Value = p_objRecord.m_strBREATHVOICEINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strBREATHVOICEOTHER_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intHEARFREQUENCY_INT;
				l_dbParams[i++].Value = p_objRecord.m_intHEARRHYTHM_INT;
				l_dbParams[i++].Value = p_objRecord.m_intSOUFFLE_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSOUFFLEINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strSOUFFLEOTHER_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intPRESSPAIN_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSCAR_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intLIVER_INT;
				l_dbParams[i++].Value = p_objRecord.m_strLIVERINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intSPLEEN_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSPLEENINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intDOUBLECRURAEDEMA_INT;
				l_dbParams[i++].Value = p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT;
				l_dbParams[i++].Value = p_objRecord.m_intBENDDEGREE_INT;
				l_dbParams[i++].Value = p_objRecord.m_strBENDDEGREEINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strBENDDEGREEOTHER_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_intLIMB_INT;
				l_dbParams[i++].Value = p_objRecord.m_strLIMBINFO_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strPUDENDUM_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strVAGINA_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strCERVIX_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strUTERUS_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_strUTERUSADJUNCT_VCHR;
				l_dbParams[i++].Value = p_objRecord.m_fltINTERSPINOUSDIAMETER_INT;
				l_dbParams[i++].Value = p_objRecord.m_fltINTERCRISTALDIAMETER_INT;
				l_dbParams[i++].Value = p_objRecord.m_fltEXTERNALCONJUGATE_INT;
				l_dbParams[i++].Value = p_objRecord.m_fltBIISCHIALDIAMETER_INT;
				l_dbParams[i++].Value = p_objRecord.m_strSCRUTATORID_CHR;
				l_dbParams[i++].Value = p_objRecord.m_strOPERATORID_CHR;
				// The check unit is the last value. It lines up with checkunit_vchr, the final
				// column in the insert list.
				l_dbParams[i++].Value = p_objRecord.m_strCHECKUNIT_VCHR;

				// This insert's result overwrites retVal and becomes the method's return value.
				// The update's result is not kept.
				retVal = l_tblService.lngExecuteParameterSQL(l_strSQLUpdate,ref l_lngRowAffected,l_dbParams);
			

				// The service is disposed only after both statements have run.
				l_tblService.Dispose();
				l_tblService = null;
			}
			catch(Exception ex)
			{			
				// The exception is logged, the transaction is voted to abort and the method
				// returns 0.
				clsLogText l_objLog = new clsLogText();
				l_objLog.LogError(ex);
				retVal = 0;
				ContextUtil.SetAbort();
			}
			// Returns the history insert's result on success, a non-positive update result from
			// the early exit, 0 for rejected input, or 0 after an exception.
			return retVal;
		}

		/// <summary>
		/// 插入孕产史数据库处理
		/// </summary>
		/// <param name="p_objRecord"></param>
		/// <returns></returns>
		[AutoComplete(true)]
		public long lngInsertPregnancyhistory(clsPregnancyhistory_VO p_objRecord)
		{
			// A null record is rejected before any database work, and the method returns 0 without
			// casting a transaction vote.
			if(p_objRecord == null)
			{
				return 0;
			}
			// Stays 0 if the try block throws before the first execute.
			long retVal=0;
			long l_lngRowAffected =0;

			// Inserts 15 columns. seqid_int is taken from the VO rather than generated here, so
			// the caller must supply a key that is not already in use.
			string l_strInsertSQL="insert into t_cs_pregnancyhistory\r\n" + 
                            "  (seqid_int,inhabitantcode_chr,pregnancydate_dat,pregnancyno_int,lc_int,teqk_int,fmqk_int,ssfs_vchr,xb_vchr,cstz_vchr,chqk_int,swsj_dat,swyy_vchr,\r\n" + 
                           "   mybfz_vchr,createdoctorid_chr)\r\n" + 
                           "values\r\n" + 
                           "  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ,?)";
			try
			{
				// One service instance runs both the main insert and the history insert.
				clsHRPTableService l_tblService  = new clsHRPTableService();
				
				IDataParameter[] l_dbParams=null;
				// Creates 15 parameters, matching the 15 placeholders in the insert.
				l_tblService.CreateDatabaseParameter(15,ref l_dbParams);
				l_dbParams[0].Value = p_objRecord.m_intSEQID_INT;
				l_dbParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				// Only the pregnancy date parameter is given an explicit DateTime type in this
				// insert. The date at index 11 is bound without setting DbType.
				l_dbParams[2].DbType = DbType.DateTime;
				l_dbParams[2].Value = p_objRecord.m_dtmPREGNANCYDATE_DAT;
				l_dbParams[3].Value = p_objRecord.m_intPREGNANCYNO_INT;
				l_dbParams[4].Value = p_objRecord.m_intLC_INT;
				l_dbParams[5].Value = p_objRecord.m_intTEQK_INT;
				l_dbParams[6].Value = p_objRecord.m_intFMQK_INT;
				l_dbParams[7].Value = p_objRecord.m_strSSFS_VCHR;
				l_dbParams[8].Value = p_objRecord.m_strXB_VCHR;
				l_dbParams[9].Value = p_objRecord.m_strCSTZ_VCHR;
				l_dbParams[10].Value = p_objRecord.m_intCHQK_INT;
				l_dbParams[11].Value = p_objRecord.m_dtmSWSJ_DAT;
				l_dbParams[12].Value = p_objRecord.m_strSWYY_VCHR;
				l_dbParams[13].Value = p_objRecord.m_strMYBFZ_VCHR;
				// The creating doctor's id goes into createdoctorid_chr, the last column.
				l_dbParams[14].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
				// A non-positive result returns at once, so no history row is written for it.
				retVal = l_tblService.lngExecuteParameterSQL(l_strInsertSQL,ref l_lngRowAffected,l_dbParams);
				// A non-positive main result exits before the history copy is written.
				if(retVal <= 0)
				{
					return retVal;
				}

				//将新增记录插入历史数据库 
				l_strInsertSQL = "insert into t_cs_pregnancyhistory_history\r\n" + 
					"  (seqid_int,inhabitantcode_chr,pregnancydate_dat,pregnancyno_int,lc_int,teqk_int,fmqk_int,ssfs_vchr,xb_vchr,cstz_vchr,chqk_int,swsj_dat,swyy_vchr,\r\n" + 
					"   mybfz_vchr,operatorid_chr)\r\n" + 
					"values\r\n" + 
					"  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ,?)";
				// Clears the array so that a new set of 15 parameters is built for the history
				// statement.
				l_dbParams = null;
				l_tblService.CreateDatabaseParameter(15,ref l_dbParams);
				// The history values are bound in the same order as the main insert. Only the last
				// position draws from a different VO member.
				l_dbParams[0].Value = p_objRecord.m_intSEQID_INT;
				l_dbParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				l_dbParams[2].DbType = DbType.DateTime;
				l_dbParams[2].Value = p_objRecord.m_dtmPREGNANCYDATE_DAT;
				l_dbParams[3].Value = p_objRecord.m_intPREGNANCYNO_INT;
				l_dbParams[4].Value = p_objRecord.m_intLC_INT;
				l_dbParams[5].Value = p_objRecord.m_intTEQK_INT;
				l_dbParams[6].Value = p_objRecord.m_intFMQK_INT;
				l_dbParams[7].Value = p_objRecord.m_strSSFS_VCHR;
				l_dbParams[8].Value = p_objRecord.m_strXB_VCHR;
				l_dbParams[9].Value = p_objRecord.m_strCSTZ_VCHR;
				l_dbParams[10].Value = p_objRecord.m_intCHQK_INT;
				l_dbParams[11].Value = p_objRecord.m_dtmSWSJ_DAT;
				l_dbParams[12].Value = p_objRecord.m_strSWYY_VCHR;
				l_dbParams[13].Value = p_objRecord.m_strMYBFZ_VCHR;
				// In the history row, operatorid_chr comes from the last-modify doctor field, not
				// from the create doctor field used above. On a new record the caller must fill
				// this member for the history row to carry an operator.
				l_dbParams[14].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
				// The history insert's result becomes the method's return value.
				retVal = l_tblService.lngExecuteParameterSQL(l_strInsertSQL,ref l_lngRowAffected,l_dbParams);

				// The service is released after both inserts have succeeded.
				l_tblService.Dispose();
				l_tblService = null;
			}
			catch(Exception ex)
			{			
				// Logged; the transaction is voted to abort and the return value is 0.
				clsLogText l_objLog = new clsLogText();
				l_objLog.LogError(ex);
				retVal = 0;
				ContextUtil.SetAbort();
			}
			// Returns the history insert's result, a non-positive main result, or 0 for a null
			// record or an exception.
			return retVal;
		}
		/// <summary>
		/// 更新孕产史数据库
		/// </summary>
		/// <param name="p_objRecord"></param>
		/// <returns></returns>
		[AutoComplete(true)]
		public long m_lngUpdatePregnancyhistory(clsPregnancyhistory_VO p_objRecord)
		{
			// Updates one pregnancy-history row by seqid_int and, only if at least one row
			// changed, appends a snapshot of the VO to t_cs_pregnancyhistory_history. Unlike the
			// other two methods, it has no null guard up front. The result is the history insert's
			// value on success, 0 when no row matched, or the update's non-positive result.
			long retVal=0;
			// Unlike in the first-visit update, this count is tested after the update to decide
			// whether history is written.
			long l_lngRowAffected =0;
			// Only the clinical fields and the last-modify doctor are rewritten.
			// inhabitantcode_chr and pregnancyno_int are left unchanged, and lastmodifydate_dat
			// comes from the server's sysdate. There is no status filter, so any row with the
			// given seqid can match.
			string l_strSQLUpdate="update t_cs_pregnancyhistory\r\n" +
				"                                   set pregnancydate_dat = ?,\r\n" +
				"                                       lc_int = ?,\r\n" +
				"                                       teqk_int = ?,\r\n" +
				"                                       fmqk_int = ?,\r\n" +
				"                                       ssfs_vchr = ?,\r\n" +
				"                                       xb_vchr = ?,\r\n" +
				"                                       cstz_vchr = ?,\r\n" +
				"                                       chqk_int = ?,\r\n" +
				"                                       swsj_dat = ?,\r\n" +
				"                                       swyy_vchr = ?,\r\n" +
				"                                       mybfz_vchr = ?,\r\n" +
				"                                       lastmodifydoctorid_chr = ?,\r\n" +
				"                                       lastmodifydate_dat = sysdate\r\n" +
				"                                 where seqid_int = ?";
			try
			{
				// One service is shared by the update and the history insert.
				clsHRPTableService l_tblService  = new clsHRPTableService();
				
				IDataParameter[] l_dbParams=null;
				// Creates 13 parameters: 12 SET values followed by the seqid for the WHERE clause.
				l_tblService.CreateDatabaseParameter(13,ref l_dbParams);
				
				// Both date parameters in this update, at indexes 0 and 8, are explicitly typed as
				// DateTime before their values are assigned.
				l_dbParams[0].DbType = DbType.DateTime;
				l_dbParams[0].Value = p_objRecord.m_dtmPREGNANCYDATE_DAT;
				l_dbParams[1].Value = p_objRecord.m_intLC_INT;
				l_dbParams[2].Value = p_objRecord.m_intTEQK_INT;
				l_dbParams[3].Value = p_objRecord.m_intFMQK_INT;
				l_dbParams[4].Value = p_objRecord.m_strSSFS_VCHR;
				l_dbParams[5].Value = p_objRecord.m_strXB_VCHR;
				l_dbParams[6].Value = p_objRecord.m_strCSTZ_VCHR;
				l_dbParams[7].Value = p_objRecord.m_intCHQK_INT;
				l_dbParams[8].DbType = DbType.DateTime;
				l_dbParams[8].Value = p_objRecord.m_dtmSWSJ_DAT;
				l_dbParams[9].Value = p_objRecord.m_strSWYY_VCHR;
				l_dbParams[10].Value = p_objRecord.m_strMYBFZ_VCHR;
				l_dbParams[11].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
				// Binding the seqid last matches the WHERE placeholder at the end of the
				// statement.
				l_dbParams[12].Value = p_objRecord.m_intSEQID_INT;
				retVal = l_tblService.lngExecuteParameterSQL(l_strSQLUpdate,ref l_lngRowAffected,l_dbParams);
				// A non-positive execute result is returned as it is, and no history row is
				// written.
				if(retVal <= 0)
				{
					return retVal;
				}
				// A successful statement that touched no rows returns 0 and skips history. For
				// example, a seqid that no row carries gives 0 affected rows, so the method
				// returns 0.
				if(l_lngRowAffected <= 0)
				{
					return 0;
				}

				//将修改后的记录保存到历史数据库 
				string l_strInsertSQL = "insert into t_cs_pregnancyhistory_history\r\n" + 
					"  (seqid_int,inhabitantcode_chr,pregnancydate_dat,pregnancyno_int,lc_int,teqk_int,fmqk_int,ssfs_vchr,xb_vchr,cstz_vchr,chqk_int,swsj_dat,swyy_vchr,\r\n" + 
					"   mybfz_vchr,operatorid_chr)\r\n" + 
					"values\r\n" + 
					"  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ? ,?)";
				// Dropped so that a new array of 15 can be created for the history statement.
				l_dbParams=null;
				// Creates 15 parameters for the 15 history columns, with seqid first this time.
				l_tblService.CreateDatabaseParameter(15,ref l_dbParams);
				l_dbParams[0].Value = p_objRecord.m_intSEQID_INT;
				l_dbParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
				// In this insert only the pregnancy date at index 2 is explicitly typed. The date
				// at index 11 is not.
				l_dbParams[2].DbType = DbType.DateTime;
				l_dbParams[2].Value = p_objRecord.m_dtmPREGNANCYDATE_DAT;
				l_dbParams[3].Value = p_objRecord.m_intPREGNANCYNO_INT;
				l_dbParams[4].Value = p_objRecord.m_intLC_INT;
				l_dbParams[5].Value = p_objRecord.m_intTEQK_INT;
				l_dbParams[6].Value = p_objRecord.m_intFMQK_INT;
				l_dbParams[7].Value = p_objRecord.m_strSSFS_VCHR;
				l_dbParams[8].Value = p_objRecord.m_strXB_VCHR;
				l_dbParams[9].Value = p_objRecord.m_strCSTZ_VCHR;
				l_dbParams[10].Value = p_objRecord.m_intCHQK_INT;
				l_dbParams[11].Value = p_objRecord.m_dtmSWSJ_DAT;
				l_dbParams[12].Value = p_objRecord.m_strSWYY_VCHR;
				l_dbParams[13].Value = p_objRecord.m_strMYBFZ_VCHR;
				// The modifying doctor is recorded as the history row's operator.
				l_dbParams[14].Value = p_objRecord.m_strLASTMODIFYDOCTORID_CHR;
				// This insert's result is what the method returns.
				retVal = l_tblService.lngExecuteParameterSQL(l_strInsertSQL,ref l_lngRowAffected,l_dbParams);

				// The service is disposed once both statements have completed.
				l_tblService.Dispose();
				l_tblService = null;

			}
			catch(Exception ex)
			{			
				// A null record reaches this point through the first property read, so it is
				// logged and 0 is returned. Any failure votes the transaction to abort.
				clsLogText l_objLog = new clsLogText();
				l_objLog.LogError(ex);
				l_objLog=null;
				retVal = 0;
				ContextUtil.SetAbort();

			}
			// The returned value is the history insert's result, an early non-positive or 0 value,
			// or 0 after an exception.
			return retVal;
		}
	}
}
