/*
 * Reads, adds, edits and soft-deletes three kinds of record: newborn home-visit records, child
 * birth information and child health-check records. It runs as a pooled, transactional COM+
 * middle-tier component. Most public methods first reject empty input, then call the inherited
 * m_lngCheckCallPrivilege and stop when it returns zero or less. They then bind positional
 * parameters through a clsHRPTableService created for that call, and map result rows onto value
 * objects by column name. A row is hidden by setting status_int to 0, and every record getter
 * filters on status_int = 1. Newborn-visit writes can also copy parent details into resident and
 * patient tables, and birth-info and health-check writes append a history row.
 */
using System;
using System.Data;
using jalmeDor;
using jalmeDor.Base.HRPService;
using System.Security.Principal;
using System.EnterpriseServices;

namespace jalmeDor.CommunityModule_MCHServer{
	/// <summary>
	/// 1、检查新生儿家庭访视记录表
	/// 2、获取访视日期列表
	/// 3、通过日期获取访视记录
	/// 4、儿童健康检査记录表
	///   . 新增，修改
	///   . 新增时返回主键
	/// Creation Date： 2006-4-18
	/// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsNewbornHomeVisitRecordServ : Base.MiddleTier.clsMiddleTierBase {
        /// <summary>
        /// 通过个人档案编号获取新生儿家庭访视记录
        /// </summary>
        /// <param name="p_objPrivilege">当前用户</param>
        /// <param name="p_strInhabitantId">个人档案编号</param>
        /// <param name="p_objRecordArr">新生儿家庭访视记录</param>
        /// <returns>大于0：成功 否则：失败</returns>
        /// <date>2006-4-19</date>
        /// <version>1.5.0</version>
        [AutoComplete()]
        public long m_lngGetNewbornHomeVisitRecord(IPrincipal p_objPrivilege,string p_strInhabitantId,
                                                   out jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO[] p_objRecordArr) {
            // The result array starts as null, and callers see null whenever no rows are mapped.
            // That covers empty input, a refused privilege check, a failed query, an empty result,
            // or an exception thrown before the array is built. A successful query with no rows
            // leaves the array null while lngRes keeps the query's code, so the return code alone
            // does not say whether any visit was found.
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty resident code returns 0 at once, before the privilege check and
            // before any database work, so nothing is logged for this case.
            if (string.IsNullOrEmpty(p_strInhabitantId)) {
                return lngRes;
            }

            // Selects every active visit (status_int = 1) for one resident code, which is bound to
            // the single ? marker, in ascending recorddate_dat order. Index 0 of the result is
            // therefore the earliest visit. The reader below fetches columns by name, so this list
            // must keep every column it reads. A column dropped here makes the DataRow indexer
            // throw when that row is mapped.
            string strSQL = @"select t.seqid_int,
                                       t.inhabitantcode_chr,
                                       t.status_int,
                                       t.fathername_vchr,
                                       t.fatherbirth_dat,
                                       t.fatherjobcode_vchr,
                                       t.fatherofficepc_vchr,
                                       t.fatherphone_vchr,
                                       t.mothername_vchr,
                                       t.motherbirth_dat,
                                       t.motherjobcode_vchr,
                                       t.motherofficepc_vchr,
                                       t.motherphone_vchr,
                                       t.bornweeks_vchr,
                                       t.gestationillness_chr,
                                       t.gestationillness_other_vchr,
                                       t.helpatlambingname_vchr,
                                       t.bornstate_int,
                                       t.bornstate_other_vchr,
                                       t.newbornchoke_int,
                                       t.newbornchoked_int,
                                       t.abnormality_int,
                                       t.abnormality_vchr,
                                       t.newbornhearcheck_int,
                                       t.newbornweight_vchr,
                                       t.newbornheight_vchr,
                                       t.feedmode_int,
                                       t.temperature_int,
                                       t.breathingrate_int,
                                       t.pulserate_int,
                                       t.complexion_int,
                                       t.complexion_other_vchr,
                                       t.bregma_h_int,
                                       t.bregma_v_int,
                                       t.bregmadevelopment_int,
                                       t.bregmadevelopmentqt_vchr,
                                       t.eyescheck_int,
                                       t.eyescheck_vchr,
                                       t.limbsactivty_int,
                                       t.limbsactivty_vchr,
                                       t.earscheck_int,
                                       t.earscheck_yc_vchr,
                                       t.neckmasses_int,
                                       t.neckmasses_vchr,
                                       t.nosecheck_int,
                                       t.nosecheck_yc_vchr,
                                       t.skincheck_int,
                                       t.skincheck_qt_vchr,
                                       t.mouth_int,
                                       t.mouth_vchr,
                                       t.anus_int,
                                       t.anus_vchr,
                                       t.heartlung_int,
                                       t.heartlung_vchr,
                                       t.genitalia_int,
                                       t.genitalia_vchr,
                                       t.sinkfattiness_int,
                                       t.sinkfattiness_vchr,
                                       t.vertebralcolumn_int,
                                       t.vertebralcolumn_vchr,
                                       t.umbilicalcord_int,
                                       t.umbilicalcord_vchr,
                                       t.referrals_int,
                                       t.referralsreason_vchr,
                                       t.referralsorganiz_vchr,
                                       t.guide_chr,
                                       t.recorddate_dat,
                                       t.nextaddr_vchr,
                                       t.nextdate_dat,
                                       t.recorddocname_vchr,t.entryperson_vchr,
                                       t.diseasescreening_chr,t.diseasescreeningdescription,
                                       t.retinalscreening,t.retinalscreeningdescription,
                                       t.nowweight_int,t.heartrate_int,
                                       t.othercondition,t.guidance_vchr,
                                       t.familiessignature_vchr
                                  from t_cs_newbornhomevisitrecord t
                                 where t.inhabitantcode_chr = ?
                                   and t.status_int = 1
                                 order by t.recorddate_dat";
            try {
                // The privilege check runs inside the try, so an exception it raises is logged by
                // the catch below instead of escaping. The class and method names passed in
                // identify this entry point to the check. A result of zero or less is handed back
                // unchanged as this method's code.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege,"clsNewbornHomeVisitRecordServ","m_lngGetNewbornHomeVisitRecord");
                if (lngRes <= 0) {
                    return lngRes;
                }
                // The table service is local to this call; the class keeps no fields, so nothing
                // from one caller is held on the pooled object for the next.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // CreateDatabaseParameter is asked for exactly as many parameters as the SQL has ?
                // markers. The markers are positional, so index 0 binds the first ? in the text
                // and the count must match the text.
                objHRPSvc.CreateDatabaseParameter(1,out objParams);
                objParams[0].Value = p_strInhabitantId;
                DataTable recordDt = null;
                // On success the query's result code becomes the method's return value. A code
                // above zero together with a non-null table is taken as success before any row is
                // read.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,out recordDt,objParams);
                if (lngRes > 0 && recordDt != null) {
                    // The array is sized to the row count up front and filled slot by slot, so its
                    // length equals the number of active visits. With zero rows no array is
                    // created and the out parameter stays null.
                    int count = recordDt.Rows.Count;
                    if (count > 0) {
                        p_objRecordArr = new jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO[count];
                        DataRow curRow = null;
                        jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO record = null;
                        for (int i = 0; i < p_objRecordArr.Length; i++) {
                            curRow = recordDt.Rows[i];
                            record = new jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO();
                            // A NULL seqid_int reads as 0. A caller that later deletes by this key
                            // passes that 0 on, and the delete method returns 0 at once for a key
                            // of 0 without touching the table.
                            record.m_lngSEQID = curRow["seqid_int"]!=System.DBNull.Value? System.Convert.ToInt64(curRow["seqid_int"]):0;
                            // Text columns go through ToString() with no DBNull test.
                            // DBNull.ToString() returns an empty string, so a NULL text column
                            // reads back as an empty string, never as null.
                            record.m_strInhabitantCode_chr = curRow["inhabitantcode_chr"].ToString();                          
                            // status_int needs no DBNull guard here because the WHERE clause only
                            // returns rows whose status_int equals 1. The converted value is
                            // therefore 1 for every row read.
                            record.m_intSTATUS_INT = Convert.ToInt32(curRow["status_int"]);                          
                            record.m_strFATHERNAME_VCHR = curRow["fathername_vchr"].ToString();                        
                            // The father's and mother's birth dates, like recorddate_dat and
                            // nextdate_dat further down, are converted with no DBNull test.
                            // Convert.ToDateTime on DBNull throws InvalidCastException, which the
                            // catch below logs, so reading a visit requires these four dates to be
                            // present. The date is assigned as the DateTime that
                            // Convert.ToDateTime returns, whatever the field's name suggests.
                            record.m_strFATHERBIRTH_DAT = Convert.ToDateTime(curRow["fatherbirth_dat"]);                     
                            record.m_strFATHERJOBCODE_VCHR = curRow["fatherjobcode_vchr"].ToString();                      
                            record.m_strFATHEROFFICEPC_VCHR = curRow["fatherofficepc_vchr"].ToString();                      
                            record.m_strFATHERPHONE_VCHR = curRow["fatherphone_vchr"].ToString();                        
                            record.m_strMOTHERNAME_VCHR = curRow["mothername_vchr"].ToString();                       
                            record.m_strMOTHERBIRTH_DAT = Convert.ToDateTime(curRow["motherbirth_dat"]);                      
                            record.m_strMOTHERJOBCODE_VCHR = curRow["motherjobcode_vchr"].ToString();                     
                            record.m_strMOTHEROFFICEPC_VCHR = curRow["motherofficepc_vchr"].ToString();                     
                            record.m_strMOTHERPHONE_VCHR = curRow["motherphone_vchr"].ToString();                       
                            record.m_strBORNWEEKS_VCHR = curRow["bornweeks_vchr"].ToString();                       
                            record.m_strGESTATIONILLNESS_CHR = curRow["gestationillness_chr"].ToString();                    
                            record.m_strGESTATIONILLNESS_OTHER_VCHR = curRow["gestationillness_other_vchr"].ToString();              
                            record.m_strHELPATLAMBINGNAME_VCHR = curRow["helpatlambingname_vchr"].ToString();                  
                            // Coded integer fields read a NULL as 0, so a stored 0 and a missing
                            // value look the same to the caller. The same pattern repeats for each
                            // *_int code below, except where a float or double conversion is used.
                            record.m_intBORNSTATE_INT = curRow["bornstate_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["bornstate_int"]):0;                     
                            record.m_strBORNSTATE_OTHER_VCHR = curRow["bornstate_other_vchr"].ToString();                   
                            record.m_intNEWBORNCHOKE_INT = curRow["newbornchoke_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["newbornchoke_int"]):0;                   
                            record.m_intNEWBORNCHOKED_INT = curRow["newbornchoked_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["newbornchoked_int"]):0;                  
                            record.m_intABNORMALITY_INT = curRow["abnormality_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["abnormality_int"]):0;                     
                            record.m_strABNORMALITY_VCHR = curRow["abnormality_vchr"].ToString();                       
                            record.m_intNEWBORNHEARCHECK_INT = curRow["newbornhearcheck_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["newbornhearcheck_int"]):0;              
                            record.m_strNEWBORNWEIGHT_VCHR = curRow["newbornweight_vchr"].ToString();                      
                            record.m_strNEWBORNHEIGHT_VCHR = curRow["newbornheight_vchr"].ToString();                      
                            record.m_intFEEDMODE_INT = curRow["feedmode_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["feedmode_int"]):0;                         
                            // Temperature is read with Convert.ToSingle, so decimals survive: a
                            // stored 36.8 arrives as 36.8f, and NULL reads as 0.
                            record.m_fltTEMPERATURE_INT = curRow["temperature_int"]!=System.DBNull.Value?Convert.ToSingle(curRow["temperature_int"]):0;                    
                            record.m_intBREATHINGRATE_INT = curRow["breathingrate_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["breathingrate_int"]):0;                  
                            record.m_intPULSERATE_INT = curRow["pulserate_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["pulserate_int"]):0;                       
                            record.m_intCOMPLEXION_INT = curRow["complexion_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["complexion_int"]):0;                      
                            record.m_strCOMPLEXION_OTHER_VCHR = curRow["complexion_other_vchr"].ToString();                  
                            record.m_intBREGMA_H_INT = curRow["bregma_h_int"]!=System.DBNull.Value?Convert.ToDouble(curRow["bregma_h_int"]):0;
                            record.m_intBREGMA_V_INT = curRow["bregma_v_int"]!=System.DBNull.Value?Convert.ToDouble(curRow["bregma_v_int"]):0;
                            record.m_intBREGMADEVELOPMENT_INT = curRow["bregmadevelopment_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["bregmadevelopment_int"]):0;             
                            record.m_strBREGMADEVELOPMENTQT_VCHR = curRow["bregmadevelopmentqt_vchr"].ToString();               
                            
                            record.m_intEYESCHECK_INT = curRow["eyescheck_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["eyescheck_int"]):0;                      
                            // This text column has an explicit DBNull test. It yields the same
                            // empty string that ToString() on DBNull would give, so it behaves
                            // like its neighbours.
                            record.m_strEYESCHECK_VCHR = curRow["eyescheck_vchr"]!=System.DBNull.Value?curRow["eyescheck_vchr"].ToString():"";                  
                            record.m_intLIMBSACTIVTY_INT = curRow["limbsactivty_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["limbsactivty_int"]):0;                 
                            record.m_strLIMBSACTIVTY_VCHR = curRow["limbsactivty_vchr"].ToString();                       
                            record.m_intEARSCHECK_INT = curRow["earscheck_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["earscheck_int"]):0;                       
                            record.m_strEARSCHECK_YC_VCHR = curRow["earscheck_yc_vchr"].ToString();                      
                            record.m_intNECKMASSES_INT = curRow["neckmasses_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["neckmasses_int"]):0;                      
                            record.m_strNECKMASSES_VCHR = curRow["neckmasses_vchr"].ToString();                       
                            record.m_intNOSECHECK_INT = curRow["nosecheck_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["nosecheck_int"]):0;                       
                            record.m_strNOSECHECK_YC_VCHR = curRow["nosecheck_yc_vchr"].ToString();                      
                            record.m_intSKINCHECK_INT = curRow["skincheck_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["skincheck_int"]):0;                       
                            record.m_strSKINCHECK_QT_VCHR = curRow["skincheck_qt_vchr"].ToString();                       
                            record.m_intMOUTH_INT = curRow["mouth_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["mouth_int"]):0;                           
                            record.m_strMOUTH_VCHR = curRow["mouth_vchr"].ToString();                           
                            record.m_intANUS_INT = curRow["anus_int"]!=System.DBNull.Value ? Convert.ToInt32(curRow["anus_int"]):0;                            
                            record.m_strANUS_VCHR = curRow["anus_vchr"].ToString();                            
                            record.m_intHEARTLUNG_INT = curRow["heartlung_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["heartlung_int"]):0;                       
                            record.m_strHEARTLUNG_VCHR = curRow["heartlung_vchr"].ToString();                       
                            record.m_intGENITALIA_INT = curRow["genitalia_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["genitalia_int"]):0;                       
                            record.m_strGENITALIA_VCHR = curRow["genitalia_vchr"].ToString();                       
                            record.m_intSINKFATTINESS_INT = curRow["sinkfattiness_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["sinkfattiness_int"]):0;                 
                            record.m_strSINKFATTINESS_VCHR = curRow["sinkfattiness_vchr"].ToString();                     
                            record.m_intVERTEBRALCOLUMN_INT = curRow["vertebralcolumn_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["vertebralcolumn_int"]):0;              
                            record.m_strVERTEBRALCOLUMN_VCHR = curRow["vertebralcolumn_vchr"].ToString();                   
                            record.m_intUMBILICALCORD_INT = curRow["umbilicalcord_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["umbilicalcord_int"]):0;                  
                            record.m_strUMBILICALCORD_VCHR = curRow["umbilicalcord_vchr"].ToString();                     
                            record.m_intREFERRALS_INT = curRow["referrals_int"]!=System.DBNull.Value?Convert.ToInt32(curRow["referrals_int"]):0;                      
                            record.m_strREFERRALSREASON_VCHR = curRow["referralsreason_vchr"].ToString();                    
                            record.m_strREFERRALSORGANIZ_VCHR = curRow["referralsorganiz_vchr"].ToString();                   
                            // Trim strips leading and trailing whitespace, such as the padding a
                            // fixed-width char column can carry, so these fields hold only the
                            // stored characters. The fields mapped without Trim keep any such
                            // padding.
                            record.m_strGUIDE_CHR = curRow["guide_chr"].ToString().Trim();                           
                            // recorddate_dat keeps its time of day here. The date-list method
                            // formats the same column as yyyy-MM-dd, which drops the time.
                            record.m_dtmRECORDDATE_DAT = Convert.ToDateTime(curRow["recorddate_dat"]);                      
                            record.m_strNEXTADDR_VCHR = curRow["nextaddr_vchr"].ToString();                        
                            record.m_dtmNEXTDATE_DAT = Convert.ToDateTime(curRow["nextdate_dat"]);                      
                            record.m_strRECORDDOCNAME_VCHR = curRow["recorddocname_vchr"].ToString();                    
                            record.m_strEntryPersonName_vchr = curRow["entryperson_vchr"].ToString();
                            record.m_strDISEASESCREENING_CHR = curRow["diseasescreening_chr"].ToString().Trim();
                            record.m_strDISEASESCREENINGDESCRIPTION = curRow["diseasescreeningdescription"].ToString().Trim();
                            record.m_strRETINALSCREENING = curRow["retinalscreening"].ToString().Trim();
                            record.m_strRETINALSCREENINGDESCRIPTION = curRow["retinalscreeningdescription"].ToString().Trim();
                            // nowweight_int is read with Convert.ToInt32, which rounds a
                            // fractional stored number to a whole one before it is assigned to
                            // m_fltNOWWEIGHT_INT. Halves go to the even neighbour, so 3.6 becomes
                            // 4 and 2.5 becomes 2. NULL reads as 0.
                            record.m_fltNOWWEIGHT_INT = curRow["nowweight_int"] != System.DBNull.Value ? Convert.ToInt32(curRow["nowweight_int"]) : 0;
                            record.m_intHEARTRATE_INT = curRow["heartrate_int"] != System.DBNull.Value ? Convert.ToInt32(curRow["heartrate_int"]) : 0;
                            record.m_strOTHERCONDITION = curRow["othercondition"].ToString().Trim();
                            record.m_strGUIDANCE_VCHR = curRow["guidance_vchr"].ToString().Trim();
                            record.m_strFAMILIESSIGNATURE_VCHR = curRow["familiessignature_vchr"].ToString().Trim();
                            // Each VO goes into the slot of its row, so the array keeps the
                            // query's ascending recorddate_dat order.
                            p_objRecordArr[i] = record;
                        }
                    }
                }
            } catch (Exception objEx) {
                // Any exception from the privilege check, the query or the mapping ends here and
                // is only logged. The method then returns whatever lngRes held at that moment. If
                // mapping failed midway, p_objRecordArr stays as it was, which can be an array
                // with trailing null slots.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }finally {
                p_strInhabitantId = null;
            }

            // The returned code follows the convention used throughout this class. Above zero
            // means success, and 0 means the input guard stopped the call. Any other value is
            // passed on from the privilege check or the table service.
            return lngRes;
        }

        /// <summary>
        /// 新增新生儿家庭访视纪录
        /// </summary>
        /// <param name="p_objPrivilege">当前用户</param>
        /// <param name="p_objRecord">新生儿家庭访视纪录</param>
        /// <param name="p_lngSeqId">主键</param>
        /// <returns></returns>
        /// <date>2006-4-12</date>
        /// <version>1.5.1</version>
        [AutoComplete()]
        public long m_lngInsertNewbornHomeVisitRecord(IPrincipal p_objPrivilege,jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO p_objRecord,out long p_lngSeqId, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objFatherInhabitantVO,
                                                    jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objMotherInhabitantVO,bool blnFatherInfo,bool blnMotherInfo,bool blnParentsInfo,jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objInhabitantRecord) {
            // The out key is 0 when the method stops before the sequence call; once it is set, it
            // is kept even if a later step fails.
            p_lngSeqId = 0;
            long lngRes = 0;
            // A null record returns 0 before the privilege check, so no database call is made and
            // nothing is logged.
            if (p_objRecord == null) {
                return lngRes;
            }
            try {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege,"clsNewbornHomeVisitRecordServ","m_lngInsertNewbornHomeVisitRecord");
                if (lngRes <= 0) {
                    return lngRes;
                }
                // Inserts all 80 columns of a visit row in one statement. The VALUES list holds
                // eight groups of ten ? markers, 80 in all, and each marker's position must match
                // the column at the same position. Adding a column therefore means adding a marker
                // and a parameter at the same index, and raising the count passed to
                // CreateDatabaseParameter.
                string strSQL = @"insert into t_cs_newbornhomevisitrecord
                                      (seqid_int,
                                       inhabitantcode_chr,
                                       status_int,
                                       fathername_vchr,
                                       fatherbirth_dat,
                                       fatherjobcode_vchr,
                                       fatherofficepc_vchr,
                                       fatherphone_vchr,
                                       mothername_vchr,
                                       motherbirth_dat,
                                       motherjobcode_vchr,
                                       motherofficepc_vchr,
                                       motherphone_vchr,
                                       bornweeks_vchr,
                                       gestationillness_chr,
                                       gestationillness_other_vchr,
                                       helpatlambingname_vchr,
                                       bornstate_int,
                                       bornstate_other_vchr,
                                       newbornchoke_int,
                                       newbornchoked_int,
                                       abnormality_int,
                                       abnormality_vchr,
                                       newbornhearcheck_int,
                                       newbornweight_vchr,
                                       newbornheight_vchr,
                                       feedmode_int,
                                       temperature_int,
                                       breathingrate_int,
                                       pulserate_int,
                                       complexion_int,
                                       complexion_other_vchr,
                                       bregma_h_int,
                                       bregma_v_int,
                                       bregmadevelopment_int,
                                       bregmadevelopmentqt_vchr,
                                       eyescheck_int,
                                       eyescheck_vchr,
                                       limbsactivty_int,
                                       limbsactivty_vchr,
                                       earscheck_int,
                                       earscheck_yc_vchr,
                                       neckmasses_int,
                                       neckmasses_vchr,
                                       nosecheck_int,
                                       nosecheck_yc_vchr,
                                       skincheck_int,
                                       skincheck_qt_vchr,
                                       mouth_int,
                                       mouth_vchr,
                                       anus_int,
                                       anus_vchr,
                                       heartlung_int,
                                       heartlung_vchr,
                                       genitalia_int,
                                       genitalia_vchr,
                                       sinkfattiness_int,
                                       sinkfattiness_vchr,
                                       vertebralcolumn_int,
                                       vertebralcolumn_vchr,
                                       umbilicalcord_int,
                                       umbilicalcord_vchr,
                                       referrals_int,
                                       referralsreason_vchr,
                                       referralsorganiz_vchr,
                                       guide_chr,
                                       recorddate_dat,
                                       nextaddr_vchr,
                                       nextdate_dat,
                                       recorddocname_vchr,entryperson_vchr,
                                       diseasescreening_chr,diseasescreeningdescription,
                                       retinalscreening, retinalscreeningdescription,
                                       nowweight_int,heartrate_int,
                                       othercondition,guidance_vchr,
                                       familiessignature_vchr)
                                    values
                                      (?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?,
                                       ?,?,?,?,?,?,?,?,?,?)";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                int n = 0;
                // The key comes from the seq_cs_public sequence through m_lngGetSequence, which
                // hands it back as an int. A failed fetch ends the method with that failure code
                // before anything is written.
                lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrivilege,
                    "seq_cs_public", out n);
                if (lngRes <= 0) {
                    return lngRes;
                }
                // The int key is widened to long for the caller and bound as parameter 0 below, so
                // the key returned and the seqid_int stored are the same number.
                p_lngSeqId = n;
                // 80 parameters, indexes 0 to 79, in the same order as the column list above.
                objHRPSvc.CreateDatabaseParameter(80,out objParams);
                objParams[0].Value = n;
                objParams[1].Value = p_objRecord.m_strInhabitantCode_chr;
                // status_int is taken from the caller's record, not fixed to 1. The getters only
                // return rows with status_int = 1, so a visit inserted with any other status is
                // not found by them.
                objParams[2].Value = p_objRecord.m_intSTATUS_INT;
                objParams[3].Value = p_objRecord.m_strFATHERNAME_VCHR;                  
                // The date parameters at indexes 4, 9, 66 and 68 get DbType.DateTime before their
                // value is set, so they bind as dates. The remaining parameters leave the type to
                // the provider's handling of the assigned value.
                objParams[4].DbType = DbType.DateTime; objParams[4].Value = p_objRecord.m_strFATHERBIRTH_DAT;                 
                objParams[5].Value = p_objRecord.m_strFATHERJOBCODE_VCHR;                 
                objParams[6].Value = p_objRecord.m_strFATHEROFFICEPC_VCHR;                 
                objParams[7].Value = p_objRecord.m_strFATHERPHONE_VCHR;                   
                objParams[8].Value = p_objRecord.m_strMOTHERNAME_VCHR;                  
                objParams[9].DbType = DbType.DateTime; objParams[9].Value = p_objRecord.m_strMOTHERBIRTH_DAT;                 
                objParams[10].Value = p_objRecord.m_strMOTHERJOBCODE_VCHR;                
                objParams[11].Value = p_objRecord.m_strMOTHEROFFICEPC_VCHR;                
                objParams[12].Value = p_objRecord.m_strMOTHERPHONE_VCHR;                  
                objParams[13].Value = p_objRecord.m_strBORNWEEKS_VCHR;                  
                objParams[14].Value = p_objRecord.m_strGESTATIONILLNESS_CHR;                
                objParams[15].Value = p_objRecord.m_strGESTATIONILLNESS_OTHER_VCHR;            
                objParams[16].Value = p_objRecord.m_strHELPATLAMBINGNAME_VCHR;                
                objParams[17].Value = p_objRecord.m_intBORNSTATE_INT;                   
                objParams[18].Value = p_objRecord.m_strBORNSTATE_OTHER_VCHR;               
                objParams[19].Value = p_objRecord.m_intNEWBORNCHOKE_INT;                  
                objParams[20].Value = p_objRecord.m_intNEWBORNCHOKED_INT;                 
                objParams[21].Value = p_objRecord.m_intABNORMALITY_INT;                   
                objParams[22].Value = p_objRecord.m_strABNORMALITY_VCHR;                  
                objParams[23].Value = p_objRecord.m_intNEWBORNHEARCHECK_INT;                
                objParams[24].Value = p_objRecord.m_strNEWBORNWEIGHT_VCHR;                
                objParams[25].Value = p_objRecord.m_strNEWBORNHEIGHT_VCHR;                
                objParams[26].Value = p_objRecord.m_intFEEDMODE_INT;                    
                objParams[27].Value = p_objRecord.m_fltTEMPERATURE_INT;                 
                objParams[28].Value = p_objRecord.m_intBREATHINGRATE_INT;                 
                objParams[29].Value = p_objRecord.m_intPULSERATE_INT;                   
                objParams[30].Value = p_objRecord.m_intCOMPLEXION_INT;                  
                objParams[31].Value = p_objRecord.m_strCOMPLEXION_OTHER_VCHR;               
                objParams[32].Value = p_objRecord.m_intBREGMA_H_INT;                    
                objParams[33].Value = p_objRecord.m_intBREGMA_V_INT;                    
                objParams[34].Value = p_objRecord.m_intBREGMADEVELOPMENT_INT;               
                objParams[35].Value = p_objRecord.m_strBREGMADEVELOPMENTQT_VCHR;              
                objParams[36].Value = p_objRecord.m_intEYESCHECK_INT;                   
                objParams[37].Value = p_objRecord.m_strEYESCHECK_VCHR;                  
                objParams[38].Value = p_objRecord.m_intLIMBSACTIVTY_INT;                  
                objParams[39].Value = p_objRecord.m_strLIMBSACTIVTY_VCHR;                 
                objParams[40].Value = p_objRecord.m_intEARSCHECK_INT;                   
                objParams[41].Value = p_objRecord.m_strEARSCHECK_YC_VCHR;                 
                objParams[42].Value = p_objRecord.m_intNECKMASSES_INT;                  
                objParams[43].Value = p_objRecord.m_strNECKMASSES_VCHR;                 
                objParams[44].Value = p_objRecord.m_intNOSECHECK_INT;                   
                objParams[45].Value = p_objRecord.m_strNOSECHECK_YC_VCHR;                 
                objParams[46].Value = p_objRecord.m_intSKINCHECK_INT;                   
                objParams[47].Value = p_objRecord.m_strSKINCHECK_QT_VCHR;                 
                objParams[48].Value = p_objRecord.m_intMOUTH_INT;                     
                objParams[49].Value = p_objRecord.m_strMOUTH_VCHR;                 
                objParams[50].Value = p_objRecord.m_intANUS_INT;                      
                objParams[51].Value = p_objRecord.m_strANUS_VCHR;                     
                objParams[52].Value = p_objRecord.m_intHEARTLUNG_INT;                   
                objParams[53].Value = p_objRecord.m_strHEARTLUNG_VCHR;                  
                objParams[54].Value = p_objRecord.m_intGENITALIA_INT;                   
                objParams[55].Value = p_objRecord.m_strGENITALIA_VCHR;                  
                objParams[56].Value = p_objRecord.m_intSINKFATTINESS_INT;                 
                objParams[57].Value = p_objRecord.m_strSINKFATTINESS_VCHR;                
                objParams[58].Value = p_objRecord.m_intVERTEBRALCOLUMN_INT;                
                objParams[59].Value = p_objRecord.m_strVERTEBRALCOLUMN_VCHR;               
                objParams[60].Value = p_objRecord.m_intUMBILICALCORD_INT;                 
                objParams[61].Value = p_objRecord.m_strUMBILICALCORD_VCHR;                
                objParams[62].Value = p_objRecord.m_intREFERRALS_INT;                   
                objParams[63].Value = p_objRecord.m_strREFERRALSREASON_VCHR;                 
                objParams[64].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;               
                objParams[65].Value = p_objRecord.m_strGUIDE_CHR;                       
                objParams[66].DbType = DbType.DateTime; objParams[66].Value = p_objRecord.m_dtmRECORDDATE_DAT;                
                objParams[67].Value = p_objRecord.m_strNEXTADDR_VCHR;                  
                objParams[68].DbType = DbType.DateTime;objParams[68].Value = p_objRecord.m_dtmNEXTDATE_DAT;                  
                objParams[69].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;                
                objParams[70].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParams[71].Value = p_objRecord.m_strDISEASESCREENING_CHR;
                objParams[72].Value = p_objRecord.m_strDISEASESCREENINGDESCRIPTION;
                objParams[73].Value = p_objRecord.m_strRETINALSCREENING;
                objParams[74].Value = p_objRecord.m_strRETINALSCREENINGDESCRIPTION;
                objParams[75].Value = p_objRecord.m_fltNOWWEIGHT_INT;
                objParams[76].Value = p_objRecord.m_intHEARTRATE_INT;
                objParams[77].Value = p_objRecord.m_strOTHERCONDITION;
                objParams[78].Value = p_objRecord.m_strGUIDANCE_VCHR;
                objParams[79].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                long count = 0;
                // The out count of affected rows is not examined; success is judged on the result
                // code alone. A failure returns before any resident or patient data is touched.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out count,objParams);
                if (lngRes <= 0) {
                    return lngRes;
                }
                // When blnParentsInfo is set, the parents' names from the visit record and their
                // resident codes from the two parent VOs are written onto the child's row in
                // t_cs_inhabitantrecord_new. That row is matched by the child's inhabitant code. A
                // null father VO means only the mother's two columns are set, a null mother VO
                // means only the father's, and with both present all four are set.
                if (blnParentsInfo) {
                    objParams = null;
                    // This branch dereferences the mother VO, so with blnParentsInfo set at least
                    // one parent VO must be non-null. With both null the dereference throws, and
                    // the catch logs it after the visit row has already been inserted.
                    if (p_objFatherInhabitantVO == null) {
                        strSQL = @"update t_cs_inhabitantrecord_new i
                                    set i.mothername_vchr = ?,
                                        i.mothercode_vchr = ?
                                    where i.inhabitantcode_chr = ?";
                        // Three parameters for the three markers: the mother's name from the visit
                        // record, her resident code from her VO, then the child's code for the
                        // WHERE clause.
                        objHRPSvc.CreateDatabaseParameter(3,out objParams);
                        objParams[0].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                        objParams[1].Value = p_objMotherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;
                    } else if (p_objMotherInhabitantVO == null) {
                        strSQL = @"update t_cs_inhabitantrecord_new i
                                    set i.fathername_vchr = ?,
                                        i.fathercode_vchr = ?
                                    where i.inhabitantcode_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(3,out objParams);
                        objParams[0].Value = p_objRecord.m_strFATHERNAME_VCHR;
                        objParams[1].Value = p_objFatherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;
                    } else {
                        strSQL = @"update t_cs_inhabitantrecord_new i
                                    set i.fathername_vchr = ?,
                                        i.fathercode_vchr = ?,
                                        i.mothername_vchr = ?,
                                        i.mothercode_vchr = ?
                                    where i.inhabitantcode_chr = ?";
                        // Five markers here: father name and code, mother name and code, then the
                        // child's code for the WHERE clause.
                        objHRPSvc.CreateDatabaseParameter(5,out objParams);
                        objParams[0].Value = p_objRecord.m_strFATHERNAME_VCHR;
                        objParams[1].Value = p_objFatherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[2].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                        objParams[3].Value = p_objMotherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[4].Value = p_objRecord.m_strInhabitantCode_chr;
                    }
                    // One execute serves whichever branch ran, since each branch leaves its own
                    // SQL in strSQL and its own array in objParams. A failure here returns before
                    // the patient updates.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out count,objParams);
                    if (lngRes <= 0) {
                        return lngRes;
                    }
                }
                // When blnFatherInfo is set, the father's job code, office and phone from the
                // visit record are copied into t_bse_patient. They go into occupation_vchr,
                // employer_vchr and homephone_vchr of the father's patient row.
                if (blnFatherInfo) {
                    string strFatherPatientId = "";
                    // The father's patient id comes from his VO when it carries one. Otherwise it
                    // is looked up through the resident table by the father code stored on
                    // p_objInhabitantRecord, which must then be non-null.
                    if (p_objFatherInhabitantVO == null || string.IsNullOrEmpty(p_objFatherInhabitantVO.m_strPATIENTID_CHR)) {
                        strSQL = @"select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new i
                                    where p.patientid_chr = i.patientid_chr
                                    and i.inhabitantcode_chr = ?";
                        objParams = null;
                        objHRPSvc.CreateDatabaseParameter(1,out objParams);
                        objParams[0].Value = p_objInhabitantRecord.m_strFATHERCODE_VCHR;
                        DataTable dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,out dt,objParams);
                        // The looked-up id is used only when exactly one row comes back. With none
                        // or several, strFatherPatientId stays an empty string and the update
                        // below runs with that value. The lookup's result code is overwritten by
                        // the update, so a failed lookup does not by itself stop the method.
                        if (lngRes > 0 && dt != null && dt.Rows.Count == 1) {
                            strFatherPatientId = dt.Rows[0][0].ToString();
                        }
                    } else {
                        strFatherPatientId = p_objFatherInhabitantVO.m_strPATIENTID_CHR;
                    }
                    // The same UPDATE text serves both parents; only the values bound to its four
                    // markers differ.
                    strSQL = @"update t_bse_patient
                              set occupation_vchr = ?,
                                  employer_vchr = ?,
                                 homephone_vchr = ?
                          where patientid_chr = ?";
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4,out objParams);
                    objParams[0].Value = p_objRecord.m_strFATHERJOBCODE_VCHR;
                    objParams[1].Value = p_objRecord.m_strFATHEROFFICEPC_VCHR;
                    objParams[2].Value = p_objRecord.m_strFATHERPHONE_VCHR;
                    // The WHERE value is the patient id chosen above, so only the patient row with
                    // that id is changed.
                    objParams[3].Value = strFatherPatientId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out count,objParams);
                    if (lngRes <= 0) {
                        return lngRes;
                    }
                }
                // Mother counterpart of the father block. Her patient id comes from her VO or,
                // failing that, from the mother code on p_objInhabitantRecord, with the same
                // exactly-one-row rule.
                if (blnMotherInfo) {
                    string strMotherPatientId = "";
                    if (p_objMotherInhabitantVO == null || string.IsNullOrEmpty(p_objMotherInhabitantVO.m_strPATIENTID_CHR)) {
                        strSQL = @"select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new i
                                    where p.patientid_chr = i.patientid_chr
                                    and i.inhabitantcode_chr = ?";
                        objParams = null;
                        objHRPSvc.CreateDatabaseParameter(1,out objParams);
                        objParams[0].Value = p_objInhabitantRecord.m_strMOTHERCODE_VCHR;
                        DataTable dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,out dt,objParams);
                        if (lngRes > 0 && dt != null && dt.Rows.Count == 1) {
                            strMotherPatientId = dt.Rows[0][0].ToString();
                        }
                    } else {
                        strMotherPatientId = p_objMotherInhabitantVO.m_strPATIENTID_CHR;
                    }
                    strSQL = @"update t_bse_patient
                              set occupation_vchr = ?,
                                  employer_vchr = ?,
                                 homephone_vchr = ?
                          where patientid_chr = ?";
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4,out objParams);
                    objParams[0].Value = p_objRecord.m_strMOTHERJOBCODE_VCHR;
                    objParams[1].Value = p_objRecord.m_strMOTHEROFFICEPC_VCHR;
                    objParams[2].Value = p_objRecord.m_strMOTHERPHONE_VCHR;
                    objParams[3].Value = strMotherPatientId;
                    // This result is not tested. When blnMotherInfo is set it becomes the method's
                    // return value, so the mother's patient update decides the final code.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out count,objParams);
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception objEx) {
                // Exceptions, including one from a missing parent VO or resident record, are
                // logged and swallowed. The returned code is whatever lngRes held before the
                // throw, which is positive once the visit insert has succeeded.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            } finally {
                p_objRecord = null;
            }
            return lngRes;
        }


        /// <summary>
        /// 编辑新生儿家庭访视纪录
        /// </summary>
        /// <param name="p_objPrivilege">当前用户</param>
        /// <param name="p_objRecord">新生儿家庭访视纪录</param>
        /// <returns></returns>
        /// <date>2006-4-12</date>
        /// <version>1.5.1</version>
        [AutoComplete()]
        public long m_lngUpdateNewbornHomeVisitRecord(IPrincipal p_objPrivilege,jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO p_objRecord, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objFatherInhabitantVO,
            jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objMotherInhabitantVO, bool blnFatherInfo, bool blnMotherInfo, bool blnParentsInfo, jalmeDor.CommunitySystemVO.clsInhabitantRecord_VO p_objInhabitantRecord) {
            // Edits one active visit in place. All 80 columns are rewritten from the record,
            // modify_dat is stamped with the database's sysdate, and the same optional parent and
            // patient updates as in the insert follow. There is no out key; the row is identified
            // by p_objRecord.m_lngSEQID.
            long lngRes = 0;
            if (p_objRecord == null) {
                return lngRes;
            }
            try {
                // As in the other methods, the privilege check names this method, and a result of
                // zero or less returns before any SQL runs.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege,"clsNewbornHomeVisitRecordServ","m_lngUpdateNewbornHomeVisitRecord");
                if (lngRes <= 0) {
                    return lngRes;
                }
                // seqid_int is assigned its own value, since parameter 0 and the WHERE parameter
                // at index 80 are both m_lngSEQID, so the key does not change. The WHERE also
                // requires status_int = 1, so a soft-deleted visit is left alone. Because
                // status_int is itself set from the record, an edit carrying status 0 hides the
                // row from the getters just as the delete does.
                string strSQL = @"update t_cs_newbornhomevisitrecord t
                                       set t.seqid_int = ?,
                                           t.inhabitantcode_chr = ?,
                                           t.status_int = ?,
                                           t.fathername_vchr = ?,
                                           t.fatherbirth_dat = ?,
                                           t.fatherjobcode_vchr = ?,
                                           t.fatherofficepc_vchr = ?,
                                           t.fatherphone_vchr = ?,
                                           t.mothername_vchr = ?,
                                           t.motherbirth_dat = ?,
                                           t.motherjobcode_vchr = ?,
                                           t.motherofficepc_vchr = ?,
                                           t.motherphone_vchr = ?,
                                           t.bornweeks_vchr = ?,
                                           t.gestationillness_chr = ?,
                                           t.gestationillness_other_vchr = ?,
                                           t.helpatlambingname_vchr = ?,
                                           t.bornstate_int = ?,
                                           t.bornstate_other_vchr = ?,
                                           t.newbornchoke_int = ?,
                                           t.newbornchoked_int = ?,
                                           t.abnormality_int = ?,
                                           t.abnormality_vchr = ?,
                                           t.newbornhearcheck_int = ?,
                                           t.newbornweight_vchr = ?,
                                           t.newbornheight_vchr = ?,
                                           t.feedmode_int = ?,
                                           t.temperature_int = ?,
                                           t.breathingrate_int = ?,
                                           t.pulserate_int = ?,
                                           t.complexion_int = ?,
                                           t.complexion_other_vchr = ?,
                                           t.bregma_h_int = ?,
                                           t.bregma_v_int = ?,
                                           t.bregmadevelopment_int = ?,
                                           t.bregmadevelopmentqt_vchr = ?,
                                           t.eyescheck_int = ?,
                                           t.eyescheck_vchr = ?,
                                           t.limbsactivty_int = ?,
                                           t.limbsactivty_vchr = ?,
                                           t.earscheck_int = ?,
                                           t.earscheck_yc_vchr = ?,
                                           t.neckmasses_int = ?,
                                           t.neckmasses_vchr = ?,
                                           t.nosecheck_int = ?,
                                           t.nosecheck_yc_vchr = ?,
                                           t.skincheck_int = ?,
                                           t.skincheck_qt_vchr = ?,
                                           t.mouth_int = ?,
                                           t.mouth_vchr = ?,
                                           t.anus_int = ?,
                                           t.anus_vchr = ?,
                                           t.heartlung_int = ?,
                                           t.heartlung_vchr = ?,
                                           t.genitalia_int = ?,
                                           t.genitalia_vchr = ?,
                                           t.sinkfattiness_int = ?,
                                           t.sinkfattiness_vchr = ?,
                                           t.vertebralcolumn_int = ?,
                                           t.vertebralcolumn_vchr = ?,
                                           t.umbilicalcord_int = ?,
                                           t.umbilicalcord_vchr = ?,
                                           t.referrals_int = ?,
                                           t.referralsreason_vchr = ?,
                                           t.referralsorganiz_vchr = ?,
                                           t.guide_chr = ?,
                                           t.recorddate_dat = ?,
                                           t.nextaddr_vchr = ?,
                                           t.nextdate_dat = ?,
                                           t.recorddocname_vchr = ?,
                                           t.entryperson_vchr = ?,
                                           t.diseasescreening_chr = ?,
                                           t.diseasescreeningdescription = ?,
                                           t.retinalscreening = ?,
                                           t.retinalscreeningdescription = ?,
                                           t.nowweight_int = ?,
                                           t.heartrate_int = ?,
                                           t.othercondition = ?,
                                           t.guidance_vchr = ?,
                                           t.familiessignature_vchr = ?,modify_dat = sysdate
                                     where t.seqid_int = ?
                                       and t.status_int = 1";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // 81 parameters: 80 for the SET list in column order, plus one at index 80 for the
                // key in the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(81,out objParams);
                // Index 0 writes the key back into seqid_int unchanged; the same value is bound
                // again at index 80 to select the row.
                objParams[0].Value = p_objRecord.m_lngSEQID;
                objParams[1].Value = p_objRecord.m_strInhabitantCode_chr;
                objParams[2].Value = p_objRecord.m_intSTATUS_INT;
                objParams[3].Value = p_objRecord.m_strFATHERNAME_VCHR;                      
                objParams[4].DbType = DbType.DateTime;objParams[4].Value = p_objRecord.m_strFATHERBIRTH_DAT;                    
                objParams[5].Value = p_objRecord.m_strFATHERJOBCODE_VCHR;                    
                objParams[6].Value = p_objRecord.m_strFATHEROFFICEPC_VCHR;                    
                objParams[7].Value = p_objRecord.m_strFATHERPHONE_VCHR;                      
                objParams[8].Value = p_objRecord.m_strMOTHERNAME_VCHR;                     
                objParams[9].DbType = DbType.DateTime;objParams[9].Value = p_objRecord.m_strMOTHERBIRTH_DAT;                    
                objParams[10].Value = p_objRecord.m_strMOTHERJOBCODE_VCHR;                   
                objParams[11].Value = p_objRecord.m_strMOTHEROFFICEPC_VCHR;                   
                objParams[12].Value = p_objRecord.m_strMOTHERPHONE_VCHR;                     
                objParams[13].Value = p_objRecord.m_strBORNWEEKS_VCHR;                     
                objParams[14].Value = p_objRecord.m_strGESTATIONILLNESS_CHR;                   
                objParams[15].Value = p_objRecord.m_strGESTATIONILLNESS_OTHER_VCHR;               
                objParams[16].Value = p_objRecord.m_strHELPATLAMBINGNAME_VCHR;                   
                objParams[17].Value = p_objRecord.m_intBORNSTATE_INT;                      
                objParams[18].Value = p_objRecord.m_strBORNSTATE_OTHER_VCHR;                  
                objParams[19].Value = p_objRecord.m_intNEWBORNCHOKE_INT;                     
                objParams[20].Value = p_objRecord.m_intNEWBORNCHOKED_INT;                    
                objParams[21].Value = p_objRecord.m_intABNORMALITY_INT;                      
                objParams[22].Value = p_objRecord.m_strABNORMALITY_VCHR;                     
                objParams[23].Value = p_objRecord.m_intNEWBORNHEARCHECK_INT;                   
                objParams[24].Value = p_objRecord.m_strNEWBORNWEIGHT_VCHR;                   
                objParams[25].Value = p_objRecord.m_strNEWBORNHEIGHT_VCHR;                   
                objParams[26].Value = p_objRecord.m_intFEEDMODE_INT;                       
                objParams[27].Value = p_objRecord.m_fltTEMPERATURE_INT;                    
                objParams[28].Value = p_objRecord.m_intBREATHINGRATE_INT;                    
                objParams[29].Value = p_objRecord.m_intPULSERATE_INT;                      
                objParams[30].Value = p_objRecord.m_intCOMPLEXION_INT;                     
                objParams[31].Value = p_objRecord.m_strCOMPLEXION_OTHER_VCHR;                  
                objParams[32].Value = p_objRecord.m_intBREGMA_H_INT;                       
                objParams[33].Value = p_objRecord.m_intBREGMA_V_INT;                       
                objParams[34].Value = p_objRecord.m_intBREGMADEVELOPMENT_INT;                  
                objParams[35].Value = p_objRecord.m_strBREGMADEVELOPMENTQT_VCHR;                 
                objParams[36].Value = p_objRecord.m_intEYESCHECK_INT;                      
                objParams[37].Value = p_objRecord.m_strEYESCHECK_VCHR;                     
                objParams[38].Value = p_objRecord.m_intLIMBSACTIVTY_INT;                     
                objParams[39].Value = p_objRecord.m_strLIMBSACTIVTY_VCHR;                    
                objParams[40].Value = p_objRecord.m_intEARSCHECK_INT;                      
                objParams[41].Value = p_objRecord.m_strEARSCHECK_YC_VCHR;                    
                objParams[42].Value = p_objRecord.m_intNECKMASSES_INT;                     
                objParams[43].Value = p_objRecord.m_strNECKMASSES_VCHR;                    
                objParams[44].Value = p_objRecord.m_intNOSECHECK_INT;                      
                objParams[45].Value = p_objRecord.m_strNOSECHECK_YC_VCHR;                    
                objParams[46].Value = p_objRecord.m_intSKINCHECK_INT;                      
                objParams[47].Value = p_objRecord.m_strSKINCHECK_QT_VCHR;                    
                objParams[48].Value = p_objRecord.m_intMOUTH_INT;                        
                objParams[49].Value = p_objRecord.m_strMOUTH_VCHR;                        
                objParams[50].Value = p_objRecord.m_intANUS_INT;                        
                objParams[51].Value = p_objRecord.m_strANUS_VCHR;                        
                objParams[52].Value = p_objRecord.m_intHEARTLUNG_INT;                      
                objParams[53].Value = p_objRecord.m_strHEARTLUNG_VCHR;                     
                objParams[54].Value = p_objRecord.m_intGENITALIA_INT;                      
                objParams[55].Value = p_objRecord.m_strGENITALIA_VCHR;                     
                objParams[56].Value = p_objRecord.m_intSINKFATTINESS_INT;                    
                objParams[57].Value = p_objRecord.m_strSINKFATTINESS_VCHR;                   
                objParams[58].Value = p_objRecord.m_intVERTEBRALCOLUMN_INT;                   
                objParams[59].Value = p_objRecord.m_strVERTEBRALCOLUMN_VCHR;                  
                objParams[60].Value = p_objRecord.m_intUMBILICALCORD_INT;                    
                objParams[61].Value = p_objRecord.m_strUMBILICALCORD_VCHR;                   
                objParams[62].Value = p_objRecord.m_intREFERRALS_INT;                      
                objParams[63].Value = p_objRecord.m_strREFERRALSREASON_VCHR;                    
                objParams[64].Value = p_objRecord.m_strREFERRALSORGANIZ_VCHR;                  
                objParams[65].Value = p_objRecord.m_strGUIDE_CHR;                          
                objParams[66].DbType = DbType.DateTime; objParams[66].Value = p_objRecord.m_dtmRECORDDATE_DAT;                   
                objParams[67].Value = p_objRecord.m_strNEXTADDR_VCHR;                     
                objParams[68].DbType = DbType.DateTime;objParams[68].Value = p_objRecord.m_dtmNEXTDATE_DAT;                     
                objParams[69].Value = p_objRecord.m_strRECORDDOCNAME_VCHR;                   
                objParams[70].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParams[71].Value = p_objRecord.m_strDISEASESCREENING_CHR;
                objParams[72].Value = p_objRecord.m_strDISEASESCREENINGDESCRIPTION;
                objParams[73].Value = p_objRecord.m_strRETINALSCREENING;
                objParams[74].Value = p_objRecord.m_strRETINALSCREENINGDESCRIPTION;
                objParams[75].Value = p_objRecord.m_fltNOWWEIGHT_INT;
                objParams[76].Value = p_objRecord.m_intHEARTRATE_INT;
                objParams[77].Value = p_objRecord.m_strOTHERCONDITION;
                objParams[78].Value = p_objRecord.m_strGUIDANCE_VCHR;
                objParams[79].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                // The last parameter fills the ? after "where t.seqid_int =", so the edited row is
                // the one whose key the VO carries.
                objParams[80].Value = p_objRecord.m_lngSEQID;
                long lngRowAffected = 0;
                // Only the result code is checked. A count of 0 affected rows, such as for a
                // soft-deleted visit, gets no special handling here, and the parent updates still
                // follow.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRowAffected,objParams);
                if (lngRes <= 0) {
                    return lngRes;
                }
                // Same three-way choice as in the insert: which parent VO is null decides whether
                // the mother's, the father's or both sets of columns are written to the child's
                // resident row. The mother VO is dereferenced in the first branch.
                if (blnParentsInfo) {
                    objParams = null;
                    if (p_objFatherInhabitantVO == null) {
                        strSQL = @"update t_cs_inhabitantrecord_new i
                                    set i.mothername_vchr = ?,
                                        i.mothercode_vchr = ?
                                    where i.inhabitantcode_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(3,out objParams);
                        objParams[0].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                        objParams[1].Value = p_objMotherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;
                    } else if (p_objMotherInhabitantVO == null) {
                        strSQL = @"update t_cs_inhabitantrecord_new i
                                    set i.fathername_vchr = ?,
                                        i.fathercode_vchr = ?
                                    where i.inhabitantcode_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(3,out objParams);
                        objParams[0].Value = p_objRecord.m_strFATHERNAME_VCHR;
                        objParams[1].Value = p_objFatherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[2].Value = p_objRecord.m_strInhabitantCode_chr;
                    } else {
                        strSQL = @"update t_cs_inhabitantrecord_new i
                                    set i.fathername_vchr = ?,
                                        i.fathercode_vchr = ?,
                                        i.mothername_vchr = ?,
                                        i.mothercode_vchr = ?
                                    where i.inhabitantcode_chr = ?";
                        objHRPSvc.CreateDatabaseParameter(5,out objParams);
                        objParams[0].Value = p_objRecord.m_strFATHERNAME_VCHR;
                        objParams[1].Value = p_objFatherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[2].Value = p_objRecord.m_strMOTHERNAME_VCHR;
                        objParams[3].Value = p_objMotherInhabitantVO.m_strINHABITANTCODE_CHR;
                        objParams[4].Value = p_objRecord.m_strInhabitantCode_chr;
                    }
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRowAffected,objParams);
                    if (lngRes <= 0) {
                        return lngRes;
                    }
                }
                // Copies the father's job, office and phone to his patient row. The id is resolved
                // from his VO or, failing that, from the father code on p_objInhabitantRecord,
                // exactly as in the insert.
                if (blnFatherInfo) {
                    string strFatherPatientId = "";
                    if (p_objFatherInhabitantVO == null || string.IsNullOrEmpty(p_objFatherInhabitantVO.m_strPATIENTID_CHR)) {
                        strSQL = @"select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new i
                                    where p.patientid_chr = i.patientid_chr
                                    and i.inhabitantcode_chr = ?";
                        objParams = null;
                        objHRPSvc.CreateDatabaseParameter(1,out objParams);
                        objParams[0].Value = p_objInhabitantRecord.m_strFATHERCODE_VCHR;
                        DataTable dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,out dt,objParams);
                        // Exactly one matching row is required. Otherwise the empty id stays and
                        // the update below runs with it, and the lookup's code is replaced by that
                        // update's code.
                        if (lngRes > 0 && dt != null && dt.Rows.Count == 1) {
                            strFatherPatientId = dt.Rows[0][0].ToString();
                        }
                    } else {
                        strFatherPatientId = p_objFatherInhabitantVO.m_strPATIENTID_CHR;
                    }
                    strSQL = @"update t_bse_patient
                              set occupation_vchr = ?,
                                  employer_vchr = ?,
                                 homephone_vchr = ?
                          where patientid_chr = ?";
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4,out objParams);
                    objParams[0].Value = p_objRecord.m_strFATHERJOBCODE_VCHR;
                    objParams[1].Value = p_objRecord.m_strFATHEROFFICEPC_VCHR;
                    objParams[2].Value = p_objRecord.m_strFATHERPHONE_VCHR;
                    objParams[3].Value = strFatherPatientId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRowAffected,objParams);
                    if (lngRes <= 0) {
                        return lngRes;
                    }
                }
                // Mother counterpart of the block above. Its update result is left unchecked and
                // becomes the returned code when blnMotherInfo is set.
                if (blnMotherInfo) {
                    string strMotherPatientId = "";
                    if (p_objMotherInhabitantVO == null || string.IsNullOrEmpty(p_objMotherInhabitantVO.m_strPATIENTID_CHR)) {
                        strSQL = @"select p.patientid_chr from t_bse_patient p,t_cs_inhabitantrecord_new i
                                    where p.patientid_chr = i.patientid_chr
                                    and i.inhabitantcode_chr = ?";
                        objParams = null;
                        objHRPSvc.CreateDatabaseParameter(1,out objParams);
                        objParams[0].Value = p_objInhabitantRecord.m_strMOTHERCODE_VCHR;
                        DataTable dt = null;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL,out dt,objParams);
                        if (lngRes > 0 && dt != null && dt.Rows.Count == 1) {
                            strMotherPatientId = dt.Rows[0][0].ToString();
                        }
                    } else {
                        strMotherPatientId = p_objMotherInhabitantVO.m_strPATIENTID_CHR;
                    }
                    strSQL = @"update t_bse_patient
                              set occupation_vchr = ?,
                                  employer_vchr = ?,
                                 homephone_vchr = ?
                          where patientid_chr = ?";
                    objParams = null;
                    objHRPSvc.CreateDatabaseParameter(4,out objParams);
                    objParams[0].Value = p_objRecord.m_strMOTHERJOBCODE_VCHR;
                    objParams[1].Value = p_objRecord.m_strMOTHEROFFICEPC_VCHR;
                    objParams[2].Value = p_objRecord.m_strMOTHERPHONE_VCHR;
                    objParams[3].Value = strMotherPatientId;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRowAffected,objParams);
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception objEx) {
                // Logged and swallowed like in the other methods; the caller sees the code lngRes
                // held when the exception occurred.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
            } finally {
                p_objRecord = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除新生儿家庭访视纪录
        /// </summary>
        /// <param name="p_objPrivilege">当前用户</param>
        /// <param name="p_lngSeqId">新生儿家庭访视纪录表的主键</param>
        /// <returns></returns>
        /// <date>2006-4-12</date>
        /// <version>1.5.1</version>
        [AutoComplete()]
        public long m_lngDelNewbornHomeVisitRecord(IPrincipal p_objPrivilege,long p_lngSeqId) {
            // Soft-deletes one visit by key. status_int becomes 0 and modify_dat is stamped, so
            // the getters, which filter on status_int = 1, stop returning it while the row stays
            // in the table.
            long lngRes = 0;
            // A key of 0, which the getters produce for a NULL seqid_int, returns 0 without a
            // privilege check. Negative keys pass this test.
            if (p_lngSeqId == 0) {
                return lngRes;
            }
            try {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrivilege,"clsNewbornHomeVisitRecordServ","m_lngDelNewbornHomeVisitRecord");
                if (lngRes <= 0) {
                    return lngRes;
                }
                // Unlike the child-record deletes, this WHERE has no status_int = 1 term. Deleting
                // an already deleted visit therefore runs again and refreshes its modify_dat.
                string strSQL = @"update t_cs_newbornhomevisitrecord set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2,out objParams);
                // The new status is bound as parameter 0 rather than written into the SQL text;
                // the value 0 is what takes the row out of every status_int = 1 query.
                objParams[0].Value = 0;
                objParams[1].Value = p_lngSeqId;
                long lngRowAffected = 0;
                // The affected-row count is not inspected; the code returned is the table
                // service's result for the statement.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRowAffected,objParams);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception objEx) {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取新生儿家访视屡记录
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_strInhabitantID">个人档案编号</param>
        /// <param name="p_strDateListArr">访视日期列表Arr</param>
        /// <returns></returns>
        /// <version>1.5.0</version>
        [AutoComplete()]
        public long m_lngGetNewBabyVisitDateList(IPrincipal p_objPrincipal, string p_strInhabitantID, out string[] p_strDateListArr) {
            // Lists the active visit dates of one resident as yyyy-MM-dd strings, a form that
            // m_lngGetNewBabyVisitRecordByDate parses back through Convert.ToDateTime. The array
            // stays null on empty input, refusal, failure, or when the resident has no active
            // visit.
            p_strDateListArr = null;
            long lngRes = 0;
            // A null or empty resident code returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID)) {
                return lngRes;
            }
            // Unlike m_lngGetNewbornHomeVisitRecord, this query has no ORDER BY. The dates come
            // back in whatever order the database returns them, not necessarily by date.
            string strSQL = "select recorddate_dat from t_cs_newbornhomevisitrecord\r\n" +
                                "where inhabitantcode_chr = ?\r\n" +
                                      "and status_int = 1";
            try {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal,"clsNewbornHomeVisitRecordServ","m_lngGetNewBabyVisitDateList");
                if (lngRes <= 0) {
                    return lngRes;
                }

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantID;
                // The new DataTable is replaced through the out parameter of the call below, so
                // the table read afterwards is the one the service returns.
                DataTable dt = new DataTable();
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                // The service is disposed before the rows are read. A filled DataTable is
                // disconnected and needs no live service.
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // Both a positive code and at least one row are needed before an array is created;
                // otherwise the out array stays null.
                if (lngRes > 0 && dt.Rows.Count > 0) {
                    p_strDateListArr = new string[dt.Rows.Count];
                    DataRow dr = null;
                    for (int i = 0; i < dt.Rows.Count; i++) {
                        dr = dt.Rows[i];
                        // Each date is turned into text and parsed back with Convert.ToDateTime,
                        // then formatted as yyyy-MM-dd. Both steps use the thread's current
                        // culture, so the round trip holds as long as that culture is the same for
                        // both. The time of day is dropped, so two visits on the same day give two
                        // identical strings, and a visit stored at 10:30 lists only its day.
                        p_strDateListArr[i] = Convert.ToDateTime(dr[0].ToString()).ToString("yyyy-MM-dd");
                    }
                }
            } catch(Exception ex) {
                // An exception is logged; the returned code is what lngRes held, and the array may
                // be partly filled if formatting failed midway.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            }finally {
                p_strInhabitantID = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 通过日期获取新生儿家庭访视纪录
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_strInhabitantID">个人档案编号</param>
        /// <param name="p_strNewBabyVisitDate">新生儿访视日期</param>
        /// <param name="p_objRecord">新生儿家庭访视纪录</param>
        /// <returns></returns>
        /// <version>1.5.0</version>
        [AutoComplete()]
        public long m_lngGetNewBabyVisitRecordByDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strNewBabyVisitDate, out jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO p_objRecord) {
            // Fetches one active visit for a resident on a given date and maps only the first row
            // returned. p_objRecord stays null when nothing matches, on empty input, on refusal,
            // or when the query fails.
            p_objRecord = null;
            long res = 0;
            // Both the resident code and the date text are required; either one null or empty
            // returns 0 with no privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strNewBabyVisitDate)) {
                return res;
            }
            // Same column list as the by-resident query, which the mapping below reads by name,
            // with an added equality test on recorddate_dat.
            string strSQL = @"select t.seqid_int,
                                       t.inhabitantcode_chr,
                                       t.status_int,
                                       t.fathername_vchr,
                                       t.fatherbirth_dat,
                                       t.fatherjobcode_vchr,
                                       t.fatherofficepc_vchr,
                                       t.fatherphone_vchr,
                                       t.mothername_vchr,
                                       t.motherbirth_dat,
                                       t.motherjobcode_vchr,
                                       t.motherofficepc_vchr,
                                       t.motherphone_vchr,
                                       t.bornweeks_vchr,
                                       t.gestationillness_chr,
                                       t.gestationillness_other_vchr,
                                       t.helpatlambingname_vchr,
                                       t.bornstate_int,
                                       t.bornstate_other_vchr,
                                       t.newbornchoke_int,
                                       t.newbornchoked_int,
                                       t.abnormality_int,
                                       t.abnormality_vchr,
                                       t.newbornhearcheck_int,
                                       t.newbornweight_vchr,
                                       t.newbornheight_vchr,
                                       t.feedmode_int,
                                       t.temperature_int,
                                       t.breathingrate_int,
                                       t.pulserate_int,
                                       t.complexion_int,
                                       t.complexion_other_vchr,
                                       t.bregma_h_int,
                                       t.bregma_v_int,
                                       t.bregmadevelopment_int,
                                       t.bregmadevelopmentqt_vchr,
                                       t.eyescheck_int,
                                       t.eyescheck_vchr,
                                       t.limbsactivty_int,
                                       t.limbsactivty_vchr,
                                       t.earscheck_int,
                                       t.earscheck_yc_vchr,
                                       t.neckmasses_int,
                                       t.neckmasses_vchr,
                                       t.nosecheck_int,
                                       t.nosecheck_yc_vchr,
                                       t.skincheck_int,
                                       t.skincheck_qt_vchr,
                                       t.mouth_int,
                                       t.mouth_vchr,
                                       t.anus_int,
                                       t.anus_vchr,
                                       t.heartlung_int,
                                       t.heartlung_vchr,
                                       t.genitalia_int,
                                       t.genitalia_vchr,
                                       t.sinkfattiness_int,
                                       t.sinkfattiness_vchr,
                                       t.vertebralcolumn_int,
                                       t.vertebralcolumn_vchr,
                                       t.umbilicalcord_int,
                                       t.umbilicalcord_vchr,
                                       t.referrals_int,
                                       t.referralsreason_vchr,
                                       t.referralsorganiz_vchr,
                                       t.guide_chr,
                                       t.recorddate_dat,
                                       t.nextaddr_vchr,
                                       t.nextdate_dat,
                                       t.recorddocname_vchr,t.entryperson_vchr,
                                       t.diseasescreening_chr,t.diseasescreeningdescription,
                                       t.retinalscreening,t.retinalscreeningdescription,
                                       t.nowweight_int,t.heartrate_int,
                                       t.othercondition,t.guidance_vchr,t.familiessignature_vchr
                                  from t_cs_newbornhomevisitrecord t
                                 where t.inhabitantcode_chr = ? and t.recorddate_dat = ?
                                   and t.status_int = 1";
            try {
                res = this.m_lngCheckCallPrivilege(p_objPrincipal,"clsNewbornHomeVisitRecordServ","m_lngGetNewBabyVisitRecordByDate");
                if (res <= 0) {
                    return res;
                }
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two positional parameters: the resident code first, then the date, matching the
                // order of the two ? markers.
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_strInhabitantID;
                // DbType is set before the value so the date binds as a DateTime, not as text.
                objParams[1].DbType = DbType.DateTime;
                // The date text is parsed with the current culture, so a yyyy-MM-dd string from
                // m_lngGetNewBabyVisitDateList parses to midnight of that day. The WHERE equality
                // then matches only rows whose stored recorddate_dat is exactly that midnight
                // value; a visit stored with a time of day is not found by this date. Text that
                // cannot be parsed throws FormatException, which the catch below logs.
                objParams[1].Value = Convert.ToDateTime(p_strNewBabyVisitDate);
                DataTable dt = new DataTable();
                res = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dt, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // Only dt.Rows[0] is used. With several active visits on the same date, the one
                // mapped is whichever the database returns first, as the query has no ORDER BY.
                if (res > 0 && dt.Rows.Count > 0) {
                    p_objRecord = new jalmeDor.CommunitySystemVO.clsNewbornHomeVisitRecord_VO();
                    DataRow dr = dt.Rows[0];
                    // The mapping repeats the one in m_lngGetNewbornHomeVisitRecord field for
                    // field, with the same NULL defaults. A change to one needs the same change in
                    // the other for both readers to return the same VO.
                    p_objRecord.m_lngSEQID = dr["seqid_int"] != System.DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;                     
                    p_objRecord.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();                      
                    p_objRecord.m_intSTATUS_INT = Convert.ToInt32(dr["status_int"]);                      
                    p_objRecord.m_strFATHERNAME_VCHR = dr["fathername_vchr"].ToString();                    
                    // As in the list reader, the four date columns have no DBNull test. A NULL
                    // date throws InvalidCastException, which is logged, and p_objRecord is then
                    // left as a partly filled object rather than null.
                    p_objRecord.m_strFATHERBIRTH_DAT = Convert.ToDateTime(dr["fatherbirth_dat"]);                  
                    p_objRecord.m_strFATHERJOBCODE_VCHR = dr["fatherjobcode_vchr"].ToString();                   
                    p_objRecord.m_strFATHEROFFICEPC_VCHR = dr["fatherofficepc_vchr"].ToString();                   
                    p_objRecord.m_strFATHERPHONE_VCHR = dr["fatherphone_vchr"].ToString();                     
                    p_objRecord.m_strMOTHERNAME_VCHR = dr["mothername_vchr"].ToString();                    
                    p_objRecord.m_strMOTHERBIRTH_DAT = Convert.ToDateTime(dr["motherbirth_dat"]);                  
                    p_objRecord.m_strMOTHERJOBCODE_VCHR = dr["motherjobcode_vchr"].ToString();                   
                    p_objRecord.m_strMOTHEROFFICEPC_VCHR = dr["motherofficepc_vchr"].ToString();                   
                    p_objRecord.m_strMOTHERPHONE_VCHR = dr["motherphone_vchr"].ToString();                     
                    p_objRecord.m_strBORNWEEKS_VCHR = dr["bornweeks_vchr"].ToString();                     
                    p_objRecord.m_strGESTATIONILLNESS_CHR = dr["gestationillness_chr"].ToString();                 
                    p_objRecord.m_strGESTATIONILLNESS_OTHER_VCHR = dr["gestationillness_other_vchr"].ToString();             
                    p_objRecord.m_strHELPATLAMBINGNAME_VCHR = dr["helpatlambingname_vchr"].ToString();                
                    p_objRecord.m_intBORNSTATE_INT = dr["bornstate_int"]!=System.DBNull.Value?Convert.ToInt32(dr["bornstate_int"]):0;                   
                    p_objRecord.m_strBORNSTATE_OTHER_VCHR = dr["bornstate_other_vchr"].ToString();                 
                    p_objRecord.m_intNEWBORNCHOKE_INT = dr["newbornchoke_int"]!=System.DBNull.Value?Convert.ToInt32(dr["newbornchoke_int"]):0;                 
                    p_objRecord.m_intNEWBORNCHOKED_INT = dr["newbornchoked_int"]!=System.DBNull.Value?Convert.ToInt32(dr["newbornchoked_int"]):0;                
                    p_objRecord.m_intABNORMALITY_INT = dr["abnormality_int"]!=System.DBNull.Value?Convert.ToInt32(dr["abnormality_int"]):0;                   
                    p_objRecord.m_strABNORMALITY_VCHR = dr["abnormality_vchr"].ToString();                     
                    p_objRecord.m_intNEWBORNHEARCHECK_INT = dr["newbornhearcheck_int"]!=System.DBNull.Value?Convert.ToInt32(dr["newbornhearcheck_int"]):0;            
                    p_objRecord.m_strNEWBORNWEIGHT_VCHR = dr["newbornweight_vchr"].ToString();                     
                    p_objRecord.m_strNEWBORNHEIGHT_VCHR = dr["newbornheight_vchr"].ToString();                     
                    p_objRecord.m_intFEEDMODE_INT = dr["feedmode_int"]!=System.DBNull.Value?Convert.ToInt32(dr["feedmode_int"]):0;                       
                    p_objRecord.m_fltTEMPERATURE_INT = dr["temperature_int"]!=System.DBNull.Value?Convert.ToSingle(dr["temperature_int"]):0;                  
                    p_objRecord.m_intBREATHINGRATE_INT = dr["breathingrate_int"]!=System.DBNull.Value?Convert.ToInt32(dr["breathingrate_int"]):0;                
                    p_objRecord.m_intPULSERATE_INT = dr["pulserate_int"]!=System.DBNull.Value?Convert.ToInt32(dr["pulserate_int"]):0;                     
                    p_objRecord.m_intCOMPLEXION_INT = dr["complexion_int"]!=System.DBNull.Value?Convert.ToInt32(dr["complexion_int"]):0;                    
                    p_objRecord.m_strCOMPLEXION_OTHER_VCHR = dr["complexion_other_vchr"].ToString();                 
                    p_objRecord.m_intBREGMA_H_INT = dr["bregma_h_int"]!=System.DBNull.Value?Convert.ToDouble(dr["bregma_h_int"]):0;
                    p_objRecord.m_intBREGMA_V_INT = dr["bregma_v_int"]!=System.DBNull.Value?Convert.ToDouble(dr["bregma_v_int"]):0;
                    p_objRecord.m_intBREGMADEVELOPMENT_INT = dr["bregmadevelopment_int"]!=System.DBNull.Value?Convert.ToInt32(dr["bregmadevelopment_int"]):0;            
                    p_objRecord.m_strBREGMADEVELOPMENTQT_VCHR = dr["bregmadevelopmentqt_vchr"].ToString();              
                    p_objRecord.m_intEYESCHECK_INT = dr["eyescheck_int"]!=System.DBNull.Value?Convert.ToInt32(dr["eyescheck_int"]):0;                     
                    p_objRecord.m_strEYESCHECK_VCHR = dr["eyescheck_vchr"]!=System.DBNull.Value?dr["eyescheck_vchr"].ToString():"";                 
                    p_objRecord.m_intLIMBSACTIVTY_INT = dr["limbsactivty_int"]!=System.DBNull.Value?Convert.ToInt32(dr["limbsactivty_int"]):0;                
                    p_objRecord.m_strLIMBSACTIVTY_VCHR = dr["limbsactivty_vchr"].ToString();                     
                    p_objRecord.m_intEARSCHECK_INT = dr["earscheck_int"]!=System.DBNull.Value?Convert.ToInt32(dr["earscheck_int"]):0;                      
                    p_objRecord.m_strEARSCHECK_YC_VCHR = dr["earscheck_yc_vchr"].ToString();                     
                    p_objRecord.m_intNECKMASSES_INT = dr["neckmasses_int"]!=System.DBNull.Value?Convert.ToInt32(dr["neckmasses_int"]):0;                     
                    p_objRecord.m_strNECKMASSES_VCHR = dr["neckmasses_vchr"].ToString();                      
                    p_objRecord.m_intNOSECHECK_INT = dr["nosecheck_int"]!=System.DBNull.Value?Convert.ToInt32(dr["nosecheck_int"]):0;                      
                    p_objRecord.m_strNOSECHECK_YC_VCHR = dr["nosecheck_yc_vchr"].ToString();                     
                    p_objRecord.m_intSKINCHECK_INT = dr["skincheck_int"]!=System.DBNull.Value?Convert.ToInt32(dr["skincheck_int"]):0;                      
                    p_objRecord.m_strSKINCHECK_QT_VCHR = dr["skincheck_qt_vchr"].ToString();                      
                    p_objRecord.m_intMOUTH_INT = dr["mouth_int"]!=System.DBNull.Value?Convert.ToInt32(dr["mouth_int"]):0;                          
                    p_objRecord.m_strMOUTH_VCHR = dr["mouth_vchr"].ToString();                          
                    p_objRecord.m_intANUS_INT = dr["anus_int"]!=System.DBNull.Value?Convert.ToInt32(dr["anus_int"]):0;                           
                    p_objRecord.m_strANUS_VCHR = dr["anus_vchr"].ToString();                           
                    p_objRecord.m_intHEARTLUNG_INT = dr["heartlung_int"]!=System.DBNull.Value?Convert.ToInt32(dr["heartlung_int"]):0;                      
                    p_objRecord.m_strHEARTLUNG_VCHR = dr["heartlung_vchr"].ToString();                      
                    p_objRecord.m_intGENITALIA_INT = dr["genitalia_int"]!=System.DBNull.Value?Convert.ToInt32(dr["genitalia_int"]):0;                      
                    p_objRecord.m_strGENITALIA_VCHR = dr["genitalia_vchr"].ToString();                      
                    p_objRecord.m_intSINKFATTINESS_INT = dr["sinkfattiness_int"]!=System.DBNull.Value?Convert.ToInt32(dr["sinkfattiness_int"]):0;                
                    p_objRecord.m_strSINKFATTINESS_VCHR = dr["sinkfattiness_vchr"].ToString();                    
                    p_objRecord.m_intVERTEBRALCOLUMN_INT = dr["vertebralcolumn_int"]!=System.DBNull.Value?Convert.ToInt32(dr["vertebralcolumn_int"]):0;               
                    p_objRecord.m_strVERTEBRALCOLUMN_VCHR = dr["vertebralcolumn_vchr"].ToString();                  
                    p_objRecord.m_intUMBILICALCORD_INT = dr["umbilicalcord_int"]!=System.DBNull.Value?Convert.ToInt32(dr["umbilicalcord_int"]):0;                 
                    p_objRecord.m_strUMBILICALCORD_VCHR = dr["umbilicalcord_vchr"].ToString();                    
                    p_objRecord.m_intREFERRALS_INT = dr["referrals_int"]!=System.DBNull.Value?Convert.ToInt32(dr["referrals_int"]):0;                     
                    p_objRecord.m_strREFERRALSREASON_VCHR = dr["referralsreason_vchr"].ToString();                   
                    p_objRecord.m_strREFERRALSORGANIZ_VCHR = dr["referralsorganiz_vchr"].ToString();                  
                    p_objRecord.m_strGUIDE_CHR = dr["guide_chr"].ToString().Trim();                          
                    p_objRecord.m_dtmRECORDDATE_DAT = Convert.ToDateTime(dr["recorddate_dat"]);                     
                    p_objRecord.m_strNEXTADDR_VCHR = dr["nextaddr_vchr"].ToString();                       
                    p_objRecord.m_dtmNEXTDATE_DAT = Convert.ToDateTime(dr["nextdate_dat"]);                     
                    p_objRecord.m_strRECORDDOCNAME_VCHR = dr["recorddocname_vchr"].ToString();                   
                    p_objRecord.m_strEntryPersonName_vchr = dr["entryperson_vchr"].ToString();
                    p_objRecord.m_strDISEASESCREENING_CHR = dr["diseasescreening_chr"].ToString().Trim();
                    p_objRecord.m_strDISEASESCREENINGDESCRIPTION = dr["diseasescreeningdescription"].ToString().Trim();
                    p_objRecord.m_strRETINALSCREENING = dr["retinalscreening"].ToString().Trim();
                    p_objRecord.m_strRETINALSCREENINGDESCRIPTION = dr["retinalscreeningdescription"].ToString().Trim();
                    p_objRecord.m_fltNOWWEIGHT_INT = dr["nowweight_int"] != System.DBNull.Value ? Convert.ToInt32(dr["nowweight_int"]) : 0;
                    p_objRecord.m_intHEARTRATE_INT = dr["heartrate_int"] != System.DBNull.Value ? Convert.ToInt32(dr["heartrate_int"]) : 0;
                    p_objRecord.m_strOTHERCONDITION = dr["othercondition"].ToString().Trim();
                    p_objRecord.m_strGUIDANCE_VCHR = dr["guidance_vchr"].ToString().Trim();
                    p_objRecord.m_strFAMILIESSIGNATURE_VCHR = dr["familiessignature_vchr"].ToString().Trim();                  
                }
            } catch (Exception ex) {
                // On an exception the returned code is what res held before it. That is the
                // privilege code if parsing the date failed, or the query's code if mapping
                // failed.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
            } finally {
                p_strInhabitantID = null;
                p_strNewBabyVisitDate = null;
            }
            return res;
        }
        #region 宝宝健康档案
        /// <summary>
        /// 维护宝宝基本信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_objRecord">实体类</param>
        /// <returns>大于零 成功 小于见</returns>
        /// <date>2008-4-26</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngAddChildrenBirthInfo(IPrincipal p_objPrincipal,jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objRecord, out long p_lngSeqID) {
            // Adds a child birth-information row and a matching history row under one new key,
            // returned through p_lngSeqID. The key is 0 when the method stops before the sequence
            // call.
            long res = 0;
            p_lngSeqID = 0;
            // A null record returns 0 before the privilege check.
            if (p_objRecord == null) {
                return res;
            }
            // Here the privilege check runs outside the try block, so an exception from it is not
            // caught by this method's handler.
            res =this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngAddChildrenBirthInfo");
            if (res <= 0) {
                return res;
            }
            // 28 columns and 28 markers, bound by position from parameters 0 to 27.
            string strSQL = @"insert into t_cs_childrenbirthinfo(seqid_int,
                                            inhabitantcode_vchr,
                                            status_int,
                                            hkcounty_vchr,
                                            hktown_vchr,
                                            hkvillage_vchr,
                                            nurserygardenname_vchr,
                                            birthhjalriria_vchr,
                                            fathername_vchr,
                                            fatherage_int,
                                            mothername_vchr,
                                            motherage_int,
                                            gravidity_int,
                                            parity_int,
                                            gestationalweeks_int,
                                            deliverymethod_chr,
                                            birhweight_int,
                                            birhheight_int,
                                            birhhighriskfactor_chr,
                                            apgarscorefj_chr,
                                            apgarscore_int,
                                            leftearoae_vchr,
                                            leftearaabr_vchr,
                                            rightearoae_vchr,
                                            rightearaabr_vchr,
                                            neonataldisease_chr,
                                            neonataldiseaseqk_vchr,
                                            midwiferyhjalriria_vchr)
                                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            clsHRPTableService objHRPSvc = null;
            try {
                // The key comes from the seq_cs_childrenhealthmanage sequence, the same one
                // m_lngAddChildHealthCheckRecord uses. It is written straight into the out
                // parameter.
                res = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,
                    "seq_cs_childrenhealthmanage", out p_lngSeqID);
                // A failed fetch, or a key of zero or less, ends the call before anything is
                // written. The code returned is res as the sequence call left it.
                if (res <= 0||p_lngSeqID<=0) {
                    return res;
                }
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(28, out objParams);
                objParams[0].Value = p_lngSeqID;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                // status_int comes from the record. The getter and the edit and delete statements
                // only match rows with status_int = 1.
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].Value = p_objRecord.m_strHKCounty_vchr;
                objParams[4].Value = p_objRecord.m_strHKTown_vchr;
                objParams[5].Value = p_objRecord.m_strHKVillage_vchr;
                objParams[6].Value = p_objRecord.m_strNurserygardenName_vchr;
                objParams[7].Value = p_objRecord.m_strBirthhjalriria_vchr;
                objParams[8].Value = p_objRecord.m_strFathername_vchr;
                // Fields named like m_strFatherage_int are bound as the VO holds them.
                // m_lngGetChildrenBirthInfo reads these columns back as trimmed text, so a stored
                // 30 returns as the string "30".
                objParams[9].Value = p_objRecord.m_strFatherage_int;
                objParams[10].Value = p_objRecord.m_strMothername_vchr;
                objParams[11].Value = p_objRecord.m_strMotherage_int;
                objParams[12].Value = p_objRecord.m_strGravidity_int;
                objParams[13].Value = p_objRecord.m_strParity_int;
                objParams[14].Value = p_objRecord.m_strGestationalweeks_int;
                objParams[15].Value = p_objRecord.m_strDeliverymethod_chr;
                objParams[16].Value = p_objRecord.m_strBirhweight_int;
                objParams[17].Value = p_objRecord.m_strBirhheight_int;
                objParams[18].Value = p_objRecord.m_strBirhhighriskfactor_chr;
                objParams[19].Value = p_objRecord.m_strApgarScoreFJ_chr;
                objParams[20].Value = p_objRecord.m_srApgarscore_int;
                objParams[21].Value = p_objRecord.m_strLeftearoae_vchr;
                objParams[22].Value = p_objRecord.m_strLeftearaabr_vchr;
                objParams[23].Value = p_objRecord.m_strRightearoae_vchr;
                objParams[24].Value = p_objRecord.m_strRightearaabr_vchr;
                objParams[25].Value = p_objRecord.m_strNeonataldisease_chr;
                objParams[26].Value = p_objRecord.m_strNeonataldiseaseqk_vchr;
                objParams[27].Value = p_objRecord.m_strMidwiferyhjalriria_vchr;
                // The affected-row count starts at -1 and is not examined; only the result code
                // decides whether the history insert follows.
                long lngRowAffected = -1;
                res = objHRPSvc.lngExecuteParameterSQL(strSQL,out lngRowAffected,objParams);
                // If the main insert fails, no history row is written and its failure code is
                // returned.
                if (res <= 0) {
                    return res;
                }

                // The history row copies all 28 values under the same key. It adds operatorid_chr
                // from the record and operatedate_dat, which the SQL sets to the database's
                // sysdate, so the statement has 30 columns but 29 markers.
                strSQL = @"insert into t_cs_childbirthinfo_history(seqid_int,
                                            inhabitantcode_vchr,
                                            status_int,
                                            hkcounty_vchr,
                                            hktown_vchr,
                                            hkvillage_vchr,
                                            nurserygardenname_vchr,
                                            birthhjalriria_vchr,
                                            fathername_vchr,
                                            fatherage_int,
                                            mothername_vchr,
                                            motherage_int,
                                            gravidity_int,
                                            parity_int,
                                            gestationalweeks_int,
                                            deliverymethod_chr,
                                            birhweight_int,
                                            birhheight_int,
                                            birhhighriskfactor_chr,
                                            apgarscorefj_chr,
                                            apgarscore_int,
                                            leftearoae_vchr,
                                            leftearaabr_vchr,
                                            rightearoae_vchr,
                                            rightearaabr_vchr,
                                            neonataldisease_chr,
                                            neonataldiseaseqk_vchr,
                                            midwiferyhjalriria_vchr,
                                            operatorid_chr,
                                            operatedate_dat)
                                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";
                objParams = null;
                // 29 parameters: indexes 0 to 27 repeat the main insert's values in the same
                // order, and index 28 is the operator id.
                objHRPSvc.CreateDatabaseParameter(29, out objParams);
                objParams[0].Value = p_lngSeqID;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].Value = p_objRecord.m_strHKCounty_vchr;
                objParams[4].Value = p_objRecord.m_strHKTown_vchr;
                objParams[5].Value = p_objRecord.m_strHKVillage_vchr;
                objParams[6].Value = p_objRecord.m_strNurserygardenName_vchr;
                objParams[7].Value = p_objRecord.m_strBirthhjalriria_vchr;
                objParams[8].Value = p_objRecord.m_strFathername_vchr;
                objParams[9].Value = p_objRecord.m_strFatherage_int;
                objParams[10].Value = p_objRecord.m_strMothername_vchr;
                objParams[11].Value = p_objRecord.m_strMotherage_int;
                objParams[12].Value = p_objRecord.m_strGravidity_int;
                objParams[13].Value = p_objRecord.m_strParity_int;
                objParams[14].Value = p_objRecord.m_strGestationalweeks_int;
                objParams[15].Value = p_objRecord.m_strDeliverymethod_chr;
                objParams[16].Value = p_objRecord.m_strBirhweight_int;
                objParams[17].Value = p_objRecord.m_strBirhheight_int;
                objParams[18].Value = p_objRecord.m_strBirhhighriskfactor_chr;
                objParams[19].Value = p_objRecord.m_strApgarScoreFJ_chr;
                objParams[20].Value = p_objRecord.m_srApgarscore_int;
                objParams[21].Value = p_objRecord.m_strLeftearoae_vchr;
                objParams[22].Value = p_objRecord.m_strLeftearaabr_vchr;
                objParams[23].Value = p_objRecord.m_strRightearoae_vchr;
                objParams[24].Value = p_objRecord.m_strRightearaabr_vchr;
                objParams[25].Value = p_objRecord.m_strNeonataldisease_chr;
                objParams[26].Value = p_objRecord.m_strNeonataldiseaseqk_vchr;
                objParams[27].Value = p_objRecord.m_strMidwiferyhjalriria_vchr;
                objParams[28].Value = p_objRecord.m_strOperatorid_chr;
                // The history insert's code becomes the method's result. A successful main insert
                // followed by a failed history insert is therefore reported with the history
                // insert's code.
                res = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception ex) {
                // An exception is logged and swallowed. The returned code is what res held before
                // it, and p_lngSeqID keeps any key already fetched.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            }finally {
                p_objRecord = null;
            }
            return res;
        }

        /// <summary>
        /// 添加儿童健康检查记录  
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_objRecord">新生儿家庭访视记录实体类</param>
        /// <param name="p_lngSeqID">返回新生儿家庭访视记录的主键</param>
        /// <returns>大于0：成功 否则：失败</returns>
        /// <date>2008-4-26</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngAddChildHealthCheckRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objRecord, out long p_lngSeqID) {
            // Adds a child health-check row plus a history row under one new key, returned through
            // p_lngSeqID. The key comes from the same sequence as birth information.
            long res = 0;
            p_lngSeqID = 0;
            if (p_objRecord == null) {
                return res;
            }
            // The privilege check runs before the try, as in the birth-info insert, so an
            // exception from it is not logged here.
            res = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngAddChildHealthCheckRecord");
            if (res <= 0) {
                return res;
            }
            // 38 columns and 38 markers. checkdate_dat is the only parameter given an explicit
            // DateTime type.
            string strSQL = @"insert into t_cs_childhealthcheckrecord(seqid_int,
                                                inhabitantcode_vchr,
                                                status_int,
                                                checkdate_dat,
                                                monthoryear_vchr,
                                                weight_int,
                                                weightevaluation_vchr,
                                                height_int,
                                                heightevaluation_vchr,
                                                headcircumference_int,
                                                fonticulus_int,
                                                deram_vchr,
                                                eye_vchr,
                                                ear_vchr,
                                                nose_vchr,
                                                ybt_vchr,
                                                yyc_vchr,
                                                toothdecay1_vchr,
                                                toothdecay2_vchr,
                                                toothdecay3_vchr,
                                                toothdecay4_vchr,
                                                heart_vchr,
                                                lungs_vchr,
                                                liverspleen_vchr,
                                                limb_vchr,
                                                externalgentialorgans_vchr,
                                                hernia_vchr,
                                                lvision_int,
                                                rvision_int,
                                                hearingscreeningleft_vchr,
                                                hearingscreeningright_vchr,
                                                hemachrome_int,
                                                transaminase_vchr,
                                                other_vchr,
                                                diagnosis_vchr,
                                                guidance_vchr,
                                                doctorid_chr,
                                                weakchildrensign_chr)
                                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            clsHRPTableService objHRPSvc = null;
            try {
                // Same seq_cs_childrenhealthmanage sequence as m_lngAddChildrenBirthInfo, so keys
                // for both tables are drawn from one sequence.
                res = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal,
                    "seq_cs_childrenhealthmanage", out p_lngSeqID);
                // A failed fetch or a key of zero or less returns before any insert, with the
                // sequence call's code.
                if (res <= 0 || p_lngSeqID <= 0) {
                    return res;
                }
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(38, out objParams);
                objParams[0].Value = p_lngSeqID;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                // DbType is set before the value so the check date binds as a DateTime.
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmCheckdate_dat;
                objParams[4].Value = p_objRecord.m_strMonthoryear_vchr;
                // Measurement fields whose names end in _int are bound as the VO holds them.
                // m_lngGetChildHealthCheckRecord reads these columns back as trimmed strings.
                objParams[5].Value = p_objRecord.m_strWeight_int;
                objParams[6].Value = p_objRecord.m_strWeightevaluation_vchr;
                objParams[7].Value = p_objRecord.m_strHeight_int;
                objParams[8].Value = p_objRecord.m_strHeightevaluation_vchr;
                objParams[9].Value = p_objRecord.m_strHeadcircumference_int;
                objParams[10].Value = p_objRecord.m_strFonticulus_int;
                objParams[11].Value = p_objRecord.m_strDeram_vchr; 
                objParams[12].Value = p_objRecord.m_strEye_vchr; 
                objParams[13].Value = p_objRecord.m_strEar_vchr; 
                objParams[14].Value = p_objRecord.m_strNose_vchr; 
                objParams[15].Value = p_objRecord.m_strYbt_vchr; 
                objParams[16].Value = p_objRecord.m_strYyc_vchr; 
                objParams[17].Value = p_objRecord.m_strToothdecay1_vchr; 
                objParams[18].Value = p_objRecord.m_strToothdecay2_vchr; 
                objParams[19].Value = p_objRecord.m_strToothdecay3_vchr; 
                objParams[20].Value = p_objRecord.m_strToothdecay4_vchr; 
                objParams[21].Value = p_objRecord.m_strHeart_vchr; 
                objParams[22].Value = p_objRecord.m_strLungs_vchr; 
                objParams[23].Value = p_objRecord.m_strLiverspleen_vchr; 
                objParams[24].Value = p_objRecord.m_strLimb_vchr; 
                objParams[25].Value = p_objRecord.m_strExternalgentialorgans_vchr; 
                objParams[26].Value = p_objRecord.m_strHernia_vchr; 
                objParams[27].Value = p_objRecord.m_strLVision_int; 
                objParams[28].Value = p_objRecord.m_strRVision_int; 
                objParams[29].Value = p_objRecord.m_strHearingScreeningLeft_vchr; 
                objParams[30].Value = p_objRecord.m_strHearingScreeningRight_vchr; 
                objParams[31].Value = p_objRecord.m_strHemachrome_int; 
                objParams[32].Value = p_objRecord.m_strTransaminase_vchr;
                objParams[33].Value = p_objRecord.m_strOther_vchr; 
                objParams[34].Value = p_objRecord.m_strDiagnosis_vchr; 
                objParams[35].Value = p_objRecord.m_strGuidance_vchr; 
                objParams[36].Value = p_objRecord.m_strDoctorid_chr; 
                objParams[37].Value = p_objRecord.m_strWeakChildrenSign_chr;
                long lngRowAffected = -1;
                // Only the result code is checked; on failure the method returns before the
                // history insert.
                res = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                if (res <= 0) {
                    return res;
                }

                // The history table takes the 37 values from seqid_int to doctorid_chr, then
                // operatorid_chr, then operatedate_dat as sysdate, with weakchildrensign_chr last.
                // That makes 40 columns and 39 markers, with sysdate written in the 39th value
                // position.
                strSQL = @"insert into t_cs_childheacherec_history(seqid_int,
                                                inhabitantcode_vchr,
                                                status_int,
                                                checkdate_dat,
                                                monthoryear_vchr,
                                                weight_int,
                                                weightevaluation_vchr,
                                                height_int,
                                                heightevaluation_vchr,
                                                headcircumference_int,
                                                fonticulus_int,
                                                deram_vchr,
                                                eye_vchr,
                                                ear_vchr,
                                                nose_vchr,
                                                ybt_vchr,
                                                yyc_vchr,
                                                toothdecay1_vchr,
                                                toothdecay2_vchr,
                                                toothdecay3_vchr,
                                                toothdecay4_vchr,
                                                heart_vchr,
                                                lungs_vchr,
                                                liverspleen_vchr,
                                                limb_vchr,
                                                externalgentialorgans_vchr,
                                                hernia_vchr,
                                                lvision_int,
                                                rvision_int,
                                                hearingscreeningleft_vchr,
                                                hearingscreeningright_vchr,
                                                hemachrome_int,
                                                transaminase_vchr,
                                                other_vchr,
                                                diagnosis_vchr,
                                                guidance_vchr,
                                                doctorid_chr,
                                                operatorid_chr,
                                                operatedate_dat,
                                                weakchildrensign_chr)
                                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";
                objParams = null;
                // 39 parameters: indexes 0 to 36 match the main insert, and index 37 is the
                // operator id for the 38th column. Index 38 is the weak-child sign, which lands in
                // the 40th column because sysdate fills the 39th.
                objHRPSvc.CreateDatabaseParameter(39, out objParams);
                objParams[0].Value = p_lngSeqID;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmCheckdate_dat;
                objParams[4].Value = p_objRecord.m_strMonthoryear_vchr;
                objParams[5].Value = p_objRecord.m_strWeight_int;
                objParams[6].Value = p_objRecord.m_strWeightevaluation_vchr;
                objParams[7].Value = p_objRecord.m_strHeight_int;
                objParams[8].Value = p_objRecord.m_strHeightevaluation_vchr;
                objParams[9].Value = p_objRecord.m_strHeadcircumference_int;
                objParams[10].Value = p_objRecord.m_strFonticulus_int;
                objParams[11].Value = p_objRecord.m_strDeram_vchr;
                objParams[12].Value = p_objRecord.m_strEye_vchr;
                objParams[13].Value = p_objRecord.m_strEar_vchr;
                objParams[14].Value = p_objRecord.m_strNose_vchr;
                objParams[15].Value = p_objRecord.m_strYbt_vchr;
                objParams[16].Value = p_objRecord.m_strYyc_vchr;
                objParams[17].Value = p_objRecord.m_strToothdecay1_vchr;
                objParams[18].Value = p_objRecord.m_strToothdecay2_vchr;
                objParams[19].Value = p_objRecord.m_strToothdecay3_vchr;
                objParams[20].Value = p_objRecord.m_strToothdecay4_vchr;
                objParams[21].Value = p_objRecord.m_strHeart_vchr;
                objParams[22].Value = p_objRecord.m_strLungs_vchr;
                objParams[23].Value = p_objRecord.m_strLiverspleen_vchr;
                objParams[24].Value = p_objRecord.m_strLimb_vchr;
                objParams[25].Value = p_objRecord.m_strExternalgentialorgans_vchr;
                objParams[26].Value = p_objRecord.m_strHernia_vchr;
                objParams[27].Value = p_objRecord.m_strLVision_int;
                objParams[28].Value = p_objRecord.m_strRVision_int;
                objParams[29].Value = p_objRecord.m_strHearingScreeningLeft_vchr;
                objParams[30].Value = p_objRecord.m_strHearingScreeningRight_vchr;
                objParams[31].Value = p_objRecord.m_strHemachrome_int;
                objParams[32].Value = p_objRecord.m_strTransaminase_vchr;
                objParams[33].Value = p_objRecord.m_strOther_vchr;
                objParams[34].Value = p_objRecord.m_strDiagnosis_vchr;
                objParams[35].Value = p_objRecord.m_strGuidance_vchr;
                objParams[36].Value = p_objRecord.m_strDoctorid_chr;
                objParams[37].Value = p_objRecord.m_strOperatorid_chr;
                objParams[38].Value = p_objRecord.m_strWeakChildrenSign_chr;
                // The history insert's code is what the method returns.
                res = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception ex) {
                // Logged and swallowed; p_lngSeqID keeps any key already fetched, and the returned
                // code is what res held.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            } finally {
                p_objRecord = null;
            }
            return res;
        }

        /// <summary>
        /// 编辑宝宝基本信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_objRecord">实体类</param>
        /// <returns>大于零 成功 小于见</returns>
        /// <date>2008-7-1</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngUpdateChildrenBirthInfo(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objRecord) {
            // Rewrites one active birth-information row, identified by both key and resident code,
            // then appends a history row with the new values. A null record returns 0 at once.
            long lngRes = 0;
            if (p_objRecord == null) {
                return lngRes;
            }
            try {
                // The privilege check runs inside the try here, unlike the insert, so an exception
                // from it is logged.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngUpdateChildrenBirthInfo");
                p_objPrincipal = null;
                if (lngRes <= 0) {
                    return lngRes;
                }

                // seqid_int and inhabitantcode_vchr are set to the same values the WHERE clause
                // matches, so neither changes. The WHERE also needs status_int = 1, so deleted
                // rows are not edited, and modify_dat is stamped by the database.
                string strSQL = @"update t_cs_childrenbirthinfo
                                        set seqid_int = ?,
                                            inhabitantcode_vchr = ?,
                                            status_int = ?,
                                            hkcounty_vchr = ?,
                                            hktown_vchr = ?,
                                            hkvillage_vchr = ?,
                                            nurserygardenname_vchr = ?,
                                            birthhjalriria_vchr = ?,
                                            fathername_vchr = ?,
                                            fatherage_int = ?,
                                            mothername_vchr = ?,
                                            motherage_int = ?,
                                            gravidity_int = ?,
                                            parity_int = ?,
                                            gestationalweeks_int = ?,
                                            deliverymethod_chr = ?,
                                            birhweight_int = ?,
                                            birhheight_int = ?,
                                            birhhighriskfactor_chr = ?,
                                            apgarscorefj_chr = ?,
                                            apgarscore_int = ?,
                                            leftearoae_vchr = ?,
                                            leftearaabr_vchr = ?,
                                            rightearoae_vchr = ?,
                                            rightearaabr_vchr = ?,
                                            neonataldisease_chr = ?,
                                            neonataldiseaseqk_vchr = ?,
                                            midwiferyhjalriria_vchr = ?,
                                            modify_dat = sysdate
                                    where status_int = 1
                                      and  seqid_int = ?
                                      and inhabitantcode_vchr = ?";
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objParams = null;
                objHRPSvc = new clsHRPTableService();
                // 30 parameters: 28 SET values in column order, then the key and resident code for
                // the WHERE clause at indexes 28 and 29.
                objHRPSvc.CreateDatabaseParameter(30, out objParams);
                objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].Value = p_objRecord.m_strHKCounty_vchr;
                objParams[4].Value = p_objRecord.m_strHKTown_vchr;
                objParams[5].Value = p_objRecord.m_strHKVillage_vchr;
                objParams[6].Value = p_objRecord.m_strNurserygardenName_vchr;
                objParams[7].Value = p_objRecord.m_strBirthhjalriria_vchr;
                objParams[8].Value = p_objRecord.m_strFathername_vchr;
                objParams[9].Value = p_objRecord.m_strFatherage_int;
                objParams[10].Value = p_objRecord.m_strMothername_vchr;
                objParams[11].Value = p_objRecord.m_strMotherage_int;
                objParams[12].Value = p_objRecord.m_strGravidity_int;
                objParams[13].Value = p_objRecord.m_strParity_int;
                objParams[14].Value = p_objRecord.m_strGestationalweeks_int;
                objParams[15].Value = p_objRecord.m_strDeliverymethod_chr;
                objParams[16].Value = p_objRecord.m_strBirhweight_int;
                objParams[17].Value = p_objRecord.m_strBirhheight_int;
                objParams[18].Value = p_objRecord.m_strBirhhighriskfactor_chr;
                objParams[19].Value = p_objRecord.m_strApgarScoreFJ_chr;
                objParams[20].Value = p_objRecord.m_srApgarscore_int;
                objParams[21].Value = p_objRecord.m_strLeftearoae_vchr;
                objParams[22].Value = p_objRecord.m_strLeftearaabr_vchr;
                objParams[23].Value = p_objRecord.m_strRightearoae_vchr;
                objParams[24].Value = p_objRecord.m_strRightearaabr_vchr;
                objParams[25].Value = p_objRecord.m_strNeonataldisease_chr;
                objParams[26].Value = p_objRecord.m_strNeonataldiseaseqk_vchr;
                objParams[27].Value = p_objRecord.m_strMidwiferyhjalriria_vchr;
                // The key and resident code are bound a second time here, for the WHERE clause.
                objParams[28].Value = p_objRecord.m_lngSEQID_INT;
                objParams[29].Value = p_objRecord.m_strInhabitantcode_vchr;
                long lngRowAffected = 0;
                // The update's result is not tested before the history insert. The history insert
                // runs whatever the update returned, and its code replaces the update's as the
                // method's result.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);

                // Same 29-marker history insert as in m_lngAddChildrenBirthInfo, keyed by the
                // edited row's seqid. One record thus collects a history row for its creation and
                // one for each edit.
                strSQL = @"insert into t_cs_childbirthinfo_history(seqid_int,
                                            inhabitantcode_vchr,
                                            status_int,
                                            hkcounty_vchr,
                                            hktown_vchr,
                                            hkvillage_vchr,
                                            nurserygardenname_vchr,
                                            birthhjalriria_vchr,
                                            fathername_vchr,
                                            fatherage_int,
                                            mothername_vchr,
                                            motherage_int,
                                            gravidity_int,
                                            parity_int,
                                            gestationalweeks_int,
                                            deliverymethod_chr,
                                            birhweight_int,
                                            birhheight_int,
                                            birhhighriskfactor_chr,
                                            apgarscorefj_chr,
                                            apgarscore_int,
                                            leftearoae_vchr,
                                            leftearaabr_vchr,
                                            rightearoae_vchr,
                                            rightearaabr_vchr,
                                            neonataldisease_chr,
                                            neonataldiseaseqk_vchr,
                                            midwiferyhjalriria_vchr,
                                            operatorid_chr,
                                            operatedate_dat)
                                            values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate)";
                objParams = null;
                // Indexes 0 to 27 repeat the SET values; index 28 is the operator id, and
                // operatedate_dat comes from sysdate in the SQL.
                objHRPSvc.CreateDatabaseParameter(29, out objParams);
                objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].Value = p_objRecord.m_strHKCounty_vchr;
                objParams[4].Value = p_objRecord.m_strHKTown_vchr;
                objParams[5].Value = p_objRecord.m_strHKVillage_vchr;
                objParams[6].Value = p_objRecord.m_strNurserygardenName_vchr;
                objParams[7].Value = p_objRecord.m_strBirthhjalriria_vchr;
                objParams[8].Value = p_objRecord.m_strFathername_vchr;
                objParams[9].Value = p_objRecord.m_strFatherage_int;
                objParams[10].Value = p_objRecord.m_strMothername_vchr;
                objParams[11].Value = p_objRecord.m_strMotherage_int;
                objParams[12].Value = p_objRecord.m_strGravidity_int;
                objParams[13].Value = p_objRecord.m_strParity_int;
                objParams[14].Value = p_objRecord.m_strGestationalweeks_int;
                objParams[15].Value = p_objRecord.m_strDeliverymethod_chr;
                objParams[16].Value = p_objRecord.m_strBirhweight_int;
                objParams[17].Value = p_objRecord.m_strBirhheight_int;
                objParams[18].Value = p_objRecord.m_strBirhhighriskfactor_chr;
                objParams[19].Value = p_objRecord.m_strApgarScoreFJ_chr;
                objParams[20].Value = p_objRecord.m_srApgarscore_int;
                objParams[21].Value = p_objRecord.m_strLeftearoae_vchr;
                objParams[22].Value = p_objRecord.m_strLeftearaabr_vchr;
                objParams[23].Value = p_objRecord.m_strRightearoae_vchr;
                objParams[24].Value = p_objRecord.m_strRightearaabr_vchr;
                objParams[25].Value = p_objRecord.m_strNeonataldisease_chr;
                objParams[26].Value = p_objRecord.m_strNeonataldiseaseqk_vchr;
                objParams[27].Value = p_objRecord.m_strMidwiferyhjalriria_vchr;
                objParams[28].Value = p_objRecord.m_strOperatorid_chr;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception ex) {
                // Logged and swallowed; the caller receives whatever lngRes held when the
                // exception occurred.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            } finally {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 编辑儿童健康检查记录  
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_objRecord">新生儿家庭访视记录实体类</param>
        /// <returns>大于0：成功 否则：失败</returns>
        /// <date>2008-7-1</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngUpdateChildHealthCheckRecord(IPrincipal p_objPrincipal, jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO p_objRecord) {
            // Rewrites one active health-check row matched by key and resident code, then appends
            // a history row. It works like m_lngUpdateChildrenBirthInfo, but for the health-check
            // tables.
            long lngRes = 0;
            if (p_objRecord == null) {
                return lngRes;
            }
            try {
                // Checked inside the try; zero or less returns before any SQL.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngUpdateChildHealthCheckRecord");
                p_objPrincipal = null;
                if (lngRes <= 0) {
                    return lngRes;
                }
                // 38 SET columns plus modify_dat from sysdate. The WHERE needs status_int = 1 and
                // the same key and resident code that the SET list writes back unchanged.
                string strSQL = @"update t_cs_childhealthcheckrecord 
                                            set seqid_int = ?,
                                                inhabitantcode_vchr = ?,
                                                status_int = ?,
                                                checkdate_dat = ?,
                                                monthoryear_vchr = ?,
                                                weight_int = ?,
                                                weightevaluation_vchr = ?,
                                                height_int = ?,
                                                heightevaluation_vchr = ?,
                                                headcircumference_int = ?,
                                                fonticulus_int = ?,
                                                deram_vchr = ?,
                                                eye_vchr = ?,
                                                ear_vchr = ?,
                                                nose_vchr = ?,
                                                ybt_vchr = ?,
                                                yyc_vchr = ?,
                                                toothdecay1_vchr = ?,
                                                toothdecay2_vchr = ?,
                                                toothdecay3_vchr = ?,
                                                toothdecay4_vchr = ?,
                                                heart_vchr = ?,
                                                lungs_vchr = ?,
                                                liverspleen_vchr = ?,
                                                limb_vchr = ?,
                                                externalgentialorgans_vchr = ?,
                                                hernia_vchr = ?,
                                                lvision_int = ?,
                                                rvision_int = ?,
                                                hearingscreeningleft_vchr = ?,
                                                hearingscreeningright_vchr = ?,
                                                hemachrome_int = ?,
                                                transaminase_vchr = ?,
                                                other_vchr = ?,
                                                diagnosis_vchr = ?,
                                                guidance_vchr = ?,
                                                doctorid_chr = ?,
                                                weakchildrensign_chr = ?,
                                                modify_dat = sysdate
                                           where status_int = 1
                                                  and  seqid_int = ?
                                                  and inhabitantcode_vchr = ?";
                clsHRPTableService objHRPSvc = null;
                IDataParameter[] objParams = null;
                objHRPSvc = new clsHRPTableService();
                // 40 parameters: 38 SET values, then the key and resident code at indexes 38 and
                // 39.
                objHRPSvc.CreateDatabaseParameter(40, out objParams);
                objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmCheckdate_dat;
                objParams[4].Value = p_objRecord.m_strMonthoryear_vchr;
                objParams[5].Value = p_objRecord.m_strWeight_int;
                objParams[6].Value = p_objRecord.m_strWeightevaluation_vchr;
                objParams[7].Value = p_objRecord.m_strHeight_int;
                objParams[8].Value = p_objRecord.m_strHeightevaluation_vchr;
                objParams[9].Value = p_objRecord.m_strHeadcircumference_int;
                objParams[10].Value = p_objRecord.m_strFonticulus_int;
                objParams[11].Value = p_objRecord.m_strDeram_vchr;
                objParams[12].Value = p_objRecord.m_strEye_vchr;
                objParams[13].Value = p_objRecord.m_strEar_vchr;
                objParams[14].Value = p_objRecord.m_strNose_vchr;
                objParams[15].Value = p_objRecord.m_strYbt_vchr;
                objParams[16].Value = p_objRecord.m_strYyc_vchr;
                objParams[17].Value = p_objRecord.m_strToothdecay1_vchr;
                objParams[18].Value = p_objRecord.m_strToothdecay2_vchr;
                objParams[19].Value = p_objRecord.m_strToothdecay3_vchr;
                objParams[20].Value = p_objRecord.m_strToothdecay4_vchr;
                objParams[21].Value = p_objRecord.m_strHeart_vchr;
                objParams[22].Value = p_objRecord.m_strLungs_vchr;
                objParams[23].Value = p_objRecord.m_strLiverspleen_vchr;
                objParams[24].Value = p_objRecord.m_strLimb_vchr;
                objParams[25].Value = p_objRecord.m_strExternalgentialorgans_vchr;
                objParams[26].Value = p_objRecord.m_strHernia_vchr;
                objParams[27].Value = p_objRecord.m_strLVision_int;
                objParams[28].Value = p_objRecord.m_strRVision_int;
                objParams[29].Value = p_objRecord.m_strHearingScreeningLeft_vchr;
                objParams[30].Value = p_objRecord.m_strHearingScreeningRight_vchr;
                objParams[31].Value = p_objRecord.m_strHemachrome_int;
                objParams[32].Value = p_objRecord.m_strTransaminase_vchr;
                objParams[33].Value = p_objRecord.m_strOther_vchr;
                objParams[34].Value = p_objRecord.m_strDiagnosis_vchr;
                objParams[35].Value = p_objRecord.m_strGuidance_vchr;
                objParams[36].Value = p_objRecord.m_strDoctorid_chr;
                objParams[37].Value = p_objRecord.m_strWeakChildrenSign_chr;
                // WHERE values: the key and resident code bound again, matching the two markers
                // after status_int = 1.
                objParams[38].Value = p_objRecord.m_lngSEQID_INT;
                objParams[39].Value = p_objRecord.m_strInhabitantcode_vchr;
                long lngRowAffected = 0;
                // Not tested; the history insert below runs either way and its code becomes the
                // result.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);

                // Same 40-column, 39-marker history insert as in m_lngAddChildHealthCheckRecord,
                // keyed by the edited row's seqid.
                strSQL = @"insert into t_cs_childheacherec_history(seqid_int,
                                                inhabitantcode_vchr,
                                                status_int,
                                                checkdate_dat,
                                                monthoryear_vchr,
                                                weight_int,
                                                weightevaluation_vchr,
                                                height_int,
                                                heightevaluation_vchr,
                                                headcircumference_int,
                                                fonticulus_int,
                                                deram_vchr,
                                                eye_vchr,
                                                ear_vchr,
                                                nose_vchr,
                                                ybt_vchr,
                                                yyc_vchr,
                                                toothdecay1_vchr,
                                                toothdecay2_vchr,
                                                toothdecay3_vchr,
                                                toothdecay4_vchr,
                                                heart_vchr,
                                                lungs_vchr,
                                                liverspleen_vchr,
                                                limb_vchr,
                                                externalgentialorgans_vchr,
                                                hernia_vchr,
                                                lvision_int,
                                                rvision_int,
                                                hearingscreeningleft_vchr,
                                                hearingscreeningright_vchr,
                                                hemachrome_int,
                                                transaminase_vchr,
                                                other_vchr,
                                                diagnosis_vchr,
                                                guidance_vchr,
                                                doctorid_chr,
                                                operatorid_chr,
                                                operatedate_dat,
                                                weakchildrensign_chr)
                                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,sysdate,?)";
                objParams = null;
                // Same layout as the add method's history row. Index 37 is the operator id, and
                // index 38 is the weak-child sign placed after the sysdate position.
                objHRPSvc.CreateDatabaseParameter(39, out objParams);
                objParams[0].Value = p_objRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objRecord.m_strInhabitantcode_vchr;
                objParams[2].Value = p_objRecord.m_intStatus_int;
                objParams[3].DbType = DbType.DateTime;
                objParams[3].Value = p_objRecord.m_dtmCheckdate_dat;
                objParams[4].Value = p_objRecord.m_strMonthoryear_vchr;
                objParams[5].Value = p_objRecord.m_strWeight_int;
                objParams[6].Value = p_objRecord.m_strWeightevaluation_vchr;
                objParams[7].Value = p_objRecord.m_strHeight_int;
                objParams[8].Value = p_objRecord.m_strHeightevaluation_vchr;
                objParams[9].Value = p_objRecord.m_strHeadcircumference_int;
                objParams[10].Value = p_objRecord.m_strFonticulus_int;
                objParams[11].Value = p_objRecord.m_strDeram_vchr;
                objParams[12].Value = p_objRecord.m_strEye_vchr;
                objParams[13].Value = p_objRecord.m_strEar_vchr;
                objParams[14].Value = p_objRecord.m_strNose_vchr;
                objParams[15].Value = p_objRecord.m_strYbt_vchr;
                objParams[16].Value = p_objRecord.m_strYyc_vchr;
                objParams[17].Value = p_objRecord.m_strToothdecay1_vchr;
                objParams[18].Value = p_objRecord.m_strToothdecay2_vchr;
                objParams[19].Value = p_objRecord.m_strToothdecay3_vchr;
                objParams[20].Value = p_objRecord.m_strToothdecay4_vchr;
                objParams[21].Value = p_objRecord.m_strHeart_vchr;
                objParams[22].Value = p_objRecord.m_strLungs_vchr;
                objParams[23].Value = p_objRecord.m_strLiverspleen_vchr;
                objParams[24].Value = p_objRecord.m_strLimb_vchr;
                objParams[25].Value = p_objRecord.m_strExternalgentialorgans_vchr;
                objParams[26].Value = p_objRecord.m_strHernia_vchr;
                objParams[27].Value = p_objRecord.m_strLVision_int;
                objParams[28].Value = p_objRecord.m_strRVision_int;
                objParams[29].Value = p_objRecord.m_strHearingScreeningLeft_vchr;
                objParams[30].Value = p_objRecord.m_strHearingScreeningRight_vchr;
                objParams[31].Value = p_objRecord.m_strHemachrome_int;
                objParams[32].Value = p_objRecord.m_strTransaminase_vchr;
                objParams[33].Value = p_objRecord.m_strOther_vchr;
                objParams[34].Value = p_objRecord.m_strDiagnosis_vchr;
                objParams[35].Value = p_objRecord.m_strGuidance_vchr;
                objParams[36].Value = p_objRecord.m_strDoctorid_chr;
                objParams[37].Value = p_objRecord.m_strOperatorid_chr;
                objParams[38].Value = p_objRecord.m_strWeakChildrenSign_chr;
                // This code is the method's result.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception ex) {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            } finally {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除儿童基本信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_lngSeqId">主键</param>
        /// <param name="p_strInhabitantcode_chr">个人档案编码</param>
        /// <returns></returns>
        /// <date>2008-6-30</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngDeleteChildBirthInfo(IPrincipal p_objPrincipal, long p_lngSeqId, string p_strInhabitantcode_chr) {
            // Soft-deletes a birth-information row by setting status_int to 0 and stamping
            // modify_dat. Neither the key nor the resident code is checked before the statement
            // runs.
            long lngRes = 0;
            // The privilege check runs before the try, so an exception from it is not caught here.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngDeleteChildBirthInfo");
            if (lngRes <= 0) {
                return lngRes;
            }
            // The key and resident code must both match, and status_int must still be 1. A second
            // delete of the same row, or a mismatched pair, therefore changes no row. This method
            // writes no history row.
            string strSQL = @"update t_cs_childrenbirthinfo a
                                      set a.status_int = 0,
                                          a.modify_dat = sysdate
                                      where a.status_int = 1
                                      and a.seqid_int = ?
                                      and a.inhabitantcode_vchr = ?";
            clsHRPTableService objHRPSvc = null;
            try {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_strInhabitantcode_chr;
                long lngRowAffected = -1;
                // The count of changed rows is not examined; the table service's result code is
                // returned.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception objEx) {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            } finally {
                p_lngSeqId = 0;
                p_strInhabitantcode_chr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 删除儿童健康检查记录
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_lngSeqId">主键</param>
        /// <param name="p_strInhabitantcode_chr">个人档案编码</param>
        /// <returns></returns>
        /// <date>2008-6-30</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngDeleteChildHealthCheckRecord(IPrincipal p_objPrincipal, long p_lngSeqId,string p_strInhabitantcode_chr) {
            // Soft-deletes a health-check row the same way as the birth-info delete: status_int
            // becomes 0 and modify_dat is stamped, with no check of the arguments first.
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngDeleteChildHealthCheckRecord");
            if (lngRes <= 0) {
                return lngRes;
            }
            // The key and resident code must both match an active row; an already deleted or
            // mismatched record changes nothing. No history row is written.
            string strSQL = @"update t_cs_childhealthcheckrecord a
                                      set a.status_int = 0,
                                          a.modify_dat = sysdate
                                      where a.status_int = 1
                                      and a.seqid_int = ?
                                      and a.inhabitantcode_vchr = ?";
            clsHRPTableService objHRPSvc = null;
            try {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value =p_strInhabitantcode_chr;
                long lngRowAffected = -1;
                // Only the result code is returned; the affected-row count is not examined.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowAffected, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            } catch (Exception objEx) {
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            } finally {
                p_lngSeqId = 0;
                p_strInhabitantcode_chr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取出生医学证明信息
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_strInhabitantCode">个人档案编码</param>
        /// <param name="p_objVO">出生医学证明VO</param>
        /// <returns>大于零 成功 小于见 失败</returns>
        /// <date>2008-6-30</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngGetChildrenBirthInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsChildBirthInformationVO p_objVO) {
            // Returns the active birth-information row of one resident as a VO, mapping only the
            // first row the query returns. p_objVO stays null on empty input, refusal, failure, or
            // when no active row exists.
            p_objVO = null;
            long lngRes = 0;
            // A null or empty resident code returns 0 before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantCode)) {
                return lngRes;
            }
            // The privilege check runs before the try, so an exception from it is not logged here.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngGetChildrenBirthInfo");
            if (lngRes <= 0) {
                return lngRes;
            }
            // No ORDER BY, so if several active rows share the resident code, the one mapped is
            // the first the database returns.
            string strSQL = @"select seqid_int,
                                        inhabitantcode_vchr,
                                        status_int,
                                        hkcounty_vchr,
                                        hktown_vchr,
                                        hkvillage_vchr,
                                        nurserygardenname_vchr,
                                        birthhjalriria_vchr,
                                        fathername_vchr,
                                        fatherage_int,
                                        mothername_vchr,
                                        motherage_int,
                                        gravidity_int,
                                        parity_int,
                                        gestationalweeks_int,
                                        deliverymethod_chr,
                                        birhweight_int,
                                        birhheight_int,
                                        birhhighriskfactor_chr,
                                        apgarscorefj_chr,
                                        apgarscore_int,
                                        leftearoae_vchr,
                                        leftearaabr_vchr,
                                        rightearoae_vchr,
                                        rightearaabr_vchr,
                                        neonataldisease_chr,
                                        neonataldiseaseqk_vchr,
                                        midwiferyhjalriria_vchr
                                  from  t_cs_childrenbirthinfo
                                  where status_int = 1
                                       and inhabitantcode_vchr = ?";
            clsHRPTableService objHRPSvc = null;
            try {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                // The resident code is trimmed before binding, so surrounding spaces in the
                // argument do not prevent a match. The newborn-visit getters bind the code
                // untrimmed.
                objParams[0].Value = p_strInhabitantCode.Trim();
                DataTable dtmTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtmTable, objParams);
                // The service is disposed before the row is read; the filled table does not depend
                // on it.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objParams = null;
                // A positive code and at least one row are both needed before a VO is created.
                if (lngRes > 0 && dtmTable.Rows.Count > 0) {
                    p_objVO = new jalmeDor.CommunitySystemVO.clsChildBirthInformationVO();
                    DataRow dr = dtmTable.Rows[0];
                    // seqid_int is converted without a DBNull test, unlike status_int below. A
                    // NULL key throws, and the catch logs it.
                    p_objVO.m_lngSEQID_INT = Convert.ToInt64(dr["seqid_int"]);
                    p_objVO.m_strInhabitantcode_vchr = dr["inhabitantcode_vchr"].ToString().Trim();
                    // A NULL status would read as 0, although the WHERE clause only returns rows
                    // with status_int = 1.
                    p_objVO.m_intStatus_int = dr["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                    p_objVO.m_strHKCounty_vchr = dr["hkcounty_vchr"].ToString().Trim();
                    p_objVO.m_strHKTown_vchr = dr["hktown_vchr"].ToString().Trim();
                    p_objVO.m_strHKVillage_vchr = dr["hkvillage_vchr"].ToString().Trim();
                    p_objVO.m_strNurserygardenName_vchr = dr["nurserygardenname_vchr"].ToString().Trim();
                    p_objVO.m_strBirthhjalriria_vchr = dr["birthhjalriria_vchr"].ToString().Trim();
                    p_objVO.m_strFathername_vchr = dr["fathername_vchr"].ToString().Trim();
                    // Columns named *_int are read as trimmed text. A stored 30 arrives as "30",
                    // and NULL as an empty string, since DBNull.ToString() returns an empty
                    // string. The add and edit methods bind these VO fields back as they are.
                    p_objVO.m_strFatherage_int = dr["fatherage_int"].ToString().Trim();
                    p_objVO.m_strMothername_vchr = dr["mothername_vchr"].ToString().Trim();
                    p_objVO.m_strMotherage_int = dr["motherage_int"].ToString().Trim();
                    p_objVO.m_strGravidity_int = dr["gravidity_int"].ToString().Trim();
                    p_objVO.m_strParity_int = dr["parity_int"].ToString().Trim();
                    p_objVO.m_strGestationalweeks_int = dr["gestationalweeks_int"].ToString().Trim();
                    p_objVO.m_strDeliverymethod_chr = dr["deliverymethod_chr"].ToString().Trim();
                    p_objVO.m_strBirhweight_int = dr["birhweight_int"].ToString().Trim();
                    p_objVO.m_strBirhheight_int = dr["birhheight_int"].ToString().Trim();
                    p_objVO.m_strBirhhighriskfactor_chr = dr["birhhighriskfactor_chr"].ToString().Trim();
                    p_objVO.m_strApgarScoreFJ_chr = dr["apgarscorefj_chr"].ToString().Trim();
                    p_objVO.m_srApgarscore_int = dr["apgarscore_int"].ToString().Trim();
                    p_objVO.m_strLeftearoae_vchr = dr["leftearoae_vchr"].ToString().Trim();
                    p_objVO.m_strLeftearaabr_vchr = dr["leftearaabr_vchr"].ToString().Trim();
                    p_objVO.m_strRightearoae_vchr = dr["rightearoae_vchr"].ToString().Trim();
                    p_objVO.m_strRightearaabr_vchr = dr["rightearaabr_vchr"].ToString().Trim();
                    p_objVO.m_strNeonataldisease_chr = dr["neonataldisease_chr"].ToString().Trim();
                    p_objVO.m_strNeonataldiseaseqk_vchr = dr["neonataldiseaseqk_vchr"].ToString().Trim();
                    p_objVO.m_strMidwiferyhjalriria_vchr = dr["midwiferyhjalriria_vchr"].ToString().Trim();
                }
            } catch (Exception ex) {
                // Logged and swallowed; p_objVO may be partly filled if mapping failed after the
                // VO was created.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            } finally {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取儿童健康检查记录
        /// </summary>
        /// <param name="p_objPrincipal">当前用户</param>
        /// <param name="p_strInhabitantCode">个人档案编码</param>
        /// <param name="p_objVOArr">儿童健康检查记录VOArr</param>
        /// <returns>大于零 成功 小于见 失败</returns>
        /// <date>2008-6-30</date>
        /// <version>1.0.0</version>
        [AutoComplete()]
        public long m_lngGetChildHealthCheckRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO[] p_objVOArr) {
            // Returns all active health-check records of one resident, newest check first. Each
            // record carries the examining doctor's name taken from the employee table.
            p_objVOArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode)) {
                return lngRes;
            }
            // The privilege check runs before the try, as in the birth-info getter.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsNewbornHomeVisitRecordServ", "m_lngGetChildHealthCheckRecord");
            if (lngRes <= 0) {
                return lngRes;
            }
            // The LEFT OUTER JOIN keeps a check whose doctorid_chr has no employee row;
            // lastname_vchr is then NULL, and the doctor name reads as an empty string. Ordering
            // by checkdate_dat descending puts the most recent check at index 0, the reverse of
            // the newborn-visit list.
            string strSQL = @"select a.seqid_int,
                                        a.inhabitantcode_vchr,
                                        a.status_int,
                                        a.checkdate_dat,
                                        a.monthoryear_vchr,
                                        a.weight_int,
                                        a.weightevaluation_vchr,
                                        a.height_int,
                                        a.heightevaluation_vchr,
                                        a.headcircumference_int,
                                        a.fonticulus_int,
                                        a.deram_vchr,
                                        a.eye_vchr,
                                        a.ear_vchr,
                                        a.nose_vchr,
                                        a.ybt_vchr,
                                        a.yyc_vchr,
                                        a.toothdecay1_vchr,
                                        a.toothdecay2_vchr,
                                        a.toothdecay3_vchr,
                                        a.toothdecay4_vchr,
                                        a.heart_vchr,
                                        a.lungs_vchr,
                                        a.liverspleen_vchr,
                                        a.limb_vchr,
                                        a.externalgentialorgans_vchr,
                                        a.hernia_vchr,
                                        a.lvision_int,
                                        a.rvision_int,
                                        a.hearingscreeningleft_vchr,
                                        a.hearingscreeningright_vchr,
                                        a.hemachrome_int,
                                        a.transaminase_vchr,
                                        a.other_vchr,
                                        a.diagnosis_vchr,
                                        a.guidance_vchr,
                                        a.doctorid_chr,
                                        a.weakchildrensign_chr,
                                        c.lastname_vchr
                              from  t_cs_childhealthcheckrecord a
                              left outer join t_bse_employee c on a.doctorid_chr = c.empid_chr
                              where a.status_int = 1
                                   and a.inhabitantcode_vchr = ?
                                   order by a.checkdate_dat desc";
            clsHRPTableService objHRPSvc = null;
            try {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, out objParams);
                // Trimmed before binding, like in the birth-info getter.
                objParams[0].Value = p_strInhabitantCode.Trim();
                DataTable dtmTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out dtmTable, objParams);
                // The service is disposed before the rows are read.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objParams = null;
                // An empty result leaves p_objVOArr null while lngRes keeps the query's code.
                if (lngRes > 0 && dtmTable.Rows.Count > 0) {
                    int count=dtmTable.Rows.Count;
                    // The array length equals the row count, with one VO per row in query order.
                    p_objVOArr = new jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO[count];
                    DataRow dr = null;
                    for (int i = 0; i < count; i++) {
                        dr = dtmTable.Rows[i];
                        p_objVOArr[i] = new jalmeDor.CommunitySystemVO.clsChildHealthCheckRecordVO();
                        // seqid_int has no DBNull test; a NULL key throws and is logged.
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(dr["seqid_int"]);
                        p_objVOArr[i].m_strInhabitantcode_vchr = dr["inhabitantcode_vchr"].ToString().Trim();
                        p_objVOArr[i].m_intStatus_int = dr["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(dr["status_int"]);
                        // A NULL check date becomes DateTime.MinValue instead of throwing, unlike
                        // the newborn-visit dates.
                        p_objVOArr[i].m_dtmCheckdate_dat = dr["checkdate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["checkdate_dat"]);
                        p_objVOArr[i].m_strMonthoryear_vchr = dr["monthoryear_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strWeight_int = dr["weight_int"].ToString().Trim();
                        p_objVOArr[i].m_strWeightevaluation_vchr = dr["weightevaluation_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strHeight_int = dr["height_int"].ToString().Trim();
                        p_objVOArr[i].m_strHeightevaluation_vchr = dr["heightevaluation_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strHeadcircumference_int = dr["headcircumference_int"].ToString().Trim();
                        p_objVOArr[i].m_strFonticulus_int = dr["fonticulus_int"].ToString().Trim();
                        p_objVOArr[i].m_strDeram_vchr = dr["deram_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strEye_vchr = dr["eye_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strEar_vchr = dr["ear_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strNose_vchr = dr["nose_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strYbt_vchr = dr["ybt_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strYyc_vchr = dr["yyc_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strToothdecay1_vchr = dr["toothdecay1_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strToothdecay2_vchr = dr["toothdecay2_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strToothdecay3_vchr = dr["toothdecay3_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strToothdecay4_vchr = dr["toothdecay4_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strHeart_vchr = dr["heart_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLungs_vchr = dr["lungs_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLiverspleen_vchr = dr["liverspleen_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLimb_vchr = dr["limb_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strExternalgentialorgans_vchr = dr["externalgentialorgans_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strHernia_vchr = dr["hernia_vchr"].ToString().Trim();
                        // Vision, like the other *_int columns here, is read as trimmed text, with
                        // NULL giving an empty string.
                        p_objVOArr[i].m_strLVision_int = dr["lvision_int"].ToString().Trim();
                        p_objVOArr[i].m_strRVision_int = dr["rvision_int"].ToString().Trim();
                        p_objVOArr[i].m_strHearingScreeningLeft_vchr = dr["hearingscreeningleft_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strHearingScreeningRight_vchr = dr["hearingscreeningright_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strHemachrome_int = dr["hemachrome_int"].ToString().Trim();
                        p_objVOArr[i].m_strTransaminase_vchr = dr["transaminase_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strOther_vchr = dr["other_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strDiagnosis_vchr = dr["diagnosis_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strGuidance_vchr = dr["guidance_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strDoctorid_chr = dr["doctorid_chr"].ToString().Trim();
                        // m_strDoctorName_chr comes from the joined employee row, not from the
                        // health-check table, and the add and edit methods do not write it.
                        p_objVOArr[i].m_strDoctorName_chr = dr["lastname_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strWeakChildrenSign_chr = dr["weakchildrensign_chr"].ToString().Trim();
                    }
                }
            } catch (Exception ex) {
                // Logged and swallowed; the array may hold null slots if mapping failed midway,
                // and the returned code is what lngRes held.
                jalmeDor.Pub.Utility.clsLogText objLogger = new jalmeDor.Pub.Utility.clsLogText();
                objLogger.LogError(ex);
                objLogger = null;
            } finally {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        #endregion
    }
}
