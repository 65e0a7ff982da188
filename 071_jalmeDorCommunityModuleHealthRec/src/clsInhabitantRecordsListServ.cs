/*
 * Serves read-only lists of community health-record data through a COM+ component that requires a
 * transaction and is object-pooled. Each list method follows the same path: it checks the caller's
 * privilege with the base class, then runs one fixed SQL query through clsHRPTableService. It then
 * copies each result row into a new value object and hands back the array through an out
 * parameter, together with a long status code. Residents come from t_bse_patient joined to active
 * rows of t_cs_inhabitantrecord_new, and each history list joins one detail table by inhabitant
 * code. Exceptions are logged and swallowed, so the returned code tells the caller what happened.
 * The final method instead counts patients with no inhabitant record into five ref integers.
 */
using System;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using System.Security.Principal;
using System.Data;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{     [System.EnterpriseServices.Transaction(System.EnterpriseServices.TransactionOption.Required)]
    [System.EnterpriseServices.ObjectPooling(true)]
    public class clsInhabitantRecordsListServ : clsMiddleTierBase
    {         [System.EnterpriseServices.AutoComplete]
        public long m_lngGetInhabitantRecord(IPrincipal p_objPrincipal, out clsInhabitantRecordsList_VO[] p_objRecordArr)
        {             //权限验证，系统内部调用时不需要验证权限             //Privilege
            // Entry point for the full resident list. The out array is cleared first, so every
            // early return, failed query or empty result leaves the caller with null rather than
            // an unassigned value; callers must test for null before reading it. With
            // AutoComplete, COM+ votes to commit the transaction when the method returns normally.
            // That also happens after the catch below has logged an error, because the exception
            // does not leave the method.
            p_objRecordArr = null;
            // Holds the privilege result first and is then overwritten by the query result, so a
            // positive value at the end means the query ran, not that every row was mapped.
            long m_lngRes = 0;

            try
            {                 m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetInhabitantRecord");
                // A zero or negative privilege result is passed straight back before any SQL runs,
                // and the out array stays null.
                if (m_lngRes <= 0)
                {                     return m_lngRes;
                }                 string strSql = @"select  
                                        d.communityname_vchr,
                                        p.patientid_chr,
                                        p.lastname_vchr,
                                        p.idcard_chr,p.married_chr,p.homeaddress_vchr,
                                        p.sex_chr,p.nationality_vchr,
                                        p.birth_dat,p.race_vchr,p.occupation_vchr,
                                        p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                        p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,
                                        p.contactpersonphone_vchr,p.bloodtype_chr,
                                        i.inhabitantcode_chr,
                                        i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,
                                        i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                        i.createdate_dat,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,
                                        i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,
                                        i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                        i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,
                                        i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                        i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,
                                        i.pingzhong_int,i.recorderid_chr,i.recorddate_dat,i.complete_int,
                                        i.residentcard_vchr,i.homephone_vchr as homephone, 
                                        (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||
                                        i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr2,
                                        i.extendid_vchr,e.lastname_vchr doctorname_vchr,
                                        f.lastname_vchr recordername_vchr,c.patientcardid_chr
                                        from    t_bse_patient p
                                        inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                        and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                        left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                        left outer join t_bse_employee f on i.recorderid_chr = f.empid_chr
                                        left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                        and (c.status_int = 1 or c.status_int = 3)
                                        left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr";
                // The query above keeps patients whose status is 1 or -1 and only active (status
                // 1) inhabitant records. Employees, patient cards and communities are
                // outer-joined, so a missing doctor, recorder, card or community comes back as
                // DBNull. A patient with several cards in status 1 or 3 yields one row per card,
                // so the same resident can appear more than once. homeaddress_vchr2 joins the
                // seven address parts from province down to house number with no separator.
                clsHRPTableService objHRPService = new clsHRPTableService();
                                DataTable dtbResult = null;
                // Fills dtbResult by reference and returns the status code; the SQL text runs as
                // it stands, with no bound parameters.
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                // Rows are mapped only when the call reported success and returned at least one
                // row. Otherwise the out array stays null, so an empty result and a failed query
                // differ only in the returned code.
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {                     p_objRecordArr = new clsInhabitantRecordsList_VO[dtbResult.Rows.Count];

                    DataRow row = null;

                    clsInhabitantRecordsList_VO objInhabitant = null;
                    // One value object is created per row and stored at the same index, so the
                    // array length equals the row count and the order follows the query, which has
                    // no ORDER BY.
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {                         objInhabitant = new clsInhabitantRecordsList_VO();                         row = dtbResult.Rows[i];
                        // String fields use ToString, which turns DBNull into an empty string, and
                        // most are trimmed; the community name and patient id are left untrimmed.
                        // Column lookups by name match the SELECT list regardless of letter case.
                        objInhabitant.M_strCommunityName_vchr = row["COMMUNITYNAME_VCHR"].ToString();                         objInhabitant.M_strPATIENTID_CHR = row["PATIENTID_CHR"].ToString();                         objInhabitant.M_strINHABITANTCODE_CHR = row["INHABITANTCODE_CHR"].ToString().Trim();                         objInhabitant.M_strFAMILYCODE_CHR = row["FAMILYCODE_CHR"].ToString().Trim();
                        objInhabitant.M_strREHOUSEHOLDER_VCHR = row["REHOUSEHOLDER_VCHR"].ToString().Trim();
                        // The resident name is taken from the patient table's lastname_vchr, not
                        // from the inhabitant record.
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["LASTNAME_VCHR"].ToString().Trim();
                        objInhabitant.M_strSEX_VCHR = row["SEX_CHR"].ToString().Trim();
                        // Convert.ToDateTime throws InvalidCastException on DBNull, so a patient
                        // with no birth date stops the loop here. The catch then logs it, and the
                        // method returns the positive query code with the array only partly filled
                        // and its later slots null. The same holds for every Convert.ToDateTime
                        // call below except the record date.
                        objInhabitant.M_dtmBIRTHDATE_DAT = Convert.ToDateTime(row["BIRTH_DAT"]);
                        objInhabitant.M_strIDCARD_VCHR = row["IDCARD_CHR"].ToString().Trim();
                        objInhabitant.M_dtmENABLEDDATE_DAT = Convert.ToDateTime(row["ENABLEDDATE_DAT"]);
                        objInhabitant.M_dtmDISABLEDDATE_DAT = Convert.ToDateTime(row["DISABLEDDATE_DAT"]);
                        objInhabitant.M_strISSUEORGAN_VCHR = row["ISSUEORGAN_VCHR"].ToString().Trim();
                        // Work place, phone and contact person are read from the patient table,
                        // while the resident type, culture and most address fields that follow
                        // come from the inhabitant record.
                        objInhabitant.M_strWORKPLACE_VCHR = row["EMPLOYER_VCHR"].ToString().Trim();
                        // This is the patient table's home phone. The inhabitant record's own home
                        // phone is selected under the alias HOMEPHONE and read further down.
                        objInhabitant.M_strPHONENUMBER_VCHR = row["HOMEPHONE_VCHR"].ToString().Trim();
                        objInhabitant.M_strLINKMANNAME_VCHR = row["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        objInhabitant.M_strLINKMANPHONENUMBER_VCHR = row["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        objInhabitant.M_strRESIDENTTYPE_VCHR = row["RESIDENTTYPE_VCHR"].ToString().Trim();
                        objInhabitant.M_strNATIONALITY_VCHR = row["NATIONALITY_VCHR"].ToString().Trim();
                        // The nation field is filled from RACE_VCHR, kept apart from the
                        // nationality column on the line before.
                        objInhabitant.M_strNATION_VCHR = row["RACE_VCHR"].ToString().Trim();
                        objInhabitant.M_strBLOODTYPE_VCHR = row["BLOODTYPE_CHR"].ToString().Trim();
                        objInhabitant.M_strRHFEMININE_VCHR = row["RHFEMININE_VCHR"].ToString().Trim();
                        objInhabitant.M_strCULTURE_VCHR = row["CULTURE_VCHR"].ToString().Trim();
                        objInhabitant.M_strCAREER_VCHR = row["OCCUPATION_VCHR"].ToString().Trim();
                        objInhabitant.M_strMARRIAGE_VCHR = row["MARRIED_CHR"].ToString().Trim();
                        // Fee type comes from the inhabitant record's PAYTYPE_VCHR.
                        objInhabitant.M_strFEETYPE_VCHR = row["PAYTYPE_VCHR"].ToString().Trim();
                        // The home address uses the concatenated alias rather than the patient
                        // table's homeaddress_vchr, so it reflects the inhabitant record's seven
                        // address parts run together.
                        objInhabitant.M_strHOMEADDRESS_VCHR = row["homeaddress_vchr2"].ToString().Trim();
                        objInhabitant.M_strPOSTALCODE_VCHR = row["HOMEPC_CHR"].ToString().Trim();
                        objInhabitant.M_strREGIONALISM_VCHR = row["REGIONALISM_VCHR"].ToString().Trim();
                        objInhabitant.M_dtmWORKDATE_DAT = Convert.ToDateTime(row["WORKDATE_DAT"]);
                        objInhabitant.M_strEMAILADDRESS_VCHR = row["EMAIL_VCHR"].ToString().Trim();
                        // ToString on DBNull gives an empty string, and Convert.ToInt32 of an
                        // empty string throws FormatException, so a missing relevancy flag also
                        // ends the mapping through the catch.
                        objInhabitant.M_intISRELEVANCY_INT = Convert.ToInt32(row["ISRELEVANCY_INT"].ToString().Trim());
                        // The card number comes from the outer-joined t_bse_patientcard, so a
                        // resident without a card in status 1 or 3 gets an empty string here.
                        objInhabitant.M_strPATIENTCARDID_CHR = row["PATIENTCARDID_CHR"].ToString().Trim();
                        objInhabitant.M_dtmCREATEDATE_DAT = Convert.ToDateTime(row["CREATEDATE_DAT"]);
                        // Doctor name comes from the employee joined on createdoctorid_chr, and is
                        // empty when no employee matches.
                        objInhabitant.M_strCREATEDOCTORNAME_VCHR = row["DOCTORNAME_VCHR"].ToString().Trim();
                        objInhabitant.M_strGENETICDISEASEHISTORY_VCHR = row["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                        objInhabitant.M_strDEFORMITYCASE_VCHR = row["DEFORMITYCASE_VCHR"].ToString().Trim();
                        // The raw archive status is stored as an integer here, and it is later
                        // turned into a label from the same column. An empty value throws
                        // FormatException, just as for the relevancy flag.
                        objInhabitant.M_intDEATH_INT = Convert.ToInt32(row["ARCHIVESSTATUS_INT"].ToString());
                        objInhabitant.M_dtmDEATHDATE_DAT = Convert.ToDateTime(row["DEATHDATE_DAT"]);
                        objInhabitant.M_strCREATEUNIT_VCHR = row["CREATEUNIT_VCHR"].ToString().Trim();
                        objInhabitant.M_strNATIVE_VCHR = row["NATIVEPLACE_VCHR"].ToString().Trim();
                        objInhabitant.M_strCENSUSTYPE_VCHR = row["CENSUSTYPE_VCHR"].ToString().Trim();
                        objInhabitant.M_strMEMBERTYPE_VCHR = row["MEMBERTYPE_VCHR"].ToString().Trim();
                        objInhabitant.M_strREGISTADDRESS_VCHR = row["REGISTADDRESS_VCHR"].ToString().Trim();
                        objInhabitant.M_strBIDECASE_VCHR = row["BIDECASE_VCHR"].ToString().Trim();
                        objInhabitant.M_strADDRESSPROVINCE_VCHR = row["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                        objInhabitant.M_strADDRESSCITY_VCHR = row["ADDRESSCITY_VCHR"].ToString().Trim();
                        objInhabitant.M_strADDRESSCOUNTY_VCHR = row["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                        objInhabitant.M_strADDRESSVILLAGE_VCHR = row["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                        objInhabitant.M_strADDRESSHAMLET_VCHR = row["ADDRESSHAMLET_VCHR"].ToString().Trim();
                        objInhabitant.M_strADDRESSDOORPLATE_VCHR = row["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        objInhabitant.M_strDoorPlateNum_vchr = row["DOORPLATENUM_VCHR"].ToString().Trim();
                        objInhabitant.M_strFATHERNAME_VCHR = row["FATHERNAME_VCHR"].ToString().Trim();
                        objInhabitant.M_strFATHERCODE_VCHR = row["FATHERCODE_VCHR"].ToString().Trim();
                        objInhabitant.M_strMOTHERNAME_VCHR = row["MOTHERNAME_VCHR"].ToString().Trim();
                        objInhabitant.M_strMOTHERCODE_VCHR = row["MOTHERCODE_VCHR"].ToString().Trim();
                        // pingzhong becomes a display string: "0" gives 否, and any other text
                        // gives 是. That includes an empty string from DBNull, so a value of 2 and
                        // a missing value both show 是.
                        string strTemp = row["PINGZHONG_INT"].ToString().Trim();
                        if (strTemp == "0")
                        {                             objInhabitant.M_intPINGZHONG_INT = "否";
                        }
                        else
                        {                             objInhabitant.M_intPINGZHONG_INT = "是";
                        }                         objInhabitant.M_strENTRYPERSONID_CHR = row["RECORDERID_CHR"].ToString().Trim();
                        // The recorder name comes from the second employee join, on
                        // recorderid_chr, so it matches the recorder id set just before.
                        objInhabitant.M_strENTRYPERSONNAME_VCHR = row["RECORDERNAME_VCHR"].ToString().Trim();
                        // The record date is the only date guarded against DBNull. An empty
                        // ToString maps to DateTime.MinValue, which lets callers tell a missing
                        // date from a real one.
                        objInhabitant.M_dtmRECORDDATE_DAT = row["RECORDDATE_DAT"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(row["RECORDDATE_DAT"]);
                        // Convert.ToInt32 on the boxed value throws on DBNull, so a missing
                        // completeness flag goes to the catch just as a missing date does.
                        objInhabitant.M_intComplete = Convert.ToInt32(row["COMPLETE_INT"]);
                        objInhabitant.M_strRESIDENTCARD_VCHR = row["RESIDENTCARD_VCHR"].ToString().Trim();
                        // HOMEPHONE is the alias for the inhabitant record's home phone, separate
                        // from the patient table's HOMEPHONE_VCHR used above.
                        objInhabitant.M_strHOMEPHONE_VCHR = row["HOMEPHONE"].ToString().Trim();
                        objInhabitant.M_strEXTENDID_VCHR = row["extendid_vchr"].ToString().Trim();
                        // The archive status is read again as text to choose a label. "0" gives
                        // 在册, "1" gives 死亡 and "3" gives 注销. Everything else gives 空挂, for example
                        // 2, an empty value, or any other code.
                        string strARCHIVESSTATUS_INT = row["archivesstatus_int"].ToString().Trim();
                        if (strARCHIVESSTATUS_INT == "0")
                        {                             objInhabitant.M_strARCHIVESSTATUS_INT = "在册";
                        }
                        else if (strARCHIVESSTATUS_INT == "1")
                        {                             objInhabitant.M_strARCHIVESSTATUS_INT = "死亡";
                        }
                        else if (strARCHIVESSTATUS_INT == "3")
                        {                             objInhabitant.M_strARCHIVESSTATUS_INT = "注销";
                        }
                        else
                        {                             objInhabitant.M_strARCHIVESSTATUS_INT = "空挂";
                        }                         p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {                 clsLogText objLog = new clsLogText();
                // Exceptions from the query service or from mapping a row are logged and
                // swallowed. m_lngRes keeps its last value, so a mapping failure still returns the
                // query's positive code.
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }          [System.EnterpriseServices.AutoComplete]
        public long m_lngGetAllergicremedy(IPrincipal p_objPrincipal, out clsAllergicRecordsList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            // Lists active allergy entries with each resident's community, name, sex,
            // patient-table home address and card number. It uses the same privilege, query and
            // mapping steps as the full resident list, and the out array stays null unless rows
            // come back.
            long m_lngRes = 0;

            try
            {
                // The method name passed here is the key the base class checks, so it has to match
                // the privilege entry for this method.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetAllergicremedy");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The WHERE on f.status_int drops rows where the outer-joined allergy table had no
                // match, because its status is then null. Only residents with at least one active
                // allergy appear, once per allergy and again for each extra card in status 1 or 3.
                // The card number here is the inhabitant record's own patientcardid_chr, not the
                // card table's.
                string strSql = @"select  
                                d.communityname_vchr,
                                p.lastname_vchr,
                                p.homeaddress_vchr,
                                p.sex_chr,
                                i.inhabitantcode_chr,i.patientcardid_chr,
                                f.allergicremedy_vchr,f.allergicdate_dat,f.remark_vchr
                                from    t_bse_patient p
                                inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                left outer join t_cs_allergic f on i.inhabitantcode_chr=f.inhabitantcode_chr
                                left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                and (c.status_int = 1 or c.status_int = 3)
                                left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                where f.status_int='1'";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                // The SQL runs without bound parameters, and dtbResult is filled through the ref
                // argument.
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                // Success with at least one row is required before mapping; an empty or failed
                // result leaves the array null.
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsAllergicRecordsList_VO[dtbResult.Rows.Count];

                    DataRow row = null;

                    clsAllergicRecordsList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objInhabitant = new clsAllergicRecordsList_VO();
                        row = dtbResult.Rows[i];
                        // Every field is copied with ToString and no trimming, so DBNull becomes
                        // an empty string and no line in this loop converts a type. The allergy
                        // date is passed on as text in the format DateTime.ToString gives under
                        // the current culture.
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strINHABITANTCODE_CHR = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        objInhabitant.M_strHOMEADDRESS_VCHR = row["homeaddress_vchr"].ToString();
                        objInhabitant.M_strALLERGICREMEDY_VCHR = row["allergicremedy_vchr"].ToString();
                        objInhabitant.M_strALLERGICDATE_DAT = row["allergicdate_dat"].ToString();
                        objInhabitant.M_strREMARK_VCHR = row["remark_vchr"].ToString();

                        // Each slot is filled in row order, so index i of the array matches row i
                        // of the table.
                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The error is only logged; the code returned is the last one set, so callers must
                // check both the code and the array.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }



        /// <summary>
        /// Lists active medical-history entries from t_cs_membermedical for each resident: disease
        /// name, ICD code, onset and heal dates, effect, remark and diagnosis text. It follows the
        /// same privilege check, single query and text-only mapping as the allergy list. The out
        /// array is null when nothing is returned.
        /// </summary>
        public long m_lngGetMemberMedical(IPrincipal p_objPrincipal, out clsMemberMedicalList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            long m_lngRes = 0;

            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetMemberMedical");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // t.status_int=1 in the WHERE keeps only residents with at least one active row in
                // t_cs_membermedical. There is one output row per such entry and per matching card
                // in status 1 or 3.
                string strSql = @"select  
                                d.communityname_vchr,
                                p.lastname_vchr,
                                p.sex_chr,
                                i.inhabitantcode_chr,i.patientcardid_chr,
                                t.happendate_dat,
                                t.diseasetype_int,
                                t.diseasename_vchr,
                                t.diseaseicd_vchr,
                                t.happendate_dat,
                                t.healdate_dat,
                                t.healeffect_vchr,
                                t.remark_vchr,
                                t.diagnosehjalriria_vchr
                                from    t_bse_patient p
                                inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                left outer join t_cs_membermedical t on i.inhabitantcode_chr=t.inhabitantcode_chr
                                left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                and (c.status_int = 1 or c.status_int = 3)
                                left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                where t.status_int=1 ";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                // The returned code replaces the privilege result in m_lngRes, and that code is
                // what the method returns.
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                // The out array is allocated only for a successful, non-empty result.
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsMemberMedicalList_VO[dtbResult.Rows.Count];

                    DataRow row = null;

                    clsMemberMedicalList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objInhabitant = new clsMemberMedicalList_VO();
                        row = dtbResult.Rows[i];
                        // All fields are copied as text without trimming; the onset and heal dates
                        // arrive as culture-formatted strings, or empty when null.
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strInhabitantCode_chr = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strInhabitantName = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        objInhabitant.M_strDiseaseName_vchr = row["diseasename_vchr"].ToString();

                        objInhabitant.M_strDiseaseICD_vchr = row["diseaseicd_vchr"].ToString();
                        objInhabitant.M_strHappenDate_dat = row["happendate_dat"].ToString();
                        objInhabitant.M_strHealDate_dat = row["healdate_dat"].ToString();
                        objInhabitant.M_strHealEffect_vchr = row["healeffect_vchr"].ToString();

                        objInhabitant.M_strRemark_vchr = row["remark_vchr"].ToString();
                        objInhabitant.M_strDIAGNOSEHJALRIRIA_VCHR = row["diagnosehjalriria_vchr"].ToString();

                        // Because nothing above converts types, a row cannot stop the loop early,
                        // and every slot is filled.
                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown, so the caller sees only the status code
                // and whatever array was set.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }




        /// <summary>
        /// Lists active operation-history entries (name, date, place) from t_cs_operationhistory
        /// for each resident. It follows the same privilege, query and text-mapping pattern as the
        /// other history lists.
        /// </summary>
        public long m_lngGetOperationHistory(IPrincipal p_objPrincipal, out clsOperationHistoryList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            long m_lngRes = 0;

            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetOperationHistory");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Filtering on t.status_int=1 after the outer join leaves out residents with no
                // operation rows entirely, rather than listing them with empty operation fields.
                string strSql = @"select  
                                    d.communityname_vchr,
                                    p.lastname_vchr,
                                    p.sex_chr,
                                    i.inhabitantcode_chr,i.patientcardid_chr,
                                    t.operationname_vchr,
                                    t.operationdate_dat,
                                    t.operationaddress_vchr
                                    from    t_bse_patient p
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                    and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                    left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_cs_operationhistory t on i.inhabitantcode_chr=t.inhabitantcode_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                    and (c.status_int = 1 or c.status_int = 3)
                                    left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                    where t.status_int=1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                // A non-positive code from the service skips the mapping below and is returned as
                // it is.
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Array length equals the row count, one value object per operation entry.
                    p_objRecordArr = new clsOperationHistoryList_VO[dtbResult.Rows.Count];

                    DataRow row = null;

                    clsOperationHistoryList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objInhabitant = new clsOperationHistoryList_VO();
                        row = dtbResult.Rows[i];
                        // Nothing is trimmed here, so padding in char columns such as
                        // inhabitantcode_chr stays in the value, whereas the full resident list
                        // trims it.
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strINHABITANTCODE_VCHR = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        objInhabitant.M_strOPERATIONNAME_VCHR = row["operationname_vchr"].ToString();
                        objInhabitant.M_strOPERATIONDATE_DAT = row["operationdate_dat"].ToString();
                        objInhabitant.M_strOPERATIONADDRESS_VCHR = row["operationaddress_vchr"].ToString();

                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Logging replaces rethrowing, so failures show up only through the code and a
                // null or partial array.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }




        /// <summary>
        /// Lists active injury entries (name, date, remark) from t_cs_woundhistory for each
        /// resident, using the same steps as the operation list.
        /// </summary>
        public long m_lngGetWoundHistory(IPrincipal p_objPrincipal, out clsWoundHistoryList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            long m_lngRes = 0;

            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetWoundHistory");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The WHERE on the outer-joined table's status keeps only residents with active
                // wound rows. There is one row per entry and per patient card in status 1 or 3.
                string strSql = @"select  
                                    d.communityname_vchr,
                                    p.lastname_vchr,
                                    p.sex_chr,
                                    i.inhabitantcode_chr,i.patientcardid_chr,
                                    t.woundname_vchr,
                                    t.wounddate_dat,
                                    t.remark_vchr
                                    from    t_bse_patient p
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                    and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                    left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_cs_woundhistory t on i.inhabitantcode_chr=t.inhabitantcode_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                    and (c.status_int = 1 or c.status_int = 3)
                                    left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                    where t.status_int=1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                // The query runs without parameters, and its code becomes the method's result.
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                // Mapping needs a positive code, a table and at least one row; otherwise the out
                // array stays null.
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsWoundHistoryList_VO[dtbResult.Rows.Count];

                    DataRow row = null;

                    clsWoundHistoryList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objInhabitant = new clsWoundHistoryList_VO();
                        row = dtbResult.Rows[i];
                        // Values are copied as untrimmed text, and DBNull becomes an empty string.
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strINHABITANTCODE_VCHR = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        objInhabitant.M_strWOUNDNAME_VCHR = row["woundname_vchr"].ToString();
                        objInhabitant.M_strWOUNDDATE_DAT = row["wounddate_dat"].ToString();
                        objInhabitant.M_strREMARK_VCHR = row["remark_vchr"].ToString();

                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and swallowed, and the last code set is returned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Lists active blood-history entries (reason, date, place) from t_cs_bloodhistory for each
        /// resident, in the shared pattern of privilege check, single query and text-only mapping.
        /// </summary>
        public long m_lngGetBloodHistory(IPrincipal p_objPrincipal, out clsBloodHistoryList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            long m_lngRes = 0;

            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetBloodHistory");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The status filter sits in the WHERE rather than the join, so residents without
                // an active blood-history row are dropped, and each entry yields one row per
                // matching card.
                string strSql = @"select  
                                d.communityname_vchr,
                                p.lastname_vchr,
                                p.sex_chr,
                                i.inhabitantcode_chr,i.patientcardid_chr,
                                t.bloodreason_vchr,
                                t.blooddate_dat,
                                t.bloodaddress_vchr
                                from    t_bse_patient p
                                inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                left outer join t_cs_bloodhistory t on i.inhabitantcode_chr=t.inhabitantcode_chr
                                left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                and (c.status_int = 1 or c.status_int = 3)
                                left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                where t.status_int=1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                // The out array is created only when the service succeeded and returned rows.
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordArr = new clsBloodHistoryList_VO[dtbResult.Rows.Count];

                    DataRow row = null;

                    clsBloodHistoryList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objInhabitant = new clsBloodHistoryList_VO();
                        row = dtbResult.Rows[i];
                        // Fields are copied as untrimmed text; the blood date is the
                        // culture-formatted DateTime text, or empty when null.
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strINHABITANTCODE_VCHR = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        objInhabitant.M_strBLOODREASON_VCHR = row["bloodreason_vchr"].ToString();
                        objInhabitant.M_strBLOODDATE_DAT = row["blooddate_dat"].ToString();
                        objInhabitant.M_strBLOODADDRESS_VCHR = row["bloodaddress_vchr"].ToString();

                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Failures are only logged, so the caller must rely on the returned code and a
                // null array check.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }
        /// <summary>
        /// Lists active family-history entries, pairing each resident with a relation and a disease
        /// name from t_cs_familyhistory, in the same privilege, query and mapping steps as the
        /// other lists.
        /// </summary>
        public long m_lngGetFamilyMedical(IPrincipal p_objPrincipal, out clsFamilyMedicalList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            long m_lngRes = 0;

            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetFamilyMedical");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Only residents with at least one active family-history row come back, because
                // the WHERE tests the outer-joined table's status.
                string strSql = @"select  
                                d.communityname_vchr,
                                p.lastname_vchr,
                                p.sex_chr,
                                i.inhabitantcode_chr,i.patientcardid_chr,
                                t.relation_vchr,
                                t.diseasename_vchr
                                from    t_bse_patient p
                                inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                left outer join t_cs_familyhistory t on i.inhabitantcode_chr=t.inhabitantcode_chr
                                left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                and (c.status_int = 1 or c.status_int = 3)
                                left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                where t.status_int=1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // The array is sized to the row count before the loop. Since no line in the
                    // loop converts a type, every slot is filled once the loop ends.
                    p_objRecordArr = new clsFamilyMedicalList_VO[dtbResult.Rows.Count];
                    DataRow row = null;
                    clsFamilyMedicalList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {                        
                        objInhabitant = new clsFamilyMedicalList_VO();
                        row = dtbResult.Rows[i];
                        // Relation and disease name are copied as untrimmed text, with DBNull
                        // turned into an empty string.
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strINHABITANTCODE_CHR = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        objInhabitant.M_strRELATION_VCHR = row["relation_vchr"].ToString();
                        objInhabitant.M_strDISEASENAME_VCHR = row["diseasename_vchr"].ToString();
                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown; the last status code is returned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }

        /// <summary>
        /// Lists active habit entries (name, type, start and end date, remark) from t_cs_habit for
        /// each resident, using the same steps as the other history lists.
        /// </summary>
        public long m_lngGetHabitRecords(IPrincipal p_objPrincipal, out clsHabitRecordsList_VO[] p_objRecordArr)
        {
            //权限验证，系统内部调用时不需要验证权限
            //Privilege
            p_objRecordArr = null;
            long m_lngRes = 0;

            try
            {
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetHabitRecords");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // As in the other history queries, filtering the joined table's status in the
                // WHERE leaves out residents who have no active habit rows.
                string strSql = @"select  
                                d.communityname_vchr,
                                p.lastname_vchr,
                                p.sex_chr,
                                i.inhabitantcode_chr,i.patientcardid_chr,
                                t.habitname_vchr,
                                t.habittype_vchr,
                                t.startdate_dat,
                                t.enddate_dat,
                                t.remark_vchr
                                from    t_bse_patient p
                                inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr
                                and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                left outer join t_cs_habit t on i.inhabitantcode_chr=t.inhabitantcode_chr
                                left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr
                                and (c.status_int = 1 or c.status_int = 3)
                                left outer join t_cs_community d on i.communitycode_chr=d.communitycode_chr
                                where t.status_int=1";
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // One value object per returned habit row; the array stays null when the query
                    // fails or finds nothing.
                    p_objRecordArr = new clsHabitRecordsList_VO[dtbResult.Rows.Count];
                    DataRow row = null;
                    clsHabitRecordsList_VO objInhabitant = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        objInhabitant = new clsHabitRecordsList_VO();
                        row = dtbResult.Rows[i];
                        objInhabitant.M_strCommunityName_vchr = row["communityname_vchr"].ToString();
                        objInhabitant.M_strInhabitantCode_chr = row["inhabitantcode_chr"].ToString();
                        objInhabitant.M_strINHABITANTNAME_VCHR = row["lastname_vchr"].ToString();
                        objInhabitant.M_strPATIENTCARDID_CHR = row["patientcardid_chr"].ToString();
                        objInhabitant.M_strSEX_VCHR = row["sex_chr"].ToString();
                        // Habit type and name are read by column name, so their order in the
                        // SELECT list does not matter.
                        objInhabitant.M_strHabitTpye = row["habittype_vchr"].ToString();
                        objInhabitant.M_strHabitName = row["habitname_vchr"].ToString();
                        // The start and end dates are passed on as culture-formatted text, or as
                        // empty strings when null.
                        objInhabitant.M_strStartdate_dat = row["startdate_dat"].ToString();
                        objInhabitant.M_strEnddate_dat = row["enddate_dat"].ToString();
                        objInhabitant.M_strRemark_vchr = row["remark_vchr"].ToString();
                        p_objRecordArr[i] = objInhabitant;
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and swallowed, leaving the status code as the only signal.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return m_lngRes;
        }


        /// <summary>
        /// 获得死亡人口信息
        /// </summary>
        /// <param name="p_strCondition">类型-comobox</param>
        /// <param name="p_strValue">值-textBoxx</param>
        /// <returns>数组 没有返回空</returns>
        public long m_lngGetInhabitantDeathRecordArr(IPrincipal p_objPrincipal, string p_strCondition, string p_strValue, out clsInhabitantDeathRecord_VO[] p_objRecordDeathArr)
        {
            // The out array is cleared first, so that the early returns below leave the caller
            // with null.
            p_objRecordDeathArr = null;


            long m_lngRes = 0;
            // An empty or null condition returns 0 at once, with no privilege check and no query.
            if (string.IsNullOrEmpty(p_strCondition))
            {
                return m_lngRes;

            }

            string strSql = "";

            clsHRPTableService objHRPService;
            DataTable dtbResult;
            IDataParameter[] objDBParams = null;

            try
            {


                // A zero or negative privilege result is returned before any SQL is built.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsListServ", "m_lngGetInhabitantDeathRecordArr");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // Only history rows with archivesstatus_int = 1 are read. The condition text is
                // appended after "and" as SQL, so it must be a complete predicate. When a value is
                // given, it must hold exactly one placeholder in the form the table service
                // expects, for the parameter bound below.
                strSql = @"select t.inhabitantcode_chr,t.name_vchr,t.sex_vchr,t.idcard_chr,t.registaddress_vchr,t.addresshamlet_vchr,t.archivesstatus_int from t_cs_inhabitantrecord_history t where archivesstatus_int = 1 and " + p_strCondition;

                objHRPService = new clsHRPTableService();


                dtbResult = null;

                // The query runs only when a value is supplied. With an empty value, m_lngRes
                // keeps the positive privilege result and dtbResult stays null, so the method
                // returns that code with a null array. A null value passes this test and is bound
                // as it is.
                if (p_strValue != "")
                {
                    // Creates a single parameter; its value is the caller's search text, kept
                    // separate from the SQL string.
                    objHRPService.CreateDatabaseParameter(1, ref objDBParams);
                    objDBParams[0].Value = p_strValue;
                    m_lngRes = objHRPService.lngGetDataTableWithParameters(strSql, ref dtbResult, objDBParams);
                }
                // The service is disposed before mapping, because the rows are already held in
                // dtbResult.
                objHRPService.Dispose();
                objHRPService = null;

                // Mapping needs a successful query with at least one row; otherwise the out array
                // stays null.
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecordDeathArr = new clsInhabitantDeathRecord_VO[dtbResult.Rows.Count];
                    DataRow row = null;

                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        row = dtbResult.Rows[i];
                        p_objRecordDeathArr[i] = new clsInhabitantDeathRecord_VO();
                        // Each field is trimmed text. Given the WHERE clause, the archive status
                        // read at the end of the loop is always "1".
                        p_objRecordDeathArr[i].m_strInhabitantcode_chr = row["inhabitantcode_chr"].ToString().Trim();
                        p_objRecordDeathArr[i].m_strName = row["name_vchr"].ToString().Trim();
                        p_objRecordDeathArr[i].m_strSex = row["sex_vchr"].ToString().Trim();
                        // IDCARD_CHR differs only in letter case from the selected idcard_chr; the
                        // row lookup by name still finds it.
                        p_objRecordDeathArr[i].m_strIdcard_chr = row["IDCARD_CHR"].ToString().Trim();
                        p_objRecordDeathArr[i].m_strRegistaddress = row["registaddress_vchr"].ToString().Trim();
                        p_objRecordDeathArr[i].m_strAddresshamlet_vchr = row["addresshamlet_vchr"].ToString().Trim();
                        p_objRecordDeathArr[i].m_stRarchivesstatus_int = row["archivesstatus_int"].ToString().Trim();



                    }
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and swallowed; the method returns the last code set.
                jalmeDor.Pub.Utility.clsLogText objLog = new jalmeDor.Pub.Utility.clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_strCondition = null;
            }
            return m_lngRes;
        }


        //对未进行录入的居民信息进行统计
        public void m_lngGetRecodeNotContInfo(IPrincipal p_objPrincipal, ref int m_intGXYRecord, ref int m_intTNBRecord, ref int m_intLNR, ref int m_intET, ref int m_intFN)
        {
            // Counts patients who have no row at all in t_cs_inhabitantrecord_new, whatever its
            // status, in five groups. The results go back through the ref integers, which are
            // zeroed first, so a failed or thrown query leaves 0 for its group and for every later
            // group. The method returns nothing itself.
            long m_lngRes = 0;

            m_intGXYRecord = 0;
            m_intTNBRecord = 0;
            m_intLNR = 0;
            m_intET = 0;
            m_intFN = 0;
            
            try
            {
                // One service instance serves all five queries, and dtbResult is reset to null
                // before each, so a previous query's table is never read as the next one's result.
                clsHRPTableService objHRPService = new clsHRPTableService();
                DataTable dtbResult = null;
                // Hypertension count covers patients with an outpatient diagnosis starting with
                // 高血压 and no inhabitant record. count(1) always yields one row, so Rows[0][0] is
                // read without checking the row count.
                string strSql = @" select count(1) from t_bse_patient t
where 
exists(select ca.patientid_chr from t_opr_outpatientcasehis ca where t.patientid_chr=ca.patientid_chr and ca.diag_vchr like '高血压%') 
and
 not exists(select i.patientid_chr from t_cs_inhabitantrecord_new i where t.patientid_chr=i.patientid_chr)  ";
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null)
                {
                    m_intGXYRecord = Convert.ToInt32(dtbResult.Rows[0][0]);
                }

                //对未居委会已录入的居民进行糖尿病情况统计
                dtbResult = null;
                // Diabetes count uses the same shape, with diagnoses starting with 糖尿病. A patient
                // in both groups is counted in both.
                strSql = @" select count(1) from t_bse_patient t
                            where 
                            exists(select ca.patientid_chr from t_opr_outpatientcasehis ca where t.patientid_chr=ca.patientid_chr and ca.diag_vchr like '糖尿病%') 
                            and
                            not exists(select i.patientid_chr from t_cs_inhabitantrecord_new i where t.patientid_chr=i.patientid_chr)  ";
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null)
                {
                    m_intTNBRecord = Convert.ToInt32(dtbResult.Rows[0][0]);
                }

                //对未居委会已录入的年龄大于65岁的居民进行统计
                dtbResult = null;
                // For the elderly count, the birth dates of all unregistered patients are loaded
                // and tested in memory rather than in SQL.
                strSql = @"select t.birth_dat from t_bse_patient t
                         where
                         not exists(select i.patientid_chr from t_cs_inhabitantrecord_new i where t.patientid_chr=i.patientid_chr)  ";
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    Int32 intRecord = 0;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // Only the year parts are compared, using their absolute difference. For
                        // current year Y, a patient born in Y-65 or earlier counts even before the
                        // birthday, and null birth dates are skipped.
                        if (dtbResult.Rows[i][0] != DBNull.Value && Math.Abs(Convert.ToDateTime(dtbResult.Rows[i][0]).Year - DateTime.Now.Year) >= 65)
                        {
                            intRecord++;
                        }

                    }
                    // Set only when rows came back; otherwise the count stays at the 0 set at the
                    // top.
                    m_intLNR = intRecord;
                }

                //对未居委会已录入的年龄小于6岁的居民进行统计
                dtbResult = null;
                // The same unregistered-patient birth dates are fetched again for the child count.
                strSql = @"select t.birth_dat from t_bse_patient t
where
not exists(select i.patientid_chr from t_cs_inhabitantrecord_new i where t.patientid_chr=i.patientid_chr) ";
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    Int32 intRecord = 0;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // The child test uses the same absolute year difference. For current year
                        // Y, birth years Y-6 through Y count, whatever the month, as would a
                        // stored year up to Y+6.
                        if (dtbResult.Rows[i][0] != DBNull.Value && Math.Abs(Convert.ToDateTime(dtbResult.Rows[i][0]).Year - DateTime.Now.Year) <= 6)
                        {
                            intRecord++;
                        }

                    }
                    m_intET = intRecord;
                }

                //对未居委会已录入的妇女的信息进行统计
                dtbResult = null;
                // The women count covers unregistered patients whose sex_chr is exactly 女, with no
                // age limit; this is again a single-row count.
                strSql = @"select count(1) from t_bse_patient t
where t.sex_chr='女' 
and 
not exists(select i.patientid_chr from t_cs_inhabitantrecord_new i where t.patientid_chr=i.patientid_chr) ";
                m_lngRes = objHRPService.lngGetDataTableWithoutParameters(strSql, ref dtbResult);
                if (m_lngRes > 0 && dtbResult != null)
                {
                    m_intFN = Convert.ToInt32(dtbResult.Rows[0][0]);
                }
                dtbResult = null;
            }
            catch (Exception objEx)
            {
                // An exception stops the remaining queries. Counts already read are kept, the rest
                // stay 0, and the error is only logged.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }


        
        }
    }
}
