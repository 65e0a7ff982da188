/*
 * Reads community resident health records from the database and turns each result row into a
 * clsInhabitantRecord_VO, either every active record for one family code or a single record for
 * one resident code. Both methods take the same path: an empty key returns 0 at once, then the
 * caller's privilege is checked, a one-parameter query runs through clsHRPTableService, and the
 * columns are copied field by field, with strings trimmed. A long status comes back, where a value
 * above 0 means the query ran, and the records come back through an out parameter. Any exception
 * in the checked part is logged and swallowed, the output is set to null and 0 is returned. The
 * class runs as a pooled COM+ component that requires a transaction, and each method carries
 * [AutoComplete].
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    ///  机构居民档案服务
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        /// <summary>
        ///  获取指定家庭编码的居民档案信息.
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strFamilyCode">家庭编码</param>
        /// <param name="p_objRecordArr">居民档案信息</param>
        [AutoComplete]
        public long m_lngGetInhabitantRecords(IPrincipal p_objPrincipal, string p_strFamilyCode,
                                              out clsInhabitantRecord_VO[] p_objRecordArr)
        {
            // The out array is set to null first, so the early return below and a failed privilege
            // check both leave the caller with null.
            p_objRecordArr = null;

            // lngRes is the status handed back. It starts at 0, is then set by the privilege check
            // and finally by the query call.
            long lngRes = 0;

            // A null or empty family code returns 0 with no privilege check and no database
            // access.
            if (string.IsNullOrEmpty(p_strFamilyCode))
            {
                return lngRes;
            }
            // The catch below covers the privilege check, the query and the whole mapping loop, so
            // an error in any of them ends the same way.
            try
            {
                // The check is keyed by this class name and method name. Any result of 0 or below
                // is passed back unchanged and the query is skipped.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecords");
                if (lngRes <= 0) return lngRes;

                // Patient and resident record are inner-joined on patient id. The employee table
                // is outer-joined twice with Oracle (+) syntax, once for the creating doctor and
                // once for the recorder, so a record with no matching employee still appears with
                // empty names. The two employee names are aliased doctorname_vchr and
                // recordername_vchr so they do not collide with the patient's lastname_vchr. Only
                // patients with status 1 or -1 and records with status 1 are returned, sorted by
                // resident code.
                string 
                strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr, i.manageleave1_vchr,i.manageleave1_date,i.manageleave2_vchr,i.manageleave2_date,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,i.patientcardid_chr,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,i.homeservecheck_vchr,i.homeservecheck_date,i.remarks,i.zxgl_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,i.pingzhong_int,i.recorderid_chr,i.recorddate_dat,i.complete_int,
                                            i.residentcard_vchr,i.homephone_vchr as homephone,e.lastname_vchr doctorname_vchr,f.lastname_vchr recordername_vchr
                                    from    t_bse_patient p,t_cs_inhabitantrecord_new i,t_bse_employee e,t_bse_employee f
                                    where   p.patientid_chr = i.patientid_chr and
                                            i.createdoctorid_chr = e.empid_chr(+) and
                                            i.recorderid_chr = f.empid_chr(+) and
                                            (p.status_int = 1 or p.status_int = -1) and
                                            i.familycode_chr = ? and
                                            i.status_int = 1 order by i.inhabitantcode_chr";
            
                // A table service is created for each call and disposed once the query has
                // returned.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objLogicParam = null;
                // One parameter is created to match the single ? placeholder in the SQL. The count
                // must change if placeholders are added.
                objHRPServ.CreateDatabaseParameter(1,out objLogicParam);
                objLogicParam[0].Value = p_strFamilyCode;
                DataTable dtbResult = null;
                // The query result is written into dtbResult, and the service's status replaces
                // the privilege result in lngRes.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL,out dtbResult, objLogicParam);

                // The rows are already held in dtbResult, so the mapping below no longer needs the
                // service.
                objHRPServ.Dispose();
                // When the query succeeds but finds no rows, the array stays null while lngRes
                // stays positive, so callers must test the array as well as the status.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // The array has one slot per row, and slot i holds row i, so the order is the
                    // query's order by resident code.
                    p_objRecordArr = new clsInhabitantRecord_VO[dtbResult.Rows.Count];
                    DataRow drwData;
                    clsInhabitantRecord_VO objRecordVO;
                    for (int i = 0; i <= dtbResult.Rows.Count - 1; i++)
                    {
                        objRecordVO = new clsInhabitantRecord_VO();
                        drwData = dtbResult.Rows[i];
                        // Convert.ToInt32 on the string form throws FormatException for a null
                        // column, because DBNull gives an empty string. That sends control to the
                        // catch, and the whole array is lost.
                        objRecordVO.m_intSEQID_INT = Convert.ToInt32(drwData["SEQID_INT"].ToString());
                        objRecordVO.m_strINHABITANTCODE_CHR = drwData["INHABITANTCODE_CHR"].ToString().Trim();
                        objRecordVO.m_strCOMMUNITYCODE_CHR = drwData["COMMUNITYCODE_CHR"].ToString().Trim();
                        objRecordVO.m_strFAMILYCODE_CHR = drwData["FAMILYCODE_CHR"].ToString().Trim();
                        objRecordVO.m_strREHOUSEHOLDER_VCHR = drwData["REHOUSEHOLDER_VCHR"].ToString().Trim();
                        // The resident name is the patient table's lastname_vchr. The employee
                        // names use their own aliases.
                        objRecordVO.m_strINHABITANTNAME_VCHR = drwData["LASTNAME_VCHR"].ToString().Trim();
                        objRecordVO.m_strSEX_VCHR = drwData["SEX_CHR"].ToString().Trim();
                        // Convert.ToDateTime throws on DBNull. A null birth, enabled, disabled,
                        // work or create date in any row ends the loop and sends control to the
                        // catch, which clears the whole array. A null death date becomes
                        // DateTime.MinValue.
                        objRecordVO.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(drwData["BIRTH_DAT"]);
                        objRecordVO.m_strIDCARD_VCHR = drwData["IDCARD_CHR"].ToString().Trim();
                        objRecordVO.m_dtmENABLEDDATE_DAT = Convert.ToDateTime(drwData["ENABLEDDATE_DAT"]);
                        objRecordVO.m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(drwData["DISABLEDDATE_DAT"]);
                        objRecordVO.m_strISSUEORGAN_VCHR = drwData["ISSUEORGAN_VCHR"].ToString().Trim();
                        objRecordVO.m_strWORKPLACE_VCHR = drwData["EMPLOYER_VCHR"].ToString().Trim();
                        // This phone comes from the patient table. m_strHOMEPHONE_VCHR further
                        // down reads the record's own phone through the alias homephone.
                        objRecordVO.m_strPHONENUMBER_VCHR = drwData["HOMEPHONE_VCHR"].ToString().Trim();
                        objRecordVO.m_strLINKMANNAME_VCHR = drwData["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                        objRecordVO.m_strLINKMANPHONENUMBER_VCHR = drwData["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                        objRecordVO.m_strRESIDENTTYPE_VCHR = drwData["RESIDENTTYPE_VCHR"].ToString().Trim();
                        objRecordVO.m_strNATIONALITY_VCHR = drwData["NATIONALITY_VCHR"].ToString().Trim();
                        objRecordVO.m_strNATION_VCHR = drwData["RACE_VCHR"].ToString().Trim();
                        objRecordVO.m_strBLOODTYPE_VCHR = drwData["BLOODTYPE_CHR"].ToString().Trim();
                        objRecordVO.m_strRHFEMININE_VCHR = drwData["RHFEMININE_VCHR"].ToString().Trim();
                        objRecordVO.m_strCULTURE_VCHR = drwData["CULTURE_VCHR"].ToString().Trim();
                        objRecordVO.m_strCAREER_VCHR = drwData["OCCUPATION_VCHR"].ToString().Trim();
                        objRecordVO.m_strMARRIAGE_VCHR = drwData["MARRIED_CHR"].ToString().Trim();
                        objRecordVO.m_strFEETYPE_VCHR = drwData["PAYTYPE_VCHR"].ToString().Trim();
                        objRecordVO.m_strHOMEADDRESS_VCHR = drwData["HOMEADDRESS_VCHR"].ToString().Trim();
                        objRecordVO.m_strPOSTALCODE_VCHR = drwData["HOMEPC_CHR"].ToString().Trim();
                        objRecordVO.m_strREGIONALISM_VCHR = drwData["REGIONALISM_VCHR"].ToString().Trim();
                        objRecordVO.m_dtmWORKDATE_DAT = Convert.ToDateTime(drwData["WORKDATE_DAT"]);
                        objRecordVO.m_strEMAILADDRESS_VCHR = drwData["EMAIL_VCHR"].ToString().Trim();
                        // A null or non-numeric value here throws and clears the whole result,
                        // like the other unguarded integer columns.
                        objRecordVO.m_intISRELEVANCY_INT = Convert.ToInt32(drwData["ISRELEVANCY_INT"].ToString().Trim());
                        objRecordVO.m_strPATIENTID_CHR = drwData["PATIENTID_CHR"].ToString().Trim();
                        // In this method the card id is the one stored on the resident record
                        // (i.patientcardid_chr), not one read from the patient-card table.
                        objRecordVO.m_strPATIENTCARDID_CHR = drwData["PATIENTCARDID_CHR"].ToString().Trim();
                        objRecordVO.m_dtmCREATEDATE_DAT = Convert.ToDateTime(drwData["CREATEDATE_DAT"]);
                        objRecordVO.m_strCREATEDOCTORID_CHR = drwData["CREATEDOCTORID_CHR"].ToString().Trim();
                        objRecordVO.m_strCREATEDOCTORNAME_VCHR = drwData["DOCTORNAME_VCHR"].ToString().Trim();
                        objRecordVO.m_strGENETICDISEASEHISTORY_VCHR = drwData["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                        objRecordVO.m_strDEFORMITYCASE_VCHR = drwData["DEFORMITYCASE_VCHR"].ToString().Trim();
                        // The archive status 1 maps to a death flag of 1, and any other number
                        // maps to 0. A null value throws.
                        if (Convert.ToInt32(drwData["ARCHIVESSTATUS_INT"].ToString()) == 1)
                        {
                            objRecordVO.m_intDEATH_INT = 1;
                        }
                        else
                        {
                            objRecordVO.m_intDEATH_INT = 0;
                        }
                        // A null death date is checked for explicitly and becomes
                        // DateTime.MinValue instead of throwing.
                        objRecordVO.m_dtmDEATHDATE_DAT = drwData["DEATHDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drwData["DEATHDATE_DAT"]);
                        objRecordVO.m_strCREATEUNIT_VCHR = drwData["CREATEUNIT_VCHR"].ToString().Trim();
                        objRecordVO.m_strNATIVE_VCHR = drwData["NATIVEPLACE_VCHR"].ToString().Trim();
                        objRecordVO.m_strCENSUSTYPE_VCHR = drwData["CENSUSTYPE_VCHR"].ToString().Trim();
                        objRecordVO.m_strMEMBERTYPE_VCHR = drwData["MEMBERTYPE_VCHR"].ToString().Trim();
                        objRecordVO.m_strREGISTADDRESS_VCHR = drwData["REGISTADDRESS_VCHR"].ToString().Trim();
                        objRecordVO.m_strBIDECASE_VCHR = drwData["BIDECASE_VCHR"].ToString().Trim();
                        objRecordVO.m_strADDRESSPROVINCE_VCHR = drwData["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                        objRecordVO.m_strADDRESSCITY_VCHR = drwData["ADDRESSCITY_VCHR"].ToString().Trim();
                        objRecordVO.m_strADDRESSCOUNTY_VCHR = drwData["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                        objRecordVO.m_strADDRESSVILLAGE_VCHR = drwData["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                        objRecordVO.m_strADDRESSHAMLET_VCHR = drwData["ADDRESSHAMLET_VCHR"].ToString().Trim();
                        objRecordVO.m_strADDRESSDOORPLATE_VCHR = drwData["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                        objRecordVO.m_strDoorPlateNum_vchr = drwData["DOORPLATENUM_VCHR"].ToString().Trim();
                        objRecordVO.m_strFATHERNAME_VCHR = drwData["FATHERNAME_VCHR"].ToString().Trim();
                        objRecordVO.m_strFATHERCODE_VCHR = drwData["FATHERCODE_VCHR"].ToString().Trim();
                        objRecordVO.m_strMOTHERNAME_VCHR = drwData["MOTHERNAME_VCHR"].ToString().Trim();
                        objRecordVO.m_strMOTHERCODE_VCHR = drwData["MOTHERCODE_VCHR"].ToString().Trim();
                        // PINGZHONG_INT is converted strictly here, so a null value aborts the
                        // whole result. The single-record method uses TryParse for this column
                        // instead.
                        objRecordVO.m_intPINGZHONG_INT = Convert.ToInt32(drwData["PINGZHONG_INT"].ToString());
                        objRecordVO.m_strENTRYPERSONID_CHR = drwData["RECORDERID_CHR"].ToString().Trim();
                        objRecordVO.m_strENTRYPERSONNAME_VCHR = drwData["RECORDERNAME_VCHR"].ToString().Trim();
                        // A DBNull column converts to an empty string, so a null record date
                        // becomes DateTime.MinValue. Any other value is parsed.
                        objRecordVO.m_dtmRECORDDATE_DAT = drwData["RECORDDATE_DAT"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(drwData["RECORDDATE_DAT"]);
                        // Convert.ToInt32 on a DBNull object throws InvalidCastException, so a
                        // null completion flag also clears the whole array.
                        objRecordVO.m_intComplete = Convert.ToInt32(drwData["COMPLETE_INT"]);
                        objRecordVO.m_strRESIDENTCARD_VCHR = drwData["RESIDENTCARD_VCHR"].ToString().Trim();
                        // The alias homephone is the record table's homephone_vchr, which is kept
                        // apart from the patient's phone set earlier.
                        objRecordVO.m_strHOMEPHONE_VCHR = drwData["HOMEPHONE"].ToString().Trim();
                        // The raw archive status is kept as an untrimmed string next to the
                        // derived death flag.
                        objRecordVO.m_strARCHIVESSTATUS_INT = drwData["ARCHIVESSTATUS_INT"].ToString();
                        #region 现况调查中新增字段
                        objRecordVO.m_strManageLeave1_VCHR = drwData["manageleave1_vchr"].ToString().Trim();
                        // Each of these survey dates has its own try/catch. A null or unparsable
                        // value becomes DateTime.MinValue for that field only, and the row and the
                        // array are kept.
                        try
                        {
                            objRecordVO.m_strManageLeave1_Date = Convert.ToDateTime(drwData["manageleave1_date"]);
                        }
                        catch
                        {
                            objRecordVO.m_strManageLeave1_Date = DateTime.MinValue;
                        }
                        objRecordVO.m_strManageLeave2_VCHR = drwData["manageleave2_vchr"].ToString().Trim();
                        // Same per-field fallback to DateTime.MinValue for the second
                        // management-level date.
                        try
                        {
                            objRecordVO.m_strManageLeave2_Date = Convert.ToDateTime(drwData["manageleave2_date"]);
                        }
                        catch
                        {
                            objRecordVO.m_strManageLeave2_Date = DateTime.MinValue;
                        }
                        objRecordVO.m_strHomeServeCheck_VCHR = drwData["homeservecheck_vchr"].ToString().Trim();
                        // Same per-field fallback for the home-service check date.
                        try
                        {
                            objRecordVO.m_strHomeServeCheck_Date = Convert.ToDateTime(drwData["homeservecheck_date"]);
                        }
                        catch
                        {
                            objRecordVO.m_strHomeServeCheck_Date = DateTime.MinValue;
                        }

                        objRecordVO.m_strRemarks = drwData["remarks"].ToString().Trim();

                        objRecordVO.ZXGL_VCHR = drwData["zxgl_vchr"].ToString().Trim();

                        // A slot is set only after every field of its row has been read. An
                        // exception clears the whole array in the catch below.
                        p_objRecordArr[i] = objRecordVO;
                        #endregion
                    }


                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed. The array is cleared and 0 is returned, so a
                // positive result means every array slot was filled.
                p_objRecordArr = null;
                // Status 0 marks the failure even when the privilege check and the query had
                // returned positive values.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                // A new logger is created for each failure.
                objLogger.LogError(ex);
            }
            finally
            {
                p_strFamilyCode = null;
            }

            // A positive value comes with either a filled array or null when no rows matched. A
            // value of 0 or below always comes with null.
            return lngRes;
        }
        /// <summary>
        /// 获取指定的居民的档案信息
        /// </summary>
        /// <param name="p_objPrincipal">安全证书</param>
        /// <param name="p_strInhabitantCode">居民档案编码</param>
        /// <param name="p_objRecord">居民档案信息</param>
        [AutoComplete]
        public long m_lngGetInhabitantRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode,
                                             out clsInhabitantRecord_VO p_objRecord)
        {
            // Cleared first so that an empty code, a failed privilege check or an empty result all
            // leave the caller with null.
            p_objRecord = null;

            // Same status convention as the family lookup: 0 by default, then the privilege
            // result, then the query result.
            long lngRes = 0;

            // A null or empty resident code returns 0 before any privilege check or query.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            // The catch below covers the privilege check, the query and every field copy into
            // p_objRecord.
            try
            {
                // Checked under this method's own name. Any result of 0 or below is returned at
                // once.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantRecord");
                if (lngRes <= 0) return lngRes;

                // Written with ANSI joins: the patient and record inner join carries the status
                // filters, and the two employee joins and the patient-card join are left outer
                // joins. Compared with the family query, it adds jzsx, expose, extendid and the
                // five environment columns, and it takes the card id from t_bse_patientcard rows
                // with status 1 or 3 instead of from the record. homeaddress_vchr2 joins the seven
                // address parts with ||, and Oracle treats a null part as empty, so province A,
                // city null and county C give AC.
                string 
                strSQL = @"select  p.patientid_chr,p.lastname_vchr,p.idcard_chr,p.married_chr,p.homeaddress_vchr,p.sex_chr,p.nationality_vchr,
                                            p.birth_dat,p.race_vchr,p.occupation_vchr,p.homephone_vchr,p.employer_vchr,p.nativeplace_vchr,
                                            p.homepc_chr,p.email_vchr,p.contactpersonlastname_vchr,p.contactpersonphone_vchr,p.bloodtype_chr,i.seqid_int,i.inhabitantcode_chr,
                                            i.communitycode_chr,i.familycode_chr,i.rehouseholder_vchr,i.enableddate_dat,i.disableddate_dat,i.issueorgan_vchr,i.manageleave1_vchr,i.manageleave1_date,i.manageleave2_vchr,i.manageleave2_date,
                                            i.residenttype_vchr,i.rhfeminine_vchr,i.culture_vchr,i.regionalism_vchr,i.workdate_dat,i.isrelevancy_int,
                                            i.createdate_dat,i.createdoctorid_chr,i.geneticdiseasehistory_vchr,i.deformitycase_vchr,i.paytype_vchr,i.homeservecheck_vchr,i.homeservecheck_date,i.remarks,i.zxgl_vchr,i.jzsx_vchr,
                                            i.archivesstatus_int,i.deathdate_dat,i.createunit_vchr,i.censustype_vchr,i.membertype_vchr,i.registaddress_vchr,i.bidecase_vchr,
                                            i.addressprovince_vchr,i.addresscity_vchr,i.addresscounty_vchr,i.addressvillage_vchr,i.addresshamlet_vchr,i.addressdoorplate_vchr,i.doorplatenum_vchr,
                                            i.fathername_vchr,i.fathercode_vchr,i.mothername_vchr,i.mothercode_vchr,i.pingzhong_int,i.recorderid_chr,i.recorddate_dat,i.complete_int,
                                            i.residentcard_vchr,i.homephone_vchr as homephone, (i.addressprovince_vchr||i.addresscity_vchr||i.addresscounty_vchr||i.addressvillage_vchr||i.addresshamlet_vchr||i.addressdoorplate_vchr||i.doorplatenum_vchr) as homeaddress_vchr2,
                                            i.m_intenvironment_cfpf,i.m_intenvironment_rllx,i.m_intenvironment_ys,i.m_intenvironment_cs,i.m_intenvironment_qcl,i.expose_vchr,
                                            i.extendid_vchr,e.lastname_vchr doctorname_vchr,f.lastname_vchr recordername_vchr,c.patientcardid_chr
                                    from    t_bse_patient p
                                    inner join t_cs_inhabitantrecord_new i on p.patientid_chr = i.patientid_chr and (p.status_int = 1 or p.status_int = -1) and i.status_int = 1
                                    left outer join t_bse_employee e on i.createdoctorid_chr = e.empid_chr
                                    left outer join t_bse_employee f on i.recorderid_chr = f.empid_chr
                                    left outer join t_bse_patientcard c on p.patientid_chr = c.patientid_chr and (c.status_int = 1 or c.status_int = 3)
                                    where  i.inhabitantcode_chr = ? ";
            
                // A service is created for each call, as in the family lookup.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPServ = new clsHRPTableService();

                IDataParameter[] objLogicParam = null;
                // One parameter for the single ? that matches the resident code.
                objHRPServ.CreateDatabaseParameter(1,out objLogicParam);
                objLogicParam[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                // The query status replaces the privilege result. Only rows of the table are read
                // below.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL,out dtbResult, objLogicParam);
                
                // The first row fills the record. Zero rows leave p_objRecord null even when
                // lngRes is positive. Several rows for one code, one per card with status 1 or 3
                // through the patient-card join, differ only in the card column.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objRecord = new clsInhabitantRecord_VO();
                    DataRow drwData = dtbResult.Rows[0];
                    // Strict conversion: a null sequence id throws, and the catch returns null and
                    // 0.
                    p_objRecord.m_intSEQID_INT = Convert.ToInt32(drwData["SEQID_INT"].ToString());
                    p_objRecord.m_strINHABITANTCODE_CHR = drwData["INHABITANTCODE_CHR"].ToString().Trim();
                    p_objRecord.m_strCOMMUNITYCODE_CHR = drwData["COMMUNITYCODE_CHR"].ToString().Trim();
                    p_objRecord.m_strFAMILYCODE_CHR = drwData["FAMILYCODE_CHR"].ToString().Trim();
                    p_objRecord.m_strREHOUSEHOLDER_VCHR = drwData["REHOUSEHOLDER_VCHR"].ToString().Trim();
                    // The patient's lastname_vchr, distinct from the aliased doctor and recorder
                    // names.
                    p_objRecord.m_strINHABITANTNAME_VCHR = drwData["LASTNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_strSEX_VCHR = drwData["SEX_CHR"].ToString().Trim();
                    // This date and the enabled, disabled, work and create dates have no null
                    // guard, so a DBNull value throws and the whole record is discarded.
                    p_objRecord.m_dtmBIRTHDATE_DAT = Convert.ToDateTime(drwData["BIRTH_DAT"]);
                    p_objRecord.m_strIDCARD_VCHR = drwData["IDCARD_CHR"].ToString().Trim();
                    p_objRecord.m_dtmENABLEDDATE_DAT = Convert.ToDateTime(drwData["ENABLEDDATE_DAT"]);
                    p_objRecord.m_dtmDISABLEDDATE_DAT = Convert.ToDateTime(drwData["DISABLEDDATE_DAT"]);
                    p_objRecord.m_strISSUEORGAN_VCHR = drwData["ISSUEORGAN_VCHR"].ToString().Trim();
                    p_objRecord.m_strWORKPLACE_VCHR = drwData["EMPLOYER_VCHR"].ToString().Trim();
                    // The patient's phone. The record's own phone is read later through the alias
                    // homephone.
                    p_objRecord.m_strPHONENUMBER_VCHR = drwData["HOMEPHONE_VCHR"].ToString().Trim();
                    p_objRecord.m_strLINKMANNAME_VCHR = drwData["CONTACTPERSONLASTNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_strLINKMANPHONENUMBER_VCHR = drwData["CONTACTPERSONPHONE_VCHR"].ToString().Trim();
                    p_objRecord.m_strRESIDENTTYPE_VCHR = drwData["RESIDENTTYPE_VCHR"].ToString().Trim();
                    p_objRecord.m_strNATIONALITY_VCHR = drwData["NATIONALITY_VCHR"].ToString().Trim();
                    p_objRecord.m_strNATION_VCHR = drwData["RACE_VCHR"].ToString().Trim();
                    p_objRecord.m_strBLOODTYPE_VCHR = drwData["BLOODTYPE_CHR"].ToString().Trim();
                    p_objRecord.m_strRHFEMININE_VCHR = drwData["RHFEMININE_VCHR"].ToString().Trim();
                    p_objRecord.m_strCULTURE_VCHR = drwData["CULTURE_VCHR"].ToString().Trim();
                    p_objRecord.m_strCAREER_VCHR = drwData["OCCUPATION_VCHR"].ToString().Trim();
                    p_objRecord.m_strMARRIAGE_VCHR = drwData["MARRIED_CHR"].ToString().Trim();
                    p_objRecord.m_strFEETYPE_VCHR = drwData["PAYTYPE_VCHR"].ToString().Trim();
                    // The home address here is the concatenated address built in the query, not
                    // the patient table's homeaddress_vchr that the family lookup uses.
                    p_objRecord.m_strHOMEADDRESS_VCHR = drwData["homeaddress_vchr2"].ToString().Trim();
                    p_objRecord.m_strPOSTALCODE_VCHR = drwData["HOMEPC_CHR"].ToString().Trim();
                    p_objRecord.m_strREGIONALISM_VCHR = drwData["REGIONALISM_VCHR"].ToString().Trim();
                    p_objRecord.m_dtmWORKDATE_DAT = Convert.ToDateTime(drwData["WORKDATE_DAT"]);
                    p_objRecord.m_strEMAILADDRESS_VCHR = drwData["EMAIL_VCHR"].ToString().Trim();
                    p_objRecord.m_intISRELEVANCY_INT = Convert.ToInt32(drwData["ISRELEVANCY_INT"].ToString().Trim());
                    p_objRecord.m_strPATIENTID_CHR = drwData["PATIENTID_CHR"].ToString().Trim();
                    // The card id comes from the outer-joined card table, so a patient with no
                    // card in status 1 or 3 gets an empty string.
                    p_objRecord.m_strPATIENTCARDID_CHR = drwData["PATIENTCARDID_CHR"].ToString().Trim();
                    p_objRecord.m_dtmCREATEDATE_DAT = Convert.ToDateTime(drwData["CREATEDATE_DAT"]);
                    p_objRecord.m_strCREATEDOCTORID_CHR = drwData["CREATEDOCTORID_CHR"].ToString().Trim();
                    p_objRecord.m_strCREATEDOCTORNAME_VCHR = drwData["DOCTORNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_strGENETICDISEASEHISTORY_VCHR = drwData["GENETICDISEASEHISTORY_VCHR"].ToString().Trim();
                    p_objRecord.m_strDEFORMITYCASE_VCHR = drwData["DEFORMITYCASE_VCHR"].ToString().Trim();
                    // Archive status 1 gives a death flag of 1, and any other number gives 0. A
                    // null value throws.
                    if (Convert.ToInt32(drwData["ARCHIVESSTATUS_INT"].ToString()) == 1)
                    {
                        p_objRecord.m_intDEATH_INT = 1;
                    }
                    else
                    {
                        p_objRecord.m_intDEATH_INT = 0;
                    }
                    // A null death date becomes DateTime.MinValue.
                    p_objRecord.m_dtmDEATHDATE_DAT = drwData["DEATHDATE_DAT"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(drwData["DEATHDATE_DAT"]);
                    p_objRecord.m_strCREATEUNIT_VCHR = drwData["CREATEUNIT_VCHR"].ToString().Trim();
                    p_objRecord.m_strNATIVE_VCHR = drwData["NATIVEPLACE_VCHR"].ToString().Trim();
                    p_objRecord.m_strCENSUSTYPE_VCHR = drwData["CENSUSTYPE_VCHR"].ToString().Trim();
                    p_objRecord.m_strMEMBERTYPE_VCHR = drwData["MEMBERTYPE_VCHR"].ToString().Trim();
                    p_objRecord.m_strREGISTADDRESS_VCHR = drwData["REGISTADDRESS_VCHR"].ToString().Trim();
                    p_objRecord.m_strBIDECASE_VCHR = drwData["BIDECASE_VCHR"].ToString().Trim();
                    p_objRecord.m_strADDRESSPROVINCE_VCHR = drwData["ADDRESSPROVINCE_VCHR"].ToString().Trim();
                    p_objRecord.m_strADDRESSCITY_VCHR = drwData["ADDRESSCITY_VCHR"].ToString().Trim();
                    p_objRecord.m_strADDRESSCOUNTY_VCHR = drwData["ADDRESSCOUNTY_VCHR"].ToString().Trim();
                    p_objRecord.m_strADDRESSVILLAGE_VCHR = drwData["ADDRESSVILLAGE_VCHR"].ToString().Trim();
                    p_objRecord.m_strADDRESSHAMLET_VCHR = drwData["ADDRESSHAMLET_VCHR"].ToString().Trim();
                    p_objRecord.m_strADDRESSDOORPLATE_VCHR = drwData["ADDRESSDOORPLATE_VCHR"].ToString().Trim();
                    p_objRecord.m_strDoorPlateNum_vchr = drwData["DOORPLATENUM_VCHR"].ToString().Trim();
                    p_objRecord.m_strFATHERNAME_VCHR = drwData["FATHERNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_strFATHERCODE_VCHR = drwData["FATHERCODE_VCHR"].ToString().Trim();
                    p_objRecord.m_strMOTHERNAME_VCHR = drwData["MOTHERNAME_VCHR"].ToString().Trim();
                    p_objRecord.m_strMOTHERCODE_VCHR = drwData["MOTHERCODE_VCHR"].ToString().Trim();
                    // TryParse leaves the field at 0 for a null or non-numeric value instead of
                    // throwing, so this column cannot abort the lookup here.
                    Int32.TryParse(drwData["PINGZHONG_INT"].ToString().Trim(), out p_objRecord.m_intPINGZHONG_INT);
                    p_objRecord.m_strENTRYPERSONID_CHR = drwData["RECORDERID_CHR"].ToString().Trim();
                    p_objRecord.m_strENTRYPERSONNAME_VCHR = drwData["RECORDERNAME_VCHR"].ToString().Trim();
                    // A null record date yields an empty string and therefore DateTime.MinValue.
                    p_objRecord.m_dtmRECORDDATE_DAT = drwData["RECORDDATE_DAT"].ToString() == string.Empty ? DateTime.MinValue : Convert.ToDateTime(drwData["RECORDDATE_DAT"]);
                    // A DBNull completion flag throws InvalidCastException and ends in the catch.
                    p_objRecord.m_intComplete = Convert.ToInt32(drwData["COMPLETE_INT"]);
                    p_objRecord.m_strRESIDENTCARD_VCHR = drwData["RESIDENTCARD_VCHR"].ToString().Trim();
                    p_objRecord.m_strHOMEPHONE_VCHR = drwData["HOMEPHONE"].ToString().Trim();
                    // The extend id is read only by this single-record lookup.
                    p_objRecord.m_strEXTENDID_VCHR = drwData["extendid_vchr"].ToString().Trim();
                    // Unlike the family lookup, the raw archive status string is trimmed here.
                    p_objRecord.m_strARCHIVESSTATUS_INT = drwData["ARCHIVESSTATUS_INT"].ToString().Trim();
                    #region 现况调查中新增字段
                    p_objRecord.m_strManageLeave1_VCHR = drwData["manageleave1_vchr"].ToString().Trim();
                    // Survey dates fall back to DateTime.MinValue one by one on any conversion
                    // error, and the rest of the record is kept.
                    try
                    {
                        p_objRecord.m_strManageLeave1_Date = Convert.ToDateTime(drwData["manageleave1_date"]);
                    }
                    catch
                    {
                        p_objRecord.m_strManageLeave1_Date = DateTime.MinValue;
                    }
                    p_objRecord.m_strManageLeave2_VCHR = drwData["manageleave2_vchr"].ToString().Trim();
                    // Same fallback for the second management-level date.
                    try
                    {
                        p_objRecord.m_strManageLeave2_Date = Convert.ToDateTime(drwData["manageleave2_date"]);
                    }
                    catch
                    {
                        p_objRecord.m_strManageLeave2_Date = DateTime.MinValue;
                    }
                    p_objRecord.m_strHomeServeCheck_VCHR = drwData["homeservecheck_vchr"].ToString().Trim();
                    // Same fallback for the home-service check date.
                    try
                    {
                        p_objRecord.m_strHomeServeCheck_Date = Convert.ToDateTime(drwData["homeservecheck_date"]);
                    }
                    catch
                    {
                        p_objRecord.m_strHomeServeCheck_Date = DateTime.MinValue;
                    }
                    p_objRecord.m_strRemarks = drwData["remarks"].ToString().Trim();
                    p_objRecord.ZXGL_VCHR = drwData["zxgl_vchr"].ToString().Trim();
                    // jzsx_vchr is selected only by this query, so only this method fills the
                    // field.
                    p_objRecord.m_strADDJZSX_VCHR = drwData["jzsx_vchr"].ToString().Trim();
                    p_objRecord.m_strExpose = drwData["expose_vchr"].ToString().Trim();
                    // Each environment value falls back to 0 on its own when it is null or not
                    // numeric. The mixed-case names still find the columns because DataRow lookup
                    // by name ignores case when only one column matches.
                    try
                    {
                        p_objRecord.m_intenvironment_CFPF = Convert.ToInt32(drwData["m_intenvironment_CFPF"]);
                    }
                    catch
                    {
                        p_objRecord.m_intenvironment_CFPF = 0;
                    }
                    try
                    {
                        // Same per-field fallback to 0 for the second environment value.
                        p_objRecord.m_intenvironment_RLLX = Convert.ToInt32(drwData["m_intenvironment_RLLX"]);
                    }
                    catch
                    {
                        p_objRecord.m_intenvironment_RLLX = 0;
                    }
                    try
                    {
                        // Same per-field fallback to 0.
                        p_objRecord.m_intenvironment_YS = Convert.ToInt32(drwData["m_intenvironment_YS"]);
                    }
                    catch
                    {
                        p_objRecord.m_intenvironment_YS = 0;
                    }
                    try
                    {
                        // Same per-field fallback to 0.
                        p_objRecord.m_intenvironment_CS = Convert.ToInt32(drwData["m_intenvironment_CS"]);
                    }
                    catch
                    {
                        p_objRecord.m_intenvironment_CS = 0;
                    }
                    try
                    {
                        // Same per-field fallback to 0 for the last environment value.
                        p_objRecord.m_intenvironment_QCL = Convert.ToInt32(drwData["m_intenvironment_QCL"]);
                    }
                    catch
                    {
                        p_objRecord.m_intenvironment_QCL = 0;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed. p_objRecord is assigned before its fields are
                // read, so it is cleared here and 0 is returned instead of a partly filled object.
                p_objRecord = null;
                // 0 marks the failure even though the query itself may have succeeded.
                lngRes = 0;
                clsLogText objLogger = new clsLogText();
                // The exception is only logged, and callers see just null and 0.
                objLogger.LogError(ex);
            }
            finally
            {
                p_strInhabitantCode = null;
            }

            // A positive result with a null record means no active record matched the code.
            return lngRes;
        }
    }
}
