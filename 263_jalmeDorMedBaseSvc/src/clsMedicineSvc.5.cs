using System;
using System.Collections.Generic;
using System.EnterpriseServices;
using System.Data;
using System.Security.Principal;


using jalmeDor.Med.ValueObject;



using jalmeDor.Base.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Pub.Utility;
using jalmeDor.Base.HRPService;
using jalmeDor.Med.Pharmacy.Extra.SvcProvider;
namespace jalmeDor.Med.Base.Svc
{
    public partial class clsMedicineSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Saves one edited drug row for the caller's hjalriria and, for a group-shared drug, for
        /// the other hjalririas of the group. It runs as a COM+ method with AutoComplete: a normal
        /// return votes to commit, and every failure path below calls ContextUtil.SetAbort before
        /// returning, so the whole multi-table, multi-hjalriria save is rolled back together. It
        /// returns -1, or the failing call's code, on failure. On success it returns the status of
        /// the last step of the last hjalriria pass, which is 1 or more.
        /// </summary>
        [AutoComplete]
        public long m_lngModify(IPrincipal p_objPrincipal, string p_strType, DataTable dtbSave, List<clsAlias_VO> p_objAliasVoList, int isInsertItem, string strEmpID, bool blnUpdatePubExp, string p_strUpdateDsRetailprice, int intHjalriria, string p_strHjalririaID)
        {
            // A null table, or any row count other than exactly one, ends the call at once with
            // -1. An empty table and a table with two rows are treated the same way. No query has
            // run and SetAbort has not been called yet, so there is nothing to undo at this point.
            if (dtbSave == null || dtbSave.Rows.Count != 1)
            {
                return -1;
            }

            // drowSave is the single row that every later step reads, and some steps also write
            // back into it (ISCOSTLY_CHR and MEDICINETYPEID_CHR). The DataRow string indexer
            // matches column names without regard to case, provided no two columns differ only in
            // case. That is why spellings such as pharmaid_chr, ipunitprice_mny or
            // FoodDrugAdminCode_VCHR still find their columns. A name the table does not have at
            // all throws ArgumentException.
            DataRow drowSave = dtbSave.Rows[0];
            // Holds the MEDICINETYPEID_CHR value read just before the create branch rewrites that
            // column. Both the MEDIITEMTYPE_INT mapping of the new charge item and the order
            // category lookup of that branch depend on it. It starts empty and is cleared again at
            // the start of each charge item step.
            string strOldMedicineID = string.Empty;
            string strOldMedicineIDGC = string.Empty;
            // Carries the charge item id from one step to the next. In the create branch it is the
            // id newly generated for t_bse_chargeitem. In the update branch it is the trimmed id
            // of the first existing item. The ratio rows, order dictionary entry and
            // order-to-charge link created after it all point at this value.
            string strCultivateID = string.Empty;
            // Carries the order dictionary id into the order insert, its alias row and the
            // order-to-charge link. The id comes from the sequence read, or from the first
            // existing entry when entries are updated. It stays empty when the sequence read
            // returns no row, and the later inserts then receive an empty id.
            string strBIHRECORDID = string.Empty;
            // strSql is reassigned before every statement. It is also reused to hold the literal
            // audit text of several inserts. A step therefore must not rely on the value left by
            // the step before it.
            string strSql = string.Empty;
            // lngRes is the one status variable shared by all steps and all passes. Each call
            // overwrites it, and each check reads the value from the call just before that check.
            // The thresholds differ by step: some steps treat anything below 1 as failure, while
            // others treat only a negative value as failure.
            long lngRes = 0;
            //记录操作日志
            clsRecordMark_VO vo = new clsRecordMark_VO();
            // vo and writer are created once and reused for every audit entry in every pass.
            // Before each m_mthAddNewRecord call, the code sets operator, table sequence and
            // detail text on the same vo. A new audit write must set all three, or it will carry
            // values left by the previous entry.
            clsRecordMarkWriter writer = new clsRecordMarkWriter();
            // Checks the principal against the fixed class path and method name before any query
            // runs. A negative result returns -1 straight away. As with the row check, nothing has
            // been written at this point.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngModify");
            if (lngRes < 0) return -1;
            // s_SvcSvc is the single data access object for the whole call. Every query, update
            // and insert runs through it, and it is also handed to the storage price helper. Each
            // failure path below disposes it and sets it to null before voting to abort.
            clsHRPTableService s_SvcSvc = new clsHRPTableService();
            
            strSql = "";
            // blnExist is true only when the row has both PERMITDATE_DAT and
            // FOODDRUGADMINCODE_VCHR. A row with only one of the two is saved as if it had
            // neither. The pair is left out of the SQL, the audit text and the parameter count
            // together, so those three places must stay in step whenever this flag is changed.
            bool blnExist = false;
            if (dtbSave.Columns.Contains("PERMITDATE_DAT") && dtbSave.Columns.Contains("FOODDRUGADMINCODE_VCHR"))
            {
                blnExist = true;
            }
            // This is the ordered list of hjalriria ids to save, and the loop below walks it in
            // this order. It holds either the caller's id alone, or the ids returned for the group
            // followed by the caller's id.
            List<string> la_strGroupHjalriria = new List<string>();
            // group_public_int "0" on the incoming row limits the save to the caller's hjalriria.
            // Any other value goes through the group rules below to decide which hjalririas are
            // touched.
            if (drowSave["group_public_int"].ToString() == "0")
            {
                la_strGroupHjalriria.Add(p_strHjalririaID);
            }
            else
            {
                //非药品材料分集团维护与修改
                //1、判断药品材料在本院是否维护过，如果已维护（不管分集团在哪），则执行修改本院那条数据；
                ////2、如果药品材料在本院是没有维护过，则检查药品在该集团下是否维护过，如果已经维护过，则只维护本院那条数据；
                ////3、如果该药品材料在该集团下没有维护过，则维护该集团下的所有机构数据


                //判断药品材料在本院是否维护过
                strSql = @"select med.group_public_int
                              from t_bse_medicine med
                             where med.medicineid_chr = ?
                               and med.hjalririaid_chr = ?";
                // dtbEx receives the stored group_public_int of this drug in the caller's
                // hjalriria. Only the first column of its first row is read by the test below. A
                // table with no rows means the drug has no row there yet.
                DataTable dtbEx = null;
                try
                {
                    IDataParameter[] objParam = null;
                    // The two positional markers are bound in order. The first takes the medicine
                    // id from the incoming row, and the second takes the caller's hjalriria id.
                    s_SvcSvc.CreateDatabaseParameter(2, out objParam);
                    objParam[0].Value = drowSave["MEDICINEID_CHR"].ToString();
                    objParam[1].Value = p_strHjalririaID;
                    // The decision below reads only the rows of dtbEx. The status returned by this
                    // read is stored in lngRes but is not tested before that decision.
                    lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtbEx, objParam);
                }
                catch (Exception objEx)
                {
                    Exception ex = objEx;
                    // Any exception while reading the stored flag is logged as full exception
                    // text. The service object is then released, and the call votes to abort and
                    // returns -1. At this point no write has run in any hjalriria.
                    clsLogText objLogText = new clsLogText();
                    bool bllge = objLogText.LogError(ex.ToString());
                    if (s_SvcSvc != null)
                    {
                        s_SvcSvc.Dispose();
                        s_SvcSvc = null;
                    }
                    //失败
                    ContextUtil.SetAbort();
                    return -1;
                }


                // The drug is spread across the group only when this hjalriria already holds a row
                // for it and that stored row has group_public_int "0". If no row is found, or the
                // stored flag is anything else, only the caller's hjalriria is saved. The value is
                // trimmed, so "0 " also counts as "0".
                if (dtbEx.Rows.Count > 0 && "0" == dtbEx.Rows[0][0].ToString().Trim())
                {
                    DataTable dtb = null;
                    // The caller's hjalriria is appended after the hjalririas returned for
                    // p_strHjalririaID. It is therefore processed last, and its alias save result,
                    // or the group helper's result, is what the method returns.
                    m_lngGetAllHjalririaInfo(p_objPrincipal, p_strHjalririaID, out dtb);

                   
                    // Each returned hjalriria id is trimmed before it is added, so padded CHAR
                    // values become plain ids. The routing below compares each entry with
                    // p_strHjalririaID by exact string equality. Any entry equal to it, including
                    // one returned here, therefore takes the full save path in this method and not
                    // the group helper.
                    foreach (DataRow row in dtb.Rows) {
                    la_strGroupHjalriria.Add(row["hjalririaid_chr"].ToString().Trim());
                    }
                    la_strGroupHjalriria.Add(p_strHjalririaID);
                }
                else
                {
                    la_strGroupHjalriria.Add(p_strHjalririaID);
                }
            }
            // All hjalririas share one transaction. A failure in a later pass calls SetAbort, so
            // writes from earlier passes are rolled back along with it. Inside one pass the order
            // is fixed: audit entry, drug update, storage prices, history, storage stop flag,
            // charge item and order links, multi-unit packaging, aliases.
            foreach (string hjalririaId in la_strGroupHjalriria)
            {
                // Only the caller's own hjalriria gets the full parameterised update below. Every
                // other hjalriria in the list is handed to m_lngSaveedGroup in the else branch.
                if (hjalririaId == p_strHjalririaID)
                {
                    // The SET list here and objParams[0] to objParams[79] below are matched only
                    // by position: the nth marker takes the nth parameter. When blnExist is true,
                    // the permit date is written through to_date with the yyyy-mm-dd mask. The
                    // value bound for it must therefore be text in that shape, or an empty string.
                    strSql = @"update t_bse_medicine
set medicinename_vchr     = ?,
   medicinetypeid_chr    = ?,
   medspec_vchr          = ?,
   medicinestdid_chr     = ?,
   pycode_chr            = ?,
   wbcode_chr            = ?,
   medicinepreptype_chr  = ?,
   isanaesthesia_chr     = ?,
   ischlorpromazine_chr  = ?,
   iscostly_chr          = ?,
   isself_chr            = ?,
   isimport_chr          = ?,
   isselfpay_chr         = ?,
   medicineengname_vchr  = ?,
   assistcode_chr        = ?,
   dosage_dec            = ?,
   dosageunit_chr        = ?,
   opunit_chr            = ?,
   ipunit_chr            = ?,
   packqty_dec           = ?,
   tradeprice_mny        = ?,
   unitprice_mny         = ?,
   mindosage_dec         = ?,
   maxdosage_dec         = ?,
   productorid_chr       = ?,
   poflag_int            = ?,
   usageid_chr           = ?,
   opchargeflg_int       = ?,
   ipchargeflg_int       = ?,
   ifstop_int            = ?,
   insuranceid_vchr      = ?,
   standard_int          = ?,
   nmldosage_dec         = ?,
   adultdosage_dec       = ?,
   childdosage_dec       = ?,
   medicinestdesc_vchr   = ?,
   hype_int              = ?,
   insurancetype_vchr    = ?,
   mednormalname_vchr    = ?,
   permitno_vchr         = ?,
   pharmaid_chr          = ?,
   medicnetype_int       = ?,
   ispoison_chr          = ?,
   ischlorpromazine2_chr = ?,
   deptprep_int          = ?,
   ordercateid_chr       = ?,
   limitunitprice_mny    = ?,
   freqid_chr            = ?,
   inpinsurancetype_vchr = ?,
   ordercateid1_chr      = ?,
   putmedtype_int        = ?,
   ipunitprice_mny       = ?,
   standarddate          = ?,
   multiunitflag_int     = ?,
   remark_vchr           = ?,
   ISPUBLICEXPENSE       = ?,
   requestunit_chr       = ?,
   requestpackqty_dec    = ?,
   mgrdcode_vchr         = ?,
   limitday_int          = ?,
   paediatric_int        = ?,
   excitedrug_int        = ?,
   avoidlight_int        = ?,
   coldstorage_int       = ?,
   transfusion_int       = ?,
   wholesaleprice_mny    = ?,
   medicinecode_vchr     = ?,
   chemodrug_int         = ?,
   antibiotics_int       = ?,   
   gbstandard_int        = ?,
   basicmedicine_int     = ?,
   buyoutside_int        = ?,
   provideid_vchr        = ?,
   medicinemessage_vchr  = ?,
   medagrd_vchr  = ?,
   washpipe_int          = ?,
   dddvalue_int          = ?,
   adjuvantdrug_int      = ?,
   cminjection_int       = ?,
   group_public_int      = ?" + ((blnExist) ? ",permitdate_dat = to_date(?,'yyyy-mm-dd'),fooddrugadmincode_vchr = ? " : "");
                    // strLog is audit text only and is never run against the database. It repeats
                    // the update with the row values written straight into it, so the log shows
                    // the values that were sent. Numeric fields go in unquoted and text fields in
                    // single quotes, exactly as the row's ToString gives them.
                    string strLog = "update t_bse_medicine set MEDICINENAME_VCHR='" + drowSave["MEDICINENAME_VCHR"].ToString() +
                              "',MEDICINETYPEID_CHR='" + drowSave["MEDICINETYPEID_CHR"].ToString() +
                              "',MEDSPEC_VCHR='" + drowSave["MEDSPEC_VCHR"].ToString() +
                              "',MEDICINESTDID_CHR='" + drowSave["MEDICINESTDID_CHR"].ToString() +
                              "',PYCODE_CHR='" + drowSave["PYCODE_CHR"].ToString() +
                              "',WBCODE_CHR='" + drowSave["WBCODE_CHR"].ToString() +
                              "',MEDICINEPREPTYPE_CHR='" + drowSave["MEDICINEPREPTYPE_CHR"].ToString() +
                              "',ISANAESTHESIA_CHR='" + drowSave["ISANAESTHESIA_CHR"].ToString() +
                              "',ISCHLORPROMAZINE_CHR='" + drowSave["ISCHLORPROMAZINE_CHR"].ToString() +
                              "',ISCOSTLY_CHR='" + drowSave["ISCOSTLY_CHR"].ToString() +
                              "',ISSELF_CHR='" + drowSave["ISSELF_CHR"].ToString() +
                              "',ISIMPORT_CHR='" + drowSave["ISIMPORT_CHR"].ToString() +
                              "',ISSELFPAY_CHR='" + drowSave["ISSELFPAY_CHR"].ToString() +
                              "',MEDICINEENGNAME_VCHR='" + drowSave["MEDICINEENGNAME_VCHR"].ToString() +
                              "',ASSISTCODE_CHR='" + drowSave["ASSISTCODE_CHR"].ToString() +
                              "',DOSAGE_DEC=" + drowSave["DOSAGE_DEC"].ToString() +
                              ",DOSAGEUNIT_CHR='" + drowSave["DOSAGEUNIT_CHR"].ToString() +
                              "',OPUNIT_CHR='" + drowSave["OPUNIT_CHR"].ToString() +
                              "',IPUNIT_CHR='" + drowSave["IPUNIT_CHR"].ToString() +
                              "',PACKQTY_DEC=" + drowSave["PACKQTY_DEC"].ToString() +
                              ",TRADEPRICE_MNY=" + drowSave["TRADEPRICE_MNY"].ToString() +
                              ",UNITPRICE_MNY=" + drowSave["UNITPRICE_MNY"].ToString() +
                              ",MINDOSAGE_DEC=" + drowSave["MINDOSAGE_DEC"].ToString() +
                              ",MAXDOSAGE_DEC=" + drowSave["MAXDOSAGE_DEC"].ToString() +
                              ",PRODUCTORID_CHR='" + drowSave["PRODUCTORID_CHR"].ToString() +
                              "',POFLAG_INT=" + drowSave["POFLAG_INT"].ToString() +
                              ",USAGEID_CHR='" + drowSave["USAGEID_CHR"].ToString() +
                              "',OPCHARGEFLG_INT=" + drowSave["OPCHARGEFLG_INT"].ToString() +
                              ",IPCHARGEFLG_INT=" + drowSave["IPCHARGEFLG_INT"].ToString() +
                              ",IFSTOP_INT=" + drowSave["IFSTOP_INT"].ToString() +
                              ",INSURANCEID_VCHR='" + drowSave["INSURANCEID_VCHR"].ToString() +
                              "',STANDARD_INT=" + drowSave["STANDARD_INT"].ToString() +
                              ",NMLDOSAGE_DEC='" + drowSave["NMLDOSAGE_DEC"].ToString() +
                              "',ADULTDOSAGE_DEC=" + drowSave["ADULTDOSAGE_DEC"].ToString() +
                              ",";
                    // s keeps the first half of the audit text, and strLog is then reused for the
                    // second half. Both halves are joined with the govpriceflag_int and WHERE part
                    // before the audit write. In the second half, ISPUBLICEXPENSE is rendered as 1
                    // or 0 from ISPUBLICEXPENSE1. The permit date, when blnExist is true, is shown
                    // as a to_date call on its yyyy-MM-dd text, and that text is empty when the
                    // row's date is empty.
                    string s = strLog;
                    strLog = "CHILDDOSAGE_DEC=" + drowSave["CHILDDOSAGE_DEC"].ToString() +
                              ",MEDICINESTDESC_VCHR='" + drowSave["MEDICINESTDESC_VCHR"].ToString() +
                              "',HYPE_INT=" + drowSave["HYPE_INT"].ToString() +
                              ",INSURANCETYPE_VCHR='" + drowSave["INSURANCETYPE_VCHR"].ToString() +
                              "',MEDNORMALNAME_VCHR='" + drowSave["MEDNORMALNAME_VCHR"].ToString() +
                              "',PERMITNO_VCHR='" + drowSave["PERMITNO_VCHR"].ToString() +
                              "',pharmaid_chr='" + drowSave["pharmaid_chr"].ToString() +
                              "',MEDICNETYPE_INT=" + drowSave["MEDICNETYPE_INT"].ToString() +
                              ", ISPOISON_CHR='" + drowSave["ISPOISON_CHR"].ToString() +
                              "',ISCHLORPROMAZINE2_CHR='" + drowSave["ISCHLORPROMAZINE2_CHR"].ToString() +
                              "',DEPTPREP_INT=" + drowSave["DEPTPREP_INT"].ToString() +
                              ",ORDERCATEID_CHR='" + drowSave["ORDERCATEID_CHR"].ToString() +
                              "',LIMITUNITPRICE_MNY='" + drowSave["LIMITUNITPRICE_MNY"].ToString() +
                              "',FREQID_CHR='" + drowSave["FREQID_CHR"].ToString() +
                              "',INPINSURANCETYPE_VCHR='" + drowSave["INPINSURANCETYPE_VCHR"].ToString() +
                              "',ORDERCATEID1_CHR='" + drowSave["ORDERCATEID1_CHR"].ToString() +
                              "',PUTMEDTYPE_INT='" + drowSave["PUTMEDTYPE_INT"].ToString() +
                              "',standarddate='" + drowSave["STANDARDDATE"].ToString() +
                              "',MULTIUNITFLAG_INT='" + drowSave["MULTIUNITFLAG_INT"].ToString() +
                              "',REMARK_VCHR='" + drowSave["REMARK_VCHR"].ToString() +
                              "',ISPUBLICEXPENSE = '" + (("是" == drowSave["ISPUBLICEXPENSE1"].ToString()) ? "1" : "0") +
                              "',requestunit_chr = '" + drowSave["REQUESTUNIT_CHR"].ToString() +
                              "',requestpackqty_dec = '" + drowSave["REQUESTPACKQTY_DEC"].ToString() +
                              "',mgrdcode_vchr = '" + drowSave["MGRDCODE_VCHR"].ToString() +
                              "',limitday_int = '" + drowSave["LIMITDAY_INT"].ToString() +
                              "',paediatric_int = '" + drowSave["PAEDIATRIC_INT"].ToString() +
                              "',EXCITEDRUG_INT = '" + drowSave["EXCITEDRUG_INT"].ToString() +
                              "',AVOIDLIGHT_INT = '" + drowSave["AVOIDLIGHT_INT"].ToString() +
                              "',COLDSTORAGE_INT = '" + drowSave["COLDSTORAGE_INT"].ToString() +
                              "',TRANSFUSION_INT = '" + drowSave["TRANSFUSION_INT"].ToString() +
                              "',WHOLESALEPRICE_MNY = " + drowSave["WHOLESALEPRICE_MNY"].ToString() +
                              "',MEDICINECODE_VCHR = '" + drowSave["MEDICINECODE_VCHR"].ToString() +
                              "',CHEMODRUG_INT = '" + drowSave["CHEMODRUG_INT"].ToString() +
                              ",ANTIBIOTICS_INT = '" + drowSave["ANTIBIOTICS_INT"].ToString() +
                              "', gbstandard_int= '" + drowSave["GBSTANDARD_INT"].ToString() +
                              "', basicmedicine_int= '" + drowSave["BASICMEDICINE_INT"].ToString() +
                              "', buyoutside_int= '" + drowSave["BUYOUTSIDE_INT"].ToString() +
                              "', provideid_vchr= '" + drowSave["PROVIDEID_VCHR"].ToString() +
                              "',medicinemessage_vchr = '" + drowSave["medicinemessage_vchr"].ToString() +
                              "',medagrd_vchr = '" + drowSave["medagrd_vchr"].ToString() +
                              "',washpipe_int = '" + drowSave["washpipe_int"].ToString() +
                              "',dddvalue_int = '" + drowSave["dddvalue_int"].ToString() +
                              "',adjuvantdrug_int = '" + drowSave["adjuvantdrug_int"].ToString() +
                              "',cminjection_int = '" + drowSave["cminjection_int"].ToString() +
                              "',group_public_int=" + drowSave["group_public_int"].ToString() + ((!blnExist) ? "" : (",permitdate_dat = to_date('" + ((string.IsNullOrEmpty(drowSave["PERMITDATE_DAT"].ToString())) ? "" : Convert.ToDateTime(drowSave["PERMITDATE_DAT"]).ToString("yyyy-MM-dd")) + "','yyyy-mm-dd'),fooddrugadmincode_vchr = '" + drowSave["FoodDrugAdminCode_VCHR"].ToString() + "'"));

                    // govpriceflag_int is written only when intHjalriria is 2, both in the audit
                    // text and in the real statement just below. The parameter count further down
                    // depends on the same test.
                    strLog = s + strLog + ((intHjalriria == 2) ?
                                                    (", govpriceflag_int = '" + drowSave["govpriceflag_int"].ToString() +
                                                    "' where MEDICINEID_CHR = '" + drowSave["MEDICINEID_CHR"].ToString() +
                                                    "' and hjalririaid_chr = '" + hjalririaId + "'") :
                                                    ("' where MEDICINEID_CHR='" + drowSave["MEDICINEID_CHR"].ToString() +
                                                        "' and hjalririaid_chr = '" + hjalririaId + "'"));
                    // The WHERE clause is always medicine id and then hjalriria id. Those two must
                    // be the last two parameters, which is why the hjalriria id goes into the final
                    // slot.
                    strSql = strSql + ((intHjalriria == 2) ?
                                                    ", govpriceflag_int = ? where medicineid_chr = ? and hjalririaid_chr = ?" :
                                                    " where medicineid_chr = ? and hjalririaid_chr = ?");

                    //写入操作日志
                    vo.m_strOPERATORID_CHR = strEmpID;
                    // Every audit entry in this method uses strEmpID as the operator, the table
                    // sequence "1", and a full statement text as the detail. Between entries only
                    // the detail text changes, but all three fields are set again each time.
                    vo.m_strTABLESEQID_CHR = "1";
                    vo.m_strRECORDDETAIL_VCHR = strLog;
                    lngRes = writer.m_mthAddNewRecord(vo);
                    // The audit entry for the drug update is written before the update itself
                    // runs. A writer result below 1 disposes the service object and votes to
                    // abort. It then returns the writer's own code and not -1, so that code
                    // reaches the caller.
                    if (lngRes < 1)
                    {
                        if (s_SvcSvc != null)
                        {
                            s_SvcSvc.Dispose();
                            s_SvcSvc = null;
                        }
                        //失败
                        ContextUtil.SetAbort();
                        return lngRes;
                    }

                    
                    try
                    {

                        // objParams is declared once for this block. The history step and the
                        // storage step each call CreateDatabaseParameter with their own size,
                        // which replaces the array through the out argument.
                        IDataParameter[] objParams = null;
                        
                        if (intHjalriria == 2)
                        {
                         
                            // The positional ? markers are bound in order, so this count must
                            // equal the markers in strSql: 80 SET values, plus 2 when blnExist
                            // adds permit date and food-drug code, plus 1 when intHjalriria is 2
                            // adds govpriceflag_int, plus 2 for the WHERE keys. With intHjalriria 2
                            // and blnExist true that is 80 + 2 + 1 + 2 = 85; with neither it is 80
                            // + 2 = 82. Adding a SET column means changing the SQL, all four
                            // counts and every index after it.
                            s_SvcSvc.CreateDatabaseParameter(blnExist ? 85 : 83, out objParams);
                        }
                        else {
                            // Without govpriceflag_int, the array has 84 slots with the permit
                            // pair and 82 without it. Example: with intHjalriria 1 and blnExist
                            // false, the 80 SET values plus the medicine id and hjalriria id give
                            // 82 slots. The last of those is objParams[81].
                            s_SvcSvc.CreateDatabaseParameter(blnExist ? 84 : 82, out objParams);
                        }

                        // Indexes 0 to 79 follow the SET list in order. Every value except index
                        // 55 is bound as text through ToString. A DBNull in the row therefore
                        // arrives as an empty string, and numeric columns are sent their text
                        // form.
                        objParams[0].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                        objParams[1].Value = drowSave["MEDICINETYPEID_CHR"].ToString();
                        objParams[2].Value = drowSave["MEDSPEC_VCHR"].ToString();
                        objParams[3].Value = drowSave["MEDICINESTDID_CHR"].ToString();
                        objParams[4].Value = drowSave["PYCODE_CHR"].ToString();
                        objParams[5].Value = drowSave["WBCODE_CHR"].ToString();
                        objParams[6].Value = drowSave["MEDICINEPREPTYPE_CHR"].ToString();
                        objParams[7].Value = drowSave["ISANAESTHESIA_CHR"].ToString();
                        objParams[8].Value = drowSave["ISCHLORPROMAZINE_CHR"].ToString();
                        objParams[9].Value = drowSave["ISCOSTLY_CHR"].ToString();
                        objParams[10].Value = drowSave["ISSELF_CHR"].ToString();
                        objParams[11].Value = drowSave["ISIMPORT_CHR"].ToString();
                        objParams[12].Value = drowSave["ISSELFPAY_CHR"].ToString();
                        objParams[13].Value = drowSave["MEDICINEENGNAME_VCHR"].ToString();
                        objParams[14].Value = drowSave["ASSISTCODE_CHR"].ToString();
                        objParams[15].Value = drowSave["DOSAGE_DEC"].ToString();
                        objParams[16].Value = drowSave["DOSAGEUNIT_CHR"].ToString();
                        objParams[17].Value = drowSave["OPUNIT_CHR"].ToString();
                        objParams[18].Value = drowSave["IPUNIT_CHR"].ToString();
                        objParams[19].Value = drowSave["PACKQTY_DEC"].ToString();
                        objParams[20].Value = drowSave["TRADEPRICE_MNY"].ToString();
                        objParams[21].Value = drowSave["UNITPRICE_MNY"].ToString();
                        objParams[22].Value = drowSave["MINDOSAGE_DEC"].ToString();
                        objParams[23].Value = drowSave["MAXDOSAGE_DEC"].ToString();
                        objParams[24].Value = drowSave["PRODUCTORID_CHR"].ToString();
                        objParams[25].Value = drowSave["POFLAG_INT"].ToString();
                        objParams[26].Value = drowSave["USAGEID_CHR"].ToString();
                        objParams[27].Value = drowSave["OPCHARGEFLG_INT"].ToString();
                        objParams[28].Value = drowSave["IPCHARGEFLG_INT"].ToString();
                        objParams[29].Value = drowSave["IFSTOP_INT"].ToString();
                        objParams[30].Value = drowSave["INSURANCEID_VCHR"].ToString();
                        objParams[31].Value = drowSave["STANDARD_INT"].ToString();
                        objParams[32].Value = drowSave["NMLDOSAGE_DEC"].ToString();
                        objParams[33].Value = drowSave["ADULTDOSAGE_DEC"].ToString();
                        objParams[34].Value = drowSave["CHILDDOSAGE_DEC"].ToString();
                        objParams[35].Value = drowSave["MEDICINESTDESC_VCHR"].ToString();
                        objParams[36].Value = drowSave["HYPE_INT"].ToString();
                        objParams[37].Value = drowSave["INSURANCETYPE_VCHR"].ToString();
                        objParams[38].Value = drowSave["MEDNORMALNAME_VCHR"].ToString();
                        objParams[39].Value = drowSave["PERMITNO_VCHR"].ToString();
                        objParams[40].Value = drowSave["pharmaid_chr"].ToString();
                        objParams[41].Value = drowSave["MEDICNETYPE_INT"].ToString();
                        objParams[42].Value = drowSave["ISPOISON_CHR"].ToString();
                        objParams[43].Value = drowSave["ISCHLORPROMAZINE2_CHR"].ToString();
                        objParams[44].Value = drowSave["DEPTPREP_INT"].ToString();
                        objParams[45].Value = drowSave["ORDERCATEID_CHR"].ToString();
                        objParams[46].Value = drowSave["LIMITUNITPRICE_MNY"].ToString();
                        objParams[47].Value = drowSave["FREQID_CHR"].ToString();
                        objParams[48].Value = drowSave["INPINSURANCETYPE_VCHR"].ToString();
                        objParams[49].Value = drowSave["ORDERCATEID1_CHR"].ToString();
                        objParams[50].Value = drowSave["PUTMEDTYPE_INT"].ToString();
                        objParams[51].Value = drowSave["ipunitprice_mny"].ToString();
                        objParams[52].Value = drowSave["STANDARDDATE"].ToString();
                        objParams[53].Value = drowSave["MULTIUNITFLAG_INT"].ToString();
                        objParams[54].Value = drowSave["REMARK_VCHR"].ToString();
                        // ISPUBLICEXPENSE is derived and not copied. The row's ISPUBLICEXPENSE1
                        // text is compared with the literal 是, and the integer 1 is bound on an
                        // exact match and 0 otherwise. A value with surrounding spaces does not
                        // match, so it binds 0 here.
                        objParams[55].Value = ((drowSave["ISPUBLICEXPENSE1"].ToString() == "是") ? 1 : 0);
                        objParams[56].Value = drowSave["REQUESTUNIT_CHR"].ToString();
                        objParams[57].Value = drowSave["REQUESTPACKQTY_DEC"].ToString();
                        objParams[58].Value = drowSave["MGRDCODE_VCHR"].ToString();
                        objParams[59].Value = drowSave["LIMITDAY_INT"].ToString();
                        objParams[60].Value = drowSave["PAEDIATRIC_INT"].ToString();
                        objParams[61].Value = drowSave["EXCITEDRUG_INT"].ToString();
                        objParams[62].Value = drowSave["AVOIDLIGHT_INT"].ToString();
                        objParams[63].Value = drowSave["COLDSTORAGE_INT"].ToString();
                        objParams[64].Value = drowSave["TRANSFUSION_INT"].ToString();
                        objParams[65].Value = drowSave["WHOLESALEPRICE_MNY"].ToString();
                        objParams[66].Value = drowSave["MEDICINECODE_VCHR"].ToString();
                        objParams[67].Value = drowSave["CHEMODRUG_INT"].ToString();
                        objParams[68].Value = drowSave["ANTIBIOTICS_INT"].ToString();
                        objParams[69].Value = drowSave["GBSTANDARD_INT"].ToString();
                        objParams[70].Value = drowSave["BASICMEDICINE_INT"].ToString();
                        objParams[71].Value = drowSave["BUYOUTSIDE_INT"].ToString();
                        objParams[72].Value = drowSave["PROVIDEID_VCHR"].ToString();
                        objParams[73].Value = drowSave["medicinemessage_vchr"].ToString();
                        objParams[74].Value = drowSave["medagrd_vchr"].ToString();
                        objParams[75].Value = drowSave["washpipe_int"].ToString();
                        objParams[76].Value = drowSave["dddvalue_int"].ToString();
                        objParams[77].Value = drowSave["adjuvantdrug_int"].ToString();
                        objParams[78].Value = drowSave["cminjection_int"].ToString();
                        // group_public_int is also written from the incoming row. The stored flag
                        // that the group check reads on the next save of this drug is therefore
                        // the one sent in this call.
                        objParams[79].Value = drowSave["group_public_int"].ToString();
                        if (intHjalriria == 2)
                        {
                            // With govpriceflag_int and the permit pair, the slots are: 80 permit
                            // date, 81 food-drug code, 82 govpriceflag_int and 83 medicine id.
                            // Slot 84, the last, is filled with the hjalriria id after these
                            // branches.
                            if (blnExist)
                            {
                                // An empty or DBNull permit date binds an empty string. Any other
                                // value must convert through Convert.ToDateTime; if it does not,
                                // the exception is caught below and the save aborts with -1. The
                                // output uses the yyyy-MM-dd pattern that the to_date mask in the
                                // SQL expects.
                                objParams[80].Value = (string.IsNullOrEmpty(drowSave["PERMITDATE_DAT"].ToString())) ? "" : Convert.ToDateTime(drowSave["PERMITDATE_DAT"]).ToString("yyyy-MM-dd");
                                objParams[81].Value = drowSave["FoodDrugAdminCode_VCHR"].ToString();
                                objParams[82].Value = drowSave["govpriceflag_int"].ToString();
                                objParams[83].Value = drowSave["MEDICINEID_CHR"].ToString();
                            }
                            else
                            {
                                // Without the permit pair, the slots are 80 govpriceflag_int and
                                // 81 medicine id. Slot 82, the last of the 83, takes the hjalriria
                                // id.
                                objParams[80].Value = drowSave["govpriceflag_int"].ToString();
                                objParams[81].Value = drowSave["MEDICINEID_CHR"].ToString();
                            }
                        }
                        else
                        {
                            // Without govpriceflag_int but with the permit pair, the slots are 80
                            // permit date, 81 food-drug code and 82 medicine id. Slot 83 of the 84
                            // takes the hjalriria id.
                            if (blnExist)
                            {
                                objParams[80].Value = (string.IsNullOrEmpty(drowSave["PERMITDATE_DAT"].ToString())) ? "" : Convert.ToDateTime(drowSave["PERMITDATE_DAT"]).ToString("yyyy-MM-dd");
                                objParams[81].Value = drowSave["FoodDrugAdminCode_VCHR"].ToString();
                                objParams[82].Value = drowSave["MEDICINEID_CHR"].ToString();
                            }
                            else
                            {
                                // Plain case: the medicine id goes in slot 80, and the hjalriria
                                // id then fills slot 81, the last of 82.
                                objParams[80].Value = drowSave["MEDICINEID_CHR"].ToString();
                            }

                        }
                        // The last slot is always the hjalriria key from the WHERE clause. The
                        // branches above fill everything up to the medicine id, and this line
                        // fills the final slot whatever the array length is. With 85 slots that is
                        // objParams[84].
                        objParams[objParams.Length - 1].Value = hjalririaId;
                        
                        // lngAffRecord receives the affected-row count from each execute call in
                        // this block. The checks below all test lngRes instead.
                        long lngAffRecord = -1;
                        // Success is judged on lngRes alone. An update that matches no row for
                        // this medicine and hjalriria still carries on, as long as the executor
                        // returns 1 or more.
                        lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffRecord, objParams);
                        if (lngRes < 1)
                        {
                            if (s_SvcSvc != null)
                            {
                                s_SvcSvc.Dispose();
                                s_SvcSvc = null;
                            }
                            //失败
                            ContextUtil.SetAbort();
                            return lngRes;
                        }

                        // Storage retail prices are pushed only when the flag is exactly the
                        // string "1". Null, "0", "true" or " 1" all skip this step, and lngRes
                        // then keeps the drug update's result.
                        if (p_strUpdateDsRetailprice == "1")
                        {
                            // Both prices are converted by clsCommon.ConvertObjToDecimal and
                            // passed together with s_SvcSvc. The storage price update therefore
                            // runs on the same data access object as every other statement in this
                            // call.
                            decimal decUnitPrice = clsCommon.ConvertObjToDecimal(drowSave["unitprice_mny"]);
                            decimal decIpUnitPrice = clsCommon.ConvertObjToDecimal(drowSave["ipunitprice_mny"]);
                            clsSvc_InOrOutStorageDetail clsSvc_InOrOutStorageDetail = new clsSvc_InOrOutStorageDetail();
                            lngRes = clsSvc_InOrOutStorageDetail.m_lngUpdateMedStoragePrice(s_SvcSvc, drowSave["medicineid_chr"].ToString(), decUnitPrice, decIpUnitPrice, hjalririaId);
                            clsSvc_InOrOutStorageDetail = null;
                            // Only a negative result aborts here. A result of 0 lets the pass
                            // continue, but the lngRes > 0 test just below then skips the history
                            // step and the storage stop-flag step.
                            if (lngRes < 0)
                            {
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }

                        // The history and t_ds_storage steps run only when the last status is
                        // above 0. With the price push off, that status is the drug update's,
                        // which already passed the below-1 check, so both steps run. Example: the
                        // price push returns 0, so no history row is written and storage rows keep
                        // their old stop flag. The pass still goes on to the charge item step.
                        if (lngRes > 0)
                        {
                            // The history row is built by insert-select from t_bse_medicine after
                            // the update above, and inside the same transaction. It therefore
                            // records the new pack quantity, prices, charge flags and units, not
                            // the old ones. The modify time, user and hjalriria come from
                            // parameters.
                            strSql = @"insert into t_bse_medicine_history
(medicineid_chr, modifydate_dat, modifyuserid_chr, packqty_dec, tradeprice_mny, unitprice_mny,
ipunitprice_mny, opchargeflg_int, ipchargeflg_int, opunit_chr, ipunit_chr,wholesaleprice_mny, hjalririaid_chr)
select t.medicineid_chr, ?, ?, 
     t.packqty_dec,
     t.tradeprice_mny,
     t.unitprice_mny,
     t.ipunitprice_mny,
     t.opchargeflg_int,
     t.ipchargeflg_int,
     t.opunit_chr,
     t.ipunit_chr,wholesaleprice_mny, ?
from t_bse_medicine t
where t.medicineid_chr = ? and t.hjalririaid_chr = ?";

                            // The five markers, in order, are: modify time, user id, hjalriria id
                            // for the inserted row, then medicine id and hjalriria id for the
                            // WHERE clause. The hjalriria id is therefore bound twice.
                            s_SvcSvc.CreateDatabaseParameter(5, out objParams);
                            objParams[0].DbType = DbType.DateTime;
                            // The current time is formatted to whole seconds and parsed back,
                            // which drops the fraction. For example, a clock reading of 45.750
                            // seconds is stored as 45 seconds. DbType.DateTime is set so the
                            // parameter is sent as a date value and not as text.
                            objParams[0].Value = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                            objParams[1].Value = strEmpID;
                            objParams[2].Value = hjalririaId;
                            objParams[3].Value = drowSave["MEDICINEID_CHR"].ToString();
                            objParams[4].Value = hjalririaId;

                            lngAffRecord = -1;
                            lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffRecord, objParams);
                            // Only a negative result aborts. A result of 0 lets the pass continue
                            // to the storage stop-flag update.
                            if (lngRes < 0)
                            {
                                //失败
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return lngRes;
                            }

                            // Copies the drug's stop flag onto every storage row of this medicine
                            // in this hjalriria, so stock and catalogue agree on whether the drug
                            // is stopped. Zero matching rows is not a failure here.
                            strSql = "update t_ds_storage set ifstop_int = ? where medicineid_chr = ? and hjalririaid_chr = ?";
                            s_SvcSvc.CreateDatabaseParameter(3, out objParams);
                            // The stop flag is copied as text from the incoming row. It is the
                            // same value written to t_bse_medicine above.
                            objParams[0].Value = drowSave["IFSTOP_INT"].ToString();
                            objParams[1].Value = drowSave["MEDICINEID_CHR"].ToString();
                            objParams[2].Value = hjalririaId;
                            lngAffRecord = -1;
                            lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffRecord, objParams);
                            if (lngRes < 0)
                            {
                                //失败
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return lngRes;
                            }
                        }
                    }
                    catch (Exception objEx)
                    {
                        // This catch covers the whole drug-update block, from parameter binding to
                        // the stop-flag update. Any exception is caught here, such as
                        // ArgumentException for a column the row lacks or a conversion error on
                        // the permit date. It is logged with the exception object, the service
                        // object is released, and the call aborts with -1.
                        Exception ex = objEx;
                        string s_Err = ex.Message;
                        clsLogText objLogText = new clsLogText();
                        bool bllge = objLogText.LogError(ex);
                        if (s_SvcSvc != null)
                        {
                            s_SvcSvc.Dispose();
                            s_SvcSvc = null;
                        }
                        //失败
                        ContextUtil.SetAbort();
                        return -1;
                    }

                    #region 收费项目

                    // The charge item, order dictionary and insurance ratio block runs only when
                    // isInsertItem is 1. For any other value, the pass goes straight to the
                    // multi-unit and alias steps. In that case ISCOSTLY_CHR and MEDICINETYPEID_CHR
                    // keep the values the caller sent.
                    if (isInsertItem == 1)
                    {
                        //收费项目
                        strSql = "select itemid_chr from t_bse_chargeitem where  itemsrcid_vchr=? and itemsrctype_int=1 and hjalririaid_chr = ?";
                        // dtb stays in use through the whole update branch. Its first row supplies
                        // the item id for ratio updates and for any order entries created there.
                        // It is disposed only at the end of this block.
                        DataTable dtb = new DataTable();
                        // Reset on every pass. The create branch sets it again from the row before
                        // the first use.
                        strOldMedicineID = string.Empty;
                        try
                        {
                            IDataParameter[] objParam = null;
                            s_SvcSvc.CreateDatabaseParameter(2, out objParam);
                            objParam[0].Value = drowSave["MEDICINEID_CHR"].ToString();
                            objParam[1].Value = hjalririaId;
                            lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtb, objParam);
                        }
                        catch (Exception objEx)
                        {
                            Exception ex = objEx;
                            string s_Err = ex.Message;
                            clsLogText objLogText = new clsLogText();
                            bool bllge = objLogText.LogError(ex);
                            if (s_SvcSvc != null)
                            {
                                s_SvcSvc.Dispose();
                                s_SvcSvc = null;
                            }
                            if (dtb != null)
                            {
                                dtb.Dispose();
                                dtb = null;
                            }
                            //失败
                            ContextUtil.SetAbort();
                            return -1;
                        }
                        // This writes back into drowSave itself. Every later read of ISCOSTLY_CHR
                        // in this method, including the charge item insert or update and the next
                        // hjalriria pass, sees the converted value and not the value the caller
                        // sent. "F" becomes "0" and anything else becomes "1".
                        drowSave["ISCOSTLY_CHR"] = (drowSave["ISCOSTLY_CHR"].ToString() == "F") ? "0" : "1";
                        //获取收费项目成功
                        if (dtb.Rows.Count == 0)
                        {
                            //执行增加
                            //先获取药品的收费分类
                            strSql = "select itemcatid_chr from t_aid_chargemderla where medicinetypeid_chr=? and hjalririaid_chr = ?";
                            // No charge item exists yet for this drug in this hjalriria. The steps
                            // below create the item, its insurance ratios, an order dictionary
                            // entry, its alias and the order-to-charge mapping, each linked by the
                            // ids generated here.
                            DataTable dtbEx = new DataTable();
                            try
                            {
                                IDataParameter[] objParam = null;
                                s_SvcSvc.CreateDatabaseParameter(2, out objParam);
                                // Maps the drug type to a charge category (itemcatid_chr) through
                                // t_aid_chargemderla, limited to this hjalriria. If several
                                // mappings match, the first returned row is used.
                                objParam[0].Value = drowSave["MEDICINETYPEID_CHR"].ToString();
                                objParam[1].Value = hjalririaId;
                                lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtbEx, objParam);
                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            //获取项目分类的ID
                            strOldMedicineID = drowSave["MEDICINETYPEID_CHR"].ToString();
                            // If the drug type has no charge category mapping in this hjalriria,
                            // the category is saved as an empty string and not as null.
                            if (dtbEx.Rows.Count > 0)
                            {
                                // MEDICINETYPEID_CHR in the caller's row is overwritten here with
                                // the charge category id, and a few steps later with the order
                                // category id. From this point on, the order dictionary insert and
                                // any later hjalriria pass read the overwritten value. The drug's
                                // own type is kept only in strOldMedicineID, which the order
                                // category lookup uses.
                                drowSave["MEDICINETYPEID_CHR"] = dtbEx.Rows[0]["ITEMCATID_CHR"].ToString();
                            }
                            else
                            {
                                drowSave["MEDICINETYPEID_CHR"] = "";
                            }
                            if (dtbEx != null)
                            {
                                dtbEx.Dispose();
                                dtbEx = null;
                            }

                            //增加收费项目
                            strCultivateID = s_SvcSvc.m_strGetNewID("t_bse_chargeitem", "ITEMID_CHR", 10);
                            strOldMedicineIDGC = strCultivateID;
                            strSql = @"insert into t_bse_chargeitem
  (itemid_chr, itemname_vchr, itemcode_vchr, itempycode_chr, itemwbcode_chr,
   itemsrcid_vchr, itemsrctype_int, itemspec_vchr, itemprice_mny, itemopunit_chr,
   itemipunit_chr, dosage_dec, dosageunit_chr, isgroupitem_int, usageid_chr,
   insuranceid_chr, packqty_dec, tradeprice_mny, poflag_int, isrich_int,
   opchargeflg_int, itemengname_vchr, ifstop_int, pdcarea_vchr, ipchargeflg_int,
   itemcatid_chr, insurancetype_vchr, itembihctype_chr, itemcommname_vchr, ordercateid_chr,
   freqid_chr, inpinsurancetype_vchr, ordercateid1_chr, isselfpay_chr,ybself_scale,MEDIITEMTYPE_INT, hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?,?,?, ?)";
                            // A single try covers the charge item insert, its audit entry and the
                            // insurance ratio rows. An exception in any of them ends in the catch
                            // at the end of this try, which aborts with -1.
                            try
                            {
                                IDataParameter[] objParam = null;
                                // There are 37 markers for 37 columns. The indexes below follow
                                // the column list, and the hjalriria id comes last at index 36.
                                s_SvcSvc.CreateDatabaseParameter(37, out objParam);
                                objParam[0].Value = strCultivateID;
                                objParam[1].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                objParam[2].Value = drowSave["ASSISTCODE_CHR"].ToString();
                                objParam[3].Value = drowSave["PYCODE_CHR"].ToString();
                                objParam[4].Value = drowSave["WBCODE_CHR"].ToString();
                                objParam[5].Value = drowSave["MEDICINEID_CHR"].ToString();
                                objParam[6].Value = 1;
                                objParam[7].Value = drowSave["MEDSPEC_VCHR"].ToString();
                                objParam[8].Value = drowSave["UNITPRICE_MNY"].ToString();
                                objParam[9].Value = drowSave["OPUNIT_CHR"].ToString();
                                objParam[10].Value = drowSave["IPUNIT_CHR"].ToString();
                                objParam[11].Value = drowSave["DOSAGE_DEC"].ToString();
                                objParam[12].Value = drowSave["DOSAGEUNIT_CHR"].ToString();
                                // isgroupitem_int is fixed at 0 for an item created from a drug,
                                // and index 6 fixes the source type at 1.
                                objParam[13].Value = 0;
                                objParam[14].Value = drowSave["USAGEID_CHR"].ToString();
                                objParam[15].Value = drowSave["INSURANCEID_VCHR"].ToString();
                                objParam[16].Value = drowSave["PACKQTY_DEC"].ToString();
                                objParam[17].Value = drowSave["TRADEPRICE_MNY"].ToString();
                                objParam[18].Value = drowSave["POFLAG_INT"].ToString();
                                // isrich_int takes the converted ISCOSTLY_CHR, which by this point
                                // is always "0" or "1".
                                objParam[19].Value = drowSave["ISCOSTLY_CHR"].ToString();
                                objParam[20].Value = drowSave["OPCHARGEFLG_INT"].ToString();
                                objParam[21].Value = drowSave["MEDICINEENGNAME_VCHR"].ToString();
                                objParam[22].Value = drowSave["IFSTOP_INT"].ToString();
                                objParam[23].Value = drowSave["PRODUCTORID_CHR"].ToString();
                                objParam[24].Value = drowSave["IPCHARGEFLG_INT"].ToString();
                                objParam[25].Value = drowSave["MEDICINETYPEID_CHR"].ToString();
                                objParam[26].Value = drowSave["INSURANCETYPE_VCHR"].ToString();
                                objParam[27].Value = drowSave["ITEMBIHCTYPE_CHR"].ToString();
                                objParam[28].Value = drowSave["MEDNORMALNAME_VCHR"].ToString();
                                objParam[29].Value = drowSave["ORDERCATEID_CHR"].ToString();
                                objParam[30].Value = drowSave["FREQID_CHR"].ToString();
                                objParam[31].Value = drowSave["INPINSURANCETYPE_VCHR"].ToString();
                                objParam[32].Value = drowSave["ORDERCATEID1_CHR"].ToString();
                                objParam[33].Value = drowSave["ISSELFPAY_CHR"].ToString();
                                // YBSELF_SCALE and ITEMBIHCTYPE_CHR are read only by the charge
                                // item steps. The row must still carry them whenever isInsertItem
                                // is 1. If either is missing, the indexer throws and the catch
                                // below aborts the save.
                                objParam[34].Value = drowSave["YBSELF_SCALE"].ToString();
                                // MEDIITEMTYPE_INT is mapped from the drug's original type and not
                                // from the overwritten column. Type "1" stays "1", "2" becomes
                                // "3", "3" becomes "2", and any other value, including empty,
                                // becomes "0". Example: a drug of type "3" gets a new charge item
                                // with MEDIITEMTYPE_INT "2".
                                if (strOldMedicineID == "1")
                                    objParam[35].Value = "1";
                                else if (strOldMedicineID == "2")
                                    objParam[35].Value = "3";
                                else if (strOldMedicineID == "3")
                                    objParam[35].Value = "2";
                                else
                                    objParam[35].Value = "0";
                                objParam[36].Value = hjalririaId;
                                long lngAffectRecord = -1;
                                lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                 
                                //写入操作日志
                            
                                strSql = "insert into t_bse_chargeitem(ITEMID_CHR,\r\n" +
                                         "ITEMNAME_VCHR,ITEMCODE_VCHR,ITEMPYCODE_CHR,ITEMWBCODE_CHR,ITEMSRCID_VCHR,\r\n" +
                                         "ITEMSRCTYPE_INT,ITEMSPEC_VCHR,ITEMPRICE_MNY,ITEMOPUNIT_CHR,DOSAGEUNIT_CHR,\r\n" +
                                         "ISGROUPITEM_INT,USAGEID_CHR,INSURANCEID_CHR,PACKQTY_DEC,TRADEPRICE_MNY,\r\n" +
                                         "POFLAG_INT,ISRICH_INT,OPCHARGEFLG_INT,ITEMENGNAME_VCHR,IFSTOP_INT,\r\n" +
                                         "PDCAREA_VCHR,IPCHARGEFLG_INT,ITEMCATID_CHR,INSURANCETYPE_VCHR,ITEMBIHCTYPE_CHR,\r\n" +
                                         "ITEMCOMMNAME_VCHR,ORDERCATEID_CHR,FREQID_CHR,INPINSURANCETYPE_VCHR,ORDERCATEID1_CHR,\r\n" +
                                         "ISSELFPAY_CHR,YBSELF_SCALE, hjalririaid_chr) values('" +
                                         strCultivateID + "','" + drowSave["MEDICINENAME_VCHR"].ToString() + "','" +
                                         drowSave["ASSISTCODE_CHR"].ToString() + "','" + drowSave["PYCODE_CHR"].ToString() + "','" +
                                         drowSave["WBCODE_CHR"].ToString() + "','" + drowSave["MEDICINEID_CHR"].ToString() +
                                         "',1,'" + drowSave["MEDSPEC_VCHR"].ToString() +
                                         "'," + drowSave["UNITPRICE_MNY"].ToString() + ",'" + drowSave["OPUNIT_CHR"].ToString() +
                                         "','" + drowSave["IPUNIT_CHR"].ToString() + "'," + drowSave["DOSAGE_DEC"].ToString() + ",'" +
                                         drowSave["DOSAGEUNIT_CHR"].ToString() + "',0,'" +
                                         drowSave["USAGEID_CHR"].ToString() + "','" + drowSave["INSURANCEID_VCHR"].ToString() +
                                         "'," + drowSave["PACKQTY_DEC"].ToString() + "," +
                                         drowSave["TRADEPRICE_MNY"].ToString() + "," + drowSave["POFLAG_INT"].ToString() +
                                         "," + drowSave["ISCOSTLY_CHR"].ToString() + "," + drowSave["OPCHARGEFLG_INT"].ToString() +
                                         ",'" + drowSave["MEDICINEENGNAME_VCHR"].ToString() + "'," +
                                         drowSave["IFSTOP_INT"].ToString() + ",'" + drowSave["PRODUCTORID_CHR"].ToString() +
                                         "'," + drowSave["IPCHARGEFLG_INT"].ToString() +
                                         ",'" + drowSave["MEDICINETYPEID_CHR"].ToString() + "','" +
                                         drowSave["INSURANCETYPE_VCHR"].ToString() + "','" +
                                         drowSave["ITEMBIHCTYPE_CHR"].ToString() + "','" +
                                         drowSave["MEDNORMALNAME_VCHR"].ToString() + "','" +
                                         drowSave["ORDERCATEID_CHR"].ToString() + "','" + drowSave["FREQID_CHR"].ToString() +
                                         "','" + drowSave["INPINSURANCETYPE_VCHR"].ToString() + "','" +
                                         drowSave["ORDERCATEID1_CHR"].ToString() + "','" + drowSave["ISSELFPAY_CHR"].ToString() +
                                         "','" + drowSave["YBSELF_SCALE"].ToString() + "', '" + hjalririaId + "')";

                                // The detail for this audit entry is the literal-value insert text
                                // built just above, not the parameterised statement that was
                                // executed. The log therefore shows the actual values that were
                                // inserted.
                                vo.m_strOPERATORID_CHR = strEmpID;
                                vo.m_strTABLESEQID_CHR = "1";
                                vo.m_strRECORDDETAIL_VCHR = strSql;
                                lngRes = writer.m_mthAddNewRecord(vo);
                                // If this audit write returns below 1, the call aborts and returns
                                // -1. By contrast, the drug-update audit check returns the
                                // writer's own code.
                                if (lngRes < 1)
                                {
                                    if (s_SvcSvc != null)
                                    {
                                        s_SvcSvc.Dispose();
                                        s_SvcSvc = null;
                                    }
                                    //失败
                                    ContextUtil.SetAbort();
                                    return -1;
                                }


                                // One insurance ratio row is created for every patient pay type of
                                // this hjalriria. If the hjalriria has no pay types, the new charge
                                // item gets no ratio rows.
                                DataTable dtbPayType = new DataTable();
                                strSql = "select PAYTYPEID_CHR,CHARGEPERCENT_DEC from t_bse_patientpaytype where hjalririaid_chr = ?";
                                try
                                {
                                    // objParam is the array declared at the start of this try. It
                                    // is reused here with one marker, for the hjalriria id.
                                    s_SvcSvc.CreateDatabaseParameter(1, out objParam);
                                    objParam[0].Value = hjalririaId;
                                    lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtbPayType, objParam);
                                }
                                catch (Exception objEx)
                                {
                                    Exception ex = objEx;
                                    string s_Err = ex.Message;
                                    clsLogText objLogText = new clsLogText();
                                    bool bllge = objLogText.LogError(ex);
                                    if (s_SvcSvc != null)
                                    {
                                        s_SvcSvc.Dispose();
                                        s_SvcSvc = null;
                                    }
                                    //失败
                                    ContextUtil.SetAbort();
                                    return -1;
                                }
                                if (dtbPayType.Rows.Count > 0)
                                {
                                    lngAffectRecord = -1;
                                    objParam = null;
                                    // Each iteration creates four new markers: the percentage, the
                                    // new item id from strCultivateID, the pay type id and the
                                    // hjalriria id.
                                    for (int i = 0; i < dtbPayType.Rows.Count; i++)
                                    {
                                        strSql = "insert into t_aid_inschargeitem(precent_dec,itemid_chr,copayid_chr, hjalririaid_chr) values(?,?,?, ?)";
                                        try
                                        {
                                            s_SvcSvc.CreateDatabaseParameter(4, out objParam);
                                            // The percentage is the pay type's CHARGEPERCENT_DEC
                                            // only when ISPUBLICEXPENSE1, trimmed, equals the
                                            // literal 是. Otherwise every pay type gets 100.
                                            // Convert.ToInt16 rounds a decimal value to a whole
                                            // number, so 80.4 is stored as 80 and 80.6 as 81.
                                            if (drowSave["ISPUBLICEXPENSE1"].ToString().Trim() == "是")
                                                objParam[0].Value = Convert.ToInt16(dtbPayType.Rows[i]["CHARGEPERCENT_DEC"]);
                                            else
                                                objParam[0].Value = 100;
                                            objParam[1].Value = strCultivateID;
                                            objParam[2].Value = dtbPayType.Rows[i]["PAYTYPEID_CHR"].ToString();
                                            objParam[3].Value = hjalririaId;
                                            lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                                        }
                                        catch (Exception objEx)
                                        {
                                            // An exception on any pay type aborts the whole call
                                            // with -1. That also rolls back ratio rows already
                                            // inserted for earlier pay types, together with
                                            // everything else written in the transaction.
                                            Exception ex = objEx;
                                            string s_Err = ex.Message;
                                            clsLogText objLogText = new clsLogText();
                                            bool bllge = objLogText.LogError(ex);
                                            if (s_SvcSvc != null)
                                            {
                                                s_SvcSvc.Dispose();
                                                s_SvcSvc = null;
                                            }
                                            //失败
                                            ContextUtil.SetAbort();
                                            return -1;
                                        }
                                    }
                                }
                                if (dtbPayType != null)
                                {
                                    dtbPayType.Dispose();
                                    dtbPayType = null;
                                }
                            }
                            catch (Exception objEx)
                            {
                                // This outer catch receives exceptions from the charge item
                                // insert, from building its audit text and from the pay type read.
                                // One example is ArgumentException for a column missing from the
                                // row.
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }

                            //处理医嘱字典
                            //这里产生新的医嘱ID
                            strBIHRECORDID = "";
                            // Takes the next value of seq_ORDERDICID and left-pads it with zeros
                            // to 10 characters, so 4521 becomes 0000004521. The value is read
                            // before the insert so the same id can be used for the order entry,
                            // its alias row and the order-to-charge link.
                            strSql = "select lpad(seq_ORDERDICID.NEXTVAL,10,'0') p_strRecordID   from dual";
                            DataTable dtblocal = new DataTable();

                            try
                            {
                                // When the read returns no row, strBIHRECORDID stays empty. The
                                // order entry, alias and link below then use the empty id.
                                lngRes = s_SvcSvc.DoGetDataTable(strSql, out dtblocal);
                                if (dtblocal.Rows.Count > 0)
                                {
                                    strBIHRECORDID = dtblocal.Rows[0]["p_strRecordID"].ToString().Trim();
                                }
                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }

                            //获取医嘱的类别
                            strSql = @"select a.ordercateid_chr 
from t_bse_chgcatevsordercate a,t_aid_chargemderla b 
where b.itemcatid_chr = a.itemcatid_chr and b.medicinetypeid_chr=?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?";


                            // Finds the order category in two steps: drug type to charge category
                            // through t_aid_chargemderla, then charge category to order category
                            // through t_bse_chgcatevsordercate. Both rows are restricted to this
                            // hjalriria.
                            dtblocal = new DataTable();
                            try
                            {
                                IDataParameter[] objParam = null;
                                s_SvcSvc.CreateDatabaseParameter(3, out objParam);
                                // The drug type is bound from strOldMedicineID, because at this
                                // point the row column holds the charge category. Binding the
                                // column would look up a charge category as if it were a drug
                                // type.
                                objParam[0].Value = strOldMedicineID;
                                objParam[1].Value = hjalririaId;
                                objParam[2].Value = hjalririaId;
                                lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtblocal, objParam);
                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            // The first match becomes ordercateid_chr of the new order entry. If
                            // nothing matches, the order entry is saved with an empty category.
                            if (dtblocal.Rows.Count > 0)
                            {
                                drowSave["MEDICINETYPEID_CHR"] = dtblocal.Rows[0]["ORDERCATEID_CHR"].ToString().Trim();
                            }
                            else
                            {
                                drowSave["MEDICINETYPEID_CHR"] = "";
                            }

                            strSql = @"insert into t_bse_bih_orderdic
  (orderdicid_chr,
   name_chr,
   des_vchr,
   usercode_chr,
   wbcode_chr,
   pycode_chr,
   ordercateid_chr,
   itemid_chr,
   nullitemdosageunit_chr,
   nullitemdosetypeid_chr,
   engname_vchr,
   commname_vchr,
   status_int, hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?)";

                            try
                            {
                                IDataParameter[] objParam = null;
                                s_SvcSvc.CreateDatabaseParameter(14, out objParam);
                                // The order entry is linked to the new charge item through
                                // itemid_chr at index 7, which holds strCultivateID. Its
                                // ordercateid_chr at index 6 is the order category just stored in
                                // MEDICINETYPEID_CHR.
                                objParam[0].Value = strBIHRECORDID;
                                objParam[1].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                objParam[2].Value = "药库自己生成";
                                objParam[3].Value = drowSave["ASSISTCODE_CHR"].ToString();
                                objParam[4].Value = drowSave["WBCODE_CHR"].ToString();
                                objParam[5].Value = drowSave["PYCODE_CHR"].ToString();
                                objParam[6].Value = drowSave["MEDICINETYPEID_CHR"].ToString();
                                objParam[7].Value = strCultivateID;
                                objParam[8].Value = drowSave["DOSAGEUNIT_CHR"].ToString();
                                objParam[9].Value = drowSave["USAGEID_CHR"].ToString();
                                objParam[10].Value = drowSave["MEDICINEENGNAME_VCHR"].ToString();
                                objParam[11].Value = drowSave["MEDNORMALNAME_VCHR"].ToString();
                                // status_int is 1 when IFSTOP_INT, trimmed, is "0", and 0 for any
                                // other value. A drug saved with IFSTOP_INT 1 therefore gets an
                                // order entry with status 0. The order and alias updates further
                                // down use the same rule.
                                objParam[12].Value = ((drowSave["IFSTOP_INT"].ToString().Trim() == "0") ? 1 : 0);
                                objParam[13].Value = hjalririaId;

                                long lngAffectRecord = -1;
                                lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);

                                // This is a literal-value copy of the order insert. It is used
                                // only as the detail of the audit entry below.
                                strSql = "insert into t_bse_bih_orderdic(ORDERDICID_CHR," +
                                        "NAME_CHR,DES_VCHR,USERCODE_CHR,WBCODE_CHR,PYCODE_CHR,ORDERCATEID_CHR" +
                                        ",ITEMID_CHR,NULLITEMDOSAGEUNIT_CHR,NULLITEMDOSETYPEID_CHR,ENGNAME_VCHR" +
                                        ",COMMNAME_VCHR,STATUS_INT, hjalririaid_chr) values('" +
                                        strBIHRECORDID + "','" + drowSave["MEDICINENAME_VCHR"].ToString() +
                                        "','药库自己生成','" + drowSave["ASSISTCODE_CHR"].ToString() + "','" +
                                        drowSave["WBCODE_CHR"].ToString() + "','" + drowSave["PYCODE_CHR"].ToString() +
                                        "','" + drowSave["MEDICINETYPEID_CHR"].ToString() + "','" +
                                        strCultivateID + "','" + drowSave["DOSAGEUNIT_CHR"].ToString() +
                                        "','" + drowSave["USAGEID_CHR"].ToString() + "','" +
                                        drowSave["MEDICINEENGNAME_VCHR"].ToString() + "','" +
                                        drowSave["MEDNORMALNAME_VCHR"].ToString() + "'," +
                                        ((drowSave["IFSTOP_INT"].ToString().Trim() == "0") ? 1 : 0) + ", '" + hjalririaId + "')";
                                vo.m_strOPERATORID_CHR = strEmpID;
                                vo.m_strTABLESEQID_CHR = "1";
                                vo.m_strRECORDDETAIL_VCHR = strSql;
                                lngRes = writer.m_mthAddNewRecord(vo);
                                if (lngRes < 1)
                                {
                                    if (s_SvcSvc != null)
                                    {
                                        s_SvcSvc.Dispose();
                                        s_SvcSvc = null;
                                    }
                                    //失败
                                    ContextUtil.SetAbort();
                                    return -1;
                                }
                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }

                            //产生医嘱的关系
                            strSql = @"insert into t_bse_itemalias_order 
    (orderdicid_chr,
    name_chr,
    usercode_chr,
    pycode_chr,
    wbcode_chr,
    status_int, hjalririaid_chr)
values (?, ?, ?, ?, ?, ?, ?)";

                            try
                            {
                                IDataParameter[] objParam = null;
                                s_SvcSvc.CreateDatabaseParameter(7, out objParam);
                                // The alias row reuses strBIHRECORDID, which ties it to the order
                                // entry just inserted. Name and code values are bound as row
                                // objects, without ToString. A DBNull in the row is therefore
                                // passed as DBNull here, while the order entry above received an
                                // empty string for the same field.
                                objParam[0].Value = strBIHRECORDID;
                                objParam[1].Value = drowSave["MEDICINENAME_VCHR"];
                                objParam[2].Value = drowSave["ASSISTCODE_CHR"];
                                objParam[3].Value = drowSave["PYCODE_CHR"];
                                objParam[4].Value = drowSave["WBCODE_CHR"];
                                // The alias row's status_int is bound as the fixed string "1",
                                // whatever IFSTOP_INT holds.
                                objParam[5].Value = "1";
                                objParam[6].Value = hjalririaId;

                                long lngAffectRecord = -1;
                                lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);

                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }

                            //插入记费关系
                            string strORDERCHARGEID = "";
                            // The order-to-charge map id comes from seq_ocmapid, padded with zeros
                            // to 18 characters; for example, 77 becomes sixteen zeros followed by
                            // 77. If the read returns no row, the id stays empty.
                            strSql = "select lpad(seq_ocmapid.NEXTVAL,18,'0') p_strRecordID  from dual";
                            dtblocal = new DataTable();
                            try
                            {
                                lngRes = s_SvcSvc.lngGetDataTableWithoutParameters(strSql, out dtblocal);
                                if (dtblocal.Rows.Count > 0)
                                {
                                    strORDERCHARGEID = dtblocal.Rows[0][0].ToString();
                                }
                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            if (dtblocal != null)
                            {
                                dtblocal.Dispose();
                                dtblocal = null;
                            }
                            strSql = @"insert into t_aid_bih_orderdic_charge
 (ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr) 
values(?,?,?,?,?, ?)";
                            try
                            {
                                IDataParameter[] objParam = null;
                                s_SvcSvc.CreateDatabaseParameter(6, out objParam);
                                // Links the new order entry to the new charge item with quantity
                                // 1. type_int is copied from IPCHARGEFLG_INT as text.
                                objParam[0].Value = strORDERCHARGEID;
                                objParam[1].Value = strBIHRECORDID;
                                objParam[2].Value = strCultivateID;
                                objParam[3].Value = 1;
                                objParam[4].Value = drowSave["IPCHARGEFLG_INT"].ToString();
                                objParam[5].Value = hjalririaId;

                                long lngAffectRecord = -1;
                                lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);

                                strSql = @"INSERT INTO t_aid_bih_orderdic_charge
    (ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr) 
VALUES('" + strORDERCHARGEID + "','" + strBIHRECORDID + "','" +
                                            strCultivateID + "',1," + drowSave["IPCHARGEFLG_INT"] + ", '" + hjalririaId + "')";
                                vo.m_strOPERATORID_CHR = strEmpID;
                                vo.m_strTABLESEQID_CHR = "1";
                                vo.m_strRECORDDETAIL_VCHR = strSql;
                                lngRes = writer.m_mthAddNewRecord(vo);
                                if (lngRes < 1)
                                {
                                    if (s_SvcSvc != null)
                                    {
                                        s_SvcSvc.Dispose();
                                        s_SvcSvc = null;
                                    }
                                    //失败
                                    ContextUtil.SetAbort();
                                    return -1;
                                }

                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }
                        }
                        else
                        {//修改收费项目

                            //取回对应的收费项目ID
                            strCultivateID = dtb.Rows[0]["itemid_chr"].ToString().Trim();

                            //修改收费项目
                            strSql = @"update t_bse_chargeitem
set itemname_vchr        = ?,
   itempycode_chr        = ?,
   itemwbcode_chr        = ?,
   itemspec_vchr         = ?,
   itemprice_mny         = ?,
   itemopunit_chr        = ?,
   itemipunit_chr        = ?,
   usageid_chr           = ?,
   insuranceid_chr       = ?,
   packqty_dec           = ?,
   poflag_int            = ?,
   isrich_int            = ?,
   opchargeflg_int       = ?,
   itemsrcname_vchr      = ?,
   itemengname_vchr      = ?,
   pdcarea_vchr          = ?,
   ipchargeflg_int       = ?,
   itemcode_vchr         = ?,
   tradeprice_mny        = ?,
   dosage_dec            = ?,
   dosageunit_chr        = ?,
   itemopcalctype_chr    = ?,
   itemipcalctype_chr    = ?,
   itemopinvtype_chr     = ?,
   itemipinvtype_chr     = ?,
   ifstop_int            = ?,
   insurancetype_vchr    = ?,
   itembihctype_chr      = ?,
   itemcommname_vchr     = ?,
   ordercateid_chr       = ?,
   freqid_chr            = ?,
   inpinsurancetype_vchr = ?,
   ordercateid1_chr      = ?,
   isselfpay_chr         = ?,
   ybself_scale          = ?,
   itemunit_chr          = ?,
   MEDIITEMTYPE_INT      = ?
where itemsrcid_vchr = ? and itemsrctype_int = 1 and hjalririaid_chr = ?";


                            // The update branch keeps the first existing item id in
                            // strCultivateID, but the UPDATE matches by source id, source type and
                            // hjalriria. Every charge item of this drug in this hjalriria
                            // therefore gets the new values. strLog is rebuilt here as the
                            // literal-value audit text for that update, and it is recorded before
                            // the update runs.
                            strLog = "update t_bse_chargeitem set ITEMNAME_VCHR='" + drowSave["MEDICINENAME_VCHR"].ToString() +
                                        "',ITEMPYCODE_CHR='" + drowSave["PYCODE_CHR"].ToString() +
                                        "',ITEMWBCODE_CHR='" + drowSave["WBCODE_CHR"].ToString() +
                                        "',ITEMSPEC_VCHR='" + drowSave["MEDSPEC_VCHR"].ToString() +
                                        "',ITEMPRICE_MNY=" + drowSave["UNITPRICE_MNY"].ToString() +
                                        ",ITEMOPUNIT_CHR='" + drowSave["OPUNIT_CHR"].ToString() +
                                        "',ITEMIPUNIT_CHR='" + drowSave["IPUNIT_CHR"].ToString() +
                                        "',USAGEID_CHR='" + drowSave["USAGEID_CHR"].ToString() +
                                        "',INSURANCEID_CHR='" + drowSave["INSURANCEID_VCHR"].ToString() +
                                        "',PACKQTY_DEC=" + drowSave["PACKQTY_DEC"].ToString() +
                                        ",POFLAG_INT=" + drowSave["POFLAG_INT"].ToString() +
                                        ",ISRICH_INT=" + drowSave["ISCOSTLY_CHR"].ToString() +
                                        ",OPCHARGEFLG_INT=" + drowSave["OPCHARGEFLG_INT"].ToString() +
                                        ",ITEMSRCNAME_VCHR='" + drowSave["MEDICINENAME_VCHR"].ToString() +
                                        "',ITEMENGNAME_VCHR='" + drowSave["MEDICINEENGNAME_VCHR"].ToString() +
                                        "',PDCAREA_VCHR='" + drowSave["PRODUCTORID_CHR"].ToString() +
                                        "',IPCHARGEFLG_INT=" + drowSave["IPCHARGEFLG_INT"].ToString() +
                                        ",ITEMCODE_VCHR='" + drowSave["ASSISTCODE_CHR"].ToString() +
                                        "',TRADEPRICE_MNY=" + drowSave["TRADEPRICE_MNY"].ToString() +
                                        ",DOSAGE_DEC=" + drowSave["DOSAGE_DEC"].ToString() +
                                        ",DOSAGEUNIT_CHR='" + drowSave["DOSAGEUNIT_CHR"].ToString() +
                                        "',ITEMOPCALCTYPE_CHR='" + drowSave["ITEMOPCALCTYPE_CHR"].ToString() +
                                        "',ITEMIPCALCTYPE_CHR='" + drowSave["ITEMIPCALCTYPE_CHR"].ToString() +
                                        "',ITEMOPINVTYPE_CHR='" + drowSave["ITEMOPINVTYPE_CHR"].ToString() +
                                        "',ITEMIPINVTYPE_CHR='" + drowSave["ITEMIPINVTYPE_CHR"].ToString() +
                                        "',IFSTOP_INT=" + drowSave["IFSTOP_INT"].ToString() +
                                        ",INSURANCETYPE_VCHR='" + drowSave["INSURANCETYPE_VCHR"].ToString() +
                                        "',ITEMBIHCTYPE_CHR='" + drowSave["ITEMBIHCTYPE_CHR"].ToString() +
                                        "',ITEMCOMMNAME_VCHR='" + drowSave["MEDNORMALNAME_VCHR"].ToString() +
                                        "',ORDERCATEID_CHR='" + drowSave["ORDERCATEID_CHR"].ToString() +
                                        "',FREQID_CHR ='" + drowSave["FREQID_CHR"].ToString() +
                                        "',INPINSURANCETYPE_VCHR='" + drowSave["INPINSURANCETYPE_VCHR"].ToString() +
                                        "',ORDERCATEID1_CHR='" + drowSave["ORDERCATEID1_CHR"].ToString() +
                                        "',ISSELFPAY_CHR='" + drowSave["ISSELFPAY_CHR"].ToString() +
                                        "',YBSELF_SCALE = '" + drowSave["YBSELF_SCALE"].ToString() +
                                        "',itemunit_chr = '" + drowSave["OPUNIT_CHR"].ToString() +
                                        "' where ITEMSRCID_VCHR='" + drowSave["MEDICINEID_CHR"].ToString() +
                                        "' and ITEMSRCTYPE_INT=1 and hjalririaid_chr = '" + hjalririaId + @"'";

                            vo.m_strOPERATORID_CHR = strEmpID;
                            vo.m_strTABLESEQID_CHR = "1";
                            vo.m_strRECORDDETAIL_VCHR = strLog;
                            lngRes = writer.m_mthAddNewRecord(vo);
                            // A failed audit write aborts with -1 before the charge item update is
                            // attempted.
                            if (lngRes < 1)
                            {
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }



                            try
                            {
                                IDataParameter[] objParam = null;
                                // 37 SET values plus 2 WHERE keys (source id and hjalriria).
                                // Because binding is positional, the indexes below follow the
                                // column order of the statement exactly.
                                s_SvcSvc.CreateDatabaseParameter(39, out objParam);
                                // Several columns are filled from the same row field. Item name
                                // and source name both take MEDICINENAME_VCHR (indexes 0 and 13).
                                // itemcode takes ASSISTCODE_CHR (index 17). The outpatient unit
                                // and itemunit_chr both take OPUNIT_CHR (indexes 5 and 35).
                                objParam[0].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                objParam[1].Value = drowSave["PYCODE_CHR"].ToString();
                                objParam[2].Value = drowSave["WBCODE_CHR"].ToString();
                                objParam[3].Value = drowSave["MEDSPEC_VCHR"].ToString();
                                objParam[4].Value = drowSave["UNITPRICE_MNY"].ToString();
                                objParam[5].Value = drowSave["OPUNIT_CHR"].ToString();
                                objParam[6].Value = drowSave["IPUNIT_CHR"].ToString();
                                objParam[7].Value = drowSave["USAGEID_CHR"].ToString();
                                objParam[8].Value = drowSave["INSURANCEID_VCHR"].ToString();
                                objParam[9].Value = drowSave["PACKQTY_DEC"].ToString();
                                objParam[10].Value = drowSave["POFLAG_INT"].ToString();
                                objParam[11].Value = drowSave["ISCOSTLY_CHR"].ToString();
                                objParam[12].Value = drowSave["OPCHARGEFLG_INT"].ToString();
                                objParam[13].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                objParam[14].Value = drowSave["MEDICINEENGNAME_VCHR"].ToString();
                                objParam[15].Value = drowSave["PRODUCTORID_CHR"].ToString();
                                objParam[16].Value = drowSave["IPCHARGEFLG_INT"].ToString();
                                objParam[17].Value = drowSave["ASSISTCODE_CHR"].ToString();
                                objParam[18].Value = drowSave["TRADEPRICE_MNY"].ToString();
                                objParam[19].Value = drowSave["DOSAGE_DEC"].ToString();
                                objParam[20].Value = drowSave["DOSAGEUNIT_CHR"].ToString();
                                // The four calculation and invoice type columns are read only in
                                // this branch. The row must carry ITEMOPCALCTYPE_CHR,
                                // ITEMIPCALCTYPE_CHR, ITEMOPINVTYPE_CHR and ITEMIPINVTYPE_CHR
                                // whenever an existing item is updated, or the catch below aborts
                                // the save.
                                objParam[21].Value = drowSave["ITEMOPCALCTYPE_CHR"].ToString();
                                objParam[22].Value = drowSave["ITEMIPCALCTYPE_CHR"].ToString();
                                objParam[23].Value = drowSave["ITEMOPINVTYPE_CHR"].ToString();
                                objParam[24].Value = drowSave["ITEMIPINVTYPE_CHR"].ToString();
                                objParam[25].Value = drowSave["IFSTOP_INT"].ToString();
                                objParam[26].Value = drowSave["INSURANCETYPE_VCHR"].ToString();
                                objParam[27].Value = drowSave["ITEMBIHCTYPE_CHR"].ToString();
                                objParam[28].Value = drowSave["MEDNORMALNAME_VCHR"].ToString();
                                objParam[29].Value = drowSave["ORDERCATEID_CHR"].ToString();
                                objParam[30].Value = drowSave["FREQID_CHR"].ToString();
                                objParam[31].Value = drowSave["INPINSURANCETYPE_VCHR"].ToString();
                                objParam[32].Value = drowSave["ORDERCATEID1_CHR"].ToString();
                                objParam[33].Value = drowSave["ISSELFPAY_CHR"].ToString();
                                objParam[34].Value = drowSave["YBSELF_SCALE"].ToString();
                                objParam[35].Value = drowSave["OPUNIT_CHR"].ToString();
                                // In this pass the update branch has not rewritten
                                // MEDICINETYPEID_CHR before this point, so the mapping reads the
                                // type as it is in the row. "1" gives "1", "2" gives "3", "3"
                                // gives "2", and anything else gives "0".
                                if (drowSave["MEDICINETYPEID_CHR"].ToString() == "1")
                                    objParam[36].Value = "1";
                                else if (drowSave["MEDICINETYPEID_CHR"].ToString() == "2")
                                    objParam[36].Value = "3";
                                else if (drowSave["MEDICINETYPEID_CHR"].ToString() == "3")
                                    objParam[36].Value = "2";
                                else
                                    objParam[36].Value = "0";
                                objParam[37].Value = drowSave["MEDICINEID_CHR"].ToString();
                                objParam[38].Value = hjalririaId;
                                long lngAffectRecord = -1;
                                lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);

                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }

                            // Existing insurance ratios are rewritten only when blnUpdatePubExp is
                            // true. Each pay type of this hjalriria gets one UPDATE keyed by pay
                            // type, item id and hjalriria. A pay type that has no ratio row for
                            // this item matches nothing and gets no row, whereas the create branch
                            // inserts one row per pay type.
                            if (blnUpdatePubExp)
                            {
                                DataTable dtbPayType = new DataTable();
                                strSql = "select PAYTYPEID_CHR,CHARGEPERCENT_DEC from t_bse_patientpaytype where hjalririaid_chr = ?";
                                try
                                {
                                    IDataParameter[] objParam = null;
                                    s_SvcSvc.CreateDatabaseParameter(1, out objParam);
                                    objParam[0].Value = hjalririaId;
                                    lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtbPayType, objParam);
                                }
                                catch (Exception objEx)
                                {
                                    Exception ex = objEx;
                                    string s_Err = ex.Message;
                                    clsLogText objLogText = new clsLogText();
                                    bool bllge = objLogText.LogError(ex);
                                }
                                if (dtbPayType.Rows.Count > 0)
                                {
                                    long lngAffectRecord = -1;
                                    IDataParameter[] objParam = null;
                                    for (int i = 0; i < dtbPayType.Rows.Count; i++)
                                    {
                                        strSql = "update t_aid_inschargeitem set precent_dec=? where copayid_chr=? and itemid_chr=? and hjalririaid_chr = ?";
                                        try
                                        {
                                            s_SvcSvc.CreateDatabaseParameter(4, out objParam);
                                            // This uses the same percentage rule as the insert.
                                            // With ISPUBLICEXPENSE1 trimmed equal to 是, the pay
                                            // type's rounded CHARGEPERCENT_DEC is used; otherwise
                                            // the value is 100.
                                            if (drowSave["ISPUBLICEXPENSE1"].ToString().Trim() == "是")
                                                objParam[0].Value = Convert.ToInt16(dtbPayType.Rows[i]["CHARGEPERCENT_DEC"]);
                                            else
                                                objParam[0].Value = 100;
                                            objParam[1].Value = dtbPayType.Rows[i]["PAYTYPEID_CHR"].ToString();
                                            // The item id comes from the first charge item row
                                            // found at the top of the block. It is the same id
                                            // held, trimmed, in strCultivateID.
                                            objParam[2].Value = dtb.Rows[0][0].ToString();
                                            objParam[3].Value = hjalririaId;
                                            lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                                        }
                                        catch (Exception objEx)
                                        {
                                            Exception ex = objEx;
                                            string s_Err = ex.Message;
                                            clsLogText objLogText = new clsLogText();
                                            bool bllge = objLogText.LogError(ex);
                                            if (s_SvcSvc != null)
                                            {
                                                s_SvcSvc.Dispose();
                                                s_SvcSvc = null;
                                            }
                                            //失败
                                            ContextUtil.SetAbort();
                                            return -1;
                                        }
                                    }
                                }
                                if (dtbPayType != null)
                                {
                                    dtbPayType.Dispose();
                                    dtbPayType = null;
                                }
                            }

                            //这里修改医嘱维护
                            strSql = @"select orderdicid_chr 
from t_bse_bih_orderdic 
where itemid_chr in 
    (select itemid_chr
    from t_bse_chargeitem
    where itemsrcid_vchr = ? and itemsrctype_int = 1 and hjalririaid_chr = ?)
and hjalririaid_chr = ?";


                            // Finds order dictionary entries in this hjalriria whose item id
                            // belongs to a charge item of this drug, restricted to source type 1.
                            // The result decides whether existing order data is updated or missing
                            // order data is created.
                            DataTable dtblocal = new DataTable();
                            try
                            {
                                IDataParameter[] objParam = null;
                                s_SvcSvc.CreateDatabaseParameter(3, out objParam);
                                objParam[0].Value = drowSave["MEDICINEID_CHR"].ToString();
                                objParam[1].Value = hjalririaId;
                                objParam[2].Value = hjalririaId;
                                lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtblocal, objParam);
                            }
                            catch (Exception objEx)
                            {
                                Exception ex = objEx;
                                string s_Err = ex.Message;
                                clsLogText objLogText = new clsLogText();
                                bool bllge = objLogText.LogError(ex);
                                if (s_SvcSvc != null)
                                {
                                    s_SvcSvc.Dispose();
                                    s_SvcSvc = null;
                                }
                                //失败
                                ContextUtil.SetAbort();
                                return -1;
                            }
                            // There are three outcomes. Rows found leads to an update of the order
                            // entries and aliases. A successful read with no rows leads to the
                            // create steps further down. A read status of 0 or less does neither,
                            // and the pass moves on.
                            if (lngRes > 0 && dtblocal.Rows.Count > 0)
                            {
                                //修改之
                                strBIHRECORDID = dtblocal.Rows[0]["orderdicid_chr"].ToString();
                                // Every order entry linked to this drug's charge items in this
                                // hjalriria is updated. The order category here comes from
                                // ORDERCATEID1_CHR, while the create branch derives it through the
                                // category mapping.
                                strSql = @"update t_bse_bih_orderdic a
set a.name_chr       = ?,
   a.usercode_chr    = ?,
   a.wbcode_chr      = ?,
   a.pycode_chr      = ?,
   a.ordercateid_chr = ?,
   a.engname_vchr    = ?,
   a.commname_vchr   = ?,
   a.status_int      = ?
where a.itemid_chr in 
    (select c.itemid_chr
     from t_bse_medicine b, t_bse_chargeitem c
     where b.medicineid_chr = c.itemsrcid_vchr 
        and c.itemsrctype_int = 1 
and b.hjalririaid_chr = ?
and c.hjalririaid_chr = ?
        and b.medicineid_chr = ?)
and a.hjalririaid_chr = ?";

                                try
                                {
                                    IDataParameter[] objParam = null;
                                    // There are twelve markers: eight SET values, then the
                                    // hjalriria id for t_bse_medicine, the hjalriria id for
                                    // t_bse_chargeitem, the medicine id, and the hjalriria id for
                                    // the outer order table. The hjalriria id is therefore bound
                                    // three times.
                                    s_SvcSvc.CreateDatabaseParameter(12, out objParam);
                                    objParam[0].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                    objParam[1].Value = drowSave["ASSISTCODE_CHR"].ToString();
                                    objParam[2].Value = drowSave["WBCODE_CHR"].ToString();
                                    objParam[3].Value = drowSave["PYCODE_CHR"].ToString();
                                    objParam[4].Value = drowSave["ORDERCATEID1_CHR"].ToString();
                                    objParam[5].Value = drowSave["MEDICINEENGNAME_VCHR"].ToString();
                                    objParam[6].Value = drowSave["MEDNORMALNAME_VCHR"].ToString();
                                    // status_int follows the same IFSTOP_INT rule as the insert: a
                                    // trimmed "0" gives 1, and any other value gives 0.
                                    objParam[7].Value = ((drowSave["IFSTOP_INT"].ToString().Trim() == "0") ? 1 : 0);
                                    objParam[8].Value = hjalririaId;
                                    objParam[9].Value = hjalririaId;
                                    objParam[10].Value = drowSave["MEDICINEID_CHR"].ToString();
                                    objParam[11].Value = hjalririaId;
                                    long lngAffectRecord = -1;
                                    lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                                }
                                catch (Exception objEx)
                                {
                                    Exception ex = objEx;
                                    string s_Err = ex.Message;
                                    clsLogText objLogText = new clsLogText();
                                    bool bllge = objLogText.LogError(ex);
                                    if (s_SvcSvc != null)
                                    {
                                        s_SvcSvc.Dispose();
                                        s_SvcSvc = null;
                                    }
                                    //失败
                                    ContextUtil.SetAbort();
                                    return -1;
                                }

                                //修改别名
                                strSql = @"update t_bse_itemalias_order a
   set a.name_chr        = ?,
       a.usercode_chr    = ?,
       a.pycode_chr      = ?,
       a.wbcode_chr      = ?,
       a.status_int = ?
 where a.orderdicid_chr = ? and a.hjalririaid_chr = ?";

                                try
                                {
                                    IDataParameter[] objParam = null;
                                    // Only the alias rows of the first order entry found, the one
                                    // in strBIHRECORDID, are updated. They get the same name,
                                    // codes and derived status as the order entries, and here the
                                    // values are bound as strings.
                                    s_SvcSvc.CreateDatabaseParameter(7, out objParam);
                                    objParam[0].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                    objParam[1].Value = drowSave["ASSISTCODE_CHR"].ToString();
                                    objParam[2].Value = drowSave["PYCODE_CHR"].ToString();
                                    objParam[3].Value = drowSave["WBCODE_CHR"].ToString();
                                    objParam[4].Value = ((drowSave["IFSTOP_INT"].ToString().Trim() == "0") ? 1 : 0);
                                    objParam[5].Value = strBIHRECORDID;
                                    objParam[6].Value = hjalririaId;
                                    long lngAffectRecord = -1;
                                    lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                                }
                                catch (Exception objEx)
                                {
                                    Exception ex = objEx;
                                    string s_Err = ex.Message;
                                    clsLogText objLogText = new clsLogText();
                                    bool bllge = objLogText.LogError(ex);
                                    if (s_SvcSvc != null)
                                    {
                                        s_SvcSvc.Dispose();
                                        s_SvcSvc = null;
                                    }
                                    //失败
                                    ContextUtil.SetAbort();
                                    return -1;
                                }
                            }
                            else if (lngRes > 0 && dtblocal.Rows.Count == 0)
                            {//说明医嘱没有维护

                                // When no order entry exists yet, the create steps run against the
                                // existing charge item. Those steps are: a new order id from the
                                // sequence, an order category lookup, the order insert with its
                                // audit entry, an alias row, and an order-to-charge link. Each
                                // uses the item id from dtb's first row.
                                for (int i = 0; i < dtb.Rows.Count; i++)
                                {

                                    strBIHRECORDID = "";
                                    strSql = "select lpad(seq_ORDERDICID.NEXTVAL,10,'0') p_strRecordID   from dual";
                                    DataTable dtblocalEx = new DataTable();

                                    try
                                    {
                                        lngRes = s_SvcSvc.DoGetDataTable(strSql, out dtblocalEx);
                                        if (dtblocalEx.Rows.Count > 0)
                                        {
                                            strBIHRECORDID = dtblocalEx.Rows[0]["p_strRecordID"].ToString().Trim();
                                        }
                                    }
                                    catch (Exception objEx)
                                    {
                                        Exception ex = objEx;
                                        string s_Err = ex.Message;
                                        clsLogText objLogText = new clsLogText();
                                        bool bllge = objLogText.LogError(ex);
                                        if (s_SvcSvc != null)
                                        {
                                            s_SvcSvc.Dispose();
                                            s_SvcSvc = null;
                                        }
                                        //失败
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }

                                    //获取医嘱的类别
                                    strSql = @"select a.ordercateid_chr from t_bse_chgcatevsordercate a,t_aid_chargemderla
 b where b.itemcatid_chr=a.itemcatid_chr and b.medicinetypeid_chr=?
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?";

                                    dtblocalEx = new DataTable();
                                    try
                                    {
                                        IDataParameter[] objParam = null;
                                        s_SvcSvc.CreateDatabaseParameter(3, out objParam);
                                        // The lookup binds MEDICINETYPEID_CHR from the row. The
                                        // assignment just below then replaces that column with the
                                        // order category that was found.
                                        objParam[0].Value = drowSave["MEDICINETYPEID_CHR"].ToString();
                                        objParam[1].Value = hjalririaId;
                                        objParam[2].Value = hjalririaId;
                                        lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtblocalEx, objParam);
                                    }
                                    catch (Exception objEx)
                                    {
                                        Exception ex = objEx;
                                        string s_Err = ex.Message;
                                        clsLogText objLogText = new clsLogText();
                                        bool bllge = objLogText.LogError(ex);
                                        if (s_SvcSvc != null)
                                        {
                                            s_SvcSvc.Dispose();
                                            s_SvcSvc = null;
                                        }
                                        //失败
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }
                                    if (dtblocalEx.Rows.Count > 0)
                                    {
                                        // As in the create branch, the column receives the first
                                        // order category, or an empty string when no mapping
                                        // matches. The order insert below reads it from the row.
                                        drowSave["MEDICINETYPEID_CHR"] = dtblocalEx.Rows[0]["ORDERCATEID_CHR"].ToString().Trim();
                                    }
                                    else
                                    {
                                        drowSave["MEDICINETYPEID_CHR"] = "";
                                    }

                                    strSql = @"insert into t_bse_bih_orderdic
  (orderdicid_chr,
   name_chr,
   des_vchr,
   usercode_chr,
   wbcode_chr,
   pycode_chr,
   ordercateid_chr,
   itemid_chr,
   nullitemdosageunit_chr,
   nullitemdosetypeid_chr,
   engname_vchr,
   commname_vchr,
   status_int, hjalririaid_chr)
values
  (?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
   ?, ?, ?, ?)";

                                    try
                                    {
                                        IDataParameter[] objParam = null;
                                        s_SvcSvc.CreateDatabaseParameter(14, out objParam);
                                        objParam[0].Value = strBIHRECORDID;
                                        objParam[1].Value = drowSave["MEDICINENAME_VCHR"].ToString();
                                        objParam[2].Value = "药库自己生成";
                                        objParam[3].Value = drowSave["ASSISTCODE_CHR"].ToString();
                                        objParam[4].Value = drowSave["WBCODE_CHR"].ToString();
                                        objParam[5].Value = drowSave["PYCODE_CHR"].ToString();
                                        objParam[6].Value = drowSave["MEDICINETYPEID_CHR"].ToString();
                                        // itemid_chr takes dtb's first row directly. It holds the
                                        // same existing item id as strCultivateID, except that
                                        // strCultivateID was trimmed.
                                        objParam[7].Value = dtb.Rows[0][0].ToString();
                                        objParam[8].Value = drowSave["DOSAGEUNIT_CHR"].ToString();
                                        objParam[9].Value = drowSave["USAGEID_CHR"].ToString();
                                        objParam[10].Value = drowSave["MEDICINEENGNAME_VCHR"].ToString();
                                        objParam[11].Value = drowSave["MEDNORMALNAME_VCHR"].ToString();
                                        objParam[12].Value = ((drowSave["IFSTOP_INT"].ToString().Trim() == "0") ? 1 : 0);
                                        objParam[13].Value = hjalririaId;

                                        long lngAffectRecord = -1;
                                        lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);

                                        strSql = "insert into t_bse_bih_orderdic(ORDERDICID_CHR," +
                                                "NAME_CHR,DES_VCHR,USERCODE_CHR,WBCODE_CHR,PYCODE_CHR,ORDERCATEID_CHR" +
                                                ",ITEMID_CHR,NULLITEMDOSAGEUNIT_CHR,NULLITEMDOSETYPEID_CHR,ENGNAME_VCHR" +
                                                ",COMMNAME_VCHR,STATUS_INT, hjalririaid_chr) values('" +
                                                strBIHRECORDID + "','" + drowSave["MEDICINENAME_VCHR"].ToString() +
                                                "','药库自己生成','" + drowSave["ASSISTCODE_CHR"].ToString() + "','" +
                                                drowSave["WBCODE_CHR"].ToString() + "','" + drowSave["PYCODE_CHR"].ToString() +
                                                "','" + drowSave["MEDICINETYPEID_CHR"].ToString() + "','" +
                                                dtb.Rows[0][0].ToString() + "','" + drowSave["DOSAGEUNIT_CHR"].ToString() +
                                                "','" + drowSave["USAGEID_CHR"].ToString() + "','" +
                                                drowSave["MEDICINEENGNAME_VCHR"].ToString() + "','" +
                                                drowSave["MEDNORMALNAME_VCHR"].ToString() + "'," +
                                                ((drowSave["IFSTOP_INT"].ToString().Trim() == "0") ? 1 : 0) + ", '" + hjalririaId + "')";
                                        vo.m_strOPERATORID_CHR = strEmpID;
                                        vo.m_strTABLESEQID_CHR = "1";
                                        vo.m_strRECORDDETAIL_VCHR = strSql;
                                        lngRes = writer.m_mthAddNewRecord(vo);
                                        // A failed audit write for the created order entry aborts
                                        // with -1, as in the create branch.
                                        if (lngRes < 1)
                                        {
                                            if (s_SvcSvc != null)
                                            {
                                                s_SvcSvc.Dispose();
                                                s_SvcSvc = null;
                                            }
                                            //失败
                                            ContextUtil.SetAbort();
                                            return -1;
                                        }
                                    }
                                    catch (Exception objEx)
                                    {
                                        Exception ex = objEx;
                                        string s_Err = ex.Message;
                                        clsLogText objLogText = new clsLogText();
                                        bool bllge = objLogText.LogError(ex);
                                        if (s_SvcSvc != null)
                                        {
                                            s_SvcSvc.Dispose();
                                            s_SvcSvc = null;
                                        }
                                        //失败
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }

                                    //产生医嘱的关系
                                    strSql = @"insert into t_bse_itemalias_order 
                                                              (orderdicid_chr,
                                                               name_chr,
                                                               usercode_chr,
                                                               pycode_chr,
                                                               wbcode_chr,
                                                               status_int, hjalririaid_chr)
                                                            values
                   
(?, ?, ?, ?, ?, ?, ?)";

                                    try
                                    {
                                        IDataParameter[] objParam = null;
                                        s_SvcSvc.CreateDatabaseParameter(7, out objParam);
                                        objParam[0].Value = strBIHRECORDID;
                                        objParam[1].Value = drowSave["MEDICINENAME_VCHR"];
                                        objParam[2].Value = drowSave["ASSISTCODE_CHR"];
                                        objParam[3].Value = drowSave["PYCODE_CHR"];
                                        objParam[4].Value = drowSave["WBCODE_CHR"];
                                        objParam[5].Value = "1";
                                        objParam[6].Value = hjalririaId;

                                        long lngAffectRecord = -1;
                                        lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                                    }
                                    catch (Exception objEx)
                                    {
                                        Exception ex = objEx;
                                        string s_Err = ex.Message;
                                        clsLogText objLogText = new clsLogText();
                                        bool bllge = objLogText.LogError(ex);
                                        if (s_SvcSvc != null)
                                        {
                                            s_SvcSvc.Dispose();
                                            s_SvcSvc = null;
                                        }
                                        //失败
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }

                                    //插入记费关系
                                    string strORDERCHARGEID = "";
                                    strSql = "select lpad(seq_ocmapid.NEXTVAL,18,'0') p_strRecordID  from dual";
                                    dtblocalEx = new DataTable();
                                    try
                                    {
                                        // A new 18-character map id is read from seq_ocmapid in
                                        // the same way as in the create branch.
                                        lngRes = s_SvcSvc.lngGetDataTableWithoutParameters(strSql, out dtblocalEx);
                                        if (dtblocalEx.Rows.Count > 0)
                                        {
                                            strORDERCHARGEID = dtblocalEx.Rows[0][0].ToString();
                                        }
                                    }
                                    catch (Exception objEx)
                                    {
                                        Exception ex = objEx;
                                        string s_Err = ex.Message;
                                        clsLogText objLogText = new clsLogText();
                                        bool bllge = objLogText.LogError(ex);
                                        if (s_SvcSvc != null)
                                        {
                                            s_SvcSvc.Dispose();
                                            s_SvcSvc = null;
                                        }
                                        //失败
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }
                                    strSql = @"insert into t_aid_bih_orderdic_charge
            (ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr
            ) values(?,?,?,?,?, ?)";

                                    try
                                    {
                                        IDataParameter[] objParam = null;
                                        s_SvcSvc.CreateDatabaseParameter(6, out objParam);
                                        objParam[0].Value = strORDERCHARGEID;
                                        objParam[1].Value = strBIHRECORDID;
                                        // This order-to-charge link ties the new order entry to
                                        // the existing charge item, with quantity 1 and type_int
                                        // taken from IPCHARGEFLG_INT.
                                        objParam[2].Value = dtb.Rows[0][0].ToString();
                                        objParam[3].Value = 1;
                                        objParam[4].Value = drowSave["IPCHARGEFLG_INT"].ToString();
                                        objParam[5].Value = hjalririaId;

                                        long lngAffectRecord = -1;
                                        lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);

                                        strSql = @"INSERT INTO t_aid_bih_orderdic_charge
            (ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr
            ) VALUES('" + strORDERCHARGEID + "','" + strBIHRECORDID + "','" +
                                                    dtb.Rows[0][0].ToString() + "',1," + drowSave["IPCHARGEFLG_INT"] + ", '" + hjalririaId + "')";
                                        vo.m_strOPERATORID_CHR = strEmpID;
                                        vo.m_strTABLESEQID_CHR = "1";
                                        vo.m_strRECORDDETAIL_VCHR = strSql;
                                        lngRes = writer.m_mthAddNewRecord(vo);
                                        if (lngRes < 1)
                                        {
                                            if (s_SvcSvc != null)
                                            {
                                                s_SvcSvc.Dispose();
                                                s_SvcSvc = null;
                                            }
                                            //失败
                                            ContextUtil.SetAbort();
                                            return -1;
                                        }
                                    }
                                    catch (Exception objEx)
                                    {
                                        Exception ex = objEx;
                                        string s_Err = ex.Message;
                                        clsLogText objLogText = new clsLogText();
                                        bool bllge = objLogText.LogError(ex);
                                        if (s_SvcSvc != null)
                                        {
                                            s_SvcSvc.Dispose();
                                            s_SvcSvc = null;
                                        }
                                        //失败
                                        ContextUtil.SetAbort();
                                        return -1;
                                    }
                                }

                            }
                            if (dtblocal != null)
                            {
                                dtblocal.Dispose();
                                dtblocal = null;
                            }
                        }
                        // dtb is released only here, after the update branch has finished using
                        // its first row.
                        if (dtb != null)
                        {
                            dtb.Dispose();
                            dtb = null;
                        }
                    }


                        #endregion

                        #region 药品多单位维护
                        //药品多单位单位处理
                        bool blnMul = false;
                        // This step runs on every pass of the caller's hjalriria, whether or not
                        // the charge item block ran. MULTIUNITFLAG_INT is converted with
                        // Convert.ToInt16 outside any try block. A value that does not convert,
                        // such as DBNull or non-numeric text, throws out of the method. Under
                        // AutoComplete an exception that leaves the method also votes to abort, so
                        // the transaction is still rolled back.
                        blnMul = Convert.ToInt16(drowSave["MULTIUNITFLAG_INT"]) == 1 ? true : false;
                        bool dbn = false;
                        // Multi-unit rows are written only when setting 5035 for this hjalriria has
                        // setstatus_int 1. If the setting has no row, dbn stays false and this
                        // part is skipped.
                        strSql = @"select a.setstatus_int from t_sys_setting a where a.setid_chr = '5035' and a.hjalririaid_chr = ?";
                        DataTable ta = new DataTable();
                        IDataParameter[] objSettingParam = null;
                        s_SvcSvc.CreateDatabaseParameter(1, out objSettingParam);
                        objSettingParam[0].Value = hjalririaId;
                        s_SvcSvc.lngGetDataTableWithParameters(strSql, out ta, objSettingParam);
                        if (ta != null && ta.Rows.Count > 0)
                        {
                            // setstatus_int 1 enables the step. 0 or any other number leaves dbn
                            // false.
                            dbn = Convert.ToInt16(ta.Rows[0][0]) == 1 ? true : false;
                        }
                        if (ta != null)
                        {
                            ta.Dispose();
                            ta = null;
                        }
                        if (blnMul && dbn)
                        {
                            //多单位价格应该不能修改，未修改多单位价格
                            strSql = @"select a.itemid_chr
  from t_bse_itemmultiunit_drug a, t_bse_chargeitem b
 where a.itemid_chr = b.itemid_chr
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and b.itemsrcid_vchr = ?
   and a.unit_vchr = ?";


                            // Checks whether this drug's charge item already has a multi-unit row
                            // for the outpatient unit. A new row is added only if the read
                            // succeeds and finds none. Saving twice with the same OPUNIT_CHR
                            // inserts once. Changing OPUNIT_CHR adds a row for the new unit and
                            // leaves the old unit's row as it is.
                            IDataParameter[] objParam = null;
                            long lngAffectRecord = -1;
                            DataTable dtbMul = null;
                            s_SvcSvc.CreateDatabaseParameter(4, out objParam);
                            objParam[0].Value = hjalririaId;
                            objParam[1].Value = hjalririaId;
                            objParam[2].Value = drowSave["MEDICINEID_CHR"].ToString();
                            objParam[3].Value = drowSave["OPUNIT_CHR"].ToString();
                            lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtbMul, objParam);
                            // The insert branch needs both a status above 0 from the read and an
                            // empty result. A failed read skips it without aborting.
                            if (lngRes > 0 && dtbMul.Rows.Count == 0)
                            {
                                strSql = @"select b.itemid_chr
  from t_bse_chargeitem b
 where b.itemsrcid_vchr = ?
and b.hjalririaid_chr = ?";
                                s_SvcSvc.CreateDatabaseParameter(2, out objParam);
                                objParam[0].Value = drowSave["MEDICINEID_CHR"].ToString();
                                objParam[1].Value = hjalririaId;
                                lngRes = s_SvcSvc.lngGetDataTableWithParameters(strSql, out dtbMul, objParam);

                                // The outpatient unit is stored with PACKQTY_DEC as its package
                                // size, marked as the unit in current use and active, and attached
                                // to the first charge item found for the drug in this hjalriria.
                                strSql = @"insert into t_bse_itemmultiunit_drug a
  (a.itemid_chr, a.unit_vchr, a.package_dec, a.curruseflag_int, status_int, hjalririaid_chr)
values
  (?,?,?, ?, 1, ?)";
                                try
                                {
                                    s_SvcSvc.CreateDatabaseParameter(5, out objParam);
                                    objParam[0].Value = dtbMul.Rows[0]["itemid_chr"].ToString();
                                    objParam[1].Value = drowSave["OPUNIT_CHR"].ToString();
                                    objParam[2].Value = drowSave["PACKQTY_DEC"].ToString();
                                    objParam[3].Value = 1;
                                    objParam[4].Value = hjalririaId;
                                    lngRes = s_SvcSvc.lngExecuteParameterSQL(strSql, out lngAffectRecord, objParam);
                                }
                                catch (Exception objEx)
                                {
                                    Exception ex = objEx;
                                    string s_Err = ex.Message;
                                    clsLogText objLogText = new clsLogText();
                                    bool bllge = objLogText.LogError(ex);
                                }
                            }
                            if (dtbMul != null)
                            {
                                dtbMul.Dispose();
                                dtbMul = null;
                            }
                        }
                        #endregion


                        //别名
                        //产生药品的别名关系
                        lngRes = m_lngSaveItemAlias(0, p_objAliasVoList, hjalririaId);
                        // Aliases are saved for every hjalriria pass in the caller's branch. A
                        // result below 1 aborts everything written so far, in this hjalriria and in
                        // earlier passes.
                        if (lngRes < 1)
                        {
                            if (s_SvcSvc != null)
                            {
                                s_SvcSvc.Dispose();
                                s_SvcSvc = null;
                            }
                            //失败
                            ContextUtil.SetAbort();
                            return -1;
                        }

                    }
                    else {
                        //非药品材料分集团维护与修改
                        //1、判断药品材料在本院是否维护过，如果已维护（不管分集团在哪），则执行修改本院那条数据；
                        ////2、如果药品材料在本院是没有维护过，则检查药品在该集团下是否维护过，如果已经维护过，则只维护本院那条数据；
                        ////3、如果该药品材料在该集团下没有维护过，则维护该集团下的所有机构数据
                        string strDrugID = string.Empty;
                        string notOfGroupDrugID = string.Empty;
                        // Other hjalririas of the group are saved through m_lngSaveedGroup with
                        // fixed arguments: 1, false and "" in place of the caller's isInsertItem,
                        // blnUpdatePubExp and retail-price flag. A result below 1 aborts the whole
                        // transaction, including the caller's own hjalriria.
                        lngRes = m_lngSaveedGroup(p_objPrincipal, p_strType, dtbSave, p_objAliasVoList, out strDrugID, out notOfGroupDrugID, 1, strEmpID, false, "", hjalririaId);
                        if (lngRes < 1)
                        {
                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                }
                // This is the status of the last step of the final hjalriria pass: the alias save
                // or the group helper. Earlier steps that returned 0 without aborting do not
                // change it.
                return lngRes;


            
        } 
    }
}
