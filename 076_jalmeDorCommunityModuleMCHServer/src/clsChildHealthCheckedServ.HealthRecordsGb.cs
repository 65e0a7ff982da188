/*
 * Reads and writes child health checkup records in table t_cs_childhealthchecked for one resident
 * code, passing every column through a clsChildHealthChecked_VO. Both methods follow the same
 * order: validate input, check call privilege with m_lngCheckCallPrivilege, build positional "?"
 * parameters through clsHRPTableService, then run the SQL. Both return a long status. The status
 * is 0 when the input is empty or null and nothing was done, the privilege code when that check
 * gives 0 or less, the data service's result on a normal run, and -1 when an exception was caught
 * and logged. The read method joins the employee table to show the doctor's name. The insert
 * method first takes a new key from the public sequence "seq_cs_public".
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsChildHealthCheckedServ : clsMiddleTierBase
    {
        /// <summary>
        /// With AutoComplete, a COM+ transactional method votes to commit when it returns normally
        /// and to abort when it throws. Because this method catches its own exceptions, only a
        /// normal return reaches the transaction.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChildHealthRecords_gb(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsChildHealthChecked_VO[] p_objRecordArr)
        {
            // Set before any early return so the out array is defined on every path. Callers must
            // test for null, because no path hands back an empty array. An empty id, a failed
            // privilege check, zero matching rows and an exception all leave it null.
            p_objRecordArr = null;   //初始化体检记录对象变量
            long lngRes = 0;  //函数默认返回值

            // Returns 0 before the privilege check, so a blank id costs no database or security
            // call. A result of 0 therefore means "nothing looked up", which callers can tell
            // apart from -1.
            if (string.IsNullOrEmpty(p_strInhabitantId))  //验证居民编号是否为空
            {
                return lngRes;   //如果为空，那么返回0，终止函数，避免系统异常
            }

            try
            {
                //检查调用权限
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngGetChildHealthRecords_gb");
                // Any positive privilege result means the call is allowed. lngRes is then
                // overwritten by the query result, so the privilege value never reaches the caller
                // on success.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //联接获取所有体检记录
                string strSQLGet = @"select seqid_int,
                                           inhabitantcode_chr,
                                           checkeddate_dat,
                                           avoirdupois_int,
                                           avoirdupoisgraded_vchr,
                                           stature_int,
                                           staturegraded_vchr,
                                           headsize_int,
                                           seathigh_int,
                                           chestsize_int,
                                           nutrition_vchr,
                                           skin_vchr,
                                           lymph_vchr,
                                           healthximen_int,
                                           lefteye_int,
                                           righteye_int,
                                           leftear_vchr,
                                           rightear_vchr,
                                           toothcount_int,
                                           caries_int,
                                           nose_vchr,
                                           pharynx_vchr,
                                           tonsil_vchr,
                                           chest_vchr,
                                           heart_vchr,
                                           lung_vchr,
                                           sinkfattiness_vchr,
                                           liver_vchr,
                                           spleen_vchr,
                                           genitalia_vchr,
                                           language_vchr,
                                           action_vchr,
                                           hematin_int,
                                           alkal_int,
                                           other_vchr,
                                           feed_chr,
                                           care_vchr,
                                           nextcheckedate_dat,
                                           checkdoctor_chr,
                                           t.status_int,
                                           contrastevaluate_int,
                                           checkage_vchr,
                                           complexion_int,
                                           complexion_vchr,
                                           skin_int,
                                           bregma_h_int,
                                           bregma_v_int,
                                           eyes_int,
                                           ears_int,
                                           heartlung_int,
                                           sinkfattiness_int,
                                           limbs_int,
                                           limbs_vchr,
                                           walk_int,
                                           walk_vchr,
                                           rachitis_chr,
                                           activity_int,
                                           vitamind_int,
                                           growthevaluate_int,
                                           illness_int,
                                           referrals_int,
                                           referralsreason_vchr,
                                           referralsorganiz_vchr,
                                           guide_chr,
                                           growthevaluate_social_int,
                                           childillness_chr,
                                           childill_pneumonia_vchr,
                                           childill_laxness_vchr,
                                           childill_trauma_vchr,
                                           childill_other_vchr,
                                           allergy_int,
                                           allergy_vchr,
                                           rachitisymptom_chr,
                                           anusgenitalia_int,
                                           anusgenitalia_vchr,
                                           umbilicalregion_int,
                                           umbilicalregion_vchr,
                                           buildgrowthgraded_int,
                                           eyes_vchr,
                                           ears_vchr,
                                           liverspleen_int,
                                           a.lastname_vchr,t.entryperson_vchr,
                                           t.headcircumference_int,t.feedingpatternscode_chr,
                                           t.isaddsolidfood_chr,t.familiessignature_vchr,
                                           t.cnhealthmanagement_chr 
                                      from t_cs_childhealthchecked t, t_bse_employee a
                                     where t.checkdoctor_chr = a.empid_chr(+)
                                       and t.inhabitantcode_chr = ?
                                       and t.status_int = 1
                                     order by t.checkage_vchr, t.checkeddate_dat";

                //创建数据库服务类对象
                clsHRPTableService objHRPService = new clsHRPTableService();
                #region //传入参数
                //创建数据库传入参数
                IDataParameter[] objParam = null;
                //参数化传入参数
                objHRPService.CreateDatabaseParameter(1, out objParam);
                // The single placeholder in the query is bound here by position, so this must stay
                // parameter 0. The query's outer join (+) on the employee table keeps records
                // whose doctor id has no employee row, with lastname_vchr null. It returns only
                // rows with status_int = 1, ordered first by checkage_vchr as text and then by the
                // checkup date.
                objParam[0].Value = p_strInhabitantId;
                //传入查询条件
                #endregion
                //声明查询结果集
                DataTable dtbResult = null;
                //调用程序查询
                lngRes = objHRPService.lngGetDataTableWithParameters(strSQLGet, out dtbResult, objParam);

                // Rows are mapped only when the data service reports success and gives a table.
                // Otherwise the out array stays null and the service's own result code is returned
                // unchanged.
                if (lngRes > 0 && dtbResult != null)
                {
                    int intCnt = dtbResult.Rows.Count;

                    // Zero rows leave p_objRecordArr null even though lngRes is positive. A caller
                    // sees success with no array.
                    if (intCnt > 0)
                    {
                        //创建返回的体检记录对象
                        p_objRecordArr = new clsChildHealthChecked_VO[intCnt];
                        DataRow dr = null;                 //声明DataRow
                        clsChildHealthChecked_VO objVO = null;
                        // Element i is built from row i, so the array keeps the query's
                        // checkage/date order.
                        for (int i = 0; i < p_objRecordArr.Length; i++)
                        {
                            dr = dtbResult.Rows[i];    //实例化DataRow
                            objVO = new clsChildHealthChecked_VO();   //实例化返回的体检记录对象
                            //将值赋值给返回对象
                            objVO.m_lngSeqId = dr["seqid_int"] != DBNull.Value ? Convert.ToInt64(dr["seqid_int"]) : 0;
                            // DBNull.ToString() returns an empty string, so every string column
                            // read with plain ToString() turns NULL into "" rather than null.
                            objVO.m_strInhabitantCode_chr = dr["inhabitantcode_chr"].ToString();
                            // The checkup date is handed out as text in the pattern yyyy年MM月dd日,
                            // with month and day padded to two digits, or "" when NULL. The insert
                            // method turns this string back with Convert.ToDateTime, so whatever
                            // the client sends there must parse under the server's culture.
                            objVO.m_strCheckedDate_dat = dr["checkeddate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["checkeddate_dat"]).ToString("yyyy年MM月dd日") : "";
                            // Weight is read as a double despite the _int suffix on the column and
                            // field, so fractional values keep their decimals.
                            objVO.m_dblAvoirdupois_int = dr["avoirdupois_int"] != DBNull.Value ? Convert.ToDouble(dr["avoirdupois_int"]) : 0;
                            objVO.m_strAvoirdupoisGraded = dr["avoirdupoisgraded_vchr"].ToString();
                            objVO.m_intStature_int = dr["stature_int"] != DBNull.Value ? Convert.ToDouble(dr["stature_int"]) : 0;
                            objVO.m_strStatureGraded = dr["staturegraded_vchr"].ToString();
                            // Convert.ToInt32 on a non-integer numeric value rounds half to even,
                            // so a stored 44.5 would come back as 44 and 45.5 as 46.
                            objVO.m_intHeadSize_int = dr["headsize_int"] != DBNull.Value ? Convert.ToInt32(dr["headsize_int"]) : 0;
                            objVO.m_intSeatHigh_int = dr["seathigh_int"] != DBNull.Value ? Convert.ToInt32(dr["seathigh_int"]) : 0;
                            objVO.m_intChestSize_int = dr["chestsize_int"] != DBNull.Value ? Convert.ToInt32(dr["chestsize_int"]) : 0;
                            objVO.m_strNutrition_vchr = dr["nutrition_vchr"].ToString();
                            objVO.m_strSkin_vchr = dr["skin_vchr"].ToString();
                            objVO.m_strLYMPH_VCHR = dr["lymph_vchr"].ToString();
                            // TryParse writes straight into the field and sets it to 0 when
                            // parsing fails. A NULL column becomes "" through ToString and so
                            // yields 0 without an exception.
                            double.TryParse(dr["healthximen_int"].ToString(), out objVO.m_intHealthXimen_int);
                            // Both eye values are kept as doubles, so decimal readings are not
                            // truncated.
                            objVO.m_dblLeftEye_int = dr["lefteye_int"] != DBNull.Value ? Convert.ToDouble(dr["lefteye_int"]) : 0;
                            objVO.m_dblRightEye_int = dr["righteye_int"] != DBNull.Value ? Convert.ToDouble(dr["righteye_int"]) : 0;
                            objVO.m_strLeftEar_vchr = dr["leftear_vchr"].ToString();
                            objVO.m_strRightEar_vchr = dr["rightear_vchr"].ToString();
                            objVO.m_intToothCount_int = dr["toothcount_int"] != DBNull.Value ? Convert.ToInt32(dr["toothcount_int"]) : 0;
                            objVO.m_intCaries_int = dr["caries_int"] != DBNull.Value ? Convert.ToInt32(dr["caries_int"]) : 0;
                            objVO.m_strNose_vchr = dr["nose_vchr"].ToString();
                            objVO.m_strPharynx_vchr = dr["pharynx_vchr"].ToString();
                            objVO.m_strTonsil_vchr = dr["tonsil_vchr"].ToString();
                            objVO.m_strChest_vchr = dr["chest_vchr"].ToString();
                            objVO.m_strHeart_vchr = dr["heart_vchr"].ToString();
                            objVO.m_strLung_vchr = dr["lung_vchr"].ToString();
                            objVO.m_strSinkFattiness_vchr = dr["sinkfattiness_vchr"].ToString();
                            objVO.m_strLiver_vchr = dr["liver_vchr"].ToString();
                            objVO.m_strSpleen_vchr = dr["spleen_vchr"].ToString();
                            objVO.m_strGenitalia_vchr = dr["genitalia_vchr"].ToString();
                            objVO.m_strLanguage_vchr = dr["language_vchr"].ToString();
                            objVO.m_strAction_vchr = dr["action_vchr"].ToString();
                            objVO.m_dblHematin_int = dr["hematin_int"] != DBNull.Value ? Convert.ToDouble(dr["hematin_int"]) : 0;
                            objVO.m_dblAlkal_int = dr["alkal_int"] != DBNull.Value ? Convert.ToDouble(dr["alkal_int"]) : 0;
                            objVO.m_strOther_vchr = dr["other_vchr"].ToString();
                            objVO.m_strFeed_chr = dr["feed_chr"].ToString();
                            objVO.m_strCare_vchr = dr["care_vchr"].ToString();
                            // The next checkup date is exposed twice: as formatted text, which is
                            // "" when NULL, and as a DateTime on the next line.
                            objVO.m_strNextCheckeDate_dat = dr["nextcheckedate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["nextcheckedate_dat"]).ToString("yyyy年MM月dd日") : "";
                            // When the column is NULL the DateTime form is DateTime.MinValue. The
                            // insert method binds this field directly, so MinValue is the value it
                            // would send for a record read back with no next date.
                            objVO.m_dtmNextCheckeDate_dat = dr["nextcheckedate_dat"] != DBNull.Value ? Convert.ToDateTime(dr["nextcheckedate_dat"]) : DateTime.MinValue;
                            // The raw doctor id from checkdoctor_chr is kept here, apart from the
                            // display name below.
                            objVO.m_strCheckDoctorID = dr["checkdoctor_chr"].ToString();
                            // Shows the employee surname from the outer join. When no employee row
                            // matched, lastname_vchr is NULL, ToString gives "", and the raw
                            // doctor id is shown instead.
                            objVO.m_strCheckDoctor_chr = dr["lastname_vchr"].ToString() == string.Empty ? dr["checkdoctor_chr"].ToString() : dr["lastname_vchr"].ToString();
                            // The column contrastevaluate_int feeds the field
                            // m_intWeightContrast_int. The names differ, so keep this pairing in
                            // step with parameter 40 of the insert.
                            objVO.m_intWeightContrast_int = dr["contrastevaluate_int"] != DBNull.Value ? Convert.ToInt32(dr["contrastevaluate_int"]) : 0;
                            // Because the query filters on status_int = 1, every record returned
                            // here carries status 1.
                            objVO.m_intStatus_int = dr["status_int"] != DBNull.Value ? Convert.ToInt32(dr["status_int"]) : 0;
                            objVO.m_strCheckage_vchr = dr["checkage_vchr"].ToString();
                            objVO.m_intComplexion_int = dr["complexion_int"] != DBNull.Value ? Convert.ToInt32(dr["complexion_int"]) : 0;
                            objVO.m_strComplexion_vchr = dr["complexion_vchr"].ToString();
                            objVO.m_intSkin_int = dr["skin_int"] != DBNull.Value ? Convert.ToInt32(dr["skin_int"]) : 0;
                            objVO.m_intBregma_h_int = dr["bregma_h_int"] != DBNull.Value ? Convert.ToInt32(dr["bregma_h_int"]) : 0;
                            objVO.m_intBregma_v_int = dr["bregma_v_int"] != DBNull.Value ? Convert.ToInt32(dr["bregma_v_int"]) : 0;
                            objVO.m_intEyes_int = dr["eyes_int"] != DBNull.Value ? Convert.ToInt32(dr["eyes_int"]) : 0;
                            objVO.m_intEars_int = dr["ears_int"] != DBNull.Value ? Convert.ToInt32(dr["ears_int"]) : 0;
                            objVO.m_intHeartlung_int = dr["heartlung_int"] != DBNull.Value ? Convert.ToInt32(dr["heartlung_int"]) : 0;
                            objVO.m_intSinkfattiness_int = dr["sinkfattiness_int"] != DBNull.Value ? Convert.ToInt32(dr["sinkfattiness_int"]) : 0;
                            objVO.m_intLimbs_int = dr["limbs_int"] != DBNull.Value ? Convert.ToInt32(dr["limbs_int"]) : 0;
                            objVO.m_strLimbs_vchr = dr["limbs_vchr"].ToString();
                            objVO.m_intWalk_int = dr["walk_int"] != DBNull.Value ? Convert.ToInt32(dr["walk_int"]) : 0;
                            objVO.m_strWalk_vchr = dr["walk_vchr"].ToString();
                            objVO.m_strRachitis_chr = dr["rachitis_chr"].ToString();
                            // activity_int is converted with Convert.ToSingle, so a fractional
                            // stored value survives into m_intActivity_int.
                            objVO.m_intActivity_int = dr["activity_int"] != DBNull.Value ? Convert.ToSingle(dr["activity_int"]) : 0;
                            objVO.m_intVitamind_int = dr["vitamind_int"] != DBNull.Value ? Convert.ToInt32(dr["vitamind_int"]) : 0;
                            objVO.m_intGrowthevaluate_int = dr["growthevaluate_int"] != DBNull.Value ? Convert.ToInt32(dr["growthevaluate_int"]) : 0;
                            objVO.m_intIllness_int = dr["illness_int"] != DBNull.Value ? Convert.ToInt32(dr["illness_int"]) : 0;
                            objVO.m_intReferrals_int = dr["referrals_int"] != DBNull.Value ? Convert.ToInt32(dr["referrals_int"]) : 0;
                            objVO.m_strReferralsreason_vchr = dr["referralsreason_vchr"].ToString();
                            objVO.m_strReferralsorganiz_vchr = dr["referralsorganiz_vchr"].ToString();
                            objVO.m_strGuide_chr = dr["guide_chr"].ToString();
                            objVO.m_intGrowthevaluate_social_int = dr["growthevaluate_social_int"] != DBNull.Value ? Convert.ToInt32(dr["growthevaluate_social_int"]) : 0;
                            objVO.m_strChildillness_chr = dr["childillness_chr"].ToString();
                            objVO.m_strChildill_pneumonia_vchr = dr["childill_pneumonia_vchr"].ToString();
                            objVO.m_strChildill_laxness_vchr = dr["childill_laxness_vchr"].ToString();
                            objVO.m_strChildill_trauma_vchr = dr["childill_trauma_vchr"].ToString();
                            objVO.m_strChildill_other_vchr = dr["childill_other_vchr"].ToString();
                            objVO.m_intAllergy_int = dr["allergy_int"] != DBNull.Value ? Convert.ToInt32(dr["allergy_int"]) : 0;
                            objVO.m_strAllergy_vchr = dr["allergy_vchr"].ToString();
                            objVO.m_strRachitisymptom_chr = dr["rachitisymptom_chr"].ToString();
                            objVO.m_intAnusgenitalia_int = dr["anusgenitalia_int"] != DBNull.Value ? Convert.ToInt32(dr["anusgenitalia_int"]) : 0;
                            objVO.m_strAnusgenitalia_vchr = dr["anusgenitalia_vchr"].ToString();
                            objVO.m_intUmbilicalregion_int = dr["umbilicalregion_int"] != DBNull.Value ? Convert.ToInt32(dr["umbilicalregion_int"]) : 0;
                            objVO.m_strUmbilicalregion_vchr = dr["umbilicalregion_vchr"].ToString();
                            objVO.m_intBuildgrowthgraded_int = dr["buildgrowthgraded_int"] != DBNull.Value ? Convert.ToInt32(dr["buildgrowthgraded_int"]) : 0;
                            objVO.m_strEyes_vchr = dr["eyes_vchr"].ToString();
                            objVO.m_strEARS_vchr = dr["ears_vchr"].ToString();
                            objVO.m_intLiverSpleen_int = dr["liverspleen_int"] != DBNull.Value ? Convert.ToInt32(dr["liverspleen_int"]) : 0;
                            objVO.m_strEntryPersonName_vchr = dr["entryperson_vchr"].ToString();
                            // Head circumference goes through Convert.ToInt32 into a field named
                            // as a double, so any fraction is rounded half to even before it
                            // reaches the client.
                            objVO.m_dblHEADCIRCUMFERENCE_INT = dr["headcircumference_int"] != DBNull.Value ? Convert.ToInt32(dr["headcircumference_int"]) : 0;
                            // Trim removes leading and trailing whitespace, such as padding from
                            // fixed-width char columns, so code comparisons on the client see the
                            // bare value. The other string columns above keep their whitespace.
                            objVO.m_strFEEDINGPATTERNSCODE_CHR = dr["feedingpatternscode_chr"].ToString().Trim();
                            objVO.m_strISADDSOLIDFOOD_CHR = dr["isaddsolidfood_chr"].ToString().Trim();
                            objVO.m_strFAMILIESSIGNATURE_VCHR = dr["familiessignature_vchr"].ToString().Trim();
                            // cnhealthmanagement_chr is delivered through the field m_strZYJK_chr.
                            // It is bound back as parameter 86 on insert.
                            objVO.m_strZYJK_chr = dr["cnhealthmanagement_chr"].ToString().Trim();
                            p_objRecordArr[i] = objVO;
                        }
                    }


                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown. The caller gets -1 and no records.
                lngRes = -1;
                // Clears any partly filled array so the caller never gets half-mapped records
                // together with -1.
                p_objRecordArr = null;
                clsLogText objLogger = new clsLogText();  //创建日志变量
                // The logger records the exception. The caller learns of the failure only through
                // the -1 result.
                objLogger.LogError(objEx);   //记录日志
            }
            finally
            {
                p_strInhabitantId = null;
            }

            // The result is positive from the data service on success, 0 for a blank id, the
            // privilege code on refusal, or -1 after an exception.
            return lngRes;   //返回函数运行结果
        }

        /// <summary>
        /// As with the read method, the COM+ vote follows whether the method returns or throws.
        /// Caught exceptions end in a normal return with -1.
        /// </summary>
        [AutoComplete]
        public long m_lngInsertChildHealthRecord_gb(IPrincipal p_objPrivilege, clsChildHealthChecked_VO p_objRecord, out long p_lngSeqId)
        {
            // Stays 0 unless a sequence number has been taken, so 0 after a return means no key
            // was assigned.
            p_lngSeqId = 0;
            long lngRes = 0;  //函数默认返回值

            // A null record returns 0 before any privilege check, sequence draw or database call.
            if (p_objRecord == null)  //验证记录对象是否为空
            {
                return lngRes;   //如果为空，那么返回0，终止函数，避免系统异常
            }

            try
            {
                //检查调用权限
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngInsertChildHealthRecord_gb");
                // A refused call returns the privilege code, and no sequence number is drawn.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                //插入当前体检记录
                string strSQLInsert = @"insert into t_cs_childhealthchecked
                                              (seqid_int,
                                               inhabitantcode_chr,
                                               checkeddate_dat,
                                               avoirdupois_int,
                                               avoirdupoisgraded_vchr,
                                               stature_int,
                                               staturegraded_vchr,
                                               headsize_int,
                                               seathigh_int,
                                               chestsize_int,
                                               nutrition_vchr,
                                               skin_vchr,
                                               lymph_vchr,
                                               healthximen_int,
                                               lefteye_int,
                                               righteye_int,
                                               leftear_vchr,
                                               rightear_vchr,
                                               toothcount_int,
                                               caries_int,
                                               nose_vchr,
                                               pharynx_vchr,
                                               tonsil_vchr,
                                               chest_vchr,
                                               heart_vchr,
                                               lung_vchr,
                                               sinkfattiness_vchr,
                                               liver_vchr,
                                               spleen_vchr,
                                               genitalia_vchr,
                                               language_vchr,
                                               action_vchr,
                                               hematin_int,
                                               alkal_int,
                                               other_vchr,
                                               feed_chr,
                                               care_vchr,
                                               nextcheckedate_dat,
                                               checkdoctor_chr,
                                               status_int,
                                               contrastevaluate_int,
                                               checkage_vchr,
                                               complexion_int,
                                               complexion_vchr,
                                               skin_int,
                                               bregma_h_int,
                                               bregma_v_int,
                                               eyes_int,
                                               ears_int,
                                               heartlung_int,
                                               sinkfattiness_int,
                                               limbs_int,
                                               limbs_vchr,
                                               walk_int,
                                               walk_vchr,
                                               rachitis_chr,
                                               activity_int,
                                               vitamind_int,
                                               growthevaluate_int,
                                               illness_int,
                                               referrals_int,
                                               referralsreason_vchr,
                                               referralsorganiz_vchr,
                                               guide_chr,
                                               growthevaluate_social_int,
                                               childillness_chr,
                                               childill_pneumonia_vchr,
                                               childill_laxness_vchr,
                                               childill_trauma_vchr,
                                               childill_other_vchr,
                                               allergy_int,
                                               allergy_vchr,
                                               rachitisymptom_chr,
                                               anusgenitalia_int,
                                               anusgenitalia_vchr,
                                               umbilicalregion_int,
                                               umbilicalregion_vchr,
                                               buildgrowthgraded_int,
                                               eyes_vchr,
                                               ears_vchr,
                                               liverspleen_int,entryperson_vchr,
                                               headcircumference_int,feedingpatternscode_chr,
                                               isaddsolidfood_chr,familiessignature_vchr,
                                               cnhealthmanagement_chr)
                                            values
                                              (?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?,?,?,?,
                                               ?,?,?,?,?,?,?)";
                //创建数据库服务类对象
                clsHRPTableService objHRPService = new clsHRPTableService();
                #region //创建数据库传入参数
                // The parameter array is created only after the sequence call succeeds, sized to
                // match the insert's column list.
                IDataParameter[] objParam = null;
                #endregion

                #region //公共服务表获取SEQID
                int intSeqID = 0;
                // The key comes from the shared public sequence, not from the table. The number is
                // consumed even if the insert below fails, so gaps in seqid_int are expected.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrivilege, "seq_cs_public", out intSeqID);
                if (lngRes <= 0)
                {
                    // On a sequence failure its code is returned and p_lngSeqId is still 0.
                    return lngRes;
                }
                #endregion

                // Published to the caller before the insert runs. Callers should judge success by
                // the returned code, not by a nonzero key.
                p_lngSeqId = intSeqID;
                // The count 87 must match both the 87 columns listed and the 87 placeholders
                // (eight rows of ten plus seven). Binding is positional, so objParam[i] fills the
                // i-th listed column. Adding a column means changing the count, the column list,
                // the placeholders and the indexes together.
                objHRPService.CreateDatabaseParameter(87, out objParam);
                //参数化传入参数
                objParam[0].Value = intSeqID;
                objParam[1].Value = p_objRecord.m_strInhabitantCode_chr;
                // The type is set explicitly, so a DBNull value or a parsed date is sent as a
                // DateTime and not as text.
                objParam[2].DbType = DbType.DateTime;
                // An empty or null date string stores NULL. Any other text must parse, or
                // Convert.ToDateTime throws and the method ends with -1.
                if (string.IsNullOrEmpty(p_objRecord.m_strCheckedDate_dat))
                {
                    objParam[2].Value = DBNull.Value;
                }
                else
                {
                    objParam[2].Value = Convert.ToDateTime(p_objRecord.m_strCheckedDate_dat);
                }
                // Weight is bound as the VO's double, matching how the read method loads it.
                objParam[3].Value = p_objRecord.m_dblAvoirdupois_int;
                objParam[4].Value = p_objRecord.m_strAvoirdupoisGraded;
                objParam[5].Value = p_objRecord.m_intStature_int;
                objParam[6].Value = p_objRecord.m_strStatureGraded;
                objParam[7].Value = p_objRecord.m_intHeadSize_int;
                objParam[8].Value = p_objRecord.m_intSeatHigh_int;
                objParam[9].Value = p_objRecord.m_intChestSize_int;
                objParam[10].Value = p_objRecord.m_strNutrition_vchr;
                objParam[11].Value = p_objRecord.m_strSkin_vchr;
                objParam[12].Value = p_objRecord.m_strLYMPH_VCHR;
                // The field filled by TryParse on read is bound back without conversion.
                objParam[13].Value = p_objRecord.m_intHealthXimen_int;
                objParam[14].Value = p_objRecord.m_dblLeftEye_int;
                objParam[15].Value = p_objRecord.m_dblRightEye_int;
                objParam[16].Value = p_objRecord.m_strLeftEar_vchr;
                objParam[17].Value = p_objRecord.m_strRightEar_vchr;
                objParam[18].Value = p_objRecord.m_intToothCount_int;
                objParam[19].Value = p_objRecord.m_intCaries_int;
                objParam[20].Value = p_objRecord.m_strNose_vchr;
                objParam[21].Value = p_objRecord.m_strPharynx_vchr;
                objParam[22].Value = p_objRecord.m_strTonsil_vchr;
                objParam[23].Value = p_objRecord.m_strChest_vchr;
                objParam[24].Value = p_objRecord.m_strHeart_vchr;
                objParam[25].Value = p_objRecord.m_strLung_vchr;
                objParam[26].Value = p_objRecord.m_strSinkFattiness_vchr;
                objParam[27].Value = p_objRecord.m_strLiver_vchr;
                objParam[28].Value = p_objRecord.m_strSpleen_vchr;
                objParam[29].Value = p_objRecord.m_strGenitalia_vchr;
                objParam[30].Value = p_objRecord.m_strLanguage_vchr;
                objParam[31].Value = p_objRecord.m_strAction_vchr;
                objParam[32].Value = p_objRecord.m_dblHematin_int;
                objParam[33].Value = p_objRecord.m_dblAlkal_int;
                objParam[34].Value = p_objRecord.m_strOther_vchr;
                objParam[35].Value = p_objRecord.m_strFeed_chr;
                objParam[36].Value = p_objRecord.m_strCare_vchr;
                // The next checkup date is also typed as DateTime but has no empty case. The VO
                // field is always bound as a value, never as DBNull.
                objParam[37].DbType = DbType.DateTime;
                objParam[37].Value = Convert.ToDateTime(p_objRecord.m_dtmNextCheckeDate_dat);
                objParam[38].Value = p_objRecord.m_strCheckDoctor_chr;
                // The status is taken from the caller's record. Only rows stored with status 1 are
                // returned by the read method.
                objParam[39].Value = p_objRecord.m_intStatus_int;
                // Parameter 40 goes to contrastevaluate_int from m_intWeightContrast_int, the same
                // pairing the read method uses.
                objParam[40].Value = p_objRecord.m_intWeightContrast_int;
                objParam[41].Value = p_objRecord.m_strCheckage_vchr;
                objParam[42].Value = p_objRecord.m_intComplexion_int;
                objParam[43].Value = p_objRecord.m_strComplexion_vchr;
                objParam[44].Value = p_objRecord.m_intSkin_int;
                objParam[45].Value = p_objRecord.m_intBregma_h_int;
                objParam[46].Value = p_objRecord.m_intBregma_v_int;
                objParam[47].Value = p_objRecord.m_intEyes_int;
                objParam[48].Value = p_objRecord.m_intEars_int;
                objParam[49].Value = p_objRecord.m_intHeartlung_int;
                objParam[50].Value = p_objRecord.m_intSinkfattiness_int;
                objParam[51].Value = p_objRecord.m_intLimbs_int;
                objParam[52].Value = p_objRecord.m_strLimbs_vchr;
                objParam[53].Value = p_objRecord.m_intWalk_int;
                objParam[54].Value = p_objRecord.m_strWalk_vchr;
                objParam[55].Value = p_objRecord.m_strRachitis_chr;
                objParam[56].Value = p_objRecord.m_intActivity_int;
                objParam[57].Value = p_objRecord.m_intVitamind_int;
                objParam[58].Value = p_objRecord.m_intGrowthevaluate_int;
                objParam[59].Value = p_objRecord.m_intIllness_int;
                objParam[60].Value = p_objRecord.m_intReferrals_int;
                objParam[61].Value = p_objRecord.m_strReferralsreason_vchr;
                objParam[62].Value = p_objRecord.m_strReferralsorganiz_vchr;
                objParam[63].Value = p_objRecord.m_strGuide_chr;
                objParam[64].Value = p_objRecord.m_intGrowthevaluate_social_int;
                objParam[65].Value = p_objRecord.m_strChildillness_chr;
                objParam[66].Value = p_objRecord.m_strChildill_pneumonia_vchr;
                objParam[67].Value = p_objRecord.m_strChildill_laxness_vchr;
                objParam[68].Value = p_objRecord.m_strChildill_trauma_vchr;
                // Parameters 65 through 69 fill the five childhood-illness columns in the order
                // they are listed in the insert.
                objParam[69].Value = p_objRecord.m_strChildill_other_vchr;
                objParam[70].Value = p_objRecord.m_intAllergy_int;
                objParam[71].Value = p_objRecord.m_strAllergy_vchr;
                objParam[72].Value = p_objRecord.m_strRachitisymptom_chr;
                objParam[73].Value = p_objRecord.m_intAnusgenitalia_int;
                objParam[74].Value = p_objRecord.m_strAnusgenitalia_vchr;
                objParam[75].Value = p_objRecord.m_intUmbilicalregion_int;
                objParam[76].Value = p_objRecord.m_strUmbilicalregion_vchr;
                objParam[77].Value = p_objRecord.m_intBuildgrowthgraded_int;
                objParam[78].Value = p_objRecord.m_strEyes_vchr;
                objParam[79].Value = p_objRecord.m_strEARS_vchr;
                objParam[80].Value = p_objRecord.m_intLiverSpleen_int;
                // entryperson_vchr is written from the entry person field. The read method returns
                // it without the employee lookup used for the doctor.
                objParam[81].Value = p_objRecord.m_strEntryPersonName_vchr;
                objParam[82].Value = p_objRecord.m_dblHEADCIRCUMFERENCE_INT;
                objParam[83].Value = p_objRecord.m_strFEEDINGPATTERNSCODE_CHR;
                objParam[84].Value = p_objRecord.m_strISADDSOLIDFOOD_CHR;
                objParam[85].Value = p_objRecord.m_strFAMILIESSIGNATURE_VCHR;
                // The last placeholder, index 86, binds cnhealthmanagement_chr from m_strZYJK_chr,
                // closing the 87-entry list.
                objParam[86].Value = p_objRecord.m_strZYJK_chr;
                long lngRegRows = 0;
                // The execute call's result becomes the method's return value. The affected-row
                // count lands in lngRegRows.
                lngRes = objHRPService.lngExecuteParameterSQL(strSQLInsert, out lngRegRows, objParam);

                // The data service is released here after the insert has run.
                objHRPService.Dispose();
                objHRPService = null;
            }
            catch (Exception objEx)
            {
                // Logged and not rethrown. lngRes becomes -1, while p_lngSeqId may already hold
                // the new number. A checkup date that does not parse is one example.
                lngRes = -1;
                clsLogText objLogger = new clsLogText();  //创建日志变量
                objLogger.LogError(objEx);   //记录日志
                // The logger reference is dropped after the error is written. lngRes already holds
                // -1 for the return.
                objLogger = null;
            }
            finally
            {
                p_objRecord = null;
            }

            // The result is the execute result on success, 0 for a null record, the privilege or
            // sequence code when either step gives 0 or less, or -1 after an exception.
            return lngRes;   //返回函数运行结果
        }
    }
}
