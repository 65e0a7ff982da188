/*
 * Loads and saves maternal health records through clsHRPTableService, binding every value to
 * positional "?" placeholders. m_mthInit42WomenViewAfterSelect first checks the caller's
 * privilege. It then reads one postpartum 42-day visit row for a resident and pregnancy number,
 * joined to dictionary and employee tables, and copies the row into a cls42WomenView.
 * lngInsertFstvitdoccheck writes a first-visit check record to t_cs_fstvitdoccheck and, only when
 * that insert reports success, writes the same values to t_cs_fstvitdoccheck_history. Both methods
 * return a long that callers read as success when greater than 0, and both log exceptions through
 * clsLogText instead of throwing. Because binding is by position, each list of Value assignments
 * must stay in the same order as its SQL column list.
 */
using System;
using System.Linq;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using System.Data;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        
        /// <summary>
        /// 根据产后42访问Id初始化42访问记录的信息VO。
        /// </summary>
        /// <param name="p_objPrincipal">用户主题。当一段代码在用户主题下打开时，标识用户的身份和角色。</param>
        /// <param name="p_strInhabitantID">个人编码</param>
        /// <param name="p_intID">孕次</param>
        /// <param name="objExamineInfoVo">产后42访问记录业务对象</param>
        /// <returns>大于0：成功；小于等于0：失败； -8101:没有数据权限 </returns>
        [AutoComplete]
        public long m_mthInit42WomenViewAfterSelect(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strInhabitantID, int p_intID, out cls42WomenView objExamineInfoVo)
        {
            // Holds the privilege result first, then the query result, and is returned as is from
            // every path, including after a logged exception.
            long m_lngRes = 0;
            string strsql = "";
            // The out parameter is null from the start, so a caller sees null when the privilege
            // check fails, when no row matches, or when the query call does not report success.
            objExamineInfoVo = null;

            try
            {
                //权限验证。
                m_lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsWomenHealthServ", "m_mthInit42WomenViewAfterSelect");
                // Any privilege result of 0 or below ends the call before the database is touched,
                // and that code goes back to the caller unchanged. The check is made under the
                // name "clsWomenHealthServ" rather than this class's name, so grants must exist
                // for that pair.
                if (m_lngRes <= 0)    //-8101:没有权限
                {
                    return m_lngRes;
                }
                // Table t is joined three times with left joins, so a visit row is still returned
                // when a dictionary or employee entry is missing; the joined columns are then
                // null. The decode falls back to the raw checkdoc_chr when no employee name
                // matches, so lastname_vchr holds either a name or the stored code. Only rows with
                // status_int = 1 are read, and the two "?" placeholders are inhabitant code first,
                // then pregnancy number.
                strsql = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.interviewdate_dat,
       t.checkdoc_chr,
       t.sanitationunit_vchr,
       t.msystolicpr_int,
       t.mdiastolicpr_int,
       t.bodyweight_int,
       t.uterineretraction_vchr,
       t.haemoglobin_int,
       t.postpartunoday_int,
       t.breast_vchr,
       t.milksecretion_vchr,
       t.abdominalincision_int,
       t.perineum_vchr,
       t.vagina_vchr,
       t.uterineneck_vchr,
       t.uterine_vchr,
       t.appendage_vchr,
       t.uterina_vchr,
       t.birthcontrolmeasure_int,
       t.feedingpatterns_chr,
       a.dictname_vchr abdominalincision_name,
       a.dictseqid_chr abdominalincision_id,
       b.empid_chr empid_chr,
       decode(b.lastname_vchr,null,t.checkdoc_chr,b.lastname_vchr) lastname_vchr,
       c.dictseqid_chr birthcontrolmeasure_id,
       c.dictname_vchr birthcontrolmeasure_name
  from t_cs_postpartum42day_lywm t
  left join t_cs_dict a on a.dictseqid_chr = t.abdominalincision_int
  left join t_bse_employee b on b.empid_chr = t.checkdoc_chr
  left join t_cs_dict c on c.dictseqid_chr = t.birthcontrolmeasure_int
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?";

                // A new service object is created on each call. This method never disposes it.
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] p_objPar = null;
                DataTable dtbExamineInfo = null;
                // Creates exactly two parameter slots, one for each "?" in the query. Adding a
                // filter to the SQL needs a matching count here and another Value assignment
                // below.
                objHRPService.CreateDatabaseParameter(2, ref p_objPar);
                // Slot order must follow placeholder order: index 0 is the inhabitant code and
                // index 1 is the pregnancy number. Swapping them would compare each value against
                // the wrong column.
                p_objPar[0].Value = p_strInhabitantID;
                p_objPar[1].Value = p_intID;

                // Fills dtbExamineInfo from the parameterised query. The returned code replaces
                // the privilege result in m_lngRes.
                m_lngRes = objHRPService.lngGetDataTableWithParameters(strsql, ref dtbExamineInfo, p_objPar);
                // All three conditions must hold before the out object is built. With zero rows
                // the out value stays null, yet the method still returns the query's own code, so
                // a positive return does not by itself mean a record was found.
                if (dtbExamineInfo != null && dtbExamineInfo.Rows.Count > 0 && m_lngRes > 0)
                {
                    // The object is assigned to the out parameter before any field is converted.
                    // If a later Convert call throws, the caller gets this partly filled object
                    // together with the earlier positive code, because the catch does not change
                    // either.
                    objExamineInfoVo = new cls42WomenView();
                    DataRow objRow = null;

                    // Only the first row is used. If several active rows share the same inhabitant
                    // code and pregnancy number, the others are ignored in whatever order the
                    // database returned them.
                    objRow = dtbExamineInfo.Rows[0];
                    DateTime dtmDate = DateTime.MinValue;
                    // A DBNull date becomes an empty string, which TryParse rejects, so a missing
                    // or unparsable date comes through as DateTime.MinValue. Callers must treat
                    // MinValue as "no interview date".
                    if (DateTime.TryParse(objRow["interviewdate_dat"].ToString(), out dtmDate))
                    {
                        objExamineInfoVo.m_datINTERVIEWDATE_DAT = dtmDate;
                    }
                    else
                    {
                        objExamineInfoVo.m_datINTERVIEWDATE_DAT = DateTime.MinValue;
                    }
                    // DBNull.ToString() is an empty string, so each of these guards skips null
                    // columns and leaves the VO's default value. A non-empty value that is not
                    // numeric would make Convert throw and end the copy at that field.
                    if (objRow["bodyweight_int"].ToString() != String.Empty)
                    {
                        objExamineInfoVo.m_fltBODYWEIGHT_INT = Convert.ToSingle(objRow["bodyweight_int"]);
                    }
                    if (objRow["haemoglobin_int"].ToString() != string.Empty)
                    {
                        objExamineInfoVo.m_fltHAEMOGLOBIN_INT = Convert.ToSingle(objRow["haemoglobin_int"]);
                    }
                    // The code is read from the dictionary join (a.dictseqid_chr), not from
                    // t.abdominalincision_int itself. When the stored code has no dictionary
                    // entry, the field keeps its default even though the visit row holds a value.
                    if (objRow["abdominalincision_id"].ToString() != String.Empty)
                    {
                        objExamineInfoVo.m_intAbdominalincision_int = Convert.ToInt32(objRow["abdominalincision_id"]);
                    }
                    // The birth-control code follows the same rule: it comes from dictionary alias
                    // c, so an unmatched code leaves m_intbirthcontrolmeasure_int at its default.
                    if (objRow["birthcontrolmeasure_id"].ToString() != String.Empty)
                    {
                        objExamineInfoVo.m_intbirthcontrolmeasure_int = Convert.ToInt32(objRow["birthcontrolmeasure_id"]);
                    }

                    // Blood pressure is stored as two separate integer columns, diastolic here and
                    // systolic next. Each is filled only when its own column is non-null.
                    if (objRow["mdiastolicpr_int"].ToString() != string.Empty)
                    {
                        objExamineInfoVo.m_intMDIASTOLICPR_INT = Convert.ToInt32(objRow["mdiastolicpr_int"]);
                    }
                    if (objRow["msystolicpr_int"].ToString() != string.Empty)
                    {
                        objExamineInfoVo.m_intMSYSTOLICPR_INT = Convert.ToInt32(objRow["msystolicpr_int"]);
                    }
                    if (objRow["postpartunoday_int"].ToString() != string.Empty)
                    {
                        objExamineInfoVo.m_intPOSTPARTUNODAY_INT = Convert.ToInt32(objRow["postpartunoday_int"]);
                    }
                    // The pregnancy number and sequence id are copied back from the row, so they
                    // match what the database holds rather than the p_intID that was passed in.
                    if (objRow["pregnancyno_int"].ToString() != String.Empty)
                    {
                        objExamineInfoVo.m_intPREGNANCYNO_INT = Convert.ToInt32(objRow["pregnancyno_int"]);
                    }
                    if (objRow["seqid_int"].ToString() != String.Empty)
                    {
                        objExamineInfoVo.m_intSEQID_INT = Convert.ToInt32(objRow["seqid_int"]);
                    }

                    // The text fields are copied without null checks, because ToString on DBNull
                    // yields an empty string. A missing dictionary name or exam finding therefore
                    // arrives as "" rather than null.
                    objExamineInfoVo.m_strAbdominalincision = objRow["abdominalincision_name"].ToString();
                    objExamineInfoVo.m_strAPPENDAGE_VCHR = objRow["appendage_vchr"].ToString();
                    objExamineInfoVo.m_strbirthcontrolmeasure = objRow["birthcontrolmeasure_name"].ToString();
                    objExamineInfoVo.m_strBREAST_VCHR = objRow["breast_vchr"].ToString();
                    // m_strCHECKDOC receives the decoded column: the employee's last name when the
                    // join matched, otherwise the raw checkdoc_chr code. For example, a code with
                    // no employee row is shown as the code itself.
                    objExamineInfoVo.m_strCHECKDOC = objRow["lastname_vchr"].ToString();
                    // This comes from the employee table, not from t.checkdoc_chr. When no
                    // employee matches, m_strCHECKDOC_CHR is "" while m_strCHECKDOC still holds
                    // the raw code.
                    objExamineInfoVo.m_strCHECKDOC_CHR = objRow["empid_chr"].ToString();
                    objExamineInfoVo.m_strFEEDINGPATTERNS_CHR = objRow["feedingpatterns_chr"].ToString();
                    objExamineInfoVo.m_strINHABITANTCODE_CHR = objRow["inhabitantcode_chr"].ToString();
                    objExamineInfoVo.m_strMILKSECRETION_VCHR = objRow["milksecretion_vchr"].ToString();
                    objExamineInfoVo.m_strPERINEUM_VCHR = objRow["perineum_vchr"].ToString();
                    objExamineInfoVo.m_strSANITATIONUNIT_VCHR = objRow["sanitationunit_vchr"].ToString();
                    objExamineInfoVo.m_strUTERINA_VCHR = objRow["uterina_vchr"].ToString();
                    objExamineInfoVo.m_strUTERINE_VCHR = objRow["uterine_vchr"].ToString();
                    objExamineInfoVo.m_strUTERINENECK_VCHR = objRow["uterineneck_vchr"].ToString();
                    objExamineInfoVo.m_strUTERINERETRACTION_VCHR = objRow["uterineretraction_vchr"].ToString();
                    objExamineInfoVo.m_strVAGINA_VCHR = objRow["vagina_vchr"].ToString();
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed. The return value stays at whatever
                // m_lngRes held when the throw happened, which may be positive if the failure came
                // during field conversion.
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }

            // Returns the privilege code on denial, otherwise the query's code. The out object
            // carries the data only when the row branch above ran.
            return m_lngRes;
        }

        /// <summary>
        /// 新增产前访视附本
        /// </summary>
        /// <param name="p_objRecord">产前访视附本业务对象</param>
        /// <returns>大于0：成功；小于等于0：失败</returns>
        [AutoComplete]
        public long lngInsertFstvitdoccheck(clsFstvitdoccheck_VO p_objRecord)
        {
            // Stays 0 for a null record and is replaced by the result of each insert in turn. The
            // value returned is therefore from the last insert that ran.
            long m_lngRes = 0;
            // A null record returns 0 without creating a service object or touching the database.
            // This method makes no privilege check of its own.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }

            // This list has 97 columns and 97 "?" placeholders, matched by position to p_objPar[0]
            // through p_objPar[96]. Adding or removing a column means changing the placeholder
            // count, the count passed to CreateDatabaseParameter, and every index after the
            // change.
            string strsql = @"insert into t_cs_fstvitdoccheck (seqid_int,inhabitantcode_chr,status_int,pregnancyno_int,fetusno_int,birthcount_int,birthcheckednum_vchr,
                                fstvitdoccheckdate_dat,lastyuejingtime_dat,expectedparturitiondate_dat,pregnancyweek_vchr,husbandidcardno_vchr,husbandname_vchr,
                                selfmarriageage_int,husbandmarriageage_int,nowage_int,hobby_chr,healstatus_int,intermarriage_int,husbandworkunit_vchr,husbandoccupation_vchr,
                                contactphone_vchr,virusinfect_chr,contact_chr,cuntbleeding_vchr,gestationretch_vchr,quickeningbegin_vchr,dosestatus_vchr,hcgdate_dat,
                                typebultrasonicdate_dat,result_vchr,anamnesis_chr,otheranamnesis_vchr,familyhistory_chr,otherfamilyhistory_vchr,beginmensesage_int,
                                duration_int,intermissionday_int,mensesmete_int,dysmenorrhea_int,checkdate_dat,bloodpressure_vchr,bodyheight_int,bodyweight_int,
                                growth_vchr,nutrition_vchr,mind_vchr,skin_int,yellowdyegrade_int,skinother_vchr,shallowlymph_int,shallowlymphinfo_vchr,head_int,
                                headinfo_vchr,facialfeatures_int,facialfeaturesinfo_vchr,resistfeel_int,trachea_int,struma_int,strumainfo_vchr,strumaother_vchr,bosom_int,
                                bosominfo_vchr,nipple_int,breathvoice_int,breathvoiceinfo_vchr,breathvoiceother_vchr,hearfrequency_int,hearrhythm_int,souffle_int,
                                souffleinfo_vchr,souffleother_vchr,presspain_int,scar_vchr,liver_int,liverinfo_vchr,spleen_int,spleeninfo_vchr,doublecruraedema_int,
                                doublecruraedemadegree_int,benddegree_int,benddegreeinfo_vchr,benddegreeother_vchr,limb_int,limbinfo_vchr,pudendum_vchr,vagina_vchr,
                                cervix_vchr,uterus_vchr,uterusadjunct_vchr,interspinousdiameter_int,intercristaldiameter_int,externalconjugate_int,biischialdiameter_int,
                                scrutatorid_chr,operatorid_chr,checkunit_vchr) 
                        values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,
                                ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
            try
            {
                // Created inside the try, so a failure while creating it or building parameters is
                // logged by the catch below and returns 0.
                clsHRPTableService objHRPService = new clsHRPTableService();
                IDataParameter[] p_objPar = null;
                // 97 is the number of placeholders in the insert above. A smaller count would make
                // a later index assignment throw, and the catch would turn that into a return of
                // 0.
                objHRPService.CreateDatabaseParameter(97, ref p_objPar);
                // The sequence id is taken from the record as supplied, so the caller must provide
                // a unique value. This method does not generate one.
                p_objPar[0].Value = p_objRecord.m_intSEQID_INT;
                p_objPar[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // status_int is always written as 1 here and does not come from the record, so
                // every row inserted through this method starts in that state.
                p_objPar[2].Value = 1;
                p_objPar[3].Value = p_objRecord.m_intPREGNANCYNO_INT;
                p_objPar[4].Value = p_objRecord.m_intFETUSNO_INT;
                p_objPar[5].Value = p_objRecord.m_intBIRTHCOUNT_INT;
                p_objPar[6].Value = p_objRecord.m_strBIRTHCHECKEDNUM_VCHR;
                // DateTime fields are bound directly. An unset DateTime in the record is written
                // as DateTime.MinValue rather than as a database null.
                p_objPar[7].Value = p_objRecord.m_dtmFSTVITDOCCHECKDATE_DAT;
                p_objPar[8].Value = p_objRecord.m_dtmLASTYUEJINGTIME_DAT;
                p_objPar[9].Value = p_objRecord.m_dtmEXPECTEDPARTURITIONDATE_DAT;
                p_objPar[10].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
                p_objPar[11].Value = p_objRecord.m_strHUSBANDIDCARDNO_VCHR;
                p_objPar[12].Value = p_objRecord.m_strHUSBANDNAME_VCHR;
                p_objPar[13].Value = p_objRecord.m_intSELFMARRIAGEAGE_INT;
                p_objPar[14].Value = p_objRecord.m_intHUSBANDMARRIAGEAGE_INT;
                p_objPar[15].Value = p_objRecord.m_intNOWAGE_INT;
                p_objPar[16].Value = p_objRecord.m_strHOBBY_CHR;
                p_objPar[17].Value = p_objRecord.m_intHEALSTATUS_INT;
                p_objPar[18].Value = p_objRecord.m_intINTERMARRIAGE_INT;
                p_objPar[19].Value = p_objRecord.m_strHUSBANDWORKUNIT_VCHR;
                p_objPar[20].Value = p_objRecord.m_strHUSBANDOCCUPATION_VCHR;
                p_objPar[21].Value = p_objRecord.m_strCONTACTPHONE_VCHR;
                p_objPar[22].Value = p_objRecord.m_strVIRUSINFECT_CHR;
                p_objPar[23].Value = p_objRecord.m_strCONTACT_CHR;
                p_objPar[24].Value = p_objRecord.m_strCUNTBLEEDING_VCHR;
                p_objPar[25].Value = p_objRecord.m_strGESTATIONRETCH_VCHR;
                p_objPar[26].Value = p_objRecord.m_strQUICKENINGBEGIN_VCHR;
                p_objPar[27].Value = p_objRecord.m_strDOSESTATUS_VCHR;
                p_objPar[28].Value = p_objRecord.m_dtmHCGDATE_DAT;
                p_objPar[29].Value = p_objRecord.m_dtmTYPEBULTRASONICDATE_DAT;
                p_objPar[30].Value = p_objRecord.m_strRESULT_VCHR;
                p_objPar[31].Value = p_objRecord.m_strANAMNESIS_CHR;
                p_objPar[32].Value = p_objRecord.m_strOTHERANAMNESIS_VCHR;
                p_objPar[33].Value = p_objRecord.m_strFAMILYHISTORY_CHR;
                p_objPar[34].Value = p_objRecord.m_strOTHERFAMILYHISTORY_VCHR;
                p_objPar[35].Value = p_objRecord.m_intBEGINMENSESAGE_INT;
                p_objPar[36].Value = p_objRecord.m_intDURATION_INT;
                p_objPar[37].Value = p_objRecord.m_intINTERMISSIONDAY_INT;
                p_objPar[38].Value = p_objRecord.m_intMENSESMETE_INT;
                p_objPar[39].Value = p_objRecord.m_intDYSMENORRHEA_INT;
                p_objPar[40].Value = p_objRecord.m_dtmCHECKDATE_DAT;
                p_objPar[41].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                // The float height and weight go into columns whose names end in _int. The column
                // type decides how the value is stored.
                p_objPar[42].Value = p_objRecord.m_fltBODYHEIGHT_INT;
                p_objPar[43].Value = p_objRecord.m_fltBODYWEIGHT_INT;
                p_objPar[44].Value = p_objRecord.m_strGROWTH_VCHR;
                p_objPar[45].Value = p_objRecord.m_strNUTRITION_VCHR;
                p_objPar[46].Value = p_objRecord.m_strMIND_VCHR;
                p_objPar[47].Value = p_objRecord.m_intSKIN_INT;
                p_objPar[48].Value = p_objRecord.m_intYELLOWDYEGRADE_INT;
                p_objPar[49].Value = p_objRecord.m_strSKINOTHER_VCHR;
                p_objPar[50].Value = p_objRecord.m_intSHALLOWLYMPH_INT;
                p_objPar[51].Value = p_objRecord.m_strSHALLOWLYMPHINFO_VCHR;
                p_objPar[52].Value = p_objRecord.m_intHEAD_INT;
                p_objPar[53].Value = p_objRecord.m_strHEADINFO_VCHR;
                p_objPar[54].Value = p_objRecord.m_intFACIALFEATURES_INT;
                p_objPar[55].Value = p_objRecord.m_strFACIALFEATURESINFO_VCHR;
                p_objPar[56].Value = p_objRecord.m_intRESISTFEEL_INT;
                p_objPar[57].Value = p_objRecord.m_intTRACHEA_INT;
                p_objPar[58].Value = p_objRecord.m_intSTRUMA_INT;
                p_objPar[59].Value = p_objRecord.m_strSTRUMAINFO_VCHR;
                p_objPar[60].Value = p_objRecord.m_strSTRUMAOTHER_VCHR;
                p_objPar[61].Value = p_objRecord.m_intBOSOM_INT;
                p_objPar[62].Value = p_objRecord.m_strBOSOMINFO_VCHR;
                p_objPar[63].Value = p_objRecord.m_intNIPPLE_INT;
                p_objPar[64].Value = p_objRecord.m_intBREATHVOICE_INT;
                p_objPar[65].Value = p_objRecord.m_strBREATHVOICEINFO_VCHR;
                p_objPar[66].Value = p_objRecord.m_strBREATHVOICEOTHER_VCHR;
                p_objPar[67].Value = p_objRecord.m_intHEARFREQUENCY_INT;
                p_objPar[68].Value = p_objRecord.m_intHEARRHYTHM_INT;
                p_objPar[69].Value = p_objRecord.m_intSOUFFLE_INT;
                p_objPar[70].Value = p_objRecord.m_strSOUFFLEINFO_VCHR;
                p_objPar[71].Value = p_objRecord.m_strSOUFFLEOTHER_VCHR;
                p_objPar[72].Value = p_objRecord.m_intPRESSPAIN_INT;
                p_objPar[73].Value = p_objRecord.m_strSCAR_VCHR;
                p_objPar[74].Value = p_objRecord.m_intLIVER_INT;
                p_objPar[75].Value = p_objRecord.m_strLIVERINFO_VCHR;
                p_objPar[76].Value = p_objRecord.m_intSPLEEN_INT;
                p_objPar[77].Value = p_objRecord.m_strSPLEENINFO_VCHR;
                p_objPar[78].Value = p_objRecord.m_intDOUBLECRURAEDEMA_INT;
                p_objPar[79].Value = p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT;
                p_objPar[80].Value = p_objRecord.m_intBENDDEGREE_INT;
                p_objPar[81].Value = p_objRecord.m_strBENDDEGREEINFO_VCHR;
                p_objPar[82].Value = p_objRecord.m_strBENDDEGREEOTHER_VCHR;
                p_objPar[83].Value = p_objRecord.m_intLIMB_INT;
                p_objPar[84].Value = p_objRecord.m_strLIMBINFO_VCHR;
                p_objPar[85].Value = p_objRecord.m_strPUDENDUM_VCHR;
                p_objPar[86].Value = p_objRecord.m_strVAGINA_VCHR;
                p_objPar[87].Value = p_objRecord.m_strCERVIX_VCHR;
                p_objPar[88].Value = p_objRecord.m_strUTERUS_VCHR;
                p_objPar[89].Value = p_objRecord.m_strUTERUSADJUNCT_VCHR;
                // The four pelvic measurements are also floats bound to _int-suffixed columns, at
                // indexes 90 to 93, just before the three identifiers that end the list.
                p_objPar[90].Value = p_objRecord.m_fltINTERSPINOUSDIAMETER_INT;
                p_objPar[91].Value = p_objRecord.m_fltINTERCRISTALDIAMETER_INT;
                p_objPar[92].Value = p_objRecord.m_fltEXTERNALCONJUGATE_INT;
                p_objPar[93].Value = p_objRecord.m_fltBIISCHIALDIAMETER_INT;
                p_objPar[94].Value = p_objRecord.m_strSCRUTATORID_CHR;
                p_objPar[95].Value = p_objRecord.m_strOPERATORID_CHR;
                p_objPar[96].Value = p_objRecord.m_strCHECKUNIT_VCHR;

                // A single cookie variable is passed by ref to both insert calls, so whatever the
                // service writes into it after the first call is what the second call receives.
                long llngCookieID = -1;
                // Runs the main insert. Its result decides whether the history insert runs at all.
                m_lngRes = objHRPService.lngExecuteParameterSQL(strsql, ref llngCookieID, p_objPar);
                
                // The history copy is written only after the main insert reports success. When the
                // main insert returns 0 or less, that value is returned and no history row is
                // written.
                if (m_lngRes > 0)
                {
                    // The history list matches the main list except that status_int is left out,
                    // giving 96 columns and 96 placeholders. Every later value therefore sits one
                    // position earlier than in the main insert.
                    strsql = @"insert into t_cs_fstvitdoccheck_history (seqid_int,inhabitantcode_chr,pregnancyno_int,fetusno_int,birthcount_int,birthcheckednum_vchr,
                                fstvitdoccheckdate_dat,lastyuejingtime_dat,expectedparturitiondate_dat,pregnancyweek_vchr,husbandidcardno_vchr,husbandname_vchr,
                                selfmarriageage_int,husbandmarriageage_int,nowage_int,hobby_chr,healstatus_int,intermarriage_int,husbandworkunit_vchr,husbandoccupation_vchr,
                                contactphone_vchr,virusinfect_chr,contact_chr,cuntbleeding_vchr,gestationretch_vchr,quickeningbegin_vchr,dosestatus_vchr,hcgdate_dat,
                                typebultrasonicdate_dat,result_vchr,anamnesis_chr,otheranamnesis_vchr,familyhistory_chr,otherfamilyhistory_vchr,beginmensesage_int,
                                duration_int,intermissionday_int,mensesmete_int,dysmenorrhea_int,checkdate_dat,bloodpressure_vchr,bodyheight_int,bodyweight_int,
                                growth_vchr,nutrition_vchr,mind_vchr,skin_int,yellowdyegrade_int,skinother_vchr,shallowlymph_int,shallowlymphinfo_vchr,head_int,
                                headinfo_vchr,facialfeatures_int,facialfeaturesinfo_vchr,resistfeel_int,trachea_int,struma_int,strumainfo_vchr,strumaother_vchr,bosom_int,
                                bosominfo_vchr,nipple_int,breathvoice_int,breathvoiceinfo_vchr,breathvoiceother_vchr,hearfrequency_int,hearrhythm_int,souffle_int,
                                souffleinfo_vchr,souffleother_vchr,presspain_int,scar_vchr,liver_int,liverinfo_vchr,spleen_int,spleeninfo_vchr,doublecruraedema_int,
                                doublecruraedemadegree_int,benddegree_int,benddegreeinfo_vchr,benddegreeother_vchr,limb_int,limbinfo_vchr,pudendum_vchr,vagina_vchr,
                                cervix_vchr,uterus_vchr,uterusadjunct_vchr,interspinousdiameter_int,intercristaldiameter_int,externalconjugate_int,biischialdiameter_int,
                                scrutatorid_chr,operatorid_chr,checkunit_vchr) 
                        values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,
                                ?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                    // A new array is built because the history statement needs 96 slots and no
                    // status slot, so the 97-slot array above cannot be reused with the same
                    // indexes.
                    p_objPar = null;
                    objHRPService.CreateDatabaseParameter(96, ref p_objPar);
                    // The running index keeps each value in step with its column without writing
                    // literal positions. Inserting a new assignment in the right place shifts all
                    // later positions with it.
                    int parIndex = 0;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSEQID_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intPREGNANCYNO_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intFETUSNO_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intBIRTHCOUNT_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBIRTHCHECKEDNUM_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_dtmFSTVITDOCCHECKDATE_DAT;
                    p_objPar[parIndex++].Value = p_objRecord.m_dtmLASTYUEJINGTIME_DAT;
                    p_objPar[parIndex++].Value = p_objRecord.m_dtmEXPECTEDPARTURITIONDATE_DAT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strPREGNANCYWEEK_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strHUSBANDIDCARDNO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strHUSBANDNAME_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSELFMARRIAGEAGE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intHUSBANDMARRIAGEAGE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intNOWAGE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strHOBBY_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intHEALSTATUS_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intINTERMARRIAGE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strHUSBANDWORKUNIT_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strHUSBANDOCCUPATION_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strCONTACTPHONE_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strVIRUSINFECT_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strCONTACT_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strCUNTBLEEDING_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strGESTATIONRETCH_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strQUICKENINGBEGIN_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strDOSESTATUS_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_dtmHCGDATE_DAT;
                    p_objPar[parIndex++].Value = p_objRecord.m_dtmTYPEBULTRASONICDATE_DAT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strRESULT_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strANAMNESIS_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strOTHERANAMNESIS_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strFAMILYHISTORY_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strOTHERFAMILYHISTORY_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intBEGINMENSESAGE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intDURATION_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intINTERMISSIONDAY_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intMENSESMETE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intDYSMENORRHEA_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_dtmCHECKDATE_DAT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBLOODPRESSURE_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_fltBODYHEIGHT_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_fltBODYWEIGHT_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strGROWTH_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strNUTRITION_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strMIND_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSKIN_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intYELLOWDYEGRADE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSKINOTHER_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSHALLOWLYMPH_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSHALLOWLYMPHINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intHEAD_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strHEADINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intFACIALFEATURES_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strFACIALFEATURESINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intRESISTFEEL_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intTRACHEA_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSTRUMA_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSTRUMAINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSTRUMAOTHER_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intBOSOM_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBOSOMINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intNIPPLE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intBREATHVOICE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBREATHVOICEINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBREATHVOICEOTHER_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intHEARFREQUENCY_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intHEARRHYTHM_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSOUFFLE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSOUFFLEINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSOUFFLEOTHER_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intPRESSPAIN_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSCAR_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intLIVER_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strLIVERINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intSPLEEN_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSPLEENINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intDOUBLECRURAEDEMA_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_intBENDDEGREE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBENDDEGREEINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strBENDDEGREEOTHER_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_intLIMB_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strLIMBINFO_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strPUDENDUM_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strVAGINA_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strCERVIX_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strUTERUS_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strUTERUSADJUNCT_VCHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_fltINTERSPINOUSDIAMETER_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_fltINTERCRISTALDIAMETER_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_fltEXTERNALCONJUGATE_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_fltBIISCHIALDIAMETER_INT;
                    p_objPar[parIndex++].Value = p_objRecord.m_strSCRUTATORID_CHR;
                    p_objPar[parIndex++].Value = p_objRecord.m_strOPERATORID_CHR;
                    // After this line parIndex is 96, which equals the slot count. One missing or
                    // extra assignment above would leave a slot empty or throw out of range.
                    p_objPar[parIndex++].Value = p_objRecord.m_strCHECKUNIT_VCHR;

                    // Overwrites the main insert's result, so a positive return means both inserts
                    // succeeded. A history failure returns the history code even though the main
                    // row is already written, since this method opens no transaction.
                    m_lngRes = objHRPService.lngExecuteParameterSQL(strsql, ref llngCookieID, p_objPar);
                    // The service is disposed only on this path. When the main insert fails or an
                    // exception is thrown, the method ends without calling Dispose.
                    objHRPService.Dispose();
                    objHRPService = null;
                }
            }
            catch (Exception ex)
            {
                // Errors from either insert are logged and not rethrown, so the caller sees only
                // the return value. That value is 0 whenever either insert threw.
                m_lngRes = 0;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                // Setting the parameter to null clears only this method's copy of the reference.
                // The caller's own variable and the record object are unaffected, because the
                // parameter is not passed by ref.
                p_objRecord = null;
            }
            // Returns 0 for a null record or any exception. Otherwise it returns the main insert's
            // result when that insert failed, or the history insert's result when the main insert
            // succeeded.
            return m_lngRes;
        }
    }
}
