/*
 * Serves infectious-disease reporting for one hjalriria at a time. It keeps the mapping of ICD
 * codes to reportable infections, reads, filters and corrects infection reports, finds diagnosis
 * entries that still have no report, proposes the next temporary patient id, and maintains
 * per-type configuration rows. Every method builds SQL with positional '?' placeholders, creates
 * its own clsHRPTableService, fills the parameters strictly in placeholder order and runs its
 * statement through that service. Several dynamic filters append a text fragment to the SQL and
 * its value to an ArrayList side by side, so the two must stay in step. Batch inserts and updates
 * pass values column-major, one inner array per placeholder, with a DbType array aligned to them;
 * new keys come from the seq_cs_public sequence before the write. Most readers map rows to value
 * objects only when the service returns a positive code and at least one row; otherwise the
 * outputs stay null.
 */
using System; 
using System.Collections.Generic;
using System.Text;
using System.Data; 
using jalmeDor.Base.MiddleTier; 
using jalmeDor.Pub.Utility; 
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.CommunitySystemVO;
using System.Collections;
namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// COM+ serviced component whose [AutoComplete] methods commit when they return normally. Every
    /// method catches and logs its own exceptions, so the returned code is the only failure signal.
    /// Every query and write is restricted to the given hjalriria id. A guard that rejects the input
    /// returns 0 with out values left null.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(true)]
    public class clsInfectionManageServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取ICD编码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="condition"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetICDCode(System.Security.Principal.IPrincipal p_objPrincipal, string condition, out DataTable p_dtResult, string p_strHjalririaid)
        {
            // Both outputs start at their failure values. The catch below only logs, so an
            // exception before the query returns leaves the caller with 0 and a null table.
            p_dtResult = null;
            long lngRes = 0;
            try
            {
                string strSql;
                // Each call creates its own clsHRPTableService, so nothing is shared between calls
                // on this pooled object. The service is disposed once the query has run.
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // Without a search term, at most 499 codes are returned, because rownum < 500.
                // Both branches leave out codes that are already mapped and active for this
                // hjalriria.
                if (condition == null || condition == "")
                {
                    // Both filters sit in the inner select and the row cap sits in the outer one,
                    // so the cap counts only rows that already passed both filters. No order by is
                    // given, so the database decides which codes come back when more than the cap
                    // match.
                    strSql = @"select  id, icd_code, icd_name from (select t.id, t.icd_code, t.icd_name
  from ticd10 t
 where not exists (select 1
          from t_cs_infectionicd a
         where a.icdid_int = t.id
           and a.status_int = 1
           and a.hjalririaid_chr = ?)
           and t.hjalririaid_chr = ?)
           where rownum < 500";
                    // The hjalriria id is bound twice: once for the not-exists subquery and once
                    // for the outer filter.
                    s.CreateDatabaseParameter(2, out objDrpArr);
                    objDrpArr[0].Value = p_strHjalririaid;
                    objDrpArr[1].Value = p_strHjalririaid;
                }
                else
                {
                    // With a search term there is no row cap. Every unmapped code of the hjalriria
                    // whose code or name contains the term is returned. The two placeholders of
                    // the fixed text still come first, so the hjalriria id fills indexes 0 and 1
                    // here as well.
                    strSql = @"select t.id, t.icd_code, t.icd_name
  from ticd10 t
 where not exists (select 1
          from t_cs_infectionicd a
         where a.icdid_int = t.id
           and a.status_int = 1
           and a.hjalririaid_chr = ?)
    and t.hjalririaid_chr = ?";
                    // The opening parenthesis groups the two LIKE tests. Without it, the OR would
                    // bypass the hjalriria and not-exists conditions that are joined by AND before
                    // it. The closing parenthesis is appended on the next line.
                    strSql += " and (t.icd_code like ?";
                    strSql += " or t.icd_name like ?)";
                    s.CreateDatabaseParameter(4, out objDrpArr);
                    objDrpArr[0].Value = p_strHjalririaid;
                    objDrpArr[1].Value = p_strHjalririaid;
                    // The term is wrapped in % on both sides, so a term of 12 matches a code or
                    // name that contains 12 anywhere. A % or _ typed in the term also acts as a
                    // LIKE wildcard.
                    objDrpArr[2].Value = "%" + condition + "%";
                    objDrpArr[3].Value = "%" + condition + "%";
                }

                // The service's result code is passed back unchanged. The table goes to the caller
                // as fetched, without mapping to value objects.
                lngRes = s.lngGetDataTableWithParameters(strSql, out p_dtResult, objDrpArr);
                s.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 获取当前报传染病类型的ICD编码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDiseaseType"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInfectionICDCode(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDiseaseType, out DataTable p_dtResult, string p_strHjalririaid)
        {
            // The method starts from its failure values, so the early return below and any logged
            // exception both yield 0 and a null table.
            p_dtResult = null;
            long lngRes = 0;
            // An empty disease type returns before any database work.
            if (string.IsNullOrEmpty(p_strDiseaseType))
            {
                return lngRes;
            }
            try
            {
                // Only active mappings (status 1) of the given disease type are listed.
                // m_lngInsertInfectionICDCode writes such rows with status 1, and
                // m_lngDelInsertInfectionICDCode sets them to 0, which drops them from this list.
                string strSql = @"select t.seqid_int,
       t.infectiondesease_int,
       t.icdcode_vchr,
       t.status_int,
       t.icdname_vchr,
       t.icdid_int,
       t.diseasetype_chr
  from t_cs_infectionicd t
 where t.status_int = 1
   and t.diseasetype_chr = ?
  and t.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // There are two placeholders: the disease type first, then the hjalriria id,
                // matching their order in the where clause.
                s.CreateDatabaseParameter(2, out objDrpArr);
                objDrpArr[0].Value = p_strDiseaseType;
                objDrpArr[1].Value = p_strHjalririaid;
                lngRes = s.lngGetDataTableWithParameters(strSql, out p_dtResult, objDrpArr);
                s.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 插入传染病编码数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertInfectionICDCode(
            System.Security.Principal.IPrincipal p_objPrincipal
            , clsInfectionICD_VO[] p_objRecordArr
            , out long[] p_lngSeqIdArr
            , string p_strHjalririaid)
        {
            // The array stays null until the sequence service fills it. On the empty-input return
            // it remains null.
            p_lngSeqIdArr = null;
            long lngRes = 0;
            // A null or empty batch inserts nothing and returns 0.
            if (p_objRecordArr == null
                || p_objRecordArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                // The insert statement is run once per value object. The eight placeholders map to
                // the eight listed columns in order. The status placeholder is always bound to 1
                // below, so every new mapping starts active.
                string strSql = @"insert into t_cs_infectionicd
  (seqid_int,
   infectiondesease_int,
   icdcode_vchr,
   status_int,
   icdname_vchr,
   icdid_int,
   diseasetype_chr,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?,?)";
                clsHRPTableService s = new clsHRPTableService();
                // The types line up one for one with the placeholders: seq id, infection disease
                // id, ICD code, status, ICD name, ICD id, disease type, hjalriria id. A change to
                // the column list must change this array, the column count and the fill loop
                // together.
                DbType[] dbTypeArr = 
                {
                    DbType.Int64
                    ,DbType.Int64
                    ,DbType.String
                    ,DbType.Int32
                    ,DbType.String
                    ,DbType.Int64
                    ,DbType.String
                    ,DbType.String
                };
                // Values are stored column-major: objValueArr[c][r] is the value of placeholder c
                // for record r. Three records give eight inner arrays of length three.
                object[][] objValueArr = new object[8][];
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[p_objRecordArr.Length];
                }
                //获取序列
                lngRes = s.m_lngGetSequences("seq_cs_public", p_objRecordArr.Length, out p_lngSeqIdArr);
                // A non-positive result from the sequence call stops the method before the insert,
                // and that code is returned.
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                clsInfectionICD_VO objTmp = null;
                for (int i = 0; i < p_objRecordArr.Length; i++)
                {
                    objTmp = p_objRecordArr[i];
                    // Record i gets key p_lngSeqIdArr[i], so the out array and the input array
                    // stay index-aligned.
                    objValueArr[0][i] = p_lngSeqIdArr[i];
                    objValueArr[1][i] = objTmp.m_lngInfectiondesease_int;
                    objValueArr[2][i] = objTmp.m_strICDCode_vchr;
                    // Status is fixed at 1 for every inserted row, whatever the value object
                    // holds.
                    objValueArr[3][i] = 1;
                    objValueArr[4][i] = objTmp.m_strICDName_vchr;
                    objValueArr[5][i] = objTmp.m_lngICDId_int;
                    objValueArr[6][i] = objTmp.m_strDeseaseType_chr;
                    // The hjalriria id comes from the method parameter for every row, not from the
                    // value objects.
                    objValueArr[7][i] = p_strHjalririaid;
                }
                // All rows go to the service in a single batch call, and its result code becomes
                // the method's result.
                lngRes = s.m_lngSaveArrayWithParameters(strSql, objValueArr, dbTypeArr);
                s.Dispose();
                s = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Assigning null here clears only this method's copy of the reference. The
                // caller's array is not changed.
                p_objRecordArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 删除传染病编码数据
        /// </summary>
        /// <param name="p_obPrincipal"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDelInsertInfectionICDCode(System.Security.Principal.IPrincipal p_obPrincipal
            , long[] p_lngSeqIdArr, string p_strHjalririaid)
        {
            // No keys means a return of 0 without touching the database.
            long lngRes = 0;
            if (p_lngSeqIdArr == null
                || p_lngSeqIdArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                // Soft delete: the mapping is marked status 0 and stamped. It is matched by seq id
                // together with the hjalriria id, so other hjalririas' rows are never touched.
                string strSql = @"update t_cs_infectionicd set status_int = ?,modify_dat = sysdate where seqid_int = ? and hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                // The types match the three placeholders: status, seq id, hjalriria id.
                DbType[] dbTypeArr = 
                {
                    DbType.Int32
                    ,DbType.Int64
                    ,DbType.String
                };
                // Values are column-major, as in the insert: one inner array per placeholder, each
                // as long as the key list. Two keys give three arrays of length two.
                object[][] objValueArr = new object[3][];
                for (int i = 0; i < objValueArr.Length; i++)
                {
                    objValueArr[i] = new object[p_lngSeqIdArr.Length];
                }
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    // Every listed key gets status 0. A key that does not exist, or that belongs
                    // to another hjalriria, matches no row.
                    objValueArr[0][i] = 0;
                    objValueArr[1][i] = p_lngSeqIdArr[i];
                    objValueArr[2][i] = p_strHjalririaid;
                }
                // The update runs once per key in one batch, and the service's result code is
                // returned.
                lngRes = s.m_lngSaveArrayWithParameters(strSql, objValueArr, dbTypeArr);
                s.Dispose();
                s = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_lngSeqIdArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取所有传染病报告
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInfectionRecord(System.Security.Principal.IPrincipal p_objPrincipal
            , out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            // The array stays null unless the query succeeds with at least one row.
            p_objRecordArr = null;
            long lngRes = 0;
            try
            {
                // Reads every report of the hjalriria from the last month that has a non-zero
                // status and a t_cs_infectioncon row linked through bacseqid_int. Dictionary joins
                // a to e turn the coded sex, career, infection type, content and node into id and
                // name pairs. t2 and t3 add inpatient and card numbers, and f supplies the
                // reporting doctor. Newest seq ids come first.
                string strSql = @"select t.seqid_int,
       t.reportcode_chr,
       t.reporttype_int,
       t.patientname_vchr,
       t.patientparentname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.patientlinkphone_vchr,
       t.patientbeyond_int,
       t.illtype1_int,
       t.illtype2_int,
       t.illdate_dat,
       t.examinedate_dat,
       t.diedate_dat,
       t.illname_vchr,
       t.backcard_vchr,
       t.repordorganize_vchr,
       t.hosptiallinkphone_vchar,
       t.reportdate_dat,
       t.remark_vchr,
       t.status_int,
       t.patientid_chr,
       t.reporthaschecked_int,
       t.recorddate_dat,
       t.deseaseicd_vchr,
       t.patientaddressprovice_vchr,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.patientaddressroad_vchr,
       t.correctreportid_int,
       t.correctdate_dat,
       t.deptid,
       t.deptname,
       t.opfurtherdiag_int,
       t2.inpatientid_chr,
       t3.patientcardid_chr,
       a.dictseqid_chr patientsexid,
       a.dictname_vchr patientsexname,
       b.dictseqid_chr patientcareerid,
       b.dictname_vchr patientcareername,
       c.dictseqid_chr infectiontypeid,
       c.dictname_vchr infectiontypename,
       d.dictseqid_chr infectioncontentid,
       d.dictname_vchr infectioncontentname,
       e.dictseqid_chr infectionnodeid,
       e.dictname_vchr infectionnodename,
       f.empid_chr reportdoctorid,
       f.lastname_vchr reportdoctorname
  from t_cs_infectionreport t
 inner join t_cs_infectioncon t1 on t.seqid_int = t1.bacseqid_int and t.hjalririaid_chr = t1.hjalririaid_chr
  left outer join t_bse_patient t2 on t.patientid_chr = t2.patientid_chr and t.hjalririaid_chr = t2.hjalririaid_chr
                                  and (t2.status_int = 1 or t2.status_int = -1 )
  left outer join t_bse_patientcard t3 on t.patientid_chr =
                                          t3.patientid_chr
                                      and t3.status_int = 1
                                      and t.hjalririaid_chr = t3.hjalririaid_chr
  left outer join t_cs_dict a on t.patientsex_int = a.dictseqid_chr and t.hjalririaid_chr = a.hjalririaid_chr
  left outer join t_cs_dict b on t.patientcareer_int = b.dictseqid_chr and t.hjalririaid_chr = b.hjalririaid_chr
  left outer join t_cs_dict c on t.infectiontype_int = c.dictseqid_chr and t.hjalririaid_chr = c.hjalririaid_chr
  left outer join t_cs_dict d on t.infectioncontent_int = d.dictseqid_chr and t.hjalririaid_chr = d.hjalririaid_chr
  left outer join t_cs_dict e on t.infectionnode_int = e.dictseqid_chr and t.hjalririaid_chr = e.hjalririaid_chr
 inner join t_bse_employee f on t.reportdoctor_chr = f.empid_chr and t.hjalririaid_chr = f.hjalririaid_chr

 where t.status_int != 0
   and t.reportdate_dat between ? and ?
   and t.hjalririaid_chr = ?
   and t1.hjalririaid_chr = ?
   and t3.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?
   and e.hjalririaid_chr = ?
   and f.hjalririaid_chr = ?
 order by t.seqid_int desc";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // There are eleven positional parameters: the two dates of the between test, then
                // nine hjalriria ids in the order their conditions appear.
                s.CreateDatabaseParameter(11, out objDrpArr);
                objDrpArr[0].DbType = DbType.DateTime;
                // The window starts at midnight one month before today and ends at the moment of
                // the call. Called at 10:00 on the 15th, it runs from 00:00 on the 15th of the
                // previous month to 10:00 today. AddMonths clamps to the last day of a shorter
                // month, so a call on the 31st after a 30-day month starts on the 30th.
                objDrpArr[0].Value = DateTime.Now.Date.AddMonths(-1);
                objDrpArr[1].DbType = DbType.DateTime;
                objDrpArr[1].Value = DateTime.Now;
                // Both dates are bound as DateTime. The nine values after them are all the
                // hjalriria id, one for each hjalriria condition in the where clause.
                objDrpArr[2].Value = p_strHjalririaid;
                objDrpArr[3].Value = p_strHjalririaid;
                objDrpArr[4].Value = p_strHjalririaid;
                objDrpArr[5].Value = p_strHjalririaid;
                objDrpArr[6].Value = p_strHjalririaid;
                objDrpArr[7].Value = p_strHjalririaid;
                objDrpArr[8].Value = p_strHjalririaid;
                objDrpArr[9].Value = p_strHjalririaid;
                objDrpArr[10].Value = p_strHjalririaid;
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                // Rows are mapped only for a positive result and a non-empty table. Otherwise the
                // out array stays null, while the service's code is still returned.
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInfectionRecord_VO[objData.Rows.Count];
                    clsInfectionRecord_VO objTmp = null;
                    DataRow dataRow = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        dataRow = objData.Rows[i];
                        objTmp = new clsInfectionRecord_VO();
                        // Card and inpatient numbers are trimmed. For every column, DBNull becomes
                        // an empty string through ToString, 0 for numbers and DateTime.MinValue
                        // for dates, so no field set in this loop is null.
                        objTmp.m_strPatientCard = dataRow["patientcardid_chr"].ToString().Trim();
                        objTmp.m_strInPatientID = dataRow["inpatientid_chr"].ToString().Trim();
                        objTmp.m_lngSeqId_int = dataRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(dataRow["seqid_int"]) : 0;
                        objTmp.m_strRecordDate_dat = dataRow["recorddate_dat"].ToString();
                        objTmp.m_strReportCode_chr = dataRow["reportcode_chr"].ToString();
                        objTmp.m_intReportType_int = dataRow["reporttype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporttype_int"]) : 0;
                        objTmp.m_strPatientName_vchr = dataRow["patientname_vchr"].ToString();
                        objTmp.m_strPatientParentName_vchr = dataRow["patientparentname_vchr"].ToString();
                        objTmp.m_strIdCard_vchr = dataRow["idcard_vchr"].ToString();
                        objTmp.m_dtmBirthday_dat = dataRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["birthdate_dat"]) : DateTime.MinValue;
                        objTmp.m_strWorkPlace_vchr = dataRow["workplace_vchr"].ToString();
                        objTmp.m_strPatientLinkPhone_vchr = dataRow["patientlinkphone_vchr"].ToString();
                        objTmp.m_intPatientBeyond_int = dataRow["patientbeyond_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientbeyond_int"]) : 0;
                        objTmp.m_strPatientAddressProvice_vchr = dataRow["patientaddressprovice_vchr"].ToString();
                        // The career id and name come from dictionary join b, not from the
                        // report's own column. A career code with no dictionary entry therefore
                        // gives 0 and an empty name. Sex, infection type, content and node are
                        // read the same way.
                        objTmp.m_intPatientCareer_int = dataRow["patientcareerid"] != DBNull.Value ? Convert.ToInt32(dataRow["patientcareerid"]) : 0;
                        objTmp.m_strPatientCareer = dataRow["patientcareername"].ToString();
                        objTmp.m_intIllType1_int = dataRow["illtype1_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype1_int"]) : 0;
                        objTmp.m_intIllType2_int = dataRow["illtype2_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype2_int"]) : 0;
                        objTmp.m_dtmIllDate_dat = dataRow["illdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["illdate_dat"]) : DateTime.MinValue;
                        objTmp.m_dtmExamineDate_dat = dataRow["examinedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["examinedate_dat"]) : DateTime.MinValue;
                        objTmp.m_dtmDieDate_dat = dataRow["diedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["diedate_dat"]) : DateTime.MinValue;
                        objTmp.m_strIllName_vchr = dataRow["illname_vchr"].ToString();
                        objTmp.m_strBackCard_vchr = dataRow["backcard_vchr"].ToString();
                        objTmp.m_strRepordOrganize_vchr = dataRow["repordorganize_vchr"].ToString();
                        objTmp.m_strHosptialLinkPhone_vchar = dataRow["hosptiallinkphone_vchar"].ToString();
                        // The doctor id is read from employee join f, whose empid_chr equals the
                        // report's own doctor id.
                        objTmp.m_strReportDoctor_chr = dataRow["reportdoctorid"].ToString();
                        objTmp.m_strReportDoctorName = dataRow["reportdoctorname"].ToString();
                        objTmp.m_dtmReportdate_dat = dataRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["reportdate_dat"]) : DateTime.MinValue;
                        objTmp.m_strReMark_vchr = dataRow["remark_vchr"].ToString();
                        objTmp.m_intStatus_int = dataRow["status_int"] != DBNull.Value ? Convert.ToInt32(dataRow["status_int"]) : 0;
                        objTmp.m_intInfectionType_int = dataRow["infectiontypeid"] != DBNull.Value ? Convert.ToInt32(dataRow["infectiontypeid"]) : 0;
                        objTmp.m_strInfectionType = dataRow["infectiontypename"].ToString();
                        objTmp.m_intInfectioncontent_int = dataRow["infectioncontentid"] != DBNull.Value ? Convert.ToInt32(dataRow["infectioncontentid"]) : 0;
                        objTmp.m_strInfectioncontent = dataRow["infectioncontentname"].ToString();
                        objTmp.m_intInfectionNode_int = dataRow["infectionnodeid"] != DBNull.Value ? Convert.ToInt32(dataRow["infectionnodeid"]) : 0;
                        objTmp.m_strInfectionNode = dataRow["infectionnodename"].ToString();
                        objTmp.m_strPatientID_chr = dataRow["patientid_chr"].ToString();
                        objTmp.m_intReportHasChecked_int = dataRow["reporthaschecked_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporthaschecked_int"]) : 0;
                        objTmp.m_intPatientSex_int = dataRow["patientsexid"] != DBNull.Value ? Convert.ToInt32(dataRow["patientsexid"]) : 0;
                        objTmp.m_strPatientSex = dataRow["patientsexname"].ToString();
                        objTmp.m_strPatientAddressCity_vchr = dataRow["patientaddresscity_vchr"].ToString();
                        objTmp.m_strPatientAddressCounty_vchr = dataRow["patientaddresscounty_vchr"].ToString();
                        objTmp.m_strPatientAddressTown_vchr = dataRow["patientaddresstown_vchr"].ToString();
                        objTmp.m_strPatientAddressVillage_vchr = dataRow["patientaddressvillage_vchr"].ToString();
                        objTmp.m_strPatientAddressRoad_vchr = dataRow["patientaddressroad_vchr"].ToString();
                        objTmp.m_strInfectionICD = dataRow["deseaseicd_vchr"].ToString();
                        // 0 stands for a report with no correction link. A link is written by
                        // either m_lngCorrectReport overload.
                        objTmp.m_lngCorrectReportid_int = dataRow["correctreportid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dataRow["correctreportid_int"]);
                        // The correction date is kept as text: a date becomes the current
                        // culture's default DateTime string, and DBNull becomes an empty string.
                        // m_strRecordDate_dat above is built the same way.
                        objTmp.m_strCorrectDate_dat = dataRow["correctdate_dat"].ToString();
                        objTmp.m_strDeptID = dataRow["deptid"].ToString();
                        objTmp.m_strDeptName = dataRow["deptname"].ToString();
                        p_objRecordArr[i] = objTmp;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 根据条件查询传染病报告
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strStartDate">开始时间</param>
        /// <param name="p_strEndDate">结束时间</param>
        /// <param name="p_strDeptID">科室编码</param>
        /// <param name="p_strEmployeeID">医生编码</param>
        /// <param name="p_strPatientName">姓名</param>
        /// <param name="p_strAddress">地址</param>
        /// <param name="p_iAgeArr">年龄数组</param>
        /// <param name="p_objRecordArr">查询结果</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInfectionRecordByDat(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strStartDate
            , string p_strEndDate
            , string p_strDeptID
            , string p_strEmployeeID
            , string p_strPatientName
            , string p_strAddress
            , int[] p_iAgeArr
            , out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // With no filter at all, the method returns 0 and a null array instead of querying
            // every report of the hjalriria.
            if (string.IsNullOrEmpty(p_strStartDate)
                && string.IsNullOrEmpty(p_strEndDate)
                && string.IsNullOrEmpty(p_strDeptID)
                && string.IsNullOrEmpty(p_strEmployeeID)
                && string.IsNullOrEmpty(p_strPatientName)
                && string.IsNullOrEmpty(p_strAddress)
                && p_iAgeArr == null)
            {
                return lngRes;
            }
            try
            {
                // Every '?' appended to the statement is paired with an Add here, in the same
                // order. The parameter array is built from this list, so the appends and the Adds
                // must stay in step.
                ArrayList alValues = new ArrayList();
                // Uses the same columns and joins as m_lngGetInfectionRecord, but with no where
                // clause yet, so an optional department join can still be placed before it.
                StringBuilder strSql = new StringBuilder(@"select t.seqid_int,
       t.reportcode_chr,
       t.reporttype_int,
       t.patientname_vchr,
       t.patientparentname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.patientlinkphone_vchr,
       t.patientbeyond_int,
       t.illtype1_int,
       t.illtype2_int,
       t.illdate_dat,
       t.examinedate_dat,
       t.diedate_dat,
       t.illname_vchr,
       t.backcard_vchr,
       t.repordorganize_vchr,
       t.hosptiallinkphone_vchar,
       t.reportdate_dat,
       t.remark_vchr,
       t.status_int,
       t.patientid_chr,
       t.reporthaschecked_int,
       t.recorddate_dat,
       t.deseaseicd_vchr,
       t.patientaddressprovice_vchr,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.patientaddressroad_vchr,
       t.correctreportid_int,
       t.correctdate_dat,
       t.deptid,
       t.deptname,
       t.opfurtherdiag_int,
       t2.inpatientid_chr,
       t3.patientcardid_chr,
       a.dictseqid_chr patientsexid,
       a.dictname_vchr patientsexname,
       b.dictseqid_chr patientcareerid,
       b.dictname_vchr patientcareername,
       c.dictseqid_chr infectiontypeid,
       c.dictname_vchr infectiontypename,
       d.dictseqid_chr infectioncontentid,
       d.dictname_vchr infectioncontentname,
       e.dictseqid_chr infectionnodeid,
       e.dictname_vchr infectionnodename,
       f.empid_chr reportdoctorid,
       f.lastname_vchr reportdoctorname
  from t_cs_infectionreport t
 inner join t_cs_infectioncon t1 on t.seqid_int = t1.bacseqid_int and t1.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_patient t2 on t.patientid_chr = t2.patientid_chr and t.hjalririaid_chr = t2.hjalririaid_chr
                                  and (t2.status_int = 1 or t2.status_int = -1)
  left outer join t_bse_patientcard t3 on t.patientid_chr =
                                          t3.patientid_chr
                                      and t3.status_int = 1 and t3.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict a on t.patientsex_int = a.dictseqid_chr and t.hjalririaid_chr = a.hjalririaid_chr
  left outer join t_cs_dict b on t.patientcareer_int = b.dictseqid_chr and t.hjalririaid_chr = b.hjalririaid_chr
  left outer join t_cs_dict c on t.infectiontype_int = c.dictseqid_chr and t.hjalririaid_chr = c.hjalririaid_chr
  left outer join t_cs_dict d on t.infectioncontent_int = d.dictseqid_chr and t.hjalririaid_chr = d.hjalririaid_chr
  left outer join t_cs_dict e on t.infectionnode_int = e.dictseqid_chr and t.hjalririaid_chr = e.hjalririaid_chr
 inner join t_bse_employee f on t.reportdoctor_chr = f.empid_chr and t.hjalririaid_chr = f.hjalririaid_chr
");
                // The department filter is a join, not a where condition: only reports whose
                // doctor is linked to that department in t_bse_deptemp remain. Its placeholder
                // comes before the where block, so the department id is the first value in the
                // list.
                if (!string.IsNullOrEmpty(p_strDeptID))
                {
                    strSql.Append(@"inner join t_bse_deptemp g on g.empid_chr = t.reportdoctor_chr
                           and g.deptid_chr = ?");
                    alValues.Add(p_strDeptID);
                }
                // The ten hjalriria conditions are always appended. Each optional filter below
                // follows them with AND.
                strSql.Append(@"
 where t.status_int != 0
and t.hjalririaid_chr = ?
and t1.hjalririaid_chr = ?
and t2.hjalririaid_chr = ?
and t3.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
and d.hjalririaid_chr = ?
and e.hjalririaid_chr = ?
and f.hjalririaid_chr = ?");
                // Ten hjalriria id values, one for each placeholder in the where block just
                // appended, in the same order.
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                // Limits the result to one reporting doctor's reports.
                if (!string.IsNullOrEmpty(p_strEmployeeID))
                {
                    strSql.Append(@"
   and t.reportdoctor_chr = ?");
                    alValues.Add(p_strEmployeeID);
                }
                if (!string.IsNullOrEmpty(p_strPatientName))
                {
                    strSql.Append(@"
   and t.patientname_vchr like ?");
                    // A char plus a string yields a string, so the value is the name between %
                    // signs and matches any patient name containing it.
                    alValues.Add('%' + p_strPatientName + '%');
                }
                // The date range is added only when a start date is given, and then the end date
                // is converted too. An empty end date makes Convert.ToDateTime throw a
                // FormatException, which the catch logs, so the method returns 0 with a null
                // array. BETWEEN is inclusive, so an end date without a time part stops at
                // midnight of that day.
                if (!string.IsNullOrEmpty(p_strStartDate))
                {
                    strSql.Append(@"
   and t.reportdate_dat between ? and ?");
                    alValues.Add(Convert.ToDateTime(p_strStartDate));
                    alValues.Add(Convert.ToDateTime(p_strEndDate));
                }
                if (!string.IsNullOrEmpty(p_strAddress))
                {
                    // The address is split on single spaces. Each token adds its own LIKE against
                    // the six address columns joined with ||, and these LIKEs are combined with
                    // AND, so every token must appear somewhere in the combined address. Tokens
                    // north and 12 add two conditions with the values %north% and %12%.
                    string[] strArr = p_strAddress.Trim().Split(' ');
                    if (strArr != null && strArr.Length > 0)
                    {
                        for (int i = 0; i < strArr.Length; i++)
                        {
                            // Runs of spaces produce empty tokens. These are skipped, so they do
                            // not add a %% condition that matches everything.
                            if (!string.IsNullOrEmpty(strArr[i]))
                            {
                                strSql.Append(@" 
   and t.patientaddressprovice_vchr || t.patientaddresscity_vchr ||
       t.patientaddresscounty_vchr || t.patientaddresstown_vchr ||
       t.patientaddressvillage_vchr || t.patientaddressroad_vchr like ?");
                                alValues.Add('%' + strArr[i] + '%');
                            }
                        }
                    }
                }
                // Ages are whole years counted by calendar year. With ages {20, 30} and current
                // year Y, birth dates from 1 January of Y-30 to 23:59:59 on 31 December of Y-20
                // match, whatever the birthday within the year. Index 0 is the lower age and index
                // 1 the upper. An array of any other length adds no condition but still passes the
                // guard above.
                if (p_iAgeArr != null && p_iAgeArr.Length == 2)
                {
                    strSql.Append(@"
   and t.birthdate_dat between ? and ?");
                    int iYear = DateTime.Now.Year;
                    alValues.Add(new DateTime(iYear - p_iAgeArr[1], 1, 1));
                    alValues.Add(new DateTime(iYear - p_iAgeArr[0], 12, 31, 23, 59, 59));
                }
                strSql.Append(@"
 order by t.seqid_int desc");
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // One parameter is created per collected value, so the count is right as long as
                // each '?' was paired with an Add.
                s.CreateDatabaseParameter(alValues.Count, out objDrpArr);
                for (int i = 0; i < objDrpArr.Length; i++)
                {
                    // Values of type DateTime are marked DbType.DateTime. Strings and other values
                    // keep the type the service's parameters start with.
                    if (alValues[i].GetType().Name == "DateTime")
                    {
                        objDrpArr[i].DbType = DbType.DateTime;
                    }
                    objDrpArr[i].Value = alValues[i];
                }
                DataTable objData = null;
                // The finished statement is run once, and the locals are then released.
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                objDrpArr = null;
                s = null;
                alValues.Clear();
                alValues = null;
                // The mapping matches m_lngGetInfectionRecord field for field. A column added to
                // one select needs the same mapping in both methods.
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInfectionRecord_VO[objData.Rows.Count];
                    clsInfectionRecord_VO objTmp = null;
                    DataRow objRow = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = objData.Rows[i];
                        objTmp = new clsInfectionRecord_VO();
                        objTmp.m_strInPatientID = objRow["inpatientid_chr"].ToString().Trim();
                        objTmp.m_strPatientCard = objRow["patientcardid_chr"].ToString().Trim();
                        objTmp.m_lngSeqId_int = objRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(objRow["seqid_int"]) : 0;
                        objTmp.m_strRecordDate_dat = objRow["recorddate_dat"].ToString();
                        objTmp.m_strReportCode_chr = objRow["reportcode_chr"].ToString();
                        objTmp.m_intReportType_int = objRow["reporttype_int"] != DBNull.Value ? Convert.ToInt32(objRow["reporttype_int"]) : 0;
                        objTmp.m_strPatientName_vchr = objRow["patientname_vchr"].ToString();
                        objTmp.m_strPatientParentName_vchr = objRow["patientparentname_vchr"].ToString();
                        objTmp.m_strIdCard_vchr = objRow["idcard_vchr"].ToString();
                        objTmp.m_dtmBirthday_dat = objRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["birthdate_dat"]) : DateTime.MinValue;
                        objTmp.m_strWorkPlace_vchr = objRow["workplace_vchr"].ToString();
                        objTmp.m_strPatientLinkPhone_vchr = objRow["patientlinkphone_vchr"].ToString();
                        objTmp.m_intPatientBeyond_int = objRow["patientbeyond_int"] != DBNull.Value ? Convert.ToInt32(objRow["patientbeyond_int"]) : 0;
                        objTmp.m_strPatientAddressProvice_vchr = objRow["patientaddressprovice_vchr"].ToString();
                        objTmp.m_intPatientCareer_int = objRow["patientcareerid"] != DBNull.Value ? Convert.ToInt32(objRow["patientcareerid"]) : 0;
                        objTmp.m_strPatientCareer = objRow["patientcareername"].ToString();
                        objTmp.m_intIllType1_int = objRow["illtype1_int"] != DBNull.Value ? Convert.ToInt32(objRow["illtype1_int"]) : 0;
                        objTmp.m_intIllType2_int = objRow["illtype2_int"] != DBNull.Value ? Convert.ToInt32(objRow["illtype2_int"]) : 0;
                        objTmp.m_dtmIllDate_dat = objRow["illdate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["illdate_dat"]) : DateTime.MinValue;
                        objTmp.m_dtmExamineDate_dat = objRow["examinedate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["examinedate_dat"]) : DateTime.MinValue;
                        objTmp.m_dtmDieDate_dat = objRow["diedate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["diedate_dat"]) : DateTime.MinValue;
                        objTmp.m_strIllName_vchr = objRow["illname_vchr"].ToString();
                        objTmp.m_strBackCard_vchr = objRow["backcard_vchr"].ToString();
                        objTmp.m_strRepordOrganize_vchr = objRow["repordorganize_vchr"].ToString();
                        objTmp.m_strHosptialLinkPhone_vchar = objRow["hosptiallinkphone_vchar"].ToString();
                        objTmp.m_strReportDoctor_chr = objRow["reportdoctorid"].ToString();
                        objTmp.m_strReportDoctorName = objRow["reportdoctorname"].ToString();
                        objTmp.m_dtmReportdate_dat = objRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["reportdate_dat"]) : DateTime.MinValue;
                        objTmp.m_strReMark_vchr = objRow["remark_vchr"].ToString();
                        objTmp.m_intStatus_int = objRow["status_int"] != DBNull.Value ? Convert.ToInt32(objRow["status_int"]) : 0;
                        objTmp.m_intInfectionType_int = objRow["infectiontypeid"] != DBNull.Value ? Convert.ToInt32(objRow["infectiontypeid"]) : 0;
                        objTmp.m_strInfectionType = objRow["infectiontypename"].ToString();
                        objTmp.m_intInfectioncontent_int = objRow["infectioncontentid"] != DBNull.Value ? Convert.ToInt32(objRow["infectioncontentid"]) : 0;
                        objTmp.m_strInfectioncontent = objRow["infectioncontentname"].ToString();
                        objTmp.m_intInfectionNode_int = objRow["infectionnodeid"] != DBNull.Value ? Convert.ToInt32(objRow["infectionnodeid"]) : 0;
                        objTmp.m_strInfectionNode = objRow["infectionnodename"].ToString();
                        objTmp.m_strPatientID_chr = objRow["patientid_chr"].ToString();
                        objTmp.m_intReportHasChecked_int = objRow["reporthaschecked_int"] != DBNull.Value ? Convert.ToInt32(objRow["reporthaschecked_int"]) : 0;
                        objTmp.m_intPatientSex_int = objRow["patientsexid"] != DBNull.Value ? Convert.ToInt32(objRow["patientsexid"]) : 0;
                        objTmp.m_strPatientSex = objRow["patientsexname"].ToString();
                        objTmp.m_strPatientAddressCity_vchr = objRow["patientaddresscity_vchr"].ToString();
                        objTmp.m_strPatientAddressCounty_vchr = objRow["patientaddresscounty_vchr"].ToString();
                        objTmp.m_strPatientAddressTown_vchr = objRow["patientaddresstown_vchr"].ToString();
                        objTmp.m_strPatientAddressVillage_vchr = objRow["patientaddressvillage_vchr"].ToString();
                        objTmp.m_strPatientAddressRoad_vchr = objRow["patientaddressroad_vchr"].ToString();
                        objTmp.m_strInfectionICD = objRow["deseaseicd_vchr"].ToString();
                        objTmp.m_lngCorrectReportid_int = objRow["correctreportid_int"] == DBNull.Value ? 0 : Convert.ToInt64(objRow["correctreportid_int"]);
                        objTmp.m_strCorrectDate_dat = objRow["correctdate_dat"].ToString();
                        objTmp.m_strDeptID = objRow["deptid"].ToString();
                        objTmp.m_strDeptName = objRow["deptname"].ToString();
                        p_objRecordArr[i] = objTmp;
                    }
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 病例订正操作
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngCorrectSeqId"></param>
        /// <param name="p_strCorrectDate"></param>
        /// <param name="p_lngSeqid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCorrectReport(
            System.Security.Principal.IPrincipal p_objPrincipal
            , long p_lngCorrectSeqId
            , string p_strCorrectDate
            , long p_lngSeqid, string p_strHosipitalid)
        {
            long lngRes = 0;
            // All three inputs must be set. A key of 0 or less, or an empty date, returns 0
            // without touching the database.
            if (p_lngCorrectSeqId <= 0
                || p_lngSeqid <= 0
                || string.IsNullOrEmpty(p_strCorrectDate))
            {
                return lngRes;
            }
            try
            {
                // Exactly one report is targeted, by its seq id and the hjalriria id.
                string strSql = @"update t_cs_infectionreport
   set correctreportid_int = ?, correctdate_dat = ?,modifydate_dat = sysdate
 where seqid_int = ?
and hjalririaid_chr = ?";
                // There are four parameters in placeholder order: correction link, correction
                // date, report key, hjalriria id. modifydate_dat is set by the database's sysdate,
                // not by this code.
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                s.CreateDatabaseParameter(4, out objDrpArr);
                objDrpArr[0].Value = p_lngCorrectSeqId;
                objDrpArr[1].DbType = DbType.DateTime;
                // The date text is parsed with the current culture. Text that cannot be parsed
                // throws; the catch logs it and the method returns 0.
                objDrpArr[1].Value = Convert.ToDateTime(p_strCorrectDate);
                objDrpArr[2].Value = p_lngSeqid;
                // p_strHosipitalid fills the hjalririaid_chr placeholder.
                objDrpArr[3].Value = p_strHosipitalid;
                long lngAffect = 0;
                // The service's result code is returned. The affected row count lands in lngAffect
                // and is not passed back to the caller.
                lngRes = s.lngExecuteParameterSQL(strSql, out lngAffect, objDrpArr);
                s.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strCorrectDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 病例订正操作
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngCorrectSeqId"></param>
        /// <param name="p_strCorrectDate"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strRecordDate"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngCorrectReport(
            System.Security.Principal.IPrincipal p_objPrincipal
            , long p_lngCorrectSeqId
            , string p_strCorrectDate
            , string p_strPatientId
            , string p_strRecordDate, string p_strHjalririaid)
        {
            long lngRes = 0;
            // All four inputs are required. If any one is missing, the method returns 0 before any
            // database work.
            if (p_lngCorrectSeqId <= 0
                || string.IsNullOrEmpty(p_strCorrectDate)
                || string.IsNullOrEmpty(p_strPatientId)
                || string.IsNullOrEmpty(p_strRecordDate))
            {
                return lngRes;
            }
            try
            {
                // Unlike the overload that takes a report key, this one finds reports by patient
                // id and exact record date, skipping status 0. Every matching report of the
                // hjalriria is updated, so two reports of one patient with the same record date
                // both get the link.
                string strSql = @"update t_cs_infectionreport t
   set t.correctreportid_int = ?, t.correctdate_dat = ?,modifydate_dat = sysdate
 where t.patientid_chr = ?
   and t.recorddate_dat = ?
   and t.status_int != 0
  and t.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                s.CreateDatabaseParameter(5, out objDrpArr);
                objDrpArr[0].Value = p_lngCorrectSeqId;
                objDrpArr[1].DbType = DbType.DateTime;
                objDrpArr[1].Value = Convert.ToDateTime(p_strCorrectDate);
                objDrpArr[2].Value = p_strPatientId;
                objDrpArr[3].DbType = DbType.DateTime;
                // Equality on a DateTime means the stored record date must match exactly, time of
                // day included. Text that does not parse throws and is logged.
                objDrpArr[3].Value = Convert.ToDateTime(p_strRecordDate);
                objDrpArr[4].Value = p_strHjalririaid;
                long lngAffect = 0;
                lngRes = s.lngExecuteParameterSQL(strSql, out lngAffect, objDrpArr);
                s.Dispose();
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strCorrectDate = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据条件获取传染病信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_strRecordDat"></param>
        /// <param name="p_intStatus"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInfectionByIdAndDat(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientId
            , string p_strRecordDat
            , int p_intStatus
            , out clsInfectionRecord_VO p_objRecord, string p_strHjalririaid)
        {
            p_objRecord = null;
            long lngRes = 0;
            // A patient id and a record date are both required. The status is always used as
            // given.
            if (string.IsNullOrEmpty(p_strPatientId)
                || string.IsNullOrEmpty(p_strRecordDat))
            {
                return lngRes;
            }
            try
            {
                // Selects the report's raw coded columns together with dictionary names. Unlike
                // the list queries, the ids here come from the report row itself, not from the
                // dictionary joins.
                string strSql = @"select t.seqid_int,
       t.reportcode_chr,
       t.reporttype_int,
       t.patientname_vchr,
       t.patientparentname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.patientlinkphone_vchr,
       t.patientbeyond_int,
       t.patientaddressprovice_vchr,
       t.patientcareer_int,
       t.illtype1_int,
       t.illtype2_int,
       t.illdate_dat,
       t.examinedate_dat,
       t.diedate_dat,
       t.infectiontype_int,
       t.illname_vchr,
       t.backcard_vchr,
       t.repordorganize_vchr,
       t.hosptiallinkphone_vchar,
       t.reportdoctor_chr,
       t.reportdate_dat,
       t.remark_vchr,
       t.status_int,
       t.infectioncontent_int,
       t.patientid_chr,
       t.reporthaschecked_int,
       t.patientsex_int,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.patientaddressroad_vchr,
       t.infectionnode_int,
       t.deseaseicd_vchr,
       t.recorddate_dat,
       t.correctreportid_int,
       t.correctdate_dat,
       t.opfurtherdiag_int,
       a.dictname_vchr patientsex,
       b.dictname_vchr patientcareer,
       c.dictname_vchr infectioncontent,
       d.dictname_vchr infectionnode,
       e.lastname_vchr
  from t_cs_infectionreport t";
                // Status 2 links t_cs_infectioncon through preseqid_int; any other status links it
                // through bacseqid_int, the link the list queries use. The same status value is
                // also bound in the where clause, so the join choice and the filter always agree.
                if (p_intStatus == 2)
                {
                    strSql += " inner join t_cs_infectioncon t1 on t.seqid_int = t1.preseqid_int and t.hjalririaid_chr = t1.hjalririaid_chr ";
                }
                else
                {
                    strSql += " inner join t_cs_infectioncon t1 on t.seqid_int = t1.bacseqid_int and t.hjalririaid_chr = t1.hjalririaid_chr ";
                }
                strSql += @"left outer join t_cs_dict a on a.dictseqid_chr = t.patientsex_int and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on b.dictseqid_chr = t.patientcareer_int and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on c.dictseqid_chr = t.infectioncontent_int and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict d on d.dictseqid_chr = t.infectionnode_int and d.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee e on e.empid_chr = t.reportdoctor_chr and e.hjalririaid_chr = t.hjalririaid_chr
 where t.patientid_chr = ?
   and t.recorddate_dat = ?
   and t.status_int = ?
and t.hjalririaid_chr = ?
   and t1.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
  and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
and d.hjalririaid_chr = ?
and e.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // There are ten parameters: patient id, record date, status, then seven hjalriria
                // ids for t, t1, a, b, c, d and e in that order.
                s.CreateDatabaseParameter(10, out objDrpArr);
                objDrpArr[0].Value = p_strPatientId;
                objDrpArr[1].DbType = DbType.DateTime;
                objDrpArr[1].Value = Convert.ToDateTime(p_strRecordDat);
                objDrpArr[2].Value = p_intStatus;
                objDrpArr[3].Value = p_strHjalririaid;
                objDrpArr[4].Value = p_strHjalririaid;
                objDrpArr[5].Value = p_strHjalririaid;
                objDrpArr[6].Value = p_strHjalririaid;
                objDrpArr[7].Value = p_strHjalririaid;
                objDrpArr[8].Value = p_strHjalririaid;
                objDrpArr[9].Value = p_strHjalririaid;
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    // Only the first row is mapped. The statement has no order by, so when several
                    // reports match, the database decides which one is returned.
                    DataRow dataRow = objData.Rows[0];
                    p_objRecord = new clsInfectionRecord_VO();
                    p_objRecord.m_lngSeqId_int = dataRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(dataRow["seqid_int"]) : 0;
                    p_objRecord.m_strRecordDate_dat = dataRow["recorddate_dat"].ToString();
                    p_objRecord.m_strReportCode_chr = dataRow["reportcode_chr"].ToString();
                    p_objRecord.m_intReportType_int = dataRow["reporttype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporttype_int"]) : 0;
                    p_objRecord.m_strPatientName_vchr = dataRow["patientname_vchr"].ToString();
                    p_objRecord.m_strPatientParentName_vchr = dataRow["patientparentname_vchr"].ToString();
                    p_objRecord.m_strIdCard_vchr = dataRow["idcard_vchr"].ToString();
                    p_objRecord.m_dtmBirthday_dat = dataRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["birthdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_strWorkPlace_vchr = dataRow["workplace_vchr"].ToString();
                    p_objRecord.m_strPatientLinkPhone_vchr = dataRow["patientlinkphone_vchr"].ToString();
                    p_objRecord.m_intPatientBeyond_int = dataRow["patientbeyond_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientbeyond_int"]) : 0;
                    p_objRecord.m_strPatientAddressProvice_vchr = dataRow["patientaddressprovice_vchr"].ToString();
                    p_objRecord.m_intPatientCareer_int = dataRow["patientcareer_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientcareer_int"]) : 0;
                    p_objRecord.m_strPatientCareer = dataRow["patientcareer"].ToString();
                    p_objRecord.m_intIllType1_int = dataRow["illtype1_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype1_int"]) : 0;
                    p_objRecord.m_intIllType2_int = dataRow["illtype2_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype2_int"]) : 0;
                    p_objRecord.m_dtmIllDate_dat = dataRow["illdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["illdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_dtmExamineDate_dat = dataRow["examinedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["examinedate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_dtmDieDate_dat = dataRow["diedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["diedate_dat"]) : DateTime.MinValue;
                    // Only the infection type id is set here. This query selects no type name, so
                    // m_strInfectionType is not filled.
                    p_objRecord.m_intInfectionType_int = dataRow["infectiontype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectiontype_int"]) : 0;
                    p_objRecord.m_strIllName_vchr = dataRow["illname_vchr"].ToString();
                    p_objRecord.m_strBackCard_vchr = dataRow["backcard_vchr"].ToString();
                    p_objRecord.m_strRepordOrganize_vchr = dataRow["repordorganize_vchr"].ToString();
                    p_objRecord.m_strHosptialLinkPhone_vchar = dataRow["hosptiallinkphone_vchar"].ToString();
                    p_objRecord.m_strReportDoctor_chr = dataRow["reportdoctor_chr"].ToString();
                    // The doctor name comes from employee join e, and it is empty when no employee
                    // matches.
                    p_objRecord.m_strReportDoctorName = dataRow["lastname_vchr"].ToString();
                    p_objRecord.m_dtmReportdate_dat = dataRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["reportdate_dat"]) : DateTime.MinValue;
                    p_objRecord.m_strReMark_vchr = dataRow["remark_vchr"].ToString();
                    p_objRecord.m_intStatus_int = dataRow["status_int"] != DBNull.Value ? Convert.ToInt32(dataRow["status_int"]) : 0;
                    p_objRecord.m_intInfectioncontent_int = dataRow["infectioncontent_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectioncontent_int"]) : 0;
                    p_objRecord.m_strInfectioncontent = dataRow["infectioncontent"].ToString();
                    p_objRecord.m_strPatientID_chr = dataRow["patientid_chr"].ToString();
                    p_objRecord.m_intReportHasChecked_int = dataRow["reporthaschecked_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporthaschecked_int"]) : 0;
                    p_objRecord.m_intPatientSex_int = dataRow["patientsex_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientsex_int"]) : 0;
                    p_objRecord.m_strPatientSex = dataRow["patientsex"].ToString();
                    p_objRecord.m_strPatientAddressCity_vchr = dataRow["patientaddresscity_vchr"].ToString();
                    p_objRecord.m_strPatientAddressCounty_vchr = dataRow["patientaddresscounty_vchr"].ToString();
                    p_objRecord.m_strPatientAddressTown_vchr = dataRow["patientaddresstown_vchr"].ToString();
                    p_objRecord.m_strPatientAddressVillage_vchr = dataRow["patientaddressvillage_vchr"].ToString();
                    p_objRecord.m_strPatientAddressRoad_vchr = dataRow["patientaddressroad_vchr"].ToString();
                    p_objRecord.m_intInfectionNode_int = dataRow["infectionnode_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectionnode_int"]) : 0;
                    p_objRecord.m_strInfectionNode = dataRow["infectionnode"].ToString();
                    p_objRecord.m_strInfectionICD = dataRow["deseaseicd_vchr"].ToString();
                    p_objRecord.m_lngCorrectReportid_int = dataRow["correctreportid_int"] == DBNull.Value ? 0 : Convert.ToInt64(dataRow["correctreportid_int"]);
                    p_objRecord.m_strCorrectDate_dat = dataRow["correctdate_dat"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strPatientId = null;
                p_strRecordDat = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取临时编码编号
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strTempPatientId"></param>
        /// <returns></returns>
        public long m_lngGetTempPatientId(System.Security.Principal.IPrincipal p_objPrincipal, out string p_strTempPatientId, string p_strHjalririaid)
        {
            long lngRes = 0;
            p_strTempPatientId = null;
            try
            {
                // Reads every active report patient id of the hjalriria that starts with the
                // temporary prefix. The highest one is found in memory below.
                string strSql = @"select t.patientid_chr
  from t_cs_infectionreport t
 where t.status_int = 1
   and t.patientid_chr like ?
 and t.hjalririaid_chr = ?";
                // Temporary patient ids are "ls" followed by an eight-digit counter. This value is
                // the result when no report with such an id exists yet for the hjalriria.
                string tmpId = "ls00000001";
                string prefix = "ls";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                s.CreateDatabaseParameter(2, out objDrpArr);
                // Adding the char '%' to the prefix gives the LIKE pattern ls%.
                objDrpArr[0].Value = prefix + '%';
                objDrpArr[1].Value = p_strHjalririaid;
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                s.Dispose();
                // A failed query or a null table returns the code with the out id still null. An
                // empty table falls through and yields the default first id.
                if (lngRes <= 0 || objData == null)
                {
                    return lngRes;
                }
                int iPrefixLength = prefix.Length;
                if (objData.Rows.Count > 0)
                {
                    // The highest id is found by text comparison. That matches numeric order only
                    // while every id keeps the "ls" prefix and exactly eight digits. Only reports
                    // with status 1 for this hjalriria are scanned.
                    string strTmpId = objData.Compute("max(patientid_chr)", "").ToString();
                    // The prefix is cut off and the rest parsed as a number: a highest id of
                    // ls00000041 gives 41, and adding one gives 42. A remainder that is not all
                    // digits makes Convert.ToInt64 throw; the catch logs it, the out id stays
                    // null, and the positive query code is still returned.
                    long laseId = Convert.ToInt64(strTmpId.Substring(iPrefixLength, strTmpId.Length - iPrefixLength)) + 1;
                    // The format pads to eight digits, so 42 becomes ls00000042. A counter above
                    // 99999999 produces nine digits.
                    tmpId = prefix + laseId.ToString("00000000");
                    strTmpId = null;
                }
                // The out id is set only on this path, either to the next counter or to the
                // default when no matching id exists.
                p_strTempPatientId = tmpId;
                objData = null;
                tmpId = null;
                prefix = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 查询未报传染病数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetUnReportInfection(System.Security.Principal.IPrincipal p_objPrincipal
            , out DataTable p_dtResult, string p_strHjalririaid)
        {
            p_dtResult = null;
            long lngRes = 0;
            string strSql;
            IDataParameter[] objDrpArr = null;
            try
            {
                // Lists active (status 1) entries of t_cs_notinfectionrecord for which the patient
                // has no report with a non-zero status and a t_cs_infectioncon link whose content
                // or node equals the entry's infection id. Inner joins require the infection id to
                // exist in the dictionary and the patient in t_bse_patient. The doctor name and
                // card number come from outer joins.
                strSql = @"select t.seqid_int,
       t.patientid_chr,
       t.recorddate_dat,
       t.reportdoctor_chr,
       t.infectionid_int,
       t.diagnoses_vchr,
       t.status_int,
       a.dictname_vchr infectionname,
       b.lastname_vchr patientname,
       b.birth_dat,
       b.sex_chr,
       b.inpatientid_chr,
       c.lastname_vchr reportdoctor,
       d.patientcardid_chr
  from t_cs_notinfectionrecord t
 inner join t_cs_dict a on t.infectionid_int = a.dictseqid_chr and t.hjalririaid_chr = a.hjalririaid_chr
 inner join t_bse_patient b on b.patientid_chr = t.patientid_chr and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee c on t.reportdoctor_chr = c.empid_chr and t.hjalririaid_chr = c.hjalririaid_chr
  left outer join t_bse_patientcard d on d.patientid_chr = t.patientid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where not exists
 (select 1
          from t_cs_infectionreport t1
         inner join t_cs_infectioncon t2 on t2.bacseqid_int = t1.seqid_int and t1.hjalririaid_chr = t2.hjalririaid_chr
                                        and t1.status_int != 0
         where t1.patientid_chr = t.patientid_chr
           and (t1.infectioncontent_int = t.infectionid_int or
               t1.infectionnode_int = t.infectionid_int)
         and t1.hjalririaid_chr = ?
         and t2.hjalririaid_chr = ?)
   and t.status_int = 1
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
   and d.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                // There are seven parameters, all the hjalriria id: two for the subquery's t1 and
                // t2, then five for t, a, b, c and d.
                s.CreateDatabaseParameter(7, out objDrpArr);
                objDrpArr[0].Value = p_strHjalririaid;
                objDrpArr[1].Value = p_strHjalririaid;
                objDrpArr[2].Value = p_strHjalririaid;
                objDrpArr[3].Value = p_strHjalririaid;
                objDrpArr[4].Value = p_strHjalririaid;
                objDrpArr[5].Value = p_strHjalririaid;
                objDrpArr[6].Value = p_strHjalririaid;
                // The table goes straight to the caller. Its column names are those of the select,
                // including the aliases infectionname, patientname and reportdoctor.
                lngRes = s.lngGetDataTableWithParameters(strSql, out p_dtResult, objDrpArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 查询医生未报传染病数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDoctorID"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetUnReportInfection(System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strDoctorID
            , out DataTable p_dtResult, string p_strHjalririaid)
        {
            p_dtResult = null;
            long lngRes = 0;
            // An empty doctor id returns 0 before any database work; it does not fall back to all
            // doctors.
            if (string.IsNullOrEmpty(p_strDoctorID))
            {
                return lngRes;
            }
            try
            {
                // This is the same query as the overload without a doctor, plus a filter on the
                // entry's reporting doctor. Here the subquery also repeats the outer entry's
                // hjalriria condition, which is why it takes three hjalriria values instead of
                // two.
                string strSql = @"select t.seqid_int,
       t.patientid_chr,
       t.recorddate_dat,
       t.reportdoctor_chr,
       t.infectionid_int,
       t.diagnoses_vchr,
       t.status_int,
       a.dictname_vchr infectionname,
       b.lastname_vchr patientname,
       b.birth_dat,
       b.sex_chr,
       b.inpatientid_chr,
       c.lastname_vchr reportdoctor,
       d.patientcardid_chr
  from t_cs_notinfectionrecord t
 inner join t_cs_dict a on t.infectionid_int = a.dictseqid_chr and t.hjalririaid_chr = a.hjalririaid_chr
 inner join t_bse_patient b on b.patientid_chr = t.patientid_chr and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee c on t.reportdoctor_chr = c.empid_chr and t.hjalririaid_chr = c.hjalririaid_chr
  left outer join t_bse_patientcard d on d.patientid_chr = t.patientid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where not exists
 (select 1
          from t_cs_infectionreport t1
         inner join t_cs_infectioncon t2 on t2.bacseqid_int = t1.seqid_int and t2.hjalririaid_chr = t1.hjalririaid_chr
                                        and t1.status_int != 0
         where t1.patientid_chr = t.patientid_chr
           and (t1.infectioncontent_int = t.infectionid_int or
               t1.infectionnode_int = t.infectionid_int)
          and t1.hjalririaid_chr = ?
         and t2.hjalririaid_chr = ?
         and t.hjalririaid_chr = ?)
   and t.status_int = 1
   and t.reportdoctor_chr = ?
  and t.hjalririaid_chr = ?
 and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
and d.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // There are nine parameters: three hjalriria ids for the subquery, the doctor id,
                // then five hjalriria ids for t, a, b, c and d.
                s.CreateDatabaseParameter(9, out objDrpArr);
                objDrpArr[0].Value = p_strHjalririaid;
                objDrpArr[1].Value = p_strHjalririaid;
                objDrpArr[2].Value = p_strHjalririaid;
                // Parameter 3 is the doctor id. All the others are the hjalriria id, in placeholder
                // order.
                objDrpArr[3].Value = p_strDoctorID;
                objDrpArr[4].Value = p_strHjalririaid;
                objDrpArr[5].Value = p_strHjalririaid;
                objDrpArr[6].Value = p_strHjalririaid;
                objDrpArr[7].Value = p_strHjalririaid;
                objDrpArr[8].Value = p_strHjalririaid;
                lngRes = s.lngGetDataTableWithParameters(strSql, out p_dtResult, objDrpArr);
                objDrpArr = null;
                strSql = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strDoctorID = null;
                p_objPrincipal = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 传染病填报时获取病人信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetInfectionPatientInfo(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientId
            , out clsInfectPatientInfo_VO p_objRecord, string strHjalririaid)
        {
            p_objRecord = null;
            long lngRes = 0;
            // An empty patient id returns 0 with a null record.
            if (string.IsNullOrEmpty(p_strPatientId))
            {
                return lngRes;
            }
            try
            {
                // Looks up one patient together with a card whose status is 1 or 3. A patient with
                // several such cards yields one row per card, and the most recently modified
                // patient row sorts first. Only the first row is used below.
                string strSql = @"select t.patientid_chr,
       t.inpatientid_chr,
       t.lastname_vchr,
       t.sex_chr,
       t.idcard_chr,
       t.married_chr,
       t.birth_dat,
       t.officeaddress_vchr,
       t.homephone_vchr,
       t.occupation_vchr,
       a.patientcardid_chr
  from t_bse_patient t
 inner join t_bse_patientcard a on a.patientid_chr = t.patientid_chr and  a.hjalririaid_chr = t.hjalririaid_chr
                               and (a.status_int = 1 or a.status_int = 3)
 where t.patientid_chr = ?
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
 order by t.modify_dat desc";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // The patient id comes first, then the hjalriria id for t and for a.
                s.CreateDatabaseParameter(3, out objDrpArr);
                objDrpArr[0].Value = p_strPatientId;
                objDrpArr[1].Value = strHjalririaid;
                objDrpArr[2].Value = strHjalririaid;
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_objRecord = new clsInfectPatientInfo_VO();
                    DataRow dataRow = objData.Rows[0];
                    p_objRecord.m_strPatientId = dataRow["patientid_chr"].ToString();
                    p_objRecord.m_strPatientCardId = dataRow["patientcardid_chr"].ToString();
                    p_objRecord.m_strInPatientId = dataRow["inpatientid_chr"].ToString();
                    p_objRecord.m_strPatientName = dataRow["lastname_vchr"].ToString();
                    p_objRecord.m_strSex = dataRow["sex_chr"].ToString();
                    p_objRecord.m_strIDCard = dataRow["idcard_chr"].ToString();
                    p_objRecord.m_strMarriage = dataRow["married_chr"].ToString();
                    // The birth date is returned as text in the yyyy年MM月dd日 pattern, or as an
                    // empty string when it is null. Every other field is plain column text.
                    p_objRecord.m_strBirthDay_Dat = dataRow["birth_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["birth_dat"]).ToString("yyyy年MM月dd日") : "";
                    p_objRecord.m_strWorkPlace = dataRow["officeaddress_vchr"].ToString();
                    p_objRecord.m_strPhone = dataRow["homephone_vchr"].ToString();
                    p_objRecord.m_strOccupation = dataRow["occupation_vchr"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strPatientId = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询疑似传染病记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_strICDArr"></param>
        /// <param name="p_lngSeqIDArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDiseaseTypeAndICD(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientID, string[] p_strICDArr
            , long[] p_lngSeqIDArr
            , out clsInfectionICD_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // A patient id and at least one ICD code are required. The seq id list is optional.
            if (string.IsNullOrEmpty(p_strPatientID)
                || p_strICDArr == null
                || p_strICDArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                // i is reused three times: first as the index of the last seq id, then as the ICD
                // count, then as the parameter count.
                int i = 0;
                ArrayList alValues = new ArrayList();
                StringBuilder strSql = new StringBuilder(256);
                // Selects active infection-ICD mappings whose ICD code is in the list, leaving out
                // diseases the patient already has on file. The not-exists subquery looks for a
                // report with a t_cs_infectioncon link and non-zero status whose content or node
                // equals the mapping's disease and whose illtype1_int is not 1 or whose content or
                // node is in p_lngSeqIDArr. A union branch also counts an active chronic-disease
                // report for the same disease as on file.
                strSql.Append(@"select t.infectiondesease_int,
       t.icdcode_vchr,
       t.icdname_vchr,
       t.diseasetype_chr
  from t_cs_infectionicd t
 where t.status_int != 0
   and not exists
 (select 1
          from t_cs_infectionreport a
         inner join t_cs_infectioncon b on b.bacseqid_int = a.seqid_int and a.hjalririaid_chr = b.hjalririaid_chr
                                       and a.status_int != 0
         where a.patientid_chr = ?
          and a.hjalririaid_chr = ?
          and b.hjalririaid_chr = ?
           and (a.illtype1_int != 1 ");
                // These are the values for the subquery's patient placeholder and its two
                // hjalriria placeholders, in text order.
                alValues.Add(p_strPatientID);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                // Each seq id adds a content-or-node pair to the group opened by illtype1_int !=
                // 1, and the last pair closes it. Ids {7, 9} append two pairs and the values 7, 7,
                // 9, 9.
                if (p_lngSeqIDArr != null && p_lngSeqIDArr.Length != 0)
                {
                    i = p_lngSeqIDArr.Length - 1;
                    for (int j = 0; j < i; j++)
                    {
                        strSql.Append(@" or a.infectioncontent_int = ? or a.infectionnode_int = ? ");
                        alValues.Add(p_lngSeqIDArr[j]);
                        alValues.Add(p_lngSeqIDArr[j]);
                    }
                    strSql.Append(@" or a.infectioncontent_int = ? or a.infectionnode_int = ?)");
                    alValues.Add(p_lngSeqIDArr[i]);
                    alValues.Add(p_lngSeqIDArr[i]);
                }
                else
                {
                    // With no seq ids the group closes at once, leaving only the illtype1_int
                    // test.
                    strSql.Append(")");
                }
                // Finishes the not-exists: the disease match, the union with
                // t_cs_chronicdiseasereport and the closing parenthesis. It then opens the ICD
                // code list, whose first placeholder is filled right after the five values below.
                strSql.Append(@"
           and (a.infectioncontent_int = t.infectiondesease_int or
               a.infectionnode_int = t.infectiondesease_int)
          and t.hjalririaid_chr = ?
          and b.hjalririaid_chr = ?
        union
        select 2
  from t_cs_chronicdiseasereport c
 where c.patientid_chr = ?
   and c.hjalririaid_chr = ?
   and c.entity_vchr = t.infectiondesease_int
and t.hjalririaid_chr = c.hjalririaid_chr
and c.hjalririaid_chr = ?
   and c.status_int = 1)  
   and (t.icdcode_vchr = ?");
                // These five values follow the placeholders of the block just appended, in order:
                // hjalriria, hjalriria, patient, hjalriria, hjalriria.
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strPatientID);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                // The first ICD code fills the placeholder opened at the end of the text above,
                // and each further code adds an OR test. Codes {A, B, C} give (t.icdcode_vchr = ?
                // or t.icdcode_vchr = ? or t.icdcode_vchr = ?) with the three values in that
                // order.
                alValues.Add(p_strICDArr[0]);
                i = p_strICDArr.Length;
                for (int j = 1; j < i; j++)
                {
                    strSql.Append(@" or t.icdcode_vchr = ? ");
                    alValues.Add(p_strICDArr[j]);
                }
                strSql.Append(")");
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                i = alValues.Count;
                // The parameter count is taken from the list, so it matches the number of '?'
                // appended.
                s.CreateDatabaseParameter(i, out objDrpArr);
                for (int j = 0; j < i; j++)
                {
                    objDrpArr[j].Value = alValues[j];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                s = null;
                objDrpArr = null;
                // Each row becomes one value object, with no collapsing of repeated diseases. The
                // disease id falls back to 0 on DBNull.
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInfectionICD_VO[objData.Rows.Count];
                    clsInfectionICD_VO objTmp = null;
                    DataRow objRow = null;
                    for (int j = 0; j < p_objRecordArr.Length; j++)
                    {
                        objTmp = new clsInfectionICD_VO();
                        objRow = objData.Rows[j];
                        objTmp.m_lngInfectiondesease_int = objRow["infectiondesease_int"] != DBNull.Value ? Convert.ToInt64(objRow["infectiondesease_int"]) : 0;
                        objTmp.m_strICDCode_vchr = objRow["icdcode_vchr"].ToString();
                        objTmp.m_strICDName_vchr = objRow["icdname_vchr"].ToString();
                        objTmp.m_strDeseaseType_chr = objRow["diseasetype_chr"].ToString();
                        p_objRecordArr[j] = objTmp;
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
                p_strPatientID = null;
                p_strICDArr = null;
                p_lngSeqIDArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取疑似传染病数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientID"></param>
        /// <param name="p_lngTypeArr"></param>
        /// <param name="p_lngSeqIDArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDiseaseTypeAndICD(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientID
            , long[] p_lngTypeArr, long[] p_lngSeqIDArr
            , out clsInfectionICD_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // A patient id and at least one infection type are required. The seq id list is
            // optional.
            if (string.IsNullOrEmpty(p_strPatientID)
                || p_lngTypeArr == null
                || p_lngTypeArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                int i = 0;
                ArrayList alValues = new ArrayList();
                StringBuilder strSql = new StringBuilder(256);
                // Starts from dictionary entries that have an alias row in t_cs_infectalias,
                // taking the disease type from the alias and the ICD code and name from a left
                // join to the mapping table. A type is left out when the patient already has it on
                // file, tested as in the ICD-code overload but against the dictionary id.
                strSql.Append(@"select a.dictseqid_chr,
       t.icdcode_vchr,
       t.icdname_vchr,
       ta.diseasetype diseasetype_chr
  from t_cs_dict a
  inner join t_cs_infectalias ta on a.dictseqid_chr = ta.infectionid and a.hjalririaid_chr = ta.hjalririaid_chr
  left outer join t_cs_infectionicd t on a.dictseqid_chr =
                                         t.infectiondesease_int and a.hjalririaid_chr = t.hjalririaid_chr
 where a.status_int != 0
  and a.hjalririaid_chr = ?
and ta.hjalririaid_chr = ?
and t.hjalririaid_chr = ?
   and not exists
 (select 1
          from t_cs_infectionreport b
         inner join t_cs_infectioncon c on c.bacseqid_int = b.seqid_int and b.hjalririaid_chr = c.hjalririaid_chr
                                       and b.status_int != 0
         where b.patientid_chr = ?
          and b.hjalririaid_chr = ?
          and c.hjalririaid_chr = ?
           and (b.illtype1_int != 1");
                // The first three hjalriria ids belong to a, ta and t in the outer query. The
                // patient id and two hjalriria ids belong to the not-exists subquery.
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strPatientID);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                // Seq ids extend the illtype1_int group exactly as in the ICD-code overload, using
                // the report alias b.
                if (p_lngSeqIDArr != null && p_lngSeqIDArr.Length != 0)
                {
                    i = p_lngSeqIDArr.Length - 1;
                    for (int j = 0; j < i; j++)
                    {
                        strSql.Append(" or b.infectioncontent_int = ? or b.infectionnode_int = ?");
                        alValues.Add(p_lngSeqIDArr[j]);
                        alValues.Add(p_lngSeqIDArr[j]);
                    }
                    strSql.Append(" or b.infectioncontent_int = ? or b.infectionnode_int = ?)");
                    alValues.Add(p_lngSeqIDArr[i]);
                    alValues.Add(p_lngSeqIDArr[i]);
                }
                else
                {
                    strSql.Append(")");
                }
                // Closes the not-exists with its chronic-report union and opens the list of wanted
                // dictionary ids. The patient and hjalriria values for that union follow, then the
                // first type id.
                strSql.Append(@"
    and (b.infectioncontent_int = a.dictseqid_chr or
               b.infectionnode_int = a.dictseqid_chr)
        union
        select 2
  from t_cs_chronicdiseasereport d
 where d.patientid_chr = ?
   and d.hjalririaid_chr = ?
   and d.entity_vchr = a.dictseqid_chr
   and d.status_int = 1)   
   and (a.dictseqid_chr = ?");
                alValues.Add(p_strPatientID);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_lngTypeArr[0]);
                i = p_lngTypeArr.Length;
                // Each further type adds an OR test, so types {5, 8} give (a.dictseqid_chr = ? or
                // a.dictseqid_chr = ?).
                for (int j = 1; j < i; j++)
                {
                    strSql.Append(@" or a.dictseqid_chr = ?");
                    alValues.Add(p_lngTypeArr[j]);
                }
                strSql.Append(")");
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                i = alValues.Count;
                s.CreateDatabaseParameter(i, out objDrpArr);
                for (int j = 0; j < i; j++)
                {
                    objDrpArr[j].Value = alValues[j];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                objDrpArr = null;
                s = null;
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    // A dictionary id that maps to several ICD codes yields several rows. A new
                    // value object is made only when the id differs from the previous row's id, so
                    // consecutive rows for one id collapse into the first and keep that row's ICD
                    // code. Ids of 0 or DBNull are skipped. Ids 5, 5, 8 give two objects.
                    List<clsInfectionICD_VO> infectionList = new List<clsInfectionICD_VO>();
                    clsInfectionICD_VO objTmp = null;
                    DataRow objRow = null;
                    long lngCODICId = 0;
                    long lngDictSeqid = 0;
                    for (int j = 0; j < objData.Rows.Count; j++)
                    {
                        objRow = objData.Rows[j];
                        lngDictSeqid = objRow["dictseqid_chr"] != DBNull.Value ? Convert.ToInt64(objRow["dictseqid_chr"]) : 0;
                        if (lngDictSeqid != lngCODICId && lngDictSeqid > 0)
                        {
                            lngCODICId = lngDictSeqid;
                            objTmp = new clsInfectionICD_VO();
                            objTmp.m_lngInfectiondesease_int = lngDictSeqid;
                            objTmp.m_strICDCode_vchr = objRow["icdcode_vchr"].ToString();
                            objTmp.m_strICDName_vchr = objRow["icdname_vchr"].ToString();
                            objTmp.m_strDeseaseType_chr = objRow["diseasetype_chr"].ToString();
                            infectionList.Add(objTmp);
                        }
                    }
                    p_objRecordArr = infectionList.ToArray();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strPatientID = null;
                p_lngTypeArr = null;
                p_lngSeqIDArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取所有传染病数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngTypeArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllDiseaseTypeAndICD(
            System.Security.Principal.IPrincipal p_objPrincipal
            , long[] p_lngTypeArr
            , out clsInfectionICD_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty type list returns 0 with a null array.
            if (p_lngTypeArr == null
                || p_lngTypeArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                StringBuilder strSql = new StringBuilder(256);
                // Makes the same selection as the patient-specific overload, without the
                // already-on-file test. Rows are ordered by dictionary id so that all rows of one
                // id are adjacent for the collapsing loop below.
                strSql.Append(@"select a.dictseqid_chr,
       t.icdcode_vchr,
       t.icdname_vchr,
       ta.diseasetype diseasetype_chr
  from t_cs_dict a
 inner join t_cs_infectalias ta on a.dictseqid_chr = ta.infectionid and a.hjalririaid_chr = ta.hjalririaid_chr
  left outer join t_cs_infectionicd t on a.dictseqid_chr =
                                         t.infectiondesease_int and t.hjalririaid_chr = a.hjalririaid_chr
 where a.status_int != 0
and a.hjalririaid_chr = ?
and ta.hjalririaid_chr = ?
and t.hjalririaid_chr = ?
   and (a.dictseqid_chr = ? ");
                // The first type's placeholder is already in the text. Each further type adds one
                // OR test.
                for (int i = 1; i < p_lngTypeArr.Length; i++)
                {
                    strSql.Append(@" or a.dictseqid_chr = ? ");
                }
                strSql.Append(")");
                strSql.Append(Environment.NewLine);
                strSql.Append("  order by a.dictseqid_chr");
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // Three hjalriria ids come before the type ids. Four types need seven parameters,
                // and type i goes to index i + 3.
                s.CreateDatabaseParameter(p_lngTypeArr.Length + 3, out objDrpArr);
                objDrpArr[0].Value = p_strHjalririaid;
                objDrpArr[1].Value = p_strHjalririaid;
                objDrpArr[2].Value = p_strHjalririaid;
                for (int i = 0; i < p_lngTypeArr.Length; i++)
                {
                    objDrpArr[i + 3].Value = p_lngTypeArr[i];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                objDrpArr = null;
                s = null;
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    List<clsInfectionICD_VO> infectionList = new List<clsInfectionICD_VO>();
                    clsInfectionICD_VO objTmp = null;
                    DataRow objRow = null;
                    long lngCODICId = 0;
                    long lngDictSeqid = 0;
                    // Collapses adjacent rows of the same id as in the overload above. The order
                    // by makes rows of one id adjacent here, so each type appears at most once.
                    for (int i = 0; i < objData.Rows.Count; i++)
                    {
                        objRow = objData.Rows[i];
                        lngDictSeqid = objRow["dictseqid_chr"] != DBNull.Value ? Convert.ToInt64(objRow["dictseqid_chr"]) : 0;
                        if (lngDictSeqid != lngCODICId && lngDictSeqid > 0)
                        {
                            lngCODICId = lngDictSeqid;
                            objTmp = new clsInfectionICD_VO();
                            objTmp.m_lngInfectiondesease_int = lngDictSeqid;
                            objTmp.m_strICDCode_vchr = objRow["icdcode_vchr"].ToString();
                            objTmp.m_strICDName_vchr = objRow["icdname_vchr"].ToString();
                            objTmp.m_strDeseaseType_chr = objRow["diseasetype_chr"].ToString();
                            infectionList.Add(objTmp);
                        }
                    }
                    p_objRecordArr = infectionList.ToArray();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_lngTypeArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取已经报传染病的信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionIdArr"></param>
        /// <param name="p_dtReportDateArr"></param>
        /// <param name="p_strReportDoctorArr"></param>
        /// <param name="p_strHjalririaid"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetHadReportedInfection(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientId
            , long[] p_lngInfectionIdArr
            , out DateTime[] p_dtReportDateArr
            , out string[] p_strReportDoctorArr, string p_strHjalririaid)
        {
            p_dtReportDateArr = null;
            p_strReportDoctorArr = null;
            long lngRes = 0;
            // A patient id and at least one infection id are required.
            if (string.IsNullOrEmpty(p_strPatientId)
                || p_lngInfectionIdArr == null
                || p_lngInfectionIdArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                ArrayList alValues = new ArrayList();
                StringBuilder strSql = new StringBuilder(256);
                // Reads the record date, returned under the name reportdate, and the doctor's name
                // for every report of the patient whose content or node matches one of the ids. No
                // status test and no t_cs_infectioncon join are applied here.
                strSql.Append(@"select t.recorddate_dat as reportdate, a.lastname_vchr as reportdoctor
  from t_cs_infectionreport t
  left outer join t_bse_employee a on a.empid_chr = t.reportdoctor_chr and t.hjalririaid_chr = a.hjalririaid_chr
 where t.patientid_chr = ?
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?");
                alValues.Add(p_strPatientId);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                // The first id opens the group with "and (", later ids join with "or", and each
                // contributes a content test and a node test. Ids {4, 6} bind the values 4, 4, 6,
                // 6 after the three leading values.
                int arrLength = p_lngInfectionIdArr.Length;
                for (int i = 0; i < arrLength; i++)
                {
                    if (i == 0)
                    {
                        strSql.Append(" and (");
                    }
                    else
                    {
                        strSql.Append(" or ");
                    }
                    strSql.Append(@" t.infectioncontent_int = ? or t.infectionnode_int = ? ");
                    alValues.Add(p_lngInfectionIdArr[i]);
                    alValues.Add(p_lngInfectionIdArr[i]);
                }
                // Closes the group; the guard above ensures it was opened.
                strSql.Append(")");
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                int alCount = alValues.Count;
                s.CreateDatabaseParameter(alCount, out objDrpArr);
                for (int i = 0; i < alCount; i++)
                {
                    objDrpArr[i].Value = alValues[i];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                s = null;
                objDrpArr = null;
                alValues = null;
                // When no rows come back, the code is returned with both arrays still null.
                if (lngRes <= 0 || objData == null || objData.Rows.Count == 0)
                {
                    return lngRes;
                }
                int iRowCount = objData.Rows.Count;
                // Both arrays are as long as the larger of the id count and the row count, and
                // rows fill them from index 0 in query order. Three ids and one matching row give
                // length 3, with indexes 1 and 2 left at DateTime.MinValue and null. Entries
                // follow row order, not the order of the ids.
                p_dtReportDateArr = new DateTime[Math.Max(arrLength, iRowCount)];
                p_strReportDoctorArr = new string[Math.Max(arrLength, iRowCount)];
                object objTime = null;
                for (int i = 0; i < iRowCount; i++)
                {
                    DataRow objRow = objData.Rows[i];
                    objTime = objRow["reportdate"];
                    p_dtReportDateArr[i] = objTime == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(objTime);
                    objTime = objRow["reportdoctor"];
                    p_strReportDoctorArr[i] = objTime.ToString();
                }
                objData = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strPatientId = null;
                p_lngInfectionIdArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询医生未订正的,报传染病超过15天的记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strDocId"></param>
        /// <param name="p_lngNotSeqIDArr"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngChearchDoubtRecord(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strDocId, long[] p_lngNotSeqIDArr
            , out long[] p_lngSeqIdArr, string p_strHjalririaid)
        {
            p_lngSeqIdArr = null;
            long lngRes = 0;
            // An empty doctor id returns 0 with a null array.
            if (string.IsNullOrEmpty(p_strDocId))
            {
                return lngRes;
            }
            try
            {
                StringBuilder strSql = new StringBuilder(128);
                ArrayList alValues = new ArrayList();
                // Selects seq ids of reports with a non-zero status and a t_cs_infectioncon link
                // through bacseqid_int. The conditions appended below narrow them to one doctor's
                // old, uncorrected reports.
                strSql.Append(@"select t.seqid_int
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int and a.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int != 0
and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
");
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                // Each excluded id adds its own AND group requiring both content and node to
                // differ from it, so a report whose content or node equals any excluded id is left
                // out. Ids {3, 5} add two groups and the values 3, 3, 5, 5.
                if (p_lngNotSeqIDArr != null && p_lngNotSeqIDArr.Length != 0)
                {
                    for (int i = 0; i < p_lngNotSeqIDArr.Length; i++)
                    {
                        strSql.Append(@"
   and (t.infectioncontent_int != ? and t.infectionnode_int != ?)");
                        alValues.Add(p_lngNotSeqIDArr[i]);
                        alValues.Add(p_lngNotSeqIDArr[i]);
                    }
                }
                // Keeps only reports with illtype1_int 1, no correction link and no correction
                // date, made by this doctor and reported before the cutoff.
                strSql.Append(@"
   and t.illtype1_int = 1
   and t.correctreportid_int is null
   and t.correctdate_dat is null
   and t.reportdoctor_chr = ?
   and t.reportdate_dat < ?");
                alValues.Add(p_strDocId);
                // The cutoff is the moment of the call minus 15 days, time of day included. Called
                // at 10:00, a report from 15 days earlier at 09:00 is included, and one at 11:00
                // is not.
                alValues.Add(DateTime.Now.AddDays(-15));
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                s.CreateDatabaseParameter(alValues.Count, out objDrpArr);
                for (int i = 0; i < alValues.Count; i++)
                {
                    // The cutoff is the only DateTime value, so it alone is marked
                    // DbType.DateTime.
                    if (alValues[i].GetType().Name == "DateTime")
                    {
                        objDrpArr[i].DbType = DbType.DateTime;
                    }
                    objDrpArr[i].Value = alValues[i];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                s = null;
                objDrpArr = null;
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_lngSeqIdArr = new long[objData.Rows.Count];
                    for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                    {
                        // Column 0 is seqid_int; DBNull becomes 0.
                        p_lngSeqIdArr[i] = objData.Rows[i][0] != DBNull.Value ? Convert.ToInt64(objData.Rows[i][0]) : 0;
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
                p_strDocId = null;
                p_lngNotSeqIDArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 根据主键id查询需要订正的记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngSeqIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDoubtRecordByArr(
            System.Security.Principal.IPrincipal p_objPrincipal
            , long[] p_lngSeqIdArr
            , out clsInfectionRecord_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // A null or empty key list returns 0 with a null array.
            if (p_lngSeqIdArr == null
                || p_lngSeqIdArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                // Reads full reports by key, limited to non-zero status and a t_cs_infectioncon
                // link. Unlike m_lngGetInfectionRecord, the coded values come from the report row
                // itself, and the names come from employee join a and dictionary joins b to f.
                string strSql = @"select t.seqid_int,
       t.recorddate_dat,
       t.reportcode_chr,
       t.reporttype_int,
       t.patientname_vchr,
       t.patientparentname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.patientlinkphone_vchr,
       t.patientbeyond_int,
       t.patientaddressprovice_vchr,
       t.patientcareer_int,
       t.illtype1_int,
       t.illtype2_int,
       t.illdate_dat,
       t.examinedate_dat,
       t.diedate_dat,
       t.infectiontype_int,
       t.illname_vchr,
       t.backcard_vchr,
       t.repordorganize_vchr,
       t.hosptiallinkphone_vchar,
       t.reportdoctor_chr,
       t.reportdate_dat,
       t.remark_vchr,
       t.status_int,
       t.infectioncontent_int,
       t.patientid_chr,
       t.reporthaschecked_int,
       t.patientsex_int,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.patientaddressroad_vchr,
       t.infectionnode_int,
       t.deseaseicd_vchr,
       t.opfurtherdiag_int,
       a.lastname_vchr,
       b.dictname_vchr patientsex,
       c.dictname_vchr infectionname,
       d.dictname_vchr infectiontype,
       e.dictname_vchr infectionnode,
       f.dictname_vchr patientcareer
  from t_cs_infectionreport t
 inner join t_cs_infectioncon t1 on t1.bacseqid_int = t.seqid_int and t1.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee a on a.empid_chr = t.reportdoctor_chr and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on b.dictseqid_chr = t.patientsex_int and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on c.dictseqid_chr = t.infectioncontent_int and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict d on d.dictseqid_chr = t.infectiontype_int and d.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict e on e.dictseqid_chr = t.infectionnode_int and e.hjalririaid_chr = t.hjalririaid_chr
    left outer join t_cs_dict f on f.dictseqid_chr = t.patientcareer_int and f.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int != 0
 and t.hjalririaid_chr = ?
and t1.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
and d.hjalririaid_chr = ?
and e.hjalririaid_chr = ?
and f.hjalririaid_chr = ?
   and (t.seqid_int = ?";
                // The first key's placeholder ends the fixed text. Each further key adds an OR
                // test, and the group is closed right after the loop.
                for (int i = 1; i < p_lngSeqIdArr.Length; i++)
                {
                    strSql += " or t.seqid_int = ? ";
                }
                strSql += ")";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // Eight hjalriria ids come before the seq ids. Three ids need eleven parameters,
                // and id i goes to index i + 8.
                s.CreateDatabaseParameter(p_lngSeqIdArr.Length + 8, out objDrpArr);
                objDrpArr[0].Value = p_strHjalririaid;
                objDrpArr[1].Value = p_strHjalririaid;
                objDrpArr[2].Value = p_strHjalririaid;
                objDrpArr[3].Value = p_strHjalririaid;
                objDrpArr[4].Value = p_strHjalririaid;
                objDrpArr[5].Value = p_strHjalririaid;
                objDrpArr[6].Value = p_strHjalririaid;
                objDrpArr[7].Value = p_strHjalririaid;
                for (int i = 0; i < p_lngSeqIdArr.Length; i++)
                {
                    objDrpArr[i + 8].Value = p_lngSeqIdArr[i];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                // No order by is given, so the result order need not match the key order. A key
                // without a matching report is absent from the result.
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_objRecordArr = new clsInfectionRecord_VO[objData.Rows.Count];
                    clsInfectionRecord_VO objTmp = null;
                    DataRow dataRow = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        dataRow = objData.Rows[i];
                        objTmp = new clsInfectionRecord_VO();
                        objTmp.m_lngSeqId_int = dataRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(dataRow["seqid_int"]) : 0;
                        objTmp.m_strRecordDate_dat = dataRow["recorddate_dat"].ToString();
                        objTmp.m_strReportCode_chr = dataRow["reportcode_chr"].ToString();
                        objTmp.m_intReportType_int = dataRow["reporttype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporttype_int"]) : 0;
                        objTmp.m_strPatientName_vchr = dataRow["patientname_vchr"].ToString();
                        objTmp.m_strPatientParentName_vchr = dataRow["patientparentname_vchr"].ToString();
                        objTmp.m_strIdCard_vchr = dataRow["idcard_vchr"].ToString();
                        objTmp.m_dtmBirthday_dat = dataRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["birthdate_dat"]) : DateTime.MinValue;
                        objTmp.m_strWorkPlace_vchr = dataRow["workplace_vchr"].ToString();
                        objTmp.m_strPatientLinkPhone_vchr = dataRow["patientlinkphone_vchr"].ToString();
                        objTmp.m_intPatientBeyond_int = dataRow["patientbeyond_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientbeyond_int"]) : 0;
                        objTmp.m_strPatientAddressProvice_vchr = dataRow["patientaddressprovice_vchr"].ToString();
                        objTmp.m_intPatientCareer_int = dataRow["patientcareer_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientcareer_int"]) : 0;
                        objTmp.m_strPatientCareer = dataRow["patientcareer"].ToString();
                        objTmp.m_intIllType1_int = dataRow["illtype1_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype1_int"]) : 0;
                        objTmp.m_intIllType2_int = dataRow["illtype2_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype2_int"]) : 0;
                        objTmp.m_dtmIllDate_dat = dataRow["illdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["illdate_dat"]) : DateTime.MinValue;
                        objTmp.m_dtmExamineDate_dat = dataRow["examinedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["examinedate_dat"]) : DateTime.MinValue;
                        objTmp.m_dtmDieDate_dat = dataRow["diedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["diedate_dat"]) : DateTime.MinValue;
                        objTmp.m_intInfectionType_int = dataRow["infectiontype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectiontype_int"]) : 0;
                        // The type name comes from dictionary join d, and the content name comes
                        // from c, selected as infectionname.
                        objTmp.m_strInfectionType = dataRow["infectiontype"].ToString();
                        objTmp.m_strIllName_vchr = dataRow["illname_vchr"].ToString();
                        objTmp.m_strBackCard_vchr = dataRow["backcard_vchr"].ToString();
                        objTmp.m_strRepordOrganize_vchr = dataRow["repordorganize_vchr"].ToString();
                        objTmp.m_strHosptialLinkPhone_vchar = dataRow["hosptiallinkphone_vchar"].ToString();
                        objTmp.m_strReportDoctor_chr = dataRow["reportdoctor_chr"].ToString();
                        objTmp.m_strReportDoctorName = dataRow["lastname_vchr"].ToString();
                        objTmp.m_dtmReportdate_dat = dataRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["reportdate_dat"]) : DateTime.MinValue;
                        objTmp.m_strReMark_vchr = dataRow["remark_vchr"].ToString();
                        objTmp.m_intStatus_int = dataRow["status_int"] != DBNull.Value ? Convert.ToInt32(dataRow["status_int"]) : 0;
                        objTmp.m_intInfectioncontent_int = dataRow["infectioncontent_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectioncontent_int"]) : 0;
                        objTmp.m_strInfectioncontent = dataRow["infectionname"].ToString();
                        objTmp.m_intInfectionNode_int = dataRow["infectionnode_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectionnode_int"]) : 0;
                        objTmp.m_strInfectionNode = dataRow["infectionnode"].ToString();
                        objTmp.m_strPatientID_chr = dataRow["patientid_chr"].ToString();
                        objTmp.m_intReportHasChecked_int = dataRow["reporthaschecked_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporthaschecked_int"]) : 0;
                        objTmp.m_intPatientSex_int = dataRow["patientsex_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientsex_int"]) : 0;
                        objTmp.m_strPatientSex = dataRow["patientsex"].ToString();
                        objTmp.m_strPatientAddressCity_vchr = dataRow["patientaddresscity_vchr"].ToString();
                        objTmp.m_strPatientAddressCounty_vchr = dataRow["patientaddresscounty_vchr"].ToString();
                        objTmp.m_strPatientAddressTown_vchr = dataRow["patientaddresstown_vchr"].ToString();
                        objTmp.m_strPatientAddressVillage_vchr = dataRow["patientaddressvillage_vchr"].ToString();
                        objTmp.m_strPatientAddressRoad_vchr = dataRow["patientaddressroad_vchr"].ToString();
                        objTmp.m_intInfectionNode_int = dataRow["infectionnode_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectionnode_int"]) : 0;
                        objTmp.m_strInfectionICD = dataRow["deseaseicd_vchr"].ToString();
                        p_objRecordArr[i] = objTmp;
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
                p_lngSeqIdArr = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 获取疑似传染病数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionType"></param>
        /// <param name="p_objRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetDoubtRecord(System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientId
            , long p_lngInfectionType
            , out clsInfectionRecord_VO p_objRecord, string p_strHjalririaid)
        {
            p_objRecord = null;
            long lngRes = 0;
            // A patient id and a positive infection type are required.
            if (string.IsNullOrEmpty(p_strPatientId)
                || p_lngInfectionType <= 0)
            {
                return lngRes;
            }
            p_objPrincipal = null;
            try
            {
                // Finds a report of the patient with non-zero status and a t_cs_infectioncon link
                // whose content or node equals the given type. It uses the same joins and columns
                // as m_lngGetDoubtRecordByArr.
                string strSql = @"select t.seqid_int,
       t.recorddate_dat,
       t.reportcode_chr,
       t.reporttype_int,
       t.patientname_vchr,
       t.patientparentname_vchr,
       t.idcard_vchr,
       t.birthdate_dat,
       t.workplace_vchr,
       t.patientlinkphone_vchr,
       t.patientbeyond_int,
       t.patientaddressprovice_vchr,
       t.patientcareer_int,
       t.illtype1_int,
       t.illtype2_int,
       t.illdate_dat,
       t.examinedate_dat,
       t.diedate_dat,
       t.infectiontype_int,
       t.illname_vchr,
       t.backcard_vchr,
       t.repordorganize_vchr,
       t.hosptiallinkphone_vchar,
       t.reportdoctor_chr,
       t.reportdate_dat,
       t.remark_vchr,
       t.status_int,
       t.infectioncontent_int,
       t.patientid_chr,
       t.reporthaschecked_int,
       t.patientsex_int,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.patientaddressroad_vchr,
       t.infectionnode_int,
       t.deseaseicd_vchr,
       t.opfurtherdiag_int,
       a.lastname_vchr,
       b.dictname_vchr patientsex,
       c.dictname_vchr infectionname,
       d.dictname_vchr infectiontype,
       e.dictname_vchr infectionnode,
       f.dictname_vchr patientcareer
  from t_cs_infectionreport t
 inner join t_cs_infectioncon t1 on t1.bacseqid_int = t.seqid_int and t1.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee a on a.empid_chr = t.reportdoctor_chr and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on b.dictseqid_chr = t.patientsex_int and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on c.dictseqid_chr = t.infectioncontent_int and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict d on d.dictseqid_chr = t.infectiontype_int and d.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict e on e.dictseqid_chr = t.infectionnode_int and e.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict f on f.dictseqid_chr = t.patientcareer_int and f.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int != 0
  
   and t.patientid_chr = ?
   and (infectioncontent_int = ? 
    or t.infectionnode_int = ?)
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
   and b.hjalririaid_chr = ?
   and c.hjalririaid_chr = ?
and d.hjalririaid_chr = ?
and e.hjalririaid_chr = ?
and f.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // Ten parameters in placeholder order: patient, the type twice (content and node),
                // then seven hjalriria ids.
                s.CreateDatabaseParameter(10, out objDrpArr);
                objDrpArr[0].Value = p_strPatientId;
                objDrpArr[1].Value = p_lngInfectionType;
                objDrpArr[2].Value = p_lngInfectionType;
                objDrpArr[3].Value = p_strHjalririaid;
                objDrpArr[4].Value = p_strHjalririaid;
                objDrpArr[5].Value = p_strHjalririaid;
                objDrpArr[6].Value = p_strHjalririaid;
                objDrpArr[7].Value = p_strHjalririaid;
                objDrpArr[8].Value = p_strHjalririaid;
                objDrpArr[9].Value = p_strHjalririaid;
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                objDrpArr = null;
                strSql = null;
                // Only the first row is used. With no order by, the database decides which report
                // that is when several match.
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    clsInfectionRecord_VO objTmp = new clsInfectionRecord_VO();
                    DataRow dataRow = objData.Rows[0];
                    objTmp.m_lngSeqId_int = dataRow["seqid_int"] != DBNull.Value ? Convert.ToInt32(dataRow["seqid_int"]) : 0;
                    objTmp.m_strRecordDate_dat = dataRow["recorddate_dat"].ToString();
                    objTmp.m_strReportCode_chr = dataRow["reportcode_chr"].ToString();
                    objTmp.m_intReportType_int = dataRow["reporttype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporttype_int"]) : 0;
                    objTmp.m_strPatientName_vchr = dataRow["patientname_vchr"].ToString();
                    objTmp.m_strPatientParentName_vchr = dataRow["patientparentname_vchr"].ToString();
                    objTmp.m_strIdCard_vchr = dataRow["idcard_vchr"].ToString();
                    objTmp.m_dtmBirthday_dat = dataRow["birthdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["birthdate_dat"]) : DateTime.MinValue;
                    objTmp.m_strWorkPlace_vchr = dataRow["workplace_vchr"].ToString();
                    objTmp.m_strPatientLinkPhone_vchr = dataRow["patientlinkphone_vchr"].ToString();
                    objTmp.m_intPatientBeyond_int = dataRow["patientbeyond_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientbeyond_int"]) : 0;
                    objTmp.m_strPatientAddressProvice_vchr = dataRow["patientaddressprovice_vchr"].ToString();
                    objTmp.m_intPatientCareer_int = dataRow["patientcareer_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientcareer_int"]) : 0;
                    objTmp.m_strPatientCareer = dataRow["patientcareer"].ToString();
                    objTmp.m_intIllType1_int = dataRow["illtype1_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype1_int"]) : 0;
                    objTmp.m_intIllType2_int = dataRow["illtype2_int"] != DBNull.Value ? Convert.ToInt32(dataRow["illtype2_int"]) : 0;
                    objTmp.m_dtmIllDate_dat = dataRow["illdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["illdate_dat"]) : DateTime.MinValue;
                    objTmp.m_dtmExamineDate_dat = dataRow["examinedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["examinedate_dat"]) : DateTime.MinValue;
                    objTmp.m_dtmDieDate_dat = dataRow["diedate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["diedate_dat"]) : DateTime.MinValue;
                    objTmp.m_intInfectionType_int = dataRow["infectiontype_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectiontype_int"]) : 0;
                    objTmp.m_strInfectionType = dataRow["infectiontype"].ToString();
                    objTmp.m_strIllName_vchr = dataRow["illname_vchr"].ToString();
                    objTmp.m_strBackCard_vchr = dataRow["backcard_vchr"].ToString();
                    objTmp.m_strRepordOrganize_vchr = dataRow["repordorganize_vchr"].ToString();
                    objTmp.m_strHosptialLinkPhone_vchar = dataRow["hosptiallinkphone_vchar"].ToString();
                    objTmp.m_strReportDoctor_chr = dataRow["reportdoctor_chr"].ToString();
                    objTmp.m_strReportDoctorName = dataRow["lastname_vchr"].ToString();
                    objTmp.m_dtmReportdate_dat = dataRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["reportdate_dat"]) : DateTime.MinValue;
                    objTmp.m_strReMark_vchr = dataRow["remark_vchr"].ToString();
                    objTmp.m_intStatus_int = dataRow["status_int"] != DBNull.Value ? Convert.ToInt32(dataRow["status_int"]) : 0;
                    objTmp.m_intInfectioncontent_int = dataRow["infectioncontent_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectioncontent_int"]) : 0;
                    objTmp.m_strInfectioncontent = dataRow["infectionname"].ToString();
                    objTmp.m_intInfectionNode_int = dataRow["infectionnode_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectionnode_int"]) : 0;
                    objTmp.m_strInfectionNode = dataRow["infectionnode"].ToString();
                    objTmp.m_strPatientID_chr = dataRow["patientid_chr"].ToString();
                    objTmp.m_intReportHasChecked_int = dataRow["reporthaschecked_int"] != DBNull.Value ? Convert.ToInt32(dataRow["reporthaschecked_int"]) : 0;
                    objTmp.m_intPatientSex_int = dataRow["patientsex_int"] != DBNull.Value ? Convert.ToInt32(dataRow["patientsex_int"]) : 0;
                    objTmp.m_strPatientSex = dataRow["patientsex"].ToString();
                    objTmp.m_strPatientAddressCity_vchr = dataRow["patientaddresscity_vchr"].ToString();
                    objTmp.m_strPatientAddressCounty_vchr = dataRow["patientaddresscounty_vchr"].ToString();
                    objTmp.m_strPatientAddressTown_vchr = dataRow["patientaddresstown_vchr"].ToString();
                    objTmp.m_strPatientAddressVillage_vchr = dataRow["patientaddressvillage_vchr"].ToString();
                    objTmp.m_strPatientAddressRoad_vchr = dataRow["patientaddressroad_vchr"].ToString();
                    objTmp.m_intInfectionNode_int = dataRow["infectionnode_int"] != DBNull.Value ? Convert.ToInt32(dataRow["infectionnode_int"]) : 0;
                    objTmp.m_strInfectionICD = dataRow["deseaseicd_vchr"].ToString();
                    p_objRecord = objTmp;
                    objTmp = null;
                    dataRow = null;
                }
                objData = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strPatientId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 根据医生编码获取传染病信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strEmployeeId"></param>
        /// <param name="p_intStatus">记录类型</param>
        /// <param name="p_dtbResult"></param>
        /// <returns></returns>
        public long m_lngGetInfectionRecordsByEmployeeId(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strEmployeeId
            , int p_intStatus
            , out DataTable p_dtbResult, string p_strHjalririaid)
        {
            long lngRes = 0;
            p_dtbResult = null;
            string strSQL02;
            // An empty employee id drops the doctor filter, so all reports of the given status in
            // the hjalriria are returned.
            if (string.IsNullOrEmpty(p_strEmployeeId))
            {
                strSQL02 = string.Empty;
            }
            else
            {
                strSQL02 = " and t.reportdoctor_chr = ?";
            }
            try
            {
                // Lists reports of one status for the hjalriria that have a t_cs_infectioncon link
                // through preseqid_int. It adds dictionary ids and names for sex, career, content
                // and node, the doctor's id and name, and card and inpatient numbers, newest key
                // first.
                string strSql = @"select t.seqid_int,
       t.recorddate_dat,
       t.patientid_chr,
       t.patientname_vchr,
       t.birthdate_dat,
       t.illdate_dat,
       t.examinedate_dat,
       t.patientaddressprovice_vchr,
       t.illtype1_int,
       t.patientaddresscity_vchr,
       t.patientaddresscounty_vchr,
       t.patientaddresstown_vchr,
       t.patientaddressvillage_vchr,
       t.status_int,
       t.opfurtherdiag_int,
       a.dictseqid_chr sexid,
       a.dictname_vchr sexname,
       b.dictseqid_chr careerid,
       b.dictname_vchr career,
       c.dictseqid_chr infectioncontentid,
       c.dictname_vchr infectioncontentname,
       d.dictseqid_chr infectionnodeid,
       d.dictname_vchr infectionnodename,
       e.empid_chr reportdoctorid,
       e.lastname_vchr reportdoctorname,
       f.patientcardid_chr,
       g.inpatientid_chr
  from t_cs_infectionreport t
 inner join t_cs_infectioncon t1 on t.seqid_int = t1.preseqid_int and t.hjalririaid_chr = t1.hjalririaid_chr
  left outer join t_cs_dict a on a.dictseqid_chr = t.patientsex_int and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on b.dictseqid_chr = t.patientcareer_int and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on c.dictseqid_chr = t.infectioncontent_int and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict d on d.dictseqid_chr = t.infectionnode_int and d.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee e on e.empid_chr = t.reportdoctor_chr and e.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_patientcard f on (f.patientid_chr = t.patientid_chr and
                                         f.status_int = 1 and t.hjalririaid_chr = f.hjalririaid_chr)
  left outer join t_bse_patient g on (g.patientid_chr = t.patientid_chr and
                                     (g.status_int = 1 or g.status_int = -1)
and g.hjalririaid_chr = t.hjalririaid_chr)
 where t.status_int = ? 
and t.hjalririaid_chr = ?
and t1.hjalririaid_chr = ?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
and d.hjalririaid_chr = ?
and e.hjalririaid_chr = ?
and f.hjalririaid_chr = ?
and g.hjalririaid_chr = ?
 {0}
 order by t.seqid_int desc";
                // string.Format fills {0} with the optional doctor filter, so the SQL must contain
                // no other braces. The filter sits after all hjalriria conditions, so the doctor id
                // is always the last parameter.
                strSql = string.Format(strSql, strSQL02);
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // Both branches bind the status and nine hjalriria ids at indexes 0 to 9. Only
                // with a doctor filter is an eleventh parameter added for the doctor id.
                if (string.IsNullOrEmpty(p_strEmployeeId))
                {
                    s.CreateDatabaseParameter(10, out objDrpArr);
                    objDrpArr[0].Value = p_intStatus;
                    objDrpArr[1].Value = p_strHjalririaid;
                    objDrpArr[2].Value = p_strHjalririaid;
                    objDrpArr[3].Value = p_strHjalririaid;
                    objDrpArr[4].Value = p_strHjalririaid;
                    objDrpArr[5].Value = p_strHjalririaid;
                    objDrpArr[6].Value = p_strHjalririaid;
                    objDrpArr[7].Value = p_strHjalririaid;
                    objDrpArr[8].Value = p_strHjalririaid;
                    objDrpArr[9].Value = p_strHjalririaid;
                }
                else
                {
                    s.CreateDatabaseParameter(11, out objDrpArr);
                    objDrpArr[0].Value = p_intStatus;
                    objDrpArr[1].Value = p_strHjalririaid;
                    objDrpArr[2].Value = p_strHjalririaid;
                    objDrpArr[3].Value = p_strHjalririaid;
                    objDrpArr[4].Value = p_strHjalririaid;
                    objDrpArr[5].Value = p_strHjalririaid;
                    objDrpArr[6].Value = p_strHjalririaid;
                    objDrpArr[7].Value = p_strHjalririaid;
                    objDrpArr[8].Value = p_strHjalririaid;
                    objDrpArr[9].Value = p_strHjalririaid;
                    objDrpArr[10].Value = p_strEmployeeId;
                }
                // The table goes to the caller unmapped, with the column aliases of the select.
                lngRes = s.lngGetDataTableWithParameters(strSql, out p_dtbResult, objDrpArr);
                s = null;
                objDrpArr = null;
                strSql = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_strEmployeeId = null;
                p_objPrincipal = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Counts two kinds of pending entries for one doctor into a two-slot array. Index 0 counts
        /// active status-1 entries of t_cs_notinfectionrecord with no matching report. Index 1
        /// counts status-2 entries with no matching chronic-disease report.
        /// </summary>
        public long m_lngQueryHasUnReportRecord(
            System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strEmpID, out int[] p_intRecordCountArr, string p_strHjalririaid)
        {
            p_intRecordCountArr = null;
            long lngRes = 0;
            // An empty doctor id returns 0 with a null array.
            if (string.IsNullOrEmpty(p_strEmpID))
            {
                return lngRes;
            }
            try
            {
                // Each branch is a count with no group by, so each always yields exactly one row,
                // tagged 1 or 2 in the deseasetype column. union all keeps both rows. The first
                // branch uses the same not-on-file test as m_lngGetUnReportInfection; the second
                // looks for a chronic report of the same patient and infection.
                string strSql = @"select count(t.seqid_int) recordcount, 1 deseasetype
  from t_cs_notinfectionrecord t
 inner join t_bse_patient b on b.patientid_chr = t.patientid_chr and b.hjalririaid_chr = t.hjalririaid_chr
 where t.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
and not exists
 (select 1
          from t_cs_infectionreport t1
         inner join t_cs_infectioncon t2 on t2.bacseqid_int = t1.seqid_int and t2.hjalririaid_chr = t1.hjalririaid_chr
                                        and t1.status_int != 0
         where t1.patientid_chr = t.patientid_chr
           and (t1.infectioncontent_int = t.infectionid_int or
               t1.infectionnode_int = t.infectionid_int)
           and t1.hjalririaid_chr = ?)
   and t.status_int = 1
   and t.hjalririaid_chr = ?
   and t.reportdoctor_chr = ?
union all
select count(t.seqid_int), 2
  from t_cs_notinfectionrecord t
 inner join t_bse_patient a on a.patientid_chr = t.patientid_chr and a.hjalririaid_chr = t.hjalririaid_chr
 where not exists (select 1
          from t_cs_chronicdiseasereport t1
         where t1.patientid_chr = t.patientid_chr
           and (t1.entity_vchr = t.infectionid_int)
           and t.status_int = 1)
   and t.status_int = 2
   and t.reportdoctor_chr = ?
  and t.hjalririaid_chr = ?
and a.hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // There are eight parameters in text order: four hjalriria ids for the first
                // branch, the doctor id for the first and then the second branch, then two
                // hjalriria ids for t and a in the second branch.
                s.CreateDatabaseParameter(8, out objDrpArr);
                objDrpArr[0].Value = p_strHjalririaid;
                objDrpArr[1].Value = p_strHjalririaid;
                objDrpArr[2].Value = p_strHjalririaid;
                objDrpArr[3].Value = p_strHjalririaid;
                objDrpArr[4].Value = p_strEmpID;
                objDrpArr[5].Value = p_strEmpID;
                objDrpArr[6].Value = p_strHjalririaid;
                objDrpArr[7].Value = p_strHjalririaid;
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                objDrpArr = null;
                // Unlike the other readers, this one accepts a result of 0 as well as a positive
                // one before reading the counts.
                if (lngRes >= 0 && objData != null && objData.Rows.Count > 0)
                {
                    // Index 0 holds the count of branch 1 and index 1 that of branch 2. Both start
                    // at 0.
                    p_intRecordCountArr = new int[2];
                    // DataTable.Select filters the fetched rows in memory by the deseasetype
                    // column.
                    DataRow[] objRowArr = objData.Select("deseasetype = 1");
                    if (objRowArr != null)
                    {
                        // The count is parsed from its text. TryParse leaves 0 in the slot when
                        // the text is not an integer.
                        int.TryParse(objRowArr[0]["recordcount"].ToString(), out p_intRecordCountArr[0]);
                    }
                    objRowArr = objData.Select("deseasetype = 2");
                    if (objRowArr != null)
                    {
                        int.TryParse(objRowArr[0]["recordcount"].ToString(), out p_intRecordCountArr[1]);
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
                p_strEmpID = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询已经报告传染病的记录
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strPatientId"></param>
        /// <param name="p_lngInfectionIdArr"></param>
        /// <param name="p_objRecordArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngQueryHasReportRecord(System.Security.Principal.IPrincipal p_objPrincipal
            , string p_strPatientId
            , long[] p_lngInfectionIdArr
            , out clsInfectionMin_VO[] p_objRecordArr, string p_strHjalririaid)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            // A patient id and at least one infection id are required.
            if (string.IsNullOrEmpty(p_strPatientId)
                || p_lngInfectionIdArr == null
                || p_lngInfectionIdArr.Length == 0)
            {
                return lngRes;
            }
            try
            {
                ArrayList alValues = new ArrayList();
                StringBuilder strSql = new StringBuilder(128);
                // Reads a compact view of the patient's reports with non-zero status and a
                // t_cs_infectioncon link whose content or node matches one of the ids. It adds
                // dictionary names for content and node and the doctor's name.
                strSql.Append(@"select t.seqid_int,
       t.reporttype_int,
       t.illtype1_int,
       t.correctreportid_int,
       t.correctdate_dat,
       t.patientid_chr,
       t.recorddate_dat,
       t.infectioncontent_int,
       t.infectionnode_int,
       t.reportdoctor_chr,
       t.reportdate_dat,
       t.opfurtherdiag_int,
       b.dictname_vchr infectioncontent,
       c.dictname_vchr infectionnode,
       d.lastname_vchr doctorname
  from t_cs_infectionreport t
 inner join t_cs_infectioncon a on a.bacseqid_int = t.seqid_int and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict b on t.infectioncontent_int = b.dictseqid_chr and b.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on t.infectionnode_int = c.dictseqid_chr and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee d on t.reportdoctor_chr = d.empid_chr and d.hjalririaid_chr = t.hjalririaid_chr
 where t.status_int != 0
   and t.hjalririaid_chr = ?
   and a.hjalririaid_chr = ?
  and b.hjalririaid_chr = ?
  and c.hjalririaid_chr = ?
  and d.hjalririaid_chr = ?
   and t.patientid_chr = ?
   and (t.infectioncontent_int = ? or t.infectionnode_int = ? ");
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strHjalririaid);
                alValues.Add(p_strPatientId);
                // The first id fills the content and node placeholders at the end of the fixed
                // text.
                alValues.Add(p_lngInfectionIdArr[0]);
                alValues.Add(p_lngInfectionIdArr[0]);
                // Each further id adds a bracketed OR pair on a new line inside the same group, so
                // ids {4, 6} bind 4, 4, 6, 6 after the six leading values.
                for (int i = 1; i < p_lngInfectionIdArr.Length; i++)
                {
                    strSql.Append(Environment.NewLine);
                    strSql.Append(@"    or (t.infectioncontent_int = ? or t.infectionnode_int = ?) ");
                    alValues.Add(p_lngInfectionIdArr[i]);
                    alValues.Add(p_lngInfectionIdArr[i]);
                }
                // Closes the group opened by the fixed text.
                strSql.Append(")");
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                s.CreateDatabaseParameter(alValues.Count, out objDrpArr);
                for (int i = 0; i < alValues.Count; i++)
                {
                    objDrpArr[i].Value = alValues[i];
                }
                DataTable objData = null;
                lngRes = s.lngGetDataTableWithParameters(strSql.ToString(), out objData, objDrpArr);
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    int iRowCount = objData.Rows.Count;
                    p_objRecordArr = new clsInfectionMin_VO[iRowCount];
                    DataRow dataRow = null;
                    clsInfectionMin_VO objTmp = null;
                    long lngNodeId = 0;
                    for (int i = 0; i < iRowCount; i++)
                    {
                        dataRow = objData.Rows[i];
                        objTmp = new clsInfectionMin_VO();
                        // TryParse writes straight into the value object's fields. A DBNull gives
                        // empty text and so leaves 0.
                        Int64.TryParse(dataRow["seqid_int"].ToString(), out objTmp.m_lngSeqId_int);
                        Int32.TryParse(dataRow["reporttype_int"].ToString(), out objTmp.m_intReportType_int);
                        Int32.TryParse(dataRow["illtype1_int"].ToString(), out objTmp.m_intIllType1_int);
                        Int64.TryParse(dataRow["correctreportid_int"].ToString(), out objTmp.m_lngCorrectReportid_int);
                        // Correction and record dates become text in the yyyy年MM月dd日 HH:mm:ss
                        // pattern, or an empty string when null. The report date below keeps only
                        // the date part.
                        objTmp.m_strCorrectDate_dat = dataRow["correctdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["correctdate_dat"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
                        objTmp.m_strPatientID_chr = dataRow["patientid_chr"].ToString();
                        objTmp.m_strRecordDate_dat = dataRow["recorddate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["recorddate_dat"]).ToString("yyyy年MM月dd日 HH:mm:ss") : "";
                        // A positive node id wins: the infection id becomes the node id, and the
                        // name becomes the content name, a hyphen and the node name. Content X
                        // with node Y and node id 12 gives 12 and X-Y. With no node, the content
                        // id and name are used.
                        Int64.TryParse(dataRow["infectionnode_int"].ToString(), out lngNodeId);
                        if (lngNodeId <= 0)
                        {
                            Int64.TryParse(dataRow["infectioncontent_int"].ToString(), out objTmp.m_lngInfection_int);
                            objTmp.m_strInfectionName = dataRow["infectioncontent"].ToString();
                        }
                        else
                        {
                            objTmp.m_lngInfection_int = lngNodeId;
                            objTmp.m_strInfectionName = dataRow["infectioncontent"].ToString() + '-' + dataRow["infectionnode"].ToString();
                        }
                        objTmp.m_strReportDoctor_chr = dataRow["reportdoctor_chr"].ToString();
                        objTmp.m_strReportDoctorName = dataRow["doctorname"].ToString();
                        objTmp.m_strReportDate = dataRow["reportdate_dat"] != DBNull.Value ? Convert.ToDateTime(dataRow["reportdate_dat"]).ToString("yyyy年MM月dd日") : "";
                        p_objRecordArr[i] = objTmp;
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
                p_strPatientId = null;
                p_lngInfectionIdArr = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="p_objPrincipal">式 身份认证</param>
        /// <param name="p_ArrRecordVo">插入数据</param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngInsertInfecConfig(System.Security.Principal.IPrincipal p_objPrincipal, clsInfectionConfig_VO[] p_ArrRecordVo, string p_strHjalririaid)
        {
            long lngRes = 0;
            // A null or empty batch returns 0 without drawing keys.
            if (p_ArrRecordVo == null || p_ArrRecordVo.Length == 0)
            {
                return lngRes;
            }
            try
            {
                // Status is written as the literal 1, so every new configuration row is active and
                // there are nine placeholders, not ten.
                string strSql = @"insert into t_cs_infectionconfig
                                          (seqid_int,
                                           infectiontypeid_int,
                                           operaname_vchr,
                                           dllname_vchr,
                                           namespace_vchr,

                                           methodname_vchr,
                                           oprtype_int,
                                           oprorder_int,

                                           status_int,hjalririaid_chr)
                                        values
                                          (?,?,?,?,?,

                                           ?,?,?,

                                           1,?)";
                clsHRPTableService s = new clsHRPTableService();
                long[] lngSeqArr = null;
                // Keys for all rows are drawn in one call before any insert. A non-positive result
                // stops the method and is returned.
                lngRes = s.m_lngGetSequences("seq_cs_public", p_ArrRecordVo.Length, out lngSeqArr);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                // Nine types line up with the placeholders: key, infection type id, operation
                // name, dll name, namespace, method name, operation type, order, hjalriria id.
                DbType[] objDtArr = 
                {
                    DbType.Int64
                    ,DbType.Int32
                    ,DbType.String
                    ,DbType.String
                    ,DbType.String

                    ,DbType.String
                    ,DbType.Int32
                    ,DbType.Int32

                    ,DbType.String
                };
                // Values are column-major: strValueArr[c][r] is placeholder c of record r. Nine
                // columns match the nine placeholders and types.
                object[][] strValueArr = new object[9][];
                for (int i = 0; i < strValueArr.Length; i++)
                {
                    strValueArr[i] = new object[p_ArrRecordVo.Length];

                }
                clsInfectionConfig_VO lyTmpVo = null;
                for (int i = 0; i < p_ArrRecordVo.Length; i++)
                {
                    lyTmpVo = p_ArrRecordVo[i];
                    strValueArr[0][i] = lngSeqArr[i];     //流水号
                    strValueArr[1][i] = lyTmpVo.m_intinfectiontypeid_int;
                    strValueArr[2][i] = lyTmpVo.m_stroperaname_vchr;
                    strValueArr[3][i] = lyTmpVo.m_strdllname_vchr;
                    strValueArr[4][i] = lyTmpVo.m_strnamespace_vchr;

                    strValueArr[5][i] = lyTmpVo.m_strmethodname_vchr;
                    strValueArr[6][i] = lyTmpVo.m_intoprtype_int;
                    strValueArr[7][i] = lyTmpVo.m_intoprorder_int;

                    // The hjalriria id is taken from the parameter for every row.
                    strValueArr[8][i] = p_strHjalririaid;


                }
                // One batch call inserts all rows, and its code is the method's result. Unlike
                // m_lngInsertInfectionICDCode, this method does not return the new keys to the
                // caller.
                lngRes = s.m_lngSaveArrayWithParameters(strSql, strValueArr, objDtArr);
                s.Dispose();
                s = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_ArrRecordVo = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 编辑数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_ArrUpdVo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngUpdateInfecConfig(System.Security.Principal.IPrincipal p_objPrincipal, clsInfectionConfig_VO[] p_ArrUpdVo, string p_strHjalririaid)
        {
            long lngRes = 0;
            // A null or empty batch returns 0.
            if (p_ArrUpdVo == null || p_ArrUpdVo.Length == 0)
            {
                return lngRes;
            }
            try
            {
                // Overwrites every listed column of each matched row, status included, so a value
                // object must carry complete values. modify_dat comes from the database's sysdate.
                // A row is matched by its key together with the hjalriria id.
                string strSql = @"
                        update t_cs_infectionconfig
                           set infectiontypeid_int = ?,
                               operaname_vchr      = ?,
                               dllname_vchr        = ?,
                               namespace_vchr      = ?,
                               methodname_vchr     = ?,
                               oprtype_int         = ?,
                               oprorder_int        = ?,
                               status_int          =?,
                               modify_dat         = sysdate
                         where seqid_int = ?
                        and hjalririaid_chr = ?";
                clsHRPTableService s = new clsHRPTableService();
                // Types for the ten placeholders: infection type id, four text columns, operation
                // type, order, status, key and hjalriria id.
                DbType[] objDtArr = 
                {
                    DbType.Int32
                    ,DbType.String
                    ,DbType.String
                    ,DbType.String
                    ,DbType.String

                    ,DbType.Int32
                    ,DbType.Int32

                    ,DbType.Int32
                    ,DbType.Int32
                    , DbType.String
                };
                // Ten columns: eight SET values, then the seq id and the hjalriria id for the where
                // clause, matching objDtArr.
                object[][] strValueArr = new object[10][];
                int i;
                int iLen = p_ArrUpdVo.Length;
                // The loop bound 10 must equal the placeholder count and the length of objDtArr.
                for (i = 0; i < 10; i++)
                {
                    strValueArr[i] = new object[iLen];

                }
                for (i = 0; i < iLen; i++)
                {
                    strValueArr[0][i] = p_ArrUpdVo[i].m_intinfectiontypeid_int;
                    strValueArr[1][i] = p_ArrUpdVo[i].m_stroperaname_vchr;
                    strValueArr[2][i] = p_ArrUpdVo[i].m_strdllname_vchr;
                    strValueArr[3][i] = p_ArrUpdVo[i].m_strnamespace_vchr;
                    strValueArr[4][i] = p_ArrUpdVo[i].m_strmethodname_vchr;

                    strValueArr[5][i] = p_ArrUpdVo[i].m_intoprtype_int;
                    strValueArr[6][i] = p_ArrUpdVo[i].m_intoprorder_int;
                    strValueArr[7][i] = p_ArrUpdVo[i].m_intstatus_int;

                    // m_intseqid_int selects the row to change, so it must hold the key of an
                    // existing configuration row.
                    strValueArr[8][i] = p_ArrUpdVo[i].m_intseqid_int;
                    strValueArr[9][i] = p_strHjalririaid;
                }
                lngRes = s.m_lngSaveArrayWithParameters(strSql, strValueArr, objDtArr);
                s.Dispose();
                s = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_ArrUpdVo = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strID"></param>
        /// <param name="p_objResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngSelectInfecConfig(
            System.Security.Principal.IPrincipal p_objPrincipal
            , int p_strID
            , out clsInfectionConfig_VO[] p_objResult, string p_strHjalririaid)
        {

            p_objResult = null;
            long lngRes = 0;
            // Rows of every status are returned, including those set to 0 by
            // m_lngDeleteListConfig; m_intstatus_int lets the caller tell them apart. The filter
            // is the infection type id passed as p_strID.
            string strSql = @"select seqid_int,
                                       infectiontypeid_int,
                                       operaname_vchr,
                                       dllname_vchr,
                                       namespace_vchr,
                                       methodname_vchr,
                                       oprtype_int,
                                       oprorder_int,
                                       status_int
                                       from t_cs_infectionconfig where infectiontypeid_int = ?
                                       and hjalririaid_chr = ? ";
            try
            {
                DataTable objData = new DataTable();
                IDataParameter[] objDrpArr = null;
                clsHRPTableService s = new clsHRPTableService();
                // The type id comes first, then the hjalriria id.
                s.CreateDatabaseParameter(2, out objDrpArr);
                objDrpArr[0].Value = p_strID;
                objDrpArr[1].Value = p_strHjalririaid;
                lngRes = s.lngGetDataTableWithParameters(strSql, out objData, objDrpArr);
                s.Dispose();
                if (lngRes > 0 && objData != null && objData.Rows.Count > 0)
                {
                    p_objResult = new clsInfectionConfig_VO[objData.Rows.Count];
                    DataRow dataRow = null;
                    clsInfectionConfig_VO lyTmpVo = null;
                    for (int i = 0; i < p_objResult.Length; i++)
                    {
                        lyTmpVo = new clsInfectionConfig_VO();
                        dataRow = objData.Rows[i];
                        // A DBNull in a numeric column leaves that field at the value object's
                        // default. Text columns are trimmed.
                        if (dataRow["seqid_int"] != DBNull.Value)
                        {
                            lyTmpVo.m_intseqid_int = Convert.ToInt32(dataRow["seqid_int"]);
                        }
                        if (dataRow["infectiontypeid_int"] != DBNull.Value)
                        {
                            lyTmpVo.m_intinfectiontypeid_int = Convert.ToInt32(dataRow["infectiontypeid_int"]);
                        }
                        lyTmpVo.m_stroperaname_vchr = dataRow["operaname_vchr"].ToString().Trim();
                        lyTmpVo.m_strdllname_vchr = dataRow["dllname_vchr"].ToString().Trim();
                        lyTmpVo.m_strnamespace_vchr = dataRow["namespace_vchr"].ToString().Trim();
                        lyTmpVo.m_strmethodname_vchr = dataRow["methodname_vchr"].ToString().Trim();
                        if (dataRow["oprtype_int"] != DBNull.Value)
                        {
                            lyTmpVo.m_intoprtype_int = Convert.ToInt32(dataRow["oprtype_int"]);
                        }
                        if (dataRow["oprorder_int"] != DBNull.Value)
                        {
                            lyTmpVo.m_intoprorder_int = Convert.ToInt32(dataRow["oprorder_int"]);
                        }
                        if (dataRow["status_int"] != DBNull.Value)
                        {
                            lyTmpVo.m_intstatus_int = Convert.ToInt32(dataRow["status_int"]);
                        }

                        p_objResult[i] = lyTmpVo;

                    }
                }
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
        /// 更新数据（删除） 
        /// </summary>
        /// <param name="p_objPri"></param>
        /// <param name="p_ArrlyVo"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngDeleteListConfig(System.Security.Principal.IPrincipal p_objPri, clsInfectionConfig_VO[] p_ArrlyVo, string p_strHjalririaid)
        {
            long lngRes = 0;
            // A null or empty list returns 0 before the statement is built.
            if (p_ArrlyVo == null || p_ArrlyVo.Length == 0)
            {
                return lngRes;
            }
            // Configuration rows are never removed: matched rows get status 0 and a fresh
            // modify_dat. The key list is appended after the hjalriria condition, so the hjalriria
            // placeholder comes first.
            string strSql = @"update t_cs_infectionconfig set status_int = 0,modify_dat = sysdate 
                            where hjalririaid_chr = ?
                               ";
            string strSql02 = "";
            // The first record opens the key group on strSql, later records add OR tests to
            // strSql02, and the last record closes the group. Three records give and (seqid_int =
            // ?  or seqid_int=? or seqid_int=?). A single record is both first and last, giving
            // and (seqid_int = ? ).
            for (int i = 0; i < p_ArrlyVo.Length; i++)
            {
                if (i == 0)
                {
                    strSql += "and (seqid_int = ? ";
                }
                else
                {
                    strSql02 += " or seqid_int=?";
                }
                if (i == (p_ArrlyVo.Length - 1))
                {
                    strSql02 += ")";
                }
            }
            // The OR tests and the closing parenthesis are joined to the statement once the loop
            // has built them.
            strSql += strSql02;
            try
            {
                clsHRPTableService s = new clsHRPTableService();
                IDataParameter[] objDrpArr = null;
                // The hjalriria id is parameter 0 because its placeholder comes first. Record i
                // goes to index i + 1, so three records need four parameters.
                s.CreateDatabaseParameter(p_ArrlyVo.Length + 1, out objDrpArr);
                objDrpArr[0].Value = p_strHjalririaid;
                for (int i = 0; i < p_ArrlyVo.Length; i++)
                {
                    objDrpArr[i + 1].Value = p_ArrlyVo[i].m_intseqid_int;
                }
                long lngAffect = -1;
                // A single statement updates all listed keys. A key of another hjalriria, or an
                // unknown key, matches no row.
                lngRes = s.lngExecuteParameterSQL(strSql, out lngAffect, objDrpArr);
                s.Dispose();
                s = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_ArrlyVo = null;
            }
            return lngRes;
        }
    }
}
