/*
 * Creates a new community resident health record together with the hospital patient rows it links
 * to, and works out the next family code for an area. The insert method runs inside one
 * transaction: it checks the caller's privilege, reserves a patient ID from a sequence table, and
 * writes the patient index, patient and base-info rows. It then reserves a card number and writes
 * the card row, gets a sequence ID and a record code, and writes the record and its history row
 * before logging the change. Every statement goes through one shared table-service object, and any
 * non-positive result ends the work and aborts the transaction. The family-code helper takes the
 * largest existing code under an area prefix and adds one to its four-digit suffix.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// clsInhabitantRecordServ 的摘要说明。//居民档案
    /// </summary>
    public partial class clsInhabitantRecordServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 新建居民档案
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecord">新建的居民档案值对象</param>
        /// <param name="p_strInhabitantCode">返回表示该新建居民档案的编码</param>
        /// <param name="p_intSeqID">返回序列号</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertInhabitantRecord(IPrincipal p_objPrincipal, clsInhabitantRecord_VO p_objRecord,
            string p_strrHjalririaId, out string p_strInhabitantCode, out int p_intSeqID, out string p_strPatientId)
        {
            // The supplied code is read before the null check, so a null record gives null here.
            // Later on, this value decides whether a code is generated or the caller's code is
            // kept.
            string strInputInhabitantCode = p_objRecord == null ? null : p_objRecord.m_strINHABITANTCODE_CHR;
            // C# requires every out parameter to be assigned before any return. A null record
            // returns 0 with these defaults, and that return comes before the try block, so the
            // finally that calls SetAbort does not run in that case.
            p_strInhabitantCode = null;
            p_strPatientId = null;
            p_intSeqID = 0;
            long lngRes = 0;
            if (p_objRecord == null)
                return lngRes;
            try
            {
                #region 参数验证
                // The privilege check is made against this class and method name pair. A result of
                // zero or less is returned as it stands, and the finally block then aborts the
                // transaction.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordServ", "m_lngInsertInhabitantRecord");
                if (lngRes <= 0)
                    return lngRes;
                #endregion

                string strSql=string.Empty;

                // This one service instance carries every statement below. Parameter arrays are
                // rebuilt for each statement, so each array must match its own SQL's placeholders.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;

                // Row counts come back in lngAffect but are not examined. Success of each step is
                // judged only by lngRes being greater than zero.
                long lngAffect = -1;

                #region HIS方法 生成病人ID 并写入相关病人表
                {
                    //更新病人ID
                    strSql = @"update t_aid_table_sequence_id
									set max_sequence_id_chr = lpad(to_char(to_number (max_sequence_id_chr) + 1),length(max_sequence_id_chr),'0')
									where lower(table_name_vchr) = ?
									and lower(col_name_vchr) = ?";
                    // The update adds one to the stored counter and pads it back to its old width
                    // with leading zeros. For example, "0000123" becomes 123, then 124, then
                    // "0000124". The two parameters select the counter by lower-case table and
                    // column name.
                    objHRPSvc.CreateDatabaseParameter((short)2, out objParams);
                    objParams[0].Value = "t_bse_patientidx";
                    objParams[1].Value = "patientid_chr";

                    // The counter is incremented before it is read. That way the select below
                    // returns the value this call has just reserved inside its own transaction,
                    // not the value another caller last used.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                    if (lngRes <= 0)
                        return lngRes;

                    //查询病人ID
                    strSql = @"select max_sequence_id_chr 
									from t_aid_table_sequence_id 
									where lower(table_name_vchr) =?
									and lower(col_name_vchr) =?";

                    DataTable dtbResult = null;
                    objHRPSvc.CreateDatabaseParameter((short)2, out objParams);
                    objParams[0].Value = "t_bse_patientidx";
                    objParams[1].Value = "patientid_chr";

                    // The same two-name lookup reads back the counter that was just incremented.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParams);
                    if (lngRes <= 0)
                        return lngRes;

                    // This assumes a counter row exists. If none exists, indexing the empty table
                    // throws, the catch logs the error, and the method returns 0 with an abort.
                    p_strPatientId = dtbResult.Rows[0][0].ToString();

                    //写病人档案主索引
                    strSql = @"insert into t_bse_patientidx
                                    (patientid_chr, inpatientid_chr, idcard_chr, homeaddress_vchr,
                                     sex_chr, birth_dat, name_vchr, homephone_vchr, insuranceid_vchr,
                                     difficulty_vchr, govcard_chr
                                    )
                             values (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                    // Placeholders are positional, so index n fills the nth listed column.
                    // Inpatient ID, ID card, insurance, difficulty and government card are written
                    // as empty strings here, while the ID card does go into the patient table
                    // below.
                    objHRPSvc.CreateDatabaseParameter(11, out objParams);
                    objParams[0].Value = p_strPatientId;
                    objParams[1].Value = "";
                    objParams[2].Value = "";
                    objParams[3].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                    objParams[4].Value = p_objRecord.m_strSEX_VCHR;
                    // DbType is set to DateTime before the value on each date parameter in this
                    // method, so the provider binds these values as dates.
                    objParams[5].DbType = DbType.DateTime;
                    objParams[5].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                    objParams[6].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                    objParams[7].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                    objParams[8].Value = "";
                    objParams[9].Value = "";
                    objParams[10].Value = "";

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                    if (lngRes <= 0)
                        return lngRes;

                    //写病人档案主

                    strSql = @"insert into t_bse_patient
                                                    (patientid_chr, inpatientid_chr, lastname_vchr, idcard_chr,
                                                     married_chr, birthplace_vchr, homeaddress_vchr, sex_chr,
                                                     nationality_vchr, firstname_vchr, birth_dat, race_vchr,
                                                     nativeplace_vchr, occupation_vchr, name_vchr, homephone_vchr,
                                                     officephone_vchr, insuranceid_vchr, mobile_chr,
                                                     officeaddress_vchr, employer_vchr, officepc_vchr, homepc_chr,
                                                     email_vchr, contactpersonfirstname_vchr,
                                                     contactpersonlastname_vchr, contactpersonaddress_vchr,
                                                     contactpersonphone_vchr, contactpersonpc_chr,
                                                     patientrelation_vchr, firstdate_dat, isemployee_int, status_int,
                                                     deactivate_dat, operatorid_chr, modify_dat, paytypeid_chr,
                                                     govcard_chr, bloodtype_chr, ifallergic_int, allergicdesc_vchr,
                                                     difficulty_vchr, district_vchr,registertime_dat,
                                                     registerman_vchr,modifytime_dat,modifyman_vchr,hjalririaid_chr)
                                             values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                    // There are 48 parameters, in the order of the column list. The resident name
                    // fills the last-name, first-name and name columns (2, 9, 14). The contact
                    // name fills both contact name columns (24, 25), and the postal code goes to
                    // the home postcode column (22). Fixed values: employee flag 0, status 1,
                    // allergy flag 2, and a null deactivate date.
                    objHRPSvc.CreateDatabaseParameter(48, out objParams);
                    objParams[0].Value = p_strPatientId;
                    objParams[1].Value = "";
                    objParams[2].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                    objParams[3].Value = p_objRecord.m_strIDCARD_VCHR;
                    objParams[4].Value = p_objRecord.m_strMARRIAGE_VCHR;
                    objParams[5].Value = "";
                    objParams[6].Value = p_objRecord.m_strHOMEADDRESS_VCHR;
                    objParams[7].Value = p_objRecord.m_strSEX_VCHR;
                    objParams[8].Value = p_objRecord.m_strNATIONALITY_VCHR;
                    objParams[9].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                    objParams[10].DbType = DbType.DateTime;
                    objParams[10].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                    objParams[11].Value = p_objRecord.m_strNATION_VCHR;
                    objParams[12].Value = p_objRecord.m_strNATIVE_VCHR;
                    objParams[13].Value = p_objRecord.m_strCAREER_VCHR;
                    objParams[14].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                    objParams[15].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                    objParams[16].Value = "";
                    objParams[17].Value = "";
                    objParams[18].Value = "";
                    objParams[19].Value = "";
                    objParams[20].Value = p_objRecord.m_strWORKPLACE_VCHR;
                    objParams[21].Value = "";
                    objParams[22].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                    objParams[23].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                    objParams[24].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                    objParams[25].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                    objParams[26].Value = "";
                    objParams[27].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                    objParams[28].Value = "";
                    objParams[29].Value = "";
                    objParams[30].DbType = DbType.DateTime;
                    // First date, modify date and register time each take a separate DateTime.Now
                    // reading taken from the application clock.
                    objParams[30].Value = DateTime.Now;
                    objParams[31].Value = 0;
                    objParams[32].Value = 1;
                    objParams[33].Value = DBNull.Value;
                    objParams[34].Value = "";
                    objParams[35].DbType = DbType.DateTime;
                    objParams[35].Value = DateTime.Now;
                    objParams[36].Value = "";
                    objParams[37].Value = "";
                    objParams[38].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                    objParams[39].Value = 2;
                    objParams[40].Value = "";
                    objParams[41].Value = "";
                    objParams[42].Value = "";
                    objParams[43].DbType = DbType.DateTime;
                    objParams[43].Value = DateTime.Now;
                    // The register-man column receives the creating doctor's ID. The modify time
                    // is null and the modifier is empty, so a fresh row carries no modification.
                    objParams[44].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                    objParams[45].Value = DBNull.Value;
                    objParams[46].Value = "";
                    // The p_strrHjalririaId argument is stored as given, and the same value is
                    // written again on the card row below.
                    objParams[47].Value = p_strrHjalririaId;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                    if (lngRes <= 0)
                        return lngRes;

                    strSql = @"insert into patientbaseinfo
                                                    (inpatientid, patientid, firstname, idcard, sex, married, birth,
                                                     times
                                                    )
                                             values (?,?,?,?,?,?,?,?
                                                    ) ";

                    // The new patient ID fills both the inpatient ID and patient ID columns of
                    // patientbaseinfo. The times column starts at 1.
                    objHRPSvc.CreateDatabaseParameter(8, out objParams);
                    objParams[0].Value = p_strPatientId;
                    objParams[1].Value = p_strPatientId;
                    objParams[2].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                    objParams[3].Value = p_objRecord.m_strIDCARD_VCHR;
                    objParams[4].Value = p_objRecord.m_strSEX_VCHR;
                    objParams[5].Value = p_objRecord.m_strMARRIAGE_VCHR;
                    objParams[6].DbType = DbType.DateTime;
                    objParams[6].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                    objParams[7].Value = 1;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                    if (lngRes <= 0)
                        return lngRes;

                }

                #endregion

                #region 社区居民健康档案  生成病人卡号
                strSql = @"update t_aid_table_sequence_id
									set max_sequence_id_chr = lpad(to_char(to_number (max_sequence_id_chr) + 1),length(max_sequence_id_chr),'0')
									where lower(table_name_vchr) = ?
									and lower(col_name_vchr) = ?";

                // This is the same increment-then-read pattern on a second counter, keyed by the
                // card table and card column, so card numbers have their own sequence.
                objHRPSvc.CreateDatabaseParameter((short)2, out objParams);
                objParams[0].Value = "t_bse_patientcard";
                objParams[1].Value = "patientcardid_chr";
                lngAffect = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                if (lngRes <= 0)
                    return lngRes;
                string strPatientCardID = "";
                //生成病人卡号
                strSql = @"select max_sequence_id_chr 
									from t_aid_table_sequence_id 
									where lower(table_name_vchr) =?
									and lower(col_name_vchr) =?";
                objHRPSvc.CreateDatabaseParameter((short)2, out objParams);
                objParams[0].Value = "t_bse_patientcard";
                objParams[1].Value = "patientcardid_chr";
                DataTable dtbCardResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbCardResult, objParams);
                if (lngRes <= 0)
                    return lngRes;
                // When the counter value reads as empty, a fixed default card number is used. If
                // no row comes back at all, strPatientCardID stays as the empty string and that is
                // what gets inserted.
                if (lngRes > 0 && dtbCardResult.Rows.Count > 0)
                {
                    strPatientCardID = dtbCardResult.Rows[0][0].ToString() == string.Empty ? "0060000001" : dtbCardResult.Rows[0][0].ToString();
                }

                //写病人病卡表 清掉 perfectinhabitant_int，archivesstatus_int
                strSql = @"insert into t_bse_patientcard(patientcardid_chr, patientid_chr, issue_date, status_int,hjalririaid_chr)
                           values (?, ?, sysdate, ?,?)";

                // The card row takes status 3 and its issue date from the database's sysdate. That
                // timestamp therefore comes from the database server clock, not DateTime.Now.
                objHRPSvc.CreateDatabaseParameter(4, out objParams);
                objParams[0].Value = strPatientCardID;
                objParams[1].Value = p_strPatientId;
                objParams[2].Value = 3;
                objParams[3].Value = p_strrHjalririaId;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                if (lngRes <= 0)
                    return lngRes;

                #region 生成 SeqId
                // The sequence ID comes from the named database sequence through
                // clsPublicRecordServ and is returned to the caller through p_intSeqID.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_inhabitantrecords", out p_intSeqID);
                if (lngRes <= 0)
                    return lngRes;
                #endregion

                #region 生成 档案编码
                // A null or empty supplied code makes the method generate one from the regionalism
                // code. Otherwise the caller's code is used unchanged.
                if (strInputInhabitantCode == null || strInputInhabitantCode == "")
                {
                    lngRes = m_lngGetInhabitantCode(p_objPrincipal, p_objRecord.m_strREGIONALISM_VCHR, out p_strInhabitantCode);
                }
                else
                {
                    p_strInhabitantCode = strInputInhabitantCode;
                }
                // In the caller-supplied branch, lngRes still holds the positive sequence result,
                // so this check only stops the flow when code generation fails.
                if (lngRes <= 0)
                    return lngRes;
                #endregion

                //写居民信息表
                strSql = @"insert into t_cs_inhabitantrecord_new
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
                                                       deformitycase_vchr,paytype_vchr,archivesstatus_int,deathdate_dat,createunit_vchr,censustype_vchr,membertype_vchr,registaddress_vchr,bidecase_vchr,
                                                       addressprovince_vchr,addresscity_vchr,addresscounty_vchr,addressvillage_vchr,addresshamlet_vchr,addressdoorplate_vchr,
                                                       fathername_vchr,fathercode_vchr,mothername_vchr,mothercode_vchr,pingzhong_int,recorderid_chr,recorddate_dat,complete_int,residentcard_vchr,homephone_vchr,doorplatenum_vchr,extendid_vchr,
                                                       manageleave1_vchr,manageleave1_date,manageleave2_vchr,manageleave2_date,homeservecheck_vchr,homeservecheck_date,remarks,ZXGL_VCHR,jzsx_vchr,m_intenvironment_CFPF,m_intenvironment_RLLX,
                                                         m_intenvironment_YS,m_intenvironment_CS,m_intenvironment_QCL,expose_vchr)
                                             values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?) ";

                // There are 62 positional parameters. Family code and householder are left empty,
                // and status and the relevancy flag are 1. The patient ID and card number tie this
                // record to the rows written above. archivesstatus_int is filled from
                // m_intDEATH_INT, paytype_vchr from m_strFEETYPE_VCHR, and recorderid_chr from
                // m_strENTRYPERSONID_CHR.
                objHRPSvc.CreateDatabaseParameter(62, out objParams);
                objParams[0].Value = p_intSeqID;
                objParams[1].Value = p_strInhabitantCode;
                objParams[2].Value = p_objRecord.m_strCOMMUNITYCODE_CHR;
                objParams[3].Value = "";
                objParams[4].Value = "";
                objParams[5].Value = 1;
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
                objParams[14].Value = 1;
                objParams[15].Value = p_strPatientId;
                objParams[16].Value = strPatientCardID;
                objParams[17].DbType = DbType.DateTime;
                objParams[17].Value = p_objRecord.m_dtmCREATEDATE_DAT;
                objParams[18].Value = p_objRecord.m_strCREATEDOCTORID_CHR;
                objParams[19].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParams[20].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                objParams[21].Value = p_objRecord.m_strFEETYPE_VCHR;
                objParams[22].Value = p_objRecord.m_intDEATH_INT;
                objParams[23].DbType = DbType.DateTime;
                objParams[23].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParams[24].Value = p_objRecord.m_strCREATEUNIT_VCHR;
                objParams[25].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParams[26].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParams[27].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParams[28].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParams[29].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParams[30].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParams[31].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParams[32].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParams[33].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParams[34].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParams[35].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParams[36].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParams[37].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParams[38].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParams[39].Value = p_objRecord.m_intPINGZHONG_INT;
                objParams[40].Value = p_objRecord.m_strENTRYPERSONID_CHR;
                objParams[41].DbType = DbType.DateTime;
                objParams[41].Value = p_objRecord.m_dtmRECORDDATE_DAT;
                objParams[42].Value = p_objRecord.m_intComplete;
                objParams[43].Value = p_objRecord.m_strRESIDENTCARD_VCHR;
                objParams[44].Value = p_objRecord.m_strHOMEPHONE_VCHR;
                objParams[45].Value = p_objRecord.m_strDoorPlateNum_vchr;
                objParams[46].Value = p_objRecord.m_strEXTENDID_VCHR;
                objParams[47].Value = p_objRecord.m_strManageLeave1_VCHR;
                // The manage and home-serve date columns receive the record's m_str values with no
                // DbType set. Unlike the DateTime parameters above, their binding follows the
                // provider's default typing for whatever value the record holds.
                objParams[48].Value = p_objRecord.m_strManageLeave1_Date;
                objParams[49].Value = p_objRecord.m_strManageLeave2_VCHR;
                objParams[50].Value = p_objRecord.m_strManageLeave2_Date;
                objParams[51].Value = p_objRecord.m_strHomeServeCheck_VCHR;
                objParams[52].Value = p_objRecord.m_strHomeServeCheck_Date;
                objParams[53].Value = p_objRecord.m_strRemarks;
                objParams[54].Value = p_objRecord.ZXGL_VCHR;
                objParams[55].Value = p_objRecord.m_strADDJZSX_VCHR;
                objParams[56].Value = p_objRecord.m_intenvironment_CFPF;
                objParams[57].Value = p_objRecord.m_intenvironment_RLLX;
                objParams[58].Value = p_objRecord.m_intenvironment_YS;
                objParams[59].Value = p_objRecord.m_intenvironment_CS;
                objParams[60].Value = p_objRecord.m_intenvironment_QCL;
                objParams[61].Value = p_objRecord.m_strExpose;

                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                if (lngRes <= 0)
                    return lngRes;

                //居民健康档案修改历史表
                strSql = @"insert into t_cs_inhabitantrecord_history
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
                            manageleave1_vchr,manageleave1_date,manageleave2_vchr,manageleave2_date,homeservecheck_vchr,homeservecheck_date,remarks,ZXGL_VCHR,jzsx_vchr,expose_vchr) 
                        values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // The history row snapshots the same record under the record code, again with 62
                // positional values. The home postcode column gets the postal code,
                // archivesstatus_int again gets m_intDEATH_INT, and completedate_dat gets the
                // record date. The environment fields and the extend ID are not part of this
                // table.
                objHRPSvc.CreateDatabaseParameter(62, out objParams);
                objParams[0].Value = p_strInhabitantCode;
                objParams[1].Value = p_objRecord.m_strINHABITANTNAME_VCHR;
                objParams[2].Value = p_objRecord.m_strSEX_VCHR;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmBIRTHDATE_DAT;
                objParams[4].Value = p_objRecord.m_strNATIONALITY_VCHR;
                objParams[5].Value = p_objRecord.m_strNATION_VCHR;
                objParams[6].Value = p_objRecord.m_strIDCARD_VCHR;
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objRecord.m_dtmENABLEDDATE_DAT;
                objParams[8].DbType = DbType.DateTime;
                objParams[8].Value = p_objRecord.m_dtmDISABLEDDATE_DAT;
                objParams[9].Value = p_objRecord.m_strISSUEORGAN_VCHR;
                objParams[10].Value = p_objRecord.m_strFATHERNAME_VCHR;
                objParams[11].Value = p_objRecord.m_strFATHERCODE_VCHR;
                objParams[12].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                objParams[13].Value = p_objRecord.m_strMOTHERCODE_VCHR;
                objParams[14].Value = p_objRecord.m_strWORKPLACE_VCHR;
                objParams[15].DbType = DbType.DateTime;
                objParams[15].Value = p_objRecord.m_dtmWORKDATE_DAT;
                objParams[16].Value = p_objRecord.m_strPHONENUMBER_VCHR;
                objParams[17].Value = p_objRecord.m_strLINKMANNAME_VCHR;
                objParams[18].Value = p_objRecord.m_strLINKMANPHONENUMBER_VCHR;
                objParams[19].Value = p_objRecord.m_strBLOODTYPE_VCHR;
                objParams[20].Value = p_objRecord.m_strRHFEMININE_VCHR;
                objParams[21].Value = p_objRecord.m_strCULTURE_VCHR;
                objParams[22].Value = p_objRecord.m_strCAREER_VCHR;
                objParams[23].Value = p_objRecord.m_strMARRIAGE_VCHR;
                objParams[24].Value = p_objRecord.m_strNATIVE_VCHR;
                objParams[25].Value = p_objRecord.m_strCENSUSTYPE_VCHR;
                objParams[26].Value = p_objRecord.m_strMEMBERTYPE_VCHR;
                objParams[27].Value = p_objRecord.m_strRESIDENTTYPE_VCHR;
                objParams[28].Value = p_objRecord.m_strBIDECASE_VCHR;
                objParams[29].Value = p_objRecord.m_strADDRESSPROVINCE_VCHR;
                objParams[30].Value = p_objRecord.m_strADDRESSCITY_VCHR;
                objParams[31].Value = p_objRecord.m_strADDRESSCOUNTY_VCHR;
                objParams[32].Value = p_objRecord.m_strADDRESSVILLAGE_VCHR;
                objParams[33].Value = p_objRecord.m_strADDRESSHAMLET_VCHR;
                objParams[34].Value = p_objRecord.m_strADDRESSDOORPLATE_VCHR;
                objParams[35].Value = p_objRecord.m_strREGISTADDRESS_VCHR;
                objParams[36].Value = p_objRecord.m_strFEETYPE_VCHR;
                objParams[37].Value = p_objRecord.m_strGENETICDISEASEHISTORY_VCHR;
                objParams[38].Value = p_objRecord.m_strDEFORMITYCASE_VCHR;
                objParams[39].Value = p_objRecord.m_strEMAILADDRESS_VCHR;
                objParams[40].Value = p_objRecord.m_strPOSTALCODE_VCHR;
                objParams[41].Value = p_objRecord.m_intDEATH_INT;
                objParams[42].DbType = DbType.DateTime;
                objParams[42].Value = p_objRecord.m_dtmDEATHDATE_DAT;
                objParams[43].Value = p_objRecord.m_intPINGZHONG_INT;
                objParams[44].Value = p_objRecord.m_intComplete;
                objParams[45].DbType = DbType.DateTime;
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
                objParams[59].Value = p_objRecord.ZXGL_VCHR;
                objParams[60].Value = p_objRecord.m_strADDJZSX_VCHR;
                objParams[61].Value = p_objRecord.m_strExpose;

                // The next statement assigns lngRes again, so the value returned and the abort
                // decision in finally rest on the change-info call, not on this insert.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngAffect, objParams);
                #endregion
                #region 记录档案变更信息
                // The new record is logged as a change entry with the text "新建档案", the community
                // code and the create date. The call does not take the principal.
                lngRes = clsPublicRecordServ.m_lngSaveInhabitantChangeInfo(p_strInhabitantCode, "", "", "", "", "", p_objRecord.m_strCOMMUNITYCODE_CHR, "新建档案",
             "", p_objRecord.m_dtmCREATEDATE_DAT);
                #endregion

                // The service object is disposed only when the flow reaches this point.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception e)
            {
                // The exception is logged and not rethrown. The method then returns 0. Any
                // lngRes <= 0 result, including the early returns, votes to abort.
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
                objLog = null;
                lngRes = 0;
            }
            finally
            {
                // [AutoComplete] votes to commit when the method returns normally. SetAbort here
                // dooms the whole transaction, so every row inserted above is rolled back together
                // whenever the final result is zero or less.
                if (lngRes <= 0)
                    ContextUtil.SetAbort();
                // Clearing the parameter only drops this method's copy of the reference. The
                // caller's variable still points to the record.
                p_objRecord = null;
            }
            // A positive value signals success. Zero or less means a step failed or threw, and in
            // either case the transaction has been told to abort.
            return lngRes;
        }


        /// <summary>
        /// 生成家庭编号，参数与原GetFamillyCode的相同
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strRegionalism">这是Code，不是Name</param>
        /// <param name="p_strFamilyCode">返回家庭编号</param>
        /// <returns></returns>
        [AutoComplete]
        private long m_lngGetFamilyCode2(IPrincipal p_objPrincipal, string p_strRegionalism, out string p_strFamilyCode)
        {
            // The family code stays null unless one of the branches below assigns it, and lngRes
            // starts at 0 as the failure value.
            p_strFamilyCode = null;
            long lngRes = 0;
            // The area code must be exactly 11 characters, because the result is that code plus a
            // four-digit suffix, 15 characters in all. Any other length returns 0 before the
            // privilege check.
            if (string.IsNullOrEmpty(p_strRegionalism) || p_strRegionalism.Length != 11)
                return lngRes;
            try
            {
                #region 参数验证
                // This privilege check passes "m_lngInsertFamilyRecord" as the first name
                // argument. A non-positive result is returned without building any code.
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "m_lngInsertFamilyRecord", "m_lngGetFamilyCode2");
                if (lngRes <= 0)
                    return lngRes;
                #endregion

                // MAX on a character column compares text. With equal-length, zero-padded
                // suffixes, text order matches numeric order, so "…0010" sorts after "…0009".
                string strSql = @" select max(f.familycord_chr) from t_cs_familyrecord f
                where f.familycord_chr like ?";

                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new jalmeDor.Base.HRPService.clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter((short)1, out objParams);
                // The area code plus "%" limits the search to family codes that start with that
                // 11-character prefix.
                objParams[0].Value = p_strRegionalism + "%";
                
                DataTable dtmRes = null;
                // This call's return value is not stored. The test below therefore sees lngRes
                // from the privilege check, and the result table is checked directly for null and
                // row count.
                objHRPSvc.lngGetDataTableWithParameters(strSql, out dtmRes, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // An aggregate without GROUP BY returns a single row even when nothing matches, so
                // this branch is the usual path.
                if (lngRes > 0 && dtmRes != null && dtmRes.Rows.Count==1 )
                {
                    // When no code matches, MAX yields a database null. DBNull.ToString() gives an
                    // empty string, which leads to the first-code case below.
                    p_strFamilyCode = dtmRes.Rows[0][0].ToString();
                    if (String.IsNullOrEmpty(p_strFamilyCode))
                    {
                        p_strFamilyCode = p_strRegionalism + "0001";
                    }
                    else
                    {
                        if (p_strFamilyCode.Length == 15)
                        {
                            // Characters 11 to 14 are the numeric suffix. For example, a largest
                            // code of "12345678901" + "0007" gives 7, then 8, so the new code is
                            // "12345678901" + "0008".
                            int intTemp = Convert.ToInt32(p_strFamilyCode.Trim().Substring(11, 4));
                            intTemp = intTemp + 1;
                            p_strFamilyCode = p_strRegionalism + intTemp.ToString("0000");
                        }
                        else
                            p_strFamilyCode = p_strRegionalism + "0001";
                    }
                }
                else
                {
                    // A null table or any row count other than one also falls back to the first
                    // code for the area.
                    p_strFamilyCode = p_strRegionalism + "0001";
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged only. Nothing asks for an abort here, and lngRes keeps the
                // value it had when the exception was thrown.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                // Nulling the parameter affects only this method's local copy of the area code
                // string.
                p_strRegionalism = null;
            }
            // The result is the privilege-check value, and p_strFamilyCode holds the code built by
            // whichever branch ran.
            return lngRes;
        }
    }
}
