/*
 * Server-side data access for two kinds of child health records: lab check results in
 * t_cs_childhealthcheckedlab and vaccination-style records in t_cs_valetuchild. Every public
 * method first calls m_lngCheckCallPrivilege, then binds positional '?' parameters built by
 * clsHRPTableService and runs SQL. Inserts take a new id from the seq_cs_public sequence, write
 * the live row with status_int 1, then write the same values plus an operator id and the database
 * time into a matching history table. Updates overwrite the live row and append a history row,
 * while deletes only set status_int to 0. Results are longs where 0 or less means failure, and
 * exceptions are logged instead of rethrown.
 */
using System;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;

using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsChildHealthCheckedServ : clsMiddleTierBase
    {
        #region 体格检验
        /// <summary>
        /// Inserts one lab check row and one history row that share a newly drawn sequence id. A
        /// null record returns 0 before any privilege check or database work. Otherwise the result
        /// is whichever step stopped first: the privilege check, the sequence fetch, the live
        /// insert, or finally the history insert.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngInsertChildHealthLabCheck(IPrincipal p_objPrivilege, clsChildHealthLabCheck_VO p_objRecord, out long p_lngSeqId)
        {
            // Set before any early return so a rejected call (null record, denied privilege,
            // failed sequence) hands the caller 0 rather than an unassigned value.
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            try
            {
                // The class and method names are passed as strings for the privilege lookup. A
                // result of 0 or less is returned to the caller unchanged, and nothing is written.
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngInsertChildHealthLabCheck");
                if (lngRes <= 0) return lngRes;
                // The 20 '?' placeholders are bound by position, not name, so objParams[0..19]
                // must follow this column list exactly; status_int is the last slot.
                string strSql = @"insert into t_cs_childhealthcheckedlab
  (seqid_int,
   inhabitantcode_chr,
   checkdate_dat,
   liver_vchr,
   hbsag_vchr,
   hbs_vchr,
   hbeag_vchr,
   hbe_vchr,
   hbc_vchr,
   hematin_int,
   alkal_int,
   plumbum_int,
   zinc_int,
   iron_int,
   copper_int,
   autunite_int,
   mang_int,
   sel_int,
   other_vchr,
   status_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?)";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                int intSeqId = 0;
                // The id comes from the shared seq_cs_public sequence, which
                // m_lngInsertValetuRecord also uses, so both tables draw their keys from one
                // number series. The int is widened into the long out parameter.
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrivilege, "seq_cs_public", out intSeqId);
                if (lngRes <= 0) return lngRes;
                // p_lngSeqId is assigned here, before the row exists. A later failure can
                // therefore leave the caller holding a non-zero id even though the method returns
                // 0 or less.
                p_lngSeqId = intSeqId;

                // The count passed here must equal the number of placeholders (20), or the
                // indexing below goes past the array.
                objHRPTbSvc.CreateDatabaseParameter(20, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                // DbType is set to DateTime before the value is bound. Convert.ToDateTime returns
                // DateTime.MinValue for a null string and throws FormatException for empty or
                // unparseable text; that exception lands in the catch below and no row is written.
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                objParams[3].Value = p_objRecord.m_strLIVER_VCHR;
                objParams[4].Value = p_objRecord.m_strHBSAG_VCHR;
                objParams[5].Value = p_objRecord.m_strHBS_VCHR;
                objParams[6].Value = p_objRecord.m_strHBEAG_VCHR;
                objParams[7].Value = p_objRecord.m_strHBE_VCHR;
                objParams[8].Value = p_objRecord.m_strHBC_VCHR;
                // Hematin is read from a float field while the other numeric readings are doubles;
                // each is bound as its own boxed value.
                objParams[9].Value = p_objRecord.m_fltHEMATIN_INT;
                objParams[10].Value = p_objRecord.m_dblALKAL_INT;
                objParams[11].Value = p_objRecord.m_dblPLUMBUM_INT;
                objParams[12].Value = p_objRecord.m_dblZINC_INT;
                objParams[13].Value = p_objRecord.m_dblIRON_INT;
                objParams[14].Value = p_objRecord.m_dblCOPPER_INT;
                objParams[15].Value = p_objRecord.m_dblAUTUNITE_INT;
                objParams[16].Value = p_objRecord.m_dblMANG_INT;
                objParams[17].Value = p_objRecord.m_dblSEL_INT;
                objParams[18].Value = p_objRecord.m_strOTHER_VCHR;
                // 1 marks an active row; m_lngDelChildHealthLabCheck writes 0 into this column
                // instead of deleting the row.
                objParams[19].Value = 1;
                long lngRowAffected = 0;
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                // When the live insert fails, the method returns before the history insert, so no
                // history row is written for a record that was never stored.
                if (lngRes <= 0) return lngRes;

                // The history table has no status column. Slot 19 carries the operator id, and
                // operatedate_dat is filled by the database's sysdate rather than by a bound
                // value.
                strSql = @"insert into t_cs_childcheckedlab_history
  (seqid_int,
   inhabitantcode_chr,
   checkdate_dat,
   liver_vchr,
   hbsag_vchr,
   hbs_vchr,
   hbeag_vchr,
   hbe_vchr,
   hbc_vchr,
   hematin_int,
   alkal_int,
   plumbum_int,
   zinc_int,
   iron_int,
   copper_int,
   autunite_int,
   mang_int,
   sel_int,
   other_vchr,
   operatorid_chr,operatedate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,sysdate)";
                objParams = null;
                // A fresh 20-slot array is built. Slots 0 to 18 repeat the live insert's values,
                // and only slot 19 changes from the status flag to the operator id.
                objHRPTbSvc.CreateDatabaseParameter(20, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                objParams[3].Value = p_objRecord.m_strLIVER_VCHR;
                objParams[4].Value = p_objRecord.m_strHBSAG_VCHR;
                objParams[5].Value = p_objRecord.m_strHBS_VCHR;
                objParams[6].Value = p_objRecord.m_strHBEAG_VCHR;
                objParams[7].Value = p_objRecord.m_strHBE_VCHR;
                objParams[8].Value = p_objRecord.m_strHBC_VCHR;
                objParams[9].Value = p_objRecord.m_fltHEMATIN_INT;
                objParams[10].Value = p_objRecord.m_dblALKAL_INT;
                objParams[11].Value = p_objRecord.m_dblPLUMBUM_INT;
                objParams[12].Value = p_objRecord.m_dblZINC_INT;
                objParams[13].Value = p_objRecord.m_dblIRON_INT;
                objParams[14].Value = p_objRecord.m_dblCOPPER_INT;
                objParams[15].Value = p_objRecord.m_dblAUTUNITE_INT;
                objParams[16].Value = p_objRecord.m_dblMANG_INT;
                objParams[17].Value = p_objRecord.m_dblSEL_INT;
                objParams[18].Value = p_objRecord.m_strOTHER_VCHR;
                objParams[19].Value = p_objRecord.m_strOPERATORID_CHR;

                // The history insert's result becomes the method's result. If it fails, the caller
                // sees failure even though the live row from the first insert already exists.
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                objHRPTbSvc.Dispose();
                objHRPTbSvc = null;

            }
            catch (Exception objEx)
            {
                // Exceptions are logged, not rethrown, so the method always returns normally and
                // AutoComplete treats the call as complete. lngRes is set to 0 so the caller sees
                // the failure.
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = 0;
            }
            finally
            {
                // Only the local copy of the reference is cleared; the caller's record object is
                // not touched.
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Overwrites every data column of the lab row whose seqid_int equals m_lngSeqId, stamps
        /// modify_dat with sysdate, then appends a history row under that same id. A null record
        /// returns 0 with no privilege check.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngUpdateChildHealthLabCheck(IPrincipal p_objPrivilege, clsChildHealthLabCheck_VO p_objRecord)
        {
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngUpdateChildHealthLabCheck");
                if (lngRes <= 0) return lngRes;
                // Unlike the insert, the SET list starts at inhabitantcode_chr, and the key sits
                // in the WHERE clause as the 20th placeholder. Each value therefore sits one index
                // lower than in the insert, and slot 19 holds the seqid.
                string strSql = @"update t_cs_childhealthcheckedlab
   set inhabitantcode_chr = ?,
       checkdate_dat      = ?,
       liver_vchr         = ?,
       hbsag_vchr         = ?,
       hbs_vchr           = ?,
       hbeag_vchr         = ?,
       hbe_vchr           = ?,
       hbc_vchr           = ?,
       hematin_int        = ?,
       alkal_int          = ?,
       plumbum_int        = ?,
       zinc_int           = ?,
       iron_int           = ?,
       copper_int         = ?,
       autunite_int       = ?,
       mang_int           = ?,
       sel_int            = ?,
       other_vchr         = ?,
       status_int         = ?,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPTbSvc.CreateDatabaseParameter(20, out objParams);
                objParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParams[1].DbType = DbType.DateTime;
                objParams[1].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                objParams[2].Value = p_objRecord.m_strLIVER_VCHR;
                objParams[3].Value = p_objRecord.m_strHBSAG_VCHR;
                objParams[4].Value = p_objRecord.m_strHBS_VCHR;
                objParams[5].Value = p_objRecord.m_strHBEAG_VCHR;
                objParams[6].Value = p_objRecord.m_strHBE_VCHR;
                objParams[7].Value = p_objRecord.m_strHBC_VCHR;
                objParams[8].Value = p_objRecord.m_fltHEMATIN_INT;
                objParams[9].Value = p_objRecord.m_dblALKAL_INT;
                objParams[10].Value = p_objRecord.m_dblPLUMBUM_INT;
                objParams[11].Value = p_objRecord.m_dblZINC_INT;
                objParams[12].Value = p_objRecord.m_dblIRON_INT;
                objParams[13].Value = p_objRecord.m_dblCOPPER_INT;
                objParams[14].Value = p_objRecord.m_dblAUTUNITE_INT;
                objParams[15].Value = p_objRecord.m_dblMANG_INT;
                objParams[16].Value = p_objRecord.m_dblSEL_INT;
                objParams[17].Value = p_objRecord.m_strOTHER_VCHR;
                // Status is forced to 1, so updating a soft-deleted row makes it active again.
                objParams[18].Value = 1;
                objParams[19].Value = p_objRecord.m_lngSeqId;
                long lngRowAffected = 0;
                // This result is not checked. The history insert below runs anyway and overwrites
                // lngRes, so the returned value reflects only the history write, even if this
                // UPDATE matched no row.
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);

                strSql = @"insert into t_cs_childcheckedlab_history
  (seqid_int,
   inhabitantcode_chr,
   checkdate_dat,
   liver_vchr,
   hbsag_vchr,
   hbs_vchr,
   hbeag_vchr,
   hbe_vchr,
   hbc_vchr,
   hematin_int,
   alkal_int,
   plumbum_int,
   zinc_int,
   iron_int,
   copper_int,
   autunite_int,
   mang_int,
   sel_int,
   other_vchr,
   operatorid_chr,operatedate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,sysdate)";
                objParams = null;
                objHRPTbSvc.CreateDatabaseParameter(20, out objParams);
                // History rows are keyed by the live row's seqid. One record therefore gathers
                // several history rows, one from its insert and one for each update, told apart by
                // operatedate_dat.
                objParams[0].Value = p_objRecord.m_lngSeqId;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                objParams[2].DbType = DbType.DateTime;
                objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKDATE_DAT);
                objParams[3].Value = p_objRecord.m_strLIVER_VCHR;
                objParams[4].Value = p_objRecord.m_strHBSAG_VCHR;
                objParams[5].Value = p_objRecord.m_strHBS_VCHR;
                objParams[6].Value = p_objRecord.m_strHBEAG_VCHR;
                objParams[7].Value = p_objRecord.m_strHBE_VCHR;
                objParams[8].Value = p_objRecord.m_strHBC_VCHR;
                objParams[9].Value = p_objRecord.m_fltHEMATIN_INT;
                objParams[10].Value = p_objRecord.m_dblALKAL_INT;
                objParams[11].Value = p_objRecord.m_dblPLUMBUM_INT;
                objParams[12].Value = p_objRecord.m_dblZINC_INT;
                objParams[13].Value = p_objRecord.m_dblIRON_INT;
                objParams[14].Value = p_objRecord.m_dblCOPPER_INT;
                objParams[15].Value = p_objRecord.m_dblAUTUNITE_INT;
                objParams[16].Value = p_objRecord.m_dblMANG_INT;
                objParams[17].Value = p_objRecord.m_dblSEL_INT;
                objParams[18].Value = p_objRecord.m_strOTHER_VCHR;
                objParams[19].Value = p_objRecord.m_strOPERATORID_CHR;

                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                objHRPTbSvc.Dispose();
                objHRPTbSvc = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = 0;
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes a lab row by setting status_int to 0 and refreshing modify_dat; the row
        /// stays in the table. An id of 0 or less returns 0 before the privilege check. No history
        /// row is written for a delete.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngDelChildHealthLabCheck(IPrincipal p_objPrivilege, long p_lngSeqId) 
        {
            long lngRes = 0;
            if (p_lngSeqId <= 0) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrivilege, "clsChildHealthCheckedServ", "m_lngDelChildHealthLabCheck");
                if (lngRes <= 0) return lngRes;
                string strSql = "update t_cs_childhealthcheckedlab set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPTbSvc.CreateDatabaseParameter(2, out objParams);
                // 0 is the inactive value, as opposed to the 1 written by insert and update. Slot
                // 1 binds the seqid for the WHERE clause.
                objParams[0].Value = 0;
                objParams[1].Value = p_lngSeqId;

                long lngRowAffected = 0;
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion

        #region 儿童疫苗接种
        /// <summary>
        /// Loads the active vaccination records for one inhabitant into VO objects with display
        /// names resolved. A null or empty id returns 0 and leaves p_objRecordArr null.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetValetuRecord(IPrincipal p_objPrincipal,string p_strInhabitantId,out clsValetuChild_VO[] p_objRecordArr)
        {
            p_objRecordArr = null;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId)) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetValetuRecord");
                if (lngRes <= 0) return lngRes;
                // Left outer joins keep a record even when a lookup fails. The two codes are
                // resolved to dictionary names through t_cs_dict, and the checking doctor and
                // entry person to employee names through t_bse_employee. Unmatched lookups come
                // back as NULL columns, which ToString below turns into "". Only rows with
                // status_int = 1 are returned, so soft-deleted records never appear.
                string strSql = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.checkeddate_dat,
       t.valetuchild_int,
       t.valetuchildtype_int,
       t.firstsuredate_dat,
       t.clinical_vchr,
       t.diagnose_vchr,
       t.opinion_vchr,
       t.result_int,
       t.checkdoctorid,
       t.status_int,
       a.dictname_vchr valetuchild,
       b.dictname_vchr valetuchildtype,
       c.lastname_vchr doctorname,t.entryperson_chr,z.lastname_vchr as entrypersonname_vchr 
  from t_cs_valetuchild t
  left outer join t_cs_dict a on a.dictseqid_chr = t.valetuchild_int
  left outer join t_cs_dict b on b.dictseqid_chr = t.valetuchildtype_int
  left outer join t_bse_employee c on c.empid_chr = t.checkdoctorid
  left outer join (select aa.empid_chr,aa.lastname_vchr from t_bse_employee aa) z on z.empid_chr = t.entryperson_chr 
 where t.inhabitantcode_chr = ?
   and t.status_int = 1";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPTbSvc.CreateDatabaseParameter(1, out objParams);
                objParams[0].Value = p_strInhabitantId;

                DataTable objTable = null;
                // The table is fully filled by this call, so the service can be disposed before
                // the rows are mapped.
                lngRes = objHRPTbSvc.lngGetDataTableWithParameters(strSql, out objTable, objParams);
                objHRPTbSvc.Dispose();
                objHRPTbSvc = null;
                // The array is created only when rows exist. A successful query with no matches
                // still returns a positive lngRes but leaves p_objRecordArr null, so callers must
                // test for null, not just length.
                if (lngRes > 0 && objTable != null && objTable.Rows.Count > 0)
                {
                    p_objRecordArr = new clsValetuChild_VO[objTable.Rows.Count];
                    DataRow objRow = null;
                    clsValetuChild_VO objVo = null;
                    for (int i = 0; i < p_objRecordArr.Length; i++)
                    {
                        objRow = objTable.Rows[i];
                        objVo = new clsValetuChild_VO();
                        // seqid_int is converted without a DBNull check; it is the key, and a NULL
                        // here would throw and be logged by the catch.
                        objVo.m_lngSeqid = Convert.ToInt64(objRow["seqid_int"]);
                        objVo.m_strINHABITANTCODE_CHR = objRow["inhabitantcode_chr"].ToString();
                        // Dates come back as yyyy-MM-dd text, and NULL becomes "". The insert and
                        // update methods turn "" back into DBNull, so a record that is read and
                        // then saved unchanged keeps its NULL dates.
                        objVo.m_strCHECKEDDATE_DAT = objRow["checkeddate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["checkeddate_dat"]).ToString("yyyy-MM-dd") : "";
                        // A NULL code becomes 0, which cannot be told apart from a stored 0.
                        objVo.m_intVALETUCHILD_INT = objRow["valetuchild_int"] != DBNull.Value ? Convert.ToInt32(objRow["valetuchild_int"]) : 0;
                        objVo.m_intVALETUCHILDTYPE_INT = objRow["valetuchildtype_int"] != DBNull.Value ? Convert.ToInt32(objRow["valetuchildtype_int"]) : 0;
                        objVo.m_strFIRSTSUREDATE_DAT = objRow["firstsuredate_dat"] != DBNull.Value ? Convert.ToDateTime(objRow["firstsuredate_dat"]).ToString("yyyy-MM-dd") : "";
                        // DBNull.ToString() yields "", so text columns need no explicit null test.
                        objVo.m_strCLINICAL_VCHR = objRow["clinical_vchr"].ToString();
                        objVo.m_strDIAGNOSE_VCHR = objRow["diagnose_vchr"].ToString();
                        objVo.m_strOPINION_VCHR = objRow["opinion_vchr"].ToString();
                        objVo.m_intRESULT_INT = objRow["result_int"] != DBNull.Value ? Convert.ToInt32(objRow["result_int"]) : 0;
                        objVo.m_strCHECKDOCTORID = objRow["checkdoctorid"].ToString();
                        // Set to 1 directly rather than read, because the WHERE clause only
                        // returns rows with status_int = 1.
                        objVo.m_intSTATUS_INT = 1;
                        objVo.m_strValetuChild = objRow["valetuchild"].ToString();
                        objVo.m_strValetuChildType = objRow["valetuchildtype"].ToString();
                        objVo.m_strCheckedDoctor = objRow["doctorname"].ToString();
                        objVo.m_strEntryPersonID_chr = objRow["entryperson_chr"].ToString();
                        objVo.m_strEntryPersonName_vchr = objRow["entrypersonname_vchr"].ToString();

                        // Only result codes 1, 2 and 3 get a display label. Any other value,
                        // including the 0 produced from NULL, leaves m_strResult at whatever the
                        // VO holds by default.
                        switch (objVo.m_intRESULT_INT)
                        {
                            case 1:
                                objVo.m_strResult = "治愈";
                                break;
                            case 2:
                                objVo.m_strResult = "好转";
                                break;
                            case 3:
                                objVo.m_strResult = "正常";
                                break;
                        }
                        p_objRecordArr[i] = objVo;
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
                p_strInhabitantId = null;
            }
            return lngRes;
        }

        /// <summary>
        /// Inserts one vaccination record and a matching history row under a new seq_cs_public id,
        /// following the same order as the lab insert: privilege check, sequence, live insert,
        /// history insert. A null record returns 0 before the privilege check.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngInsertValetuRecord(IPrincipal p_objPrincipal,clsValetuChild_VO p_objReocrd, out long p_lngSeqId) 
        {
            p_lngSeqId = 0;
            long lngRes = 0;
            if (p_objReocrd == null) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngInsertValetuRecord");
                if (lngRes <= 0) return lngRes;
                string strSql = @"insert into t_cs_valetuchild
  (seqid_int,
   inhabitantcode_chr,
   checkeddate_dat,
   valetuchild_int,
   valetuchildtype_int,
   firstsuredate_dat,
   clinical_vchr,
   diagnose_vchr,
   opinion_vchr,
   result_int,
   checkdoctorid,
   status_int,entryperson_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?)";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;
                int intSeqId = 0;
                lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out intSeqId);
                if (lngRes <= 0) return lngRes;
                p_lngSeqId = intSeqId;

                // The 13 slots must follow the column order above. Status is slot 11 and the entry
                // person is slot 12.
                objHRPTbSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objReocrd.m_strINHABITANTCODE_CHR;
                // A null or empty date string is stored as NULL. DbType is set only when there is
                // text to parse, and non-empty text that Convert.ToDateTime cannot parse throws
                // into the catch.
                if (string.IsNullOrEmpty(p_objReocrd.m_strCHECKEDDATE_DAT))
                {
                    objParams[2].Value = DBNull.Value;
                }
                else
                {
                    objParams[2].DbType = DbType.DateTime;
                    objParams[2].Value = Convert.ToDateTime(p_objReocrd.m_strCHECKEDDATE_DAT);
                }
                objParams[3].Value = p_objReocrd.m_intVALETUCHILD_INT;
                objParams[4].Value = p_objReocrd.m_intVALETUCHILDTYPE_INT;
                if (string.IsNullOrEmpty(p_objReocrd.m_strFIRSTSUREDATE_DAT))
                {
                    objParams[5].Value = DBNull.Value;
                }
                else
                {
                    objParams[5].DbType = DbType.DateTime;
                    objParams[5].Value = Convert.ToDateTime(p_objReocrd.m_strFIRSTSUREDATE_DAT);
                }
                objParams[6].Value = p_objReocrd.m_strCLINICAL_VCHR;
                objParams[7].Value = p_objReocrd.m_strDIAGNOSE_VCHR;
                objParams[8].Value = p_objReocrd.m_strOPINION_VCHR;
                objParams[9].Value = p_objReocrd.m_intRESULT_INT;
                objParams[10].Value = p_objReocrd.m_strCHECKDOCTORID;
                objParams[11].Value = 1;
                objParams[12].Value = p_objReocrd.m_strEntryPersonID_chr;
                long lngRowAffected = 0;
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                // If the live insert fails, the history insert is skipped.
                if (lngRes <= 0) return lngRes;

                // The history column order differs from the live table: there is no status column,
                // so slot 11 is the entry person, slot 12 is the operator id, and the time comes
                // from sysdate.
                strSql = @"insert into t_cs_valetuchild_history
  (seqid_int,
   inhabitantcode_chr,
   checkeddate_dat,
   valetuchild_int,
   valetuchildtype_int,
   firstsuredate_dat,
   clinical_vchr,
   diagnose_vchr,
   opinion_vchr,
   result_int,
   checkdoctorid,
   entryperson_chr,operatorid_chr,operatedate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,sysdate)";
                objParams = null;
                objHRPTbSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_lngSeqId;
                objParams[1].Value = p_objReocrd.m_strINHABITANTCODE_CHR;
                if (string.IsNullOrEmpty(p_objReocrd.m_strCHECKEDDATE_DAT))
                {
                    objParams[2].Value = DBNull.Value;
                }
                else
                {
                    objParams[2].DbType = DbType.DateTime;
                    objParams[2].Value = Convert.ToDateTime(p_objReocrd.m_strCHECKEDDATE_DAT);
                }
                objParams[3].Value = p_objReocrd.m_intVALETUCHILD_INT;
                objParams[4].Value = p_objReocrd.m_intVALETUCHILDTYPE_INT;
                if (string.IsNullOrEmpty(p_objReocrd.m_strFIRSTSUREDATE_DAT))
                {
                    objParams[5].Value = DBNull.Value;
                }
                else
                {
                    objParams[5].DbType = DbType.DateTime;
                    objParams[5].Value = Convert.ToDateTime(p_objReocrd.m_strFIRSTSUREDATE_DAT);
                }
                objParams[6].Value = p_objReocrd.m_strCLINICAL_VCHR;
                objParams[7].Value = p_objReocrd.m_strDIAGNOSE_VCHR;
                objParams[8].Value = p_objReocrd.m_strOPINION_VCHR;
                objParams[9].Value = p_objReocrd.m_intRESULT_INT;
                objParams[10].Value = p_objReocrd.m_strCHECKDOCTORID;
                objParams[11].Value = p_objReocrd.m_strEntryPersonID_chr;
                objParams[12].Value = p_objReocrd.m_strOPERATORID_CHR;
                // This history result becomes the method's return value.
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                objHRPTbSvc.Dispose();
                objHRPTbSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = 0;
            }
            finally
            {
                // Clears only the local reference; the caller's VO is unaffected.
                p_objReocrd = null;

            }
            return lngRes;
        }

        /// <summary>
        /// Rewrites every column of the vaccination row whose seqid_int equals m_lngSeqid, forces
        /// status_int back to 1, sets modify_dat to sysdate, then appends a history row. A null
        /// record returns 0 before the privilege check.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngUpdateValetuRecord(IPrincipal p_objPrincipal,clsValetuChild_VO p_objRecord) 
        {
            long lngRes = 0;
            if (p_objRecord == null) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngUpdateValetuRecord");
                if (lngRes <= 0) return lngRes;
                string strSql = @"update t_cs_valetuchild
   set inhabitantcode_chr  = ?,
       checkeddate_dat     = ?,
       valetuchild_int     = ?,
       valetuchildtype_int = ?,
       firstsuredate_dat   = ?,
       clinical_vchr       = ?,
       diagnose_vchr       = ?,
       opinion_vchr        = ?,
       result_int          = ?,
       checkdoctorid       = ?,
       status_int          = ?,
       entryperson_chr     = ? ,modify_dat = sysdate
 where seqid_int = ?";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;

                // The SET list has 12 values, and the key is the 13th placeholder in the WHERE
                // clause, so it is bound last in slot 12.
                objHRPTbSvc.CreateDatabaseParameter(13, out objParams);
                objParams[0].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKEDDATE_DAT))
                {
                    objParams[1].Value = DBNull.Value;
                }
                else
                {
                    objParams[1].DbType = DbType.DateTime;
                    objParams[1].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                }
                objParams[2].Value = p_objRecord.m_intVALETUCHILD_INT;
                objParams[3].Value = p_objRecord.m_intVALETUCHILDTYPE_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strFIRSTSUREDATE_DAT))
                {
                    objParams[4].Value = DBNull.Value;
                }
                else
                {
                    objParams[4].DbType = DbType.DateTime;
                    objParams[4].Value = Convert.ToDateTime(p_objRecord.m_strFIRSTSUREDATE_DAT);
                }
                objParams[5].Value = p_objRecord.m_strCLINICAL_VCHR;
                objParams[6].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                objParams[7].Value = p_objRecord.m_strOPINION_VCHR;
                objParams[8].Value = p_objRecord.m_intRESULT_INT;
                objParams[9].Value = p_objRecord.m_strCHECKDOCTORID;
                // Writing 1 here reactivates a record previously soft-deleted by
                // m_lngDelValetuRecord.
                objParams[10].Value = 1;
                objParams[11].Value = p_objRecord.m_strEntryPersonID_chr;
                objParams[12].Value = p_objRecord.m_lngSeqid;

                long lngRowAffected = 0;
                // The UPDATE's result is overwritten by the history insert below without being
                // checked, so the method's return value describes only the history write.
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);

                strSql = @"insert into t_cs_valetuchild_history
  (seqid_int,
   inhabitantcode_chr,
   checkeddate_dat,
   valetuchild_int,
   valetuchildtype_int,
   firstsuredate_dat,
   clinical_vchr,
   diagnose_vchr,
   opinion_vchr,
   result_int,
   checkdoctorid,
   entryperson_chr,operatorid_chr,operatedate_dat)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?,sysdate)";
                objParams = null;
                objHRPTbSvc.CreateDatabaseParameter(13, out objParams);
                // The history row reuses the live row's seqid, so each update adds another history
                // row under the same id.
                objParams[0].Value = p_objRecord.m_lngSeqid;
                objParams[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                if (string.IsNullOrEmpty(p_objRecord.m_strCHECKEDDATE_DAT))
                {
                    objParams[2].Value = DBNull.Value;
                }
                else
                {
                    objParams[2].DbType = DbType.DateTime;
                    objParams[2].Value = Convert.ToDateTime(p_objRecord.m_strCHECKEDDATE_DAT);
                }
                objParams[3].Value = p_objRecord.m_intVALETUCHILD_INT;
                objParams[4].Value = p_objRecord.m_intVALETUCHILDTYPE_INT;
                if (string.IsNullOrEmpty(p_objRecord.m_strFIRSTSUREDATE_DAT))
                {
                    objParams[5].Value = DBNull.Value;
                }
                else
                {
                    objParams[5].DbType = DbType.DateTime;
                    objParams[5].Value = Convert.ToDateTime(p_objRecord.m_strFIRSTSUREDATE_DAT);
                }
                objParams[6].Value = p_objRecord.m_strCLINICAL_VCHR;
                objParams[7].Value = p_objRecord.m_strDIAGNOSE_VCHR;
                objParams[8].Value = p_objRecord.m_strOPINION_VCHR;
                objParams[9].Value = p_objRecord.m_intRESULT_INT;
                objParams[10].Value = p_objRecord.m_strCHECKDOCTORID;
                objParams[11].Value = p_objRecord.m_strEntryPersonID_chr;
                objParams[12].Value = p_objRecord.m_strOPERATORID_CHR;

                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                objHRPTbSvc.Dispose();
                objHRPTbSvc = null;

            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
                lngRes = 0;
            }
            finally
            {
                p_objRecord = null;

            }
            return lngRes;
        }

        /// <summary>
        /// Soft-deletes a vaccination record by setting status_int to 0 and stamping modify_dat.
        /// The row then drops out of m_lngGetValetuRecord, which reads only status 1. An id of 0 or
        /// less returns 0 without a privilege check, and no history row is written.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngDelValetuRecord(IPrincipal p_objPrincipal,long p_lngSeqid) 
        {
            long lngRes = 0;
            if (p_lngSeqid <= 0) return lngRes;
            try
            {
                lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngDelValetuRecord");
                if (lngRes <= 0) return lngRes;
                string strSql = "update t_cs_valetuchild set status_int = ?,modify_dat = sysdate where seqid_int = ?";
                clsHRPTableService objHRPTbSvc = new clsHRPTableService();
                IDataParameter[] objParams = null;

                objHRPTbSvc.CreateDatabaseParameter(2, out objParams);
                // 0 is the inactive flag; slot 1 is the seqid matched in the WHERE clause.
                objParams[0].Value = 0;
                objParams[1].Value = p_lngSeqid;

                long lngRowAffected = 0;
                lngRes = objHRPTbSvc.lngExecuteParameterSQL(strSql, out lngRowAffected, objParams);
                objHRPTbSvc.Dispose();
                objHRPTbSvc = null;
            }
            catch (Exception objEx)
            {
                clsLogText objLogger = new clsLogText();
                objLogger.LogError(objEx);
            }
            return lngRes;
        }
        #endregion
    }
}
