/*
 * Runs lookups, and a few writes, for a PACS booking and reporting module against Oracle tables
 * keyed by a hjalririaid_chr column, all through clsHRPTableService. Most methods follow one
 * shape. They build SQL with positional ? markers and ask CreateDatabaseParameter for an array of
 * exactly that size. They fill the values in marker order, run lngGetDataTableWithParameters, and
 * copy the rows into DataTables, strings or value objects. Most catch blocks log through
 * clsLogText and swallow the exception, so an out value left null or empty is the usual sign of
 * failure. Caller text that must become part of the SQL itself first passes through
 * m_strGetSafeInList or m_strGetSafeIdentifier. Body-part rows are cached in static fields shared
 * by every instance, and the check-number and part-id lookups can also update or insert rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.ValueObject;
namespace jalmeDor.Pacs.Base.Common
{
    public class clsPACS_PbulicQuerySvc
    {
        /// <summary>
        /// Comma-separated type list that m_lngGetPartName(string, out string, string) splices into
        /// its IN clause. It is a public instance field, so a caller can change it on one instance
        /// before calling.
        /// </summary>
        public string strTypeID = "44,42,5";

        /// <summary>
        /// SQL template for the machine list, ordered by category then machine id. It holds a
        /// [WhereCondition] token where a WHERE clause belongs.
        /// </summary>
        private const string c_strGetMachinesInfoSQL =
            @"
				select machine_id_chr,machine_name_vhar,machine_applytype_id,category_id_chr,short_name_chr
				from t_bse_pacs_machine [WhereCondition]
				order by category_id_chr,machine_id_chr
				";

        /// <summary>
        /// 只允许由字母、数字、空格、逗号和单引号组成的列表拼入SQL
        /// </summary>
        private static string m_strGetSafeInList(string p_strList)
        {
            // A null list comes back as null. String concatenation in the callers then treats it
            // like an empty list.
            if (p_strList == null)
            {
                return null;
            }
            // The pattern admits only word characters, whitespace, commas and single quotes. Word
            // characters in .NET's \w are letters (non-ASCII ones too), digits and underscore.
            // "44,42,5" or "'A1', 'B2'" pass unchanged, while text with a parenthesis, semicolon
            // or minus sign fails. An empty string matches the * and is returned as is.
            if (!Regex.IsMatch(p_strList, @"^[\w\s,']*$"))
            {
                // A rejected list becomes an empty string instead of an exception. The caller's IN
                // clause is then left empty, the database rejects the statement, and the caller's
                // catch logs it.
                return string.Empty;
            }
            return p_strList;
        }

        /// <summary>
        /// 只允许合法的字段名拼入SQL
        /// </summary>
        private static string m_strGetSafeIdentifier(string p_strName)
        {
            // Only one unbroken run of word characters passes, e.g. "patient_no_chr". Null, empty
            // text, dotted names such as "a.x", or anything with spaces or operators yields an
            // empty string. The callers splice that result right after "a.".
            if (p_strName == null || !Regex.IsMatch(p_strName, @"^\w+$"))
            {
                return string.Empty;
            }
            return p_strName;
        }

        #region 技师窗宽窗位信息

        /// <summary>
        /// 查询窗宽窗位信息
        /// </summary>
        /// <param name="p_dtValue">查询的数据</param>
        /// <returns>执行结果标志</returns>
        public long m_lngGetWinWidth(out DataTable p_dtValue,string p_strHjalririaID)
        {
            // Reads every preset name and width pair stored for one hjalririaid_chr value. The
            // single marker is bound to p_strHjalririaID.
            string strSQL = @"select t.name_vchr, t.width_vchr from t_bse_pacs_winwidth t where t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngRes = 0;
            // Cleared first so that an exception leaves the caller holding null rather than a
            // stale table.
            p_dtValue = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                // CreateDatabaseParameter allocates the array by count. The count must equal the
                // number of ? markers, because values are bound by position, not by name.
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                // The service's result code is passed straight back to the caller. An exception is
                // logged below and leaves lngRes at 0.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtValue, objDbParams);
            }
            catch (Exception err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(err);
            }
            finally
            {
                // Disposing in finally releases the service whether the query succeeded, returned
                // nothing or threw.
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Counts presets with a given name for one hjalririaid_chr value. The count comes back
        /// through p_intCount and the service's code through the return value.
        /// </summary>
        public long m_lngGetWinWidthCount(string p_strName, out int p_intCount,string p_strHjalririaID)
        {
            p_intCount = 0;
            // A null or empty name returns -1 with a count of 0 before any database work. Callers
            // can thus tell rejected input from a real zero count, which returns the service code
            // instead.
            if (string.IsNullOrEmpty(p_strName))
            {
                return -1;
            }
            // Name binds to the first marker and hjalririaid_chr to the second.
            string strSQL = @"select count(t.name_vchr) from t_bse_pacs_winwidth t where t.name_vchr = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngRes = 0;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strName;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable p_dtValue = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtValue, objDbParams);
                // The count is read only when the service reports a positive result and a row
                // exists. Otherwise p_intCount keeps its initial 0.
                if (lngRes > 0 && p_dtValue.Rows.Count > 0)
                {
                    // An Oracle count without GROUP BY returns exactly one row, so Rows[0][0]
                    // holds the count, 0 when no preset matches.
                    p_intCount = Convert.ToInt32(p_dtValue.Rows[0][0]);
                }
            }
            catch (Exception err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(err);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }


        #endregion

        /// <summary>
        /// Finds the register id for an in-patient number. It chains orders, attachment relations
        /// and common applications, and all three rows must carry the hjalririaid_chr value passed
        /// in.
        /// </summary>
        public long m_lngGetRegisterID(string p_strInPatientID, out string p_strRegisterID,string p_strHjalririaID)
        {
            // Each join also ties hjalririaid_chr across the tables, so an order from one site
            // never pairs with an application from another.
            string strSQL =
                    @"select t.registerid_chr
  from t_opr_bih_order t, t_opr_attachrelation t2, ar_common_apply t3
 where t.orderid_chr = t2.sourceitemid_vchr
   and t2.attachid_vchr = t3.applyid
   and t3.bihno = ?
   and t.hjalririaid_chr = t2.hjalririaid_chr
   and t2.hjalririaid_chr = t3.hjalririaid_chr
   and t.hjalririaid_chr = ?";
            // Set before the input check, so even the early -1 return hands back an empty string
            // rather than null.
            p_strRegisterID = string.Empty;
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                return -1;
            }
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngRes = 0;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strInPatientID;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable p_dtValue = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtValue, objDbParams);
                // Only the first row is used. The query has no ORDER BY, so when several orders
                // link to one bihno, the database decides which register id comes first.
                if (lngRes > 0 && p_dtValue.Rows.Count > 0)
                {
                    p_strRegisterID = p_dtValue.Rows[0][0].ToString();
                }
            }
            catch (Exception err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(err);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks patients up by exact name, joined to their cards, and returns one clsPatient_VO
        /// per patient-card row. A patient with two cards therefore appears twice.
        /// </summary>
        public long m_lngGetPatientList(string p_strPatientName, out List<clsPatient_VO> p_lstPatient,string p_strHjalririaID)
        {
            string strSQL =
                    @"select a.name_vchr,
       a.birth_dat,
       a.sex_chr,
       a.homeaddress_vchr,
       b.patientcardid_chr,
       a.homephone_vchr,
       a.patientid_chr
  from t_bse_patient a, t_bse_patientcard b
 where a.name_vchr = ?
   and a.patientid_chr = b.patientid_chr
   and a.hjalririaid_chr = b.hjalririaid_chr
   and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngRes = 0;
            DataTable dt = null;
            // The list is created before the query, so callers always receive a list object, empty
            // when nothing matched or the query failed.
            p_lstPatient = new List<clsPatient_VO>();

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strPatientName;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (lngRes > 0 && dt != null)
                {
                    clsPatient_VO value = null;
                    foreach (DataRow dr in dt.Rows)
                    {
                        value = new clsPatient_VO();
                        // Columns are read by position, so this mapping depends on the SELECT
                        // order. The positions are 0 name, 1 birth date, 2 sex, 3 address, 4 card
                        // id (stored in m_strIDCARD_CHR), 5 phone and 6 patient id.
                        value.m_strNAME_VCHR = dr[0].ToString();
                        value.m_strBIRTH_DAT = dr[1].ToString();
                        value.m_strSEX_CHR = dr[2].ToString();
                        value.m_strHOMEADDRESS_VCHR = dr[3].ToString();
                        value.m_strIDCARD_CHR = dr[4].ToString();
                        value.m_strHOMEPHONE_VCHR = dr[5].ToString();
                        value.m_strPATIENTID_CHR = dr[6].ToString();
                        p_lstPatient.Add(value);
                    }
                }
            }
            catch (Exception err)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(err);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        public long m_lngGetAllCheckCategory(System.Security.Principal.IPrincipal p_objPrincipal,
            out DataTable p_dtbCheckCategory,string p_strHjalririaID)
        {
            // Stays null until the service fills it, so on an exception the caller sees a null
            // table and a result of 0.
            p_dtbCheckCategory = null;
            long lngRes = 0;

            string strSQL = @"select a.category_id_chr, a.category_name_vchr, a.order_no_name_vchr from t_bse_pacs_check_category a where a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbCheckCategory,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 检查部位
        /// </summary>
        public long m_lngGetAllCheckPartByCategoryID(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCategoryID, out DataTable p_dtbCheckPart,string p_strHjalririaID)
        {
            p_dtbCheckPart = null;
            long lngRes = 0;
            // Filters parts by category id, then hjalririaid_chr. The two values are bound below
            // in that order.
            string strSQL = @"select t.part_id, t.part_name_vchr from t_bse_pacs_check_part t where t.category_id = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strCategoryID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbCheckPart,
                    objDbParams);
                objHRPSvr.Dispose();
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists active bookings (pstatus_int &gt; 0) in a check-date range, joined to category and
        /// part names, newest check date first. One of four SQL variants is chosen by whether a
        /// category name and a field value are given.
        /// </summary>
        public long m_lngGetBookingInfo(System.Security.Principal.IPrincipal p_objPrincipal, DateTime p_dtBegin, DateTime p_dtEnd,
            string p_strCategoryName, string p_strQueryField, string p_strFieldValue,
            out DataTable p_dtbBooking, string p_strHjalririaID)
        {
            long lngRes = 0;

            p_dtbBooking = null;
            // Formatting with a literal 00:00:00 and parsing back truncates both bounds to
            // midnight. An end value at 15:30 becomes that day's 00:00:00, so BETWEEN admits only
            // bookings stamped exactly at midnight on the end day.
            string strRegBegin = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
            string strRegEnd = p_dtEnd.ToString("yyyy-MM-dd 00:00:00");
            string strSQL = "";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                // No category and no field value binds 3 markers; a field value alone binds 4, a
                // category alone binds 4, and both bind 5. Each branch's DbType and value order
                // must follow the ? markers of its own SQL text.
                if (p_strCategoryName == "" || p_strCategoryName == null)
                {
                    if (p_strFieldValue == "" || p_strFieldValue == null)
                    {
                        // Date range and site only. The three markers are bound as DateTime,
                        // DateTime and String.
                        strSQL = @"select a.order_id_chr,
       b.category_name_vchr,
       b.category_id_chr,
       a.patient_no_chr,
       a.inpatient_no_chr,
       a.order_no_vchr,
       a.patient_name_vchr,
       a.sex_chr,
       a.age_chr,
       a.check_date_dat,
       a.studyuid,
       a.pstatus_int,
       a.reportid,
       c.part_name_vchr
  from t_opr_pacs_booking_order  a,
       t_bse_pacs_check_category b,
       t_bse_pacs_check_part     c
 where b.category_id_chr = a.category_id_chr
   and c.part_id_chr = a.part_id_chr
   and a.check_date_dat between ? and ?
   and a.pstatus_int > 0
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?
 order by a.check_date_dat desc";
                        objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                        objDbParams[0].DbType = DbType.DateTime;
                        objDbParams[0].Value = DateTime.Parse(strRegBegin);
                        objDbParams[1].DbType = DbType.DateTime;
                        objDbParams[1].Value = DateTime.Parse(strRegEnd);
                        objDbParams[2].DbType = DbType.String;
                        objDbParams[2].Value = p_strHjalririaID;
                    }
                    else
                    {
                        // p_strQueryField is spliced in as a booking-table column name after
                        // m_strGetSafeIdentifier; only its value is bound. "order_no_vchr" gives
                        // "a.order_no_vchr = ?". A rejected name leaves "a. = ?", which the
                        // database refuses, and the catch logs the error.
                        strSQL = @"select a.order_id_chr,
       b.category_name_vchr,
       b.category_id_chr,
       a.patient_no_chr,
       a.inpatient_no_chr,
       a.order_no_vchr,
       a.patient_name_vchr,
       a.sex_chr,
       a.age_chr,
       a.check_date_dat,
       a.studyuid,
       a.pstatus_int,
       a.reportid,
       c.part_name_vchr
  from t_opr_pacs_booking_order  a,
       t_bse_pacs_check_category b,
       t_bse_pacs_check_part     c
 where b.category_id_chr = a.category_id_chr
   and c.part_id_chr = a.part_id_chr
   and a.check_date_dat between ? and ?
   and a." + m_strGetSafeIdentifier(p_strQueryField) + @" = ?
   and a.pstatus_int > 0
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?
 order by a.check_date_dat desc";
                        objHRPSvr.CreateDatabaseParameter(4, ref objDbParams);
                        objDbParams[0].DbType = DbType.DateTime;
                        objDbParams[0].Value = DateTime.Parse(strRegBegin);
                        objDbParams[1].DbType = DbType.DateTime;
                        objDbParams[1].Value = DateTime.Parse(strRegEnd);
                        objDbParams[2].DbType = DbType.String;
                        objDbParams[2].Value = p_strFieldValue;
                        objDbParams[3].DbType = DbType.String;
                        objDbParams[3].Value = p_strHjalririaID;
                    }
                }
                else
                {
                    if (p_strFieldValue == "" || p_strFieldValue == null)
                    {
                        // Category-only variant. b.category_name_vchr must equal the given name
                        // exactly; it is bound third, just before hjalririaid_chr.
                        strSQL = @"select a.order_id_chr,
       b.category_name_vchr,
       b.category_id_chr,
       a.patient_no_chr,
       a.inpatient_no_chr,
       a.order_no_vchr,
       a.patient_name_vchr,
       a.sex_chr,
       a.age_chr,
       a.check_date_dat,
       a.studyuid,
       a.pstatus_int,
       a.reportid,
       c.part_name_vchr
  from t_opr_pacs_booking_order  a,
       t_bse_pacs_check_category b,
       t_bse_pacs_check_part     c
 where b.category_id_chr = a.category_id_chr
   and c.part_id_chr = a.part_id_chr
   and a.check_date_dat between ? and ?
   and b.category_name_vchr = ?
   and a.pstatus_int > 0
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?
 order by a.check_date_dat desc";
                        objHRPSvr.CreateDatabaseParameter(4, ref objDbParams);
                        objDbParams[0].DbType = DbType.DateTime;
                        objDbParams[0].Value = DateTime.Parse(strRegBegin);
                        objDbParams[1].DbType = DbType.DateTime;
                        objDbParams[1].Value = DateTime.Parse(strRegEnd);
                        objDbParams[2].DbType = DbType.String;
                        objDbParams[2].Value = p_strCategoryName;
                        objDbParams[3].DbType = DbType.String;
                        objDbParams[3].Value = p_strHjalririaID;
                    }
                    else
                    {
                        strSQL = @"select a.order_id_chr,
       b.category_name_vchr,
       b.category_id_chr,
       a.patient_no_chr,
       a.inpatient_no_chr,
       a.order_no_vchr,
       a.patient_name_vchr,
       a.sex_chr,
       a.age_chr,
       a.check_date_dat,
       a.studyuid,
       a.pstatus_int,
       a.reportid,
       c.part_name_vchr
  from t_opr_pacs_booking_order  a,
       t_bse_pacs_check_category b,
       t_bse_pacs_check_part     c
 where b.category_id_chr = a.category_id_chr
   and c.part_id_chr = a.part_id_chr
   and a.check_date_dat between ? and ?
   and b.category_name_vchr = ?
   and a." + m_strGetSafeIdentifier(p_strQueryField) + @" = ?
   and a.pstatus_int > 0
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?
 order by a.check_date_dat desc";
                        // Five markers in text order: begin date, end date, category name, field
                        // value, hjalririaid_chr.
                        objHRPSvr.CreateDatabaseParameter(5, ref objDbParams);
                        objDbParams[0].DbType = DbType.DateTime;
                        objDbParams[0].Value = DateTime.Parse(strRegBegin);
                        objDbParams[1].DbType = DbType.DateTime;
                        objDbParams[1].Value = DateTime.Parse(strRegEnd);
                        objDbParams[2].DbType = DbType.String;
                        objDbParams[2].Value = p_strCategoryName;
                        objDbParams[3].DbType = DbType.String;
                        objDbParams[3].Value = p_strFieldValue;
                        objDbParams[4].DbType = DbType.String;
                        objDbParams[4].Value = p_strHjalririaID;
                    }
                }

                // All four branches arrive here with strSQL and objDbParams matching each other.
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches a booking by order id that also has exactly the given status. The query also
        /// requires pstatus_int &gt; 0, so a status of 0 or below always yields an empty table.
        /// </summary>
        public long m_lngGetBookingInfo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strOrderID,
            int p_status_int, out DataTable p_dtbBookingInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbBookingInfo = null;

            string strSQL =
                @"select a.order_id_chr,
       a.modify_dat,
       a.category_id_chr,
       a.part_id_chr,
       a.seq_order_int,
       a.patient_id_chr,
       a.patient_no_chr,
       a.dept_id_chr,
       a.check_date_dat,
       a.check_flag_int,
       a.remark_vchr,
       a.pstatus_int,
       a.app_order_id_chr,
       a.app_order_flag_int,
       a.order_no_vchr,
       a.operator_id_chr,
       a.dept_name_vchr,
       a.patient_name_vchr,
       a.doctor_id_chr,
       a.doctor_name_vchr,
       a.inpatient_no_chr,
       a.sex_chr,
       a.bedno_chr,
       a.age_chr,
       a.check_date_dat,
       b.category_name_vchr,
       a.reportid
  from t_opr_pacs_booking_order a, t_bse_pacs_check_category b
 where (b.category_id_chr = a.category_id_chr)
   and a.pstatus_int = ?
   and a.order_id_chr = ?
   and a.pstatus_int > 0
   and a.hjalririaid_chr = b.hjalririaid_chr
   and a.hjalririaid_chr = ?
 order by a.check_date_dat desc";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                // DbType is set explicitly: Int32 for the status, String for the ids. The values
                // follow marker order: status, order id, hjalririaid_chr.
                objDbParams[0].DbType = DbType.Int32;
                objDbParams[0].Value = p_status_int;
                objDbParams[1].DbType = DbType.String;
                objDbParams[1].Value = p_strOrderID;
                objDbParams[2].DbType = DbType.String;
                objDbParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBookingInfo,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists bookings within a date range, outer-joined to their image report. When
        /// p_bolIsCampare is true, rows with pstatus_int greater than p_intStatus are returned;
        /// otherwise only rows with exactly that status.
        /// </summary>
        public long m_mthGetBookingInfoByPStatus(System.Security.Principal.IPrincipal p_objPrincipal,
            bool p_bolIsCampare, int p_intStatus, DateTime p_dtBegin, DateTime p_dtEnd,
            string p_strHjalririaID, out DataTable p_dtbBooking)
        {
            p_dtbBooking = null;

            long lngRes = 0;

            // Both bounds become midnight text and are used twice below. They go in as strings for
            // to_date and are parsed back to DateTime for the second BETWEEN, so both range
            // filters get the same truncated dates.
            string strRegBegin = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");

            string strRegEnd = p_dtEnd.ToString("yyyy-MM-dd 00:00:00");

            string strSQL = "";
            if (p_bolIsCampare)
            {
                // The report's examineprompt and status arrive through the (+) outer join. A
                // booking with no report still appears, with those two columns null.
                strSQL =
                @"select a.order_id_chr,
       a.modify_dat,
       a.category_id_chr,
       a.part_id_chr,
       a.seq_order_int,
       a.patient_id_chr,
       a.patient_no_chr,
       a.dept_id_chr,
       a.check_date_dat,
       a.check_flag_int,
       a.remark_vchr,
       a.pstatus_int,
       a.app_order_id_chr,
       a.app_order_flag_int,
       a.order_no_vchr,
       a.operator_id_chr,
       a.dept_name_vchr,
       a.patient_name_vchr,
       a.doctor_id_chr,
       a.doctor_name_vchr,
       a.inpatient_no_chr,
       a.sex_chr,
       a.bedno_chr,
       a.age_chr,
       a.studyuid,
       a.exposal_times,
       a.machine_id,
       a.reportid,
       a.clinicdianose_vchr,
       a.hjalririaid_chr,
       a.execdeptid,
       scheprostepid_chr,
       a.part_vchr,
       c.examineprompt,
       c.status
  from t_opr_pacs_booking_order a, imagereport c
 where a.reportid = c.reportid(+)
   and (a.pstatus_int > ?)
   and check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and check_date_dat between ? and  ?
";
            }
            else
            {
                strSQL =
                    @"select a.order_id_chr,
       a.modify_dat,
       a.category_id_chr,
       a.part_id_chr,
       a.seq_order_int,
       a.patient_id_chr,
       a.patient_no_chr,
       a.dept_id_chr,
       a.check_date_dat,
       a.check_flag_int,
       a.remark_vchr,
       a.pstatus_int,
       a.app_order_id_chr,
       a.app_order_flag_int,
       a.order_no_vchr,
       a.operator_id_chr,
       a.dept_name_vchr,
       a.patient_name_vchr,
       a.doctor_id_chr,
       a.doctor_name_vchr,
       a.inpatient_no_chr,
       a.sex_chr,
       a.bedno_chr,
       a.age_chr,
       a.studyuid,
       a.exposal_times,
       a.machine_id,
       a.part_vchr,
       a.reportid,
       a.hjalririaid_chr,
       a.execdeptid,
       clinicdianose_vchr,
       scheprostepid_chr,
       c.examineprompt,
       c.status
  from t_opr_pacs_booking_order a, imagereport c
 where a.reportid = c.reportid(+)
   and (a.pstatus_int = ?)
   and check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and check_date_dat between ? and  ?
";
            }
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();

                // Without a hjalririaid_chr value there are 5 markers and no site filter. With
                // one, a sixth marker and its clause are added, so the clause and the sixth
                // parameter must stay paired.
                if (string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHRPSvr.CreateDatabaseParameter(5, ref objDbParams);
                    objDbParams[0].Value = p_intStatus;
                    objDbParams[1].Value = strRegBegin;
                    objDbParams[2].Value = strRegEnd;
                    objDbParams[3].Value = DateTime.Parse(strRegBegin);
                    objDbParams[4].Value = DateTime.Parse(strRegEnd);
                }
                else
                {
                    objHRPSvr.CreateDatabaseParameter(6, ref objDbParams);
                    objDbParams[0].Value = p_intStatus;
                    objDbParams[1].Value = strRegBegin;
                    objDbParams[2].Value = strRegEnd;
                    objDbParams[3].Value = DateTime.Parse(strRegBegin);
                    objDbParams[4].Value = DateTime.Parse(strRegEnd);
                    objDbParams[5].Value = p_strHjalririaID;
                    // The clause is appended after the array is built. Binding is positional and
                    // the new ? is last in both the text and the array, so the two still line up.
                    strSQL += " and a.hjalririaid_chr = ?";
                }
                // The method returns its initial lngRes of 0. The outcome shows only in
                // p_dtbBooking, which stays null when an exception is caught.
                objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Fetches one active booking by order id with its category and part names. Inner joins
        /// drop a booking whose category or part row is missing for that hjalririaid_chr value.
        /// </summary>
        public long m_lngGetBookingInfo(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strOrderID, out DataTable p_dtbBooking, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbBooking = null;

            string strSQL =
            @"select a.order_id_chr,
       a.modify_dat,
       a.category_id_chr,
       a.part_id_chr,
       a.seq_order_int,
       a.patient_id_chr,
       a.patient_no_chr,
       a.dept_id_chr,
       a.check_date_dat,
       a.check_flag_int,
       a.remark_vchr,
       a.pstatus_int,
       a.app_order_id_chr,
       a.app_order_flag_int,
       a.order_no_vchr,
       a.operator_id_chr,
       a.dept_name_vchr,
       a.patient_name_vchr,
       a.doctor_id_chr,
       a.doctor_name_vchr,
       a.inpatient_no_chr,
       a.sex_chr,
       a.bedno_chr,
       a.age_chr,
       a.studyuid,
       a.exposal_times,
       a.machine_id,
       a.reportid,
       b.category_name_vchr,
       c.part_name_vchr,
       a.reportid
  from t_opr_pacs_booking_order  a,
       t_bse_pacs_check_category b,
       t_bse_pacs_check_part     c
 where (a.order_id_chr = ?)
   and b.category_id_chr = a.category_id_chr
   and c.part_id_chr = a.part_id_chr
   and a.pstatus_int > 0
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?
 order by order_id_chr";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                // Order id binds first and hjalririaid_chr second, matching the markers.
                objDbParams[0].Value = p_strOrderID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists distinct pairs of category and machine_applytype_id. A category appears once per
        /// distinct apply type among its machines, and the inner join leaves out categories that
        /// have no machine.
        /// </summary>
        public long m_lngGetCheckType(System.Security.Principal.IPrincipal p_objPrincipal,
            out DataTable CheckType,string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            CheckType = null;
            string strSQL =
                    @"select distinct a.category_id_chr,
                a.category_name_vchr,
                a.order_no_name_vchr,
                b.machine_applytype_id
  from t_bse_pacs_check_category a, t_bse_pacs_machine b
 where a.category_id_chr = b.category_id_chr
   and a.hjalririaid_chr = b.hjalririaid_chr
   and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                // The table is handed out only after the query returns, so an exception leaves
                // CheckType null.
                CheckType = dt;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks a category id up by its exact name. The first row's value is trimmed and returned.
        /// </summary>
        public long m_lngGetCheckTypeIDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCategoryName,
            out string p_strCategoryID, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            p_strCategoryID = null;
            string strSQL = @"select t.category_id_chr from t_bse_pacs_check_category t where t.category_name_vchr = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strCategoryName;
                objDbParams[1].Value = p_strHjalririaID;
                objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                // With no matching row, Rows[0] throws; the catch logs it and p_strCategoryID
                // stays null. The method returns 0 in every case, so callers must test
                // p_strCategoryID.
                p_strCategoryID = dt.Rows[0][0].ToString().Trim();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Looks up the category name for an id within one hjalririaid_chr value and writes it into
        /// the caller's ref string.
        /// </summary>
        public long m_lngGetCategoryNameByCategoryId(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strCategoryId, ref string p_strCategoryName,string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            string strSQL = @"select t.category_id_chr, t.category_name_vchr from t_bse_pacs_check_category t where t.category_id_chr = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strCategoryId;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                // The name is written only when exactly one row matches. With zero or several rows
                // the caller's ref value is left untouched, so callers should preset it.
                if (dt != null && dt.Rows.Count == 1)
                    p_strCategoryName = dt.Rows[0][1].ToString().Trim();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns every part's id, name and category for one hjalririaid_chr value as a table.
        /// </summary>
        public long m_lngGetPartName(System.Security.Principal.IPrincipal p_objPrincipal,
            out DataTable PartName, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            PartName = null;
            string strSQL = @"select t.part_id, t.part_name_vchr, t.category_id from t_bse_pacs_check_part t where t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                PartName = dt;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the id of a part by name, searching both the apply part list and the PACS
        /// check-part table. When neither matches, it inserts a check-part row with the next id and
        /// returns that id.
        /// </summary>
        public long m_lngGetPartID(string p_strPartName, int p_intType, string p_strTotalType,
            out string p_strPartID, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            p_strPartID = string.Empty;
            // The UNION merges both sources into (partname, id, type) and removes duplicate rows.
            // The outer filter keeps types listed in p_strTotalType, which is spliced in through
            // m_strGetSafeInList, so it must be a plain comma list such as "44,42".
            string strSQL =
                    @"select t.id
  from (select a.partname as partname, to_char(a.partid) as id, to_char(a.typeid) as type
          from ar_apply_partlist a where a.hjalririaid_chr = ?
        union
        select b.part_name_vchr as partname,
               b.part_id_chr        as id,
               b.category_id_chr    as type
          from t_bse_pacs_check_part b where b.hjalririaid_chr = ?) t
 where t.partname = ? 
   and t.type in (" + m_strGetSafeInList(p_strTotalType) + ")";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                objDbParams[1].Value = p_strHjalririaID;
                objDbParams[2].Value = p_strPartName;
                objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                // A match from either table wins and the first row's id is returned. Nothing is
                // written on this path.
                if (dt != null && dt.Rows.Count > 0) //找到部位
                {
                    p_strPartID = dt.Rows[0][0].ToString();
                }
                else
                {
                    // Fallback: the new id is the largest stored part_id_chr for the site plus
                    // one.
                    strSQL =
                        @"select max(part_id_chr) from t_bse_pacs_check_part where hjalririaid_chr = ?";
                    // The three-element array is dropped before CreateDatabaseParameter builds the
                    // one-element array for this query.
                    objDbParams = null;
                    objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                    objDbParams[0].Value = p_strHjalririaID;
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                        objDbParams);
                    // An empty table or a null maximum both become "1000", so the first inserted
                    // part gets 1001. A stored maximum of "1005" gives 1006.
                    try
                    {
                        p_strPartID = dt.Rows[0][0].ToString();
                        if (p_strPartID.Trim().Length == 0)
                        {
                            p_strPartID = "1000";
                        }
                    }
                    catch
                    {
                        p_strPartID = "1000";
                    }
                    // Convert.ToInt32 requires the stored maximum to be numeric text. A
                    // non-numeric value throws here and is logged, leaving p_strPartID holding
                    // that text, with nothing inserted.
                    int z = Convert.ToInt32(p_strPartID) + 1;
                    p_strPartID = z.ToString();
                    strSQL =
                        @"insert into t_bse_pacs_check_part (part_id_chr, part_name_vchr, category_id_chr, hjalririaid_chr) values (?, ?, ?, ?)";
                    // The insert binds four markers: the new id as an integer, the part name,
                    // p_intType as category_id_chr, and the hjalririaid_chr value.
                    objHRPSvr.CreateDatabaseParameter(4, ref objDbParams);
                    objDbParams[0].Value = Convert.ToInt32(p_strPartID);
                    objDbParams[1].Value = p_strPartName;
                    objDbParams[2].Value = p_intType;
                    objDbParams[3].Value = p_strHjalririaID;
                    long offSet = 0;
                    // lngRes holds the code of the max query, not of this insert. On the match
                    // path it stays 0.
                    objHRPSvr.lngExecuteParameterSQL(strSQL, ref offSet, objDbParams);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns departments with category_int = 0 for one hjalririaid_chr value, ordered by
        /// deptorder_int. The (+) outer join keeps departments with no order row; their null sort
        /// values come last under Oracle's default ascending order.
        /// </summary>
        public long m_lngGetdeptdescData(System.Security.Principal.IPrincipal p_objPrincipal,
            out DataTable PartName, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            PartName = null;
            string strSQL =
                    @"select code_vchr, deptname_vchr, pycode_chr, wbcode_chr, t1.deptid_chr
  from t_bse_deptdesc t1, t_opr_pacs_deptorder t2
 where category_int = 0
   and t1.deptid_chr = t2.deptid_chr(+)
   and t1.hjalririaid_chr = t2.hjalririaid_chr(+)
   and t1.hjalririaid_chr = ?
 order by t2.deptorder_int";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                PartName = dt;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Finds the latest check number a patient already has in a category, or allocates a new
        /// one and sets p_blnIsNew. The patient is matched by in-patient number if one is given,
        /// else by patient card id, else by name, sex and age.
        /// </summary>
        public long m_lngGetCheckNoByNameSexAge(System.Security.Principal.IPrincipal p_objPrincipal,
            out string p_strCheckNo, string p_strPName, string p_strSex, string p_strAge,
            string p_strPATIENT_CarID_CHR, string p_strINPATIENT_NO_CHR,
            string p_strCategoryID, out bool p_blnIsNew, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strCheckNo = "";
            DataTable dt = null;
            p_blnIsNew = false;
            // age_chr is compared with its last character dropped, so a stored "35Y" compares as
            // "35" and p_strAge must be the bare number; Oracle treats a substr start of 0 like 1.
            // The outer query has no ORDER BY of its own and relies on the inline view's
            // newest-first ordering for row 0.
            string strSQL =
                @"select order_no_vchr
  from (select order_no_vchr, category_id_chr
          from t_opr_pacs_booking_order t
         where patient_name_vchr = ?
           and rtrim(sex_chr) = ?
           and pstatus_int > 0
           and rtrim(substr(rtrim(age_chr), 0, length(rtrim(age_chr)) - 1)) = ?
           and t.hjalririaid_chr = ?
         order by check_date_dat desc)
 where category_id_chr = ?";


            // Arguments are trimmed here, before the try. A null name, sex, age, card id,
            // in-patient number or category id therefore throws straight to the caller instead of
            // being logged.
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            IDataParameter[] objDbParams = null;
            objHRPSvr.CreateDatabaseParameter(5, ref objDbParams);
            objDbParams[0].Value = p_strPName.Trim();
            objDbParams[1].Value = p_strSex.Trim();
            objDbParams[2].Value = p_strAge.Trim();
            objDbParams[3].Value = p_strHjalririaID;
            objDbParams[4].Value = p_strCategoryID.Trim();

            //病历号不为空
            if (p_strPATIENT_CarID_CHR.Trim() != "")
            {
                // A non-empty card id replaces the name-sex-age query with a match on the trimmed
                // patient_no_chr. The parameter array is rebuilt with three markers: card id,
                // site, category.
                strSQL =
                    @"select order_no_vchr
  from (select order_no_vchr, category_id_chr
          from t_opr_pacs_booking_order t
         where rtrim(patient_no_chr) = ?
           and pstatus_int > 0
           and hjalririaid_chr = ?
         order by check_date_dat desc)
 where category_id_chr = ?";
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = p_strPATIENT_CarID_CHR.Trim();
                objDbParams[1].Value = p_strHjalririaID;
                objDbParams[2].Value = p_strCategoryID.Trim();
            }
            //住院号不为空
            if (p_strINPATIENT_NO_CHR.Trim() != "")
            {
                // This check comes after the card id and assigns strSQL last, so when both are
                // given, the in-patient number query is the one that runs.
                strSQL =
                    @"select order_no_vchr
  from (select order_no_vchr, category_id_chr
          from t_opr_pacs_booking_order t
         where rtrim(inpatient_no_chr) = ?
           and pstatus_int > 0
           and hjalririaid_chr = ?
         order by check_date_dat desc)
 where category_id_chr = ?";
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = p_strINPATIENT_NO_CHR.Trim();
                objDbParams[1].Value = p_strHjalririaID;
                objDbParams[2].Value = p_strCategoryID.Trim();
            }
            try
            {
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // An existing booking's number is reused for this patient and category, and
                    // p_blnIsNew stays false.
                    p_strCheckNo = dt.Rows[0][0].ToString().Trim();
                }
                else
                {
                    p_blnIsNew = true;
                    // No earlier booking: fetch the category counter through m_lngGetNewCheckNo,
                    // which also advances it, and add one. With a stored "41", that method returns
                    // "41" and writes "42", and this method hands out "42". Without a counter row
                    // it returns "1", writes nothing, and the result here is "2".
                    lngRes = m_lngGetNewCheckNo(p_strCategoryID, out p_strCheckNo, p_strHjalririaID);
                    // StrConv with VbStrConv.Narrow turns full-width digits into ordinary ones so
                    // Convert.ToInt32 can parse them. Locale id 0 means the default.
                    int intTemp = Convert.ToInt32(Microsoft.VisualBasic.Strings.StrConv(p_strCheckNo, Microsoft.VisualBasic.VbStrConv.Narrow, 0)) + 1;
                    p_strCheckNo = intTemp.ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads the per-category counter, keyed by "category" plus the trimmed category id (e.g.
        /// "category0001"). It returns the value as read and stores that value plus one.
        /// </summary>
        public long m_lngGetNewCheckNo(string p_strCategoryID, out string p_strCheckNo, string p_strHjalririaID)
        {
            p_strCheckNo = string.Empty;
            long lngRes = 0;
            // The counter is text in max_sequence_id_chr, one row per column name and site.
            string strSQL = @"select t.max_sequence_id_chr
  from t_aid_table_sequence_id t
 where t.col_name_vchr = ?
   and t.hjalririaid_chr = ?";
            DataTable dt = null;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = "category" + p_strCategoryID.Trim();
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // The value handed back is the one read, before the increment written below.
                    p_strCheckNo = dt.Rows[0][0].ToString();
                    strSQL = @"update t_aid_table_sequence_id a
   set a.max_sequence_id_chr = ?
 where a.col_name_vchr = ?
   and a.hjalririaid_chr = ?";
                    objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                    // The stored text is narrowed and parsed as Int64, so a counter of "99" is
                    // written back as "100". Non-numeric text throws and is logged; p_strCheckNo
                    // keeps the read value and nothing is updated.
                    objDbParams[0].Value = (Convert.ToInt64(Microsoft.VisualBasic.Strings.StrConv(p_strCheckNo, Microsoft.VisualBasic.VbStrConv.Narrow, 0)) + 1).ToString();
                    objDbParams[1].Value = "category" + p_strCategoryID.Trim();
                    objDbParams[2].Value = p_strHjalririaID;
                    long offset = 0;
                    lngRes = objHRPSvr.lngExecuteParameterSQL(strSQL, ref offset,
                        objDbParams);
                }
                else
                {
                    // Without a counter row the number starts at "1" and no row is created. Every
                    // call for that category keeps returning "1" until a row exists.
                    p_strCheckNo = "1";
                }

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns active employees (status_int = 1) linked to departments. The list can be limited
        /// to those with prescription rights and to one department.
        /// </summary>
        public long m_lngGetDoctorBYdeptData(System.Security.Principal.IPrincipal p_objPrincipal,
            out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            PartName = null;
            string strSQL =
                    @"select distinct e.empno_chr,
                e.lastname_vchr,
                e.pycode_chr,
                e.wbcode_vchr,
                e.empid_chr
  from t_bse_employee e, t_bse_deptemp d
 where e.status_int = 1
   and e.empid_chr(+) = d.empid_chr
   and e.hjalririaid_chr(+) = d.hjalririaid_chr
   and e.hjalririaid_chr = ?";
            // The prescription filter is a literal '1' with no marker. It can therefore be
            // appended before the parameter count is chosen.
            if (p_blnHasPrescriptionRight)
            {
                strSQL = strSQL + " and e.hasprescriptionright_chr = '1'";
            }
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                // A blank department id lists employees of every department. DISTINCT folds an
                // employee listed in several departments into one row per distinct set of selected
                // columns.
                if (p_strDeptID.Trim() != "")
                {
                    // Department ids are left-padded with zeros to seven characters, e.g. "12"
                    // becomes "0000012". Longer ids stay as they are.
                    p_strDeptID = p_strDeptID.PadLeft(7, '0');
                    string strAdd = " and d.deptid_chr=?";
                    strSQL = strSQL + strAdd;
                    // Marker order is hjalririaid_chr first, from the base text, then the appended
                    // department marker.
                    objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                    objDbParams[0].Value = p_strHjalririaID;
                    objDbParams[1].Value = p_strDeptID;
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                        objDbParams);
                }
                else
                {
                    objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                    objDbParams[0].Value = p_strHjalririaID;
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                        objDbParams);
                }
                PartName = dt;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Exact-name lookup of a check part's id. p_strPartID stays null when nothing matches or
        /// on error, and the method returns 0 in every case.
        /// </summary>
        public long m_lngGetPartIDByName(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strPartName, out string p_strPartID, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            p_strPartID = null;
            string strSQL = @"select part_id_chr from t_bse_pacs_check_part where part_name_vchr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strPartName;
                objDbParams[1].Value = p_strHjalririaID;
                objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strPartID = dt.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Existence check: returns 1 when a check-part row matches and -1 when none does. The
        /// first argument is bound against part_id_chr, not against the name column.
        /// </summary>
        public long m_lngQueryPart(System.Security.Principal.IPrincipal p_objPrincipal,
            string strPartName, string CategoryID, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            string strSQL =
                @"select t.part_id_chr, t.part_name_vchr, t.category_id_chr
  from t_bse_pacs_check_part t
 where t.part_id_chr = ?
   and t.category_id_chr = ?
   and t.hjalririaid_chr = ?";
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = strPartName;
                objDbParams[1].Value = CategoryID;
                objDbParams[2].Value = p_strHjalririaID;
                DataTable ds = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds,
                    objDbParams);
                // An exception before this point leaves lngRes at 0 or at the service's code, so
                // only 1 and -1 signal a completed check.
                if (ds.Rows.Count > 0)
                {
                    lngRes = 1;
                }
                else
                {
                    lngRes = -1;
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Same existence check as m_lngQueryPart, but matched by name. Stored name and category
        /// are trimmed in SQL and CategoryID also in C#; strPartName itself is bound untrimmed.
        /// </summary>
        public long m_lngQueryPartByPartName(System.Security.Principal.IPrincipal p_objPrincipal,
            string strPartName, string CategoryID, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            string strSQL =
                @"select t.part_id_chr, t.part_name_vchr, t.category_id_chr
  from t_bse_pacs_check_part t
 where trim(part_name_vchr) = ?
   and trim(category_id_chr) = ?
   and t.hjalririaid_chr = ?";
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = strPartName;
                objDbParams[1].Value = CategoryID.Trim();
                objDbParams[2].Value = p_strHjalririaID;
                DataTable ds = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds,
                    objDbParams);
                if (ds.Rows.Count > 0)
                    lngRes = 1;
                else
                    lngRes = -1;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Searches active bookings with optional filters and maps each row into a
        /// clsPacsBookingOrder. Each filter appends its SQL text while its value goes into lstParam
        /// in the same order, which keeps markers and values aligned.
        /// </summary>
        public long m_lngGetPASBookingOrderByCondition(System.Security.Principal.IPrincipal p_objPrincipal,
            string strFromDat, string strToDat, string strCheckpart,
            string strPatientName, string strCategory, string strCheckNo, string strdept, string strInpatientNo, string strEXAMINEPROMPT,
            out clsPacsBookingOrder[] p_objResultArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_objResultArr = null;

            // The image report and order e are outer joined, but machine d is an inner join.
            // Bookings whose machine_id has no machine row for the same hjalririaid_chr value are
            // therefore excluded. The DELETERID_CHR test keeps rows with no deleter, including
            // rows with no joined order at all.
            string strSQL =
                @"select a.order_id_chr,
       modify_dat,
       a.category_id_chr,
       part_id_chr,
       seq_order_int,
       patient_id_chr,
       patient_no_chr,
       dept_id_chr,
       check_date_dat,
       check_flag_int,
       a.remark_vchr,
       pstatus_int,
       app_order_id_chr,
       app_order_flag_int,
       order_no_vchr,
       operator_id_chr,
       dept_name_vchr,
       patient_name_vchr,
       doctor_id_chr,
       doctor_name_vchr,
       inpatient_no_chr,
       sex_chr,
       bedno_chr,
       age_chr,
       studyuid,
       exposal_times,
       machine_id,
       a.reportid,
       clinicdianose_vchr,
       part_vchr,
       scheprostepid_chr,
       techdoctor_id_chr,
       techdoctor_name_vchr,
       part_vchr,
       a.techdoctor_name_vchr,
       c.examineprompt,
       c.status
  from t_opr_pacs_booking_order a,
       imagereport              c,
       t_bse_pacs_machine       d,
       t_opr_bih_order          e
 where pstatus_int > 0
   and a.reportid = c.reportid(+)
   and a.hjalririaid_chr = e.orderid_chr(+)
   and (e.DELETERID_CHR = '' or e.DELETERID_CHR is null)
   and a.machine_id = d.machine_id_chr
   and a.hjalririaid_chr = d.hjalririaid_chr
   and a.hjalririaid_chr = c.hjalririaid_chr(+)
   and a.hjalririaid_chr = e.hjalririaid_chr(+)
   and a.hjalririaid_chr = ?";
            System.Collections.Generic.List<object> lstParam = new System.Collections.Generic.List<object>();
            // The hjalririaid_chr value goes in first because its ? is the last marker of the base
            // text and every filter marker follows it.
            lstParam.Add(p_strHjalririaID);
            DataTable ds = new DataTable();
            // The date filter applies only when both dates are given. Each date is used twice:
            // parsed to DateTime, and as text for to_date, so the text must have the shape
            // "YYYY-MM-DD HH:MM:SS".
            if (strFromDat != "" && strToDat != "")
            {
                strSQL += " and a.check_date_dat between ? and ?";
                lstParam.Add(DateTime.Parse(strFromDat));
                lstParam.Add(DateTime.Parse(strToDat));
                // The to_date pair repeats the same range as text, and both BETWEEN conditions
                // must hold.
                strSQL +=
                    " and a.check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                lstParam.Add(strFromDat);
                lstParam.Add(strToDat);

            }
            if (strCheckpart != "")
            {
                strSQL += " and a.part_vchr like ?";
                // LIKE values are wrapped in % on both sides, so "ab" matches any part text
                // containing "ab". A % or _ typed into the filter keeps its wildcard meaning.
                lstParam.Add("%" + strCheckpart + "%");
            }
            if (strPatientName != "")
            {
                strSQL += " and a.patient_name_vchr like ?";
                lstParam.Add("%" + strPatientName + "%");
            }
            if (strCategory != "")
            {
                // The category list is spliced in through m_strGetSafeInList and adds no marker,
                // so lstParam is not touched here.
                strSQL += " and d.machine_applytype_id in (" + m_strGetSafeInList(strCategory) + ")";
            }
            if (strCheckNo != "")
            {
                // Check number is an exact match, unlike the LIKE filters.
                strSQL += " and a.order_no_vchr = ?";
                lstParam.Add(strCheckNo);
            }
            if (strdept != "")
            {
                strSQL += " and a.dept_id_chr = ?";
                // Department id is matched exactly and untrimmed.
                lstParam.Add(strdept);
            }
            if (strInpatientNo != "")
            {
                strSQL += " and a.inpatient_no_chr like ?";
                lstParam.Add("%" + strInpatientNo + "%");
            }
            if (strEXAMINEPROMPT != "")
            {
                strSQL += " and c.examineprompt like ?";
                lstParam.Add("%" + strEXAMINEPROMPT + "%");
            }
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            // iCount sets both the array size and the copy loop, so the markers in strSQL must
            // equal lstParam.Count.
            int iCount = lstParam.Count;
            try
            {
                if (iCount > 0)
                {
                    IDataParameter[] paramArray = null;
                    objHRPSvr.CreateDatabaseParameter(iCount, ref paramArray);
                    for (int i = 0; i < iCount; i++)
                    {
                        paramArray[i].Value = lstParam[i];
                    }
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds, paramArray);
                }
                else
                {
                    lngRes = objHRPSvr.lngGetDataTableWithoutParameters(strSQL, ref ds);
                }
                // The array is sized to the full row count before mapping, so its length equals
                // the number of rows, including rows that get only partial mapping.
                if (lngRes > 0 && ds.Rows.Count > 0)
                {
                    p_objResultArr = new clsPacsBookingOrder[ds.Rows.Count];
                    clsPacsBookingOrder objPacsBookingOrder = null;
                    DataRow drRow = null;
                    int i = 0;
                    while (i < p_objResultArr.Length)
                    {
                        p_objResultArr[i] = new clsPacsBookingOrder();
                        objPacsBookingOrder = p_objResultArr[i];
                        drRow = ds.Rows[i];
                        // Columns are read by name, so the SELECT may be reordered but these names
                        // must stay.
                        objPacsBookingOrder.m_strORDER_ID_CHR = drRow["ORDER_ID_CHR"].ToString().Trim();
                        objPacsBookingOrder.m_strStatus = drRow["Status"].ToString().Trim();
                        // Rows whose report status is "3" keep only their order id and status.
                        // Every other field stays at its default, yet such rows still occupy a
                        // slot in the array.
                        if (objPacsBookingOrder.m_strStatus == "3") //过滤掉已签发的报告
                        {
                        }
                        else
                        {
                            // Dates become "yyyy-MM-dd HH:mm:ss" text, and a DBNull date becomes
                            // an empty string. The integer columns below fall back to 0 when
                            // DBNull.
                            if (drRow["MODIFY_DAT"] == System.DBNull.Value)
                            {
                                objPacsBookingOrder.m_strMODIFY_DAT = "";
                            }
                            else
                            {
                                objPacsBookingOrder.m_strMODIFY_DAT =
                                    Convert.ToDateTime(drRow["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            }
                            objPacsBookingOrder.m_strCATEGORY_ID_CHR = drRow["CATEGORY_ID_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strPART_ID_CHR = drRow["PART_ID_CHR"].ToString().Trim();
                            if (drRow["SEQ_ORDER_INT"] == DBNull.Value)
                            {
                                objPacsBookingOrder.m_intSEQ_ORDER_INT = 0;
                            }
                            else
                            {
                                objPacsBookingOrder.m_intSEQ_ORDER_INT =
                                    Convert.ToInt32(drRow["SEQ_ORDER_INT"].ToString().Trim());
                            }
                            objPacsBookingOrder.m_strPATIENT_ID_CHR = drRow["PATIENT_ID_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strPATIENT_NO_CHR = drRow["PATIENT_NO_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strDEPT_ID_CHR = drRow["DEPT_ID_CHR"].ToString().Trim();
                            if (drRow["CHECK_DATE_DAT"] == DBNull.Value)
                            {
                                objPacsBookingOrder.m_strCHECK_DATE_DAT = "";
                            }
                            else
                            {
                                objPacsBookingOrder.m_strCHECK_DATE_DAT =
                                    Convert.ToDateTime(drRow["CHECK_DATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                            }
                            if (drRow["CHECK_FLAG_INT"] == DBNull.Value)
                            {
                                objPacsBookingOrder.m_intCHECK_FLAG_INT = 0;
                            }
                            else
                            {
                                objPacsBookingOrder.m_intCHECK_FLAG_INT =
                                    Convert.ToInt32(drRow["CHECK_FLAG_INT"].ToString().Trim());
                            }
                            if (drRow["PSTATUS_INT"] == DBNull.Value)
                            {
                                objPacsBookingOrder.m_intPSTATUS_INT = 0;
                            }
                            else
                            {
                                objPacsBookingOrder.m_intPSTATUS_INT =
                                    Convert.ToInt32(drRow["PSTATUS_INT"].ToString().Trim());
                            }
                            objPacsBookingOrder.m_strREMARK_VCHR = drRow["REMARK_VCHR"].ToString().Trim();
                            objPacsBookingOrder.m_strAPP_ORDER_ID_CHR = drRow["APP_ORDER_ID_CHR"].ToString().Trim();
                            if (drRow["APP_ORDER_FLAG_INT"] == DBNull.Value)
                            {
                                objPacsBookingOrder.m_intAPP_ORDER_FLAG_INT = 0;
                            }
                            else
                            {
                                objPacsBookingOrder.m_intAPP_ORDER_FLAG_INT =
                                    Convert.ToInt32(drRow["APP_ORDER_FLAG_INT"].ToString().Trim());
                            }
                            objPacsBookingOrder.m_strORDER_NO_VCHR = drRow["ORDER_NO_VCHR"].ToString().Trim();
                            objPacsBookingOrder.m_strOPERATOR_ID_CHR = drRow["OPERATOR_ID_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strDEPT_NAME_VCHR = drRow["DEPT_NAME_VCHR"].ToString().Trim();
                            objPacsBookingOrder.m_strPATIENT_NAME_VCHR = drRow["PATIENT_NAME_VCHR"].ToString().Trim();
                            objPacsBookingOrder.m_strDOCTOR_ID_CHR = drRow["DOCTOR_ID_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strDOCTOR_NAME_VCHR = drRow["DOCTOR_NAME_VCHR"].ToString().Trim();
                            objPacsBookingOrder.m_strINPATIENT_NO_CHR = drRow["INPATIENT_NO_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strSEX_CHR = drRow["SEX_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strBEDNO_CHR = drRow["BEDNO_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strAGE_CHR = drRow["AGE_CHR"].ToString().Trim();
                            objPacsBookingOrder.m_strStudyUID = drRow["STUDYUID"].ToString().Trim();
                            objPacsBookingOrder.m_strCLINICDIANOSE_VCHR = drRow["CLINICDIANOSE_VCHR"].ToString().Trim();
                            if (drRow["EXPOSAL_TIMES"] == DBNull.Value)
                            {
                                objPacsBookingOrder.m_intEXPOSAL_TIMES = 0;
                            }
                            else
                            {
                                objPacsBookingOrder.m_intEXPOSAL_TIMES =
                                    Convert.ToInt32(drRow["EXPOSAL_TIMES"].ToString().Trim());
                            }
                            objPacsBookingOrder.m_strMACHINE_ID = drRow["MACHINE_ID"].ToString().Trim();
                            objPacsBookingOrder.m_strReportID = drRow["REPORTID"].ToString().Trim();
                            // m_strPartName takes the booking's part_vchr text.
                            // m_strResultReport_VCHR takes the report's examineprompt, which is
                            // empty when the outer join found no report.
                            objPacsBookingOrder.m_strPartName = drRow["PART_VCHR"].ToString().Trim();
                            objPacsBookingOrder.m_strResultReport_VCHR = drRow["EXAMINEPROMPT"].ToString().Trim();
                            objPacsBookingOrder.m_strTechDoctorName = drRow["techdoctor_name_vchr"].ToString().Trim();
                        }
                        ++i;
                    }
                }
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns one more than the number of active bookings with this check number: 1 when the
        /// number is unused, 3 when two bookings share it.
        /// </summary>
        public int m_lngGetMaxBookingOrderByCondition(string strCheckN0, string p_strHjalririaID)
        {
            string strSQL = @"select order_no_vchr
  from t_opr_pacs_booking_order
 where pstatus_int > 0
   and order_no_vchr = ?
   and hjalririaid_chr = ?";
            DataTable ds = new DataTable();
            long lngRes = 0;
            clsHRPTableService objHRPSvr = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                IDataParameter[] objDbParams = null;
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = strCheckN0;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds,
                    objDbParams);
                lngRes = ds.Rows.Count;
                return (int)lngRes + 1;
            }
            catch
            {
                // Any exception also yields 1. This catch does not log, and finally still disposes
                // the service.
                return 1;
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
        }

        /// <summary>
        /// Counts bookings of any status with the trimmed check number and returns the count as
        /// trimmed text in p_STRCount. The method returns 0 in every case, and p_STRCount stays
        /// null on error.
        /// </summary>
        public long m_lngCheckNo(System.Security.Principal.IPrincipal p_objPrincipal, string p_strCheckNo,
            out string p_STRCount, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable ds = null;
            p_STRCount = null;
            string strSQL = @"select count(order_no_vchr) as numb
  from t_opr_pacs_booking_order
 where order_no_vchr = ?
   and hjalririaid_chr = ?";

            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strCheckNo.Trim();
                objDbParams[1].Value = p_strHjalririaID;
                objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds, objDbParams);
                p_STRCount = ds.Rows[0]["numb"].ToString().Trim();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Shortcut for all categories: the null category id skips the category filter.
        /// </summary>
        public long m_lngGetMachinesInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngGetMachinesInfo(null, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// Lists machines ordered by orderbyid descending, filtered by category and hjalririaid_chr
        /// where those values are non-empty.
        /// </summary>
        public long m_lngGetMachinesInfo(string p_strCategoryID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            long lngRes = 0;
            p_dtbResult = null;
            string strFieldList = null;
            clsHRPTableService objHRPSvr = null;
            try
            {
                strFieldList =
                    @"select machine_id_chr,
       machine_name_vhar,
       machine_applytype_id,
       category_id_chr,
       short_name_chr,
       machine_applytype_id,
       orderbyid,
       ae_title_chr
  from t_bse_pacs_machine a";
                List<string> lstParam = new System.Collections.Generic.List<string>();
                // With both values: "where category = ? and hjalririaid_chr = ?", two parameters.
                // Category only gives one parameter, and hjalririaid_chr only gives "where
                // hjalririaid_chr = ?". Neither gives no WHERE and uses the unparameterised call
                // below.
                if (!string.IsNullOrEmpty(p_strCategoryID))
                {
                    strFieldList += " where a.category_id_chr = ?";
                    lstParam.Add(p_strCategoryID);
                    if (!string.IsNullOrEmpty(p_strHjalririaID))
                    {
                        strFieldList += " and a.hjalririaid_chr = ?";
                        lstParam.Add(p_strHjalririaID);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(p_strHjalririaID))
                    {
                        strFieldList += " where a.hjalririaid_chr = ?";
                        lstParam.Add(p_strHjalririaID);
                    }
                }
                // ORDER BY goes last, after whichever WHERE clause was built.
                strFieldList += "  order  by orderbyid desc";
                objHRPSvr = new clsHRPTableService();
                if (lstParam.Count > 0)
                {
                    IDataParameter[] objDbParams = null;
                    objHRPSvr.CreateDatabaseParameter(lstParam.Count, ref objDbParams);
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objDbParams[i].Value = lstParam[i];
                    }
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strFieldList, ref p_dtbResult,
                        objDbParams);
                }
                else
                {
                    lngRes = objHRPSvr.lngGetDataTableWithoutParameters(strFieldList, ref p_dtbResult);
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, true);
            }
            finally
            {
                p_strCategoryID = null;
                p_strHjalririaID = null;
                strFieldList = null;
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                }
                objHRPSvr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Resolves the category name to an id first. An unknown name gives "", which
        /// m_lngGetMachinesInfo treats as no category filter, so every machine for the
        /// hjalririaid_chr value comes back.
        /// </summary>
        public long m_lngGetMachinesInfoByCategoryName(string p_strCategoryName, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            string strCategoryID = m_strGetCategoryID(p_strCategoryName, p_strHjalririaID);
            return m_lngGetMachinesInfo(strCategoryID, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// Returns the id of the first category whose name equals the trimmed argument, or "" when
        /// none matches or the query throws.
        /// </summary>
        public string m_strGetCategoryID(string strCategoryName, string p_strHjalririaID)
        {
            string strSQL = @"select category_id_chr, category_name_vchr
  from t_bse_pacs_check_category
 where category_name_vchr = ?
   and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                // A null name throws on Trim inside the try; that is logged and "" is returned.
                objDbParams[0].Value = strCategoryName.Trim();
                objDbParams[1].Value = p_strHjalririaID;
                DataTable ds = new DataTable();
                long lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds,
                    objDbParams);
                // A result code of 0 is accepted here as well as positive codes.
                if (lngRes >= 0 && ds.Rows.Count > 0)
                {
                    return ds.Rows[0]["CATEGORY_ID_CHR"].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                return "";
            }
            finally
            {
                objHRPSvr.Dispose();
            }
        }

        /// <summary>
        /// Counts bookings on one machine in a date range whose status is greater than p_status
        /// (p_bolIsCampare true) or equal to it.
        /// </summary>
        public long m_lngGetCounterBycheckTypeAndTime(System.Security.Principal.IPrincipal p_objPrincipal, bool p_bolIsCampare,
            int p_status, string strBeginDate, string strEndDate,
            string p_strCategoryID, out int Count, string p_strHjalririaID)
        {
            long lngRes = 0;
            Count = 0;
            string strSQL = null;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            if (p_bolIsCampare)
            {
                // Two date filters apply, the DateTime pair and the to_date text pair, and a row
                // must satisfy both.
                strSQL =
                @"select count(order_id_chr)
  from t_opr_pacs_booking_order
 where check_date_dat between ? and ?
   and machine_id = ?
   and pstatus_int > ?
   and check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and hjalririaid_chr = ?";
            }
            else
            {
                strSQL =
                @"select count(order_id_chr)
  from t_opr_pacs_booking_order
 where check_date_dat between ? and ?
   and machine_id = ?
   and pstatus_int = ?
   and check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and hjalririaid_chr = ?";
            }
            DataTable dt = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                // Seven markers, in order: begin and end as DateTime, p_strCategoryID for
                // machine_id, the status, begin and end again as text for to_date, and
                // hjalririaid_chr. Both date strings must parse with DateTime.Parse and also fit
                // 'yyyy-mm-dd hh24:mi:ss'.
                objHRPSvr.CreateDatabaseParameter(7, ref objDbParams);
                objDbParams[0].Value = DateTime.Parse(strBeginDate);
                objDbParams[1].Value = DateTime.Parse(strEndDate);
                objDbParams[2].Value = p_strCategoryID;
                objDbParams[3].Value = p_status;
                objDbParams[4].Value = strBeginDate;
                objDbParams[5].Value = strEndDate;
                objDbParams[6].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                if (lngRes > 0)
                {
                    // The count is read by the column name "count(order_id_chr)", so the SELECT
                    // must keep that exact expression with no alias.
                    Count = Convert.ToInt32(dt.Rows[0]["count(order_id_chr)"].ToString());
                }
            }
            catch (Exception objEx)
            {
                string strMsg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Runs the caller's complete SQL text without parameters and returns the table. The result
        /// is 0 whether or not rows came back, and -1 only when an exception is caught.
        /// </summary>
        public long m_lngReportQuery(System.Security.Principal.IPrincipal p_objPrincipal, string strSQL,
            out DataTable dtResult)
        {
            long lngRes = 0;
            DataTable dt = null;
            dtResult = null;
            try
            {
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                objHRPSvr.lngGetDataTableWithoutParameters(strSQL, ref dt);
                objHRPSvr.Dispose();
                dtResult = dt;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
            }
            return lngRes;
        }

        /// <summary>
        /// Lists wait-list entries with status_int = 0 whose apply_dat lies between two dates, for
        /// one hjalririaid_chr value.
        /// </summary>
        public long m_mthGetWaitList(System.Security.Principal.IPrincipal p_objPrincipal, string strBeging, string strEnd, out DataTable dt
            , string p_strHjalririaID)
        {
            dt = new DataTable();
            long lngRes = 0;
            string strSQL =
                    @"select t.listid_chr,
       t.applyid_chr,
       t.checktype_chr,
       t.patient_id_chr,
       t.patient_no_chr,
       t.inpatient_no_chr,
       t.patient_name_vchr,
       t.sex_chr,
       t.age_chr,
       t.apply_dat,
       t.deptid_chr,
       t.deptname_chr,
       t.doctorid_chr,
       t.doctorname_vchr,
       t.is_inpatient_int,
       t.diagnose_vchr,
       t.emergency_int,
       t.status_int
  from t_opr_pacs_waitlist t
 where apply_dat between ? and ?
   and status_int = 0
   and hjalririaid_chr = ?";
            IDataParameter[] objDbParams = null;
            clsHRPTableService objHRPSvr = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].DbType = DbType.DateTime;
                // Both bounds are parsed inside the try. Unparseable text is logged, and the
                // caller receives the empty table created above with a result of 0.
                objDbParams[0].Value = DateTime.Parse(strBeging);
                objDbParams[1].DbType = DbType.DateTime;
                objDbParams[1].Value = DateTime.Parse(strEnd);
                objDbParams[2].DbType = DbType.String;
                objDbParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }
        #region 检查细节相关

        /// <summary>
        /// 获取唯一标志
        /// </summary>
        public long m_lngGetScheprostepId(bool m_bolDciom, out string p_strScheprostepId)
        {
            // Takes the next value of the Oracle sequence seq_scheprostepid. Each call consumes a
            // value whether or not the caller uses it.
            string strSQL = "select seq_scheprostepid.nextval from dual";
            long lngRes = 0;
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            if (m_bolDciom)
            {
                // With the flag set, m_bytSetOtherDSN = 1 is applied before the query, so the
                // sequence is read under that setting; otherwise the service's default applies.
                objHRPSvr.m_bytSetOtherDSN = 1;
            }
            p_strScheprostepId = string.Empty;
            try
            {
                DataTable dt = null;
                // A sequence read needs no parameters, so the unparameterised call is used.
                lngRes = objHRPSvr.lngGetDataTableWithoutParameters(strSQL, ref dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strScheprostepId = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 获取唯一标志
        /// </summary>
        public long m_lngGetScheprostepId(out string p_strScheprostepId)
        {
            // Same as the overload above with setting 1 always applied. Here the service is
            // created inside the try.
            string strSQL = "select seq_scheprostepid.nextval from dual";
            long lngRes = 0;
            clsHRPTableService objHRPSvr = null;
            p_strScheprostepId = string.Empty;
            try
            {
                DataTable dt = null;
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.m_bytSetOtherDSN = 1;
                lngRes = objHRPSvr.lngGetDataTableWithoutParameters(strSQL, ref dt);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strScheprostepId = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 获取唯一标志
        /// </summary>
        public long m_lngGetScheprostepIdByPatientNo(string p_strPatientNo, out string p_strScheprostepId, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strScheprostepId = "";
            // Looks up a workitem's scheprostepid by matching the patient number against
            // patientid, under DSN setting 1. The first returned row wins when several match.
            string strSQL = @"select t.scheprostepid from workitem t where t.patientid = ? and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.m_bytSetOtherDSN = 1;
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strPatientNo;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    p_strScheprostepId = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        #endregion

        /// <summary>
        /// Loads applications in an apply-date range with their attachment relation and any linked
        /// booking number. It sorts them newest first in memory and converts them with
        /// m_mthGetRecord.
        /// </summary>
        public long m_lngGetApplyInfo_pn(DateTime fromDate, DateTime toDate, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs)
        {
            long lngRes = 0;
            DataTable dt = null;
            rs = null;
            string strSQL = string.Empty;

            // paytypeid_chr is selected as an empty literal, which Oracle returns as null, so
            // m_mthGetRecord finds the column it reads.
            strSQL =
                @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       a.patientid_chr,
       a.pepatientid_chr,
       b.attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1,
       c.order_no_vchr,
       '' paytypeid_chr
--a.paytypeid_chr
  from ar_common_apply          a,
       t_opr_attachrelation     b,
       t_opr_pacs_booking_order c,
       t_bse_deptdesc           g
 where c.app_order_id_chr(+) = to_char(a.applyid)
   and a.execdeptid = g.deptid_chr(+)
   and b.attachid_vchr = to_char(a.applyid)
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and c.hjalririaid_chr(+) = a.hjalririaid_chr
   and a.hjalririaid_chr = g.hjalririaid_chr(+)
   and b.hjalririaid_chr = a.hjalririaid_chr
   and a.hjalririaid_chr = ?
   and (a.execdeptid is null or exists (select 1
           from t_bse_deptdesc g
          where a.execdeptid = g.deptid_chr
            and g.hjalririaid_chr = ?))";
            // The service is created before the try and disposed in finally.
            clsHRPTableService objHRPSvr = new clsHRPTableService();

            try
            {
                IDataParameter[] objDbParams = null;
                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHRPSvr.CreateDatabaseParameter(4, ref objDbParams);
                    // The end bound is formatted with 23:59:59, so a range from one day to the
                    // same day spans all of it, 00:00:00 to 23:59:59.
                    objDbParams[0].Value = fromDate.ToString("yyyy-MM-dd 00:00:00");
                    objDbParams[1].Value = toDate.ToString("yyyy-MM-dd 23:59:59");
                    objDbParams[2].Value = p_strHjalririaID;
                    objDbParams[3].Value = p_strHjalririaID;
                }
                else
                {
                    objHRPSvr.CreateDatabaseParameter(4, ref objDbParams);
                    objDbParams[0].Value = fromDate.ToString("yyyy-MM-dd 00:00:00");
                    objDbParams[1].Value = toDate.ToString("yyyy-MM-dd 23:59:59");
                    objDbParams[2].Value = fromDate;
                    objDbParams[3].Value = toDate;
                }
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // DefaultView with Sort and ToTable yields a new table ordered by applydate
                    // descending; the SQL itself has no ORDER BY.
                    DataView myView = dt.DefaultView;
                    myView.Sort = "applydate desc";
                    dt = myView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
            }
            // Rows are converted only when present, so rs stays null for an empty result.
            if (dt.Rows.Count > 0)
            {
                m_mthGetRecord(out rs, dt);
            }
            return lngRes;
        }

        /// <summary>
        /// Same shape as m_lngGetApplyInfo_pn, but limited to applications that are submitted, not
        /// deleted, have status_int other than 2 and sysfrom_int other than 7. It also adds a pay
        /// type chosen by the attachment's source system.
        /// </summary>
        public long m_lngGetApplyInfo(DateTime fromDate, DateTime toDate, string typeID,
            string p_strHjalririaID, out clsApplyRecord[] rs)
        {
            long lngRes = 0;
            DataTable dt = null;
            rs = null;
            string strSQL = string.Empty;
            if (typeID != null && typeID != string.Empty)
            {
                // A given typeID list is spliced into the IN clause; otherwise a fixed type list
                // is used. The CASE takes the pay type from the outpatient recipe when sysfrom_int
                // is 1, from the patient when it is 2, and yields null otherwise.
                strSQL =
                @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       a.patientid_chr,a.pepatientid_chr,
       b.attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1,
       c.order_no_vchr,
       case
         when b.sysfrom_int = 1 then
          f.paytypeid_chr
         when b.sysfrom_int = 2 then
          d.paytypeid_chr
       end as paytypeid_chr
  from ar_common_apply          a,
       t_opr_attachrelation     b,
       t_opr_pacs_booking_order c,
       t_bse_patient            d,
       t_bse_patientcard        e,
       t_opr_outpatientrecipe   f,
       t_bse_deptdesc           g
 where --a.applyid = c.app_order_id_chr(+)
      c.app_order_id_chr(+) = to_char(a.applyid)
   --and a.applyid = b.attachid_vchr
   and b.attachid_vchr = to_char(a.applyid)
   and a.execdeptid = g.deptid_chr(+)
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.typeid in (" + m_strGetSafeInList(typeID) + @")
   and a.submitted = 1
   and a.status_int <> 2
   and b.sysfrom_int <> 7
   and a.deleted <> 1
   and a.cardno = e.patientcardid_chr
   and d.patientid_chr = e.patientid_chr
   and b.sourceitemid_vchr = f.outpatrecipeid_chr(+)
   and a.applydate between ? and ?
";

            }
            else
            {
                strSQL =
               @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       a.patientid_chr,a.pepatientid_chr,
       b.attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1,
       c.order_no_vchr,
       case
         when b.sysfrom_int = 1 then
          f.paytypeid_chr
         when b.sysfrom_int = 2 then
          d.paytypeid_chr
       end as paytypeid_chr
  from ar_common_apply          a,
       t_opr_attachrelation     b,
       t_opr_pacs_booking_order c,
       t_bse_patient            d,
       t_bse_patientcard        e,
       t_opr_outpatientrecipe   f,
       t_bse_deptdesc           g
 where c.app_order_id_chr(+) = to_char(a.applyid)
   and a.execdeptid = g.deptid_chr(+)
   and b.attachid_vchr = to_char(a.applyid)
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.typeid in (39, 1, 5, 6, 43)
   and a.submitted = 1
   and a.status_int <> 2
   and b.sysfrom_int <> 7
   and a.deleted <> 1
   and a.cardno = e.patientcardid_chr
   and d.patientid_chr = e.patientid_chr
   and b.sourceitemid_vchr = f.outpatrecipeid_chr(+)
   and a.applydate between ? and ?";

            }
            // The site clause adds two markers. That is why six parameters are created below when
            // a hjalririaid_chr value is given and four otherwise.
            if (!string.IsNullOrEmpty(p_strHjalririaID))
            {
                strSQL = strSQL + @"   and c.hjalririaid_chr(+) = a.hjalririaid_chr
   and a.hjalririaid_chr = g.hjalririaid_chr(+)
   and b.hjalririaid_chr = a.hjalririaid_chr
   and a.hjalririaid_chr = e.hjalririaid_chr
   and d.hjalririaid_chr = e.hjalririaid_chr
   and b.hjalririaid_chr = f.hjalririaid_chr(+)
   and a.hjalririaid_chr = ?
   and (a.execdeptid is null or exists (select 1
           from t_bse_deptdesc g
          where a.execdeptid = g.deptid_chr
            and g.hjalririaid_chr = ?))";
            }

            clsHRPTableService objHRPSvr = new clsHRPTableService();

            try
            {
                IDataParameter[] objDbParams = null;
                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHRPSvr.CreateDatabaseParameter(6, ref objDbParams);
                    // Markers 0 and 1 are text for to_date; 2 and 3 carry the same range as
                    // DateTime values. The DateTime values keep the caller's times, while the text
                    // bounds use 00:00:00 and 23:59:59.
                    objDbParams[0].Value = fromDate.ToString("yyyy-MM-dd 00:00:00");
                    objDbParams[1].Value = toDate.ToString("yyyy-MM-dd 23:59:59");
                    objDbParams[2].Value = fromDate;
                    objDbParams[3].Value = toDate;
                    objDbParams[4].Value = p_strHjalririaID;
                    objDbParams[5].Value = p_strHjalririaID;
                }
                else
                {
                    objHRPSvr.CreateDatabaseParameter(4, ref objDbParams);
                    objDbParams[0].Value = fromDate.ToString("yyyy-MM-dd 00:00:00");
                    objDbParams[1].Value = toDate.ToString("yyyy-MM-dd 23:59:59");
                    objDbParams[2].Value = fromDate;
                    objDbParams[3].Value = toDate;
                }
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataView myView = dt.DefaultView;
                    myView.Sort = "applydate desc";
                    dt = myView.ToTable();
                }
            }
            catch (Exception objEx)
            {
                string strMSG = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            { objHRPSvr.Dispose(); }
            if (dt.Rows.Count > 0)
            {
                m_mthGetRecord(out rs, dt);
            }
            return lngRes;
        }

        /// <summary>
        /// Searches applications by an apply-date text range plus optional fragments of in-patient
        /// number, name and card id. Results are sorted by apply date descending and converted with
        /// m_mthGetRecord.
        /// </summary>
        public long m_lngGetApplyInfo(string p_strStartDate, string p_strEndDate, string p_strCardID, string p_strName,
            string p_strInPatientID, string typeID, string p_strHjalririaID, out clsApplyRecord[] rs)
        {
            long lngRes = 0;
            DataTable dt = null;
            // The two date markers come first. p_strStartDate and p_strEndDate must be text in the
            // shape to_date expects; Oracle format models ignore case, so MM here still means
            // month.
            string strSQL =
                @"select a.applyid,
       a.reportid,
       a.deposit,
       a.balance,
       a.applydate,
       a.checkno,
       a.clinicno,
       a.bihno,
       a.name,
       a.sex,
       a.age,
       a.department,
       a.area,
       a.bedno,
       a.tel,
       a.address,
       a.summary,
       a.diagnose,
       a.diagnoseaim,
       a.diagnosepart,
       a.doctorname,
       a.doctorno,
       a.finishdate,
       a.chargedetail,
       a.extrano,
       a.cardno,
       a.deleted,
       a.whodeletes,
       a.deleteddate,
       a.applytitle,
       a.typeid,
       a.submitted,
       a.chargestatus_int,
       a.deptid_chr,
       a.areaid_chr,
       a.doctorid_chr,
       a.status_int,
       a.hjalririaid_chr,
       a.execdeptid,
       a.patientid_chr,a.pepatientid_chr,
       b.attarelaid_chr,
       b.sysfrom_int,
       b.attachtype_int,
       b.sourceitemid_vchr,
       b.attachid_vchr,
       b.urgency_int,
       b.status_int as status_int1,
       c.order_no_vchr,
       case
         when b.sysfrom_int = 1 then
          f.paytypeid_chr
         when b.sysfrom_int = 2 then
          d.paytypeid_chr
       end as paytypeid_chr
  from ar_common_apply          a,
       t_opr_attachrelation     b,
       t_opr_pacs_booking_order c,
       t_bse_patient            d,
       t_bse_patientcard        e,
       t_opr_outpatientrecipe   f,
       t_bse_deptdesc           g
 where --a.applyid = c.app_order_id_chr(+)
       c.app_order_id_chr(+) = to_char(a.applyid)
  and a.execdeptid=g.deptid_chr(+)
   --and a.applyid = b.attachid_vchr
   and b.attachid_vchr = to_char(a.applyid)
   and a.deleted <> 1
   and a.submitted = 1
   and a.status_int <> 2
   and a.cardno = e.patientcardid_chr
   and d.patientid_chr = e.patientid_chr
   and b.sourceitemid_vchr = f.outpatrecipeid_chr(+)
   and a.applydate between
       to_date(?, 'yyyy-MM-dd hh24:mi:ss') and
       to_date(?, 'yyyy-MM-dd hh24:mi:ss')";
            // lstParam collects values for the optional markers only. The two dates are placed
            // ahead of them when the array is built.
            List<string> lstParam = new List<string>();
            if (typeID != null && typeID != "")
            {
                // The [TYPE] token is replaced by the filtered list, adding no marker.
                string strType = " and (a.typeid in ([TYPE]) )";
                strType = strType.Replace("[TYPE]", m_strGetSafeInList(typeID));
                strSQL += strType;
            }
            if (!string.IsNullOrEmpty(p_strInPatientID))
            {
                // Each optional filter appends its marker and its %-wrapped value together; name
                // "ab" binds "%ab%". The order bihno, name, cardno must stay the same in text and
                // list.
                strSQL += " and a.bihno like ?";
                p_strInPatientID = "%" + p_strInPatientID + "%";
                lstParam.Add(p_strInPatientID);
            }
            if (!string.IsNullOrEmpty(p_strName))
            {
                strSQL += " and a.name like ? ";
                p_strName = "%" + p_strName + "%";
                lstParam.Add(p_strName);
            }
            if (!string.IsNullOrEmpty(p_strCardID))
            {
                strSQL += " and a.cardno like ?";
                p_strCardID = "%" + p_strCardID + "%";
                lstParam.Add(p_strCardID);
            }
            if (!string.IsNullOrEmpty(p_strHjalririaID))
            {
                strSQL += @"and c.hjalririaid_chr(+) = a.hjalririaid_chr
   and b.hjalririaid_chr = a.hjalririaid_chr
   and a.hjalririaid_chr = g.hjalririaid_chr(+)
   and a.hjalririaid_chr = e.hjalririaid_chr
   and d.hjalririaid_chr = e.hjalririaid_chr
   and b.hjalririaid_chr = f.hjalririaid_chr(+)
   and a.hjalririaid_chr = ?
   and (a.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc g
          where a.execdeptid = g.deptid_chr
            and g.hjalririaid_chr = ?))";
                // hjalririaid_chr is bound twice: once for the applications and once for the
                // department subquery.
                lstParam.Add(p_strHjalririaID);
                lstParam.Add(p_strHjalririaID);
            }
            // The SQL orders by applyid; the in-memory sort below then reorders by applydate
            // descending.
            strSQL += " order by a.applyid";
            try
            {
                clsHRPTableService objHRPSvr = new clsHRPTableService();
                IDataParameter[] objDbParams = null;
                if (lstParam.Count > 0)
                {
                    // The array holds 2 slots plus the optional values, and the loop shifts each
                    // optional value by two. With a name and a card id it holds [start, end,
                    // "%name%", "%card%"].
                    objHRPSvr.CreateDatabaseParameter(2 + lstParam.Count, ref objDbParams);
                    objDbParams[0].Value = p_strStartDate;
                    objDbParams[1].Value = p_strEndDate;
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objDbParams[i + 2].Value = lstParam[i];
                    }
                }
                else
                {
                    objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                    objDbParams[0].Value = p_strStartDate;
                    objDbParams[1].Value = p_strEndDate;
                }
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    DataView myView = dt.DefaultView;
                    myView.Sort = "applydate desc";
                    dt = myView.ToTable();
                }
                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (Exception objEx)
            {
                string strMSG = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            // rs is assigned only here, after the try, and stays null for an empty result.
            rs = null;
            if (dt.Rows.Count > 0)
            {
                m_mthGetRecord(out rs, dt);
            }
            return lngRes;
        }

        /// <summary>
        /// 解析查询出来的DATATABLE
        /// </summary>
        private void m_mthGetRecord(out clsApplyRecord[] rs, DataTable dtbBooking)
        {
            // strTemp remembers the previous ApplyID. Consecutive rows for the same application,
            // which the attachment join can produce, collapse into the first one; rows with the
            // same id that are not adjacent are each kept.
            List<clsApplyRecord> lstValue = new List<clsApplyRecord>();
            string strTemp = string.Empty;
            foreach (DataRow dr in dtbBooking.Rows)
            {
                clsApplyRecord value = new clsApplyRecord();
                value.m_strApplyID = dr["ApplyID"].ToString();
                if (value.m_strApplyID == strTemp)
                {
                    continue;
                }
                strTemp = value.m_strApplyID;
                value.m_strDeposit = dr["DEPOSIT"].ToString();
                value.m_strBalance = dr["BALANCE"].ToString();
                value.m_strCheckNO = dr["CHECKNO"].ToString();
                value.m_strClinicNO = dr["CLINICNO"].ToString();
                value.m_strBIHNO = dr["BIHNO"].ToString();
                value.m_strName = dr["NAME"].ToString();
                value.m_strSex = dr["SEX"].ToString();
                value.m_strAge = dr["AGE"].ToString();
                value.m_strArea = dr["AREA"].ToString();
                value.m_strBedNO = dr["BEDNO"].ToString();
                value.m_strTel = dr["TEL"].ToString();
                value.m_strAddress = dr["ADDRESS"].ToString();
                value.m_strSummary = dr["SUMMARY"].ToString();
                value.m_strDiagnose = dr["DIAGNOSE"].ToString();
                value.m_strDoctorName = dr["DOCTORNAME"].ToString();
                value.m_strDoctorNO = dr["DOCTORNO"].ToString();
                value.m_strExtraNO = dr["EXTRANO"].ToString();
                value.m_strCardNO = dr["CARDNO"].ToString();
                value.m_strDepartment = dr["DEPARTMENT"].ToString();
                value.m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                if (dr["FINISHDATE"] != System.DBNull.Value)
                {
                    value.m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                }
                value.m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                // Prefixing "0" turns an empty column into 0 and leaves digits intact: "" gives 0,
                // "1" becomes "01" and gives 1.
                value.m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                value.m_strApplyTitle = dr["ApplyTitle"].ToString();
                value.m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                value.m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                value.m_strTypeID = dr["TypeID"].ToString();
                value.m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                value.m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                value.m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                value.m_strUrgent = dr["URGENCY_INT"].ToString();
                value.m_strStatus_int1 = dr["status_int1"].ToString();
                if (string.IsNullOrEmpty(value.m_strCheckNO))
                {
                    // When the application has no check number, the joined booking's order number
                    // takes its place.
                    value.m_strCheckNO = dr["ORDER_NO_VCHR"].ToString();
                }
                // TryParse writes 0 on failure, so an empty sysfrom_int leaves m_intSysFrom at 0.
                // This line reads m_objAttachRelation, which must already exist on a new
                // clsApplyRecord.
                int.TryParse(dr["sysfrom_int"].ToString(), out value.m_objAttachRelation.m_intSysFrom);
                // A DBNull pay type leaves m_strPatientPayType at its default.
                if (dr["paytypeid_chr"] != System.DBNull.Value)
                {
                    value.m_strPatientPayType = dr["paytypeid_chr"].ToString();
                }
                value.m_strOrderdID = dr["sourceitemid_vchr"].ToString().Trim();
                value.m_strHjalririaid_chr = dr["hjalririaid_chr"].ToString().Trim();
                value.m_strExcuteDeptID = dr["execdeptid"].ToString().Trim();
                value.m_strPatientID = dr["patientid_chr"].ToString().Trim();
                value.m_strPEPATIENTID = dr["pepatientid_chr"].ToString().Trim();
                lstValue.Add(value);
            }
            // The array keeps the order of the table passed in, minus collapsed duplicates.
            rs = lstValue.ToArray();
        }

        /// <summary>
        /// Lists applications with their booking number and the patient's pay type. Filters are
        /// optional type ids and fragments of in-patient number, patient name and card id.
        /// </summary>
        public long m_lngGetBookingInfo(string p_strCardID, string p_strName, string p_strInPatientID, string typeID,
            out DataTable p_dtbBooking, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbBooking = null;
            // The use_hash text is an Oracle optimizer hint inside a comment. The join to c
            // carries no (+), so only applications with a booking whose patient row exists are
            // returned.
            string strSQL =
                "select /*+ use_hash(a,b)*/\r\n a.applyid, a.checkno, b.order_no_vchr, c.paytypeid_chr\r\n  from ar_common_apply a, t_opr_pacs_booking_order b, t_bse_patient c\r\n where a.applyid = b.app_order_id_chr(+)\r\n   and (a.deleted <> 1)\r\n   and b.patient_id_chr = c.patientid_chr\r\n   and a.hjalririaid_chr = b.hjalririaid_chr(+)\r\n   and b.hjalririaid_chr = c.hjalririaid_chr\r\n   and a.hjalririaid_chr = ?";
            List<object> lstParam = new List<object>();
            // hjalririaid_chr goes first because its marker ends the base text. The optional LIKE
            // markers follow in the order they are appended.
            lstParam.Add(p_strHjalririaID);
            if (typeID != null && typeID != "")
            {
                strSQL = strSQL + " and (a.typeid in ( " + m_strGetSafeInList(typeID) + ") )";
            }

            if (!string.IsNullOrEmpty(p_strInPatientID))
            {
                strSQL = strSQL + " and b.inpatient_no_chr like ?";
                // Each fragment is trimmed, then wrapped in % on both sides.
                lstParam.Add("%" + p_strInPatientID.Trim() + "%");
            }
            if (!string.IsNullOrEmpty(p_strName))
            {
                strSQL = strSQL + " and b.patient_name_vchr like ?";
                lstParam.Add("%" + p_strName.Trim() + "%");
            }
            if (!string.IsNullOrEmpty(p_strCardID))
            {
                strSQL = strSQL + " and a.cardno like ?";
                lstParam.Add("%" + p_strCardID.Trim() + "%");
            }
            strSQL = strSQL + " order by a.applyid";
            clsHRPTableService objHRPSvr = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                IDataParameter[] objDbParams = null;
                // The array always has at least one slot here, since the hjalririaid_chr value is
                // added first.
                objHRPSvr.CreateDatabaseParameter(lstParam.Count, ref objDbParams);
                for (int i = 0; i < lstParam.Count; i++)
                {
                    objDbParams[i].Value = lstParam[i];
                }
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking, objDbParams);
                objHRPSvr.Dispose();
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns a category name for an id within one hjalririaid_chr value, or null when none
        /// matches.
        /// </summary>
        public long m_lngGetCategoryById(string p_strCategoryId,
            out string p_strCategoryName, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSQL =
                "select a.category_name_vchr from t_bse_pacs_check_category a where a.category_id_chr = ? and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            p_strCategoryName = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strCategoryId;
                objDbParams[1].Value = p_strHjalririaID;

                DataTable ds = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds, objDbParams);
                if (ds != null && ds.Rows.Count > 0)
                {
                    p_strCategoryName = ds.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads every body_part row for the hjalririaid_chr value, under DSN setting 1, into
        /// clsBodyPart objects. The list is created first, so a failed query yields an empty list
        /// rather than null.
        /// </summary>
        private long m_lngGetAllPartInfo(out List<clsBodyPart> p_lstPartCode, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_lstPartCode = new System.Collections.Generic.List<jalmeDor.Pacs.ValueObject.clsBodyPart>();
            string strSQL =
                @"select t.body_part_code, t.body_part, t.position, t.pycode, t.wbcode from body_part t where t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                // Setting 1 is applied before the parameters are created and the query runs.
                objHRPSvr.m_bytSetOtherDSN = 1;
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        clsBodyPart value = new clsBodyPart();

                        // A DBNull column becomes an empty string through ToString. Columns are
                        // read by position: code, body part, position, pycode, wbcode.
                        value.m_strBodyPartCode = dr[0] == null ? "" : dr[0].ToString();
                        value.m_strBodyPart = dr[1] == null ? "" : dr[1].ToString();
                        value.m_strPosition = dr[2] == null ? "" : dr[2].ToString();
                        value.m_strPYCode = dr[3] == null ? "" : dr[3].ToString();
                        value.m_strWBCode = dr[4] == null ? "" : dr[4].ToString();
                        p_lstPartCode.Add(value);
                    }
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }


        /// <summary>
        /// Returns the static body-part list, reloading it when nothing is cached or the
        /// hjalririaid_chr value differs from the one last loaded. Only one site is cached at a
        /// time, so switching between two values reloads each time. A failed load still caches the
        /// empty list and records the value, so it is not retried until the value changes.
        /// </summary>
        public  List<clsBodyPart> m_objGetDicInstance(string p_strHjalririaID)
        {
                if (s_lstPart == null || s_strPartHjalririaID != p_strHjalririaID)
                {
                    m_lngGetAllPartInfo(out s_lstPart, p_strHjalririaID);
                    s_strPartHjalririaID = p_strHjalririaID;
                }

                return s_lstPart;
        }

        /// <summary>
        /// Shared by all instances; set only through m_objGetDicInstance.
        /// </summary>
        private static List<clsBodyPart> s_lstPart;

        /// <summary>
        /// The hjalririaid_chr value s_lstPart was loaded for. It is compared with !=, so a null
        /// argument matches a null record.
        /// </summary>
        private static string s_strPartHjalririaID;

        /// <summary>
        /// Maps part texts shaped "&lt;body part&gt; &lt;position&gt;" onto entries of the cached
        /// body-part list.
        /// </summary>
        private clsBodyPart[] m_objGetPartCode(string[] p_strParts,string p_strHjalririaID)
        {
            // The return value is ignored. The call only makes sure s_lstPart is loaded for this
            // hjalririaid_chr value, and the loop reads the static field directly.
            m_objGetDicInstance(p_strHjalririaID);

            int count = p_strParts.Length;

            string[] arrTemp = null;
            string strBodyPart = string.Empty;
            string strPositon = string.Empty;
            List<clsBodyPart> lstPart = new System.Collections.Generic.List<jalmeDor.Pacs.ValueObject.clsBodyPart>();
            for (int i = 0; i < count; i++)
            {
                if (string.IsNullOrEmpty(p_strParts[i]))
                {
                    continue;
                }
                // Splitting is on single spaces. "KNEE LEFT" gives ["KNEE", "LEFT"], while a
                // double space leaves an empty second piece that is skipped below; pieces after
                // the second are ignored.
                arrTemp = p_strParts[i].Split(' ');
                if (arrTemp.Length < 2)
                {
                    continue;
                }
                else
                {
                    strBodyPart = arrTemp[0];
                    strPositon = arrTemp[1];
                    if (string.IsNullOrEmpty(strBodyPart) || string.IsNullOrEmpty(strPositon))
                    {
                        continue;
                    }
                    // A cached entry matches when its body part is contained in the first piece
                    // and its position in the second. Body part "KNEE" with position "LEFT"
                    // matches "KNEE LEFT" and also "KNEEJOINT LEFTSIDE". Every match is added, so
                    // one text can yield several parts, and an entry with empty body part and
                    // position matches any text.
                    foreach (clsBodyPart p in s_lstPart)
                    {
                        if (strBodyPart.Contains(p.m_strBodyPart) && strPositon.Contains(p.m_strPosition))
                        {
                            lstPart.Add(p);
                        }
                    }

                }
            }
            return lstPart.ToArray();
        }


        /// <summary>
        /// Builds check parts from the technician-sign rows of a booking via m_lngGetSign, copying
        /// each row's part name and id. p_objPart stays null when m_lngGetSign reports no success.
        /// </summary>
        public long m_lngGetPartByBookingID(string p_strBookingID, out clsCheckPart[] p_objPart, string p_strHjalririaID)
        {
            List<clsCheckPartSign> p_lstSign = null;
            p_objPart = null;
            long lngres = m_lngGetSign(p_strBookingID, out p_lstSign, p_strHjalririaID);
            
            // A positive result means m_lngGetSign created its list, so p_lstSign is not null
            // here.
            if (lngres > 0)
            {
                p_objPart = new clsCheckPart[p_lstSign.Count];
                int i = 0;
                foreach (clsCheckPartSign p in p_lstSign)
                {
                    p_objPart[i] = new clsCheckPart();
                    p_objPart[i].m_strPartName = p.m_strCheckPart;
                    p_objPart[i].m_strPartID = p.m_strCheckPartID;
                    i++;
                }
            }
            return lngres;
        }

        /// <summary>
        /// Lists check parts for an application from its attachment relations with status_int below
        /// 2, giving name, id and serial id for each.
        /// </summary>
        public long m_lngGetPart(string p_strApplyID, out clsCheckPart[] p_objPart, string p_strHjalririaID)
        {
            long lngRes=0;
            // The relation joins through to_char(b.applyid), so attachid_vchr must equal the id's
            // text form exactly.
            string strSQL = @"select t.diagnosepart_vchr,
       t.diagnosepartid_int,
       t.serialid_chr,
       b.diagnosepart
  from t_opr_attachrelation t, ar_common_apply b
 where t.attachid_vchr = to_char(b.applyid)
   and b.applyid = ?
   and t.status_int < 2
   and t.hjalririaid_chr = b.hjalririaid_chr
   and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            p_objPart = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strApplyID;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt, objDbParams);
                if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                {
                    int count = dt.Rows.Count;
                    p_objPart = new clsCheckPart[count];
                    for (int i = 0; i < count; i++)
                    {
                        p_objPart[i] = new clsCheckPart();
                        // The relation's own part name is preferred. When it is empty, the
                        // application's diagnosepart text is used, so every such row gets the same
                        // name.
                        if (dt.Rows[i][0].ToString() != null && dt.Rows[i][0].ToString() != string.Empty)
                            p_objPart[i].m_strPartName = dt.Rows[i][0].ToString();
                        else
                            p_objPart[i].m_strPartName = dt.Rows[i][3].ToString();
                        p_objPart[i].m_strPartID = dt.Rows[i][1].ToString();
                        p_objPart[i].m_strSerialID = dt.Rows[i][2].ToString();
                    }
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Finds a part name by id across the apply part list and the PACS check-part table,
        /// limited to the types in strTypeID. It returns 0 in every case; p_strPartName stays empty
        /// when nothing matches.
        /// </summary>
        public long m_lngGetPartName(string p_strPartID,
            out string p_strPartName, string p_strHjalririaID)
        {
            long lngRes = 0;
            DataTable dt = null;
            p_strPartName = string.Empty;
            // strTypeID is read each time the SQL text is built, so a change to the field takes
            // effect on the next call.
            string strSQL =
               @"select t.partname
  from (select a.partname as partname, a.partid as id, a.typeid as type
          from ar_apply_partlist a
         where a.hjalririaid_chr = ?
        union
        select b.part_name_vchr as partname,
               b.part_id        as id,
               b.category_id    as type
          from t_bse_pacs_check_part b
         where b.hjalririaid_chr = ?) t
 where t.id = ?
   and t.type in (" + m_strGetSafeInList(strTypeID) + ")";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                objDbParams[1].Value = p_strHjalririaID;
                objDbParams[2].Value = p_strPartID;
                objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                if (dt != null && dt.Rows.Count > 0) //找到部位
                {
                    p_strPartName = dt.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Turns part texts into clsWorkItemDetail rows for one scheduled step: one row per matched
        /// body part, with the part's code as m_strCodeValue.
        /// </summary>
        public clsWorkItemDetail[] m_objGetWorkItemDetail(string p_strScheprostepId, string[] p_strParts, string p_strHjalririaID)
        {
            // Calling m_objGetPartCode also refreshes the static part cache when the
            // hjalririaid_chr value changed.
            clsBodyPart[] p_objPart = m_objGetPartCode(p_strParts,p_strHjalririaID);
            int count = p_objPart.Length;
            clsWorkItemDetail[] p_objDetail = new clsWorkItemDetail[count];
            clsWorkItemDetail m_objtemp = null;
            for (int i = 0; i < count; i++)
            {
                p_objDetail[i] = new clsWorkItemDetail();
                m_objtemp = p_objDetail[i];
                m_objtemp.m_strCodeValue = p_objPart[i].m_strBodyPartCode;
                m_objtemp.m_strScheprostepId = p_strScheprostepId;
                m_objtemp.m_strCodeMeaning = "";
                // Numbers follow match order, so two matches get "1" and "2". The remaining
                // descriptive fields are set to empty strings.
                m_objtemp.m_strCodeNO = (i + 1).ToString();
                m_objtemp.m_strCodingSchDesignator = "";
                m_objtemp.m_strDescription = "";
            }
            return p_objDetail;
        }

        /// <summary>
        /// Lists apply part entries for one hjalririaid_chr value, optionally limited to a type
        /// list.
        /// </summary>
        public long m_lngGetAllCheckPart(string p_strApplyTypeID, out DataTable p_dtbCheckPart, string p_strHjalririaID)
        {
            p_dtbCheckPart = null;
            long lngRes = 0;
            string strSQL =
                @"select a.partname, a.partid, a.typeid, a.pycode_vchr, a.wbcode_vchr from ar_apply_partlist a where a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                if (!string.IsNullOrEmpty(p_strApplyTypeID))
                {
                    // The type list is appended after the array was created. It adds no marker, so
                    // the single parameter still matches.
                    strSQL = strSQL + " and a.typeid in (" + m_strGetSafeInList(p_strApplyTypeID) + ")";
                }

                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbCheckPart, objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads one booking with its report and category into a clsImageReportInfo. Fields come
        /// from the report columns when the booking carries a report id, and from the booking
        /// columns otherwise.
        /// </summary>
        public long m_lngGetReportInfo(string p_strOrderID,
            out clsImageReportInfo p_objReportDataInfo, string p_strHjalririaID)
        {
            p_objReportDataInfo = null;
            // Report and category are outer joined, so a booking without a report still returns a
            // row with null report columns. Bookings with pstatus_int = -1 are excluded.
            string strSQL =
               @"select topbo.order_id_chr,
       topbo.modify_dat,
       topbo.category_id_chr,
       topbo.part_vchr,
       topbo.seq_order_int,
       topbo.patient_id_chr,
       topbo.patient_no_chr,
       topbo.dept_id_chr,
       topbo.check_date_dat,
       topbo.check_flag_int,
       topbo.remark_vchr,
       topbo.pstatus_int,
       topbo.app_order_id_chr,
       topbo.app_order_flag_int,
       topbo.order_no_vchr,
       topbo.operator_id_chr,
       topbo.dept_name_vchr,
       topbo.patient_name_vchr,
       topbo.doctor_id_chr,
       topbo.doctor_name_vchr,
       topbo.inpatient_no_chr,
       topbo.sex_chr,
       topbo.bedno_chr,
       topbo.age_chr,
       topbo.studyuid,
       topbo.exposal_times,
       topbo.machine_id,
       topbo.reportid,
       topbo.clinicdianose_vchr,
       topbo.part_vchr,
       topbo.techdoctor_id_chr,
       topbo.techdoctor_name_vchr,
       ip.reportid,
       ip.modifydate,
       ip.patientid,
       ip.patientname,
       ip.patientsex,
       ip.patientage,
       ip.requestofficeid,
       ip.requestofficename,
       ip.inhjalririano,
       ip.bedno,
       ip.clinicexamine,
       ip.examinename,
       ip.examinedesc,
       ip.examinedescxml,
       ip.examineprompt,
       ip.examinepromptxml,
       ip.examinedate,
       ip.reportdate,
       ip.reportdoctorid,
       ip.reportdoctorid,
       ip.reportdoctorname,
       ip.status,
       ip.order_no_chr,
       ip.xrayno,
       ip.mrino,
       ip.layerthickness,
       ip.layerdistance,
       ip.reporttype,
       ip.requestreportid,
       ip.order_id_chr,
       ip.aduitdoctorid,
       ip.aduitdoctorname,
       ip.aduitdate,
       ip.aduitdate,
       ip.piclayout,
       ip.ctno,
       ip.pstatus,
       ip.imaging_seq_chr,
       ip.imaging_seq_chr,
       ip.positive_int,
       ip.oprdoctorid_chr,
       ip.oprdoctorname_chr,
       ip.exampledoc_int,
       ip.subreporttype_int,
       bpcc.category_id_chr,
       bpcc.category_name_vchr,
       bpcc.order_no_name_vchr

  from t_opr_pacs_booking_order  topbo,
       imagereport               ip,
       t_bse_pacs_check_category bpcc

 where ip.reportid(+) = topbo.reportid
   and topbo.category_id_chr = bpcc.category_id_chr(+)
   and topbo.pstatus_int <> -1
   and topbo.order_id_chr = ?
   and topbo.hjalririaid_chr = bpcc.hjalririaid_chr(+)
   and topbo.hjalririaid_chr = ip.hjalririaid_chr(+)
   and topbo.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngRes = 0;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strOrderID;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable dt = null;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dt,
                    objDbParams);
                if (lngRes > 0 && dt.Rows.Count > 0)
                {
                    // Only the first row is used. The booking id and site give one booking row;
                    // more rows appear only if the outer joins match several.
                    DataRow row = dt.Rows[0];
                    bool blnIsAdd = false;
                    // The value read here decides the branch: a non-empty report id selects the
                    // report branch below.
                    string strReportID = row["REPORTID"].ToString().Trim();
                    string strCategoryID = row["CATEGORY_ID_CHR"].ToString().Trim();
                    p_objReportDataInfo = new clsImageReportInfo();
                    // Both branches take the modification date from column 1, the booking's
                    // modify_dat. Convert.ToDateTime throws on DBNull, which the catch logs.
                    if (!string.IsNullOrEmpty(strReportID) && strReportID.Length > 0)
                    {
                        blnIsAdd = true;
                        p_objReportDataInfo.m_dtModifyDate = Convert.ToDateTime(row[1]);
                    }
                    else
                    {
                        p_objReportDataInfo.m_dtModifyDate = Convert.ToDateTime(row[1]);
                    }

                    // Audit, examination and report dates are set only when present. The
                    // examination date comes from the booking's check_date_dat in both branches.
                    if (row["ADUITDATE"] != DBNull.Value)
                    {
                        p_objReportDataInfo.m_dtAduitDate = Convert.ToDateTime(row["ADUITDATE"]);
                    }
                    if (row["CHECK_DATE_DAT"] != DBNull.Value)
                    {
                        p_objReportDataInfo.m_dtExamineDate = Convert.ToDateTime(row["CHECK_DATE_DAT"]);
                    }
                    if (row["REPORTDATE"] != DBNull.Value)
                    {
                        p_objReportDataInfo.m_dtReportDate = Convert.ToDateTime(row["REPORTDATE"]);
                    }

                    // Booking branch, no report yet: names, age, sex, bed and department come from
                    // booking columns, and m_POSITIVE_INT is set to -1.
                    if (!blnIsAdd)
                    {
                        if (row["EXAMPLEDOC_INT"] != DBNull.Value)
                        {
                            p_objReportDataInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(row["EXAMPLEDOC_INT"]);
                        }
                        if (row["PSTATUS"] != DBNull.Value)
                        {
                            p_objReportDataInfo.m_intPSTATUS = Convert.ToInt32(row["PSTATUS"]);
                        }
                        p_objReportDataInfo.m_POSITIVE_INT = -1;
                        if (row["ADUITDOCTORID"] != DBNull.Value)
                        {
                            p_objReportDataInfo.m_strAduitDoctorID = row["ADUITDOCTORID"].ToString().Trim();
                        }
                        p_objReportDataInfo.m_strAduitDoctorName = row["ADUITDOCTORNAME"].ToString().Trim();
                        p_objReportDataInfo.m_strBedNO = row["BEDNO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strCategoryName = row["CATEGORY_NAME_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strClinicExamine = row["CLINICDIANOSE_VCHR"].ToString();
                        // The order number fills m_strCTNO only when the category id is "0000",
                        // m_strMRINO only for "0001", and m_strXRayNO only for "0002" or "0003".
                        // Any other category gets empty strings for these three fields.
                        if (strCategoryID == "0000")
                        {
                            p_objReportDataInfo.m_strCTNO = row["ORDER_NO_VCHR"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strCTNO = "";
                        }
                        p_objReportDataInfo.m_strExamineDesc = row["EXAMINEDESC"].ToString();
                        p_objReportDataInfo.m_strExamineDescXML = row["EXAMINEDESCXML"].ToString();
                        p_objReportDataInfo.m_strExamineName = row["part_vchr"].ToString();
                        p_objReportDataInfo.m_strExaminePrompt = row["EXAMINEPROMPT"].ToString();
                        p_objReportDataInfo.m_strExaminePromptXML = row["EXAMINEPROMPTXML"].ToString();
                        p_objReportDataInfo.m_strIMAGING_SEQ_CHR = row["IMAGING_SEQ_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strInHjalririaNO = row["INPATIENT_NO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerDistance = row["LAYERDISTANCE"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerThickness = row["LAYERTHICKNESS"].ToString().Trim();
                        if (strCategoryID == "0001")
                        {
                            p_objReportDataInfo.m_strMRINO = row["ORDER_NO_VCHR"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strMRINO = "";
                        }
                        p_objReportDataInfo.m_strOrderID = row["ORDER_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strOrderNO = row["ORDER_NO_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientAge = row["AGE_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientID = row["PATIENT_ID_CHR"].ToString().Trim();
                        // Operator name is the report's oprdoctorname_chr when present, else the
                        // booking's technician name. When both are empty, m_strOPRDOCTORNAME_CHR
                        // keeps its default.
                        if (row["oprdoctorname_chr"] != null && row["oprdoctorname_chr"].ToString().Length != 0) //新入库报告
                        {
                            p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = row["oprdoctorname_chr"].ToString();
                        }
                        else if (row["techdoctor_name_vchr"] != null && row["techdoctor_name_vchr"].ToString().Length != 0)//新申请单的技师
                        {
                            p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = row["techdoctor_name_vchr"].ToString();
                        }
                        p_objReportDataInfo.m_strPatientName = row["PATIENT_NAME_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientNo = row["PATIENT_NO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientSex = row["SEX_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPicLayout = row["PICLAYOUT"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorID = row["REPORTDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorName = row["REPORTDOCTORNAME"].ToString();
                        p_objReportDataInfo.m_strReportID = row["REPORTID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportType = row["REPORTTYPE"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeID = row["DEPT_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeName = row["DEPT_NAME_VCHR"].ToString();
                        p_objReportDataInfo.m_strRequestReportID = row["REQUESTREPORTID"].ToString().Trim();
                        // A DBNull report status becomes 0.
                        if (row["STATUS"] == DBNull.Value)
                        {
                            p_objReportDataInfo.m_strStatus = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_strStatus = Convert.ToInt32(row["STATUS"]);
                        }
                        p_objReportDataInfo.m_strSendDoctor = row["doctor_name_vchr"].ToString();
                        if (strCategoryID == "0002" || strCategoryID == "0003")
                        {
                            p_objReportDataInfo.m_strXRayNO = row["ORDER_NO_VCHR"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strXRayNO = "";
                        }
                    }
                    else
                    {
                        // Report branch: DBNull integers default to 0, and CTNO, MRINO and XRAYNO
                        // come from the report columns under the same category rules as above.
                        if (row["EXAMPLEDOC_INT"] is DBNull)
                        {
                            p_objReportDataInfo.m_intEXAMPLEDOC_INT = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(row["EXAMPLEDOC_INT"]);
                        }
                        if (row["PSTATUS"] is DBNull)
                        {
                            p_objReportDataInfo.m_intPSTATUS = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_intPSTATUS = Convert.ToInt32(row["PSTATUS"]);
                        }

                        if (row["POSITIVE_INT"] is DBNull)
                        {
                            p_objReportDataInfo.m_POSITIVE_INT = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_POSITIVE_INT = Convert.ToInt32(row["POSITIVE_INT"]);
                        }

                        p_objReportDataInfo.m_strAduitDoctorID = row["ADUITDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strAduitDoctorName = row["ADUITDOCTORNAME"].ToString().Trim();
                        p_objReportDataInfo.m_strBedNO = row["BEDNO"].ToString().Trim();
                        p_objReportDataInfo.m_strCategoryName = row["CATEGORY_NAME_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strClinicExamine = row["CLINICEXAMINE"].ToString();
                        if (strCategoryID == "0000")
                        {
                            p_objReportDataInfo.m_strCTNO = row["CTNO"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strCTNO = "";
                        }
                        p_objReportDataInfo.m_strExamineDesc = row["EXAMINEDESC"].ToString();
                        p_objReportDataInfo.m_strExamineDescXML = row["EXAMINEDESCXML"].ToString();
                        p_objReportDataInfo.m_strExamineName = row["EXAMINENAME"].ToString();
                        p_objReportDataInfo.m_strExaminePrompt = row["EXAMINEPROMPT"].ToString();
                        p_objReportDataInfo.m_strExaminePromptXML = row["EXAMINEPROMPTXML"].ToString();
                        p_objReportDataInfo.m_strIMAGING_SEQ_CHR = row["IMAGING_SEQ_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strInHjalririaNO = row["INHJALRIRIANO"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerDistance = row["LAYERDISTANCE"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerThickness = row["LAYERTHICKNESS"].ToString().Trim();
                        if (strCategoryID == "0001")
                        {
                            p_objReportDataInfo.m_strMRINO = row["MRINO"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strMRINO = "";
                        }
                        p_objReportDataInfo.m_strOPRDOCTORID_CHR = row["OPRDOCTORID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = row["OPRDOCTORNAME_CHR"].ToString();
                        // When the report has no operator, both id and name fall back to the
                        // booking's technician columns.
                        if (p_objReportDataInfo.m_strOPRDOCTORNAME_CHR.Trim().Length == 0)
                        {
                            //如果是新申请单，取申请单上的技师
                            p_objReportDataInfo.m_strOPRDOCTORID_CHR = row["techdoctor_id_chr"].ToString().Trim();
                            p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = row["techdoctor_name_vchr"].ToString();
                        }
                        p_objReportDataInfo.m_strOrderID = row["ORDER_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strOrderNO = row["ORDER_NO_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientAge = row["PATIENTAGE"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientID = row["PATIENT_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientName = row["PATIENTNAME"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientNo = row["PATIENT_NO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientSex = row["PATIENTSEX"].ToString().Trim();
                        p_objReportDataInfo.m_strPicLayout = row["PICLAYOUT"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorID = row["REPORTDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorName = row["REPORTDOCTORNAME"].ToString();
                        p_objReportDataInfo.m_strReportID = row["REPORTID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportType = row["REPORTTYPE"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeID = row["REQUESTOFFICEID"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeName = row["REQUESTOFFICENAME"].ToString();
                        p_objReportDataInfo.m_strReportDoctorID = row["REPORTDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorName = row["REPORTDOCTORNAME"].ToString();
                        p_objReportDataInfo.m_strRequestReportID = row["REQUESTREPORTID"].ToString().Trim();
                        if (row["STATUS"] is DBNull)
                        {
                            p_objReportDataInfo.m_strStatus = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_strStatus = Convert.ToInt32(row["STATUS"]);
                        }
                        p_objReportDataInfo.m_strSendDoctor = row["DOCTOR_NAME_VCHR"].ToString().Trim();
                        if (strCategoryID == "0002" || strCategoryID == "0003")
                        {
                            p_objReportDataInfo.m_strXRayNO = row["XRAYNO"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strXRayNO = "";
                        }
                        if (row["SUBREPORTTYPE_INT"] is DBNull)
                        {
                            p_objReportDataInfo.m_intSubReportType = 0;
                        }
                        else
                        {
                            // int.Parse runs on trimmed text. A non-numeric value throws and is
                            // logged, and the partly filled object is still returned in
                            // p_objReportDataInfo.
                            p_objReportDataInfo.m_intSubReportType = int.Parse(row["SUBREPORTTYPE_INT"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns attachment type names and type ids whose attachtype_int is 1, 2, 3 or 6, for one
        /// hjalririaid_chr value.
        /// </summary>
        public long m_mthGetApplTypeID(out DataTable objDT, string p_strHjalririaID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            // Starts as an empty table, so callers get a table object even if the query never
            // runs.
            objDT = new DataTable();
            try
            {
                string strTypeSql =
                    @"select attachtypename_vchr, typeid from t_aid_apply_rlt where attachtype_int in (1, 2, 3, 6) and hjalririaid_chr = ?";
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strTypeSql, ref objDT, objDbParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads one application's status_int as text, or "" when none matches.
        /// </summary>
        public long m_mthSelectApplySTATUS_INT(string ATTACHID_VCHR, out string STATUS_INT, string p_strHjalririaID)
        {
            long lngRes = 0;
            STATUS_INT = "";
            string strSql = "select status_int from ar_common_apply where applyid = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = ATTACHID_VCHR;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable ds = new DataTable();
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref ds,
                    objDbParams);
                if (ds.Rows.Count > 0)
                {
                    STATUS_INT = ds.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the application id linked to a booking order, or "" when none.
        /// </summary>
        public long m_mthSelectApp_order_id_chrByOrder_id_chr(string order_id_chr, out string app_order_id_chr, string p_strHjalririaID)
        {
            long lngRes = 0;
            app_order_id_chr = "";
            string strSql = @"select ta.app_order_id_chr
  from t_opr_pacs_booking_order ta
 where ta.order_id_chr = ?
   and ta.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = order_id_chr;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable ds = new DataTable();
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref ds,
                    objDbParams);
                if (ds.Rows.Count > 0)
                {
                    app_order_id_chr = ds.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns all bookings, of any status, linked to one application id within one
        /// hjalririaid_chr value.
        /// </summary>
        public long m_lngGetBookingInfo(string app_order_id_chr,
           out DataTable p_dtbBooking, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbBooking = null;
            string strSQL =
                @"select order_id_chr,
       modify_dat,
       category_id_chr,
       part_id_chr,
       seq_order_int,
       patient_id_chr,
       patient_no_chr,
       dept_id_chr,
       check_date_dat,
       check_flag_int,
       remark_vchr,
       pstatus_int,
       app_order_id_chr,
       app_order_flag_int,
       order_no_vchr,
       operator_id_chr,
       dept_name_vchr,
       patient_name_vchr,
       doctor_id_chr,
       doctor_name_vchr,
       inpatient_no_chr,
       sex_chr,
       bedno_chr,
       age_chr,
       studyuid,
       exposal_times,
       machine_id,
       reportid,
       clinicdianose_vchr
  from t_opr_pacs_booking_order a
 where a.app_order_id_chr = ?
   and a.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = app_order_id_chr;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists applications, with any linked booking number, in an apply-date range, optionally
        /// limited to a type list.
        /// </summary>
        public long m_lngGetBookingInfoByTimeAndStyle(DateTime fromDate, DateTime toDate, string typeID,
            out DataTable p_dtbBooking, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_dtbBooking = null;
            string strSQL =
                @"select /*+ use_hash(a,b)*/
 a.applyid, a.checkno, b.order_no_vchr
  from ar_common_apply a, t_opr_pacs_booking_order b
 where a.applyid = b.app_order_id_chr(+)
   and (a.deleted <> 1)
   and (a.applydate between ? and ?)
   and a.hjalririaid_chr = b.hjalririaid_chr(+)
   and a.hjalririaid_chr = ?";
            // The type list is spliced in after filtering and adds no marker, so three parameters
            // stay correct.
            if (typeID != null && typeID != "")
            {
                strSQL = strSQL + " and (a.typeid in ( " + m_strGetSafeInList(typeID) + ") )";
            }
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                // DateTime values are bound as given, so callers control the exact start and end
                // times.
                objDbParams[0].Value = fromDate;
                objDbParams[1].Value = toDate;
                objDbParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref p_dtbBooking,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 通用查询
        /// </summary>
        /// <param name="p_strSQL">语句</param>
        public long m_lngGetData(string p_strSQL, ref DataTable p_dtRecords)
        {
            // p_dtRecords is reset even though it is passed by ref, so the caller's table is
            // replaced rather than filled.
            p_dtRecords = null;
            long lngRes = -1;
            // Blank or whitespace-only SQL returns -1 without touching the database.
            if (p_strSQL.Trim().Length <= 0) return lngRes;
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            try
            {
                lngRes = objHRPSvr.lngGetDataTableWithoutParameters(p_strSQL, ref p_dtRecords);
                objHRPSvr.Dispose();
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Maps a patient card id to its trimmed patient id, returning "" when not found or on
        /// error.
        /// </summary>
        public string m_mthGetPatientIDByCardID(string strID, string p_strHjalririaID)
        {
            DataTable dtResult = new DataTable();
            string strResult = "";
            string strSQL =
                @"select patientid_chr from t_bse_patientcard where patientcardid_chr = ? and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngRes = 0;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = strID;
                objDbParams[1].Value = p_strHjalririaID;
                long offset = 0;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dtResult,
                    objDbParams);
                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    strResult = dtResult.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return strResult;
        }      

        /// <summary>
        /// Looks up an active card (status_int = 1) and returns its patient id and issue date as
        /// text. Both stay "" when the card is missing or inactive.
        /// </summary>
        public long m_lngGetInfoByPatientcard(System.Security.Principal.IPrincipal p_objPrincipal,
            string p_strPATIENTCARDID_CHR,
            out string p_strPATIENTID_CHR, out string p_strISSUE_DATE, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strPATIENTID_CHR = "";
            p_strISSUE_DATE = "";
            string strSQL =
                @"select patientcardid_chr, patientid_chr, issue_date, status_int
  from t_bse_patientcard
 where patientcardid_chr = ?
   and status_int = 1
   and hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strPATIENTCARDID_CHR;
                objDbParams[1].Value = p_strHjalririaID;

                DataTable ds = new DataTable();
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds,
                    objDbParams);
                // When several active rows share the card id, only the first row's values are
                // used.
                if (ds.Rows.Count > 0)
                {
                    p_strPATIENTID_CHR = ds.Rows[0]["PATIENTID_CHR"].ToString();
                    p_strISSUE_DATE = ds.Rows[0]["ISSUE_DATE"].ToString();
                }
            }
            catch (Exception objEx)
            {
                string strError = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
              if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Loads an active booking by order id and exact modification time into a
        /// clsPacsBookingOrder. A booking modified since the caller read p_strMODIFY_DAT is not
        /// found.
        /// </summary>
        public long m_lngGetVOFromORDER_ID_CHR(string p_strOrderID, string p_strMODIFY_DAT,
            out clsPacsBookingOrder value, string p_strHjalririaID)
        {
            long lngRes = -1;
            // value is always a new object; it is filled only when lngRes > 0 and a row exists.
            value = new clsPacsBookingOrder();
            string strSQL =
                @"select order_id_chr,
       modify_dat,
       category_id_chr,
       part_id_chr,
       seq_order_int,
       patient_id_chr,
       patient_no_chr,
       dept_id_chr,
       check_date_dat,
       check_flag_int,
       remark_vchr,
       pstatus_int,
       app_order_id_chr,
       app_order_flag_int,
       order_no_vchr,
       dept_name_vchr,
       operator_id_chr,
       patient_name_vchr,
       doctor_id_chr,
       doctor_name_vchr,
       inpatient_no_chr,
       sex_chr,
       bedno_chr,
       age_chr,
       studyuid,
       exposal_times,
       machine_id,
       reportid,
       clinicdianose_vchr,
       scheprostepid_chr,
       part_vchr,
       techdoctor_id_chr,
       techdoctor_name_vchr,
       part_vchr
  from t_opr_pacs_booking_order
 where order_id_chr = ?
   and pstatus_int > 0
   and modify_dat = ?
   and hjalririaid_chr = ?";
            DataTable ds = new DataTable();
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].DbType = DbType.String;
                objDbParams[0].Value = p_strOrderID.Trim(); //order_id_chr
                objDbParams[1].DbType = DbType.DateTime;
                // DateTime.Parse runs inside the try. Unparseable text is logged, lngRes stays -1,
                // and the object comes back empty.
                objDbParams[1].Value = DateTime.Parse(p_strMODIFY_DAT);
                objDbParams[2].DbType = DbType.String;
                objDbParams[2].Value = p_strHjalririaID;

                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref ds,
                    objDbParams);
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }

            if (lngRes > 0)
            {
                if (ds.Rows.Count > 0)
                {
                    value.m_strORDER_ID_CHR = ds.Rows[0]["ORDER_ID_CHR"].ToString();
                    // m_strMODIFY_DAT is set to the current local time, not the stored value.
                    value.m_strMODIFY_DAT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    value.m_strCATEGORY_ID_CHR = ds.Rows[0]["CATEGORY_ID_CHR"].ToString();
                    value.m_strPART_ID_CHR = ds.Rows[0]["PART_ID_CHR"].ToString();
                    value.m_intSEQ_ORDER_INT = ds.Rows[0]["SEQ_ORDER_INT"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Rows[0]["SEQ_ORDER_INT"].ToString());
                    value.m_strPATIENT_ID_CHR = ds.Rows[0]["PATIENT_ID_CHR"].ToString();
                    value.m_strPATIENT_NO_CHR = ds.Rows[0]["PATIENT_NO_CHR"].ToString();
                    value.m_strDEPT_ID_CHR = ds.Rows[0]["DEPT_ID_CHR"].ToString();
                    value.m_strCHECK_DATE_DAT = ds.Rows[0]["CHECK_DATE_DAT"].ToString();
                    value.m_intCHECK_FLAG_INT = ds.Rows[0]["CHECK_FLAG_INT"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Rows[0]["CHECK_FLAG_INT"].ToString());
                    value.m_strPART_ID_CHR = ds.Rows[0]["PART_ID_CHR"].ToString();
                    value.m_strREMARK_VCHR = ds.Rows[0]["REMARK_VCHR"].ToString();
                    // PSTATUS_INT is converted without a DBNull check; the query's pstatus_int > 0
                    // means a matching row never holds null there.
                    value.m_intPSTATUS_INT = Convert.ToInt32(ds.Rows[0]["PSTATUS_INT"].ToString());
                    value.m_strAPP_ORDER_ID_CHR = ds.Rows[0]["APP_ORDER_ID_CHR"].ToString();
                    value.m_intAPP_ORDER_FLAG_INT = ds.Rows[0]["APP_ORDER_FLAG_INT"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Rows[0]["APP_ORDER_FLAG_INT"].ToString());
                    value.m_strORDER_NO_VCHR = ds.Rows[0]["ORDER_NO_VCHR"].ToString();
                    value.m_strOPERATOR_ID_CHR = ds.Rows[0]["OPERATOR_ID_CHR"].ToString();
                    value.m_strDEPT_NAME_VCHR = ds.Rows[0]["DEPT_NAME_VCHR"].ToString();
                    value.m_strPATIENT_NAME_VCHR = ds.Rows[0]["PATIENT_NAME_VCHR"].ToString();
                    value.m_strDOCTOR_ID_CHR = ds.Rows[0]["DOCTOR_ID_CHR"].ToString();
                    value.m_strDOCTOR_NAME_VCHR = ds.Rows[0]["DOCTOR_NAME_VCHR"].ToString();
                    value.m_strINPATIENT_NO_CHR = ds.Rows[0]["INPATIENT_NO_CHR"].ToString(); //住院号
                    value.m_strSEX_CHR = ds.Rows[0]["SEX_CHR"].ToString();
                    value.m_strBEDNO_CHR = ds.Rows[0]["BEDNO_CHR"].ToString();
                    value.m_strAGE_CHR = ds.Rows[0]["AGE_CHR"].ToString();
                    value.m_strStudyUID = ds.Rows[0]["STUDYUID"].ToString();
                    value.m_intEXPOSAL_TIMES = ds.Rows[0]["EXPOSAL_TIMES"] == DBNull.Value ? 0 : Convert.ToInt32(ds.Rows[0]["EXPOSAL_TIMES"].ToString());
                    value.m_strMACHINE_ID = ds.Rows[0]["MACHINE_ID"].ToString();
                    value.m_strReportID = ds.Rows[0]["REPORTID"].ToString();
                    value.m_strCLINICDIANOSE_VCHR = ds.Rows[0]["CLINICDIANOSE_VCHR"].ToString();
                    value.m_strScheprostepId_CHR = ds.Rows[0]["SCHEPROSTEPID_CHR"].ToString();
                    value.m_strPartName = ds.Rows[0]["PART_VCHR"].ToString();
                    value.m_strTechDoctorID = ds.Rows[0]["TECHDOCTOR_ID_CHR"].ToString();
                    value.m_strTechDoctorName = ds.Rows[0]["TECHDOCTOR_NAME_VCHR"].ToString();
                }
            }
            return lngRes;
        }
        #region 查询

        /// <summary>
        /// Runs arbitrary SQL, binding the values of p_lstParam to the markers in list order; an
        /// empty list runs it without parameters. The result stays -1 if an exception occurs before
        /// the service returns.
        /// </summary>
        public long m_lngGetData(string p_strSql,List<object> p_lstParam, out DataTable p_dtValue)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            p_dtValue = null;
            try
            {
                // A null list throws here inside the try; it is logged and -1 is returned.
                int iLength = p_lstParam.Count;
                if (iLength > 0)
                {
                    IDataParameter[] ipDatas = null;
                    objHRPSvr.CreateDatabaseParameter(iLength, ref ipDatas);
                    for (int i = 0; i < iLength; i++)
                    {
                        ipDatas[i].Value = p_lstParam[i];
                    }
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(p_strSql, ref p_dtValue, ipDatas);
                }
                else
                {
                        lngRes = objHRPSvr.lngGetDataTableWithoutParameters(p_strSql, ref p_dtValue);
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogDetailError(objEx, false);
            }
            finally
            {
                objHRPSvr.Dispose();
            }
            return lngRes;
        }

        public long m_lngGetData(string p_strSql, byte p_bytDSN, List<object> p_lstParam, out DataTable p_dtValue)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = new clsHRPTableService();
            // Same as the overload above, with m_bytSetOtherDSN taken from p_bytDSN before any
            // query, so the caller picks the connection setting.
            objHRPSvr.m_bytSetOtherDSN = p_bytDSN;
            p_dtValue = null;
            try
            {
                int iLength = p_lstParam.Count;
                if (iLength > 0)
                {
                    IDataParameter[] ipDatas = null;
                    objHRPSvr.CreateDatabaseParameter(iLength, ref ipDatas);
                    for (int i = 0; i < iLength; i++)
                    {
                        ipDatas[i].Value = p_lstParam[i];
                    }
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(p_strSql, ref p_dtValue, ipDatas);
                }
                else
                {
                        lngRes = objHRPSvr.lngGetDataTableWithoutParameters(p_strSql, ref p_dtValue);
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                objHRPSvr.Dispose();
            }
            return lngRes;
        }

        #endregion

        /// <summary>
        /// Loads the total score and the fourteen level and score values of one bone-age report
        /// into a new clsImageReportInfo.
        /// </summary>
        public long m_lngGetBoneAgeReport(string p_strReportID, out clsImageReportInfo p_objInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            string strSql = "";
            p_objInfo = null;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                DataTable dtResult = new DataTable();
                strSql =
                  @"select totalscore_int,
       reportid,
       level01_int,
       level02_int,
       level03_int,
       level04_int,
       level05_int,
       level06_int,
       level08_int,
       level07_int,
       level09_int,
       level10_int,
       level11_int,
       level12_int,
       level13_int,
       level14_int,
       score01_int,
       score02_int,
       score03_int,
       score04_int,
       score05_int,
       score06_int,
       score07_int,
       score08_int,
       score09_int,
       score10_int,
       score11_int,
       score12_int,
       score13_int,
       score14_int
  from t_opr_pacs_boneagereport a
 where a.reportid = ?
   and a.hjalririaid_chr = ?";

                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strReportID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref dtResult,
                    objDbParams);
                // The object is created before parsing. A DBNull or non-numeric column makes
                // Int32.Parse throw; the catch logs it, and the caller receives the object filled
                // up to that column.
                if (dtResult.Rows.Count > 0)
                {
                    p_objInfo = new clsImageReportInfo();
                    p_objInfo.m_intTotalScore = Int32.Parse(dtResult.Rows[0]["TOTALSCORE_INT"].ToString());
                    p_objInfo.m_intLevel01 = Int32.Parse(dtResult.Rows[0]["LEVEL01_INT"].ToString());
                    p_objInfo.m_intLevel02 = Int32.Parse(dtResult.Rows[0]["LEVEL02_INT"].ToString());
                    p_objInfo.m_intLevel03 = Int32.Parse(dtResult.Rows[0]["LEVEL03_INT"].ToString());
                    p_objInfo.m_intLevel04 = Int32.Parse(dtResult.Rows[0]["LEVEL04_INT"].ToString());
                    p_objInfo.m_intLevel05 = Int32.Parse(dtResult.Rows[0]["LEVEL05_INT"].ToString());
                    p_objInfo.m_intLevel06 = Int32.Parse(dtResult.Rows[0]["LEVEL06_INT"].ToString());
                    p_objInfo.m_intLevel07 = Int32.Parse(dtResult.Rows[0]["LEVEL07_INT"].ToString());
                    p_objInfo.m_intLevel08 = Int32.Parse(dtResult.Rows[0]["LEVEL08_INT"].ToString());
                    p_objInfo.m_intLevel09 = Int32.Parse(dtResult.Rows[0]["LEVEL09_INT"].ToString());
                    p_objInfo.m_intLevel10 = Int32.Parse(dtResult.Rows[0]["LEVEL10_INT"].ToString());
                    p_objInfo.m_intLevel11 = Int32.Parse(dtResult.Rows[0]["LEVEL11_INT"].ToString());
                    p_objInfo.m_intLevel12 = Int32.Parse(dtResult.Rows[0]["LEVEL12_INT"].ToString());
                    p_objInfo.m_intLevel13 = Int32.Parse(dtResult.Rows[0]["LEVEL13_INT"].ToString());
                    p_objInfo.m_intLevel14 = Int32.Parse(dtResult.Rows[0]["LEVEL14_INT"].ToString());
                    p_objInfo.m_intScore01 = Int32.Parse(dtResult.Rows[0]["SCORE01_INT"].ToString());
                    p_objInfo.m_intScore02 = Int32.Parse(dtResult.Rows[0]["SCORE02_INT"].ToString());
                    p_objInfo.m_intScore03 = Int32.Parse(dtResult.Rows[0]["SCORE03_INT"].ToString());
                    p_objInfo.m_intScore04 = Int32.Parse(dtResult.Rows[0]["SCORE04_INT"].ToString());
                    p_objInfo.m_intScore05 = Int32.Parse(dtResult.Rows[0]["SCORE05_INT"].ToString());
                    p_objInfo.m_intScore06 = Int32.Parse(dtResult.Rows[0]["SCORE06_INT"].ToString());
                    p_objInfo.m_intScore07 = Int32.Parse(dtResult.Rows[0]["SCORE07_INT"].ToString());
                    p_objInfo.m_intScore08 = Int32.Parse(dtResult.Rows[0]["SCORE08_INT"].ToString());
                    p_objInfo.m_intScore09 = Int32.Parse(dtResult.Rows[0]["SCORE09_INT"].ToString());
                    p_objInfo.m_intScore10 = Int32.Parse(dtResult.Rows[0]["SCORE10_INT"].ToString());
                    p_objInfo.m_intScore11 = Int32.Parse(dtResult.Rows[0]["SCORE11_INT"].ToString());
                    p_objInfo.m_intScore12 = Int32.Parse(dtResult.Rows[0]["SCORE12_INT"].ToString());
                    p_objInfo.m_intScore13 = Int32.Parse(dtResult.Rows[0]["SCORE13_INT"].ToString());
                    p_objInfo.m_intScore14 = Int32.Parse(dtResult.Rows[0]["SCORE14_INT"].ToString());
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
            
        }

        /// <summary>
        /// Loads a report's pictures into clsImageReportPicture objects. p_objReportPic stays null
        /// when none exist or the query fails.
        /// </summary>
        public void m_mthGetPictureByReportID(string ID, out clsImageReportPicture[] p_objReportPic, string p_strHjalririaID)
        {
            p_objReportPic = null;
            string strSql =
              @"select pictureflag, picdata, indexno, reportid, pictureid
  from imagereport_picture
 where reportid = ?
   and hjalririaid_chr = ?";
            DataTable dtResult = new DataTable();
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = ID;
                objDbParams[1].Value = p_strHjalririaID;
                long lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref dtResult,
                    objDbParams);
                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    p_objReportPic = new clsImageReportPicture[dtResult.Rows.Count];
                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        p_objReportPic[i] = new clsImageReportPicture();
                        p_objReportPic[i].m_strReportID = dtResult.Rows[i]["REPORTID"].ToString().Trim();
                        p_objReportPic[i].m_strPictureID = dtResult.Rows[i]["PICTUREID"].ToString().Trim();
                        p_objReportPic[i].m_intIndexNO = Int32.Parse(dtResult.Rows[i]["INDEXNO"].ToString());
                        p_objReportPic[i].m_intPictureFlag = Int32.Parse(dtResult.Rows[i]["PICTUREFLAG"].ToString());
                        if (dtResult.Rows[i]["PICDATA"] != DBNull.Value)
                        {
                            // picdata is cast straight to byte[], so the column must hold binary
                            // data. A DBNull picture leaves m_objByteArr at its default.
                            p_objReportPic[i].m_objByteArr = (byte[])(dtResult.Rows[i]["PICDATA"]);
                        }

                        // Height and width are fixed at 1 for every picture.
                        p_objReportPic[i].m_fltHeight = 1;
                        p_objReportPic[i].m_fltWidth = 1;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
        }

        /// <summary>
        /// Returns a report type name for a type id, or "" when not found.
        /// </summary>
        public long m_mthGetReportTypeNameByID(string ID, out string strName, string p_strHjalririaID)
        {
            strName = "";
            long lngRes = 0;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                string strSql = @"select typename from imagereport_type where typeid = ? and hjalririaid_chr = ?";
                DataTable dtResult = new DataTable();

                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = ID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref dtResult,
                    objDbParams);
                if (lngRes > 0 && dtResult.Rows.Count > 0)
                {
                    strName = dtResult.Rows[0][0].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns report types: all types for the hjalririaid_chr value when p_strTypeID is blank,
        /// or the one type with that id.
        /// </summary>
        public long m_lngGetReportType(string p_strTypeID, out clsImageReportType[] p_objTypeArr, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_objTypeArr = null;
            string strSql = string.Empty; 
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                 objHRPSvr = new clsHRPTableService();
                DataTable dtResult = null;
                // Trim runs inside the try, so a null type id is logged and the method returns 0
                // with a null array.
                if (p_strTypeID.Trim() == "")
                {
                    strSql =
                        @"select typeid, typename, requestform from imagereport_type where hjalririaid_chr = ?";
                    objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                    objDbParams[0].Value = p_strHjalririaID;
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref dtResult, objDbParams);
                }
                else
                {
                    strSql =
                        @"select typeid, typename, requestform from imagereport_type where typeid = ? and hjalririaid_chr = ?";
                    objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                    objDbParams[0].Value = p_strTypeID;
                    objDbParams[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref dtResult, objDbParams);
                }
                // Rows are converted only when the service returns exactly 1.
                if (lngRes == 1)
                {
                    int rows = dtResult.Rows.Count;
                    if (rows > 0)
                    {
                        p_objTypeArr = new clsImageReportType[rows];
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            for (int j = 0; j < dtResult.Columns.Count; j++)
                            {
                                if (dtResult.Rows[0].ItemArray[j] == DBNull.Value)
                                {
                                    dtResult.Rows[0].ItemArray[j] = "";
                                }
                            }
                            p_objTypeArr[i] = new clsImageReportType();
                            // Each row is mapped by column name, and TypeID, TypeName and
                            // RequestForm are trimmed.
                            p_objTypeArr[i].m_strTypeID = dtResult.Rows[i]["TypeID"].ToString().Trim();
                            p_objTypeArr[i].m_strTypeName = dtResult.Rows[i]["TypeName"].ToString().Trim();
                            p_objTypeArr[i].m_strRequestForm = dtResult.Rows[i]["RequestForm"].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads setstatus_int for one setting id and module id. p_strOutResult stays "" unless
        /// exactly one row matches.
        /// </summary>
        public long m_strGetsetstatusFromt_sys_setting(string p_strsetid_chr, string p_strMODULEID_CHR,
            out string p_strOutResult, string p_strHjalririaID)
        {
            long lngRes = 0;
            p_strOutResult = "";
            string strSql = @"select setstatus_int
  from t_sys_setting
 where setid_chr = ?
   and moduleid_chr = ?
   and hjalririaid_chr = ?";
            DataTable objDataTable = null;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = p_strsetid_chr;
                objDbParams[1].Value = p_strMODULEID_CHR;
                objDbParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, ref objDataTable,
                    objDbParams);
                if (objDataTable.Rows.Count == 1)
                    p_strOutResult = objDataTable.Rows[0][0].ToString().Trim();
                else
                    p_strOutResult = "";
            }
            catch (Exception objEx)
            {
                objHRPSvr.Dispose();
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns true when the image number exists in t_pacs_oldrecord_ris. This lookup has no
        /// hjalririaid_chr filter.
        /// </summary>
        public bool m_blnIsOldImageNo(string p_strImageNo)
        {
            long lngRes = -1;
            clsHRPTableService hscTable = new clsHRPTableService();
            DataTable dsTmp = null;
            string strSql = "select t.imgno_vhar from t_pacs_oldrecord_ris t where t.imgno_vhar = ?";
            try
            {
                IDataParameter[] paramArray = null;
                hscTable.CreateDatabaseParameter(1, ref paramArray);
                paramArray[0].Value = p_strImageNo;
                lngRes = hscTable.lngGetDataTableWithParameters(strSql, ref dsTmp, paramArray);
                // A non-positive result and an empty table both give false, and so does an
                // exception after it is logged.
                if (lngRes > 0 && dsTmp.Rows.Count > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                hscTable.Dispose();
            }
            return false;
        }

        /// <summary>
        /// Builds a dictionary from pay type id to name. It stays null when no rows come back.
        /// </summary>
        public long m_lngGetPayType(out Dictionary<string, string> p_lstPayType, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            DataTable dsTmp = null;
            p_lstPayType = null;
            string strSQL = @"select t.paytypeid_chr, t.paytypename_vchr from t_bse_patientpaytype t where t.hjalririaid_chr = ?";
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(1, ref objDbParams);
                objDbParams[0].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dsTmp, objDbParams);
                if (lngRes > 0 && dsTmp.Rows.Count > 0)
                {
                    p_lstPayType = new Dictionary<string, string>(dsTmp.Rows.Count);
                    foreach (DataRow row in dsTmp.Rows)
                    {
                        // Dictionary.Add throws on a repeated id. The catch logs it, and the
                        // caller gets the dictionary filled up to that row.
                        p_lstPayType.Add(row[0].ToString(), row[1].ToString());
                    }
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Returns true when the outpatient recipe, linked to the booking through its attachment
        /// relation, has greenflag_int equal to "1". Only the first row is checked.
        /// </summary>
        public bool m_blnIsGreenPatient(string orderID, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                string strSQL =
                     @"select c.greenflag_int
  from t_opr_attachrelation     a,
       t_opr_pacs_booking_order b,
       t_opr_outpatientrecipe   c
 where a.ATTACHID_VCHR = b.app_order_id_chr
   and c.outpatrecipeid_chr = a.sourceitemid_vchr
   and b.order_id_chr = ?
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?";
                DataTable dsTmp = null;
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = orderID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dsTmp,
                    objDbParams);
                if (lngRes > 0 && dsTmp.Rows.Count > 0)
                {
                    // Any other flag value, including an empty one, gives false.
                    if (dsTmp.Rows[0][0].ToString() == "1") return true; //绿色通道病人
                    return false;
                }
                return false;
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when a charge exists for a linked recipe with pstauts_int = 2 and
        /// greenflag_int = 1. p_applyID is compared with the booking's order_id_chr inside the
        /// subquery.
        /// </summary>
        public bool m_blnIsGreenPatientPay(string p_applyID, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                string strSQL =
                     @"select a.chargeno_chr
  from t_opr_charge a, t_opr_reciperelation b, t_opr_outpatientrecipe c
 where a.chargeno_chr = b.chargeno_chr
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.pstauts_int = 2
   and c.greenflag_int = 1
   and c.outpatrecipeid_chr in
       (select aa.sourceitemid_vchr
          from t_opr_attachrelation aa, t_opr_pacs_booking_order bb
         where aa.ATTACHID_VCHR = bb.app_order_id_chr
           and bb.order_id_chr = ?
           and aa.hjalririaid_chr = bb.hjalririaid_chr
           and aa.hjalririaid_chr = ?)
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?";
                DataTable dsTmp = null;
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(3, ref objDbParams);
                objDbParams[0].Value = p_applyID;
                objDbParams[1].Value = p_strHjalririaID;
                objDbParams[2].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dsTmp,
                    objDbParams);
                if (lngRes > 0 && dsTmp.Rows.Count > 0)
                {
                    return true; //绿色通道病人
                }
                return false;
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return false;
        }

        /// <summary>
        /// For sysfrom_int 1, checks for a charge on that recipe id with pstauts_int = 2 and
        /// greenflag_int = 1. Any other source returns true at once, without a query.
        /// </summary>
        public bool m_blnIsGreenPatienPay(int p_intSysfrom, string p_strSourceitemID, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;

            try
            {
                string strSQL = string.Empty;
                // Equals(1) on the int is the same as p_intSysfrom == 1.
                if (p_intSysfrom.Equals(1))
                {
                    // Charge, relation and recipe must all carry the same hjalririaid_chr value as
                    // the one bound last.
                    strSQL =
                        @"select a.chargeno_chr
  from t_opr_charge a, t_opr_reciperelation b, t_opr_outpatientrecipe c
 where a.chargeno_chr = b.chargeno_chr
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.pstauts_int = 2
   and c.greenflag_int = 1
   and c.outpatrecipeid_chr = ?
   and a.hjalririaid_chr = b.hjalririaid_chr
   and b.hjalririaid_chr = c.hjalririaid_chr
   and a.hjalririaid_chr = ?";

                }
                else
                    return true;
                DataTable dsTmp = null;
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strSourceitemID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dsTmp,
                    objDbParams);
                if (lngRes > 0 && dsTmp.Rows.Count > 0)
                {
                    return true; //绿色通道病人
                }
                return false;
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx); 
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return false;
        }

        /// <summary>
        /// 是否存在技师未签名的检查部位
        /// </summary>
        public bool m_blnIsHaveCheckPartNotSign(string p_strOrderID, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            DataTable dsTmp = null;
            try
            {
                string strSQL = string.Empty;
                // Selects the booking's technician-sign rows that have no technician id yet. A row
                // is kept when it has no attachment relation, no apply status or no serial id, or
                // when its serial id matches a relation whose applystatus_int is 0 or more.
                strSQL =
					@"select distinct t.order_id_chr,
                t.checkpart_chr,
                t.technicianid_chr,
                t.technicianname_chr,
                t.checkpartid_chr,
                t.serialid_chr
  from t_ris_techniciansign     t,
       ar_common_apply          t1,
       t_opr_attachrelation     t2,
       t_opr_pacs_booking_order t3
 where t.order_id_chr = t3.order_id_chr
   and t1.applyid = t2.attachid_vchr(+)
   and t3.app_order_id_chr = t1.applyid(+)
   and (t2.attachid_vchr is null or t2.applystatus_int is null or
       t.serialid_chr is null or
       (t.serialid_chr = t2.serialid_chr and t2.applystatus_int >= 0))
   and t.technicianid_chr is null
   and t.order_id_chr = ?
   and t.hjalririaid_chr = t3.hjalririaid_chr
   and t3.hjalririaid_chr = t1.hjalririaid_chr(+)
   and t1.hjalririaid_chr = t2.hjalririaid_chr(+)
   and t.hjalririaid_chr = ?";
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strOrderID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dsTmp,
                    objDbParams);
                // True only when the query succeeds and returns a row. A failed query or an
                // exception gives false, the same answer as when every part is signed.
                if (lngRes > 0)
                {
                    if (dsTmp.Rows.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the application exists with deleted = 1.
        /// </summary>
        public bool m_blnIsRefund(string p_strID, string p_strHjalririaID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            try
            {
                string strSQL = string.Empty;
                strSQL =
					 @"select a.applyid
  from ar_common_apply a
 where a.deleted = 1
   and a.applyid = ?
   and a.hjalririaid_chr = ?";
                DataTable dsTmp = null;
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strID;
                objDbParams[1].Value = p_strHjalririaID;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dsTmp,
                    objDbParams);
                if (lngRes > 0)
                {
                    if (dsTmp.Rows.Count > 0)
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns every technician-sign row of a booking, signed or not, under the same attachment
        /// conditions as m_blnIsHaveCheckPartNotSign. The list stays null unless the service
        /// reports success.
        /// </summary>
        public long m_lngGetSign(string p_strOrderID, out List<clsCheckPartSign> p_lstSign,string p_strHjalririaID)
        {
            string strSQL =
				     @"select distinct t.order_id_chr,
                t.checkpart_chr,
                t.technicianid_chr,
                t.technicianname_chr,
                t.checkpartid_chr,
                t.serialid_chr
  from t_ris_techniciansign     t,
       ar_common_apply          t1,
       t_opr_attachrelation     t2,
       t_opr_pacs_booking_order t3
 where t.order_id_chr = t3.order_id_chr
   and t1.applyid = t2.attachid_vchr(+)
   and t3.app_order_id_chr = t1.applyid(+)
   and (t2.attachid_vchr is null or t2.applystatus_int is null or
       t.serialid_chr is null or
       (t.serialid_chr = t2.serialid_chr and t2.applystatus_int >= 0))
   and t.order_id_chr = ?
   and t.hjalririaid_chr = t3.hjalririaid_chr
   and t3.hjalririaid_chr = t1.hjalririaid_chr(+)
   and t1.hjalririaid_chr = t2.hjalririaid_chr(+)
   and t.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngres = 0;
            p_lstSign = null;
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_strOrderID;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable dtTmp = null;
                lngres = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dtTmp,
                    objDbParams);
                if (lngres > 0)
                {
                    clsCheckPartSign value;
                    // Capacity is preset to the row count. Columns are read by position in SELECT
                    // order: order id, part text, technician id, technician name, part id, serial
                    // id.
                    p_lstSign = new System.Collections.Generic.List<jalmeDor.Pacs.ValueObject.clsCheckPartSign>(dtTmp.Rows.Count);
                    foreach (DataRow dr in dtTmp.Rows)
                    {
                        value = new jalmeDor.Pacs.ValueObject.clsCheckPartSign();
                        value.m_strOrderID = dr[0].ToString();
                        value.m_strCheckPart = dr[1].ToString();
                        value.m_strTechnicianID = dr[2].ToString();
                        value.m_strTechnicianName = dr[3].ToString();
                        value.m_strCheckPartID = dr[4].ToString();
                        value.m_strSerialID = dr[5].ToString();
                        p_lstSign.Add(value);
                    }
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngres;
        }

        /// <summary>
        /// Joins the technician names for a report's order into one comma-separated string without
        /// repeats.
        /// </summary>
        public long m_lngGetTechnicianName(string p_stReportID, out string p_strTechnician, string p_strHjalririaID)
        {
            string strSQL =
                       @"select t1.technicianname_chr
  from t_ris_techniciansign t1, imagereport t2
 where t1.order_id_chr = t2.order_id_chr
   and t2.reportid = ?
   and t1.hjalririaid_chr = t2.hjalririaid_chr
   and t1.hjalririaid_chr = ?";
            clsHRPTableService objHRPSvr = null;
            IDataParameter[] objDbParams = null;
            long lngres = 0;
            p_strTechnician = "";
            try
            {
                objHRPSvr = new clsHRPTableService();
                objHRPSvr.CreateDatabaseParameter(2, ref objDbParams);
                objDbParams[0].Value = p_stReportID;
                objDbParams[1].Value = p_strHjalririaID;
                DataTable dtTmp = null;
                lngres = objHRPSvr.lngGetDataTableWithParameters(strSQL, ref dtTmp,
                    objDbParams);
                if (lngres > 0)
                {
                    string strTemp=null;
                    foreach (DataRow dr in dtTmp.Rows)
                    {
                        strTemp = dr[0].ToString();
                        // Repeats are found with Contains on the text built so far: rows "AB",
                        // "AB", "CD" give "AB,CD". A name contained in one already added, such as
                        // "AB" after "ABC", is skipped too.
                        if (p_strTechnician.Contains(strTemp))
                        {
                            continue;
                        }
                        p_strTechnician = p_strTechnician + strTemp + ",";
                    }
                    //去除字符串尾部的‘,’
                    if (p_strTechnician.EndsWith(","))
                    {
                        // Removes the trailing comma left by the loop, so "AB,CD," becomes
                        // "AB,CD". An empty result stays empty.
                        p_strTechnician = p_strTechnician.Remove(p_strTechnician.Length - 1);
                    }
                }
            }
            catch (Exception objEx)
            {
                string msg = objEx.Message;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                if (objHRPSvr != null)
                {
                    objHRPSvr.Dispose();
                    objHRPSvr = null;
                }
            }
            return lngres;
        }
    }
}
