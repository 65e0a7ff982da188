/*
 * Adds and deletes resident health records, working through clsHRPTableService with positional "?"
 * parameters. Adding refreshes the linked t_bse_patient row and takes a sequence number. It then
 * reuses the caller's inhabitant code or builds one from the regionalism prefix in
 * m_lngGetInhabitantCode, inserts the record, inserts a history snapshot and writes a change-log
 * entry. Deleting removes the record by sequence ID and logs the change. Only when the patient has
 * no outpatient case, prescription or admission rows does it then mark the patient and card rows
 * inactive. Each method returns an Int64 that callers treat as failure when zero or below, and a
 * failed step returns its own result at once.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Pub;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
 
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    public partial class clsInhabitantRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 2010-08-12新增修改
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <param name="p_intSeqID"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngAddInhabitantRecord(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord, out string p_strInhabitantCode, out int p_intSeqID)
        {
            #region variables
            // Read before the null check, through a conditional, so a null record does not throw
            // here; a non-empty value later makes the method reuse this code instead of generating
            // one.
            string p_strPreinhabitantCode = p_objRecord == null ? null : p_objRecord.m_strINHABITANTCODE_CHR;//老的demos编码号传入
            // Out parameters must be set before any return, so a null record yields result 0, a
            // null code and sequence 0.
            p_strInhabitantCode = null;
            p_intSeqID = 0;
            Int64 p_lngRes = 0;
            if (p_objRecord == null)
                return p_lngRes;
            clsHRPTableService objHRPServ = null;
            #endregion
            try
            {
                #region 权限
                // A non-positive privilege result ends the call before any database work and is
                // returned unchanged.
                p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertInhabitantRecord");
                if (p_lngRes <= 0)
                    return p_lngRes;
                #endregion
                #region //更新T_BSE_PATIENT SQL拼写
                // Only refreshes an existing patient row keyed by patientid_chr; no patient is
                // inserted here, and the rows-affected count is never checked, so an unmatched ID
                // still lets the method continue.
                string l_strSql = @"update t_bse_patient
                               set lastname_vchr = ?,
                                   idcard_chr = ?,
                                   married_chr = ?,
                                   homeaddress_vchr = ?,
                                   sex_chr = ?,
                                   nationality_vchr = ?,
                                   firstname_vchr = ?,
                                   birth_dat = ?,
                                   race_vchr = ?,
                                   occupation_vchr = ?,
                                   name_vchr = ?,
                                   homephone_vchr = ?,
                                   employer_vchr = ?,
                                   homepc_chr = ?,
                                   email_vchr = ?,
                                   contactpersonfirstname_vchr = ?,
                                   contactpersonlastname_vchr = ?,
                                   contactpersonphone_vchr = ?,
                                   modify_dat = ?,
                                   bloodtype_chr = ?,
                                   modifytime_dat = ?,
                                   modifyman_vchr = ?,
                                   nativeplace_vchr = ?
                             where patientid_chr = ?";
                objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                // The 24 parameters bind by position to the 23 SET placeholders plus the WHERE
                // key, so reordering a column in the SQL means shifting every later index.
                objHRPServ.CreateDatabaseParameter(24, out objParams);
                // The same resident name fills lastname_vchr, firstname_vchr and name_vchr
                // (indexes 0, 6 and 10), just as the contact name below fills both contact name
                // columns (15 and 16).
                objParams[0].Value = p_objRecord.m_strINHABITANTNAME_VCHR;//lastname_vchr
                objParams[1].Value = p_objRecord.m_strIDCARD_VCHR;
                objParams[2].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParams[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParams[4].Value = p_objRecord.m_strSEX_VCHR;
                objParams[5].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[6].Value = p_objRecord.m_strINHABITANTNAME_VCHR;//firstname_vchr
                // Date parameters get DbType.DateTime set before their value, so the provider
                // binds them as dates rather than inferring a type.
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParams[8].Value = p_objRecord.m_strNATION_VCHR;
                objParams[9].Value = p_objRecord.m_strCAREER_VCHR;
                objParams[10].Value = p_objRecord.m_strINHABITANTNAME_VCHR;//name_vchr
                objParams[11].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParams[12].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParams[13].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                objParams[14].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                objParams[15].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParams[16].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParams[17].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                objParams[18].DbType = DbType.DateTime;
                // modify_dat takes only today's date from the server clock, while modifytime_dat
                // at index 20 takes the full timestamp.
                objParams[18].Value = DateTime.Now.Date;//modify_dat
                objParams[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParams[20].DbType = DbType.DateTime;
                objParams[20].Value = DateTime.Now;//modifytime_dat
                objParams[21].Value = p_objRecord.m_strMODIFYUSERID_CHR;//modifyman_vchr
                objParams[22].Value = p_objRecord.m_strNATIVE_VCHR;
                objParams[23].Value = p_objRecord.m_strPATIENTID_CHR;
                // Starts at -1, and this update never reads it; the delete method is the one that
                // tests a row count.
                Int64 p_int64RowAffected = -1;
                p_lngRes = objHRPServ.lngExecuteParameterSQL(l_strSql, out p_int64RowAffected, objParams);
                if (p_lngRes <= 0)
                    return p_lngRes;
                #endregion
                // The sequence value becomes seqid_int of the new row and is also handed back to
                // the caller, so it is fetched before the code and the inserts that depend on it.
                p_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_inhabitantrecords", out p_intSeqID);
                if (p_lngRes <= 0)
                    return p_lngRes;
                // A null or empty incoming code means a new code is generated from the regionalism
                // prefix; any other value is kept as is, so a resident re-filed with an existing
                // code keeps it.
                if (p_strPreinhabitantCode == null || p_strPreinhabitantCode == "")
                {
                    #region//个人档案编码内存获取
                    p_lngRes = this.m_lngGetInhabitantCode(p_objPrincipal, p_objRecord.m_strREGIONALISM_VCHR, out p_strInhabitantCode);
                    #endregion
                }
                else
                {
                    p_strInhabitantCode = p_strPreinhabitantCode;
                }
                // Covers both branches; in the reuse branch p_lngRes still holds the positive
                // sequence result, so it passes this check.
                if (p_lngRes <= 0)
                    return p_lngRes;
                #region //插入实有人口信息SQL拼写
                // isrelevancy_int is a literal 1 in the VALUES list, so the 53 listed columns take
                // only 52 placeholders.
                l_strSql = @"insert into t_cs_inhabitantrecord_new
                                                      (seqid_int,
                                                       inhabitantcode_chr,
                                                       communitycode_chr,
                                                       familycode_chr,
                                                       rehouseholder_vchr,
                                                       status_int,
                                                       enableddate_dat,
                                                       disableddate_dat,
                                                       issueorgan_vchr,
                                                       residenttype_vchr,
                                                       rhfeminine_vchr,
                                                       culture_vchr,
                                                       regionalism_vchr,
                                                       workdate_dat,
                                                       isrelevancy_int,
                                                       patientid_chr,
                                                       patientcardid_chr,
                                                       createdate_dat,
                                                       createdoctorid_chr,
                                                       geneticdiseasehistory_vchr,
                                                       deformitycase_vchr,archivesstatus_int,deathdate_dat,createunit_vchr,censustype_vchr,membertype_vchr,registaddress_vchr,bidecase_vchr,
                                                       addressprovince_vchr,addresscity_vchr,addresscounty_vchr,addressvillage_vchr,addresshamlet_vchr,addressdoorplate_vchr,
                                                       fathername_vchr,fathercode_vchr,mothername_vchr,mothercode_vchr,pingzhong_int,recorderid_chr,recorddate_dat,complete_int,residentcard_vchr,homephone_vchr,doorplatenum_vchr,extendid_vchr,
                                                     manageleave1_vchr,manageleave1_date,manageleave2_vchr,manageleave2_date,homeservecheck_vchr,homeservecheck_date,remarks)
                                             values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,1,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";
                objParams = null;
                // Index 14 maps to patientid_chr rather than isrelevancy_int because of the
                // literal, so inserting a column anywhere before it shifts every later index by
                // one.
                objHRPServ.CreateDatabaseParameter(52, out objParams);
                objParams[0].Value = p_intSeqID;//seqid_int
                objParams[1].Value = p_strInhabitantCode;//inhabitantcode_chr
                objParams[2].Value = p_objRecord.m_strCOMMUNITYCODE_CHR;//communitycode_chr
                // A new record starts with empty family and householder fields and status_int 1;
                // that nonzero status makes the record count in the maximum-code query of
                // m_lngGetInhabitantCode.
                objParams[3].Value = "";//familycode_chr
                objParams[4].Value = "";//rehouseholder_vchr
                objParams[5].Value = 1;//status_int
                objParams[6].DbType = DbType.DateTime;
                objParams[6].Value = p_objRecord.m_dtmENABLEDDATE_DAT;
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;
                objParams[8].Value = p_objRecord.m_strISSUEORGAN_VCHR;
                objParams[9].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParams[10].Value = p_objRecord.m_strRHFEMININE_VCHR;
                objParams[11].Value = p_objRecord.m_strCULTURE_VCHR;
                objParams[12].Value = p_objRecord.m_strREGIONALISM_VCHR;
                objParams[13].DbType = DbType.DateTime;
                objParams[13].Value = p_objRecord.m_dtmWORKDATE_DAT;
                objParams[14].Value = p_objRecord.m_strPATIENTID_CHR;
                objParams[15].Value = p_objRecord.m_strPATIENTCARDID_CHR;
                objParams[16].DbType = DbType.DateTime;
                objParams[16].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParams[17].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParams[18].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParams[19].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                // The death indicator is stored as archivesstatus_int, and the history insert
                // stores it under the same column at index 41.
                objParams[20].Value = p_objRecord.m_intDEATH_INT;
                objParams[21].DbType = DbType.DateTime;
                objParams[21].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParams[22].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParams[23].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParams[24].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParams[25].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParams[26].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParams[27].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParams[28].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParams[29].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParams[30].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParams[31].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParams[32].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParams[33].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParams[34].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParams[35].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParams[36].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParams[37].Value = p_objRecord.m_intPINGZHONG_INT;
                // The entry person's ID is written to recorderid_chr, paired with the record date
                // at index 39.
                objParams[38].Value = p_objRecord.m_strENTRYPERSONID_CHR;
                objParams[39].DbType = DbType.DateTime;
                objParams[39].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParams[40].Value = p_objRecord.m_intComplete;
                objParams[41].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParams[42].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[43].Value = p_objRecord.m_strDoorPlateNum_vchr;
                objParams[44].Value = p_objRecord.m_strEXTENDID_VCHR;
                objParams[45].Value = p_objRecord.m_strManageLeave1_VCHR;
                // The management-level and home-service-check date values are bound without an
                // explicit DbType, unlike the other date columns, so their conversion is left to
                // the provider.
                objParams[46].Value = p_objRecord.m_strManageLeave1_Date;
                objParams[47].Value = p_objRecord.m_strManageLeave2_VCHR;
                objParams[48].Value = p_objRecord.m_strManageLeave2_Date;
                objParams[49].Value = p_objRecord.m_strHomeServeCheck_VCHR;
                objParams[50].Value = p_objRecord.m_strHomeServeCheck_Date;
                objParams[51].Value = p_objRecord.m_strRemarks; 
         
                p_lngRes = objHRPServ.lngExecuteParameterSQL(l_strSql, out p_int64RowAffected, objParams);
                if (p_lngRes <= 0)
                    return p_lngRes;
                #endregion
                #region 健康档案历史
                // The history snapshot repeats the person data written to the patient row and the
                // new record, keyed by inhabitant code rather than sequence ID.
                l_strSql = @"insert into t_cs_inhabitantrecord_history
                            (inhabitantcode_chr, name_vchr, sex_vchr, birth_dat, nationality_vchr, race_vchr, 
                            idcard_chr, enableddate_dat, disableddate_dat, issueorgan_vchr, fathername_vchr, 
                            fathercode_vchr, mothername_vchr, mothercode_vchr, employer_vchr, workdate_dat, 
                            phonenumber_vchr, contactpersonname_vchr, contactpersonphone_vchr, bloodtype_chr, 
                            rhfeminine_vchr, culture_vchr, occupation_vchr, married_chr, nativeplace_vchr, 
                            censustype_vchr, membertype_vchr, residenttype_vchr, bidecase_vchr, addressprovince_vchr, 
                            addresscity_vchr, addresscounty_vchr, addressvillage_vchr, addresshamlet_vchr, 
                            addressdoorplate_vchr, registaddress_vchr, paytype_vchr, geneticdiseasehistory_vchr, 
                            deformitycase_vchr, email_vchr, homepc_chr, archivesstatus_int, deathdate_dat, pingzhong_int, 
                            complete_int, completedate_dat,createunit_vchr, createdoctorid_chr, createdate_dat,residentcard_vchr,homephone_vchr,doorplatenum_vchr,
                            manageleave1_vchr,manageleave1_date,manageleave2_vchr,manageleave2_date,homeservecheck_vchr,homeservecheck_date,remarks)
                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                objParams = null;
                // Here every one of the 59 columns has a placeholder with no literals, so index n
                // matches the n-th listed column; paytype_vchr at index 36 is the only place the
                // fee type is written.
                objHRPServ.CreateDatabaseParameter(59, out objParams);
                objParams[0].Value = p_strInhabitantCode;//inhabitantcode_chr
                objParams[1].Value = p_objRecord.m_strINHABITANTNAME_VCHR;//name_vchr
                objParams[2].Value = p_objRecord.m_strSEX_VCHR;//sex_vchr
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmBIRTHDATE_DAT;//birth_dat
                objParams[4].Value = p_objRecord.m_strNATIONALITY_VCHR;//nationality_vchr
                objParams[5].Value = p_objRecord.m_strNATION_VCHR;//race_vchr
                objParams[6].Value = p_objRecord.m_strIDCARD_VCHR;//idcard_chr
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objRecord.m_dtmENABLEDDATE_DAT;//enableddate_dat
                objParams[8].DbType = DbType.DateTime;
                objParams[8].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;//disableddate_dat
                objParams[9].Value = p_objRecord.m_strISSUEORGAN_VCHR;//issueorgan_vchr
                objParams[10].Value = p_objRecord.m_strFATHERNAME_VCHR;//fathername_vchr
                objParams[11].Value = p_objRecord.m_strFATHERCODE_VCHR;//fathercode_vchr
                objParams[12].Value = p_objRecord.m_strMOTHERNAME_VCHR;//mothername_vchr
                objParams[13].Value = p_objRecord.m_strMOTHERCODE_VCHR;//mothercode_vchr
                objParams[14].Value = p_objRecord.m_strWORKPLACE_VCHR;//employer_vchr
                objParams[15].DbType = DbType.DateTime;
                objParams[15].Value = p_objRecord.m_dtmWORKDATE_DAT;//workdate_dat
                objParams[16].Value = p_objRecord.m_strPHONENUMBER_VCHR;//phonenumber_vchr
                objParams[17].Value = p_objRecord.m_strLINKMANNAME_VCHR;//contactpersonname_vchr
                objParams[18].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;//contactpersonphone_vchr
                objParams[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;//bloodtype_chr
                objParams[20].Value = p_objRecord.m_strRHFEMININE_VCHR;//rhfeminine_vchr
                objParams[21].Value = p_objRecord.m_strCULTURE_VCHR;//culture_vchr
                objParams[22].Value = p_objRecord.m_strCAREER_VCHR;//occupation_vchr
                objParams[23].Value = p_objRecord.m_strMARRIAGE_VCHR;//married_chr
                objParams[24].Value = p_objRecord.m_strNATIVE_VCHR;//nativeplace_vchr
                objParams[25].Value = p_objRecord.m_strCENSUSTYPE_VCHR;//censustype_vchr
                objParams[26].Value = p_objRecord.m_strMEMBERTYPE_VCHR;//membertype_vchr
                objParams[27].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;//residenttype_vchr
                objParams[28].Value = p_objRecord.m_strBIDECASE_VCHR;//bidecase_vchr
                objParams[29].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;//addressprovince_vchr
                objParams[30].Value = p_objRecord.m_strADDRESSCITY_VCHR;//addresscity_vchr
                objParams[31].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;//addresscounty_vchr
                objParams[32].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;//addressvillage_vchr
                objParams[33].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;//addresshamlet_vchr
                objParams[34].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;//addressdoorplate_vchr
                objParams[35].Value = p_objRecord.m_strREGISTADDRESS_VCHR;//registaddress_vchr
                objParams[36].Value = p_objRecord.m_strFEETYPE_VCHR;//paytype_vchr
                objParams[37].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;//geneticdiseasehistory_vchr
                objParams[38].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;//deformitycase_vchr
                objParams[39].Value = p_objRecord.m_strEMAILADDRESS_VCHR;//email_vchr
                objParams[40].Value = p_objRecord.m_strPOSTALCODE_VCHR;//homepc_chr
                objParams[41].Value = p_objRecord.m_intDEATH_INT;//archivesstatus_int
                objParams[42].DbType = DbType.DateTime;
                objParams[42].Value = p_objRecord.m_dtmDEATHDATE_DAT;//deathdate_dat
                objParams[43].Value = p_objRecord.m_intPINGZHONG_INT;//pingzhong_int
                objParams[44].Value = p_objRecord.m_intComplete;
                objParams[45].DbType = DbType.DateTime;
                // The record date doubles as completedate_dat in the history row.
                objParams[45].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParams[46].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParams[47].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParams[48].DbType = DbType.DateTime;
                objParams[48].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParams[49].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParams[50].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[51].Value = p_objRecord.m_strDoorPlateNum_vchr;
                objParams[52].Value = p_objRecord.m_strManageLeave1_VCHR;
                objParams[53].Value = p_objRecord.m_strManageLeave1_Date;
                objParams[54].Value = p_objRecord.m_strManageLeave2_VCHR;
                objParams[55].Value = p_objRecord.m_strManageLeave2_Date;
                objParams[56].Value = p_objRecord.m_strHomeServeCheck_VCHR;
                objParams[57].Value = p_objRecord.m_strHomeServeCheck_Date;
                objParams[58].Value = p_objRecord.m_strRemarks;
                
                // This result is not returned straight away; it decides whether the change log is
                // written.
                p_lngRes = objHRPServ.lngExecuteParameterSQL(l_strSql, out p_int64RowAffected, objParams);
                #endregion
                // The change-log entry is written only when the history insert succeeded, and its
                // result becomes the method's return. When the history insert fails, that failure
                // is returned, although the patient update and record insert have already run in
                // this call.
                if (p_lngRes > 0)
                {
                    // The code goes first, five empty values follow, the community code takes the
                    // seventh argument, the new-record label the eighth, and the record's creation
                    // date is the change date.
                    p_lngRes = clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_strInhabitantCode, "", "", "", "", "",
                                                      p_objRecord.m_strCOMMUNITYCODE_CHR, "新建档案", "", p_objRecord.m_dtmCREATEDATE_DAT);
                }
                // The service is released here once all three statements have run through this
                // path.
                objHRPServ.Dispose();
                objHRPServ = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and swallowed, and the method returns whatever p_lngRes
                // held before the throw, which may be positive from an earlier step.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Clearing the parameter only drops this method's reference; the caller's record
                // object is untouched.
                p_objRecord = null;
            }
            return p_lngRes;
        }
        /// <summary>
        /// 2010-08-12修改：删除档案
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord"></param>
        /// <param name="p_strDelUserId"></param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngDelInhabitantRecord(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord, string p_strDelUserId)
        {
            // A null record returns 0 before the privilege check and without touching the
            // database.
            Int64 p_lngRes = 0;
            if (p_objRecord == null)
                return p_lngRes;
            clsHRPTableService objHRPServ = null;
            try
            {
                #region 权限
                p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngDelInhabitantRecord");
                if (p_lngRes <= 0)
                    return p_lngRes;
                #endregion
                // Rows are deleted only by seqid_int, so m_intSEQID_INT must be set. The record's
                // other fields serve only the change log and the patient lookups that follow.
                string strSQL = @"delete from t_cs_inhabitantrecord_new                                     
                                    where seqid_int = ?";
                objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objRecord.m_intSEQID_INT;
                Int64 p_int64RowAffected = 0;
                p_lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out p_int64RowAffected, objParams);

                if (p_lngRes <= 0)
                    return p_lngRes;
                // A delete that matches no row, such as an already removed record, returns 0 and
                // skips both the change log and the patient and card updates.
                if (p_int64RowAffected <= 0)
                    return 0;
                // After a successful delete, the change-log result alone decides whether to
                // continue.
                p_lngRes = clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_objRecord.m_strINHABITANTCODE_CHR, p_objRecord.m_strFAMILYCODE_CHR, "", p_objRecord.m_strREHOUSEHOLDER_VCHR,
                    "", p_objRecord.m_strCOMMUNITYCODE_CHR, "", "删除档案", "", DateTime.Now);

                if (p_lngRes <= 0)
                    return p_lngRes;

                //判断是否存在就诊记录，处方记录，住院记录，如果存在，则不修改病人及就诊卡状态。
                System.Data.DataTable objDT = null;
                // Three existence checks run in order: outpatient case history, outpatient
                // prescriptions, inpatient register. The first that finds a row ends the method,
                // leaving the patient and card status unchanged.
                strSQL = @"select 1 from t_opr_outpatientcasehis a where a.patientid_chr = ?";
                objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                p_lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objDT, objParams);
                if (p_lngRes <= 0)
                    return p_lngRes;
                // Returning here passes back the positive query result, so the caller sees the
                // same success as after the full path, even though the patient and card rows were
                // left as they were.
                if (objDT.Rows.Count > 0)
                {
                    return p_lngRes;
                }
                strSQL = @"select 1 from t_opr_outpatientrecipe b where b.patientid_chr = ?";
                objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                p_lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objDT, objParams);
                if (p_lngRes <= 0)
                    return p_lngRes;
                if (objDT.Rows.Count > 0)
                {
                    return p_lngRes;
                }
                strSQL = @"select 1 from t_opr_bih_register r where r.patientid_chr = ?";
                objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_objRecord.m_strPATIENTID_CHR;
                p_lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objDT, objParams);
                if (p_lngRes <= 0)
                    return p_lngRes;
                if (objDT.Rows.Count > 0)
                {
                    return p_lngRes;
                }

                //档案删除后，相应地修改病人状态和就诊卡状态

                strSQL = @"update t_bse_patient p
                          set p.status_int = ?
                             where p.patientid_chr = ?";
                // A patient with no clinical history gets status_int -1 once their record is gone.
                objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = -1;
                objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                p_lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out p_int64RowAffected, objParams);
                if (p_lngRes <= 0)
                    return p_lngRes;

                strSQL = @" update t_bse_patientcard c
                             set c.status_int = ?
                             where c.patientid_chr = ?";
                objParams = null;
                objHRPServ.CreateDatabaseParameter(2, out objParams);
                // Cards are set to status 0, and m_lngGetPatientId only matches cards with status
                // 1, so these cards no longer resolve to a patient there.
                objParams[0].Value = 0;
                objParams[1].Value = p_objRecord.m_strPATIENTID_CHR;
                // The card update's result is the final return value; a patient with no card rows
                // still gets a positive result if the statement itself succeeds.
                p_lngRes = objHRPServ.lngExecuteParameterSQL(strSQL, out p_int64RowAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                // Runs on every exit, including the early returns above, so the service is
                // disposed whenever it was created.
                if (objHRPServ != null)
                    objHRPServ.Dispose();
                objHRPServ = null;
            }
            return p_lngRes;
        }
        /// <summary>
        /// 2010-08-12修改：获取个人健康档案编码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegionalismCode"></param>
        /// <param name="p_strInhabitantCode"></param>
        /// <returns></returns>
        [AutoComplete]
        internal Int64 m_lngGetInhabitantCode(IPrincipal p_objPrincipal, string p_strRegionalismCode, out string p_strInhabitantCode)
        {
            // A null or empty regionalism prefix returns 0 with a null code, which makes
            // m_lngAddInhabitantRecord stop before inserting.
            p_strInhabitantCode = null;
            Int64 p_lngRes = 0;
            if (String.IsNullOrEmpty(p_strRegionalismCode))
                return p_lngRes;
            try
            {
                p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetInhabitantCode");
                if (p_lngRes <= 0)
                    return p_lngRes;


                // This system setting chooses between two length thresholds for the existing
                // maximum code; its value is read as text below.
                string strSQL = @"select s.setstatus_int from t_sys_setting s where s.moduleid_chr='0017' and s.setid_chr='1716'";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.DataTable objDataTable = null;
                p_lngRes = objHRPServ.lngGetDataTableWithoutParameters(strSQL, out objDataTable);
                // When the setting row is missing or the query fails, a non-positive result is
                // returned with the code still null.
                if (p_lngRes <= 0 || objDataTable == null || objDataTable.Rows.Count < 1)
                {
                    // A missing setting row turns a successful query into 0, so callers treat it
                    // as failure while the code stays null.
                    return p_lngRes > 0 ? 0 : p_lngRes;
                }
                else
                {
                    // A DBNull value converts to an empty string, which differs from "0" and so
                    // takes the first branch below.
                    string strstatus = objDataTable.Rows[0]["setstatus_int"].ToString();
                    #region //获取编码 SQL拼写
                    //判断系统参数标识值，不为0时满18位
                    //为0时，不满18位
                    strSQL = @"select max(t.inhabitantcode_chr)
                  from t_cs_inhabitantrecord_new t
                 where t.status_int<>0 and t.inhabitantcode_chr like ?";
                    System.Data.IDataParameter[] objParams = null;
                    objHRPServ.CreateDatabaseParameter(1, out objParams);
                    // The LIKE pattern is the prefix followed by "%", and MAX compares strings, so
                    // the query returns the largest code that starts with the prefix among records
                    // whose status is nonzero.
                    objParams[0].Value = p_strRegionalismCode + "%";
                    objDataTable = null;
                    p_lngRes = objHRPServ.lngGetDataTableWithParameters(strSQL, out objDataTable, objParams);
                    #endregion
                    objHRPServ.Dispose();
                    objHRPServ = null;

                    // The next serial number defaults to 1; it is replaced only when an existing
                    // code is long enough to carry a five-digit suffix.
                    int intCode = 1;
                    // The two branches differ only in the minimum length, 16 or 17, that an
                    // existing maximum code needs before its last five characters are read as the
                    // serial number.
                    if (strstatus != "0")//满18位
                    {
                        if (p_lngRes > 0 && objDataTable != null && objDataTable.Rows.Count == 1)
                        {
                            // When no record matches, MAX still returns one row holding NULL,
                            // which converts to an empty string and keeps the serial at 1.
                            p_strInhabitantCode = objDataTable.Rows[0][0].ToString();
                            if (string.IsNullOrEmpty(p_strInhabitantCode))
                            {
                                intCode = 1;
                            }
                            else if (p_strInhabitantCode.Length >= 16)
                            {
                                // For example, if the maximum code ends in "00042" and is at least
                                // 16 characters long, the serial becomes 43. A non-numeric suffix
                                // makes Convert.ToInt32 throw, which the catch turns into a null
                                // code and result 0.
                                intCode = Convert.ToInt32(p_strInhabitantCode.Substring(p_strInhabitantCode.Length - 5)) + 1;
                            }
                        }
                        // The serial is padded to five digits, so 43 becomes prefix + "00043". A
                        // serial above 99999 prints six digits and makes the code one character
                        // longer. If the maximum-code query failed, a code ending "00001" is still
                        // built, but the non-positive result returned with it makes the caller
                        // stop.
                        p_strInhabitantCode = p_strRegionalismCode + intCode.ToString("00000");

                    }
                    else//不满18位
                    {
                        if (p_lngRes > 0 && objDataTable != null && objDataTable.Rows.Count == 1)
                        {
                            p_strInhabitantCode = objDataTable.Rows[0][0].ToString();
                            if (string.IsNullOrEmpty(p_strInhabitantCode))
                            {
                                intCode = 1;
                            }
                            else if (p_strInhabitantCode.Length >= 17)
                            {
                                // The same five-digit suffix read as in the first branch, applied
                                // only when the existing code is at least 17 characters long.
                                intCode = Convert.ToInt32(p_strInhabitantCode.Substring(p_strInhabitantCode.Length - 5)) + 1;
                            }
                        }
                        p_strInhabitantCode = p_strRegionalismCode + intCode.ToString("00000");
                    }


                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
                p_strInhabitantCode = null;
                // Any exception leaves no partial code behind: the code is set to null and the
                // result to 0.
                p_lngRes = 0;
            }
            finally
            {
                // Clearing the parameter affects only this method's copy of the reference, not the
                // caller's string.
                p_strRegionalismCode = null;
            }
            return p_lngRes;
        }
        /// <summary>
        /// Resolves a patient ID from a card number through a single lookup in t_bse_patientcard,
        /// and only cards with status_int 1 match.
        /// </summary>
        [AutoComplete]
        private Int64 m_lngGetPatientId(IPrincipal p_objPrincipal, string p_strPateientCard, out string p_strPatientId)
        {
            p_strPatientId = null;
            Int64 p_lngRes = 0;
            // An empty card number returns 0 with a null ID and skips the privilege check.
            if (string.IsNullOrEmpty(p_strPateientCard))
                return p_lngRes;
            try
            {
                #region 权限
                p_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngGetPatientId");
                if (p_lngRes <= 0)
                    return p_lngRes;
                #endregion
                #region 根据就诊卡获取病人ID SQL拼写
                string strSql = @"select t.patientid_chr
  from t_bse_patientcard t
  where t.patientcardid_chr = ?
  and t.status_int = 1";
                clsHRPTableService objHRPServ = new clsHRPTableService();
                System.Data.IDataParameter[] objParams = null;
                objHRPServ.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strPateientCard;
                DataTable objDt = null;
                p_lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, out objDt, objParams);
                // The ID is set only when exactly one active card matches; with no match or
                // several matches it stays null while the result can still be positive, so callers
                // must test the ID as well.
                if (p_lngRes > 0 && objDt != null && objDt.Rows.Count == 1)
                {
                    p_strPatientId = objDt.Rows[0][0].ToString();
                }
                #endregion
            }
            catch (Exception objEx)
            {
                // After a logged exception the method returns the last result assigned, and the ID
                // stays null unless it was already read.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter has no effect outside this method.
                p_strPateientCard = null;
            }
            return p_lngRes;
        }

    }
}
