/*
 * Saves, updates and reads rows of the t_cs_infectionstd table through clsHRPTableService, binding
 * values to positional "?" placeholders. A save first draws a new key from the seq_cs_public
 * sequence, then binds 28 values in the insert's column order. An update binds the 26 SET values
 * and then matches the row on key and hjalriria ID. The reader filters on patient, record date,
 * status and hjalriria, and joins dictionary and employee tables to turn codes into names. It then
 * maps the newest matching row into a clsSTDRecord_VO. In the value object, DateTime.MinValue
 * means "no date" and is written as DBNull; the catch blocks log exceptions through clsLogText.
 */
using System;
using System.Linq;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using System.Data;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// Each call runs inside a COM+ transaction, joining the caller's or starting a new one, and
    /// instances are reused from a pool. The class has no fields, so no state carries over between
    /// calls. Methods marked [AutoComplete] vote to commit when they return normally and to abort
    /// when an exception leaves them.
    /// </summary>
    [Transaction(TransactionOption.Required), ObjectPooling(Enabled = true)]
    public class clsSTDRecordServ : clsMiddleTierBase
    {
        /// <summary>
        /// 性病
        /// </summary>
        [AutoComplete]
        public long m_lngSaveSTDRecords(IPrincipal p_objPrincipal, clsSTDRecord_VO p_objSTDVO, out long p_lngSeqID, string p_strHjalririaid)
        {
            // The out key is set first so that every early return reports 0, meaning no key was
            // created.
            p_lngSeqID = 0;
            long lngRes = 0;
            if (p_objSTDVO == null)
            {
                // A null value object returns 0 before any database work, so no sequence number is
                // used up.
                return lngRes;
            }
            try
            {
                // The placeholders are bound by position, so this column list fixes the meaning of
                // objParams[0] through objParams[27]. Reordering a column means moving its
                // assignment below to the matching index.
                string strSQL = @"insert into t_cs_infectionstd t
  (seqid_int,
   patientid_chr,
   stdtype_int,
   patientname_vchr,
   kidparentname_vchr,
   isprovicehere_int,
   townorstreet_vchr,
   patientsex_int,
   birthday_dat,
   illin_int,
   marrystatu_int,
   worktype_int,
   culturetype_int,
   illdate_dat,
   examinedate_dat,
   mainexamineby_int,
   virustype_int,
   reportorg_vchr,
   reportor_chr,
   reportdate_dat,
   realage_int,
   realageunit_int,
   status_int,
   recorddate_dat,
   sickcomefrom_int,
   modifyid_chr,
   modifydate_dat,hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?,?)";

                clsHRPTableService objService = new clsHRPTableService();

                IDataParameter[] objParams = null;

                // There must be exactly one parameter for each of the 28 placeholders in the
                // insert.
                objService.CreateDatabaseParameter(28, out objParams);

                // The key is drawn before the insert so the same value can be both written to
                // seqid_int and handed back to the caller.
                lngRes = objService.m_lngGetSequences("seq_cs_public", out p_lngSeqID);

                // A non-positive code from the sequence fetch is returned as it is, and the insert
                // is not attempted.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Index 0 is seqid_int, the key just drawn, which the caller also receives through
                // p_lngSeqID.
                objParams[0].Value = p_lngSeqID;
                objParams[1].Value = p_objSTDVO.m_strPATIENTID_CHR;
                objParams[2].Value = p_objSTDVO.m_intSTDTYPE_INT;
                objParams[3].Value = p_objSTDVO.m_strPATIENTNAME_VCHR;
                objParams[4].Value = p_objSTDVO.m_strKIDPARENTNAME_VCHR;
                objParams[5].Value = p_objSTDVO.m_intISPROVICEHERE_INT;
                objParams[6].Value = p_objSTDVO.m_strTOWNORSTREET_VCHR;
                objParams[7].Value = p_objSTDVO.m_intPATIENTSEX_INT;
                // The birthday has no MinValue check, unlike the other dates, so it is sent as
                // whatever DateTime the value object holds.
                objParams[8].DbType = DbType.DateTime;
                objParams[8].Value = p_objSTDVO.m_strBIRTHDAY_DAT;
                objParams[9].Value = p_objSTDVO.m_intILLIN_INT;
                objParams[10].Value = p_objSTDVO.m_intMARRYSTATU_INT;
                objParams[11].Value = p_objSTDVO.m_intWORKTYPE_INT;
                objParams[12].Value = p_objSTDVO.m_intCULTURETYPE_INT;
                // DateTime.MinValue is the default of an unassigned DateTime field. For example, a
                // value object whose illness date was never set stores NULL in illdate_dat rather
                // than year 0001.
                if (p_objSTDVO.m_strILLDATE_DAT == DateTime.MinValue)
                {
                    objParams[13].Value = System.DBNull.Value;
                }
                else
                {
                    objParams[13].DbType = DbType.DateTime;
                    objParams[13].Value = p_objSTDVO.m_strILLDATE_DAT;
                }
                // The same MinValue-to-DBNull rule applies to the examination date at index 14.
                if (p_objSTDVO.m_strEXAMINEDATE_DAT == DateTime.MinValue)
                {
                    objParams[14].Value = System.DBNull.Value;
                }
                else
                {
                    objParams[14].DbType = DbType.DateTime;
                    objParams[14].Value = p_objSTDVO.m_strEXAMINEDATE_DAT;
                }
                objParams[15].Value = p_objSTDVO.m_intMAINEXAMINEBY_INT;
                objParams[16].Value = p_objSTDVO.m_intVIRUSTYPE_INT;
                objParams[17].Value = p_objSTDVO.m_strREPORTORG_VCHR;
                objParams[18].Value = p_objSTDVO.m_strREPORTOR_CHR;
                // The report date at index 19 follows the same rule.
                if (p_objSTDVO.m_strREPORTDATE_DAT == DateTime.MinValue)
                {
                    objParams[19].Value = System.DBNull.Value;
                }
                else
                {
                    objParams[19].DbType = DbType.DateTime;
                    objParams[19].Value = p_objSTDVO.m_strREPORTDATE_DAT;
                }
                objParams[20].Value = p_objSTDVO.m_intREALAGE_INT;
                objParams[21].Value = p_objSTDVO.m_intREALAGEUNIT_INT;
                objParams[22].Value = p_objSTDVO.m_intSTATUS_INT;
                // The record date also follows the rule. The reader later matches on
                // recorddate_dat by equality, so a row saved with NULL here cannot be found
                // through it.
                if (p_objSTDVO.m_datrecorddate_dat == DateTime.MinValue)
                {
                    objParams[23].Value = System.DBNull.Value;
                }
                else
                {
                    objParams[23].DbType = DbType.DateTime;
                    objParams[23].Value = p_objSTDVO.m_datrecorddate_dat;
                }
                objParams[24].Value = p_objSTDVO.m_intSICKCOMEFROM_INT;
                // A null or empty modifier ID is bound as a null parameter value, not as an empty
                // string.
                if (string.IsNullOrEmpty(p_objSTDVO.m_strModifyID))
                {
                    objParams[25].Value = null;
                }
                else
                {
                    objParams[25].Value = p_objSTDVO.m_strModifyID;
                }
                // The modify date is held as a string in the value object and parsed with
                // Convert.ToDateTime under the current culture. Text that does not parse throws
                // FormatException, which the catch below turns into a result of 0.
                if (string.IsNullOrEmpty(p_objSTDVO.m_strModifyDate))
                {
                    objParams[26].Value = null;
                }
                else
                {
                    objParams[26].DbType = DbType.DateTime;
                    objParams[26].Value = Convert.ToDateTime(p_objSTDVO.m_strModifyDate);
                }
                // The hjalriria ID comes from the method argument, not from the value object.
                objParams[27].Value = p_strHjalririaid;
                long lngRowsAffect = 0;
                // The row count is not examined here; the caller gets only the service's return
                // code.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffect, objParams);
            }
            catch (Exception objEx)
            {
                // Both results are reset so that, after any failure, the caller sees code 0 and
                // key 0, even if a key had already been drawn.
                lngRes = 0;
                p_lngSeqID = 0;
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter drops only this method's reference; the caller's object
                // is not affected.
                p_objSTDVO = null;
            }
            return lngRes;
        }

        /// <summary>
        /// 性病
        /// </summary>
        [AutoComplete]
        public long m_lngUpdateSTDRecords(IPrincipal p_objPrincipal, clsSTDRecord_VO p_objSTDVO,string p_strHjalririaid)
        {
            // Stays 0 when the value object is null, or when an exception is thrown before the
            // execute call returns.
            long lngRes = 0;
            if (p_objSTDVO == null)
            {
                return lngRes;
            }
            try
            {
                // The WHERE clause needs both seqid_int and hjalririaid_chr. The caller must
                // therefore pass a value object whose m_lngSEQID_INT came from an earlier save or
                // read.
                string strSQL = @"update t_cs_infectionstd
   set patientid_chr      = ?,
       stdtype_int        = ?,
       patientname_vchr   = ?,
       kidparentname_vchr = ?,
       isprovicehere_int  = ?,
       townorstreet_vchr  = ?,
       patientsex_int     = ?,
       birthday_dat       = ?,
       illin_int          = ?,
       marrystatu_int     = ?,
       worktype_int       = ?,
       culturetype_int    = ?,
       illdate_dat        = ?,
       examinedate_dat    = ?,
       mainexamineby_int  = ?,
       virustype_int      = ?,
       reportorg_vchr     = ?,
       reportor_chr       = ?,
       reportdate_dat     = ?,
       status_int         = ?,
       realage_int        = ?,
       realageunit_int    = ?,
       recorddate_dat     = ?,
       sickcomefrom_int   = ?,
       modifyid_chr       = ?,
       modifydate_dat     = ?
 where seqid_int = ?
and hjalririaid_chr = ? ";

                clsHRPTableService objService = new clsHRPTableService();

                IDataParameter[] objParams = null;

                // The 28 values are bound by position. The 26 SET values come first, then
                // seqid_int and hjalririaid_chr for the WHERE clause. The SET order puts status_int
                // before realage_int, unlike the insert, so the indexes here follow this statement
                // and not the insert.
                objService.CreateDatabaseParameter(28, out objParams);


                objParams[0].Value = p_objSTDVO.m_strPATIENTID_CHR;
                objParams[1].Value = p_objSTDVO.m_intSTDTYPE_INT;
                objParams[2].Value = p_objSTDVO.m_strPATIENTNAME_VCHR;
                objParams[3].Value = p_objSTDVO.m_strKIDPARENTNAME_VCHR;
                objParams[4].Value = p_objSTDVO.m_intISPROVICEHERE_INT;
                objParams[5].Value = p_objSTDVO.m_strTOWNORSTREET_VCHR;
                objParams[6].Value = p_objSTDVO.m_intPATIENTSEX_INT;
                objParams[7].DbType = DbType.DateTime;
                objParams[7].Value = p_objSTDVO.m_strBIRTHDAY_DAT;
                objParams[8].Value = p_objSTDVO.m_intILLIN_INT;
                objParams[9].Value = p_objSTDVO.m_intMARRYSTATU_INT;
                objParams[10].Value = p_objSTDVO.m_intWORKTYPE_INT;
                objParams[11].Value = p_objSTDVO.m_intCULTURETYPE_INT;
                objParams[12].DbType = DbType.DateTime;
                // The cast to object is needed because DBNull and DateTime share no common type
                // for the conditional operator. Here DbType is set to DateTime even when the value
                // is DBNull, unlike the insert.
                objParams[12].Value = p_objSTDVO.m_strILLDATE_DAT == DateTime.MinValue ? (object)System.DBNull.Value : p_objSTDVO.m_strILLDATE_DAT;
                objParams[13].DbType = DbType.DateTime;
                objParams[13].Value = p_objSTDVO.m_strEXAMINEDATE_DAT == DateTime.MinValue ? (object)System.DBNull.Value : p_objSTDVO.m_strEXAMINEDATE_DAT;
                objParams[14].Value = p_objSTDVO.m_intMAINEXAMINEBY_INT;
                objParams[15].Value = p_objSTDVO.m_intVIRUSTYPE_INT;
                objParams[16].Value = p_objSTDVO.m_strREPORTORG_VCHR;
                objParams[17].Value = p_objSTDVO.m_strREPORTOR_CHR;
                objParams[18].DbType = DbType.DateTime;
                objParams[18].Value = p_objSTDVO.m_strREPORTDATE_DAT == DateTime.MinValue ? (object)System.DBNull.Value : p_objSTDVO.m_strREPORTDATE_DAT;
                // Index 19 is status_int and index 20 is realage_int, following the SET order
                // rather than the insert's order.
                objParams[19].Value = p_objSTDVO.m_intSTATUS_INT;
                objParams[20].Value = p_objSTDVO.m_intREALAGE_INT;
                objParams[21].Value = p_objSTDVO.m_intREALAGEUNIT_INT;
                // The record date gets the same MinValue-to-DBNull rule, but no DbType is set for
                // this parameter.
                objParams[22].Value = p_objSTDVO.m_datrecorddate_dat == DateTime.MinValue ? (object)System.DBNull.Value : p_objSTDVO.m_datrecorddate_dat;
                objParams[23].Value = p_objSTDVO.m_intSICKCOMEFROM_INT;
                // An empty modifier ID is bound as a null value, as in the save.
                if (string.IsNullOrEmpty(p_objSTDVO.m_strModifyID))
                {
                    objParams[24].Value = null;
                }
                else
                {
                    objParams[24].Value = p_objSTDVO.m_strModifyID;
                }
                // A modify-date string that cannot be parsed throws. The exception is logged below
                // and the method returns 0.
                if (string.IsNullOrEmpty(p_objSTDVO.m_strModifyDate))
                {
                    objParams[25].Value = null;
                }
                else
                {
                    objParams[25].DbType = DbType.DateTime;
                    objParams[25].Value = Convert.ToDateTime(p_objSTDVO.m_strModifyDate);
                }
                // The row is matched on both key and hjalriria, so a key belonging to another
                // hjalriria updates nothing.
                objParams[26].Value = p_objSTDVO.m_lngSEQID_INT;
                objParams[27].Value = p_strHjalririaid;
                long lngRowsAffect = 0;
                // The rows-affected count is not checked. A key that does not match any row under
                // this hjalriria is not reported differently by this method.
                lngRes = objService.lngExecuteParameterSQL(strSQL, out lngRowsAffect, objParams);
            }
            catch (Exception objEx)
            {
                // The exception is logged, and lngRes keeps the value it had before the failure.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                p_objSTDVO = null;
            }
            return lngRes;
        }
        /// <summary>
        /// 按病人ID和录入日期返回STD内容
        /// </summary>
        [AutoComplete]
        public long m_lngGetStdVoByPatientIdAndRecordDate(IPrincipal objIprincipal, int p_intStatus, string p_strPatientID, DateTime p_datRecordDate, out clsSTDRecord_VO p_objSTDVO,string p_strHjalririaid)
        {
            // Stays 0 when the inputs are rejected or no row is found.
            long lngRes = 0;
            // The out value object stays null unless at least one row is read.
            p_objSTDVO = null;
            // Only an empty string is rejected here; a null patient ID goes on into the query.
            if (p_datRecordDate == DateTime.MinValue || p_strPatientID == string.Empty)
            {
                return lngRes;
            }
            try
            {
                // Left outer joins keep the STD row even when a code has no dictionary or employee
                // entry; the joined columns are then NULL. Every join also requires the same
                // hjalriria, so names come only from that hjalriria's dictionary. Sorting by
                // seqid_int descending puts the highest key first.
                string strSQL = @"select t.culturetype_int,
       t.recorddate_dat,
       t.isprovicehere_int,
       t.realage_int,
       t.realageunit_int,
       t.seqid_int,
       t.stdtype_int,
       t.birthday_dat,
       t.examinedate_dat,
       t.illdate_dat,
       t.kidparentname_vchr,
       t.patientid_chr,
       t.patientname_vchr,
       t.reportdate_dat,
       t.reportorg_vchr,
       t.townorstreet_vchr,
       t.status_int,
       t.illin_int,
       t.modifyid_chr,
       t.modifydate_dat,
       a.dictseqid_chr patientsexid,
       a.dictname_vchr patientsexname,
       c.dictseqid_chr marrystatuid,
       c.dictname_vchr marrystatuname,
       d.dictseqid_chr worktypeid,
       d.dictname_vchr worktypename,
       e.dictseqid_chr culturetypeid,
       e.dictname_vchr culturetypename,
       f.dictseqid_chr sickcomefromid,
       f.dictname_vchr sickcomefromname,
       g.dictseqid_chr mainexaminebyid,
       g.dictname_vchr mainexaminebyname,
       h.dictseqid_chr virustypeid,
       h.dictname_vchr virustypename,
       i.empid_chr reportorid,
       i.lastname_vchr reportorname,
       j.lastname_vchr modityname
  from t_cs_infectionstd t
  left outer join t_cs_dict a on t.patientsex_int = a.dictseqid_chr and a.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict c on t.marrystatu_int = c.dictseqid_chr and c.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict d on t.worktype_int = d.dictseqid_chr and d.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict e on t.culturetype_int = e.dictseqid_chr and e.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict f on t.sickcomefrom_int = f.dictseqid_chr and f.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict g on t.mainexamineby_int = g.dictseqid_chr and g.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_cs_dict h on t.virustype_int = h.dictseqid_chr and h.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee i on t.reportor_chr = i.empid_chr and i.hjalririaid_chr = t.hjalririaid_chr
  left outer join t_bse_employee j on t.modifyid_chr = j.empid_chr and j.hjalririaid_chr = t.hjalririaid_chr
 where t.patientid_chr = ?
   and t.recorddate_dat = ?
   and t.status_int = ?
   and t.hjalririaid_chr = ?
   and (a.hjalririaid_chr = ? or a.hjalririaid_chr is null)
    and (c.hjalririaid_chr = ? or c.hjalririaid_chr is null)
    and (d.hjalririaid_chr = ? or d.hjalririaid_chr is null)
    and (e.hjalririaid_chr = ? or e.hjalririaid_chr is null)
    and (e.hjalririaid_chr = ? or e.hjalririaid_chr is null)
    and (f.hjalririaid_chr = ? or f.hjalririaid_chr is null)
    and (g.hjalririaid_chr = ? or g.hjalririaid_chr is null)
    and (h.hjalririaid_chr = ? or h.hjalririaid_chr is null)
    and (i.hjalririaid_chr = ? or i.hjalririaid_chr is null)
    and (j.hjalririaid_chr = ? or j.hjalririaid_chr is null)
 order by t.seqid_int desc";

                clsHRPTableService objService = new clsHRPTableService();

                IDataParameter[] objParams = null;

                // The 14 values are bound by position: patient ID, record date, status, then the
                // same hjalriria ID eleven times. The eleven match the hjalriria predicates in text
                // order t, a, c, d, e, e, f, g, h, i, j. Adding or removing a predicate means
                // changing this count and the assignments below in step.
                objService.CreateDatabaseParameter(14, out objParams);

                // The first three values feed the patient, record date and status filters. The
                // record date is compared for exact equality, so the time part must match the
                // stored value.
                objParams[0].Value = p_strPatientID;
                objParams[1].DbType = DbType.DateTime;
                objParams[1].Value = p_datRecordDate;
                objParams[2].Value = p_intStatus;
                objParams[3].Value = p_strHjalririaid;
                objParams[4].Value = p_strHjalririaid;
                objParams[5].Value = p_strHjalririaid;
                objParams[6].Value = p_strHjalririaid;
                objParams[7].Value = p_strHjalririaid;
                objParams[8].Value = p_strHjalririaid;
                objParams[9].Value = p_strHjalririaid;
                objParams[10].Value = p_strHjalririaid;
                objParams[11].Value = p_strHjalririaid;
                objParams[12].Value = p_strHjalririaid;
                objParams[13].Value = p_strHjalririaid;

                System.Data.DataTable dtbResult = new DataTable();

                // The service supplies the table through the out parameter, which replaces the
                // empty DataTable created above.
                lngRes = objService.lngGetDataTableWithParameters(strSQL, out dtbResult, objParams);

                // Only the first row is mapped. For example, if rows with keys 41 and 57 both
                // match, the descending sort makes this the row with key 57.
                if (lngRes > 0 && dtbResult != null && dtbResult.Rows.Count > 0)
                {
                    p_objSTDVO = new clsSTDRecord_VO();
                    DataRow dr = dtbResult.Rows[0];
                    // The code is read from the dictionary join, not from t.culturetype_int. If
                    // the stored code has no dictionary entry, the value object keeps its default
                    // code even though the row holds one.
                    if (dr["culturetypeid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intCULTURETYPE_INT = Convert.ToInt32(dr["culturetypeid"].ToString());
                    }
                    // ToString on DBNull gives an empty string, so a name with no dictionary match
                    // becomes "".
                    p_objSTDVO.m_strCULTURETYPE = dr["culturetypename"].ToString();
                    if (dr["recorddate_dat"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_datrecorddate_dat = Convert.ToDateTime(dr["recorddate_dat"].ToString());
                    }
                    if (dr["illin_int"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intILLIN_INT = Convert.ToInt32(dr["illin_int"]);
                    }
                    // Codes 1 to 4 map to fixed labels. Any other value, including the default 0
                    // left when illin_int is NULL, gives an empty label.
                    switch (p_objSTDVO.m_intILLIN_INT)
                    {
                        case 1:
                            p_objSTDVO.m_strILLIN = "本市";
                            break;
                        case 2:
                            p_objSTDVO.m_strILLIN = "本省";
                            break;
                        case 3:
                            p_objSTDVO.m_strILLIN = "外省";
                            break;
                        case 4:
                            p_objSTDVO.m_strILLIN = "境外";
                            break;
                        default:
                            p_objSTDVO.m_strILLIN = "";
                            break;
                    }
                    if (dr["isprovicehere_int"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intISPROVICEHERE_INT = Convert.ToInt32(dr["isprovicehere_int"].ToString());
                    }
                    // The main examination method also takes its code from the dictionary join
                    // (g), so an unmatched code leaves the default.
                    if (dr["mainexaminebyid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intMAINEXAMINEBY_INT = Convert.ToInt32(dr["mainexaminebyid"].ToString());
                    }
                    p_objSTDVO.m_strMAINEXAMINEBY = dr["mainexaminebyname"].ToString();
                    if (dr["marrystatuid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intMARRYSTATU_INT = Convert.ToInt32(dr["marrystatuid"].ToString());
                    }
                    p_objSTDVO.m_strMARRYSTATU = dr["marrystatuname"].ToString();
                    // Sex is read the same way, through dictionary join a, with both its code and
                    // its name.
                    if (dr["patientsexid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intPATIENTSEX_INT = Convert.ToInt32(dr["patientsexid"].ToString());
                    }
                    p_objSTDVO.m_strPATIENTSEX = dr["patientsexname"].ToString();
                    if (dr["realage_int"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intREALAGE_INT = Convert.ToInt32(dr["realage_int"].ToString());
                    }
                    if (dr["realageunit_int"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intREALAGEUNIT_INT = Convert.ToInt32(dr["realageunit_int"].ToString());
                    }
                    // Convert.ToInt32 is used for a long field, so a key outside the Int32 range
                    // throws OverflowException, which is caught and logged below.
                    if (dr["seqid_int"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_lngSEQID_INT = Convert.ToInt32(dr["seqid_int"].ToString());
                    }
                    if (dr["stdtype_int"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intSTDTYPE_INT = Convert.ToInt32(dr["stdtype_int"].ToString());
                    }
                    if (dr["virustypeid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intVIRUSTYPE_INT = Convert.ToInt32(dr["virustypeid"].ToString());
                    }
                    p_objSTDVO.m_strVIRUSTYPE = dr["virustypename"].ToString();
                    if (dr["worktypeid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intWORKTYPE_INT = Convert.ToInt32(dr["worktypeid"].ToString());
                    }
                    p_objSTDVO.m_strWORKTYPE = dr["worktypename"].ToString();
                    // Dates parse from their string form under the current culture. NULL columns
                    // leave DateTime.MinValue, which the save and update methods write back as
                    // DBNull.
                    if (dr["birthday_dat"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_strBIRTHDAY_DAT = Convert.ToDateTime(dr["birthday_dat"].ToString());
                    }
                    if (dr["examinedate_dat"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_strEXAMINEDATE_DAT = Convert.ToDateTime(dr["examinedate_dat"].ToString());
                    }
                    if (dr["illdate_dat"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_strILLDATE_DAT = Convert.ToDateTime(dr["illdate_dat"].ToString());
                    }
                    p_objSTDVO.m_strKIDPARENTNAME_VCHR = dr["kidparentname_vchr"].ToString();
                    p_objSTDVO.m_strPATIENTID_CHR = dr["patientid_chr"].ToString();
                    p_objSTDVO.m_strPATIENTNAME_VCHR = dr["patientname_vchr"].ToString();
                    if (dr["reportdate_dat"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_strREPORTDATE_DAT = Convert.ToDateTime(dr["reportdate_dat"].ToString());
                    }
                    // The reporter ID comes from the employee join (i), not from t.reportor_chr.
                    // It is empty when no employee in this hjalriria matches.
                    p_objSTDVO.m_strREPORTOR_CHR = dr["reportorid"].ToString();
                    p_objSTDVO.m_strREPORTOR = dr["reportorname"].ToString();
                    p_objSTDVO.m_strREPORTORG_VCHR = dr["reportorg_vchr"].ToString();
                    p_objSTDVO.m_strTOWNORSTREET_VCHR = dr["townorstreet_vchr"].ToString();
                    // Unlike most codes here, the value is converted directly rather than through
                    // ToString first.
                    if (dr["sickcomefromid"] != System.DBNull.Value)
                    {
                        p_objSTDVO.m_intSICKCOMEFROM_INT = Convert.ToInt32(dr["sickcomefromid"]);
                    }
                    p_objSTDVO.m_strSICKCOMEFROM = dr["sickcomefromname"].ToString();
                    // The modifier ID comes from the table column itself, while the modifier name
                    // comes from employee join j.
                    p_objSTDVO.m_strModifyID = dr["modifyid_chr"].ToString();
                    p_objSTDVO.m_strModifyName = dr["modityname"].ToString();
                    // The modify date goes back into a string, empty when NULL. The save and
                    // update methods parse that string again, and treat empty as null.
                    p_objSTDVO.m_strModifyDate = dr["modifydate_dat"] != System.DBNull.Value ? Convert.ToDateTime(dr["modifydate_dat"]).ToString() : "";
                    
                }
            }
            catch (Exception objEx)
            {
                // If mapping fails after the query, lngRes keeps the query's code and p_objSTDVO
                // may be left partly filled.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            finally
            {
                // Clearing the parameter affects only this method's copy of the reference.
                p_strPatientID = null;
            }
            return lngRes;
        }
    }
}
