/*
 * Stores and searches community family health records and their resident members through a pooled
 * COM+ component that requires a transaction. Saving first looks up the family ID, then either
 * inserts a new row or updates the existing one. A new row gets a sequence number and a date-based
 * ID from m_lngGetLatestFamilyID. Deleting only sets status_int to 0, and every search method
 * skips rows whose status_int is not 1. Search results go into a caller-supplied DataTable, with
 * family or member rows joined to district, dictionary and employee lookups. Each method builds
 * its own clsHRPTableService, and exceptions are logged rather than rethrown.
 */
using System;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Data;
using jalmeDor;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.CommunitySystemService
{
    /// <summary>
    /// COM+ pools instances of this component and runs each call inside a transaction, joining the
    /// caller's if one exists. With AutoComplete on each method, the transaction is voted complete
    /// on a normal return and aborted only if an exception escapes. Every method here catches and
    /// logs exceptions, so failures reach the caller through return values or empty results, not
    /// through a transaction abort.
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsFamilyHealthRecordsSVC : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// Saves one family record and returns a status code. It decides between insert and update
        /// by querying for the record's current familyrecordid_chr. The record is passed by ref
        /// because the insert path overwrites its family ID with a newly generated one, so the
        /// caller sees the stored ID afterwards. Any exception is logged and turns the result into
        /// -1.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveFamilyHealthRecords(
            IPrincipal p_objPrincipal,ref CommunitySystemVO.clsCS_FamilyHealthRecords p_objFamilyRecord)
        {
            string strSQL = null;
            long lngReturn = 0;

            DataTable dtbFamilyRecords = null;
            try
            {
                // This lookup decides the branch below. A record whose ID is empty or not yet
                // stored matches no row and is inserted under a freshly generated ID.
                strSQL = "select seriesid_int from t_cs_familyrecords where familyrecordid_chr=?";
                jalmeDor.Base.HRPService.clsHRPTableService clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();

                System.Data.IDataParameter[] objPar = null;
                // CreateDatabaseParameter rebuilds objPar to the requested size. The same array
                // variable is reused for the later insert or update with 24 or 23 slots.
                clsTableService.CreateDatabaseParameter(1, ref objPar);
                objPar[0].Value = p_objFamilyRecord.m_strFAMILYRECORDID_CHR;
                clsTableService.lngGetDataTableWithParameters(strSQL, ref dtbFamilyRecords, objPar);
                // If two or more rows share the ID, neither branch runs, nothing is written and
                // the method returns 0.
                if (dtbFamilyRecords == null || dtbFamilyRecords.Rows.Count == 0)//如果查询不到记录说明是新记录则以add方式处理，反之用update处理
                {
                    // The statement has 24 placeholders, bound below as objPar[0] to objPar[23] in
                    // column order. status_int is written as the literal 1, which marks the row as
                    // active for the search methods. Adding or reordering a column means shifting
                    // every later parameter index.
                    strSQL = "insert into t_cs_familyrecords" +
                "  (seriesid_int," +
                "   familyrecordid_chr," +
                "   definerecordno_vchr," +
                "   householdername_vchr," +
                "   phone_vchr," +
                "   address_provinceid_int," +
                "   address_cityid_int," +
                "   address_conid_int," +
                "   address_streetid_int," +
                "   address_committeeid_int," +
                "   address_place_vchr," +
                "   membercount_int," +
                "   houstypeid_vchr," +
                "   housearea_int," +
                "   fueltypeid_vchr," +
                "   toilettypeid_vchr," +
                "   familyearning_int," +
                "   distanceid_vchr," +
                "   dutydoctorid_chr," +
                "   creatorid_chr," +
                "   recorddate_dat," +
                "   ismove_int," +
                "   movedate_dat," +
                "   createdate_dat," +
                    "   status_int) values" +
                "  (?," +
                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +

                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +

                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +

                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +
                "   ?," +


                "   ?," +
                "   ?," +
                "   ?," +

                "   ?," +
                "   1)";
                    // The parameter count must equal the number of ? placeholders in the insert,
                    // which is 24.
                    clsTableService.CreateDatabaseParameter(24, ref objPar);

                    int intID = 0;
                    // seriesid_int comes from the database sequence seq_cs_familyrecords. A result
                    // of 0 or below is returned to the caller before anything else runs, so no ID
                    // is generated and no row is inserted.
                    lngReturn = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_familyrecords", out intID);
                    if (lngReturn <= 0) { return lngReturn; }
                    objPar[0].Value = intID;
                    string strID=null;
                    // This replaces whatever ID the caller supplied with the next date-based ID
                    // for today. The ID is then copied into both the record object and parameter
                    // 1.
                    this.m_lngGetLatestFamilyID(p_objPrincipal, out strID);
                    p_objFamilyRecord.m_strFAMILYRECORDID_CHR = strID;
                    objPar[1].Value = strID;
                    objPar[2].Value = p_objFamilyRecord.m_strDEFINERECORDNO_VCHR;
                    objPar[3].Value = p_objFamilyRecord.m_strHOUSEHOLDERNAME_VCHR;
                    objPar[4].Value = p_objFamilyRecord.m_strPHONE_VCHR;
                    objPar[5].Value = p_objFamilyRecord.m_intADDRESS_PROVINCEID_INT;
                    objPar[6].Value = p_objFamilyRecord.m_intADDRESS_CITYID_INT;
                    objPar[7].Value = p_objFamilyRecord.m_intADDRESS_CONID_INT;
                    objPar[8].Value = p_objFamilyRecord.m_intADDRESS_STREETID_INT;
                    objPar[9].Value = p_objFamilyRecord.m_intADDRESS_COMMITTEEID_INT;
                    objPar[10].Value = p_objFamilyRecord.m_strADDRESS_PLACE_VCHR;
                    objPar[11].Value = p_objFamilyRecord.m_intMEMBERCOUNT_INT;
                    objPar[12].Value = p_objFamilyRecord.m_strHOUSTYPEID_VCHR;
                    objPar[13].Value = p_objFamilyRecord.m_fltHOUSEAREA_INT;
                    objPar[14].Value = p_objFamilyRecord.m_strFUELTYPEID_VCHR;
                    objPar[15].Value = p_objFamilyRecord.m_strTOILETTYPEID_VCHR;
                    objPar[16].Value = p_objFamilyRecord.m_dblFAMILYEARNING_INT;
                    objPar[17].Value = p_objFamilyRecord.m_strDISTANCEID_VCHR;
                    objPar[18].Value = p_objFamilyRecord.m_strDUTYDOCTORID_CHR;
                    objPar[19].Value = p_objFamilyRecord.m_strCREATORID_CHR;
                    // DateTime.MinValue is treated as "no date" and stored as NULL. Any other
                    // value is sent with DbType.Date. The same rule applies to the move date and
                    // create date below.
                    if (p_objFamilyRecord.m_dtmRECORDDATE_DAT == DateTime.MinValue)
                    {
                        objPar[20].Value = DBNull.Value;
                    }
                    else
                    {
                        objPar[20].DbType = DbType.Date;
                        objPar[20].Value = p_objFamilyRecord.m_dtmRECORDDATE_DAT;
                    }
                    objPar[21].Value = p_objFamilyRecord.m_intISMOVE_INT;
                    if (p_objFamilyRecord.m_dtmMOVEDATE_DAT == DateTime.MinValue)
                    {
                        objPar[22].Value = DBNull.Value;
                    }
                    else
                    {
                        objPar[22].DbType = DbType.Date;
                        objPar[22].Value = p_objFamilyRecord.m_dtmMOVEDATE_DAT;
                    }
                    if (p_objFamilyRecord.m_dtmCREATEDATE_DAT == DateTime.MinValue)
                    {
                        objPar[23].Value = DBNull.Value;
                    }
                    else
                    {
                        objPar[23].DbType = DbType.Date;
                        objPar[23].Value = p_objFamilyRecord.m_dtmCREATEDATE_DAT;
                    }
                    // lngReturn is passed by ref, so this call's outcome replaces the sequence
                    // result held in it and becomes the method's return value.
                    clsTableService.lngExecuteParameterSQL(strSQL, ref lngReturn, objPar);
                }
                else if (dtbFamilyRecords.Rows.Count == 1) //如果查询到记录则以update方式处理
                {
                    // The 22 SET values are bound to objPar[0] to objPar[21]. The family ID for
                    // the WHERE clause is the last parameter, objPar[22]. seriesid_int and
                    // status_int are not touched, so an update never reactivates a deleted row or
                    // changes its sequence number.
                    strSQL = "  update t_cs_familyrecords" +
                             "     set definerecordno_vchr     = ?," +
                             "         householdername_vchr    = ?," +
                             "         phone_vchr              = ?," +
                             "         address_provinceid_int  = ?," +
                             "         address_cityid_int      = ?," +
                             "         address_conid_int       = ?," +
                             "         address_streetid_int    = ?," +
                             "         address_committeeid_int = ?," +
                             "         address_place_vchr       = ?," +
                             "         membercount_int         = ?," +
                             "         houstypeid_vchr         = ?," +
                             "         housearea_int           = ?," +
                             "         fueltypeid_vchr         = ?," +
                             "         toilettypeid_vchr       = ?," +
                             "         familyearning_int       = ?," +
                             "         distanceid_vchr         = ?," +
                             "         dutydoctorid_chr        = ?," +
                             "         creatorid_chr           = ?," +
                             "         recorddate_dat          = ?," +
                             "         ismove_int              = ?," +
                             "         movedate_dat            = ?," +
                             "         createdate_dat          = ?" +
                             "   where familyrecordid_chr = ?";
                    // The size must match the update's 23 placeholders: 22 columns plus the key.
                    clsTableService.CreateDatabaseParameter(23, ref objPar);
                    objPar[0].Value = p_objFamilyRecord.m_strDEFINERECORDNO_VCHR;
                    objPar[1].Value = p_objFamilyRecord.m_strHOUSEHOLDERNAME_VCHR;
                    objPar[2].Value = p_objFamilyRecord.m_strPHONE_VCHR;
                    objPar[3].Value = p_objFamilyRecord.m_intADDRESS_PROVINCEID_INT;
                    objPar[4].Value = p_objFamilyRecord.m_intADDRESS_CITYID_INT;
                    objPar[5].Value = p_objFamilyRecord.m_intADDRESS_CONID_INT;
                    objPar[6].Value = p_objFamilyRecord.m_intADDRESS_STREETID_INT;
                    objPar[7].Value = p_objFamilyRecord.m_intADDRESS_COMMITTEEID_INT;
                    objPar[8].Value = p_objFamilyRecord.m_strADDRESS_PLACE_VCHR;
                    objPar[9].Value = p_objFamilyRecord.m_intMEMBERCOUNT_INT;
                    objPar[10].Value = p_objFamilyRecord.m_strHOUSTYPEID_VCHR;
                    objPar[11].Value = p_objFamilyRecord.m_fltHOUSEAREA_INT;
                    objPar[12].Value = p_objFamilyRecord.m_strFUELTYPEID_VCHR;
                    objPar[13].Value = p_objFamilyRecord.m_strTOILETTYPEID_VCHR;
                    objPar[14].Value = p_objFamilyRecord.m_dblFAMILYEARNING_INT;
                    objPar[15].Value = p_objFamilyRecord.m_strDISTANCEID_VCHR;
                    objPar[16].Value = p_objFamilyRecord.m_strDUTYDOCTORID_CHR;
                    objPar[17].Value = p_objFamilyRecord.m_strCREATORID_CHR;
                    // MinValue dates become NULL, exactly as in the insert branch. The indexes
                    // here are two lower than in the insert because the update has no seriesid and
                    // ID columns at the front.
                    if (p_objFamilyRecord.m_dtmRECORDDATE_DAT == DateTime.MinValue)
                    {
                        objPar[18].Value = DBNull.Value;
                    }
                    else
                    {
                        objPar[18].DbType = DbType.Date;
                        objPar[18].Value = p_objFamilyRecord.m_dtmRECORDDATE_DAT;
                    }
                    objPar[19].Value = p_objFamilyRecord.m_intISMOVE_INT;
                    if (p_objFamilyRecord.m_dtmMOVEDATE_DAT == DateTime.MinValue)
                    {
                        objPar[20].Value = DBNull.Value;
                    }
                    else
                    {
                        objPar[20].DbType = DbType.Date;
                        objPar[20].Value = p_objFamilyRecord.m_dtmMOVEDATE_DAT;
                    }
                    if (p_objFamilyRecord.m_dtmCREATEDATE_DAT == DateTime.MinValue)
                    {
                        objPar[21].Value = DBNull.Value;
                    }
                    else
                    {
                        objPar[21].DbType = DbType.Date;
                        objPar[21].Value = p_objFamilyRecord.m_dtmCREATEDATE_DAT;
                    }
                    // The key uses the ID the caller supplied, which is the same value that found
                    // exactly one row in the lookup above.
                    objPar[22].Value = p_objFamilyRecord.m_strFAMILYRECORDID_CHR;
                    clsTableService.lngExecuteParameterSQL(strSQL, ref lngReturn, objPar);
                }
            }
            catch (Exception exc) 
            { 
                // Errors are written to the log and reported as -1 instead of being rethrown.
                jalmeDor.Pub.Utility.clsLogText clsLog=new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(exc);
                lngReturn = -1;
            }
            return lngReturn;
        }
        
        /// <summary>
        /// 根据当前日期，得到随之递增的档案流水编号
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strID">返回递增流水编号</param>
        /// <returns>小于0，表示失败；大于0，表示成功</returns>
        [AutoComplete]
        public long m_lngGetLatestFamilyID(IPrincipal p_objPrincipal,out string p_strID)
        {
            // The ID starts empty, so a failure anywhere below leaves the caller with an empty
            // string. In that case the return value is whatever the query call produced, or -1 if
            // the failure happened before the query.
            p_strID = string.Empty;
            long lngRes = -1;
            // IDs are today's date as yyyyMMdd followed by a four-digit counter. Every ID has the
            // same width, so the string max() also returns the highest counter for the day.
            string strSql = @"select max(t.familyrecordid_chr)
  from t_cs_familyrecords t
 where t.familyrecordid_chr like ?";
            DataTable dtbFamilyID = null;
            try
            {

                 jalmeDor.Base.HRPService.clsHRPTableService clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objPar = null;
                clsTableService.CreateDatabaseParameter(1, ref objPar);
                // The pattern restricts max() to IDs that start with today's date. The counter
                // therefore restarts every day.
                objPar[0].Value = DateTime.Now.ToString("yyyyMMdd") + '%';               
                lngRes = clsTableService.lngGetDataTableWithParameters(strSql, ref dtbFamilyID, objPar);

                // An aggregate query returns one row even when nothing matches, with a NULL value.
                // That NULL reaches the IsNullOrEmpty check below, because DBNull converts to an
                // empty string.
                if (dtbFamilyID == null || dtbFamilyID.Rows.Count == 0)
                {
                    // With no earlier ID today, numbering starts at counter 0001.
                    p_strID = DateTime.Now.ToString("yyyyMMdd")+"0001";
                }
                else
                {
                    string strLastFamilyId = dtbFamilyID.Rows[0][0].ToString();
                    if (string.IsNullOrEmpty(strLastFamilyId))
                    {
                        p_strID = DateTime.Now.ToString("yyyyMMdd") + "0001";
                    }
                    else
                    {
                        // Characters 8 to 11 hold the counter, so the stored ID must be at least
                        // 12 characters long with digits there. Otherwise Substring or Convert
                        // throws, and the exception is caught below. Example: if today's largest
                        // ID ends in 0041, the counter parses to 41, becomes 42, and is padded
                        // back to 0042 after today's date.
                        strLastFamilyId = strLastFamilyId.Substring(8, 4);
                        p_strID = DateTime.Now.ToString("yyyyMMdd") + (Convert.ToInt32(strLastFamilyId) + 1).ToString("0000");
                    }
                }
            }
            catch (Exception exc)
            {
                // The exception is only logged, so p_strID may stay empty while the return value
                // still reflects the earlier query.
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(exc);
            }
            return lngRes;
        }

        /// <summary>
        /// Removes a family from the searches by setting its status_int to 0 rather than deleting
        /// the row. Every select in this class requires status_int = 1. Only the record's
        /// familyrecordid_chr is read. The result is whatever lngExecuteParameterSQL leaves in
        /// lngReturn; it stays 0 if an exception is caught.
        /// </summary>
        [AutoComplete]
        public long m_lngDeleteFamilyRecords(IPrincipal p_objPrincipal,
            jalmeDor.CommunitySystemVO.clsCS_FamilyHealthRecords p_objFamilyRecord)
        {
             string strSql = null;
             long lngReturn = 0;
              strSql = "update t_cs_familyrecords set status_int = 0 where familyrecordid_chr=?";             
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objPar = null;
                clsTableService.CreateDatabaseParameter(1, ref objPar);
                objPar[0].Value = p_objFamilyRecord.m_strFAMILYRECORDID_CHR;
                // lngReturn is passed by ref so the table service can report the outcome through
                // it.
                clsTableService.lngExecuteParameterSQL(strSql, ref lngReturn, objPar);
            }
            catch (Exception exc)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(exc);
            }
            return lngReturn;
        }

        /// <summary>
        /// Finds active families whose householder name or family ID starts with the given text.
        /// The result rows are filled into the caller's DataTable. The returned value is never
        /// reassigned from 0, so callers have to inspect the table to see what was found.
        /// </summary>
        [AutoComplete]
        public long m_lngSelectFamilyRecordsByDouble(IPrincipal p_objPrincipal, string p_strNameOrId, ref DataTable p_dtbFamilyRecords)
        {
            string strSql = null;
            long lngRes = 0;
            // Province, city and the conid district are inner joins, so a family missing any of
            // the three is left out of the results. Street, committee, dictionary and employee
            // joins are outer joins; their name columns come back NULL when there is no match.
            // Each dictionary join is limited to one dictkind_chr value, so the same dictionary
            // table can serve several coded fields.
            strSql=@"select t.seriesid_int,
        t.familyrecordid_chr,
        t.definerecordno_vchr,
        t.householdername_vchr,
        t.phone_vchr,
        t.address_place_vchr,
        t.membercount_int,
        t.housearea_int,
        t.recorddate_dat,
        t.ismove_int,
        t.movedate_dat,
        t.address_provinceid_int,
        t.address_cityid_int,
        t.address_conid_int,
        t.address_streetid_int,
        t.address_committeeid_int,
        t.houstypeid_vchr,
        t.fueltypeid_vchr,
        t.toilettypeid_vchr,
        t.familyearning_int,
        t.distanceid_vchr,
        t.dutydoctorid_chr,
        t.creatorid_chr,
        a.name_chr province,
        b.name_chr city,
        c.name_chr country,
        d.name_chr street,
        e.name_chr committe,
        a1.dictname_vchr housetype,
        b1.dictname_vchr fueltype,
        c1.dictname_vchr toilettype,
        d1.dictname_vchr familyearning,
        e1.dictname_vchr distance,
        a2.lastname_vchr dutydoctor,
        b2.lastname_vchr creator
   from t_cs_familyrecords t
 inner join t_aid_district a on t.address_provinceid_int = a.id_int
 inner join t_aid_district b on t.address_cityid_int = b.id_int
 inner join t_aid_district c on t.address_conid_int = c.id_int
 left outer join t_aid_district d on t.address_streetid_int = d.id_int
 left outer join t_aid_district e on t.address_committeeid_int = e.id_int
 left outer join t_aid_dict a1 on t.houstypeid_vchr = a1.dictid_chr and a1.dictkind_chr='0000000066'
 left outer join t_aid_dict b1 on t.fueltypeid_vchr = b1.dictid_chr and b1.dictkind_chr = '0000000068'  
 left outer join t_aid_dict c1 on t.toilettypeid_vchr = c1.dictid_chr and c1.dictkind_chr = '0000000067'  
 left outer join t_aid_dict d1 on t.familyearning_int = d1.dictid_chr and d1.dictkind_chr = '0000000069' 
 left outer join t_aid_dict e1 on t.distanceid_vchr = e1.dictid_chr and e1.dictkind_chr = '0000000070'  
 left outer join t_bse_employee a2 on t.dutydoctorid_chr = a2.empid_chr 
 left outer join t_bse_employee b2 on t.creatorid_chr = b2.empid_chr 
 where (t.householdername_vchr like ?
    or t.familyrecordid_chr like ?)
    and t.status_int=1";
            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objPar = null;
                clsTableService.CreateDatabaseParameter(2, ref objPar);
                // Both placeholders get the same prefix pattern. For example, input 2024 becomes
                // 2024%, which matches IDs that start with those digits as well as names that
                // start with them. An empty input matches every active family.
                objPar[0].Value = p_strNameOrId + '%';
                objPar[1].Value = p_strNameOrId + '%';
                clsTableService.lngGetDataTableWithParameters(strSql, ref p_dtbFamilyRecords, objPar);
            }
            catch (Exception exc)
            {
                // On failure the table keeps whatever content it had before the call, and the
                // return value is still 0.
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(exc);
            }
            return lngRes;
        }
        /// <summary>
        /// 得到一个家庭的所有成员
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strFamilyCode"></param>
        /// <param name="p_dtbAllMembersOneFamily"></param>
        /// <returns></returns>
        [AutoComplete]
        public long m_lngGetAllMembersOneFamily(IPrincipal p_objPrincipal, string p_strFamilyCode, ref DataTable p_dtbAllMembersOneFamily)
        {
            string strSql = null;
            long lngRes = 0;
            // Dictionary joins here match dictid_chr together with a numeric dictkind_chr, unlike
            // m_lngGetMembersByNameOrCode, which joins on dictseqid_chr alone.
            strSql = @"select t.seriesid_int,
       t.memberfilecodeid_chr,
       t.familyrecordid_chr,
       t.definerecordno_vchr,
       t.cardid_vchr,
       t.membername_vchr,
       t.father_vchr,
       t.mother_vchr,
    
       t.birthday_dat,
       t.age_vchr,
       t.investigatordate_dat,
       t.avoirdupois_int,
       t.phone_vchr,
       t.workplace_vchr,
       t.stature_int,
       t.avoirdupois_int,
       t.healthstatus_int,
       t.socialinsuranceid_vchr,
       t.moveout_int,
       t.moveoutdate_dat,
       t.death_int,
       t.deathdate_dat,
       t.createdate_dat,
       t.investigator_vchr,
       t.province_int,
       t.city_int,
       t.country_int,
       t.street_int,
       t.committee_int,
       t.sex_int,
       t.relationhouseholder_vchr,
       t.registeredresidence_vchr,
       t.culture_vchr,
       t.occupation_vchr,
       t.nation_vchr,
       t.bloodtype_vchr,
       t.marriagestatus_vchr,
       t.payment_vchr,
      
       a2.lastname_vchr investigator,
       
       a.name_chr province,
       b.name_chr city,
       c.name_chr country,
       d.name_chr street,
       e.name_chr committe,
       a1.dictname_vchr sex,
       b1.dictname_vchr relationhouseholder,
       c1.dictname_vchr registeredresidence,
       d1.dictname_vchr culture,
       e1.dictname_vchr occupation,
       f1.dictname_vchr nation,
       g1.dictname_vchr bloodtype,
       h1.dictname_vchr marriagestatus,
       i1.dictname_vchr payment
      
  from t_cs_inhabitantrecords t
  left outer join t_aid_dict a1 on t.sex_int = a1.dictid_chr
                               and a1.dictkind_chr = 10
  left outer join t_aid_dict b1 on t.relationhouseholder_vchr =
                                   b1.dictid_chr
                               and b1.dictkind_chr = 4
  left outer join t_aid_dict c1 on t.registeredresidence_vchr =
                                   c1.dictid_chr
                               and c1.dictkind_chr = 47
  left outer join t_aid_dict d1 on t.culture_vchr = d1.dictid_chr
                               and d1.dictkind_chr = 29
  left outer join t_aid_dict e1 on t.occupation_vchr = e1.dictid_chr
                               and e1.dictkind_chr = 9
  left outer join t_aid_dict f1 on t.nation_vchr = f1.dictid_chr
                               and f1.dictkind_chr = 1
  left outer join t_aid_dict g1 on t.bloodtype_vchr = g1.dictid_chr
                               and g1.dictkind_chr = 15
  left outer join t_aid_dict h1 on t.marriagestatus_vchr = h1.dictid_chr
                               and h1.dictkind_chr = 5
  left outer join t_aid_dict i1 on t.payment_vchr = i1.dictid_chr
                               and i1.dictkind_chr = 60
  left outer join t_aid_district d on t.street_int = d.id_int
  left outer join t_aid_district e on t.committee_int = e.id_int
 left join t_aid_district a on t.province_int = a.id_int
 left join t_aid_district b on t.city_int = b.id_int
 left join t_aid_district c on t.country_int = c.id_int

  left outer join t_bse_employee a2 on t.investigator_vchr = a2.empno_chr
 where t.familyrecordid_chr = ? and  t.status_int =1";
           
            try
            {
                 jalmeDor.Base.HRPService.clsHRPTableService clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objPar = null;
                clsTableService.CreateDatabaseParameter(1, ref objPar);
                objPar[0].Value = p_strFamilyCode;
                // The return value stays 0 whether or not the query succeeds or finds rows.
                clsTableService.lngGetDataTableWithParameters(strSql, ref p_dtbAllMembersOneFamily, objPar);
            }
            catch (Exception exc)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(exc);

            }
            return lngRes;
        }
       
        /// <summary>
        /// Searches active residents by member file code or name and fills the caller's table. The
        /// returned value is never changed from 0.
        /// </summary>
        [AutoComplete]
        public long m_lngGetMembersByNameOrCode(IPrincipal p_objPrincipal, string p_strInhibitantCode, ref DataTable p_dtbMembersByNameOrCode)
        {
            string strSql = null;
            long lngRes = 0;
            // This select reads the _chr variants of the coded columns and joins each to
            // t_aid_dict through dictseqid_chr without a dictkind filter. The member lookup above
            // uses the _int and _vchr columns with dictid_chr and dictkind_chr instead. Keep the
            // two queries' column names apart when editing.
            strSql = @"select t.seriesid_int,
       t.memberfilecodeid_chr,
       t.familyrecordid_chr,
       t.definerecordno_vchr,
       t.cardid_chr,
       t.membername_vchr,
       t.father_vchr,
       t.mother_vchr,
       
       t.birthday_dat,
       t.age_int,
       t.investigatordate_dat,
       t.avoirdupois_int,
       t.phone_vchr,
       t.workplace_vchr,
       t.stature_int,
       t.avoirdupois_int,
       t.healthstatus_int,
       t.socialinsuranceid_vchr,
       t.moveout_int,
       t.moveoutdate_dat,
       t.death_int,
       t.deathdate_dat,
       t.createdate_dat,
       t.investigator_chr,
       t.province_int,
       t.city_int,
       t.country_int,
       t.street_int,
       t.committee_int,
       t.sex_chr,
       t.relationhouseholder_chr,
       t.registeredresidence_chr,
       t.culture_chr,
       t.occupation_chr,
       t.nation_chr,
       t.bloodtype_chr,
       t.marriagestatus_chr,
       t.payment_chr,
       t.native_vchr,
       t.birthaddress_vchr,
       t.mobilephone_vchr,
       t.e_mail_vchr,
       
       a2.lastname_vchr investigator,
       
       a.name_chr       province,
       b.name_chr       city,
       c.name_chr       country,
       d.name_chr       street,
       e.name_chr       committe,
       a1.dictname_vchr sex,
       b1.dictname_vchr relationhouseholder,
       c1.dictname_vchr registeredresidence,
       d1.dictname_vchr culture,
       e1.dictname_vchr occupation,
       f1.dictname_vchr nation,
       g1.dictname_vchr bloodtype,
       h1.dictname_vchr marriagestatus,
       i1.dictname_vchr payment

  from t_cs_inhabitantrecords t
  left outer join t_aid_dict a1 on t.sex_chr = a1.dictseqid_chr

  left outer join t_aid_dict b1 on t.relationhouseholder_chr = b1.dictseqid_chr

  left outer join t_aid_dict c1 on t.registeredresidence_chr = c1.dictseqid_chr

  left outer join t_aid_dict d1 on t.culture_chr = d1.dictseqid_chr

  left outer join t_aid_dict e1 on t.occupation_chr = e1.dictseqid_chr

  left outer join t_aid_dict f1 on t.nation_chr = f1.dictseqid_chr

  left outer join t_aid_dict g1 on t.bloodtype_chr = g1.dictseqid_chr

  left outer join t_aid_dict h1 on t.marriagestatus_chr = h1.dictseqid_chr

  left outer join t_aid_dict i1 on t.payment_chr = i1.dictseqid_chr

  left outer join t_aid_district d on t.street_int = d.id_int
  left outer join t_aid_district e on t.committee_int = e.id_int
  left join t_aid_district a on t.province_int = a.id_int
  left join t_aid_district b on t.city_int = b.id_int
  left join t_aid_district c on t.country_int = c.id_int

  left outer join t_bse_employee a2 on t.investigator_chr = a2.empno_chr
 where (t.memberfilecodeid_chr like ? or t.memberfilecodeid_chr like ? or
       t.membername_vchr like ? or t.membername_vchr like ?)
   and t.status_int = 1";

            try
            {
                jalmeDor.Base.HRPService.clsHRPTableService clsTableService = new jalmeDor.Base.HRPService.clsHRPTableService();
                System.Data.IDataParameter[] objPar = null;
                // Four parameters fill the four placeholders in order: code prefix, code contains,
                // name prefix, name contains.
                clsTableService.CreateDatabaseParameter(4, ref objPar);
                // For input Li, parameters 0 and 2 become Li% and parameters 1 and 3 become %Li%.
                // A code or name containing Li anywhere therefore matches.
                objPar[0].Value = p_strInhibitantCode + '%';
                objPar[1].Value = '%' + p_strInhibitantCode + '%';
                objPar[2].Value = p_strInhibitantCode + '%';
                objPar[3].Value = '%' + p_strInhibitantCode + '%';
                clsTableService.lngGetDataTableWithParameters(strSql, ref p_dtbMembersByNameOrCode, objPar);
            }
            catch (Exception exc)
            {
                jalmeDor.Pub.Utility.clsLogText clsLog = new jalmeDor.Pub.Utility.clsLogText();
                clsLog.LogError(exc);
            }
            return lngRes;
        }
        /// <summary>
        /// Runs caller-supplied SQL text exactly as given, with no parameters, and fills the
        /// caller's table with the result. A null or empty string returns immediately and leaves
        /// the table untouched. The method returns nothing, so a failure shows only as an entry in
        /// the error log.
        /// </summary>
        [AutoComplete]
        public void m_lngSelectFamilyRecords(IPrincipal p_objPrincipal,
            string strSQL,
            ref DataTable p_dtbFamilyRecords)
        {
            if (string.IsNullOrEmpty(strSQL)) { return; }
            try
            {
                clsHRPTableService clsTableService = new clsHRPTableService();
                // The query text is passed through unchanged, so the caller decides which columns,
                // filters and status rows come back.
                clsTableService.lngGetDataTableWithoutParameters(strSQL, ref p_dtbFamilyRecords);
            }
            catch (Exception exc)
            {
                clsLogText clsLog = new clsLogText();
                clsLog.LogError(exc);
            }
        }
        
    }
}
