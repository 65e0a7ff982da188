/*
 * Creates a new drug in the base tables for one hjalriria, or for every hjalriria of a group,
 * inside a single COM+ transaction. After a privilege check and a one-row input check, the
 * caller's row is copied so that each pass starts from unchanged input. Each hjalriria then gets,
 * in order: a medicine row with its history record, an optional storage link, and, when
 * isInsertItem is 1, a charge item, an order-dictionary entry and alias, an order-to-charge
 * mapping, insurance ratio rows, optional multi-unit rows and the saved aliases. One
 * clsHRPTableService, one reused DataTable variable and the rewritten working row are shared by
 * all of these steps. Later steps read ids made by earlier ones (newID, newItemID, strOrderDicID),
 * so the step order cannot be changed freely.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Base.Svc
{
    public partial class clsMedicineSvc : clsMiddleTierBase
    {
        /// <summary>
        /// Saves one drug row for one hjalriria, or for every hjalriria in the group, and does all
        /// the dependent inserts inside one COM+ transaction. AutoComplete commits when the method
        /// returns normally. Every failure path calls ContextUtil.SetAbort and returns -1, so a
        /// failure for any hjalriria rolls back the rows written for all hjalririas. On success it
        /// returns the alias-save result of the last hjalriria processed, which is at least 1.
        /// When isInsertItem is not 1, no aliases are saved and it returns the last write result.
        /// </summary>
        [AutoComplete]
        public long m_lngSaveed(IPrincipal p_objPrincipal, string p_strType, DataTable SaveDtb, List<clsAlias_VO> p_objAliasVoList, out string newID, out string newItemID, int isInsertItem, string strEmpID, bool isInsertIntoChangPrice, string strStorageID,string p_strHjalririaID)
        {
            // C# requires out parameters to be assigned before any return. Setting them here means
            // every early return of -1 leaves both ids as empty strings.
            newID = string.Empty;
            newItemID = string.Empty;

            //权限验证
            long lngRev = 0;
            // The check uses this component's registered name and the method name. Any negative
            // result returns -1 before anything has been written, so there is nothing to roll back
            // and no SetAbort is needed.
            lngRev = this.m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc",
                                            "m_lngSaveed");
            // The privilege result is stored in lngRev, and lngRev is also the variable the method
            // finally returns. Each later step overwrites it.
            if (lngRev < 0)
                return -1;

            // Exactly one input row is accepted. A null table, an empty table, or a table with two
            // or more rows returns -1 before any database work is done.
            if (SaveDtb == null || SaveDtb.Rows.Count != 1)
            {
                return -1;
            }
            // At this point drCur is only used to read group_public_int for choosing the hjalriria
            // list. Inside the loop it is re-pointed at the refilled table.
            DataRow drCur = SaveDtb.Rows[0]; 
            // Clone copies only the schema, so drCopy starts empty. The loop below imports the
            // caller's row to make a snapshot that none of the later writes into drCur can reach.
            DataTable drCopy = SaveDtb.Clone();
            // Because of the single-row check above, the count is 1 here. Both copy loops still
            // iterate over it, so they would handle more rows unchanged.
            int drCopy_Count = SaveDtb.Rows.Count;
            for (int indexLoop = 0; indexLoop < drCopy_Count; indexLoop++)
            {
                // ImportRow copies the row's values and row state into drCopy. The original
                // SaveDtb row is cleared out of the table on the first pass of the main loop.
                drCopy.ImportRow(SaveDtb.Rows[indexLoop]);
            }

            // Holds the hjalriria ids in processing order. Every insert in the loop below is
            // tagged with the current entry, so the length of this list equals the number of full
            // row sets written.
            List<string> HjalririaIds = new List<string>();
            // group_public_int "0" means the drug belongs to this hjalriria only. Any other value
            // spreads it to every hjalriria returned for the group, plus the caller's hjalriria at
            // the end.
            if (drCur["group_public_int"].ToString() == "0")
                HjalririaIds.Add(p_strHjalririaID);
            else
            {
                // Filled through the out parameter of m_lngGetAllHjalririaInfo. Only the
                // hjalririaid_chr column of the returned rows is read, trimmed, below.
                DataTable HjalririaInfos = null;
                // The lookup is keyed by the caller's hjalriria id and runs under the same
                // principal as the privilege check.
                m_lngGetAllHjalririaInfo(p_objPrincipal, p_strHjalririaID, out HjalririaInfos);
                // Group hjalririas come first and the caller's hjalriria is added after them, so it
                // is always the last one processed.
                foreach (DataRow HjalririaInfo in HjalririaInfos.Rows)
                    HjalririaIds.Add(HjalririaInfo["hjalririaid_chr"].ToString().Trim());
                // The caller's own id is appended after the group ids whatever the lookup
                // returned. This is what the out-parameter rule in the loop comment relies on.
                HjalririaIds.Add(p_strHjalririaID);
             }
            // A single service instance serves every query and insert for every hjalriria. Each -1
            // path disposes it and sets it to null, and the success path disposes it after the
            // loop. Creating it only after the input checks means those early returns have nothing
            // to release.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            // dt is reused as the output of many queries in turn. Each block reads what it needs,
            // then disposes dt and sets it to null, so a stale table is not read by the next step.
            DataTable dt = null;
            // Each pass writes a full set of rows for one hjalriria. newID and newItemID are
            // overwritten on every pass, so after the loop the out parameters hold the ids created
            // for the last hjalriria in HjalririaIds. For a group drug that is always the caller's
            // own hjalriria, because it is added last.
            foreach(string p_strHjalririaID1 in HjalririaIds)
            {
                // The table is emptied and refilled from drCopy on every pass because later steps
                // write into drCur (ISCOSTLY_CHR becomes "1"/"0" and MEDICINETYPEID_CHR becomes an
                // order category). Without the reset, the second hjalriria would start from the
                // first hjalriria's rewritten values, not the caller's input.
                SaveDtb.Clear();
                // Refills SaveDtb with the single snapshot row, so Rows[0] again holds the
                // caller's original values.
                for (int indexLoop = 0; indexLoop < drCopy_Count; indexLoop++)
                {
                    SaveDtb.ImportRow(drCopy.Rows[indexLoop]);
                }
                // NewRow creates a detached row that is never added. The assignment on the next
                // line replaces it at once.
                drCur = SaveDtb.NewRow();
                // drCur now refers to the row inside SaveDtb. The later writes to ISCOSTLY_CHR and
                // MEDICINETYPEID_CHR therefore change SaveDtb's row and leave drCopy untouched.
                drCur = SaveDtb.Rows[0];

                // These per-pass locals are reset for each hjalriria. strOrderDicID stays empty
                // unless the order-dictionary sequence query returns a row.
                string p_strSql = String.Empty;
                string strOrderDicID = string.Empty;
                // newID is cleared at the start of each pass and set just below, either to a new
                // id or to the supplied one.
                newID = "";

                // A new record-mark value object and writer are made per hjalriria. Within a pass
                // the same VO is reused for every history record, with only its detail text
                // replaced each time.
                clsRecordMark_VO objRecordMark_VO = new clsRecordMark_VO();
                clsRecordMarkWriter objRecordMarkWriter = new clsRecordMarkWriter();

                // A blank medicineid_chr gets a fresh 10-character id for each hjalriria. A
                // supplied id is reused unchanged for every hjalriria, so in group mode all
                // hjalririas get a medicine row with the same medicineid_chr and differ only in
                // hjalririaid_chr.
                if (string.IsNullOrEmpty(drCur["medicineid_chr"].ToString()))
                {
                    // Asks the table service for a new id for MEDICINEID_CHR in t_bse_medicine,
                    // with length 10. Because blank input is re-read on every pass, each hjalriria
                    // gets a different generated id.
                    newID = objHRPSvc.m_strGetNewID("t_bse_medicine", "MEDICINEID_CHR", 10);
                }
                else
                {
                    // The supplied id is used as it is, without trimming, for both the medicine
                    // row and every later link to it.
                    newID = drCur["medicineid_chr"].ToString();
                }

                // The two permit columns are optional in the input table. Both must be present to
                // be written: if only one of them exists, neither is saved and the shorter SQL
                // form is used.
                bool withPermitDates = false;

                if (SaveDtb.Columns.Contains("PERMITDATE_DAT") && SaveDtb.Columns.Contains("FOODDRUGADMINCODE_VCHR"))
                {
                    withPermitDates = true;
                }

                // The position of a column in this list is the index of its parameter below. For
                // example, ispublicexpense is the 58th column, so it takes dataParameters[57]. The
                // SQL text is rebuilt on every pass, but it differs only when the permit columns
                // vary.
                p_strSql = @"insert into t_bse_medicine
    (medicineid_chr,
    medicinename_vchr,
    medicinetypeid_chr,
    medspec_vchr,
    medicinestdid_chr,
    pycode_chr,
    wbcode_chr,
    medicinepreptype_chr,
    isanaesthesia_chr,
    ischlorpromazine_chr,
    iscostly_chr,
    isself_chr,
    isimport_chr,
    isselfpay_chr,
    medicineengname_vchr,
    assistcode_chr,
    dosage_dec,
    dosageunit_chr,
    opunit_chr,
    ipunit_chr,
    packqty_dec,
    tradeprice_mny,
    unitprice_mny,
    mindosage_dec,
    maxdosage_dec,
    productorid_chr,
    poflag_int,
    usageid_chr,
    opchargeflg_int,
    ipchargeflg_int,
    ifstop_int,
    insuranceid_vchr,
    standard_int,
    nmldosage_dec,
    noqtyflag_int,
    ipnoqtyflag_int,
    adultdosage_dec,
    childdosage_dec,
    medicinestdesc_vchr,
    hype_int,
    insurancetype_vchr,
    mednormalname_vchr,
    permitno_vchr,
    pharmaid_chr,
    medicnetype_int,
    ispoison_chr,
    ischlorpromazine2_chr,
    ordercateid_chr,
    limitunitprice_mny,
    freqid_chr,
    inpinsurancetype_vchr,
    ordercateid1_chr,
    putmedtype_int,
    ipunitprice_mny,
    standarddate,
    multiunitflag_int,
    remark_vchr,
    ispublicexpense,
    requestunit_chr,
    requestpackqty_dec,
    mgrdcode_vchr,
    limitday_int,
    paediatric_int,
    excitedrug_int,
    avoidlight_int,
    coldstorage_int,
    transfusion_int,
    wholesaleprice_mny,
    medicinecode_vchr,
    chemodrug_int,
    antibiotics_int,
    govpriceflag_int,
    provideid_vchr,
    medicinemessage_vchr,
    gbstandard_int,
    basicmedicine_int,
    buyoutside_int,
    medagrd_vchr,
    washpipe_int,
    dddvalue_int,
    adjuvantdrug_int,
    cminjection_int,
    group_public_int
" + (withPermitDates ? ",permitdate_dat,fooddrugadmincode_vchr, hjalririaid_chr" : ", hjalririaid_chr") + @"
)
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
    ?" + (withPermitDates ? ",to_date(?,'yyyy-mm-dd'),?, ?" : ", ?") + ")";

                // This try block covers the medicine insert and its history record. Any exception
                // is logged, the service is disposed, and the transaction is aborted with -1.
                try
                {
                    // The array is filled by CreateDatabaseParameter with the requested number of
                    // parameters. Every index from 0 to the last is assigned below before the
                    // statement runs.
                    IDataParameter[] dataParameters = null;

                    // The parameter count must equal the number of "?" placeholders built above.
                    // That is 83 fixed columns plus hjalririaid_chr, giving 84, or 86 when
                    // permitdate_dat and fooddrugadmincode_vchr are also present. Adding a column
                    // means changing the SQL text, this count and the indices below together.
                    objHRPSvc.CreateDatabaseParameter((withPermitDates ?  86:84), out dataParameters);

                    // newID is used here rather than the row's medicineid_chr, so that a generated
                    // id reaches the database when the input id was blank.
                    dataParameters[0].Value = newID;//MEDICINEID_CHR);
                    dataParameters[1].Value = drCur["MEDICINENAME_VCHR"].ToString();
                    dataParameters[2].Value = drCur["MEDICINETYPEID_CHR"].ToString();
                    dataParameters[3].Value = drCur["MEDSPEC_VCHR"].ToString();
                    dataParameters[4].Value = drCur["MEDICINESTDID_CHR"].ToString();
                    dataParameters[5].Value = drCur["PYCODE_CHR"].ToString();
                    dataParameters[6].Value = drCur["WBCODE_CHR"].ToString();
                    dataParameters[7].Value = drCur["MEDICINEPREPTYPE_CHR"].ToString();
                    dataParameters[8].Value = drCur["ISANAESTHESIA_CHR"].ToString();
                    dataParameters[9].Value = drCur["ISCHLORPROMAZINE_CHR"].ToString();
                    dataParameters[10].Value = drCur["ISCOSTLY_CHR"].ToString();
                    dataParameters[11].Value = drCur["ISSELF_CHR"].ToString();
                    dataParameters[12].Value = drCur["ISIMPORT_CHR"].ToString();
                    dataParameters[13].Value = drCur["ISSELFPAY_CHR"].ToString();
                    dataParameters[14].Value = drCur["MEDICINEENGNAME_VCHR"].ToString();
                    dataParameters[15].Value = drCur["ASSISTCODE_CHR"].ToString();
                    // Numeric columns are passed as strings from ToString, so the database does
                    // the conversion. A DBNull input becomes an empty string, because
                    // DBNull.ToString() returns "".
                    dataParameters[16].Value = drCur["DOSAGE_DEC"].ToString();
                    dataParameters[17].Value = drCur["DOSAGEUNIT_CHR"].ToString();
                    dataParameters[18].Value = drCur["OPUNIT_CHR"].ToString();
                    dataParameters[19].Value = drCur["IPUNIT_CHR"].ToString();
                    dataParameters[20].Value = drCur["PACKQTY_DEC"].ToString();
                    dataParameters[21].Value = drCur["TRADEPRICE_MNY"].ToString();
                    dataParameters[22].Value = drCur["UNITPRICE_MNY"].ToString();
                    dataParameters[23].Value = drCur["MINDOSAGE_DEC"].ToString();
                    dataParameters[24].Value = drCur["MAXDOSAGE_DEC"].ToString();
                    dataParameters[25].Value = drCur["PRODUCTORID_CHR"].ToString();
                    dataParameters[26].Value = drCur["POFLAG_INT"].ToString();
                    dataParameters[27].Value = drCur["USAGEID_CHR"].ToString();
                    dataParameters[28].Value = drCur["OPCHARGEFLG_INT"].ToString();
                    dataParameters[29].Value = drCur["IPCHARGEFLG_INT"].ToString();
                    dataParameters[30].Value = drCur["IFSTOP_INT"].ToString();
                    dataParameters[31].Value = drCur["INSURANCEID_VCHR"].ToString();
                    dataParameters[32].Value = drCur["STANDARD_INT"].ToString();
                    dataParameters[33].Value = drCur["NMLDOSAGE_DEC"].ToString();
                    // Index 34 is noqtyflag_int and index 35 is ipnoqtyflag_int. Both are always
                    // written as 0 whatever the input row holds; the history text below also
                    // writes them as 0,0.
                    dataParameters[34].Value = 0;
                    dataParameters[35].Value = 0;
                    dataParameters[36].Value = drCur["ADULTDOSAGE_DEC"].ToString();
                    dataParameters[37].Value = drCur["CHILDDOSAGE_DEC"].ToString();
                    dataParameters[38].Value = drCur["MEDICINESTDESC_VCHR"].ToString();
                    dataParameters[39].Value = drCur["HYPE_INT"].ToString();
                    dataParameters[40].Value = drCur["INSURANCETYPE_VCHR"].ToString();
                    dataParameters[41].Value = drCur["MEDNORMALNAME_VCHR"].ToString();
                    dataParameters[42].Value = drCur["PERMITNO_VCHR"].ToString();
                    dataParameters[43].Value = drCur["pharmaid_chr"].ToString();
                    dataParameters[44].Value = drCur["MEDICNETYPE_INT"].ToString();
                    dataParameters[45].Value = drCur["ISPOISON_CHR"].ToString();
                    dataParameters[46].Value = drCur["ISCHLORPROMAZINE2_CHR"].ToString();
                    dataParameters[47].Value = drCur["ORDERCATEID_CHR"].ToString();
                    dataParameters[48].Value = drCur["LIMITUNITPRICE_MNY"].ToString();
                    dataParameters[49].Value = drCur["FREQID_CHR"].ToString();
                    dataParameters[50].Value = drCur["INPINSURANCETYPE_VCHR"].ToString();
                    dataParameters[51].Value = drCur["ORDERCATEID1_CHR"].ToString();
                    dataParameters[52].Value = drCur["PUTMEDTYPE_INT"].ToString();
                    dataParameters[53].Value = drCur["IPUNITPRICE_MNY"].ToString();
                    dataParameters[54].Value = drCur["STANDARDDATE"].ToString();
                    dataParameters[55].Value = drCur["MULTIUNITFLAG_INT"].ToString();
                    dataParameters[56].Value = drCur["REMARK_VCHR"].ToString();
                    // ISPUBLICEXPENSE1 is read as text. Only an exact match with "是" stores 1; any
                    // other value, including empty or DBNull, stores 0. The same test decides the
                    // insurance ratio later.
                    dataParameters[57].Value = (drCur["ISPUBLICEXPENSE1"].ToString() == "是" ? 1 : 0);
                    dataParameters[58].Value = drCur["REQUESTUNIT_CHR"].ToString();
                    dataParameters[59].Value = drCur["REQUESTPACKQTY_DEC"].ToString();
                    dataParameters[60].Value = drCur["MGRDCODE_VCHR"].ToString();
                    dataParameters[61].Value = drCur["LIMITDAY_INT"].ToString();
                    dataParameters[62].Value = drCur["PAEDIATRIC_INT"].ToString();
                    dataParameters[63].Value = drCur["EXCITEDRUG_INT"].ToString();
                    dataParameters[64].Value = drCur["AVOIDLIGHT_INT"].ToString();
                    dataParameters[65].Value = drCur["COLDSTORAGE_INT"].ToString();
                    dataParameters[66].Value = drCur["TRANSFUSION_INT"].ToString();
                    dataParameters[67].Value = drCur["WHOLESALEPRICE_MNY"].ToString();
                    dataParameters[68].Value = drCur["MEDICINECODE_VCHR"].ToString();
                    dataParameters[69].Value = drCur["CHEMODRUG_INT"].ToString();
                    dataParameters[70].Value = drCur["ANTIBIOTICS_INT"].ToString();
                    dataParameters[71].Value = drCur["GOVPRICEFLAG_INT"].ToString();
                    dataParameters[72].Value = drCur["PROVIDEID_VCHR"].ToString();
                    dataParameters[73].Value = drCur["MEDICINEMESSAGE_VCHR"].ToString();

                    dataParameters[74].Value = drCur["GBSTANDARD_INT"].ToString();//GBSTANDARD_INT
                    dataParameters[75].Value = drCur["BASICMEDICINE_INT"].ToString();//BASICMEDICINE_INT 
                    dataParameters[76].Value = drCur["BUYOUTSIDE_INT"].ToString();//BUYOUTSIDE_INT
                    dataParameters[77].Value = drCur["medagrd_vchr"].ToString();
                    dataParameters[78].Value = drCur["washpipe_int"].ToString();
                    dataParameters[79].Value = drCur["dddvalue_int"].ToString();
                    dataParameters[80].Value = drCur["adjuvantdrug_int"].ToString();
                    dataParameters[81].Value = drCur["cminjection_int"].ToString();
                    // The group flag is saved as given on every hjalriria's row. A group drug
                    // therefore keeps its non-zero flag in each hjalriria it is copied to.
                    dataParameters[82].Value = drCur["group_public_int"].ToString();
                    if (withPermitDates)
                    {
                        // An empty date sends an empty string to to_date. A present value is
                        // formatted as yyyy-MM-dd, which matches the 'yyyy-mm-dd' mask in the SQL
                        // text. Convert.ToDateTime throws on text it cannot parse, and that
                        // exception is caught below.
                        if (!string.IsNullOrEmpty(drCur["PERMITDATE_DAT"].ToString()))
                            dataParameters[83].Value = Convert.ToDateTime(drCur["PERMITDATE_DAT"]).ToString ("yyyy-MM-dd"); 
                        else
                            dataParameters[83].Value = "";

                        // The lookup spells the column FoodDrugAdminCode_VCHR while the presence
                        // check uses FOODDRUGADMINCODE_VCHR. DataTable column lookup ignores case
                        // unless two columns differ only by case, so both refer to the same
                        // column.
                        dataParameters[84].Value = drCur["FoodDrugAdminCode_VCHR"].ToString();
                    }
                    // hjalririaid_chr is always the last placeholder, so its index moves with the
                    // optional permit columns: 85 when they are present and 83 when they are not.
                    dataParameters[withPermitDates ? 85 : 83].Value = p_strHjalririaID1;
                    // lngRowAffected receives the affected-row count, but it is not read
                    // afterwards.
                    long lngRowAffected = -1;
                    // Runs the insert with positional parameters. The return value goes into
                    // lngRev, and the history write below replaces it before the lngRev < 1 check.
                    lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                    //记录历史

                    string strRecord = @"insert into t_bse_medicine
    (medicineid_chr,
    medicinename_vchr,
    medicinetypeid_chr,
    medspec_vchr,
    medicinestdid_chr,
    pycode_chr,
    wbcode_chr,
    medicinepreptype_chr,
    isanaesthesia_chr,
    ischlorpromazine_chr,
    iscostly_chr,
    isself_chr,
    isimport_chr,
    isselfpay_chr,
    medicineengname_vchr,
    assistcode_chr,
    dosage_dec,
    dosageunit_chr,
    opunit_chr,
    ipunit_chr,
    packqty_dec,
    tradeprice_mny,
    unitprice_mny,
    mindosage_dec,
    maxdosage_dec,
    productorid_chr,
    poflag_int,
    usageid_chr,
    opchargeflg_int,
    ipchargeflg_int,
    ifstop_int,
    insuranceid_vchr,
    standard_int,
    nmldosage_dec,
    noqtyflag_int,
    ipnoqtyflag_int,
    adultdosage_dec,
    childdosage_dec,
    medicinestdesc_vchr,
    hype_int,
    insurancetype_vchr,
    mednormalname_vchr,
    permitno_vchr,
    pharmaid_chr,
    medicnetype_int,
    ispoison_chr,
    ischlorpromazine2_chr,
    ordercateid_chr,
    limitunitprice_mny,
    freqid_chr,
    inpinsurancetype_vchr,
    ordercateid1_chr,
    putmedtype_int,
    standarddate,
    multiunitflag_int,
    remark_vchr,
    ispublicexpense,
    requestunit_chr,
    requestpackqty_dec,
    mgrdcode_vchr,
    limitday_int,
    paediatric_int,
    excitedrug_int,
    avoidlight_int,
    coldstorage_int,
    transfusion_int,
    wholesaleprice_mny,
    medicinecode_vchr,
    chemodrug_int,
    antibiotics_int,
    gbstandard_int,
    basicmedicine_int,
    buyoutside_int,
    provideid_vchr,
    medagrd_vchr,
    washpipe_int,
    dddvalue_int,
    adjuvantdrug_int,
    cminjection_int,
    group_public_int
"
        + (withPermitDates ? ",permitdate_dat,fooddrugadmincode_vchr, hjalririaid_chr" : ", hjalririaid_chr") +
    @")
values ('" + newID
            + "','" + drCur["MEDICINENAME_VCHR"].ToString() + "','" + drCur["MEDICINETYPEID_CHR"].ToString()
            + "','" + drCur["MEDSPEC_VCHR"].ToString() + "','" + drCur["MEDICINESTDID_CHR"].ToString()
            + "','" + drCur["PYCODE_CHR"].ToString() + "','" + drCur["WBCODE_CHR"].ToString()
            + "','" + drCur["MEDICINEPREPTYPE_CHR"].ToString() + "','" + drCur["ISANAESTHESIA_CHR"].ToString()
            + "','" + drCur["ISCHLORPROMAZINE_CHR"].ToString() + "','" + drCur["ISCOSTLY_CHR"].ToString()
            + "','" + drCur["ISSELF_CHR"].ToString() + "','" + drCur["ISIMPORT_CHR"].ToString()
            + "','" + drCur["ISSELFPAY_CHR"].ToString() + "','" + drCur["MEDICINEENGNAME_VCHR"].ToString()
            + "','" + drCur["ASSISTCODE_CHR"].ToString() + "'," + drCur["DOSAGE_DEC"].ToString()
            + ",'" + drCur["DOSAGEUNIT_CHR"].ToString() + "','" + drCur["OPUNIT_CHR"].ToString() + "','"
            + drCur["IPUNIT_CHR"].ToString() + "'," + drCur["PACKQTY_DEC"].ToString() + "," + drCur["TRADEPRICE_MNY"].ToString() + "," + drCur["UNITPRICE_MNY"].ToString()
            + "," + drCur["MINDOSAGE_DEC"].ToString() + "," + drCur["MAXDOSAGE_DEC"].ToString()
            + ",'" + drCur["PRODUCTORID_CHR"].ToString() + "'," + drCur["POFLAG_INT"].ToString()
            + ",'" + drCur["USAGEID_CHR"].ToString()
            + "'," + drCur["OPCHARGEFLG_INT"].ToString() + "," + drCur["IPCHARGEFLG_INT"] + "," + drCur["IFSTOP_INT"].ToString() + "," + drCur["MEDICINEMESSAGE_VCHR"].ToString();
                    // Middle piece of the history text, covering insurance through
                    // ISPUBLICEXPENSE1. Here nmldosage is quoted and the two no-quantity flags
                    // appear as the literals 0,0.
                    string strRecordMiddle = ",'" + drCur["INSURANCEID_VCHR"].ToString() + "'," + drCur["STANDARD_INT"].ToString()
            + ",'" + drCur["NMLDOSAGE_DEC"].ToString() + "',0,0," + drCur["ADULTDOSAGE_DEC"].ToString()
            + "," + drCur["CHILDDOSAGE_DEC"].ToString() + ",'" + drCur["MEDICINESTDESC_VCHR"].ToString()
            + "'," + drCur["HYPE_INT"].ToString() + ",'" + drCur["INSURANCETYPE_VCHR"].ToString()
            + "','" + drCur["MEDNORMALNAME_VCHR"].ToString() + "','" + drCur["PERMITNO_VCHR"].ToString()
            + "','" + drCur["pharmaid_chr"].ToString() + "'," + drCur["MEDICNETYPE_INT"].ToString()
            + ",'" + drCur["ISPOISON_CHR"].ToString() + "','" + drCur["ISCHLORPROMAZINE2_CHR"].ToString()
            + "','" + drCur["ORDERCATEID_CHR"].ToString() + "'," + drCur["LIMITUNITPRICE_MNY"].ToString()
            + ",'" + drCur["FREQID_CHR"].ToString() + "','" + drCur["INPINSURANCETYPE_VCHR"].ToString()
            + "','" + drCur["ORDERCATEID1_CHR"].ToString() + "','" + drCur["PUTMEDTYPE_INT"].ToString()
            + "','" + drCur["STANDARDDATE"].ToString() + "','" + drCur["MULTIUNITFLAG_INT"].ToString()
            + "','" + drCur["REMARK_VCHR"].ToString() + "','" + drCur["ISPUBLICEXPENSE1"].ToString();

                    // The tail of the history text is chosen by comparing strRecordMiddle with
                    // "是". The first branch appends the remaining columns, the group flag,
                    // optional permit values and the hjalriria id; the second branch appends only
                    // "1".
                    string strRecordExtra;
                    if (strRecordMiddle != "是")
                        strRecordExtra = "0','" + drCur["REQUESTUNIT_CHR"].ToString()
            + ",'" + drCur["REQUESTPACKQTY_DEC"].ToString() + "','" + drCur["MGRDCODE_VCHR"].ToString()
            + "','" + drCur["LIMITDAY_INT"].ToString() + "','" + drCur["PAEDIATRIC_INT"].ToString()
            + "','" + drCur["EXCITEDRUG_INT"].ToString()
            + "','" + drCur["AVOIDLIGHT_INT"].ToString() + "','" + drCur["COLDSTORAGE_INT"].ToString()
            + "','" + drCur["TRANSFUSION_INT"].ToString()
            + "'," + drCur["WHOLESALEPRICE_MNY"].ToString()
            + "'," + drCur["MEDICINECODE_VCHR"].ToString()
            + "," + drCur["CHEMODRUG_INT"].ToString()
            + "," + drCur["ANTIBIOTICS_INT"].ToString()
            + "," + drCur["GOVPRICEFLAG_INT"].ToString()
            + ",'" + drCur["GBSTANDARD_INT"].ToString()
            + ",'" + drCur["BASICMEDICINE_INT"].ToString()
            + ",'" + drCur["BUYOUTSIDE_INT"].ToString()
            + ",'" + drCur["PROVIDEID_VCHR"].ToString()
            + ",'" + drCur["medagrd_vchr"].ToString()
            + ",'" + drCur["washpipe_int"].ToString()
            + ",'" + drCur["dddvalue_int"].ToString()
            + ",'" + drCur["adjuvantdrug_int"].ToString()
            + ",'" + drCur["cminjection_int"].ToString()
            + "'," + drCur["group_public_int"].ToString()
            + (withPermitDates ? ",to_date('" + (string.IsNullOrEmpty(drCur["PERMITDATE_DAT"].ToString()) ? "" : System.Convert.ToDateTime(drCur["PERMITDATE_DAT"]).ToString("yyyy-MM-dd")) + "','yyyy-mm-dd'),'" + drCur["FoodDrugAdminCode_VCHR"].ToString() + "', '" + p_strHjalririaID1 + "'" : ", '" + p_strHjalririaID1 + "'")
            + ")";
                    else
                        strRecordExtra = "1";

                    // The three pieces are joined into one detail string. Its layout does not
                    // affect the parameterised insert that has already run.
                    strRecord = strRecord + strRecordMiddle + strRecordExtra;
                    // The operator id comes from strEmpID and the table sequence id is fixed at
                    // "1". Any m_mthAddNewRecord result below 1 is treated as failure and aborts
                    // the whole transaction.
                    objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                    objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                    objRecordMark_VO.m_strRECORDDETAIL_VCHR = strRecord;
                    lngRev = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);
                    if (lngRev < 1)
                    {
                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }
                        // This is the shared failure pattern: dispose the DB service, vote to
                        // abort the COM+ transaction, and return -1. It is repeated at every step
                        // so that nothing partly written for any hjalriria survives.
                        ContextUtil.SetAbort();
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    // The message is read into a local and the exception is written by clsLogText
                    // before cleanup. The log result blnRet does not change the outcome: the path
                    // always returns -1.
                    string strMessage = objEx.Message;
                    clsLogText objLogText = new clsLogText();
                    bool blnRet = objLogText.LogError(objEx);

                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }

                    ContextUtil.SetAbort();
                    return -1;
                }

                // A storage link is written only when strStorageID is non-blank after trimming.
                // p_strType "0" links a medicine through t_bse_storageandmedicine, and "1" links a
                // material through t_bse_storageandmaterial. Any other type, or a blank storage
                // id, writes no link. In both cases the linked id is this pass's newID.
                if (strStorageID.Trim() != "" && p_strType == "0")
                {
                    p_strSql = "insert into t_bse_storageandmedicine(storageid_chr,medicineid_chr, hjalririaid_chr) values (?,?, ?)";
                    try
                    {
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(3, out dataParameters);
                        // The storage id is passed untrimmed, even though the blank test above
                        // trims it.
                        dataParameters[0].Value = strStorageID;
                        dataParameters[1].Value = newID;
                        dataParameters[2].Value = p_strHjalririaID1;
                        long lngRowAffected = -1;
                        lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                }
                else
                {
                    // The material branch repeats the medicine branch with a different table and
                    // id column, and it has the same abort handling.
                    if (strStorageID.Trim() != "" && p_strType == "1")
                    {
                        p_strSql = "insert into t_bse_storageandmaterial(storageid_chr,materialid_chr, hjalririaid_chr) values (?,?, ?)";
                        try
                        {
                            IDataParameter[] dataParameters = null;
                            objHRPSvc.CreateDatabaseParameter(3, out dataParameters);
                            dataParameters[0].Value = strStorageID;
                            dataParameters[1].Value = newID;
                            dataParameters[2].Value = p_strHjalririaID1;
                            long lngRowAffected = -1;
                            lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                        }
                        catch (Exception objEx)
                        {
                            string strMessage = objEx.Message;
                            clsLogText objLogText = new clsLogText();
                            bool blnRet = objLogText.LogError(objEx);

                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                }

                // Only isInsertItem == 1 creates the charge item, the order entry, its alias, the
                // order-to-charge mapping and the insurance ratios. With any other value, all of
                // these steps are skipped for every hjalriria.
                if (isInsertItem == 1)
                {
                    // The price-change header and detail are built only when
                    // isInsertIntoChangPrice is set, and only for this hjalriria. The detail
                    // records the new unit price as the change price, with current price,
                    // difference and quantity all 0.
                    if (isInsertIntoChangPrice)
                    {
                        // Builds the header and one detail line of a price-change application in
                        // memory. Its number, period, creator and detail values are filled in by
                        // the steps that follow.
                        clsPriceChgeAppl objPriceChgeAppl = new clsPriceChgeAppl();
                        clsPriceChgeApplDe[] objPriceCheAppldc = new clsPriceChgeApplDe[1];//调价单详细
                        //根据时间以及属性生成调价单号
                        string dateNow = DateTime.Now.ToString("yyyyMMdd");
                        // Only numbers that start with today's yyyyMMdd are considered, and only
                        // for this hjalriria. This makes the serial part restart every day per
                        // hjalriria.
                        p_strSql = "select max(medicinepricechgapplno_chr) from t_opr_medicinepricechgappl where medicinepricechgapplno_chr like ? and hjalririaid_chr = ?";//产生药品调价单流水号最大值
                        DataTable dtMaxApplyNo;
                        try
                        {
                            IDataParameter[] dataParameters = null;
                            objHRPSvc.CreateDatabaseParameter(2, out dataParameters);
                            // dateNow + "%" makes the LIKE match every number that starts with
                            // today's prefix. The max is then taken only over this hjalriria's
                            // rows.
                            dataParameters[0].Value = dateNow + "%";
                            dataParameters[1].Value = p_strHjalririaID1;
                            lngRev = objHRPSvc.lngGetDataTableWithParameters(p_strSql, out dtMaxApplyNo, dataParameters);
                        }
                        catch (Exception objEx)
                        {
                            string strMessage = objEx.Message;
                            clsLogText objLogText = new clsLogText();
                            bool blnRet = objLogText.LogError(objEx);

                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                        // A max over no matching rows still returns one row whose value is NULL.
                        // Parsing that empty text throws, so the catch branch is the usual way the
                        // first number of the day gets its "0001" suffix.
                        if (dtMaxApplyNo.Rows.Count > 0)
                        {
                            try
                            {
                                // The number is read as a double and incremented. For example, if
                                // today's maximum ends in 0007, the result ends in 0008. A
                                // 12-digit number is held exactly in a double, so ToString gives
                                // all the digits back without an exponent.
                                double dblMaxApplyNo = double.Parse(dtMaxApplyNo.Rows[0][0].ToString()) + 1;
                                objPriceChgeAppl.m_strMEDICINEPRICECHGAPPLNO_CHR = dblMaxApplyNo.ToString();
                            }
                            catch
                            {
                                // Any parse failure falls back to the first serial of the day
                                // rather than aborting the save.
                                objPriceChgeAppl.m_strMEDICINEPRICECHGAPPLNO_CHR = dateNow + "0001";
                            }
                        }
                        else
                        {
                            objPriceChgeAppl.m_strMEDICINEPRICECHGAPPLNO_CHR = dateNow + "0001";
                        }
                        if (dtMaxApplyNo != null)
                        {
                            dtMaxApplyNo.Dispose();
                            dtMaxApplyNo = null;
                        }
                        // The creation time is the server's local time in the current culture's
                        // default string format.
                        objPriceChgeAppl.m_strCREATEDATE_DAT = DateTime.Now.ToString();//本地创建时间
                        objPriceChgeAppl.m_strMEMO_VCHR = "药品基本信息维护界面自动添加的调价单";
                        objPriceChgeAppl.m_intPSTATUS_INT = 1;//1为保存单据，2为审核通过，-1为审核不通过
                        // All accounting periods of this hjalriria are fetched, and the loop below
                        // compares them with the current time on the application server.
                        p_strSql = "select periodid_chr,startdate_dat,enddate_dat  from t_bse_period where hjalririaid_chr = ?";
                        try
                        {
                            IDataParameter[] dataParameters = null;
                            objHRPSvc.CreateDatabaseParameter(1, out dataParameters);
                            dataParameters[0].Value = p_strHjalririaID1;
                            lngRev = objHRPSvc.lngGetDataTableWithParameters(p_strSql, out dt, dataParameters);
                        }
                        catch (Exception objEx)
                        {
                            string strMessage = objEx.Message;
                            clsLogText objLogText = new clsLogText();
                            bool blnRet = objLogText.LogError(objEx);

                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                        if (dt.Rows.Count > 0)
                        {
                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // The first period whose start/end range contains the current time
                                // wins. If the table has rows but none covers now, the period id
                                // is left unset. The "0001" default applies only when the hjalriria
                                // has no periods at all.
                                if (DateTime.Parse(dt.Rows[i]["STARTDATE_DAT"].ToString()) <= DateTime.Now && DateTime.Parse(dt.Rows[i]["ENDDATE_DAT"].ToString()) >= DateTime.Now)
                                {
                                    objPriceChgeAppl.m_strPERIODID_CHR = dt.Rows[i]["PERIODID_CHR"].ToString();
                                    break;
                                }
                            }
                        }
                        else
                        {
                            objPriceChgeAppl.m_strPERIODID_CHR = "0001";
                        }
                        if (dt != null)
                        {
                            dt.Dispose();
                            dt = null;
                        }

                        // strEmpID, the same operator id used for every history record, is
                        // recorded as the creator.
                        objPriceChgeAppl.m_strCREATORID_CHR = strEmpID;//制单人ID
                        objPriceCheAppldc[0] = new clsPriceChgeApplDe();
                        // double.Parse runs outside any try block. An empty or non-numeric
                        // UNITPRICE_MNY throws out of the method, and under AutoComplete an
                        // exception ends the call without committing.
                        objPriceCheAppldc[0].m_dblCHANGEPRICE_MNY = double.Parse(drCur["UNITPRICE_MNY"].ToString());
                        objPriceCheAppldc[0].m_dblCURPRICE_MNY = 0;
                        objPriceCheAppldc[0].m_dblODDSDE_MNY = 0;
                        objPriceCheAppldc[0].m_dblQTY_DEC = 0;
                        objPriceCheAppldc[0].m_strASSISTCODE_CHR = drCur["ASSISTCODE_CHR"].ToString();
                        objPriceCheAppldc[0].m_strMEDICINEID_CHR = newID;
                        // The detail is tied to newID, so each hjalriria's price-change detail
                        // points at that hjalriria's own medicine row.
                        objPriceCheAppldc[0].m_strtypeid = "01";
                        // The unit follows the outpatient charge flag. OPCHARGEFLG_INT "0" uses
                        // the outpatient unit, and any other value, including empty, uses the
                        // inpatient unit.
                        if (drCur["OPCHARGEFLG_INT"].ToString() == "0")
                            objPriceCheAppldc[0].m_strUNITID_CHR = drCur["OPUNIT_CHR"].ToString();
                        else
                            objPriceCheAppldc[0].m_strUNITID_CHR = drCur["IPUNIT_CHR"].ToString();
                    }
                    //1 insert into charge_item
                    p_strSql = "select itemcatid_chr from t_aid_chargemderla where medicinetypeid_chr=? and hjalririaid_chr = ?";
                    try
                    {
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(2, out dataParameters);
                        // Both parameters are bound as strings. The type is not trimmed.
                        dataParameters[0].Value = drCur["MEDICINETYPEID_CHR"].ToString();
                        dataParameters[1].Value = p_strHjalririaID1;
                        lngRev = objHRPSvc.lngGetDataTableWithParameters(p_strSql, out dt, dataParameters);
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // If this hjalriria has no charge-category mapping for the drug type, the
                    // charge item is saved with an empty ITEMCATID_CHR and no error is raised.
                    string itemCatId = "";
                    if (dt.Rows.Count > 0)
                    {
                        // If several mappings match, only the first returned row is used.
                        itemCatId = dt.Rows[0]["ITEMCATID_CHR"].ToString();
                    }
                    if (dt != null)
                    {
                        dt.Dispose();
                        dt = null;
                    }
                    // Only the exact text "T" becomes "1"; any other value, including "1" itself,
                    // becomes "0". The normalised value is what the charge item stores in
                    // ISRICH_INT.
                    if (drCur["ISCOSTLY_CHR"].ToString() == "T")
                        drCur["ISCOSTLY_CHR"] = "1";
                    else
                        drCur["ISCOSTLY_CHR"] = "0";
                    // A new charge item id is generated for each hjalriria. The order entry, the
                    // mapping, the insurance ratios, the unit rows and the aliases for this
                    // hjalriria all hang off this id.
                    newItemID = objHRPSvc.m_strGetNewID("t_bse_chargeitem", "ITEMID_CHR", 10);
                    // There are 42 placeholders, one for each listed column, bound to indices 0 to
                    // 41 in this order. ITEMSRCID_VCHR at index 5 receives newID, which links the
                    // charge item back to this hjalriria's medicine row.
                    p_strSql = @"insert into t_bse_chargeitem
(ITEMID_CHR,
ITEMNAME_VCHR,
ITEMCODE_VCHR,
ITEMPYCODE_CHR,
ITEMWBCODE_CHR,
ITEMSRCID_VCHR,
ITEMSRCTYPE_INT,
ITEMSPEC_VCHR,
ITEMPRICE_MNY,
ITEMOPUNIT_CHR,
ITEMIPUNIT_CHR,
DOSAGE_DEC,
DOSAGEUNIT_CHR,
ISGROUPITEM_INT,
USAGEID_CHR,
INSURANCEID_CHR,
PACKQTY_DEC,
TRADEPRICE_MNY,
POFLAG_INT,
ISRICH_INT,
OPCHARGEFLG_INT,
ITEMENGNAME_VCHR,
IFSTOP_INT,
PDCAREA_VCHR,
IPCHARGEFLG_INT,
ITEMCATID_CHR,
ITEMOPCALCTYPE_CHR,
ITEMIPCALCTYPE_CHR,
ITEMOPINVTYPE_CHR,
ITEMIPINVTYPE_CHR,
INSURANCETYPE_VCHR,
ITEMBIHCTYPE_CHR,
ITEMCOMMNAME_VCHR,
ORDERCATEID_CHR,
FREQID_CHR,
INPINSURANCETYPE_VCHR,
ORDERCATEID1_CHR,
ISSELFPAY_CHR,
YBSELF_SCALE,
itemunit_chr,MEDIITEMTYPE_INT, hjalririaid_chr)
values
(?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
?, ?, ?, ?, ?, ?, ?, ?, ?, ?,
?, ?, ?, ?, ?, ?, ?, ?, ?, ?,?, ?)";
                    try
                    {
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(42, out dataParameters);
                        dataParameters[0].Value = newItemID;//ITEMID_CHR);
                        dataParameters[1].Value = drCur["MEDICINENAME_VCHR"].ToString();
                        dataParameters[2].Value = drCur["ASSISTCODE_CHR"].ToString();
                        dataParameters[3].Value = drCur["PYCODE_CHR"].ToString();
                        dataParameters[4].Value = drCur["WBCODE_CHR"].ToString();
                        dataParameters[5].Value = newID;//ITEMSRCID_VCHR); 
                        // ITEMSRCTYPE_INT is fixed at 1 for items created from this method.
                        dataParameters[6].Value = 1;//ITEMSRCTYPE_INT); 
                        dataParameters[7].Value = drCur["MEDSPEC_VCHR"].ToString();//ITEMSPEC_VCHR); 
                        dataParameters[8].Value = drCur["UNITPRICE_MNY"].ToString();//ITEMPRICE_MNY); 
                        dataParameters[9].Value = drCur["OPUNIT_CHR"].ToString();//ITEMOPUNIT_CHR); 
                        dataParameters[10].Value = drCur["IPUNIT_CHR"].ToString();//ITEMIPUNIT_CHR); 
                        dataParameters[11].Value = drCur["DOSAGE_DEC"].ToString();//DOSAGE_DEC); 
                        dataParameters[12].Value = drCur["DOSAGEUNIT_CHR"].ToString();//DOSAGEUNIT_CHR); 
                        dataParameters[13].Value = 0;//ISGROUPITEM_INT); 
                        dataParameters[14].Value = drCur["USAGEID_CHR"].ToString();//USAGEID_CHR); 
                        dataParameters[15].Value = drCur["INSURANCEID_VCHR"].ToString();//INSURANCEID_VCHR); 
                        dataParameters[16].Value = drCur["PACKQTY_DEC"].ToString();//PACKQTY_DEC); 
                        dataParameters[17].Value = drCur["TRADEPRICE_MNY"].ToString();//TRADEPRICE_MNY); 
                        dataParameters[18].Value = drCur["POFLAG_INT"].ToString();//POFLAG_INT); 
                        dataParameters[19].Value = drCur["ISCOSTLY_CHR"].ToString();//ISRICH_INT); 
                        dataParameters[20].Value = drCur["OPCHARGEFLG_INT"].ToString();//OPCHARGEFLG_INT); 
                        dataParameters[21].Value = drCur["MEDICINEENGNAME_VCHR"].ToString();//ITEMENGNAME_VCHR); 
                        dataParameters[22].Value = drCur["IFSTOP_INT"].ToString();//IFSTOP_INT); 
                        dataParameters[23].Value = drCur["PRODUCTORID_CHR"].ToString();//PDCAREA_VCHR); 
                        dataParameters[24].Value = drCur["IPCHARGEFLG_INT"].ToString();//IPCHARGEFLG_INT); 
                        dataParameters[25].Value = itemCatId;//ITEMCATID_CHR); 
                        dataParameters[26].Value = drCur["ITEMOPCALCTYPE_CHR"].ToString();//ITEMOPCALCTYPE_CHR); 
                        dataParameters[27].Value = drCur["ITEMIPCALCTYPE_CHR"].ToString();//ITEMIPCALCTYPE_CHR); 
                        dataParameters[28].Value = drCur["ITEMOPINVTYPE_CHR"].ToString();//ITEMOPINVTYPE_CHR); 
                        dataParameters[29].Value = drCur["ITEMIPINVTYPE_CHR"].ToString();//ITEMIPINVTYPE_CHR); 
                        dataParameters[30].Value = drCur["INSURANCETYPE_VCHR"].ToString();//INSURANCETYPE_VCHR); 
                        dataParameters[31].Value = drCur["ITEMBIHCTYPE_CHR"].ToString();//ITEMBIHCTYPE_CHR); 
                        dataParameters[32].Value = drCur["MEDNORMALNAME_VCHR"].ToString();//ITEMCOMMNAME_VCHR); 
                        dataParameters[33].Value = drCur["ORDERCATEID_CHR"].ToString();//ORDERCATEID_CHR); 
                        dataParameters[34].Value = drCur["FREQID_CHR"].ToString();//FREQID_CHR); 
                        dataParameters[35].Value = drCur["INPINSURANCETYPE_VCHR"].ToString();//INPINSURANCETYPE_VCHR); 
                        dataParameters[36].Value = drCur["ORDERCATEID1_CHR"].ToString();//ORDERCATEID1_CHR); 
                        dataParameters[37].Value = drCur["ISSELFPAY_CHR"].ToString();//ISSELFPAY_CHR); 
                        dataParameters[38].Value = drCur["YBSELF_SCALE"].ToString();//YBSELF_SCALE);
                        // itemunit_chr repeats the outpatient unit, so it takes the same value as
                        // ITEMOPUNIT_CHR.
                        dataParameters[39].Value = drCur["OPUNIT_CHR"].ToString();//itemunit_chr
                        // The mapping of the input type to the item type is not one-to-one. Input
                        // "1" gives 1, "2" gives 3, "3" gives 2, and any other value gives 0. The
                        // input is the caller's type, because it has not yet been rewritten.
                        if (drCur["MEDICINETYPEID_CHR"].ToString() == "1")//MEDIITEMTYPE_INT	收费项目类型(1:药品;2:衛生材料;3:管制药;5:试剂卡;)
                            dataParameters[40].Value = "1";
                        else
                            if (drCur["MEDICINETYPEID_CHR"].ToString() == "2")
                                dataParameters[40].Value = "3";
                            else
                                if (drCur["MEDICINETYPEID_CHR"].ToString() == "3")
                                    dataParameters[40].Value = "2";
                                else
                                    dataParameters[40].Value = "0";//其他未知
                        // The hjalriria id is the last parameter, matching the last listed column.
                        dataParameters[41].Value = p_strHjalririaID1;
                        long lngRowAffected = -1;
                        lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                        // History text for the charge item. Its column list ends with itemunit_chr
                        // and hjalririaid_chr, and it does not include MEDIITEMTYPE_INT.
                        string strRecord = "insert into t_bse_chargeitem(ITEMID_CHR,ITEMNAME_VCHR,ITEMCODE_VCHR,ITEMPYCODE_CHR,ITEMWBCODE_CHR,ITEMSRCID_VCHR,ITEMSRCTYPE_INT,ITEMSPEC_VCHR,ITEMPRICE_MNY,ITEMOPUNIT_CHR,ITEMIPUNIT_CHR,DOSAGE_DEC,DOSAGEUNIT_CHR,ISGROUPITEM_INT,USAGEID_CHR,INSURANCEID_CHR,PACKQTY_DEC,TRADEPRICE_MNY,POFLAG_INT,ISRICH_INT,OPCHARGEFLG_INT,ITEMENGNAME_VCHR,IFSTOP_INT,PDCAREA_VCHR,IPCHARGEFLG_INT,ITEMCATID_CHR,ITEMOPCALCTYPE_CHR,ITEMIPCALCTYPE_CHR,ITEMOPINVTYPE_CHR,ITEMIPINVTYPE_CHR,INSURANCETYPE_VCHR,ITEMBIHCTYPE_CHR,ITEMCOMMNAME_VCHR,ORDERCATEID_CHR,FREQID_CHR,INPINSURANCETYPE_VCHR,ORDERCATEID1_CHR,ISSELFPAY_CHR,YBSELF_SCALE,itemunit_chr, hjalririaid_chr) values('"
                            + newItemID
                            + "','" + drCur["MEDICINENAME_VCHR"].ToString() + "','" + drCur["ASSISTCODE_CHR"].ToString()
                            + "','" + drCur["PYCODE_CHR"].ToString() + "','" + drCur["WBCODE_CHR"].ToString()
                            + "','" + newID + "',1,'" + drCur["MEDSPEC_VCHR"].ToString()
                            + "'," + drCur["UNITPRICE_MNY"].ToString() + ",'" + drCur["OPUNIT_CHR"].ToString() + "','"
                            + drCur["IPUNIT_CHR"].ToString() + "'," + drCur["DOSAGE_DEC"].ToString()
                            + ",'" + drCur["DOSAGEUNIT_CHR"].ToString() + "',0,'" + drCur["USAGEID_CHR"].ToString()
                            + "','" + drCur["INSURANCEID_VCHR"].ToString() + "'," + drCur["PACKQTY_DEC"].ToString() + "," + drCur["TRADEPRICE_MNY"].ToString()
                            + "," + drCur["POFLAG_INT"].ToString() + "," + drCur["ISCOSTLY_CHR"].ToString() + "," + drCur["OPCHARGEFLG_INT"].ToString()
                            + ",'" + drCur["MEDICINEENGNAME_VCHR"].ToString() + "'," + drCur["IFSTOP_INT"].ToString()
                            + ",'" + drCur["PRODUCTORID_CHR"].ToString() + "'," + drCur["IPCHARGEFLG_INT"].ToString()
                            + ",'" + itemCatId + "','" + drCur["ITEMOPCALCTYPE_CHR"].ToString() + "','" + drCur["ITEMIPCALCTYPE_CHR"].ToString() + "','" + drCur["ITEMOPINVTYPE_CHR"].ToString() + "','" + drCur["ITEMIPINVTYPE_CHR"].ToString()
                            + "','" + drCur["INSURANCETYPE_VCHR"].ToString() + "','" + drCur["ITEMBIHCTYPE_CHR"].ToString() + "','" + drCur["MEDNORMALNAME_VCHR"].ToString()
                            + "','" + drCur["ORDERCATEID_CHR"].ToString() + "','" + drCur["FREQID_CHR"].ToString() + "','" + drCur["INPINSURANCETYPE_VCHR"].ToString()
                            + "','" + drCur["ORDERCATEID1_CHR"].ToString() + "','" + drCur["ISSELFPAY_CHR"].ToString() + "','" + drCur["YBSELF_SCALE"].ToString() + "','" + drCur["OPUNIT_CHR"].ToString() + "', '" + p_strHjalririaID1 + "')";
                        // The VO created for this pass is reused, so this record overwrites the
                        // detail of the medicine record that was already written.
                        objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                        objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                        objRecordMark_VO.m_strRECORDDETAIL_VCHR = strRecord;
                        lngRev = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);
                        if (lngRev < 1)
                        {
                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                    //2 insert into orderdic
                    p_strSql = "select lpad(seq_ORDERDICID.NEXTVAL,10,'0') p_strRecordID   from dual";
                    try
                    {
                        // This read uses DoGetDataTable with no parameters, because the statement
                        // has no placeholders.
                        lngRev = objHRPSvc.DoGetDataTable(p_strSql, out dt);
                        if (dt.Rows.Count > 0)
                        {
                            //取得医嘱序列号
                            strOrderDicID = dt.Rows[0]["p_strRecordID"].ToString().Trim();
                        }

                        if (dt != null)
                        {
                            dt.Dispose();
                            dt = null;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }

                    // Joins the charge-category mapping to the category-to-order-category table,
                    // with both sides filtered by this hjalriria. This finds the order category
                    // for the drug's type. The type parameter is read before the rewrite below.
                    p_strSql = @"select a.ordercateid_chr
  from t_bse_chgcatevsordercate a, t_aid_chargemderla b
 where b.itemcatid_chr = a.itemcatid_chr
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and b.medicinetypeid_chr = ?";
                    //药品对应的医嘱大类
                    //当码表取不到值，自动赋空值
                    try
                    {
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(3, out dataParameters);
                        dataParameters[0].Value = p_strHjalririaID1;
                        dataParameters[1].Value = p_strHjalririaID1;
                        // The last parameter is the caller's type, unchanged, because this pass
                        // has not yet rewritten it.
                        dataParameters[2].Value = drCur["MEDICINETYPEID_CHR"].ToString();
                        lngRev = objHRPSvc.lngGetDataTableWithParameters(p_strSql, out dt, dataParameters);
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // If several rows match, the first one wins. With no match the type becomes an
                    // empty string and no error is raised.
                    if (dt.Rows.Count > 0)
                    {
                        // From here on, MEDICINETYPEID_CHR in drCur holds an order category, not a
                        // drug type. This is the second in-place rewrite that the reset at the
                        // start of each pass undoes.
                        drCur["MEDICINETYPEID_CHR"] = dt.Rows[0]["ORDERCATEID_CHR"].ToString().Trim();
                    }
                    else {
                        drCur["MEDICINETYPEID_CHR"] = "";
                    }
                    if (dt != null)
                    {
                        dt.Dispose();
                        dt = null;
                    }
                    // There are 14 placeholders, bound to indices 0 to 13. itemid_chr receives
                    // newItemID, which ties this order entry to the charge item just created.
                    p_strSql = @"insert into t_bse_bih_orderdic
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
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(14, out dataParameters);
                        dataParameters[0].Value = strOrderDicID;//ORDERDICID_CHR); 
                        dataParameters[1].Value = drCur["MEDICINENAME_VCHR"].ToString();//NAME_CHR); 
                        dataParameters[2].Value = "药库自己生成";//DES_VCHR); 
                        dataParameters[3].Value = drCur["ASSISTCODE_CHR"].ToString();//USERCODE_CHR); 
                        dataParameters[4].Value = drCur["WBCODE_CHR"].ToString();//WBCODE_CHR); 
                        dataParameters[5].Value = drCur["PYCODE_CHR"].ToString();//PYCODE_CHR); 
                        // ordercateid_chr is taken from ORDERCATEID1_CHR. The order category
                        // looked up just above goes only into the history text below.
                        dataParameters[6].Value = drCur["ORDERCATEID1_CHR"].ToString();//ORDERCATEID_CHR); 
                        dataParameters[7].Value = newItemID;//ITEMID_CHR); 
                        dataParameters[8].Value = drCur["DOSAGEUNIT_CHR"].ToString();//NULLITEMDOSAGEUNIT_CHR); 
                        dataParameters[9].Value = drCur["USAGEID_CHR"].ToString();//NULLITEMDOSETYPEID_CHR);
                        dataParameters[10].Value = drCur["MEDICINEENGNAME_VCHR"].ToString();//ENGNAME_VCHR); 
                        dataParameters[11].Value = drCur["MEDNORMALNAME_VCHR"].ToString();//COMMNAME_VCHR); 
                        // The status is the opposite of the stop flag. IFSTOP_INT "0" after
                        // trimming gives status 1; "1", empty or any other value gives 0.
                        dataParameters[12].Value = (drCur["IFSTOP_INT"].ToString().Trim() == "0" ? 1 : 0);//STATUS_INT);
                        dataParameters[13].Value = p_strHjalririaID1;
                        long lngRowAffected = -1;
                        lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                        // The history text for the order entry uses the rewritten
                        // MEDICINETYPEID_CHR as its category value.
                        string strRecord = "insert into t_bse_bih_orderdic(ORDERDICID_CHR,NAME_CHR,DES_VCHR,USERCODE_CHR,WBCODE_CHR,PYCODE_CHR,ORDERCATEID_CHR,ITEMID_CHR,NULLITEMDOSAGEUNIT_CHR,NULLITEMDOSETYPEID_CHR,ENGNAME_VCHR,COMMNAME_VCHR,STATUS_INT, hjalririaid_chr) values('"
             + strOrderDicID
             + "','" + drCur["MEDICINENAME_VCHR"].ToString() + "','药库自己生成','" + drCur["ASSISTCODE_CHR"].ToString() + "','"
             + drCur["WBCODE_CHR"].ToString() + "','" + drCur["PYCODE_CHR"].ToString()
             + "','" + drCur["MEDICINETYPEID_CHR"].ToString() + "','" + newItemID + "','" + drCur["DOSAGEUNIT_CHR"].ToString() + "','" + drCur["USAGEID_CHR"].ToString()
             + "','" + drCur["MEDICINEENGNAME_VCHR"].ToString() + "','" + drCur["MEDNORMALNAME_VCHR"].ToString()
             + "'," + (drCur["IFSTOP_INT"].ToString().Trim() == "0" ? 1 : 0) + ", '" + p_strHjalririaID1 + "')";
                        objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                        objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                        objRecordMark_VO.m_strRECORDDETAIL_VCHR = strRecord;
                        lngRev = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);
                        if (lngRev < 1)
                        {
                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }

                    // The alias row reuses the order-dictionary id and the name codes, with status
                    // fixed at "1". No history record is written for this insert.
                    p_strSql = @"insert into t_bse_itemalias_order 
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
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(7, out dataParameters);
                        dataParameters[0].Value = strOrderDicID;
                        // Here the raw column objects are bound, not their ToString values, so a
                        // DBNull input reaches the parameter as DBNull instead of an empty string.
                        dataParameters[1].Value = drCur["MEDICINENAME_VCHR"];
                        dataParameters[2].Value = drCur["ASSISTCODE_CHR"];
                        dataParameters[3].Value = drCur["PYCODE_CHR"];
                        dataParameters[4].Value = drCur["WBCODE_CHR"];
                        dataParameters[5].Value = "1";
                        dataParameters[6].Value = p_strHjalririaID1;
                        long lngRowAffected = -1;
                        lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                    //3 insert into orderdic_charge
                    string strOcMapID = "";
                    // The mapping id is the next sequence value padded to 18 characters. It is
                    // read with lngGetDataTableWithoutParameters; the column is read by position,
                    // not by its alias.
                    p_strSql = "select lpad(seq_ocmapid.NEXTVAL,18,'0') p_strRecordID  from dual";
                    try
                    {
                        lngRev = objHRPSvc.lngGetDataTableWithoutParameters(p_strSql, out dt);
                        if (dt.Rows.Count > 0)
                        {
                            strOcMapID = dt.Rows[0][0].ToString();
                        }
                        if (dt != null)
                        {
                            dt.Dispose();
                            dt = null;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // Links the order entry to the charge item with quantity 1. type_int is copied
                    // from IPCHARGEFLG_INT.
                    p_strSql = @"insert into t_aid_bih_orderdic_charge
(ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr) 
values(?,?,?,?,?, ?)";
                    try
                    {
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(6, out dataParameters);
                        dataParameters[0].Value = strOcMapID;
                        dataParameters[1].Value = strOrderDicID;
                        dataParameters[2].Value = newItemID;
                        dataParameters[3].Value = 1;
                        dataParameters[4].Value = drCur["IPCHARGEFLG_INT"].ToString();
                        dataParameters[5].Value = p_strHjalririaID1;
                        long lngRowAffected = -1;
                        lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                        string strRecord = @"INSERT INTO t_aid_bih_orderdic_charge
(ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr) 
VALUES('" + strOcMapID + "','" + strOrderDicID + "','" + newItemID + "',1," + drCur["IPCHARGEFLG_INT"] + ", '" + p_strHjalririaID1 + "')";
                        objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                        objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                        objRecordMark_VO.m_strRECORDDETAIL_VCHR = strRecord;
                        lngRev = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);
                        if (lngRev < 1)
                        {
                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }
                        ContextUtil.SetAbort();
                        return -1;
                    }

                    //4  t_aid_inschargeitem
                    p_strSql = "select PAYTYPEID_CHR,CHARGEPERCENT_DEC from t_bse_patientpaytype where hjalririaid_chr = ?";
                    try
                    {
                        IDataParameter[] dataParameters = null;
                        objHRPSvc.CreateDatabaseParameter(1, out dataParameters);
                        dataParameters[0].Value = p_strHjalririaID1;
                        lngRev = objHRPSvc.lngGetDataTableWithParameters(p_strSql, out dt, dataParameters);
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // One t_aid_inschargeitem row is written per patient pay type of this
                    // hjalriria. If the hjalriria has no pay types, the new item gets no ratio rows.
                    if (dt.Rows.Count > 0)
                    {
                        long lngRowAffected = -1;
                        IDataParameter[] dataParameters = null;
                        // The parameter array is recreated on every iteration, so no value carries
                        // over from the previous pay type's row.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            p_strSql = "insert into t_aid_inschargeitem(precent_dec,itemid_chr,copayid_chr, hjalririaid_chr) values(?,?,?, ?)";
                            try
                            {
                                objHRPSvc.CreateDatabaseParameter(4, out dataParameters);
                                // For a public-expense drug, each pay type's own percentage is
                                // stored, rounded by Convert.ToInt16, which rounds halves to even:
                                // 80.5 becomes 80 and 81.5 becomes 82. Every other drug stores 100
                                // for all pay types. A DBNull percentage throws and is aborted by
                                // the catch.
                                if (drCur["ISPUBLICEXPENSE1"].ToString().Trim() == "是")
                                    dataParameters[0].Value = Convert.ToInt16(dt.Rows[i]["CHARGEPERCENT_DEC"]);
                                else
                                    dataParameters[0].Value = 100;
                                dataParameters[1].Value = newItemID;
                                dataParameters[2].Value = dt.Rows[i]["PAYTYPEID_CHR"].ToString();
                                dataParameters[3].Value = p_strHjalririaID1;
                                lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                            }
                            catch (Exception objEx)
                            {
                                string strMessage = objEx.Message;
                                clsLogText objLogText = new clsLogText();
                                bool blnRet = objLogText.LogError(objEx);

                                if (objHRPSvc != null)
                                {
                                    objHRPSvc.Dispose();
                                    objHRPSvc = null;
                                }

                                ContextUtil.SetAbort();
                                return -1;
                            }
                        }
                    }
                    if (dt != null)
                    {
                        dt.Dispose();
                        dt = null;
                    }
                }

                // Unit rows and aliases hang off the charge item, so they are skipped when no
                // charge item was created for this hjalriria.
                if (isInsertItem != 1)
                    continue;

                // Convert.ToInt16 runs outside any try block. A DBNull or non-numeric
                // MULTIUNITFLAG_INT throws out of the method rather than returning -1.
                bool multiUnit = false;

                if (Convert.ToInt16(drCur["MULTIUNITFLAG_INT"]) == 1)
                    multiUnit = true;

                bool multiUnitSet = false;

                // Setting 5035 is read per hjalriria, so group hjalririas can differ on whether
                // multi-unit rows are created. If the setting is missing, multiUnitSet stays
                // false.
                p_strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '5035' and a.hjalririaid_chr = ?";
                // This settings query is not inside a try block and its return value is not read.
                // The null check on dt below keeps a failed read from causing an exception at that
                // point.
                IDataParameter[] settingParameters = null;
                objHRPSvc.CreateDatabaseParameter(1, out settingParameters);
                settingParameters[0].Value = p_strHjalririaID1;
                objHRPSvc.lngGetDataTableWithParameters(p_strSql, out dt, settingParameters);

                if (dt != null && dt.Rows.Count > 0)
                {
                    // Only a status of exactly 1 turns the setting on, and only the first returned
                    // row is read.
                    if (Convert.ToInt16(dt.Rows[0][0]) == 1)
                        multiUnitSet = true;
                }

                if (dt != null)
                {
                    dt.Dispose();
                    dt = null;
                }

                // Unit rows are written only when the drug is flagged multi-unit and setting 5035
                // for this hjalriria is 1. Either one alone writes nothing.
                if (multiUnit && multiUnitSet)
                {
                    // The same statement is used for both unit rows. status_int is fixed at 1 in
                    // the SQL text, so only five values are bound.
                    p_strSql = @"insert into t_bse_itemmultiunit_drug a
  (a.itemid_chr, a.unit_vchr, a.package_dec, a.curruseflag_int, status_int, hjalririaid_chr)
values
  (?,?,?, ?, 1, ?)";
                    long lngRowAffected = -1;
                    IDataParameter[] dataParameters = null;
                    try
                    {
                        // The first row is always the outpatient unit, carrying the pack quantity
                        // and marked as the current unit with flag 1.
                        objHRPSvc.CreateDatabaseParameter(5, out dataParameters);
                        dataParameters[0].Value = newItemID;//ITEMID_CHR);
                        dataParameters[1].Value = drCur["OPUNIT_CHR"].ToString(); //opunit
                        dataParameters[2].Value = drCur["PACKQTY_DEC"].ToString();
                        dataParameters[3].Value = 1; //curr
                        dataParameters[4].Value = p_strHjalririaID1;
                        lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                    }
                    catch (Exception objEx)
                    {
                        string strMessage = objEx.Message;
                        clsLogText objLogText = new clsLogText();
                        bool blnRet = objLogText.LogError(objEx);

                        if (objHRPSvc != null)
                        {
                            objHRPSvc.Dispose();
                            objHRPSvc = null;
                        }

                        ContextUtil.SetAbort();
                        return -1;
                    }

                    // A second row is added only when the inpatient unit differs. For example,
                    // with outpatient unit A and inpatient unit B, the rows are (A, PACKQTY_DEC,
                    // 1) and (B, 1, 0). When both units are the same, only the first row exists.
                    if (drCur["OPUNIT_CHR"].ToString() != drCur["IPUNIT_CHR"].ToString())
                    {
                        try
                        {
                            // The array is reset and recreated before being rebound, so none of
                            // the first row's values reach the second row.
                            dataParameters = null;
                            objHRPSvc.CreateDatabaseParameter(5, out dataParameters);
                            dataParameters[0].Value = newItemID;//ITEMID_CHR);
                            dataParameters[1].Value = drCur["IPUNIT_CHR"].ToString(); //ipunit
                            dataParameters[2].Value = 1;
                            dataParameters[3].Value = 0; //curr
                            dataParameters[4].Value = p_strHjalririaID1;
                            lngRev = objHRPSvc.lngExecuteParameterSQL(p_strSql, out lngRowAffected, dataParameters);
                        }
                        catch (Exception objEx)
                        {
                            string strMessage = objEx.Message;
                            clsLogText objLogText = new clsLogText();
                            bool blnRet = objLogText.LogError(objEx);

                            if (objHRPSvc != null)
                            {
                                objHRPSvc.Dispose();
                                objHRPSvc = null;
                            }

                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                }

                // The same alias objects are re-pointed at each hjalriria's new item id before
                // saving. The list must not be null, and after the loop the objects carry the last
                // hjalriria's item id.
                foreach (clsAlias_VO objAliasVo in p_objAliasVoList)
                {
                    objAliasVo.m_strItemid = newItemID;
                }

                // The first argument is passed as 1 and the aliases are saved under this pass's
                // hjalriria. A result below 1 aborts everything. Otherwise the result stays in
                // lngRev, and on the last pass it becomes the method's return value.
                lngRev = this.m_lngSaveItemAlias(1, p_objAliasVoList,p_strHjalririaID1);
                if (lngRev < 1)
                {
                    if (objHRPSvc != null)
                    {
                        objHRPSvc.Dispose();
                        objHRPSvc = null;
                    }

                    ContextUtil.SetAbort();
                    return -1;
                }
            }
            // Reached only when every hjalriria succeeded. The connection service and any leftover
            // table are released before returning.
            if (objHRPSvc != null)
            {
                // Releases the shared service only after every hjalriria has been processed.
                // Disposing it earlier would break the following passes, which reuse the same
                // instance.
                objHRPSvc.Dispose();
                objHRPSvc = null;
            }

            // dt is normally already null here, because each block disposes it. This releases
            // anything left over from the last query of the last pass.
            if (dt != null)
            {
                dt.Dispose();
                dt = null;
            }
            return lngRev;
        }
    }
}
