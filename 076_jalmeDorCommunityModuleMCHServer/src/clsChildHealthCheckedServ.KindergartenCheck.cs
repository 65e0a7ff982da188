/*
 * Answers three COM+ transactional calls about one inhabitant: whether an active valetu record
 * exists, what the active kindergarten health check holds, and storing a new check. Each call runs
 * m_lngCheckCallPrivilege before any database work and reports success through a long return code,
 * with the data passed back in an out argument. Each query or insert goes through a short-lived
 * clsHRPTableService with positional parameters. The writer takes a new id from the seq_cs_public
 * sequence, inserts the check into t_cs_kindergartencheck, then copies the same values into
 * t_cs_kindergartencheck_history. Exceptions raised inside the try blocks are logged through
 * clsLogText rather than thrown.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices.CompensatingResourceManager;
using System.EnterpriseServices;
using jalmeDor.CommunitySystemService;
using jalmeDor.CommunitySystemVO;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.CommunityModule_MCHServer
{
    public partial class clsChildHealthCheckedServ : clsMiddleTierBase
    {
        /// <summary>
        /// Sets p_blnResult to true only when t_cs_valetuchild holds at least one row with
        /// status_int 1 for the inhabitant code. A null or empty code returns 0 with false before
        /// the privilege check, so callers see the same 0 for an empty code and for a privilege
        /// result of 0. A refused call returns the privilege value itself, whereas the other two
        /// methods return -1.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngHaveValetuRecord(IPrincipal p_objPrincipal, string p_strInhabitantId, out bool p_blnResult)
        {
            p_blnResult = false;
            long lngRes = 0;
            if (string.IsNullOrEmpty(p_strInhabitantId))
            {
                return lngRes;
            }
            try
            {
                lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngHaveValetuRecord");
                if (lngRes <= 0)
                {
                    return lngRes;
                }

                // Only a constant is selected, so just the row count matters; status_int = 1
                // limits the match to active rows, and the single marker takes the inhabitant
                // code.
                string strSql = @"select 1 from t_cs_valetuchild where inhabitantcode_chr = ? and status_int = 1";
                clsHRPTableService objHrpTableSvc = new clsHRPTableService();
                IDataParameter[] objSQLParams = null;

                // One parameter is requested because the statement has one marker; it is filled by
                // index 0.
                objHrpTableSvc.CreateDatabaseParameter(1, out objSQLParams);
                objSQLParams[0].Value = p_strInhabitantId;
                DataTable dtRecord = null;

                lngRes = objHrpTableSvc.lngGetDataTableWithParameters(strSql, out dtRecord, objSQLParams);
                objHrpTableSvc.Dispose();
                objHrpTableSvc = null;
                // A positive code and a non-empty table are both required. A positive code with no
                // rows leaves false but is still returned, so the return value says the query ran,
                // not that a record exists.
                if (lngRes > 0)
                {
                    if (dtRecord != null && dtRecord.Rows.Count > 0)
                    {
                        p_blnResult = true;
                    }
                }
            }
            catch (Exception err)
            {
                // The exception is logged and swallowed, p_blnResult stays false, and lngRes keeps
                // its last assigned value, which is still the positive privilege result if the
                // failure came before the query assigned it.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(err);
            }
            finally
            {
                p_strInhabitantId = null;
            }
            return lngRes;
        }
        /// <summary>
        /// Loads the active kindergarten check of an inhabitant into a new clsChildKinderCheck_VO;
        /// a refused privilege check returns -1. The record is built only when the query succeeds
        /// and yields exactly one row. Zero rows or several active rows leave p_objRecord null
        /// while the positive query code is still returned, so callers must test the record for
        /// null as well as the code.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngGetKinderChecked(System.Security.Principal.IPrincipal p_objPrincipal, string p_strInhabitantId, out clsChildKinderCheck_VO p_objRecord)
        {
            p_objRecord = null;
            long lngRes = 0;
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngGetKinderChecked");
            if (lngRes <= 0)
            {
                return -1;
            }
            // Two joins on t_bse_employee supply names: alias a matches the doctor id and yields
            // lastname_vchr, and alias z matches the entry person id and is renamed
            // entrypersonname_vchr so the two names get distinct columns. Both are outer joins, so
            // a check whose ids match no employee still comes back, with null names.
            string strSql = @"select t.seqid_int,
       t.inhabitantcode_chr,
       t.checkeddate_dat,
       t.avoirdupois_int,
       t.avoirdupoisgraded,
       t.stature_int,
       t.staturegraded,
       t.skin_vchr,
       t.tonsil_vchr,
       t.lefteye_int,
       t.righteye_int,
       t.leftear_vchr,
       t.rightear_vchr,
       t.heart_vchr,
       t.lung_vchr,
       t.toothcount_int,
       t.cariestopleft_int,
       t.cariestopright_int,
       t.cariesbottomleft_int,
       t.cariesbottomright_int,
       t.liver_vchr,
       t.spleen_vchr,
       t.genitalia_vchr,
       t.bodyother_vchr,
       t.sweat_chr,
       t.nightcry_chr,
       t.fantod_chr,
       t.healthximen_int,
       t.skull_vchr,
       t.kinskull_vchr,
       t.boll_vchr,
       t.kinrib_vchr,
       t.kinbreast,
       t.spine,
       t.kinlimb,
       t.bangle,
       t.kinother,
       t.hematin_int,
       t.hbsag_vchr,
       t.liveraction_vchr,
       t.kinother2_vchr,
       t.doctoropinion_vchr,
       t.docid_chr,
       t.status_int,
       t.alkal_int,t.gbzam_int,t.entryperson_chr,z.lastname_vchr as entrypersonname_vchr,
       a.lastname_vchr
  from t_cs_kindergartencheck t
  left outer join t_bse_employee a on a.empid_chr = t.docid_chr
  left outer join (select aa.empid_chr,aa.lastname_vchr from t_bse_employee aa) z on z.empid_chr = t.entryperson_chr
 where t.inhabitantcode_chr = ?
   and t.status_int = 1";

            DataTable dtRecord;
            clsHRPTableService objHRPSvr;
            IDataParameter[] objParam;
            try
            {
                dtRecord = null;
                objHRPSvr = new clsHRPTableService();
                objParam = null;
                objHRPSvr.CreateDatabaseParameter(1, out objParam);
                // The code is not tested for null or empty here, unlike in m_lngHaveValetuRecord,
                // so it reaches the query as given.
                objParam[0].Value = p_strInhabitantId;
                lngRes = objHRPSvr.lngGetDataTableWithParameters(strSql, out dtRecord, objParam);
                objHRPSvr.Dispose();
                objHRPSvr = null;
                if (lngRes > 0 && dtRecord.Rows.Count == 1)
                {
                    DataRow drwTemp = dtRecord.Rows[0];

                    p_objRecord = new clsChildKinderCheck_VO();
                    // The lookups below use upper-case names while the query returns lower-case
                    // ones; DataRow indexing by name falls back to a case-insensitive match, so
                    // both refer to the same columns.
                    p_objRecord.m_lngSeqId = Convert.ToInt64(drwTemp["seqid_int"]);
                    p_objRecord.m_strINHABITANTCODE_CHR = drwTemp["INHABITANTCODE_CHR"].ToString().Trim();
                    // A null check date becomes an empty string; otherwise the date is rendered as
                    // text in year, month, day order with the pattern given here.
                    // m_lngInsertKinderChecked later reads this field back with DateTime.Parse.
                    p_objRecord.m_strCHECKEDDATE_DAT = drwTemp["CHECKEDDATE_DAT"] != DBNull.Value ? Convert.ToDateTime(drwTemp["CHECKEDDATE_DAT"]).ToString("yyyy年MM月dd日").Trim() : "";

                    // Numeric columns follow one pattern: a database null becomes 0, otherwise the
                    // value passes through its string form before conversion, so parsing follows
                    // the current culture's number format. A stored 15.5 gives 15.5 and a null
                    // gives 0, which the value object cannot tell apart from a measured zero.
                    p_objRecord.m_dblAVOIRDUPOIS_INT = drwTemp["AVOIRDUPOIS_INT"] != DBNull.Value ? Convert.ToDouble(drwTemp["AVOIRDUPOIS_INT"].ToString().Trim()) : 0;
                    // Text columns use ToString, which turns a database null into an empty string,
                    // and Trim drops padding such as that of fixed-width char columns.
                    p_objRecord.m_strAVOIRDUPOISGRADED = drwTemp["AVOIRDUPOISGRADED"].ToString().Trim();
                    p_objRecord.m_intSTATURE_INT = drwTemp["STATURE_INT"] != DBNull.Value ? Convert.ToDouble(drwTemp["STATURE_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_strSTATUREGRADED = drwTemp["STATUREGRADED"].ToString().Trim();

                    p_objRecord.m_strSKIN_VCHR = drwTemp["SKIN_VCHR"].ToString().Trim();
                    p_objRecord.m_strTONSIL_VCHR = drwTemp["TONSIL_VCHR"].ToString().Trim();
                    p_objRecord.m_fltLEFTEYE_INT = drwTemp["LEFTEYE_INT"] != DBNull.Value ? Convert.ToSingle(drwTemp["LEFTEYE_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_fltRIGHTEYE_INT = drwTemp["RIGHTEYE_INT"] != DBNull.Value ? Convert.ToSingle(drwTemp["RIGHTEYE_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_strLEFTEAR_VCHR = drwTemp["LEFTEAR_VCHR"].ToString().Trim();
                    p_objRecord.m_strRIGHTEAR_VCHR = drwTemp["RIGHTEAR_VCHR"].ToString().Trim();
                    p_objRecord.m_strHEART_VCHR = drwTemp["HEART_VCHR"].ToString().Trim();
                    p_objRecord.m_strLUNG_VCHR = drwTemp["LUNG_VCHR"].ToString().Trim();

                    p_objRecord.m_intTOOTHCOUNT_INT = drwTemp["TOOTHCOUNT_INT"] != DBNull.Value ? Convert.ToInt32(drwTemp["TOOTHCOUNT_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_intCARIESTOPLEFT_INT = drwTemp["CARIESTOPLEFT_INT"] != DBNull.Value ? Convert.ToInt32(drwTemp["CARIESTOPLEFT_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_intCARIESTOPRIGHT_INT = drwTemp["CARIESTOPRIGHT_INT"] != DBNull.Value ? Convert.ToInt32(drwTemp["CARIESTOPRIGHT_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_intCARIESBOTTOMLEFT_INT = drwTemp["CARIESBOTTOMLEFT_INT"] != DBNull.Value ? Convert.ToInt32(drwTemp["CARIESBOTTOMLEFT_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_intCARIESBOTTOMRIGHT_INT = drwTemp["CARIESBOTTOMRIGHT_INT"] != DBNull.Value ? Convert.ToInt32(drwTemp["CARIESBOTTOMRIGHT_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_strLIVER_VCHR = drwTemp["LIVER_VCHR"].ToString().Trim();
                    p_objRecord.m_strSPLEEN_VCHR = drwTemp["SPLEEN_VCHR"].ToString().Trim();
                    p_objRecord.m_strGENITALIA_VCHR = drwTemp["GENITALIA_VCHR"].ToString().Trim();
                    p_objRecord.m_strBODYOTHER_VCHR = drwTemp["BODYOTHER_VCHR"].ToString().Trim();
                    p_objRecord.m_strSWEAT_CHR = drwTemp["SWEAT_CHR"].ToString().Trim();
                    p_objRecord.m_strNIGHTCRY_CHR = drwTemp["NIGHTCRY_CHR"].ToString().Trim();
                    p_objRecord.m_strFANTOD_CHR = drwTemp["FANTOD_CHR"].ToString().Trim();

                    p_objRecord.m_intHEALTHXIMEN_INT = drwTemp["HEALTHXIMEN_INT"] != DBNull.Value ? Convert.ToDouble(drwTemp["HEALTHXIMEN_INT"].ToString().Trim()) : 0;

                    p_objRecord.m_strSKULL_VCHR = drwTemp["SKULL_VCHR"].ToString().Trim();
                    p_objRecord.m_strKINSKULL_VCHR = drwTemp["KINSKULL_VCHR"].ToString().Trim();
                    p_objRecord.m_strBOLL_VCHR = drwTemp["BOLL_VCHR"].ToString().Trim();
                    p_objRecord.m_strKINRIB_VCHR = drwTemp["KINRIB_VCHR"].ToString().Trim();
                    p_objRecord.m_strKINBREAST = drwTemp["KINBREAST"].ToString().Trim();
                    p_objRecord.m_strSPINE = drwTemp["SPINE"].ToString().Trim();
                    p_objRecord.m_strKINLIMB = drwTemp["KINLIMB"].ToString().Trim();
                    p_objRecord.m_strBANGLE = drwTemp["BANGLE"].ToString().Trim();
                    p_objRecord.m_strKINOTHER = drwTemp["KINOTHER"].ToString().Trim();

                    p_objRecord.m_fltHEMATIN_INT = drwTemp["HEMATIN_INT"] != DBNull.Value ? Convert.ToSingle(drwTemp["HEMATIN_INT"].ToString().Trim()) : 0;
                    p_objRecord.m_strHBSAG_VCHR = drwTemp["HBSAG_VCHR"].ToString().Trim();
                    p_objRecord.m_strLIVERACTION_VCHR = drwTemp["LIVERACTION_VCHR"].ToString().Trim();
                    p_objRecord.m_strKINOTHER2_VCHR = drwTemp["KINOTHER2_VCHR"].ToString().Trim();
                    p_objRecord.m_strDOCTOROPINION_VCHR = drwTemp["DOCTOROPINION_VCHR"].ToString().Trim();
                    p_objRecord.m_strDOCID_CHR = drwTemp["DOCID_CHR"].ToString().Trim();

                    // Set to 1 without reading the column, because the where clause admits only
                    // rows whose status_int is 1.
                    p_objRecord.m_intSTATUS_INT = 1;
                    // lastname_vchr here is the doctor's name from alias a; the entry person's
                    // name is read under its own alias below.
                    p_objRecord.m_strDocName = drwTemp["lastname_vchr"].ToString().Trim();

                    // These two are converted straight from the column value instead of through a
                    // string, with 0f for null.
                    p_objRecord.m_intALKAL_INT = drwTemp["alkal_int"] != System.DBNull.Value ? Convert.ToSingle(drwTemp["alkal_int"]) : 0f;
                    p_objRecord.m_intGBZAM_INT = drwTemp["gbzam_int"] != System.DBNull.Value ? Convert.ToSingle(drwTemp["gbzam_int"]) : 0f;

                    p_objRecord.m_strEntryPersonID_chr = drwTemp["entryperson_chr"].ToString().Trim();
                    p_objRecord.m_strEntryPersonName_vchr = drwTemp["entrypersonname_vchr"].ToString().Trim();
                }
            }
            catch (Exception err)
            {
                // p_objRecord is already assigned before its fields are filled, so a conversion
                // error midway is logged here and leaves a partly filled record in the out
                // argument.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(err);
            }

            return lngRes;
        }
        /// <summary>
        /// Stores a new kindergarten check and a matching history row under one id taken from the
        /// seq_cs_public sequence and passes that id back in p_lngSeqid. A null record returns 0
        /// before the privilege check. When both inserts succeed the second insert's code is
        /// returned; a failed first insert returns its own code and writes no history row.
        /// </summary>
        [AutoComplete(true)]
        public long m_lngInsertKinderChecked(System.Security.Principal.IPrincipal p_objPrincipal, clsChildKinderCheck_VO p_objRecord, out long p_lngSeqid)
        {
            long lngRes = 0;
            p_lngSeqid = 0;
            if (p_objRecord == null)
            {
                return lngRes;
            }
            lngRes = this.m_lngCheckCallPrivilege(p_objPrincipal, "clsChildHealthCheckedServ", "m_lngInsertKinderChecked");
            // A zero or negative privilege result stops the insert here, as in the two read
            // methods, which treat zero as a refusal.
            if (lngRes <= 0)
            {
                return -1;
            }
            // One service instance runs both inserts; it is disposed on the failure path of the
            // first insert and after the second, while a sequence failure returns before it is
            // used.
            clsHRPTableService objHRPSvr = new clsHRPTableService();

            int lngID = 0;
            // The id comes from another service called with the same principal; a negative code
            // ends the call before anything is written, while zero carries on with lngID as
            // returned.
            lngRes = clsPublicRecordServ.m_lngGetSequence(p_objPrincipal, "seq_cs_public", out lngID);
            if (lngRes < 0)
                return lngRes;

            // Set before either insert, so the caller holds the sequence value even when a later
            // step fails and an error code is returned.
            p_lngSeqid = lngID;

            // The statement writes 47 columns through 47 markers, with status_int bound to the
            // constant 1 so the new row is active. Existing rows are left untouched, so if the
            // inhabitant already has an active check a second one is added, and
            // m_lngGetKinderChecked, which needs exactly one, then returns no record.
            String strSql = @"insert into t_cs_kindergartencheck
  (seqid_int,
   inhabitantcode_chr,
   checkeddate_dat,
   avoirdupois_int,
   avoirdupoisgraded,
   stature_int,
   staturegraded,
   skin_vchr,
   tonsil_vchr,
   lefteye_int,
   righteye_int,
   leftear_vchr,
   rightear_vchr,
   heart_vchr,
   lung_vchr,
   toothcount_int,
   cariestopleft_int,
   cariestopright_int,
   cariesbottomleft_int,
   cariesbottomright_int,
   liver_vchr,
   spleen_vchr,
   genitalia_vchr,
   bodyother_vchr,
   sweat_chr,
   nightcry_chr,
   fantod_chr,
   healthximen_int,
   skull_vchr,
   kinskull_vchr,
   boll_vchr,
   kinrib_vchr,
   kinbreast,
   spine,
   kinlimb,
   bangle,
   kinother,
   hematin_int,
   hbsag_vchr,
   liveraction_vchr,
   kinother2_vchr,
   doctoropinion_vchr,
   docid_chr,
   status_int,alkal_int,entryperson_chr,gbzam_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?,?,?,?)";

            try
            {
                IDataParameter[] objDrParam = null;
                // The array length must equal the marker count of 47. Values are bound by
                // position, so index n fills the n-th column of the list above, and a column added
                // to the statement needs a parameter at the same position.
                objHRPSvr.CreateDatabaseParameter(47, out objDrParam);
                //seqid_int
                objDrParam[0].Value = p_lngSeqid;
                //inhabitantcode_chr
                objDrParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                //checkeddate_dat
                objDrParam[2].DbType = DbType.DateTime;
                // DateTime.Parse reads the text form of the check date under the current culture;
                // text it cannot parse throws FormatException, which the catch turns into -1 with
                // an abort vote.
                objDrParam[2].Value = DateTime.Parse(p_objRecord.m_strCHECKEDDATE_DAT);
                //avoirdupois_int
                objDrParam[3].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
                //avoirdupoisgraded
                objDrParam[4].Value = p_objRecord.m_strAVOIRDUPOISGRADED;
                //stature_int
                objDrParam[5].Value = p_objRecord.m_intSTATURE_INT;
                //staturegraded
                objDrParam[6].Value = p_objRecord.m_strSTATUREGRADED;
                //skin_vchr
                objDrParam[7].Value = p_objRecord.m_strSKIN_VCHR;
                //tonsil_vchr
                objDrParam[8].Value = p_objRecord.m_strTONSIL_VCHR;
                //lefteye_int
                objDrParam[9].Value = p_objRecord.m_fltLEFTEYE_INT;
                //righteye_int
                objDrParam[10].Value = p_objRecord.m_fltRIGHTEYE_INT;
                //leftear_vchr
                objDrParam[11].Value = p_objRecord.m_strLEFTEAR_VCHR;
                //rightear_vchr
                objDrParam[12].Value = p_objRecord.m_strRIGHTEAR_VCHR;
                //heart_vchr
                objDrParam[13].Value = p_objRecord.m_strHEART_VCHR;
                //lung_vchr
                objDrParam[14].Value = p_objRecord.m_strLUNG_VCHR;
                //toothcount_int
                objDrParam[15].Value = p_objRecord.m_intTOOTHCOUNT_INT;
                //cariestopleft_int
                objDrParam[16].Value = p_objRecord.m_intCARIESTOPLEFT_INT;
                //cariestopright_int
                objDrParam[17].Value = p_objRecord.m_intCARIESTOPRIGHT_INT;
                //cariesbottomleft_int
                objDrParam[18].Value = p_objRecord.m_intCARIESBOTTOMLEFT_INT;
                //cariesbottomright_int
                objDrParam[19].Value = p_objRecord.m_intCARIESBOTTOMRIGHT_INT;
                //liver_vchr
                objDrParam[20].Value = p_objRecord.m_strLIVER_VCHR;
                //spleen_vchr
                objDrParam[21].Value = p_objRecord.m_strSPLEEN_VCHR;
                //genitalia_vchr
                objDrParam[22].Value = p_objRecord.m_strGENITALIA_VCHR;
                //bodyother_vchr
                objDrParam[23].Value = p_objRecord.m_strBODYOTHER_VCHR;
                //sweat_chr
                objDrParam[24].Value = p_objRecord.m_strSWEAT_CHR;
                //nightcry_chr
                objDrParam[25].Value = p_objRecord.m_strNIGHTCRY_CHR;
                //fantod_chr
                objDrParam[26].Value = p_objRecord.m_strFANTOD_CHR;
                //healthximen_int
                objDrParam[27].Value = p_objRecord.m_intHEALTHXIMEN_INT;
                //skull_vchr
                objDrParam[28].Value = p_objRecord.m_strSKULL_VCHR;
                //kinskull_vchr
                objDrParam[29].Value = p_objRecord.m_strKINSKULL_VCHR;
                //boll_vchr
                objDrParam[30].Value = p_objRecord.m_strBOLL_VCHR;
                //kinrib_vchr
                objDrParam[31].Value = p_objRecord.m_strKINRIB_VCHR;
                //kinbreast
                objDrParam[32].Value = p_objRecord.m_strKINBREAST;
                //spine
                objDrParam[33].Value = p_objRecord.m_strSPINE;
                //kinlimb
                objDrParam[34].Value = p_objRecord.m_strKINLIMB;
                //bangle
                objDrParam[35].Value = p_objRecord.m_strBANGLE;
                //kinother
                objDrParam[36].Value = p_objRecord.m_strKINOTHER;
                //hematin_int
                objDrParam[37].Value = p_objRecord.m_fltHEMATIN_INT;
                //hbsag_vchr
                objDrParam[38].Value = p_objRecord.m_strHBSAG_VCHR;
                //liveraction_vchr
                objDrParam[39].Value = p_objRecord.m_strLIVERACTION_VCHR;
                //kinother2_vchr
                objDrParam[40].Value = p_objRecord.m_strKINOTHER2_VCHR;
                //doctoropinion_vchr
                objDrParam[41].Value = p_objRecord.m_strDOCTOROPINION_VCHR;
                //docid_chr
                objDrParam[42].Value = p_objRecord.m_strDOCID_CHR;
                //status_int
                objDrParam[43].Value = 1;
                //alkal_int
                objDrParam[44].Value = p_objRecord.m_intALKAL_INT;

                //entryperson_chr
                objDrParam[45].Value = p_objRecord.m_strEntryPersonID_chr;
                //gbzam_int
                objDrParam[46].Value = p_objRecord.m_intGBZAM_INT;

                long lngFecth = -1;
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSql, out lngFecth, objDrParam);
                // A non-positive code from the first insert disposes the service and returns that
                // code directly, so no history row is written and the catch's abort vote is not
                // cast.
                if (lngRes <= 0)
                {
                    objHRPSvr.Dispose();
                    return lngRes;
                }

                // The history row repeats the same id and check values without status_int and adds
                // operatorid_chr and operatedate_dat. The date is filled by Oracle's sysdate in
                // the statement, not by a marker, so 48 columns still take 47 parameters.
                strSql = @"insert into t_cs_kindergartencheck_history
  (seqid_int,
   inhabitantcode_chr,
   checkeddate_dat,
   avoirdupois_int,
   avoirdupoisgraded,
   stature_int,
   staturegraded,
   skin_vchr,
   tonsil_vchr,
   lefteye_int,
   righteye_int,
   leftear_vchr,
   rightear_vchr,
   heart_vchr,
   lung_vchr,
   toothcount_int,
   cariestopleft_int,
   cariestopright_int,
   cariesbottomleft_int,
   cariesbottomright_int,
   liver_vchr,
   spleen_vchr,
   genitalia_vchr,
   bodyother_vchr,
   sweat_chr,
   nightcry_chr,
   fantod_chr,
   healthximen_int,
   skull_vchr,
   kinskull_vchr,
   boll_vchr,
   kinrib_vchr,
   kinbreast,
   spine,
   kinlimb,
   bangle,
   kinother,
   hematin_int,
   hbsag_vchr,
   liveraction_vchr,
   kinother2_vchr,
   doctoropinion_vchr,
   docid_chr,
   alkal_int,entryperson_chr,operatorid_chr,operatedate_dat,gbzam_int)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?,?,?,sysdate,?)";
                objDrParam = null;
                // A new array is filled because positions after docid_chr shift: here index 43 is
                // alkal_int, 44 entryperson_chr, 45 operatorid_chr and 46 gbzam_int, where the
                // first insert used 43 for status_int. The operator id comes from
                // m_strOPERATORID_CHR, which m_lngGetKinderChecked never fills, so the caller must
                // set it.
                objHRPSvr.CreateDatabaseParameter(47, out objDrParam);
                //seqid_int
                objDrParam[0].Value = p_lngSeqid;
                //inhabitantcode_chr
                objDrParam[1].Value = p_objRecord.m_strINHABITANTCODE_CHR;
                //checkeddate_dat
                objDrParam[2].DbType = DbType.DateTime;
                objDrParam[2].Value = DateTime.Parse(p_objRecord.m_strCHECKEDDATE_DAT);
                //avoirdupois_int
                objDrParam[3].Value = p_objRecord.m_dblAVOIRDUPOIS_INT;
                //avoirdupoisgraded
                objDrParam[4].Value = p_objRecord.m_strAVOIRDUPOISGRADED;
                //stature_int
                objDrParam[5].Value = p_objRecord.m_intSTATURE_INT;
                //staturegraded
                objDrParam[6].Value = p_objRecord.m_strSTATUREGRADED;
                //skin_vchr
                objDrParam[7].Value = p_objRecord.m_strSKIN_VCHR;
                //tonsil_vchr
                objDrParam[8].Value = p_objRecord.m_strTONSIL_VCHR;
                //lefteye_int
                objDrParam[9].Value = p_objRecord.m_fltLEFTEYE_INT;
                //righteye_int
                objDrParam[10].Value = p_objRecord.m_fltRIGHTEYE_INT;
                //leftear_vchr
                objDrParam[11].Value = p_objRecord.m_strLEFTEAR_VCHR;
                //rightear_vchr
                objDrParam[12].Value = p_objRecord.m_strRIGHTEAR_VCHR;
                //heart_vchr
                objDrParam[13].Value = p_objRecord.m_strHEART_VCHR;
                //lung_vchr
                objDrParam[14].Value = p_objRecord.m_strLUNG_VCHR;
                //toothcount_int
                objDrParam[15].Value = p_objRecord.m_intTOOTHCOUNT_INT;
                //cariestopleft_int
                objDrParam[16].Value = p_objRecord.m_intCARIESTOPLEFT_INT;
                //cariestopright_int
                objDrParam[17].Value = p_objRecord.m_intCARIESTOPRIGHT_INT;
                //cariesbottomleft_int
                objDrParam[18].Value = p_objRecord.m_intCARIESBOTTOMLEFT_INT;
                //cariesbottomright_int
                objDrParam[19].Value = p_objRecord.m_intCARIESBOTTOMRIGHT_INT;
                //liver_vchr
                objDrParam[20].Value = p_objRecord.m_strLIVER_VCHR;
                //spleen_vchr
                objDrParam[21].Value = p_objRecord.m_strSPLEEN_VCHR;
                //genitalia_vchr
                objDrParam[22].Value = p_objRecord.m_strGENITALIA_VCHR;
                //bodyother_vchr
                objDrParam[23].Value = p_objRecord.m_strBODYOTHER_VCHR;
                //sweat_chr
                objDrParam[24].Value = p_objRecord.m_strSWEAT_CHR;
                //nightcry_chr
                objDrParam[25].Value = p_objRecord.m_strNIGHTCRY_CHR;
                //fantod_chr
                objDrParam[26].Value = p_objRecord.m_strFANTOD_CHR;
                //healthximen_int
                objDrParam[27].Value = p_objRecord.m_intHEALTHXIMEN_INT;
                //skull_vchr
                objDrParam[28].Value = p_objRecord.m_strSKULL_VCHR;
                //kinskull_vchr
                objDrParam[29].Value = p_objRecord.m_strKINSKULL_VCHR;
                //boll_vchr
                objDrParam[30].Value = p_objRecord.m_strBOLL_VCHR;
                //kinrib_vchr
                objDrParam[31].Value = p_objRecord.m_strKINRIB_VCHR;
                //kinbreast
                objDrParam[32].Value = p_objRecord.m_strKINBREAST;
                //spine
                objDrParam[33].Value = p_objRecord.m_strSPINE;
                //kinlimb
                objDrParam[34].Value = p_objRecord.m_strKINLIMB;
                //bangle
                objDrParam[35].Value = p_objRecord.m_strBANGLE;
                //kinother
                objDrParam[36].Value = p_objRecord.m_strKINOTHER;
                //hematin_int
                objDrParam[37].Value = p_objRecord.m_fltHEMATIN_INT;
                //hbsag_vchr
                objDrParam[38].Value = p_objRecord.m_strHBSAG_VCHR;
                //liveraction_vchr
                objDrParam[39].Value = p_objRecord.m_strLIVERACTION_VCHR;
                //kinother2_vchr
                objDrParam[40].Value = p_objRecord.m_strKINOTHER2_VCHR;
                //doctoropinion_vchr
                objDrParam[41].Value = p_objRecord.m_strDOCTOROPINION_VCHR;
                //docid_chr
                objDrParam[42].Value = p_objRecord.m_strDOCID_CHR;
                //alkal_int
                objDrParam[43].Value = p_objRecord.m_intALKAL_INT;
                //entryperson_chr
                objDrParam[44].Value = p_objRecord.m_strEntryPersonID_chr;
                //operatorid_chr
                objDrParam[45].Value = p_objRecord.m_strOPERATORID_CHR;
                //gbzam_int
                objDrParam[46].Value = p_objRecord.m_intGBZAM_INT;


                // This code becomes the method's result; a failure here is returned without an
                // abort vote, after the main insert has already run in the same call.
                lngRes = objHRPSvr.lngExecuteParameterSQL(strSql, out lngFecth, objDrParam);

                objHRPSvr.Dispose();
                objHRPSvr = null;
            }
            catch (Exception err)
            {
                // An exception from either insert is logged, the transaction is voted to abort and
                // -1 is returned.
                clsLogText objLogErr = new clsLogText();
                objLogErr.LogError(err);
                lngRes = -1;
                ContextUtil.SetAbort();
            }
            finally
            {
                p_objRecord = null;
            }
            return lngRes;
        }
    }
}
