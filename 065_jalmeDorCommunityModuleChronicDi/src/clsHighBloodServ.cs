/*
 * Reads and writes the hypertension part of a resident's chronic-disease records from inside a
 * pooled COM+ component whose calls run under a required transaction. Every public method follows
 * one path: check its arguments, ask the base class's m_lngCheckCallPrivilege for permission,
 * build SQL with positional ? placeholders, fill an IDataParameter array from clsHRPTableService
 * in placeholder order, then run it and log any exception through clsLogText. Four record kinds
 * share the resident id inhabitantid_chr: a main record, flow records, SOAP notes tagged with
 * mainquestion_int, and effect evaluations; updates and deletes also match on recorddate_dat. The
 * shown deletes only set status_int to 0, the writes store 1, and the record reads keep rows with
 * status_int 1.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_ChronicDiseasesServer
{
    /// <summary>
    /// COM+ pooling may hand the same instance to successive callers; the class keeps no fields,
    /// and every method builds its own clsHRPTableService and parameter array.
    /// TransactionOption.Required runs each call inside a transaction, joining the caller's
    /// transaction when one exists.
    /// </summary>
    [ObjectPooling(true)]
    [Transaction(TransactionOption.Required)]
    public class clsHighBloodServ : clsMiddleTierBase
    {
        /// <summary>
        /// 获取高血压相关的所有字典类型
        /// </summary>
        [AutoComplete]
        public long m_lngGetHBRecordDict(IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult)
        {
            // An out parameter must be assigned on every path, so the table starts as null and
            // stays null on each early return below.
            p_dtResult = null;
            long lngRes = 0;

            // Exactly seven kind codes are needed, one for each placeholder in the query; a null
            // array or an array of any other length returns 0 before the privilege check and
            // without touching the database.
            if (p_strKindArr == null || p_strKindArr.Length != 7)
            {
                return lngRes;
            }

            try
            {
                // The base-class check receives this class name and method name; a result of zero
                // or less is returned to the caller unchanged and no SQL runs. Every method in
                // this class opens with the same check under its own method name.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngGetHBRecordDict");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Rows whose dictid_chr is '0' are left out. Rows are grouped by kind, then sorted
                // by the numeric value of dictid_chr: ids '1', '2' and '10' come back in that
                // order, where a plain text sort would give '1', '10', '2'. A dictid_chr that
                // to_number cannot convert makes the database report an error.
                string strSql = @"select a.jxcode_chr,
       a.wbcode_chr,
       a.pycode_chr,
       a.dictname_vchr,
       a.dictid_chr,
       a.dictkind_chr,
       a.dictseqid_chr,
       a.dictdefinecode_vchr
  from t_aid_dict a
 where dictid_chr != '0'
   and (a.dictkind_chr = ? or a.dictkind_chr = ? or a.dictkind_chr = ? or
       a.dictkind_chr = ? or a.dictkind_chr = ? or a.dictkind_chr = ? or
       a.dictkind_chr = ?)
 order by a.dictkind_chr, to_number(dictid_chr)";

                // Each call creates its own table service, so no connection or parameter state is
                // shared between calls on a pooled instance.
                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                // CreateDatabaseParameter fills the array with the requested number of parameters;
                // values bind by position, so index i feeds the i-th ? in the SQL text and the
                // count must match the placeholders exactly.
                objHRPServ.CreateDatabaseParameter(7, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strKindArr[0];
                objDataparameterArr[1].Value = p_strKindArr[1];
                objDataparameterArr[2].Value = p_strKindArr[2];
                objDataparameterArr[3].Value = p_strKindArr[3];
                objDataparameterArr[4].Value = p_strKindArr[4];
                objDataparameterArr[5].Value = p_strKindArr[5];
                objDataparameterArr[6].Value = p_strKindArr[6];
                objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // This reader resets the code to 0 when an exception is caught, so a failed query
                // is reported as 0.
                lngRes = 0;
            }

            // Assigning null to a by-value parameter changes only this method's copy; the caller's
            // array is untouched.
            p_strKindArr = null;
            return lngRes;
        }
        /// <summary>
        /// 获取高血压流水记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetHBRecordFlow(IPrincipal p_objPrincipal, string p_strId, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // A null or empty resident id returns 0 with a null table and no database call.
            if (string.IsNullOrEmpty(p_strId))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngGetHBRecordFlow");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The left outer join adds the duty doctor's lastname_vchr from the employee table
                // and keeps a flow row whose dutydoctorid_chr matches no employee, with a null
                // name in that column. Only rows with status_int 1 come back, earliest
                // checkeddate_dat first.
                string strSql = @"select t.inhabitantid_chr,
       t.recorddate_dat,
       t.checkeddate_dat,
       t.symptom_vchr,
       t.stature_int,
       t.avoirdupois_int,
       t.healthstatus_int,
       t.shrink_int,
       t.extend_int,
       t.auscultateheart_vchr,
       t.eyeground_vchr,
       t.cardiogram_vchr,
       t.emictionroutine_vchr,
       t.cholesterin_int,
       t.glycerin_int,
       t.lowlipoprotein_int,
       t.highlipoprotein_int,
       t.chymistryother_vchr,
       t.checkedother_vchr,
       t.treatment_vchr,
       t.healthinstruct_vchr,
       t.dutydoctorid_chr,
       t.status_int,
       a.lastname_vchr
  from t_cs_hypertensionflowrecord t
  left outer join t_bse_employee a on t.dutydoctorid_chr = a.empid_chr
 where t.inhabitantid_chr = ?
   and t.status_int = 1
   order by t.checkeddate_dat";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(1, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                // lngRes becomes the code from lngGetDataTableWithParameters, so the caller sees
                // the outcome of the query itself.
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            return lngRes;
        }
        /// <summary>
        /// 获取高血压SOAP记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetHBRecordSOAP(IPrincipal p_objPrincipal, string p_strId, int p_intMainquestion, out DataTable p_dtResult)
        {
            p_dtResult = null;
            long lngRes = 0;

            // A null or empty resident id returns 0 with a null table; the problem code is not
            // validated, and a code with no rows simply yields an empty result.
            if (string.IsNullOrEmpty(p_strId))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngGetHBRecordSOAP");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Returns one resident's SOAP notes for a single main problem code, keeping rows
                // with status_int 1 and ordering them by checkeddate_dat.
                string strSql = @"select t.inhabitantid_chr,
       t.recorddate_dat,
       t.checkeddate_dat,
       t.mainquestion_int,
       t.subjectiveinfo_vchr,
       t.impersonalityinfo_vchr,
       t.evaluate_vchr,
       t.plan_vchr,
       t.status_int
  from t_cs_chronicitysoapdesc t
 where t.inhabitantid_chr = ?
   and t.mainquestion_int = ?
   and t.status_int = 1
 order by t.checkeddate_dat";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(2, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                // The problem code is bound as an int against mainquestion_int; the same number
                // drives the text chosen in the switch below.
                objDataparameterArr[1].Value = p_intMainquestion;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref p_dtResult, objDataparameterArr);

                // The extra text column is added whenever the query succeeds and returns a table,
                // even an empty one, so callers can rely on mainquestion_vchr being present in any
                // table that reaches them with a positive code.
                if (lngRes > 0 && p_dtResult != null)
                {
                    p_dtResult.Columns.Add("mainquestion_vchr");
                    if (p_dtResult.Rows.Count > 0)
                    {
                        string strMainquestion = "";
                        // All rows share the one problem code passed in, so the text is chosen
                        // once and copied to every row. Codes 1 to 6 map to the six names below;
                        // any other code, such as 0 or 7, leaves the empty string. Example:
                        // p_intMainquestion 2 writes 糖尿病 into mainquestion_vchr of every returned
                        // row.
                        switch (p_intMainquestion)
                        {
                            case 1:
                                strMainquestion = "高血压病";
                                break;
                            case 2:
                                strMainquestion = "糖尿病";
                                break;
                            case 3:
                                strMainquestion = "脑血管病";
                                break;
                            case 4:
                                strMainquestion = "冠心病";
                                break;
                            case 5:
                                strMainquestion = "恶性肿瘤";
                                break;
                            case 6:
                                strMainquestion = "慢性阻塞性肺疾病";
                                break;
                        }
                        for (int i = 0; i < p_dtResult.Rows.Count; i++)
                        {
                            p_dtResult.Rows[i]["mainquestion_vchr"] = strMainquestion;
                        }
                    }
                    
                }
            }
            catch (Exception objEx)
            {
                // lngRes is not reset here: if adding the column or filling a row throws after the
                // query returned a positive code, that positive code comes back together with the
                // table as it stood at that point.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            return lngRes;
        }
        /// <summary>
        /// 获取高血压主记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetHBMainRecord(IPrincipal p_objPrincipal, string p_strId, out clsHBMainRecord_VO p_objResult)
        {
            p_objResult = null;
            long lngRes = 0;

            // A null or empty resident id returns 0 and leaves p_objResult null.
            if (string.IsNullOrEmpty(p_strId))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngGetHBMainRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Each of the five code columns holds a dictseqid_chr of t_aid_dict, so that table
                // is joined five times under aliases a to e to fetch each code's dictname_vchr.
                // Left outer joins keep the record when a code is empty or unmatched, giving a
                // null name for that column.
                string strSql = @"select t.inhabitantid_chr,
       t.recorddate_dat,
       t.startdate_dat,
       t.syndrome_vchr,
       t.correlationillness_vchr,
       t.medication_vchr,
       t.type_vchr,
       t.currentstatus_vchr,
       t.status_int,
       a.dictname_vchr syndrome_name,
       b.dictname_vchr correlationillness_name,
       c.dictname_vchr medication_name,
       d.dictname_vchr type_name,
       e.dictname_vchr currentstatus_name
  from t_cs_hypertension t
  left outer join t_aid_dict a on t.syndrome_vchr = a.dictseqid_chr
  left outer join t_aid_dict b on t.correlationillness_vchr =
                                  b.dictseqid_chr
  left outer join t_aid_dict c on t.medication_vchr = c.dictseqid_chr
  left outer join t_aid_dict d on t.type_vchr = d.dictseqid_chr
  left outer join t_aid_dict e on t.currentstatus_vchr = e.dictseqid_chr
 where t.inhabitantid_chr = ?
   and t.status_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(1, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, objDataparameterArr);

                // A value object is built only when exactly one live row matches: with zero rows
                // or with more than one, p_objResult stays null while lngRes can still be
                // positive, so a positive code alone does not mean a record was found.
                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count == 1)
                {
                    DataRow objDataRow = dtResult.Rows[0];

                    p_objResult = new clsHBMainRecord_VO();
                    p_objResult.m_strINHABITANTID_CHR = objDataRow["inhabitantid_chr"].ToString();
                    // Dates are copied with ToString, so their text follows the server's current
                    // culture; the update method later parses such strings back with
                    // Convert.ToDateTime under the same rules.
                    p_objResult.m_strRECORDDATE_DAT = objDataRow["recorddate_dat"].ToString();
                    p_objResult.m_strSTARTDATE_DAT = objDataRow["startdate_dat"].ToString();
                    p_objResult.m_strSYNDROME_VCHR = objDataRow["syndrome_vchr"].ToString();
                    p_objResult.m_strCORRELATIONILLNESS_VCHR = objDataRow["correlationillness_vchr"].ToString();
                    p_objResult.m_strMEDICATION_VCHR = objDataRow["medication_vchr"].ToString();
                    p_objResult.m_strTYPE_VCHR = objDataRow["type_vchr"].ToString();
                    p_objResult.m_strCURRENTSTATUS_VCHR = objDataRow["currentstatus_vchr"].ToString();
                    // int.Parse throws if status_int is null or not numeric; the object is already
                    // assigned to p_objResult at that point, so the catch logs the error and the
                    // caller receives it with only the fields filled before the failure.
                    p_objResult.m_intSTATUS_INT = int.Parse(objDataRow["status_int"].ToString());
                    // The _TEXT fields hold the joined dictionary names; an unmatched code gives
                    // an empty string, because DBNull.ToString() returns an empty string.
                    p_objResult.m_strSYNDROME_TEXT = objDataRow["syndrome_name"].ToString();
                    p_objResult.m_strCORRELATIONILLNESS_TEXT = objDataRow["correlationillness_name"].ToString();
                    p_objResult.m_strMEDICATION_TEXT = objDataRow["medication_name"].ToString();
                    p_objResult.m_strTYPE_TEXT = objDataRow["type_name"].ToString();
                    p_objResult.m_strCURRENTSTATUS_TEXT = objDataRow["currentstatus_name"].ToString();
                }
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            return lngRes;
        }
        /// <summary>
        /// 获取高血压疗效评价记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetHBEffecteValuate(IPrincipal p_objPrincipal, string p_strId, out clsHBEffecteValuate_VO[] p_objResultArr)
        {
            p_objResultArr = null;
            long lngRes = 0;

            // A null or empty resident id returns 0 and leaves the result array null; a resident
            // with no live rows also leaves it null.
            if (string.IsNullOrEmpty(p_strId))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngGetHBEffecteValuate");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // t_aid_dict is joined twice, once for the syndrome code and once for the drug
                // code, each by dictseqid_chr; live rows are returned in evaluatedate_dat order.
                string strSql = @"select t.inhabitantid_chr,
       t.recorddate_dat,
       t.evaluatedate_dat,
       t.syndrome_vchr,
       t.casedate_dat,
       t.sysmanage_int,
       t.eatdurg_vchr,
       t.gradebyyear_vchr,
       t.status_int,
       a.dictname_vchr syndrome_name,
       b.dictname_vchr eatdurg_name
  from t_cs_hypertensiongrade t
  left outer join t_aid_dict a on t.syndrome_vchr = a.dictseqid_chr
  left outer join t_aid_dict b on t.eatdurg_vchr = b.dictseqid_chr
 where t.inhabitantid_chr = ?
   and t.status_int = 1
 order by t.evaluatedate_dat";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(1, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                DataTable dtResult = null;
                lngRes = objHRPServ.lngGetDataTableWithParameters(strSql, ref dtResult, objDataparameterArr);

                if (lngRes > 0 && dtResult != null && dtResult.Rows.Count > 0)
                {
                    DataRow objDataRow = null;
                    clsHBEffecteValuate_VO objRecordSOAP = null;

                    // The array is sized to the row count before the loop, so slot i always holds
                    // the object built from row i of the ordered result.
                    p_objResultArr = new clsHBEffecteValuate_VO[dtResult.Rows.Count];

                    for (int i = 0; i < dtResult.Rows.Count; i++)
                    {
                        objDataRow = dtResult.Rows[i];
                        objRecordSOAP = new clsHBEffecteValuate_VO();

                        objRecordSOAP.m_strINHABITANTID_CHR = objDataRow["inhabitantid_chr"].ToString();
                        objRecordSOAP.m_strRECORDDATE_DAT = objDataRow["recorddate_dat"].ToString();
                        // evaluatedate_dat is read through int.Parse here and written from
                        // m_intEVALUATEDATE_INT by the insert and update methods, so the column is
                        // handled as a whole number throughout this class; int.Parse throws on a
                        // null or non-numeric value.
                        objRecordSOAP.m_intEVALUATEDATE_INT = int.Parse(objDataRow["evaluatedate_dat"].ToString());
                        objRecordSOAP.m_strSYNDROME_VCHR = objDataRow["syndrome_vchr"].ToString();
                        // casedate_dat is rendered as a four-digit year and two-digit month and
                        // day joined by the Chinese unit characters in the format string;
                        // Convert.ToDateTime throws on a null column value.
                        objRecordSOAP.m_strCASEDATE_DAT = Convert.ToDateTime(objDataRow["casedate_dat"]).ToString("yyyy年MM月dd日");
                        objRecordSOAP.m_intSYSMANAGE_INT = int.Parse(objDataRow["sysmanage_int"].ToString());
                        objRecordSOAP.m_strEATDURG_VCHR = objDataRow["eatdurg_vchr"].ToString();
                        objRecordSOAP.m_strGRADEBYYEAR_VCHR = objDataRow["gradebyyear_vchr"].ToString();
                        objRecordSOAP.m_intSTATUS_INT = int.Parse(objDataRow["status_int"].ToString());
                        objRecordSOAP.m_strSYNDROME_TEXT = objDataRow["syndrome_name"].ToString();
                        objRecordSOAP.m_strEATDURG_TEXT = objDataRow["eatdurg_name"].ToString();

                        p_objResultArr[i] = objRecordSOAP;
                    }
                }
            }
            catch (Exception objEx)
            {
                // A conversion failure in any row ends up here: the array already assigned to
                // p_objResultArr keeps the objects built before that row and null in the slots
                // from it on, and lngRes keeps the query's positive code.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            return lngRes;
        }
        /// <summary>
        /// 添加高血压主记录
        /// </summary>
        public long m_lngHBInsertRecord(IPrincipal p_objPrincipal, clsHBMainRecord_VO p_objRecord)
        {
            long lngRes = 0;

            // A null value object returns 0 at once; the object's fields are bound without further
            // checks, so required values such as the id are left to the database to enforce.
            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBInsertRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // The pair of inhabitantid_chr and recorddate_dat written here is what the update
                // and delete methods later match on, so the record date given at insert is the
                // handle for that row.
                string sqlStr = @"insert into t_cs_hypertension
  (inhabitantid_chr,
   recorddate_dat,
   startdate_dat,
   syndrome_vchr,
   correlationillness_vchr,
   medication_vchr,
   type_vchr,
   currentstatus_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(9, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                // Both dates arrive as strings and are parsed by Convert.ToDateTime under the
                // current culture: a null string becomes DateTime.MinValue, while an empty or
                // unparsable string throws FormatException, which is logged and leaves lngRes at
                // the privilege-check code. DbType is set before Value on these parameters.
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objDataparameterArr[2].DbType = DbType.DateTime;
                objDataparameterArr[2].Value = Convert.ToDateTime(p_objRecord.m_strSTARTDATE_DAT);
                objDataparameterArr[3].Value = p_objRecord.m_strSYNDROME_VCHR;
                objDataparameterArr[4].Value = p_objRecord.m_strCORRELATIONILLNESS_VCHR;
                objDataparameterArr[5].Value = p_objRecord.m_strMEDICATION_VCHR;
                objDataparameterArr[6].Value = p_objRecord.m_strTYPE_VCHR;
                objDataparameterArr[7].Value = p_objRecord.m_strCURRENTSTATUS_VCHR;
                // status_int is always stored as 1, so the new row is visible to the readers,
                // which keep only that value.
                objDataparameterArr[8].Value = 1;

                long lngAffectRCount = 0;
                // lngAffectRCount receives the affected-row count but is not examined; the method
                // returns the code from lngExecuteParameterSQL.
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 添加高血压流水记录
        /// </summary>
        public long m_lngHBInsertFlowRecord(IPrincipal p_objPrincipal, clsHBRecordFlow_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBInsertFlowRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Twenty-three columns meet twenty-three placeholders, and the parameter indexes
                // below follow the column order one for one; adding or moving a column means
                // shifting every later index in the same way.
                string sqlStr = @"insert into t_cs_hypertensionflowrecord
  (inhabitantid_chr,
   recorddate_dat,
   checkeddate_dat,
   symptom_vchr,
   stature_int,
   avoirdupois_int,
   healthstatus_int,
   shrink_int,
   extend_int,
   auscultateheart_vchr,
   eyeground_vchr,
   cardiogram_vchr,
   emictionroutine_vchr,
   cholesterin_int,
   glycerin_int,
   lowlipoprotein_int,
   highlipoprotein_int,
   chymistryother_vchr,
   checkedother_vchr,
   treatment_vchr,
   healthinstruct_vchr,
   dutydoctorid_chr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(23, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objDataparameterArr[2].DbType = DbType.DateTime;
                objDataparameterArr[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                objDataparameterArr[3].Value = p_objRecord.m_strSYMPTOM_VCHR;
                // Apart from the two dates, values are bound as their .NET types without an
                // explicit DbType, so the provider infers each parameter type from the value.
                objDataparameterArr[4].Value = p_objRecord.m_intSTATURE_INT;
                objDataparameterArr[5].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
                objDataparameterArr[6].Value = p_objRecord.m_dblHEALTHSTATUS_INT;
                objDataparameterArr[7].Value = p_objRecord.m_intSHRINK_INT;
                objDataparameterArr[8].Value = p_objRecord.m_intEXTEND_INT;
                objDataparameterArr[9].Value = p_objRecord.m_strAUSCULTATEHEART_VCHR;
                objDataparameterArr[10].Value = p_objRecord.m_strEYEGROUND_VCHR;
                objDataparameterArr[11].Value = p_objRecord.m_strCARDIOGRAM_VCHR;
                objDataparameterArr[12].Value = p_objRecord.m_strEMICTIONROUTINE_VCHR;
                objDataparameterArr[13].Value = p_objRecord.m_dblCHOLESTERIN_INT;
                objDataparameterArr[14].Value = p_objRecord.m_dblGLYCERIN_INT;
                objDataparameterArr[15].Value = p_objRecord.m_dblLOWLIPOPROTEIN_INT;
                objDataparameterArr[16].Value = p_objRecord.m_dblHIGHLIPOPROTEIN_INT;
                objDataparameterArr[17].Value = p_objRecord.m_strCHYMISTRYOTHER_VCHR;
                objDataparameterArr[18].Value = p_objRecord.m_strCHECKEDOTHER_VCHR;
                objDataparameterArr[19].Value = p_objRecord.m_strTREATMENT_VCHR;
                objDataparameterArr[20].Value = p_objRecord.m_strHEALTHINSTRUCT_VCHR;
                objDataparameterArr[21].Value = p_objRecord.m_strDUTYDOCTORID_CHR;
                // The last placeholder is status_int, stored as 1 so the row appears in
                // m_lngGetHBRecordFlow.
                objDataparameterArr[22].Value = 1;

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 添加高血压Soap记录
        /// </summary>
        public long m_lngHBInsertSOAP(IPrincipal p_objPrincipal, clsHBRecordSOAP_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBInsertSOAP");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // mainquestion_int is taken from the value object, so this table can hold notes
                // for several problem codes; the SOAP delete method and the cascade in
                // m_lngHBDelRecord only touch rows with code 1.
                string sqlStr = @"insert into t_cs_chronicitysoapdesc
  (inhabitantid_chr,
   recorddate_dat,
   checkeddate_dat,
   mainquestion_int,
   subjectiveinfo_vchr,
   impersonalityinfo_vchr,
   evaluate_vchr,
   plan_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(9, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);
                objDataparameterArr[2].DbType = DbType.DateTime;
                objDataparameterArr[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                // This code is the same number that m_lngGetHBRecordSOAP later filters on and
                // turns into a disease name.
                objDataparameterArr[3].Value = p_objRecord.m_intMAINQUESTION_INT;
                objDataparameterArr[4].Value = p_objRecord.m_strSUBJECTIVEINFO_VCHR;
                objDataparameterArr[5].Value = p_objRecord.m_strIMPERSONALITYINFO_VCHR;
                objDataparameterArr[6].Value = p_objRecord.m_strEVALUATE_VCHR;
                objDataparameterArr[7].Value = p_objRecord.m_strPLAN_VCHR;
                objDataparameterArr[8].Value = 1;

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 添加高血压疗效评价记录
        /// </summary>
        public long m_lngHBInsertEffecteValuate(IPrincipal p_objPrincipal, clsHBEffecteValuate_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBInsertEffecteValuate");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Writes one effect evaluation row; its syndrome and drug codes are dictseqid_chr
                // values that the reader resolves through t_aid_dict.
                string sqlStr = @"insert into t_cs_hypertensiongrade
  (inhabitantid_chr,
   recorddate_dat,
   evaluatedate_dat,
   syndrome_vchr,
   casedate_dat,
   sysmanage_int,
   eatdurg_vchr,
   gradebyyear_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?)";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(9, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);

                // The evaluation date is bound as an integer, matching how
                // m_lngGetHBEffecteValuate reads the column back.
                objDataparameterArr[2].Value = p_objRecord.m_intEVALUATEDATE_INT;
                objDataparameterArr[3].Value = p_objRecord.m_strSYNDROME_VCHR;

                // casedate_dat gets no explicit DbType, so the parameter type follows the DateTime
                // value; a string fetched by the reader in its year-month-day form passes through
                // Convert.ToDateTime here before it is stored.
                objDataparameterArr[4].Value = Convert.ToDateTime(p_objRecord.m_strCASEDATE_DAT);
                objDataparameterArr[5].Value = p_objRecord.m_intSYSMANAGE_INT;
                objDataparameterArr[6].Value = p_objRecord.m_strEATDURG_VCHR;
                objDataparameterArr[7].Value = p_objRecord.m_strGRADEBYYEAR_VCHR;
                objDataparameterArr[8].Value = 1;

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 更新高血压主记录
        /// </summary>
        public long m_lngHBUpdateRecord(IPrincipal p_objPrincipal, clsHBMainRecord_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBUpdateRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // recorddate_dat appears only in the WHERE clause, so a record's date cannot be
                // changed through this method; the seven set values take indexes 0 to 6 and the
                // two key values 7 and 8, matching the placeholder order.
                string sqlStr = @"update t_cs_hypertension
   set startdate_dat           = ?,
       syndrome_vchr           = ?,
       correlationillness_vchr = ?,
       medication_vchr         = ?,
       type_vchr               = ?,
       currentstatus_vchr      = ?,
       status_int              = ?
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(9, ref objDataparameterArr);

                objDataparameterArr[0].DbType = DbType.DateTime;
                objDataparameterArr[0].Value = Convert.ToDateTime(p_objRecord.m_strSTARTDATE_DAT);
                objDataparameterArr[1].Value = p_objRecord.m_strSYNDROME_VCHR;
                objDataparameterArr[2].Value = p_objRecord.m_strCORRELATIONILLNESS_VCHR;
                objDataparameterArr[3].Value = p_objRecord.m_strMEDICATION_VCHR;
                objDataparameterArr[4].Value = p_objRecord.m_strTYPE_VCHR;
                objDataparameterArr[5].Value = p_objRecord.m_strCURRENTSTATUS_VCHR;
                // Writing 1 means an update also makes a matching row that a delete had set to 0
                // visible to the readers again.
                objDataparameterArr[6].Value = 1;

                objDataparameterArr[7].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[8].DbType = DbType.DateTime;
                objDataparameterArr[8].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);

                long lngAffectRCount = 0;
                // When no row has this id and record date the statement changes nothing; the
                // affected count is not checked, so the returned code alone does not show that a
                // row was changed.
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                // This catch sets the code to 0, so a date that fails to parse is reported to the
                // caller as a failure.
                lngRes = 0;
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 更新高血压流水记录
        /// </summary>
        public long m_lngHBUpdateFlowRecord(IPrincipal p_objPrincipal, clsHBRecordFlow_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBUpdateFlowRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Same key scheme as the main-record update: twenty-one set columns bound at
                // indexes 0 to 20, then inhabitantid_chr and recorddate_dat at 21 and 22.
                string sqlStr = @"update t_cs_hypertensionflowrecord
   set checkeddate_dat      = ?,
       symptom_vchr         = ?,
       stature_int          = ?,
       avoirdupois_int      = ?,
       healthstatus_int     = ?,
       shrink_int           = ?,
       extend_int           = ?,
       auscultateheart_vchr = ?,
       eyeground_vchr       = ?,
       cardiogram_vchr      = ?,
       emictionroutine_vchr = ?,
       cholesterin_int      = ?,
       glycerin_int         = ?,
       lowlipoprotein_int   = ?,
       highlipoprotein_int  = ?,
       chymistryother_vchr  = ?,
       checkedother_vchr    = ?,
       treatment_vchr       = ?,
       healthinstruct_vchr  = ?,
       dutydoctorid_chr     = ?,
       status_int           = ?
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(23, ref objDataparameterArr);

                objDataparameterArr[0].DbType = DbType.DateTime;
                objDataparameterArr[0].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                objDataparameterArr[1].Value = p_objRecord.m_strSYMPTOM_VCHR;
                objDataparameterArr[2].Value = p_objRecord.m_intSTATURE_INT;
                objDataparameterArr[3].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
                objDataparameterArr[4].Value = p_objRecord.m_dblHEALTHSTATUS_INT;
                objDataparameterArr[5].Value = p_objRecord.m_intSHRINK_INT;
                objDataparameterArr[6].Value = p_objRecord.m_intEXTEND_INT;
                objDataparameterArr[7].Value = p_objRecord.m_strAUSCULTATEHEART_VCHR;
                objDataparameterArr[8].Value = p_objRecord.m_strEYEGROUND_VCHR;
                objDataparameterArr[9].Value = p_objRecord.m_strCARDIOGRAM_VCHR;
                objDataparameterArr[10].Value = p_objRecord.m_strEMICTIONROUTINE_VCHR;
                objDataparameterArr[11].Value = p_objRecord.m_dblCHOLESTERIN_INT;
                objDataparameterArr[12].Value = p_objRecord.m_dblGLYCERIN_INT;
                objDataparameterArr[13].Value = p_objRecord.m_dblLOWLIPOPROTEIN_INT;
                objDataparameterArr[14].Value = p_objRecord.m_dblHIGHLIPOPROTEIN_INT;
                objDataparameterArr[15].Value = p_objRecord.m_strCHYMISTRYOTHER_VCHR;
                objDataparameterArr[16].Value = p_objRecord.m_strCHECKEDOTHER_VCHR;
                objDataparameterArr[17].Value = p_objRecord.m_strTREATMENT_VCHR;
                objDataparameterArr[18].Value = p_objRecord.m_strHEALTHINSTRUCT_VCHR;
                objDataparameterArr[19].Value = p_objRecord.m_strDUTYDOCTORID_CHR;
                // Index 20 is status_int; as in the other updates it is set back to 1 on every
                // call.
                objDataparameterArr[20].Value = 1;

                objDataparameterArr[21].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[22].DbType = DbType.DateTime;
                objDataparameterArr[22].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = 0;
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 更新高血压SOAP记录
        /// </summary>
        public long m_lngHBUpdateSOAP(IPrincipal p_objPrincipal, clsHBRecordSOAP_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBUpdateSOAP");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // mainquestion_int is among the set columns, so an update can move a note to
                // another problem code; the match is on resident and record date only, so every
                // row of that resident with that record date is rewritten, whatever its current
                // code.
                string sqlStr = @"update t_cs_chronicitysoapdesc
   set checkeddate_dat        = ?,
       mainquestion_int       = ?,
       subjectiveinfo_vchr    = ?,
       impersonalityinfo_vchr = ?,
       evaluate_vchr          = ?,
       plan_vchr              = ?,
       status_int             = ?
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                long intAffectRCount = 0;
                objHRPServ.CreateDatabaseParameter(9, ref objDataparameterArr);

                objDataparameterArr[0].DbType = DbType.DateTime;
                objDataparameterArr[0].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                objDataparameterArr[1].Value = p_objRecord.m_intMAINQUESTION_INT;
                objDataparameterArr[2].Value = p_objRecord.m_strSUBJECTIVEINFO_VCHR;
                objDataparameterArr[3].Value = p_objRecord.m_strIMPERSONALITYINFO_VCHR;
                objDataparameterArr[4].Value = p_objRecord.m_strEVALUATE_VCHR;
                objDataparameterArr[5].Value = p_objRecord.m_strPLAN_VCHR;
                objDataparameterArr[6].Value = 1;

                objDataparameterArr[7].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[8].DbType = DbType.DateTime;
                objDataparameterArr[8].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);

                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref intAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = 0;
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 更新高血压疗效评价记录
        /// </summary>
        public long m_lngHBUpdateEffecteValuate(IPrincipal p_objPrincipal, clsHBEffecteValuate_VO p_objRecord)
        {
            long lngRes = 0;

            if (p_objRecord == null)
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBUpdateEffecteValuate");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                string sqlStr = @"update t_cs_hypertensiongrade
   set evaluatedate_dat = ?,
       syndrome_vchr    = ?,
       casedate_dat     = ?,
       sysmanage_int    = ?,
       eatdurg_vchr     = ?,
       gradebyyear_vchr = ?,
       status_int       = ?
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                long intAffectRCount = 0;
                objHRPServ.CreateDatabaseParameter(9, ref objDataparameterArr);

                // evaluatedate_dat is set from the integer field with no DbType, while
                // casedate_dat and the key date are marked DbType.DateTime; the positions again
                // follow the placeholders, with the two key values last.
                objDataparameterArr[0].Value = p_objRecord.m_intEVALUATEDATE_INT;
                objDataparameterArr[1].Value = p_objRecord.m_strSYNDROME_VCHR;
                objDataparameterArr[2].DbType = DbType.DateTime;
                objDataparameterArr[2].Value = Convert.ToDateTime(p_objRecord.m_strCASEDATE_DAT);

                objDataparameterArr[3].Value = p_objRecord.m_intSYSMANAGE_INT;
                objDataparameterArr[4].Value = p_objRecord.m_strEATDURG_VCHR;
                objDataparameterArr[5].Value = p_objRecord.m_strGRADEBYYEAR_VCHR;
                objDataparameterArr[6].Value = 1;
                objDataparameterArr[7].Value = p_objRecord.m_strINHABITANTID_CHR;
                objDataparameterArr[8].DbType = DbType.DateTime;
                objDataparameterArr[8].Value = Convert.ToDateTime(p_objRecord.m_strRECORDDATE_DAT);

                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref intAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
                lngRes = 0;
            }

            p_objRecord = null;
            return lngRes;
        }
        /// <summary>
        /// 删除高血压记录
        /// </summary>
        public long m_lngHBDelRecord(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat)
        {
            long lngRes = 0;

            // Both the resident id and the record date must be non-empty; otherwise 0 comes back
            // before the privilege check.
            if (string.IsNullOrEmpty(p_strId) || string.IsNullOrEmpty(p_strRecordDat))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBDelRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Hides the main record matching both id and record date by setting status_int to
                // 0; the row itself stays in the table.
                string sqlStr = @"update t_cs_hypertension
   set status_int = 0
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(2, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_strRecordDat);

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);

                // The cascade runs only when the main update returns a positive code. It then
                // hides the resident's flow records, SOAP notes with mainquestion_int 1 and effect
                // evaluations, each matched on inhabitantid_chr alone, so rows with any record
                // date are hidden, not only those matching p_strRecordDat.
                if (lngRes > 0)
                {
                    sqlStr = @"update t_cs_hypertensionflowrecord
   set status_int = 0
 where inhabitantid_chr = ?";
                    // The parameter array is rebuilt for each cascade statement, so its length
                    // matches that statement's single placeholder.
                    objHRPServ.CreateDatabaseParameter(1, ref objDataparameterArr);
                    objDataparameterArr[0].Value = p_strId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);

                    sqlStr = @"update t_cs_chronicitysoapdesc
   set status_int = 0
 where inhabitantid_chr = ?
   and mainquestion_int = 1";
                    objHRPServ.CreateDatabaseParameter(1, ref objDataparameterArr);
                    objDataparameterArr[0].Value = p_strId;
                    lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);

                    sqlStr = @"update t_cs_hypertensiongrade
   set status_int = 0
 where inhabitantid_chr = ?";
                    objHRPServ.CreateDatabaseParameter(1, ref objDataparameterArr);
                    objDataparameterArr[0].Value = p_strId;
                    // lngRes ends as the code of this last update; the codes from the flow and
                    // SOAP updates are overwritten without being checked.
                    lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
                }
            }
            catch (Exception objEx)
            {
                // lngRes is not reset here, so an exception in a later step returns whatever code
                // the previous step left.
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            return lngRes;
        }
        /// <summary>
        /// 删除高血压流水记录
        /// </summary>
        public long m_lngHBDelRecordFlow(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat)
        {
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strId) || string.IsNullOrEmpty(p_strRecordDat))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBDelRecordFlow");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Hides one flow record matched by resident and record date; the resident's other
                // flow records stay visible.
                string sqlStr = @"update t_cs_hypertensionflowrecord
   set status_int = 0
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(2, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                objDataparameterArr[1].DbType = DbType.DateTime;
                // An empty date string was rejected above; a string that Convert.ToDateTime cannot
                // parse throws FormatException, which is logged, and the privilege-check code is
                // what the method returns.
                objDataparameterArr[1].Value = Convert.ToDateTime(p_strRecordDat);

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            p_strRecordDat = null;
            return lngRes;
        }
        /// <summary>
        /// 删除高血压Soap记录
        /// </summary>
        public long m_lngHBDelRecordSOAP(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat)
        {
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strId) || string.IsNullOrEmpty(p_strRecordDat))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBDelRecordSOAP");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Limited to mainquestion_int 1, so notes with other problem codes for the same
                // resident and record date are left as they are.
                string sqlStr = @"update t_cs_chronicitysoapdesc
   set status_int = 0
 where inhabitantid_chr = ?
   and recorddate_dat = ?
   and mainquestion_int = 1";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(2, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_strRecordDat);

                long lngAffectRCount = 0;
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            p_strRecordDat = null;
            return lngRes;
        }
        /// <summary>
        /// 删除高血压疗效评价记录
        /// </summary>
        public long m_lngHBDelRecordEffecteValuate(IPrincipal p_objPrincipal, string p_strId, string p_strRecordDat)
        {
            long lngRes = 0;

            if (string.IsNullOrEmpty(p_strId) || string.IsNullOrEmpty(p_strRecordDat))
            {
                return lngRes;
            }

            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsHighBloodServ", "m_lngHBDelRecordEffecteValuate");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Hides one effect evaluation matched by resident and record date; other
                // evaluations of that resident stay visible to m_lngGetHBEffecteValuate.
                string sqlStr = @"update t_cs_hypertensiongrade
   set status_int = 0
 where inhabitantid_chr = ?
   and recorddate_dat = ?";

                clsHRPTableService objHRPServ = new clsHRPTableService();
                IDataParameter[] objDataparameterArr = null;
                objHRPServ.CreateDatabaseParameter(2, ref objDataparameterArr);

                objDataparameterArr[0].Value = p_strId;
                objDataparameterArr[1].DbType = DbType.DateTime;
                objDataparameterArr[1].Value = Convert.ToDateTime(p_strRecordDat);

                long lngAffectRCount = 0;
                // As in the other single-record deletes, the affected count is not examined and
                // the code from lngExecuteParameterSQL is returned.
                lngRes = objHRPServ.lngExecuteParameterSQL(sqlStr, ref lngAffectRCount, objDataparameterArr);
            }
            catch (Exception objEx)
            {
                clsLogText objLogText = new clsLogText();
                objLogText.LogError(objEx);
            }

            p_strId = null;
            p_strRecordDat = null;
            return lngRes;
        }
    }
}
