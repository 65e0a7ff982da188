/*
 * Saves, updates and reads single-patient viral hepatitis survey forms in table
 * t_cs_singlevirushepatitis, as a pooled COM+ component that runs inside a transaction. The save
 * draws a key from sequence seq_cs_public, binds 86 positional parameters from a
 * clsVirusHepatitisResearch_VO and inserts one row. The update binds the same VO fields onto the
 * row matched by key and hjalriria. The read finds a row by patient, record date, status and
 * hjalriria and rebuilds a VO, resolving coded fields through dictionary and employee joins. All
 * three treat DateTime.MinValue in the VO and NULL in the table as the same "no date".
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// Transaction(Required) runs every call inside a COM+ transaction, joining the caller's if
    /// there is one. ObjectPooling lets instances be reused, and the class declares no fields, so
    /// each method builds its own service object and parameter array per call. With [AutoComplete],
    /// COM+ votes to commit when a method returns normally and to abort when it throws. All three
    /// methods catch and log their exceptions, so a failed step still ends in a normal return and
    /// therefore in a commit vote.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsVirusHepatitisResearchServ : clsMiddleTierBase
    {
        /// <summary>
        ///   病毒性肝炎调查表（Add）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objVirusReserachVO">病毒性肝炎调查表VO</param>
        /// <param name="p_lngSeqid">返回主键</param>
        /// <returns></returns>
        [AutoComplete]
        public Int64 m_lngSaveVirusHepatitisResearch(IPrincipal p_objPrincipal,
                                                     clsVirusHepatitisResearch_VO p_objVirusReserachVO,
                                                     out Int64 p_lngSeqid, string p_strHjalririaid)
        {
            // The out key starts at 0, so a null VO leaves the caller with key 0 and a 0 result.
            p_lngSeqid = 0;
            // a carries the status out of every path and is what the method returns.
            Int64 a = 0;
            if (p_objVirusReserachVO == null)
            {
                // The return happens before the sequence is read, so a null VO uses up no key and
                // touches no table.
                return a;
            }
            // Everything from the SQL text to the execute call is inside this try, so an exception
            // anywhere in parameter binding is logged and turned into a 0 result.
            try
            {
                // The placeholders are positional ("?"), so values bind by index, not by name.
                // objParams[n] must line up with the n-th column in this list. The columns are
                // grouped in fives to match the placeholder rows: 17 groups of five plus
                // hjalririaid_chr give 86.
                string strSQL =
                    @"
insert into t_cs_singlevirushepatitis t
  (t.seqid_int,
   t.patientid_chr,
   t.casecode_chr,
   t.reportorganitype_chr,
   t.reportorganilevel_chr,
   
   t.afterreporttypecase_int,
   t.iscollectbloodbydoc_chr,
   t.patientname_vchr,
   t.patientsex_int,
   t.patientnation_int,
   
   t.patientlivetype_chr,
   t.patientworktype_int,
   t.educatelevel_int,
   t.marrystatu_int,
   t.isisinoculability_chr,
   
   t.inoculabilitynum_chr,
   t.firstinoculabilitytime_dat,
   t.secondinoculabilitytime_dat,
   t.thirdinoculabilitytime_dat,
   t.reasonofnoinoculability_int,
   
   t.isinoculabilitysec_chr,
   t.fallilldate_dat,
   t.checkresult_int,
   t.checkorgtype_int,
   t.islassitude_chr,
   
   t.isinappetency_chr,
   t.isnausea_chr,
   t.isdislikeoil_chr,
   t.isliverache_chr,
   t.isicterus_chr,
   
   t.isspider_chr,
   t.isbigspleen_chr,
   t.ishighvein_chr,
   t.alt_int,
   t.bloodserumdown_chr,
   
   t.aorgcompare_chr,
   t.afp_int,
   t.placechangeill_chr,
   t.hbsag_chr,
   t.ifhbsag_chr,
   
   t.fighthbs_chr,
   t.hbeag_chr,
   t.fighthbe_chr,
   t.fighthbc_chr,
   t.fighthbcigm_chr,
   
   t.hbvdna_chr,
   t.fighthavigm_chr,
   t.isfamilyhavevirus_chr,
   t.isfatherhavevirus_chr,
   t.ismatherhavevirus_chr,
   
   t.isloverhavevirus_chr,
   t.isbrothersisterhavevirus_chr,
   t.atherhavevirus_vchr,
   t.familysametoothbrush_chr,
   t.familysameshaver_chr,
   
   t.matehavevirus_chr,
   t.everoperation_chr,
   t.evercuretooth_chr,
   t.everendoscopiccure_chr,
   t.evertransfusion_chr,
   
   t.evepaytransfusion_chr,
   t.everacupuncture_chr,
   t.eversameinoculator_chr,
   t.havehurtbeauty_chr,
   t.oftengohaircut_chr,
   
   t.oftengotub_chr,
   t.checkorgani_vchr,
   t.checkdate_dat,
   t.checkername_vchr,
   t.auditingname_vchr,
   
   t.collectdate_dat,
   t.sendchedkdate_dat,
   t.checkblooddate_dat,
   t.citycheckhbsagresult_chr,
   t.citycheckfighthbcigm_chr,

   t.reportorganicountycode_chr,
   t.globinhoist_int,
   t.issuehavevirus_chr,
   t.citycheckfighthavigm_chr,
   t.caselastsort_int,

   t.status_int,
   t.birthday_dat,
   t.recorddate_dat,
   t.modifyid_chr,
   t.modifydate_dat,hjalririaid_chr)
values
  (?,   ?,   ?,   ?,   ?,  
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,  
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,   
   ?,   ?,   ?,   ?,   ?,?)";
                // A new service object is made on each call; nothing from it outlives the method.
                var objHRPSER = new clsHRPTableService();
                // The array stays null until CreateDatabaseParameter fills it through the ref
                // argument.
                IDataParameter[] objParams = null;
                // The count 86 must equal the number of placeholders in strSQL and the highest
                // index used below plus one. Adding a column means changing the SQL, this count
                // and the bindings together.
                objHRPSER.CreateDatabaseParameter(86, ref objParams);
                Int64 lngSeqid = 0;
                // The key is drawn before any value is bound. The sequence call reports through
                // its return value, and the key comes back through the ref argument.
                a = objHRPSER.m_lngGetSequences("seq_cs_public", ref lngSeqid);
                if (a <= 0)
                {
                    // A sequence result of 0 or less ends the method here. That result is returned
                    // as it stands, p_lngSeqid is still 0, and no insert is tried.
                    return a;
                }
                // The out key is set before the insert runs, so if the insert then fails,
                // p_lngSeqid still holds the drawn key even though the method does not report
                // success.
                p_lngSeqid = lngSeqid;
                // Index 0 is the new key, so up to the city HBsAg result each VO field sits one
                // index above its position in the update method, whose list starts at
                // patientid_chr.
                objParams[0].Value = lngSeqid;
                objParams[1].Value = p_objVirusReserachVO.m_strPATIENTID_CHR;
                objParams[2].Value = p_objVirusReserachVO.m_strCASECODE_CHR;
                // The VO's _INT fields go into columns named _chr here (reportorganitype_chr,
                // reportorganilevel_chr and many below). The value is passed exactly as the VO
                // holds it; this code does no conversion.
                objParams[3].Value = p_objVirusReserachVO.m_intREPORTORGANITYPE_INT;
                objParams[4].Value = p_objVirusReserachVO.m_intREPORTORGANILEVEL_INT;
                objParams[5].Value = p_objVirusReserachVO.m_intAfterReportTypeCase_int;
                objParams[6].Value = p_objVirusReserachVO.m_intISCOLLECTBLOODBYDOC_INT;
                objParams[7].Value = p_objVirusReserachVO.m_strPATIENTNAME_VCHR;
                objParams[8].Value = p_objVirusReserachVO.m_intPatientSex_int;
                objParams[9].Value = p_objVirusReserachVO.m_intPatientNation_int;
                objParams[10].Value = p_objVirusReserachVO.m_intPatientLiveType_int;
                objParams[11].Value = p_objVirusReserachVO.m_intPatientWorkType_int;
                objParams[12].Value = p_objVirusReserachVO.m_intEducateLevel_int;
                objParams[13].Value = p_objVirusReserachVO.m_intMarryStatu_int;
                objParams[14].Value = p_objVirusReserachVO.m_intISISINOCULABILITY_INT;
                objParams[15].Value = p_objVirusReserachVO.m_intINOCULABILITYNUM_INT;
                // Every optional date follows one rule. DateTime.MinValue, which is also the
                // default value of a DateTime, becomes DBNull and so NULL in the column; any other
                // value is sent with DbType.DateTime. For example, a VO whose first dose date was
                // never set sends NULL for firstinoculabilitytime_dat.
                if (p_objVirusReserachVO.m_datFIRSTINOCULABILITYTIME_DAT == DateTime.MinValue)
                {
                    // On the NULL branch the parameter keeps whatever DbType
                    // CreateDatabaseParameter gave it; only real dates get DbType.DateTime.
                    objParams[16].Value = DBNull.Value;
                }
                else
                {
                    objParams[16].DbType = DbType.DateTime;
                    objParams[16].Value = p_objVirusReserachVO.m_datFIRSTINOCULABILITYTIME_DAT; //首次注射时间
                }
                if (p_objVirusReserachVO.m_datSECONDINOCULABILITYTIME_DAT == DateTime.MinValue)
                {
                    objParams[17].Value = DBNull.Value;
                }
                else
                {
                    objParams[17].DbType = DbType.DateTime;
                    objParams[17].Value = p_objVirusReserachVO.m_datSECONDINOCULABILITYTIME_DAT; //第二次注射时间
                }
                if (p_objVirusReserachVO.m_datTHIRDINOCULABILITYTIME_DAT == DateTime.MinValue)
                {
                    objParams[18].Value = DBNull.Value;
                }
                else
                {
                    objParams[18].DbType = DbType.DateTime;
                    objParams[18].Value = p_objVirusReserachVO.m_datTHIRDINOCULABILITYTIME_DAT; //第三次注射时间
                }
                objParams[19].Value = p_objVirusReserachVO.m_intReasonOfNoInculability_int; //未全程接种原因
                objParams[20].Value = p_objVirusReserachVO.m_intIsInoculabilitySec_int; //接种次数
                // The onset date uses the same MinValue-to-NULL rule as the dose dates.
                if (p_objVirusReserachVO.m_datFALLILLDATE_DAT == DateTime.MinValue)
                {
                    objParams[21].Value = DBNull.Value;
                }
                else
                {
                    objParams[21].DbType = DbType.DateTime;
                    objParams[21].Value = p_objVirusReserachVO.m_datFALLILLDATE_DAT;
                }
                // Check result and check-organisation type are stored as codes; the read method
                // turns them back into dictionary id and name pairs.
                objParams[22].Value = p_objVirusReserachVO.m_intCheckResult_int;
                objParams[23].Value = p_objVirusReserachVO.m_intCheckORGType_int; //检出病毒性肝炎归类
                // Indices 24 to 32 are yes/no style symptom and sign flags, bound straight from
                // the VO's integer fields.
                objParams[24].Value = p_objVirusReserachVO.m_intISLASSITUDE_INT; //是否疲乏
                objParams[25].Value = p_objVirusReserachVO.m_intISINAPPETENCY_INT; //是否厌食
                objParams[26].Value = p_objVirusReserachVO.m_intISNAUSEA_INT; //是否恶心
                objParams[27].Value = p_objVirusReserachVO.m_intISDISLIKEOIL_INT; //是否厌油
                objParams[28].Value = p_objVirusReserachVO.m_intISLIVERACHE_INT; //是否肝区疼痛
                objParams[29].Value = p_objVirusReserachVO.m_intISICTERUS_INT; //是否黄疸
                objParams[30].Value = p_objVirusReserachVO.m_intISSPIDER_INT; //是否蜘蛛痣
                objParams[31].Value = p_objVirusReserachVO.m_intISBIGSPLEEN_INT; //是否肝大
                objParams[32].Value = p_objVirusReserachVO.m_intISHIGHVEIN_INT; //是否肝硬化
                // ALT and AFP come from the VO's m_dbl fields and are bound unchanged. The read
                // method brings them back through Convert.ToSingle.
                objParams[33].Value = p_objVirusReserachVO.m_dblALT_INT; //ALT
                objParams[34].Value = p_objVirusReserachVO.m_intBLOODSERUMDOWN_INT; //血清是否胆红素降低
                objParams[35].Value = p_objVirusReserachVO.m_intAORGCOMPARE_INT; //A指标转归
                objParams[36].Value = p_objVirusReserachVO.m_dblAFP_INT; //AFP
                objParams[37].Value = p_objVirusReserachVO.m_intPlaceChangeIll_int; //急性病毒性肝炎的发病地点
                // Indices 38 to 46 hold the marker results, each a coded integer from the VO.
                objParams[38].Value = p_objVirusReserachVO.m_intHBSAG_int; //HBsAg
                objParams[39].Value = p_objVirusReserachVO.m_intIfHBSAG_int; //符合HBsAg阳性标准
                objParams[40].Value = p_objVirusReserachVO.m_intFigntHBS_int; //抗HBS
                objParams[41].Value = p_objVirusReserachVO.m_intHBEAG_int; //HBeAg
                objParams[42].Value = p_objVirusReserachVO.m_intFightHBE_int; //抗HBe
                objParams[43].Value = p_objVirusReserachVO.m_intFightHBC_int; //抗HBc
                objParams[44].Value = p_objVirusReserachVO.m_intFightHBCIGM_int; //抗HBc--IgM
                objParams[45].Value = p_objVirusReserachVO.m_intHBVDNA_int; //HBV-DNA
                objParams[46].Value = p_objVirusReserachVO.m_intFightHavigm_int; //抗HAV--IgM
                // Indices 47 to 51 are household contact flags. Index 52 is free text for other
                // contacts and is the only string in the block from 47 to 65.
                objParams[47].Value = p_objVirusReserachVO.m_intISFAMILYHAVEVIRUS_INT; //同住家人是否有肝炎
                objParams[48].Value = p_objVirusReserachVO.m_intISFATHERHAVEVIRUS_INT; //父亲
                objParams[49].Value = p_objVirusReserachVO.m_intISMATHERHAVEVIRUS_INT; //母亲
                objParams[50].Value = p_objVirusReserachVO.m_intISLOVERHAVEVIRUS_INT; //恋人/配偶
                objParams[51].Value = p_objVirusReserachVO.m_intISBROTHERSISTERHAVEVIRUS_INT; //兄弟姐妹
                objParams[52].Value = p_objVirusReserachVO.m_strATHERHAVEVIRUS_VCHR; //其他
                // Indices 53 to 65 are exposure-history flags, bound unchanged from the VO.
                objParams[53].Value = p_objVirusReserachVO.m_intFAMILYSAMETOOTHBRUSH_INT;
                objParams[54].Value = p_objVirusReserachVO.m_intFAMILYSAMESHAVER_INT;
                objParams[55].Value = p_objVirusReserachVO.m_intMATEHAVEVIRUS_INT;
                objParams[56].Value = p_objVirusReserachVO.m_intEVEROPERATION_INT;
                objParams[57].Value = p_objVirusReserachVO.m_intEVERCURETOOTH_INT;
                objParams[58].Value = p_objVirusReserachVO.m_intEVERENDOSCOPICCURE_INT;
                objParams[59].Value = p_objVirusReserachVO.m_intEVERTRANSFUSION_INT;
                objParams[60].Value = p_objVirusReserachVO.m_intEVEPAYTRANSFUSION_INT;
                objParams[61].Value = p_objVirusReserachVO.m_intEVERACUPUNCTURE_INT;
                objParams[62].Value = p_objVirusReserachVO.m_intEVERSAMEINOCULATOR_INT;
                objParams[63].Value = p_objVirusReserachVO.m_intHAVEHURTBEAUTY_INT;
                objParams[64].Value = p_objVirusReserachVO.m_intOFTENGOHAIRCUT_INT;
                objParams[65].Value = p_objVirusReserachVO.m_intOFTENGOTUB_INT;
                // The check organisation is free text and is bound as the VO's string, which may
                // be null.
                objParams[66].Value = p_objVirusReserachVO.m_strCHECKORGANI_VCHR; //检验单位
                // The check date follows the MinValue-to-NULL rule like the other optional dates.
                if (p_objVirusReserachVO.m_datCHECKDATE_DAT == DateTime.MinValue)
                {
                    objParams[67].Value = DBNull.Value; //检验日期
                }
                else
                {
                    objParams[67].DbType = DbType.DateTime;
                    objParams[67].Value = p_objVirusReserachVO.m_datCHECKDATE_DAT;
                }
                // The checker and auditor fields receive what the read method fills from
                // t_bse_employee.empid_chr. After a read, they hold employee ids that the read
                // joins on, not display names.
                objParams[68].Value = p_objVirusReserachVO.m_strCHECKERNAME_VCHR;
                objParams[69].Value = p_objVirusReserachVO.m_strAUDITINGNAME_VCHR;
                // Collection, send-for-check and blood-check dates at 70 to 72 each follow the
                // MinValue-to-NULL rule on their own.
                if (p_objVirusReserachVO.m_datCOLLECTDATE_DAT == DateTime.MinValue)
                {
                    objParams[70].Value = DBNull.Value;
                }
                else
                {
                    objParams[70].DbType = DbType.DateTime;
                    objParams[70].Value = p_objVirusReserachVO.m_datCOLLECTDATE_DAT;
                }
                if (p_objVirusReserachVO.m_datSENDCHEDKDATE_DAT == DateTime.MinValue)
                {
                    objParams[71].Value = DBNull.Value;
                }
                else
                {
                    objParams[71].DbType = DbType.DateTime;
                    objParams[71].Value = p_objVirusReserachVO.m_datSENDCHEDKDATE_DAT;
                }
                if (p_objVirusReserachVO.m_datCHECKBLOODDATE_DAT == DateTime.MinValue)
                {
                    objParams[72].Value = DBNull.Value;
                }
                else
                {
                    objParams[72].DbType = DbType.DateTime;
                    objParams[72].Value = p_objVirusReserachVO.m_datCHECKBLOODDATE_DAT;
                }
                // From the city results onward, the insert order differs from the update. Here the
                // county code, globin and issue flag come before the city HAV IgM result and case
                // sort. In the update, the city HAV IgM result comes right after the city HBc IgM
                // result, and status comes before case sort. Index numbers cannot be copied
                // between the two methods.
                objParams[73].Value = p_objVirusReserachVO.m_intCITYCHECKHBSAGRESULT_INT;
                objParams[74].Value = p_objVirusReserachVO.m_intCITYCHECKFIGHTHBCIGM_INT;
                objParams[75].Value = p_objVirusReserachVO.m_strReportorganicountycode_chr;
                objParams[76].Value = p_objVirusReserachVO.m_intGlobinhoist_int;
                objParams[77].Value = p_objVirusReserachVO.m_strIssuehavevirus_chr;
                objParams[78].Value = p_objVirusReserachVO.m_intCITYCHECKFIGHTHAVIGM_INT;
                // Case sort is stored as a code and comes back from the read through the
                // dictionary join on alias k.
                objParams[79].Value = p_objVirusReserachVO.m_intCaseLastSort_int; //添加冗余字段
                objParams[80].Value = p_objVirusReserachVO.m_intSTATUS_INT;
                // Birthday and record date always get DbType.DateTime and skip the MinValue test.
                // A VO with either one unset therefore sends DateTime.MinValue itself, not NULL.
                // The record date matters later, because the read method finds a form by an exact
                // match on recorddate_dat.
                objParams[81].DbType = DbType.DateTime;
                objParams[81].Value = p_objVirusReserachVO.m_datBIRTHDAY_DAT;
                objParams[82].DbType = DbType.DateTime;
                objParams[82].Value = p_objVirusReserachVO.m_datRECORDDATE1_DAT;
                // The modifier id is bound as the VO holds it; the read method fills this field
                // from the employee join on alias n.
                objParams[83].Value = p_objVirusReserachVO.m_strModifyID;
                // The modify date keeps the MinValue-to-NULL rule. The read method maps a NULL
                // modifydate_dat back to DateTime.MinValue, so the value survives a round trip.
                if (p_objVirusReserachVO.m_dtModifyDate == DateTime.MinValue)
                {
                    objParams[84].Value = DBNull.Value;
                }
                else
                {
                    objParams[84].DbType = DbType.DateTime;
                    objParams[84].Value = p_objVirusReserachVO.m_dtModifyDate;
                }
                // The hjalriria id comes from the argument, not the VO, and fills the last column,
                // which scopes the new row to that hjalriria.
                objParams[85].Value = p_strHjalririaid;
                var lngRes = 0L;
                // The method result is the execute call's return value. lngRes is filled through
                // ref by the same call but is never read.
                a = objHRPSER.lngExecuteParameterSQL(strSQL, ref lngRes, objParams);
                return a;
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. The method then returns 0, so a save
                // that failed after the key was drawn is not reported as done.
                var objLogText = new clsLogText();
                objLogText.LogError(objEx);
                a = 0;
            }
            finally
            {
                // Setting the parameter to null only drops this method's local reference; the
                // caller's VO object is not changed by it.
                p_objVirusReserachVO = null;
            }
            // Reached only after the catch, because both paths through the try return directly; a
            // is 0 here.
            return a;
        }

        /// <summary>
        ///   病毒性肝炎调查表（Update）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objVirusReserachVO">病毒性肝炎调查表VO</param>
        [AutoComplete]
        public Int64 m_lngUpdateVirusHepatitisResearch(IPrincipal p_objPrincipal,
                                                       clsVirusHepatitisResearch_VO p_objVirusReserachVO, string p_strHjalririaid)
        {
            // Returns 0 without creating a service or touching the table when the VO is null.
            Int64 a = 0;
            if (p_objVirusReserachVO == null)
            {
                return a;
            }
            try
            {
                // The SET list has 84 columns and the WHERE adds two more. seqid_int and
                // hjalririaid_chr are not in the SET list, so an update never changes a row's key
                // or hjalriria.
                string strSQL =
                    @"
update t_cs_singlevirushepatitis t
   set 
       t.patientid_chr                = ?,
       t.casecode_chr                 = ?,
       t.reportorganitype_chr         = ?,
       t.reportorganilevel_chr        = ?,
       t.afterreporttypecase_int      = ?,
       
       t.iscollectbloodbydoc_chr      = ?,
       t.patientname_vchr             = ?,
       t.patientsex_int               = ?,
       t.patientnation_int            = ?,
       t.patientlivetype_chr          = ?,
       
       t.patientworktype_int          = ?,
       t.educatelevel_int             = ?,
       t.marrystatu_int               = ?,
       t.isisinoculability_chr        = ?,
       t.inoculabilitynum_chr         = ?,
       
       t.firstinoculabilitytime_dat   = ?,
       t.secondinoculabilitytime_dat  = ?,
       t.thirdinoculabilitytime_dat   = ?,
       t.reasonofnoinoculability_int  = ?,
       t.isinoculabilitysec_chr       = ?,
       
       t.fallilldate_dat              = ?,
       t.checkresult_int              = ?,
       t.checkorgtype_int             = ?,
       t.islassitude_chr              = ?,
       t.isinappetency_chr            = ?,
       
       t.isnausea_chr                 = ?,
       t.isdislikeoil_chr             = ?,
       t.isliverache_chr              = ?,
       t.isicterus_chr                = ?,
       t.isspider_chr                 = ?,
       
       t.isbigspleen_chr              = ?,
       t.ishighvein_chr               = ?,
       t.alt_int                      = ?,
       t.bloodserumdown_chr           = ?,
       t.aorgcompare_chr              = ?,
       
       t.afp_int                      = ?,
       t.placechangeill_chr           = ?,
       t.hbsag_chr                    = ?,
       t.ifhbsag_chr                  = ?,
       t.fighthbs_chr                 = ?,
       
       t.hbeag_chr                    = ?,
       t.fighthbe_chr                 = ?,
       t.fighthbc_chr                 = ?,
       t.fighthbcigm_chr              = ?,
       t.hbvdna_chr                   = ?,
       
       t.fighthavigm_chr              = ?,
       t.isfamilyhavevirus_chr        = ?,
       t.isfatherhavevirus_chr        = ?,
       t.ismatherhavevirus_chr        = ?,
       t.isloverhavevirus_chr         = ?,
       
       t.isbrothersisterhavevirus_chr = ?,
       t.atherhavevirus_vchr          = ?,
       t.familysametoothbrush_chr     = ?,
       t.familysameshaver_chr         = ?,
       t.matehavevirus_chr            = ?,
       
       t.everoperation_chr            = ?,
       t.evercuretooth_chr            = ?,
       t.everendoscopiccure_chr       = ?,
       t.evertransfusion_chr          = ?,
       t.evepaytransfusion_chr        = ?,
       
       t.everacupuncture_chr          = ?,
       t.eversameinoculator_chr       = ?,
       t.havehurtbeauty_chr           = ?,
       t.oftengohaircut_chr           = ?,
       t.oftengotub_chr               = ?,
       
       t.checkorgani_vchr             = ?,
       t.checkdate_dat                = ?,
       t.checkername_vchr             = ?,
       t.auditingname_vchr            = ?,
       t.collectdate_dat              = ?,
       
       t.sendchedkdate_dat            = ?,
       t.checkblooddate_dat           = ?,
       t.citycheckhbsagresult_chr     = ?,
       t.citycheckfighthbcigm_chr     = ?,
       t.citycheckfighthavigm_chr     = ?,

        t.reportorganicountycode_chr=?,
        t.globinhoist_int=?,
        t.issuehavevirus_chr=?, 


       t.status_int                   = ?,
       t.caselastsort_int             = ?,
       t.birthday_dat                 = ?,
       t.recorddate_dat               = ?,
       t.modifyid_chr                 = ?,
       t.modifydate_dat               = ?
 where t.seqid_int = ?
and t.hjalririaid_chr = ? ";
                // Like the save, the update builds its own service object for this call only.
                var objHRPSER = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // There are 86 parameters: 84 SET values, then seqid_int at index 84 and
                // hjalririaid_chr at index 85.
                objHRPSER.CreateDatabaseParameter(86, ref objParams);
                // Index n here is index n+1 in the insert, up to the city HBsAg result at 72.
                // After that the two orders differ; see the city HAV IgM and status bindings
                // below.
                objParams[0].Value = p_objVirusReserachVO.m_strPATIENTID_CHR;
                objParams[1].Value = p_objVirusReserachVO.m_strCASECODE_CHR;
                objParams[2].Value = p_objVirusReserachVO.m_intREPORTORGANITYPE_INT;
                objParams[3].Value = p_objVirusReserachVO.m_intREPORTORGANILEVEL_INT;
                objParams[4].Value = p_objVirusReserachVO.m_intAfterReportTypeCase_int;
                objParams[5].Value = p_objVirusReserachVO.m_intISCOLLECTBLOODBYDOC_INT;
                objParams[6].Value = p_objVirusReserachVO.m_strPATIENTNAME_VCHR;
                objParams[7].Value = p_objVirusReserachVO.m_intPatientSex_int;
                objParams[8].Value = p_objVirusReserachVO.m_intPatientNation_int;
                objParams[9].Value = p_objVirusReserachVO.m_intPatientLiveType_int;
                objParams[10].Value = p_objVirusReserachVO.m_intPatientWorkType_int;
                objParams[11].Value = p_objVirusReserachVO.m_intEducateLevel_int;
                objParams[12].Value = p_objVirusReserachVO.m_intMarryStatu_int;
                objParams[13].Value = p_objVirusReserachVO.m_intISISINOCULABILITY_INT;
                objParams[14].Value = p_objVirusReserachVO.m_intINOCULABILITYNUM_INT;
                // As in the insert, an unset date (DateTime.MinValue) is stored as NULL.
                objParams[15].DbType = DbType.DateTime;
                // The (object) cast gives both branches of the conditional one type, because
                // DBNull and DateTime have no common type otherwise. Unlike the insert,
                // DbType.DateTime is set even when the value sent is DBNull.
                objParams[15].Value = p_objVirusReserachVO.m_datFIRSTINOCULABILITYTIME_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datFIRSTINOCULABILITYTIME_DAT; //首次注射时间
                objParams[16].DbType = DbType.DateTime;
                objParams[16].Value = p_objVirusReserachVO.m_datSECONDINOCULABILITYTIME_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datSECONDINOCULABILITYTIME_DAT; //第二次注射时间
                objParams[17].DbType = DbType.DateTime;
                objParams[17].Value = p_objVirusReserachVO.m_datTHIRDINOCULABILITYTIME_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datTHIRDINOCULABILITYTIME_DAT; //第三次注射时间
                objParams[18].Value = p_objVirusReserachVO.m_intReasonOfNoInculability_int; //未全程接种原因
                objParams[19].Value = p_objVirusReserachVO.m_intIsInoculabilitySec_int; //接种次数
                objParams[20].DbType = DbType.DateTime;
                // The onset date uses the same conditional form; an unset date becomes NULL.
                objParams[20].Value = p_objVirusReserachVO.m_datFALLILLDATE_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datFALLILLDATE_DAT;
                objParams[21].Value = p_objVirusReserachVO.m_intCheckResult_int;
                objParams[22].Value = p_objVirusReserachVO.m_intCheckORGType_int; //检出病毒性肝炎归类
                objParams[23].Value = p_objVirusReserachVO.m_intISLASSITUDE_INT; //是否疲乏
                objParams[24].Value = p_objVirusReserachVO.m_intISINAPPETENCY_INT; //是否厌食
                objParams[25].Value = p_objVirusReserachVO.m_intISNAUSEA_INT; //是否恶心
                objParams[26].Value = p_objVirusReserachVO.m_intISDISLIKEOIL_INT; //是否厌油
                objParams[27].Value = p_objVirusReserachVO.m_intISLIVERACHE_INT; //是否肝区疼痛
                objParams[28].Value = p_objVirusReserachVO.m_intISICTERUS_INT; //是否黄疸
                objParams[29].Value = p_objVirusReserachVO.m_intISSPIDER_INT; //是否蜘蛛痣
                objParams[30].Value = p_objVirusReserachVO.m_intISBIGSPLEEN_INT; //是否肝大
                objParams[31].Value = p_objVirusReserachVO.m_intISHIGHVEIN_INT; //是否肝硬化
                // ALT and AFP are bound from the float-style VO fields unchanged, as in the
                // insert.
                objParams[32].Value = p_objVirusReserachVO.m_dblALT_INT; //ALT
                objParams[33].Value = p_objVirusReserachVO.m_intBLOODSERUMDOWN_INT; //血清是否胆红素降低
                objParams[34].Value = p_objVirusReserachVO.m_intAORGCOMPARE_INT; //A指标转归
                objParams[35].Value = p_objVirusReserachVO.m_dblAFP_INT; //AFP
                objParams[36].Value = p_objVirusReserachVO.m_intPlaceChangeIll_int; //急性病毒性肝炎的发病地点
                objParams[37].Value = p_objVirusReserachVO.m_intHBSAG_int; //HBsAg
                objParams[38].Value = p_objVirusReserachVO.m_intIfHBSAG_int; //符合HBsAg阳性标准
                objParams[39].Value = p_objVirusReserachVO.m_intFigntHBS_int; //抗HBS
                objParams[40].Value = p_objVirusReserachVO.m_intHBEAG_int; //HBeAg
                objParams[41].Value = p_objVirusReserachVO.m_intFightHBE_int; //抗HBe
                objParams[42].Value = p_objVirusReserachVO.m_intFightHBC_int; //抗HBc
                objParams[43].Value = p_objVirusReserachVO.m_intFightHBCIGM_int; //抗HBc--IgM
                objParams[44].Value = p_objVirusReserachVO.m_intHBVDNA_int; //HBV-DNA
                objParams[45].Value = p_objVirusReserachVO.m_intFightHavigm_int; //抗HAV--IgM
                objParams[46].Value = p_objVirusReserachVO.m_intISFAMILYHAVEVIRUS_INT; //同住家人是否有肝炎
                objParams[47].Value = p_objVirusReserachVO.m_intISFATHERHAVEVIRUS_INT; //父亲
                objParams[48].Value = p_objVirusReserachVO.m_intISMATHERHAVEVIRUS_INT; //母亲
                objParams[49].Value = p_objVirusReserachVO.m_intISLOVERHAVEVIRUS_INT; //恋人/配偶
                objParams[50].Value = p_objVirusReserachVO.m_intISBROTHERSISTERHAVEVIRUS_INT; //兄弟姐妹
                // The other-contacts text is the only string among the contact and exposure
                // fields, so a null in the VO reaches the parameter as null.
                objParams[51].Value = p_objVirusReserachVO.m_strATHERHAVEVIRUS_VCHR; //其他
                objParams[52].Value = p_objVirusReserachVO.m_intFAMILYSAMETOOTHBRUSH_INT;
                objParams[53].Value = p_objVirusReserachVO.m_intFAMILYSAMESHAVER_INT;
                objParams[54].Value = p_objVirusReserachVO.m_intMATEHAVEVIRUS_INT;
                objParams[55].Value = p_objVirusReserachVO.m_intEVEROPERATION_INT;
                objParams[56].Value = p_objVirusReserachVO.m_intEVERCURETOOTH_INT;
                objParams[57].Value = p_objVirusReserachVO.m_intEVERENDOSCOPICCURE_INT;
                objParams[58].Value = p_objVirusReserachVO.m_intEVERTRANSFUSION_INT;
                objParams[59].Value = p_objVirusReserachVO.m_intEVEPAYTRANSFUSION_INT;
                objParams[60].Value = p_objVirusReserachVO.m_intEVERACUPUNCTURE_INT;
                objParams[61].Value = p_objVirusReserachVO.m_intEVERSAMEINOCULATOR_INT;
                objParams[62].Value = p_objVirusReserachVO.m_intHAVEHURTBEAUTY_INT;
                objParams[63].Value = p_objVirusReserachVO.m_intOFTENGOHAIRCUT_INT;
                objParams[64].Value = p_objVirusReserachVO.m_intOFTENGOTUB_INT;
                objParams[65].Value = p_objVirusReserachVO.m_strCHECKORGANI_VCHR; //检验单位
                objParams[66].DbType = DbType.DateTime;
                // The check date uses the conditional form; DbType is DateTime for both branches.
                objParams[66].Value = p_objVirusReserachVO.m_datCHECKDATE_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datCHECKDATE_DAT; //检验日期
                // After a read, these two fields hold employee ids taken from the t_bse_employee
                // joins, and the ids are written back to checkername_vchr and auditingname_vchr.
                objParams[67].Value = p_objVirusReserachVO.m_strCHECKERNAME_VCHR;
                objParams[68].Value = p_objVirusReserachVO.m_strAUDITINGNAME_VCHR;
                objParams[69].DbType = DbType.DateTime;
                objParams[69].Value = p_objVirusReserachVO.m_datCOLLECTDATE_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datCOLLECTDATE_DAT;
                objParams[70].DbType = DbType.DateTime;
                objParams[70].Value = p_objVirusReserachVO.m_datSENDCHEDKDATE_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datSENDCHEDKDATE_DAT;
                objParams[71].DbType = DbType.DateTime;
                // The three lab-handling dates each map DateTime.MinValue to NULL on their own.
                objParams[71].Value = p_objVirusReserachVO.m_datCHECKBLOODDATE_DAT == DateTime.MinValue ? (object)DBNull.Value : p_objVirusReserachVO.m_datCHECKBLOODDATE_DAT;
                objParams[72].Value = p_objVirusReserachVO.m_intCITYCHECKHBSAGRESULT_INT;
                objParams[73].Value = p_objVirusReserachVO.m_intCITYCHECKFIGHTHBCIGM_INT;
                // The city HAV IgM result sits at 74 here, right after the city HBc IgM result. In
                // the insert it comes after the issue flag, at 78.
                objParams[74].Value = p_objVirusReserachVO.m_intCITYCHECKFIGHTHAVIGM_INT;
                objParams[75].Value = p_objVirusReserachVO.m_strReportorganicountycode_chr;
                objParams[76].Value = p_objVirusReserachVO.m_intGlobinhoist_int;
                objParams[77].Value = p_objVirusReserachVO.m_strIssuehavevirus_chr;
                // Status is bound before case sort here, matching this SET list; the insert uses
                // the reverse order.
                objParams[78].Value = p_objVirusReserachVO.m_intSTATUS_INT;
                objParams[79].Value = p_objVirusReserachVO.m_intCaseLastSort_int;
                // As in the insert, birthday and record date skip the MinValue test. A
                // DateTime.MinValue in the VO is written as that value, not NULL.
                objParams[80].DbType = DbType.DateTime;
                objParams[80].Value = p_objVirusReserachVO.m_datBIRTHDAY_DAT;
                objParams[81].DbType = DbType.DateTime;
                objParams[81].Value = p_objVirusReserachVO.m_datRECORDDATE1_DAT;
                objParams[82].Value = p_objVirusReserachVO.m_strModifyID;
                // The modify date uses if/else instead of the conditional. DbType.DateTime is set
                // only for a real date, the same as in the insert.
                if (p_objVirusReserachVO.m_dtModifyDate == DateTime.MinValue)
                {
                    objParams[83].Value = DBNull.Value;
                }
                else
                {
                    objParams[83].DbType = DbType.DateTime;
                    objParams[83].Value = p_objVirusReserachVO.m_dtModifyDate;
                }
                // The row is found by its key and hjalriria together. A key that belongs to another
                // hjalriria, or matches nothing, updates no row and raises no error.
                objParams[84].Value = p_objVirusReserachVO.m_lngSeqId_int;
                // The hjalriria id comes from the argument, not the VO, so the caller decides
                // which hjalriria's row may be changed.
                objParams[85].Value = p_strHjalririaid;
                // The execute call's return value is discarded here. The method result is whatever
                // the call writes into a through the ref argument. The insert does the reverse: it
                // returns the call's value and ignores the ref output.
                objHRPSER.lngExecuteParameterSQL(strSQL, ref a, objParams);
                return a;
            }
            catch (Exception objEx)
            {
                // a is not reset here. If the exception arose while parameters were being bound, a
                // is still 0. If it came from the execute call, a holds whatever that call had
                // written through ref.
                var objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter affects only this method's local reference, not the
                // caller's VO.
                p_objVirusReserachVO = null;
            }
            return a;
        }

        /// <summary>
        ///   病毒性肝炎调查表（获得病毒性肝炎调查表信息）
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetResearchVoByPatientRecordDate(IPrincipal p_objPrincipal, string p_strPatientID,
                                                           DateTime p_datRecordDate, int p_intStatus,
                                                           out clsVirusHepatitisResearch_VO p_objResearchVo, string p_strHjalririaid)
        {
            // a and the out VO start at 0 and null, which is what the caller gets on the early
            // return below and on an exception.
            Int64 a = 0;
            p_objResearchVo = null;
            // Only a patient id equal to string.Empty returns early. A null id is not equal to
            // string.Empty, so it passes this test and is bound into the query as it is.
            if (p_strPatientID == string.Empty)
            {
                return a;
            }
            // The table is declared outside the try so the service can fill it through the ref
            // argument.
            DataTable n_objDataTable = null;
            // The query reads the form and resolves eleven coded fields through t_cs_dict and
            // three employee ids through t_bse_employee. Each join is limited to the same hjalriria
            // as the form row. Coded values come back twice: as the dictionary id (…id) and as its
            // display name (…name).
            try
            {
                //增加了修改人的信息
                string strSQL =
                    @"
select t.seqid_int,
       t.patientid_chr,
       t.casecode_chr,
       t.reportorganitype_chr,
       t.reportorganilevel_chr,
       t.iscollectbloodbydoc_chr,
       t.patientname_vchr,
       t.isisinoculability_chr,
       t.inoculabilitynum_chr,
       t.firstinoculabilitytime_dat,
       t.secondinoculabilitytime_dat,
       t.thirdinoculabilitytime_dat,
       t.isinoculabilitysec_chr,
       t.fallilldate_dat,
       t.islassitude_chr,
       t.isinappetency_chr,
       t.isnausea_chr,
       t.isdislikeoil_chr,
       t.isliverache_chr,
       t.isicterus_chr,
       t.isspider_chr,
       t.isbigspleen_chr,
       t.ishighvein_chr,
       t.alt_int,
       t.bloodserumdown_chr,
       t.aorgcompare_chr,
       t.afp_int,
       t.placechangeill_chr,
       t.hbsag_chr,
       t.ifhbsag_chr,
       t.fighthbs_chr,
       t.hbeag_chr,
       t.fighthbe_chr,
       t.fighthbc_chr,
       t.fighthbcigm_chr,
       t.hbvdna_chr,
       t.fighthavigm_chr,
       t.isfamilyhavevirus_chr,
       t.isfatherhavevirus_chr,
       t.ismatherhavevirus_chr,
       t.isloverhavevirus_chr,
       t.isbrothersisterhavevirus_chr,
       t.atherhavevirus_vchr,
       t.familysametoothbrush_chr,
       t.familysameshaver_chr,
       t.matehavevirus_chr,
       t.everoperation_chr,
       t.evercuretooth_chr,
       t.everendoscopiccure_chr,
       t.evertransfusion_chr,
       t.evepaytransfusion_chr,
       t.everacupuncture_chr,
       t.eversameinoculator_chr,
       t.havehurtbeauty_chr,
       t.oftengohaircut_chr,
       t.oftengotub_chr,
       t.checkorgani_vchr,
       t.checkdate_dat,
       t.collectdate_dat,
       t.sendchedkdate_dat,
       t.checkblooddate_dat,
       t.citycheckhbsagresult_chr,
       t.citycheckfighthbcigm_chr,
       t.citycheckfighthavigm_chr,
       t.status_int,
       t.birthday_dat,
       t.recorddate_dat,
       t.reportorganicountycode_chr,
       t.globinhoist_int,
       t.issuehavevirus_chr,
       t.modifydate_dat,

       a.dictseqid_chr afterreporttypecaseid,
       a.dictname_vchr afterreporttypecasename,
       b.dictseqid_chr patientsexid,
       b.dictname_vchr patientsexname,
       c.dictseqid_chr patientnationid,
       c.dictname_vchr patientnationname,
       d.dictseqid_chr patientlivetypeid,
       d.dictname_vchr patientlivetypename,
       e.dictseqid_chr patientworktypeid,
       e.dictname_vchr patientworktypename,
       f.dictseqid_chr educatelevelid,
       f.dictname_vchr educatelevelname,
       g.dictseqid_chr marrystatuid,
       g.dictname_vchr marrystatuname,
       h.dictseqid_chr reasonofnoinoculabilityid,
       h.dictname_vchr reasonofnoinoculabilityname,
       i.dictseqid_chr checkresultid,
       i.dictname_vchr checkresultname,
       j.dictseqid_chr checkorgtypeid,
       j.dictname_vchr checkorgtypename,
       k.dictseqid_chr caselastsortid,
       k.dictname_vchr caselastsortname,
       l.empid_chr checkerid,
       l.lastname_vchr checkername,
       m.empid_chr auditingid,
       m.lastname_vchr auditingname,
       n.empid_chr modifyid,
       n.lastname_vchr modifyname

    from t_cs_singlevirushepatitis t
    left outer join t_cs_dict a on t.afterreporttypecase_int = a.dictseqid_chr and a.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict b on t.patientsex_int = b.dictseqid_chr and b.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict c on t.patientnation_int = c.dictseqid_chr and c.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict d on t.patientlivetype_chr = d.dictseqid_chr and d.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict e on t.patientworktype_int = e.dictseqid_chr and e.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict f on t.educatelevel_int = f.dictseqid_chr and f.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict g on t.marrystatu_int = g.dictseqid_chr and g.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict h on t.reasonofnoinoculability_int = h.dictseqid_chr and h.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict i on t.checkresult_int = i.dictseqid_chr and i.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict j on t.checkorgtype_int = j.dictseqid_chr and j.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict k on t.caselastsort_int = k.dictseqid_chr and k.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_bse_employee l on t.checkername_vchr = l.empid_chr and l.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_bse_employee m on t.auditingname_vchr = m.empid_chr and m.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_bse_employee n on t.modifyid_chr = n.empid_chr and n.hjalririaid_chr = t.hjalririaid_chr
    where t.patientid_chr=?
and t.recorddate_dat=? 
and t.status_int=?
and t.hjalririaid_chr = ?
and (a.hjalririaid_chr = ? or a.hjalririaid_chr is null)
and (b.hjalririaid_chr = ? or b.hjalririaid_chr is null)
and (c.hjalririaid_chr = ? or c.hjalririaid_chr is null)
and (d.hjalririaid_chr = ? or d.hjalririaid_chr is null)
and (e.hjalririaid_chr = ? or e.hjalririaid_chr is null)
and (f.hjalririaid_chr = ? or f.hjalririaid_chr is null)
and (g.hjalririaid_chr = ? or g.hjalririaid_chr is null)
and (h.hjalririaid_chr = ? or h.hjalririaid_chr is null)
and (i.hjalririaid_chr = ? or i.hjalririaid_chr is null)
and (j.hjalririaid_chr = ? or j.hjalririaid_chr is null)
and (k.hjalririaid_chr = ? or k.hjalririaid_chr is null)
and (l.hjalririaid_chr = ? or l.hjalririaid_chr is null)
and (m.hjalririaid_chr = ? or m.hjalririaid_chr is null)
and (n.hjalririaid_chr = ? or n.hjalririaid_chr is null)
";

                // Each dictionary join compares a coded column of t with dictseqid_chr. Each
                // employee join compares a stored id with empid_chr. In the WHERE, each test on
                // aliases a to n passes when the join found nothing (the alias column is NULL) or
                // found an entry in the requested hjalriria. A form whose code has no dictionary
                // or employee entry is therefore still returned, just with empty id and name
                // columns.
                var serSQL = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // There are 18 parameters, in WHERE order: patient id, record date, status, then
                // the hjalriria id fifteen times. That is once for t and once for each joined alias
                // a through n.
                serSQL.CreateDatabaseParameter(18, ref objParams);
                // Index 0 binds patientid_chr and must hold the patient id exactly as stored.
                objParams[0].Value = p_strPatientID;
                objParams[1].DbType = DbType.DateTime;
                // recorddate_dat is compared with = in SQL, so the value must match the stored
                // value exactly, time of day included. For example, a date passed with no time
                // finds the form only if the stored record date also has no time part.
                objParams[1].Value = p_datRecordDate;
                // Only a row whose status_int equals this value is returned. The status codes
                // themselves are not interpreted here.
                objParams[2].Value = p_intStatus;
                // Index 3 binds t.hjalririaid_chr. Indices 4 to 17 bind the tests on aliases a to
                // n, in that order, and all get the same hjalriria id.
                objParams[3].Value = p_strHjalririaid;
                objParams[4].Value = p_strHjalririaid;
                objParams[5].Value = p_strHjalririaid;
                objParams[6].Value = p_strHjalririaid;
                objParams[7].Value = p_strHjalririaid;
                objParams[8].Value = p_strHjalririaid;
                objParams[9].Value = p_strHjalririaid;
                objParams[10].Value = p_strHjalririaid;
                objParams[11].Value = p_strHjalririaid;
                objParams[12].Value = p_strHjalririaid;
                objParams[13].Value = p_strHjalririaid;
                objParams[14].Value = p_strHjalririaid;
                objParams[15].Value = p_strHjalririaid;
                objParams[16].Value = p_strHjalririaid;
                objParams[17].Value = p_strHjalririaid;
                // a is the service's result; the row is mapped only when a is positive and the
                // table exists with at least one row.
                a = serSQL.lngGetDataTableWithParameters(strSQL, ref n_objDataTable, objParams);
                // When no row matches, p_objResearchVo stays null while a keeps the query result.
                // A positive return alone therefore does not show that a form was found.
                if (n_objDataTable != null && n_objDataTable.Rows.Count > 0 && a > 0)
                {
                    // The VO is created only once a row exists. Any field not assigned below keeps
                    // the value the VO's constructor gives it.
                    p_objResearchVo = new clsVirusHepatitisResearch_VO();
                    // If several rows share the same patient, record date, status and hjalriria,
                    // only the first is used. The query has no ORDER BY, so which row comes first
                    // is not fixed.
                    DataRow row = n_objDataTable.Rows[0];
                    if (row["seqid_int"] != DBNull.Value)
                    {
                        // Convert.ToInt32 throws OverflowException for a key above Int32.MaxValue.
                        // The catch below logs it, and the partly filled VO is discarded.
                        p_objResearchVo.m_lngSeqId_int = Convert.ToInt32(row["seqid_int"]);
                    }
                    // String columns are read with ToString(), which turns DBNull into an empty
                    // string, so these VO strings are never null after a read. Numeric and date
                    // columns are tested for DBNull first and skipped when NULL.
                    p_objResearchVo.m_strPATIENTID_CHR = row["patientid_chr"].ToString();
                    p_objResearchVo.m_strCASECODE_CHR = row["casecode_chr"].ToString();
                    // Columns named _chr are turned into integers with Convert.ToInt32. A stored
                    // value Convert.ToInt32 cannot convert raises an exception, which the catch
                    // turns into a 0 result and a null VO.
                    if (row["reportorganitype_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intREPORTORGANITYPE_INT = Convert.ToInt32(row["reportorganitype_chr"]);
                    }
                    if (row["reportorganilevel_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intREPORTORGANILEVEL_INT = Convert.ToInt32(row["reportorganilevel_chr"]);
                    }
                    // The coded field is read from the dictionary side of the join
                    // (afterreporttypecaseid, which is a.dictseqid_chr), not from
                    // t.afterreporttypecase_int, which is not selected. If the stored code has no
                    // dictionary entry in this hjalriria, the id is NULL, so the VO field keeps
                    // its initial value and the name becomes an empty string.
                    if (row["afterreporttypecaseid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intAfterReportTypeCase_int = Convert.ToInt32(row["afterreporttypecaseid"]);
                    }
                    // The display name comes from a.dictname_vchr and is empty when the join found
                    // no entry.
                    p_objResearchVo.m_strAfterReportTypeCase_VCHR = row["afterreporttypecasename"].ToString();
                    if (row["iscollectbloodbydoc_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISCOLLECTBLOODBYDOC_INT = Convert.ToInt32(row["iscollectbloodbydoc_chr"]);
                    }
                    p_objResearchVo.m_strPATIENTNAME_VCHR = row["patientname_vchr"].ToString();
                    // Sex, nation, living type, work type, education and marital status below
                    // follow the same id-plus-name pattern, through aliases b to g.
                    if (row["patientsexid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intPatientSex_int = Convert.ToInt32(row["patientsexid"]);
                    }
                    p_objResearchVo.m_strPatientSex_VCHR = row["patientsexname"].ToString();
                    if (row["patientnationid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intPatientNation_int = Convert.ToInt32(row["patientnationid"]);
                    }
                    p_objResearchVo.m_strPatientNation_VCHR = row["patientnationname"].ToString();
                    if (row["patientlivetypeid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intPatientLiveType_int = Convert.ToInt32(row["patientlivetypeid"]);
                    }
                    p_objResearchVo.m_strPatientLiveTpe_VCHR = row["patientlivetypename"].ToString();
                    if (row["patientworktypeid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intPatientWorkType_int = Convert.ToInt32(row["patientworktypeid"]);
                    }
                    p_objResearchVo.m_strPatientWorkType_VCHR = row["patientworktypename"].ToString();
                    if (row["educatelevelid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEducateLevel_int = Convert.ToInt32(row["educatelevelid"]);
                    }
                    p_objResearchVo.m_strEducateLevel_VCHR = row["educatelevelname"].ToString();
                    if (row["marrystatuid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intMarryStatu_int = Convert.ToInt32(row["marrystatuid"]);
                    }
                    p_objResearchVo.m_strMarryStatu_VCHR = row["marrystatuname"].ToString();
                    // These vaccination fields are read directly from t, not through a dictionary,
                    // so their stored value is used even without a dictionary entry.
                    if (row["isisinoculability_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISISINOCULABILITY_INT = Convert.ToInt32(row["isisinoculability_chr"]);
                    }
                    if (row["inoculabilitynum_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intINOCULABILITYNUM_INT = Convert.ToInt32(row["inoculabilitynum_chr"]);
                    }
                    // A NULL date is skipped, so the VO keeps its initial value. If that is
                    // DateTime.MinValue, a later save or update writes NULL again, which keeps the
                    // round trip stable.
                    if (row["firstinoculabilitytime_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datFIRSTINOCULABILITYTIME_DAT =
                            Convert.ToDateTime(row["firstinoculabilitytime_dat"]);
                    }
                    if (row["secondinoculabilitytime_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datSECONDINOCULABILITYTIME_DAT =
                            Convert.ToDateTime(row["secondinoculabilitytime_dat"]);
                    }
                    if (row["thirdinoculabilitytime_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datTHIRDINOCULABILITYTIME_DAT =
                            Convert.ToDateTime(row["thirdinoculabilitytime_dat"]);
                    }
                    // The reason for incomplete vaccination is resolved through alias h, giving
                    // both the dictionary id and its name.
                    if (row["reasonofnoinoculabilityid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intReasonOfNoInculability_int =
                            Convert.ToInt32(row["reasonofnoinoculabilityid"]);
                    }
                    p_objResearchVo.m_strReasonOfNoInculability_VCHR = row["reasonofnoinoculabilityname"].ToString();
                    if (row["isinoculabilitysec_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intIsInoculabilitySec_int =
                            Convert.ToInt32(row["isinoculabilitysec_chr"]);
                    }
                    if (row["fallilldate_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datFALLILLDATE_DAT = Convert.ToDateTime(row["fallilldate_dat"]);
                    }
                    // Check result and check-organisation type are resolved through aliases i and
                    // j in the same id-plus-name way.
                    if (row["checkresultid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intCheckResult_int = Convert.ToInt32(row["checkresultid"]);
                    }
                    p_objResearchVo.m_strCheckResult_VCHR = row["checkresultname"].ToString();
                    if (row["checkorgtypeid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intCheckORGType_int = Convert.ToInt32(row["checkorgtypeid"]);
                    }
                    p_objResearchVo.m_strCheckORGType_VCHR = row["checkorgtypename"].ToString();
                    // From here to the city results, each flag is read straight from its t column
                    // with the same DBNull test and Convert.ToInt32.
                    if (row["islassitude_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISLASSITUDE_INT = Convert.ToInt32(row["islassitude_chr"]);
                    }
                    if (row["isinappetency_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISINAPPETENCY_INT = Convert.ToInt32(row["isinappetency_chr"]);
                    }
                    if (row["isnausea_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISNAUSEA_INT = Convert.ToInt32(row["isnausea_chr"]);
                    }
                    if (row["isdislikeoil_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISDISLIKEOIL_INT = Convert.ToInt32(row["isdislikeoil_chr"]);
                    }
                    if (row["isliverache_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISLIVERACHE_INT = Convert.ToInt32(row["isliverache_chr"]);
                    }
                    if (row["isicterus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISICTERUS_INT = Convert.ToInt32(row["isicterus_chr"]);
                    }
                    if (row["isspider_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISSPIDER_INT = Convert.ToInt32(row["isspider_chr"]);
                    }
                    if (row["isbigspleen_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISBIGSPLEEN_INT = Convert.ToInt32(row["isbigspleen_chr"]);
                    }
                    if (row["ishighvein_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISHIGHVEIN_INT = Convert.ToInt32(row["ishighvein_chr"]);
                    }
                    // ALT and AFP are read with Convert.ToSingle, so a stored value with more
                    // digits than a Single can hold is rounded on the way into the VO.
                    if (row["alt_int"] != DBNull.Value)
                    {
                        p_objResearchVo.m_dblALT_INT = Convert.ToSingle(row["alt_int"]);
                    }
                    if (row["bloodserumdown_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intBLOODSERUMDOWN_INT = Convert.ToInt32(row["bloodserumdown_chr"]);
                    }
                    if (row["aorgcompare_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intAORGCOMPARE_INT = Convert.ToInt32(row["aorgcompare_chr"]);
                    }
                    if (row["afp_int"] != DBNull.Value)
                    {
                        p_objResearchVo.m_dblAFP_INT = Convert.ToSingle(row["afp_int"]);
                    }
                    if (row["placechangeill_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intPlaceChangeIll_int = Convert.ToInt32(row["placechangeill_chr"]);
                    }
                    // The marker fields that follow are coded integers read directly from t, with
                    // no dictionary lookup.
                    if (row["hbsag_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intHBSAG_int = Convert.ToInt32(row["hbsag_chr"]);
                    }
                    if (row["ifhbsag_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intIfHBSAG_int = Convert.ToInt32(row["ifhbsag_chr"]);
                    }
                    if (row["fighthbs_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFigntHBS_int = Convert.ToInt32(row["fighthbs_chr"]);
                    }
                    if (row["hbeag_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intHBEAG_int = Convert.ToInt32(row["hbeag_chr"]);
                    }
                    if (row["fighthbe_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFightHBE_int = Convert.ToInt32(row["fighthbe_chr"]);
                    }
                    if (row["fighthbc_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFightHBC_int = Convert.ToInt32(row["fighthbc_chr"]);
                    }
                    if (row["fighthbcigm_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFightHBCIGM_int = Convert.ToInt32(row["fighthbcigm_chr"]);
                    }
                    if (row["hbvdna_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intHBVDNA_int = Convert.ToInt32(row["hbvdna_chr"]);
                    }
                    if (row["fighthavigm_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFightHavigm_int = Convert.ToInt32(row["fighthavigm_chr"]);
                    }
                    // Household contact flags follow; the other-contacts text after them is read
                    // with ToString, so NULL becomes an empty string.
                    if (row["isfamilyhavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISFAMILYHAVEVIRUS_INT =
                            Convert.ToInt32(row["isfamilyhavevirus_chr"]);
                    }
                    if (row["isfatherhavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISFATHERHAVEVIRUS_INT =
                            Convert.ToInt32(row["isfatherhavevirus_chr"]);
                    }
                    if (row["ismatherhavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISMATHERHAVEVIRUS_INT =
                            Convert.ToInt32(row["ismatherhavevirus_chr"]);
                    }
                    if (row["isloverhavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISLOVERHAVEVIRUS_INT =
                            Convert.ToInt32(row["isloverhavevirus_chr"]);
                    }
                    if (row["isbrothersisterhavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intISBROTHERSISTERHAVEVIRUS_INT =
                            Convert.ToInt32(row["isbrothersisterhavevirus_chr"]);
                    }
                    p_objResearchVo.m_strATHERHAVEVIRUS_VCHR = row["atherhavevirus_vchr"].ToString();
                    if (row["familysametoothbrush_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFAMILYSAMETOOTHBRUSH_INT =
                            Convert.ToInt32(row["familysametoothbrush_chr"]);
                    }
                    if (row["familysameshaver_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intFAMILYSAMESHAVER_INT = Convert.ToInt32(row["familysameshaver_chr"]);
                    }
                    if (row["matehavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intMATEHAVEVIRUS_INT = Convert.ToInt32(row["matehavevirus_chr"]);
                    }
                    if (row["everoperation_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVEROPERATION_INT = Convert.ToInt32(row["everoperation_chr"]);
                    }
                    if (row["evercuretooth_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVERCURETOOTH_INT = Convert.ToInt32(row["evercuretooth_chr"]);
                    }
                    if (row["everendoscopiccure_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVERENDOSCOPICCURE_INT = Convert.ToInt32(row["everendoscopiccure_chr"]);
                    }
                    if (row["evertransfusion_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVERTRANSFUSION_INT = Convert.ToInt32(row["evertransfusion_chr"]);
                    }
                    if (row["evepaytransfusion_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVEPAYTRANSFUSION_INT =
                            Convert.ToInt32(row["evepaytransfusion_chr"]);
                    }
                    if (row["everacupuncture_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVERACUPUNCTURE_INT = Convert.ToInt32(row["everacupuncture_chr"]);
                    }
                    if (row["eversameinoculator_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intEVERSAMEINOCULATOR_INT =
                            Convert.ToInt32(row["eversameinoculator_chr"]);
                    }
                    if (row["havehurtbeauty_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intHAVEHURTBEAUTY_INT = Convert.ToInt32(row["havehurtbeauty_chr"]);
                    }
                    if (row["oftengohaircut_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intOFTENGOHAIRCUT_INT = Convert.ToInt32(row["oftengohaircut_chr"]);
                    }
                    if (row["oftengotub_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intOFTENGOTUB_INT = Convert.ToInt32(row["oftengotub_chr"]);
                    }
                    // A NULL check organisation becomes an empty string, not null.
                    p_objResearchVo.m_strCHECKORGANI_VCHR = row["checkorgani_vchr"].ToString();
                    if (row["checkdate_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datCHECKDATE_DAT = Convert.ToDateTime(row["checkdate_dat"]);
                    }
                    // The checker and auditor come from the employee joins. The _VCHR fields get
                    // the employee id (l.empid_chr, m.empid_chr) and the plain fields get the last
                    // name. An id with no employee in this hjalriria reads back as two empty
                    // strings, even if t.checkername_vchr or t.auditingname_vchr held a value.
                    p_objResearchVo.m_strCHECKERNAME_VCHR = row["checkerid"].ToString();
                    p_objResearchVo.m_strCHECKERNAME = row["checkername"].ToString();
                    p_objResearchVo.m_strAUDITINGNAME_VCHR = row["auditingid"].ToString();
                    p_objResearchVo.m_strAUDITINGNAME = row["auditingname"].ToString();
                    // The collection, send and blood-check dates use the NULL-skipping pattern of
                    // the other dates.
                    if (row["collectdate_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datCOLLECTDATE_DAT = Convert.ToDateTime(row["collectdate_dat"]);
                    }
                    if (row["sendchedkdate_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datSENDCHEDKDATE_DAT = Convert.ToDateTime(row["sendchedkdate_dat"]);
                    }
                    if (row["checkblooddate_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datCHECKBLOODDATE_DAT = Convert.ToDateTime(row["checkblooddate_dat"]);
                    }
                    // The three city result fields are read directly from t as integers.
                    if (row["citycheckhbsagresult_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intCITYCHECKHBSAGRESULT_INT =
                            Convert.ToInt32(row["citycheckhbsagresult_chr"]);
                    }
                    if (row["citycheckfighthbcigm_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intCITYCHECKFIGHTHBCIGM_INT =
                            Convert.ToInt32(row["citycheckfighthbcigm_chr"]);
                    }
                    if (row["citycheckfighthavigm_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intCITYCHECKFIGHTHAVIGM_INT =
                            Convert.ToInt32(row["citycheckfighthavigm_chr"]);
                    }
                    // Case sort is resolved through alias k, the last dictionary join, again as id
                    // plus name.
                    if (row["caselastsortid"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intCaseLastSort_int = Convert.ToInt32(row["caselastsortid"]);
                    }
                    p_objResearchVo.m_strCaseLastSort_VCHR = row["caselastsortname"].ToString();
                    // A NULL birthday is skipped here, but the save and update bind birthday
                    // without a MinValue test. Whatever initial value the VO holds would then be
                    // written back as a real date.
                    if (row["birthday_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datBIRTHDAY_DAT = Convert.ToDateTime(row["birthday_dat"]);
                    }
                    // The record date fills m_datRECORDDATE1_DAT, the same field the save and
                    // update bind to recorddate_dat, so a form read here and saved back keeps the
                    // date it was found by.
                    if (row["recorddate_dat"] != DBNull.Value)
                    {
                        p_objResearchVo.m_datRECORDDATE1_DAT = Convert.ToDateTime(row["recorddate_dat"]);
                    }
                    // The county code is read as text; NULL becomes an empty string.
                    p_objResearchVo.m_strReportorganicountycode_chr = row["reportorganicountycode_chr"].ToString();
                    if (row["globinhoist_int"] != DBNull.Value)
                    {
                        p_objResearchVo.m_intGlobinhoist_int = Convert.ToInt32(row["globinhoist_int"]);
                    }
                    // The issue flag is converted with Convert.ToInt32 even though its VO field
                    // carries the str prefix.
                    if (row["issuehavevirus_chr"] != DBNull.Value)
                    {
                        p_objResearchVo.m_strIssuehavevirus_chr = Convert.ToInt32(row["issuehavevirus_chr"]);
                    }
                    // Status is set explicitly, 0 for NULL, instead of being skipped like the
                    // other integer fields. A VO read from a NULL status therefore always carries
                    // 0.
                    p_objResearchVo.m_intSTATUS_INT = row["status_int"] == DBNull.Value
                                                          ? 0
                                                          : Convert.ToInt32(row["status_int"]);
                    // The modifier id is n.empid_chr from the employee join, not t.modifyid_chr.
                    // When no employee matches in this hjalriria, both id and name read back as
                    // empty strings.
                    p_objResearchVo.m_strModifyID = row["modifyid"].ToString();
                    p_objResearchVo.m_strModifyName = row["modifyname"].ToString();
                    // A NULL modify date becomes DateTime.MinValue, which the save and update turn
                    // back into NULL.
                    p_objResearchVo.m_dtModifyDate = row["modifydate_dat"] == DBNull.Value
                                                         ? DateTime.MinValue
                                                         : Convert.ToDateTime(row["modifydate_dat"]);
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. a is set to 0 and p_objResearchVo is
                // set back to null.
                var objLogText = new clsLogText();
                {
                    objLogText.LogError(objEx);
                }
                a = 0;
                p_objResearchVo = null;
            }
            finally
            {
                // Setting the parameter to string.Empty changes only this method's local copy; the
                // caller's string is not affected.
                p_strPatientID = string.Empty;
            }
            // Returns the query result when a row was mapped, 0 after an exception, and the query
            // result with a null VO when no row matched.
            return a;
        }
    }
}
