/*
 * Looks up one inhabitant health record and copies the first result row into a
 * clsInhabitantRecord_VO, which goes back to the caller as an out value next to a status code.
 * Both lookups take the same steps in order: clear the out record, check the caller's privilege
 * with m_lngCheckCallPrivilege, build SQL text with one positional ? placeholder, bind the key
 * through clsHRPTableService, run the query and map the first row column by column.
 * m_lngGetInhabitantRecord2 keys only on inhabitant code and starts from the record table with
 * outer joins, so a record comes back even without a matching patient or employee row, and it maps
 * more fields. m_lngGetInhabitantRecord uses inner joins to the patient and creating doctor and
 * can key on the inhabitant code or on the record's card column. Exceptions inside either lookup
 * are logged and reported as 0 with a null record.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
	public partial class clsInhabitantRecordServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
	{
		/// <summary>
		/// Loads the record whose inhabitant code equals p_strInhabitantCode. A null or empty code
		/// returns 0 at once with a null record, before any privilege check or query runs.
		/// Otherwise the result is the privilege check value when that is 0 or below, the query
		/// service value after a query, and 0 after any caught exception. With AutoComplete the
		/// COM+ context completes on a normal return, and errors also return normally here because
		/// the catch absorbs them.
		/// </summary>
		[AutoComplete]
		public long m_lngGetInhabitantRecord2(IPrincipal p_objPrincipal, string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
		{
			// Cleared first so every exit, including the empty-code and privilege returns, hands
			// back null unless a row is mapped.
			p_objRecord = null;

			//检查Principal合法性
			long ret = 0;

			try
			{
				if (string.IsNullOrEmpty(p_strInhabitantCode)) {
					return ret;
				}

				string strSQL;
				// The inner try holds all the work so its catch can turn any exception into a
				// logged 0; the outer try is there only for its finally.
				try
				{
					// The privilege is checked under the name m_lngGetInhabitantRecord, the same
					// name the other lookup uses, so one privilege entry governs both methods. A
					// result of 0 or below is returned unchanged, with the record still null.
					ret = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecord");
					if (ret <= 0)
					{
						return ret;
					}

					// The query starts from t_cs_inhabitantrecord_new and left-joins everything
					// else. The patient join holds its status tests, including i.status_int = 1,
					// in the ON clause rather than a WHERE, so a record whose patient row fails
					// them still comes back with every p. column null, which ToString turns into
					// empty strings. Two employee joins supply the creating doctor's and the
					// recorder's names, and homeaddress_vchr2 joins the record's address parts
					// into one string.
					strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,i.manageleave1_vchr,i.manageleave1_date,i.manageleave2_vchr,i.manageleave2_date, 
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,i.homeservecheck_vchr,i.homeservecheck_date,i.remarks,i.zxgl_vchr,i.jzsx_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,i.pingzhong_int,i.recorderid_chr,i.recorddate_dat,i.complete_int,i.expose_vchr,
                                            i.residentcard_vchr,i.homephone_vchr as homephone, (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr2,
                                            e.lastname_vchr doctorname_vchr,f.lastname_vchr recordername_vchr,c.patientcardid_chr
                                    from    t_cs_inhabitantrecord_new i 
                                    left outer join t_bse_patient p on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                    left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_bse_employee f on i.recorderid_chr = f.empid_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    where  i.inhabitantcode_chr = ?";

					// CreateDatabaseParameter(1, ...) builds one parameter for the single ?
					// placeholder, bound by position to objParams[0]; another placeholder in the
					// SQL would need a larger count and another assignment.
					jalmeDor.Base.HRPService.clsHRPTableService objService = new jalmeDor.Base.HRPService.clsHRPTableService();
					IDataParameter[] objParams = null;
					objService.CreateDatabaseParameter(1, out objParams);
					objParams[0].Value = p_strInhabitantCode;

					DataTable dtbResult = null;
					// Only a value above 0 counts as success below; when a row is mapped, ret
					// keeps the service's value.
					ret = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
					// The first matching row fills the record. Several rows (one patient holding
					// two cards with status 1 or 3 gives two rows through the card join) differ
					// only in the card column. Zero rows leave p_objRecord null while ret can
					// still be positive, so callers must test p_objRecord as well as ret.
					if (ret > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
					{
						// The record is assigned before its fields are read. If a conversion below
						// throws, such as Convert.ToDateTime or Convert.ToInt32 on a null column,
						// the catch logs it, clears the record and sets ret to 0.
						p_objRecord = new jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO();

						// The query has no ORDER BY, so when the card join yields several rows,
						// the database decides which one comes first.
						DataRow row = dtbResult.Rows[0];
						// SEQID_INT is converted from its string form, so a null gives an empty
						// string and a FormatException, which sends the whole lookup to the catch.
						p_objRecord.m_intSEQID_INT = Convert.ToInt32(row["SEQID_INT"].ToString());
						p_objRecord.m_strINHABITANTCODE_CHR = row["INHABITANTCODE_CHR"].ToString().Trim();
						p_objRecord.m_strCOMMUNITYCODE_CHR = row["COMMUNITYCODE_CHR"].ToString().Trim();
						p_objRecord.m_strFAMILYCODE_CHR = row["FAMILYCODE_CHR"].ToString().Trim();
						p_objRecord.m_strREHOUSEHOLDER_VCHR = row["REHOUSEHOLDER_VCHR"].ToString().Trim();
						// The name comes from the patient table's LASTNAME_VCHR, so it is empty
						// when the patient join matched nothing.
						p_objRecord.m_strINHABITANTNAME_VCHR = row["LASTNAME_VCHR"].ToString().Trim();
						p_objRecord.m_strSEX_VCHR = row["SEX_CHR"].ToString().Trim();
						// A null birth date becomes DateTime.MinValue instead of throwing;
						// MinValue stands for no date in this record.
						p_objRecord.m_dtmBIRTHDATE_DAT = row["BIRTH_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["BIRTH_DAT"]);
						p_objRecord.m_strIDCARD_VCHR = row["IDCARD_CHR"].ToString().Trim();
						// The enabled, disabled and work dates have no null guard:
						// Convert.ToDateTime on DBNull throws InvalidCastException, so a null in
						// any of the three drops the whole record.
						p_objRecord.m_dtmENABLEDDATE_DAT = Convert.ToDateTime(row["ENABLEDDATE_DAT"]);
						p_objRecord.m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(row["DISABLEDDATE_DAT"]);
						p_objRecord.m_strISSUEORGAN_VCHR = row["ISSUEORGAN_VCHR"].ToString().Trim();
						p_objRecord.m_strWORKPLACE_VCHR = row["EMPLOYER_VCHR"].ToString().Trim();
						// HOMEPHONE_VCHR here is the patient's phone; the record's own phone is
						// read later through the alias HOMEPHONE.
						p_objRecord.m_strPHONENUMBER_VCHR = row["HOMEPHONE_VCHR"].ToString().Trim();
						p_objRecord.m_strLINKMANNAME_VCHR = row["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
						p_objRecord.m_strLINKMANPHONENUMBER_VCHR = row["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
						p_objRecord.m_strRESIDENTTYPE_VCHR = row["RESIDENTTYPE_VCHR"].ToString().Trim();
						p_objRecord.m_strNATIONALITY_VCHR = row["NATIONALITY_VCHR"].ToString().Trim();
						p_objRecord.m_strNATION_VCHR = row["RACE_VCHR"].ToString().Trim();
						p_objRecord.m_strBLOODTYPE_VCHR = row["BLOODTYPE_CHR"].ToString().Trim();
						p_objRecord.m_strRHFEMININE_VCHR = row["RHFEMININE_VCHR"].ToString().Trim();
						p_objRecord.m_strCULTURE_VCHR = row["CULTURE_VCHR"].ToString().Trim();
						p_objRecord.m_strCAREER_VCHR = row["OCCUPATION_VCHR"].ToString().Trim();
						p_objRecord.m_strMARRIAGE_VCHR = row["MARRIED_CHR"].ToString().Trim();
						p_objRecord.m_strFEETYPE_VCHR = row["PAYTYPE_VCHR"].ToString().Trim();
						// The home address is the joined record address alias homeaddress_vchr2,
						// not the patient's homeaddress_vchr that the other lookup uses.
						p_objRecord.m_strHOMEADDRESS_VCHR = row["homeaddress_vchr2"].ToString().Trim();
						p_objRecord.m_strPOSTALCODE_VCHR = row["HOMEPC_CHR"].ToString().Trim();
						p_objRecord.m_strREGIONALISM_VCHR = row["REGIONALISM_VCHR"].ToString().Trim();
						p_objRecord.m_dtmWORKDATE_DAT = Convert.ToDateTime(row["WORKDATE_DAT"]);
						p_objRecord.m_strEMAILADDRESS_VCHR = row["EMAIL_VCHR"].ToString().Trim();
						p_objRecord.m_intISRELEVANCY_INT = Convert.ToInt32(row["ISRELEVANCY_INT"].ToString().Trim());
						p_objRecord.m_strPATIENTID_CHR = row["PATIENTID_CHR"].ToString().Trim();
						// The card number comes from the card join, so it is empty when the
						// patient has no card with status 1 or 3 or when no patient row matched.
						p_objRecord.m_strPATIENTCARDID_CHR = row["PATIENTCARDID_CHR"].ToString().Trim();
						p_objRecord.m_dtmCREATEDATE_DAT = Convert.ToDateTime(row["CREATEDATE_DAT"]);
						p_objRecord.m_strCREATEDOCTORID_CHR = row["CREATEDOCTORID_CHR"].ToString().Trim();
						// DOCTORNAME_VCHR is the creating doctor's name from the first employee
						// join; it is empty when no employee matches createdoctorid_chr.
						p_objRecord.m_strCREATEDOCTORNAME_VCHR = row["DOCTORNAME_VCHR"].ToString().Trim();
						p_objRecord.m_strGENETICDISEASEHISTORY_VCHR = row["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
						p_objRecord.m_strDEFORMITYCASE_VCHR = row["DEFORMITYCASE_VCHR"].ToString().Trim();
						// Only an archive status of exactly 1 sets the death flag, and any other
						// number gives 0. For example a status of 2 yields m_intDEATH_INT 0 here,
						// while the other lookup copies 2 through unchanged. A null status throws
						// a FormatException.
						if (Convert.ToInt32(row["ARCHIVESSTATUS_INT"].ToString()) == 1)
						{
							p_objRecord.m_intDEATH_INT = 1;
						}
						else
						{
							p_objRecord.m_intDEATH_INT = 0;
						}
						// The death date follows the same null-to-MinValue rule as the birth date.
						p_objRecord.m_dtmDEATHDATE_DAT = row["DEATHDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DEATHDATE_DAT"]);
						p_objRecord.m_strCREATEUNIT_VCHR = row["CREATEUNIT_VCHR"].ToString().Trim();
						p_objRecord.m_strNATIVE_VCHR = row["NATIVEPLACE_VCHR"].ToString().Trim();
						p_objRecord.m_strCENSUSTYPE_VCHR = row["CENSUSTYPE_VCHR"].ToString().Trim();
						p_objRecord.m_strMEMBERTYPE_VCHR = row["MEMBERTYPE_VCHR"].ToString().Trim();
						p_objRecord.m_strREGISTADDRESS_VCHR = row["REGISTADDRESS_VCHR"].ToString().Trim();
						p_objRecord.m_strBIDECASE_VCHR = row["BIDECASE_VCHR"].ToString().Trim();
						p_objRecord.m_strADDRESSPROVINCE_VCHR = row["ADDRESSPROVINCE_VCHR"].ToString().Trim();
						p_objRecord.m_strADDRESSCITY_VCHR = row["ADDRESSCITY_VCHR"].ToString().Trim();
						p_objRecord.m_strADDRESSCOUNTY_VCHR = row["ADDRESSCOUNTY_VCHR"].ToString().Trim();
						p_objRecord.m_strADDRESSVILLAGE_VCHR = row["ADDRESSVILLAGE_VCHR"].ToString().Trim();
						p_objRecord.m_strADDRESSHAMLET_VCHR = row["ADDRESSHAMLET_VCHR"].ToString().Trim();
						p_objRecord.m_strADDRESSDOORPLATE_VCHR = row["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
						p_objRecord.m_strDoorPlateNum_vchr = row["DOORPLATENUM_VCHR"].ToString().Trim();
						p_objRecord.m_strFATHERNAME_VCHR = row["FATHERNAME_VCHR"].ToString().Trim();
						p_objRecord.m_strFATHERCODE_VCHR = row["FATHERCODE_VCHR"].ToString().Trim();
						p_objRecord.m_strMOTHERNAME_VCHR = row["MOTHERNAME_VCHR"].ToString().Trim();
						p_objRecord.m_strMOTHERCODE_VCHR = row["MOTHERCODE_VCHR"].ToString().Trim();
						// TryParse writes straight into the VO member, which an out argument
						// requires to be a field; a null or non-numeric value leaves it 0 instead
						// of throwing.
						int.TryParse(row["PINGZHONG_INT"].ToString().Trim(), out p_objRecord.m_intPINGZHONG_INT);
						p_objRecord.m_strENTRYPERSONID_CHR = row["RECORDERID_CHR"].ToString().Trim();
						// RECORDERNAME_VCHR comes from the second employee join on recorderid_chr
						// and is empty when that join finds no one.
						p_objRecord.m_strENTRYPERSONNAME_VCHR = row["RECORDERNAME_VCHR"].ToString().Trim();
						// The record date is tested through its string form: DBNull converts to an
						// empty string, so a null becomes DateTime.MinValue, while any other value
						// must convert or the lookup fails.
						p_objRecord.m_dtmRECORDDATE_DAT = row["RECORDDATE_DAT"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(row["RECORDDATE_DAT"]);
						// COMPLETE_INT is converted directly from the column, so a null there
						// throws and the record is cleared.
						p_objRecord.m_intComplete = Convert.ToInt32(row["COMPLETE_INT"]);
						p_objRecord.m_strRESIDENTCARD_VCHR = row["RESIDENTCARD_VCHR"].ToString().Trim();
						// HOMEPHONE is the alias for the record's own home phone, kept apart from
						// the patient phone mapped above.
						p_objRecord.m_strHOMEPHONE_VCHR = row["HOMEPHONE"].ToString().Trim();
						// The raw archive status text is kept beside the 0 or 1 death flag, so
						// callers can still see values other than 1.
						p_objRecord.m_strARCHIVESSTATUS_INT = row["ARCHIVESSTATUS_INT"].ToString();
						// 管控日期
						p_objRecord.m_strManageLeave1_VCHR = row["manageleave1_vchr"].ToString().Trim();
						// Each of the three optional dates has its own try, so a null or bad value
						// becomes DateTime.MinValue without failing the lookup, unlike the
						// unguarded dates above.
						try {
							p_objRecord.m_strManageLeave1_Date = Convert.ToDateTime(row["manageleave1_date"]);
						} catch {
							p_objRecord.m_strManageLeave1_Date = DateTime.MinValue;
						}
						p_objRecord.m_strManageLeave2_VCHR = row["manageleave2_vchr"].ToString().Trim();
						try {
							p_objRecord.m_strManageLeave2_Date = Convert.ToDateTime(row["manageleave2_date"]);
						} catch {
							p_objRecord.m_strManageLeave2_Date = DateTime.MinValue;
						}
						p_objRecord.m_strHomeServeCheck_VCHR = row["homeservecheck_vchr"].ToString().Trim();
						try {
							p_objRecord.m_strHomeServeCheck_Date = Convert.ToDateTime(row["homeservecheck_date"]);
						} catch {
							p_objRecord.m_strHomeServeCheck_Date = DateTime.MinValue;
						}
						p_objRecord.m_strRemarks = row["remarks"].ToString().Trim();
						p_objRecord.ZXGL_VCHR = row["zxgl_vchr"].ToString().Trim();
						p_objRecord.m_strADDJZSX_VCHR = row["jzsx_vchr"].ToString().Trim();
						p_objRecord.m_strExpose = row["expose_vchr"].ToString().Trim();
					}
				}
				catch(Exception objEx)
				{
					// Any failure, including one in the privilege check or the query, is logged.
					// The record is cleared and ret is set to 0 so the caller sees the failure.
					jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
					// The exception object goes to the text log and is not rethrown.
					objLogger.LogError(objEx);
					objLogger = null;
					p_objRecord = null;
					ret = 0;
				}

				// Reached after a mapped row, after a query that mapped nothing (service value
				// with a null record), or after the catch (0 with a null record).
				return ret;
			}
			finally
			{
				p_strInhabitantCode = null;
			}
		}

		/// <summary>
		/// Finds one inhabitant record. p_intType 2 matches the record's patient card column, and
		/// any other value matches the inhabitant code. There is no empty-ID check here.
		/// p_objRecord stays null unless a row is found.
		/// </summary>
		[AutoComplete]
		public long m_lngGetInhabitantRecord(IPrincipal p_objPrincipal, int p_intType, string p_strID, out jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objRecord)
		{
			// Cleared first so the privilege return and the catch both leave the caller with null.
			p_objRecord = null;

			//检查Principal合法性
			long ret = 0;

			string strSQL;
			try
			{
				// Same privilege name as the lookup by code; a result of 0 or below is returned as
				// is.
				ret = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecord");
				if (ret <= 0)
				{
					return ret;
				}

				// Default query, used for every p_intType except 2. It starts from the patient
				// table with inner joins to the record and the creating doctor, so a row comes
				// back only when the patient has status 1 or -1, the record has status 1 and
				// createdoctorid_chr matches an employee. Only the card join is outer, and the
				// record's extendid_vchr is also selected.
				strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,i.residentcard_vchr,i.homephone_vchr as homephone,i.extendid_vchr,e.lastname_vchr doctorname_vchr, c.patientcardid_chr
                                    from    t_bse_patient p
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                    inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    where  i.inhabitantcode_chr = ? 
                                            ";
				// Type 2 swaps in a query that differs only in its WHERE, which matches the
				// record's own patientcardid_chr. The card number mapped below still comes from
				// the card table join, not from that column.
				if (p_intType == 2) {
					strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,i.residentcard_vchr,i.homephone_vchr as homephone,i.extendid_vchr,e.lastname_vchr doctorname_vchr,c.patientcardid_chr
                                    from    t_bse_patient p
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                    inner join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    where i.patientcardid_chr = ?";
				}

				// One parameter fills the single ? in whichever query was chosen, so both texts
				// must keep exactly one placeholder.
				jalmeDor.Base.HRPService.clsHRPTableService objService = new jalmeDor.Base.HRPService.clsHRPTableService();
				IDataParameter[] objParams = null;
				objService.CreateDatabaseParameter(1, out objParams);
				objParams[0].Value = p_strID;

				DataTable dtbResult = null;
				ret = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);
				// As in the other lookup, the first row fills the record. Several active cards for
				// one patient give several rows, and the first is used.
				if (ret > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
				{
					// Assigned before reading. If a conversion below throws, the catch clears the
					// record and sets ret to 0.
					p_objRecord = new jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO();

					DataRow row = dtbResult.Rows[0];
					// Fields map as in the lookup by code, except where noted below; a null in
					// SEQID_INT, ISRELEVANCY_INT, ARCHIVESSTATUS_INT or an unguarded date sends
					// the lookup to the catch.
					p_objRecord.m_intSEQID_INT = Convert.ToInt32(row["SEQID_INT"].ToString());
					p_objRecord.m_strINHABITANTCODE_CHR = row["INHABITANTCODE_CHR"].ToString().Trim();
					p_objRecord.m_strCOMMUNITYCODE_CHR = row["COMMUNITYCODE_CHR"].ToString().Trim();
					p_objRecord.m_strFAMILYCODE_CHR = row["FAMILYCODE_CHR"].ToString().Trim();
					p_objRecord.m_strREHOUSEHOLDER_VCHR = row["REHOUSEHOLDER_VCHR"].ToString().Trim();
					p_objRecord.m_strINHABITANTNAME_VCHR = row["LASTNAME_VCHR"].ToString().Trim();
					p_objRecord.m_strSEX_VCHR = row["SEX_CHR"].ToString().Trim();
					// A null birth date becomes DateTime.MinValue, as in the lookup by
					// code.
					p_objRecord.m_dtmBIRTHDATE_DAT = row["BIRTH_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["BIRTH_DAT"]);
					p_objRecord.m_strIDCARD_VCHR = row["IDCARD_CHR"].ToString().Trim();
					p_objRecord.m_dtmENABLEDDATE_DAT = Convert.ToDateTime(row["ENABLEDDATE_DAT"]);
					p_objRecord.m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(row["DISABLEDDATE_DAT"]);
					p_objRecord.m_strISSUEORGAN_VCHR = row["ISSUEORGAN_VCHR"].ToString().Trim();
					p_objRecord.m_strWORKPLACE_VCHR = row["EMPLOYER_VCHR"].ToString().Trim();
					p_objRecord.m_strPHONENUMBER_VCHR = row["HOMEPHONE_VCHR"].ToString().Trim();
					p_objRecord.m_strLINKMANNAME_VCHR = row["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
					p_objRecord.m_strLINKMANPHONENUMBER_VCHR = row["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
					p_objRecord.m_strRESIDENTTYPE_VCHR = row["RESIDENTTYPE_VCHR"].ToString().Trim();
					p_objRecord.m_strNATIONALITY_VCHR = row["NATIONALITY_VCHR"].ToString().Trim();
					p_objRecord.m_strNATION_VCHR = row["RACE_VCHR"].ToString().Trim();
					p_objRecord.m_strBLOODTYPE_VCHR = row["BLOODTYPE_CHR"].ToString().Trim();
					p_objRecord.m_strRHFEMININE_VCHR = row["RHFEMININE_VCHR"].ToString().Trim();
					p_objRecord.m_strCULTURE_VCHR = row["CULTURE_VCHR"].ToString().Trim();
					p_objRecord.m_strCAREER_VCHR = row["OCCUPATION_VCHR"].ToString().Trim();
					p_objRecord.m_strMARRIAGE_VCHR = row["MARRIED_CHR"].ToString().Trim();
					p_objRecord.m_strFEETYPE_VCHR = row["PAYTYPE_VCHR"].ToString().Trim();
					// Here the home address is the patient table's homeaddress_vchr, not the
					// record's joined address parts.
					p_objRecord.m_strHOMEADDRESS_VCHR = row["HOMEADDRESS_VCHR"].ToString().Trim();
					p_objRecord.m_strPOSTALCODE_VCHR = row["HOMEPC_CHR"].ToString().Trim();
					p_objRecord.m_strREGIONALISM_VCHR = row["REGIONALISM_VCHR"].ToString().Trim();
					p_objRecord.m_dtmWORKDATE_DAT = Convert.ToDateTime(row["WORKDATE_DAT"]);
					p_objRecord.m_strEMAILADDRESS_VCHR = row["EMAIL_VCHR"].ToString().Trim();
					p_objRecord.m_intISRELEVANCY_INT = Convert.ToInt32(row["ISRELEVANCY_INT"].ToString().Trim());
					p_objRecord.m_strPATIENTID_CHR = row["PATIENTID_CHR"].ToString().Trim();
					p_objRecord.m_strPATIENTCARDID_CHR = row["PATIENTCARDID_CHR"].ToString().Trim();
					p_objRecord.m_dtmCREATEDATE_DAT = Convert.ToDateTime(row["CREATEDATE_DAT"]);
					p_objRecord.m_strCREATEDOCTORID_CHR = row["CREATEDOCTORID_CHR"].ToString().Trim();
					// The creating doctor join is inner, so a row reaches this point only when
					// that employee row exists.
					p_objRecord.m_strCREATEDOCTORNAME_VCHR = row["DOCTORNAME_VCHR"].ToString().Trim();
					p_objRecord.m_strGENETICDISEASEHISTORY_VCHR = row["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
					p_objRecord.m_strDEFORMITYCASE_VCHR = row["DEFORMITYCASE_VCHR"].ToString().Trim();
					// The archive status is copied as a number, so any value passes through; for
					// example 2 stays 2, where the lookup by code would give 0.
					p_objRecord.m_intDEATH_INT = Convert.ToInt32(row["ARCHIVESSTATUS_INT"].ToString());
					p_objRecord.m_dtmDEATHDATE_DAT = row["DEATHDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["DEATHDATE_DAT"]);
					p_objRecord.m_strCREATEUNIT_VCHR = row["CREATEUNIT_VCHR"].ToString().Trim();
					p_objRecord.m_strNATIVE_VCHR = row["NATIVEPLACE_VCHR"].ToString().Trim();
					p_objRecord.m_strCENSUSTYPE_VCHR = row["CENSUSTYPE_VCHR"].ToString().Trim();
					p_objRecord.m_strMEMBERTYPE_VCHR = row["MEMBERTYPE_VCHR"].ToString().Trim();
					p_objRecord.m_strREGISTADDRESS_VCHR = row["REGISTADDRESS_VCHR"].ToString().Trim();
					p_objRecord.m_strBIDECASE_VCHR = row["BIDECASE_VCHR"].ToString().Trim();
					p_objRecord.m_strADDRESSPROVINCE_VCHR = row["ADDRESSPROVINCE_VCHR"].ToString().Trim();
					p_objRecord.m_strADDRESSCITY_VCHR = row["ADDRESSCITY_VCHR"].ToString().Trim();
					p_objRecord.m_strADDRESSCOUNTY_VCHR = row["ADDRESSCOUNTY_VCHR"].ToString().Trim();
					p_objRecord.m_strADDRESSVILLAGE_VCHR = row["ADDRESSVILLAGE_VCHR"].ToString().Trim();
					p_objRecord.m_strADDRESSHAMLET_VCHR = row["ADDRESSHAMLET_VCHR"].ToString().Trim();
					p_objRecord.m_strADDRESSDOORPLATE_VCHR = row["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
					p_objRecord.m_strDoorPlateNum_vchr = row["DOORPLATENUM_VCHR"].ToString().Trim();
					p_objRecord.m_strFATHERNAME_VCHR = row["FATHERNAME_VCHR"].ToString().Trim();
					p_objRecord.m_strFATHERCODE_VCHR = row["FATHERCODE_VCHR"].ToString().Trim();
					p_objRecord.m_strMOTHERNAME_VCHR = row["MOTHERNAME_VCHR"].ToString().Trim();
					p_objRecord.m_strMOTHERCODE_VCHR = row["MOTHERCODE_VCHR"].ToString().Trim();
					// This lookup sets no record date, completeness, manage, remarks or entry
					// person members, so those keep whatever a new clsInhabitantRecord_VO holds.
					p_objRecord.m_strRESIDENTCARD_VCHR = row["RESIDENTCARD_VCHR"].ToString().Trim();
					p_objRecord.m_strHOMEPHONE_VCHR = row["HOMEPHONE"].ToString().Trim();
					// extendid_vchr is read only by this lookup; the query by code does not select
					// it.
					p_objRecord.m_strEXTENDID_VCHR = row["extendid_vchr"].ToString().Trim();
				}
			}
			catch(Exception objEx)
			{
				// Errors from the privilege check, the query or any conversion all end here:
				// logged, not rethrown, then reported as 0 with a null record.
				jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
				objLogger.LogError(objEx);
				p_objRecord = null;
				ret = 0;
			}

			// After a query, the service's value is returned whether or not a row was mapped, so a
			// positive value with a null record means no match.
			return ret;
		}
	}
}
