/*
 * Stores and reads health-education activities in an Oracle database, running as a pooled COM+
 * component that joins the caller's transaction. It handles three tables: the activities
 * themselves, the education-type counts for each activity, and the patients signed in to each
 * activity. The last two tables are tied to an activity through seqedit_int. Each public method
 * checks the caller's privilege, builds positional ? parameters through clsHRPTableService, runs
 * one statement and maps the rows to value objects. Deletes only set status_int to 0, and reads of
 * the three tables keep status_int = 1. The per-resident queries join the sign and activity tables
 * by health-record code and reuse the type and sign readers.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Collections.Generic;
using System.Data.OleDb;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.CommunitySystemService;
using jalmeDor.Pub.Utility;


namespace jalmeDor.CommunityModule_HealthEducationSVC
{
    #region 讀取健康宣教記錄信息
    //1.讀取健康宣教記錄信息
    [ObjectPooling(Enabled = true)] 
    [Transaction(TransactionOption.Required)]
    public class clsHealthEdcationServ : clsMiddleTierBase
    {
        /// <summary>
        /// Lists active activities with the recorder's name, newest activity first. intType picks a
        /// window on recorddate_dat: 0 means no window, 1 means records written after this moment
        /// one month ago, and any other value, negative ones included, means after three months
        /// ago. On success with rows the ref array is replaced. With zero rows it becomes null. If
        /// the query fails or the privilege is denied, the array is left as the caller passed it.
        /// </summary>
        [AutoComplete]
        public long m_lngGetHealthEdcationInfo(IPrincipal p_objPrincipal, int intType, ref clsHealthEducation_VO[] p_objHealthEducationVOArr)
        {
            long lngRes = 0;

            // Any value of zero or less from the base-class privilege check ends the call at once
            // and is returned unchanged, so no SQL runs.
            lngRes = m_lngCheckCallPrivilege( p_objPrincipal , "clsHealthEdcationServ" , "m_lngGetHealthEdcationInfo" );
			if( lngRes <= 0 ) return lngRes;

            // The (+) is Oracle outer-join syntax on the employee side. An activity whose recorder
            // id has no employee row still appears, with a null lastname_vchr that ToString later
            // turns into an empty string.
            string lngSQLbyOne = @"select t.seqid_int,
                                   t.status_int,
                                   t.activitytime_dat,
                                   t.activityaddr_vchr,
                                   t.activitytype_vchr,
                                   t.organizers_vchr,
                                   t.partner_vchr,
                                   t.joininnum_vchr,
                                   t.promotionalproducts_vchr,
                                   t.activitytheme_vchr,
                                   t.educator_vchr,
                                   t.activitysummary_vchr,
                                   t.activitycomment_vchr,
                                   t.activityarchives_chr,
                                   t.activityarchivesqt_vchr,
                                   t.recorddate_dat,
                                   t.recorderid_vchr,
                                   t.activitmainpiont_vchr,
                                   a.lastname_vchr
                              from t_cs_healtheducation t,t_bse_employee a
                             where t.recorderid_vchr = a.empid_chr(+)  
                               and t.status_int = 1 
                             order by activitytime_dat desc";
            // Same query with one extra positional ? compared to recorddate_dat. The comparison is
            // strictly greater, so a record written exactly at the cutoff instant is left out.
            string lngSQLb = @"select t.seqid_int,
                                   t.status_int,
                                   t.activitytime_dat,
                                   t.activityaddr_vchr,
                                   t.activitytype_vchr,
                                   t.organizers_vchr,
                                   t.partner_vchr,
                                   t.joininnum_vchr,
                                   t.promotionalproducts_vchr,
                                   t.activitytheme_vchr,
                                   t.educator_vchr,
                                   t.activitysummary_vchr,
                                   t.activitycomment_vchr,
                                   t.activityarchives_chr,
                                   t.activityarchivesqt_vchr,
                                   t.recorddate_dat,
                                   t.recorderid_vchr,
                                   t.activitmainpiont_vchr,
                                   a.lastname_vchr
                              from t_cs_healtheducation t,t_bse_employee a
                             where t.recorderid_vchr = a.empid_chr(+)  
                               and t.status_int = 1 
                               and t.recorddate_dat>?
                             order by activitytime_dat desc";

            try
            {
                // A fresh service object is made for each call and disposed right after the query,
                // before mapping, so the mapping below works only on the filled DataTable.
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter [] objParams = null;
                DataTable dtmResult = null;

                // Only 0 and 1 are tested: intType 2, 5 or -1 all fall to the else branch and bind
                // a cutoff three months back.
                if (intType == 0)
                {
                    // intType 0 needs no parameter, so the parameterless call runs lngSQLbyOne.
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(lngSQLbyOne, ref dtmResult);
                }
                else if (intType == 1)
                {
                    // lngSQLb holds exactly one ?, so one parameter is created and bound to the
                    // cutoff time.
                    objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                    // AddMonths keeps the time of day and moves the calendar month. When the day
                    // does not exist in the earlier month, it clamps to that month's last day, so
                    // a call on a 31st gives the 30th of a 30-day month.
                    objParams[0].Value = System.DateTime.Now.AddMonths(-1);
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(lngSQLb, ref dtmResult, objParams);
                }
                else
                {
                    objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                    objParams[0].Value = System.DateTime.Now.AddMonths(-3);
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(lngSQLb, ref dtmResult, objParams);
                }
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // lngRes above zero is the only success test, and dtmResult is read only then.
                if (lngRes > 0)
                {
                    int intLen = dtmResult.Rows.Count;
                    if (intLen > 0)
                    {
                        // The array is sized to the row count and filled in row order, so index i
                        // follows the descending activity-time order of the query.
                        p_objHealthEducationVOArr = new clsHealthEducation_VO[intLen];
                        DataRow dtrTemp = null;
                        clsHealthEducation_VO objTemp = null;
                        for (int i = 0; i < intLen; i++)
                        {
                            dtrTemp = dtmResult.Rows[i];
                            objTemp = new clsHealthEducation_VO();
                            // seqid and status are guarded against DBNull and fall back to 0,
                            // because Convert.ToInt32 throws on DBNull. The value passes through
                            // Int32, so a seqid above Int32.MaxValue throws OverflowException and
                            // ends in the catch.
                            if (dtrTemp["SEQID_INT"] == DBNull.Value)
                            {
                                objTemp.m_lngseqid_int = 0;
                            }
                            else
                            {
                                objTemp.m_lngseqid_int =
                                       Convert.ToInt32(dtrTemp["SEQID_INT"]);
                            }
                            if (dtrTemp["status_int"] == DBNull.Value)
                            {
                                objTemp.m_intstatus_int = 0;
                            }
                            else
                            {
                                objTemp.m_intstatus_int =
                                       Convert.ToInt32(dtrTemp["status_int"]);
                            }
                            // The date columns have no DBNull check, and Convert.ToDateTime throws
                            // InvalidCastException on DBNull. The catch then logs it, the array
                            // keeps the entries mapped so far with null slots after them, and
                            // lngRes still holds the query's positive result.
                            objTemp.m_dtmactivitytime_dat =
                                   Convert.ToDateTime(dtrTemp["activitytime_dat"]);
                            // Text columns go through ToString, so a null column arrives as an
                            // empty string, not as null.
                            objTemp.m_stractivityaddr_vchr =
                                   dtrTemp["activityaddr_vchr"].ToString();
                            objTemp.m_stractivitytype_vchr =
                                   dtrTemp["activitytype_vchr"].ToString();
                            objTemp.m_strorganizers_vchr =
                                   dtrTemp["organizers_vchr"].ToString();
                            objTemp.m_strpartner_vchr = dtrTemp["partner_vchr"].ToString();        //参加医院,部门
                            objTemp.m_strjoininnum_vchr = dtrTemp["joininnum_vchr"].ToString();              //参加人数
                            objTemp.m_strpromotionalproducts_vchr = dtrTemp["promotionalproducts_vchr"].ToString(); //宣教材料
                            objTemp.m_stractivitytheme_vchr = dtrTemp["activitytheme_vchr"].ToString();          //活动主题
                            objTemp.m_streducator_vchr = dtrTemp["educator_vchr"].ToString();                                   //宣教讲师
                            objTemp.m_stractivitysummary_vchr = dtrTemp["activitysummary_vchr"].ToString();
                            objTemp.m_stractivitycomment_vchr = dtrTemp["activitycomment_vchr"].ToString();                    //活动既往回顾
                            objTemp.m_stractivityarchives_chr = dtrTemp["activityarchives_chr"].ToString();   //活动档案是否存在
                            objTemp.m_stractivityarchivesqt_vchr = dtrTemp["activityarchivesqt_vchr"].ToString();          //活动档案存放位置
                            objTemp.m_dtmrecorddate_dat =
                                   Convert.ToDateTime(dtrTemp["recorddate_dat"]);                           //记录日期
                            objTemp.m_strrecorderid_vchr =
                                   dtrTemp["recorderid_vchr"].ToString();     //记录人ID
                            // lastname_vchr comes from the outer-joined employee row and fills the
                            // display name, while recorderid_vchr above keeps the raw id.
                            objTemp.m_strrecordername_vchr =
                                   dtrTemp["lastname_vchr"].ToString();           //记录人
                            objTemp.m_stractivitmainpiont_vchr = dtrTemp["activitmainpiont_vchr"].ToString();
                            p_objHealthEducationVOArr[i] = objTemp;
                        }

                    }
                    else
                    {
                        // A successful query with zero rows is reported as a null array, not an
                        // empty one, so callers must test for null before reading Length.
                        p_objHealthEducationVOArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                // The exception is logged and not rethrown, so the method returns normally and
                // AutoComplete votes the transaction complete. The caller learns of trouble only
                // through lngRes.
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                intType = 0;
            }
            // lngRes holds whatever was last assigned: the query's result, or the privilege value
            // if an exception struck before the query returned.
            return lngRes;
        }

        /// <summary>
        /// Filtered search over active activities, driven by the flag digits in p_strCheck. '1'
        /// bounds activitytime_dat by the first pair of dates and '2' bounds recorddate_dat by the
        /// second pair. '3', '4' and '5' do substring matches on theme, recorder id and activity
        /// type. Digits are tested with Contains, so their order and repeats do not matter: "31",
        /// "13" and "113" build the same query. Other characters are ignored. With no flag digit,
        /// every active record is returned.
        /// </summary>
        [AutoComplete]
        public long m_lngGetHealthEdcationInfo(IPrincipal p_objPrincipal, string p_strCheck, DateTime p_dtmStartTime,
                                            DateTime p_dtmEndTime, DateTime p_dtmStartDate, DateTime p_dtmEndDate,
                                             string p_strTheme, string p_strRecordName, string p_strActivityType,
                                             ref clsHealthEducation_VO[] p_objHealthEducationVOArr)
        {
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetHealthEdcationInfo");
            if (lngRes <= 0) return lngRes;

            // The base text ends with a space after status_int = 1 so that the fragments appended
            // below join onto it. ORDER BY is left off here and added after the filters.
            string strSQL = @"select t.seqid_int,
                                   t.status_int,
                                   t.activitytime_dat,
                                   t.activityaddr_vchr,
                                   t.activitytype_vchr,
                                   t.organizers_vchr,
                                   t.partner_vchr,
                                   t.joininnum_vchr,
                                   t.promotionalproducts_vchr,
                                   t.activitytheme_vchr,
                                   t.educator_vchr,
                                   t.activitysummary_vchr,
                                   t.activitycomment_vchr,
                                   t.activityarchives_chr,
                                   t.activityarchivesqt_vchr,
                                   t.recorddate_dat,
                                   t.recorderid_vchr,
                                   t.activitmainpiont_vchr,
                                   a.lastname_vchr
                              from t_cs_healtheducation t,t_bse_employee a
                             where t.recorderid_vchr = a.empid_chr(+)
                             and t.status_int = 1 ";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                DataTable dtmResult = null;

               // blist holds the parameter values and tlist their DbTypes. Both are appended in
               // step, so index i of one pairs with index i of the other and with the i-th ? in
               // strSQL.
               List<object> blist = new  List<object>();
               List<DbType> tlist = new List<DbType>();
                int count=0;
                // BETWEEN is inclusive at both ends, so an activity at exactly p_dtmEndTime is
                // kept. The start value goes in before the end value because the two ? marks are
                // bound by position.
                if (p_strCheck.Contains("1"))
                {
                    strSQL +="and  t.activitytime_dat between ? and ?";
                    tlist.Add(DbType.DateTime);
                    blist.Add(p_dtmStartTime);
                    tlist.Add(DbType.DateTime);
                    blist.Add(p_dtmEndTime);
                }
                // Flag 2 adds both types first and then both values. The order differs from flag
                // 1, but each list still ends in start, end order, which is what positional
                // binding needs.
                if (p_strCheck.Contains("2"))
                {
                    strSQL +="and t.recorddate_dat between ? and ?";
                    tlist.Add(DbType.DateTime);
                    tlist.Add(DbType.DateTime);
                    blist.Add(p_dtmStartDate);
                    blist.Add(p_dtmEndDate);
                }
                // Flag 3 trims the theme and wraps it in %, so "  flu " binds "%flu%" and matches
                // any theme containing "flu". A % or _ typed by the user acts as a LIKE wildcard,
                // and a null p_strTheme with flag 3 set makes Trim throw into the catch.
                if (p_strCheck.Contains("3"))
                {
                    count++;
                    strSQL +="and  t.activitytheme_vchr like ? ";
                    tlist.Add(DbType.String);
                    blist.Add("%" + p_strTheme.Trim() + "%");
                }
                // Flag 4 matches against recorderid_vchr, the id column, not the joined employee
                // name, so the text given must be part of the recorder's id.
                if (p_strCheck.Contains("4"))
                {
                    count++;
                    strSQL += "and  t.recorderid_vchr like ? ";
                    tlist.Add(DbType.String);
                    blist.Add("%" + p_strRecordName.Trim() + "%");
                }
                // Flag 5 works like flag 3, against activitytype_vchr and with p_strActivityType.
                if (p_strCheck.Contains("5"))
                {
                    count++;
                    strSQL += "and  t.activitytype_vchr like ? ";
                    tlist.Add(DbType.String);
                    blist.Add("%" + p_strActivityType.Trim() + "%");
                }
                // ORDER BY must follow every WHERE fragment, so it is appended after all flags
                // have been handled.
                strSQL += " order by activitytime_dat desc";
                // Example: p_strCheck "25" with activity type "talk" gives three ? marks, bound as
                // DateTime p_dtmStartDate, DateTime p_dtmEndDate and String "%talk%". With no
                // flags, blist is empty and zero parameters are requested.
                objHRPSvc.CreateDatabaseParameter(blist.Count, ref objParams);
                for (int i = 0; i < blist.Count; i++)
                {
                    // Each parameter gets its DbType from tlist before its value is set.
                    objParams[i].DbType = tlist[i];
                    objParams[i].Value = blist[i];
                }
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtmResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // The row mapping below matches the intType overload, including the null array for
                // zero rows and the lack of DBNull checks on the two date columns.
                if (lngRes > 0)
                {
                    int intLen = dtmResult.Rows.Count;
                    if (intLen > 0)
                    {
                        p_objHealthEducationVOArr = new clsHealthEducation_VO[intLen];
                        DataRow dtrTemp = null;
                        clsHealthEducation_VO objTemp = null;
                        for (int i = 0; i < intLen; i++)
                        {
                            dtrTemp = dtmResult.Rows[i];
                            objTemp = new clsHealthEducation_VO();
                            if (dtrTemp["SEQID_INT"] == DBNull.Value)
                            {
                                objTemp.m_lngseqid_int = 0;
                            }
                            else
                            {
                                objTemp.m_lngseqid_int =
                                       Convert.ToInt32(dtrTemp["SEQID_INT"]);
                            }
                            if (dtrTemp["status_int"] == DBNull.Value)
                            {
                                objTemp.m_intstatus_int = 0;
                            }
                            else
                            {
                                objTemp.m_intstatus_int =
                                       Convert.ToInt32(dtrTemp["status_int"]);
                            }
                            objTemp.m_dtmactivitytime_dat =
                                   Convert.ToDateTime(dtrTemp["activitytime_dat"]);
                            objTemp.m_stractivityaddr_vchr =
                                   dtrTemp["activityaddr_vchr"].ToString();
                            objTemp.m_stractivitytype_vchr =
                                   dtrTemp["activitytype_vchr"].ToString();
                            objTemp.m_strorganizers_vchr =
                                   dtrTemp["organizers_vchr"].ToString();
                            objTemp.m_strpartner_vchr = dtrTemp["partner_vchr"].ToString();        //参加医院,部门
                            objTemp.m_strjoininnum_vchr = dtrTemp["joininnum_vchr"].ToString();              //参加人数
                            objTemp.m_strpromotionalproducts_vchr = dtrTemp["promotionalproducts_vchr"].ToString(); //宣教材料
                            objTemp.m_stractivitytheme_vchr = dtrTemp["activitytheme_vchr"].ToString();          //活动主题
                            objTemp.m_streducator_vchr = dtrTemp["educator_vchr"].ToString();                                   //宣教讲师
                            objTemp.m_stractivitysummary_vchr = dtrTemp["activitysummary_vchr"].ToString();
                            objTemp.m_stractivitycomment_vchr = dtrTemp["activitycomment_vchr"].ToString();                    //活动既往回顾
                            objTemp.m_stractivityarchives_chr = dtrTemp["activityarchives_chr"].ToString();   //活动档案是否存在
                            objTemp.m_stractivityarchivesqt_vchr = dtrTemp["activityarchivesqt_vchr"].ToString();          //活动档案存放位置
                            objTemp.m_dtmrecorddate_dat =
                                   Convert.ToDateTime(dtrTemp["recorddate_dat"]);                           //记录日期
                            objTemp.m_strrecorderid_vchr =
                                   dtrTemp["recorderid_vchr"].ToString();     //记录人ID
                            objTemp.m_strrecordername_vchr =
                                   dtrTemp["lastname_vchr"].ToString();           //记录人
                            objTemp.m_stractivitmainpiont_vchr = dtrTemp["activitmainpiont_vchr"].ToString();
                            p_objHealthEducationVOArr[i] = objTemp;
                        }

                    }
                    else
                    {
                        p_objHealthEducationVOArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strCheck = string.Empty;
            }
            return lngRes;
        }

        //2.新增健康宣教记录信息
        [AutoComplete]
        public long m_lngAddHealthEdcation(IPrincipal p_objPrincipal, clsHealthEducation_VO p_objAddHealthEdcation,
                                            out long p_lngSeqid)
        {
            // Inserts one activity row with a new key from seq_cs_healtheducation. The key is
            // handed back through p_lngSeqid only when the insert reports success, and on any
            // failure p_lngSeqid stays 0. Status, dates and texts are copied from the value object
            // as given, so the caller must set m_intstatus_int to 1 for the row to appear in the
            // reads.
            long lngRes = 0;
            p_lngSeqid = 0;
            string strFun = "m_lngAddHealthEdcation";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngAddHealthEdcation");
            if (lngRes <= 0) return lngRes;

            long lngGetSeq = 0;

            // The column list and the ? marks are both 18 long and in the same order as objParams
            // below. Adding a column means adding a ?, raising the count passed to
            // CreateDatabaseParameter and setting the value at the matching index.
            string strSQL = @"insert into t_cs_healtheducation 
                                          (seqid_int,
                                           status_int,
                                           activitytime_dat,
                                           activityaddr_vchr,
                                           activitytype_vchr,
                                           organizers_vchr,
                                           partner_vchr,
                                           joininnum_vchr,
                                           promotionalproducts_vchr,
                                           activitytheme_vchr,
                                           educator_vchr,
                                           activitysummary_vchr,
                                           activitycomment_vchr,
                                           activityarchives_chr,
                                           activityarchivesqt_vchr,
                                           recorddate_dat,
                                           recorderid_vchr,
                                           activitmainpiont_vchr)
                                        values
                                          (?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?)";

            try
            {

                // The key is drawn before the insert. If the draw fails, the method returns at
                // once, and that return inside try still runs the finally.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_healtheducation", out lngGetSeq);
                if (lngRes <= 0) return lngRes;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(18, ref objParams);
                // The drawn sequence value becomes the key; the object's m_lngseqid_int is not
                // used by this insert.
                objParams[0].Value = lngGetSeq;
                objParams[1].Value = p_objAddHealthEdcation.m_intstatus_int;
                objParams[2].Value = p_objAddHealthEdcation.m_dtmactivitytime_dat;
                objParams[3].Value = p_objAddHealthEdcation.m_stractivityaddr_vchr;
                objParams[4].Value = p_objAddHealthEdcation.m_stractivitytype_vchr;
                objParams[5].Value = p_objAddHealthEdcation.m_strorganizers_vchr;
                objParams[6].Value = p_objAddHealthEdcation.m_strpartner_vchr;
                objParams[7].Value = p_objAddHealthEdcation.m_strjoininnum_vchr;
                objParams[8].Value = p_objAddHealthEdcation.m_strpromotionalproducts_vchr;
                objParams[9].Value = p_objAddHealthEdcation.m_stractivitytheme_vchr;
                objParams[10].Value = p_objAddHealthEdcation.m_streducator_vchr;
                objParams[11].Value = p_objAddHealthEdcation.m_stractivitysummary_vchr;
                objParams[12].Value = p_objAddHealthEdcation.m_stractivitycomment_vchr;
                objParams[13].Value = p_objAddHealthEdcation.m_stractivityarchives_chr;
                objParams[14].Value = p_objAddHealthEdcation.m_stractivityarchivesqt_vchr;
                objParams[15].Value = p_objAddHealthEdcation.m_dtmrecorddate_dat;
                objParams[16].Value = p_objAddHealthEdcation.m_strrecorderid_vchr;
                objParams[17].Value = p_objAddHealthEdcation.m_stractivitmainpiont_vchr;
                long intRows = -1;
                // intRows is passed by ref to the execute call. Success here is judged only by
                // lngRes, not by a row count.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes > 0)
                {
                    // The new key goes back to the caller only when the execute result is
                    // positive.
                    p_lngSeqid = lngGetSeq;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objAddHealthEdcation = null;
            }
            return lngRes;
        }

        //2.修改健康宣教记录信息
        [AutoComplete]
        public long m_lngUpdateHealthEdcation(IPrincipal p_objPrincipal, clsHealthEducation_VO p_objUpdateHealthEdcation)
        {
            // Rewrites all 18 data columns of the activity whose seqid_int matches the value
            // object, and stamps modify_dat with the database's sysdate. The WHERE clause does not
            // test status, so a row with status 0 is changed too, and status_int itself is set
            // from the object.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngUpdateHealthEdcation");
            if (lngRes <= 0) return lngRes;

            string strFun = "m_lngUpdateHealthEdcation";

            // seqid_int appears both in SET and in WHERE, bound to the same value (parameters 0
            // and 18), so the key is written back unchanged. There are nineteen ? marks in all.
            string strSQL = @"update t_cs_healtheducation t
                                   set t.seqid_int = ?,
                                       t.status_int = ?,
                                       t.activitytime_dat = ?,
                                       t.activityaddr_vchr = ?,
                                       t.activitytype_vchr = ?,
                                       t.organizers_vchr = ?,
                                       t.partner_vchr = ?,
                                       t.joininnum_vchr = ?,
                                       t.promotionalproducts_vchr = ?,
                                       t.activitytheme_vchr = ?,
                                       t.educator_vchr = ?,
                                       t.activitysummary_vchr = ?,
                                       t.activitycomment_vchr = ?,
                                       t.activityarchives_chr = ?,
                                       t.activityarchivesqt_vchr = ?,
                                       t.recorddate_dat = ?,
                                       t.recorderid_vchr = ?,
                                       t.activitmainpiont_vchr = ?,modify_dat = sysdate
                                 where t.seqid_int = ?";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // The count of 19 must equal the ? marks in strSQL, since the parameters are bound
                // by position.
                objHRPSvc.CreateDatabaseParameter(19, ref objParams);
                objParams[0].Value = p_objUpdateHealthEdcation.m_lngseqid_int;
                objParams[1].Value = p_objUpdateHealthEdcation.m_intstatus_int;
                objParams[2].Value = p_objUpdateHealthEdcation.m_dtmactivitytime_dat;
                objParams[3].Value = p_objUpdateHealthEdcation.m_stractivityaddr_vchr;
                objParams[4].Value = p_objUpdateHealthEdcation.m_stractivitytype_vchr;
                objParams[5].Value = p_objUpdateHealthEdcation.m_strorganizers_vchr;
                objParams[6].Value = p_objUpdateHealthEdcation.m_strpartner_vchr;
                objParams[7].Value = p_objUpdateHealthEdcation.m_strjoininnum_vchr;
                objParams[8].Value = p_objUpdateHealthEdcation.m_strpromotionalproducts_vchr;
                objParams[9].Value = p_objUpdateHealthEdcation.m_stractivitytheme_vchr;
                objParams[10].Value = p_objUpdateHealthEdcation.m_streducator_vchr;
                objParams[11].Value = p_objUpdateHealthEdcation.m_stractivitysummary_vchr;
                objParams[12].Value = p_objUpdateHealthEdcation.m_stractivitycomment_vchr;
                objParams[13].Value = p_objUpdateHealthEdcation.m_stractivityarchives_chr;
                objParams[14].Value = p_objUpdateHealthEdcation.m_stractivityarchivesqt_vchr;
                objParams[15].Value = p_objUpdateHealthEdcation.m_dtmrecorddate_dat;
                objParams[16].Value = p_objUpdateHealthEdcation.m_strrecorderid_vchr;
                objParams[17].Value = p_objUpdateHealthEdcation.m_stractivitmainpiont_vchr;
                // Index 18 is the WHERE key and must stay last, because binding follows the order
                // of the ? marks in the text.
                objParams[18].Value = p_objUpdateHealthEdcation.m_lngseqid_int;
                long intRows = -1;
                // A seqid that matches no row is not treated differently here, since intRows is
                // not inspected.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objUpdateHealthEdcation = null;
            }
            return lngRes;
        }

        //2.删除健康宣教记录信息
        [AutoComplete]
        public long m_lngDeleteHealthEdcation(IPrincipal p_objPrincipal, long p_lngSeqID)
        {
            // Soft delete: sets status_int to 0 and stamps modify_dat, only where the row is still
            // active. A second call for the same seqid matches no row. Type and sign rows tied to
            // the activity are left as they are.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngDeleteHealthEdcation");
            if (lngRes <= 0) return lngRes;

            string strFun = "m_lngDeleteHealthEdcation";


            string strSQL = @"update t_cs_healtheducation t
                                   set t.status_int = 0 ,modify_dat = sysdate
                                 where t.seqid_int = ?
                                   and t.status_int = 1";
            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                // The single ? is the activity key.
                objParams[0].Value = p_lngSeqID;
                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_lngSeqID = 0;
            }

            return lngRes;
        }
        #endregion

        #region 教育方式頻數
        //1.讀取健康宣教方式次數
        [AutoComplete]
        public long m_lngGetEidtTypeNum(IPrincipal p_objPrincipal,
                                         string p_strSeqEdit,
                                         ref clsHealthEducation_EidttypeVO[] p_objEidtTypeArr)
        {
            // Reads the active type-count rows attached to one activity. The activity's seqid is
            // passed in text form, as m_lngGetHealthEdcationRecords does with ToString.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetEidtTypeNum");
            if (lngRes <= 0) return lngRes;

            string strSQL = @"select seqid_int,
                                       seqedit_int,
                                       status_int,
                                       recordet_dat,
                                       recorderid_vchr,
                                       modifeid_vchr,
                                       type_vchr,
                                       number_vchr
                                  from t_cs_healtheducation_eidttype t
                                  where t.seqedit_int = ?
                                  and t.status_int = 1 ";
            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);

                // The key arrives as a string but the parameter is typed Int64, so the provider
                // must turn the text into a number. For example, "12" selects rows with
                // seqedit_int 12.
                objParams[0].DbType = DbType.Int64;
                objParams[0].Value = p_strSeqEdit;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // With a successful query and zero rows, the array is set to null. With a failed
                // query, it is left as passed.
                if (lngRes > 0)
                {
                    int intLen = dtbResult.Rows.Count;
                    if (intLen > 0)
                    {
                        p_objEidtTypeArr = new clsHealthEducation_EidttypeVO[intLen];
                        DataRow dtrTemp = null;
                        clsHealthEducation_EidttypeVO objTemp = null;
                        for (int i = 0; i < intLen; i++)
                        {
                            dtrTemp = dtbResult.Rows[i];
                            objTemp = new clsHealthEducation_EidttypeVO();
                            if (dtrTemp["SEQID_INT"] == DBNull.Value)
                            {
                                objTemp.m_lngSEQID_INT = 0;
                            }
                            else
                            {
                                objTemp.m_lngSEQID_INT =
                                       Convert.ToInt32(dtrTemp["SEQID_INT"]);
                            }
                            if (dtrTemp["seqedit_int"] == DBNull.Value)
                            {
                                objTemp.m_lngSEQEDIT_INT = 0;
                            }
                            else
                            {
                                objTemp.m_lngSEQEDIT_INT =
                                       Convert.ToInt32(dtrTemp["seqedit_int"]);
                            }
                            // status_int is read through its text form. The WHERE clause keeps
                            // only rows with status 1, so this parse sees "1".
                            objTemp.m_intSTATUS_INT =
                                   Convert.ToInt32(dtrTemp["STATUS_INT"].ToString().Trim());
                            // The record time becomes text in the form yyyy-MM-dd HH:mm:ss, and
                            // fractions of a second are dropped. The add, update and delete
                            // methods read this field back with DateTime.Parse, so a value object
                            // read here can be sent back unchanged.
                            objTemp.m_strRECORDET_DAT =
                                   Convert.ToDateTime(dtrTemp["RECORDET_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            objTemp.m_strRECORDERID_VCHR =
                                   dtrTemp["RECORDERID_VCHR"].ToString().Trim();
                            objTemp.m_strMODIFEID_VCHR =
                                   dtrTemp["MODIFEID_VCHR"].ToString().Trim();
                            objTemp.m_strTYPE_VCHR =
                                   dtrTemp["TYPE_VCHR"].ToString().Trim();
                            objTemp.m_strNUMBER_VCHR =
                                   dtrTemp["NUMBER_VCHR"].ToString().Trim();
                            p_objEidtTypeArr[i] = objTemp;

                        }
                    }
                    else
                    {
                        p_objEidtTypeArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }

        //2.新增健康宣教次数信息
        [AutoComplete]
        public long m_lngAddEidtTypeNum(IPrincipal p_objPrincipal,
                                         clsHealthEducation_EidttypeVO p_objAddEditType, out long p_lngSeqid)
        {
            // Inserts one type-count row linked to an activity through m_lngSEQEDIT_INT, with a
            // new key from seq_cs_healtheduca_eidttype. modifeid_vchr is not in the column list,
            // so a new row has none. p_lngSeqid is set only when the insert succeeds.
            long lngRes = 0;
            p_lngSeqid = 0;
            string strFun = "m_lngAddEidtTypeNum";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngAddEidtTypeNum");
            if (lngRes <= 0) return lngRes;

            long lngGetSeq = 0;

            string strSQL = @"insert into t_cs_healtheducation_eidttype
                                          (seqid_int,
                                           seqedit_int,
                                           status_int,
                                           recordet_dat,
                                           recorderid_vchr,
                                           type_vchr,
                                           number_vchr)
                                        values
                                          (?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?)";

            try
            {

                // The key is drawn first. If the draw fails, the method returns at once and no
                // insert is tried.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_healtheduca_eidttype", out lngGetSeq);
                if (lngRes <= 0) return lngRes;
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(7, ref objParams);
                objParams[0].Value = lngGetSeq;
                objParams[1].Value = p_objAddEditType.m_lngSEQEDIT_INT;
                objParams[2].Value = p_objAddEditType.m_intSTATUS_INT;
                // m_strRECORDET_DAT must parse as a date. A null or malformed string makes
                // DateTime.Parse throw into the catch, after the sequence value has been drawn.
                objParams[3].Value =
                        DateTime.Parse(p_objAddEditType.m_strRECORDET_DAT);
                objParams[4].Value = p_objAddEditType.m_strRECORDERID_VCHR;
                objParams[5].Value = p_objAddEditType.m_strTYPE_VCHR;
                objParams[6].Value = p_objAddEditType.m_strNUMBER_VCHR;

                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (lngRes > 0)
                {
                    // The caller gets the drawn key only on a positive execute result.
                    p_lngSeqid = lngGetSeq;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objAddEditType = null;
            }
            return lngRes;
        }


        //3.修改健康宣教次数信息
        [AutoComplete]
        public long m_lngUpdateEidtTypeNum(IPrincipal p_objPrincipal, clsHealthEducation_EidttypeVO p_objUpdateRecord)
        {
            // Updates one active type-count row. The row must match both its own key and its
            // parent activity key.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngUpdateEidtTypeNum");
            if (lngRes <= 0) return lngRes;

            string strFun = "m_lngUpdateEidtTypeNum";


            // The WHERE clause needs the row key, the parent key and status 1 all to match. The
            // seqedit written in SET equals the one tested, so a type row stays under its
            // activity. recordet_dat is overwritten with the object's time, and modifeid_vchr
            // records who changed it.
            string strSQL = @"update t_cs_healtheducation_eidttype t
                                   set seqid_int = ?,
                                       seqedit_int = ?,
                                       status_int = ?,
                                       recordet_dat = ?,
                                       modifeid_vchr = ?,
                                       type_vchr = ?,
                                       number_vchr = ?
                                 where t.seqid_int = ?
                                 and t.seqedit_int = ?
                                 and t.status_int = 1";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Nine parameters: the seven SET values, then the two WHERE keys, in the order of
                // the ? marks.
                objHRPSvc.CreateDatabaseParameter(9, ref objParams);
                objParams[0].Value = p_objUpdateRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objUpdateRecord.m_lngSEQEDIT_INT;
                objParams[2].Value = p_objUpdateRecord.m_intSTATUS_INT;
                objParams[3].Value =
                        DateTime.Parse(p_objUpdateRecord.m_strRECORDET_DAT);
                objParams[4].Value = p_objUpdateRecord.m_strMODIFEID_VCHR;
                objParams[5].Value = p_objUpdateRecord.m_strTYPE_VCHR;
                objParams[6].Value = p_objUpdateRecord.m_strNUMBER_VCHR;
                objParams[7].Value = p_objUpdateRecord.m_lngSEQID_INT;
                objParams[8].Value = p_objUpdateRecord.m_lngSEQEDIT_INT;
                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objUpdateRecord = null;
            }
            return lngRes;
        }


        //4.删除健康宣教次数记录信息
        [AutoComplete]
        public long m_lngDelEidtTypeNum(IPrincipal p_objPrincipal, long p_lngSeqID,
                                       clsHealthEducation_EidttypeVO p_objDeleteRecord)
        {
            // Soft-deletes one type row by its own key, without checking the parent key as the
            // update does. p_lngSeqID selects the row. p_objDeleteRecord supplies the time written
            // to recordet_dat and the modifier id. Only an active row is changed.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngDelEidtTypeNum");
            if (lngRes <= 0) return lngRes;
            string strFun = "m_lngDelEidtTypeNum";


            // The delete writes the caller's time into recordet_dat, the same column that holds
            // the creation time, so after a delete that column shows when the row was removed.
            string  strSQL = @"update t_cs_healtheducation_eidttype a
set a.status_int = 0,
 a.recordet_dat = ?,
 a.modifeid_vchr = ?
 where seqid_int = ?
   and status_int = 1";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Parameter order: time, modifier id, then the row key for the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value =
                        DateTime.Parse(p_objDeleteRecord.m_strRECORDET_DAT);
                objParams[1].Value = p_objDeleteRecord.m_strMODIFEID_VCHR;
                objParams[2].Value = p_lngSeqID;
                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_lngSeqID = 0;
            }

            return lngRes;
        }
        #endregion

        #region 宣教人數信息
        //1.讀取健康宣教人數信息
        /// <summary>
        /// 讀信息表
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientName"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetPatient(IPrincipal p_objPrincipal, string p_strPatientName, out DataTable p_dtbResult)
        {
            // Finds patients whose last name contains the given text, joined to their active
            // resident record so each row also carries inhabitantcode_chr. Patients with status 1
            // and with status -1 are both included. A patient with several active resident records
            // appears once per record.
            long lngRes = 0;
            p_dtbResult = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetPatient");
            if (lngRes <= 0) return lngRes;


            string strSQL = @"select p.patientid_chr,
       p.lastname_vchr,
       p.sex_chr,
       p.homeaddress_vchr,
       p.birth_dat,
       p.idcard_chr,
       i.inhabitantcode_chr
  from t_bse_patient p
 inner join t_cs_inhabitantrecord_new i on p.patientid_chr =
                                           i.patientid_chr
                                       and (p.status_int = 1 or p.status_int = -1)
                                       and i.status_int = 1
 where ";

            try
            {
                // Example: "  wan " binds "%wan%". An empty or all-blank name binds "%%", which
                // matches every non-null last name. A null name makes Trim throw, the catch logs
                // it, and p_dtbResult stays null.
                strSQL += "p.lastname_vchr like ?";

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);
                objParams[0].Value = "%" + p_strPatientName.Trim() + "%";

                // The DataTable goes to the caller as filled by the data layer, with no mapping.
                // Its columns are those in the select list.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref p_dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetEidtSign(IPrincipal p_objPrincipal, string p_strSeqSign, ref clsHealthEducation_SignVO[] p_objEidtSignArr)
        {
            // Reads the active patient sign rows for one activity. As in m_lngGetEidtTypeNum, the
            // key is passed as text and bound as Int64. The patient name and resident code come
            // from the sign table itself, as stored when the row was added, not joined from the
            // patient tables.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetEidtSign");
            if (lngRes <= 0) return lngRes;

            string strSQL = @"select seqid_int,
                                       seqedit_int,
                                       status_int,
                                       recordet_dat,
                                       recorderid_vchr,
                                       modifeid_vchr,
                                       patientid_chr,
                                       patientname_vchr,
                                       inhabitantcode_chr
                                  from t_cs_healtheducation_eidtsign t
                                   where t.seqedit_int = ?
                                   and t.status_int = 1 ";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);

                // The activity key is a string typed Int64, so the provider converts it before the
                // comparison with seqedit_int.
                objParams[0].DbType = DbType.Int64;
                objParams[0].Value = p_strSeqSign;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (lngRes > 0)
                {
                    int intLen = dtbResult.Rows.Count;
                    if (intLen > 0)
                    {
                        p_objEidtSignArr = new clsHealthEducation_SignVO[intLen];
                        DataRow dtrTemp = null;
                        clsHealthEducation_SignVO objTemp = null;
                        for (int i = 0; i < intLen; i++)
                        {
                            dtrTemp = dtbResult.Rows[i];
                            objTemp = new clsHealthEducation_SignVO();
                            if (dtrTemp["SEQID_INT"] == DBNull.Value)
                            {
                                objTemp.m_lngSEQID_INT = 0;
                            }
                            else
                            {
                                objTemp.m_lngSEQID_INT =
                                       Convert.ToInt32(dtrTemp["SEQID_INT"]);
                            }
                            if (dtrTemp["seqedit_int"] == DBNull.Value)
                            {
                                objTemp.m_lngSEQEDIT_INT = 0;
                            }
                            else
                            {
                                objTemp.m_lngSEQEDIT_INT =
                                       Convert.ToInt32(dtrTemp["seqedit_int"]);
                            }
                            objTemp.m_intSTATUS_INT =
                                   Convert.ToInt32(dtrTemp["STATUS_INT"].ToString().Trim());
                            // Same yyyy-MM-dd HH:mm:ss text as in the type reader, so add, update
                            // and delete can parse it back with DateTime.Parse.
                            objTemp.m_strRECORDET_DAT =
                                   Convert.ToDateTime(dtrTemp["RECORDET_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            objTemp.m_strRECORDERID_VCHR =
                                   dtrTemp["RECORDERID_VCHR"].ToString().Trim();
                            objTemp.m_strMODIFEID_VCHR =
                                   dtrTemp["MODIFEID_VCHR"].ToString().Trim();
                            objTemp.m_strPATIENTID_CHR =
                                   dtrTemp["patientid_chr"].ToString().Trim();
                            objTemp.m_strPATIENTNAME_VCHR =
                                   dtrTemp["patientname_vchr"].ToString().Trim();
                            objTemp.m_strINHABITANTCODE_CHR =
                                   dtrTemp["inhabitantcode_chr"].ToString().Trim();

                            p_objEidtSignArr[i] = objTemp;

                        }

                    }
                    else
                    {
                        // Zero rows from a successful query give a null array.
                        // m_lngGetHealthEdcationRecords relies on that null test before joining
                        // names.
                        p_objEidtSignArr = null;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objPrincipal = null;
            }
            return lngRes;
        }

        //2.新增健康宣教人数信息
        [AutoComplete]
        public long m_lngAddEidtSign(IPrincipal p_objPrincipal,
                                         clsHealthEducation_SignVO p_objAddEditType, out long p_lngSeqid)
        {
            // Inserts one patient sign row for an activity, with a key from
            // seq_cs_healtheduca_eidtsign. This method does not look for an existing row;
            // m_lngIsExistSign answers that for a given activity and patient.
            long lngRes = 0;
            p_lngSeqid = 0;
            string strFun = "m_lngAddEidtSign";
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngAddEidtSign");
            if (lngRes <= 0) return lngRes;

            long lngGetSeq = 0;

            // patientname_vchr and inhabitantcode_chr are stored next to patientid_chr. The sign
            // reader and the per-resident queries use these stored copies, and the per-resident
            // queries match on inhabitantcode_chr.
            string strSQL = @"insert into t_cs_healtheducation_eidtsign
                                          (seqid_int,
                                           seqedit_int,
                                           status_int,
                                           recordet_dat,
                                           recorderid_vchr,
                                           patientid_chr,
                                           patientname_vchr,
                                           inhabitantcode_chr)
                                        values
                                          (?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?,
                                           ?)";

            try
            {
                // The key is drawn before the insert. If the draw fails, the method returns at
                // once and the insert is skipped.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_healtheduca_eidtsign", out lngGetSeq);
                if (lngRes <= 0) return lngRes;

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(8, ref objParams);
                objParams[0].Value = lngGetSeq;
                objParams[1].Value = p_objAddEditType.m_lngSEQEDIT_INT;
                objParams[2].Value = p_objAddEditType.m_intSTATUS_INT;
                // The time string must parse with DateTime.Parse. The yyyy-MM-dd HH:mm:ss form
                // produced by the readers does.
                objParams[3].Value =
                        DateTime.Parse(p_objAddEditType.m_strRECORDET_DAT);
                objParams[4].Value = p_objAddEditType.m_strRECORDERID_VCHR;
                objParams[5].Value = p_objAddEditType.m_strPATIENTID_CHR;
                objParams[6].Value = p_objAddEditType.m_strPATIENTNAME_VCHR;
                objParams[7].Value = p_objAddEditType.m_strINHABITANTCODE_CHR;
                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
                if (lngRes > 0)
                {
                    p_lngSeqid = lngGetSeq;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objAddEditType = null;
            }
            return lngRes;
        }


        //3.修改健康宣教人数信息
        [AutoComplete]
        public long m_lngUpdateEidtSign(IPrincipal p_objPrincipal, clsHealthEducation_SignVO p_objUpdateRecord)
        {
            // Updates one active sign row that matches both its own key and its parent activity
            // key. The patient fields and recordet_dat are overwritten from the object, and
            // modifeid_vchr records who changed it.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngUpdateEidtSign");
            if (lngRes <= 0) return lngRes;

            string strFun = "m_lngUpdateEidtSign";

            string strSQL = @"update t_cs_healtheducation_eidtsign t
                               set seqid_int = ?,
                                   seqedit_int = ?,
                                   status_int = ?,
                                   recordet_dat = ?,
                                   modifeid_vchr = ?,
                                   patientid_chr = ?,
                                   patientname_vchr = ?,
                                   inhabitantcode_chr = ?
                             where t.seqid_int = ?
                             and t.seqedit_int = ?
                             and t.status_int =1";

            try
            {
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Ten parameters: the eight SET values, then seqid and seqedit for the WHERE
                // clause, in the order of the ? marks.
                objHRPSvc.CreateDatabaseParameter(10, ref objParams);
                objParams[0].Value = p_objUpdateRecord.m_lngSEQID_INT;
                objParams[1].Value = p_objUpdateRecord.m_lngSEQEDIT_INT;
                objParams[2].Value = p_objUpdateRecord.m_intSTATUS_INT;
                objParams[3].Value =
                        DateTime.Parse(p_objUpdateRecord.m_strRECORDET_DAT);
                objParams[4].Value = p_objUpdateRecord.m_strMODIFEID_VCHR;
                objParams[5].Value = p_objUpdateRecord.m_strPATIENTID_CHR;
                objParams[6].Value = p_objUpdateRecord.m_strPATIENTNAME_VCHR;
                objParams[7].Value = p_objUpdateRecord.m_strINHABITANTCODE_CHR;
                objParams[8].Value = p_objUpdateRecord.m_lngSEQID_INT;
                objParams[9].Value = p_objUpdateRecord.m_lngSEQEDIT_INT;
                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_objUpdateRecord = null;
            }
            return lngRes;
        }


        //4.删除健康宣教人数记录信息
        [AutoComplete]
        public long m_lngDelEidtSign(IPrincipal p_objPrincipal, long p_lngSeqID,
                                       clsHealthEducation_SignVO p_objDeleteRecord)
        {
            // Soft-deletes one sign row by its own key, with no parent-key check. The caller's
            // time is written into recordet_dat with the modifier id. Only a row with status 1 is
            // changed, so deleting twice alters nothing the second time.
            long lngRes = 0;
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngDelEidtSign");
            if (lngRes <= 0) return lngRes;

            string strFun = "m_lngDelEidtSign";

            string strSQL = @"update t_cs_healtheducation_eidtsign a
                                set a.status_int = 0,
                                 a.recordet_dat = ?,
                                 a.modifeid_vchr = ?
                                 where seqid_int = ?
                                   and status_int = 1";

            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                // Parameter order: time, modifier id, then p_lngSeqID for the WHERE clause.
                objHRPSvc.CreateDatabaseParameter(3, ref objParams);
                objParams[0].Value =
                        DateTime.Parse(p_objDeleteRecord.m_strRECORDET_DAT);
                objParams[1].Value = p_objDeleteRecord.m_strMODIFEID_VCHR;
                objParams[2].Value = p_lngSeqID;
                long intRows = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL,
                                       ref intRows, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
                objLog = null;
            }
            finally
            {
                p_lngSeqID = 0;
            }

            return lngRes;
        }

        /// <summary>
        /// IsExistSign is written only when the query succeeds. It becomes true for one or more
        /// matching rows and false for none. On a denied privilege, a failed query or an exception,
        /// it keeps the value the caller passed in, so the caller should set it before calling.
        /// </summary>
        [AutoComplete]
        public long m_lngIsExistSign(IPrincipal p_objPrincipal, string p_strSeqID, string p_strPatientID, ref bool IsExistSign)
        {
            //本方法用于查看指定的父宣教的病人id是否存在
            long lngRes = 0;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_blnIsExistSign");
            if (lngRes <= 0) return lngRes;


            // select 1 is enough because only the row count is examined.
            string strSQL = @"select 1
                                  from t_cs_healtheducation_eidtsign t
                                   where t.seqedit_int = ?
                                   and t.patientid_chr = ?
                                   and t.status_int = 1 ";


            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);

                // The activity key is passed as text and typed Int64. The patient id is bound as
                // given, with no type set.
                objParams[0].DbType = DbType.Int64;
                objParams[0].Value = p_strSeqID;
                objParams[1].Value = p_strPatientID;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                if (lngRes > 0)
                {
                    int intLen = dtbResult.Rows.Count;
                    if (intLen > 0)
                    {
                        IsExistSign = true;
                    }
                    else
                    {
                        IsExistSign = false;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
            }

            return lngRes;
        }
        #endregion


        #region 病人健康宣教记录

        /// <summary>
        /// 获得病人纳入的健康宣教记录
        /// </summary>
        /// <param name="p_strInhabitantCode">病人健康档案号</param>
        /// <param name="p_objHealthEducationVOArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHealthEdcationRecords(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsHealthEducation_VO[] p_objHealthEducationVOArr)
        {
            // For a resident record code, a sign row with that code links to each activity. For
            // every activity found, the type reader and sign reader run again to fill two summary
            // fields. An activity is listed once per active sign row carrying the code, so two
            // such rows for one activity give two entries.
            long lngRes = 0;
            p_objHealthEducationVOArr = null;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetHealthEdcationRecords");
            if (lngRes <= 0) return lngRes;

            // The employee join here is an inner join, unlike the outer join in the general
            // listing, so an activity whose recorder has no employee row is not returned.
            string strSQL = @"select b.seqid_int, b.status_int, b.activitytime_dat, b.activityaddr_vchr, b.activitytype_vchr, b.organizers_vchr, b.partner_vchr, 
                                      b.joininnum_vchr, b.promotionalproducts_vchr, b.activitytheme_vchr, b.educator_vchr, b.activitysummary_vchr, b.activitycomment_vchr, 
                                      b.activityarchives_chr, b.activityarchivesqt_vchr, b.recorddate_dat, b.recorderid_vchr, b.activitmainpiont_vchr,c.lastname_vchr
                                from t_cs_healtheducation_eidtsign a,t_cs_healtheducation b,t_bse_employee c
                                where a.seqedit_int = b.seqid_int and
                                      b.recorderid_vchr = c.empid_chr and
                                      a.status_int = 1 and b.status_int = 1 and
                                      a.inhabitantcode_chr = ? 
                                order by b.activitytime_dat desc";

            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);

                // The resident record code is bound as passed, with no DbType set.
                objParams[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);

                // With a failed query, a null table or zero rows, the out array stays null, as set
                // at the start of the method.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objHealthEducationVOArr = new clsHealthEducation_VO[dtbResult.Rows.Count];

                    DataRow dtrTemp = null;
                    clsHealthEducation_VO objTemp = null;
                    clsHealthEducation_EidttypeVO[] objEidtTypeArr = null;
                    clsHealthEducation_SignVO[] objEidtSignArr = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        dtrTemp = dtbResult.Rows[i];
                        objTemp = new clsHealthEducation_VO();

                        // status_int, joininnum_vchr and promotionalproducts_vchr are not copied
                        // from the row. The last two are filled from the type and sign tables
                        // below, and keep their defaults when those readers return nothing.
                        objTemp.m_lngseqid_int = (dtrTemp["SEQID_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(dtrTemp["SEQID_INT"]);
                        objTemp.m_dtmactivitytime_dat = Convert.ToDateTime(dtrTemp["activitytime_dat"]);
                        objTemp.m_stractivityaddr_vchr = dtrTemp["activityaddr_vchr"].ToString();
                        objTemp.m_stractivitytype_vchr = dtrTemp["activitytype_vchr"].ToString();
                        objTemp.m_strorganizers_vchr = dtrTemp["organizers_vchr"].ToString();
                        objTemp.m_strpartner_vchr = dtrTemp["partner_vchr"].ToString();        //参加医院,部门
                        objTemp.m_stractivitytheme_vchr = dtrTemp["activitytheme_vchr"].ToString();          //活动主题
                        objTemp.m_streducator_vchr = dtrTemp["educator_vchr"].ToString();                                   //宣教讲师
                        objTemp.m_stractivitysummary_vchr = dtrTemp["activitysummary_vchr"].ToString();
                        objTemp.m_stractivitycomment_vchr = dtrTemp["activitycomment_vchr"].ToString();                    //活动既往回顾
                        objTemp.m_stractivityarchives_chr = dtrTemp["activityarchives_chr"].ToString();   //活动档案是否存在
                        objTemp.m_stractivityarchivesqt_vchr = dtrTemp["activityarchivesqt_vchr"].ToString();          //活动档案存放位置
                        objTemp.m_dtmrecorddate_dat = Convert.ToDateTime(dtrTemp["recorddate_dat"]);                           //记录日期
                        objTemp.m_strrecorderid_vchr = dtrTemp["lastname_vchr"].ToString();           //记录人
                        objTemp.m_stractivitmainpiont_vchr = dtrTemp["activitmainpiont_vchr"].ToString();
                        p_objHealthEducationVOArr[i] = objTemp;

                        string strTemp = string.Empty;

                        //获取活动教育方式
                        objEidtTypeArr = null;
                        // Each activity triggers its own type query and privilege check. Example:
                        // type rows ("A","2") and ("B","5") build "A2、B5、", and Trim('、') strips
                        // the end separator to give "A2、B5". lngRes is overwritten here and again
                        // by the sign call, so the value returned at the end comes from the last
                        // sub-query, not from the main one.
                        lngRes = m_lngGetEidtTypeNum(p_objPrincipal, objTemp.m_lngseqid_int.ToString(), ref objEidtTypeArr);
                        if (lngRes > 0 && objEidtTypeArr != null && objEidtTypeArr.Length > 0)
                        {
                            for (int j = 0; j < objEidtTypeArr.Length; j++)
                            {
                                strTemp += objEidtTypeArr[j].m_strTYPE_VCHR + objEidtTypeArr[j].m_strNUMBER_VCHR + "、";
                            }
                            objTemp.m_strpromotionalproducts_vchr = strTemp.Trim('、');
                        }
                        //获取参加病人姓名
                        strTemp = string.Empty;
                        objEidtSignArr = null;
                        // The sign reader lists every active patient of the activity, not only
                        // this resident. With three sign rows, joininnum becomes "3" and
                        // m_strjoinin_vchr holds the three stored names joined by '、'.
                        lngRes = m_lngGetEidtSign(p_objPrincipal, objTemp.m_lngseqid_int.ToString(), ref objEidtSignArr);
                        if (lngRes > 0 && objEidtSignArr != null && objEidtSignArr.Length > 0)
                        {
                            objTemp.m_strjoininnum_vchr = objEidtSignArr.Length.ToString();
                            for (int j = 0; j < objEidtSignArr.Length; j++)
                            {
                                strTemp += objEidtSignArr[j].m_strPATIENTNAME_VCHR + "、";
                            }
                            objTemp.m_strjoinin_vchr = strTemp.Trim('、');
                        }
                    }
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获取病人参加健康宣教活动的日期列表
        /// </summary>
        /// <param name="p_strInhabitantCode">社区健康档案号</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHealthEdcationDateList(IPrincipal p_objPrincipal, string p_strInhabitantCode, out string[] p_strDateArr)
        {
            // Returns the activity dates, oldest first, for a resident record code, as yyyy-MM-dd
            // strings.
            long lngRes = 0;
            p_strDateArr = null;

            // A null or empty code returns 0 at once, before the privilege check, with the array
            // null.
            if (p_strInhabitantCode == null || p_strInhabitantCode == "") return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetHealthEdcationDateList");
            if (lngRes <= 0) return lngRes;

            // The list is sorted by activity time ascending, while the other listings sort
            // descending. An activity appears once per active sign row carrying the code.
            string strSQL = @"select b.activitytime_dat
                                from t_cs_healtheducation_eidtsign a,t_cs_healtheducation b
                                where a.seqedit_int = b.seqid_int and
                                      a.inhabitantcode_chr = ? and
                                      a.status_int = 1 and b.status_int = 1
                                order by b.activitytime_dat";

            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(1, ref objParams);

                // The code is the only parameter and is bound as passed.
                objParams[0].Value = p_strInhabitantCode;
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                // Without rows, p_strDateArr stays null, not an empty array.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strDateArr = new string[dtbResult.Rows.Count];
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        // The time of day is dropped here; m_lngGetHealthEdcationRecordsByDate
                        // compares activitytime_dat by calendar day, so a date string from this
                        // list finds the activities of that day. Two activities on the same day
                        // give the same string twice.
                        p_strDateArr[i] = Convert.ToDateTime(dtbResult.Rows[i][0]).ToString("yyyy-MM-dd");
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 获得病人纳入的某日期的健康宣教记录
        /// </summary>
        /// <param name="p_strInhabitantCode">病人健康档案号</param>
        /// <param name="p_objHealthEducationVO"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHealthEdcationRecordsByDate(IPrincipal p_objPrincipal, string p_strInhabitantCode, string p_strDate, out clsHealthEducation_VO p_objHealthEducationVO)
        {
            // Returns at most one activity for a resident record code on a given calendar day.
            // p_strDate is parsed with Convert.ToDateTime, which uses the current culture.
            long lngRes = 0;
            p_objHealthEducationVO = null;

            // A null or empty code or date returns 0 without a privilege check or query, and the
            // out object stays null.
            if (p_strInhabitantCode == null || p_strInhabitantCode == "" || p_strDate == null || p_strDate == "") return lngRes;

            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsHealthEdcationServ", "m_lngGetHealthEdcationRecordsByDate");
            if (lngRes <= 0) return lngRes;

            // trunc on both sides compares whole days, so an activity at 14:30 matches a date
            // parameter of that day at midnight. The query has no ORDER BY.
            string strSQL = @"select b.seqid_int, b.status_int, b.activitytime_dat, b.activityaddr_vchr, b.activitytype_vchr, b.organizers_vchr, b.partner_vchr, 
                                      b.joininnum_vchr, b.promotionalproducts_vchr, b.activitytheme_vchr, b.educator_vchr, b.activitysummary_vchr, b.activitycomment_vchr, 
                                      b.activityarchives_chr, b.activityarchivesqt_vchr, b.recorddate_dat, b.recorderid_vchr, b.activitmainpiont_vchr,c.lastname_vchr
                                from t_cs_healtheducation_eidtsign a,t_cs_healtheducation b,t_bse_employee c
                                where a.seqedit_int = b.seqid_int and
                                      b.recorderid_vchr = c.empid_chr and
                                      a.inhabitantcode_chr = ? and trunc(b.activitytime_dat) = trunc(?) and
                                      a.status_int = 1 and b.status_int = 1";

            try
            {

                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                objHRPSvc.CreateDatabaseParameter(2, ref objParams);

                objParams[0].Value = p_strInhabitantCode;
                // The second parameter is typed DateTime so that trunc(?) receives a date, not
                // text.
                objParams[1].DbType = DbType.DateTime;
                // A date string that does not parse throws FormatException here. The catch logs it
                // and the out object stays null.
                objParams[1].Value = Convert.ToDateTime(p_strDate);
                DataTable dtbResult = null;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, ref dtbResult, objParams);
                objHRPSvc.Dispose();
                objHRPSvc = null;

                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    // Only the first row is used. If the resident joined two activities on that
                    // day, which one comes back is not fixed, since the query has no ORDER BY.
                    DataRow dtrTemp = dtbResult.Rows[0];
                    p_objHealthEducationVO = new clsHealthEducation_VO();

                    // status_int, joininnum_vchr and promotionalproducts_vchr are not mapped here,
                    // and no type or sign reader is called, so those fields keep their defaults.
                    p_objHealthEducationVO.m_lngseqid_int = (dtrTemp["SEQID_INT"] == DBNull.Value) ? 0 : Convert.ToInt32(dtrTemp["SEQID_INT"]);
                    p_objHealthEducationVO.m_dtmactivitytime_dat = Convert.ToDateTime(dtrTemp["activitytime_dat"]);
                    p_objHealthEducationVO.m_stractivityaddr_vchr = dtrTemp["activityaddr_vchr"].ToString();
                    p_objHealthEducationVO.m_stractivitytype_vchr = dtrTemp["activitytype_vchr"].ToString();
                    p_objHealthEducationVO.m_strorganizers_vchr = dtrTemp["organizers_vchr"].ToString();
                    p_objHealthEducationVO.m_strpartner_vchr = dtrTemp["partner_vchr"].ToString();        //参加医院,部门
                    p_objHealthEducationVO.m_stractivitytheme_vchr = dtrTemp["activitytheme_vchr"].ToString();          //活动主题
                    p_objHealthEducationVO.m_streducator_vchr = dtrTemp["educator_vchr"].ToString();                                   //宣教讲师
                    p_objHealthEducationVO.m_stractivitysummary_vchr = dtrTemp["activitysummary_vchr"].ToString();
                    p_objHealthEducationVO.m_stractivitycomment_vchr = dtrTemp["activitycomment_vchr"].ToString();                    //活动既往回顾
                    p_objHealthEducationVO.m_stractivityarchives_chr = dtrTemp["activityarchives_chr"].ToString();   //活动档案是否存在
                    p_objHealthEducationVO.m_stractivityarchivesqt_vchr = dtrTemp["activityarchivesqt_vchr"].ToString();          //活动档案存放位置
                    p_objHealthEducationVO.m_dtmrecorddate_dat = Convert.ToDateTime(dtrTemp["recorddate_dat"]);                           //记录日期
                    p_objHealthEducationVO.m_strrecorderid_vchr = dtrTemp["recorderid_vchr"].ToString();     //记录人ID
                    p_objHealthEducationVO.m_strrecordername_vchr = dtrTemp["lastname_vchr"].ToString();           //记录人
                    p_objHealthEducationVO.m_stractivitmainpiont_vchr = dtrTemp["activitmainpiont_vchr"].ToString();
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(objEx);
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
                p_strDate = null;
            }
            return lngRes;
        }
        #endregion
    }
}
