/*
 * Saves an edited resident record in three SQL steps, all run through one clsHRPTableService: an
 * UPDATE of t_bse_patient keyed by the patient id, an UPDATE of t_cs_inhabitantrecord_new keyed by
 * the sequence id, and an INSERT into t_cs_inhabitantrecord_history keyed by the resident code.
 * The two methods share no fields. Each reads a clsInhabitantRecord_VO, first checks the caller's
 * privilege through the base class, and stops at the first step that returns 0 or less. The second
 * method writes a smaller set of columns in the two updates, but it still inserts a history row
 * built from the whole VO. Every statement uses positional "?" markers, so each parameter index
 * must follow the column order in its SQL text.
 */
using System;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
	public partial class clsInhabitantRecordServ: clsMiddleTierBase
    {
        /// <summary>
        /// Writes the resident's personal details to t_bse_patient, then updates
        /// t_cs_inhabitantrecord_new, then inserts a snapshot into t_cs_inhabitantrecord_history,
        /// in that order. AutoComplete votes to commit when the method returns, unless the method
        /// has voted to abort, and to abort when an exception leaves it. Returns the last lngRes;
        /// 0 or less means the step that set it
        /// failed or the caller was refused.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateInhatitantCode(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord)
        {
            // lngRes starts at 0, so a null record gives 0 without touching the database. After
            // that it holds the status of the latest step, and only a positive value lets the next
            // step run.
            long lngRes = 0;
            // A null record returns here, before the privilege check and outside the try block, so
            // nothing is logged and no abort vote is cast.
            if (null ==p_objRecord)
            {
                return lngRes;
            }

            try
            {
                // The two strings name this class and this method for the base-class privilege
                // check. A result of 0 or less ends the method before any SQL runs.
                lngRes =base.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateInhatitantCode");
                if (lngRes <= 0)
                    return lngRes;

                if (lngRes <= 0) return lngRes;

                string strSQL;
                clsHRPTableService objHRPService;
                // objParameters is set to null before every CreateDatabaseParameter call, here and
                // again before the second and third statements, so each statement gets its own
                // array sized by the count passed in.
                IDataParameter[] objParameters = null;
                // lngAffect is passed by ref to each execution and reused across all three
                // statements. The method never branches on it and judges success by lngRes alone.
                long lngAffect;


                // The "?" markers are positional, so objParameters[i] binds to the i-th marker in
                // this text. The 23 SET columns plus the WHERE key make 24, the count passed to
                // CreateDatabaseParameter below. Adding or moving a column means changing that
                // count and shifting every index after it.
                strSQL = @"update t_bse_patient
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

                objHRPService = new clsHRPTableService();
                objHRPService.CreateDatabaseParameter(24, ref objParameters);

                // The one resident name fills lastname_vchr, firstname_vchr and name_vchr at
                // indexes 0, 6 and 10, so all three columns end up holding the same text.
                objParameters[0].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[1].Value = p_objRecord.m_strIDCARD_VCHR;
                objParameters[2].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParameters[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                objParameters[4].Value = p_objRecord.m_strSEX_VCHR;
                objParameters[5].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParameters[6].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                // Date values get DbType.DateTime set before their value is assigned. The other
                // parameters keep whatever type CreateDatabaseParameter gave them.
                objParameters[7].DbType = DbType.DateTime;
                objParameters[7].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParameters[8].Value = p_objRecord.m_strNATION_VCHR;
                objParameters[9].Value = p_objRecord.m_strCAREER_VCHR;
                objParameters[10].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[11].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParameters[12].Value = p_objRecord.m_strWORKPLACE_VCHR;
                // The VO's postal-code member is written to homepc_chr. The history insert below
                // maps it the same way.
                objParameters[13].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                objParameters[14].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                // The one contact-person name goes into both contactpersonfirstname_vchr and
                // contactpersonlastname_vchr.
                objParameters[15].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParameters[16].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParameters[17].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                objParameters[18].DbType = DbType.DateTime;
                // modify_dat gets today's date at midnight from DateTime.Now.Date, while
                // modifytime_dat at index 20 gets the full current time. Both come from the
                // application server's clock, not from the database's sysdate.
                objParameters[18].Value = DateTime.Now.Date;
                objParameters[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParameters[20].DbType = DbType.DateTime;
                objParameters[20].Value = DateTime.Now;
                objParameters[21].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParameters[22].Value = p_objRecord.m_strNATIVE_VCHR;
                // The last parameter is the WHERE key. The t_bse_patient row is matched by
                // m_strPATIENTID_CHR, not by the sequence id or resident code used in the later
                // statements.
                objParameters[23].Value = p_objRecord.m_strPATIENTID_CHR;

                lngAffect = -1;
                // A result of 0 or less means this statement did not succeed, and the method
                // returns before the resident record is touched.
                lngRes = objHRPService.lngExecuteParameterSQL(strSQL, ref lngAffect,  objParameters);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string strSql;
             
                // modifydate_dat is set from the database's sysdate and has no marker of its own.
                // That leaves 55 SET markers plus seqid_int, 56 in all. geneticdiseasehistory_vchr
                // is the eleventh column set but binds objParameters[9], and every later column
                // sits one index lower in the same way.
                strSql = "update t_cs_inhabitantrecord_new\r\n                                       set enableddate_dat = ?,\r\n                                           disableddate_dat = ?,\r\n                                           issueorgan_vchr = ?,\r\n                                           residenttype_vchr = ?,\r\n                                           rhfeminine_vchr = ?,\r\n                                           culture_vchr = ?,\r\n                                           regionalism_vchr = ?,\r\n                                           workdate_dat = ?,\r\n                                           modifyuserid_chr = ?,\r\n                                           modifydate_dat = sysdate,\r\n                                           geneticdiseasehistory_vchr = ?,\r\n                                           deformitycase_vchr = ?,\r\n                                           paytype_vchr = ?,archivesstatus_int =?,deathdate_dat=?,censustype_vchr=?,membertype_vchr=?,registaddress_vchr=?,bidecase_vchr=?,\r\n                                           addressprovince_vchr=?,addresscity_vchr=?,addresscounty_vchr=?,addressvillage_vchr=?,addresshamlet_vchr=?,addressdoorplate_vchr=?,\r\n                                           fathername_vchr=?,fathercode_vchr=?,mothername_vchr=?,mothercode_vchr=?,pingzhong_int=?,\r\n                                           createdoctorid_chr=?,createdate_dat=?,recorderid_chr=?,recorddate_dat=?,complete_int=?,communitycode_chr = ?,createunit_vchr=?,\r\n                                           residentcard_vchr=?,homephone_vchr = ?,doorplatenum_vchr = ?,extendid_vchr = ?,\r\n                                           manageleave1_vchr =?,manageleave1_date =?,manageleave2_vchr =?,manageleave2_date =?,homeservecheck_vchr =?,homeservecheck_date =?,remarks =?,ZXGL_VCHR =?,jzsx_vchr=?,\r\n                                           m_intenvironment_CFPF =?, m_intenvironment_RLLX =?, m_intenvironment_YS =?, m_intenvironment_CS =?, m_intenvironment_QCL =?,expose_vchr = ?\r\n                                     where seqid_int = ?\r\n                                    ";
             
                objParameters = null;
                objHRPService.CreateDatabaseParameter(56,ref objParameters);
                objParameters[0].DbType= DbType.DateTime;
                objParameters[0].Value = p_objRecord.m_dtmENABLEDDATE_DAT;
                objParameters[1].DbType= DbType.DateTime;
                objParameters[1].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;
                objParameters[2].Value = p_objRecord.m_strISSUEORGAN_VCHR;
                objParameters[3].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParameters[4].Value = p_objRecord.m_strRHFEMININE_VCHR;
                objParameters[5].Value = p_objRecord.m_strCULTURE_VCHR;
                objParameters[6].Value = p_objRecord.m_strREGIONALISM_VCHR;
                objParameters[7].DbType= DbType.DateTime;
                objParameters[7].Value = p_objRecord.m_dtmWORKDATE_DAT;
                objParameters[8].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParameters[9].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParameters[10].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                // The VO's fee-type member fills paytype_vchr, here and in the history insert.
                objParameters[11].Value = p_objRecord.m_strFEETYPE_VCHR;

                // m_intDEATH_INT is written to archivesstatus_int, and the death date follows at
                // index 13 as a DateTime.
                objParameters[12].Value = p_objRecord.m_intDEATH_INT;
                objParameters[13].DbType= DbType.DateTime;
                objParameters[13].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParameters[14].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParameters[15].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParameters[16].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParameters[17].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParameters[18].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParameters[19].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParameters[20].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParameters[21].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParameters[22].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParameters[23].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParameters[24].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParameters[25].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParameters[26].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParameters[27].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParameters[28].Value = p_objRecord.m_intPINGZHONG_INT;
                objParameters[29].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParameters[30].DbType= DbType.DateTime;
                objParameters[30].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                // The entry person's id fills recorderid_chr, and the record date follows at index
                // 32.
                objParameters[31].Value = p_objRecord.m_strENTRYPERSONID_CHR;
                objParameters[32].DbType= DbType.DateTime;
                objParameters[32].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParameters[33].Value = p_objRecord.m_intComplete;
                objParameters[34].Value = p_objRecord.m_strCOMMUNITYCODE_CHR;
                objParameters[35].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParameters[36].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParameters[37].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParameters[38].Value = p_objRecord.m_strDoorPlateNum_vchr;
                objParameters[39].Value = p_objRecord.m_strEXTENDID_VCHR;
                objParameters[40].Value = p_objRecord.m_strManageLeave1_VCHR;
                // The manage-leave and home-service-check dates are bound from string members.
                // Unlike the DateTime members above, they get no DbType setting.
                objParameters[41].Value = p_objRecord.m_strManageLeave1_Date;
                objParameters[42].Value = p_objRecord.m_strManageLeave2_VCHR;
                objParameters[43].Value = p_objRecord.m_strManageLeave2_Date;
                objParameters[44].Value = p_objRecord.m_strHomeServeCheck_VCHR;
                objParameters[45].Value = p_objRecord.m_strHomeServeCheck_Date;
                objParameters[46].Value = p_objRecord.m_strRemarks;   
                objParameters[47].Value = p_objRecord.ZXGL_VCHR;
                objParameters[48].Value = p_objRecord.m_strADDJZSX_VCHR;
                // The five environment values fill the m_intenvironment_* columns in the order the
                // SQL lists them, just before expose_vchr.
                objParameters[49].Value = p_objRecord.m_intenvironment_CFPF;
                objParameters[50].Value = p_objRecord.m_intenvironment_RLLX;
                objParameters[51].Value = p_objRecord.m_intenvironment_YS;
                objParameters[52].Value = p_objRecord.m_intenvironment_CS;
                objParameters[53].Value = p_objRecord.m_intenvironment_QCL;
                objParameters[54].Value = p_objRecord.m_strExpose;

                // This row is keyed by m_intSEQID_INT, while the patient row above was keyed by
                // the patient id. The VO must carry both ids for the two updates to reach the same
                // resident.
                objParameters[55].Value = p_objRecord.m_intSEQID_INT;
                lngRes =objHRPService.lngExecuteParameterSQL(strSql,ref lngAffect, objParameters);

                if (lngRes <= 0)
                {
                    // t_bse_patient has already been updated by this point. Voting to abort keeps
                    // the surrounding COM+ transaction from committing that change once the
                    // resident-record update has failed.
                    ContextUtil.SetAbort();
                    return lngRes;
                }


                // The INSERT lists 64 columns but has only 63 markers, because modifydate_dat
                // takes sysdate as the 51st value. Parameters 0 to 49 line up with the first 50
                // columns, and from index 50 on each parameter lands one column later. For
                // example, objParameters[50] fills residentcard_vchr, the 52nd column, and
                // objParameters[62] fills expose_vchr, the 64th.
                strSQL = @"insert into t_cs_inhabitantrecord_history
                            (inhabitantcode_chr, name_vchr, sex_vchr, birth_dat, nationality_vchr, race_vchr, 
                            idcard_chr, enableddate_dat, disableddate_dat, issueorgan_vchr, fathername_vchr, 
                            fathercode_vchr, mothername_vchr, mothercode_vchr, employer_vchr, workdate_dat, 
                            phonenumber_vchr, contactpersonname_vchr, contactpersonphone_vchr, bloodtype_chr, 
                            rhfeminine_vchr, culture_vchr, occupation_vchr, married_chr, nativeplace_vchr, 
                            censustype_vchr, membertype_vchr, residenttype_vchr, bidecase_vchr, addressprovince_vchr, 
                            addresscity_vchr, addresscounty_vchr, addressvillage_vchr, addresshamlet_vchr, 
                            addressdoorplate_vchr, registaddress_vchr, paytype_vchr, geneticdiseasehistory_vchr, 
                            deformitycase_vchr, email_vchr, homepc_chr, archivesstatus_int, deathdate_dat, pingzhong_int, 
                            complete_int, completedate_dat,createunit_vchr, createdoctorid_chr, createdate_dat,
                            modifyuserid_chr,modifydate_dat,residentcard_vchr,homephone_vchr,doorplatenum_vchr,
                            manageleave1_vchr,manageleave1_date,manageleave2_vchr,manageleave2_date,homeservecheck_vchr,homeservecheck_date ,remarks,ZXGL_VCHR,jzsx_vchr,expose_vchr)
                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                objParameters = null;
                objHRPService.CreateDatabaseParameter(63, ref objParameters);
                // The history row is keyed by the resident code, a third identifier beside the
                // patient id and the sequence id. All its values come from the VO and are not
                // re-read from the tables just updated.
                objParameters[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParameters[1].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[2].Value = p_objRecord.m_strSEX_VCHR;
                objParameters[3].DbType= DbType.DateTime;
                objParameters[3].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParameters[4].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParameters[5].Value = p_objRecord.m_strNATION_VCHR;
                objParameters[6].Value = p_objRecord.m_strIDCARD_VCHR;
                objParameters[7].DbType= DbType.DateTime;
                objParameters[7].Value = p_objRecord.m_dtmENABLEDDATE_DAT;
                objParameters[8].DbType= DbType.DateTime;
                objParameters[8].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;
                objParameters[9].Value = p_objRecord.m_strISSUEORGAN_VCHR;
                objParameters[10].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParameters[11].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParameters[12].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParameters[13].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParameters[14].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParameters[15].DbType= DbType.DateTime;
                objParameters[15].Value = p_objRecord.m_dtmWORKDATE_DAT;
                objParameters[16].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParameters[17].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParameters[18].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                objParameters[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParameters[20].Value = p_objRecord.m_strRHFEMININE_VCHR;
                objParameters[21].Value = p_objRecord.m_strCULTURE_VCHR;
                objParameters[22].Value = p_objRecord.m_strCAREER_VCHR;
                objParameters[23].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParameters[24].Value = p_objRecord.m_strNATIVE_VCHR;
                objParameters[25].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParameters[26].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                // Parameters 25 to 35 follow the history table's own column order, which differs
                // from the order of the resident-record UPDATE. Indexes cannot be copied between
                // the two statements.
                objParameters[27].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParameters[28].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParameters[29].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParameters[30].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParameters[31].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParameters[32].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParameters[33].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParameters[34].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParameters[35].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParameters[36].Value = p_objRecord.m_strFEETYPE_VCHR;
                objParameters[37].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParameters[38].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                objParameters[39].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                objParameters[40].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                // As in the update, the death flag goes to archivesstatus_int, and the postal code
                // just above it goes to homepc_chr.
                objParameters[41].Value = p_objRecord.m_intDEATH_INT;
                objParameters[42].DbType= DbType.DateTime;
                objParameters[42].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParameters[43].Value = p_objRecord.m_intPINGZHONG_INT;
                objParameters[44].Value = p_objRecord.m_intComplete;
                objParameters[45].DbType= DbType.DateTime;
                // The record date fills completedate_dat at index 45. The history column list has
                // no recorddate_dat.
                objParameters[45].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParameters[46].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParameters[47].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParameters[48].DbType= DbType.DateTime;
                objParameters[48].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                // objParameters[49] is the last value before sysdate. Index 50 onward is shifted
                // one column, as traced at the SQL text.
                objParameters[49].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParameters[50].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParameters[51].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParameters[52].Value = p_objRecord.m_strDoorPlateNum_vchr;
                objParameters[53].Value = p_objRecord.m_strManageLeave1_VCHR;
                objParameters[54].Value = p_objRecord.m_strManageLeave1_Date;
                objParameters[55].Value = p_objRecord.m_strManageLeave2_VCHR;
                objParameters[56].Value = p_objRecord.m_strManageLeave2_Date;
                objParameters[57].Value = p_objRecord.m_strHomeServeCheck_VCHR;
                objParameters[58].Value = p_objRecord.m_strHomeServeCheck_Date;
                objParameters[59].Value = p_objRecord.m_strRemarks;
                objParameters[60].Value = p_objRecord.ZXGL_VCHR;
                objParameters[61].Value = p_objRecord.m_strADDJZSX_VCHR;

                objParameters[62].Value = p_objRecord.m_strExpose;
                
                // The insert's status becomes the method's return value. No check or abort vote
                // follows it.
                lngRes =objHRPService.lngExecuteParameterSQL(strSQL,ref lngAffect, objParameters);
        
                // The one service instance that ran all three statements is released after the
                // last one.
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch(Exception objEx)
            {
                // The exception is logged and not rethrown. The transaction is voted to abort and
                // the method returns 0.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
                lngRes = 0;
                ContextUtil.SetAbort();
            }
            finally
            {
                // Setting the parameter to null clears only this method's copy of the reference.
                // The caller's VO is left as it was.
                p_objRecord = null;
            }
            // On the normal path lngRes holds the status of the history insert. After a caught
            // exception it holds 0.
            return lngRes;
        }
        /// <summary>
        /// Runs the same three steps as m_lngUpdateInhatitantCode in the same order, with the same
        /// privilege check, return values and abort votes, but its two updates write fewer columns.
        /// t_bse_patient is not given home address, e-mail, contact person, modify_dat or native
        /// place. t_cs_inhabitantrecord_new receives only resident type, culture, modifier, member
        /// type, the six address parts and the creating doctor, date and unit. The history insert
        /// still copies many other members straight from the VO, so its row can hold values these
        /// updates did not store.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateInhatitantCode2(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord)
        {
            long lngRes = 0;
            if (null ==p_objRecord)
            {
                return lngRes;
            }

            try
            {
                // The check passes this method's own name, not the name of
                // m_lngUpdateInhatitantCode.
                lngRes =base.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngUpdateInhatitantCode2");
                if (lngRes <= 0)
                    return lngRes;

                if (lngRes <= 0) return lngRes;

                string strSQL;
                clsHRPTableService objHRPService;
                IDataParameter[] objParameters = null;
                long lngAffect;


                // The 16 SET columns plus patientid_chr make the 17 markers allocated below. As
                // before, objParameters[i] binds to the i-th "?".
                strSQL = @"update t_bse_patient
                               set lastname_vchr = ?,
                                   idcard_chr = ?,
                                   married_chr = ?,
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
                                   bloodtype_chr = ?,
                                   modifytime_dat = ?,
                                   modifyman_vchr = ?
                             where patientid_chr = ?";

                objHRPService = new clsHRPTableService();
                objHRPService.CreateDatabaseParameter(17, ref objParameters);

                // The resident name again fills lastname_vchr, firstname_vchr and name_vchr, here
                // at indexes 0, 5 and 9.
                objParameters[0].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[1].Value = p_objRecord.m_strIDCARD_VCHR;
                objParameters[2].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParameters[3].Value = p_objRecord.m_strSEX_VCHR;
                objParameters[4].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParameters[5].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[6].DbType = DbType.DateTime;
                objParameters[6].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParameters[7].Value = p_objRecord.m_strNATION_VCHR;
                objParameters[8].Value = p_objRecord.m_strCAREER_VCHR;
                objParameters[9].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[10].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParameters[11].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParameters[12].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                objParameters[13].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParameters[14].DbType = DbType.DateTime;
                // Only modifytime_dat is stamped with the current time, because modify_dat is not
                // in this statement.
                objParameters[14].Value = DateTime.Now;
                objParameters[15].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                // As in the full update, the patient row is matched by m_strPATIENTID_CHR.
                objParameters[16].Value = p_objRecord.m_strPATIENTID_CHR;
                
                lngAffect = -1;
                lngRes = objHRPService.lngExecuteParameterSQL(strSQL, ref lngAffect, objParameters);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string strSql;

                // modifydate_dat again comes from sysdate, so the 14 markers are 13 SET values
                // plus seqid_int. createdoctorid_chr is the twelfth column set but binds
                // objParameters[10].
                strSql = "update t_cs_inhabitantrecord_new\r\n                                       set residenttype_vchr = ?,\r\n                                           culture_vchr = ?,\r\n                                           modifyuserid_chr = ?,\r\n                                           modifydate_dat = sysdate,\r\n                                           membertype_vchr=?,\r\n                                           addressprovince_vchr=?,addresscity_vchr=?,addresscounty_vchr=?,addressvillage_vchr=?,addresshamlet_vchr=?,addressdoorplate_vchr=?,\r\n                                           createdoctorid_chr = ?,createdate_dat = ?,createunit_vchr=?\r\n                                     where seqid_int = ?\r\n                                    ";

                objParameters = null;
                objHRPService.CreateDatabaseParameter(14, ref objParameters);
             
                objParameters[0].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParameters[1].Value = p_objRecord.m_strCULTURE_VCHR;
                objParameters[2].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParameters[3].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParameters[4].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParameters[5].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParameters[6].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParameters[7].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParameters[8].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParameters[9].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;

                objParameters[10].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParameters[11].DbType = DbType.DateTime;
                objParameters[11].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParameters[12].Value = p_objRecord.m_strCREATEUNIT_VCHR;

                // Keyed by m_intSEQID_INT, as in the full update, so the VO needs both the patient
                // id and the sequence id.
                objParameters[13].Value = p_objRecord.m_intSEQID_INT;
                lngRes = objHRPService.lngExecuteParameterSQL(strSql, ref lngAffect, objParameters);
                 
                if (lngRes <= 0)
                {
                    // The t_bse_patient update above has already run. This abort vote keeps it
                    // from being committed without the matching resident-record change.
                    ContextUtil.SetAbort();
                    return lngRes;
                }


                // There are 53 columns and 52 markers. modifydate_dat, the 51st value, takes
                // sysdate, so objParameters[50] fills residentcard_vchr and objParameters[51]
                // fills homephone_vchr. The columns that follow homephone_vchr in the full
                // method's insert are not written here.
                strSQL = @"insert into t_cs_inhabitantrecord_history
                            (inhabitantcode_chr, name_vchr, sex_vchr, birth_dat, nationality_vchr, race_vchr, 
                            idcard_chr, enableddate_dat, disableddate_dat, issueorgan_vchr, fathername_vchr, 
                            fathercode_vchr, mothername_vchr, mothercode_vchr, employer_vchr, workdate_dat, 
                            phonenumber_vchr, contactpersonname_vchr, contactpersonphone_vchr, bloodtype_chr, 
                            rhfeminine_vchr, culture_vchr, occupation_vchr, married_chr, nativeplace_vchr, 
                            censustype_vchr, membertype_vchr, residenttype_vchr, bidecase_vchr, addressprovince_vchr, 
                            addresscity_vchr, addresscounty_vchr, addressvillage_vchr, addresshamlet_vchr, 
                            addressdoorplate_vchr, registaddress_vchr, paytype_vchr, geneticdiseasehistory_vchr, 
                            deformitycase_vchr, email_vchr, homepc_chr, archivesstatus_int, deathdate_dat, pingzhong_int, 
                            complete_int, completedate_dat,createunit_vchr, createdoctorid_chr, createdate_dat,
                            modifyuserid_chr,modifydate_dat,residentcard_vchr,homephone_vchr)
                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?,?)";

                objParameters = null;
                objHRPService.CreateDatabaseParameter(52, ref objParameters);
                // The two updates wrote only a subset of the VO, but every parameter here is read
                // from it. Parents' names and codes, issue organ, death data and fee type
                // therefore reach history exactly as the caller supplied them.
                objParameters[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParameters[1].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParameters[2].Value = p_objRecord.m_strSEX_VCHR;
                objParameters[3].DbType = DbType.DateTime;
                objParameters[3].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParameters[4].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParameters[5].Value = p_objRecord.m_strNATION_VCHR;
                objParameters[6].Value = p_objRecord.m_strIDCARD_VCHR;
                objParameters[7].DbType = DbType.DateTime;
                objParameters[7].Value = p_objRecord.m_dtmENABLEDDATE_DAT;
                objParameters[8].DbType = DbType.DateTime;
                objParameters[8].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;
                objParameters[9].Value = p_objRecord.m_strISSUEORGAN_VCHR;
                objParameters[10].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParameters[11].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParameters[12].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParameters[13].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParameters[14].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParameters[15].DbType = DbType.DateTime;
                objParameters[15].Value = p_objRecord.m_dtmWORKDATE_DAT;
                objParameters[16].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParameters[17].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParameters[18].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                objParameters[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParameters[20].Value = p_objRecord.m_strRHFEMININE_VCHR;
                objParameters[21].Value = p_objRecord.m_strCULTURE_VCHR;
                objParameters[22].Value = p_objRecord.m_strCAREER_VCHR;
                objParameters[23].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParameters[24].Value = p_objRecord.m_strNATIVE_VCHR;
                objParameters[25].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParameters[26].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParameters[27].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParameters[28].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParameters[29].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParameters[30].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParameters[31].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParameters[32].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParameters[33].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParameters[34].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParameters[35].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParameters[36].Value = p_objRecord.m_strFEETYPE_VCHR;
                objParameters[37].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParameters[38].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                objParameters[39].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                objParameters[40].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                objParameters[41].Value = p_objRecord.m_intDEATH_INT;
                objParameters[42].DbType = DbType.DateTime;
                objParameters[42].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParameters[43].Value = p_objRecord.m_intPINGZHONG_INT;
                objParameters[44].Value = p_objRecord.m_intComplete;
                objParameters[45].DbType = DbType.DateTime;
                objParameters[45].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParameters[46].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParameters[47].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParameters[48].DbType = DbType.DateTime;
                objParameters[48].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParameters[49].Value = p_objRecord.m_strMODIFYUSERID_CHR;
                objParameters[50].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParameters[51].Value = p_objRecord.m_strHOMEPHONE_VCHR;

                // The insert's status is returned without a further check, as in the full method.
                lngRes = objHRPService.lngExecuteParameterSQL(strSQL, ref lngAffect, objParameters);

                // The shared service instance is released once the history row has been inserted.
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. The transaction is voted to abort and
                // the method returns 0.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                lngRes = 0;
                ContextUtil.SetAbort();
             
            }
            finally
            {
                // Clearing the parameter affects only the local reference, not the caller's VO.
                p_objRecord = null;
            }
            // On the normal path this returns the history insert's status. After a caught
            // exception it returns 0.
            return lngRes;
        }
	}
}
