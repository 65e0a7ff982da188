/*
 * Reads, inserts, updates and soft-deletes child death records in t_cs_childdeathmanage, keyed by
 * inhabitant code, for callers reaching this pooled COM+ component. Each data method runs
 * m_lngCheckCallPrivilege and stops with its result when that is zero or less. Otherwise it builds
 * positional-parameter SQL, runs it through a fresh clsHRPTableService and returns the last
 * database status as a long. The insert methods take a new key from
 * clsPublicRecordServ.m_lngGetSequence before writing. The insert and delete paths also set or
 * clear the death flag and date on t_cs_inhabitantrecord_new, keeping that row in step with the
 * death record. Exceptions inside each try block are logged and swallowed, so failures reach the
 * caller only through the returned status.
 */
using System;
using System.EnterpriseServices;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemService;
using System.Data;
using System.Security.Principal;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;

namespace jalmeDor.CommunityModule_MCHServer
{
    /// <summary>
    /// TransactionOption.Required runs each call inside a COM+ transaction, joining the caller's if
    /// one exists. ObjectPooling lets COM+ hand the same instance to many callers, and the class
    /// keeps no fields, so everything a method needs arrives through its parameters and nothing
    /// carries over between calls.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(true)]   
    public class clsChildDeathManageServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Pooled instances are built with no state, so nothing has to be set up before a method is
        /// called.
        /// </summary>
        public clsChildDeathManageServ()
        {
        }

        /// <summary>
        /// Fills p_objDeath_VO with the live death record for one inhabitant code. When there is
        /// not exactly one such record, it falls back to the child's patient and child-health data,
        /// marked by a sequence id of -1. Returns the privilege or query status, positive meaning
        /// the calls succeeded. AutoComplete commits the COM+ transaction on a normal return and
        /// aborts it if an exception escapes the method.
        /// </summary>
        [AutoComplete]
        public long m_lngGetDeathRecord(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantCode, out jalmeDor.CommunitySystemVO.clsChildDeathManage_VO p_objDeath_VO)
        {
            // The out object is created before the privilege check, so the caller receives a
            // non-null VO that this method has not filled, even when access is refused or the code
            // is empty.
            p_objDeath_VO = new jalmeDor.CommunitySystemVO.clsChildDeathManage_VO();
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngGetDeathRecord");
            // A privilege result of zero or less is returned unchanged, before any database
            // access.
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // A null or empty code skips both queries. The method then returns the positive
                // privilege status with the unfilled VO, the same status a lookup that finds
                // nothing would give.
                if (!string.IsNullOrEmpty(p_strInhabitantCode))
                {
                    // Only rows with status_int = 1 are read, so records soft-deleted by
                    // m_lngDeleteDeathRecord are not seen here. The two left joins bring the
                    // child's name, sex, birth date, race and addresses from t_bse_patient through
                    // the resident record; when either join misses, those columns arrive as
                    // DBNull. censustype_int is the constant '1', not a stored value.
                    string strSQL = @"select t.seqid_int,
       t.childcode_chr,
       t.birthavoirdupois_int,
       t.pregnancyweek_int,
       t.birthplace_int,
       t.fathername_vchr,
       t.fatherage_int,
       t.fatculture_int,
       t.fatcareer_int,
       t.fatworkplace_vchr,
       t.mothername_vchr,
       t.motherage_int,
       t.motculture_int,
       t.motcareer_int,
       t.motworkplace_vchr,
       t.deathdate_dat,
       t.deathage_int,
       t.deathplace_int,
       t.deathdiagnose_int,
       t.diereasontype_int,
       t.diagnoselevel_int,
       t.diefrontcure_int,
       t.nodocreason_int,
       t.diereason_vchr,
       t.diereasongist_int,
       t.diefronthos_int,
       t.dieappraise_int,
       t.appraiseidea_vchr,
       t.registerdate_dat,
       t.reportman_chr,
       t.creatcard_dat,
       t.recorddat_dat,
       b.race_vchr as native_vchr,
       '1' as censustype_int,
       b.birthplace_vchr as registaddress_vchr,
       b.homeaddress_vchr as linkaddress_vchr,
       b.sex_chr as sex_int,
       b.birth_dat as birthdate_dat,
       b.lastname_vchr as inhabitantname_vchr
  from t_cs_childdeathmanage t
  left outer join t_cs_inhabitantrecord_new a on t.inhabitantcode_chr =
                                                 a.inhabitantcode_chr
  left outer join t_bse_patient b on a.patientid_chr = b.patientid_chr
 where t.inhabitantcode_chr = ?
   and t.status_int = 1";

                    // One table service serves both this query and the fallback query below, and
                    // it is disposed only on the fallback path.
                    jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                    IDataParameter[] objIDataParameter = null;
                    // CreateDatabaseParameter builds an array with one slot per ? marker. Values
                    // are assigned by index, in the order the markers appear in the SQL.
                    objHRPSvc.CreateDatabaseParameter(1, out objIDataParameter);
                    DataTable objDT = null;
                    // The code is trimmed before binding, so leading or trailing spaces from the
                    // caller still match. The same trimmed code is stored into the VO below.
                    objIDataParameter[0].Value = p_strInhabitantCode.Trim();

                    // objDT is filled through the out parameter; the status decides whether its
                    // rows are looked at.
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDT, objIDataParameter);
                    // A failing query returns its status at once and leaves the VO unfilled.
                    if (lngRes <= 0)
                    {
                        return lngRes;
                    }
                    // Exactly one row counts as found. Zero rows, or two or more live rows for the
                    // same code, fall through to the fallback query in the else branch.
                    if (objDT != null && objDT.Rows.Count == 1)
                    {
                        DataRow objRow = objDT.Rows[0];
                        // seqid_int is converted with no DBNull check. A null there throws, the
                        // catch below logs it, and the method returns the positive query status
                        // with the VO filled only up to that point.
                        p_objDeath_VO.m_intSeqID = Convert.ToInt32(objRow["seqid_int"]);
                        p_objDeath_VO.m_strInhabitantCode = p_strInhabitantCode.Trim();
                        p_objDeath_VO.m_strChildCode = objRow["childcode_chr"].ToString();
                        // Nullable numeric columns map to 0 and nullable dates to
                        // DateTime.MinValue, so a stored 0 and a missing value look the same to
                        // the caller. String columns go through ToString, which turns DBNull into
                        // an empty string.
                        p_objDeath_VO.m_fltBirthWeight = objRow["birthavoirdupois_int"] != System.DBNull.Value ? Convert.ToSingle(objRow["birthavoirdupois_int"]) : 0;
                        p_objDeath_VO.m_intPregnancyWeek = objRow["pregnancyweek_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["pregnancyweek_int"]) : 0;
                        p_objDeath_VO.m_intBirthPlace = objRow["birthplace_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["birthplace_int"]) : 0;
                        p_objDeath_VO.m_strFatherName = objRow["fathername_vchr"].ToString();
                        p_objDeath_VO.m_intFatherAge = objRow["fatherage_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["fatherage_int"]) : 0;
                        p_objDeath_VO.m_intFatherCulture = objRow["fatculture_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["fatculture_int"]) : 0;
                        p_objDeath_VO.m_intFatherCareer = objRow["fatcareer_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["fatcareer_int"]) : 0;
                        p_objDeath_VO.m_strFatherWorkPlace = objRow["fatworkplace_vchr"].ToString();
                        p_objDeath_VO.m_strMotherName = objRow["mothername_vchr"].ToString();
                        p_objDeath_VO.m_intMotherAge = objRow["motherage_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["motherage_int"]) : 0;
                        p_objDeath_VO.m_intMotherCulture = objRow["motculture_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["motculture_int"]) : 0;
                        p_objDeath_VO.m_intMotherCareer = objRow["motcareer_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["motcareer_int"]) : 0;
                        p_objDeath_VO.m_strMotherWorkPlace = objRow["motworkplace_vchr"].ToString();
                        // An empty death date becomes DateTime.MinValue. The insert methods bind
                        // that value as it is, so a VO read here and written back keeps MinValue
                        // rather than a null.
                        p_objDeath_VO.m_dtmDeathDate = objRow["deathdate_dat"] != System.DBNull.Value ? Convert.ToDateTime(objRow["deathdate_dat"]) : DateTime.MinValue;
                        p_objDeath_VO.m_intDeathAge = objRow["deathage_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["deathage_int"]) : 0;
                        p_objDeath_VO.m_intDeathPlace = objRow["deathplace_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["deathplace_int"]) : 0;
                        // deathdiagnose_int is read as text into m_strDeathDiagnose. Every write
                        // method in this class binds that same string, trimmed, back to the
                        // column.
                        p_objDeath_VO.m_strDeathDiagnose = objRow["deathdiagnose_int"].ToString();
                        p_objDeath_VO.m_intDeathReasonType = objRow["diereasontype_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["diereasontype_int"]) : 0;
                        p_objDeath_VO.m_intDiagnoseLevel = objRow["diagnoselevel_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["diagnoselevel_int"]) : 0;
                        p_objDeath_VO.m_intDeathFrontCare = objRow["diefrontcure_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["diefrontcure_int"]) : 0;
                        p_objDeath_VO.m_intNoDocReason = objRow["nodocreason_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["nodocreason_int"]) : 0;
                        p_objDeath_VO.m_strDeathReason = objRow["diereason_vchr"].ToString();
                        p_objDeath_VO.m_intDeathReasonDist = objRow["diereasongist_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["diereasongist_int"]) : 0;
                        p_objDeath_VO.m_intDeathFrontHos = objRow["diefronthos_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["diefronthos_int"]) : 0;
                        p_objDeath_VO.m_intDeathAppraise = objRow["dieappraise_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["dieappraise_int"]) : 0;
                        p_objDeath_VO.m_strAppraiseIdea = objRow["appraiseidea_vchr"].ToString();
                        p_objDeath_VO.m_dtmRegisterDate = objRow["registerdate_dat"] != System.DBNull.Value ? Convert.ToDateTime(objRow["registerdate_dat"]) : DateTime.MinValue;
                        p_objDeath_VO.m_strReportMan = objRow["reportman_chr"].ToString();
                        p_objDeath_VO.m_dtmCreateCardDate = objRow["creatcard_dat"] != System.DBNull.Value ? Convert.ToDateTime(objRow["creatcard_dat"]) : DateTime.MinValue;
                        p_objDeath_VO.m_dtmRecordDate = objRow["recorddat_dat"] != System.DBNull.Value ? Convert.ToDateTime(objRow["recorddat_dat"]) : DateTime.MinValue;
                        p_objDeath_VO.m_strNative = objRow["native_vchr"].ToString();
                        // Because censustype_int is the literal '1' in the query, this conversion
                        // always yields 1 whenever a row is found.
                        p_objDeath_VO.m_intCensusType = objRow["censustype_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["censustype_int"]) : 0;
                        p_objDeath_VO.m_strNativeAddress = objRow["registaddress_vchr"].ToString();
                        p_objDeath_VO.m_strHomeAddress = objRow["linkaddress_vchr"].ToString();
                        // The patient's sex text becomes a numeric code: 男 gives 1149, 女 gives
                        // 1150, and anything else gives 1148, including a DBNull from a missed
                        // patient join. None of the write methods in this class stores m_intSex,
                        // so the code only feeds the caller.
                        if (objRow["sex_int"].ToString() == "男")
                        {
                            p_objDeath_VO.m_intSex = 1149;
                        }
                        else if (objRow["sex_int"].ToString() == "女")
                        {
                            p_objDeath_VO.m_intSex = 1150;
                        }
                        else
                        {
                            p_objDeath_VO.m_intSex = 1148;
                        }
                        // The child's birth date comes from the patient row, not from the death
                        // record, so it stays current with t_bse_patient.
                        p_objDeath_VO.m_dtmBirthday = objRow["birthdate_dat"] != System.DBNull.Value ? Convert.ToDateTime(objRow["birthdate_dat"]) : DateTime.MinValue;
                        p_objDeath_VO.m_strChildName = objRow["inhabitantname_vchr"].ToString();
                    }
                    else
                    {
                        // The fallback reads the child from t_bse_patient through the resident
                        // record, with fetusage_int and avoirdupois_int from t_cs_childhealthbase.
                        // The filter is on the resident table's code, so a patient with no
                        // resident row for this code yields no row. The parent columns are
                        // constant literals, not table data, and membertype_int is selected but
                        // never read below.
                        strSQL = @"select t.lastname_vchr as inhabitantname_vchr,
       t.sex_chr as sex_int,
       t.birth_dat as birthdate_dat,
        '1' as censustype_int,
       t.race_vchr as native_vchr,
       a.membertype_vchr as membertype_int,
       t.homeaddress_vchr as linkaddress_vchr,
       t.birthplace_vchr as registaddress_vchr,
       '' fathername,
       '' fatherbirthday,
       '' fatherculture,
       '' fathercareer,
       '' fatherworkplace,
       '' mothername,
       '' motherbirthday,
       '' motherculture,
       '' mothercareer,
       '' motherworkplace,
       c.fetusage_int,
       c.avoirdupois_int
  from t_bse_patient t
    left outer join t_cs_inhabitantrecord_new a on t.patientid_chr =
                                             a.patientid_chr
  left outer join t_cs_childhealthbase c on a.inhabitantcode_chr =
                                            c.inhabitantcode_chr
 where a.inhabitantcode_chr = ?";
                        // A new one-slot array replaces the one used by the first query.
                        objHRPSvc.CreateDatabaseParameter(1, out objIDataParameter);                       
                        objDT = null;
                        objIDataParameter[0].Value = p_strInhabitantCode.Trim();
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDT, objIDataParameter);
                        // The table service is disposed right after the second query, before its
                        // status is checked.
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                        if (lngRes <= 0)
                        {
                            return lngRes;
                        }
                        // Again only a single row is used. With zero or several rows the VO keeps
                        // only what this method has already set, which is nothing on this path,
                        // and the positive query status is still returned.
                        if (objDT != null && objDT.Rows.Count == 1)
                        {
                            DataRow objRow = objDT.Rows[0];                            
                            // A seqid of -1 tells this prefilled VO apart from a loaded record,
                            // whose seqid comes from seqid_int.
                            p_objDeath_VO.m_intSeqID = -1;
                            p_objDeath_VO.m_strInhabitantCode = p_strInhabitantCode.Trim();
                            // Values from the child-health table fill the same m_fltBirthWeight
                            // and m_intPregnancyWeek fields that the stored-record path fills from
                            // the death table.
                            p_objDeath_VO.m_fltBirthWeight = objRow["avoirdupois_int"] != System.DBNull.Value ? Convert.ToSingle(objRow["avoirdupois_int"]) : 0;
                            p_objDeath_VO.m_intPregnancyWeek = objRow["fetusage_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["fetusage_int"]) : 0;
                            p_objDeath_VO.m_strFatherName = objRow["fathername"].ToString();
                            // The parent birthday fields are set only on this path. The
                            // stored-record path fills the parent age fields instead, and neither
                            // path fills both.
                            p_objDeath_VO.m_dtmFatherBirthday = objRow["fatherbirthday"] != System.DBNull.Value ? Convert.ToDateTime(objRow["fatherbirthday"]) : DateTime.MinValue;
                            p_objDeath_VO.m_intFatherCulture = objRow["fatherculture"] != System.DBNull.Value ? Convert.ToInt32(objRow["fatherculture"]) : 0;
                            p_objDeath_VO.m_intFatherCareer = objRow["fathercareer"] != System.DBNull.Value ? Convert.ToInt32(objRow["fathercareer"]) : 0;
                            p_objDeath_VO.m_strFatherWorkPlace = objRow["fatherworkplace"].ToString();
                            p_objDeath_VO.m_strMotherName = objRow["mothername"].ToString();
                            p_objDeath_VO.m_dtmMotherBirthday = objRow["motherbirthday"] != System.DBNull.Value ? Convert.ToDateTime(objRow["motherbirthday"]) : DateTime.MinValue;
                            p_objDeath_VO.m_intMotherCulture = objRow["motherculture"] != System.DBNull.Value ? Convert.ToInt32(objRow["motherculture"]) : 0;
                            p_objDeath_VO.m_intMotherCareer = objRow["mothercareer"] != System.DBNull.Value ? Convert.ToInt32(objRow["mothercareer"]) : 0;
                            p_objDeath_VO.m_strMotherWorkPlace = objRow["motherworkplace"].ToString();
                            p_objDeath_VO.m_strNative = objRow["native_vchr"].ToString();
                            p_objDeath_VO.m_intCensusType = objRow["censustype_int"] != System.DBNull.Value ? Convert.ToInt32(objRow["censustype_int"]) : 0;
                            p_objDeath_VO.m_strNativeAddress = objRow["registaddress_vchr"].ToString();
                            p_objDeath_VO.m_strHomeAddress = objRow["linkaddress_vchr"].ToString();
                            if (objRow["sex_int"].ToString() == "男")
                            {
                                p_objDeath_VO.m_intSex = 1149;
                            }
                            else if (objRow["sex_int"].ToString() == "女")
                            {
                                p_objDeath_VO.m_intSex = 1150;
                            }
                            else
                            {
                                p_objDeath_VO.m_intSex = 1148;
                            }
                            // As on the stored-record path, a missing birth date becomes
                            // DateTime.MinValue.
                            p_objDeath_VO.m_dtmBirthday = objRow["birthdate_dat"] != System.DBNull.Value ? Convert.ToDateTime(objRow["birthdate_dat"]) : DateTime.MinValue;
                            p_objDeath_VO.m_strChildName = objRow["inhabitantname_vchr"].ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block, such as a failed Convert, is logged and
                // swallowed. lngRes keeps its last value, so an error after a successful query
                // still returns a positive status with a partly filled VO.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                // Nulling the parameters only drops this method's local references; the caller's
                // string and principal are not changed.
                p_strInhabitantCode = null;
                p_objPrincipal = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts a full death record in the column set with parent age, culture and career and
        /// the appraisal fields, then marks the resident as dead with the same death date. The key
        /// comes from the shared sequence, and status_int is written as the literal 1, so the
        /// record is live at once. Returns 0 for a null VO, otherwise the privilege, sequence or
        /// last SQL status.
        /// </summary>
        [AutoComplete]
        public long m_lngAddDeathRecord(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO)
        {
            long lngRes = 0;
            // A null VO returns 0 before the privilege check, so no privilege result is produced
            // in that case.
            if (p_objDeath_VO == null)
            {
                return lngRes;
            }
            // The privilege name passed must match this method's name for the check to find its
            // rule.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngAddDeathRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            long lngCSSeqID = 0;
            // The sequence value is fetched before the try block and before any SQL, so a failure
            // here returns without writing anything. The value becomes seqid_int of the new row.
            lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out lngCSSeqID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Thirty-three placeholders cover every column except status_int, which is fixed
                // at 1. The parameter indexes below follow the column order exactly, so adding a
                // column means shifting every later index and the array size.
                string strSQL = @"insert into t_cs_childdeathmanage
  (seqid_int,
   inhabitantcode_chr,
   childcode_chr,
   birthavoirdupois_int,
   pregnancyweek_int,
   birthplace_int,
   fathername_vchr,
   fatherage_int,
   fatculture_int,
   fatcareer_int,
   fatworkplace_vchr,
   mothername_vchr,
   motherage_int,
   motculture_int,
   motcareer_int,
   motworkplace_vchr,
   deathdate_dat,
   deathage_int,
   deathplace_int,
   deathdiagnose_int,
   diereasontype_int,
   diagnoselevel_int,
   diefrontcure_int,
   nodocreason_int,
   diereason_vchr,
   diereasongist_int,
   diefronthos_int,
   dieappraise_int,
   appraiseidea_vchr,
   registerdate_dat,
   reportman_chr,
   creatcard_dat,
   recorddat_dat,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, 1)";

                // This service instance runs both the insert and the resident update.
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameter = null;
                // The array size must equal the placeholder count: index 0 holds the sequence key
                // and index 32 holds recorddat_dat.
                objHRPSvc.CreateDatabaseParameter(33, out objIDataParameter);
                objIDataParameter[0].Value = lngCSSeqID;
                // Each string field is trimmed before binding, so a null string in the VO throws
                // NullReferenceException before the insert runs. The catch logs it, and the method
                // returns the positive sequence status with nothing written.
                objIDataParameter[1].Value = p_objDeath_VO.m_strInhabitantCode.Trim();
                objIDataParameter[2].Value = p_objDeath_VO.m_strChildCode.Trim();
                objIDataParameter[3].Value = p_objDeath_VO.m_fltBirthWeight;
                objIDataParameter[4].Value = p_objDeath_VO.m_intPregnancyWeek;
                objIDataParameter[5].Value = p_objDeath_VO.m_intBirthPlace;
                objIDataParameter[6].Value = p_objDeath_VO.m_strFatherName.Trim();
                objIDataParameter[7].Value = p_objDeath_VO.m_intFatherAge;
                objIDataParameter[8].Value = p_objDeath_VO.m_intFatherCulture;
                objIDataParameter[9].Value = p_objDeath_VO.m_intFatherCareer;
                objIDataParameter[10].Value = p_objDeath_VO.m_strFatherWorkPlace.Trim();
                objIDataParameter[11].Value = p_objDeath_VO.m_strMotherName.Trim();
                objIDataParameter[12].Value = p_objDeath_VO.m_intMotherAge;
                objIDataParameter[13].Value = p_objDeath_VO.m_intMotherCulture;
                objIDataParameter[14].Value = p_objDeath_VO.m_intMotherCareer;
                objIDataParameter[15].Value = p_objDeath_VO.m_strMotherWorkPlace.Trim();
                objIDataParameter[16].DbType = DbType.DateTime;
                // Date parameters are given DbType.DateTime before their values so the provider
                // binds them as dates. A death date of DateTime.MinValue is not treated specially
                // here and is bound as it is.
                objIDataParameter[16].Value = p_objDeath_VO.m_dtmDeathDate;
                objIDataParameter[17].Value = p_objDeath_VO.m_intDeathAge;
                objIDataParameter[18].Value = p_objDeath_VO.m_intDeathPlace;
                objIDataParameter[19].Value = p_objDeath_VO.m_strDeathDiagnose.Trim();
                objIDataParameter[20].Value = p_objDeath_VO.m_intDeathReasonType;
                objIDataParameter[21].Value = p_objDeath_VO.m_intDiagnoseLevel;
                objIDataParameter[22].Value = p_objDeath_VO.m_intDeathFrontCare;
                objIDataParameter[23].Value = p_objDeath_VO.m_intNoDocReason;
                objIDataParameter[24].Value = p_objDeath_VO.m_strDeathReason.Trim();
                objIDataParameter[25].Value = p_objDeath_VO.m_intDeathReasonDist;
                objIDataParameter[26].Value = p_objDeath_VO.m_intDeathFrontHos;
                objIDataParameter[27].Value = p_objDeath_VO.m_intDeathAppraise;
                objIDataParameter[28].Value = p_objDeath_VO.m_strAppraiseIdea.Trim();
                // The register date follows the same rule: typed as DateTime and bound even when
                // it is MinValue.
                objIDataParameter[29].DbType = DbType.DateTime;
                objIDataParameter[29].Value = p_objDeath_VO.m_dtmRegisterDate;
                objIDataParameter[30].Value =p_objDeath_VO.m_strReportMan.Trim();
                objIDataParameter[31].DbType = DbType.DateTime;
                objIDataParameter[31].Value = p_objDeath_VO.m_dtmCreateCardDate;
                objIDataParameter[32].DbType = DbType.DateTime;
                // recorddat_dat takes the server's current time, so any m_dtmRecordDate in the VO
                // is ignored on insert. m_lngUpdateDeathRecord does write that field from the VO.
                objIDataParameter[32].Value = System.DateTime.Now;
                long lngRowsAffected = -1;
                // A failed insert returns its status before the resident update runs.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // After a successful insert, the resident row for the same code gets death_int =
                // 1, the same death date and a database-side modify time from sysdate.
                strSQL = @"update t_cs_inhabitantrecord_new t
   set death_int = 1, deathdate_dat = ?,modifydate_dat = sysdate
 where t.inhabitantcode_chr = ?";
                // A new two-slot array replaces the insert parameters; index 0 is the death date
                // and index 1 the code, matching the order of the ? markers.
                objHRPSvc.CreateDatabaseParameter(2, out objIDataParameter);
                objIDataParameter[0].DbType = DbType.DateTime;
                objIDataParameter[0].Value = p_objDeath_VO.m_dtmDeathDate;
                objIDataParameter[1].Value = p_objDeath_VO.m_strInhabitantCode.Trim();
                lngRowsAffected = -1;
                // This update's status becomes the return value. lngRowsAffected is filled but not
                // examined, so the caller cannot learn here whether a resident row matched.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                // Exceptions from either statement are logged, and the method returns lngRes as
                // last assigned.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                // Nulling these locals leaves the caller's principal and VO untouched.
                p_objPrincipal = null;
                p_objDeath_VO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites every column of the fuller column set from the VO for one inhabitant code and
        /// stamps modify_dat with sysdate. It neither reads nor changes status_int or seqid_int and
        /// does not touch the resident record, so the death flag and date set at insert time stay
        /// as they were.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDeathRecord(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO)
        {
            long lngRes = 0;
            // A null VO returns 0 before the privilege check.
            if (p_objDeath_VO == null)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngUpdateDeathRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }            
            try
            {
                // The WHERE clause uses inhabitantcode_chr alone, so every row with that code is
                // rewritten, whether live or soft-deleted, and the VO's seqid plays no part.
                // modify_dat is set by the database and takes no parameter.
                string strSQL = @"update t_cs_childdeathmanage
   set childcode_chr        = ?,
       birthavoirdupois_int = ?,
       pregnancyweek_int    = ?,
       birthplace_int       = ?,
       fathername_vchr      = ?,
       fatherage_int        = ?,
       fatculture_int       = ?,
       fatcareer_int        = ?,
       fatworkplace_vchr    = ?,
       mothername_vchr      = ?,
       motherage_int        = ?,
       motculture_int       = ?,
       motcareer_int        = ?,
       motworkplace_vchr    = ?,
       deathdate_dat        = ?,
       deathage_int         = ?,
       deathplace_int       = ?,
       deathdiagnose_int    = ?,
       diereasontype_int    = ?,
       diagnoselevel_int    = ?,
       diefrontcure_int     = ?,
       nodocreason_int      = ?,
       diereason_vchr       = ?,
       diereasongist_int    = ?,
       diefronthos_int      = ?,
       dieappraise_int      = ?,
       appraiseidea_vchr    = ?,
       registerdate_dat     = ?,
       reportman_chr        = ?,
       creatcard_dat        = ?,
       recorddat_dat        = ?,modify_dat = sysdate
 where inhabitantcode_chr = ?";

                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameter = null;
                // Thirty-two slots: the 31 SET values in column order, then the code for the WHERE
                // clause at index 31.
                objHRPSvc.CreateDatabaseParameter(32, out objIDataParameter);
                objIDataParameter[0].Value = p_objDeath_VO.m_strChildCode.Trim();
                objIDataParameter[1].Value = p_objDeath_VO.m_fltBirthWeight;
                objIDataParameter[2].Value = p_objDeath_VO.m_intPregnancyWeek;
                objIDataParameter[3].Value = p_objDeath_VO.m_intBirthPlace;
                objIDataParameter[4].Value = p_objDeath_VO.m_strFatherName.Trim();
                objIDataParameter[5].Value = p_objDeath_VO.m_intFatherAge;
                objIDataParameter[6].Value = p_objDeath_VO.m_intFatherCulture;
                objIDataParameter[7].Value = p_objDeath_VO.m_intFatherCareer;
                objIDataParameter[8].Value = p_objDeath_VO.m_strFatherWorkPlace.Trim();
                objIDataParameter[9].Value = p_objDeath_VO.m_strMotherName.Trim();
                objIDataParameter[10].Value = p_objDeath_VO.m_intMotherAge;
                objIDataParameter[11].Value = p_objDeath_VO.m_intMotherCulture;
                objIDataParameter[12].Value = p_objDeath_VO.m_intMotherCareer;
                objIDataParameter[13].Value = p_objDeath_VO.m_strMotherWorkPlace.Trim();
                // Unlike the insert, these date parameters get no explicit DbType, so the provider
                // infers the type from the DateTime value; MinValue is written as it is.
                objIDataParameter[14].Value = p_objDeath_VO.m_dtmDeathDate;
                objIDataParameter[15].Value = p_objDeath_VO.m_intDeathAge;
                objIDataParameter[16].Value = p_objDeath_VO.m_intDeathPlace;
                objIDataParameter[17].Value = p_objDeath_VO.m_strDeathDiagnose.Trim();
                objIDataParameter[18].Value = p_objDeath_VO.m_intDeathReasonType;
                objIDataParameter[19].Value = p_objDeath_VO.m_intDiagnoseLevel;
                objIDataParameter[20].Value = p_objDeath_VO.m_intDeathFrontCare;
                objIDataParameter[21].Value = p_objDeath_VO.m_intNoDocReason;
                objIDataParameter[22].Value = p_objDeath_VO.m_strDeathReason.Trim();
                objIDataParameter[23].Value = p_objDeath_VO.m_intDeathReasonDist;
                objIDataParameter[24].Value = p_objDeath_VO.m_intDeathFrontHos;
                objIDataParameter[25].Value = p_objDeath_VO.m_intDeathAppraise;
                objIDataParameter[26].Value = p_objDeath_VO.m_strAppraiseIdea.Trim();
                // The register date also gets no explicit DbType and is bound from the VO as it
                // is.
                objIDataParameter[27].Value = p_objDeath_VO.m_dtmRegisterDate;
                objIDataParameter[28].Value = p_objDeath_VO.m_strReportMan.Trim();
                objIDataParameter[29].Value = p_objDeath_VO.m_dtmCreateCardDate;
                // m_dtmRecordDate comes from the VO here, while the insert uses the current time.
                // A VO loaded by m_lngGetDeathRecord carries the stored value back unchanged.
                objIDataParameter[30].Value = p_objDeath_VO.m_dtmRecordDate;
                objIDataParameter[31].Value = p_objDeath_VO.m_strInhabitantCode.Trim();

                long lngRowsAffected = -1;
                // lngRowsAffected is filled but not checked, so the returned status does not show
                // how many rows changed.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
            }
            finally
            {
                p_objPrincipal = null;
                p_objDeath_VO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes the death record for a code by setting status_int to 0. It then clears the
        /// resident's death flag and death date, reversing what the insert methods set. The
        /// returned status is that of the second update.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteDeathRecord(IPrincipal p_objPrincipal, string p_strInhabitantcode)
        {
            long lngRes = 0;
            // Only null is rejected, and it returns 0 before the privilege check. An empty or
            // blank code passes through and reaches both statements after Trim.
            if (p_strInhabitantcode == null)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngDeleteDeathRecord");
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // The rows stay in the table, but every reader in this class filters on status_int
                // = 1, so they drop out of both lookups. All rows with this code are affected.
                string strSQL = @"update t_cs_childdeathmanage
   set status_int = 0,modify_dat = sysdate
 where inhabitantcode_chr = ?";
                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameter = null;
                objHRPSvc.CreateDatabaseParameter(1, out objIDataParameter);
                objIDataParameter[0].Value = p_strInhabitantcode.Trim();
                long lngRowsAffected = -1;
                // The resident update runs next whatever this status was; only the later status is
                // returned.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);

                strSQL = @"update t_cs_inhabitantrecord_new t
   set death_int = 0, deathdate_dat = ?,modifydate_dat = sysdate
 where t.inhabitantcode_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objIDataParameter);
                // The death date is cleared by binding DBNull.Value with an explicit DateTime
                // type, giving the provider a typed null for deathdate_dat.
                objIDataParameter[0].DbType = DbType.DateTime;
                objIDataParameter[0].Value = System.DBNull.Value;
                objIDataParameter[1].Value = p_strInhabitantcode.Trim();
                lngRowsAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantcode = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts a death record in the CS column set, which has the tjdx, isgzhk, hk, gzdate,
        /// filled-card and related text columns but not the parent age, culture, career or
        /// appraisal columns. The new key is handed back through p_lngSeqID, and as in
        /// m_lngAddDeathRecord the resident is then marked as dead.
        /// </summary>
        [AutoComplete]
        public long m_lngAddDeathRecordCS(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO, out long p_lngSeqID)
        {
            // p_lngSeqID is zeroed first so it holds a value on the early returns for a null VO or
            // a refused call.
            p_lngSeqID = 0;
            long lngRes = 0;
            if (p_objDeath_VO == null)
            {
                return lngRes;
            }
            // The privilege name passed must match this method's name for the check to find its
            // rule.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngAddDeathRecordCS");
            if (lngRes <= 0)
            {
                return lngRes;
            }            
            // The sequence goes straight into the out parameter. Once this succeeds, the caller
            // holds the number even if the insert later fails and nothing is stored under it.
            lngRes = jalmeDor.CommunitySystemService.clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, out p_lngSeqID);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            try
            {
                // Thirty placeholders for thirty-one columns: status_int, the nineteenth column,
                // is the literal 1 between placeholders. So parameter index 17 is creatcard_dat
                // and index 18 is tjdxcounty_vchr, and adding a column must allow for this offset.
                string strSQL = @"insert into t_cs_childdeathmanage
                                    (seqid_int,
                                    inhabitantcode_chr,
                                    childcode_chr,
                                    birthavoirdupois_int,
                                    pregnancyweek_int,
                                    birthplace_int,
                                    fathername_vchr,
                                    mothername_vchr,
                                    deathdate_dat,
                                    deathplace_int,
                                    deathdiagnose_int,
                                    diereasontype_int,
                                    diagnoselevel_int,
                                    diefrontcure_int,
                                    nodocreason_int,
                                    diereasongist_int,
                                    reportman_chr,
                                    creatcard_dat,
                                    status_int,
                                    tjdxcounty_vchr,
                                    tjdxtown_vchr,
                                    isgzhk_chr,
                                    hkcounty_vchr,
                                    hktown_vchr,
                                    hkvillage_vchr,
                                    gzdate_dat,
                                    diereasoninfergist_vchr,
                                    fillcard_vchr,
                                    birthweight_chr,
                                    ageatdeath_vchr,
                                    nodocotherreason_vchr)
                                    values
                                      (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
                                       ?, ?, ?, ?, ?, ?, ?, ?, 1, ?,
                                       ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameter = null;
                // The size must match the 30 placeholders; index 29 is nodocotherreason_vchr.
                objHRPSvc.CreateDatabaseParameter(30, out objIDataParameter);
                objIDataParameter[0].Value = p_lngSeqID;
                objIDataParameter[1].Value = p_objDeath_VO.m_strInhabitantCode.Trim();
                objIDataParameter[2].Value = p_objDeath_VO.m_strChildCode.Trim();
                objIDataParameter[3].Value = p_objDeath_VO.m_fltBirthWeight;
                objIDataParameter[4].Value = p_objDeath_VO.m_intPregnancyWeek;
                objIDataParameter[5].Value = p_objDeath_VO.m_intBirthPlace;
                objIDataParameter[6].Value = p_objDeath_VO.m_strFatherName.Trim();
                objIDataParameter[7].Value = p_objDeath_VO.m_strMotherName.Trim();
                // Unlike the create-card and gzdate dates below, the death date has no MinValue
                // check and is always bound from the VO.
                objIDataParameter[8].DbType = DbType.DateTime;
                objIDataParameter[8].Value = p_objDeath_VO.m_dtmDeathDate;
                objIDataParameter[9].Value = p_objDeath_VO.m_intDeathPlace;
                objIDataParameter[10].Value = p_objDeath_VO.m_strDeathDiagnose.Trim();
                objIDataParameter[11].Value = p_objDeath_VO.m_intDeathReasonType;
                objIDataParameter[12].Value = p_objDeath_VO.m_intDiagnoseLevel;
                objIDataParameter[13].Value = p_objDeath_VO.m_intDeathFrontCare;
                objIDataParameter[14].Value = p_objDeath_VO.m_intNoDocReason;
                objIDataParameter[15].Value = p_objDeath_VO.m_intDeathReasonDist;
                objIDataParameter[16].Value = p_objDeath_VO.m_strReportMan.Trim();
                // A MinValue create-card date counts as unset. The parameter is then left as
                // CreateDatabaseParameter produced it, with no type or value assigned here. The
                // gzdate parameter below follows the same rule.
                if (p_objDeath_VO.m_dtmCreateCardDate != DateTime.MinValue)
                {
                    objIDataParameter[17].DbType = DbType.DateTime;
                    objIDataParameter[17].Value = p_objDeath_VO.m_dtmCreateCardDate;

                }                                
                // The CS string fields are bound as they are, without Trim, so this code does not
                // dereference them and a null here does not throw. The earlier trimmed fields
                // still throw if null.
                objIDataParameter[18].Value = p_objDeath_VO.m_strTJDXCounty_vchr;
                objIDataParameter[19].Value = p_objDeath_VO.m_strTJDXTown_vchr;
                objIDataParameter[20].Value = p_objDeath_VO.m_strISGZHK_CHR;
                objIDataParameter[21].Value = p_objDeath_VO.m_strHKCounty_vchr;
                objIDataParameter[22].Value = p_objDeath_VO.m_strHKTown_vchr;
                objIDataParameter[23].Value = p_objDeath_VO.m_strHKVillage_vchr;
                // Same MinValue-means-unset rule for the gzdate parameter at index 24.
                if (p_objDeath_VO.m_dtmGZDate_dat != DateTime.MinValue)
                {
                    objIDataParameter[24].DbType = DbType.DateTime;
                    objIDataParameter[24].Value = p_objDeath_VO.m_dtmGZDate_dat;
                }                
                objIDataParameter[25].Value = p_objDeath_VO.m_strDiereasoninfergist_vchr;
                objIDataParameter[26].Value = p_objDeath_VO.m_strFillcard_vchr;
                objIDataParameter[27].Value = p_objDeath_VO.m_strBirthweight_chr;
                objIDataParameter[28].Value = p_objDeath_VO.m_strAgeAtDeath_vchr;
                objIDataParameter[29].Value = p_objDeath_VO.m_strNoDocOtherReason_vchr;
                long lngRowsAffected = -1;
                // A failed insert returns before the resident update, as in m_lngAddDeathRecord,
                // and p_lngSeqID still holds the fetched number.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Same resident update as the plain insert: sets the death flag and date for the
                // code and stamps modifydate_dat with sysdate. Its status is the one returned.
                strSQL = @"update t_cs_inhabitantrecord_new t
                   set death_int = 1, deathdate_dat = ?,modifydate_dat = sysdate
                 where t.inhabitantcode_chr = ?";
                objHRPSvc.CreateDatabaseParameter(2, out objIDataParameter);
                objIDataParameter[0].DbType = DbType.DateTime;
                objIDataParameter[0].Value = p_objDeath_VO.m_dtmDeathDate;
                objIDataParameter[1].Value = p_objDeath_VO.m_strInhabitantCode.Trim();
                lngRowsAffected = -1;
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objPrincipal = null;
                p_objDeath_VO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites the CS column set for every row with the given code. The create-card and gzdate
        /// parameters follow the same MinValue-means-unset rule as m_lngAddDeathRecordCS. It
        /// changes neither status_int nor the resident record and sets no modification date.
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateDeathRecordCS(IPrincipal p_objPrincipal, clsChildDeathManage_VO p_objDeath_VO)
        {
            long lngRes = 0;
            if (p_objDeath_VO == null)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngUpdateDeathRecordCS");
            if (lngRes <= 0)
            {
                return lngRes;
            }            
            try
            {
                // Twenty-eight SET columns plus the WHERE code make 29 placeholders, and the
                // parameter indexes 0 to 28 follow this order.
                string strSQL = @"update t_cs_childdeathmanage
                               set  childcode_chr = ?,
                                    birthavoirdupois_int = ?,
                                    pregnancyweek_int = ?,
                                    birthplace_int = ?,
                                    fathername_vchr = ?,
                                    mothername_vchr = ?,
                                    deathdate_dat = ?,
                                    deathplace_int = ?,
                                    deathdiagnose_int = ?,
                                    diereasontype_int = ?,
                                    diagnoselevel_int = ?,
                                    diefrontcure_int = ?,
                                    nodocreason_int = ?,
                                    diereasongist_int = ?,
                                    reportman_chr = ?,
                                    creatcard_dat = ?,
                                    tjdxcounty_vchr = ?,
                                    tjdxtown_vchr = ?,
                                    isgzhk_chr = ?,
                                    hkcounty_vchr = ?,
                                    hktown_vchr = ?,
                                    hkvillage_vchr = ?,
                                    gzdate_dat = ?,
                                    diereasoninfergist_vchr = ?,
                                    fillcard_vchr = ?,
                                    birthweight_chr = ?,
                                    ageatdeath_vchr = ?,
                                    nodocotherreason_vchr = ?
                             where inhabitantcode_chr = ?";

                jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameter = null;
                objHRPSvc.CreateDatabaseParameter(29, out objIDataParameter);
                objIDataParameter[0].Value = p_objDeath_VO.m_strChildCode.Trim();
                objIDataParameter[1].Value = p_objDeath_VO.m_fltBirthWeight;
                objIDataParameter[2].Value = p_objDeath_VO.m_intPregnancyWeek;
                objIDataParameter[3].Value = p_objDeath_VO.m_intBirthPlace;
                objIDataParameter[4].Value = p_objDeath_VO.m_strFatherName.Trim();      
                objIDataParameter[5].Value = p_objDeath_VO.m_strMotherName.Trim();          
                // The death date is typed as DateTime and bound even when it is MinValue.
                objIDataParameter[6].DbType = DbType.DateTime;
                objIDataParameter[6].Value = p_objDeath_VO.m_dtmDeathDate;             
                objIDataParameter[7].Value = p_objDeath_VO.m_intDeathPlace;
                objIDataParameter[8].Value = p_objDeath_VO.m_strDeathDiagnose.Trim();
                objIDataParameter[9].Value = p_objDeath_VO.m_intDeathReasonType;
                objIDataParameter[10].Value = p_objDeath_VO.m_intDiagnoseLevel;
                objIDataParameter[11].Value = p_objDeath_VO.m_intDeathFrontCare;
                objIDataParameter[12].Value = p_objDeath_VO.m_intNoDocReason;

                objIDataParameter[13].Value = p_objDeath_VO.m_intDeathReasonDist;                
                objIDataParameter[14].Value = p_objDeath_VO.m_strReportMan.Trim();
                // When the create-card date is MinValue, index 15 keeps whatever
                // CreateDatabaseParameter gave it. creatcard_dat is still in the SET list, so the
                // column is written from that unassigned parameter rather than left out of the
                // statement.
                if (p_objDeath_VO.m_dtmCreateCardDate != DateTime.MinValue)
                {
                    objIDataParameter[15].DbType = DbType.DateTime;
                    objIDataParameter[15].Value = p_objDeath_VO.m_dtmCreateCardDate;
                }
                objIDataParameter[16].Value = p_objDeath_VO.m_strTJDXCounty_vchr;
                objIDataParameter[17].Value = p_objDeath_VO.m_strTJDXTown_vchr;
                objIDataParameter[18].Value = p_objDeath_VO.m_strISGZHK_CHR;
                objIDataParameter[19].Value = p_objDeath_VO.m_strHKCounty_vchr;
                objIDataParameter[20].Value = p_objDeath_VO.m_strHKTown_vchr;
                objIDataParameter[21].Value = p_objDeath_VO.m_strHKVillage_vchr;
                // The gzdate parameter at index 22 follows the same rule as index 15.
                if (p_objDeath_VO.m_dtmGZDate_dat != DateTime.MinValue)
                {
                    objIDataParameter[22].DbType = DbType.DateTime;
                    objIDataParameter[22].Value = p_objDeath_VO.m_dtmGZDate_dat;
                }                
                objIDataParameter[23].Value = p_objDeath_VO.m_strDiereasoninfergist_vchr;
                objIDataParameter[24].Value = p_objDeath_VO.m_strFillcard_vchr;
                objIDataParameter[25].Value = p_objDeath_VO.m_strBirthweight_chr;
                objIDataParameter[26].Value = p_objDeath_VO.m_strAgeAtDeath_vchr;
                objIDataParameter[27].Value = p_objDeath_VO.m_strNoDocOtherReason_vchr;
                // The WHERE value is the code exactly as held in the VO; a VO loaded by
                // m_lngGetChildrenDeathInfo carries a trimmed code.
                objIDataParameter[28].Value = p_objDeath_VO.m_strInhabitantCode;

                long lngRowsAffected = -1;
                // Only the execution status is returned; lngRowsAffected is not checked.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSQL, out lngRowsAffected, objIDataParameter);

                objHRPSvc.Dispose();
                objHRPSvc = null;
            }
            catch (Exception ex)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objPrincipal = null;
                p_objDeath_VO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Loads the live CS-style record for a code. Seven coded columns are resolved to their
        /// names from t_cs_dict, and the reporter id to an employee last name. Unlike
        /// m_lngGetDeathRecord, p_objVO stays null when nothing is found or the query fails, and
        /// there is no fallback to patient data.
        /// </summary>
        [AutoComplete]
        public long m_lngGetChildrenDeathInfo(IPrincipal p_objPrincipal, string p_strInhabitantCode, out clsChildDeathManage_VO p_objVO)
        {
            p_objVO = null;
            long lngRes = 0;
            // An empty code returns 0 before the privilege check, with p_objVO still null.
            if (string.IsNullOrEmpty(p_strInhabitantCode))
            {
                return lngRes;
            }

            // The privilege name passed must match this method's name for the check to find its
            // rule.
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, this.GetType().Name, "m_lngGetChildrenDeathInfo");
            if (lngRes <= 0)
            {
                return lngRes;
            }            
            // All joins are left outer, so a coded value with no matching dictseqid_chr, or a
            // reporter id with no employee row, gives an empty name rather than dropping the row.
            // Only status_int = 1 rows are returned.
            string strSQL = @"select c.seqid_int,
                                    c.inhabitantcode_chr,
                                    c.childcode_chr,
                                    c.birthavoirdupois_int,
                                    c.pregnancyweek_int,
                                    c.birthplace_int,
                                    c.fathername_vchr,
                                    c.mothername_vchr,
                                    c.deathdate_dat,
                                    c.deathplace_int,
                                    c.deathdiagnose_int,
                                    c.diereasontype_int,
                                    c.diagnoselevel_int,
                                    c.diefrontcure_int,
                                    c.nodocreason_int,
                                    c.diereasongist_int,
                                    c.reportman_chr,
                                    c.creatcard_dat,
                                    c.status_int,
                                    c.tjdxcounty_vchr,
                                    c.tjdxtown_vchr,
                                    c.isgzhk_chr,
                                    c.hkcounty_vchr,
                                    c.hktown_vchr,
                                    c.hkvillage_vchr,
                                    c.gzdate_dat,
                                    c.diereasoninfergist_vchr,
                                    c.fillcard_vchr,
                                    c.birthweight_chr,
                                    c.ageatdeath_vchr,
                                    c.nodocotherreason_vchr,
                                    t1.dictname_vchr as birthplace,
                                    t2.dictname_vchr as deathplace,
                                    t3.dictname_vchr as diereasontype,
                                    t4.dictname_vchr as diagnoselevel,
                                    t5.dictname_vchr as diefrontcure,
                                    t6.dictname_vchr as nodocreason,
                                    t7.dictname_vchr as diereasongist,
                                    e.lastname_vchr
                             from  t_cs_childdeathmanage c
                                  left outer join t_cs_dict t1 on c.birthplace_int = t1.dictseqid_chr
                                  left outer join t_cs_dict t2 on c.deathplace_int = t2.dictseqid_chr
                                  left outer join t_cs_dict t3 on c.diereasontype_int = t3.dictseqid_chr
                                  left outer join t_cs_dict t4 on c.diagnoselevel_int = t4.dictseqid_chr
                                  left outer join t_cs_dict t5 on c.diefrontcure_int = t5.dictseqid_chr
                                  left outer join t_cs_dict t6 on c.nodocreason_int = t6.dictseqid_chr
                                  left outer join t_cs_dict t7 on c.diereasongist_int = t7.dictseqid_chr
                                  left outer join t_bse_employee e on c.reportman_chr = e.empid_chr
                            where c.status_int = 1
                                  and c.inhabitantcode_chr = ?";

            jalmeDor.Base.HRPService.clsHRPTableService objHRPSvc = null;
            try
            {
                objHRPSvc = new clsHRPTableService();
                IDataParameter[] objIDataParameter = null;
                objHRPSvc.CreateDatabaseParameter(1, out objIDataParameter);
                // The code is trimmed before binding, matching how the write methods store it.
                objIDataParameter[0].Value = p_strInhabitantCode.Trim();
                DataTable objDT;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQL, out objDT, objIDataParameter);
                // The table service is released right after the query, before the row is mapped,
                // so mapping does not hold it.
                objHRPSvc.Dispose();
                objHRPSvc = null;
                objIDataParameter = null;
                // When several live rows share the code, only the first is used. The query has no
                // ORDER BY, so which row comes first is up to the database.
                if (lngRes > 0 && objDT.Rows.Count > 0)
                {
                    p_objVO = new clsChildDeathManage_VO();
                    DataRow objDR = objDT.Rows[0];
                    // seqid_int is converted with no DBNull check, like the other lookup.
                    p_objVO.m_intSeqID = Convert.ToInt32(objDR["seqid_int"]);
                    p_objVO.m_strInhabitantCode = objDR["inhabitantcode_chr"].ToString().Trim();
                    p_objVO.m_strChildCode = objDR["childcode_chr"].ToString().Trim();
                    // Birth weight is turned into text and trimmed before Convert.ToSingle, so it
                    // is parsed under the current culture; the other numeric columns are converted
                    // directly.
                    p_objVO.m_fltBirthWeight = objDR["birthavoirdupois_int"] == System.DBNull.Value ? 0 : Convert.ToSingle(objDR["birthavoirdupois_int"].ToString().Trim());
                    p_objVO.m_intPregnancyWeek = objDR["pregnancyweek_int"]==System.DBNull.Value ? 0 : Convert.ToInt32(objDR["pregnancyweek_int"]);
                    p_objVO.m_intBirthPlace = objDR["birthplace_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["birthplace_int"]);
                    p_objVO.m_strFatherName = objDR["fathername_vchr"].ToString().Trim();
                    p_objVO.m_strMotherName = objDR["mothername_vchr"].ToString().Trim();
                    // Missing dates become DateTime.MinValue. Passed back to the CS write methods,
                    // a MinValue create-card or gzdate counts as unset, but a MinValue death date
                    // is written as it is.
                    p_objVO.m_dtmDeathDate = objDR["deathdate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objDR["deathdate_dat"]);
                    p_objVO.m_intDeathPlace = objDR["deathplace_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["deathplace_int"]);
                    p_objVO.m_strDeathDiagnose = objDR["deathdiagnose_int"].ToString().Trim();
                    p_objVO.m_intDeathReasonType = objDR["diereasontype_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["diereasontype_int"]);
                    p_objVO.m_intDiagnoseLevel = objDR["diagnoselevel_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["diagnoselevel_int"]);
                    p_objVO.m_intDeathFrontCare = objDR["diefrontcure_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["diefrontcure_int"]);
                    p_objVO.m_intNoDocReason = objDR["nodocreason_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["nodocreason_int"]);
                    p_objVO.m_intDeathReasonDist = objDR["diereasongist_int"] == System.DBNull.Value ? 0 : Convert.ToInt32(objDR["diereasongist_int"]);
                    p_objVO.m_strReportMan = objDR["reportman_chr"].ToString().Trim();
                    p_objVO.m_dtmCreateCardDate = objDR["creatcard_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objDR["creatcard_dat"]);                    
                    p_objVO.m_strTJDXCounty_vchr = objDR["tjdxcounty_vchr"].ToString().Trim();
                    p_objVO.m_strTJDXTown_vchr = objDR["tjdxtown_vchr"].ToString().Trim();
                    p_objVO.m_strISGZHK_CHR = objDR["isgzhk_chr"].ToString().Trim();
                    p_objVO.m_strHKCounty_vchr = objDR["hkcounty_vchr"].ToString().Trim();
                    p_objVO.m_strHKTown_vchr = objDR["hktown_vchr"].ToString().Trim();
                    p_objVO.m_strHKVillage_vchr = objDR["hkvillage_vchr"].ToString().Trim();
                    p_objVO.m_dtmGZDate_dat = objDR["gzdate_dat"] == System.DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objDR["gzdate_dat"]);
                    p_objVO.m_strDiereasoninfergist_vchr = objDR["diereasoninfergist_vchr"].ToString().Trim();
                    p_objVO.m_strFillcard_vchr = objDR["fillcard_vchr"].ToString().Trim();
                    p_objVO.m_strBirthweight_chr = objDR["birthweight_chr"].ToString().Trim();
                    p_objVO.m_strAgeAtDeath_vchr = objDR["ageatdeath_vchr"].ToString().Trim();
                    p_objVO.m_strNoDocOtherReason_vchr = objDR["nodocotherreason_vchr"].ToString().Trim();
                    // These name fields come from the dictionary and employee joins and are
                    // display text only; none of the write methods binds them.
                    p_objVO.m_strBirthplace = objDR["birthplace"].ToString().Trim();
                    p_objVO.m_strDeathplace = objDR["deathplace"].ToString().Trim();
                    p_objVO.m_strdiereasontype = objDR["diereasontype"].ToString().Trim();
                    p_objVO.m_strDiagnoselevel = objDR["diagnoselevel"].ToString().Trim();
                    p_objVO.m_strDiefrontcure = objDR["diefrontcure"].ToString().Trim();
                    p_objVO.m_strNodocreason = objDR["nodocreason"].ToString().Trim();
                    p_objVO.m_strDiereasongist = objDR["diereasongist"].ToString().Trim();
                    p_objVO.m_strFillCardPerson = objDR["lastname_vchr"].ToString().Trim();
                }
            }
            catch (Exception ex)
            {
                // An error while mapping leaves p_objVO partly filled, and the method returns the
                // query status, since lngRes is not changed here.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(ex);
                objLogText = null;
            }
            finally
            {
                p_objPrincipal = null;
                p_strInhabitantCode = null;
            }
            return lngRes;
        }
    }
}
