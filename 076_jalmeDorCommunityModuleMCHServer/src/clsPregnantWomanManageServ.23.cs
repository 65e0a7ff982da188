/*
 * Reads four kinds of maternal care records for one resident from t_cs_builtcopiesrecord,
 * t_cs_prenatalhealth, t_cs_deliveryrecord and t_cs_postpartumfollowupcard, filtered by inhabitant
 * code and, for the last three, by gravidity number. Each method runs the same sequence: reject an
 * empty code with 0, ask the base class's call-privilege check with the class and method names,
 * run a positional-parameter query limited to rows with status_int = 1, then copy each row onto a
 * VO. Missing dates become DateTime.MinValue and missing text becomes "". When no rows match, the
 * out value is left null. Exceptions are logged and not rethrown, so the return code alone does
 * not prove that data was produced.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsPregnantWomanManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取建卡记录
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetBuiltCopiesRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, 
            out clsBuiltCopiesRecordVO[] p_objVOArr)
        {
            // The out array is cleared before any check, so each early return leaves it null.
            // Callers must treat null as "no records", even when the returned code is positive.
            p_objVOArr = null;

            // lngRes is the status code that gets returned. It is 0 for an empty inhabitant code,
            // the privilege check's value when that check yields zero or below, and otherwise
            // whatever the query call returns.
            Int64 lngRes = 0;
            // Only null and "" are rejected. A code made only of spaces passes this test and is
            // later trimmed, so it is bound to the query as an empty string.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                // Returns 0 without checking privileges or touching the database, with the out
                // array still null.
                return lngRes;
            }
            //访问权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // The privilege check receives the runtime class name and this method's name obtained
            // by reflection, so renaming either changes the values it is given. Any result of zero
            // or below goes straight back to the caller without querying.
            if (lngRes <= 0)
            {
                return lngRes;
            }

            // The single placeholder is the inhabitant code. Rows are sorted by gravidity_int
            // ascending, so array index 0 holds the lowest pregnancy number. Columns are read
            // below by name, not position; a selected name that is missing from the result makes
            // the DataRow indexer throw, which lands in the catch.
            string strSql = @"select seqid_int,
                                        inhabitantcode_vchr,
                                        status_int,
                                        residefromdate_dat,
                                        nameofhusband_vchr,
                                        menstrualhistory_int,
                                        menstrualperiod_int,
                                        menstrualcycle_int,
                                        lastmenstrualdate_dat,
                                        expecteddateofconfinement,
                                        gravidity_int,
                                        parity_int,
                                        survival_int,
                                        spontaneousabortion_int,
                                        inducedabortion_int,
                                        isabnormalreproductie,
                                        abnormalreproductiehistory,
                                        familydiseasehistory_chr,
                                        familydiseasehistoryother,
                                        pregnancyabnormality,
                                        pregnancyabnormalityother,
                                        diseasehistory_chr,
                                        diseasehistoryother_vchr,
                                        diastolicpressure_int,
                                        systolicpressure_int,
                                        height_int,
                                        weight_int,
                                        heart_vchr,
                                        lung_vchr,
                                        liver_vchr,
                                        kidney_vchr,
                                        vulvasexamination_vchr,
                                        vagianlexamination_vchr,
                                        cervisexamination_vchr,
                                        corpusexamination_vchr,
                                        annexexamination_vchr,
                                        maternalhemachrome,
                                        maternalbloodtype_chr,
                                        maternalmcv_int,
                                        maternalmch_int,
                                        husbandbloodtype_chr,
                                        husbandmcv_int,
                                        husbandmch_int,
                                        hivscreening_chr,
                                        urineprotein_vchr,
                                        leucorrheanormal_vchr,
                                        pregnancy_int,
                                        guideidea_chr,
                                        guideideaother_vchr,
                                        cshighrisk_chr,
                                        cshighriskyb_vchr,
                                        cshighriskyz_vchr,
                                        zyjcyz_int,
                                        jcyz_vchr,
                                        dateofbuildingabook_dat,
                                        unitofbuildingabook_vchr,
                                        personofbuildingabook,
                                        jcyzhiv_vchr,
                                        jcyzrpr_vchr,
                                        jcyzhbv_vchr,
                                        jcyztssc_vchr,
                                        jcyzcqsc_vchr,
                                        jcyzcqzd_vchr,
                                        jcjghiv_vchr,
                                        jcjgrpr_vchr,
                                        jcjghbv_vchr,
                                        jcjgtssc_vchr,
                                        jcjgcqsc_vchr,
                                        jcjgcqzd_vchr,
                                        restplaceprovince_vchr,
                                        restplacecity_vchr,
                                        restplacecounty_vchr,
                                        restplacetown_vchr,
                                        restplacevillage_vchr,
                                        restplacehausnummer_vchr,
                                        restplaceroom_vchr,
                                        zfhkprovince_vchr,
                                        zfhkcity_vchr,
                                        zfhkcounty_vchr,
                                        zfhktown_vchr,
                                        zfhkvillage_vchr,
                                        zfhkhausnummer_vchr
                                        from t_cs_builtcopiesrecord a
                                  where a.inhabitantcode_vchr = ?
                                        and a.status_int = 1
                                         order by gravidity_int";
            // The service is created inside the try, so a failure in its constructor is logged
            // like any other error.
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();

                IDataParameter[] objBookMarkParam = null;
                // One parameter is created for the one placeholder. Placeholders are positional,
                // so parameter index 0 is bound to the first "?" in the statement.
                objHRPSvc.CreateDatabaseParameter(1, out objBookMarkParam);
                // The code is trimmed before binding. For example, " A01 " is sent as "A01", so
                // stray spaces in caller input do not affect the match.
                objBookMarkParam[0].Value = p_strInhabitantCode.Trim();

                DataTable objDataTable = null;
                // This overwrites the privilege check's positive value. From here on, lngRes
                // reflects only the query call.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTable, objBookMarkParam);
                // The service is disposed as soon as the table is filled, before mapping. The
                // DataTable is still used afterwards, so mapping must not depend on the service.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objBookMarkParam = null;

                // Both conditions are needed. A successful query with zero rows leaves the out
                // array null while lngRes stays positive, so "nothing found" is signalled by null,
                // not by the return code.
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    Int32 intCount = objDataTable.Rows.Count;
                    // One VO per row, in query order. For example, three rows with gravidity 1, 3
                    // and 2 in the table come back as indices 0, 1 and 2 holding gravidity 1, 2
                    // and 3.
                    p_objVOArr = new clsBuiltCopiesRecordVO[intCount];
                    DataRow objRow = null;
                    for (Int32 i = 0; i < intCount; i++)
                    {
                        objRow = objDataTable.Rows[i];
                        p_objVOArr[i] = new clsBuiltCopiesRecordVO();
                        // seqid_int is converted without a DBNull test, so it must be non-null.
                        // Convert.ToInt64 on DBNull throws InvalidCastException, which the catch
                        // logs, leaving the array partly filled.
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"]);
                        // Text fields use ToString().Trim(). DBNull.ToString() yields an empty
                        // string, so a NULL column becomes "" rather than null in the VO.
                        p_objVOArr[i].m_strINHABITANTCODE_VCHR = objRow["inhabitantcode_vchr"].ToString().Trim();
                        // A NULL status maps to 0. The query already restricts rows to status_int
                        // = 1, so in practice every VO here carries 1.
                        p_objVOArr[i].m_intSTATUS_INT = objRow["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objRow["status_int"]);
                        // NULL dates become DateTime.MinValue, so callers should compare against
                        // DateTime.MinValue to detect an absent date.
                        p_objVOArr[i].m_dtmRESIDEFROMDATE_DAT = objRow["residefromdate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["residefromdate_dat"]);
                        p_objVOArr[i].m_strNAMEOFHUSBAND_VCHR = objRow["nameofhusband_vchr"].ToString().Trim();
                        // Columns ending in _int are carried as strings. A NULL value becomes ""
                        // and 28 becomes "28"; no numeric parsing or range check happens here.
                        p_objVOArr[i].m_strMENSTRUALHISTORY_INT = objRow["menstrualhistory_int"].ToString().Trim();
                        p_objVOArr[i].m_strMENSTRUALPERIOD_INT = objRow["menstrualperiod_int"].ToString().Trim();
                        p_objVOArr[i].m_strMENSTRUALCYCLE_INT = objRow["menstrualcycle_int"].ToString().Trim();
                        // The DBNull test uses the lowercase column name, while the read uses
                        // uppercase. DataRow lookup by name falls back to a case-insensitive
                        // match, so both refer to the same column.
                        p_objVOArr[i].m_dtmLASTMENSTRUALDATE_DAT = objRow["lastmenstrualdate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["LASTMENSTRUALDATE_DAT"]);
                        p_objVOArr[i].m_dtmEXPECTEDDATEOFCONFINEMENT = objRow["expecteddateofconfinement"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["EXPECTEDDATEOFCONFINEMENT"]); 
                        p_objVOArr[i].m_strGRAVIDITY_INT = objRow["gravidity_int"].ToString().Trim();
                        p_objVOArr[i].m_strPARITY_INT = objRow["parity_int"].ToString().Trim();
                        p_objVOArr[i].m_strSURVIVAL_INT = objRow["survival_int"].ToString().Trim();
                        p_objVOArr[i].m_strSPONTANEOUSABORTION_INT = objRow["spontaneousabortion_int"].ToString().Trim();
                        p_objVOArr[i].m_strINDUCEDABORTION_INT = objRow["inducedabortion_int"].ToString().Trim();
                        p_objVOArr[i].m_strISABNORMALREPRODUCTIE = objRow["isabnormalreproductie"].ToString().Trim();
                        p_objVOArr[i].m_strABNORMALREPRODUCTIEHISTORY = objRow["abnormalreproductiehistory"].ToString().Trim();
                        p_objVOArr[i].m_strFAMILYDISEASEHISTORY_CHR = objRow["familydiseasehistory_chr"].ToString().Trim();
                        p_objVOArr[i].m_strFAMILYDISEASEHISTORYOTHER = objRow["familydiseasehistoryother"].ToString().Trim();
                        p_objVOArr[i].m_strPREGNANCYABNORMALITY = objRow["pregnancyabnormality"].ToString().Trim();
                        p_objVOArr[i].m_strPREGNANCYABNORMALITYOTHER = objRow["pregnancyabnormalityother"].ToString().Trim();
                        p_objVOArr[i].m_strDISEASEHISTORY_CHR = objRow["diseasehistory_chr"].ToString().Trim();
                        p_objVOArr[i].m_strDISEASEHISTORYOTHER_VCHR = objRow["diseasehistoryother_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strDIASTOLICPRESSURE_INT = objRow["diastolicpressure_int"].ToString().Trim();
                        p_objVOArr[i].m_strSYSTOLICPRESSURE_INT = objRow["systolicpressure_int"].ToString().Trim();
                        p_objVOArr[i].m_strHEIGHT_INT = objRow["height_int"].ToString().Trim();
                        p_objVOArr[i].m_strWEIGHT_INT = objRow["weight_int"].ToString().Trim();
                        p_objVOArr[i].m_strHEART_VCHR = objRow["heart_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLUNG_VCHR = objRow["lung_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLIVER_VCHR = objRow["liver_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strKIDNEY_VCHR = objRow["kidney_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strVULVASEXAMINATION_VCHR = objRow["vulvasexamination_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strVAGIANLEXAMINATION_VCHR = objRow["vagianlexamination_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCERVISEXAMINATION_VCHR = objRow["cervisexamination_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCORPUSEXAMINATION_VCHR = objRow["corpusexamination_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strANNEXEXAMINATION_VCHR = objRow["annexexamination_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strMATERNALHEMACHROME = objRow["maternalhemachrome"].ToString().Trim();
                        p_objVOArr[i].m_strMATERNALBLOODTYPE_CHR = objRow["maternalbloodtype_chr"].ToString().Trim();
                        p_objVOArr[i].m_strMATERNALMCV_INT = objRow["maternalmcv_int"].ToString().Trim();
                        p_objVOArr[i].m_strMATERNALMCH_INT = objRow["maternalmch_int"].ToString().Trim();
                        p_objVOArr[i].m_strHUSBANDBLOODTYPE_CHR = objRow["husbandbloodtype_chr"].ToString().Trim();
                        p_objVOArr[i].m_strHUSBANDMCV_INT = objRow["husbandmcv_int"].ToString().Trim();
                        p_objVOArr[i].m_strHUSBANDMCH_INT = objRow["husbandmch_int"].ToString().Trim();
                        p_objVOArr[i].m_strHIVSCREENING_CHR = objRow["hivscreening_chr"].ToString().Trim();
                        p_objVOArr[i].m_strURINEPROTEIN_VCHR = objRow["urineprotein_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLEUCORRHEANORMAL_VCHR = objRow["leucorrheanormal_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strPREGNANCY_INT = objRow["pregnancy_int"].ToString().Trim();
                        p_objVOArr[i].m_strGUIDEIDEA_CHR = objRow["guideidea_chr"].ToString().Trim();
                        p_objVOArr[i].m_strGUIDEIDEAOTHER_VCHR = objRow["guideideaother_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCSHIGHRISK_CHR = objRow["cshighrisk_chr"].ToString().Trim();
                        p_objVOArr[i].m_strCSHIGHRISKYB_VCHR = objRow["cshighriskyb_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCSHIGHRISKYZ_VCHR = objRow["cshighriskyz_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZYJCYZ_INT = objRow["zyjcyz_int"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZ_VCHR = objRow["jcyz_vchr"].ToString().Trim();
                        // Same date rule as above: a missing value is stored as DateTime.MinValue
                        // instead of leaving the field unset.
                        p_objVOArr[i].m_dtmDATEOFBUILDINGABOOK_DAT = objRow["dateofbuildingabook_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["dateofbuildingabook_dat"]);
                        p_objVOArr[i].m_strUNITOFBUILDINGABOOK_VCHR = objRow["unitofbuildingabook_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strPERSONOFBUILDINGABOOK = objRow["personofbuildingabook"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZHIV_VCHR = objRow["jcyzhiv_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZRPR_VCHR = objRow["jcyzrpr_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZHBV_VCHR = objRow["jcyzhbv_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZTSSC_VCHR = objRow["jcyztssc_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZCQSC_VCHR = objRow["jcyzcqsc_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCYZCQZD_VCHR = objRow["jcyzcqzd_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCJGHIV_VCHR = objRow["jcjghiv_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCJGRPR_VCHR = objRow["jcjgrpr_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCJGHBV_VCHR = objRow["jcjghbv_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCJGTSSC_VCHR = objRow["jcjgtssc_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCJGCQSC_VCHR = objRow["jcjgcqsc_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strJCJGCQZD_VCHR = objRow["jcjgcqzd_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACEPROVINCE_VCHR = objRow["restplaceprovince_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACECITY_VCHR = objRow["restplacecity_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACECOUNTY_VCHR = objRow["restplacecounty_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACETOWN_VCHR = objRow["restplacetown_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACEVILLAGE_VCHR = objRow["restplacevillage_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACEHAUSNUMMER_VCHR = objRow["restplacehausnummer_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strRESTPLACEROOM_VCHR = objRow["restplaceroom_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZFHKPROVINCE_VCHR = objRow["zfhkprovince_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZFHKCITY_VCHR = objRow["zfhkcity_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZFHKCOUNTY_VCHR = objRow["zfhkcounty_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZFHKTOWN_VCHR = objRow["zfhktown_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZFHKVILLAGE_VCHR = objRow["zfhkvillage_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strZFHKHAUSNUMMER_VCHR = objRow["zfhkhausnummer_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Any exception from parameter creation, the query or mapping is logged and
                // swallowed. lngRes keeps its last value, so a failure during mapping returns the
                // query's positive result with an allocated but partly filled array. Because
                // nothing is rethrown, the [AutoComplete] method returns normally.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Nulling the parameters only clears this method's local copies. The caller's
                // variables and the out array are unaffected.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            // Returns 0 for an empty code, the privilege result if access was refused, or the
            // query call's result otherwise. Check both this value and the out array.
            return lngRes;
        }
        
        /// <summary>
        /// 产前健康查体
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetPrenatalHealth(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregCount,
            out clsPrenatalHealthVO[] p_objVOArr)
        {
            // Same contract as the built-copies lookup: the out array is null on every early exit
            // and whenever no rows match.
            p_objVOArr = null;

            Int64 lngRes = 0;
            // p_intPregCount is not validated. Only the inhabitant code gates the early return of
            // 0.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            //访问权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // A refused or failed privilege check returns its own value, which is zero or below,
            // before any SQL runs.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The first placeholder is gravidity_int and the second is inhabitantcode_vchr.
            // Sorting by date_dat descending puts the most recent check at index 0, unlike the
            // ascending order used for the built-copies records.
            string strSql = @"select  seqid_int,
                                      inhabitantcode_vchr,
                                      status_int,
                                      gravidity_int,
                                      qqsjjj_int,
                                      qjjj_int,
                                      dcwj_int,
                                      zgjjjj_int,
                                      date_dat,
                                      gestationalweeks_int,
                                      antscrcon_chr,
                                      highriskcondition_vchr,
                                      remarks_vchr,
                                      checkinstitution_vchr,
                                      checkersign_vchr,
                                      hivscreening_chr
                                 from t_cs_prenatalhealth
                                   where  status_int = 1
                                   and gravidity_int = ?
                                   and inhabitantcode_vchr = ?
                                   order by date_dat desc";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();

                IDataParameter[] objBookMarkParam = null;
                // Two positional parameters are created. Index 0 must carry the gravidity and
                // index 1 the code, matching placeholder order; swapping them would compare the
                // code against gravidity_int.
                objHRPSvc.CreateDatabaseParameter(2, out objBookMarkParam);
                // The pregnancy count is bound as given. For example, 2 selects only rows whose
                // gravidity_int equals 2; zero or negative values are passed through unchanged.
                objBookMarkParam[0].Value = p_intPregCount;
                objBookMarkParam[1].Value = p_strInhabitantCode.Trim();

                DataTable objDataTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTable, objBookMarkParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objBookMarkParam = null;

                // A positive result with no rows for this pregnancy leaves the out array null.
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    Int32 intCount = objDataTable.Rows.Count;
                    p_objVOArr = new clsPrenatalHealthVO[intCount];
                    DataRow objRow = null;
                    for (Int32 i = 0; i < intCount; i++)
                    {
                        objRow = objDataTable.Rows[i];
                        p_objVOArr[i] = new clsPrenatalHealthVO();
                        // Same non-null precondition on seqid_int: a DBNull value throws and is
                        // caught, leaving the remaining entries null.
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"]);
                        p_objVOArr[i].m_strINHABITANTCODE_VCHR = objRow["inhabitantcode_vchr"].ToString().Trim();
                        p_objVOArr[i].m_intSTATUS_INT = objRow["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objRow["status_int"]);
                        // Every row matched the gravidity filter, so this string equals the bound
                        // value, for example "2" for p_intPregCount = 2.
                        p_objVOArr[i].m_strGRAVIDITY_INT = objRow["gravidity_int"].ToString().Trim();
                        p_objVOArr[i].m_strQQSJJJ_INT = objRow["qqsjjj_int"].ToString().Trim();
                        p_objVOArr[i].m_strQJJJ_INT = objRow["qjjj_int"].ToString().Trim();
                        p_objVOArr[i].m_strDCWJ_INT = objRow["dcwj_int"].ToString().Trim();
                        p_objVOArr[i].m_strZGJJJJ_INT = objRow["zgjjjj_int"].ToString().Trim();
                        // hivscreening_chr is mapped out of SELECT order. Because each read is by
                        // name, column order in the statement does not matter.
                        p_objVOArr[i].m_strHIVSCREENING_CHR = objRow["hivscreening_chr"].ToString().Trim();
                        // A missing check date becomes DateTime.MinValue. Within the array, rows
                        // are still ordered by the database value, not by this mapped value.
                        p_objVOArr[i].m_dtmDATE_DAT = objRow["date_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["date_dat"]);
                        p_objVOArr[i].m_strGESTATIONALWEEKS_INT = objRow["gestationalweeks_int"].ToString().Trim();
                        p_objVOArr[i].m_strANTSCRCON_CHR = objRow["antscrcon_chr"].ToString().Trim();
                        p_objVOArr[i].m_strHIGHRISKCONDITION_VCHR = objRow["highriskcondition_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strREMARKS_VCHR = objRow["remarks_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCHECKINSTITUTION_VCHR = objRow["checkinstitution_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCHECKERSIGN_VCHR = objRow["checkersign_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged, not rethrown. The returned code can therefore be positive
                // even though mapping stopped partway.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Clears local parameter copies only; the out array keeps whatever was assigned
                // before any failure.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            return lngRes;
        }

        /// <summary>
        /// 分娩记录
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetDeliveryRecord(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregCount,
            out clsDeliveryRecordVO p_objVOArr)
        {
            // Unlike the other lookups, the out value is a single VO, not an array, despite its
            // name. It stays null unless at least one row matches.
            p_objVOArr = null;

            Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            //访问权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // The ORDER BY has no ranking effect because the filter fixes gravidity_int to one
            // value. If several rows match, which one comes first is left to the database.
            string strSql = @"select seqid_int,
                                          inhabitantcode_vchr,
                                          status_int,
                                          prenatalhjalriria_vchr,
                                          highriskevaluate_chr,
                                          highriskfactor_vchr,
                                          prenataldate_dat,
                                          gestationalweeksofprenatal,
                                          prenatalend_chr,
                                          delivermethod_chr,
                                          prenataway_chr,
                                          cysyfgwzg_chr,
                                          bcrsts_chr,
                                          neonatalsex_chr,
                                          neonatalweight_int,
                                          neonatalheight_int,
                                          neonatalcomplication_chr,
                                          neonatalcomplication_vchr,
                                          neonataloutcome_chr,
                                          diedate_dat,
                                          neonatalcydate_dat,
                                          gravidity_int
                                      from t_cs_deliveryrecord 
                                       where status_int = 1
                                            and gravidity_int = ?
                                            and inhabitantcode_vchr = ?
                                             order by gravidity_int";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();

                IDataParameter[] objBookMarkParam = null;
                // Parameter order follows the placeholders: gravidity first, trimmed inhabitant
                // code second.
                objHRPSvc.CreateDatabaseParameter(2, out objBookMarkParam);
                objBookMarkParam[0].Value = p_intPregCount;
                objBookMarkParam[1].Value = p_strInhabitantCode.Trim();

                DataTable objDataTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTable, objBookMarkParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objBookMarkParam = null;

                // Only a positive query result with at least one row produces a VO. Otherwise the
                // out value remains null.
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    p_objVOArr = new clsDeliveryRecordVO();
                    // Only the first row is mapped. For example, if two rows with status_int = 1
                    // exist for the same pregnancy, the second is silently ignored.
                    DataRow objRow = objDataTable.Rows[0];
                    p_objVOArr.m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"]);
                    p_objVOArr.m_strINHABITANTCODE_VCHR = objRow["inhabitantcode_vchr"].ToString().Trim();
                    // As elsewhere, a NULL status becomes 0, although the filter means only status
                    // 1 rows reach this point.
                    p_objVOArr.m_intSTATUS_INT = objRow["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objRow["status_int"]);
                    p_objVOArr.m_strPRENATALHJALRIRIA_VCHR = objRow["prenatalhjalriria_vchr"].ToString().Trim();
                    p_objVOArr.m_strHIGHRISKEVALUATE_CHR = objRow["highriskevaluate_chr"].ToString().Trim();
                    p_objVOArr.m_strHIGHRISKFACTOR_VCHR = objRow["highriskfactor_vchr"].ToString().Trim();
                    // A missing date is stored as DateTime.MinValue.
                    p_objVOArr.m_dtmPRENATALDATE_DAT = objRow["prenataldate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["prenataldate_dat"]);
                    p_objVOArr.m_strGESTATIONALWEEKSOFPRENATAL = objRow["gestationalweeksofprenatal"].ToString().Trim();
                    p_objVOArr.m_strPRENATALEND_CHR = objRow["prenatalend_chr"].ToString().Trim();
                    p_objVOArr.m_strDELIVERMETHOD_CHR = objRow["delivermethod_chr"].ToString().Trim();
                    p_objVOArr.m_strPRENATAWAY_CHR = objRow["prenataway_chr"].ToString().Trim();
                    p_objVOArr.m_strCYSYFGWZG_CHR = objRow["cysyfgwzg_chr"].ToString().Trim();
                    p_objVOArr.m_strBCRSTS_CHR = objRow["bcrsts_chr"].ToString().Trim();
                    p_objVOArr.m_strNEONATALSEX_CHR = objRow["neonatalsex_chr"].ToString().Trim();
                    // Neonatal weight and height are kept as strings. A NULL value becomes "", so
                    // callers must parse the text and handle empty values themselves.
                    p_objVOArr.m_strNEONATALWEIGHT_INT = objRow["neonatalweight_int"].ToString().Trim();
                    p_objVOArr.m_strNEONATALHEIGHT_INT = objRow["neonatalheight_int"].ToString().Trim();
                    p_objVOArr.m_strNEONATALCOMPLICATION_CHR = objRow["neonatalcomplication_chr"].ToString().Trim();
                    p_objVOArr.m_strNEONATALCOMPLICATION_VCHR = objRow["neonatalcomplication_vchr"].ToString().Trim();
                    p_objVOArr.m_strNEONATALOUTCOME_CHR = objRow["neonataloutcome_chr"].ToString().Trim();
                    // A NULL diedate_dat yields DateTime.MinValue, so DateTime.MinValue here means
                    // no date was recorded.
                    p_objVOArr.m_dtmDIEDATE_DAT = objRow["diedate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["diedate_dat"]);
                    p_objVOArr.m_dtmNEONATALCYDATE_DAT = objRow["neonatalcydate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["neonatalcydate_dat"]);
                    // The gravidity comes back as text, equal to the bound pregnancy count.
                    p_objVOArr.m_strGRAVIDITY_INT = objRow["gravidity_int"].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                // Logged and swallowed. If mapping fails after the VO is created, the caller
                // receives a partly filled object with a positive code.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Only local references are cleared; the out VO is left as assigned.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            // Callers need both a positive code and a non-null VO before reading fields.
            return lngRes;
        }

        /// <summary>
        /// 产后访视卡
        /// </summary>
        [AutoComplete]
        public Int64 m_lngGetPostpartumFollowUpCard(IPrincipal p_objPrincipal, string p_strInhabitantCode, int p_intPregCount,
            out clsPostpartumFollowUpCardVO[] p_objVOArr)
        {
            // The out array is null on early exits and when nothing matches, as in the other
            // lookups.
            p_objVOArr = null;

            Int64 lngRes = 0;
            // An empty or null code returns 0 immediately, and the pregnancy count is never
            // examined.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }
            //访问权限判断
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name);
            // A privilege result of zero or below is returned unchanged.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            // There is no ORDER BY here, so row order, and therefore array index order, is
            // whatever the database returns. Callers should not treat index 0 as the earliest or
            // latest visit.
            string strSql = @"select seqid_int,
                                      inhabitantcode_vchr,
                                      status_int,
                                      dateofparturient_dat,
                                      systolicpressure_int,
                                      diastolicpressure_int,
                                      bodytemperatureofparturient,
                                      breast_vchr,
                                      wombredintegration_vchr,
                                      wound_vchr,
                                      lochia_vchr,
                                      otherofparturient_vchr,
                                      checkerofparturient_vchr,
                                      subject_vchr,
                                      dateofneonatal_dat,
                                      weight_int,
                                      bodytemperatureofneonatal,
                                      feedingpatterns_chr,
                                      icterus_vchr,
                                      umbilicalregion_vchr,
                                      otherofneonatal_vchr,
                                      checkerofneonatal_vchr,
                                      signatureofparent_vchr,
                                      gravidity_int
                                 from t_cs_postpartumfollowupcard
                                 where status_int = 1
                                 and  gravidity_int = ?
                                 and  inhabitantcode_vchr = ?";
            clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();

                IDataParameter[] objBookMarkParam = null;
                // Two positional parameters: gravidity bound first and the code second, in the
                // same order as the placeholders.
                objHRPSvc.CreateDatabaseParameter(2, out objBookMarkParam);
                objBookMarkParam[0].Value = p_intPregCount;
                objBookMarkParam[1].Value = p_strInhabitantCode.Trim();

                DataTable objDataTable = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out objDataTable, objBookMarkParam);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objBookMarkParam = null;

                // Zero matching visits leave the out array null, even though the query itself
                // succeeded.
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    Int32 intCount = objDataTable.Rows.Count;
                    p_objVOArr = new clsPostpartumFollowUpCardVO[intCount];
                    DataRow objRow = null;
                    for (Int32 i = 0; i < intCount; i++)
                    {
                        objRow = objDataTable.Rows[i];
                        p_objVOArr[i] = new clsPostpartumFollowUpCardVO();
                        // seqid_int must be non-null. A DBNull value throws InvalidCastException,
                        // which the catch logs, leaving later entries null.
                        p_objVOArr[i].m_lngSEQID_INT = Convert.ToInt64(objRow["seqid_int"]);
                        p_objVOArr[i].m_strINHABITANTCODE_VCHR = objRow["inhabitantcode_vchr"].ToString().Trim();
                        p_objVOArr[i].m_intSTATUS_INT = objRow["status_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objRow["status_int"]);
                        // A NULL visit date for the mother maps to DateTime.MinValue. The ternary
                        // is simply split across two lines.
                        p_objVOArr[i].m_dtmDATEOFPARTURIENT_DAT = objRow["dateofparturient_dat"] == System.DBNull.Value ? DateTime.MinValue : 
                            Convert.ToDateTime(objRow["dateofparturient_dat"]);
                        p_objVOArr[i].m_strSYSTOLICPRESSURE_INT = objRow["systolicpressure_int"].ToString().Trim();
                        p_objVOArr[i].m_strDIASTOLICPRESSURE_INT = objRow["diastolicpressure_int"].ToString().Trim();
                        // Body temperature is copied as trimmed text without parsing, so a NULL
                        // value becomes "".
                        p_objVOArr[i].m_strBODYTEMPERATUREOFPARTURIENT = objRow["bodytemperatureofparturient"].ToString().Trim();
                        p_objVOArr[i].m_strBREAST_VCHR = objRow["breast_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strWOMBREDINTEGRATION_VCHR = objRow["wombredintegration_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strWOUND_VCHR = objRow["wound_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strLOCHIA_VCHR = objRow["lochia_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strOTHEROFPARTURIENT_VCHR = objRow["otherofparturient_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCHECKEROFPARTURIENT_VCHR = objRow["checkerofparturient_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strSUBJECT_VCHR = objRow["subject_vchr"].ToString().Trim();
                        // The neonatal visit date follows the same rule: NULL becomes
                        // DateTime.MinValue.
                        p_objVOArr[i].m_dtmDATEOFNEONATAL_DAT = objRow["dateofneonatal_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objRow["dateofneonatal_dat"]);
                        p_objVOArr[i].m_strWEIGHT_INT = objRow["weight_int"].ToString().Trim();
                        p_objVOArr[i].m_strBODYTEMPERATUREOFNEONATAL = objRow["bodytemperatureofneonatal"].ToString().Trim();
                        p_objVOArr[i].m_strFEEDINGPATTERNS_CHR = objRow["feedingpatterns_chr"].ToString().Trim();
                        p_objVOArr[i].m_strICTERUS_VCHR = objRow["icterus_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strUMBILICALREGION_VCHR = objRow["umbilicalregion_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strOTHEROFNEONATAL_VCHR = objRow["otherofneonatal_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strCHECKEROFNEONATAL_VCHR = objRow["checkerofneonatal_vchr"].ToString().Trim();
                        p_objVOArr[i].m_strSIGNATUREOFPARENT_VCHR = objRow["signatureofparent_vchr"].ToString().Trim();
                        // Every entry carries the same gravidity text, because the query filters
                        // on it.
                        p_objVOArr[i].m_strGRAVIDITY_INT = objRow["gravidity_int"].ToString().Trim();
                    }
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. lngRes still holds the query's value
                // when the failure happens during mapping.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                objLogText = null;
            }
            finally
            {
                // Only local parameter references are cleared; the out array is unaffected.
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }

            // Returns 0, a non-positive privilege result, or the query call's result. A positive
            // value with a null array means no visits were found.
            return lngRes;
        }
    }
}
