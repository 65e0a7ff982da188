/*
 * Serves a PACS doctor workstation's lookups, plus a few small updates, as one pooled COM+
 * component. Each public method builds Oracle-style SQL with ? markers and creates its own
 * clsHRPTableService. It binds values by position, runs the statement and maps the rows into
 * DataTables, strings or value objects. The class has no fields, so pooled instances carry no
 * state from one call to the next. Most failures are caught and written through clsLogText, then
 * turned into a return code or empty outputs instead of being rethrown. Queries on the patients,
 * studies, series, images and workitem tables mostly set m_bytSetOtherDSN to 1 first; the rest use
 * the service's default source.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Collections.Generic;
using System.Security.Principal;

using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Pacs.ValueObject;

namespace jalmeDor.Pacs.Opr.Doctor.Svc
{
    /// <summary>
    /// Supported lets a call join the caller's COM+ transaction when there is one. ObjectPooling
    /// reuses instances, which works here because no method keeps data on the instance. Under
    /// [AutoComplete] a method votes to commit when it returns normally and to abort only when an
    /// exception escapes. Most methods below catch and log their own exceptions, so a failed
    /// statement usually still returns normally and votes commit.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(Enabled = true)]
    public class clsPACS_QuerySvc : clsMiddleTierBase
    {
        /// <summary>
        /// Maps a patient card number to a patient ID through t_bse_patientcard, returning the
        /// first row's value trimmed. An unknown card, a non-positive service result and any
        /// exception all give the empty string, so a caller cannot tell "not found" from "failed"
        /// by the result alone. If a card maps to several rows, only the first row returned is
        /// used.
        /// </summary>
        [AutoComplete]
        public string m_mthGetPatientIDByCardID(string strID)
        {
            DataTable tb = new DataTable();

            String strPatientID = "";
            string strSQL = "select patientid_chr from t_bse_patientcard where patientcardid_chr =?";
            clsHRPTableService tbl = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                // CreateDatabaseParameter sizes the array to the number of ? markers. Values bind
                // by position, so slot 0 always feeds the first ? in the SQL text; the same rule
                // holds for every query in this class.
                tbl.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = strID;
                long lngRes = 0;
                lngRes = tbl.lngGetDataTableWithParameters(strSQL, out tb, objHRPParams);
                // Both tests are needed: a positive service result with zero rows means the card
                // is unknown, and strPatientID then stays empty.
                if (lngRes > 0 && tb.Rows.Count > 0)
                {
                    strPatientID = tb.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception eError)
            {
                string ee = eError.Message;
                clsLogText LogText = new clsLogText();
                LogText.LogError(eError);
            }
            finally
            {
                tbl.Dispose();
            }
            return strPatientID;
        }

        /// <summary>
        /// Loads booking orders checked within a day window, left-joined to imagereport for
        /// examineprompt and status. p_bolIsCampare picks the status test: true keeps orders whose
        /// pstatus_int is greater than p_intStatus, false keeps only equal ones. The two SELECT
        /// texts list the same columns in a different order, so callers should read p_dtbBooking by
        /// column name rather than by index.
        /// </summary>
        [AutoComplete]
        public long m_mthGetBookingInfoByPStatus(IPrincipal p_objPrincipal, bool p_bolIsCampare, int p_intStatus, DateTime p_dtBegin, DateTime p_dtEnd, string p_strHjalririaID, out DataTable p_dtbBooking)
        {
            p_dtbBooking = null;
            long lngRes = 0;
            // Both ends are cut to midnight: a begin at 14:20 on any day becomes that day at
            // 00:00:00, and the end is treated the same way. The window therefore closes at the
            // start of p_dtEnd's day, and checks later that day fall outside it.
            string strBeginTime = p_dtBegin.ToString("yyyy-MM-dd 00:00:00");
            string strEndTime = p_dtEnd.ToString("yyyy-MM-dd 00:00:00");
            string strSQL = "";
            // The same window appears twice in each text, once as strings through to_date and once
            // as DateTime values. Both pairs are built from strBeginTime and strEndTime, so they
            // always describe the same instants.
            if (p_bolIsCampare)
                strSQL = @"select a.order_id_chr,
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
            else
                strSQL = @"select a.order_id_chr,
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
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objHRPParam = null;
                // Binding order must follow the markers: status, begin text, end text, begin
                // DateTime, end DateTime, and then the area ID, which is bound only when one is
                // given. A null or empty p_strHjalririaID adds no area filter at all.
                if (string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHRPTable.CreateDatabaseParameter(5, out objHRPParam);
                    objHRPParam[0].Value = p_intStatus;
                    objHRPParam[1].Value = strBeginTime;
                    objHRPParam[2].Value = strEndTime;
                    // DateTime.Parse reads back the strings built above, so the DateTime pair and
                    // the text pair carry the same midnight values.
                    objHRPParam[3].Value = DateTime.Parse(strBeginTime);
                    objHRPParam[4].Value = DateTime.Parse(strEndTime);
                }
                else
                {
                    objHRPTable.CreateDatabaseParameter(6, out objHRPParam);
                    objHRPParam[0].Value = p_intStatus;
                    objHRPParam[1].Value = strBeginTime;
                    objHRPParam[2].Value = strEndTime;
                    objHRPParam[3].Value = DateTime.Parse(strBeginTime);
                    objHRPParam[4].Value = DateTime.Parse(strEndTime);
                    objHRPParam[5].Value = p_strHjalririaID;
                    // The area clause goes at the very end of the SQL, so its ? is the last marker
                    // and takes objHRPParam[5].
                    strSQL = strSQL + " and a.hjalririaid_chr = ?";
                }
                // p_dtbBooking is assigned only through this call; if anything above throws, it
                // stays null as set at the top.
                objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtbBooking, objHRPParam);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }

            return lngRes;
        }


        /// <summary>
        /// Returns name and typeid pairs from t_aid_apply_rlt for the attachtype_int values listed
        /// in the SQL. That list is fixed text, so changing which types appear means editing the
        /// string. objDT is set to an empty table before the query runs.
        /// </summary>
        [AutoComplete]
        public long m_mthGetApplTypeID(out DataTable objDT)
        {
            long lngRes = 0;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            objDT = new DataTable();
            try
            {
                String strSql = "select attachtypename_vchr,typeid from t_aid_apply_rlt where attachtype_int in (1,2,3,6)";
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql, out objDT);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Answers whether a check part with this name exists in the given category: 1 when at
        /// least one row matches, -1 when none does. The columns are trimmed in SQL and CategoryID
        /// in C#, so padding in char columns does not block a match; strPartName is bound
        /// untrimmed. A null CategoryID throws on Trim before the try block, and that exception
        /// reaches the caller.
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPartByPartName(IPrincipal p_objPrincipal, String strPartName, String CategoryID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
            objHRPParams[0].Value = strPartName;
            objHRPParams[1].Value = CategoryID.Trim();

            string strSql = "select t.part_id_chr, t.part_name_vchr, t.category_id_chr from t_bse_pacs_check_part t where trim(part_name_vchr) = ? and trim(category_id_chr) = ?";
            try
            {

                DataTable dtbPersonInfo = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPersonInfo, objHRPParams);
                // The service's return value is overwritten here, so only whether rows came back
                // decides between 1 and -1.
                if (dtbPersonInfo.Rows.Count > 0)
                    lngRes = 1;
                else
                    lngRes = -1;
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Same 1 / -1 existence test as m_lngQueryPartByPartName, but the first argument is
        /// compared with part_id_chr, not with the name column. Callers must therefore pass a part
        /// ID there despite its name. Unlike the by-name version, no trimming is applied to either
        /// side.
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPart(IPrincipal p_objPrincipal, String strPartName, String CategoryID)
        {
            long lngRes = 0;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
            objHRPParams[0].Value = strPartName;
            objHRPParams[1].Value = CategoryID;

            string strSql = "select t.part_id_chr, t.part_name_vchr, t.category_id_chr from t_bse_pacs_check_part t where part_id_chr = ? and category_id_chr = ?";
            try
            {

                DataTable dtbPersonInfo = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPersonInfo, objHRPParams);
                if (dtbPersonInfo.Rows.Count > 0)
                {
                    lngRes = 1;
                }
                else
                {
                    lngRes = -1;
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Draws the next value of seq_scheprostepid and returns it as text in p_strScheprostepId.
        /// Each call consumes a sequence value even if the caller discards it, so the values are
        /// unique but may leave gaps. m_bolDciom decides the data source: true sets
        /// m_bytSetOtherDSN to 1, false leaves the service's default.
        /// </summary>
        [AutoComplete]
        public long m_lngGetScheprostepId(bool m_bolDciom, out String p_strScheprostepId)
        {
            string strSQL;
            strSQL = "select seq_scheprostepid.nextval from dual";
            long lngRes = 0;
            clsHRPTableService objHRPTable = new clsHRPTableService();

            if (m_bolDciom)
            {
                objHRPTable.m_bytSetOtherDSN = 1;
            }
            p_strScheprostepId = string.Empty;
            try
            {
                DataTable objDataTable = null;
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSQL, out objDataTable);
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    p_strScheprostepId = objDataTable.Rows[0][0].ToString();
                }
            }
            catch (Exception eError)
            {
                string strMsg = eError.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(eError);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Same as the flag overload with the flag fixed to true: the sequence is always read with
        /// m_bytSetOtherDSN set to 1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetScheprostepId(out String p_strScheprostepId)
        {
            string strSQL;
            strSQL = "select seq_scheprostepid.nextval from dual";
            long lngRes = 0;
            clsHRPTableService objHRPTable = new clsHRPTableService();

            objHRPTable.m_bytSetOtherDSN = 1;
            p_strScheprostepId = string.Empty;
            try
            {
                DataTable objDataTable = null;
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSQL, out objDataTable);
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    p_strScheprostepId = objDataTable.Rows[0][0].ToString();
                }
            }
            catch (Exception eError)
            {
                string strMsg = eError.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(eError);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Looks up patients by exact name and returns one clsPatient_VO per patient and card pair.
        /// The join to t_bse_patientcard is inner, so a patient with two cards gives two entries
        /// and a patient with no card gives none. The list is created before the query, so callers
        /// always receive a non-null list, which is empty on no match or on failure.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientList(String p_strPatientName,
                                             out System.Collections.Generic.List<clsPatient_VO> p_lstPatient)
        {
            string strSql =
                "select a.name_vchr, a.birth_dat, a.sex_chr, a.homeaddress_vchr,\r\n       b.patientcardid_chr, a.homephone_vchr, a.patientid_chr\r\n  from t_bse_patient a, t_bse_patientcard b\r\n where a.name_vchr = ? and a.patientid_chr = b.patientid_chr";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            DataTable objPatientDT = null;
            p_lstPatient = new System.Collections.Generic.List<clsPatient_VO>();
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strPatientName;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out objPatientDT, objHRPParams);
                if (lngRes > 0 && objPatientDT != null)
                {
                    clsPatient_VO objPatientValue = null;
                    foreach (DataRow objRow in objPatientDT.Rows)
                    {
                        objPatientValue = new clsPatient_VO();
                        // Columns are read by position, so this mapping must follow the SELECT
                        // order: name, birth date, sex, address, card ID, phone, patient ID.
                        // m_strBIRTH_DAT receives the date's ToString text, which follows the
                        // server's current culture.
                        objPatientValue.m_strNAME_VCHR = objRow[0].ToString();
                        objPatientValue.m_strBIRTH_DAT = objRow[1].ToString();
                        objPatientValue.m_strSEX_CHR = objRow[2].ToString();
                        objPatientValue.m_strHOMEADDRESS_VCHR = objRow[3].ToString();
                        // m_strIDCARD_CHR is filled from patientcardid_chr, the card number from
                        // the joined card table.
                        objPatientValue.m_strIDCARD_CHR = objRow[4].ToString();
                        objPatientValue.m_strHOMEPHONE_VCHR = objRow[5].ToString();
                        objPatientValue.m_strPATIENTID_CHR = objRow[6].ToString();

                        p_lstPatient.Add(objPatientValue);
                    }
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Returns every row of t_bse_pacs_check_part with part_id, part_name_vchr and category_id,
        /// unfiltered and unordered. PartName is set from the query's out table, and it stays null
        /// when the query throws first.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPartName(IPrincipal p_objPrincipal,
                                     out System.Data.DataTable PartName)
        {
            long lngRes = 0;
            System.Data.DataTable objDataTable = null;
            PartName = null;
            string strSql =
                "select t.part_id, t.part_name_vchr, t.category_id\r\n  from t_bse_pacs_check_part t";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                objHRPTable.lngGetDataTableWithoutParameters(strSql, out objDataTable);
                PartName = objDataTable;
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Finds a part ID by exact part_name_vchr across all categories. When several parts share
        /// the name, the first row returned wins, and without ORDER BY the database does not fix
        /// which row that is. p_strPartID stays null when nothing matches or the query fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPartIDByName(IPrincipal p_objPrincipal, String p_strPartName,
                                         out String p_strPartID)
        {
            long lngRes = 0;
            System.Data.DataTable dtbPartInfo = null;
            p_strPartID = null;
            string strSql = "select part_id_chr from t_bse_pacs_check_part where part_name_vchr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strPartName;
                objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPartInfo, objHRPParams);
                if (dtbPartInfo != null && dtbPartInfo.Rows.Count > 0)
                {
                    p_strPartID = dtbPartInfo.Rows[0][0].ToString().Trim();
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Finds a part ID by name among the part types listed in p_strTotalType, searching
        /// ar_apply_partlist and t_bse_pacs_check_part together. When neither table has the part, a
        /// new t_bse_pacs_check_part row is created for it. p_strTotalType is inserted into the IN
        /// list as text, so it must already be a comma list such as 1,2. p_intType becomes the
        /// category_id of any row this method inserts.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPartID(string p_strPartName, int p_intType, String p_strTotalType,
                                   out String p_strPartID)
        {
            long lngRes = 0;
            System.Data.DataTable dtbPartInfo = null;
            p_strPartID = string.Empty;
            // UNION merges both tables into one partname, id, type set and drops identical rows,
            // so a part listed the same way in both tables is found once.
            string strSql =
                "select t.id\r\n  from (select a.partname as partname,\r\n               a.partid   as id,\r\n               a.typeid   as type\r\n          from ar_apply_partlist a\r\n        union\r\n        select b.part_name_vchr as partname,\r\n               b.part_id        as id,\r\n               b.category_id    as type\r\n          from t_bse_pacs_check_part b) t where t.partname = ? and t.type in (" +
                p_strTotalType + ")";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            try
            {
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strPartName;
                objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPartInfo, objHRPParams);
                if (dtbPartInfo != null && dtbPartInfo.Rows.Count > 0)
                {
                    p_strPartID = dtbPartInfo.Rows[0][0].ToString();
                }
                else
                {
                    // Fallback: the new ID is max(part_id) plus one. A max of 1005 gives 1006. An
                    // empty table yields a single null, which reads as an empty string, is
                    // replaced by 1000 and gives 1001. The inner catch also falls back to 1000
                    // when the row cannot be read.
                    strSql = "select max(part_id) from t_bse_pacs_check_part";
                    objHRPTable.lngGetDataTableWithoutParameters(strSql, out dtbPartInfo);
                    try
                    {
                        p_strPartID = dtbPartInfo.Rows[0][0].ToString();
                        if (p_strPartID.Trim().Length == 0)
                        {
                            p_strPartID = "1000";
                        }
                    }
                    catch
                    {
                        p_strPartID = "1000";
                    }
                    // Convert.ToInt32 needs the max to be a whole number within int range. If it
                    // is not, the outer catch logs the error, p_strPartID keeps the max
                    // unincremented, and nothing is inserted.
                    int id = Convert.ToInt32(p_strPartID) + 1;
                    p_strPartID = id.ToString();
                    strSql = @"insert into t_bse_pacs_check_part( part_id, part_name_vchr, category_id)
					values(?,?,?)";
                    // A new three-slot array replaces the one-slot array used by the lookup,
                    // binding in insert column order: part_id as int, name, then p_intType as
                    // category_id.
                    objHRPTable.CreateDatabaseParameter(3, out objHRPParams);
                    objHRPParams[0].Value = Convert.ToInt32(p_strPartID);
                    objHRPParams[1].Value = p_strPartName;
                    objHRPParams[2].Value = p_intType;
                    long lngResult = 0;
                    objHRPTable.lngExecuteParameterSQL(strSql, out lngResult, objHRPParams);
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Turns the technician-sign rows of a booking, read by m_lngGetSign, into clsCheckPart
        /// entries holding only part name and part ID. There is one entry per sign row, in the same
        /// order. When m_lngGetSign returns 0 or less, p_objPart stays null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPartByBookingID(string p_strBookingID, out clsCheckPart[] p_objPart)
        {
            System.Collections.Generic.List<clsCheckPartSign> p_lstSign = null;
            p_objPart = null;
            long lngRes = m_lngGetSign(p_strBookingID, out p_lstSign);
            if (lngRes > 0)
            {
                p_objPart = new clsCheckPart[p_lstSign.Count];
                int i = 0;
                foreach (clsCheckPartSign objSign in p_lstSign)
                {
                    p_objPart[i] = new clsCheckPart();
                    p_objPart[i].m_strPartName = objSign.m_strCheckPart;
                    p_objPart[i].m_strPartID = objSign.m_strCheckPartID;
                    i++;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Reads one booking order's technician-sign rows, joined to the booking, its apply record
        /// and attach relations. DISTINCT over all six columns removes rows repeated by the outer
        /// joins. A sign row is kept when it has no matching relation, when the relation's
        /// applystatus_int is null, when the sign has no serial, or when its serial matches a
        /// relation whose applystatus_int is zero or above. Unlike most public methods here, it has
        /// no [AutoComplete].
        /// </summary>
        public long m_lngGetSign(string p_strOrderID, out System.Collections.Generic.List<clsCheckPartSign> p_lstSign)
        {
            string strSql =
                "select distinct t.order_id_chr,\r\n                t.checkpart_chr,\r\n                t.technicianid_chr,\r\n                t.technicianname_chr,\r\n                t.checkpartid_chr,\r\n                t.serialid_chr\r\n  from t_ris_techniciansign     t,\r\n       ar_common_apply          t1,\r\n       t_opr_attachrelation     t2,\r\n       t_opr_pacs_booking_order t3\r\n where t.order_id_chr = t3.order_id_chr\r\n   and t1.applyid = t2.attachid_vchr(+)\r\n   and t3.app_order_id_chr = t1.applyid(+)\r\n   and (t2.attachid_vchr is null or t2.applystatus_int is null or\r\n       t.serialid_chr is null or\r\n       (t.serialid_chr = t2.serialid_chr and t2.applystatus_int >= 0))\r\n   and t.order_id_chr = ?\r\n";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            p_lstSign = null;
            string strMsg;
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;
                DataTable dtbPartInfo = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPartInfo, objHRPParams);
                if (lngRes > 0)
                {
                    clsCheckPartSign objPart = null;
                    // Capacity is preset to the row count. Each row becomes one clsCheckPartSign,
                    // read by position in SELECT order, so a change to the column list must be
                    // mirrored here.
                    p_lstSign = new System.Collections.Generic.List<clsCheckPartSign>(dtbPartInfo.Rows.Count);
                    foreach (DataRow objRow in dtbPartInfo.Rows)
                    {
                        objPart = new clsCheckPartSign();
                        objPart.m_strOrderID = objRow[0].ToString();
                        objPart.m_strCheckPart = objRow[1].ToString();
                        objPart.m_strTechnicianID = objRow[2].ToString();
                        objPart.m_strTechnicianName = objRow[3].ToString();
                        objPart.m_strCheckPartID = objRow[4].ToString();
                        objPart.m_strSerialID = objRow[5].ToString();
                        p_lstSign.Add(objPart);
                    }
                }
            }
            catch (Exception ex)
            {

                strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                bool isError = objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Reads the diagnosis parts attached to an apply record, keeping relations whose
        /// status_int is below 2. attachid_vchr is text, so applyid goes through to_char for the
        /// join. Each row becomes a clsCheckPart with name, ID and serial. p_objPart stays null
        /// unless the query succeeds with at least one row.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPart(string p_strApplyID, out clsCheckPart[] p_objPart)
        {
            string strSql =
                "select t.diagnosepart_vchr, t.diagnosepartid_int, t.serialid_chr,b.diagnosepart\r\n  from t_opr_attachrelation t,ar_common_apply b\r\n where t.attachid_vchr = to_char(b.applyid)\r\n and b.applyid=?\r\n and t.status_int < 2 ";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            p_objPart = null;
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strApplyID;
                DataTable dtbPartInfo = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPartInfo, objHRPParams);
                if (lngRes > 0 && dtbPartInfo != null && dtbPartInfo.Rows.Count > 0)
                {
                    int intRowCount = dtbPartInfo.Rows.Count;
                    p_objPart = new clsCheckPart[intRowCount];
                    for (int i = 0; i < intRowCount; i++)
                    {
                        p_objPart[i] = new clsCheckPart();
                        // ToString never returns null here, because DBNull also becomes an empty
                        // string, so the test is in effect an emptiness check. An empty relation
                        // part name falls back to the apply record's diagnosepart column.
                        if ((dtbPartInfo.Rows[i][0].ToString() != null) && (dtbPartInfo.Rows[i][0].ToString() != string.Empty))
                            p_objPart[i].m_strPartName = dtbPartInfo.Rows[i][0].ToString();
                        else
                            p_objPart[i].m_strPartName = dtbPartInfo.Rows[i][3].ToString();
                        p_objPart[i].m_strPartID = dtbPartInfo.Rows[i][1].ToString();
                        p_objPart[i].m_strSerialID = dtbPartInfo.Rows[i][2].ToString();
                    }
                }
            }
            catch (Exception e)
            {
                string strMsg = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Returns one more than the number of active bookings (pstatus_int above 0) that already
        /// use this order number: none gives 1, two give 3. Any exception also returns 1, so a
        /// failed query looks the same as an unused number.
        /// </summary>
        [AutoComplete]
        public int m_lngGetMaxBookingOrderByCondition(string strCheckN0)
        {
            string sql =
                "select order_no_vchr  from t_opr_pacs_booking_order  where pstatus_int >0 and order_no_vchr =?";
            DataTable dtbCountNumber = new DataTable();
            long lngRes = 0;

            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;

            objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
            objHRPParams[0].Value = strCheckN0;
            try
            {
                lngRes = objHRPTable.lngGetDataTableWithParameters(sql, out dtbCountNumber, objHRPParams);
                // The service's status is overwritten by the row count; only Rows.Count on the
                // returned table drives the result.
                lngRes = dtbCountNumber.Rows.Count;
                return (int)lngRes + 1;
            }
            catch
            {
                return 1;
            }
            finally
            {
                objHRPTable.Dispose();
            }
        }

        /// <summary>
        /// 通过类型获取设备信息
        /// </summary>
        /// <param name="p_strCategoryName"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetMachinesInfoByCategoryName(string p_strCategoryName, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Resolves the category name to an ID and passes it to m_lngGetMachinesInfo. For an
            // unknown name, or a failed lookup, m_strGetCategoryID returns an empty string, which
            // m_lngGetMachinesInfo treats as "no category filter". The result then lists machines
            // of every category, narrowed only by the area ID when one is given.
            string strCategoryID = m_strGetCategoryID(p_strCategoryName);
            return m_lngGetMachinesInfo(strCategoryID, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        /// Looks up the category ID for the trimmed category name and returns CATEGORY_ID_CHR from
        /// the first row, read by column name. It returns an empty string when no row matches or
        /// when the query throws. A null name makes Trim throw before the try block, so that
        /// exception reaches the caller.
        /// </summary>
        [AutoComplete]
        public string m_strGetCategoryID(string strCategoryName)
        {

            string strSQL = @"select category_id_chr,category_name_vchr 
							from t_bse_pacs_check_category
							where category_name_vchr=?";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTableService.CreateDatabaseParameter(1, out objHRPParams);
            objHRPParams[0].Value = strCategoryName.Trim();
            try
            {
                DataTable p_dtbResult = new DataTable();
                long ResTemp = objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objHRPParams);
                // ResTemp >= 0 also accepts a zero service result, where most methods here require
                // a positive one; the row count then decides.
                if (ResTemp >= 0 && p_dtbResult.Rows.Count > 0)
                {
                    return p_dtbResult.Rows[0]["CATEGORY_ID_CHR"].ToString();
                }
                else
                {
                    return "";
                }
            }
            catch (Exception e)
            {
                clsLogText LogText = new clsLogText();
                bool Result = LogText.LogError(e);
                return "";
            }
            finally
            {
                objHRPTableService.Dispose();
            }
        }

        /// <summary>
        /// Area-only form: a null category makes m_lngGetMachinesInfo filter by p_strHjalririaID
        /// alone, or list every machine when that argument is empty too.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMachinesInfo(string p_strHjalririaID, out DataTable p_dtbResult)
        {
            return m_lngGetMachinesInfo(null, p_strHjalririaID, out p_dtbResult);
        }

        /// <summary>
        ///  根据设备类型和门诊住院类型加载相应设备
        /// </summary>
        /// <param name="p_strCategoryID">设备类型</param>
        /// <param name="p_dtbResult">返回设备信息</param>
        /// <returns>返回执行状态(-1:执行失败，大于0:成功)</returns>
        [AutoComplete]
        public long m_lngGetMachinesInfo(string p_strCategoryID, string p_strHjalririaID, out DataTable p_dtbResult)
        {
            // Builds the WHERE clause from whichever filters are non-empty, keeping objLstParam in
            // the same order as the ? markers. The result is category then area, area alone, or no
            // WHERE at all, ordered by orderbyid descending. Errors go to LogDetailError and leave
            // lngRes at 0.
            long lngRes = 0; //返回值
            p_dtbResult = null;
            string strSQL = null;
            clsHRPTableService objHRPTable = null;

            try
            {
                // SQL
                strSQL = @"select machine_id_chr,
       machine_name_vhar,
       machine_applytype_id,
       category_id_chr,
       short_name_chr,
       machine_applytype_id,
       orderbyid,
       ae_title_chr
  from t_bse_pacs_machine a";
                // machine_applytype_id is selected twice. When the table is filled, ADO.NET gives
                // the second copy a numeric suffix, so reading it by name returns the first copy.
                List<string> objLstParam = new List<string>();
                if (!string.IsNullOrEmpty(p_strCategoryID))
                {
                    strSQL += " where a.category_id_chr = ?";
                    objLstParam.Add(p_strCategoryID);
                    // The area test sits inside the category branch, so it joins with AND after
                    // the category clause; in the else branch it opens the WHERE itself.
                    if (!string.IsNullOrEmpty(p_strHjalririaID))
                    {
                        strSQL += " and a.hjalririaid_chr = ?";
                        objLstParam.Add(p_strHjalririaID);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(p_strHjalririaID))
                    {
                        strSQL += " where a.hjalririaid_chr = ?";
                        objLstParam.Add(p_strHjalririaID);
                    }
                }
                // ORDER BY is appended after every WHERE fragment, so any new filter has to be
                // added before this statement.
                strSQL += "  order  by orderbyid desc";
                objHRPTable = new clsHRPTableService();
                //执行查询
                if (objLstParam.Count > 0)
                {
                    //定义查询参数
                    IDataParameter[] objHRPParams = null;

                    objHRPTable.CreateDatabaseParameter(objLstParam.Count, out objHRPParams);
                    for (int i = 0; i < objLstParam.Count; i++)//赋值查询参数
                        objHRPParams[i].Value = objLstParam[i];
                    //执行查询
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objHRPParams);
                }
                else
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSQL, out p_dtbResult);

            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }
            finally
            {
                p_strCategoryID = null;
                p_strHjalririaID = null;
                strSQL = null;
                objHRPTable = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Searches active bookings (pstatus_int above 0) joined to reports, machines and an
        /// optional inpatient order row, adding one filter per argument that is not "". Arguments
        /// are compared only with "", so a null argument counts as given. A null LIKE filter
        /// becomes the pattern %%, and a null equality filter binds null. strCategory is pasted
        /// into an IN list on d.machine_applytype_id without a ? marker, so it adds no parameter.
        /// Each new filter must push its value into objParams in the order its ? appears.
        /// </summary>
        [AutoComplete]
        public long m_lngGetPASBookingOrderByCondition(IPrincipal p_objPrincipal, string strFromDat,
                                                       string strToDat, string strCheckpart, string strPatientName,
                                                       string strCategory, string strCheckNo, string strdept,
                                                       string strInpatientNo, string strEXAMINEPROMPT,
                                                       out clsPacsBookingOrder[] p_objResultArr)
        {
            long lngRes = 0; //返回值
            p_objResultArr = null;
            string strSQL = @"select a.order_id_chr,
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
  from t_opr_pacs_booking_order a, imagereport c, t_bse_pacs_machine d,t_opr_bih_order e
 where pstatus_int > 0
   and a.reportid = c.reportid(+)
   and  a.hjalririaid_chr=e.orderid_chr(+)
   and (e.DELETERID_CHR='' or e.DELETERID_CHR is null)
   and a.machine_id = d.machine_id_chr";
            DataTable p_dtbResult = new DataTable();
            List<object> objParams = new List<object>();
            // The date range is added only when both ends are non-empty. It adds the two parsed
            // DateTime values, then the same two strings for to_date: four parameters in that
            // order. DateTime.Parse runs before the try block, so a malformed date string reaches
            // the caller as FormatException.
            if (strFromDat != "" && strToDat != "")
            {
                strSQL = strSQL + " and a.check_date_dat between ? and ?";
                objParams.Add(DateTime.Parse(strFromDat));
                objParams.Add(DateTime.Parse(strToDat));
                strSQL = strSQL +
                         " and a.check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and\r\n                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')";
                objParams.Add(strFromDat);
                objParams.Add(strToDat);
            }
            if (strCheckpart != "")
            {
                strSQL = strSQL + " and a.part_vchr like ?";
                // The wildcards are added in C#, so a part text of head is bound as %head%. Any %
                // or _ typed by the user keeps its LIKE meaning.
                objParams.Add("%" + strCheckpart + "%");
            }

            if (strPatientName != "")
            {
                strSQL = strSQL + " and a.patient_name_vchr like ?";
                objParams.Add("%" + strPatientName + "%");
            }

            // The category list is inserted as written and must be a comma list valid for
            // machine_applytype_id; it shifts no parameter positions.
            if (strCategory != "")
            {
                strSQL = strSQL + " and d.machine_applytype_id in (" + strCategory + ")";
            }

            if (strCheckNo != "")
            {
                strSQL = strSQL + " and a.order_no_vchr = ?";
                objParams.Add(strCheckNo);
            }
            if (strdept != "")
            {
                strSQL = strSQL + " and a.dept_id_chr = ?";
                objParams.Add(strdept);
            }
            if (strInpatientNo != "")
            {
                strSQL = strSQL + " and a.inpatient_no_chr like ?";
                objParams.Add("%" + strInpatientNo + "%");
            }
            if (strEXAMINEPROMPT != "")
            {
                strSQL = strSQL + " and c.examineprompt like ?";
                objParams.Add("%" + strEXAMINEPROMPT + "%");
            }

            // intCount chooses between the parameter and no-parameter service calls. With no
            // filters at all, the base query returns every active booking that satisfies its
            // joins.
            clsHRPTableService objHRPTable = new clsHRPTableService();
            int intCount = objParams.Count;
            try
            {
                if (intCount > 0)
                {
                    IDataParameter[] objHRPParams = null;

                    objHRPTable.CreateDatabaseParameter(intCount, out objHRPParams);
                    for (int i = 0; i < intCount; i++)
                    {
                        objHRPParams[i].Value = objParams[i];
                    }
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtbResult, objHRPParams);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSQL, out p_dtbResult);
                }
                // Rows map one to one onto array slots in row order. Because the mapping runs
                // inside the try, a bad value stops the remaining rows and leaves their slots
                // null.
                if (lngRes > 0 && p_dtbResult.Rows.Count > 0)
                {
                    p_objResultArr = new clsPacsBookingOrder[p_dtbResult.Rows.Count];
                    clsPacsBookingOrder objBooking = null;
                    DataRow drBookingOrder = null;
                    for (int i = 0; i < p_objResultArr.Length; i++)
                    {
                        p_objResultArr[i] = new clsPacsBookingOrder();
                        objBooking = p_objResultArr[i];
                        drBookingOrder = p_dtbResult.Rows[i];

                        objBooking.m_strORDER_ID_CHR = drBookingOrder["ORDER_ID_CHR"].ToString().Trim();
                        objBooking.m_strStatus = drBookingOrder["Status"].ToString().Trim();
                        // A report status of 3 skips the rest of the mapping, but the entry stays
                        // in the array with only ORDER_ID and Status filled, so callers must check
                        // m_strStatus themselves.
                        if (objBooking.m_strStatus == "3")
                        {
                            continue;//表示已消费，不显示
                        }

                        // Nullable columns are tested for DBNull first: missing dates become empty
                        // strings and missing numbers become 0, and dates are written as
                        // yyyy-MM-dd HH:mm:ss.
                        if (drBookingOrder["MODIFY_DAT"] == DBNull.Value)
                        {
                            objBooking.m_strMODIFY_DAT = "";
                        }
                        else
                        {
                            objBooking.m_strMODIFY_DAT = Convert.ToDateTime(drBookingOrder["MODIFY_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        objBooking.m_strCATEGORY_ID_CHR = drBookingOrder["CATEGORY_ID_CHR"].ToString().Trim();
                        objBooking.m_strPART_ID_CHR = drBookingOrder["PART_ID_CHR"].ToString().Trim();
                        if (drBookingOrder["SEQ_ORDER_INT"] == DBNull.Value)
                        {
                            objBooking.m_intSEQ_ORDER_INT = 0;
                        }
                        else
                        {
                            objBooking.m_intSEQ_ORDER_INT = Convert.ToInt32(drBookingOrder["SEQ_ORDER_INT"].ToString().Trim());
                        }
                        objBooking.m_strPATIENT_ID_CHR = drBookingOrder["PATIENT_ID_CHR"].ToString().Trim();
                        objBooking.m_strPATIENT_NO_CHR = drBookingOrder["PATIENT_NO_CHR"].ToString().Trim();
                        objBooking.m_strDEPT_ID_CHR = drBookingOrder["DEPT_ID_CHR"].ToString().Trim();
                        if (drBookingOrder["CHECK_DATE_DAT"] == DBNull.Value)
                        {
                            objBooking.m_strCHECK_DATE_DAT = "";
                        }
                        else
                        {
                            objBooking.m_strCHECK_DATE_DAT = Convert.ToDateTime(drBookingOrder["CHECK_DATE_DAT"]).ToString("yyyy-MM-dd HH:mm:ss").Trim();
                        }
                        
                        if (drBookingOrder["CHECK_FLAG_INT"] == DBNull.Value)
                        {
                            objBooking.m_intCHECK_FLAG_INT = 0;
                        }
                        else
                        {
                            objBooking.m_intCHECK_FLAG_INT = Convert.ToInt32(drBookingOrder["CHECK_FLAG_INT"].ToString().Trim());
                        }
                        if (drBookingOrder["PSTATUS_INT"] == DBNull.Value)
                        {
                            objBooking.m_intPSTATUS_INT = 0;
                        }
                        else
                        {
                            objBooking.m_intPSTATUS_INT = Convert.ToInt32(drBookingOrder["PSTATUS_INT"].ToString().Trim());
                        }
                        objBooking.m_strREMARK_VCHR = drBookingOrder["REMARK_VCHR"].ToString().Trim();
                        objBooking.m_strAPP_ORDER_ID_CHR = drBookingOrder["APP_ORDER_ID_CHR"].ToString().Trim();
                        if (drBookingOrder["APP_ORDER_FLAG_INT"] == DBNull.Value)
                        {
                            objBooking.m_intAPP_ORDER_FLAG_INT = 0;
                        }
                        else
                        {
                            objBooking.m_intAPP_ORDER_FLAG_INT = Convert.ToInt32(drBookingOrder["APP_ORDER_FLAG_INT"].ToString().Trim());
                        }
                        objBooking.m_strORDER_NO_VCHR = drBookingOrder["ORDER_NO_VCHR"].ToString().Trim();
                        objBooking.m_strOPERATOR_ID_CHR = drBookingOrder["OPERATOR_ID_CHR"].ToString().Trim();
                        objBooking.m_strDEPT_NAME_VCHR = drBookingOrder["DEPT_NAME_VCHR"].ToString().Trim();
                        objBooking.m_strPATIENT_NAME_VCHR = drBookingOrder["PATIENT_NAME_VCHR"].ToString().Trim();
                        objBooking.m_strDOCTOR_ID_CHR = drBookingOrder["DOCTOR_ID_CHR"].ToString().Trim();
                        objBooking.m_strDOCTOR_NAME_VCHR = drBookingOrder["DOCTOR_NAME_VCHR"].ToString().Trim();
                        objBooking.m_strINPATIENT_NO_CHR = drBookingOrder["INPATIENT_NO_CHR"].ToString().Trim();
                        objBooking.m_strSEX_CHR = drBookingOrder["SEX_CHR"].ToString().Trim();
                        objBooking.m_strBEDNO_CHR = drBookingOrder["BEDNO_CHR"].ToString().Trim();
                        objBooking.m_strAGE_CHR = drBookingOrder["AGE_CHR"].ToString().Trim();
                        objBooking.m_strStudyUID = drBookingOrder["STUDYUID"].ToString().Trim();
                        objBooking.m_strCLINICDIANOSE_VCHR = drBookingOrder["CLINICDIANOSE_VCHR"].ToString().Trim();
                        if (drBookingOrder["EXPOSAL_TIMES"] == DBNull.Value)
                        {
                            objBooking.m_intEXPOSAL_TIMES = 0;
                        }
                        else
                        {
                            objBooking.m_intEXPOSAL_TIMES = Convert.ToInt32(drBookingOrder["EXPOSAL_TIMES"].ToString().Trim());
                        }
                        objBooking.m_strMACHINE_ID = drBookingOrder["MACHINE_ID"].ToString().Trim();
                        objBooking.m_strReportID = drBookingOrder["REPORTID"].ToString().Trim();
                        objBooking.m_strPartName = drBookingOrder["PART_VCHR"].ToString().Trim();
                        objBooking.m_strResultReport_VCHR = drBookingOrder["EXAMINEPROMPT"].ToString().Trim();
                        objBooking.m_strTechDoctorName = drBookingOrder["techdoctor_name_vchr"].ToString().Trim();
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Resolves a card to its patient ID and issue date, considering only cards whose
        /// status_int is 1. Both outputs stay empty strings when no such card exists. The issue
        /// date is the column's ToString text, so its format follows the server culture.
        /// </summary>
        [AutoComplete]
        public long m_lngGetInfoByPatientcard(IPrincipal p_objPrincipal, string p_strPATIENTCARDID_CHR,
                                              out string p_strPATIENTID_CHR, out string p_strISSUE_DATE)
        {
            long lngRes = 0;
            p_strPATIENTID_CHR = "";
            p_strISSUE_DATE = "";
            string strSql = @" select 
							patientcardid_chr,
							patientid_chr,
							issue_date,
							status_int
							from t_bse_patientcard  where 
							patientcardid_chr=?  and status_int=1";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTableService.CreateDatabaseParameter(1, out objHRPParams);
            objHRPParams[0].Value = p_strPATIENTCARDID_CHR;
            try
            {
                DataTable p_dtbResult = new DataTable();
                lngRes = objHRPTableService.lngGetDataTableWithParameters
                    (strSql, out p_dtbResult, objHRPParams);

                if (p_dtbResult.Rows.Count > 0)
                {
                    p_strPATIENTID_CHR = p_dtbResult.Rows[0]["PATIENTID_CHR"].ToString();
                    p_strISSUE_DATE = p_dtbResult.Rows[0]["ISSUE_DATE"].ToString();
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTableService.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Lists active employees (status_int 1) with number, name, two code columns and ID.
        /// Options restrict the list to those with prescription right and to one department.
        /// DISTINCT collapses an employee linked to the department more than once. The SQL ends
        /// with a line disabled by --, and that line is closed by \r\n. Clauses appended afterwards
        /// therefore start on a new line and are not swallowed by the comment.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDoctorBYdeptData(IPrincipal p_objPrincipal, out System.Data.DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight)
        {
            long lngRes = 0;
            System.Data.DataTable objDataTable = null;
            PartName = null;
            string strSql =
                "select distinct e.empno_chr, e.lastname_vchr, e.pycode_chr, e.wbcode_vchr, e.empid_chr\r\n  from t_bse_employee e, t_bse_deptemp d\r\n where e.status_int = 1\r\n   and e.empid_chr(+) = d.empid_chr\r\n--   and e.technicallevel_chr like '5%'\r\n";
            if (p_blnHasPrescriptionRight)
            {
                strSql += " and e.hasprescriptionright_chr = '1'";
            }
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                // A non-blank department ID is left-padded with zeros to seven characters before
                // binding: 42 becomes 0000042, and an ID of seven or more characters is unchanged.
                // A null p_strDeptID makes Trim throw inside the try, so the error is logged and
                // PartName stays null.
                if (p_strDeptID.Trim() != "")
                {
                    p_strDeptID = p_strDeptID.PadLeft(7, '0');
                    string str = " and d.deptid_chr=?";
                    strSql = strSql + str;
                    IDataParameter[] objHRPParams = null;

                    objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                    objHRPParams[0].Value = p_strDeptID;

                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out objDataTable, objHRPParams);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql, out objDataTable);

                }
                PartName = objDataTable;
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Lists departments whose category_int is 0 with code, name, two code columns and ID,
        /// ordered by their t_opr_pacs_deptorder position. The outer join keeps departments that
        /// have no order row. Their null deptorder_int sorts after all numbered ones under Oracle's
        /// default ascending order.
        /// </summary>
        [AutoComplete]
        public long m_lngGetdeptdescData(IPrincipal p_objPrincipal,
                                         out System.Data.DataTable PartName)
        {
            long lngRes = 0;
            System.Data.DataTable objDataTable = null;
            PartName = null;
            string strSql =
                "select code_vchr, deptname_vchr, pycode_chr,wbcode_chr, t1.deptid_chr\r\n  from t_bse_deptdesc t1, t_opr_pacs_deptorder t2\r\n where category_int = 0\r\n   and t1.deptid_chr = t2.deptid_chr(+)\r\n order by t2.deptorder_int";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql, out objDataTable);
                PartName = objDataTable;
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Reads one booking's iswritten flag as text, which stays empty when the order does not
        /// exist. m_lngUpdateIsWritten sets this flag to 1 and m_lngUpdateIsWritten2 sets it to 0.
        /// </summary>
        public long m_lngGetIsWritten(string p_strOrderID,
                                         out String p_objReportDataInfo)
        {
            p_objReportDataInfo = string.Empty;
            string strSQL;
            strSQL = "select t.iswritten from t_opr_pacs_booking_order t where t.order_id_chr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {

                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;

                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    p_objReportDataInfo = objDataTable.Rows[0][0].ToString();
                }
            }
            catch (Exception ex)
            {

                String strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }
        /// <summary>
        /// Sets workitem.status to '2' for rows whose scheprostepid equals p_strOrderID, so the
        /// argument must carry a scheprostepid value despite its name. The status != '2' test makes
        /// a repeated call touch no rows. The statement runs with m_bytSetOtherDSN set to 1. The
        /// method is void and its out string is always empty, so callers get no result or row
        /// count.
        /// </summary>
        public void m_lngUpdateStatus(string p_strOrderID,
                                         out String p_objReportDataInfo)
        {
            p_objReportDataInfo = string.Empty;
            long lngRes = 0;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            objHRPTable.m_bytSetOtherDSN = 1;
            string strSQL = null;
            try
            {
                strSQL = "update workitem a set a.status  = '2' where a.scheprostepid = ? and a.status  != '2'";
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);

                objHRPParams[0].Value = p_strOrderID;
                long lngresult = 0;
                lngRes = objHRPTable.lngExecuteParameterSQL(strSQL, out lngresult, objHRPParams);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, true);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
                strSQL = null;
            }
        }
        /// <summary>
        /// Marks one booking's iswritten as '1'. The out string is always empty and errors are only
        /// logged, so callers get no sign of success or failure.
        /// </summary>
        public void m_lngUpdateIsWritten(string p_strOrderID,
                                   out String p_objReportDataInfo)
        {
            p_objReportDataInfo = string.Empty;
            string strSQL;
            strSQL = "update t_opr_pacs_booking_order set iswritten='1' where order_id_chr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
            }
            catch (Exception ex)
            {

                String strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }
        }
        /// <summary>
        /// Counterpart of m_lngUpdateIsWritten: sets iswritten back to '0' for the same order key.
        /// </summary>
        public void m_lngUpdateIsWritten2(string p_strOrderID,
                                   out String p_objReportDataInfo)
        {
            p_objReportDataInfo = string.Empty;
            string strSQL;
            strSQL = "update t_opr_pacs_booking_order set iswritten='0' where order_id_chr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
            }
            catch (Exception ex)
            {

                String strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }
        }
        /// <summary>
        /// Returns one booking's isviewing counter and also writes it to the out parameter. The
        /// result is 0 when the order is missing or the query fails. It is also 0 when the column
        /// is empty, because Convert.ToInt32 throws on the empty text and the catch leaves the
        /// preset 0.
        /// </summary>
        public int m_lngViewingcount(string p_strOrderID,
                                         out int p_objReportDataInfo)
        {
            p_objReportDataInfo = 0;
            string strSQL;
            strSQL = "select t.isviewing from t_opr_pacs_booking_order t where t.order_id_chr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {

                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
                if (objDataTable != null && objDataTable.Rows.Count > 0)
                {
                    p_objReportDataInfo = Convert.ToInt32(objDataTable.Rows[0][0].ToString().Trim());
                }
            }
            catch (Exception ex)
            {

                String strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return p_objReportDataInfo;
        }

        /// <summary>
        /// Increments the counter by reading it with m_lngViewingcount, then writing the value plus
        /// one in a second statement. A stored 4 becomes 5, and a missing or unreadable value
        /// counts as 0 and is written as 1; no row changes if the order does not exist. The out
        /// parameter returns the new value even if the write fails.
        /// </summary>
        public void m_lngAddviewing(string p_strOrderID,
                                          out int p_objReportDataInfo)
        {
            // The out argument is passed to m_lngViewingcount and also assigned from its return
            // value. Both hold the same count, which the next line then changes.
            p_objReportDataInfo = m_lngViewingcount(p_strOrderID, out p_objReportDataInfo);
            p_objReportDataInfo = p_objReportDataInfo + 1;
            string strSQL;
            strSQL = "update t_opr_pacs_booking_order set isviewing=? where order_id_chr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {

                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                // Slot 0 is the new count for set isviewing=?, and slot 1 is the order ID for the
                // WHERE, matching the marker order.
                objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_objReportDataInfo;
                objHRPParams[1].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
            }
            catch (Exception ex)
            {

                String strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }
        }
        /// <summary>
        /// Mirror of m_lngAddviewing: it reads the counter and writes it back minus one, so a
        /// stored 3 becomes 2 and a stored 0 becomes -1.
        /// </summary>
        public void m_lngSubtractviewing(string p_strOrderID,
                                                 out int p_objReportDataInfo)
        {
            p_objReportDataInfo = m_lngViewingcount(p_strOrderID, out p_objReportDataInfo);
            p_objReportDataInfo = p_objReportDataInfo - 1;
            string strSQL;
            strSQL = "update t_opr_pacs_booking_order set isviewing=? where order_id_chr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {

                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_objReportDataInfo;
                objHRPParams[1].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
            }
            catch (Exception ex)
            {

                String strMsg = ex.Message;
                clsLogText objLog = new clsLogText();
                objLog.LogError(ex);
            }
            finally
            {
                objHRPTable.Dispose();
            }
        }

        /// <summary>
        /// Runs caller-supplied SQL with no parameters and returns the service result, or -1 when
        /// the text is blank. A null p_strSQL throws on Trim before the try block, so that
        /// exception reaches the caller. p_dtRecords is set to null first, so any table the caller
        /// passes by ref is never reused.
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSQL, ref DataTable p_dtRecords)
        {
            p_dtRecords = null;
            long lngRes = -1;
            if (p_strSQL.Trim().Length <= 0)
                return lngRes;

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(p_strSQL, out p_dtRecords);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Runs caller-supplied SQL, binding p_lstParam by position to its ? markers, or without
        /// parameters when the list is empty. The result stays -1 when anything throws, for example
        /// on a null list. Errors are logged through LogDetailError.
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSql, List<object> p_lstParam, out DataTable p_dtValue)
        {
            long lngRes = -1;  //返回值
            clsHRPTableService objHRPTable = new clsHRPTableService();
            p_dtValue = null;
            try
            {
                int intParamCount = p_lstParam.Count;
                if (intParamCount > 0)
                {
                    IDataParameter[] objHRPParams = null;
                    objHRPTable.CreateDatabaseParameter(intParamCount, out objHRPParams);
                    for (int i = 0; i < intParamCount; i++)
                    {
                        objHRPParams[i].Value = p_lstParam[i];
                    }
                    lngRes = objHRPTable.lngGetDataTableWithParameters(p_strSql, out p_dtValue, objHRPParams);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(p_strSql, out p_dtValue);
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLog = new clsLogText();
                bool result = objLog.LogDetailError(e, false);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Counts bookings on one machine within a date window. pstatus_int must be greater than
        /// p_status when p_bolIsCampare is true, or equal to it otherwise. p_strCategoryID is bound
        /// to machine_id, so it must carry a machine ID. Parameters are built before the SQL is
        /// chosen, and both texts use the same marker order: begin and end as DateTime, machine,
        /// status, then begin and end as text.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCounterBycheckTypeAndTime(IPrincipal p_objPrincipal, bool p_bolIsCampare, int p_status,
                                                      string strBeginDate, string strEndDate, string p_strCategoryID,
                                                      out int Count)
        {
            long lngRes = 0; //返回值
            Count = 0;
            string strSQL = null;

            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTable.CreateDatabaseParameter(6, out objHRPParams);
            // DateTime.Parse runs before the try block, so an unreadable date string throws
            // FormatException to the caller. The same strings feed to_date, so they must be in
            // yyyy-mm-dd hh24:mi:ss form.
            objHRPParams[0].Value = DateTime.Parse(strBeginDate);
            objHRPParams[1].Value = DateTime.Parse(strEndDate);
            objHRPParams[2].Value = p_strCategoryID;
            objHRPParams[3].Value = p_status;
            objHRPParams[4].Value = strBeginDate;
            objHRPParams[5].Value = strEndDate;
            if (p_bolIsCampare)
                strSQL = @"select count(order_id_chr) 
                            from t_opr_pacs_booking_order 
                            where check_date_dat between ? and ? 
                            and machine_id = ? and pstatus_int > ? 
                            and check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                            ";
            else
                strSQL = @"select count(order_id_chr) 
                            from t_opr_pacs_booking_order 
                            where check_date_dat between ? and ? and machine_id = ? 
                            and pstatus_int = ? 
                            and check_date_dat between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
                                    to_date(?, 'yyyy-mm-dd hh24:mi:ss')";

            DataTable objDataTable = null;
            try
            {

                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objDataTable, objHRPParams);
                if (lngRes > 0)
                {
                    // The count column is found by the text of its expression. DataColumn lookup
                    // by name ignores case, so this matches the column heading Oracle gives the
                    // expression.
                    Count = Convert.ToInt32(objDataTable.Rows[0]["count(order_id_chr)"].ToString());
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Resolves a category name to the trimmed category_id_chr of the first matching row. When
        /// nothing matches, Rows[0] throws, the catch logs it, and p_strCategoryID stays null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckTypeIDByName(IPrincipal p_objPrincipal, String p_strCategoryName,
                                              out String p_strCategoryID)
        {
            long lngRes = 0;
            System.Data.DataTable dtbPartInfo = null;
            p_strCategoryID = null;
            string strSql =
                "select category_id_chr from t_bse_pacs_check_category where category_name_vchr=?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strCategoryName;
                objHRPTable.lngGetDataTableWithParameters(strSql, out dtbPartInfo, objHRPParams);
                p_strCategoryID = dtbPartInfo.Rows[0][0].ToString().Trim();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Lists categories that have at least one machine. A category appears once for each
        /// distinct machine_applytype_id among its machines, and categories without machines are
        /// left out because the join is inner.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckType(IPrincipal p_objPrincipal, out System.Data.DataTable CheckType)
        {
            long lngRes = 0;
            System.Data.DataTable objDataTable = null;
            CheckType = null;
            string strSql =
                @"select distinct a.category_id_chr,
       a.category_name_vchr,
       a.order_no_name_vchr,
       b.machine_applytype_id
  from t_bse_pacs_check_category a, t_bse_pacs_machine b
 where a.category_id_chr = b.category_id_chr";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                objHRPTable.lngGetDataTableWithoutParameters(strSql, out objDataTable);
                CheckType = objDataTable;
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Finds the most recent order number that an active booking in the given category already
        /// uses for this patient, or allocates a new one. The match key goes by priority: inpatient
        /// number if given, else card number if given, else name, sex and age. Each later block
        /// replaces both the SQL and the parameters of the earlier one. When nothing matches,
        /// p_blnIsNew is set and m_lngGetNewCheckNo supplies the number.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckNoByNameSexAge(IPrincipal p_objPrincipal,
                                                out string p_strCheckNo, String p_strPName, String p_strSex,
                                                String p_strAge,
                                                String p_strPATIENT_CarID_CHR, String p_strINPATIENT_NO_CHR,
                                                String p_strCategoryID, out bool p_blnIsNew)
        {
            long lngRes = 0;
            p_strCheckNo = "";
            DataTable dtbResult = null;
            p_blnIsNew = false;
            // Age is compared without its last character. An age_chr of 35 followed by one
            // trailing letter has length 3 after rtrim, substr(..., 0, 2) keeps 35, and that is
            // compared with p_strAge. Oracle's substr treats a start of 0 as 1.
            string strSQL =
                "select order_no_vchr\r\n  from (select order_no_vchr, category_id_chr\r\n          from t_opr_pacs_booking_order t\r\n         where patient_name_vchr = ?\r\n           and rtrim(sex_chr) = ?\r\n           and pstatus_int > 0\r\n           and rtrim(substr(rtrim(age_chr), 0, length(rtrim(age_chr)) - 1)) = ?\r\n         order by check_date_dat desc)\r\n where category_id_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTable.CreateDatabaseParameter(4, out objHRPParams);
            objHRPParams[0].Value = p_strPName.Trim();
            objHRPParams[1].Value = p_strSex.Trim();
            objHRPParams[2].Value = p_strAge.Trim();
            objHRPParams[3].Value = p_strCategoryID.Trim();
            // All four inputs are trimmed outside the try block, so a null argument throws
            // NullReferenceException to the caller before any query runs.
            if (p_strPATIENT_CarID_CHR.Trim() != "")
            {
                strSQL =
                    "select order_no_vchr\r\n  from (select order_no_vchr, category_id_chr\r\n          from t_opr_pacs_booking_order t\r\n         where rtrim(patient_no_chr) = ?\r\n           and pstatus_int > 0\r\n         order by check_date_dat desc)\r\n where category_id_chr = ?";
                objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strPATIENT_CarID_CHR.Trim();
                objHRPParams[1].Value = p_strCategoryID.Trim();
            }
            if (p_strINPATIENT_NO_CHR.Trim() != "")
            {
                strSQL =
                    "select order_no_vchr\r\n  from (select order_no_vchr,category_id_chr\r\n          from t_opr_pacs_booking_order t\r\n         where rtrim(inpatient_no_chr) = ?\r\n           and pstatus_int > 0\r\n         order by check_date_dat desc)\r\n where category_id_chr = ?";
                objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strINPATIENT_NO_CHR.Trim();
                objHRPParams[1].Value = p_strCategoryID.Trim();
            }
            try
            {
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out dtbResult, objHRPParams);

                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strCheckNo = dtbResult.Rows[0][0].ToString().Trim();
                }
                else
                {
                    p_blnIsNew = true;
                    // The return code then comes from m_lngGetNewCheckNo, not from the lookup
                    // query.
                    lngRes = m_lngGetNewCheckNo(p_strCategoryID, out p_strCheckNo);
                }
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Reads max_sequence_id_chr from the t_aid_table_sequence_id row keyed by "category" plus
        /// the trimmed category ID, so 0002 looks up category0002. The value read is returned as
        /// p_strCheckNo and then written back to that same row. When no row exists, the number is
        /// "1" and nothing is written. Like the other helper methods without [AutoComplete], it
        /// runs both statements on one table-service instance.
        /// </summary>
        public long m_lngGetNewCheckNo(string p_strCategoryID, out string p_strCheckNo)
        {
            long lngRes = 0;
            string strSql =
                "select t.max_sequence_id_chr\r\n  from t_aid_table_sequence_id t\r\n where t.col_name_vchr = ?\r\n";
            DataTable dtbResult = null;
            p_strCheckNo = string.Empty;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = "category" + p_strCategoryID.Trim();
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbResult, objHRPParams);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strCheckNo = dtbResult.Rows[0][0].ToString();

                    strSql =
                        "update t_aid_table_sequence_id a\r\n   set a.max_sequence_id_chr = ?\r\n where a.col_name_vchr = ?";
                    objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                    objHRPParams[0].Value = p_strCheckNo;
                    objHRPParams[1].Value = "category" + p_strCategoryID.Trim();
                    long lngResult = 0;
                    lngRes = objHRPTable.lngExecuteParameterSQL(strSql, out lngResult, objHRPParams);
                }
                else
                {
                    p_strCheckNo = "1";
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Reverse of the name lookups: returns category_name_vchr for an ID, or null when the ID
        /// is unknown or the query fails.
        /// </summary>
        [AutoComplete]
        public long m_lngGetCategoryById(string p_strCategoryId, out string p_strCategoryName)
        {
            long lngRes = 0;
            string strSql = @"select a.category_name_vchr
               from t_bse_pacs_check_category a where a.category_id_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
            objHRPParams[0].Value = p_strCategoryId;
            p_strCategoryName = null;
            try
            {
                DataTable dtbResult = null;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbResult, objHRPParams);
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_strCategoryName = dtbResult.Rows[0][0].ToString();
                }
            }
            catch (Exception e)
            {
                String msg = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetBookingInfo(string p_strCardID, string p_strName,
                                        String p_strInPatientID, String typeID, out DataTable p_dtbBooking)
        {
            long lngRes = 0;
            p_dtbBooking = null;
            string strSQL =
                @"select /*+ use_hash(a,b)*/
 a.applyid, a.checkno, b.order_no_vchr, c.paytypeid_chr
  from ar_common_apply a, t_opr_pacs_booking_order b, t_bse_patient c
 where a.applyid = b.app_order_id_chr(+)
   and (a.deleted <> 1)
   and b.patient_id_chr = c.patientid_chr";

            List<object> lstParam = new List<object>();
            // typeID is inserted into the IN list as text and adds no parameter. Each LIKE filter
            // that follows adds one trimmed, %-wrapped value, in the same order as its marker.
            if (typeID != null && typeID != "")
            {
                strSQL = strSQL + " and (a.typeid in ( " + typeID + ") )";
            }
            if (!string.IsNullOrEmpty(p_strInPatientID))
            {
                strSQL = strSQL + " and b.inpatient_no_chr like ?";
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
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                if (lstParam.Count > 0)
                {
                    IDataParameter[] objHRPParams = null;
                    objHRPTable.CreateDatabaseParameter(lstParam.Count, out objHRPParams);
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objHRPParams[i].Value = lstParam[i];
                    }
                    lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtbBooking, objHRPParams);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSQL, out p_dtbBooking);
                }
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Loads submitted, non-deleted apply records for an apply-date window, with their attach
        /// relation, booking number and pay type, then maps them with m_mthGetRecord. A given
        /// typeID is inserted into the IN list; without one, the fixed list in the second text is
        /// used. paytypeid_chr comes from the outpatient recipe when sysfrom_int is 1 and from the
        /// patient record when it is 2; otherwise it is null. Relations with sysfrom_int 7 are
        /// excluded.
        /// </summary>
        [AutoComplete]
        //根据条件查询申请记录
        public long m_lngGetApplyInfo(DateTime fromDate, DateTime toDate,
                                      String typeID, String p_strHjalririaID, out clsApplyRecord[] rs)
        {
            long lngRes = 0;
            DataTable dt = null;
            rs = null;
            string strSQL = string.Empty;
            if (typeID != null && typeID != string.Empty)
            {
                strSQL = @"select a.applyid,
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
   and a.typeid in (" + typeID + @")
    --and a.typeid in (2)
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
                strSQL = @"select a.applyid,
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
   and a.execdeptid = g.deptid_chr(+)
   --and a.applyid = b.attachid_vchr
   and b.attachid_vchr = to_char(a.applyid)
   and a.applydate between to_date(?, 'yyyy-mm-dd hh24:mi:ss') and
       to_date(?, 'yyyy-mm-dd hh24:mi:ss')
   and a.typeid in (39, 1, 5, 6, 43)
--and a.typeid in (2)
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
            clsHRPTableService objHrpTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objHrpParam = null;
                // The to_date text pair binds first, then the DateTime pair, matching the marker
                // order, and the area ID, when given, takes the ? of the EXISTS clause appended
                // last. Both windows must hold. The text pair runs from the start of fromDate's
                // day to the end of toDate's day, while the DateTime pair uses the values as
                // passed, so a toDate at noon still cuts off that afternoon.
                if (!string.IsNullOrEmpty(p_strHjalririaID))
                {
                    objHrpTable.CreateDatabaseParameter(5, out objHrpParam);
                    objHrpParam[0].Value = fromDate.ToString("yyyy-MM-dd 00:00:00");
                    objHrpParam[1].Value = toDate.ToString("yyyy-MM-dd 23:59:59");
                    objHrpParam[2].Value = fromDate;
                    objHrpParam[3].Value = toDate;
                    objHrpParam[4].Value = p_strHjalririaID;
                    // An apply passes the area filter when it has no executing department, or when
                    // its department row carries the given area ID.
                    strSQL += @" and (a.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc g
          where a.execdeptid = g.deptid_chr
            and g.hjalririaid_chr = ?))";
                }
                else
                {
                    objHrpTable.CreateDatabaseParameter(4, out objHrpParam);
                    objHrpParam[0].Value = fromDate.ToString("yyyy-MM-dd 00:00:00");
                    objHrpParam[1].Value = toDate.ToString("yyyy-MM-dd 23:59:59");
                    objHrpParam[2].Value = fromDate;
                    objHrpParam[3].Value = toDate;
                }
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSQL, out dt, objHrpParam);
                if (dt != null && dt.Rows.Count > 0)
                {
                    // DefaultView sorting plus ToTable produces a new table ordered by applydate,
                    // newest first, before the rows are mapped.
                    DataView dv = dt.DefaultView;
                    dv.Sort = "applydate desc";
                    dt = dv.ToTable();
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHrpTable.Dispose();
            }

            // Mapping runs after the finally block; when there are no rows, rs stays null.
            if (dt.Rows.Count > 0)
            {
                this.m_mthGetRecord(out rs, dt);
            }
            return lngRes;
        }

        /// <summary>
        /// 转换数据
        /// </summary>
        private void m_mthGetRecord(out clsApplyRecord[] rs, DataTable dtbBooking)
        {
            // Skips a row only when its ApplyID equals that of the row just before it, so IDs 7,
            // 7, 8 map to two records while 7, 8, 7 map to three. Rows that one apply gets from
            // several attach relations are merged only when they are adjacent, and the record kept
            // carries the first such row's relation fields.
            List<clsApplyRecord> li = new List<clsApplyRecord>();
            String applyID = String.Empty;
            clsApplyRecord rd;
            foreach (DataRow dr in dtbBooking.Rows)
            {
                rd = new clsApplyRecord();
                rd.m_strApplyID = dr["ApplyID"].ToString();
                if (rd.m_strApplyID == applyID)
                {
                    continue;
                }
                applyID = rd.m_strApplyID;
                rd.m_strDeposit = dr["DEPOSIT"].ToString();
                rd.m_strBalance = dr["BALANCE"].ToString();
                rd.m_strCheckNO = dr["CHECKNO"].ToString();
                rd.m_strClinicNO = dr["CLINICNO"].ToString();
                rd.m_strBIHNO = dr["BIHNO"].ToString();
                rd.m_strName = dr["NAME"].ToString();
                rd.m_strSex = dr["SEX"].ToString();
                rd.m_strAge = dr["AGE"].ToString();
                rd.m_strArea = dr["AREA"].ToString();
                rd.m_strBedNO = dr["BEDNO"].ToString();
                rd.m_strTel = dr["TEL"].ToString();
                rd.m_strAddress = dr["ADDRESS"].ToString();
                rd.m_strSummary = dr["SUMMARY"].ToString();
                rd.m_strDiagnose = dr["DIAGNOSE"].ToString();
                rd.m_strDoctorName = dr["DOCTORNAME"].ToString();
                rd.m_strDoctorNO = dr["DOCTORNO"].ToString();
                rd.m_strExtraNO = dr["EXTRANO"].ToString();
                rd.m_strCardNO = dr["CARDNO"].ToString();
                rd.m_strDepartment = dr["DEPARTMENT"].ToString();
                rd.m_strChargeDetail = dr["CHARGEDETAIL"].ToString();
                if (dr["FINISHDATE"] != System.DBNull.Value)
                {
                    // FINISHDATE is parsed only when present. APPLYDATE is parsed without a check,
                    // since the query's BETWEEN on applydate already excludes nulls.
                    rd.m_datFinishDate = DateTime.Parse(dr["FINISHDATE"].ToString());
                }
                rd.m_datApplyDate = DateTime.Parse(dr["APPLYDATE"].ToString());
                // Prefixing "0" turns an empty or DBNull value into 0 and leaves digits intact:
                // empty gives "0", and 1 gives "01", which parses to 1. A non-numeric value still
                // throws.
                rd.m_intDeleted = int.Parse("0" + dr["Deleted"].ToString());
                rd.m_strApplyTitle = dr["ApplyTitle"].ToString();
                rd.m_strDiagnoseAim = dr["DIAGNOSEAIM"].ToString();
                rd.m_strDiagnosePart = dr["DIAGNOSEPART"].ToString();
                rd.m_strTypeID = dr["TypeID"].ToString();
                rd.m_intSubmitted = int.Parse("0" + dr["Submitted"].ToString());
                rd.m_intChargeStatus = int.Parse("0" + dr["CHARGESTATUS_INT"].ToString());
                rd.m_strSTATUS_INT = dr["STATUS_INT"].ToString();
                rd.m_strUrgent = dr["URGENCY_INT"].ToString();
                rd.m_strStatus_int1 = dr["status_int1"].ToString();
                // An empty apply check number falls back to the booking's order_no_vchr.
                if (string.IsNullOrEmpty(rd.m_strCheckNO))
                    rd.m_strCheckNO = dr["ORDER_NO_VCHR"].ToString();
                // TryParse writes into a field of m_objAttachRelation, so that member must already
                // be non-null on a new clsApplyRecord. A non-numeric sysfrom_int leaves 0 there.
                int.TryParse(dr["sysfrom_int"].ToString(), out rd.m_objAttachRelation.m_intSysFrom);

                if (dr["paytypeid_chr"] != DBNull.Value)
                    rd.m_strPatientPayType = dr["paytypeid_chr"].ToString();
                rd.m_strOrderdID = dr["sourceitemid_vchr"].ToString().Trim();
                rd.m_strHjalririaid_chr = dr["hjalririaid_chr"].ToString().Trim();
                rd.m_strExcuteDeptID = dr["execdeptid"].ToString().Trim();
                rd.m_strPatientID = dr["patientid_chr"].ToString().Trim();
                rd.m_strPEPATIENTID = dr["pepatientid_chr"].ToString().Trim();
                li.Add(rd);
            }
            rs = li.ToArray();
        }


        /// <summary>
        /// String-dated form of the apply search. The start and end texts go straight to to_date
        /// and must match yyyy-MM-dd hh24:mi:ss; there is no separate DateTime window. Optional
        /// filters on type list, bihno, name, card number and area are appended in that order, each
        /// with its value queued in lstParam. The SQL orders by applyid, and the result is then
        /// re-sorted newest first.
        /// </summary>
        [AutoComplete]
        //根据条件查询申请记录
        public long m_lngGetApplyInfo(string p_strStartDate, string p_strEndDate,
                                                      String p_strCardID, string p_strName,
                                                      String p_strInPatientID, String typeID, String p_strHjalririaID, out clsApplyRecord[] rs)
        {
            long lngRes = 0;
            DataTable objapply = null;


            string strSQL = @"select a.applyid,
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

            List<string> lstParam = new List<string>();
            if (!string.IsNullOrEmpty(typeID))
            {
                // The [TYPE] token is replaced with the caller's comma list, so 2,5 produces " and
                // (a.typeid in (2,5) )".
                string str = " and (a.typeid in ([TYPE]) )";
                str = str.Replace("[TYPE]", typeID);
                strSQL = strSQL + str;
            }
            if (!string.IsNullOrEmpty(p_strInPatientID))
            {
                strSQL = strSQL + " and a.bihno like ?";
                p_strInPatientID = "%" + p_strInPatientID + "%";
                lstParam.Add(p_strInPatientID);
            }
            if (!string.IsNullOrEmpty(p_strName))
            {
                strSQL = strSQL + " and a.name like ? ";
                p_strName = "%" + p_strName + "%";
                lstParam.Add(p_strName);
            }
            if (!string.IsNullOrEmpty(p_strCardID))
            {
                strSQL = strSQL + " and a.cardno like ?";
                p_strCardID = "%" + p_strCardID + "%";
                lstParam.Add(p_strCardID);
            }
            if (!string.IsNullOrEmpty(p_strHjalririaID))
            {
                strSQL =
                    strSQL +
                    @" and (a.execdeptid is null or exists
        (select 1
           from t_bse_deptdesc g
          where a.execdeptid = g.deptid_chr
            and g.hjalririaid_chr = ?))";
                lstParam.Add(p_strHjalririaID);
            }
            strSQL = strSQL + " order by a.applyid";

            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objHrpParam = null;
                if (lstParam.Count > 0)
                {
                    // The two date texts always take slots 0 and 1, because their markers sit in
                    // the base SQL. Queued filter values follow from slot 2 onward in the order
                    // they were added.
                    objHRPTable.CreateDatabaseParameter(2 + lstParam.Count, out objHrpParam);
                    objHrpParam[0].Value = p_strStartDate;
                    objHrpParam[1].Value = p_strEndDate;
                    for (int i = 0; i < lstParam.Count; i++)
                    {
                        objHrpParam[i + 2].Value = lstParam[i];
                    }
                }
                else
                {
                    objHRPTable.CreateDatabaseParameter(2, out objHrpParam);
                    objHrpParam[0].Value = p_strStartDate;
                    objHrpParam[1].Value = p_strEndDate;
                }

                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out objapply,
                                                                   objHrpParam);
                if (objapply != null && objapply.Rows.Count > 0)
                {
                    DataView dv = objapply.DefaultView;
                    dv.Sort = "applydate desc";
                    objapply = dv.ToTable();
                }
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            rs = null;
            // rs is mapped outside the try block; with no rows it stays null.
            if (objapply.Rows.Count > 0)
            {
                this.m_mthGetRecord(out rs, objapply);
            }
            return lngRes;
        }

        /// <summary>
        /// Returns part_id and part_name_vchr of every part in one category, unordered.
        /// </summary>
        [AutoComplete]//窗口加载的时候，加载部位信息
        public long m_lngGetAllCheckPartByCategoryID(IPrincipal p_objPrincipal, string p_strCategoryID, out DataTable p_dtbCheckPart)
        {
            p_dtbCheckPart = null;
            long lngRes = 0;
            string strSql = @"select t.part_id, part_name_vchr
  from t_bse_pacs_check_part t
 where t.category_id = ?
";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strCategoryID;

                objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbCheckPart, objHRPParams);

                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }

            return lngRes;
        }



        /// <summary>
        /// 按院区的检查部位(316 诊断工作站以此形式调用): 交给 312 clsPACS_PbulicQuerySvc
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCheckPart(String p_strApplyTypeID, out DataTable p_dtbCheckPart, string p_strHjalririaID)
        {
            // A new clsPACS_PbulicQuerySvc instance is created for each call, and all three
            // arguments pass through unchanged.
            return new jalmeDor.Pacs.Base.Common.clsPACS_PbulicQuerySvc().m_lngGetAllCheckPart(p_strApplyTypeID, out p_dtbCheckPart, p_strHjalririaID);
        }

        /// <summary>
        /// Lists ar_apply_partlist entries with name, ID, type and two code columns. A non-empty
        /// p_strApplyTypeID is inserted into typeid in (...) as a comma list; an empty one returns
        /// every type.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCheckPart(String p_strApplyTypeID, out DataTable p_dtbCheckPart)
        {
            p_dtbCheckPart = null;
            long lngRes = 0;
            string strSql = @"select a.partname, a.partid, a.typeid,a.pycode_vchr,a.wbcode_vchr from ar_apply_partlist a";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                if (!string.IsNullOrEmpty(p_strApplyTypeID))
                {
                    strSql = strSql + " where a.typeid in (" + p_strApplyTypeID + ")";
                }
                objHRPTable.lngGetDataTableWithoutParameters(strSql, out p_dtbCheckPart);
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Counts bookings of any status that use this order number and returns the count as
        /// trimmed text, "0" when the number is unused; m_lngGetMaxBookingOrderByCondition counts
        /// only active ones. A null p_strCheckNo throws on Trim before the try block, and that
        /// exception reaches the caller.
        /// </summary>
        [AutoComplete]
        public long m_lngCheckNo(IPrincipal p_objPrincipal,
                                 string p_strCheckNo, out String p_STRCount)
        {
            long lngRes = 0;
            System.Data.DataTable objDataTable = null;
            p_STRCount = null;
            string strSql =
                @"select count (order_no_vchr)  as numb  from t_opr_pacs_booking_order
						where order_no_vchr = ?";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
            objHRPParams[0].Value = p_strCheckNo.Trim();
            try
            {
                objHRPTable.lngGetDataTableWithParameters(strSql, out objDataTable, objHRPParams);
                p_STRCount = objDataTable.Rows[0]["numb"].ToString().Trim();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// True when the apply record with this ID is marked deleted = 1. The result is false when
        /// the record exists undeleted, does not exist, the service result is not positive, or the
        /// query throws. A return inside the try still runs the finally, so the service is disposed
        /// on every path.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsRefund(String p_strID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                string strSql = string.Empty;
                strSql = @"select a.applyid from ar_common_apply a
                           where a.deleted = 1 and a.applyid = ?";
                DataTable dtbCheckInfo = null;
                IDataParameter[] objHrpParams = null;

                objHRPTable.CreateDatabaseParameter(1, out objHrpParams);
                objHrpParams[0].Value = p_strID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbCheckInfo, objHrpParams);
                if (lngRes > 0)
                {
                    if (dtbCheckInfo.Rows.Count > 0) //被退费
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return false;
        }

        /// <summary>
        /// Fetches one active booking by order ID together with its category name and part name.
        /// The joins to category and part are inner, so a booking whose category_id_chr or
        /// part_id_chr has no matching row is not returned. reportid is selected twice, and the
        /// second copy gets a numeric suffix in the DataTable.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBookingInfo(IPrincipal p_objPrincipal, string p_strOrderID,
                                        out DataTable p_dtbBooking)
        {
            long lngRes = 0;
            p_dtbBooking = null;
            string strSQL =
                @"select a.order_id_chr, a.modify_dat, a.category_id_chr, a.part_id_chr,
					a.seq_order_int, a.patient_id_chr, a.patient_no_chr, a.dept_id_chr,
					a.check_date_dat, a.check_flag_int, a.remark_vchr, a.pstatus_int,
					a.app_order_id_chr, a.app_order_flag_int, a.order_no_vchr,
					a.operator_id_chr, a.dept_name_vchr, a.patient_name_vchr,
					a.doctor_id_chr, a.doctor_name_vchr, a.inpatient_no_chr, a.sex_chr,
					a.bedno_chr, a.age_chr, a.studyuid, a.exposal_times, a.machine_id,
					a.reportid, b.category_name_vchr, c.part_name_vchr , a.reportid
						from t_opr_pacs_booking_order a,
							t_bse_pacs_check_category b,
							t_bse_pacs_check_part c
						where (a.order_id_chr = ?)
						and b.category_id_chr = a.category_id_chr and c.part_id_chr = a.part_id_chr and a.pstatus_int>0 order by order_id_chr";

            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out p_dtbBooking, objHRPParams);
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// True when the image number exists in t_pacs_oldrecord_ris; any failure reads as false.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsOldImageNo(string p_strImageNo)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            System.Data.DataTable objDataTable = null;
            string strSql = "select t.imgno_vhar from t_pacs_oldrecord_ris t where t.imgno_vhar = ?";
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strImageNo;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out objDataTable, objHRPParams);
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return false;
        }

        /// <summary>
        /// True when a recipe attached to the booking has a charge record and carries pstauts_int 2
        /// and greenflag_int 1. Although the argument is named p_applyID, it is compared with
        /// b.order_id_chr, so callers pass the booking order ID.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsGreenPatientPay(string p_applyID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                string strSql = @"select a.chargeno_chr
                                from t_opr_charge a, t_opr_reciperelation b, t_opr_outpatientrecipe c
                                where a.chargeno_chr = b.chargeno_chr
                                and b.outpatrecipeid_chr = c.outpatrecipeid_chr
                                and c.pstauts_int = 2
                                and c.greenflag_int = 1
                                and c.outpatrecipeid_chr in 
                                (select a.sourceitemid_vchr 
                                from t_opr_attachrelation a,t_opr_pacs_booking_order b
                                where a.ATTACHID_VCHR = b.app_order_id_chr
                                and b.order_id_chr=?)";
                DataTable dtValue = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_applyID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtValue, objHRPParams);

                if (lngRes > 0 && dtValue.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return false;
        }

        /// <summary>
        /// Checks only greenflag_int on the first recipe row linked to the booking, whatever its
        /// charge state. A value of 1 gives true; any other value, no linked recipe, or an error
        /// gives false. When several recipes are linked, the database decides which row comes
        /// first.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsGreenPatient(string orderID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                string strSql = @"select c.greenflag_int
                                 from t_opr_attachrelation a,t_opr_pacs_booking_order b,t_opr_outpatientrecipe c
                                 where a.ATTACHID_VCHR = b.app_order_id_chr
                                 and c.outpatrecipeid_chr = a.sourceitemid_vchr
                                 and b.order_id_chr=?";
                DataTable dtValue = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = orderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtValue, objHRPParams);

                if (lngRes > 0 && dtValue.Rows.Count > 0)
                {
                    if (dtValue.Rows[0][0].ToString() == "1")
                        return true;

                    return false;

                }
                return false;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return false;
        }

        /// <summary>
        /// For p_intSysfrom 1 it applies the same charged-recipe and green-flag test as
        /// m_blnIsGreenPatientPay, but to one recipe ID. Every other sysfrom value returns true
        /// without a query, and because that return sits inside the try, the finally still disposes
        /// the service.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsGreenPatienPay(int p_intSysfrom, string p_strSourceitemID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                string strSql = string.Empty;
                if (p_intSysfrom.Equals(1))//门诊挂号
                {
                    strSql = @"select a.chargeno_chr
  from t_opr_charge a, t_opr_reciperelation b, t_opr_outpatientrecipe c
 where a.chargeno_chr = b.chargeno_chr
   and b.outpatrecipeid_chr = c.outpatrecipeid_chr
   and c.pstauts_int = 2
   and c.greenflag_int = 1
   and c.outpatrecipeid_chr = ?";
                }
                else
                    return true;
                DataTable dtValue = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strSourceitemID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtValue, objHRPParams);

                if (lngRes > 0 && dtValue.Rows.Count > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return false;
        }

        /// <summary>
        /// Returns every name and width pair from t_bse_pacs_winwidth. This is the only method here
        /// that goes through DoGetDataTable, and it has no [AutoComplete].
        /// </summary>
        public long m_lngGetWinWidth(out DataTable p_dtValue)
        {
            string strSql = "select t.name_vchr, t.width_vchr from t_bse_pacs_winwidth t";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            p_dtValue = null;
            try
            {
                lngRes = objHRPTable.DoGetDataTable(strSql, out p_dtValue);
            }
            catch (Exception e)
            {
                clsLogText objLog = new clsLogText();
                objLog.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the app_order_id_chr stored on one booking, or an empty string when the order is
        /// unknown.
        /// </summary>
        [AutoComplete]
        public long m_mthSelectApp_order_id_chrByOrder_id_chr(string order_id_chr, out string app_order_id_chr)
        {
            long lngRes = 0;
            app_order_id_chr = "";
            string strSql = @" select ta.app_order_id_chr from t_opr_pacs_booking_order ta where ta.order_id_chr=?";
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            IDataParameter[] objHRPParams = null;
            objHRPTableService.CreateDatabaseParameter(1, out objHRPParams);
            objHRPParams[0].Value = order_id_chr;
            try
            {
                DataTable p_dtbResult = new DataTable();
                lngRes = objHRPTableService.lngGetDataTableWithParameters
                             (strSql, out p_dtbResult, objHRPParams);
                if (p_dtbResult.Rows.Count > 0)
                {
                    app_order_id_chr = p_dtbResult.Rows[0][0].ToString();
                }
            }
            catch (Exception eEx)
            {
                string strMsg = eEx.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(eEx);
            }
            finally
            {
                objHRPTableService.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Returns the typename of imagereport_type for an ID; it stays empty when no row is found
        /// or the service result is not positive.
        /// </summary>
        [AutoComplete]
        public long m_mthGetReportTypeNameByID(string ID, out string strName)
        {
            strName = "";
            long lngRes = 0;
            clsHRPTableService objHRPTableService = new clsHRPTableService();
            try
            {
                string strSql = "select typename from imagereport_type where typeid =?";

                DataTable p_dtbResult = new DataTable();
                IDataParameter[] objHRPParams = null;
                objHRPTableService.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = ID;
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSql, out p_dtbResult, objHRPParams);
                if (lngRes > 0 && p_dtbResult.Rows.Count > 0)
                {
                    strName = p_dtbResult.Rows[0][0].ToString();
                }
            }
            catch (Exception eEx)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(eEx);
            }
            finally
            {
                objHRPTableService.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Loads a report's pictures for one area into clsImageReportPicture entries, one per row
        /// in database order, with the raw picdata bytes and both size fields set to 1. The array
        /// is allocated before the mapping. If INDEXNO or PICTUREFLAG cannot be parsed, the catch
        /// leaves the array allocated with the remaining slots null. p_objReportPic stays null when
        /// no row matches.
        /// </summary>
        [AutoComplete]
        public void m_mthGetPictureByReportID(string p_strRptID, out clsImageReportPicture[] p_objReportPic, String p_strHjalririaID)
        {
            p_objReportPic = null;
            string strSql = @"select a.pictureflag, a.picdata, a.indexno, a.reportid, a.pictureid
                                from imagereport_picture a
                               where a.reportid = ?
                                 and a.hjalririaid_chr = ?";
            DataTable dtbValue = new DataTable();
            clsHRPTableService objHRPTableService = null;
            IDataParameter[] objHRPParams = null;

            try
            {
                objHRPTableService = new clsHRPTableService();
                objHRPTableService.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strRptID;
                objHRPParams[1].Value = p_strHjalririaID;

                long intResult = objHRPTableService.lngGetDataTableWithParameters(strSql, out dtbValue, objHRPParams);
                if (intResult > 0 && dtbValue.Rows.Count > 0)
                {
                    p_objReportPic = new clsImageReportPicture[dtbValue.Rows.Count];

                    for (int i = 0; i < dtbValue.Rows.Count; i++)
                    {
                        p_objReportPic[i] = new clsImageReportPicture();

                        p_objReportPic[i].m_strReportID = dtbValue.Rows[i]["REPORTID"].ToString().Trim();
                        p_objReportPic[i].m_strPictureID = dtbValue.Rows[i]["PICTUREID"].ToString().Trim();
                        p_objReportPic[i].m_intIndexNO = int.Parse(dtbValue.Rows[i]["INDEXNO"].ToString());
                        p_objReportPic[i].m_intPictureFlag = int.Parse(dtbValue.Rows[i]["PICTUREFLAG"].ToString());
                        if (dtbValue.Rows[i]["PICDATA"] != System.DBNull.Value)
                        {
                            // A null picdata leaves m_objByteArr at its default. A non-null value
                            // is cast straight to byte[], so the column must come back as binary.
                            p_objReportPic[i].m_objByteArr = (byte[])dtbValue.Rows[i]["PICDATA"];
                        }//图片大小默认为1
                        p_objReportPic[i].m_fltHeight = 1;
                        p_objReportPic[i].m_fltWidth = 1;
                    }
                }
            }
            catch (Exception eEx)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(eEx);
            }
            finally
            {
                if (objHRPTableService != null)
                {
                    objHRPTableService.Dispose();
                    objHRPTableService = null;
                }
            }
        }

        /// <summary>
        /// Reads the total and the fourteen level and score values of a bone-age report for one
        /// area into a new clsImageReportInfo. Values are taken by column name, so the SELECT
        /// order, where level08 comes before level07, does not matter. Each int.Parse throws on a
        /// null column, and the catch then leaves p_objInfo created but filled only up to that
        /// column.
        /// </summary>
        [AutoComplete]
        public long m_lngGetBoneAgeReport(String p_strReportID, out clsImageReportInfo p_objInfo, string p_strHjalririaID)
        {
            long lngRes = 0;
            String strSQL = "";
            p_objInfo = null;
            clsHRPTableService objHRPTable = null;
            IDataParameter[] objHRPParams = null;

            DataTable dtbResult = new DataTable();

            try
            {
                strSQL = @"select a.totalscore_int,
                                  a.reportid,
                                  a.level01_int,
                                  a.level02_int,
                                  a.level03_int,
                                  a.level04_int,
                                  a.level05_int,
                                  a.level06_int,
                                  a.level08_int,
                                  a.level07_int,
                                  a.level09_int,
                                  a.level10_int,
                                  a.level11_int,
                                  a.level12_int,
                                  a.level13_int,
                                  a.level14_int,
                                  a.score01_int,
                                  a.score02_int,
                                  a.score03_int,
                                  a.score04_int,
                                  a.score05_int,
                                  a.score06_int,
                                  a.score07_int,
                                  a.score08_int,
                                  a.score09_int,
                                  a.score10_int,
                                  a.score11_int,
                                  a.score12_int,
                                  a.score13_int,
                                  a.score14_int
                             from t_opr_pacs_boneagereport a
                            where a.reportid = ?
                              and a.hjalririaid_chr = ?";

                objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strReportID;
                objHRPParams[1].Value = p_strHjalririaID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSQL, out dtbResult, objHRPParams); ;
                if (dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objInfo = new clsImageReportInfo();

                    p_objInfo.m_intTotalScore = int.Parse(dtbResult.Rows[0]["TOTALSCORE_INT"].ToString());
                    p_objInfo.m_intLevel01 = int.Parse(dtbResult.Rows[0]["LEVEL01_INT"].ToString());
                    p_objInfo.m_intLevel02 = int.Parse(dtbResult.Rows[0]["LEVEL02_INT"].ToString());
                    p_objInfo.m_intLevel03 = int.Parse(dtbResult.Rows[0]["LEVEL03_INT"].ToString());
                    p_objInfo.m_intLevel04 = int.Parse(dtbResult.Rows[0]["LEVEL04_INT"].ToString());
                    p_objInfo.m_intLevel05 = int.Parse(dtbResult.Rows[0]["LEVEL05_INT"].ToString());
                    p_objInfo.m_intLevel06 = int.Parse(dtbResult.Rows[0]["LEVEL06_INT"].ToString());
                    p_objInfo.m_intLevel07 = int.Parse(dtbResult.Rows[0]["LEVEL07_INT"].ToString());
                    p_objInfo.m_intLevel08 = int.Parse(dtbResult.Rows[0]["LEVEL08_INT"].ToString());
                    p_objInfo.m_intLevel09 = int.Parse(dtbResult.Rows[0]["LEVEL09_INT"].ToString());
                    p_objInfo.m_intLevel10 = int.Parse(dtbResult.Rows[0]["LEVEL10_INT"].ToString());
                    p_objInfo.m_intLevel11 = int.Parse(dtbResult.Rows[0]["LEVEL11_INT"].ToString());
                    p_objInfo.m_intLevel12 = int.Parse(dtbResult.Rows[0]["LEVEL12_INT"].ToString());
                    p_objInfo.m_intLevel13 = int.Parse(dtbResult.Rows[0]["LEVEL13_INT"].ToString());
                    p_objInfo.m_intLevel14 = int.Parse(dtbResult.Rows[0]["LEVEL14_INT"].ToString());
                    p_objInfo.m_intScore01 = int.Parse(dtbResult.Rows[0]["SCORE01_INT"].ToString());
                    p_objInfo.m_intScore02 = int.Parse(dtbResult.Rows[0]["SCORE02_INT"].ToString());
                    p_objInfo.m_intScore03 = int.Parse(dtbResult.Rows[0]["SCORE03_INT"].ToString());
                    p_objInfo.m_intScore04 = int.Parse(dtbResult.Rows[0]["SCORE04_INT"].ToString());
                    p_objInfo.m_intScore05 = int.Parse(dtbResult.Rows[0]["SCORE05_INT"].ToString());
                    p_objInfo.m_intScore06 = int.Parse(dtbResult.Rows[0]["SCORE06_INT"].ToString());
                    p_objInfo.m_intScore07 = int.Parse(dtbResult.Rows[0]["SCORE07_INT"].ToString());
                    p_objInfo.m_intScore08 = int.Parse(dtbResult.Rows[0]["SCORE08_INT"].ToString());
                    p_objInfo.m_intScore09 = int.Parse(dtbResult.Rows[0]["SCORE09_INT"].ToString());
                    p_objInfo.m_intScore10 = int.Parse(dtbResult.Rows[0]["SCORE10_INT"].ToString());
                    p_objInfo.m_intScore11 = int.Parse(dtbResult.Rows[0]["SCORE11_INT"].ToString());
                    p_objInfo.m_intScore12 = int.Parse(dtbResult.Rows[0]["SCORE12_INT"].ToString());
                    p_objInfo.m_intScore13 = int.Parse(dtbResult.Rows[0]["SCORE13_INT"].ToString());
                    p_objInfo.m_intScore14 = int.Parse(dtbResult.Rows[0]["SCORE14_INT"].ToString());
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngRes;
        }

        /// <summary>
        /// Lists categories whose hjalririaid_chr is in the caller's list. The hjalririaid text is
        /// inserted into in (...) as written, so it must already be valid list syntax for that
        /// column.
        /// </summary>
        [AutoComplete]
        public long m_lngGetAllCheckCategory(string hjalririaid, IPrincipal p_objPrincipal, out DataTable p_dtbCheckCategory)
        {
            p_dtbCheckCategory = null;
            long lngRes = 0;
            string strSql = @"select a.category_id_chr, a.category_name_vchr, a.order_no_name_vchr
						 from t_bse_pacs_check_category a where a.hjalririaid_chr in (" + hjalririaid + ")";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                objHRPTable.lngGetDataTableWithoutParameters(strSql, out p_dtbCheckCategory);
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// Reads setstatus_int for one setid_chr and moduleid_chr pair. The output is filled only
        /// when exactly one row matches, so zero rows and duplicate rows both give an empty string.
        /// The service is disposed right after the query inside the try, or in the catch when the
        /// query throws.
        /// </summary>
        [AutoComplete]
        public long m_strGetsetstatusFromt_sys_setting(string p_strsetid_chr, string p_strMODULEID_CHR, out string p_strOutResult)
        {
            long lngRes = 0;
            p_strOutResult = "";
            string strSql = @"select  setstatus_int from t_sys_setting  where setid_chr = ? and moduleid_chr=?";
            DataTable dtbResult = null;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(2, out objHRPParams);
                objHRPParams[0].Value = p_strsetid_chr;
                objHRPParams[1].Value = p_strMODULEID_CHR;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbResult, objHRPParams);
                objHRPTable.Dispose();
                if (dtbResult.Rows.Count == 1)
                    p_strOutResult = dtbResult.Rows[0][0].ToString().Trim();
                else
                    p_strOutResult = "";
            }
            catch (Exception e)
            {
                objHRPTable.Dispose();
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Uses the same join and filters as m_lngGetSign plus technicianid_chr is null, so it
        /// answers whether the order still has a sign row with no technician. False also covers a
        /// non-positive service result and any error.
        /// </summary>
        [AutoComplete]
        public bool m_blnIsHaveCheckPartNotSign(string p_strOrderID)
        {
            long lngRes = -1;
            clsHRPTableService objHRPTable = new clsHRPTableService();
            try
            {
                string strSql = string.Empty;
                strSql = @"select distinct t.order_id_chr,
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
   and t.order_id_chr = ?";
                DataTable dtbCheckInfo = null;
                IDataParameter[] objHrpParams = null;

                objHRPTable.CreateDatabaseParameter(1, out objHrpParams);
                objHrpParams[0].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbCheckInfo, objHrpParams);
                if (lngRes > 0)
                {
                    if (dtbCheckInfo.Rows.Count > 0) //有技师为签名
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return false;
        }

        /// <summary>
        /// Collects the technician names of the order behind a report into one comma-separated
        /// string, limited to sign rows and reports of the given area. The trailing comma is
        /// removed at the end.
        /// </summary>
        [AutoComplete]
        //查询报告中所关联的技师签名信息
        public long m_lngGetTechnicianName(String p_stReportID, out string p_strTechnician, string p_strHjalririaID)
        {
            string strSql = @"select t1.technicianname_chr
                                from t_ris_techniciansign t1, imagereport t2
                               where t1.order_id_chr = t2.order_id_chr
                                 and t2.reportid = ?
                                 and t1.hjalririaid_chr = t2.hjalririaid_chr
                                 and t1.hjalririaid_chr = ?";
            clsHRPTableService objHRPTable = null;
            IDataParameter[] objHrpParams = null;
            long lngResult = 0;

            p_strTechnician = "";
            try
            {
                objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(2, out objHrpParams);
                objHrpParams[0].Value = p_stReportID;
                objHrpParams[1].Value = p_strHjalririaID;

                DataTable dtbTechnician = null;
                lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbTechnician, objHrpParams);
                if (lngResult > 0)
                {
                    String TechnicianName = null;
                    foreach (DataRow dr in dtbTechnician.Rows)
                    {
                        TechnicianName = dr[0].ToString();
                        // A name is skipped when the string so far already contains it as text.
                        // Rows A, B, A give A,B, and a name that forms part of an earlier, longer
                        // name is skipped as well.
                        if (p_strTechnician.Contains(TechnicianName))
                            continue;
                        p_strTechnician += TechnicianName + ",";
                    }
                    if (p_strTechnician.EndsWith(","))
                    {
                        p_strTechnician = p_strTechnician.Remove(p_strTechnician.Length - 1);
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngResult;
        }

        /// <summary>
        /// Same join and name de-duplication as the area overload, but without the area conditions
        /// on either table.
        /// </summary>
        [AutoComplete]
        //综合部位和技师签名的查询
        public long m_lngGetTechnicianName(String p_stReportID, out string p_strTechnician)
        {
            string strSql = @"select t1.technicianname_chr
                                from t_ris_techniciansign t1, imagereport t2
                               where t1.order_id_chr = t2.order_id_chr
                                 and t2.reportid = ?";
            clsHRPTableService objHRPTable = null;
            IDataParameter[] objHrpParams = null;
            long lngResult = 0;

            p_strTechnician = "";
            try
            {
                objHRPTable = new clsHRPTableService();
                objHRPTable.CreateDatabaseParameter(1, out objHrpParams);
                objHrpParams[0].Value = p_stReportID;

                DataTable dtbTechnician = null;
                lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbTechnician, objHrpParams);
                if (lngResult > 0)
                {
                    String TechnicianName = null;
                    foreach (DataRow dr in dtbTechnician.Rows)
                    {
                        TechnicianName = dr[0].ToString();
                        if (p_strTechnician.Contains(TechnicianName))
                            continue;
                        p_strTechnician += TechnicianName + ",";
                    }
                    if (p_strTechnician.EndsWith(","))
                    {
                        p_strTechnician = p_strTechnician.Remove(p_strTechnician.Length - 1);
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                if (objHRPTable != null)
                {
                    objHRPTable.Dispose();
                    objHRPTable = null;
                }
            }
            return lngResult;
        }

        /// <summary>
        /// Builds a clsImageReportInfo for one booking whose pstatus_int is not -1, outer-joined to
        /// its report and category. When the booking has a report ID, the report fields come from
        /// imagereport columns; otherwise the object is filled from the booking's own columns.
        /// Category codes 0000, 0001 and 0002 or 0003 decide which of m_strCTNO, m_strMRINO and
        /// m_strXRayNO receives the number, and the other two get empty strings.
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportInfo(string p_strOrderID, out clsImageReportInfo p_objReportDataInfo)
        {
            p_objReportDataInfo = null;
            // Several names appear twice: reportid, order_id_chr, category_id_chr, part_vchr,
            // reportdoctorid, aduitdate and imaging_seq_chr. When the table is filled, ADO.NET
            // renames each later copy with a numeric suffix, so dr["REPORTID"] and
            // dr["CATEGORY_ID_CHR"] read the booking's columns, the first copies.
            string strSql = @"select topbo.order_id_chr,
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
   and topbo.order_id_chr = ?";
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngRes = 0;
            try
            {
                DataTable objDataTable = null;
                IDataParameter[] objHRPParams = null;
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].Value = p_strOrderID;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out objDataTable, objHRPParams);
                if (lngRes > 0 && objDataTable.Rows.Count > 0)
                {
                    DataRow dr = objDataTable.Rows[0];
                    bool blnReportIDHasStudyUID = false;
                    string strReportID = dr["REPORTID"].ToString().Trim();
                    string strCategory = dr["CATEGORY_ID_CHR"].ToString().Trim();
                    p_objReportDataInfo = new clsImageReportInfo();

                    // The flag only records that the booking has a report ID. Both branches take
                    // m_dtModifyDate from column 1, the booking's modify_dat, and
                    // Convert.ToDateTime throws if that value is null.
                    if (!string.IsNullOrEmpty(strReportID) && strReportID.Length > 0)
                    {
                        blnReportIDHasStudyUID = true;
                        p_objReportDataInfo.m_dtModifyDate = Convert.ToDateTime(dr[1]);
                    }
                    else
                    {
                        p_objReportDataInfo.m_dtModifyDate = Convert.ToDateTime(dr[1]); //接收影像的修改时间
                    }

                    if (dr["ADUITDATE"] != DBNull.Value)
                    {
                        p_objReportDataInfo.m_dtAduitDate = Convert.ToDateTime(dr["ADUITDATE"]);
                    }
                    if (dr["CHECK_DATE_DAT"] != DBNull.Value)
                    {
                        p_objReportDataInfo.m_dtExamineDate = Convert.ToDateTime(dr["CHECK_DATE_DAT"]);
                    }

                    if (dr["REPORTDATE"] != DBNull.Value)
                    {
                        p_objReportDataInfo.m_dtReportDate = Convert.ToDateTime(dr["REPORTDATE"]);
                    }

                    // No-report branch: patient, ward and doctor data come from the booking
                    // columns. m_POSITIVE_INT is always -1 here, and m_strStatus is -1 when null,
                    // where the report branch uses 0 for both.
                    if (!blnReportIDHasStudyUID)
                    {
                        if (dr["EXAMPLEDOC_INT"] != DBNull.Value)
                        {
                            p_objReportDataInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(dr["EXAMPLEDOC_INT"]);
                        }

                        if (dr["PSTATUS"] != DBNull.Value)
                        {
                            p_objReportDataInfo.m_intPSTATUS = Convert.ToInt32(dr["PSTATUS"]);
                        }
                        //门诊患者信息表(t_opr_patient)中的患者阳性情况应该由RIS业务管理模块判定。
                        //通过判断报告是否填写“异常描述”判定患者是否阳性。
                        //RIS接收系统转入的PACS检查结果时不需要判读患者是否是阳性，只把检查结果放在t_opr_patient表中的status字段，
                        //这种设计是无意义的。
                        p_objReportDataInfo.m_POSITIVE_INT = -1;

                        if (dr["ADUITDOCTORID"] != DBNull.Value)
                        {
                            p_objReportDataInfo.m_strAduitDoctorID = dr["ADUITDOCTORID"].ToString().Trim();
                        }
                        p_objReportDataInfo.m_strAduitDoctorName = dr["ADUITDOCTORNAME"].ToString().Trim();
                        p_objReportDataInfo.m_strBedNO = dr["BEDNO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strCategoryName = dr["CATEGORY_NAME_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strClinicExamine = dr["CLINICDIANOSE_VCHR"].ToString();
                        if (strCategory == "0000")
                        {
                            p_objReportDataInfo.m_strCTNO = dr["ORDER_NO_VCHR"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strCTNO = "";
                        }
                        p_objReportDataInfo.m_strExamineDesc = dr["EXAMINEDESC"].ToString();
                        p_objReportDataInfo.m_strExamineDescXML = dr["EXAMINEDESCXML"].ToString();
                        p_objReportDataInfo.m_strExamineName = dr["part_vchr"].ToString();
                        p_objReportDataInfo.m_strExaminePrompt = dr["EXAMINEPROMPT"].ToString();
                        p_objReportDataInfo.m_strExaminePromptXML = dr["EXAMINEPROMPTXML"].ToString();
                        p_objReportDataInfo.m_strIMAGING_SEQ_CHR = dr["IMAGING_SEQ_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strInHjalririaNO = dr["INPATIENT_NO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerDistance = dr["LAYERDISTANCE"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerThickness = dr["LAYERTHICKNESS"].ToString().Trim();
                        if (strCategory == "0001")
                        {
                            p_objReportDataInfo.m_strMRINO = dr["ORDER_NO_VCHR"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strMRINO = "";
                        }
                        p_objReportDataInfo.m_strOrderID = dr["ORDER_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strOrderNO = dr["ORDER_NO_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientAge = dr["AGE_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientID = dr["PATIENT_ID_CHR"].ToString().Trim();
                        // dr[...] is never null for an existing column, so this is in effect a
                        // non-empty test. The report's operating doctor wins, then the booking's
                        // technician doctor, and otherwise the field keeps its default.
                        if (dr["oprdoctorname_chr"] != null && dr["oprdoctorname_chr"].ToString().Length > 0)
                        {
                            p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = dr["oprdoctorname_chr"].ToString();
                        }
                        else
                        {
                            if (dr["techdoctor_name_vchr"] != null &&
                                dr["techdoctor_name_vchr"].ToString().Length > 0)
                            {
                                p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = dr["techdoctor_name_vchr"].ToString();
                            }
                        }
                        p_objReportDataInfo.m_strPatientName = dr["PATIENT_NAME_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientNo = dr["PATIENT_NO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientSex = dr["SEX_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPicLayout = dr["PICLAYOUT"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorID = dr["REPORTDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorName = dr["REPORTDOCTORNAME"].ToString();
                        p_objReportDataInfo.m_strReportID = dr["REPORTID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportType = dr["REPORTTYPE"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeID = dr["DEPT_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeName = dr["DEPT_NAME_VCHR"].ToString();
                        p_objReportDataInfo.m_strRequestReportID = dr["REQUESTREPORTID"].ToString().Trim();
                        if (dr["STATUS"] != System.DBNull.Value)
                        {
                            p_objReportDataInfo.m_strStatus = System.Convert.ToInt32(dr["STATUS"]);
                        }
                        else
                        {
                            p_objReportDataInfo.m_strStatus = -1;
                        }

                        p_objReportDataInfo.m_strSendDoctor = dr["doctor_name_vchr"].ToString();
                        if (strCategory == "0002" || strCategory == "0003")
                        {
                            p_objReportDataInfo.m_strXRayNO = dr["ORDER_NO_VCHR"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strXRayNO = "";
                        }
                    }
                    else
                    {
                        // Report branch: null numeric columns become 0, and names, ages and
                        // numbers come from the imagereport columns.
                        if (dr["EXAMPLEDOC_INT"] is DBNull)
                        {
                            p_objReportDataInfo.m_intEXAMPLEDOC_INT = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_intEXAMPLEDOC_INT = Convert.ToInt32(dr["EXAMPLEDOC_INT"]);
                        }

                        if (dr["PSTATUS"] is DBNull)
                        {
                            p_objReportDataInfo.m_intPSTATUS = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_intPSTATUS = Convert.ToInt32(dr["PSTATUS"]);
                        }

                        if (dr["POSITIVE_INT"] is DBNull)
                        {
                            p_objReportDataInfo.m_POSITIVE_INT = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_POSITIVE_INT = Convert.ToInt32(dr["POSITIVE_INT"]);
                        }

                        p_objReportDataInfo.m_strAduitDoctorID = dr["ADUITDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strAduitDoctorName = dr["ADUITDOCTORNAME"].ToString().Trim();
                        p_objReportDataInfo.m_strBedNO = dr["BEDNO"].ToString().Trim();
                        p_objReportDataInfo.m_strCategoryName = dr["CATEGORY_NAME_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strClinicExamine = dr["CLINICEXAMINE"].ToString();
                        if (strCategory == "0000")
                        {
                            p_objReportDataInfo.m_strCTNO = dr["CTNO"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strCTNO = "";
                        }
                        p_objReportDataInfo.m_strExamineDesc = dr["EXAMINEDESC"].ToString();
                        p_objReportDataInfo.m_strExamineDescXML = dr["EXAMINEDESCXML"].ToString();
                        p_objReportDataInfo.m_strExamineName = dr["EXAMINENAME"].ToString();
                        p_objReportDataInfo.m_strExaminePrompt = dr["EXAMINEPROMPT"].ToString();
                        p_objReportDataInfo.m_strExaminePromptXML = dr["EXAMINEPROMPTXML"].ToString();
                        p_objReportDataInfo.m_strIMAGING_SEQ_CHR = dr["IMAGING_SEQ_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strInHjalririaNO = dr["INHJALRIRIANO"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerDistance = dr["LAYERDISTANCE"].ToString().Trim();
                        p_objReportDataInfo.m_strLayerThickness = dr["LAYERTHICKNESS"].ToString().Trim();
                        if (strCategory == "0001")
                        {
                            p_objReportDataInfo.m_strMRINO = dr["MRINO"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strMRINO = "";
                        }
                        p_objReportDataInfo.m_strOPRDOCTORID_CHR = dr["OPRDOCTORID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = dr["OPRDOCTORNAME_CHR"].ToString();
                        // A blank operating-doctor name switches both the ID and the name to the
                        // booking's technician doctor.
                        if (p_objReportDataInfo.m_strOPRDOCTORNAME_CHR.Trim().Length == 0)
                        {
                            p_objReportDataInfo.m_strOPRDOCTORID_CHR = dr["techdoctor_id_chr"].ToString().Trim();
                            p_objReportDataInfo.m_strOPRDOCTORNAME_CHR = dr["techdoctor_name_vchr"].ToString();
                        }
                        p_objReportDataInfo.m_strOrderID = dr["ORDER_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strOrderNO = dr["ORDER_NO_VCHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientAge = dr["PATIENTAGE"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientID = dr["PATIENT_ID_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientName = dr["PATIENTNAME"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientNo = dr["PATIENT_NO_CHR"].ToString().Trim();
                        p_objReportDataInfo.m_strPatientSex = dr["PATIENTSEX"].ToString().Trim();
                        p_objReportDataInfo.m_strPicLayout = dr["PICLAYOUT"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorID = dr["REPORTDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorName = dr["REPORTDOCTORNAME"].ToString();
                        p_objReportDataInfo.m_strReportID = dr["REPORTID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportType = dr["REPORTTYPE"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeID = dr["REQUESTOFFICEID"].ToString().Trim();
                        p_objReportDataInfo.m_strRequestOfficeName = dr["REQUESTOFFICENAME"].ToString();
                        p_objReportDataInfo.m_strReportDoctorID = dr["REPORTDOCTORID"].ToString().Trim();
                        p_objReportDataInfo.m_strReportDoctorName = dr["REPORTDOCTORNAME"].ToString();
                        p_objReportDataInfo.m_strRequestReportID = dr["REQUESTREPORTID"].ToString().Trim();
                        if (dr["STATUS"] is DBNull)
                        {
                            p_objReportDataInfo.m_strStatus = 0;
                        }
                        else
                        {
                            p_objReportDataInfo.m_strStatus = Convert.ToInt32(dr["STATUS"]);
                        }

                        p_objReportDataInfo.m_strSendDoctor = dr["DOCTOR_NAME_VCHR"].ToString().Trim();
                        if (strCategory == "0002" || strCategory == "0003")
                        {
                            p_objReportDataInfo.m_strXRayNO = dr["XRAYNO"].ToString().Trim();
                        }
                        else
                        {
                            p_objReportDataInfo.m_strXRayNO = "";
                        }
                        if (dr["SUBREPORTTYPE_INT"] is DBNull)
                        {
                            p_objReportDataInfo.m_intSubReportType = 0;
                        }
                        else
                        {
                            // Only this branch reads SUBREPORTTYPE_INT; in the no-report branch
                            // m_intSubReportType keeps the object's default.
                            p_objReportDataInfo.m_intSubReportType = int.Parse(dr["SUBREPORTTYPE_INT"].ToString().Trim());
                        }
                    }
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }

            return lngRes;
        }

        /// <summary>
        /// Finds the registerid_chr of the inpatient order behind an apply with this bihno, through
        /// the attach relation; when several match, the first row wins. An empty inpatient number
        /// returns -1 without running a query.
        /// </summary>
        [AutoComplete]
        public long m_lngGetRegisterID(string p_strInPatientID, out string p_strRegisterID)
        {
            string strSql = @"select t.registerid_chr
  from t_opr_bih_order          t,
       t_opr_attachrelation     t2,
       ar_common_apply          t3
 where t.orderid_chr = t2.sourceitemid_vchr
   and t2.attachid_vchr = t3.applyid
   and t3.bihno = ?";
            p_strRegisterID = string.Empty;
            if (string.IsNullOrEmpty(p_strInPatientID))
            {
                return -1;
            }
            clsHRPTableService objHRPTable = new clsHRPTableService();
            long lngResult = 0;
            try
            {
                IDataParameter[] objHrpParams = null;

                objHRPTable.CreateDatabaseParameter(1, out objHrpParams);
                objHrpParams[0].Value = p_strInPatientID;
                DataTable dtbResult = null;
                lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbResult, objHrpParams);
                if (lngResult > 0 && dtbResult.Rows.Count > 0)
                {
                    p_strRegisterID = dtbResult.Rows[0][0].ToString();
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngResult;
        }

        /// <summary>
        /// Loads every active image (status 1) for one instance UID, read with m_bytSetOtherDSN set
        /// to 1, and sorts the rows by series number, then image number. The rows are wrapped in
        /// one clsDicomDataSetsGroup whose check time and series number come from the first sorted
        /// entry. An empty UID returns -1, and no rows leave the group null.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicomDataSets(string p_strImageInstanceUID, out clsDicomDataSetsGroup p_objDicomDataSetsGroup)
        {
            p_objDicomDataSetsGroup = null;
            long lngResult = -1;
            if (string.IsNullOrEmpty(p_strImageInstanceUID))
            {
                return lngResult;
            }

            string strSql = @"select d.image, d.imagenumber, b.studytime, c.seriesnumber, d.instanceuid
  from patients a, studies b, series c, images d
 where d.instanceuid = ?
   and b.patientid = a.patientid
   and c.studyuid = b.studyuid
   and c.seriesuid = d.seriesuid
   and d.status = 1
";
            IDataParameter[] objHRPParams = null;
            clsDicomDataSet[] objResultArr = null;

            DataTable dtbDicomResult = new DataTable();
            clsHRPTableService objHRPTable = new clsHRPTableService();
            objHRPTable.m_bytSetOtherDSN = 1;
            try
            {
                objHRPTable.CreateDatabaseParameter(1, out objHRPParams);
                objHRPParams[0].DbType = DbType.String;
                objHRPParams[0].Value = p_strImageInstanceUID;
                clsLogText LogText = new clsLogText();

                lngResult = objHRPTable.lngGetDataTableWithParameters(strSql, out dtbDicomResult, objHRPParams);

                if (lngResult > 0 && dtbDicomResult != null)
                {
                    DataView objDataView = new DataView(dtbDicomResult);
                    dtbDicomResult = null;
                    // The DataView sort yields a new table. Comparison follows each column's data
                    // type, so numeric columns sort numerically and text columns character by
                    // character.
                    objDataView.Sort = "seriesnumber,imagenumber";
                    dtbDicomResult = objDataView.ToTable();
                    objDataView = null;

                    int intRowCount = dtbDicomResult.Rows.Count;
                    objResultArr = new clsDicomDataSet[intRowCount];
                    if (intRowCount > 0)
                    {
                        for (int i = 0; i < intRowCount; i++)
                        {
                            objResultArr[i] = new clsDicomDataSet();
                            DataRow drDicomResult = dtbDicomResult.Rows[i];

                            // The image column's value is stored as returned, untyped. studytime
                            // is converted to yyyy-MM-dd HH:mm:ss text and throws on null, which
                            // abandons the whole group.
                            objResultArr[i].M_objDicomDataSet = drDicomResult["image"];
                            objResultArr[i].M_strCheckDateTime =
                                Convert.ToDateTime(drDicomResult["studytime"]).ToString("yyyy-MM-dd HH:mm:ss");
                            objResultArr[i].M_strSeriesNumber = drDicomResult["seriesnumber"].ToString().Trim();
                            objResultArr[i].M_strInstanceUID = drDicomResult["instanceuid"].ToString().Trim();

                            drDicomResult = null;
                        }
                        p_objDicomDataSetsGroup = new clsDicomDataSetsGroup();
                        p_objDicomDataSetsGroup.M_strCheckDateTime = objResultArr[0].M_strCheckDateTime;
                        p_objDicomDataSetsGroup.M_strSeriesNumber = objResultArr[0].M_strSeriesNumber;
                        p_objDicomDataSetsGroup.m_objDicomDataSetsArr = objResultArr;
                    }
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objHRPParams = null;
                dtbDicomResult.Dispose();
                dtbDicomResult = null;
                objResultArr = null;
                objHRPTable.Dispose();
                objHRPTable = null;
            }
            return lngResult;
        }


        /// <summary>
        /// Runs the single-UID lookup for each UID and keeps the groups that come back non-null, in
        /// input order. The return value is that of the last lookup made, not a summary of all of
        /// them. The output array stays null when no group was found.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicomDataSets(string[] p_strImageInstanceUIDList, out clsDicomDataSetsGroup[] p_objDicomDataSetsGroupArr)
        {
            long lngResult = -1;
            p_objDicomDataSetsGroupArr = null;
            if (p_strImageInstanceUIDList == null || p_strImageInstanceUIDList.Length == 0)
            {
                return lngResult;
            }
            int intRowCount = p_strImageInstanceUIDList.Length;
            List<clsDicomDataSetsGroup> objReturn = new List<clsDicomDataSetsGroup>();
            try
            {
                for (int i = 0; i < intRowCount; i++)
                {
                    String strImageInstanceUID = p_strImageInstanceUIDList[i].ToString();
                    if (strImageInstanceUID == null)
                    {
                        continue;
                    }
                    else
                    {
                        clsDicomDataSetsGroup objTmp = null;
                        lngResult = m_lngGetDicomDataSets(strImageInstanceUID, out objTmp);
                        if (objTmp != null)
                        {
                            objReturn.Add(objTmp);
                        }
                        objTmp = null;
                    }
                }
                if (objReturn.Count > 0)
                {
                    p_objDicomDataSetsGroupArr = objReturn.ToArray();
                }
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            finally
            {
                objReturn.Clear();
                objReturn = null;
            }
            return lngResult;
        }
        /// <summary>
        /// Reads one image's instance UID and smallimage, with its comment from t_pacs_imagecomment
        /// when there is one, using m_bytSetOtherDSN 1; the outer join keeps images that have no
        /// comment.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicomImageInfo(string p_strUID, out DataTable p_dtValue)
        {
            long lngRes = 0;
            p_dtValue = null;
            string strSql = @"select d.instanceuid, d.smallimage, e.comment_chr
  from images d, t_pacs_imagecomment e
 where e.instanceuid_chr(+) = d.instanceuid
   and d.instanceuid = ?";

            try
            {
                clsHRPTableService objHrpTable = new clsHRPTableService();
                objHrpTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objsqlparam = null;
                objHrpTable.CreateDatabaseParameter(1, out objsqlparam);
                objsqlparam[0].Value = p_strUID;
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out p_dtValue, objsqlparam);
                objHrpTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the active images of the given series for one patient and modality. Despite their
        /// names, p_strCheckNo is bound to a.patientid and p_strCategory to c.modality.
        /// p_strSerialsID is inserted into the IN list as written, so it must already be a valid
        /// SQL list of series UIDs.
        /// </summary>
        [AutoComplete]
        public long m_lngGetSmallImage(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo,
                                       string p_strSerialsID, out DataTable p_dtbSmallImage)
        {
            long lngRes = 0;
            p_dtbSmallImage = null;
            string strSql = @"select d.imagedisk,
                                       a.patientid,
                                       b.studyuid,
                                       b.studydate,
                                       b.studytime,
                                       c.seriesuid,
                                       c.modality,
                                       d.instanceuid,
                                       d.smallimage,
                                       d.printstatus,
                                       --d.imagenumber #1
                                       to_number(d.imagenumber) as imagenumber
                                  from patients a, series c, studies b, images d
                                 where (a.patientid = b.patientid)
                                   and (b.studyuid = c.studyuid)
                                   and a.patientid = ?
                                   and c.modality = ?
                                   and c.seriesuid = d.seriesuid
                                   and d.seriesuid in ( " + p_strSerialsID + @")
                                   and d.status = 1";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objHrpParams = null;

                objHRPTable.CreateDatabaseParameter(2, out objHrpParams);
                objHrpParams[0].Value = p_strCheckNo;
                objHrpParams[1].Value = p_strCategory;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbSmallImage,
                                                                   objHrpParams);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Adds the workitem matched on accession number, returning its status, scheprostepid and
        /// wlpath as St, Sc and Wl. Images are chosen by numberuid rather than by a series list.
        /// Patient ID and modality bind in the same way as in the other overload.
        /// </summary>
        [AutoComplete]
        public long m_lngGetSmallImage(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo,
                                       string p_strSerialsID, decimal[] numberuid, out DataTable p_dtbSmallImage)
        {
            long lngRes = 0;
            p_dtbSmallImage = null;
            string strSql = @"select d.imagedisk,
                                       a.patientid,
                                       b.studyuid,
                                       b.studydate,
                                       b.studytime,
                                       c.seriesuid,
                                       c.modality,
                                       d.instanceuid,
                                       d.smallimage,
                                       d.printstatus,
                                       --d.imagenumber #2
                                       to_number(d.imagenumber) as imagenumber,
                                       e.status as St,
                                       e.scheprostepid as Sc,
                                       e.wlpath as Wl
                                  from patients a, series c, studies b, images d, workitem e
                                 where (a.patientid = b.patientid)
                                   and (b.studyuid = c.studyuid)
                                   and (b.accessionnumber = e.accessnum)
                                   and a.patientid = ?
                                   and c.modality = ?
                                   and c.seriesuid = d.seriesuid
                                   and ([autonumber])
                                   and d.status = 1";
            int counternumberuid = 0;
            try
            {
                int lengthnumberuid = numberuid.Length;
                string framenumbersql = string.Empty;
                int counterframe = -1;
                // Zero entries are skipped and the rest are joined with "or": numberuid 5, 0, 7
                // gives d.numberuid=5 or d.numberuid=7, which replaces [autonumber] inside its
                // parentheses. counterframe only separates the first kept value from the later
                // ones.
                if (lengthnumberuid > 0)
                {
                    for (int i = 0; i < lengthnumberuid; i++)
                    {
                        if (numberuid[i] != 0)
                        {
                            if (counterframe == -1)
                            {
                                framenumbersql = String.Format(@"d.numberuid={0} ", numberuid[i]);
                            }
                            else
                            {
                                framenumbersql += String.Format(@"or d.numberuid={0} ", numberuid[i]);
                            }
                            counterframe++;
                            counternumberuid++;
                        }
                    }
                    strSql = strSql.Replace("[autonumber]", framenumbersql);
                }
                else
                {
                    strSql = strSql.Replace("[autonumber]", "");
                }
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objHrpParams = null;
                objHRPTable.CreateDatabaseParameter(2, out objHrpParams);
                objHrpParams[0].Value = p_strCheckNo;
                objHrpParams[1].Value = p_strCategory;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbSmallImage, objHrpParams);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the series of one patient and modality, newest study time first; p_strCheckNo
        /// binds as the patient ID and p_strCategory as the modality. m_bolDicom decides whether
        /// m_bytSetOtherDSN is set to 1 before the query.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicomSerials(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo, bool m_bolDicom, out DataTable p_dtbSerials)
        {
            long lngRes = 0;
            p_dtbSerials = null;
            string strSql = @"select a.patientid, b.studyuid, b.studydate, b.studytime, c.seriesuid,c.modality,c.seriesdescription,c.seriesnumber
						from patients a, series c, studies b
						where (a.patientid = b.patientid) 
						and (b.studyuid = c.studyuid)       --@2
						and a.patientid = ? and c.modality = ? order by b.studytime desc";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                if (m_bolDicom) objHRPTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objHrpParams = null;
                objHRPTable.CreateDatabaseParameter(2, out objHrpParams);
                objHrpParams[0].Value = p_strCheckNo;
                objHrpParams[1].Value = p_strCategory;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbSerials, objHrpParams);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Like m_lngGetDicomSerials, but limited to studies whose accession number has a workitem
        /// with accessnum equal to p_id. Values bind as patient ID, modality, then p_id, in marker
        /// order, with m_bytSetOtherDSN 1.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicomSerialsBySID(string p_id, string p_strCheckNo, string p_strCategory, string check_date, out DataTable p_dtbSerials)
        {
            long lngRes = 0;
            p_dtbSerials = null;

            string strSql = @"  select a.patientid, b.studyuid, b.studydate, b.studytime, c.seriesuid,c.modality,c.seriesdescription,c.seriesnumber
						from patients a, series c, studies b,workitem d
						where (a.patientid = b.patientid) 
						and (b.studyuid = c.studyuid)
                        and d.accessnum = b.accessionnumber
                        and a.patientid = ? and c.modality = ? 
						and d.accessnum = ? 
                        order by b.studytime desc";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objHrpParams = null;
                objHRPTable.CreateDatabaseParameter(3, out objHrpParams);
                objHrpParams[0].Value = p_strCheckNo;
                objHrpParams[1].Value = p_strCategory;
                objHrpParams[2].Value = p_id;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbSerials, objHrpParams);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Patient-and-modality series list read with m_bytSetOtherDSN 1. The ORDER BY sits on a
        /// line after --, so rows come back in no defined order.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDicomSerialsBySIDcp(string p_id, string p_strCheckNo, string p_strCategory, out DataTable p_dtbSerials)
        {
            long lngRes = 0;
            p_dtbSerials = null;

            string strSql = @"select a.patientid, b.studyuid, b.studydate, b.studytime, c.seriesuid,c.modality,c.seriesdescription,c.seriesnumber
            from patients a, series c, studies b
            where (a.patientid = b.patientid) 
            and (b.studyuid = c.studyuid)
                        and a.patientid = ? and c.modality =?
                     --   order by b.studytime desc";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objHrpParams = null;
                objHRPTable.CreateDatabaseParameter(2, out objHrpParams);
                objHrpParams[0].Value = p_strCheckNo;
                objHrpParams[1].Value = p_strCategory;
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbSerials, objHrpParams);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetDicomSerials(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo, string strcheckdate, out DataTable p_dtbSerials)
        {
            long lngRes = 0;
            p_dtbSerials = null;
            string strSql = @"select a.patientid, b.studyuid, b.studydate, b.studytime, c.seriesuid,c.modality,c.seriesdescription,c.seriesnumber
						from  patients a, series c, studies b
						where (a.patientid = b.patientid) 
						and (b.studyuid = c.studyuid)
						and a.patientid = ? and c.modality = ? 
                        and b.studydate = ? 
                    --@1
                    order by b.studytime desc";
            try
            {
                clsHRPTableService objHRPTable = new clsHRPTableService();
                objHRPTable.m_bytSetOtherDSN = 1;
                IDataParameter[] objHrpParams = null;
                objHRPTable.CreateDatabaseParameter(3, out objHrpParams);
                objHrpParams[0].Value = p_strCheckNo;
                objHrpParams[1].Value = p_strCategory;
                objHrpParams[2].Value = DateTime.Parse(strcheckdate);
                lngRes = objHRPTable.lngGetDataTableWithParameters(strSql, out p_dtbSerials, objHrpParams);
                objHRPTable.Dispose();
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                bool isError = objLogText.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// Lists the ID, name and number of active employees (status_int 1); errors are logged
        /// through LogDetailError.
        /// </summary>
        [AutoComplete]
        public long m_lngGetEmployeeInfo(out DataTable p_dtResult)
        {
            long lngRes = 0;
            p_dtResult = null;
            String strSql = null;
            clsHRPTableService objHRPTable = null;
            try
            {
                //String Sql
                strSql = @"select a.empid_chr, a.lastname_vchr, a.empno_chr
  from t_bse_employee a
 where a.status_int = 1";
                objHRPTable = new clsHRPTableService();
                lngRes = objHRPTable.lngGetDataTableWithoutParameters(strSql, out p_dtResult);
            }
            catch (Exception e)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogDetailError(e, false);
            }
            finally
            {
                objHRPTable.Dispose();
                objHRPTable = null;
                strSql = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Same positional binding as the list overload of m_lngGetData, except that the caller
        /// supplies p_bytDSN for m_bytSetOtherDSN before any statement runs.
        /// </summary>
        [AutoComplete]
        public long m_lngGetData(string p_strSql, byte p_bytDSN, List<object> p_lstParam, out DataTable p_dtValue)
        {
            long lngRes = -1;  //返回值
            clsHRPTableService objHRPTable = new clsHRPTableService();
            objHRPTable.m_bytSetOtherDSN = p_bytDSN;
            p_dtValue = null;
            try
            {
                int intParamCount = p_lstParam.Count;
                if (intParamCount > 0)
                {
                    IDataParameter[] objHRPParams = null;
                    objHRPTable.CreateDatabaseParameter(intParamCount, out objHRPParams);
                    for (int i = 0; i < intParamCount; i++)
                    {
                        objHRPParams[i].Value = p_lstParam[i];
                    }
                    lngRes = objHRPTable.lngGetDataTableWithParameters(p_strSql, out p_dtValue, objHRPParams);
                }
                else
                {
                    lngRes = objHRPTable.lngGetDataTableWithoutParameters(p_strSql, out p_dtValue);
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLog = new clsLogText();
                bool result = objLog.LogError(e);
            }
            finally
            {
                objHRPTable.Dispose();
            }
            return lngRes;
        }

        /// <summary>
        /// 匹配本地客户端数据
        /// </summary>
        /// <param name="p_strReportID">报告ID</param>
        /// <param name="p_strModality">设备类型</param>
        /// <param name="m_dtbResult">返回查询的结果集</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetLocalFilePath(string p_strReportID, string p_strModality, ref DataTable m_dtbResult)
        {
            // Reads the image UID, file name and server-relative path of the cloud-image rows for
            // one report and modality. m_dtbResult is passed by ref, but its incoming table is
            // simply replaced by the query's out table.
            long lngRes = 0;
            clsHRPTableService tbl = new clsHRPTableService();
            string strSQL = @"select t.imageuid_vchr,t.filename_vchr,t.fileserverrelativepath_vchr from t_pacs_image_cloud t where t.reportid_vchr=? and t.modality_vchr=?";
            IDataParameter[] strParamv = null;
            try
            {
                tbl.CreateDatabaseParameter(2, out strParamv);
                strParamv[0].Value = p_strReportID;
                strParamv[1].Value = p_strModality;
                lngRes = tbl.lngGetDataTableWithParameters(strSQL, out m_dtbResult, strParamv);
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLog = new clsLogText();
                bool result = objLog.LogError(e);
            }
            finally
            {
                strParamv = null;
                tbl = null;
            }

            return lngRes;
        }


        /// <summary>
        /// Blanks fileserverrelativepath_vchr on rows matching all four keys, and Oracle stores the
        /// empty string as null. A positive service result is replaced by the affected row count,
        /// so one updated row returns 1 and no matching row returns 0.
        /// </summary>
        [AutoComplete]
        public long m_lngClearServerFileDataInfo(string p_strImageUid, string p_strReportID, string p_strModality, string p_strClientFileName)
        {
            long lngRes = 0;
            clsHRPTableService objHrpTable = new clsHRPTableService();
            string strSql = @"update t_pacs_image_cloud t set t.FILESERVERRELATIVEPATH_VCHR='' where t.imageuid_vchr=? and t.reportid_vchr=? and t.modality_vchr=? and t.filename_vchr=?";
            IDataParameter[] objsqlparam = null;
            try
            {
                objHrpTable.CreateDatabaseParameter(4, out objsqlparam);
                objsqlparam[0].Value = p_strImageUid;
                objsqlparam[1].Value = p_strReportID;
                objsqlparam[2].Value = p_strModality;
                objsqlparam[3].Value = p_strClientFileName;
                long result = 0;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out result, objsqlparam);
                if (lngRes > 0) lngRes = result;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLog = new clsLogText();
                bool IsTrue = objLog.LogError(e);
            }
            finally
            {
                objsqlparam = null;
                objHrpTable = null;
            }
            return lngRes;
        }

        //更新服务器路径
        [AutoComplete]
        public long m_lngUpdateServerFileDataInfo(string p_strImageUid, string p_strReportID, string p_strModality, string p_strClientFileName, string p_strServerFilePath)
        {
            // Stores a new server-relative path on the rows matching image UID, report, modality
            // and file name. The path binds first because its ? comes first, in the SET clause.
            // The return follows the same rule as m_lngClearServerFileDataInfo: the affected row
            // count after a positive service result.
            long lngRes = 0;
            clsHRPTableService objHrpTable = new clsHRPTableService();
            string strSql = @"update t_pacs_image_cloud t set t.fileserverrelativepath_vchr=? where t.imageuid_vchr=? and t.reportid_vchr=? and t.modality_vchr=? and t.filename_vchr=?";
            IDataParameter[] objsqlparam = null;
            try
            {
                objHrpTable.CreateDatabaseParameter(5, out objsqlparam);
                objsqlparam[0].Value = p_strServerFilePath;
                objsqlparam[1].Value = p_strImageUid;
                objsqlparam[2].Value = p_strReportID;
                objsqlparam[3].Value = p_strModality;
                objsqlparam[4].Value = p_strClientFileName;
                long result = 0;
                lngRes = objHrpTable.lngExecuteParameterSQL(strSql, out result, objsqlparam);
                if (lngRes > 0) lngRes = result;
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLog = new clsLogText();
                bool IsTrue = objLog.LogError(e);
            }
            finally
            {
                objsqlparam = null;
                objHrpTable = null;
            }
            return lngRes;
        }

        //返回主文件相对路径
        [AutoComplete]
        public long m_lngGetFileServicePath(string strImageUID, out string FileName, out string FileServerRelativePath)
        {
            // Returns the file name and server-relative path from the first cloud-image row for a
            // UID. If the service reports success with no rows, Rows[0] throws, the error is
            // logged, and both outputs stay empty.
            FileName = string.Empty;
            FileServerRelativePath = string.Empty;
            long lngRes = 0;
            clsHRPTableService objHrpTable = new clsHRPTableService();
            string strSql = @"select t.filename_vchr,t.fileserverrelativepath_vchr from t_pacs_image_cloud t where t.imageuid_vchr=?";
            IDataParameter[] objsqlparam = null;
            try
            {
                objHrpTable.CreateDatabaseParameter(1, out objsqlparam);
                objsqlparam[0].Value = strImageUID;
                DataTable dtValue = new DataTable();
                lngRes = objHrpTable.lngGetDataTableWithParameters(strSql, out dtValue, objsqlparam);
                if (lngRes > 0)
                {
                    FileName = dtValue.Rows[0][0].ToString();
                    FileServerRelativePath = dtValue.Rows[0][1].ToString();
                }
            }
            catch (Exception e)
            {
                string msg = e.Message;
                clsLogText objLog = new clsLogText();
                bool IsTrue = objLog.LogError(e);
            }
            finally
            {
                objsqlparam = null;
                objHrpTable = null;
            }
            return lngRes;
        }
        #region 院区重载 (Inf_clsPACS_QuerySvc)
        // The screens hand the hospital area's ID last; this tier serves one hospital, so each hands on to the method above.
        public bool m_blnIsGreenPatient(string orderID, string p_strHjalririaID) { return m_blnIsGreenPatient(orderID); }
        /// <summary>
        /// This hands off to m_blnIsGreenPatientPay, which compares its argument with the booking
        /// order ID even though the parameter is named p_applyID.
        /// </summary>
        public bool m_blnIsGreenPatientPay(string p_applyID, string p_strHjalririaID) { return m_blnIsGreenPatientPay(p_applyID); }
        public bool m_blnIsHaveCheckPartNotSign(string p_strOrderID, string p_strHjalririaID) { return m_blnIsHaveCheckPartNotSign(p_strOrderID); }
        /// <summary>
        /// m_bolDicom is passed through, so the data-source choice still rests with the caller.
        /// </summary>
        public long m_lngGetDicomSerials(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo, bool m_bolDicom, out DataTable p_dtbSerials, string p_strHjalririaID) { return m_lngGetDicomSerials(p_objPrincipal, p_strCategory, p_strCheckNo, m_bolDicom, out p_dtbSerials); }
        public long m_lngGetDicomSerials(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo, string strcheckdate, out DataTable p_dtbSerials, string p_strHjalririaID) { return m_lngGetDicomSerials(p_objPrincipal, p_strCategory, p_strCheckNo, strcheckdate, out p_dtbSerials); }
        public long m_lngGetDicomSerialsBySID(string p_id, string p_strCheckNo, string p_strCategory, string check_date, out DataTable p_dtbSerials, string p_strHjalririaID) { return m_lngGetDicomSerialsBySID(p_id, p_strCheckNo, p_strCategory, check_date, out p_dtbSerials); }
        public long m_lngGetDicomSerialsBySIDcp(string p_id, string p_strCheckNo, string p_strCategory, out DataTable p_dtbSerials, string p_strHjalririaID) { return m_lngGetDicomSerialsBySIDcp(p_id, p_strCheckNo, p_strCategory, out p_dtbSerials); }
        public long m_lngGetDoctorBYdeptData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strDeptID, bool p_blnHasPrescriptionRight, string p_strHjalririaID) { return m_lngGetDoctorBYdeptData(p_objPrincipal, out PartName, p_strDeptID, p_blnHasPrescriptionRight); }
        public long m_lngGetdeptdescData(IPrincipal p_objPrincipal, out DataTable PartName, string p_strHjalririaID) { return m_lngGetdeptdescData(p_objPrincipal, out PartName); }
        public long m_lngGetEmployeeInfo(out DataTable p_dtResult, string p_strHjalririaID) { return m_lngGetEmployeeInfo(out p_dtResult); }
        public long m_lngGetRegisterID(string p_strInPatientID, out string p_strRegisterID, string p_strHjalririaID) { return m_lngGetRegisterID(p_strInPatientID, out p_strRegisterID); }
        /// <summary>
        /// The area ID is dropped here, so the booking and report are read whatever their area.
        /// m_lngGetTechnicianName and m_mthGetPictureByReportID, by contrast, filter on it.
        /// </summary>
        public long m_lngGetReportInfo(string p_strOrderID, out clsImageReportInfo p_objReportDataInfo, string p_strHjalririaID) { return m_lngGetReportInfo(p_strOrderID, out p_objReportDataInfo); }
        public long m_lngGetSmallImage(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo, string p_strSerialsID, out DataTable p_dtbSmallImage, string p_strHjalririaID) { return m_lngGetSmallImage(p_objPrincipal, p_strCategory, p_strCheckNo, p_strSerialsID, out p_dtbSmallImage); }
        /// <summary>
        /// numberuid passes through unchanged, so zero entries are still skipped when the target
        /// builds its or-list.
        /// </summary>
        public long m_lngGetSmallImage(IPrincipal p_objPrincipal, string p_strCategory, string p_strCheckNo, string p_strSerialsID, decimal[] numberuid, out DataTable p_dtbSmallImage, string p_strHjalririaID) { return m_lngGetSmallImage(p_objPrincipal, p_strCategory, p_strCheckNo, p_strSerialsID, numberuid, out p_dtbSmallImage); }
        public long m_mthSelectApp_order_id_chrByOrder_id_chr(string order_id_chr, out string app_order_id_chr, string p_strHjalririaID) { return m_mthSelectApp_order_id_chrByOrder_id_chr(order_id_chr, out app_order_id_chr); }
        public long m_strGetsetstatusFromt_sys_setting(string p_strsetid_chr, string p_strMODULEID_CHR, out string p_strOutResult, string p_strHjalririaID) { return m_strGetsetstatusFromt_sys_setting(p_strsetid_chr, p_strMODULEID_CHR, out p_strOutResult); }
        #endregion
    }
}
