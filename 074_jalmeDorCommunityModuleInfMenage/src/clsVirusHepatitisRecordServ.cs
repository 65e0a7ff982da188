/*
 * Inserts, updates and reads infectious-disease report cards in table t_cs_virushepatitis, all
 * through clsHRPTableService with positional "?" parameters. Saving takes a new id from sequence
 * seq_cs_public, binds 25 values and runs the insert. Updating rewrites 23 columns of the row
 * found by patient id, record date and hjalriria id. Reading looks up a card by patient id, record
 * date, status and hjalriria id, joins employee and dictionary names, and copies the first row
 * into a clsVirusHepatitisRecord_VO. On writes, DateTime.MinValue in an optional date field stands
 * for NULL. Each method returns the service's result code, or 0 on null or empty input or on a
 * logged exception.
 */
#region 引用命名空间
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Base.HRPService;
#endregion

namespace jalmeDor.CommunityModule_InfMenagementServer
{
    /// <summary>
    /// Under COM+, Transaction(Required) runs each call inside a transaction, and AutoComplete on
    /// the methods commits it when the method returns normally. ObjectPooling lets instances be
    /// reused between calls; the class declares no fields, so a pooled instance keeps nothing of
    /// its own from one call to the next.
    /// </summary>
    [Transaction(TransactionOption.Required)]
    [ObjectPooling(Enabled = true)]
    public class clsVirusHepatitisRecordServ : clsMiddleTierBase
    {

        #region 保存传染疾病报告卡

        /// <summary>
        /// 保存传染疾病报告卡
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_objVirusHepaRecord">主表信息</param>
        /// <param name="p_lngSeqid">新记录序号</param>
        /// <param name="p_strHjalririaid">医院ID</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngSaveVirusRepord(IPrincipal p_objPrincipal, clsVirusHepatitisRecord_VO p_objVirusHepaRecord, out long p_lngSeqid, String p_strHjalririaid)
        {
            // The out id stays 0 on every early exit. Once the sequence call succeeds it holds the
            // new id, even if the insert that follows fails, so callers should check the return
            // value before using it.
            p_lngSeqid = 0;
            long lngRes = 0;
            string strSQL = null;

            // A null record returns 0 without touching the database, the same value the catch
            // block returns on an exception.
            if (p_objVirusHepaRecord == null)
            {
                return lngRes;
            }

            // The parameter array is declared outside the try so the service can fill it by ref
            // inside it.
            IDataParameter[] objHRPArr = null;

            try
            {
                // There are 25 columns and 25 placeholders, matched by position to
                // objHRPArr[0..24]. Status and hjalriria id come last (indexes 23 and 24), while
                // in the update statement status sits before the record date. Keep this column
                // list and the index assignments below in step when adding a field.
                strSQL = "\r\n" +
                    "insert into t_cs_virushepatitis t\r\n" +
                    "  (t.seqid_int,\r\n" +
                    "   t.patientid_chr,\r\n" +
                    "   t.casecode_chr,\r\n" +
                    "   t.reportoraddresscode_chr,\r\n" +
                    "   t.reportorganitype_int,\r\n" +
                    "\r\n" +
                    "   t.reportorganilevel_int,\r\n" +
                    "   t.patientname_vchr,\r\n" +
                    "   t.patientidentitycode_vchr,\r\n" +
                    "   t.patientsex_int,\r\n" +
                    "   t.patientbirthday_dat,\r\n" +
                    "\r\n" +
                    "   t.provice_vchr,\r\n" +
                    "   t.city_vchr,\r\n" +
                    "   t.county_vchr,\r\n" +
                    "   t.town_vchr,\r\n" +
                    "   t.village_vchr,\r\n" +
                    "\r\n" +
                    "   t.worktype_int,\r\n" +
                    "   t.fallilldate_dat,\r\n" +
                    "   t.reportdate_dat,\r\n" +
                    "   t.reporttype_int,\r\n" +
                    "   t.reportor_chr,\r\n" +
                    "\r\n" +
                    "   t.recorddate_dat,\r\n" +
                    "   t.modifyid_chr,\r\n" +
                    "   t.modifydate_dat,\r\n" +
                    "\r\n" +
                    "   status_int,hjalririaid_chr)\r\n" +
                    "values\r\n" +
                    "  (?,   ?,   ?,   ?,   ?,\r\n" +
                    "   ?,   ?,   ?,   ?,   ?,\r\n" +
                    "   ?,   ?,   ?,   ?,   ?,\r\n" +
                    "   ?,   ?,   ?,   ?,   ?,    \r\n" +
                    "   ?,   ?,   ?,   ?,   ?)";

                clsHRPTableService objSvc = new clsHRPTableService();
                // The count passed here must equal the number of "?" placeholders; a mismatch
                // leaves an unbound placeholder or an extra parameter.
                objSvc.CreateDatabaseParameter(25, ref objHRPArr);

                long lnSeqId = 0;

                // The id is drawn before anything is bound. A result of 0 or less is returned as
                // it is and the insert never runs.
                lngRes = objSvc.m_lngGetSequences("seq_cs_public", ref lnSeqId);

                if (lngRes <= 0)
                    return lngRes;

                p_lngSeqid = lnSeqId;

                // The same sequence value is stored as seqid_int and handed back through
                // p_lngSeqid, so the caller learns the new row's key without re-reading it.
                objHRPArr[0].Value = lnSeqId;
                objHRPArr[1].Value = p_objVirusHepaRecord.m_strPatientId_chr;
                objHRPArr[2].Value = p_objVirusHepaRecord.m_strCasecode_chr;
                objHRPArr[3].Value = p_objVirusHepaRecord.m_strReportorAddressCode_chr;
                objHRPArr[4].Value = p_objVirusHepaRecord.m_intReportorGaniType_int;
                objHRPArr[5].Value = p_objVirusHepaRecord.m_intReportorGaniLevel_int;
                objHRPArr[6].Value = p_objVirusHepaRecord.m_strPatientname_vchr;
                objHRPArr[7].Value = p_objVirusHepaRecord.m_strPatientIdentityCode_vchr;
                objHRPArr[8].Value = p_objVirusHepaRecord.m_intPatientSex_int;
                // An unset birthday (DateTime.MinValue) is written as NULL. DbType.DateTime is set
                // only when a real date is bound, so a VO whose birthday is MinValue produces a
                // NULL patientbirthday_dat.
                if (p_objVirusHepaRecord.m_datPatientBirthday_dat == DateTime.MinValue)
                {
                    objHRPArr[9].Value = DBNull.Value;

                }
                else
                {
                    objHRPArr[9].DbType = DbType.DateTime;
                    objHRPArr[9].Value = p_objVirusHepaRecord.m_datPatientBirthday_dat;
                }
                objHRPArr[10].Value = p_objVirusHepaRecord.m_strProvice_vchr;
                objHRPArr[11].Value = p_objVirusHepaRecord.m_strCity_vchr;
                objHRPArr[12].Value = p_objVirusHepaRecord.m_strCounty_vchr;
                objHRPArr[13].Value = p_objVirusHepaRecord.m_strTown_vchr;
                objHRPArr[14].Value = p_objVirusHepaRecord.m_strVillage_vchr;
                objHRPArr[15].Value = p_objVirusHepaRecord.m_intWorkType_int;
                // Onset date follows the same rule: MinValue becomes NULL, any other value is
                // bound as DateTime.
                if (p_objVirusHepaRecord.m_datFallIllDate_dat == DateTime.MinValue)
                {
                    objHRPArr[16].Value = DBNull.Value;

                }
                else
                {
                    objHRPArr[16].DbType = DbType.DateTime;
                    objHRPArr[16].Value = p_objVirusHepaRecord.m_datFallIllDate_dat;
                }

                // Report date: MinValue becomes NULL, otherwise the value is bound as DateTime.
                if (p_objVirusHepaRecord.m_datReportDate_dat == DateTime.MinValue)
                {
                    objHRPArr[17].Value = DBNull.Value;

                }
                else
                {
                    objHRPArr[17].DbType = DbType.DateTime;
                    objHRPArr[17].Value = p_objVirusHepaRecord.m_datReportDate_dat;
                }


                // Report type, reportor and the other plain fields are bound as the VO holds them,
                // with no NULL mapping. A null string is passed on to the provider as it is.
                objHRPArr[18].Value =p_objVirusHepaRecord.m_intReportType_int;
                objHRPArr[19].Value = p_objVirusHepaRecord.m_strReportor_chr;
                // Record date is always sent as a value, never NULL. Together with patient id and
                // hjalriria it is the key that update and select look the card up by.
                objHRPArr[20].DbType = DbType.DateTime;
                objHRPArr[20].Value = p_objVirusHepaRecord.m_strRecordDate;
                // The modifier id is bound as given, while the modify date below gets the
                // MinValue-as-NULL rule.
                objHRPArr[21].Value = p_objVirusHepaRecord.m_strModifyID;
                if (p_objVirusHepaRecord.m_dtModifyDate == DateTime.MinValue)
                {
                    objHRPArr[22].Value = DBNull.Value;

                }
                else
                {
                    objHRPArr[22].DbType = DbType.DateTime;
                    objHRPArr[22].Value = p_objVirusHepaRecord.m_dtModifyDate;
                }
                objHRPArr[23].Value = p_objVirusHepaRecord.m_intStatus_int;
                // The hjalriria id comes from the caller, not from the VO, and fills the last
                // column.
                objHRPArr[24].Value = p_strHjalririaid;

                Int64 lngAffectRows = 0;

                // The method's result is the execute call's return value. The affected-row count
                // is filled by ref but stays local.
                lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objHRPArr);

                // Clearing the locals only drops references; nothing here closes or disposes the
                // service.
                objSvc = null;
                strSQL = null;
                objHRPArr = null;
            }
            catch (Exception e)
            {
                // Any exception is logged and turned into 0, whether it comes from the sequence
                // call, parameter creation or the insert. p_lngSeqid keeps whatever it held at
                // that point.
                clsLogText objLog = new clsLogText();

                objLog.LogError(e);
                lngRes = 0;
            }

            return lngRes;
        }
        #endregion

        #region 修改传染疾病报告卡
        /// <summary>
        /// 修改传染疾病报告卡
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_objVirusHepaRecord">主表信息</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngUpdateVirusRepord(IPrincipal p_objPrincipal, clsVirusHepatitisRecord_VO p_objVirusHepaRecord, string p_strHjalririaid)
        {
            // The row is found by the VO's own patient id and record date plus the given hjalriria
            // id. Those same VO values also go into the SET list, so this method cannot move a
            // card to another patient or record date; it only rewrites the other columns of the
            // matching row.
            IDataParameter[] objHRPArr = null;
            long lngRes = 0;
            string strSQL = null;

            // A null record returns 0 and nothing is executed.
            if (p_objVirusHepaRecord == null)
            {
                return lngRes;
            }

            try
            {
                // Indexes 0 to 22 are the SET values and 23 to 25 the WHERE key. Status is at
                // index 19 and the record date at 20, an order that differs from the insert, so
                // the indexes cannot be copied between the two methods.
                strSQL = "\r\n" +
                    "update t_cs_virushepatitis t\r\n" +
                    "   set \r\n" +
                    "       t.patientid_chr            = ?,\r\n" +
                    "       t.casecode_chr             = ?,\r\n" +
                    "       t.reportoraddresscode_chr  = ?,\r\n" +
                    "       t.reportorganitype_int     = ?,\r\n" +
                    "       t.reportorganilevel_int    = ?,\r\n" +
                    "\r\n" +
                    "       t.patientname_vchr         = ?,\r\n" +
                    "       t.patientidentitycode_vchr = ?,\r\n" +
                    "       t.patientsex_int           = ?,\r\n" +
                    "       t.patientbirthday_dat      = ?,\r\n" +
                    "       t.provice_vchr             = ?,\r\n" +
                    "\r\n" +
                    "       t.city_vchr                = ?,\r\n" +
                    "       t.county_vchr              = ?,\r\n" +
                    "       t.town_vchr                = ?,\r\n" +
                    "       t.village_vchr             = ?,\r\n" +
                    "       t.worktype_int             = ?,\r\n" +
                    "\r\n" +
                    "       t.fallilldate_dat          = ?,\r\n" +
                    "       t.reportdate_dat           = ?,\r\n" +
                    "       t.reporttype_int           = ?,\r\n" +
                    "       t.reportor_chr             = ?,\r\n" +
                    "       t.status_int               = ?,\r\n" +
                    "\r\n" +
                    "       t.recorddate_dat           = ?,\r\n" +
                    "       t.modifyid_chr             = ?,\r\n" +
                    "       t.modifydate_dat           = ?\r\n" +
                    "       \r\n" +
                    "\r\n" +
                    " where t.patientid_chr            = ?\r\n" +
                    "   and t.recorddate_dat              = ?\r\n" +
                    "  and t.hjalririaid_chr = ?\r\n";
                
                
                clsHRPTableService objSvc = new clsHRPTableService();
                // 26 parameters = 23 SET values + 3 key values (patient id, record date, hjalriria
                // id).
                objSvc.CreateDatabaseParameter(26, ref objHRPArr);


              
                    objHRPArr[0].Value = p_objVirusHepaRecord.m_strPatientId_chr;
                    objHRPArr[1].Value = p_objVirusHepaRecord.m_strCasecode_chr;
                    objHRPArr[2].Value = p_objVirusHepaRecord.m_strReportorAddressCode_chr;
                    objHRPArr[3].Value = p_objVirusHepaRecord.m_intReportorGaniType_int;
                    objHRPArr[4].Value = p_objVirusHepaRecord.m_intReportorGaniLevel_int;
                    objHRPArr[5].Value = p_objVirusHepaRecord.m_strPatientname_vchr;
                    objHRPArr[6].Value = p_objVirusHepaRecord.m_strPatientIdentityCode_vchr;
                    objHRPArr[7].Value = p_objVirusHepaRecord.m_intPatientSex_int;
                    // A MinValue birthday clears the stored birthday to NULL; it does not leave
                    // the old value in place.
                    if (p_objVirusHepaRecord.m_datPatientBirthday_dat == DateTime.MinValue)
                    {
                        objHRPArr[8].Value = DBNull.Value;
                    }
                    else
                    {
                        objHRPArr[8].DbType = DbType.DateTime;
                        objHRPArr[8].Value = p_objVirusHepaRecord.m_datPatientBirthday_dat;
                    }
                    objHRPArr[9].Value = p_objVirusHepaRecord.m_strProvice_vchr;
                    objHRPArr[10].Value = p_objVirusHepaRecord.m_strCity_vchr;
                    objHRPArr[11].Value = p_objVirusHepaRecord.m_strCounty_vchr;
                    objHRPArr[12].Value = p_objVirusHepaRecord.m_strTown_vchr;
                    objHRPArr[13].Value = p_objVirusHepaRecord.m_strVillage_vchr;
                    objHRPArr[14].Value = p_objVirusHepaRecord.m_intWorkType_int;
                    // The onset and report dates below likewise overwrite the stored value with
                    // NULL when they are MinValue.
                    if (p_objVirusHepaRecord.m_datFallIllDate_dat == DateTime.MinValue)
                    {
                        objHRPArr[15].Value = DBNull.Value;
                    }
                    else
                    {
                        objHRPArr[15].DbType = DbType.DateTime;
                        objHRPArr[15].Value = p_objVirusHepaRecord.m_datFallIllDate_dat;
                    }
                    if (p_objVirusHepaRecord.m_datReportDate_dat == DateTime.MinValue)
                    {
                        objHRPArr[16].Value = DBNull.Value;
                    }
                    else
                    {
                        objHRPArr[16].DbType = DbType.DateTime;
                        objHRPArr[16].Value = p_objVirusHepaRecord.m_datReportDate_dat;
                    }
                    objHRPArr[17].Value = p_objVirusHepaRecord.m_intReportType_int;
                    objHRPArr[18].Value = p_objVirusHepaRecord.m_strReportor_chr;
                    // The status from the VO is written back, so a caller that changes
                    // m_intStatus_int changes which status a later select must pass to find the
                    // card.
                    objHRPArr[19].Value = p_objVirusHepaRecord.m_intStatus_int;
                    // The record date is bound twice, as the new value here and as the key at
                    // index 24. With equal values, recorddate_dat ends up unchanged.
                    objHRPArr[20].DbType = DbType.DateTime;
                    objHRPArr[20].Value = p_objVirusHepaRecord.m_strRecordDate;
                    objHRPArr[21].Value = p_objVirusHepaRecord.m_strModifyID;
                    // Modify date keeps the MinValue-as-NULL rule, like the other optional dates.
                    if (p_objVirusHepaRecord.m_dtModifyDate == DateTime.MinValue)
                    {
                        objHRPArr[22].Value = DBNull.Value;

                    }
                    else
                    {
                        objHRPArr[22].DbType = DbType.DateTime;
                        objHRPArr[22].Value = p_objVirusHepaRecord.m_dtModifyDate;
                    }

                    // The key uses the same VO patient id and record date as the SET list. With a
                    // changed patient id in the VO, no row matches and nothing is updated.
                    objHRPArr[23].Value = p_objVirusHepaRecord.m_strPatientId_chr;
                    objHRPArr[24].DbType = DbType.DateTime;
                    objHRPArr[24].Value = p_objVirusHepaRecord.m_strRecordDate;
                    objHRPArr[25].Value = p_strHjalririaid;
                    
                Int64 lngAffectRows = 0;

                // Whether a row was found shows only in lngAffectRows, which the method does not
                // return; the caller sees only the service's result code.
                lngRes = objSvc.lngExecuteParameterSQL(strSQL, ref lngAffectRows, objHRPArr);

                return lngRes;        
       }
            catch (Exception e)
            {
                // The exception is logged and lngRes is still 0 here, because it is assigned only
                // by the execute call, whose success path returns at once.
                new clsLogText().LogError(e);
            }
            finally
            {
                // Setting the parameter to null only clears this method's copy of the reference;
                // the caller's VO is not affected.
                p_objVirusHepaRecord = null;
            }

            return lngRes;
        }
        #endregion

        #region 读取传染疾病报告卡
        /// <summary>
        /// 读取传染疾病报告卡
        /// </summary>
        /// <param name="p_objPrincipal">操作员信息</param>
        /// <param name="p_strPatientID">病人ID</param>
        /// <param name="p_datRecordTime">录入时间</param>
        /// <param name="p_objVirusHepaRecord">传染病报告卡信息</param>
        /// <returns>操作结果</returns>
        [AutoComplete]
        public long m_lngSelectVirusReport(IPrincipal p_objPrincipal, string p_strPatientID, DateTime p_datRecordTime, int p_intStatus, out clsVirusHepatitisRecord_VO p_objVirusHepaRecord, string p_strHjalririaid)
        {
            // The out record starts as null and stays null unless a row is read in full.
            long lngRes = 0;
            p_objVirusHepaRecord = null;
            // An empty patient id or a MinValue record time returns 0 with no query. A null
            // patient id is not equal to string.Empty, so it passes this check and is bound as
            // given.
            if (p_strPatientID == string.Empty || p_datRecordTime == DateTime.MinValue)
            {
                return lngRes;
            }
            try
            {
                // Left outer joins add the reportor's and modifier's names from t_bse_employee and
                // the sex, work type and report type names from t_cs_dict. Each join also matches
                // on hjalriria id, and the "or ... is null" conditions keep the card when a joined
                // table has no matching row.
                string strSQL = "" +
                    "select seqid_int,\r\n" +
                    "       t.patientid_chr,\r\n" +
                    "       t.casecode_chr,\r\n" +
                    "       t.reportoraddresscode_chr,\r\n" +
                    "       t.reportorganitype_int,\r\n" +
                    "       t.reportorganilevel_int,\r\n" +
                    "       t.patientname_vchr,\r\n" +
                    "       t.patientidentitycode_vchr,\r\n" +
                    "       t.patientbirthday_dat,\r\n" +
                    "       t.provice_vchr,\r\n" +
                    "       t.city_vchr,\r\n" +
                    "       t.county_vchr,\r\n" +
                    "       t.town_vchr,\r\n" +
                    "       t.village_vchr,\r\n" +
                    "       t.fallilldate_dat,\r\n" +
                    "       t.reportdate_dat,\r\n" +
                    "       t.status_int,\r\n" +
                    "       t.recorddate_dat,\r\n" +
                    "       t.modifydate_dat,\r\n" +
                    "       \r\n" +
                    "       a.empid_chr reportorid,\r\n" +
                    "       a.lastname_vchr reportorname,\r\n" +
                    "       b.dictseqid_chr patientsexid,\r\n" +
                    "       b.dictname_vchr patientsexname,\r\n" +
                    "       c.dictseqid_chr worktypeid,\r\n" +
                    "       c.dictname_vchr worktypename,\r\n" +
                    "       d.dictseqid_chr reporttypeid,\r\n" +
                    "       d.dictname_vchr reporttypename,\r\n" +
                    "       e.empid_chr modifyid,\r\n" +
                    "       e.lastname_vchr modifyname\r\n" +
                    "  from t_cs_virushepatitis t\r\n" +
                    "  left outer join t_bse_employee a on t.reportor_chr = a.empid_chr and t.hjalririaid_chr = a.hjalririaid_chr\r\n" +
                    "  left outer join t_bse_employee e on t.modifyid_chr = e.empid_chr and t.hjalririaid_chr = e.hjalririaid_chr\r\n" +
                    "  left outer join t_cs_dict b on t.patientsex_int = b.dictseqid_chr and t.hjalririaid_chr = b.hjalririaid_chr\r\n" +
                    "  left outer join t_cs_dict c on t.worktype_int = c.dictseqid_chr and t.hjalririaid_chr = c.hjalririaid_chr\r\n" +
                    "  left outer join t_cs_dict d on t.reporttype_int = d.dictseqid_chr and t.hjalririaid_chr = d.hjalririaid_chr\r\n" +
                    " where t.patientid_chr = ?\r\n" +
                    "   and t.recorddate_dat = ?\r\n" +
                    "   and t.status_int = ?\r\n" +
                    "  and t.hjalririaid_chr = ?\r\n" +
                    " and (a.hjalririaid_chr = ? or a.hjalririaid_chr is null)\r\n" +
                    "    and (e.hjalririaid_chr = ? or e.hjalririaid_chr is null)\r\n" +
                    "    and (b.hjalririaid_chr = ? or b.hjalririaid_chr is null)\r\n" +
                    "    and (c.hjalririaid_chr = ? or c.hjalririaid_chr is null)\r\n" +
                    "    and (d.hjalririaid_chr = ? or d.hjalririaid_chr is null)\r\n";

                // A new service instance is used per call, as in the save and update methods.
                clsHRPTableService objSvc = new clsHRPTableService();
                IDataParameter[] objHRPArr = null;
                // Nine positional parameters, bound in placeholder order: patient, record time,
                // status, then the same hjalriria id six times for the card and the five joined
                // tables.
                objSvc.CreateDatabaseParameter(9, ref objHRPArr);
                objHRPArr[0].Value = p_strPatientID;
                objHRPArr[1].DbType = DbType.DateTime;
                objHRPArr[1].Value = p_datRecordTime;
                objHRPArr[2].Value = p_intStatus;
                objHRPArr[3].Value = p_strHjalririaid;
                objHRPArr[4].Value = p_strHjalririaid;
                objHRPArr[5].Value = p_strHjalririaid;
                objHRPArr[6].Value = p_strHjalririaid;
                objHRPArr[7].Value = p_strHjalririaid;
                objHRPArr[8].Value = p_strHjalririaid;



                DataTable tblResult = null;

                // The service fills tblResult by ref and returns a result code; both are checked
                // before any row is read.
                lngRes = objSvc.lngGetDataTableWithParameters(strSQL, ref tblResult, objHRPArr);

                objHRPArr = null;

                strSQL = null;

                // A positive result with zero rows leaves the out record null while the method
                // still returns a positive value, so callers need to test the record for null and
                // not only the return code.
                if (lngRes > 0 && tblResult != null)
                {
                    if (tblResult.Rows.Count > 0)
                    {
                        // Only the first row is read; if several cards share patient, record time,
                        // status and hjalriria, the rest are ignored.
                        p_objVirusHepaRecord = new clsVirusHepatitisRecord_VO();

                        // Nullable columns are assigned only when not DBNull. A NULL date leaves
                        // the field at whatever value a new VO starts with.
                        if (tblResult.Rows[0]["fallilldate_dat"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_datFallIllDate_dat = Convert.ToDateTime(tblResult.Rows[0]["fallilldate_dat"]);
                        }
                        if (tblResult.Rows[0]["patientbirthday_dat"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_datPatientBirthday_dat = Convert.ToDateTime(tblResult.Rows[0]["patientbirthday_dat"]);
                        }
                        if (tblResult.Rows[0]["reportdate_dat"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_datReportDate_dat = Convert.ToDateTime(tblResult.Rows[0]["reportdate_dat"]);
                        }
                        // The sex id comes from the dictionary join, not from patientsex_int
                        // itself. If the card stores sex 1 and t_cs_dict has no row with that id,
                        // patientsexid is NULL, the id is left unassigned and the name below
                        // becomes an empty string.
                        if (tblResult.Rows[0]["patientsexid"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_intPatientSex_int = Convert.ToInt32(tblResult.Rows[0]["patientsexid"]);
                        }
                        // DBNull.ToString() returns an empty string, so a missing dictionary name
                        // becomes "" and not null. The same holds for every ToString() read below.
                        p_objVirusHepaRecord.m_strPatientSex = tblResult.Rows[0]["patientsexname"].ToString();
                        if (tblResult.Rows[0]["reportorganilevel_int"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_intReportorGaniLevel_int = Convert.ToInt32(tblResult.Rows[0]["reportorganilevel_int"]);
                        }
                        if (tblResult.Rows[0]["reportorganitype_int"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_intReportorGaniType_int = Convert.ToInt32(tblResult.Rows[0]["reportorganitype_int"]);
                        }
                        // Report type, like sex and work type, is taken from the dictionary join
                        // and is unset when no dictionary row matches.
                        if (tblResult.Rows[0]["reporttypeid"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_intReportType_int = Convert.ToInt32(tblResult.Rows[0]["reporttypeid"]);
                        }
                        p_objVirusHepaRecord.m_strReportType = tblResult.Rows[0]["reporttypename"].ToString();
                        if (tblResult.Rows[0]["seqid_int"] != DBNull.Value)
                        {
                            // Convert.ToInt32 throws OverflowException for a seqid above
                            // Int32.MaxValue; the catch then returns 0 with a null record.
                            p_objVirusHepaRecord.m_lngSeqId_int = Convert.ToInt32(tblResult.Rows[0]["seqid_int"]);
                        }
                        // A NULL status becomes 0 explicitly, not left unassigned like the date
                        // fields.
                        p_objVirusHepaRecord.m_intStatus_int = (tblResult.Rows[0]["status_int"] == DBNull.Value) ? 0 : Convert.ToInt32(tblResult.Rows[0]["status_int"]);
                        // Work type id and name come from the c join and are empty or unset when
                        // no dictionary row matches.
                        if (tblResult.Rows[0]["worktypeid"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_intWorkType_int = Convert.ToInt32(tblResult.Rows[0]["worktypeid"]);
                        }
                        p_objVirusHepaRecord.m_strWorkType = tblResult.Rows[0]["worktypename"].ToString();
                        p_objVirusHepaRecord.m_strCasecode_chr = tblResult.Rows[0]["casecode_chr"].ToString();
                        p_objVirusHepaRecord.m_strCity_vchr = tblResult.Rows[0]["city_vchr"].ToString();
                        p_objVirusHepaRecord.m_strCounty_vchr = tblResult.Rows[0]["county_vchr"].ToString();
                        p_objVirusHepaRecord.m_strPatientId_chr = tblResult.Rows[0]["patientid_chr"].ToString();
                        p_objVirusHepaRecord.m_strPatientIdentityCode_vchr = tblResult.Rows[0]["patientidentitycode_vchr"].ToString();
                        p_objVirusHepaRecord.m_strPatientname_vchr = tblResult.Rows[0]["patientname_vchr"].ToString();
                        p_objVirusHepaRecord.m_strProvice_vchr = tblResult.Rows[0]["provice_vchr"].ToString();
                        // The record date read here is the value that update and select later need
                        // as part of the key.
                        if (tblResult.Rows[0]["recorddate_dat"] != DBNull.Value)
                        {
                            p_objVirusHepaRecord.m_strRecordDate = Convert.ToDateTime(tblResult.Rows[0]["recorddate_dat"]);
                        }
                        // The reportor id is read from the employee join (a.empid_chr), not from
                        // reportor_chr, so it is "" when no employee with that id exists for the
                        // hjalriria id.
                        p_objVirusHepaRecord.m_strReportor_chr = tblResult.Rows[0]["reportorid"].ToString();
                        p_objVirusHepaRecord.m_strReportor = tblResult.Rows[0]["reportorname"].ToString();
                        p_objVirusHepaRecord.m_strReportorAddressCode_chr = tblResult.Rows[0]["reportoraddresscode_chr"].ToString();
                        p_objVirusHepaRecord.m_strTown_vchr = tblResult.Rows[0]["town_vchr"].ToString();
                        p_objVirusHepaRecord.m_strVillage_vchr = tblResult.Rows[0]["village_vchr"].ToString();
                        // The modifier id likewise comes from the e join and is "" when the id has
                        // no employee row.
                        p_objVirusHepaRecord.m_strModifyID = tblResult.Rows[0]["modifyid"].ToString();
                        p_objVirusHepaRecord.m_strModifyName = tblResult.Rows[0]["modifyname"].ToString();
                        // A NULL modify date becomes DateTime.MinValue, which the save and update
                        // methods turn back into NULL. A card read here and saved again therefore
                        // keeps an empty modify date.
                        p_objVirusHepaRecord.m_dtModifyDate = (tblResult.Rows[0]["modifydate_dat"] == DBNull.Value) ? DateTime.MinValue : Convert.ToDateTime(tblResult.Rows[0]["modifydate_dat"]);
                    }
                }
            }
            catch (Exception e)
            {
                // Logged and swallowed like the other methods. The caller gets 0 and no record,
                // not one filled only up to the failure.
                clsLogText objLog = new clsLogText();

                objLog.LogError(e);
                p_objVirusHepaRecord = null;
                return 0;
            }
            finally
            {
                // Clearing the parameter affects only this method's copy; the caller's string is
                // unchanged.
                p_strPatientID = string.Empty;
            }

            // This is the lookup result code: positive even when no row was found, or the
            // non-positive code from the service when the query failed without throwing.
            return lngRes;
        }
        #endregion

       
    }
}
