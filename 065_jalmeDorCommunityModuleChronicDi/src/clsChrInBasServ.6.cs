/*
 * Reads chronic-disease follow-up records from the database and maps them onto value objects: one
 * hypertension visit for a resident and visit date, or all diabetes visits for a resident. Each
 * public method first validates its string inputs, then asks the inherited m_lngCheckCallPrivilege
 * for a result code, and touches the database only when that code is positive. Queries run through
 * clsHRPTableService with positional "?" parameters, and the returned DataTable rows are copied
 * field by field into clsGXYVisitRecordVO or clsTNBVisitRecordVO. Exceptions are logged through
 * clsLogText and turned into a 0 result with a null output. The private static m_intToInt32OrZero
 * is shared by both readers for optional integer columns.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    /// <summary>
    /// District 居民基本信息维护Com+类
    /// Version: 1.0
    /// </summary>
    public partial class clsChrInBasServ :  clsMiddleTierBase
    {
        /// <summary>
        /// Returns one hypertension visit record for a resident on a given visit date. The result
        /// is 0 when either input is null or empty, and the privilege check's result when that is
        /// not positive, and 0 when an exception is caught. Otherwise it is the data service's code. Because [AutoComplete] is set and
        /// every exception is caught here, the method always returns normally, so the COM+
        /// transaction is voted to commit.
        /// </summary>
        [AutoComplete]
        public long m_lngGetGXYVisitRecordByVisitDate(IPrincipal p_objPrincipal, string  p_strInhabitantID,string p_strVisitDate,out  clsGXYVisitRecordVO p_objRecord)
        {
            // An out parameter must be assigned before any return, so it is set to null first; the
            // early returns below hand this null back to the caller.
            p_objRecord = null;
            long lngRes = 0;
            // The input check runs before the privilege check, so an empty resident ID or date
            // returns 0 without any privilege call or database access.
            if(String.IsNullOrEmpty(p_strInhabitantID) || String.IsNullOrEmpty(p_strVisitDate))
            {
                return lngRes;
            }

            // The class and method names are passed as literal strings, so renaming this method
            // does not change what the privilege check is asked about.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetGXYVisitRecordByVisitDate");
            if (lngRes <= 0) { return lngRes; }
         
            try
            {
                // The "?" placeholders are positional, so objParams[0] binds the resident code and
                // objParams[1] the record date. Only rows with status_int = 1 are read, and
                // recorddate_dat is compared for exact equality, so a stored value with a time of
                // day other than midnight will not match a date-only input.
                string strSql = @"select seqid_int,
       inhabitantcode_chr,
       status_int,
       recorddate_dat,
       nextrecordate_dat,
       recorddocname_vchr,
       visittype_int,
       hypertensionsymptom_chr,
       hypertensionsymptom_vchr,
       complication_chr,
       sign_blutdruck_sbp_int,
       sign_blutdruck_dbp_int,
       sign_weight_int,
       sign_weight_bmi_vchr,
       sign_heartrate_int,
       sign_pulstar_int,
       sign_breathe_int,
       sign_other_vchr,
       smoking_vchr,
       drinking_vchr,
       sports_week_vchr,
       sports_minute_vchr,
       salt_vchr,
       mentaladjustment_chr,
       followdoc_chr,
       assistcheck_vhcr,
       takemedicine_int,
       takemedicine_reason_chr,
       takemedicine_reason_vchr,
       nondrugtherapy_chr,
       visitclassify_int,
       doctoradvice_chr,
       doctoradvice_check_chr,
       referrals_int,
       referralsreason_vchr,
       referralsorganiz_vchr,
       referralsaim_chr,
       referralsaim_vchr,
       acceptmanage_int,
       entryperson_vchr,
       adversedrugreactions_int,
       adversedrugreactionsinfo_vchr,
       followupidea_vchr,
       familiessignature_vchr 
  from t_cs_hypertensionvisitrecord t
  where t.inhabitantcode_chr = ? and t.recorddate_dat = ?
    and t.status_int = 1";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;
              
                // Two parameters are requested, one for each placeholder, in the order they appear
                // in the SQL.
                objService.CreateDatabaseParameter(2, ref objParams);
                objParams[0].Value = p_strInhabitantID;
                // Only the second parameter gets an explicit DbType, so the date is bound as a
                // DateTime; the first keeps whatever type CreateDatabaseParameter gave it.
                objParams[1].DbType = DbType.DateTime;
                // Convert.ToDateTime parses with the current culture. A date-only string yields
                // midnight of that day, and text it cannot parse throws FormatException, which the
                // catch block turns into a 0 result.
                objParams[1].Value = Convert.ToDateTime( p_strVisitDate );

                DataTable objResultTable = null;

                // A positive code from the service means the query ran; the rows are still checked
                // separately below.
                lngRes = objService.lngGetDataTableWithParameters(strSql, ref objResultTable, objParams);
                objParams = null;
                // The service is released before the rows are mapped; the mapping below reads only
                // objResultTable.
                objService.Dispose();
                objService = null;
                // When the query succeeds but finds no row, the method returns the positive code
                // with p_objRecord still null, so callers must check the record as well as the
                // code.
                if(lngRes > 0)
                {
                    if(objResultTable != null && objResultTable.Rows.Count > 0)
                    {
                        p_objRecord = new clsGXYVisitRecordVO();
                        // Only the first row is used. The query has no ORDER BY, so when several
                        // active rows match, it does not define which one is first.
                        DataRow dr = objResultTable.Rows[0];
                        // An empty next-visit date is left unset and an empty integer column reads
                        // as 0. Any other conversion failure is logged, p_objRecord is reset to null
                        // and lngRes to 0.
                        p_objRecord.m_lngSEQID_INT = Convert.ToInt64( dr["seqid_int"]);
                        // DBNull.ToString() returns an empty string, so null text columns become
                        // "" rather than null.
                        p_objRecord.m_strINHABITANTCODE_CHR = dr["inhabitantcode_chr"].ToString();
                        p_objRecord.m_intSTATUS_INT = Convert.ToInt32( dr["status_int"].ToString()) ;               
                        p_objRecord.m_dtmRECORDDATE_DAT = Convert.ToDateTime( dr["recorddate_dat"]) ;      
                        if (dr["nextrecordate_dat"] != DBNull.Value) p_objRecord.m_dtmNEXTRECORDATE_DAT = Convert.ToDateTime( dr["nextrecordate_dat"]);
                        p_objRecord.m_strRECORDDOCNAME_VCHR = dr["recorddocname_vchr"].ToString();   
                        // Raw column objects are passed to the helper here, so a DBNull or blank
                        // value gives 0 and a decimal value is rounded by Convert.ToInt32.
                        p_objRecord.m_intVISITTYPE_INT =  m_intToInt32OrZero( dr["visittype_int"]);
                        p_objRecord.m_strHYPERTENSIONSYMPTOM_CHR = dr["hypertensionsymptom_chr"].ToString();
                        p_objRecord.m_strHYPERTENSIONSYMPTOM_VCHR = dr["hypertensionsymptom_vchr"].ToString();
                        p_objRecord.m_strCOMPLICATION_CHR = dr["complication_chr"].ToString();
                        p_objRecord.m_intSIGN_BLUTDRUCK_SBP_INT = m_intToInt32OrZero(dr["sign_blutdruck_sbp_int"]);
                        p_objRecord.m_intSIGN_BLUTDRUCK_DBP_INT = m_intToInt32OrZero(dr["sign_blutdruck_dbp_int"]);
                        p_objRecord.m_intSIGN_WEIGHT_INT = m_intToInt32OrZero(dr["sign_weight_int"]);
                        p_objRecord.m_strSIGN_WEIGHT_BMI_VCHR = dr["sign_weight_bmi_vchr"].ToString();
                        p_objRecord.m_intSIGN_HEARTRATE_INT = m_intToInt32OrZero(dr["sign_heartrate_int"]);
                        p_objRecord.m_intSIGN_PULSTAR_INT = m_intToInt32OrZero(dr["sign_pulstar_int"]);
                        p_objRecord.m_intSIGN_BREATHE_INT = m_intToInt32OrZero(dr["sign_breathe_int"]);
                        p_objRecord.m_strSIGN_OTHER_VCHR = dr["sign_other_vchr"].ToString();
                        p_objRecord.m_strSMOKING_VCHR= dr["smoking_vchr"].ToString();
                        p_objRecord.m_strDRINKING_VCHR= dr["drinking_vchr"].ToString();
                        p_objRecord.m_strSPORTS_WEEK_VCHR= dr["sports_week_vchr"].ToString();
                        p_objRecord.m_strSPORTS_MINUTE_VCHR = dr["sports_minute_vchr"].ToString();
                        p_objRecord.m_strSALT_VCHR= dr["salt_vchr"].ToString();
                        p_objRecord.m_strMENTALADJUSTMENT_CHR= dr["mentaladjustment_chr"].ToString();
                        p_objRecord.m_strFOLLOWDOC_CHR = dr["followdoc_chr"].ToString();
                        p_objRecord.m_strASSISTCHECK_VHCR= dr["assistcheck_vhcr"].ToString();
                        p_objRecord.m_intTAKEMEDICINE_INT = m_intToInt32OrZero(dr["takemedicine_int"]);
                        p_objRecord.m_strTAKEMEDICINE_REASON_CHR= dr["takemedicine_reason_chr"].ToString();
                        p_objRecord.m_strTAKEMEDICINE_REASON_VCHR= dr["takemedicine_reason_vchr"].ToString();
                        p_objRecord.m_strNONDRUGTHERAPY_CHR= dr["nondrugtherapy_chr"].ToString();
                        p_objRecord.m_intVISITCLASSIFY_INT = m_intToInt32OrZero(dr["visitclassify_int"]);
                        p_objRecord.m_strDOCTORADVICE_CHR= dr["doctoradvice_chr"].ToString();
                        p_objRecord.m_strDOCTORADVICE_CHECK_CHR= dr["doctoradvice_check_chr"].ToString();
                        p_objRecord.m_intREFERRALS_INT = m_intToInt32OrZero(dr["referrals_int"]);
                        p_objRecord.m_strREFERRALSREASON_VCHR= dr["referralsreason_vchr"].ToString();
                        p_objRecord.m_strREFERRALSORGANIZ_VCHR = dr["referralsorganiz_vchr"].ToString();
                        p_objRecord.m_strREFERRALSAIM_CHR= dr["referralsaim_chr"].ToString();
                        p_objRecord.m_strREFERRALSAIM_VCHR = dr["referralsaim_vchr"].ToString();
                        p_objRecord.m_intACCEPTMANAGE_INT = m_intToInt32OrZero(dr["acceptmanage_int"]);
                        p_objRecord.m_strEntryPersonName_vchr = dr["entryperson_vchr"].ToString();   
                        // This one column is passed as text, so DBNull still gives 0. A fractional
                        // value is parsed from its string form and throws FormatException instead
                        // of being rounded.
                        p_objRecord.m_intAdverseDrugReactions_int =  m_intToInt32OrZero( dr["adversedrugreactions_int"].ToString());
                        p_objRecord.m_strAdverseDrugReactionsInfo_vchr = dr["adversedrugreactionsinfo_vchr"].ToString();
                        // Only the last two columns are trimmed; the other text fields keep any
                        // padding returned by the database.
                        p_objRecord.m_strFOLLOWUPIDEA_VCHR= dr["followupidea_vchr"].ToString().Trim();
                        p_objRecord.m_strFAMILIESSIGNATURE_VCHR = dr["familiessignature_vchr"].ToString().Trim();
                    }                    
                }
               
            }
            catch(Exception objEx)
            {
                // After the error is logged, the output and code are reset, so a partly filled
                // record is never returned.
                clsLogText objLog= new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
                p_objRecord = null;
                lngRes = 0;
            }
            finally
            {
                p_strInhabitantID = null;
                p_strVisitDate = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据居民档案号查询糖尿病的所有随访信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strInhabitantID"></param>
        /// <param name="p_objResultArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetTNBVisitRecord(IPrincipal p_objPrincipal, string p_strInhabitantID, out clsTNBVisitRecordVO[] p_objResultArr)
        {
            // Set to null first to satisfy the out-parameter rule for the early returns below.
            p_objResultArr = null;
            long lngRes = 0;
            // Only the resident ID is validated; an empty value returns 0 before the privilege
            // check.
            if (String.IsNullOrEmpty(p_strInhabitantID) )
            {
                return lngRes;
            }

            // The method name is passed as a literal string to the privilege check, as in the
            // hypertension reader.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChrInBasServ", "m_lngGetTNBVisitRecord");
            if (lngRes <= 0) { return lngRes; }

            try
            {
                // Rows are filtered to status_int = 1 and sorted by recorddate_dat ascending, so
                // element 0 of the result array is the earliest active visit.
                string strSql = @"select seqid_int,
       inhabitantcode_chr,
       status_int,
       recorddate_dat,
       nextrecordate_dat,
       recorddocname_vchr,
       visittype_int,
       diabetessymptom_chr,
       diabetessymptom_vchr,
       complication_chr,
       sign_blutdruck_sbp_vchr,
       sign_blutdruck_dbp_vchr,
       sign_weight_vchr,
       sign_weight_bmi_vchr,
       sign_height_vchr,
       sign_waistline_vchr,
       sign_hipline_vchr,
       sign_fbg_vchr,
       sign_pbg_vchr,
       sign_hbaic_vchr,
       sign_chol_vhcr,
       sign_ldlc_vchr,
       sign_hdlc_vhcr,
       sign_tg_vchr,
       sign_mau_vchr,
       sign_footartery_int,
       sign_other_vchr,
       smoking_vchr,
       drinking_vchr,
       sports_week_vchr,
       sports_minute_vchr,
       food_vchr,
       mentaladjustment_chr,
       followdoc_chr,
       assistcheck_vhcr,
       takemedicine_chr,
       takemedicine_reason_chr,
       takemedicine_reason_vchr,
       insulin_vchr,
       nondrugtherapy_chr,
       hypoglycemicreaction_int,
       visitclassify_int,
       doctoradvice_chr,
       doctoradvice_check_chr,
       referrals_int,
       referralsreason_vchr,
       referralsorganiz_vchr,
       referralsaim_chr,
       referralsaim_vchr,
       acceptmanage_int,
       entryperson_vchr,adversedrugreactions_int,adversedrugreactionsinfo_vchr,checktime_dat,
       followupidea_vchr,familiessignature_vchr  
  from t_cs_diabetesvisitrecord t
  where t.inhabitantcode_chr = ?
  and t.status_int = 1
 order by t.recorddate_dat";
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // One parameter fills the single placeholder. No DbType is set, so the provider
                // chooses how the ID string is bound.
                objService.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = p_strInhabitantID;
           
                DataTable objResultTable = null;

                lngRes = objService.lngGetDataTableWithParameters(strSql, ref objResultTable, objParams);
                // The else branch runs both when the query returns a code that is not positive and
                // when it succeeds with no rows.
                if (lngRes > 0 && objResultTable != null && objResultTable.Rows.Count > 0)
                {
                    int intCount = objResultTable.Rows.Count;
                    // The array length equals the row count. A conversion failure partway through
                    // is logged, and the array is reset to null with lngRes set to 0.
                    p_objResultArr = new clsTNBVisitRecordVO[intCount];
                    // Rows are copied in query order, so array index i matches row i of the sorted
                    // result.
                    for (int i = 0; i < intCount; i++)
                    {
                        p_objResultArr[i] = new clsTNBVisitRecordVO();
                        // Every value is converted through ToString().Trim(), so DBNull becomes an
                        // empty string. An empty optional integer column reads as 0; ToInt64 and
                        // ToInt32 still throw on an empty seqid_int or status_int.
                        p_objResultArr[i].m_lngSEQID_INT = Convert.ToInt64(objResultTable.Rows[i]["seqid_int"].ToString().Trim());
                        // DataRow lookup by column name falls back to a case-insensitive match, so
                        // the upper-case names used below still find the lower-case columns in the
                        // select list.
                        p_objResultArr[i].m_strINHABITANTCODE_CHR = objResultTable.Rows[i]["inhabitantcode_chr"].ToString().Trim();
                        p_objResultArr[i].m_intSTATUS_INT = Convert.ToInt32(objResultTable.Rows[i]["status_int"].ToString().Trim());
                        // Dates are kept as strings. If the provider returns a DateTime, its
                        // ToString() uses the server's current culture format, so the text shape
                        // depends on that setting.
                        p_objResultArr[i].m_strRECORDDATE_DAT = objResultTable.Rows[i]["RECORDDATE_DAT"].ToString().Trim();
                        p_objResultArr[i].m_strNEXTRECORDATE_DAT = objResultTable.Rows[i]["NEXTRECORDATE_DAT"].ToString().Trim();
                        p_objResultArr[i].m_strRECORDDOCNAME_VCHR = objResultTable.Rows[i]["RECORDDOCNAME_VCHR"].ToString().Trim();
                        // The helper receives trimmed text, so DBNull becomes "" and then 0, and
                        // "3" becomes 3.
                        p_objResultArr[i].m_intVISITTYPE_INT = m_intToInt32OrZero(objResultTable.Rows[i]["VISITTYPE_INT"].ToString().Trim());
                        p_objResultArr[i].m_strDIABETESSYMPTOM_CHR = objResultTable.Rows[i]["DIABETESSYMPTOM_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strDIABETESSYMPTOM_VCHR = objResultTable.Rows[i]["DIABETESSYMPTOM_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strCOMPLICATION_CHR = objResultTable.Rows[i]["COMPLICATION_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_BLUTDRUCK_SBP_VCHR = objResultTable.Rows[i]["sign_blutdruck_sbp_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_BLUTDRUCK_DBP_VCHR = objResultTable.Rows[i]["sign_blutdruck_dbp_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_WEIGHT_VCHR = objResultTable.Rows[i]["sign_weight_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_WEIGHT_BMI_VCHR = objResultTable.Rows[i]["SIGN_WEIGHT_BMI_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_HEIGHT_VCHR = objResultTable.Rows[i]["sign_height_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_WAISTLINE_VCHR = objResultTable.Rows[i]["sign_waistline_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_HIPLINE_VCHR = objResultTable.Rows[i]["sign_hipline_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_FBG_VCHR = objResultTable.Rows[i]["sign_fbg_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_PBG_VCHR = objResultTable.Rows[i]["sign_pbg_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_HBAIC_VCHR = objResultTable.Rows[i]["sign_hbaic_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_CHOL_VCHR = objResultTable.Rows[i]["sign_chol_vhcr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_LDLC_VCHR = objResultTable.Rows[i]["sign_ldlc_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_HDLC_VCHR = objResultTable.Rows[i]["sign_hdlc_vhcr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_TG_VCHR = objResultTable.Rows[i]["sign_tg_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strSIGN_MAU_VCHR = objResultTable.Rows[i]["sign_mau_vchr"].ToString().Trim();
                        p_objResultArr[i].m_intSIGN_FOOTARTERY_INT = m_intToInt32OrZero(objResultTable.Rows[i]["SIGN_FOOTARTERY_INT"].ToString().Trim());
                        p_objResultArr[i].m_strSIGN_OTHER_VCHR = objResultTable.Rows[i]["SIGN_OTHER_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSMOKING_VCHR = objResultTable.Rows[i]["SMOKING_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strDRINKING_VCHR = objResultTable.Rows[i]["DRINKING_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSPORTS_WEEK_VCHR = objResultTable.Rows[i]["SPORTS_WEEK_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strSPORTS_MINUTE_VCHR = objResultTable.Rows[i]["SPORTS_MINUTE_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strFOOD_VCHR = objResultTable.Rows[i]["FOOD_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strMENTALADJUSTMENT_CHR = objResultTable.Rows[i]["MENTALADJUSTMENT_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strFOLLOWDOC_CHR = objResultTable.Rows[i]["FOLLOWDOC_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strASSISTCHECK_VHCR = objResultTable.Rows[i]["ASSISTCHECK_VHCR"].ToString().Trim();
                        // TAKEMEDICINE_CHR is parsed as an integer. Non-numeric text in this
                        // column throws FormatException, which discards the whole array through
                        // the catch block.
                        p_objResultArr[i].m_intTAKEMEDICINE_CHR = m_intToInt32OrZero(objResultTable.Rows[i]["TAKEMEDICINE_CHR"].ToString().Trim());
                        p_objResultArr[i].m_strTAKEMEDICINE_REASON_CHR = objResultTable.Rows[i]["TAKEMEDICINE_REASON_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strTAKEMEDICINE_REASON_VCHR = objResultTable.Rows[i]["TAKEMEDICINE_REASON_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strINSULIN_VCHR = objResultTable.Rows[i]["INSULIN_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strNONDRUGTHERAPY_CHR = objResultTable.Rows[i]["NONDRUGTHERAPY_CHR"].ToString().Trim();
                        p_objResultArr[i].m_intHYPOGLYCEMICREACTION_INT = m_intToInt32OrZero(objResultTable.Rows[i]["HYPOGLYCEMICREACTION_INT"].ToString().Trim());
                        p_objResultArr[i].m_intVISITCLASSIFY_INT = m_intToInt32OrZero(objResultTable.Rows[i]["VISITCLASSIFY_INT"].ToString().Trim());
                        p_objResultArr[i].m_strDOCTORADVICE_CHR = objResultTable.Rows[i]["DOCTORADVICE_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strDOCTORADVICE_CHECK_CHR = objResultTable.Rows[i]["DOCTORADVICE_CHECK_CHR"].ToString().Trim();
                        p_objResultArr[i].m_intREFERRALS_INT = m_intToInt32OrZero(objResultTable.Rows[i]["REFERRALS_INT"].ToString().Trim());
                        p_objResultArr[i].m_strREFERRALSREASON_VCHR = objResultTable.Rows[i]["REFERRALSREASON_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSORGANIZ_VCHR = objResultTable.Rows[i]["REFERRALSORGANIZ_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSAIM_CHR = objResultTable.Rows[i]["REFERRALSAIM_CHR"].ToString().Trim();
                        p_objResultArr[i].m_strREFERRALSAIM_VCHR = objResultTable.Rows[i]["REFERRALSAIM_VCHR"].ToString().Trim();
                        p_objResultArr[i].m_intACCEPTMANAGE_INT = m_intToInt32OrZero(objResultTable.Rows[i]["ACCEPTMANAGE_INT"].ToString().Trim());
                        p_objResultArr[i].m_strEntryPersonName_vchr = objResultTable.Rows[i]["entryperson_vchr"].ToString().Trim();
                        p_objResultArr[i].m_intAdverseDrugReactions_int = m_intToInt32OrZero(objResultTable.Rows[i]["ADVERSEDRUGREACTIONS_INT"].ToString().Trim());
                        p_objResultArr[i].m_strAdverseDrugReactionsInfo_vchr = objResultTable.Rows[i]["ADVERSEDRUGREACTIONSINFO_VCHR"].ToString().Trim();
                        // CHECKTIME_DAT is also kept as text, with the same culture-dependent
                        // formatting as the record dates.
                        p_objResultArr[i].m_strCheckTime_dat = objResultTable.Rows[i]["CHECKTIME_DAT"].ToString().Trim();
                        p_objResultArr[i].m_strFOLLOWUPIDEA_VCHR = objResultTable.Rows[i]["followupidea_vchr"].ToString().Trim();
                        p_objResultArr[i].m_strFAMILIESSIGNATURE_VCHR = objResultTable.Rows[i]["familiessignature_vchr"].ToString().Trim();
                    }
                }
                else
                {
                    //查体检的录入项数据
                    string strTiJianSql = @"select t.dlpl_int, t.mcdlsj_int, t.jcdlsj_int
  from t_cs_checkuprecord t
 where t.inhabitantcode_chr = ? order by t.checkupdate_dat";
                    // The same service object is reused for the second query, so it must not be
                    // disposed before this point. The parameter array is rebuilt for the single
                    // placeholder in the checkup query.
                    objParams=null;
                    objService.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = p_strInhabitantID;

                    // This result code replaces the one from the visit query, so a failed visit
                    // query followed by a successful checkup query returns a positive code.
                    lngRes = objService.lngGetDataTableWithParameters(strTiJianSql, ref objResultTable, objParams);
                    // If the checkup query also finds no rows, the method returns a positive code
                    // with p_objResultArr still null.
                    if (lngRes > 0)
                    {
                        if (objResultTable != null && objResultTable.Rows.Count > 0)
                        {
                            int intCount = objResultTable.Rows.Count;
                            // The array length here is the number of checkup rows, not visit rows.
                            // Each element is a new value object with default fields, except for
                            // the one field set below.
                            p_objResultArr = new clsTNBVisitRecordVO[intCount];
                            for (int i = 0; i < intCount; i++)
                            {
                                p_objResultArr[i] = new clsTNBVisitRecordVO();
                                // The comparison is on trimmed text. A stored 4 sets SPORTS_WEEK
                                // to "0"; any other value, or DBNull (which reads as ""), leaves
                                // the field at its default.
                                if (objResultTable.Rows[i]["dlpl_int"].ToString().Trim() == "4")
                                {
                                    p_objResultArr[i].m_strSPORTS_WEEK_VCHR = "0";
                                }
                            }
                        }
                    }
                }

                objParams = null;

                // The service is disposed on both branches, but only when no exception has been
                // thrown before this point.
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                // Any exception, including a conversion failure in either mapping loop, is logged
                // and clears the output, so a partly filled array is never returned.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
                p_objResultArr = null;
                lngRes = 0;
            }
            // A result code that is not positive with a null array means a query failed or an
            // exception occurred.
            return lngRes;
        }

        /// <summary>
        /// Shared by both readers for optional integer columns. It accepts either a raw column
        /// object or its string form and treats null, DBNull and blank text alike as 0.
        /// </summary>
        private static int m_intToInt32OrZero(object p_objValue)
        {
            // Whitespace-only text counts as empty, so "  " gives 0 rather than a FormatException.
            if (p_objValue == null || p_objValue == DBNull.Value || p_objValue.ToString().Trim().Length == 0)
            {
                return 0;
            }
            // For a string, Convert.ToInt32 accepts surrounding spaces and an optional sign, so "
            // 12 " gives 12, while "2.5" throws FormatException. A decimal object is rounded to
            // even, so 2.5 gives 2 and 3.5 gives 4. Values outside the Int32 range throw
            // OverflowException; the caller's catch block handles all of these failures.
            return Convert.ToInt32(p_objValue);
        }
    }
}
