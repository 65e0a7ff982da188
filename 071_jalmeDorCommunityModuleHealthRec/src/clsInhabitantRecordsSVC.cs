/*
 * Reads and writes a resident's community health file and its child records (major health
 * problems, temporary illness, problem notes, periodic screenings, recent medication, risk factors
 * and symptoms) through clsHRPTableService, using SQL with ? placeholders. The class is a pooled
 * COM+ component whose calls run inside one required transaction. Methods marked AutoComplete vote
 * to commit when they return normally and to abort when an exception escapes them. Save methods
 * take a mode, 1 to insert and 2 or other values to update, and key child rows by the parent's
 * series id plus a per-table id_int. Deletes are soft: they set status_int to 0, and the child
 * select methods return only rows whose status_int is 1. m_lngSaveAllInhabitantMessage and
 * m_lngDeleteAllInhabitantMessage drive the parent and child methods in order and call
 * ContextUtil.SetAbort to roll everything back when a checked step fails.
 */
using System;
using System.Security.Principal;
using System.Data;
using System.EnterpriseServices;

using jalmeDor; 
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemVO;
namespace jalmeDor.CommunityModule_HealthRecordSVC
{
    /// <summary>
    /// 4.6.1.1.2档案管理（居民档案）
    /// </summary>
    [ObjectPooling(Enabled = true)]
    [Transaction(TransactionOption.Required)]
    public class clsInhabitantRecordsSVC : clsMiddleTierBase
    {/// <summary>
        /// 获得基础字典信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strKindArr"></param>
        /// <param name="p_dtResult"></param>
        /// <returns></returns>
        [AutoComplete] 
        public System.Int64 m_lngGetBaseDictInfo(System.Security.Principal.IPrincipal p_objPrincipal, string[] p_strKindArr, out DataTable p_dtResult)
        {
            // The out table is cleared before anything else so every early return hands the caller
            // null. The C# compiler also requires an out parameter to be assigned on every path
            // before the method returns.
            p_dtResult = null; 
            System.Int64 lngRes = 0;
            // A null or empty kind list returns 0 at once, without a privilege check or a database
            // call, and p_dtResult stays null.
            if (p_strKindArr == null || p_strKindArr.Length == 0  )
            {
                return lngRes;
            }
           
            try
            { 
                // The privilege check runs under this class and method name. Any result of 0 or
                // below is passed back unchanged as the method's result, and no query runs.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsSVC", "m_lngGetBaseDictInfo");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Rows whose dictid_chr is '0' are excluded. Sorting by to_number(dictid_chr)
                // gives numeric order inside each kind, so id '10' follows '9' instead of falling
                // between '1' and '2'. This relies on dictid_chr holding numeric text for the
                // kinds read. The eighteen placeholders each compare dictkind_chr, and they are
                // joined with OR, so a row matches if its kind equals any bound value.
                string strSQLBasePart = @"select a.jxcode_chr,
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
       a.dictkind_chr = ? or a.dictkind_chr = ? or a.dictkind_chr = ? or
       a.dictkind_chr = ? or a.dictkind_chr = ? or a.dictkind_chr = ? or
       a.dictkind_chr = ? or a.dictkind_chr = ? or a.dictkind_chr = ? or
       a.dictkind_chr = ? or a.dictkind_chr = ? or a.dictkind_chr = ?)
 order by a.dictkind_chr, to_number(dictid_chr)";
                clsHRPTableService objHRPSvc = new clsHRPTableService();
                IDataParameter[] pars = null;
                // One parameter is created for each requested kind. The kinds are bound in array
                // order to the placeholders from the left, so kinds {"A","B"} fill the first two
                // comparisons.
                objHRPSvc.CreateDatabaseParameter(p_strKindArr.Length, out pars);
                for (int intINmp = 0; intINmp < p_strKindArr.Length; intINmp++)
                {
                    pars[intINmp].Value = p_strKindArr[intINmp];
                }

                // The service's return code becomes the method result. If the query throws, the
                // catch below only logs it, and lngRes keeps the positive value from the privilege
                // check.
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSQLBasePart, out p_dtResult, pars);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            // Only the local copy of the reference is cleared; the caller's array is left as it
            // was.
            p_strKindArr = null;
            return lngRes;
        }
        /// <summary>
        /// 增加居民档案
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objInhabitantRecords"></param>
        /// <param name="p_intInhabitantRecordInsertUpdate"></param>
        /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngSaveInhabitantRecords(System.Security.Principal.IPrincipal p_objPrincipal,ref clsInhabitantRecords_VO p_objInhabitantRecords, System.Int32 p_intInhabitantRecordInsertUpdate)
       {
            // Mode 1 inserts a new resident file and mode 2 updates an existing one by its file
            // code. Any other mode writes nothing and returns 0. The VO is passed by ref so the
            // insert branch can store the generated series id and file code on it.
            // m_lngSaveAllInhabitantMessage then copies those two values onto every child record.
            System.Int64 lngRes = 0;
            string strSQL = null;
            System.Int64 lngAffectRows = 0;
         
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                if (p_intInhabitantRecordInsertUpdate == 1)
                {

                 strSQL = @"insert into t_cs_inhabitantrecords
  (seriesid_int,
   memberfilecodeid_chr,
   familyrecordid_chr,
   definerecordno_vchr,
   cardid_chr,
   membername_vchr,
   relationhouseholder_chr,
   father_vchr,
   mother_vchr,
   investigator_chr,
   investigatordate_dat,
   province_int,
   city_int,
   country_int,
   street_int,
   committee_int,
   place_vchr,
   birthday_dat,
   age_int,
   sex_chr,
   registeredresidence_chr,
   nation_chr,
   culture_chr,
   occupation_chr,
   phone_vchr,
   workplace_vchr,
   bloodtype_chr,
   marriagestatus_chr,
   payment_chr,
   stature_int,
   avoirdupois_int,
   healthstatus_int,
   socialinsuranceid_vchr,
   moveout_int,
   moveoutdate_dat,
   death_int,
   deathdate_dat,
   createdate_dat,
   native_vchr,
   birthaddress_vchr,
   mobilephone_vchr,
   e_mail_vchr,
    status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1)";
                    // Forty-two parameters are created for the forty-two placeholders. status_int
                    // is written as the literal 1, so a new file starts active.
                    objHRPTableService.CreateDatabaseParameter(42, out objParam);
                    Int64 lngseq = 0;
                    // The series id comes from a database sequence, not from a max query. It is
                    // stored on the VO before being bound as the first parameter, so the caller
                    // sees it after the call.
                    objHRPTableService.m_lngGetSequences("seq_cs_inhabitantrecords", out lngseq); //得到流水号
                    p_objInhabitantRecords.m_lngSERIESID = Convert.ToInt64(lngseq);
                    objParam[0].Value = p_objInhabitantRecords.m_lngSERIESID;
                    //档案编号：8位日期+4位流水号
                    string strSn = null;
                    // m_lngGetLatestInhabitantID builds the file code as the current date in
                    // yyyyMMdd form followed by a four-digit counter. Its status result is not
                    // checked here. If it fails, strSn holds the empty string that method assigns
                    // at its start.
                    this.m_lngGetLatestInhabitantID(p_objPrincipal, out strSn); 
                    p_objInhabitantRecords.m_strMEMBERFILECODEID   = strSn;
                    objParam[1].Value = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                    objParam[2].Value = p_objInhabitantRecords.m_strFAMILYRECORDID;
                    objParam[3].Value = p_objInhabitantRecords.m_strDEFINERECORDNO;
                    objParam[4].Value = p_objInhabitantRecords.m_strCARDID;
                    objParam[5].Value = p_objInhabitantRecords.m_strMEMBERNAME;
                    objParam[6].Value = p_objInhabitantRecords.m_strRELATIONHOUSEHOLDER;
                    objParam[7].Value = p_objInhabitantRecords.m_strFATHER;
                    objParam[8].Value = p_objInhabitantRecords.m_strMOTHER;
                    objParam[9].Value = p_objInhabitantRecords.m_strINVESTIGATOR;
                    objParam[10].Value = p_objInhabitantRecords.m_datINVESTIGATORDATE;
                    objParam[10].DbType = DbType.Date;
                    objParam[11].Value = p_objInhabitantRecords.m_intPROVINCE;
                    objParam[11].DbType = DbType.Int32;
                    objParam[12].Value = p_objInhabitantRecords.m_intCITY;
                    objParam[12].DbType = DbType.Int32;
                    objParam[13].Value = p_objInhabitantRecords.m_intCOUNTRY;
                    objParam[13].DbType = DbType.Int32;
                    objParam[14].Value = p_objInhabitantRecords.m_intSTREET;
                    objParam[14].DbType = DbType.Int32;
                    objParam[15].Value = p_objInhabitantRecords.m_intCOMMITTEE;
                    objParam[15].DbType = DbType.Int32;
                    objParam[16].Value = p_objInhabitantRecords.m_strPlace;
                    // A birthday equal to the date parsed from this literal is stored as database
                    // NULL; any other value is sent as a Date. Convert.ToDateTime parses the
                    // literal with the current culture on every comparison.
                    if (p_objInhabitantRecords.m_datBIRTHDAY == Convert.ToDateTime("1900年01月01日"))
                    {
                        objParam[17].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[17].Value = p_objInhabitantRecords.m_datBIRTHDAY;
                        objParam[17].DbType = DbType.Date;
                    }
                    // Age is bound without an explicit DbType, so the provider infers the type
                    // from the runtime type of the value.
                    objParam[18].Value = p_objInhabitantRecords.m_intAge;
                    objParam[19].Value = p_objInhabitantRecords.m_strSex;
                    objParam[19].DbType = DbType.Int32;
                    objParam[20].Value = p_objInhabitantRecords.m_strREGISTEREDRESIDENCE;
                    objParam[21].Value = p_objInhabitantRecords.m_strNATION;
                    objParam[22].Value = p_objInhabitantRecords.m_strCULTUREM;
                    objParam[23].Value = p_objInhabitantRecords.m_strOCCUPATION;
                    objParam[24].Value = p_objInhabitantRecords.m_strPHONE;
                    objParam[25].Value = p_objInhabitantRecords.m_strWORKPLACE;
                    objParam[26].Value = p_objInhabitantRecords.m_strBLOODTYPE;
                    objParam[27].Value = p_objInhabitantRecords.m_strTMARRIAGESTATUS;
                    objParam[28].Value = p_objInhabitantRecords.m_strPAYMENTE;
                    objParam[29].Value = p_objInhabitantRecords.m_intSTATURE;
                    objParam[29].DbType = DbType.Int32;
                    objParam[30].Value = p_objInhabitantRecords.m_intAVOIRDUPOIS;
                    objParam[30].DbType = DbType.Int32;
                    objParam[31].Value = p_objInhabitantRecords.m_intHEALTHSTATUS;
                    objParam[31].DbType = DbType.Single;
                    objParam[32].Value = p_objInhabitantRecords.m_strSOCIALINSURANCEID;
                    objParam[33].Value = p_objInhabitantRecords.m_intMOVEOUT;
                    objParam[33].DbType = DbType.Int32;
                    // Move-out and death dates use the same sentinel test as the birthday. A
                    // resident with no move-out or death therefore keeps NULL in those columns.
                    if (p_objInhabitantRecords.m_datMOVEOUTDAT == Convert.ToDateTime("1900年01月01日"))
                    {
                        objParam[34].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[34].Value = p_objInhabitantRecords.m_datMOVEOUTDAT;
                        objParam[34].DbType = DbType.Date;
                    }
                    objParam[35].Value = p_objInhabitantRecords.m_intDEATH;
                    objParam[35].DbType = DbType.Int32;
                    if (p_objInhabitantRecords.m_datDEATHDATE == Convert.ToDateTime("1900年01月01日"))
                    {
                        objParam[36].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[36].Value = p_objInhabitantRecords.m_datDEATHDATE;
                        objParam[36].DbType = DbType.Date;
                    }
                    // The create date is sent exactly as given, with no sentinel check.
                    objParam[37].Value = p_objInhabitantRecords.m_datCREATEDATE;
                    objParam[37].DbType = DbType.Date;
                    // In insert mode the method result is the return code of the execute call, and
                    // the affected-row count goes into lngAffectRows. The update branch below uses
                    // the row count as the result instead.
                    lngRes = objHRPTableService.lngExecuteParameterSQL(strSQL, out lngAffectRows, objParam);
                }
                else if (p_intInhabitantRecordInsertUpdate == 2)
                {
                    // The update is keyed on memberfilecodeid_chr and sets status_int back to 1.
                    // Saving an existing file therefore also reactivates it if it had been
                    // soft-deleted.
                    strSQL = @"update t_cs_inhabitantrecords
   set familyrecordid_chr      = ?,
       definerecordno_vchr     = ?,
       cardid_chr              = ?,
       membername_vchr         = ?,
       relationhouseholder_chr = ?,
       father_vchr             = ?,
       mother_vchr             = ?,
       investigator_chr        = ?,
       investigatordate_dat    = ?,
       province_int            = ?,
       city_int                = ?,
       country_int             = ?,
       street_int              = ?,
       committee_int           = ?,
       place_vchr              = ?,
       birthday_dat            = ?,
       age_int                 = ?,
       sex_chr                 = ?,
       registeredresidence_chr = ?,
       nation_chr              = ?,
       culture_chr             = ?,
       occupation_chr          = ?,
       phone_vchr              = ?,
       workplace_vchr          = ?,
       bloodtype_chr           = ?,
       marriagestatus_chr      = ?,
       payment_chr             = ?,
       stature_int             = ?,
       avoirdupois_int         = ?,
       healthstatus_int        = ?,
       socialinsuranceid_vchr  = ?,
       moveout_int             = ?,
       moveoutdate_dat         = ?,
       death_int               = ?,
       deathdate_dat           = ?,
       createdate_dat          = ?,
       native_vchr             = ?,
       birthaddress_vchr       = ?,
       mobilephone_vchr        = ?,
       e_mail_vchr             = ?,
       status_int              = 1
 where memberfilecodeid_chr = ?";
                    // Forty-one parameters: the forty SET values, then the file code for the WHERE
                    // clause at index 40.
                    objHRPTableService.CreateDatabaseParameter(41, out objParam);                                      
                    objParam[0].Value = p_objInhabitantRecords.m_strFAMILYRECORDID;
                    objParam[1].Value = p_objInhabitantRecords.m_strDEFINERECORDNO;
                    objParam[2].Value = p_objInhabitantRecords.m_strCARDID;
                    objParam[3].Value = p_objInhabitantRecords.m_strMEMBERNAME;
                    objParam[4].Value = p_objInhabitantRecords.m_strRELATIONHOUSEHOLDER;
                    objParam[5].Value = p_objInhabitantRecords.m_strFATHER;
                    objParam[6].Value = p_objInhabitantRecords.m_strMOTHER;
                    objParam[7].Value = p_objInhabitantRecords.m_strINVESTIGATOR;
                    objParam[8].DbType = DbType.Date;
                    objParam[8].Value = p_objInhabitantRecords.m_datINVESTIGATORDATE;
                    objParam[9].Value = p_objInhabitantRecords.m_intPROVINCE;
                    objParam[9].DbType = DbType.Int32;
                    objParam[10].Value = p_objInhabitantRecords.m_intCITY;
                    objParam[10].DbType = DbType.Int32;
                    objParam[11].Value = p_objInhabitantRecords.m_intCOUNTRY;
                    objParam[11].DbType = DbType.Int32;
                    objParam[12].Value = p_objInhabitantRecords.m_intSTREET;
                    objParam[12].DbType = DbType.Int32;
                    objParam[13].Value = p_objInhabitantRecords.m_intCOMMITTEE;
                    objParam[13].DbType = DbType.Int32;
                    objParam[14].Value = p_objInhabitantRecords.m_strPlace;
                    // The sentinel rule is the same as in the insert. Parameter indexes here run
                    // two lower than in the insert because the series id and file code are not in
                    // the SET list; for example, the birthday moves from objParam[17] to
                    // objParam[15].
                    if (p_objInhabitantRecords.m_datBIRTHDAY == Convert.ToDateTime("1900年01月01日"))
                    {
                        objParam[15].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[15].Value = p_objInhabitantRecords.m_datBIRTHDAY;
                        objParam[15].DbType = DbType.Date;
                    }
                    objParam[16].Value = p_objInhabitantRecords.m_intAge;
                    objParam[17].Value = p_objInhabitantRecords.m_strSex;
                   
                    objParam[18].Value = p_objInhabitantRecords.m_strREGISTEREDRESIDENCE;
                    objParam[19].Value = p_objInhabitantRecords.m_strNATION;
                    objParam[20].Value = p_objInhabitantRecords.m_strCULTUREM;
                    objParam[21].Value = p_objInhabitantRecords.m_strOCCUPATION;
                    objParam[22].Value = p_objInhabitantRecords.m_strPHONE;
                    objParam[23].Value = p_objInhabitantRecords.m_strWORKPLACE;
                    objParam[24].Value = p_objInhabitantRecords.m_strBLOODTYPE;
                    objParam[25].Value = p_objInhabitantRecords.m_strTMARRIAGESTATUS;
                    objParam[26].Value = p_objInhabitantRecords.m_strPAYMENTE;
                    objParam[27].Value = p_objInhabitantRecords.m_intSTATURE;
                    objParam[27].DbType = DbType.Int32;
                    objParam[28].Value = p_objInhabitantRecords.m_intAVOIRDUPOIS;
                    objParam[28].DbType = DbType.Int32;
                    objParam[29].Value = p_objInhabitantRecords.m_intHEALTHSTATUS;
                    objParam[29].DbType = DbType.Single;
                    objParam[30].Value = p_objInhabitantRecords.m_strSOCIALINSURANCEID;
                    objParam[31].Value = p_objInhabitantRecords.m_intMOVEOUT;
                    objParam[31].DbType = DbType.Int32;
                    if (p_objInhabitantRecords.m_datMOVEOUTDAT == Convert.ToDateTime("1900年01月01日"))
                    {
                        objParam[32].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[32].Value = p_objInhabitantRecords.m_datMOVEOUTDAT;
                        objParam[32].DbType = DbType.Date;
                    }
                 
                    objParam[33].Value = p_objInhabitantRecords.m_intDEATH;
                    objParam[33].DbType = DbType.Int32;
                    if (p_objInhabitantRecords.m_datDEATHDATE == Convert.ToDateTime("1900年01月01日"))
                    {
                        objParam[34].Value = DBNull.Value;
                    }
                    else
                    {
                        objParam[34].Value = p_objInhabitantRecords.m_datDEATHDATE;
                        objParam[34].DbType = DbType.Date;
                    }
                    objParam[35].Value = p_objInhabitantRecords.m_datCREATEDATE;
                    objParam[35].DbType = DbType.Date;
                    objParam[40].Value = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                    // Here lngRes receives the affected-row count. A file code that matches no row
                    // gives 0, which m_lngSaveAllInhabitantMessage treats as failure.
                    objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                }
            }
            catch (Exception objEx)
            {
                // Errors are logged and not rethrown. lngRes keeps whatever it held, which is 0 if
                // the failure came before the execute call, so a caller can detect failure only
                // through the returned value.
                clsLogText objLogger = new clsLogText() ;
                objLogger.LogError(objEx);
            }
            return lngRes;

        }
         /// <summary>
         /// 删除居民档案
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objInhabitantRecords"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteInhabitantRecords(System.Security.Principal.IPrincipal p_objPrincipal,clsInhabitantRecords_VO p_objInhabitantRecords)
        {
            string strSQL = null;
            System.Int64 lngRes = 0;
            // This is a soft delete: the row stays and only status_int becomes 0. m_blnPersonCount
            // counts only rows with status 1, and an update through m_lngSaveInhabitantRecords
            // sets the status back to 1.
            strSQL = "update t_cs_inhabitantrecords set status_int = 0 where memberfilecodeid_chr=?"; //修改t_cs_inhabitantrecords的status_int为0
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                // lngRes receives the affected-row count. An unknown file code yields 0, and
                // m_lngDeleteAllInhabitantMessage stops at that point.
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes,objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
         /// <summary>
         /// 获得产生新sn号
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_strID"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngGetLatestInhabitantID(System.Security.Principal.IPrincipal p_objPrincipal,out string p_strID)
        {
            // lngRes starts at -1 so a failure before the query returns a negative code. p_strID
            // stays empty on that path.
            p_strID = string.Empty;
            System.Int64 lngRes = -1;
            try
            {
                // File codes are fixed-width text that starts with yyyyMMdd. The string max over
                // today's prefix is therefore also the code with the highest counter issued today.
                string strSQL = @"select max(t.memberfilecodeid_chr)
  from t_cs_inhabitantrecords t
 where t.memberfilecodeid_chr like ?";
                DataTable dtbInf = null;
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                // The LIKE pattern is today's yyyyMMdd followed by %, which matches every code
                // issued today whatever its counter.
                objParam[0].Value = DateTime.Now.ToString("yyyyMMdd") + "%";
                lngRes = objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtbInf, objParam);
                // This is a fallback for a missing table. An aggregate with no matching rows still
                // returns one row holding NULL, and the branch below handles that case.
                if (dtbInf == null || dtbInf.Rows.Count == 0)
                {
                    p_strID = DateTime.Now.ToString("yyyyMMdd") + "0001";
                }
                else
                {
                    // When no code exists for today, max returns NULL. ToString turns NULL into an
                    // empty string, so the counter restarts at 0001.
                    string strTemp = dtbInf.Rows[0][0].ToString();
                    //当天尚无档案时从0001开始
                    if (string.IsNullOrEmpty(strTemp))
                    {
                        p_strID = DateTime.Now.ToString("yyyyMMdd") + "0001";
                    }
                    else
                    {
                        // Characters 8 to 11 hold the counter. If today's highest code ends in
                        // 0007, Substring(8, 4) gives "0007", which parses to 7 and formats as
                        // "0008". The format "0000" pads but does not truncate, so the value after
                        // 9999 is written as five digits, 10000.
                        strTemp = strTemp.Substring(8, 4);
                        p_strID = DateTime.Now.ToString("yyyyMMdd") + (Convert.ToInt32(strTemp) + 1).ToString("0000");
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
        /// 重要健康问题
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objMainHealthQuestionArr"></param>
        /// <param name="p_intMainHealthInsertUpdate"></param>
        /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngAddMainHealth(System.Security.Principal.IPrincipal p_objPrincipal,ref  clsCS_MainHealthQuestion_VO[] p_objMainHealthQuestionArr, System.Int32 p_intMainHealthInsertUpdate)
        {
            // Mode 1 inserts every element of the array with a new id. Mode 2 updates each element
            // by series id and id_int, and inserts any element whose id is not yet positive. Other
            // modes do nothing and return 0.
            System.Int64 lngRes = 0; 
            string strSQL = null;

            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                if (p_intMainHealthInsertUpdate == 1)
                {
                    // A new id is max(id_int) over the whole table plus one, not a per-resident
                    // count. id_int therefore numbers rows table-wide, and the series id narrows
                    // them to one resident.
                    strSQL = @"select max(id_int) maxid from t_cs_mainhealthquestion";
                    DataTable dtMaxId = new DataTable();
                    int intMaxId;
                    objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out dtMaxId);
                    // An empty table gives one row with a NULL max, which ToString renders as
                    // empty, so numbering starts at 1. Otherwise a max of 41, for example, starts
                    // this batch at 42.
                    if (dtMaxId != null && dtMaxId.Rows.Count == 1 && !string.IsNullOrEmpty(dtMaxId.Rows[0]["maxid"].ToString()))
                    {
                        intMaxId = Int32.Parse(dtMaxId.Rows[0]["maxid"].ToString());
                        intMaxId = intMaxId + 1;

                    }
                    else
                    {
                        intMaxId = 1;
                    }
                    // status_int is the literal 1, so new rows are active. In this table id_int is
                    // second in the column list, while in the sibling tables it is last.
                    strSQL = @"insert into t_cs_mainhealthquestion
  (memberfilecodeid_chr,
   id_int,
   illdate_dat,
   illname_vchr,
   illcure_dat,
   evolvedescribe,
   status_int,
   seriesid_int2,
   recordtime_dat)
values
  (?, ?, ?, ?, ?, ?,1,?,?)";
                    int intCount = p_objMainHealthQuestionArr.Length;
                    // Unless the service's database selector equals 2, rows are inserted with one
                    // execute call each. With selector 2, all rows go in one array-bound call.
                    if (clsHRPTableService.bytDatabase_Selector != 2)
                    {
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            // The post-increment hands out consecutive ids. With intMaxId at 42
                            // and three elements, they get 42, 43 and 44, and each id is written
                            // back into the caller's array element.
                            p_objMainHealthQuestionArr[intINmp].m_intID_INT = intMaxId++;
                            objHRPTableService.CreateDatabaseParameter(8, out objParam);
                            objParam[0].Value = p_objMainHealthQuestionArr[intINmp].m_strMEMBERFILECODEID_CHR;
                            objParam[1].Value = p_objMainHealthQuestionArr[intINmp].m_intID_INT;
                            objParam[2].Value = p_objMainHealthQuestionArr[intINmp].m_datILLDATE_DAT;
                            objParam[2].DbType = DbType.Date;
                            objParam[3].Value = p_objMainHealthQuestionArr[intINmp].m_strILLNAME_VCHR;
                            objParam[4].Value = p_objMainHealthQuestionArr[intINmp].m_datILLCURE_DAT;
                            objParam[4].DbType = DbType.Date;
                            objParam[5].Value =p_objMainHealthQuestionArr[intINmp].m_strEVOLVEDESCRIBE;
                            objParam[6].Value = p_objMainHealthQuestionArr[intINmp].m_lngSERIESID_INT2;
                            objParam[7].Value = p_objMainHealthQuestionArr[intINmp].m_datRECORDTIME_DAT;
                            objParam[7].DbType = DbType.Date;
                            // lngRes receives each execute's affected-row count and is overwritten
                            // for every row, so after the loop it reflects only the last row. An
                            // empty array leaves it at 0 on this path.
                            objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                        }
                    }
                    else
                    {
                        // The batch is column-major: objValues[column][row], with one inner array
                        // per placeholder, each as long as the element count.
                        object[][] objValues = new object[8][];//批量添加
                        for (int intInmp = 0; intInmp < objValues.Length; intInmp++)
                        {
                            objValues[intInmp] = new object[intCount];
                        }
                        // These types must follow the placeholder order of the insert one for one:
                        // file code, id, ill date, ill name, cure date, description, series id,
                        // record time.
                        DbType[] objParamTypes = new DbType[] { DbType.String, 
                                                                      DbType.Int32, 
                                                                      DbType.Date, 
                                                                      DbType.String,DbType.Date, 
                                                                      DbType.String, 
                                                                      DbType.Int64,DbType.Date};
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            p_objMainHealthQuestionArr[intINmp].m_intID_INT = intMaxId++;
                            objValues[0][intINmp] = p_objMainHealthQuestionArr[intINmp].m_strMEMBERFILECODEID_CHR;
                            objValues[1][intINmp] = p_objMainHealthQuestionArr[intINmp].m_intID_INT;
                            objValues[2][intINmp] = p_objMainHealthQuestionArr[intINmp].m_datILLDATE_DAT;
                            objValues[3][intINmp] = p_objMainHealthQuestionArr[intINmp].m_strILLNAME_VCHR;
                            objValues[4][intINmp] = p_objMainHealthQuestionArr[intINmp].m_datILLCURE_DAT;
                            objValues[5][intINmp] = p_objMainHealthQuestionArr[intINmp].m_strEVOLVEDESCRIBE;
                            objValues[6][intINmp] = p_objMainHealthQuestionArr[intINmp].m_lngSERIESID_INT2;
                            objValues[7][intINmp] = p_objMainHealthQuestionArr[intINmp].m_datRECORDTIME_DAT;
                        }
                        // In batch mode the method result is the return code of the array call,
                        // not a row count.
                        lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSQL, objValues, objParamTypes);
                    }
                }
                else if (p_intMainHealthInsertUpdate == 2)
                {

                    // The update is keyed on series id plus id_int. The file code, status and
                    // record time are not changed.
                    strSQL = @"update t_cs_mainhealthquestion t
   set t.illdate_dat    = ?,
       t.illname_vchr   = ?,
       t.illcure_dat    = ?,
       t.evolvedescribe = ? 
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                    for (int intINmp = 0; intINmp < p_objMainHealthQuestionArr.Length; intINmp++)
                    {
                        // An element whose id is 0 or negative has never been stored. It is
                        // inserted through a mode-1 call on a one-element array, which reads a
                        // fresh max id for it, and that call's result replaces lngRes.
                        if (p_objMainHealthQuestionArr[intINmp].m_intID_INT <= 0)
                        {
                            clsCS_MainHealthQuestion_VO[] objNewArr = new clsCS_MainHealthQuestion_VO[] { p_objMainHealthQuestionArr[intINmp] };
                            lngRes = this.m_lngAddMainHealth(p_objPrincipal, ref objNewArr, 1);
                            continue;
                        }
                        objHRPTableService.CreateDatabaseParameter(6, out objParam);
                        objParam[0].Value = p_objMainHealthQuestionArr[intINmp].m_datILLDATE_DAT;
                        objParam[0].DbType = DbType.Date;
                        objParam[1].Value = p_objMainHealthQuestionArr[intINmp].m_strILLNAME_VCHR;
                        objParam[2].Value = p_objMainHealthQuestionArr[intINmp].m_datILLCURE_DAT;
                        objParam[2].DbType = DbType.Date;
                        objParam[3].Value = p_objMainHealthQuestionArr[intINmp].m_strEVOLVEDESCRIBE;
                        objParam[4].Value = p_objMainHealthQuestionArr[intINmp].m_lngSERIESID_INT2;
                        objParam[5].Value = p_objMainHealthQuestionArr[intINmp].m_intID_INT;
                        // Each update's affected-row count replaces lngRes, so the final value
                        // comes from the last element processed, whether it was updated or
                        // inserted.
                        objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                    }
                }
            }
            catch (Exception objEx)
            {
                // Exceptions are logged and not rethrown. Inside m_lngSaveAllInhabitantMessage, a
                // failure here shows up only as a returned value of 0 or below.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 删除重要健康问题
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objMainHealthQuestion"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, clsCS_MainHealthQuestion_VO p_objMainHealthQuestion)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Soft-deletes one row, matched on both series id and id_int. lngRes receives the
                // affected-row count.
                strSQL = @"update t_cs_mainhealthquestion t
   set t.status_int = 0
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objMainHealthQuestion.m_lngSERIESID_INT2;
                objParam[1].Value = p_objMainHealthQuestion.m_intID_INT;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 查询重要健康问题
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_dtbMainHealth"></param>
         /// <param name="p_lngSeriesId"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngSelectMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbMainHealth, System.Int64 p_lngSeriesId)
        {
             System.Int64 lngRes = 0;
             string strSQL = null ;
             try
            {
                // Only active rows of the given series are returned. The left join to the ICD-10
                // table adds the disease name as column illname and keeps rows whose stored code
                // has no match, where illname is NULL.
                strSQL = @"select t.memberfilecodeid_chr,
       t.illdate_dat,
       t.illname_vchr,
       t.illcure_dat,
       t.evolvedescribe,
       t.status_int,
       t.seriesid_int2,
       t.recordtime_dat,
       t.id_int,
       a1.icdname_vchr illname
  from t_cs_mainhealthquestion t 
  left outer join t_aid_icd10 a1 on a1.icdcode_chr =t.illname_vchr
where t.seriesid_int2 = ? and t.status_int = 1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngSeriesId;
                // The service fills p_dtbMainHealth directly. Its return code is not kept, so the
                // method returns its initial 0.
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbMainHealth, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
             return lngRes;
        }
        /// <summary>
         /// 删除重要健康问题(此序列号全部将数据库中status_int值更新为0)
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objMainHealthQuestion"></param>
         /// <returns></returns>
        public System.Int64 m_lngDeleteAllMainHealth(System.Security.Principal.IPrincipal p_objPrincipal, clsCS_MainHealthQuestion_VO p_objMainHealthQuestion)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Deactivates every row of this series id in one statement. Only the VO's series
                // id is read.
                strSQL = @"update t_cs_mainhealthquestion t
   set t.status_int = 0
 where t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objMainHealthQuestion.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL  , out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 新增暂时患病
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objTemporarilyHealthArr"></param>
        /// <param name="p_intTemporarilyHealthInsertUpdate"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngAddTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, ref  cls_CS_TemporarilyHealth_VO[] p_objTemporarilyHealthArr, System.Int32 p_intTemporarilyHealthInsertUpdate)
        {
            // Follows the same pattern as m_lngAddMainHealth. Mode 1 inserts all elements with
            // consecutive table-wide ids. Every mode other than 1 updates by series id and id_int
            // and inserts elements that have no positive id.
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                if (p_intTemporarilyHealthInsertUpdate == 1)
                {

                    // Numbering starts at max(id_int) + 1 over the whole table. The NULL max of an
                    // empty table starts it at 1.
                    strSQL = @"select max(id_int) maxid from t_cs_temporarilyhealth";
                    DataTable dtMaxId = new DataTable();
                    int intMaxId;
                    objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out dtMaxId);
                    if (dtMaxId != null && dtMaxId.Rows.Count == 1 && !string.IsNullOrEmpty(dtMaxId.Rows[0]["maxid"].ToString()))
                    {
                        intMaxId = Int32.Parse(dtMaxId.Rows[0]["maxid"].ToString());
                        intMaxId = intMaxId + 1;

                    }
                    else
                    {
                        intMaxId = 1;
                    }
                    // Nine placeholders plus the literal status 1; id_int is the last value in
                    // this table.
                    strSQL = @"insert into t_cs_temporarilyhealth
  (memberfilecodeid_chr,
   questionnamecode_vchr,
   startilldate_dat,
   symptom_vchr,
   curedate_dat,
   directionadvice_vchr,
   status_int,
   seriesid_int2,
   recordtime_dat,
   id_int
   )
   values(?,?,?,?,?,?,1,?,?,?)";
                    int intCount = p_objTemporarilyHealthArr.Length;
                   
                    if (clsHRPTableService.bytDatabase_Selector != 2)
                    {
                        for (int intInmp = 0; intInmp < intCount; intInmp++)
                        {
                            // The id is assigned before the parameters are built, so the same
                            // value goes into the caller's element and into objParam[8].
                            p_objTemporarilyHealthArr[intInmp].m_intID_INT = intMaxId++;//先把id累加
                            objHRPTableService.CreateDatabaseParameter(9, out objParam);
                            objParam[0].Value = p_objTemporarilyHealthArr[intInmp].m_strMEMBERFILECODEID_CHR;
                            objParam[1].Value = p_objTemporarilyHealthArr[intInmp].m_strQUESTIONNAMECODE_VCHR;
                            objParam[2].Value = p_objTemporarilyHealthArr[intInmp].m_datSTARTILLDATE_DAT;
                            objParam[2].DbType = DbType.Date;
                            objParam[3].Value = p_objTemporarilyHealthArr[intInmp].m_strSYMPTOM_VCHR;
                            objParam[4].Value = p_objTemporarilyHealthArr[intInmp].m_datCUREDATE_DAT;
                            objParam[4].DbType = DbType.Date;
                            objParam[5].Value = p_objTemporarilyHealthArr[intInmp].m_strDIRECTIONADVICE_VCHR;
                            objParam[6].Value = p_objTemporarilyHealthArr[intInmp].m_lngSERIESID_INT2;
                            objParam[7].Value = p_objTemporarilyHealthArr[intInmp].m_datRECORDTIME_DAT;
                            objParam[7].DbType = DbType.Date;
                            objParam[8].Value = p_objTemporarilyHealthArr[intInmp].m_intID_INT;
                            objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                        }
                    }
                    else
                    {
                        // Nine columns, each an array with one slot per element. objParamTypes
                        // below must list the nine types in placeholder order, ending with Int32
                        // for the id.
                        object[][] objValues = new object[9][];//批量添加
                        for (int intInmp = 0; intInmp < objValues.Length; intInmp++)
                        {
                            objValues[intInmp] = new object[intCount];
                        }
                        DbType[] objParamTypes = new DbType[] { DbType.String, 
                                                                      DbType.String, 
                                                                      DbType.Date, 
                                                                      DbType.String,DbType.Date, 
                                                                      DbType.String, 
                                                                      DbType.Int64,DbType.Date ,DbType.Int32};
                        for (int intInmp = 0; intInmp < intCount; intInmp++)
                        {
                            p_objTemporarilyHealthArr[intInmp].m_intID_INT = intMaxId++;//先把id累加
                            objValues[0][intInmp] = p_objTemporarilyHealthArr[intInmp].m_strMEMBERFILECODEID_CHR;
                            objValues[1][intInmp] = p_objTemporarilyHealthArr[intInmp].m_strQUESTIONNAMECODE_VCHR;
                            objValues[2][intInmp] = p_objTemporarilyHealthArr[intInmp].m_datSTARTILLDATE_DAT;

                            objValues[3][intInmp] = p_objTemporarilyHealthArr[intInmp].m_strSYMPTOM_VCHR;

                            objValues[4][intInmp] = p_objTemporarilyHealthArr[intInmp].m_datCUREDATE_DAT;

                            objValues[5][intInmp] = p_objTemporarilyHealthArr[intInmp].m_strDIRECTIONADVICE_VCHR;

                            objValues[6][intInmp] = p_objTemporarilyHealthArr[intInmp].m_lngSERIESID_INT2;

                            objValues[7][intInmp] = p_objTemporarilyHealthArr[intInmp].m_datRECORDTIME_DAT;
                            objValues[8][intInmp] = p_objTemporarilyHealthArr[intInmp].m_intID_INT;
                        }
                        // In batch mode the result is the array call's return code.
                        lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSQL, objValues, objParamTypes);
                    }
                }
                else
                {
                    // The update changes only the clinical fields; series id and id_int locate the
                    // row.
                    strSQL = @"update t_cs_temporarilyhealth t
    set t.questionnamecode_vchr = ?,
        t.startilldate_dat      = ?,
        t.symptom_vchr          = ?,
        t.curedate_dat          = ?,
        t.directionadvice_vchr  = ?
  where t.seriesid_int2 = ?
    and t.id_int = ?";
                    for (int intINmp = 0; intINmp < p_objTemporarilyHealthArr.Length; intINmp++)
                    {
                        // An element with no positive id is inserted on its own through mode 1 and
                        // skipped by this loop.
                        if (p_objTemporarilyHealthArr[intINmp].m_intID_INT <= 0)
                        {
                            cls_CS_TemporarilyHealth_VO[] objNewArr = new cls_CS_TemporarilyHealth_VO[] { p_objTemporarilyHealthArr[intINmp] };
                            lngRes = this.m_lngAddTemporarilyHealth(p_objPrincipal, ref objNewArr, 1);
                            continue;
                        }
                        objHRPTableService.CreateDatabaseParameter(7, out objParam);
                        objParam[0].Value = p_objTemporarilyHealthArr[intINmp].m_strQUESTIONNAMECODE_VCHR;
                        objParam[1].Value = p_objTemporarilyHealthArr[intINmp].m_datSTARTILLDATE_DAT;
                        objParam[1].DbType = DbType.Date;
                        objParam[2].Value = p_objTemporarilyHealthArr[intINmp].m_strSYMPTOM_VCHR;
                        objParam[3].Value = p_objTemporarilyHealthArr[intINmp].m_datCUREDATE_DAT;
                        objParam[3].DbType = DbType.Date;
                        objParam[4].Value = p_objTemporarilyHealthArr[intINmp].m_strDIRECTIONADVICE_VCHR;
                        objParam[5].Value = p_objTemporarilyHealthArr[intINmp].m_lngSERIESID_INT2;
                        objParam[6].Value = p_objTemporarilyHealthArr[intINmp].m_intID_INT;
                        objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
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
         /// 删除暂时患病
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objTemporarilyHealth"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_TemporarilyHealth_VO p_objTemporarilyHealth)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Soft-deletes one row by series id and id_int; the affected-row count is
                // returned.
                strSQL = @"update t_cs_temporarilyhealth t
   set t.status_int = 0
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objTemporarilyHealth.m_lngSERIESID_INT2;
                objParam[1].Value = p_objTemporarilyHealth.m_intID_INT;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 查询暂时患病
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_dtbTemporarilyHealth"></param>
         /// <param name="p_lngSeriesId"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngSelectTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbTemporarilyHealth, System.Int64 p_lngSeriesId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Returns active rows for one series id, with the ICD-10 name joined as
                // questionname. A code with no ICD-10 match still returns its row, with
                // questionname NULL.
                strSQL = @"select t.memberfilecodeid_chr,
       t.questionnamecode_vchr,
       t.startilldate_dat,
       t.symptom_vchr,
       t.curedate_dat,
       t.directionadvice_vchr,
       t.status_int,
       t.seriesid_int2,
       t.recordtime_dat,
       t.id_int,
       a1.icdname_vchr questionname
  from t_cs_temporarilyhealth t
  left outer join t_aid_icd10 a1 on a1.icdcode_chr =t.questionnamecode_vchr
where t.status_int = 1 and  t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngSeriesId;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbTemporarilyHealth, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 删除所有(此序列号相关的暂时患病，将数据库中的status_int更新为0，表此状态删除中)
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objTemporarilyHealth"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngDeleteAllTemporarilyHealth(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_TemporarilyHealth_VO p_objTemporarilyHealth)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Deactivates every temporary-illness row of the series in one statement.
                strSQL = @"update t_cs_temporarilyhealth t
   set t.status_int = 0
 where t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objTemporarilyHealth.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 新增健康问题记述
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objHealthQuestionDescriptionArr"></param>
        /// <param name="p_intHealthQuestionDescriptionInsertUpdate"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngAddHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, ref  cls_CS_HealthQuestionDescription_VO[] p_objHealthQuestionDescriptionArr, System.Int32 p_intHealthQuestionDescriptionInsertUpdate)
        {
            // Mode 1 inserts the array using eleven parameters per row; any other mode updates.
            // Ids use the same table-wide max-plus-one scheme as the other child tables.
            System.Int64 lngRes = 0; 
            string strSQL = null;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                if (p_intHealthQuestionDescriptionInsertUpdate == 1)
                {

                   
                    strSQL = @"select max(id_int) maxid from t_cs_healthquestiondescription";
                    DataTable dtMaxId = new DataTable();
                    int intMaxId;
                    objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out dtMaxId);
                    if (dtMaxId != null && dtMaxId.Rows.Count == 1 && !string.IsNullOrEmpty(dtMaxId.Rows[0]["maxid"].ToString()))
                    {
                        intMaxId = Int32.Parse(dtMaxId.Rows[0]["maxid"].ToString());
                        intMaxId = intMaxId + 1;

                    }
                    else
                    {
                        intMaxId = 1;
                    }
                    // Eleven placeholders and the literal status 1; id_int is last.
                    strSQL = @"insert into t_cs_healthquestiondescription
  (memberfilecodeid_chr,
   questionnamecode_vchr,
   startilldate_dat,  
   subjectinformation_vchr,
   checkdate_dat,
   objectinformation_vchr,
   evaluationinformation_vchr,
   planioninformation_vchr,
   status_int,
   seriesid_int2,
   recordtime_dat,
   id_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?, ?)";
                    int intCount = p_objHealthQuestionDescriptionArr.Length;
                  
                    if (clsHRPTableService.bytDatabase_Selector != 2)
                    {
                        for (int intInmp = 0; intInmp < intCount; intInmp++)
                        {
                            p_objHealthQuestionDescriptionArr[intInmp].m_intID_INT = intMaxId++;
                            objHRPTableService.CreateDatabaseParameter(11, out objParam);
                            objParam[0].Value = p_objHealthQuestionDescriptionArr[intInmp].m_strMEMBERFILECODEID_CHR;
                            objParam[1].Value = p_objHealthQuestionDescriptionArr[intInmp].m_strQUESTIONNAMECODE_VCHR;
                            objParam[2].Value = p_objHealthQuestionDescriptionArr[intInmp].m_datSTARTILLDATE_DAT;
                            objParam[2].DbType = DbType.Date;
                            objParam[3].Value = p_objHealthQuestionDescriptionArr[intInmp].m_strSUBJECTINFORMATION_VCHR;
                            objParam[4].Value = p_objHealthQuestionDescriptionArr[intInmp].m_datCHECKDATE_DAT;
                            objParam[4].DbType = DbType.Date;
                            objParam[5].Value = p_objHealthQuestionDescriptionArr[intInmp].m_strOBJECTINFORMATION_VCHR;
                            objParam[6].Value = p_objHealthQuestionDescriptionArr[intInmp].m_strEVALUATIONINFORMATION_VCHR;
                            objParam[7].Value = p_objHealthQuestionDescriptionArr[intInmp].m_strPLANIONINFORMATION_VCHR;
                            objParam[8].Value = p_objHealthQuestionDescriptionArr[intInmp].m_lngSERIESID_INT2;
                            objParam[9].Value = p_objHealthQuestionDescriptionArr[intInmp].m_datRECORDTIME_DAT;
                            objParam[9].DbType = DbType.Date;
                            objParam[10].Value = p_objHealthQuestionDescriptionArr[intInmp].m_intID_INT;
                            objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                        }
                    }
                    else
                    {
                        object[][] objValues = new object[11][];//批量添加
                        for (int intInmp = 0; intInmp < objValues.Length; intInmp++)
                        {
                            objValues[intInmp] = new object[intCount];
                        }
                        // The eleven types follow the placeholder order: two strings, start date,
                        // subject text, check date, three strings, series id as Int64, record
                        // time, id as Int32.
                        DbType[] objParamTypes = new DbType[] {DbType.String,
                                                               DbType.String,
                                                               DbType.Date,
                                                               DbType.String,
                                                               DbType.Date,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.Int64,
                                                               DbType.Date,
                                                               DbType.Int32};
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            p_objHealthQuestionDescriptionArr[intINmp].m_intID_INT = intMaxId++;
                            objValues[0][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_strMEMBERFILECODEID_CHR;
                            objValues[1][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_strQUESTIONNAMECODE_VCHR;
                            objValues[2][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_datSTARTILLDATE_DAT;
                            objValues[3][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_strSUBJECTINFORMATION_VCHR;
                            objValues[4][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_datCHECKDATE_DAT;
                            objValues[5][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_strOBJECTINFORMATION_VCHR;
                            objValues[6][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_strEVALUATIONINFORMATION_VCHR;
                            objValues[7][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_strPLANIONINFORMATION_VCHR;
                            objValues[8][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_lngSERIESID_INT2;
                            objValues[9][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_datRECORDTIME_DAT;
                            objValues[10][intINmp] = p_objHealthQuestionDescriptionArr[intINmp].m_intID_INT;
                        }
                        // In batch mode the result is the array call's return code.
                        lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSQL, objValues, objParamTypes);
                    }
                }
                else
                {
                    
                    // Updates the coded question, dates and four text sections. Series id and
                    // id_int locate the row.
                    strSQL = @" update t_cs_healthquestiondescription t
    set t.questionnamecode_vchr      = ?,
        t.startilldate_dat           = ?,
        t.subjectinformation_vchr    = ?,
        t.checkdate_dat              = ?,
        t.objectinformation_vchr     = ?,
        t.evaluationinformation_vchr = ?,
        t.planioninformation_vchr    = ?
  where t.seriesid_int2 = ?
    and t.id_int = ?";
                    for (int intINmp = 0; intINmp < p_objHealthQuestionDescriptionArr.Length; intINmp++)
                    {
                        // An element with no positive id is stored through a mode-1 call that
                        // gives it a new id, and its result replaces lngRes.
                        if (p_objHealthQuestionDescriptionArr[intINmp].m_intID_INT <= 0)
                        {
                            cls_CS_HealthQuestionDescription_VO[] objNewArr = new cls_CS_HealthQuestionDescription_VO[] { p_objHealthQuestionDescriptionArr[intINmp] };
                            lngRes = this.m_lngAddHealthQuestionDescription(p_objPrincipal, ref objNewArr, 1);
                            continue;
                        }
                        objHRPTableService.CreateDatabaseParameter(9, out objParam);
                        objParam[0].Value = p_objHealthQuestionDescriptionArr[intINmp].m_strQUESTIONNAMECODE_VCHR;
                        objParam[1].Value = p_objHealthQuestionDescriptionArr[intINmp].m_datSTARTILLDATE_DAT;
                        objParam[1].DbType = DbType.Date;
                        objParam[2].Value = p_objHealthQuestionDescriptionArr[intINmp].m_strSUBJECTINFORMATION_VCHR;
                        objParam[3].Value = p_objHealthQuestionDescriptionArr[intINmp].m_datCHECKDATE_DAT;
                        objParam[3].DbType = DbType.Date;
                        objParam[4].Value = p_objHealthQuestionDescriptionArr[intINmp].m_strOBJECTINFORMATION_VCHR;
                        objParam[5].Value = p_objHealthQuestionDescriptionArr[intINmp].m_strEVALUATIONINFORMATION_VCHR;
                        objParam[6].Value = p_objHealthQuestionDescriptionArr[intINmp].m_strPLANIONINFORMATION_VCHR;
                        objParam[7].Value = p_objHealthQuestionDescriptionArr[intINmp].m_lngSERIESID_INT2;
                        objParam[8].Value = p_objHealthQuestionDescriptionArr[intINmp].m_intID_INT;
                        objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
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
         /// 删除健康问题记述
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objHealthQuestionDescription"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Soft-deletes one row by series id and id_int.
                strSQL = @"update t_cs_healthquestiondescription t
   set t.status_int = 0
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objHealthQuestionDescription.m_lngSERIESID_INT2;
                objParam[1].Value = p_objHealthQuestionDescription.m_intID_INT;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 查询健康问题记述
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_dtbHealthQuestionDescription"></param>
         /// <param name="p_lngSeriesId"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngSelectHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbHealthQuestionDescription, System.Int64 p_lngSeriesId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Returns active rows of the series with the ICD-10 name as questionname. The left
                // join keeps rows whose code is unknown.
                strSQL = @"select t.memberfilecodeid_chr,
       t.questionnamecode_vchr,
       t.startilldate_dat,
       t.subjectinformation_vchr,
       t.checkdate_dat,
       t.objectinformation_vchr,
       t.evaluationinformation_vchr,
       t.planioninformation_vchr,
       t.status_int,
       t.seriesid_int2,
       t.recordtime_dat,
       t.id_int,
       a1.icdname_vchr questionname
  from t_cs_healthquestiondescription t
  left outer join t_aid_icd10 a1 on a1.icdcode_chr =t.questionnamecode_vchr
where t.status_int = 1 and  t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngSeriesId;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbHealthQuestionDescription, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
 
        /// <summary>
         /// 删除健康问题记述(此序列号相关的全部将数据库中status_int值改为0)
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objHealthQuestionDescription"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteAllHealthQuestionDescription(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_HealthQuestionDescription_VO p_objHealthQuestionDescription)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Deactivates every problem-note row of the series in one statement.
                strSQL = @"update t_cs_healthquestiondescription t
   set t.status_int = 0
 where t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objHealthQuestionDescription.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 周期性健康问题情况筛查
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objPeriodHealthQuestionArr"></param>
        /// <param name="p_intPeriodHealthQuestionInsertUpdate"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngAddPeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, ref  cls_CS_PeriodHealthQuestion_VO[] p_objPeriodHealthQuestionArr, System.Int32 p_intPeriodHealthQuestionInsertUpdate)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
              // Mode 1 inserts each element of the array. Any other mode updates one row, built
              // from the first element only, so later elements are not written in that mode.
              clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                if (p_intPeriodHealthQuestionInsertUpdate == 1)
                {
                 
                    strSQL = @"select max(id_int) maxid from t_cs_periodhealthquestion";
                    DataTable dtMaxId = new DataTable();
                    int intMaxId;
                    objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out dtMaxId);
                    if (dtMaxId != null && dtMaxId.Rows.Count == 1 && !string.IsNullOrEmpty(dtMaxId.Rows[0]["maxid"].ToString()))
                    {
                        intMaxId = Int32.Parse(dtMaxId.Rows[0]["maxid"].ToString());
                        intMaxId = intMaxId + 1;

                    }
                    else
                    {
                        intMaxId = 1;
                    }
                    // Twenty-two placeholders plus the literal status 1. The series id is second
                    // and id_int is last.
                    strSQL = @"insert into t_cs_periodhealthquestion
  (memberfilecodeid_chr,
   seriesid_int2,
   checkdate_dat,
   maindoctor_vchr,
   feelself_vchr,
   unwell_vchr,
   stature_int,
   avoirdupois_int,
   shrink_int,
   extend_int,
   heart_vchr,
   lung_vchr,
   liver_vchr,
   spleen_vchr,
   other_vchr,
   testimage_vchr,
   mainhealth_vchr,
   healthcare_vchr,
   herbalistdoctor_vchr,
   diagnose_vchr,
   status_int,
   recordtime_dat,
   id_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 1, ?, ?)";
                    int intCount = p_objPeriodHealthQuestionArr.Length;
                    if (clsHRPTableService.bytDatabase_Selector != 2)
                    {
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            p_objPeriodHealthQuestionArr[intINmp].m_intID_INT = intMaxId++;//先把id累加
                            objHRPTableService.CreateDatabaseParameter(22, out objParam);
                            objParam[0].Value = p_objPeriodHealthQuestionArr[intINmp].m_strMEMBERFILECODEID_CHR;
                            objParam[1].Value = p_objPeriodHealthQuestionArr[intINmp].m_lngSERIESID_INT2;
                            objParam[2].Value = p_objPeriodHealthQuestionArr[intINmp].m_datCHECKDATE_DAT;
                            objParam[2].DbType = DbType.Date;
                            objParam[3].Value = p_objPeriodHealthQuestionArr[intINmp].m_strMAINDOCTOR_VCHR;
                            objParam[4].Value = p_objPeriodHealthQuestionArr[intINmp].m_strFEELSELF_VCHR;
                            objParam[5].Value = p_objPeriodHealthQuestionArr[intINmp].m_strUNWELL_VCHR;
                            // Stature and weight come from double fields. The row path binds them
                            // without a DbType, while the batch path declares them as Double.
                            objParam[6].Value = p_objPeriodHealthQuestionArr[intINmp].m_dblSTATURE_INT;
                            objParam[7].Value = p_objPeriodHealthQuestionArr[intINmp].m_dblAVOIRDUPOIS_INT;
                            objParam[8].Value = p_objPeriodHealthQuestionArr[intINmp].m_intSHRINK_INT;
                            objParam[9].Value = p_objPeriodHealthQuestionArr[intINmp].m_intEXTEND_INT;
                            objParam[10].Value = p_objPeriodHealthQuestionArr[intINmp].m_strHEART_VCHR;
                            objParam[11].Value = p_objPeriodHealthQuestionArr[intINmp].m_strLUNG_VCHR;
                            objParam[12].Value = p_objPeriodHealthQuestionArr[intINmp].m_strLIVER_VCHR;
                            objParam[13].Value = p_objPeriodHealthQuestionArr[intINmp].m_strSPLEEN_VCHR;
                            objParam[14].Value = p_objPeriodHealthQuestionArr[intINmp].m_strOTHER_VCHR;
                            objParam[15].Value = p_objPeriodHealthQuestionArr[intINmp].m_strTESTIMAGE_VCHR;
                            objParam[16].Value = p_objPeriodHealthQuestionArr[intINmp].m_strMAINHEALTH_VCHR;
                            objParam[17].Value = p_objPeriodHealthQuestionArr[intINmp].m_strHEALTHCARE_VCHR;
                            objParam[18].Value = p_objPeriodHealthQuestionArr[intINmp].m_strHERBALISTDOCTOR_VCHR;
                            objParam[19].Value = p_objPeriodHealthQuestionArr[intINmp].m_strDIAGNOSE_VCHR;
                            objParam[20].Value = p_objPeriodHealthQuestionArr[intINmp].m_datRECORDTIME_DAT;
                            objParam[20].DbType = DbType.Date;
                            objParam[21].Value = p_objPeriodHealthQuestionArr[intINmp].m_intID_INT;
                            objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                        }
                    }
                    else
                    {
                        object[][] objValues = new object[22][];//批量添加
                        for (int intInmp = 0; intInmp < objValues.Length; intInmp++)
                        {
                            objValues[intInmp] = new object[intCount];
                        }
                        // The twenty-two types mirror the insert order: file code, series id,
                        // check date, three strings, two doubles, two Int32 values, ten strings,
                        // record time, id.
                        DbType[] objParamTypes = new DbType[] {DbType.String,
                                                               DbType.Int64,
                                                               DbType.Date,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.Double,
                                                               DbType.Double,
                                                               DbType.Int32,
                                                               DbType.Int32,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.String,
                                                               DbType.Date,
                                                               DbType.Int32 };
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            p_objPeriodHealthQuestionArr[intINmp].m_intID_INT = intMaxId++;
                            objValues[0][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strMEMBERFILECODEID_CHR;
                            objValues[1][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_lngSERIESID_INT2;
                            objValues[2][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_datCHECKDATE_DAT;
                            objValues[3][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strMAINDOCTOR_VCHR;
                            objValues[4][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strFEELSELF_VCHR;

                            objValues[5][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strUNWELL_VCHR;

                            objValues[6][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_dblSTATURE_INT;

                            objValues[7][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_dblAVOIRDUPOIS_INT;

                            objValues[8][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_intSHRINK_INT;

                            objValues[9][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_intEXTEND_INT;
                            objValues[10][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strHEART_VCHR;
                            objValues[11][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strLUNG_VCHR;
                            objValues[12][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strLIVER_VCHR;
                            objValues[13][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strSPLEEN_VCHR;
                            objValues[14][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strOTHER_VCHR;
                            objValues[15][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strTESTIMAGE_VCHR;
                            objValues[16][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strMAINHEALTH_VCHR;
                            objValues[17][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strHEALTHCARE_VCHR;
                            objValues[18][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strHERBALISTDOCTOR_VCHR;
                            objValues[19][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_strDIAGNOSE_VCHR;
                            objValues[20][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_datRECORDTIME_DAT;
                            objValues[21][intINmp] = p_objPeriodHealthQuestionArr[intINmp].m_intID_INT;
                        }
                        // In batch mode the result is the array call's return code.
                        lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSQL, objValues, objParamTypes);
                    }
                }
                else
                {
                    strSQL = @"update t_cs_periodhealthquestion t
   set t.checkdate_dat        = ?,
       t.maindoctor_vchr      = ?,
       t.feelself_vchr        = ?,
       t.unwell_vchr          = ?,
       t.stature_int          = ?,
       t.avoirdupois_int      = ?,
       t.shrink_int           = ?,
       t.extend_int           = ?,
       t.heart_vchr           = ?,
       t.lung_vchr            = ?,
       t.liver_vchr           = ?,
       t.spleen_vchr          = ?,
       t.other_vchr           = ?,
       t.testimage_vchr       = ?,
       t.mainhealth_vchr      = ?,
       t.healthcare_vchr      = ?,
       t.herbalistdoctor_vchr = ?,
       t.diagnose_vchr        = ?  
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                    // Twenty parameters: eighteen SET values, then the series id and id_int for
                    // the WHERE clause.
                    objHRPTableService.CreateDatabaseParameter(20, out objParam);
                    objParam[0].Value = p_objPeriodHealthQuestionArr[0].m_datCHECKDATE_DAT;
                    objParam[0].DbType = DbType.Date;
                    objParam[1].Value = p_objPeriodHealthQuestionArr[0].m_strMAINDOCTOR_VCHR;
                    objParam[2].Value = p_objPeriodHealthQuestionArr[0].m_strFEELSELF_VCHR;
                    objParam[3].Value = p_objPeriodHealthQuestionArr[0].m_strUNWELL_VCHR;
                    objParam[4].Value = p_objPeriodHealthQuestionArr[0].m_dblSTATURE_INT;
                    objParam[5].Value = p_objPeriodHealthQuestionArr[0].m_dblAVOIRDUPOIS_INT;
                    objParam[6].Value = p_objPeriodHealthQuestionArr[0].m_intSHRINK_INT;
                    objParam[7].Value = p_objPeriodHealthQuestionArr[0].m_intEXTEND_INT;
                    objParam[8].Value = p_objPeriodHealthQuestionArr[0].m_strHEART_VCHR;
                    objParam[9].Value = p_objPeriodHealthQuestionArr[0].m_strLUNG_VCHR;
                    objParam[10].Value = p_objPeriodHealthQuestionArr[0].m_strLIVER_VCHR;
                    objParam[11].Value = p_objPeriodHealthQuestionArr[0].m_strSPLEEN_VCHR;
                    objParam[12].Value = p_objPeriodHealthQuestionArr[0].m_strOTHER_VCHR;
                    objParam[13].Value = p_objPeriodHealthQuestionArr[0].m_strTESTIMAGE_VCHR;
                    objParam[14].Value = p_objPeriodHealthQuestionArr[0].m_strMAINHEALTH_VCHR;
                    objParam[15].Value = p_objPeriodHealthQuestionArr[0].m_strHEALTHCARE_VCHR;
                    objParam[16].Value = p_objPeriodHealthQuestionArr[0].m_strHERBALISTDOCTOR_VCHR;
                    objParam[17].Value = p_objPeriodHealthQuestionArr[0].m_strDIAGNOSE_VCHR;
                    objParam[18].Value = p_objPeriodHealthQuestionArr[0].m_lngSERIESID_INT2;
                    objParam[19].Value = p_objPeriodHealthQuestionArr[0].m_intID_INT;
                    // The result is the affected-row count of this single statement.
                    objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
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
         /// 删除周期性健康问题情况筛查
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objPeriodHealthQuestion"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeletePeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_PeriodHealthQuestion_VO p_objPeriodHealthQuestion)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Soft-deletes one screening row by series id and id_int.
                strSQL = @"update t_cs_periodhealthquestion t
   set t.status_int = 0
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objPeriodHealthQuestion.m_lngSERIESID_INT2;
                objParam[1].Value = p_objPeriodHealthQuestion.m_intID_INT;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 查询周期性健康问题情况筛查
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_dtbPeriodHealthQuestion"></param>
         /// <param name="p_lngSeriesId"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngSelectPeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbPeriodHealthQuestion, System.Int64 p_lngSeriesId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // feelself_vchr becomes a label column, feel: 0 gives 良好 (good), 1 gives 一般
                // (fair), 2 gives 不适 (unwell), and any other value gives NULL. The herbalist field
                // is looked up in the dictionary under one fixed kind code. The main doctor's id
                // is joined to the employee table for lastname_vchr. Both joins are left outer, so
                // unmatched rows still appear.
                strSQL = @"select t.memberfilecodeid_chr,
       t.seriesid_int2,
       t.checkdate_dat,
       t.maindoctor_vchr,
       t.feelself_vchr,
       case 
       when t.feelself_vchr =0 then '良好'
       when t.feelself_vchr =1 then '一般'
       when t.feelself_vchr =2 then '不适'
       else null
       end feel,
       t.unwell_vchr,
       t.stature_int,
       t.avoirdupois_int,
       t.shrink_int,
       t.extend_int,
       t.heart_vchr,
       t.lung_vchr,
       t.liver_vchr,
       t.spleen_vchr,
       t.other_vchr,
       t.testimage_vchr,
       t.mainhealth_vchr,
       t.healthcare_vchr,
       t.herbalistdoctor_vchr,
       t.diagnose_vchr,
       t.status_int,
       t.recordtime_dat,
       t.id_int,
       a1.dictname_vchr,
       a2.lastname_vchr
  from t_cs_periodhealthquestion t
  left outer join t_aid_dict a1 on a1.dictid_chr=t.herbalistdoctor_vchr and a1.dictkind_chr ='0000000082'
  left outer join t_bse_employee a2 on a2.empid_chr = t.maindoctor_vchr
where t.status_int = 1 and  t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngSeriesId;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbPeriodHealthQuestion, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 删除周期性健康问题情况筛查(此序列号相关的周期性健康情况筛查全部将数据库中的status_int更新为0)
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objPeriodHealthQuestion"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteAllPeriodHealthQuestion(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_PeriodHealthQuestion_VO p_objPeriodHealthQuestion)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Deactivates every screening row of the series in one statement.
                strSQL = @"update t_cs_periodhealthquestion t
   set t.status_int = 0
 where t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objPeriodHealthQuestion.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 增加最近用药状况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objLastMedicineArr"></param>
        /// <param name="p_intLastMedicineInsertUpdate"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngAddLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, ref  clsCS_LastMedicineStatus_VO[] p_objLastMedicineArr, System.Int32 p_intLastMedicineInsertUpdate)
        {
            // Mode 1 inserts every element with consecutive table-wide ids. Any other mode updates
            // by series id and id_int, inserting elements with no positive id.
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                if (p_intLastMedicineInsertUpdate == 1)
                {
                  
                    strSQL = @"select max(id_int) maxid from t_cs_lastmedicinestatus";
                    DataTable dtMaxId = new DataTable();
                    int intMaxId;
                    objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out dtMaxId);
                    if (dtMaxId != null && dtMaxId.Rows.Count == 1 && !string.IsNullOrEmpty(dtMaxId.Rows[0]["maxid"].ToString()))
                    {
                        intMaxId = Int32.Parse(dtMaxId.Rows[0]["maxid"].ToString());
                        intMaxId = intMaxId + 1;

                    }
                    else
                    {
                        intMaxId = 1;
                    }
                    // Nine placeholders plus the literal status 1; id_int is last.
                    strSQL = @"insert into t_cs_lastmedicinestatus
     (memberfilecodeid_chr,
      medicinename_vchr,
      usemedicinedate_dat,
      medicineusemode_vchr,
      stoporchangedate_dat,
      kickback_vchr,
      status_int,
      seriesid_int2,
      recordtime_dat,
      id_int)
   values
     (?, ?, ?, ?, ?, ?,1,?,?,?)";
                    int intCount = p_objLastMedicineArr.Length;
                   
                    if (clsHRPTableService.bytDatabase_Selector != 2)
                    {
                        for (int intInmp = 0; intInmp < intCount; intInmp++)
                        {
                            p_objLastMedicineArr[intInmp].m_intID_INT = intMaxId++;
                            objHRPTableService.CreateDatabaseParameter(9, out objParam);
                            objParam[0].Value = p_objLastMedicineArr[intInmp].m_strMEMBERFILECODEID_CHR;
                            objParam[1].Value = p_objLastMedicineArr[intInmp].m_strMEDICINENAME_VCHR;
                            objParam[2].Value = p_objLastMedicineArr[intInmp].m_datUSEMEDICINEDATE_DAT;
                            objParam[2].DbType = DbType.Date;
                            objParam[3].Value = p_objLastMedicineArr[intInmp].m_strMEDICINEUSEMODE_VCHR;
                            objParam[4].Value = p_objLastMedicineArr[intInmp].m_datSTOPORCHANGEDATE_DAT;
                            objParam[4].DbType = DbType.Date;
                            objParam[5].Value = p_objLastMedicineArr[intInmp].m_strKICKBACK_VCHR;
                            objParam[6].Value = p_objLastMedicineArr[intInmp].m_lngSERIESID_INT2;
                            objParam[7].Value = p_objLastMedicineArr[intInmp].m_datRECORDTIME_DAT;
                            objParam[7].DbType = DbType.Date;
                            objParam[8].Value = p_objLastMedicineArr[intInmp].m_intID_INT;
                            objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                        }
                    }
                    else
                    {
                        object[][] objValues = new object[9][];//批量添加
                        for (int intInmp = 0; intInmp < objValues.Length; intInmp++)
                        {
                            objValues[intInmp] = new object[intCount];
                        }
                        // The nine types follow the placeholder order, with the series id as Int64
                        // and the id as Int32 at the end.
                        DbType[] objParamTypes = new DbType[] { DbType.String, 
                                                                      DbType.String, 
                                                                      DbType.Date, 
                                                                      DbType.String,DbType.Date, 
                                                                      DbType.String, 
                                                                      DbType.Int64,DbType.Date,DbType.Int32 };
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            p_objLastMedicineArr[intINmp].m_intID_INT = intMaxId++;
                            objValues[0][intINmp] = p_objLastMedicineArr[intINmp].m_strMEMBERFILECODEID_CHR;
                            objValues[1][intINmp] = p_objLastMedicineArr[intINmp].m_strMEDICINENAME_VCHR;
                            objValues[2][intINmp] = p_objLastMedicineArr[intINmp].m_datUSEMEDICINEDATE_DAT;
                            objValues[3][intINmp] = p_objLastMedicineArr[intINmp].m_strMEDICINEUSEMODE_VCHR;
                            objValues[4][intINmp] = p_objLastMedicineArr[intINmp].m_datSTOPORCHANGEDATE_DAT;
                            objValues[5][intINmp] = p_objLastMedicineArr[intINmp].m_strKICKBACK_VCHR;
                            objValues[6][intINmp] = p_objLastMedicineArr[intINmp].m_lngSERIESID_INT2;
                            objValues[7][intINmp] = p_objLastMedicineArr[intINmp].m_datRECORDTIME_DAT;
                            objValues[8][intINmp] = p_objLastMedicineArr[intINmp].m_intID_INT;
                        }
                        // In batch mode the result is the array call's return code.
                        lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSQL, objValues, objParamTypes);
                    }
                }
                else
                {
                    // Updates the medicine, dates, usage text and reaction field. Series id and
                    // id_int locate the row.
                    strSQL = @"update t_cs_lastmedicinestatus t
        set t.medicinename_vchr    = ?,
            t.usemedicinedate_dat  = ?,
            t.medicineusemode_vchr  = ?,
            t.stoporchangedate_dat = ?,
            t.kickback_vchr        = ?
      where t.seriesid_int2 = ?
        and t.id_int = ?";
                    for (int intINmp = 0; intINmp < p_objLastMedicineArr.Length; intINmp++)
                    {
                        // An unsaved element is inserted alone through mode 1 and skipped by the
                        // update loop.
                        if (p_objLastMedicineArr[intINmp].m_intID_INT <= 0)
                        {
                            clsCS_LastMedicineStatus_VO[] objNewArr = new clsCS_LastMedicineStatus_VO[] { p_objLastMedicineArr[intINmp] };
                            lngRes = this.m_lngAddLastMedicine(p_objPrincipal, ref objNewArr, 1);
                            continue;
                        }
                        objHRPTableService.CreateDatabaseParameter(7, out objParam);
                        objParam[0].Value = p_objLastMedicineArr[intINmp].m_strMEDICINENAME_VCHR;
                        objParam[1].Value = p_objLastMedicineArr[intINmp].m_datUSEMEDICINEDATE_DAT;
                        objParam[1].DbType = DbType.Date;
                        objParam[2].Value = p_objLastMedicineArr[intINmp].m_strMEDICINEUSEMODE_VCHR;
                        objParam[3].Value = p_objLastMedicineArr[intINmp].m_datSTOPORCHANGEDATE_DAT;
                        objParam[3].DbType = DbType.Date;
                        objParam[4].Value = p_objLastMedicineArr[intINmp].m_strKICKBACK_VCHR;
                        objParam[5].Value = p_objLastMedicineArr[intINmp].m_lngSERIESID_INT2;
                        objParam[6].Value = p_objLastMedicineArr[intINmp].m_intID_INT;
                        objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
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
         /// 删除最近用药状况
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objLastMedicine"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, clsCS_LastMedicineStatus_VO p_objLastMedicine)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Soft-deletes one medication row by series id and id_int.
                strSQL = @"update t_cs_lastmedicinestatus t
   set t.status_int = 0
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objLastMedicine.m_lngSERIESID_INT2;
                objParam[1].Value = p_objLastMedicine.m_intID_INT;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
         /// 查询最近用药状况
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_dtbLastMedicine"></param>
         /// <param name="p_lngSeriesId"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngSelectLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbLastMedicine, System.Int64 p_lngSeriesId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
             {
                // The medicine column of the record is compared with
                // t_bse_medicine.medicineid_chr. The join supplies the display name as
                // medicinename, which is NULL when no medicine matches.
                strSQL =@"select t.memberfilecodeid_chr,
       t.medicinename_vchr,
       t.usemedicinedate_dat,
       t.medicineusemode_vchr,
       t.stoporchangedate_dat,
       t.kickback_vchr,
       t.status_int,
       t.seriesid_int2,
       t.recordtime_dat,
       t.id_int,
       a1.medicinename_vchr medicinename
  from t_cs_lastmedicinestatus t
  left outer join t_bse_medicine a1 on a1.medicineid_chr = t.medicinename_vchr
where t.status_int = 1 and  t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngSeriesId;
                objHRPTableService.lngGetDataTableWithParameters(strSQL , out p_dtbLastMedicine, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 得到药品名字
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbMedicineName"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetMedicineName(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbMedicineName)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Returns every medicine with its name, id, code columns and type id, unfiltered
                // and unordered. The result is not paged.
                strSQL = @"select t.medicinename_vchr,
       t.medicineid_chr,
       t.pycode_chr,
       t.Wbcode_Chr,
       t.medicinetypeid_chr
  from t_bse_medicine t";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out p_dtbMedicineName);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 得到公共服务中的药品的用法
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strUseMode"></param>
        /// <param name="p_strMedicineID"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetUseMode(System.Security.Principal.IPrincipal p_objPrincipal, ref string p_strUseMode, string p_strMedicineID)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            // The output is reset first, so it stays empty unless exactly one row is found,
            // including after a logged error.
            p_strUseMode = "";
            try
            {
                // Builds one text column, usemode, with the || operator: usage name, four spaces,
                // dosage, then unit. Because of the left join, a medicine with no usage row still
                // yields a row.
                strSQL = @"select a1.usagename_vchr||'    ' ||t.DOSAGE_DEC||DOSAGEUNIT_CHR usemode, t.USAGEID_CHR from t_bse_medicine t 
left outer join t_bse_usagetype a1 on a1.usageid_chr = t.usageid_chr
where  t.medicineid_chr=?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strMedicineID;
                DataTable dtUseMode = new DataTable();
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtUseMode, objParam);
                // Exactly one row is required. No row, or several, leave p_strUseMode empty.
                if (dtUseMode != null && dtUseMode.Rows.Count == 1)
                {
                    p_strUseMode = dtUseMode.Rows[0]["usemode"].ToString();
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
         /// 删除所有最近用药状况(此序列号相关的最近用药状况删除状态将数据库中的status_int值更新为0)
         /// </summary>
         /// <param name="p_objPrincipal"></param>
         /// <param name="p_objLastMedicine"></param>
         /// <returns></returns>
         [AutoComplete] 
        public System.Int64 m_lngDeleteAllLastMedicine(System.Security.Principal.IPrincipal p_objPrincipal, clsCS_LastMedicineStatus_VO p_objLastMedicine)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Deactivates every medication row of the series in one statement.
                strSQL = @"update t_cs_lastmedicinestatus t
   set t.status_int = 0
 where t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objLastMedicine.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 居民健康危险因素
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objHealthDangerFactor"></param>
        /// <param name="p_intHealthDangerFactorInsertUpdate"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngAddHealthDangerFactor(System.Security.Principal.IPrincipal p_objPrincipal,ref cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, System.Int32 p_intHealthDangerFactorInsertUpdate)
        {
            // Saves the single risk-factor row of a resident. Mode 1 inserts it, mode 2 updates it
            // by series id, and other modes write nothing.
            System.Int64 lngRes = 0;
             string strSQL = null;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objHealthDangerFactor.m_strMEMBERFILECODEID_CHR;
                DataTable dtSelect= new DataTable();
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtSelect, objParam);
                if (p_intHealthDangerFactorInsertUpdate ==1)
                {
                    // status_int takes the literal 1 in the value list, so from the next column
                    // on, each parameter index is one below the column's zero-based position. For
                    // example, seriesid_int2 is column 30 counting from 0 but binds objParam[29].
                    strSQL = @"insert into t_cs_healthdangerfactor
  (memberfilecodeid_chr,
   smokestatus_vchr,
   smokestart_int,
   smokeeveryday_int,
   drinkstatus_vchr,

   drinkstart_int,
   drinkeveryday_int,
   medicinerelystatus_vchr,
   inhabitancystatus_vchr,
   defend_vchr,

   eatinghabit_vchr,
   mainfood_vchr,
   fruiteamountveryday_vchr,
   isexercise_vchr,
   exercisemode_vchr,

   exercisedegree_vchr,
   exercisetime_vchr,
   highbloodpressurefather_int,
   highbloodpressuremother_int,
   heartdiseasefather_int,

   heartdiseasemother_int,
   knubfather_int,
   knubmother_int,
   diabetesfather_int,
   diabetesmother_int,

   phthisicfather_int,
   phthisicmother_int,
   lunacyfather_int,
   lunacymother_int,
   status_int,

   seriesid_int2,
   highbloodpressurebrother_int,
   highbloodpressuremate_int,
   highbloodpressureissue_int,
   diabetesbrother_int,
   diabetesmate_int,
   diabetesissue_int,
   lunacybrother_int,
   lunacymate_int,
   lunacyissue_int,
   phthisicbrother_int,
   phthisicmate_int,
   phthisicissue_int,
   hepatitisfather_int,
   hepatitismother_int,
   hepatitisbrother_int,
   hepatitismate_int,
   hepatitisissue_int,
   catfacefather_int,
   catfacemother_int,
   catfacebrother_int,
   catfacemate_int,
   catfaceissue_int,
   heartdiseasebrother_int,
   heartdiseasemate_int,
   heartdiseaseissue_int,
   knubbrother_int,
   knubmate_int,
   knubissue_int,
   irritabilityfather_int,
   irritabilitymother_int,
   irritabilitybrother_int,
   irritabilitymate_int,
   irritabilityissue_int,
   cerebralfather_int,
   cerebralmother_int,
   cerebralbrother_int,
   cerebralmate_int,
   cerebralissue_int,
   highbloodpressdiag_int,
   highbloodpressdiagyear_int,
   heartdiseasediag_int,
   heartdiseasediagyear_int,
   highbloodfatdiag_int,
   highbloodfatdiagyear_int,
   knubdiag_int,
   knubdiagyear_int,
   cerebraldiag_int,
   cerebraldiagyear_int,
   diabetesdiag_int,
   diabetesdiagyear_int,
   lunacydiag_int,
   lunacydiagyear_int,
   lungdiag_int,
   lungdiagyear_int,
   otherillname_vchr,
   otherilldiag_int,
   otherilldiagyear_int,
   operation_int,
   otherfamilyill_vchr,
   familysmoke_int,
   notsmoketime_vchr,
   isdrink_int,
   notdrink_vchr)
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
   1,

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
                    // Ninety-three parameters for the ninety-three placeholders. Most values are
                    // bound without a DbType and take their type from the VO field.
                    objHRPTableService.CreateDatabaseParameter(93,out objParam);
                    objParam[0].Value = p_objHealthDangerFactor.m_strMEMBERFILECODEID_CHR;
                    objParam[1].Value = p_objHealthDangerFactor.m_strSMOKESTATUS_VCHR;
                    objParam[2].Value = p_objHealthDangerFactor.m_intSMOKESTART_INT;
                    objParam[3].Value = p_objHealthDangerFactor.m_intSMOKEEVERYDAY_INT;
                    objParam[4].Value = p_objHealthDangerFactor.m_strDRINKSTATUS_VCHR;
                    objParam[5].Value = p_objHealthDangerFactor.m_intDRINKSTART_INT;
                    objParam[6].Value = p_objHealthDangerFactor.m_intDRINKEVERYDAY_INT;
                    objParam[7].Value = p_objHealthDangerFactor.m_strMEDICINERELYSTATUS_VCHR;
                    objParam[8].Value = p_objHealthDangerFactor.m_strINHABITANCYSTATUS_VCHR;
                    objParam[9].Value = p_objHealthDangerFactor.m_strDEFEND_VCHR;
                    objParam[10].Value = p_objHealthDangerFactor.m_strEATINGHABIT_VCHR;
                    objParam[11].Value = p_objHealthDangerFactor.m_strMAINFOOD_VCHR;
                    objParam[12].Value = p_objHealthDangerFactor.m_strFRUITEAMOUNTVERYDAY_VCHR;
                    objParam[13].Value = p_objHealthDangerFactor.m_intISEXERCISE_VCHR;
                    objParam[14].Value = p_objHealthDangerFactor.m_strEXERCISEMODE_VCHR;
                    objParam[15].Value = p_objHealthDangerFactor.m_strEXERCISEDEGREE_VCHR;
                    objParam[16].Value = p_objHealthDangerFactor.m_strEXERCISETIME_VCHR;
                    objParam[17].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREFATHER_INT;
                    objParam[18].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREMOTHER_INT;
                    objParam[19].Value = p_objHealthDangerFactor.m_intHEARTDISEASEFATHER_INT;
                    objParam[20].Value = p_objHealthDangerFactor.m_intHEARTDISEASEMOTHER_INT;
                    objParam[21].Value = p_objHealthDangerFactor.m_intKNUBFATHER_INT;
                    objParam[22].Value = p_objHealthDangerFactor.m_intKNUBMOTHER_INT;
                    objParam[23].Value = p_objHealthDangerFactor.m_intDIABETESFATHER_INT;
                    objParam[24].Value = p_objHealthDangerFactor.m_intDIABETESMOTHER_INT;
                    objParam[25].Value = p_objHealthDangerFactor.m_intPHTHISICFATHER_INT;
                    objParam[26].Value = p_objHealthDangerFactor.m_intPHTHISICMOTHER_INT;
                    objParam[27].Value = p_objHealthDangerFactor.m_intLUNACYFATHER_INT;
                    objParam[28].Value = p_objHealthDangerFactor.m_intLUNACYMOTHER_INT;
                    objParam[29].Value = p_objHealthDangerFactor.m_lngSERIESID_INT2;
                    objParam[30].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREBROTHER_INT;
                    objParam[31].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREMATE_INT;
                    objParam[32].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREISSUE_INT;
                    objParam[33].Value = p_objHealthDangerFactor.m_intDIABETESBROTHER_INT;
                    objParam[34].Value = p_objHealthDangerFactor.m_intDIABETESMATE_INT;
                    objParam[35].Value = p_objHealthDangerFactor.m_intDIABETESISSUE_INT;
                    objParam[36].Value = p_objHealthDangerFactor.m_intLUNACYBROTHER_INT;
                    objParam[37].Value = p_objHealthDangerFactor.m_intLUNACYMATE_INT;
                    objParam[38].Value = p_objHealthDangerFactor.m_intLUNACYISSUE_INT;
                    objParam[39].Value = p_objHealthDangerFactor.m_intPHTHISICBROTHER_INT;
                    objParam[40].Value = p_objHealthDangerFactor.m_intPHTHISICMATE_INT;
                    objParam[41].Value = p_objHealthDangerFactor.m_intPHTHISICISSUE_INT;
                    objParam[42].Value = p_objHealthDangerFactor.m_intHEPATITISFATHER_INT;
                    objParam[43].Value = p_objHealthDangerFactor.m_intHEPATITISMOTHER_INT;
                    objParam[44].Value = p_objHealthDangerFactor.m_intHEPATITISBROTHER_INT;
                    objParam[45].Value = p_objHealthDangerFactor.m_intHEPATITISMATE_INT;
                    objParam[46].Value = p_objHealthDangerFactor.m_intHEPATITISISSUE_INT;
                    objParam[47].Value = p_objHealthDangerFactor.m_intCATFACEFATHER_INT;
                    objParam[48].Value = p_objHealthDangerFactor.m_intCATFACEMOTHER_INT;
                    objParam[49].Value = p_objHealthDangerFactor.m_intCATFACEBROTHER_INT;
                    objParam[50].Value = p_objHealthDangerFactor.m_intCATFACEMATE_INT;
                    objParam[51].Value = p_objHealthDangerFactor.m_intCATFACEISSUE_INT;
                    objParam[52].Value = p_objHealthDangerFactor.m_intHEARTDISEASEBROTHER_INT;
                    objParam[53].Value = p_objHealthDangerFactor.m_intHEARTDISEASEMATE_INT;
                    objParam[54].Value = p_objHealthDangerFactor.m_intHEARTDISEASEISSUE_INT;
                    objParam[55].Value = p_objHealthDangerFactor.m_intKNUBBROTHER_INT;
                    objParam[56].Value = p_objHealthDangerFactor.m_intKNUBMATE_INT;
                    objParam[57].Value = p_objHealthDangerFactor.m_intKNUBISSUE_INT;
                    objParam[58].Value = p_objHealthDangerFactor.m_intIRRITABILITYFATHER_INT;
                    objParam[59].Value = p_objHealthDangerFactor.m_intIRRITABILITYMOTHER_INT;
                    objParam[60].Value = p_objHealthDangerFactor.m_intIRRITABILITYBROTHER_INT;
                    objParam[61].Value = p_objHealthDangerFactor.m_intIRRITABILITYMATE_INT;
                    objParam[62].Value = p_objHealthDangerFactor.m_intIRRITABILITYISSUE_INT;
                    objParam[63].Value = p_objHealthDangerFactor.m_intCEREBRALFATHER_INT;
                    objParam[64].Value = p_objHealthDangerFactor.m_intCEREBRALMOTHER_INT;
                    objParam[65].Value = p_objHealthDangerFactor.m_intCEREBRALBROTHER_INT;
                    objParam[66].Value = p_objHealthDangerFactor.m_intCEREBRALMATE_INT;
                    objParam[67].Value = p_objHealthDangerFactor.m_intCEREBRALISSUE_INT;
                    objParam[68].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSDIAG_INT;
                    objParam[69].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSDIAGYEAR_INT;
                    objParam[70].Value = p_objHealthDangerFactor.m_intHEARTDISEASEDIAG_INT;
                    objParam[71].Value = p_objHealthDangerFactor.m_intHEARTDISEASEDIAGYEAR_INT;
                    objParam[72].Value = p_objHealthDangerFactor.m_intHIGHBLOODFATDIAG_INT;
                    objParam[73].Value = p_objHealthDangerFactor.m_intHIGHBLOODFATDIAGYEAR_INT;
                    objParam[74].Value = p_objHealthDangerFactor.m_intKNUBDIAG_INT;
                    objParam[75].Value = p_objHealthDangerFactor.m_intKNUBDIAGYEAR_INT;
                    objParam[76].Value = p_objHealthDangerFactor.m_intCEREBRALDIAG_INT;
                    objParam[77].Value = p_objHealthDangerFactor.m_intCEREBRALDIAGYEAR_INT;
                    objParam[78].Value = p_objHealthDangerFactor.m_intDIABETESDIAG_INT;
                    objParam[79].Value = p_objHealthDangerFactor.m_intDIABETESDIAGYEAR_INT;
                    objParam[80].Value = p_objHealthDangerFactor.m_intLUNACYDIAG_INT;
                    objParam[81].Value = p_objHealthDangerFactor.m_intLUNACYDIAGYEAR_INT;
                    objParam[82].Value = p_objHealthDangerFactor.m_intLUNGDIAG_INT;
                    objParam[83].Value = p_objHealthDangerFactor.m_intLUNGDIAGYEAR_INT;
                    objParam[84].Value = p_objHealthDangerFactor.m_strOTHERILLNAME_VCHR;
                    objParam[85].Value = p_objHealthDangerFactor.m_intOTHERILLDIAG_INT;
                    objParam[86].Value = p_objHealthDangerFactor.m_intOTHERILLDIAGYEAR_INT;
                    objParam[87].Value = p_objHealthDangerFactor.m_intOPERATION_INT;
                    objParam[88].Value = p_objHealthDangerFactor.m_strOTHERFAMILYILL_VCHR;
                    objParam[89].Value = p_objHealthDangerFactor.m_intFAMILYSMOKE_INT;
                    objParam[90].Value = p_objHealthDangerFactor.m_strNOTSMOKETIME_VCHR;
                    objParam[91].Value = p_objHealthDangerFactor.m_intISDRINK_INT;
                    objParam[92].Value = p_objHealthDangerFactor.m_strNOTDRINK_VCHR;
                    objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                }
                else if (p_intHealthDangerFactorInsertUpdate ==2)
                {
                    // The update sets every field except the file code and status, keyed on
                    // seriesid_int2 alone. Because status_int is not touched, a soft-deleted
                    // risk-factor row stays inactive after an update.
                    strSQL = @"update t_cs_healthdangerfactor
   set smokestatus_vchr=?,
   smokestart_int=?,
   smokeeveryday_int=?,
   drinkstatus_vchr=?,
   drinkstart_int=?,
   drinkeveryday_int=?,
   medicinerelystatus_vchr=?,
   inhabitancystatus_vchr=?,
   defend_vchr=?,
   eatinghabit_vchr=?,
   mainfood_vchr=?,
   fruiteamountveryday_vchr=?,
   isexercise_vchr=?,
   exercisemode_vchr=?,
   exercisedegree_vchr=?,
   exercisetime_vchr=?,
   highbloodpressurefather_int=?,
   highbloodpressuremother_int=?,
   heartdiseasefather_int=?,
   heartdiseasemother_int=?,
   knubfather_int=?,
   knubmother_int=?,
   diabetesfather_int=?,
   diabetesmother_int=?,
   phthisicfather_int=?,
   phthisicmother_int=?,
   lunacyfather_int=?,
   lunacymother_int=?,
 

   highbloodpressurebrother_int=?,
   highbloodpressuremate_int=?,
   highbloodpressureissue_int=?,
   diabetesbrother_int=?,
   diabetesmate_int=?,
   diabetesissue_int=?,
   lunacybrother_int=?,
   lunacymate_int=?,
   lunacyissue_int=?,
   phthisicbrother_int=?,
   phthisicmate_int=?,
   phthisicissue_int=?,
   hepatitisfather_int=?,
   hepatitismother_int=?,
   hepatitisbrother_int=?,
   hepatitismate_int=?,
   hepatitisissue_int=?,
   catfacefather_int=?,
   catfacemother_int=?,
   catfacebrother_int=?,
   catfacemate_int=?,
   catfaceissue_int=?,
   heartdiseasebrother_int=?,
   heartdiseasemate_int=?,
   heartdiseaseissue_int=?,
   knubbrother_int=?,
   knubmate_int=?,
   knubissue_int=?,
   irritabilityfather_int=?,
   irritabilitymother_int=?,
   irritabilitybrother_int=?,
   irritabilitymate_int=?,
   irritabilityissue_int=?,
   cerebralfather_int=?,
   cerebralmother_int=?,
   cerebralbrother_int=?,
   cerebralmate_int=?,
   cerebralissue_int=?,
   highbloodpressdiag_int=?,
   highbloodpressdiagyear_int=?,
   heartdiseasediag_int=?,
   heartdiseasediagyear_int=?,
   highbloodfatdiag_int=?,
   highbloodfatdiagyear_int=?,
   knubdiag_int=?,
   knubdiagyear_int=?,
   cerebraldiag_int=?,
   cerebraldiagyear_int=?,
   diabetesdiag_int=?,
   diabetesdiagyear_int=?,
   lunacydiag_int=?,
   lunacydiagyear_int=?,
   lungdiag_int=?,
   lungdiagyear_int=?,
   otherillname_vchr=?,
   otherilldiag_int=?,
   otherilldiagyear_int=?,
   operation_int=?,
   otherfamilyill_vchr=?,
   familysmoke_int=?,
   notsmoketime_vchr=?,
   isdrink_int=?,
   notdrink_vchr=?
 where seriesid_int2 = ?";
                    // Ninety-two parameters: ninety-one SET values, then the series id for the
                    // WHERE clause at index 91.
                    objHRPTableService.CreateDatabaseParameter(92, out objParam);

                    // Indexes here equal the insert's minus one through lunacymother_int, then
                    // minus two, because the SET list has neither the file code nor the series id.
                    // For example, highbloodpressurebrother_int is objParam[30] in the insert and
                    // objParam[28] here.
                    objParam[0].Value = p_objHealthDangerFactor.m_strSMOKESTATUS_VCHR;
                    objParam[1].Value = p_objHealthDangerFactor.m_intSMOKESTART_INT;
                    objParam[2].Value = p_objHealthDangerFactor.m_intSMOKEEVERYDAY_INT;
                    objParam[3].Value = p_objHealthDangerFactor.m_strDRINKSTATUS_VCHR;
                    objParam[4].Value = p_objHealthDangerFactor.m_intDRINKSTART_INT;
                    objParam[5].Value = p_objHealthDangerFactor.m_intDRINKEVERYDAY_INT;
                    objParam[6].Value = p_objHealthDangerFactor.m_strMEDICINERELYSTATUS_VCHR;
                    objParam[7].Value = p_objHealthDangerFactor.m_strINHABITANCYSTATUS_VCHR;
                    objParam[8].Value = p_objHealthDangerFactor.m_strDEFEND_VCHR;
                    objParam[9].Value = p_objHealthDangerFactor.m_strEATINGHABIT_VCHR;
                    objParam[10].Value = p_objHealthDangerFactor.m_strMAINFOOD_VCHR;
                    objParam[11].Value = p_objHealthDangerFactor.m_strFRUITEAMOUNTVERYDAY_VCHR;
                    objParam[12].Value = p_objHealthDangerFactor.m_intISEXERCISE_VCHR;
                    objParam[13].Value = p_objHealthDangerFactor.m_strEXERCISEMODE_VCHR;
                    objParam[14].Value = p_objHealthDangerFactor.m_strEXERCISEDEGREE_VCHR;
                    objParam[15].Value = p_objHealthDangerFactor.m_strEXERCISETIME_VCHR;
                    objParam[16].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREFATHER_INT;
                    objParam[17].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREMOTHER_INT;
                    objParam[18].Value = p_objHealthDangerFactor.m_intHEARTDISEASEFATHER_INT;
                    objParam[19].Value = p_objHealthDangerFactor.m_intHEARTDISEASEMOTHER_INT;
                    objParam[20].Value = p_objHealthDangerFactor.m_intKNUBFATHER_INT;
                    objParam[21].Value = p_objHealthDangerFactor.m_intKNUBMOTHER_INT;
                    objParam[22].Value = p_objHealthDangerFactor.m_intDIABETESFATHER_INT;
                    objParam[23].Value = p_objHealthDangerFactor.m_intDIABETESMOTHER_INT;
                    objParam[24].Value = p_objHealthDangerFactor.m_intPHTHISICFATHER_INT;
                    objParam[25].Value = p_objHealthDangerFactor.m_intPHTHISICMOTHER_INT;
                    objParam[26].Value = p_objHealthDangerFactor.m_intLUNACYFATHER_INT;
                    objParam[27].Value = p_objHealthDangerFactor.m_intLUNACYMOTHER_INT;
                    objParam[28].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREBROTHER_INT;
                    objParam[29].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREMATE_INT;
                    objParam[30].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSUREISSUE_INT;
                    objParam[31].Value = p_objHealthDangerFactor.m_intDIABETESBROTHER_INT;
                    objParam[32].Value = p_objHealthDangerFactor.m_intDIABETESMATE_INT;
                    objParam[33].Value = p_objHealthDangerFactor.m_intDIABETESISSUE_INT;
                    objParam[34].Value = p_objHealthDangerFactor.m_intLUNACYBROTHER_INT;
                    objParam[35].Value = p_objHealthDangerFactor.m_intLUNACYMATE_INT;
                    objParam[36].Value = p_objHealthDangerFactor.m_intLUNACYISSUE_INT;
                    objParam[37].Value = p_objHealthDangerFactor.m_intPHTHISICBROTHER_INT;
                    objParam[38].Value = p_objHealthDangerFactor.m_intPHTHISICMATE_INT;
                    objParam[39].Value = p_objHealthDangerFactor.m_intPHTHISICISSUE_INT;
                    objParam[40].Value = p_objHealthDangerFactor.m_intHEPATITISFATHER_INT;
                    objParam[41].Value = p_objHealthDangerFactor.m_intHEPATITISMOTHER_INT;
                    objParam[42].Value = p_objHealthDangerFactor.m_intHEPATITISBROTHER_INT;
                    objParam[43].Value = p_objHealthDangerFactor.m_intHEPATITISMATE_INT;
                    objParam[44].Value = p_objHealthDangerFactor.m_intHEPATITISISSUE_INT;
                    objParam[45].Value = p_objHealthDangerFactor.m_intCATFACEFATHER_INT;
                    objParam[46].Value = p_objHealthDangerFactor.m_intCATFACEMOTHER_INT;
                    objParam[47].Value = p_objHealthDangerFactor.m_intCATFACEBROTHER_INT;
                    objParam[48].Value = p_objHealthDangerFactor.m_intCATFACEMATE_INT;
                    objParam[49].Value = p_objHealthDangerFactor.m_intCATFACEISSUE_INT;
                    objParam[50].Value = p_objHealthDangerFactor.m_intHEARTDISEASEBROTHER_INT;
                    objParam[51].Value = p_objHealthDangerFactor.m_intHEARTDISEASEMATE_INT;
                    objParam[52].Value = p_objHealthDangerFactor.m_intHEARTDISEASEISSUE_INT;
                    objParam[53].Value = p_objHealthDangerFactor.m_intKNUBBROTHER_INT;
                    objParam[54].Value = p_objHealthDangerFactor.m_intKNUBMATE_INT;
                    objParam[55].Value = p_objHealthDangerFactor.m_intKNUBISSUE_INT;
                    objParam[56].Value = p_objHealthDangerFactor.m_intIRRITABILITYFATHER_INT;
                    objParam[57].Value = p_objHealthDangerFactor.m_intIRRITABILITYMOTHER_INT;
                    objParam[58].Value = p_objHealthDangerFactor.m_intIRRITABILITYBROTHER_INT;
                    objParam[59].Value = p_objHealthDangerFactor.m_intIRRITABILITYMATE_INT;
                    objParam[60].Value = p_objHealthDangerFactor.m_intIRRITABILITYISSUE_INT;
                    objParam[61].Value = p_objHealthDangerFactor.m_intCEREBRALFATHER_INT;
                    objParam[62].Value = p_objHealthDangerFactor.m_intCEREBRALMOTHER_INT;
                    objParam[63].Value = p_objHealthDangerFactor.m_intCEREBRALBROTHER_INT;
                    objParam[64].Value = p_objHealthDangerFactor.m_intCEREBRALMATE_INT;
                    objParam[65].Value = p_objHealthDangerFactor.m_intCEREBRALISSUE_INT;
                    objParam[66].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSDIAG_INT;
                    objParam[67].Value = p_objHealthDangerFactor.m_intHIGHBLOODPRESSDIAGYEAR_INT;
                    objParam[68].Value = p_objHealthDangerFactor.m_intHEARTDISEASEDIAG_INT;
                    objParam[69].Value = p_objHealthDangerFactor.m_intHEARTDISEASEDIAGYEAR_INT;
                    objParam[70].Value = p_objHealthDangerFactor.m_intHIGHBLOODFATDIAG_INT;
                    objParam[71].Value = p_objHealthDangerFactor.m_intHIGHBLOODFATDIAGYEAR_INT;
                    objParam[72].Value = p_objHealthDangerFactor.m_intKNUBDIAG_INT;
                    objParam[73].Value = p_objHealthDangerFactor.m_intKNUBDIAGYEAR_INT;
                    objParam[74].Value = p_objHealthDangerFactor.m_intCEREBRALDIAG_INT;
                    objParam[75].Value = p_objHealthDangerFactor.m_intCEREBRALDIAGYEAR_INT;
                    objParam[76].Value = p_objHealthDangerFactor.m_intDIABETESDIAG_INT;
                    objParam[77].Value = p_objHealthDangerFactor.m_intDIABETESDIAGYEAR_INT;
                    objParam[78].Value = p_objHealthDangerFactor.m_intLUNACYDIAG_INT;
                    objParam[79].Value = p_objHealthDangerFactor.m_intLUNACYDIAGYEAR_INT;
                    objParam[80].Value = p_objHealthDangerFactor.m_intLUNGDIAG_INT;
                    objParam[81].Value = p_objHealthDangerFactor.m_intLUNGDIAGYEAR_INT;
                    objParam[82].Value = p_objHealthDangerFactor.m_strOTHERILLNAME_VCHR;
                    objParam[83].Value = p_objHealthDangerFactor.m_intOTHERILLDIAG_INT;
                    objParam[84].Value = p_objHealthDangerFactor.m_intOTHERILLDIAGYEAR_INT;
                    objParam[85].Value = p_objHealthDangerFactor.m_intOPERATION_INT;
                    objParam[86].Value = p_objHealthDangerFactor.m_strOTHERFAMILYILL_VCHR;
                    objParam[87].Value = p_objHealthDangerFactor.m_intFAMILYSMOKE_INT;
                    objParam[88].Value = p_objHealthDangerFactor.m_strNOTSMOKETIME_VCHR;
                    objParam[89].Value = p_objHealthDangerFactor.m_intISDRINK_INT;
                    objParam[90].Value = p_objHealthDangerFactor.m_strNOTDRINK_VCHR;
                    objParam[91].Value = p_objHealthDangerFactor.m_lngSERIESID_INT2;
                    // lngRes receives the affected-row count, and m_lngSaveAllInhabitantMessage
                    // requires it to be positive.
                    objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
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
        /// Soft-deletes the risk-factor row of one series id. lngRes receives the affected-row
        /// count, and m_lngDeleteAllInhabitantMessage requires that count to be positive.
        /// </summary>
        public System.Int64 m_lngDeleteHealthDangerFactor(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                strSQL = @"update t_cs_healthdangerfactor set status_int = 0 where seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objHealthDangerFactor.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 查询健康危险因素
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbHealthDangerFactor"></param>
        /// <param name="p_intSeriesid"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngSelectHealthDangerFactor(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbHealthDangerFactor, System.Int32 p_intSeriesid)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Eight coded fields are each resolved against the dictionary by dictseqid_chr,
                // the column m_lngGetBaseDictInfo also returns, through aliases c1 to k1. They
                // come back as readable names such as medicinerelystatus. The joins are left
                // outer, so a code with no dictionary match gives NULL in its name column but
                // keeps the row.
                strSQL = @"select t.smokestatus_vchr,
       t.smokestart_int,
       t.smokeeveryday_int,
       t.drinkstatus_vchr,
       t.drinkstart_int,
       t.drinkeveryday_int,
       t.medicinerelystatus_vchr,
       t.inhabitancystatus_vchr,
       t.defend_vchr,
       t.eatinghabit_vchr,
       t.mainfood_vchr,
       t.fruiteamountveryday_vchr,
       t.isexercise_vchr,
       t.exercisemode_vchr,
       t.exercisedegree_vchr,
       t.exercisetime_vchr,
       t.highbloodpressurefather_int,
       t.highbloodpressuremother_int,
       t.highbloodpressurebrother_int,
       t.highbloodpressuremate_int,
       t.highbloodpressureissue_int,
       t.heartdiseasefather_int,
       t.heartdiseasemother_int,
       t.heartdiseasebrother_int,
       t.heartdiseasemate_int,
       t.heartdiseaseissue_int,
       t.knubfather_int,
       t.knubmother_int,
       t.knubbrother_int,
       t.knubmate_int,
       t.knubissue_int,
       t.diabetesfather_int,
       t.diabetesmother_int,
       t.diabetesbrother_int,
       t.diabetesmate_int,
       t.diabetesissue_int,
       t.phthisicfather_int,
       t.phthisicmother_int,
       t.phthisicbrother_int,
       t.phthisicmate_int,
       t.phthisicissue_int,
       t.lunacyfather_int,
       t.lunacymother_int,
       t.lunacybrother_int,
       t.lunacymate_int,
       t.lunacyissue_int,
       t.hepatitisfather_int,
       t.hepatitismother_int,
       t.hepatitisbrother_int,
       t.hepatitismate_int,
       t.hepatitisissue_int,
       t.catfacefather_int,
       t.catfacemother_int,
       t.catfacebrother_int,
       t.catfacemate_int,
       t.catfaceissue_int,
       t.irritabilityfather_int,
       t.irritabilitymother_int,
       t.irritabilitybrother_int,
       t.irritabilitymate_int,
       t.irritabilityissue_int,
       t.cerebralfather_int,
       t.cerebralmother_int,
       t.cerebralbrother_int,
       t.cerebralmate_int,
       t.cerebralissue_int,
       t.highbloodpressdiag_int,
       t.highbloodpressdiagyear_int,
       t.heartdiseasediag_int,
       t.heartdiseasediagyear_int,
       t.highbloodfatdiag_int,
       t.highbloodfatdiagyear_int,
       t.knubdiag_int,
       t.knubdiagyear_int,
       t.cerebraldiag_int,
       t.cerebraldiagyear_int,
       t.diabetesdiag_int,
       t.diabetesdiagyear_int,
       t.lunacydiag_int,
       t.lunacydiagyear_int,
       t.lungdiag_int,
       t.lungdiagyear_int,
       t.otherillname_vchr,
       t.otherilldiag_int,
       t.otherilldiagyear_int,
       t.operation_int,
       t.otherfamilyill_vchr,
       t.familysmoke_int,
       t.notsmoketime_vchr,
       t.isdrink_int,
       t.notdrink_vchr,
       c1.dictname_vchr medicinerelystatus,
       d1.dictname_vchr inhabitancystatus,
       f1.dictname_vchr eatinghabit,
       g1.dictname_vchr mainfood,
       h1.dictname_vchr fruiteamountveryday,
       i1.dictname_vchr exercisemode,
       j1.dictname_vchr exercisedegree,
       k1.dictname_vchr exercisetime
  from t_cs_healthdangerfactor t
  left outer join t_aid_dict c1 on t.medicinerelystatus_vchr = c1.dictseqid_chr

  left outer join t_aid_dict d1 on t.inhabitancystatus_vchr = d1.dictseqid_chr

  left outer join t_aid_dict f1 on t.eatinghabit_vchr = f1.dictseqid_chr

  left outer join t_aid_dict g1 on t.mainfood_vchr = g1.dictseqid_chr

  left outer join t_aid_dict h1 on t.fruiteamountveryday_vchr = h1.dictseqid_chr

  left outer join t_aid_dict i1 on t.exercisemode_vchr = i1.dictseqid_chr

  left outer join t_aid_dict j1 on t.exercisedegree_vchr = j1.dictseqid_chr

  left outer join t_aid_dict k1 on t.exercisetime_vchr = k1.dictseqid_chr

 where t.status_int = 1
   and t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                // The series id is bound here from an Int32 argument.
                objParam[0].Value = p_intSeriesid;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbHealthDangerFactor, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 症状
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objIrritabilityArr"></param>
        /// <param name="p_intIrritabilityInsertUpdate"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngAddIrritability(System.Security.Principal.IPrincipal p_objPrincipal, ref cls_CS_Irritability_VO[] p_objIrritabilityArr, System.Int32 p_intIrritabilityInsertUpdate)
        {
            // Mode 1 inserts every element with consecutive table-wide ids. Any other mode updates
            // each element by series id and id_int. Unlike the sibling methods, it does not send
            // elements without a positive id to an insert.
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                // The count is read before the mode test, so a null array throws here, and the
                // error is only logged.
                int intCount = p_objIrritabilityArr.Length;
                  
                    if (p_intIrritabilityInsertUpdate == 1)
                    {
                       
                        strSQL = @"select max(id_int) maxid from t_cs_irritability";
                        DataTable dtMaxId = new DataTable();
                        int intMaxId;
                        objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out dtMaxId);
                        if (dtMaxId != null && dtMaxId.Rows.Count == 1 && !string.IsNullOrEmpty(dtMaxId.Rows[0]["maxid"].ToString()))
                        {
                            intMaxId = Int32.Parse(dtMaxId.Rows[0]["maxid"].ToString());                            
                            intMaxId = intMaxId + 1;
                        }
                        else
                        {
                            intMaxId = 1;
                        }
                        // Six placeholders and the literal status 1. id_int is fifth and the
                        // symptom time is last, and both the row path and the batch path follow
                        // that order.
                        strSQL = @"insert into t_cs_irritability
  (memberfilecodeid_chr,
   seriesid_int2,
   irritabilitymedicine_vchr,
   status_int,
   recordtime_dat,
   id_int,
   irritabilitytime_dat)
values
  (?, ?, ?, 1, ?, ?, ?)";
                        if (clsHRPTableService.bytDatabase_Selector != 2)
                        {
                            for (int intINmp = 0; intINmp < intCount; intINmp++)
                            {
                                p_objIrritabilityArr[intINmp].m_intID_INT = intMaxId++;
                                objHRPTableService.CreateDatabaseParameter(6, out objParam);
                                objParam[0].Value = p_objIrritabilityArr[intINmp].m_strMEMBERFILECODEID_CHR;
                                objParam[1].Value = p_objIrritabilityArr[intINmp].m_lngSERIESID_INT2;                              
                                objParam[2].Value = p_objIrritabilityArr[intINmp].m_strIRRITABILITYMEDICINE_VCHR;                               
                                objParam[3].Value = p_objIrritabilityArr[intINmp].m_datRECORDTIME_DAT;
                                objParam[3].DbType = DbType.Date;
                                objParam[4].Value = p_objIrritabilityArr[intINmp].m_intID_INT;
                                objParam[5].Value = p_objIrritabilityArr[intINmp].m_datIRRITABILITYTIME_DAT;
                                objParam[5].DbType = DbType.Date;
                                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
                            }
                        }
                        else
                        {
                            object[][] objValues = new object[6][];//批量添加
                            for (int intInmp = 0; intInmp < objValues.Length; intInmp++)
                            {
                                objValues[intInmp] = new object[intCount];
                            }
                            // The six types match the placeholder order: file code, series id as
                            // Int64, symptom text, record time, id as Int32, symptom time.
                            DbType[] objParamTypes = new DbType[] { DbType.String,DbType.Int64,
                                                                      DbType.String,
                                                                      
                                                                    DbType.Date
                                                                     ,DbType.Int32  ,DbType.Date 

                                                                      };
                            for (int intINmp = 0; intINmp < intCount; intINmp++)
                            {
                                p_objIrritabilityArr[intINmp].m_intID_INT = intMaxId++;
                                objValues[0][intINmp] = p_objIrritabilityArr[intINmp].m_strMEMBERFILECODEID_CHR;
                                objValues[1][intINmp] = p_objIrritabilityArr[intINmp].m_lngSERIESID_INT2;                              
                                objValues[2][intINmp] = p_objIrritabilityArr[intINmp].m_strIRRITABILITYMEDICINE_VCHR;                               
                                objValues[3][intINmp] = p_objIrritabilityArr[intINmp].m_datRECORDTIME_DAT;                               
                                objValues[4][intINmp] = p_objIrritabilityArr[intINmp].m_intID_INT;
                                objValues[5][intINmp] = p_objIrritabilityArr[intINmp].m_datIRRITABILITYTIME_DAT;
                            }
                            // In batch mode the result is the array call's return code.
                            lngRes = objHRPTableService.m_lngSaveArrayWithParameters(strSQL, objValues, objParamTypes);
                        }

                    }
                    else
                    {
                        // The update changes only the symptom text and time, located by series id
                        // and id_int.
                        strSQL = @"update t_cs_irritability
   set irritabilitymedicine_vchr = ?, irritabilitytime_dat = ?
 where seriesid_int2 = ?
   and id_int = ?";                      
                        for (int intINmp = 0; intINmp < intCount; intINmp++)
                        {
                            objHRPTableService.CreateDatabaseParameter(4, out objParam);
                            objParam[0].Value = p_objIrritabilityArr[intINmp].m_strIRRITABILITYMEDICINE_VCHR;
                            objParam[1].Value = p_objIrritabilityArr[intINmp].m_datIRRITABILITYTIME_DAT;
                            objParam[1].DbType = DbType.Date;
                            objParam[2].Value = p_objIrritabilityArr[intINmp].m_lngSERIESID_INT2;
                            objParam[3].Value = p_objIrritabilityArr[intINmp].m_intID_INT;
                            // Each update's affected-row count replaces lngRes, so the result
                            // comes from the last element.
                            objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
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
        /// 查询症状
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbIrritability"></param>
        /// <param name="p_lngSeriesid"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngSelectIrritability(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbIrritability, System.Int64 p_lngSeriesid)
        {
            System.Int64 lngRes = 0;
             string strSQL = null;
             try
            {
                // Returns active symptom rows of one series with no lookup joins.
                strSQL = @"select t.memberfilecodeid_chr,
       t.irritabilitymedicine_vchr,
       t.status_int,
       t.seriesid_int2,
       t.recordtime_dat,
       t.id_int,
       t.irritabilitytime_dat
  from t_cs_irritability t where t.seriesid_int2 = ? and t.status_int=1";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngSeriesid;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out p_dtbIrritability, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
             return lngRes;
        }
        /// <summary>
        /// 删除症状
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objIrritability"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngDeleteIrritability(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_Irritability_VO p_objIrritability)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Soft-deletes one symptom row by series id and id_int.
                strSQL = @"update t_cs_irritability t
   set t.status_int = 0
 where t.seriesid_int2 = ?
   and t.id_int = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_objIrritability.m_lngSERIESID_INT2;
                objParam[1].Value = p_objIrritability.m_intID_INT;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 删除患者症状（全部删除，将患者症状的status_int更改为0）
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objIrritability"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngDeleteAllIrritability(System.Security.Principal.IPrincipal p_objPrincipal, cls_CS_Irritability_VO p_objIrritability)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Deactivates every symptom row of the series in one statement.
                strSQL = @"update t_cs_irritability t
   set t.status_int = 0
 where t.seriesid_int2 = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_objIrritability.m_lngSERIESID_INT2;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 保存信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objInhabitantRecords"></param>
        /// <param name="p_objHealthDangerFactor"></param>
        /// <param name="p_objMainHealthQuestionArr"></param>
        /// <param name="p_objLastMedicineArr"></param>
        /// <param name="p_objTemporaryHealthArr"></param>
        /// <param name="p_objHealthDescriptionArr"></param>
        /// <param name="p_objIrritabilityInsertArr"></param>
        /// <param name="p_objIrritabilityUpdateArr"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngSaveAllInhabitantMessage(System.Security.Principal.IPrincipal p_objPrincipal, ref clsInhabitantRecords_VO p_objInhabitantRecords,
            ref cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor, 
            ref clsCS_MainHealthQuestion_VO[] p_objMainHealthQuestionArr, ref  clsCS_LastMedicineStatus_VO[] p_objLastMedicineArr, 
            ref  cls_CS_TemporarilyHealth_VO[] p_objTemporaryHealthArr,
            ref  cls_CS_HealthQuestionDescription_VO[] p_objHealthDescriptionArr,
            ref  cls_CS_Irritability_VO[] p_objIrritabilityInsertArr, ref cls_CS_Irritability_VO[] p_objIrritabilityUpdateArr)
        {
            // lngRes starts at -1 so an exception before any step still reports failure.
            System.Int64 lngRes = -1;
            int intInsertUpdate;
         
            try
            {

                // An empty file code means the resident has never been saved, so the parent is
                // inserted in mode 1; otherwise it is updated by that code in mode 2. The same
                // mode is then reused for the risk-factor row.
                if (string.IsNullOrEmpty(p_objInhabitantRecords.m_strMEMBERFILECODEID))
                {
                    intInsertUpdate = 1;
                }
                else
                {
                    intInsertUpdate = 2;
                }
                // The parent is saved first because the insert produces the series id and file
                // code that every child row below is stamped with.
                lngRes = m_lngSaveInhabitantRecords(p_objPrincipal, ref p_objInhabitantRecords, intInsertUpdate);
                 if (lngRes <= 0)
                {
                    // A parent save that reports 0 or below stops here with -1, before any child
                    // record is written.
                    return -1;
                }
                 //保存健康危险因素
                     p_objHealthDangerFactor.m_strMEMBERFILECODEID_CHR=p_objInhabitantRecords.m_strMEMBERFILECODEID;
                     // The risk-factor row takes the parent's file code and series id, which were
                     // generated just above in insert mode. Its save must report a positive
                     // result; otherwise the throw below reaches the catch, which aborts the
                     // transaction.
                     p_objHealthDangerFactor.m_lngSERIESID_INT2=p_objInhabitantRecords.m_lngSERIESID;
                     lngRes = m_lngAddHealthDangerFactor(p_objPrincipal, ref  p_objHealthDangerFactor, intInsertUpdate);
                     if (lngRes <= 0)
                     {
                          // The bare exception only jumps to the catch. There the failure is
                          // logged, -1 is returned, and ContextUtil.SetAbort rolls back everything
                          // written in this transaction, including the parent record.
                          throw new Exception();
                     }
                     // A child array is saved only when it is non-null, non-empty and its first
                     // element is non-null. The first element's id picks the mode for the whole
                     // array. A positive id means update, where the child method still inserts any
                     // element without a positive id; otherwise every element is inserted with a
                     // new id.
                     if (p_objMainHealthQuestionArr != null && p_objMainHealthQuestionArr.Length > 0 && p_objMainHealthQuestionArr[0] != null)
                     {
                     //保存重要健康问题
                         if (p_objMainHealthQuestionArr[0].m_intID_INT > 0)
                         {
                             intInsertUpdate = 2;
                         }
                         else
                         {
                             intInsertUpdate = 1;
                         }
                         for (int intINmp = 0; intINmp < p_objMainHealthQuestionArr.Length; intINmp++)
                         {
                             // Every element is stamped with the parent's series id and file code
                             // before saving. This makes both the inserted rows and the update
                             // WHERE clause, series id plus id_int, point at this resident.
                             p_objMainHealthQuestionArr[intINmp].m_lngSERIESID_INT2 = p_objInhabitantRecords.m_lngSERIESID;
                             p_objMainHealthQuestionArr[intINmp].m_strMEMBERFILECODEID_CHR = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                         }
                         // A result of 0 or below aborts the whole save. In row-by-row mode the
                         // child method returns the last row's affected count, so this check
                         // reflects the last element.
                         lngRes = this.m_lngAddMainHealth(p_objPrincipal, ref p_objMainHealthQuestionArr, intInsertUpdate);
                         if (lngRes <= 0)
                         {
                             throw new Exception();
                         }
                     }
                     // Recent medication follows the same null checks, mode choice from the first
                     // element, stamping and abort-on-nonpositive rule as the major-health block
                     // above.
                     if (p_objLastMedicineArr != null && p_objLastMedicineArr.Length > 0 && p_objLastMedicineArr[0] != null)
                     {
                     //保存最近用药
                         if (p_objLastMedicineArr[0].m_intID_INT > 0)
                         {
                             intInsertUpdate = 2;
                         }
                         else
                         {
                             intInsertUpdate = 1;
                         }
                         for (int intINmp = 0; intINmp < p_objLastMedicineArr.Length; intINmp++)
                         {
                             p_objLastMedicineArr[intINmp].m_lngSERIESID_INT2 = p_objInhabitantRecords.m_lngSERIESID;
                             p_objLastMedicineArr[intINmp].m_strMEMBERFILECODEID_CHR = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                         }
                         lngRes = this.m_lngAddLastMedicine(p_objPrincipal, ref p_objLastMedicineArr, intInsertUpdate);
                         if (lngRes <= 0)
                         {
                             throw new Exception();
                         }
                     }
                     // Temporary illness follows the same null checks, mode choice, stamping and
                     // abort rule as the blocks above.
                     if (p_objTemporaryHealthArr != null && p_objTemporaryHealthArr.Length > 0 && p_objTemporaryHealthArr[0] != null)
                     {
                     //保存暂时患病
                         if (p_objTemporaryHealthArr[0].m_intID_INT > 0)
                         {
                             intInsertUpdate = 2;
                         }
                         else
                         {
                             intInsertUpdate = 1;
                         }
                         for (int intINmp = 0; intINmp < p_objTemporaryHealthArr.Length; intINmp++)
                         {
                             p_objTemporaryHealthArr[intINmp].m_lngSERIESID_INT2 = p_objInhabitantRecords.m_lngSERIESID;
                             p_objTemporaryHealthArr[intINmp].m_strMEMBERFILECODEID_CHR = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                         }
                         lngRes = this.m_lngAddTemporarilyHealth(p_objPrincipal, ref p_objTemporaryHealthArr, intInsertUpdate);
                         if (lngRes <= 0)
                         {
                             throw new Exception();
                         }
                     }
                     // Problem notes follow the same null checks, mode choice, stamping and abort
                     // rule as the blocks above.
                     if (p_objHealthDescriptionArr != null && p_objHealthDescriptionArr.Length > 0 && p_objHealthDescriptionArr[0] != null)
                     {
                     //保存健康问题记述
                         if (p_objHealthDescriptionArr[0].m_intID_INT > 0)
                         {
                             intInsertUpdate = 2;
                         }
                         else
                         {
                             intInsertUpdate = 1;
                         }
                         for (int intINmp = 0; intINmp < p_objHealthDescriptionArr.Length; intINmp++)
                         {
                             p_objHealthDescriptionArr[intINmp].m_lngSERIESID_INT2 = p_objInhabitantRecords.m_lngSERIESID;
                             p_objHealthDescriptionArr[intINmp].m_strMEMBERFILECODEID_CHR = p_objInhabitantRecords.m_strMEMBERFILECODEID;
                         }
                         lngRes = this.m_lngAddHealthQuestionDescription(p_objPrincipal, ref p_objHealthDescriptionArr, intInsertUpdate);
                         if (lngRes <= 0)
                         {
                             throw new Exception();
                         }
                     }
                   
                     // Symptoms come in two arrays, new rows saved in mode 1 and existing rows in
                     // mode 2, rather than one array whose first element decides the mode. Their
                     // results are not checked, so a symptom failure neither changes lngRes nor
                     // aborts the transaction.
                     if (p_objIrritabilityInsertArr != null && p_objIrritabilityInsertArr.Length > 0)
                     {
                         //症状
                         for (int intINmp = 0; intINmp < p_objIrritabilityInsertArr.Length; intINmp++)
                         {
                             p_objIrritabilityInsertArr[intINmp].m_lngSERIESID_INT2 = p_objInhabitantRecords.m_lngSERIESID;
                             p_objIrritabilityInsertArr[intINmp].m_strMEMBERFILECODEID_CHR = p_objInhabitantRecords.m_strMEMBERFILECODEID; 
                         }
                         this.m_lngAddIrritability(p_objPrincipal, ref p_objIrritabilityInsertArr, 1);                      
                     }

                     if (p_objIrritabilityUpdateArr != null && p_objIrritabilityUpdateArr.Length > 0)
                     {
                         //症状
                         for (int intINmp = 0; intINmp < p_objIrritabilityUpdateArr.Length; intINmp++)
                         {
                             p_objIrritabilityUpdateArr[intINmp].m_lngSERIESID_INT2 = p_objInhabitantRecords.m_lngSERIESID;
                             p_objIrritabilityUpdateArr[intINmp].m_strMEMBERFILECODEID_CHR = p_objInhabitantRecords.m_strMEMBERFILECODEID; 
                         }
                          this.m_lngAddIrritability(p_objPrincipal, ref p_objIrritabilityUpdateArr, 2);
                     }
            }
            catch (Exception objEx)
            {
                // Any exception, including those thrown above, is logged, the result is forced to
                // -1, and SetAbort marks the transaction for rollback. Ids and codes already
                // written into the caller's objects by earlier steps are not reset.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
          
            return lngRes;
        }
        /// <summary>
        /// 删除居民相关信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_objInhabitantRecords"></param>
        /// <param name="p_objHealthDangerFactor"></param>
        /// <param name="p_objMainHealth"></param>
        /// <param name="p_objLastMedicine"></param>
        /// <param name="p_objTemporaryHealth"></param>
        /// <param name="p_objHealthDescription"></param>
        /// <param name="p_objPeriodHealth"></param>
        /// <param name="p_objIrritability"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngDeleteAllInhabitantMessage(System.Security.Principal.IPrincipal p_objPrincipal, clsInhabitantRecords_VO p_objInhabitantRecords,
            cls_CS_HealthDangerFactor_VO p_objHealthDangerFactor,
            clsCS_MainHealthQuestion_VO p_objMainHealth, clsCS_LastMedicineStatus_VO p_objLastMedicine, 
            cls_CS_TemporarilyHealth_VO p_objTemporaryHealth,
            cls_CS_HealthQuestionDescription_VO p_objHealthDescription, 
            cls_CS_PeriodHealthQuestion_VO p_objPeriodHealth,cls_CS_Irritability_VO p_objIrritability)
        {
            // Soft-deletes a resident and every kind of child record inside one transaction.
            // lngRes starts at -1 so an early exception reports failure.
            System.Int64 lngRes = -1;
            try
            {

                // The parent delete must match a row. An unknown file code returns -1 here, before
                // any child is touched.
                lngRes = this.m_lngDeleteInhabitantRecords(p_objPrincipal, p_objInhabitantRecords);
                if (lngRes <= 0)
                {
                    return -1;
                }
                //删除健康危险因素
                lngRes = this.m_lngDeleteHealthDangerFactor(p_objPrincipal, p_objHealthDangerFactor);
                // The risk-factor delete must also report a positive row count; otherwise the
                // throw reaches the catch, and SetAbort undoes the parent's soft delete too. The
                // remaining child deletes are not checked, so a resident with none of those rows
                // still deletes successfully. Each child VO supplies its own series id, so each
                // one must carry the resident's series id.
                if (lngRes <= 0)
                {
                    throw new Exception();
                }

                //删除重要健康问题
                this.m_lngDeleteAllMainHealth(p_objPrincipal, p_objMainHealth);
                //删除最近用药
                this.m_lngDeleteAllLastMedicine(p_objPrincipal, p_objLastMedicine);
                //删除暂时患病
                this.m_lngDeleteAllTemporarilyHealth(p_objPrincipal, p_objTemporaryHealth);
                //删除健康问题记述
                this.m_lngDeleteAllHealthQuestionDescription(p_objPrincipal, p_objHealthDescription);
                //删除周期性健康问题情况筛查
                this.m_lngDeleteAllPeriodHealthQuestion(p_objPrincipal, p_objPeriodHealth);
                //删除居民症状
                this.m_lngDeleteAllIrritability(p_objPrincipal, p_objIrritability);

            }
            catch (Exception objEx)
            {
                // Logs the error, forces -1 and votes to abort, so none of the soft deletes made
                // so far are committed.
                clsLogText objLogger = new clsLogText() ;
                objLogger.LogError(objEx);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            return lngRes;
        }
        /// <summary>
        /// 常用疾病，重要健康问题，检查情况
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_dtbHealthQuestionName"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetMainHealthQuestionName(System.Security.Principal.IPrincipal p_objPrincipal, ref DataTable p_dtbHealthQuestionName)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // Returns the whole ICD-10 list, with code, name and pycode_chr, ordered by code.
                // The child select methods join the same table to show names for stored codes.
                strSQL = @"select t.pycode_chr, t.icdname_vchr, t.icdcode_chr from t_aid_icd10 t order by t.icdcode_chr";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out p_dtbHealthQuestionName);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 家庭成员档案数是否已达到家庭总人数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngFamilyCode"></param>
        /// <param name="p_intFamilyCount"></param>
        /// <param name="p_intSelectCount"></param>
        /// <returns></returns>
        public bool m_blnPersonCount(System.Security.Principal.IPrincipal p_objPrincipal, string p_lngFamilyCode, ref int p_intFamilyCount, ref int p_intSelectCount)
        {
            // Returns true only when the family's recorded member count equals the number of its
            // active resident files and that count is not zero. A family of 4 with 4 active files
            // gives true, 4 with 3 gives false, and 0 with 0 gives false. Both counts are returned
            // through the ref parameters.
            string strSQL = null;
            bool blnFlag = false;
            try
            {

                strSQL = @"select t.membercount_int from t_cs_familyrecords t where t.familyrecordid_chr=?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngFamilyCode;
                DataTable dtbFamilyCount = null;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtbFamilyCount, objParam);
                // TryParse writes 0 when the stored count is NULL or not a number, and a count of
                // 0 makes the result false.
                int.TryParse(dtbFamilyCount.Rows[0][0].ToString(), out p_intFamilyCount);
                // Soft-deleted files are left out of the count by status_int = 1.
                strSQL = @"select count(*) personcount from t_cs_inhabitantrecords t where t.familyrecordid_chr=? and t.status_int = 1";
                objParam = null;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_lngFamilyCode;
                dtbFamilyCount = null;
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtbFamilyCount, objParam);
                int.TryParse(dtbFamilyCount.Rows[0][0].ToString(), out p_intSelectCount);
                if ((p_intFamilyCount == p_intSelectCount) && p_intFamilyCount != 0)
                {
                    blnFlag = true;
                }
                else
                {
                    blnFlag = false;
                }
            }
            catch (Exception objEx)
            {
                // On error the flag stays false, but the ref counts may already hold values read
                // before the failure.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return blnFlag;
        }
        /// <summary>
        /// 更新总人数
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_lngFamilyCode"></param>
        /// <param name="intAddDeleteButton"></param>
        /// <param name="p_intPersonCount"></param>
        /// <returns></returns>
        public System.Int64 m_lngUpdatePersonCount(System.Security.Principal.IPrincipal p_objPrincipal, string p_lngFamilyCode, int intAddDeleteButton, int p_intPersonCount)
        {
            string strSQL = "";
            System.Int64 lngRes = 0;
            // Overwrites the family's member count with p_intPersonCount. lngRes receives the
            // affected-row count, which is 0 when no family has that id.
            strSQL = @"update t_cs_familyrecords t set t.membercount_int=? where t.familyrecordid_chr=?";
            try
            {
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam = null;
                objHRPTableService.CreateDatabaseParameter(2, out objParam);
                objParam[0].Value = p_intPersonCount;
                objParam[1].Value = p_lngFamilyCode;
                objHRPTableService.lngExecuteParameterSQL(strSQL, out lngRes, objParam);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 通过药品名称得到药品id
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strMedicineName"></param>
        /// <param name="p_strMedicineId"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetMedicineIdByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strMedicineName,ref string p_strMedicineId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // An exact-name lookup. When several medicines share the name, the first row
                // returned is used; when none matches, the id is set to an empty string.
                strSQL = @"select t.medicineid_chr from t_bse_medicine t where  t.medicinename_vchr = ?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strMedicineName;
                DataTable dtMedicinel = new DataTable();
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtMedicinel, objParam);
                if (dtMedicinel != null && dtMedicinel.Rows.Count>0)
                {
                    p_strMedicineId = dtMedicinel.Rows[0][0].ToString();
                }
                else
                {
                    p_strMedicineId = "";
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
        /// 通过疾病名称获取疾病编码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strQuestionName"></param>
        /// <param name="p_strQuestionId"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetQuestionIDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strQuestionName, ref string p_strQuestionId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // An exact ICD-10 name lookup. The first matching code is used, and an empty
                // string is returned when no name matches.
                strSQL = @"select t.icdcode_chr from t_aid_icd10 t where t.icdname_vchr=?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strQuestionName;
                DataTable dtMedicinel = new DataTable();
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtMedicinel, objParam);
                if (dtMedicinel != null && dtMedicinel.Rows.Count > 0)
                {
                    p_strQuestionId = dtMedicinel.Rows[0][0].ToString();
                }
                else
                {
                    p_strQuestionId = "";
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
        /// Resolves an employee id from lastname_vchr by exact match. It takes the first row when
        /// several employees share the name and returns an empty string when none matches.
        /// m_lngSelectPeriodHealthQuestion joins the same table the other way, from id to name.
        /// </summary>
        [AutoComplete]
        public System.Int64 m_lngGetDoctorIDByName(System.Security.Principal.IPrincipal p_objPrincipal, string p_strDoctorName, ref string p_strDoctorId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                strSQL = @"select t.empid_chr from t_bse_employee t where t.lastname_vchr=?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strDoctorName;
                DataTable dtMedicinel = new DataTable();
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtMedicinel, objParam);
                if (dtMedicinel != null && dtMedicinel.Rows.Count > 0)
                {
                    p_strDoctorId = dtMedicinel.Rows[0][0].ToString();
                }
                else
                {
                    p_strDoctorId = "";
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
        /// 通过药品用法名字得到药品用法编码
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strMedicineUseName"></param>
        /// <param name="p_strMedicineUseId"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetMedicineUseStyle(System.Security.Principal.IPrincipal p_objPrincipal, string p_strMedicineUseName,ref string p_strMedicineUseId)
        {
            System.Int64 lngRes = 0;
            string strSQL = null;
            try
            {
                // An exact usage-name lookup. The first matching usage id is used, and an empty
                // string is returned when none matches.
                strSQL = @"select t.usageid_chr from t_bse_usagetype t where  t.usagename_vchr=?";
                clsHRPTableService objHRPTableService = new clsHRPTableService();
                IDataParameter[] objParam;
                objHRPTableService.CreateDatabaseParameter(1, out objParam);
                objParam[0].Value = p_strMedicineUseName;
                DataTable dtMedicinel = new DataTable();
                objHRPTableService.lngGetDataTableWithParameters(strSQL, out dtMedicinel, objParam);
                if (dtMedicinel != null && dtMedicinel.Rows.Count > 0)
                {
                    p_strMedicineUseId = dtMedicinel.Rows[0][0].ToString();
                }
                else
                {
                    p_strMedicineUseId = "";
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
        /// 查询居民健康档案信息到表中显示
        /// </summary>
        public void m_lngSelectInhabitantRecords(System.Security.Principal.IPrincipal p_objPrincipal, string strSQL, ref DataTable p_dtbInhabitantRecords)
        {
            // Runs the caller's statement text as given, with no parameters and no privilege
            // check. A null or empty statement does nothing, leaving the caller's table as it was.
            // Errors are logged only, since the method returns nothing.
            if (!string.IsNullOrEmpty(strSQL))
            {
                try
                {
                    clsHRPTableService objHRPTableService = new clsHRPTableService();
                    objHRPTableService.lngGetDataTableWithoutParameters(strSQL, out p_dtbInhabitantRecords);
                }
                catch (Exception objEx)
                {
                    clsLogText objLogger = new clsLogText();
                    objLogger.LogError(objEx);
                }
            }
        }
        /// <summary>
        /// 通过姓名、身份证、地址获取居民信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_patientName"></param>
        /// <param name="p_strID"></param>
        /// <param name="p_strHomeAddress"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetJDPatient(System.Security.Principal.IPrincipal p_objPrincipal,string p_patientName,string p_strID,string p_strHomeAddress, out DataTable dtResult)
        {
            // The out table is cleared first, so a failed privilege check returns with dtResult
            // null.
            dtResult = null;
            System.Int64 lngRes = 0;
            // Selects patients linked to a resident record where at least one of istnb and isgxy
            // is unset (NULL or 0). They must also have either an outpatient history entry whose
            // diagnosis text contains 高血压 (hypertension) or 糖尿病 (diabetes), or a member medical
            // entry whose disease name contains one of them. The three LIKE filters then narrow by
            // ID card, name and home address.
            string strSQLBase =@"  select t.patientid_chr,t.lastname_vchr,t.nationality_vchr,t.race_vchr,
  t.idcard_chr,t.sex_chr,t.birth_dat,
     t.homephone_vchr,t.homeaddress_vchr
  from t_bse_patient t , t_cs_inhabitantrecord_new A
   where t.patientid_chr = A.patientid_chr
  and  ((a.istnb is null or a.istnb =0) or (a.isgxy is null or a.isgxy =0) ) 
   and ( (select count(1) from t_opr_outpatientcasehis b where b.patientid_chr =t.patientid_chr
      and ((b.diaghis_vchr like '%高血压%' or b.diaghis_vchr like '%糖尿病%') or (b.diag_vchr like '%高血压%' or b.diaghis_vchr like '%糖尿病%'))) <> 0
   or (select count(1) from t_cs_membermedical c where c.inhabitantcode_chr =A.inhabitantcode_chr
    and ((c.diseasename_vchr like '%高血压%' or c.diseasename_vchr like '%糖尿病%'))) <> 0
)
  and  t.idcard_chr like ? and t.lastname_vchr like ? and t.homeaddress_vchr like ? " ;
           
            try
            {
                lngRes  =this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsSVC", "m_lngGetJDPatient") ; 
                if (lngRes <= 0)
                {
                    return lngRes ; 
                }
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objInputPar = null;

                objService.CreateDatabaseParameter(3 , out objInputPar); 

                // Each filter is wrapped in % on both sides, so an empty or null argument becomes
                // "%%" and matches any non-NULL value. A patient whose ID card, name or address is
                // NULL still fails that LIKE and is left out.
                objInputPar[0].Value = "%" + p_strID  + "%";
                objInputPar[1].Value ="%"+  p_patientName + "%"; 
                objInputPar[2].Value = "%" + p_strHomeAddress + "%";
                // A query result of 0 or below is returned at once.
                lngRes = objService.lngGetDataTableWithParameters(strSQLBase, out dtResult,objInputPar); 
                if (lngRes <= 0)
                {
                    return lngRes ;
                }
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;

        }

        /// <summary>
        /// 获得诊断与病史数据，用于档案详细信息
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_patientidID"></param>
        /// <param name="dtHisDate"></param>
        /// <param name="dtmembermedical"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetZDAndBS(System.Security.Principal.IPrincipal p_objPrincipal ,string p_patientidID ,out DataTable dtHisDate ,out DataTable dtmembermedical)
        {

            // Both out tables start null. An empty patient id returns 0 with no privilege check
            // and no query.
            dtHisDate = null;
            dtmembermedical =null;
            System.Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_patientidID))
            {
                return lngRes;
            }
            // The left join keeps the patient row even without outpatient history, whose columns
            // are then NULL. A patient with several history entries gives one row per entry, and
            // an unknown patient id gives no rows.
            string strSQLBase = @" select t.patientid_chr,t.lastname_vchr,t_opr_outpatientcasehis.recorddate_dat, t_opr_outpatientcasehis.pressure_chr,
  t_opr_outpatientcasehis.suger_chr,t_opr_outpatientcasehis.diaghis_vchr,t_opr_outpatientcasehis.diagcurr_vchr
  from t_bse_patient t left join t_opr_outpatientcasehis on t_opr_outpatientcasehis.patientid_chr = t.patientid_chr
  where t.patientid_chr =? ";
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsSVC", "m_lngGetZDAndBS");
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objInputPar = null;

                objService.CreateDatabaseParameter(1, out objInputPar);

                objInputPar[0].Value = p_patientidID ;
                lngRes = objService.lngGetDataTableWithParameters(strSQLBase, out dtHisDate, objInputPar);
                // If the first query fails, the method returns before the second query, and
                // dtmembermedical stays null.
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                   // The second query follows patient to resident record to member medical entries
                   // through left joins, so a missing link gives NULL columns instead of dropping
                   // the patient.
                   strSQLBase = @" select t_cs_inhabitantrecord_new.inhabitantcode_chr,t.lastname_vchr,t_cs_membermedical.happendate_dat,
   t_cs_membermedical.diseasename_vchr,t_cs_membermedical.remark_vchr,t_cs_membermedical.modify_dat
  from t_bse_patient t left join t_cs_inhabitantrecord_new on t_cs_inhabitantrecord_new.patientid_chr = t.patientid_chr
  left join t_cs_membermedical on t_cs_membermedical.inhabitantcode_chr =t_cs_inhabitantrecord_new.inhabitantcode_chr
  where t.patientid_chr =? ";

                objInputPar = null;
                objService.CreateDatabaseParameter(1, out objInputPar);
                objInputPar[0].Value = p_patientidID;
                lngRes = objService.lngGetDataTableWithParameters(strSQLBase, out dtmembermedical, objInputPar);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }

        /// <summary>
        /// 更新患病类型
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_patientID"></param>
        /// <param name="m_intDiseaseFlag"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngUpdateDiseaseFlag(System.Security.Principal.IPrincipal p_objPrincipal, string p_patientID, int m_intDiseaseFlag)
        {
            // Flag 1 sets IsGXY and flag 2 sets IsTNB to 1 on the resident record linked to the
            // patient id; only these two values select a statement. An empty patient id returns 0
            // before the privilege check.
            System.Int64 lngRes=0;
            if (string.IsNullOrEmpty(p_patientID))
            {
                return lngRes; 
            }

            string  strSQL = "";
            switch (m_intDiseaseFlag)
            {
                case 1:
                     strSQL = @" update t_cs_inhabitantrecord_new set IsGXY =1 where t_cs_inhabitantrecord_new.patientid_chr =? ";
                     break; 
                case 2:
                     strSQL =@" update t_cs_inhabitantrecord_new set IsTNB =1 where t_cs_inhabitantrecord_new.patientid_chr =? ";
                     break; 
            
            }

            try
            {
                lngRes  =this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsSVC", "m_lngUpdateDiseaseFlag") ;
                if (lngRes <= 0)
                {
                    return lngRes; 
                }
                clsHRPTableService objService = new clsHRPTableService() ; 
                IDataParameter[] objInputPar = null; 
                objService.CreateDatabaseParameter(1,out objInputPar) ; 
                objInputPar[0].Value = p_patientID;  
                System.Int64 lngInt = 0;  
                // lngRes is the execute call's return code. The affected-row count goes into
                // lngInt and is not examined, so a patient with no resident record still returns
                // the call's status.
                lngRes = objService.lngExecuteParameterSQL(strSQL ,out lngInt,objInputPar ) ; 
                if (lngRes <= 0)
                {
                    return lngRes ;
                }
                objService.Dispose() ;
                objService = null ; 
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText() ;
                objLogger.LogError(objEx);
            }
            return lngRes ; 
        }

        /// <summary>
        /// 获得是否高血压糖尿病
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_InhabtantID"></param>
        /// <param name="dtResult"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetSFBS(System.Security.Principal.IPrincipal p_objPrincipal, string p_InhabtantID, out DataTable dtResult)
        {
            // Reads both disease flags for one resident code. Unlike its neighbours, this method
            // makes no privilege check. An empty code returns 0 with dtResult null.
            dtResult = null;
            System.Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_InhabtantID))
            {
                return lngRes;
            }
            string strSQLBase = @"   select a.istnb,a.isgxy from t_cs_inhabitantrecord_new a where a.inhabitantcode_chr = ? ";
            try
            {
                
                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objInputPar = null;
                objService.CreateDatabaseParameter(1, out objInputPar);
                objInputPar[0].Value = p_InhabtantID;
              
                // A query result of 0 or below is returned at once, with whatever table the
                // service produced.
                lngRes = objService.lngGetDataTableWithParameters(strSQLBase, out dtResult, objInputPar);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        /// <summary>
        /// 获得某某流水号，最新修改时间
        /// </summary>
        /// <param name="p_objPrincipal"></param>
        /// <param name="p_strSeqID"></param>
        /// <param name="dtRecord"></param>
        /// <returns></returns>
        [AutoComplete]
        public System.Int64 m_lngGetCheckUpRecordHistory(System.Security.Principal.IPrincipal p_objPrincipal, string p_strSeqID,out DataTable dtRecord)
        {
            // Returns the id and modification dates recorded in the history table for one id. An
            // empty id returns 0 with dtRecord null.
            dtRecord = null;
            System.Int64 lngRes = 0;
            if (string.IsNullOrEmpty(p_strSeqID))
            {
                return lngRes;
            }
            string strSQLBase = @" select seqid_int,modifydate_dat from  t_cs_checkuprecord_history where seqid_int =? ";
            try
            {
                // A privilege result of 0 or below is returned unchanged, and no query runs.
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsInhabitantRecordsServ", "m_lngGetCheckUpRecordHistory");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                clsHRPTableService objService = new clsHRPTableService();
                IDataParameter[] objInputPar = null;

                objService.CreateDatabaseParameter(1, out objInputPar);

                objInputPar[0].Value = p_strSeqID;
                // The id arrives as a string and is bound as given against seqid_int; a query
                // result of 0 or below is returned at once.
                lngRes = objService.lngGetDataTableWithParameters(strSQLBase, out dtRecord, objInputPar);
                if (lngRes <= 0)
                {
                    return lngRes;
                }
                objService.Dispose();
                objService = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
    }
}
