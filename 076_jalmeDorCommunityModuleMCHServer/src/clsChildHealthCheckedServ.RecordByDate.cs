/*
 * Looks up one child health check record for a resident on a given check date and copies its
 * columns into a clsChildHealthChecked_VO. The method first rejects empty input, then runs the
 * privilege check, then binds two positional parameters and runs a query that joins the check
 * table to the employee table for the doctor's name. If at least one row comes back, the first row
 * is mapped field by field. The caller learns the outcome from both the long return code and
 * whether the out record is null, because several paths return a positive code with no record.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Principal;
using System.EnterpriseServices;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsChildHealthCheckedServ: jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        

        /// <summary>
        /// 按当前体检日期查询记录信息
        /// </summary>
        [AutoComplete]
        public long m_lngGetChildHealCheckRecordByDate(IPrincipal p_objPrincipal, string p_strInhabitantID, string p_strChildHealCheckDate, out jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO p_objRecord)
        {
            // The out record is cleared first so that every early return, failed query or caught
            // exception leaves the caller with null rather than an unassigned value.
            p_objRecord = null;
            long m_lngRes = 0;
            // Empty input returns 0 at once, before any privilege check or database access, so a
            // zero result can mean either invalid arguments or a zero from the privilege check.
            if (string.IsNullOrEmpty(p_strInhabitantID) || string.IsNullOrEmpty(p_strChildHealCheckDate))
            {
                return m_lngRes;
            }
            #region  [SQL]
            // The (+) marks an Oracle outer join, so a check row whose checkdoctor_chr has no
            // employee match is still returned with a null lastname_vchr. Only rows with
            // status_int = 1 qualify. The two ? placeholders are positional: the first is bound to
            // the resident code and the second to the date, so the parameter order below must
            // follow this text. The date test is an exact equality, so a stored value with a time
            // of day matches only an input carrying that same time. Every column read further down
            // must be listed here, or the row indexer throws and the exception is logged.
            string m_strSQL = @"select seqid_int,inhabitantcode_chr,checkeddate_dat,avoirdupois_int,avoirdupoisgraded_vchr,stature_int,
                                     staturegraded_vchr,headsize_int,seathigh_int,chestsize_int,nutrition_vchr,skin_vchr,lymph_vchr,
                                     healthximen_int,lefteye_int,righteye_int,leftear_vchr,rightear_vchr,toothcount_int,caries_int,
                                     nose_vchr,pharynx_vchr,tonsil_vchr,chest_vchr,heart_vchr,lung_vchr,sinkfattiness_vchr,liver_vchr,
                                     spleen_vchr,genitalia_vchr,language_vchr,action_vchr,hematin_int,alkal_int,other_vchr,feed_chr,
                                     care_vchr,nextcheckedate_dat,checkdoctor_chr,contrastevaluate_int,checkage_vchr,complexion_int,
                                     complexion_vchr,skin_int,bregma_h_int,bregma_v_int,eyes_int,ears_int,heartlung_int,sinkfattiness_int,
                                     limbs_int,limbs_vchr,walk_int,walk_vchr,rachitis_chr,activity_int,vitamind_int,growthevaluate_int,
                                     illness_int,referrals_int,referralsreason_vchr,referralsorganiz_vchr,guide_chr,growthevaluate_social_int,
                                     childillness_chr,childill_pneumonia_vchr,childill_laxness_vchr,childill_trauma_vchr,childill_other_vchr,
                                     allergy_int,allergy_vchr,rachitisymptom_chr,anusgenitalia_int,anusgenitalia_vchr,umbilicalregion_int,
                                     umbilicalregion_vchr,buildgrowthgraded_int,eyes_vchr,ears_vchr,liverspleen_int,
                                     a.lastname_vchr,t.entryperson_vchr 
                                from t_cs_childhealthchecked t, t_bse_employee a
                               where t.checkdoctor_chr = a.empid_chr(+)
                                       and t.inhabitantcode_chr = ? and t.checkeddate_dat = ?
                                       and t.status_int = 1";
            #endregion
            // Starts as null because CreateDatabaseParameter fills it through the ref argument.
            System.Data.IDataParameter[] m_objSQLParams = null;
            try
            {
                // The class and method names are passed as string literals, so they do not follow
                // a rename of this method.
                m_lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetChildHealCheckRecordByDate");
                // A zero or negative result from the privilege check is returned unchanged and no
                // query runs.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                jalmeDor.Base.HRPService.clsHRPTableService m_objHRPTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                // Two parameters are requested, one per ? in the SQL, and they are filled by index
                // in placeholder order.
                m_objHRPTableService.CreateDatabaseParameter(2, ref m_objSQLParams);
                m_objSQLParams[0].Value = p_strInhabitantID;
                // Only the date parameter gets an explicit DbType, and it is set before the value
                // is assigned. The resident code keeps the parameter's default type.
                m_objSQLParams[1].DbType = System.Data.DbType.DateTime;
                // Convert.ToDateTime parses with the current culture. A string it cannot parse
                // throws FormatException, which the catch below logs, and the method then returns
                // the positive privilege result with a null record.
                m_objSQLParams[1].Value = Convert.ToDateTime(p_strChildHealCheckDate);
                DataTable m_objTable = new DataTable();

                m_lngRes = m_objHRPTableService.lngGetDataTableWithParameters(m_strSQL, ref m_objTable, m_objSQLParams);
                m_objHRPTableService.Dispose();
                m_objHRPTableService = null;
                // A successful query with no rows also returns a positive code and a null record.
                // When several rows match, only the first is used, and with no ORDER BY their
                // order is not fixed.
                if (m_lngRes > 0 && m_objTable.Rows.Count > 0)
                {
                    p_objRecord = new jalmeDor.CommunitySystemVO.clsChildHealthChecked_VO();
                    DataRow m_objDR = m_objTable.Rows[0];
                    // Numeric columns use this pattern throughout: DBNull becomes 0, so a missing
                    // value and a real zero look the same in the VO. String columns use ToString,
                    // which turns DBNull into an empty string.
                    p_objRecord.m_lngSeqId = m_objDR["seqid_int"] != DBNull.Value ? Convert.ToInt64(m_objDR["seqid_int"]) : 0;
                    p_objRecord.m_strInhabitantCode_chr = m_objDR["inhabitantcode_chr"].ToString();
                    // The date becomes display text with a four-digit year, two-digit month and
                    // two-digit day, each followed by the Chinese year, month and day characters.
                    // A null date gives an empty string.
                    p_objRecord.m_strCheckedDate_dat = m_objDR["checkeddate_dat"] != DBNull.Value ? Convert.ToDateTime(m_objDR["checkeddate_dat"]).ToString("yyyy年MM月dd日") : "";
                    // Although the column name ends in _int, the value is read as a double so that
                    // any fractional part survives. Stature on the next lines is handled the same
                    // way.
                    p_objRecord.m_dblAvoirdupois_int = m_objDR["avoirdupois_int"] != DBNull.Value ? Convert.ToDouble(m_objDR["avoirdupois_int"]) : 0;
                    p_objRecord.m_strAvoirdupoisGraded = m_objDR["avoirdupoisgraded_vchr"].ToString();
                    p_objRecord.m_intStature_int = m_objDR["stature_int"] != DBNull.Value ? Convert.ToDouble(m_objDR["stature_int"]) : 0;
                    p_objRecord.m_strStatureGraded = m_objDR["staturegraded_vchr"].ToString();
                    p_objRecord.m_intHeadSize_int = m_objDR["headsize_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["headsize_int"]) : 0;
                    p_objRecord.m_intSeatHigh_int = m_objDR["seathigh_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["seathigh_int"]) : 0;
                    p_objRecord.m_intChestSize_int = m_objDR["chestsize_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["chestsize_int"]) : 0;
                    p_objRecord.m_strNutrition_vchr = m_objDR["nutrition_vchr"].ToString();
                    p_objRecord.m_strSkin_vchr = m_objDR["skin_vchr"].ToString();
                    p_objRecord.m_strLYMPH_VCHR = m_objDR["lymph_vchr"].ToString();
                    // The numeric healthximen_int column is stored as text in m_strHead_vchr. A
                    // value of 1 becomes "1", and null becomes "".
                    p_objRecord.m_strHead_vchr = m_objDR["healthximen_int"].ToString();
                    p_objRecord.m_dblLeftEye_int = m_objDR["lefteye_int"] != DBNull.Value ? Convert.ToDouble(m_objDR["lefteye_int"]) : 0;
                    p_objRecord.m_dblRightEye_int = m_objDR["righteye_int"] != DBNull.Value ? Convert.ToDouble(m_objDR["righteye_int"]) : 0;
                    p_objRecord.m_strLeftEar_vchr = m_objDR["leftear_vchr"].ToString();
                    p_objRecord.m_strRightEar_vchr = m_objDR["rightear_vchr"].ToString();
                    p_objRecord.m_intToothCount_int = m_objDR["toothcount_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["toothcount_int"]) : 0;
                    p_objRecord.m_intCaries_int = m_objDR["caries_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["caries_int"]) : 0;
                    p_objRecord.m_strNose_vchr = m_objDR["nose_vchr"].ToString();
                    p_objRecord.m_strPharynx_vchr = m_objDR["pharynx_vchr"].ToString();
                    p_objRecord.m_strTonsil_vchr = m_objDR["tonsil_vchr"].ToString();
                    p_objRecord.m_strChest_vchr = m_objDR["chest_vchr"].ToString();
                    p_objRecord.m_strHeart_vchr = m_objDR["heart_vchr"].ToString();
                    p_objRecord.m_strLung_vchr = m_objDR["lung_vchr"].ToString();
                    p_objRecord.m_strSinkFattiness_vchr = m_objDR["sinkfattiness_vchr"].ToString();
                    p_objRecord.m_strLiver_vchr = m_objDR["liver_vchr"].ToString();
                    p_objRecord.m_strSpleen_vchr = m_objDR["spleen_vchr"].ToString();
                    p_objRecord.m_strGenitalia_vchr = m_objDR["genitalia_vchr"].ToString();
                    p_objRecord.m_strLanguage_vchr = m_objDR["language_vchr"].ToString();
                    p_objRecord.m_strAction_vchr = m_objDR["action_vchr"].ToString();
                    p_objRecord.m_dblHematin_int = m_objDR["hematin_int"] != DBNull.Value ? Convert.ToDouble(m_objDR["hematin_int"]) : 0;
                    p_objRecord.m_dblAlkal_int = m_objDR["alkal_int"] != DBNull.Value ? Convert.ToDouble(m_objDR["alkal_int"]) : 0;
                    p_objRecord.m_strOther_vchr = m_objDR["other_vchr"].ToString();
                    p_objRecord.m_strFeed_chr = m_objDR["feed_chr"].ToString();
                    p_objRecord.m_strCare_vchr = m_objDR["care_vchr"].ToString();
                    // The next check date is kept in two forms, as display text here and as a
                    // DateTime below.
                    p_objRecord.m_strNextCheckeDate_dat = m_objDR["nextcheckedate_dat"] != DBNull.Value ? Convert.ToDateTime(m_objDR["nextcheckedate_dat"]).ToString("yyyy年MM月dd日") : "";
                    // The DateTime field is assigned only for a non-null date. Otherwise it keeps
                    // whatever the new VO started with.
                    if (m_objDR["nextcheckedate_dat"] != DBNull.Value)
                    {
                        p_objRecord.m_dtmNextCheckeDate_dat = Convert.ToDateTime(m_objDR["nextcheckedate_dat"]);
                    }
                    // The doctor ID comes from the check row and the name from the outer-joined
                    // employee row, so an unmatched ID still yields an empty name.
                    p_objRecord.m_strCheckDoctorID = m_objDR["checkdoctor_chr"].ToString();
                    p_objRecord.m_strCheckDoctor_chr = m_objDR["lastname_vchr"].ToString();
                    // contrastevaluate_int is mapped to the weight contrast field.
                    p_objRecord.m_intWeightContrast_int = m_objDR["contrastevaluate_int"]!=DBNull.Value?Convert.ToInt32(m_objDR["contrastevaluate_int"]):0;
                    p_objRecord.m_strCheckage_vchr = m_objDR["checkage_vchr"].ToString();
                    p_objRecord.m_intComplexion_int = m_objDR["complexion_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["complexion_int"]) : 0;
                    p_objRecord.m_strComplexion_vchr = m_objDR["complexion_vchr"].ToString();
                    p_objRecord.m_intSkin_int = m_objDR["skin_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["skin_int"]) : 0;
                    p_objRecord.m_intBregma_h_int = m_objDR["bregma_h_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["bregma_h_int"]) : 0;
                    p_objRecord.m_intBregma_v_int = m_objDR["bregma_v_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["bregma_v_int"]) : 0;
                    p_objRecord.m_intEyes_int = m_objDR["eyes_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["eyes_int"]) : 0;
                    p_objRecord.m_intEars_int = m_objDR["ears_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["ears_int"]) : 0;
                    p_objRecord.m_intHeartlung_int = m_objDR["heartlung_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["heartlung_int"]) : 0;
                    p_objRecord.m_intSinkfattiness_int = m_objDR["sinkfattiness_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["sinkfattiness_int"]) : 0;
                    p_objRecord.m_intLimbs_int = m_objDR["limbs_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["limbs_int"]) : 0;
                    p_objRecord.m_strLimbs_vchr = m_objDR["limbs_vchr"].ToString();
                    p_objRecord.m_intWalk_int = m_objDR["walk_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["walk_int"]) : 0;
                    p_objRecord.m_strWalk_vchr = m_objDR["walk_vchr"].ToString();
                    p_objRecord.m_strRachitis_chr = m_objDR["rachitis_chr"].ToString();
                    p_objRecord.m_intActivity_int = m_objDR["activity_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["activity_int"]) : 0;
                    p_objRecord.m_intVitamind_int = m_objDR["vitamind_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["vitamind_int"]) : 0;
                    p_objRecord.m_intGrowthevaluate_int = m_objDR["growthevaluate_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["growthevaluate_int"]) : 0;
                    p_objRecord.m_intIllness_int = m_objDR["illness_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["illness_int"]) : 0;
                    p_objRecord.m_intReferrals_int = m_objDR["referrals_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["referrals_int"]) : 0;
                    p_objRecord.m_strReferralsreason_vchr = m_objDR["referralsreason_vchr"].ToString();
                    p_objRecord.m_strReferralsorganiz_vchr = m_objDR["referralsorganiz_vchr"].ToString();
                    p_objRecord.m_strGuide_chr = m_objDR["guide_chr"].ToString();
                    p_objRecord.m_intGrowthevaluate_social_int = m_objDR["growthevaluate_social_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["growthevaluate_social_int"]) : 0;
                    p_objRecord.m_strChildillness_chr = m_objDR["childillness_chr"].ToString();
                    p_objRecord.m_strChildill_pneumonia_vchr = m_objDR["childill_pneumonia_vchr"].ToString();
                    p_objRecord.m_strChildill_laxness_vchr = m_objDR["childill_laxness_vchr"].ToString();
                    p_objRecord.m_strChildill_trauma_vchr = m_objDR["childill_trauma_vchr"].ToString();
                    p_objRecord.m_strChildill_other_vchr = m_objDR["childill_other_vchr"].ToString();
                    p_objRecord.m_intAllergy_int = m_objDR["allergy_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["allergy_int"]) : 0;
                    p_objRecord.m_strAllergy_vchr = m_objDR["allergy_vchr"].ToString();
                    p_objRecord.m_strRachitisymptom_chr = m_objDR["rachitisymptom_chr"].ToString();
                    p_objRecord.m_intAnusgenitalia_int = m_objDR["anusgenitalia_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["anusgenitalia_int"]) : 0;
                    p_objRecord.m_strAnusgenitalia_vchr = m_objDR["anusgenitalia_vchr"].ToString();
                    p_objRecord.m_intUmbilicalregion_int = m_objDR["umbilicalregion_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["umbilicalregion_int"]) : 0;
                    p_objRecord.m_strUmbilicalregion_vchr = m_objDR["umbilicalregion_vchr"].ToString();
                    p_objRecord.m_intBuildgrowthgraded_int = m_objDR["buildgrowthgraded_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["buildgrowthgraded_int"]) : 0;
                    p_objRecord.m_strEyes_vchr = m_objDR["eyes_vchr"].ToString();
                    p_objRecord.m_strEARS_vchr = m_objDR["ears_vchr"].ToString();
                    p_objRecord.m_intLiverSpleen_int = m_objDR["liverspleen_int"] != DBNull.Value ? Convert.ToInt32(m_objDR["liverspleen_int"]) : 0;
                    // entryperson_vchr comes from the check table alias t, not from the employee
                    // table.
                    p_objRecord.m_strEntryPersonName_vchr = m_objDR["entryperson_vchr"].ToString();

                }
            }
            catch (Exception m_objException)
            {
                // The exception is logged and not rethrown. The caller gets the last value of
                // m_lngRes: for example, the privilege result if parsing failed, or the query
                // result if mapping a column failed. p_objRecord may then be null or partly
                // filled.
                jalmeDor.Pub.Utility.clsLogText m_objLogText = new jalmeDor.Pub.Utility.clsLogText();
                m_objLogText.LogError(m_objException);

            }
            finally
            {
                // These assignments change only the method's own copies of the string arguments.
                // The caller's variables are unaffected.
                p_strInhabitantID = null;
                p_strChildHealCheckDate = null;
            }

            // Possible results are 0 for empty input, the privilege code when it is not positive,
            // and otherwise the privilege or query code. A positive result does not by itself mean
            // a record was found, so callers should also test p_objRecord for null.
            return m_lngRes;
        }


    }
}
