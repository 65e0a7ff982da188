/*
 * Looks up maternal-care records for the pregnant-woman management screens: residents by a checked
 * number, pregnancy numbers, the first prenatal check, past pregnancies, sequence values and
 * prenatal follow-ups. The class has no fields, so no state is shared between calls. Each method
 * creates its own clsHRPTableService, binds values to positional "?" placeholders and maps the
 * returned rows into value objects or hands back the DataTable. The pregnancy number read from
 * t_cs_fstvitdoccheck is the key that m_lngGetFirstCheckedRecord and lngGetAntepartumcheck take
 * together with the resident code. Every method logs exceptions through clsLogText instead of
 * rethrowing them, and returns a long that callers treat as success when positive.
 */
#region
using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;


using jalmeDor.CommunitySystemVO;
#endregion
namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 孕妇管理类
    /// 1、以备孕证为入口查询该备孕证信息
    /// 2、新建孕产妇
    /// 3、以孕产妇档案编号为入口查询该孕产妇孕产妇管理信息
    /// 4、得到该孕产妇的过往有孕情况
    /// 
    /// 提供给孕妇管理
    /// </summary>
    [ObjectPooling(true), Transaction(TransactionOption.Required)]
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        #region【根据居民编码获取居民基本信息】
        /// <summary>
        /// AutoComplete commits the COM+ transaction on a normal return and aborts it on an
        /// exception. Because the catch block swallows every exception, this method always returns
        /// normally. It returns one clsInhabitantBaseInfo_VO per distinct resident whose active
        /// first-check record carries the given checked number.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInhabitantByCheckNum(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCheckedNum, out  clsInhabitantBaseInfo_VO[] p_objRecordArr)
        {
            // The out array stays null on every early return and whenever the query yields no
            // rows, so callers must test it for null before reading it.
            p_objRecordArr = null;
            long lngReturn = 0;
            // An empty checked number returns 0 before the privilege check runs, so 0 here means
            // "not queried" rather than "denied".
            if (string.IsNullOrEmpty(p_strCheckedNum))
            {
                return lngReturn;
            }
            // A non-positive privilege result is passed straight back to the caller, and no query
            // is run.
            lngReturn = m_lngCheckCallPrivilege(p_objPrincipal, "clsPregnantWomanManageServ", "m_lngGetInhabitantByCheckNum");
            if (lngReturn <= 0)
            {
                return lngReturn;
            }
            try
            {
                // The inner join keeps only residents who have an active (status 1) check row with
                // this checked number, and the where clause also requires moveout, death and
                // status flags of 1. The dictionary tables are outer-joined, so a missing code
                // gives an empty text instead of dropping the resident.
                string strsql = @"select t.inhabitantcode_chr,
       t.familycode_chr,
       t.inhabitantname_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.familyaddress_vchr,
       t.fathername_vchr,
       t.mathername_vchr,
       t.fixphone_vchr,
       t.linkaddress_vchr,
       a.dictname_vchr sex,
       b.dictname_vchr culture,
       c.dictname_vchr careet,
       d.dictname_vchr marriage
  from t_cs_inhabitantrecord t
 inner join t_cs_fstvitdoccheck t1 on t.inhabitantcode_chr =
                                      t1.inhabitantcode_chr
                                  and t1.status_int = 1
  left outer join t_cs_dict a on a.dictseqid_chr = t.sex_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.culture_int
  left outer join t_cs_dict c on c.dictseqid_chr = t.career_int
  left outer join t_cs_dict d on d.dictseqid_chr = t.marriage_int

 where t.moveout_int = 1
   and t.death_int = 1
   and t.status_int = 1
   and t1.birthcheckednum_vchr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // One parameter is created for the single "?" placeholder, which is the checked
                // number.
                objHRPTableService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strCheckedNum;
                DataTable dtTemp = null;
                // lngReturn now holds the query result rather than the privilege result, and that
                // value is what the method returns.
                lngReturn = objHRPTableService.lngGetDataTableWithParameters(strsql, ref dtTemp, objParams);
                List<clsInhabitantBaseInfo_VO> lstvo = new List<clsInhabitantBaseInfo_VO>();
                if (lngReturn > 0 && dtTemp != null && dtTemp.Rows.Count > 0)
                {
                    // Sorting by resident code puts duplicate rows next to each other. The inner
                    // join yields one row per matching check record, so the same resident can
                    // appear more than once.
                    dtTemp.DefaultView.Sort = "inhabitantcode_chr asc";
                    DataView dv = dtTemp.DefaultView;
                    string strInhabitantID = string.Empty;
                    DataRowView rowT = null;
                    clsInhabitantBaseInfo_VO vo = null;
                    int intCount = dv.Count;
                    for (int i = 0; i < intCount; i++)
                    {
                        rowT = dv[i];
                        // Consecutive rows with the same code are skipped. For example, sorted
                        // codes A, A, B give two objects, A and B. strInhabitantID starts empty,
                        // so a first row whose code is empty or null is also skipped.
                        if (rowT["inhabitantcode_chr"].ToString() == strInhabitantID)
                        {
                            continue;
                        }
                        strInhabitantID = rowT["inhabitantcode_chr"].ToString();
                        vo = new clsInhabitantBaseInfo_VO();
                        vo.m_strInhabitantID = strInhabitantID;
                        vo.m_strFamilyCode = rowT["familycode_chr"].ToString();
                        vo.m_strInhabitantName = rowT["inhabitantname_vchr"].ToString();
                        // A null birth date becomes ""; otherwise the date is formatted with the
                        // year-month-day pattern shown.
                        vo.m_strBirthday = rowT["birthdate_dat"] == DBNull.Value ? "" : Convert.ToDateTime(rowT["birthdate_dat"]).ToString("yyyy年MM月dd日");
                        vo.m_strWorkPlace = rowT["workplace_vchr"].ToString();
                        vo.m_strFamilyAddress = rowT["familyaddress_vchr"].ToString();
                        vo.m_strFatherName = rowT["fathername_vchr"].ToString();
                        vo.m_strMotherName = rowT["mathername_vchr"].ToString();
                        vo.m_strPhoneNum = rowT["fixphone_vchr"].ToString();
                        vo.m_strLinkAddress = rowT["linkaddress_vchr"].ToString();
                        vo.m_strSex = rowT["sex"].ToString();
                        vo.m_strCulture = rowT["culture"].ToString();
                        vo.m_strCareer = rowT["careet"].ToString();
                        lstvo.Add(vo);
                    }
                    // The list is converted only when at least one row came back. Otherwise
                    // p_objRecordArr keeps the null set at the start.
                    p_objRecordArr = lstvo.ToArray();
                }
            }
            catch (Exception objEx)
            {
                // The error is logged and not rethrown. lngReturn keeps whatever value it had when
                // the exception occurred, which may already be the positive query result.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_strCheckedNum = null;
            }
            return lngReturn;
        }
        #endregion
    
        #region【根据孕产妇编码取孕产期次数】
        /// <summary>
        /// Fills dt with every active pregnancy number for the resident, highest first, so callers
        /// read the latest one from row 0. This method performs no privilege check and does not
        /// validate the resident code.
        /// </summary>
        [AutoComplete]
        public long lngGetPregnancyno(ref DataTable dt, string p_strNHABITANTCODE_CHR)
        {
            long lngRes = 0;
            string strSQL = @"select pregnancyno_int
  from t_cs_fstvitdoccheck
 where inhabitantcode_chr = ?
   and status_int = 1
order by pregnancyno_int desc";
            try
            {
                clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();
                IDataParameter[] objParams = null;
                clsHRPTableServiceObj.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strNHABITANTCODE_CHR;
                // The service fills dt through the ref parameter. If an exception is thrown, the
                // method logs it and returns the 0 it started with, unless the query had already
                // set a value.
                lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSQL, ref dt, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region【通过序列表t_cs_Public取序列】
        /// <summary>
        /// 通过序列表t_cs_Public取序列
        /// </summary>
        /// <param name="p_lngSeq">序列数字</param>
        /// <returns>正数成功</returns>
        [AutoComplete]
        public long m_lngGetSequence(out long p_lngSeq)
        {
            // Both the out value and the result start at 0. A selector value other than 2 matches
            // no case, so the caller gets 0 for both.
            p_lngSeq = 0;
            long lngRes = 0;
            try
            {
                // 数据库选择端口
                switch (clsHRPTableService.bytDatabase_Selector)
                {
                    // Only selector value 2 is handled. For that case the next value is read from
                    // the seq_cs_public sequence with a single-row select from dual.
                    case 2:
                        string strsql;
                        strsql = "select seq_cs_public.nextval from dual";
                        clsHRPTableService clsHRPTableServiceObj1 = new clsHRPTableService();
                        DataTable dtTemp = null;
                        lngRes = clsHRPTableServiceObj1.DoGetDataTable(strsql, ref dtTemp);
                        // Exactly one row is expected. Any other outcome, including a null table,
                        // sets the sequence to 1 whatever the query result was, so callers must
                        // check the returned long as well as the value.
                        if (dtTemp != null && dtTemp.Rows.Count == 1)
                        {
                            p_lngSeq = Convert.ToInt64(dtTemp.Rows[0][0]);
                        }
                        else 
                        {
                            p_lngSeq = 1;
                        }
                        break;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region【孕产妇管理首先获取为健康检查类型为产前复查第一次的记录】
        /// <summary>
        /// Loads the active first-check record for one resident and one pregnancy number into a
        /// single clsFstvitdoccheck_VO. The pregnancy number usually comes from m_lngGetPregnancyNo
        /// or lngGetPregnancyno.
        /// </summary>
        [AutoComplete]
        public long m_lngGetFirstCheckedRecord(IPrincipal p_objPirvinci, string p_strInhabitantID, int p_intPagNun, out clsFstvitdoccheck_VO p_objRecord)
        {
            p_objRecord = null;
            long lngReturn = 0;
            // An empty resident code or a pregnancy number of 0 or less returns 0 with a null
            // record, before any privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID) || p_intPagNun <= 0)
                    return lngReturn;
            lngReturn = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ",
                                                "m_lngGetFirstCheckedRecord");

            if (lngReturn <= 0) return lngReturn;
            try
            {
                
                // The (+) markers are Oracle outer joins, so the check row is returned even when
                // the resident or employee row is missing. In that case the examiner name is null.
                // idcard_vchr is selected as a literal empty string rather than read from a table.
                string strsql = @"select a.seqid_int, a.inhabitantcode_chr, a.pregnancyno_int, a.fetusno_int, a.birthcount_int, a.birthcheckednum_vchr, a.fstvitdoccheckdate_dat, 
                                           a.lastyuejingtime_dat, a.expectedparturitiondate_dat, a.pregnancyweek_vchr, a.husbandidcardno_vchr, a.husbandname_vchr, a.selfmarriageage_int, 
                                           a.husbandmarriageage_int, a.nowage_int, a.hobby_chr, a.healstatus_int, a.intermarriage_int, a.husbandworkunit_vchr, a.husbandoccupation_vchr, 
                                           a.contactphone_vchr, a.virusinfect_chr, a.contact_chr, a.cuntbleeding_vchr, a.gestationretch_vchr, a.quickeningbegin_vchr, a.dosestatus_vchr, 
                                           a.hcgdate_dat, a.typebultrasonicdate_dat, a.result_vchr, a.anamnesis_chr, a.otheranamnesis_vchr, a.familyhistory_chr, a.otherfamilyhistory_vchr, 
                                           a.beginmensesage_int, a.duration_int, a.intermissionday_int,a.mensesmete_int, a.dysmenorrhea_int, a.checkdate_dat, a.bloodpressure_vchr, a.bodyheight_int, a.bodyweight_int, 
                                           a.growth_vchr, a.nutrition_vchr, a.mind_vchr, a.skin_int, a.yellowdyegrade_int, a.skinother_vchr, a.shallowlymph_int, a.shallowlymphinfo_vchr, head_int, 
                                           a.headinfo_vchr, a.facialfeatures_int, a.facialfeaturesinfo_vchr, a.resistfeel_int, a.trachea_int, a.struma_int, a.strumainfo_vchr, a.strumaother_vchr, 
                                           a.bosom_int, a.bosominfo_vchr, a.nipple_int, a.breathvoice_int, a.breathvoiceinfo_vchr, a.breathvoiceother_vchr, a.hearfrequency_int, a.hearrhythm_int, 
                                           a.souffle_int, a.souffleinfo_vchr, a.souffleother_vchr, a.presspain_int, a.scar_vchr, a.liver_int, a.liverinfo_vchr, a.spleen_int, a.spleeninfo_vchr,a.doublecruraedema_int, 
                                           a.doublecruraedemadegree_int, a.benddegree_int, a.benddegreeinfo_vchr, a.benddegreeother_vchr, a.limb_int, a.limbinfo_vchr, a.pudendum_vchr, 
                                           a.vagina_vchr, a.cervix_vchr, a.uterus_vchr, a.uterusadjunct_vchr, a.interspinousdiameter_int, a.intercristaldiameter_int, a.externalconjugate_int, 
                                           a.biischialdiameter_int, a.scrutatorid_chr,a.checkunit_vchr,'' idcard_vchr,c.lastname_vchr scrutatorname_chr
                                    from   t_cs_fstvitdoccheck a,t_cs_inhabitantrecord_new b,t_bse_employee c
                                   where   a.inhabitantcode_chr = b.inhabitantcode_chr(+)
                                     and   a.scrutatorid_chr = c.empid_chr(+)
                                     and   a.inhabitantcode_chr = ?
                                     and   a.pregnancyno_int = ?
                                     and   a.status_int = 1";

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Two positional parameters are created, in placeholder order: the resident code
                // first, then the pregnancy number.
                objService.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strInhabitantID;
                objParams[1].Value = p_intPagNun;
                DataTable dt = null;
                lngReturn = objService.lngGetDataTableWithParameters(strsql, ref dt, objParams);
                // The service is disposed right after the query. The mapping below reads only the
                // returned DataTable, which does not depend on the service.
                objParams = null;
                objService.Dispose();
                objService = null;

                // Only the first row is mapped, even when several active rows match the same
                // resident and pregnancy number.
                if (lngReturn > 0 && dt != null && dt.Rows.Count >= 1)
                {
                    DataRow row = dt.Rows[0];
                    p_objRecord = new clsFstvitdoccheck_VO();
                    // seqid goes through its string form and Int32.Parse, so a null there throws a
                    // FormatException.
                    p_objRecord.m_intSEQID_INT = Int32.Parse(row["seqid_int"].ToString());
                    p_objRecord.m_strINHABITANTCODE_CHR = row["inhabitantcode_chr"].ToString();
                    // The pregnancy fields up to the expected date are converted without a DBNull
                    // test, so they must be non-null. If one is null, Convert throws, the catch
                    // logs it, and the caller still receives the partly filled record together
                    // with the positive query result.
                    p_objRecord.m_intPREGNANCYNO_INT = Convert.ToInt32(row["pregnancyno_int"]);
                    p_objRecord.m_intFETUSNO_INT = Convert.ToInt32(row["fetusno_int"]);
                    p_objRecord.m_intBIRTHCOUNT_INT = Convert.ToInt32(row["birthcount_int"]);
                    p_objRecord.m_strBIRTHCHECKEDNUM_VCHR = row["birthcheckednum_vchr"].ToString();
                    p_objRecord.m_dtmFSTVITDOCCHECKDATE_DAT = Convert.ToDateTime(row["fstvitdoccheckdate_dat"]);
                    p_objRecord.m_dtmLASTYUEJINGTIME_DAT = Convert.ToDateTime(row["lastyuejingtime_dat"]);
                    p_objRecord.m_dtmEXPECTEDPARTURITIONDATE_DAT = Convert.ToDateTime(row["expectedparturitiondate_dat"]);
                    p_objRecord.m_strPREGNANCYWEEK_VCHR = row["pregnancyweek_vchr"].ToString();
                    // idcard_vchr comes from the '' literal in the query, so this field is always
                    // an empty string whatever the database holds.
                    p_objRecord.m_strSELFIDCARDNO_VCHR = row["idcard_vchr"].ToString(); 
                    p_objRecord.m_strHUSBANDIDCARDNO_VCHR = row["husbandidcardno_vchr"].ToString();
                    p_objRecord.m_strHUSBANDNAME_VCHR = row["husbandname_vchr"].ToString();
                    // These marriage-age, age, health and intermarriage columns are also converted
                    // without a null test and carry the same non-null requirement.
                    p_objRecord.m_intSELFMARRIAGEAGE_INT = Convert.ToInt32(row["selfmarriageage_int"]);
                    p_objRecord.m_intHUSBANDMARRIAGEAGE_INT = Convert.ToInt32(row["husbandmarriageage_int"]);
                    p_objRecord.m_intNOWAGE_INT = Convert.ToInt32(row["nowage_int"]);
                    p_objRecord.m_strHOBBY_CHR = row["hobby_chr"].ToString();
                    p_objRecord.m_intHEALSTATUS_INT = Convert.ToInt32(row["healstatus_int"]);
                    p_objRecord.m_intINTERMARRIAGE_INT = Convert.ToInt32(row["intermarriage_int"]);
                    p_objRecord.m_strHUSBANDWORKUNIT_VCHR = row["husbandworkunit_vchr"].ToString();
                    p_objRecord.m_strHUSBANDOCCUPATION_VCHR = row["husbandoccupation_vchr"].ToString();
                    p_objRecord.m_strCONTACTPHONE_VCHR = row["contactphone_vchr"].ToString();
                    p_objRecord.m_strVIRUSINFECT_CHR = row["virusinfect_chr"].ToString();
                    p_objRecord.m_strCONTACT_CHR = row["contact_chr"].ToString();
                    p_objRecord.m_strCUNTBLEEDING_VCHR = row["cuntbleeding_vchr"].ToString();
                    p_objRecord.m_strGESTATIONRETCH_VCHR = row["gestationretch_vchr"].ToString();
                    p_objRecord.m_strQUICKENINGBEGIN_VCHR = row["quickeningbegin_vchr"].ToString();
                    p_objRecord.m_strDOSESTATUS_VCHR = row["dosestatus_vchr"].ToString();
                    // Nullable columns are read only when present. A null leaves the field at the
                    // value object's own default.
                    if (row["hcgdate_dat"] != DBNull.Value) p_objRecord.m_dtmHCGDATE_DAT = Convert.ToDateTime(row["hcgdate_dat"]);
                    if (row["typebultrasonicdate_dat"] != DBNull.Value) p_objRecord.m_dtmTYPEBULTRASONICDATE_DAT = Convert.ToDateTime(row["typebultrasonicdate_dat"]);
                    p_objRecord.m_strRESULT_VCHR = row["result_vchr"].ToString();
                    p_objRecord.m_strANAMNESIS_CHR = row["anamnesis_chr"].ToString();
                    p_objRecord.m_strOTHERANAMNESIS_VCHR = row["otheranamnesis_vchr"].ToString();
                    p_objRecord.m_strFAMILYHISTORY_CHR = row["familyhistory_chr"].ToString();
                    p_objRecord.m_strOTHERFAMILYHISTORY_VCHR = row["otherfamilyhistory_vchr"].ToString();
                    if (row["beginmensesage_int"] != DBNull.Value) p_objRecord.m_intBEGINMENSESAGE_INT = Convert.ToInt32(row["beginmensesage_int"]);
                    if (row["duration_int"] != DBNull.Value) p_objRecord.m_intDURATION_INT = Convert.ToInt32(row["duration_int"]);
                    if (row["intermissionday_int"] != DBNull.Value) p_objRecord.m_intINTERMISSIONDAY_INT = Convert.ToInt32(row["intermissionday_int"]);
                    if (row["mensesmete_int"] != DBNull.Value) p_objRecord.m_intMENSESMETE_INT = Convert.ToInt32(row["mensesmete_int"]);
                    if (row["dysmenorrhea_int"] != DBNull.Value) p_objRecord.m_intDYSMENORRHEA_INT = Convert.ToInt32(row["dysmenorrhea_int"]);
                    if (row["checkdate_dat"] != DBNull.Value) p_objRecord.m_dtmCHECKDATE_DAT = Convert.ToDateTime(row["checkdate_dat"]);
                    p_objRecord.m_strBLOODPRESSURE_VCHR = row["bloodpressure_vchr"].ToString();
                    // Height and weight are read as single-precision numbers despite the _int
                    // column suffix, so fractional values are kept.
                    if (row["bodyheight_int"] != DBNull.Value) p_objRecord.m_fltBODYHEIGHT_INT = Convert.ToSingle(row["bodyheight_int"]);
                    if (row["bodyweight_int"] != DBNull.Value) p_objRecord.m_fltBODYWEIGHT_INT = Convert.ToSingle(row["bodyweight_int"]);
                    p_objRecord.m_strGROWTH_VCHR = row["growth_vchr"].ToString();
                    p_objRecord.m_strNUTRITION_VCHR = row["nutrition_vchr"].ToString();
                    p_objRecord.m_strMIND_VCHR = row["mind_vchr"].ToString();
                    if (row["skin_int"] != DBNull.Value) p_objRecord.m_intSKIN_INT = Convert.ToInt32(row["skin_int"]);
                    if (row["yellowdyegrade_int"] != DBNull.Value) p_objRecord.m_intYELLOWDYEGRADE_INT = Convert.ToInt32(row["yellowdyegrade_int"]);
                    p_objRecord.m_strSKINOTHER_VCHR = row["skinother_vchr"].ToString();
                    if (row["shallowlymph_int"] != DBNull.Value) p_objRecord.m_intSHALLOWLYMPH_INT = Convert.ToInt32(row["shallowlymph_int"]);
                    p_objRecord.m_strSHALLOWLYMPHINFO_VCHR = row["shallowlymphinfo_vchr"].ToString();
                    if (row["head_int"] != DBNull.Value) p_objRecord.m_intHEAD_INT = Convert.ToInt32(row["head_int"]);
                    p_objRecord.m_strHEADINFO_VCHR = row["headinfo_vchr"].ToString();
                    if (row["facialfeatures_int"] != DBNull.Value) p_objRecord.m_intFACIALFEATURES_INT = Convert.ToInt32(row["facialfeatures_int"]);
                    p_objRecord.m_strFACIALFEATURESINFO_VCHR = row["facialfeaturesinfo_vchr"].ToString();
                    if (row["resistfeel_int"] != DBNull.Value) p_objRecord.m_intRESISTFEEL_INT = Convert.ToInt32(row["resistfeel_int"]);
                    if (row["trachea_int"] != DBNull.Value) p_objRecord.m_intTRACHEA_INT = Convert.ToInt32(row["trachea_int"]);
                    if (row["struma_int"] != DBNull.Value) p_objRecord.m_intSTRUMA_INT = Convert.ToInt32(row["struma_int"]);
                    p_objRecord.m_strSTRUMAINFO_VCHR = row["strumainfo_vchr"].ToString();
                    p_objRecord.m_strSTRUMAOTHER_VCHR = row["strumaother_vchr"].ToString();
                    if (row["bosom_int"] != DBNull.Value) p_objRecord.m_intBOSOM_INT = Convert.ToInt32(row["bosom_int"]);
                    p_objRecord.m_strBOSOMINFO_VCHR = row["bosominfo_vchr"].ToString();
                    if (row["nipple_int"] != DBNull.Value) p_objRecord.m_intNIPPLE_INT = Convert.ToInt32(row["nipple_int"]);
                    if (row["breathvoice_int"] != DBNull.Value) p_objRecord.m_intBREATHVOICE_INT = Convert.ToInt32(row["breathvoice_int"]);
                    p_objRecord.m_strBREATHVOICEINFO_VCHR = row["breathvoiceinfo_vchr"].ToString();
                    p_objRecord.m_strBREATHVOICEOTHER_VCHR = row["breathvoiceother_vchr"].ToString();
                    if (row["hearfrequency_int"] != DBNull.Value) p_objRecord.m_intHEARFREQUENCY_INT = Convert.ToInt32(row["hearfrequency_int"]);
                    if (row["hearrhythm_int"] != DBNull.Value) p_objRecord.m_intHEARRHYTHM_INT = Convert.ToInt32(row["hearrhythm_int"]);
                    if (row["souffle_int"] != DBNull.Value) p_objRecord.m_intSOUFFLE_INT = Convert.ToInt32(row["souffle_int"]);
                    p_objRecord.m_strSOUFFLEINFO_VCHR = row["souffleinfo_vchr"].ToString();
                    p_objRecord.m_strSOUFFLEOTHER_VCHR = row["souffleother_vchr"].ToString();
                    if (row["presspain_int"] != DBNull.Value) p_objRecord.m_intPRESSPAIN_INT = Convert.ToInt32(row["presspain_int"]);
                    p_objRecord.m_strSCAR_VCHR = row["scar_vchr"].ToString();
                    if (row["liver_int"] != DBNull.Value) p_objRecord.m_intLIVER_INT = Convert.ToInt32(row["liver_int"]);
                    p_objRecord.m_strLIVERINFO_VCHR = row["liverinfo_vchr"].ToString();
                    if (row["spleen_int"] != DBNull.Value) p_objRecord.m_intSPLEEN_INT = Convert.ToInt32(row["spleen_int"]);
                    p_objRecord.m_strSPLEENINFO_VCHR = row["spleeninfo_vchr"].ToString();
                    if (row["doublecruraedema_int"] != DBNull.Value) p_objRecord.m_intDOUBLECRURAEDEMA_INT = Convert.ToInt32(row["doublecruraedema_int"]);
                    if (row["doublecruraedemadegree_int"] != DBNull.Value) p_objRecord.m_intDOUBLECRURAEDEMADEGREE_INT = Convert.ToInt32(row["doublecruraedemadegree_int"]);
                    if (row["benddegree_int"] != DBNull.Value) p_objRecord.m_intBENDDEGREE_INT = Convert.ToInt32(row["benddegree_int"]);
                    p_objRecord.m_strBENDDEGREEINFO_VCHR = row["benddegreeinfo_vchr"].ToString();
                    p_objRecord.m_strBENDDEGREEOTHER_VCHR = row["benddegreeother_vchr"].ToString();
                    if (row["limb_int"] != DBNull.Value) p_objRecord.m_intLIMB_INT = Convert.ToInt32(row["limb_int"]);
                    p_objRecord.m_strLIMBINFO_VCHR = row["limbinfo_vchr"].ToString();
                    p_objRecord.m_strPUDENDUM_VCHR = row["pudendum_vchr"].ToString();
                    p_objRecord.m_strVAGINA_VCHR = row["vagina_vchr"].ToString();
                    p_objRecord.m_strCERVIX_VCHR = row["cervix_vchr"].ToString();
                    p_objRecord.m_strUTERUS_VCHR = row["uterus_vchr"].ToString();
                    p_objRecord.m_strUTERUSADJUNCT_VCHR = row["uterusadjunct_vchr"].ToString();
                    // The four pelvic measurements are also read as floats and are skipped when
                    // null.
                    if (row["interspinousdiameter_int"] != DBNull.Value) p_objRecord.m_fltINTERSPINOUSDIAMETER_INT = Convert.ToSingle(row["interspinousdiameter_int"]);
                    if (row["intercristaldiameter_int"] != DBNull.Value) p_objRecord.m_fltINTERCRISTALDIAMETER_INT = Convert.ToSingle(row["intercristaldiameter_int"]);
                    if (row["externalconjugate_int"] != DBNull.Value) p_objRecord.m_fltEXTERNALCONJUGATE_INT = Convert.ToSingle(row["externalconjugate_int"]);
                    if (row["biischialdiameter_int"] != DBNull.Value) p_objRecord.m_fltBIISCHIALDIAMETER_INT = Convert.ToSingle(row["biischialdiameter_int"]);
                    p_objRecord.m_strSCRUTATORID_CHR = row["scrutatorid_chr"].ToString();
                    // The examiner name is an empty string when no employee matched the outer
                    // join.
                    p_objRecord.m_strSCRUTATOR_VCHR = row["scrutatorname_chr"].ToString();
                    p_objRecord.m_strCHECKUNIT_VCHR = row["checkunit_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // The record is built inside the try block, so a conversion failure still leaves
                // p_objRecord assigned.
                p_strInhabitantID = null;
            }
            return lngReturn;
        }
        #endregion
    
        #region【获取孕产妇过往孕期】
        /// <summary>
        /// Returns the resident's active past-pregnancy rows, oldest pregnancy date first, as an
        /// array of clsPregnancyhistory_VO.
        /// </summary>
        [AutoComplete]
        public long lngGetPregnancyhistory(IPrincipal p_objPirvinci, string p_strInhabitantID, out  clsPregnancyhistory_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngReturn = 0;
            // An empty resident code returns 0 and a null array, before the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID))
                return lngReturn;
            lngReturn = m_lngCheckCallPrivilege(p_objPirvinci, "clsPregnantWomanManageServ", "lngGetPregnancyhistory");
            if (lngReturn <= 0) return lngReturn;
            try
            {
                // This is a plain inner join on the creating doctor. A history row whose doctor id
                // has no employee row is left out of the result.
                string strSQL = @"select a.seqid_int,
       a.inhabitantcode_chr,
       a.pregnancydate_dat,
       a.pregnancyno_int,
       a.lc_int,
       a.status_int,
       a.teqk_int,
       a.fmqk_int,
       a.ssfs_vchr,
       a.xb_vchr,
       a.cstz_vchr,
       a.chqk_int,
       a.swsj_dat,
       a.swyy_vchr,
       a.mybfz_vchr,
       a.createdoctorid_chr,
       a.createdate_dat,
       b.lastname_vchr createdoctorname_vchr
  from t_cs_pregnancyhistory a,t_bse_employee b
    where a.createdoctorid_chr = b.empid_chr and
          a.inhabitantcode_chr = ?　and a.status_int = 1 order by a.pregnancydate_dat";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParamArr = null;
                objHRPTableService.CreateDatabaseParameter(1, ref objParamArr);
                objParamArr[0].Value = p_strInhabitantID;
                // dtTemp starts as an empty table rather than null, which is why the test below
                // only checks the row count.
                DataTable dtTemp = new DataTable();
                lngReturn = objHRPTableService.lngGetDataTableWithParameters(strSQL, ref dtTemp, objParamArr);
                if (lngReturn > 0 && dtTemp.Rows.Count > 0)
                {
                    // The array is sized to the exact row count, and each index is filled in
                    // pregnancy-date order.
                    p_objRecordArr = new clsPregnancyhistory_VO[dtTemp.Rows.Count];
                    for (int i = 0; i < dtTemp.Rows.Count; i++)
                    {
                        p_objRecordArr[i] = new clsPregnancyhistory_VO();
                        // Column names are read in upper case while the SQL uses lower case.
                        // DataTable column lookup ignores case when no two columns differ only by
                        // case.
                        p_objRecordArr[i].m_intSEQID_INT = Convert.ToInt32(dtTemp.Rows[i]["SEQID_INT"]);
                        p_objRecordArr[i].m_strINHABITANTCODE_CHR = dtTemp.Rows[i]["INHABITANTCODE_CHR"].ToString();
                        // Pregnancy date, counts, status and create date are converted without a
                        // null test, so they must be non-null. A null throws into the catch, which
                        // leaves the array partly filled.
                        p_objRecordArr[i].m_dtmPREGNANCYDATE_DAT = Convert.ToDateTime(dtTemp.Rows[i]["PREGNANCYDATE_DAT"]);
                        p_objRecordArr[i].m_intPREGNANCYNO_INT = Convert.ToInt32(dtTemp.Rows[i]["PREGNANCYNO_INT"]);
                        p_objRecordArr[i].m_intLC_INT = Convert.ToInt32(dtTemp.Rows[i]["LC_INT"]);
                        p_objRecordArr[i].m_intSTATUS_INT = Convert.ToInt32(dtTemp.Rows[i]["STATUS_INT"]);
                        p_objRecordArr[i].m_intTEQK_INT = Convert.ToInt32(dtTemp.Rows[i]["TEQK_INT"]);
                        p_objRecordArr[i].m_intFMQK_INT = Convert.ToInt32(dtTemp.Rows[i]["FMQK_INT"]);
                        p_objRecordArr[i].m_strSSFS_VCHR = dtTemp.Rows[i]["SSFS_VCHR"].ToString();
                        p_objRecordArr[i].m_strXB_VCHR = dtTemp.Rows[i]["XB_VCHR"].ToString();
                        p_objRecordArr[i].m_strCSTZ_VCHR = dtTemp.Rows[i]["CSTZ_VCHR"].ToString();
                        p_objRecordArr[i].m_intCHQK_INT = Convert.ToInt32(dtTemp.Rows[i]["CHQK_INT"]);
                        // Only the SWSJ date is treated as optional. When it is null, the field
                        // keeps its default.
                        if (dtTemp.Rows[i]["SWSJ_DAT"] != DBNull.Value) p_objRecordArr[i].m_dtmSWSJ_DAT = Convert.ToDateTime(dtTemp.Rows[i]["SWSJ_DAT"]);
                        p_objRecordArr[i].m_strSWYY_VCHR = dtTemp.Rows[i]["SWYY_VCHR"].ToString();
                        p_objRecordArr[i].m_strMYBFZ_VCHR = dtTemp.Rows[i]["MYBFZ_VCHR"].ToString();
                        p_objRecordArr[i].m_strCREATEDOCTORID_CHR = dtTemp.Rows[i]["CREATEDOCTORID_CHR"].ToString();
                        p_objRecordArr[i].m_dtmCREATEDATE_DAT = Convert.ToDateTime(dtTemp.Rows[i]["CREATEDATE_DAT"]);
                        p_objRecordArr[i].m_strCREATEDOCTORNAME_VCHR = dtTemp.Rows[i]["CREATEDOCTORNAME_VCHR"].ToString();
                    }
                }
                objParamArr = null;
                // The service is disposed here only on the success path. When an exception is
                // thrown, this step is skipped.
                objHRPTableService.Dispose();
                objHRPTableService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                p_strInhabitantID = null;
            }
            return lngReturn;
        }
        #endregion

     #region ★根据随访证号以及居民编号获取最近一次孕产期次数
     /// <summary>
     /// Returns the highest active pregnancy number recorded for this resident under this checked
     /// number, or 0 when none is found. Both keys are required.
     /// </summary>
     [AutoComplete]
        public long m_lngGetPregnancyNo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCheckedNum, string p_strInhabitantId, out int p_intPregnancyNo)
        {
            p_intPregnancyNo = 0;
            long lngReturn = 0;
            if (string.IsNullOrEmpty(p_strCheckedNum) || string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngReturn;
            }
            // Unlike the other checks in this class, this one passes empty class and method names
            // to the privilege check.
            lngReturn = m_lngCheckCallPrivilege(p_objPrincipal, "", "");
            if (lngReturn <= 0)
            {
                return lngReturn;
            }
            try
            {
                // "nulls last" keeps a null pregnancy number from sorting ahead of real values.
                // For example, values 3, 1 and null yield 3 in row 0.
                string strsql = @"select pregnancyno_int
  from t_cs_fstvitdoccheck t
 where t.inhabitantcode_chr = ?
   and t.birthcheckednum_vchr = ?
   and t.status_int = 1
 order by t.pregnancyno_int desc nulls last";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPTableService.CreateDatabaseParameter(2, ref objParams);
                // The parameter order matches the placeholders: the resident code first, then the
                // checked number.
                objParams[0].Value = p_strInhabitantId;
                objParams[1].Value = p_strCheckedNum;
                DataTable dtTemp = null;
                lngReturn = objHRPTableService.lngGetDataTableWithParameters(strsql, ref dtTemp, objParams);
                // If every matching row has a null number, row 0 is still null. The DBNull test
                // then leaves the out value at 0 instead of throwing.
                if (lngReturn > 0 && dtTemp != null && dtTemp.Rows.Count > 0 && dtTemp.Rows[0][0] != DBNull.Value)
                {
                    p_intPregnancyNo = Convert.ToInt32(dtTemp.Rows[0][0]);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                objLogger = null;
            }
            finally
            {
                p_strCheckedNum = null;
                p_strInhabitantId = null;
            }
            return lngReturn;
        }
     #endregion

    #region  【孕产妇管理-产前随访】
     /// <summary>
     /// Hands back, through dtResult, the active prenatal follow-up rows for one resident and
     /// pregnancy number (p_intID). No privilege check or argument validation is done, and rows are
     /// not mapped into value objects.
     /// </summary>
     [AutoComplete]
        public long lngGetAntepartumcheck(ref DataTable dtResult, string p_strNHABITANTCODE_CHR,int p_intID)
        {
            long lngRes = 0;
            // decode shows the employee's name when the checker id matches an employee, and
            // otherwise falls back to the raw checker id. The left join keeps follow-up rows that
            // have no matching employee.
            string strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.pregnancyno_int,
       t.checkdate_dat,
       t.pregnancycycle_int,
       t.bodyweight_int,
       t.contractionbaro_int,
       t.diastolebaro_int,
       t.uterushighhomo_int,
       t.measurement_int,
       t.fetalheart_int,
       t.fetusposition_vchr,
       t.engagement_vchr,
       t.dropsy_vchr,
       t.urineprotein_vchr,
       t.disposal_vchr,
       t.reservationdate_dat,
       t.checker_chr,t.lispacs_vchr,t.pregnancycycle2_int,t.bpssd_vchr,t.embryoinspect_vchr,t.dangerfactor_vchr,t.checkunit_vchr,
       decode(a.lastname_vchr,null,t.checker_chr,a.lastname_vchr) lastname,
       a.empid_chr empid
  from t_cs_antepartumcheck t
  left join t_bse_employee a on a.empid_chr = t.checker_chr
 where t.inhabitantcode_chr = ?
   and t.pregnancyno_int = ?
   and t.status_int = 1";
            try
            {
                clsHRPTableService clsHRPTableServiceObj = new clsHRPTableService();
                IDataParameter[] objParams = null;
                clsHRPTableServiceObj.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strNHABITANTCODE_CHR;
                objParams[1].Value = p_intID;
                // dtResult is replaced by the service through ref. When an exception is thrown,
                // the method logs it and returns 0, and dtResult keeps whatever it held before.
                lngRes = clsHRPTableServiceObj.lngGetDataTableWithParameters(strSQL, ref dtResult, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
    #endregion
}
}
