/*
 * Reads and inserts child health check records on the server side. The read method checks the
 * caller's privilege and runs a parameterised query for one resident's active rows (status 1). It
 * joins doctor names and dictionary labels, lists the newest check first, and maps each row into a
 * clsChildHealthChecked_VO, turning dates into text and the feeding flags into labels. The insert
 * method checks privilege and takes one number from a shared sequence. It writes the record to the
 * main table with status 1, then writes a copy under the same number to a history table that has
 * its own column order. Both methods return the service result code, 0 when the input is empty and
 * -1 when an exception was caught and logged.
 */
using System;
using System.EnterpriseServices;
using System.Security.Principal;
using System.Data;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemService;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// 【概  要】体检
    /// </summary>
    public partial class clsChildHealthCheckedServ:clsMiddleTierBase
    {
        /// <summary>
        /// 获取所有体检记录
        /// </summary>
        /// <param name="p_objPrivilege">用户端授权维护构件</param>
        /// <param name="p_strInhabitantId">居民编号</param>
        /// <param name="p_objRecordArr">OUT:体检记录</param>
        /// <returns>>0成功,<0失败</returns>
        [AutoComplete]
        public Int64 m_lngGetChildHealthRecords(IPrincipal p_objPrivilege, string p_strInhabitantId, out clsChildHealthChecked_VO[] p_objRecordArr)
        {
            // The out array starts as null, so callers get null on the empty-id return, on a
            // failed privilege check, on an empty result and after an exception.
            p_objRecordArr = null;
            Int64 m_lngRes = 0;
            // A null or empty resident id returns 0 at once, before any privilege check or query
            // runs.
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return m_lngRes;
            }
            try
            {
                //检查对当前模块中的含有有的方法是否有访问权限！
                m_lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngGetChildHealthRecords");
                // The privilege check returns a code, and anything zero or below is passed back
                // unchanged without touching the database.
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // Only rows with status_int = 1 are returned. The left outer joins keep a record
                // even when its doctor or dictionary entry is missing; lastname_vchr and
                // dictname_vchr then come back as DBNull and become empty strings below. The rows
                // are sorted newest check first, so index 0 of the result is the latest check. The
                // single ? is bound by position to the parameter created below.
                string m_strSQL = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.checkeddate_dat,
       t.avoirdupois_int,
       t.avoirdupoisgraded_vchr,
       t.stature_int,
       t.staturegraded_vchr,
       t.headsize_int,
       t.seathigh_int,
       t.chestsize_int,
       t.nutrition_vchr,
       t.skin_vchr,
       t.lymph_vchr,
       t.healthximen_int,
       t.lefteye_int,
       t.righteye_int,
       t.leftear_vchr,
       t.rightear_vchr,
       t.toothcount_int,
       t.caries_int,
       t.nose_vchr,
       t.pharynx_vchr,
       t.tonsil_vchr,
       t.chest_vchr,
       t.heart_vchr,
       t.lung_vchr,
       t.sinkfattiness_vchr,
       t.liver_vchr,
       t.spleen_vchr,
       t.genitalia_vchr,
       t.language_vchr,
       t.action_vchr,
       t.hematin_int,
       t.alkal_int,
       t.other_vchr,
       t.feed_chr,
       t.care_vchr,
       t.nextcheckedate_dat,
       t.checkdoctor_chr,
       t.status_int,
       t.contrastevaluate_int,
       a.lastname_vchr,
       b.dictname_vchr,
       b.dictkind_chr
  from t_cs_childhealthchecked t
  left outer join t_bse_employee a on a.empid_chr = t.checkdoctor_chr
  left outer join t_cs_dict b on b.dictseqid_chr = t.contrastevaluate_int
 where t.status_int = 1
   and t.inhabitantcode_chr = ?
 order by t.checkeddate_dat desc";

                clsHRPTableService m_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParams = null;
                // One parameter is created, matching the one placeholder in the query.
                m_objHRPSvc.CreateDatabaseParameter(1, out p_objParams);
                p_objParams[0].Value = p_strInhabitantId;

                DataTable m_dtbResult = null;
                // The query's result code replaces the privilege code and becomes the method's
                // return value unless an exception occurs.
                m_lngRes = m_objHRPSvc.lngGetDataTableWithParameters(m_strSQL, out m_dtbResult, p_objParams);
                m_objHRPSvc.Dispose();
                m_objHRPSvc = null;

                // The array is built only when the query succeeded and returned rows. A successful
                // query with no rows returns a positive code with a null array, so callers must
                // check both.
                if (m_lngRes > 0 && m_dtbResult != null && m_dtbResult.Rows.Count > 0)
                {
                    // The array has one slot per row, in the same newest-first order as the query.
                    p_objRecordArr = new clsChildHealthChecked_VO[m_dtbResult.Rows.Count];
                    DataRow m_objRow = null;
                    clsChildHealthChecked_VO m_objRecordVO = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        m_objRow = m_dtbResult.Rows[i];
                        m_objRecordVO = new clsChildHealthChecked_VO();
                        // Numeric columns turn DBNull into 0, so a missing measurement reads the
                        // same as a measured zero. String columns use ToString, which gives an
                        // empty string for DBNull.
                        m_objRecordVO.m_lngSeqId = m_objRow["seqid_int"] != DBNull.Value ? Convert.ToInt64(m_objRow["seqid_int"]) : 0;
                        m_objRecordVO.m_strInhabitantCode_chr = m_objRow["inhabitantcode_chr"].ToString();
                        // Dates become text: a zero-padded year, month and day, each followed by
                        // 年, 月 and 日. A NULL date becomes an empty string, which the insert method
                        // writes back as NULL.
                        m_objRecordVO.m_strCheckedDate_dat = m_objRow["checkeddate_dat"] != DBNull.Value ? Convert.ToDateTime(m_objRow["checkeddate_dat"]).ToString("yyyy年MM月dd日") : "";
                        m_objRecordVO.m_dblAvoirdupois_int = m_objRow["avoirdupois_int"] != DBNull.Value ? Convert.ToDouble(m_objRow["avoirdupois_int"]) : 0;
                        m_objRecordVO.m_strAvoirdupoisGraded = m_objRow["avoirdupoisgraded_vchr"].ToString();
                        m_objRecordVO.m_intStature_int = m_objRow["stature_int"] != DBNull.Value ? Convert.ToDouble(m_objRow["stature_int"]) : 0;
                        m_objRecordVO.m_strStatureGraded = m_objRow["staturegraded_vchr"].ToString();
                        m_objRecordVO.m_intHeadSize_int = m_objRow["headsize_int"] != DBNull.Value ? Convert.ToInt32(m_objRow["headsize_int"]) : 0;
                        m_objRecordVO.m_intSeatHigh_int = m_objRow["seathigh_int"] != DBNull.Value ? Convert.ToInt32(m_objRow["seathigh_int"]) : 0;
                        m_objRecordVO.m_intChestSize_int = m_objRow["chestsize_int"] != DBNull.Value ? Convert.ToInt32(m_objRow["chestsize_int"]) : 0;
                        m_objRecordVO.m_strNutrition_vchr = m_objRow["nutrition_vchr"].ToString();
                        m_objRecordVO.m_strSkin_vchr = m_objRow["skin_vchr"].ToString();
                        m_objRecordVO.m_strLYMPH_VCHR = m_objRow["lymph_vchr"].ToString();
                        // The healthximen_int column is read as text into m_strHead_vchr. The
                        // insert method writes this field back to healthximen_int in the main
                        // table and to healthximen_vchr in the history table.
                        m_objRecordVO.m_strHead_vchr = m_objRow["healthximen_int"].ToString();
                        m_objRecordVO.m_dblLeftEye_int = m_objRow["lefteye_int"] != DBNull.Value ? Convert.ToDouble(m_objRow["lefteye_int"]) : 0;
                        m_objRecordVO.m_dblRightEye_int = m_objRow["righteye_int"] != DBNull.Value ? Convert.ToDouble(m_objRow["righteye_int"]) : 0;
                        m_objRecordVO.m_strLeftEar_vchr = m_objRow["leftear_vchr"].ToString();
                        m_objRecordVO.m_strRightEar_vchr = m_objRow["rightear_vchr"].ToString();
                        m_objRecordVO.m_intToothCount_int = m_objRow["toothcount_int"] != DBNull.Value ? Convert.ToInt32(m_objRow["toothcount_int"]) : 0;
                        m_objRecordVO.m_intCaries_int = m_objRow["caries_int"] != DBNull.Value ? Convert.ToInt32(m_objRow["caries_int"]) : 0;
                        m_objRecordVO.m_strNose_vchr = m_objRow["nose_vchr"].ToString();
                        m_objRecordVO.m_strPharynx_vchr = m_objRow["pharynx_vchr"].ToString();
                        m_objRecordVO.m_strTonsil_vchr = m_objRow["tonsil_vchr"].ToString();
                        m_objRecordVO.m_strChest_vchr = m_objRow["chest_vchr"].ToString();
                        m_objRecordVO.m_strHeart_vchr = m_objRow["heart_vchr"].ToString();
                        m_objRecordVO.m_strLung_vchr = m_objRow["lung_vchr"].ToString();
                        m_objRecordVO.m_strSinkFattiness_vchr = m_objRow["sinkfattiness_vchr"].ToString();
                        m_objRecordVO.m_strLiver_vchr = m_objRow["liver_vchr"].ToString();
                        m_objRecordVO.m_strSpleen_vchr = m_objRow["spleen_vchr"].ToString();
                        m_objRecordVO.m_strGenitalia_vchr = m_objRow["genitalia_vchr"].ToString();
                        m_objRecordVO.m_strLanguage_vchr = m_objRow["language_vchr"].ToString();
                        m_objRecordVO.m_strAction_vchr = m_objRow["action_vchr"].ToString();
                        m_objRecordVO.m_dblHematin_int = m_objRow["hematin_int"] != DBNull.Value ? Convert.ToDouble(m_objRow["hematin_int"]) : 0;
                        m_objRecordVO.m_dblAlkal_int = m_objRow["alkal_int"] != DBNull.Value ? Convert.ToDouble(m_objRow["alkal_int"]) : 0;
                        m_objRecordVO.m_strOther_vchr = m_objRow["other_vchr"].ToString();
                        m_objRecordVO.m_strFeed_chr = m_objRow["feed_chr"].ToString();
                        // feed_chr is a string of position flags: characters 0, 1 and 2 each add
                        // one feeding label when they equal "T". The string must have at least
                        // three characters, because a shorter one makes Substring throw and the
                        // catch below turns the whole call into -1. When feed_chr is empty,
                        // m_strFeed keeps whatever default the VO gives it.
                        if (!string.IsNullOrEmpty(m_objRecordVO.m_strFeed_chr))
                        {
                            // VF reads the same column again, so it holds the same text as
                            // m_strFeed_chr.
                            string VF = m_objRow["feed_chr"].ToString();
                            string VFBF;
                            if (VF.Substring(0, 1) == "T")
                            {
                                VFBF = "母乳喂养 ";
                            }
                            else
                            {
                                VFBF = "";
                            }
                            string VFGF;
                            // This checks the second flag, for example the "T" in "FTF", which
                            // yields only the second label.
                            if (VF.Substring(1, 1) == "T")
                            {
                                VFGF = " 人工喂养 ";
                            }
                            else
                            {
                                VFGF = "";
                            }
                            string VFFF;
                            if (VF.Substring(2, 1) == "T")
                            {
                                VFFF = " 辅食喂养";
                            }
                            else
                            {
                                VFFF = "";
                            }
                             // The labels carry their own leading and trailing spaces to separate
                             // them. Example: "TFT" gives "母乳喂养 " + "" + " 辅食喂养", which is two
                             // spaces between the words, and "FFF" gives an empty string.
                             m_objRecordVO.m_strFeed = VFBF + VFGF + VFFF;
                        }
                        m_objRecordVO.m_strCare_vchr = m_objRow["care_vchr"].ToString();
                        m_objRecordVO.m_strNextCheckeDate_dat = m_objRow["nextcheckedate_dat"] != DBNull.Value ? Convert.ToDateTime(m_objRow["nextcheckedate_dat"]).ToString("yyyy年MM月dd日") : "";
                        // The doctor id is kept from the main table, and the display name comes
                        // from the joined employee row; the insert method writes back only the id.
                        m_objRecordVO.m_strCheckDoctorID = m_objRow["checkdoctor_chr"].ToString();
                        m_objRecordVO.m_strCheckDoctor_chr = m_objRow["lastname_vchr"].ToString();
                        // The text label comes from the dictionary row joined on
                        // contrastevaluate_int, and the raw code is kept in
                        // m_intWeightContrast_int for writing back.
                        m_objRecordVO.m_strWeightContrast_chr = m_objRow["dictname_vchr"].ToString();
                        m_objRecordVO.m_intWeightContrast_int = m_objRow["contrastevaluate_int"] != DBNull.Value ? Convert.ToInt32(m_objRow["contrastevaluate_int"]) : 0;
                        // Status is set to 1 directly because the query returns only status 1
                        // rows.
                        m_objRecordVO.m_intStatus_int = 1;
                        p_objRecordArr[i] = m_objRecordVO;
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and not rethrown. The caller gets -1 and no records.
                m_lngRes = -1;
                // A partly filled array is discarded, so callers never see records from a run that
                // failed.
                p_objRecordArr = null;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            finally
            {
                // Assigning null here changes only this method's copy of the string argument and
                // does not affect the caller's variable.
                p_strInhabitantId = null;
            }
            return m_lngRes;
        }

       

        /// <summary>
        /// 增加新体检记录
        /// </summary>
        /// <param name="p_objPrivilege">用户端授权维护构件</param>
        /// <param name="p_objRecord">体检记录信息</param>
        /// <param name="p_lngSeqId">OUT:记录编号</param>
        /// <returns>>0成功,<0失败</returns>
        [AutoComplete]
        public Int64 m_lngInsertChildHealthRecord(IPrincipal p_objPrivilege,
            clsChildHealthChecked_VO p_objRecord,
            out Int64 p_lngSeqId)
        {
            // The record number stays 0 unless a sequence value is obtained.
            p_lngSeqId = 0;
            Int64 m_lngRes = 0;
            // A null record returns 0 without a privilege check or any database work.
            if (p_objRecord == null)
            {
                return m_lngRes;
            }
            try
            {
                //检查对当前模块中的含有有的方法是否有访问权限！
                m_lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngInsertChildHealthRecord");
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }

                // 41 columns are matched by position to 41 placeholders. The parameter indexes
                // below must follow this column list exactly. Adding a column means changing the
                // column list, the placeholders and the count passed to CreateDatabaseParameter
                // together.
                string m_strSql = @"insert into t_cs_childhealthchecked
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
contrastevaluate_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";


                clsHRPTableService m_objHRPSvc = new clsHRPTableService();
                IDataParameter[] p_objParams = null;
                int m_intSeqId = 0;
                // One value from the "seq_cs_public" sequence becomes the key for both the main
                // row and the history row. If getting it fails, the method returns that code
                // before any insert.
                m_lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrivilege, "seq_cs_public", out m_intSeqId);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The out id is set before either insert runs, so a caller can receive a number
                // even when a later insert returns a failure code.
                p_lngSeqId = m_intSeqId;
                m_objHRPSvc.CreateDatabaseParameter(41, out p_objParams);
                p_objParams[0].Value = m_intSeqId;
                p_objParams[1].Value = p_objRecord.m_strInhabitantCode_chr;
                // The DbType is set before the value so that either DBNull or a DateTime is bound
                // as a date. An empty date string is stored as NULL. Other text goes through
                // Convert.ToDateTime, and text it cannot parse throws, which the catch turns into
                // -1.
                p_objParams[2].DbType = System.Data.DbType.DateTime;
                if (string.IsNullOrEmpty(p_objRecord.m_strCheckedDate_dat))
                {
                    p_objParams[2].Value = DBNull.Value;
                }
                else
                {
                    p_objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCheckedDate_dat);
                }
                p_objParams[3].Value = p_objRecord.m_dblAvoirdupois_int;
                p_objParams[4].Value = p_objRecord.m_strAvoirdupoisGraded;
                p_objParams[5].Value = p_objRecord.m_intStature_int;
                p_objParams[6].Value = p_objRecord.m_strStatureGraded;
                p_objParams[7].Value = p_objRecord.m_intHeadSize_int;
                p_objParams[8].Value = p_objRecord.m_intSeatHigh_int;
                p_objParams[9].Value = p_objRecord.m_intChestSize_int;
                p_objParams[10].Value = p_objRecord.m_strNutrition_vchr;
                p_objParams[11].Value = p_objRecord.m_strSkin_vchr;
                p_objParams[12].Value = p_objRecord.m_strLYMPH_VCHR;
                p_objParams[13].Value = p_objRecord.m_strHead_vchr;
                p_objParams[14].Value = p_objRecord.m_dblLeftEye_int;
                p_objParams[15].Value = p_objRecord.m_dblRightEye_int;
                p_objParams[16].Value = p_objRecord.m_strLeftEar_vchr;
                p_objParams[17].Value = p_objRecord.m_strRightEar_vchr;
                p_objParams[18].Value = p_objRecord.m_intToothCount_int;
                p_objParams[19].Value = p_objRecord.m_intCaries_int;
                p_objParams[20].Value = p_objRecord.m_strNose_vchr;
                p_objParams[21].Value = p_objRecord.m_strPharynx_vchr;
                p_objParams[22].Value = p_objRecord.m_strTonsil_vchr;
                p_objParams[23].Value = p_objRecord.m_strChest_vchr;
                p_objParams[24].Value = p_objRecord.m_strHeart_vchr;
                p_objParams[25].Value = p_objRecord.m_strLung_vchr;
                p_objParams[26].Value = p_objRecord.m_strSinkFattiness_vchr;
                p_objParams[27].Value = p_objRecord.m_strLiver_vchr;
                p_objParams[28].Value = p_objRecord.m_strSpleen_vchr;
                p_objParams[29].Value = p_objRecord.m_strGenitalia_vchr;
                p_objParams[30].Value = p_objRecord.m_strLanguage_vchr;
                p_objParams[31].Value = p_objRecord.m_strAction_vchr;
                p_objParams[32].Value = p_objRecord.m_dblHematin_int;
                p_objParams[33].Value = p_objRecord.m_dblAlkal_int;
                p_objParams[34].Value = p_objRecord.m_strOther_vchr;
                // The raw flag string is stored, not the decoded m_strFeed labels built by the
                // read method.
                p_objParams[35].Value = p_objRecord.m_strFeed_chr;
                p_objParams[36].Value = p_objRecord.m_strCare_vchr;

                p_objParams[37].DbType = System.Data.DbType.DateTime;
                if (string.IsNullOrEmpty(p_objRecord.m_strNextCheckeDate_dat))
                {
                    p_objParams[37].Value = DBNull.Value;
                }
                else
                {
                    p_objParams[37].Value = Convert.ToDateTime(p_objRecord.m_strNextCheckeDate_dat);
                }
                p_objParams[38].Value = p_objRecord.m_strCheckDoctorID;
                // Status is fixed at 1, so the new record matches the read query's status_int = 1
                // filter.
                p_objParams[39].Value = 1;
                p_objParams[40].Value = p_objRecord.m_intWeightContrast_int;
 

                Int64 p_intRow = 0;
                // When the main insert returns zero or less, the method returns that code at once,
                // and no history row is written.
                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(m_strSql, out p_intRow, p_objParams);
                if (m_lngRes <= 0)
                {
                    return m_lngRes;
                }
                // The history row reuses the sequence number but uses a different column layout.
                // contrastevaluate_int is sixth, healthximen_vchr replaces healthximen_int, there
                // is no status column, and modifyuserid_chr is last. This moves most field indexes
                // one place later than in the first insert.
                m_strSql = @"insert into t_cs_childchecked_history
                            (seqid_int, inhabitantcode_chr, checkeddate_dat, avoirdupois_int, avoirdupoisgraded_vchr, 
                            contrastevaluate_int, stature_int, staturegraded_vchr, headsize_int, seathigh_int, chestsize_int, 
                            nutrition_vchr, skin_vchr, lymph_vchr, healthximen_vchr, lefteye_int, righteye_int, leftear_vchr, 
                            rightear_vchr, toothcount_int, caries_int, nose_vchr, pharynx_vchr, tonsil_vchr, chest_vchr, 
                            heart_vchr, lung_vchr, sinkfattiness_vchr, liver_vchr, spleen_vchr, genitalia_vchr, language_vchr, 
                            action_vchr, hematin_int, alkal_int, other_vchr, feed_chr, care_vchr, nextcheckedate_dat, 
                            checkdoctor_chr,modifyuserid_chr)
                           values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                p_objParams = null;
                // A fresh parameter array is built because the same values must be bound in the
                // history table's order.
                m_objHRPSvc.CreateDatabaseParameter(41, out p_objParams);
                p_objParams[0].Value = m_intSeqId;
                p_objParams[1].Value = p_objRecord.m_strInhabitantCode_chr;
                p_objParams[2].DbType = System.Data.DbType.DateTime;
                if (string.IsNullOrEmpty(p_objRecord.m_strCheckedDate_dat))
                {
                    p_objParams[2].Value = DBNull.Value;
                }
                else
                {
                    p_objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCheckedDate_dat);
                }
                p_objParams[3].Value = p_objRecord.m_dblAvoirdupois_int;
                p_objParams[4].Value = p_objRecord.m_strAvoirdupoisGraded;
                // The weight-contrast code sits at index 5 here, matching its earlier place in the
                // history column list, while in the main insert it is at index 40.
                p_objParams[5].Value = p_objRecord.m_intWeightContrast_int;
                p_objParams[6].Value = p_objRecord.m_intStature_int;
                p_objParams[7].Value = p_objRecord.m_strStatureGraded;
                p_objParams[8].Value = p_objRecord.m_intHeadSize_int;
                p_objParams[9].Value = p_objRecord.m_intSeatHigh_int;
                p_objParams[10].Value = p_objRecord.m_intChestSize_int;
                p_objParams[11].Value = p_objRecord.m_strNutrition_vchr;
                p_objParams[12].Value = p_objRecord.m_strSkin_vchr;
                p_objParams[13].Value = p_objRecord.m_strLYMPH_VCHR;
                p_objParams[14].Value = p_objRecord.m_strHead_vchr;
                p_objParams[15].Value = p_objRecord.m_dblLeftEye_int;
                p_objParams[16].Value = p_objRecord.m_dblRightEye_int;
                p_objParams[17].Value = p_objRecord.m_strLeftEar_vchr;
                p_objParams[18].Value = p_objRecord.m_strRightEar_vchr;
                p_objParams[19].Value = p_objRecord.m_intToothCount_int;
                p_objParams[20].Value = p_objRecord.m_intCaries_int;
                p_objParams[21].Value = p_objRecord.m_strNose_vchr;
                p_objParams[22].Value = p_objRecord.m_strPharynx_vchr;
                p_objParams[23].Value = p_objRecord.m_strTonsil_vchr;
                p_objParams[24].Value = p_objRecord.m_strChest_vchr;
                p_objParams[25].Value = p_objRecord.m_strHeart_vchr;
                p_objParams[26].Value = p_objRecord.m_strLung_vchr;
                p_objParams[27].Value = p_objRecord.m_strSinkFattiness_vchr;
                p_objParams[28].Value = p_objRecord.m_strLiver_vchr;
                p_objParams[29].Value = p_objRecord.m_strSpleen_vchr;
                p_objParams[30].Value = p_objRecord.m_strGenitalia_vchr;
                p_objParams[31].Value = p_objRecord.m_strLanguage_vchr;
                p_objParams[32].Value = p_objRecord.m_strAction_vchr;
                p_objParams[33].Value = p_objRecord.m_dblHematin_int;
                p_objParams[34].Value = p_objRecord.m_dblAlkal_int;
                p_objParams[35].Value = p_objRecord.m_strOther_vchr;
                p_objParams[36].Value = p_objRecord.m_strFeed_chr;
                p_objParams[37].Value = p_objRecord.m_strCare_vchr;

                p_objParams[38].DbType = System.Data.DbType.DateTime;
                if (string.IsNullOrEmpty(p_objRecord.m_strNextCheckeDate_dat))
                {
                    p_objParams[38].Value = DBNull.Value;
                }
                else
                {
                    p_objParams[38].Value = Convert.ToDateTime(p_objRecord.m_strNextCheckeDate_dat);
                }
                p_objParams[39].Value = p_objRecord.m_strCheckDoctorID;
                // The entry person's id goes into modifyuserid_chr, which exists only in the
                // history table.
                p_objParams[40].Value = p_objRecord.m_strEntryPersonID_chr;
                // The history insert's result becomes the return value, so a positive return on
                // this path means both inserts reported success.
                m_lngRes = m_objHRPSvc.lngExecuteParameterSQL(m_strSql, out p_intRow, p_objParams);
                m_objHRPSvc.Dispose();
                m_objHRPSvc = null;

            }
            catch (Exception exc)
            {
                // Exceptions are logged and not rethrown. m_lngRes becomes -1, and
                // p_lngSeqId may already hold the sequence number.
                m_lngRes = -1;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(exc);
            }
            finally
            {
                // Assigning null changes only this method's reference, and the caller's object is
                // not affected.
                p_objRecord = null;
            }
            return m_lngRes;
        }

        
    }
}
