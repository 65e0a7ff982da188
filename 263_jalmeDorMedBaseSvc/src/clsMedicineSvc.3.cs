/*
 * Adds one medicine or material in a single COM+ call from the one row in SaveDtb. It checks the
 * caller's privilege and replaces a clashing assist code or medicine code with the next generated
 * ZJ or TY code. It then inserts the t_bse_medicine row and can link it to a storage. When
 * isInsertItem is 1, it also creates a charge item, an order dictionary entry with its alias and
 * charge mapping, and insurance rate rows. Multi-unit rows and item aliases are written last.
 * Every step shares one clsHRPTableService and one record-mark object. Any failure is logged, the
 * context votes abort and the method returns -1.
 */
using System;
using System.Data;
using System.Security.Principal;
using System.EnterpriseServices;
using System.Collections.Generic;
using jalmeDor;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.ValueObject;
using jalmeDor.Med.ValueObject;
using jalmeDor.Base.RecordMark.Utility;
using jalmeDor.Pub.Utility;
namespace jalmeDor.Med.Base.Svc
{
    /// <summary>
    /// 药品管理服务类。
    /// </summary>
    public partial class clsMedicineSvc : clsMiddleTierBase
    {

        #region 药品

        #region 新增药品组合

        /// <summary>
        /// 新增药品组合
        /// </summary>
        /// <param name="p_objPrincipal">所在登录的服务</param>
        /// <param name="p_strType">0为药品1为材料</param>
        /// <param name="SaveDtb">数据实体</param>
        /// <param name="p_objAliasVoList">别名</param>
        /// <param name="isInsertItem">是否建立收费项目</param>
        /// <param name="strEmpID">进行操作的操作人ID</param>
        /// <param name="isInsertIntoChangPrice">是否插入价格更改</param>
        /// <param name="strStorageID">药品存放药房或药库ID</param>
        [AutoComplete]
        public long m_lngSaveedGroup(System.Security.Principal.IPrincipal p_objPrincipal, string p_strType, System.Data.DataTable SaveDtb, List<clsAlias_VO> p_objAliasVoList
            , out string newID, out string newItemID, int isInsertItem, string strEmpID, bool isInsertIntoChangPrice, string strStorageID, string p_strHjalririaID)
        {
            // Both out values start empty, so every early return of -1 leaves them empty.
            // newItemID stays empty unless a charge item is created below, and the later steps
            // test it to decide whether unit rows and aliases are written.
            newID = string.Empty;
            newItemID = string.Empty;
            long lngRes = 0;
            // The privilege check runs against the caller's principal before any other work. A
            // negative result returns -1 at once, before any query runs and before any transaction
            // vote is cast.
            lngRes = m_lngCheckCallPrivilege(p_objPrincipal, "com.obsania.jalmeDor.middletier.HIS.clsMedicineSvc", "m_lngSaveed");
            if (lngRes < 0)
            {
                return -1;
            }
            // Exactly one row is accepted. A null table, an empty table or a table with two or
            // more rows all return -1 here, so a caller saving several medicines must call once
            // per row.
            if (SaveDtb == null || SaveDtb.Rows.Count != 1)
            {
                return -1;
            }
            //获取表格
            DataRow m_Dr = SaveDtb.Rows[0];
            int intRowCnt = SaveDtb.Rows.Count;
            string strSql = string.Empty;
            // This one table service instance runs every query and insert in this call. Each
            // failure path below disposes it and sets it to null before returning, and the success
            // branch at the end disposes it too.
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            DataTable dtbResult = null;
            string strTemp = string.Empty;
            //插入m_Dr.Table药品信息
            //取医保药品流水号
            newID = "";
            // The record-mark value object and writer are created once and reused by every audit
            // step below. Each step overwrites the operator, table sequence and detail text before
            // it calls m_mthAddNewRecord.
            jalmeDor.Base.ValueObject.clsRecordMark_VO objRecordMark_VO = new jalmeDor.Base.ValueObject.clsRecordMark_VO();
            clsRecordMarkWriter objRecordMarkWriter = new clsRecordMarkWriter();

            // The medicine ID is taken as given from the row's medicineid_chr column and is not
            // generated here. It is returned through newID and used as the key for the storage
            // link, the charge item source, the price detail and the audit text.
            newID = m_Dr["medicineid_chr"].ToString();

            // The code is trimmed before the lookup, so a code with trailing spaces is both
            // matched and stored without them.
            string assistCode = m_Dr["ASSISTCODE_CHR"].ToString().Trim();
            // Only live rows of the same hjalriria count as duplicates: not deleted and not
            // stopped. A code used by a stopped or deleted medicine is kept.
            strSql = @"select 1
                          from t_bse_medicine med
                         where med.assistcode_chr = ?
                           and deleted_int = 0
                           and ifstop_int = 0
                           and med.hjalririaid_chr = ?";
            //找出是否有一样的助记码如果有设置为新的助记码             
            System.Data.IDataParameter[] objCons = null;
            // CreateDatabaseParameter is asked for exactly as many slots as the statement has
            // placeholders, and values bind by position. Here slot 0 is the assist code and slot 1
            // is the hjalriria ID.
            objHRPSvc.CreateDatabaseParameter(2, out objCons);
            objCons[0].Value = assistCode;
            objCons[1].Value = p_strHjalririaID;
            long lngRecordCount = -1;
            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objCons);
            // Any returned row means a clash with a live medicine. dtbResult is read without a
            // null check, so the lookup is expected to always hand back a table.
            if (dtbResult.Rows.Count > 0)
            {
                // On a clash, the next code is derived from the largest live ZJ code of this
                // hjalriria. MAX compares strings, not numbers.
                strSql = @"select max(assistcode_chr)
                          from t_bse_medicine med
                         where med.assistcode_chr like 'ZJ%'
                           and deleted_int = 0
                           and ifstop_int = 0
                           and med.hjalririaid_chr = ?";
                objCons = null;
                objHRPSvc.CreateDatabaseParameter(1, out objCons);
                objCons[0].Value = p_strHjalririaID;
                lngRecordCount = -1;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objCons);
                // MAX always returns one row. When no live ZJ code exists, its value is null,
                // ToString gives an empty string, and the else branch runs.
                if (dtbResult.Rows.Count > 0 && !string.IsNullOrEmpty(dtbResult.Rows[0][0].ToString().Trim()))
                {
                    // Worked example: if the largest live code is ZJ041, Substring(2) gives "041"
                    // and Int16.Parse gives 41. Adding one gives 42, PadLeft makes "042", and the
                    // new code is ZJ042. PadLeft only pads, so ZJ999 becomes ZJ1000. A suffix that
                    // is not a whole number within Int16 range makes Parse throw, and because this
                    // is outside any try block the exception leaves the method.
                    string temp = dtbResult.Rows[0][0].ToString().Trim().Substring(2);
                    assistCode = "ZJ" + (System.Int16.Parse(temp) + 1).ToString().PadLeft(3, '0');
                }
                else
                {
                    // First generated assist code for this hjalriria when no live ZJ code exists.
                    assistCode = "ZJ001";
                }
            }
            //找出是否有一样的药品代码如果有设置为新的药品代码 
            string code = m_Dr["MEDICINECODE_VCHR"].ToString().Trim();
            strSql = @"select 1
                          from t_bse_medicine med
                         where med.medicinecode_vchr = ?
                           and deleted_int = 0
                           and ifstop_int = 0
                           and med.hjalririaid_chr = ?";
            objCons = null;
            objHRPSvc.CreateDatabaseParameter(2, out objCons);
            objCons[0].Value = code;
            objCons[1].Value = p_strHjalririaID;
            lngRecordCount = -1;
            lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objCons);
            if (dtbResult.Rows.Count > 0)
            {
                // A clash on the medicine code is handled the same way, using the largest live TY
                // code of this hjalriria.
                strSql = @"select max(medicinecode_vchr)
                          from t_bse_medicine med
                         where med.medicinecode_vchr like 'TY%'
                           and deleted_int = 0
                           and ifstop_int = 0
                           and med.hjalririaid_chr = ?";
                objCons = null;
                objHRPSvc.CreateDatabaseParameter(1, out objCons);
                objCons[0].Value = p_strHjalririaID;
                lngRecordCount = -1;
                lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objCons);
                if (dtbResult.Rows.Count > 0 && !string.IsNullOrEmpty(dtbResult.Rows[0][0].ToString().Trim()))
                {
                    // The derivation is the same as for the assist code, with the TY prefix. A
                    // largest live code of TY007 gives the suffix 7, adding one gives 8, padding
                    // gives "008", and the new code is TY008. The same Parse limits apply.
                    string temp = dtbResult.Rows[0][0].ToString().Trim().Substring(2);
                    code = "TY" + (System.Int16.Parse(temp) + 1).ToString().PadLeft(3, '0');
                }
                else
                {
                    // First generated medicine code for this hjalriria when no live TY code exists.
                    code = "TY001";
                }
            }

            // The permit date and the food-and-drug code are optional columns of the input table.
            // Both must be present for either to be written, so a table that has only one of them
            // inserts neither.
            bool havePermitDate = false;
            if (SaveDtb.Columns.Contains("PERMITDATE_DAT") && SaveDtb.Columns.Contains("FOODDRUGADMINCODE_VCHR"))
            {
                havePermitDate = true;
            }

            // The column list and the placeholders must stay in the same order as the objParms
            // assignments below. The optional tail adds the permit date, the code and the
            // hjalriria ID, or only the hjalriria ID. The permit placeholder is wrapped in to_date
            // with a yyyy-mm-dd mask, so its bound value must be text in that form.
            strSql = @"insert into t_bse_medicine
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
" + ((havePermitDate == true) ? ",permitdate_dat,fooddrugadmincode_vchr, hjalririaid_chr" : ", hjalririaid_chr") + @"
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
    ?" + ((havePermitDate == true) ? ",to_date(?,'yyyy-mm-dd'),?, ?" : ", ?") + @")";
            // Every failure inside this try block follows one path: log the exception, dispose the
            // table service, vote abort through ContextUtil.SetAbort, and return -1.
            try
            {
                System.Data.IDataParameter[] objParms = null;
                // The parameter count has to match the placeholders in strSql. There are 83 fixed
                // values plus the hjalriria ID, giving 84. With both permit columns there are two
                // more, giving 86.
                objHRPSvc.CreateDatabaseParameter(((havePermitDate == true) ? 86 : 84), out objParms);
                // Most values are bound as the ToString text of each cell, so a DBNull cell is
                // bound as an empty string. Slot 0 is the caller-supplied ID, not a generated one.
                objParms[0].Value = newID;
                objParms[1].Value = m_Dr["MEDICINENAME_VCHR"].ToString();
                objParms[2].Value = m_Dr["MEDICINETYPEID_CHR"].ToString();
                objParms[3].Value = m_Dr["MEDSPEC_VCHR"].ToString();
                objParms[4].Value = m_Dr["MEDICINESTDID_CHR"].ToString();
                objParms[5].Value = m_Dr["PYCODE_CHR"].ToString();
                objParms[6].Value = m_Dr["WBCODE_CHR"].ToString();
                objParms[7].Value = m_Dr["MEDICINEPREPTYPE_CHR"].ToString();
                objParms[8].Value = m_Dr["ISANAESTHESIA_CHR"].ToString();
                objParms[9].Value = m_Dr["ISCHLORPROMAZINE_CHR"].ToString();
                objParms[10].Value = m_Dr["ISCOSTLY_CHR"].ToString();
                objParms[11].Value = m_Dr["ISSELF_CHR"].ToString();
                objParms[12].Value = m_Dr["ISIMPORT_CHR"].ToString();
                objParms[13].Value = m_Dr["ISSELFPAY_CHR"].ToString();
                objParms[14].Value = m_Dr["MEDICINEENGNAME_VCHR"].ToString();
                // assistCode here and code at slot 68 are the values that may have been
                // regenerated above. The stored codes can therefore differ from the ones the
                // caller sent in the row.
                objParms[15].Value = assistCode;
                objParms[16].Value = m_Dr["DOSAGE_DEC"].ToString();
                objParms[17].Value = m_Dr["DOSAGEUNIT_CHR"].ToString();
                objParms[18].Value = m_Dr["OPUNIT_CHR"].ToString();
                objParms[19].Value = m_Dr["IPUNIT_CHR"].ToString();
                objParms[20].Value = m_Dr["PACKQTY_DEC"].ToString();
                objParms[21].Value = m_Dr["TRADEPRICE_MNY"].ToString();
                objParms[22].Value = m_Dr["UNITPRICE_MNY"].ToString();
                objParms[23].Value = m_Dr["MINDOSAGE_DEC"].ToString();
                objParms[24].Value = m_Dr["MAXDOSAGE_DEC"].ToString();
                objParms[25].Value = m_Dr["PRODUCTORID_CHR"].ToString();
                objParms[26].Value = m_Dr["POFLAG_INT"].ToString();
                objParms[27].Value = m_Dr["USAGEID_CHR"].ToString();
                objParms[28].Value = m_Dr["OPCHARGEFLG_INT"].ToString();
                objParms[29].Value = m_Dr["IPCHARGEFLG_INT"].ToString();
                objParms[30].Value = m_Dr["IFSTOP_INT"].ToString();
                objParms[31].Value = m_Dr["INSURANCEID_VCHR"].ToString();
                objParms[32].Value = m_Dr["STANDARD_INT"].ToString();
                objParms[33].Value = m_Dr["NMLDOSAGE_DEC"].ToString();
                // The two no-quantity flags are always written as 0, whatever the input row holds.
                objParms[34].Value = 0;
                objParms[35].Value = 0;
                objParms[36].Value = m_Dr["ADULTDOSAGE_DEC"].ToString();
                objParms[37].Value = m_Dr["CHILDDOSAGE_DEC"].ToString();
                objParms[38].Value = m_Dr["MEDICINESTDESC_VCHR"].ToString();
                objParms[39].Value = m_Dr["HYPE_INT"].ToString();
                objParms[40].Value = m_Dr["INSURANCETYPE_VCHR"].ToString();
                objParms[41].Value = m_Dr["MEDNORMALNAME_VCHR"].ToString();
                objParms[42].Value = m_Dr["PERMITNO_VCHR"].ToString();
                objParms[43].Value = m_Dr["pharmaid_chr"].ToString();
                objParms[44].Value = m_Dr["MEDICNETYPE_INT"].ToString();
                objParms[45].Value = m_Dr["ISPOISON_CHR"].ToString();
                objParms[46].Value = m_Dr["ISCHLORPROMAZINE2_CHR"].ToString();
                objParms[47].Value = m_Dr["ORDERCATEID_CHR"].ToString();
                objParms[48].Value = m_Dr["LIMITUNITPRICE_MNY"].ToString();
                objParms[49].Value = m_Dr["FREQID_CHR"].ToString();
                objParms[50].Value = m_Dr["INPINSURANCETYPE_VCHR"].ToString();
                objParms[51].Value = m_Dr["ORDERCATEID1_CHR"].ToString();
                objParms[52].Value = m_Dr["PUTMEDTYPE_INT"].ToString();
                objParms[53].Value = m_Dr["IPUNITPRICE_MNY"].ToString();
                objParms[54].Value = m_Dr["STANDARDDATE"].ToString();
                objParms[55].Value = m_Dr["MULTIUNITFLAG_INT"].ToString();
                objParms[56].Value = m_Dr["REMARK_VCHR"].ToString();
                // ispublicexpense is stored as 1 only when ISPUBLICEXPENSE1 holds exactly 是. Any
                // other text, including an empty cell, stores 0. The same flag later chooses the
                // percentage written to the insurance rate rows.
                objParms[57].Value = (m_Dr["ISPUBLICEXPENSE1"].ToString() == "是" ? 1 : 0);
                objParms[58].Value = m_Dr["REQUESTUNIT_CHR"].ToString();
                objParms[59].Value = m_Dr["REQUESTPACKQTY_DEC"].ToString();
                objParms[60].Value = m_Dr["MGRDCODE_VCHR"].ToString();
                objParms[61].Value = m_Dr["LIMITDAY_INT"].ToString();
                objParms[62].Value = m_Dr["PAEDIATRIC_INT"].ToString();
                objParms[63].Value = m_Dr["EXCITEDRUG_INT"].ToString();
                objParms[64].Value = m_Dr["AVOIDLIGHT_INT"].ToString();
                objParms[65].Value = m_Dr["COLDSTORAGE_INT"].ToString();
                objParms[66].Value = m_Dr["TRANSFUSION_INT"].ToString();
                objParms[67].Value = m_Dr["WHOLESALEPRICE_MNY"].ToString();
                objParms[68].Value = code;
                objParms[69].Value = m_Dr["CHEMODRUG_INT"].ToString();
                objParms[70].Value = m_Dr["ANTIBIOTICS_INT"].ToString();
                objParms[71].Value = m_Dr["GOVPRICEFLAG_INT"].ToString();
                objParms[72].Value = m_Dr["PROVIDEID_VCHR"].ToString();
                objParms[73].Value = m_Dr["MEDICINEMESSAGE_VCHR"].ToString();
                objParms[74].Value = m_Dr["GBSTANDARD_INT"].ToString();
                objParms[75].Value = m_Dr["BASICMEDICINE_INT"].ToString();
                objParms[76].Value = m_Dr["BUYOUTSIDE_INT"].ToString();
                objParms[77].Value = m_Dr["medagrd_vchr"].ToString();
                objParms[78].Value = m_Dr["washpipe_int"].ToString();
                objParms[79].Value = m_Dr["dddvalue_int"].ToString();
                objParms[80].Value = m_Dr["adjuvantdrug_int"].ToString();
                objParms[81].Value = m_Dr["cminjection_int"].ToString();
                objParms[82].Value = m_Dr["group_public_int"].ToString();

                if (havePermitDate == true)
                {
                    // An empty permit date is bound as an empty string, which Oracle treats as
                    // NULL, so to_date yields NULL. A non-empty value must be convertible by
                    // Convert.ToDateTime. It is reformatted as yyyy-MM-dd to match the to_date
                    // mask.
                    if (!string.IsNullOrEmpty(m_Dr["PERMITDATE_DAT"].ToString()))
                        objParms[83].Value = Convert.ToDateTime(m_Dr["PERMITDATE_DAT"]).ToString("yyyy-MM-dd");
                    else
                        objParms[83].Value = "";
                    // Slot 84 is filled only on the permit branch, so on the other branch the
                    // array ends at 83, which then holds the hjalriria ID.
                    objParms[84].Value = m_Dr["FoodDrugAdminCode_VCHR"].ToString();
                }
                // The hjalriria ID is always the last parameter, so its index moves with the
                // optional permit columns: 85 when they are present, 83 when they are not.
                objParms[((havePermitDate == true) ? 85 : 83)].Value = p_strHjalririaID;

                lngRecordCount = -1;
                // lngRecordCount is reset to -1 before each execute so that its out value reflects
                // only this statement.
                lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);


                // This text form of the insert is assembled only to be stored as the detail of the
                // audit entry and is not executed here. Values are spliced in as quoted text, so
                // this block is independent of the parameter array above.
                strSql = @"insert into t_bse_medicine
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
" + ((havePermitDate == true) ? ",permitdate_dat,fooddrugadmincode_vchr, hjalririaid_chr" : ", hjalririaid_chr") + @"
)
values ('" + newID + @"',
    '" + m_Dr["MEDICINENAME_VCHR"].ToString() + @"',
    '" + m_Dr["MEDICINETYPEID_CHR"].ToString() + @"',
    '" + m_Dr["MEDSPEC_VCHR"].ToString() + @"',
    '" + m_Dr["MEDICINESTDID_CHR"].ToString() + @"',
    '" + m_Dr["PYCODE_CHR"].ToString() + @"',
    '" + m_Dr["WBCODE_CHR"].ToString() + @"',
    '" + m_Dr["MEDICINEPREPTYPE_CHR"].ToString() + @"',
    '" + m_Dr["ISANAESTHESIA_CHR"].ToString() + @"',
    '" + m_Dr["ISCHLORPROMAZINE_CHR"].ToString() + @"',
    '" + m_Dr["ISCOSTLY_CHR"].ToString() + @"',
    '" + m_Dr["ISSELF_CHR"].ToString() + @"',
    '" + m_Dr["ISIMPORT_CHR"].ToString() + @"',
    '" + m_Dr["ISSELFPAY_CHR"].ToString() + @"',
    '" + m_Dr["MEDICINEENGNAME_VCHR"].ToString() + @"',
    '" + assistCode + @"',
	" + m_Dr["DOSAGE_DEC"].ToString() + @",
    '" + m_Dr["DOSAGEUNIT_CHR"].ToString() + @"',
    '" + m_Dr["OPUNIT_CHR"].ToString() + @"',
    '" + m_Dr["IPUNIT_CHR"].ToString() + @"',
    " + m_Dr["PACKQTY_DEC"].ToString() + @",
    " + m_Dr["TRADEPRICE_MNY"].ToString() + @",
    " + m_Dr["UNITPRICE_MNY"].ToString() + @",
    " + m_Dr["MINDOSAGE_DEC"].ToString() + @",
    " + m_Dr["MAXDOSAGE_DEC"].ToString() + @",
    '" + m_Dr["PRODUCTORID_CHR"].ToString() + @"',
    " + m_Dr["POFLAG_INT"].ToString() + @",
    '" + m_Dr["USAGEID_CHR"].ToString() + @"',
    " + m_Dr["OPCHARGEFLG_INT"].ToString() + @",
     " + m_Dr["IPCHARGEFLG_INT"] + @",
    " + m_Dr["IFSTOP_INT"].ToString() + @",
    '" + m_Dr["MEDICINEMESSAGE_VCHR"].ToString() + @"'";
                strSql = strSql + @",
    '" + m_Dr["INSURANCEID_VCHR"].ToString() + @"',
    " + m_Dr["STANDARD_INT"].ToString() + @",
    '" + m_Dr["NMLDOSAGE_DEC"].ToString() + @"',
    0,
    0,
    " + m_Dr["ADULTDOSAGE_DEC"].ToString() + @",
    " + m_Dr["CHILDDOSAGE_DEC"].ToString() + @",
    '" + m_Dr["MEDICINESTDESC_VCHR"].ToString() + @"',
    " + m_Dr["HYPE_INT"].ToString() + @",
    '" + m_Dr["INSURANCETYPE_VCHR"].ToString() + @"',
    '" + m_Dr["MEDNORMALNAME_VCHR"].ToString() + @"',
    '" + m_Dr["PERMITNO_VCHR"].ToString() + @"',
    '" + m_Dr["pharmaid_chr"].ToString() + @"',
    " + m_Dr["MEDICNETYPE_INT"].ToString() + @",
    '" + m_Dr["ISPOISON_CHR"].ToString() + @"',
    '" + m_Dr["ISCHLORPROMAZINE2_CHR"].ToString() + @"',
    '" + m_Dr["ORDERCATEID_CHR"].ToString() + @"',
    " + m_Dr["LIMITUNITPRICE_MNY"].ToString() + @",
    '" + m_Dr["FREQID_CHR"].ToString() + @"',
    '" + m_Dr["INPINSURANCETYPE_VCHR"].ToString() + @"',
    '" + m_Dr["ORDERCATEID1_CHR"].ToString() + @"',
    '" + m_Dr["PUTMEDTYPE_INT"].ToString() + @"',
    '" + m_Dr["STANDARDDATE"].ToString() + @"',
    '" + m_Dr["MULTIUNITFLAG_INT"].ToString() + @"',
    '" + m_Dr["REMARK_VCHR"].ToString() + @"',
    '" + m_Dr["ISPUBLICEXPENSE1"].ToString() + @"'";
                if (m_Dr["ISPUBLICEXPENSE1"].ToString() != "是")
                {
                    strSql = strSql + @",
    0,
    '" + m_Dr["REQUESTUNIT_CHR"].ToString() + @"',
    " + m_Dr["REQUESTPACKQTY_DEC"].ToString() + @",
    '" + m_Dr["MGRDCODE_VCHR"].ToString() + @"',
    '" + m_Dr["LIMITDAY_INT"].ToString() + @"',
    '" + m_Dr["PAEDIATRIC_INT"].ToString() + @"',
    '" + m_Dr["EXCITEDRUG_INT"].ToString() + @"',
    '" + m_Dr["AVOIDLIGHT_INT"].ToString() + @"',
    '" + m_Dr["COLDSTORAGE_INT"].ToString() + @"',
    '" + m_Dr["TRANSFUSION_INT"].ToString() + @"',
    '" + m_Dr["WHOLESALEPRICE_MNY"].ToString() + @"',
    '" + code + @"',
    " + m_Dr["CHEMODRUG_INT"].ToString() + @",
    " + m_Dr["ANTIBIOTICS_INT"].ToString() + @",
    " + m_Dr["GOVPRICEFLAG_INT"].ToString() + @",
    '" + m_Dr["GBSTANDARD_INT"].ToString() + @"',
    '" + m_Dr["BASICMEDICINE_INT"].ToString() + @"',
    '" + m_Dr["BUYOUTSIDE_INT"].ToString() + @"',
    '" + m_Dr["PROVIDEID_VCHR"].ToString() + @"',
    '" + m_Dr["medagrd_vchr"].ToString() + @"',
    '" + m_Dr["washpipe_int"].ToString() + @"',
    '" + m_Dr["dddvalue_int"].ToString() + @"',
    '" + m_Dr["adjuvantdrug_int"].ToString() + @"',
    '" + m_Dr["cminjection_int"].ToString() + @"',
    " + m_Dr["group_public_int"].ToString() + @"";

                    strSql = strSql + ((havePermitDate == true) ?
                        ",to_date('" + (string.IsNullOrEmpty(m_Dr["PERMITDATE_DAT"].ToString()) ? "" : Convert.ToDateTime(m_Dr["PERMITDATE_DAT"]).ToString("yyyy-MM-dd")) + "','yyyy-mm-dd'),'" + m_Dr["FoodDrugAdminCode_VCHR"].ToString() + "', '" + p_strHjalririaID + "'" :
                        ", '" + p_strHjalririaID + "'");
                    strSql = strSql + ")";
                }
                else
                {
                    strSql = strSql + "1";
                }
                // The audit entry records the operator ID, table sequence "1" and the text built
                // above. A result below 1 from m_mthAddNewRecord counts as failure: the service is
                // disposed, the context votes abort and -1 is returned.
                objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                objRecordMark_VO.m_strRECORDDETAIL_VCHR = strSql;
                lngRecordCount = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO); 


                if (lngRecordCount < 1)
                {
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
            }
            catch (Exception objEx)
            {
                // Any exception from the parameter setup, the insert or the audit write is logged
                // through clsLogText. The message copied into strErrInfo stays local, so the
                // caller sees only -1.
                string strErrInfo = objEx.Message;
                jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                bool temp = log1.LogError(objEx);

                if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                ContextUtil.SetAbort();
                return -1;
            }
            // The storage link depends on p_strType. "0" links the new ID in the medicine storage
            // table and "1" links it in the material storage table. Any other type, or a blank
            // storage ID, writes no link. Trim is called on strStorageID, so it must not be null.
            if (strStorageID.Trim() != "" && p_strType == "0")
            {
                strSql = "insert into t_bse_storageandmedicine(storageid_chr,medicineid_chr, hjalririaid_chr) values (?,?,?)";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(3, out objParms);
                    objParms[0].Value = strStorageID;
                    objParms[1].Value = newID;
                    objParms[2].Value = p_strHjalririaID;
                    lngRecordCount = -1;
                    // Both link inserts bind storage ID, new ID and hjalriria ID in that order,
                    // matching the three placeholders.
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
            }
            else if (strStorageID.Trim() != "" && p_strType == "1")
            {
                // Same insert shape as the medicine link, but keyed by materialid_chr and written
                // to the material storage table.
                strSql = "insert into t_bse_storageandmaterial(storageid_chr,materialid_chr, hjalririaid_chr) values (?,?,?)";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(3, out objParms);
                    objParms[0].Value = strStorageID;
                    objParms[1].Value = newID;
                    objParms[2].Value = p_strHjalririaID;
                    lngRecordCount = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
            }
            #region[如果有价格插入价格调节单和付费项目表]
            // Everything from here to the end of this region runs only when isInsertItem is
            // exactly 1. With any other value no charge item, order dictionary, mapping or
            // insurance row is created, and newItemID stays empty.
            if (isInsertItem == 1)
            {
                // When the price-change flag is set, an application header and a one-line detail
                // are filled in memory from the row, today's date and this hjalriria's periods.
                if (isInsertIntoChangPrice)
                {
                    clsPriceChgeAppl objVO = new clsPriceChgeAppl();
                    clsPriceChgeApplDe[] objDetailVO = new clsPriceChgeApplDe[1];
                    // Application numbers are today's yyyyMMdd followed by a four-digit counter,
                    // and they are looked up per hjalriria.
                    string strDate = DateTime.Now.ToString("yyyyMMdd");
                    // The LIKE pattern is today's yyyyMMdd followed by %, so only numbers issued
                    // today for this hjalriria are compared.
                    strSql = "select max(medicinepricechgapplno_chr) from t_opr_medicinepricechgappl where medicinepricechgapplno_chr like ? and hjalririaid_chr = ?";
                    try
                    {
                        System.Data.IDataParameter[] objParms = null;
                        objHRPSvc.CreateDatabaseParameter(2, out objParms);
                        objParms[0].Value = strDate + "%";
                        objParms[1].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParms);
                    }
                    catch (Exception objEx)
                    {
                        string strErrInfo = objEx.Message;
                        jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                        bool temp = log1.LogError(objEx);
                        if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                        ContextUtil.SetAbort();
                        return -1;
                    }

                    if (dtbResult.Rows.Count > 0)
                    {
                        try
                        {
                            double i = (Convert.ToDouble(dtbResult.Rows[0][0].ToString()) + 1);
                            objVO.m_strMEDICINEPRICECHGAPPLNO_CHR = i.ToString();
                        }
                        catch
                        {
                            objVO.m_strMEDICINEPRICECHGAPPLNO_CHR = strDate + "0001";
                        }
                    }
                    else
                    {
                        objVO.m_strMEDICINEPRICECHGAPPLNO_CHR = strDate + "0001";
                    }
                    // dtbResult is disposed and cleared after each read, so the next query's out
                    // parameter starts from a fresh table.
                    if (dtbResult != null)
                    {
                        dtbResult.Dispose();
                        dtbResult = null;
                    }
                    // The creation date is the server's local time as a default-format string. The
                    // status is set to 1 and the memo is a fixed text.
                    objVO.m_strCREATEDATE_DAT = DateTime.Now.ToString();
                    objVO.m_strMEMO_VCHR = "药品基本信息维护界面自动添加的调价单";
                    objVO.m_intPSTATUS_INT = 1;
                    strSql = "select periodid_chr,startdate_dat,enddate_dat  from t_bse_period where hjalririaid_chr = ?";
                    try
                    {
                        System.Data.IDataParameter[] objParms = null;
                        objHRPSvc.CreateDatabaseParameter(1, out objParms);
                        objParms[0].Value = p_strHjalririaID;
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParms);
                    }
                    catch (Exception objEx)
                    {
                        string strErrInfo = objEx.Message;
                        jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                        bool temp = log1.LogError(objEx);
                        if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                        ContextUtil.SetAbort();
                        return -1;
                    }
                    // The first period whose start and end dates enclose the current time is used.
                    // If periods exist but none encloses now, the period ID stays unset. "0001" is
                    // used only when the hjalriria has no periods at all.
                    if (dtbResult.Rows.Count > 0)
                    {
                        // Start and end dates are read with DateTime.Parse on the cell text. An
                        // empty or unparsable date throws inside this loop, which is not inside a
                        // try block.
                        for (int i = 0; i < dtbResult.Rows.Count; i++)
                        {
                            if ((DateTime.Parse(dtbResult.Rows[i]["STARTDATE_DAT"].ToString()) <= DateTime.Now) && (DateTime.Parse(dtbResult.Rows[i]["ENDDATE_DAT"].ToString()) >= DateTime.Now))
                            {
                                objVO.m_strPERIODID_CHR = dtbResult.Rows[i]["PERIODID_CHR"].ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        objVO.m_strPERIODID_CHR = "0001";
                    }
                    if (dtbResult != null)
                    {
                        dtbResult.Dispose();
                        dtbResult = null;
                    }
                    // The detail's new price comes from UNITPRICE_MNY through Double.Parse, so an
                    // empty or non-numeric price throws here. Current price, odds and quantity are
                    // all 0, and the type is "01".
                    objVO.m_strCREATORID_CHR = strEmpID;
                    objDetailVO[0] = new clsPriceChgeApplDe();
                    objDetailVO[0].m_dblCHANGEPRICE_MNY = Double.Parse(m_Dr["UNITPRICE_MNY"].ToString());
                    objDetailVO[0].m_dblCURPRICE_MNY = 0;
                    objDetailVO[0].m_dblODDSDE_MNY = 0;
                    objDetailVO[0].m_dblQTY_DEC = 0;
                    objDetailVO[0].m_strASSISTCODE_CHR = assistCode;
                    objDetailVO[0].m_strMEDICINEID_CHR = newID;
                    objDetailVO[0].m_strtypeid = "01";
                    // The detail unit is OPUNIT_CHR when OPCHARGEFLG_INT is exactly "0", and
                    // IPUNIT_CHR for any other value, including an empty cell.
                    if (m_Dr["OPCHARGEFLG_INT"].ToString() == "0")
                        objDetailVO[0].m_strUNITID_CHR = m_Dr["OPUNIT_CHR"].ToString();
                    else
                        objDetailVO[0].m_strUNITID_CHR = m_Dr["IPUNIT_CHR"].ToString();
                }

                // The charge item's category comes from the mapping for this medicine type within
                // the hjalriria. Only the first mapping row is used. When there is no row,
                // itemcatid stays an empty string and is written that way.
                strSql = "select itemcatid_chr from t_aid_chargemderla where medicinetypeid_chr=? and hjalririaid_chr = ?";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(2, out objParms);
                    objParms[0].Value = m_Dr["MEDICINETYPEID_CHR"].ToString();
                    objParms[1].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParms);
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                string itemcatid = "";
                if (dtbResult.Rows.Count > 0)
                {
                    itemcatid = dtbResult.Rows[0]["ITEMCATID_CHR"].ToString();
                }
                if (dtbResult != null)
                {
                    dtbResult.Dispose();
                    dtbResult = null;
                }
                // The new charge item ID comes from m_strGetNewID for ITEMID_CHR of
                // t_bse_chargeitem, called with the length argument 10. It is the key that ties
                // together the charge item, the order dictionary entry, the order-charge mapping,
                // the insurance rows, the unit rows and the aliases.
                newItemID = objHRPSvc.m_strGetNewID("t_bse_chargeitem", "ITEMID_CHR", 10);
                // There are 42 placeholders: 41 charge item columns plus the hjalriria ID,
                // matching CreateDatabaseParameter(42) below.
                strSql = @"insert into t_bse_chargeitem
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
(?,?,?,?,?,?,?,?,?,?,
?,?,?,?,?,?,?,?,?,?,
?,?,?,?,?,?,?,?,?,?,
?,?,?,?,?,?,?,?,?,?,?, ?)";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(42, out objParms);
                    objParms[0].Value = newItemID;
                    objParms[1].Value = m_Dr["MEDICINENAME_VCHR"].ToString();
                    objParms[2].Value = assistCode;
                    objParms[3].Value = m_Dr["PYCODE_CHR"].ToString();
                    objParms[4].Value = m_Dr["WBCODE_CHR"].ToString();
                    // ITEMSRCID links the charge item back to the new medicine ID. ITEMSRCTYPE is
                    // fixed at 1 for every item created here.
                    objParms[5].Value = newID;
                    objParms[6].Value = 1;//药品
                    objParms[7].Value = m_Dr["MEDSPEC_VCHR"].ToString();
                    objParms[8].Value = m_Dr["UNITPRICE_MNY"].ToString();
                    objParms[9].Value = m_Dr["OPUNIT_CHR"].ToString();
                    objParms[10].Value = m_Dr["IPUNIT_CHR"].ToString();
                    objParms[11].Value = m_Dr["DOSAGE_DEC"].ToString();
                    objParms[12].Value = m_Dr["DOSAGEUNIT_CHR"].ToString();
                    objParms[13].Value = 0;
                    objParms[14].Value = m_Dr["USAGEID_CHR"].ToString();
                    objParms[15].Value = m_Dr["INSURANCEID_VCHR"].ToString();
                    objParms[16].Value = m_Dr["PACKQTY_DEC"].ToString();
                    objParms[17].Value = m_Dr["TRADEPRICE_MNY"].ToString();
                    objParms[18].Value = m_Dr["POFLAG_INT"].ToString();
                    // ISRICH is 0 only when ISCOSTLY_CHR is exactly "F". Any other value,
                    // including an empty cell, gives 1.
                    objParms[19].Value = (m_Dr["ISCOSTLY_CHR"].ToString() == "F" ? 0 : 1);
                    objParms[20].Value = m_Dr["OPCHARGEFLG_INT"].ToString();
                    objParms[21].Value = m_Dr["MEDICINEENGNAME_VCHR"].ToString();
                    objParms[22].Value = m_Dr["IFSTOP_INT"].ToString();
                    objParms[23].Value = m_Dr["PRODUCTORID_CHR"].ToString();
                    objParms[24].Value = m_Dr["IPCHARGEFLG_INT"].ToString();
                    objParms[25].Value = itemcatid;
                    objParms[26].Value = m_Dr["ITEMOPCALCTYPE_CHR"].ToString();
                    objParms[27].Value = m_Dr["ITEMIPCALCTYPE_CHR"].ToString();
                    objParms[28].Value = m_Dr["ITEMOPINVTYPE_CHR"].ToString();
                    objParms[29].Value = m_Dr["ITEMIPINVTYPE_CHR"].ToString();
                    objParms[30].Value = m_Dr["INSURANCETYPE_VCHR"].ToString();
                    objParms[31].Value = m_Dr["ITEMBIHCTYPE_CHR"].ToString();
                    objParms[32].Value = m_Dr["MEDNORMALNAME_VCHR"].ToString();
                    objParms[33].Value = m_Dr["ORDERCATEID_CHR"].ToString();
                    objParms[34].Value = m_Dr["FREQID_CHR"].ToString();
                    objParms[35].Value = m_Dr["INPINSURANCETYPE_VCHR"].ToString();
                    objParms[36].Value = m_Dr["ORDERCATEID1_CHR"].ToString();
                    objParms[37].Value = m_Dr["ISSELFPAY_CHR"].ToString();
                    objParms[38].Value = m_Dr["YBSELF_SCALE"].ToString();
                    // itemunit_chr repeats OPUNIT_CHR, so the item unit always matches the unit in
                    // slot 9.
                    objParms[39].Value = m_Dr["OPUNIT_CHR"].ToString();
                    // MEDIITEMTYPE is mapped from the medicine type: "1" gives "1", "2" gives "3",
                    // "3" gives "2", and any other type, including an empty cell, gives "0".
                    if (m_Dr["MEDICINETYPEID_CHR"].ToString() == "1")
                        objParms[40].Value = "1";
                    else if (m_Dr["MEDICINETYPEID_CHR"].ToString() == "2")
                        objParms[40].Value = "3";
                    else if (m_Dr["MEDICINETYPEID_CHR"].ToString() == "3")
                        objParms[40].Value = "2";
                    else
                        objParms[40].Value = "0";
                    objParms[41].Value = p_strHjalririaID;
                    lngRecordCount = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);

                    // As with the medicine row, this text feeds only the audit entry written next.
                    // The same below-1 rule applies to that write.
                    strSql = @"insert into t_bse_chargeitem(ITEMID_CHR,ITEMNAME_VCHR,ITEMCODE_VCHR,ITEMPYCODE_CHR,ITEMWBCODE_CHR,ITEMSRCID_VCHR,ITEMSRCTYPE_INT,ITEMSPEC_VCHR,ITEMPRICE_MNY,ITEMOPUNIT_CHR,ITEMIPUNIT_CHR,DOSAGE_DEC,DOSAGEUNIT_CHR,ISGROUPITEM_INT,USAGEID_CHR,INSURANCEID_CHR,PACKQTY_DEC,TRADEPRICE_MNY,POFLAG_INT,ISRICH_INT,OPCHARGEFLG_INT,ITEMENGNAME_VCHR,IFSTOP_INT,PDCAREA_VCHR,IPCHARGEFLG_INT,ITEMCATID_CHR,ITEMOPCALCTYPE_CHR,ITEMIPCALCTYPE_CHR,ITEMOPINVTYPE_CHR,ITEMIPINVTYPE_CHR,INSURANCETYPE_VCHR,ITEMBIHCTYPE_CHR,ITEMCOMMNAME_VCHR,ORDERCATEID_CHR,FREQID_CHR,INPINSURANCETYPE_VCHR,ORDERCATEID1_CHR,ISSELFPAY_CHR,YBSELF_SCALE,itemunit_chr, hjalririaid_chr) values('" + newItemID + @"','" + m_Dr["MEDICINENAME_VCHR"].ToString() + @"','" + assistCode + @"','" + m_Dr["PYCODE_CHR"].ToString() + @"','" + m_Dr["WBCODE_CHR"].ToString() + @"','" + newID + @"',1,'" + m_Dr["MEDSPEC_VCHR"].ToString() + @"'," + m_Dr["UNITPRICE_MNY"].ToString() + ",'" + m_Dr["OPUNIT_CHR"].ToString() + @"','" + m_Dr["IPUNIT_CHR"].ToString() + @"'," + m_Dr["DOSAGE_DEC"].ToString() + ",'" + m_Dr["DOSAGEUNIT_CHR"].ToString() + @"',0,'" + m_Dr["USAGEID_CHR"].ToString() + @"','" + m_Dr["INSURANCEID_VCHR"].ToString() + @"'," + m_Dr["PACKQTY_DEC"].ToString() + @"," + m_Dr["TRADEPRICE_MNY"].ToString() + @"," + m_Dr["POFLAG_INT"].ToString() + @"," + m_Dr["ISCOSTLY_CHR"].ToString() + @"," + m_Dr["OPCHARGEFLG_INT"].ToString() + @",'" + m_Dr["MEDICINEENGNAME_VCHR"].ToString() + @"'," + m_Dr["IFSTOP_INT"].ToString() + @",'" + m_Dr["PRODUCTORID_CHR"].ToString() + @"'," + m_Dr["IPCHARGEFLG_INT"].ToString() + @",'" + itemcatid + @"','" + m_Dr["ITEMOPCALCTYPE_CHR"].ToString() + @"','" + m_Dr["ITEMIPCALCTYPE_CHR"].ToString() + @"','" + m_Dr["ITEMOPINVTYPE_CHR"].ToString() + @"','" + m_Dr["ITEMIPINVTYPE_CHR"].ToString() + @"','" + m_Dr["INSURANCETYPE_VCHR"].ToString() + @"','" + m_Dr["ITEMBIHCTYPE_CHR"].ToString() + @"','" + m_Dr["MEDNORMALNAME_VCHR"].ToString() + @"','" + m_Dr["ORDERCATEID_CHR"].ToString() + @"','" + m_Dr["FREQID_CHR"].ToString() + @"','" + m_Dr["INPINSURANCETYPE_VCHR"].ToString() + @"','" + m_Dr["ORDERCATEID1_CHR"].ToString() + @"','" + m_Dr["ISSELFPAY_CHR"].ToString() + @"','" + m_Dr["YBSELF_SCALE"].ToString() + @"','" + m_Dr["OPUNIT_CHR"].ToString() + @"', '" + p_strHjalririaID + "')";
                    objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                    objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                    objRecordMark_VO.m_strRECORDDETAIL_VCHR = strSql;
                    lngRecordCount = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);

                    if (lngRecordCount < 1)
                    {
                        if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                        ContextUtil.SetAbort();
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    // A failure anywhere in the charge item insert or its audit write ends the
                    // call with -1 after logging and an abort vote.
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                // lpad pads the sequence value to 10 characters with zeros, so 123 becomes
                // 0000000123. The result, strTemp, is the order dictionary ID shared by the
                // dictionary row, its alias row and the order-charge mapping. If the query returns
                // no row, strTemp stays empty.
                strSql = "select lpad(seq_ORDERDICID.NEXTVAL,10,'0') p_strRecordID   from dual";
                try
                {
                    lngRes = objHRPSvc.DoGetDataTable(strSql, out dtbResult);
                    if (dtbResult.Rows.Count > 0)
                    {
                        strTemp = dtbResult.Rows[0]["p_strRecordID"].ToString().Trim();
                    }
                    if (dtbResult != null)
                    {
                        dtbResult.Dispose();
                        dtbResult = null;
                    }
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                strSql = @"select a.ordercateid_chr
  from t_bse_chgcatevsordercate a, t_aid_chargemderla b
 where b.itemcatid_chr = a.itemcatid_chr
and a.hjalririaid_chr = ?
and b.hjalririaid_chr = ?
   and b.medicinetypeid_chr = ?";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(3, out objParms);
                    objParms[0].Value = p_strHjalririaID;
                    objParms[1].Value = p_strHjalririaID;
                    objParms[2].Value = m_Dr["MEDICINETYPEID_CHR"].ToString();
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParms);
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                if (dtbResult != null)
                {
                    dtbResult.Dispose();
                    dtbResult = null;
                }
                // The order dictionary row points to the new charge item through itemid_chr. It
                // takes its category from ORDERCATEID1_CHR and reuses assistCode as the user code.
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
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(14, out objParms);
                    objParms[0].Value = strTemp;
                    objParms[1].Value = m_Dr["MEDICINENAME_VCHR"].ToString();
                    objParms[2].Value = "药库自己生成";
                    objParms[3].Value = assistCode;
                    objParms[4].Value = m_Dr["WBCODE_CHR"].ToString();
                    objParms[5].Value = m_Dr["PYCODE_CHR"].ToString();
                    objParms[6].Value = m_Dr["ORDERCATEID1_CHR"].ToString();
                    objParms[7].Value = newItemID;
                    objParms[8].Value = m_Dr["DOSAGEUNIT_CHR"].ToString();
                    objParms[9].Value = m_Dr["USAGEID_CHR"].ToString();
                    objParms[10].Value = m_Dr["MEDICINEENGNAME_VCHR"].ToString();
                    objParms[11].Value = m_Dr["MEDNORMALNAME_VCHR"].ToString();
                    // status_int is 1 when IFSTOP_INT, after trimming, is "0", and 0 for any other
                    // value.
                    objParms[12].Value = (m_Dr["IFSTOP_INT"].ToString().Trim() == "0" ? 1 : 0);
                    objParms[13].Value = p_strHjalririaID;
                    lngRecordCount = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);

                    // This text is for the audit entry only. Its below-1 result from
                    // m_mthAddNewRecord aborts the call like the earlier audit writes.
                    strSql = @"insert into t_bse_bih_orderdic(ORDERDICID_CHR,NAME_CHR,DES_VCHR,USERCODE_CHR,WBCODE_CHR,PYCODE_CHR,ORDERCATEID_CHR,ITEMID_CHR,NULLITEMDOSAGEUNIT_CHR,NULLITEMDOSETYPEID_CHR,ENGNAME_VCHR,COMMNAME_VCHR,STATUS_INT, hjalririaid_chr) values('" + strTemp + @"','" + m_Dr["MEDICINENAME_VCHR"].ToString() + @"','药库自己生成','" + assistCode + @"','" + m_Dr["WBCODE_CHR"].ToString() + @"','" + m_Dr["PYCODE_CHR"].ToString() + @"','" + m_Dr["MEDICINETYPEID_CHR"].ToString() + @"','" + newItemID + @"','" + m_Dr["DOSAGEUNIT_CHR"].ToString() + @"','" + m_Dr["USAGEID_CHR"].ToString() + @"','" + m_Dr["MEDICINEENGNAME_VCHR"].ToString() + @"','" + m_Dr["MEDNORMALNAME_VCHR"].ToString() + @"'," + (m_Dr["IFSTOP_INT"].ToString().Trim() == "0" ? 1 : 0) + ", '" + p_strHjalririaID + "')";
                    objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                    objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                    objRecordMark_VO.m_strRECORDDETAIL_VCHR = strSql;
                    lngRecordCount = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);

                    if (lngRecordCount < 1)
                    {
                        if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                        ContextUtil.SetAbort();
                        return -1; ;
                    }
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                // The alias row for the order dictionary entry reuses strTemp and the same name
                // and codes, with status fixed at "1".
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
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(7, out objParms);
                    objParms[0].Value = strTemp;
                    // These slots take the raw cell objects rather than their string form, so a
                    // DBNull cell is passed through unchanged.
                    objParms[1].Value = m_Dr["MEDICINENAME_VCHR"];
                    objParms[2].Value = assistCode;
                    objParms[3].Value = m_Dr["PYCODE_CHR"];
                    objParms[4].Value = m_Dr["WBCODE_CHR"];
                    objParms[5].Value = "1";
                    objParms[6].Value = p_strHjalririaID;
                    lngRecordCount = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                string strocmapid = "";
                // The mapping ID is the next value of seq_ocmapid padded with zeros to 18
                // characters. It stays empty if the query returns no row.
                strSql = "select lpad(seq_ocmapid.NEXTVAL,18,'0') p_strRecordID  from dual";
                try
                {
                    lngRes = objHRPSvc.lngGetDataTableWithoutParameters(strSql, out dtbResult);
                    if (dtbResult.Rows.Count > 0)
                    {
                        strocmapid = dtbResult.Rows[0][0].ToString();
                    }
                    if (dtbResult != null)
                    {
                        dtbResult.Dispose();
                        dtbResult = null;
                    }
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                // The mapping row ties the order dictionary entry to the charge item with quantity
                // 1. Its type comes from IPCHARGEFLG_INT.
                strSql = @"insert into t_aid_bih_orderdic_charge
(ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr) 
values(?,?,?,?,?, ?)";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(6, out objParms);
                    objParms[0].Value = strocmapid;
                    objParms[1].Value = strTemp;
                    objParms[2].Value = newItemID;
                    objParms[3].Value = 1;
                    objParms[4].Value = m_Dr["IPCHARGEFLG_INT"].ToString();
                    objParms[5].Value = p_strHjalririaID;
                    lngRecordCount = -1;
                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParms);

                    strSql = @"INSERT INTO t_aid_bih_orderdic_charge
(ocmapid_chr, orderdicid_chr, itemid_chr, qty_int, type_int, hjalririaid_chr) 
VALUES('" + strocmapid + @"','" + strTemp + @"','" + newItemID + @"',1," + m_Dr["IPCHARGEFLG_INT"] + @", '" + p_strHjalririaID + "')";
                    objRecordMark_VO.m_strOPERATORID_CHR = strEmpID;
                    objRecordMark_VO.m_strTABLESEQID_CHR = "1";
                    objRecordMark_VO.m_strRECORDDETAIL_VCHR = strSql;
                    lngRecordCount = objRecordMarkWriter.m_mthAddNewRecord(objRecordMark_VO);

                    if (lngRecordCount < 1)
                    {
                        if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                        ContextUtil.SetAbort();
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                // One insurance rate row is written per patient pay type of this hjalriria.
                strSql = "select PAYTYPEID_CHR,CHARGEPERCENT_DEC from t_bse_patientpaytype where hjalririaid_chr = ?";
                try
                {
                    System.Data.IDataParameter[] objParms = null;
                    objHRPSvc.CreateDatabaseParameter(1, out objParms);
                    objParms[0].Value = p_strHjalririaID;
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objParms);
                }
                catch (Exception objEx)
                {
                    string strErrInfo = objEx.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(objEx);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }
                // With no pay types for this hjalriria, no insurance rows are written and the call
                // carries on.
                if (dtbResult.Rows.Count > 0)
                {
                    lngRecordCount = -1;
                    objCons = null;
                    for (int i = 0; i < dtbResult.Rows.Count; i++)
                    {
                        strSql = "insert into t_aid_inschargeitem(precent_dec,itemid_chr,copayid_chr, hjalririaid_chr) values(?,?,?, ?)";
                        try
                        {
                            // CreateDatabaseParameter is called again for each row, so every
                            // insert gets a fresh four-slot array.
                            objHRPSvc.CreateDatabaseParameter(4, out objCons);
                            // When the flag is 是 after trimming, the pay type's CHARGEPERCENT_DEC
                            // is converted by Convert.ToInt16, which rounds to the nearest whole
                            // number and to even on ties: 85.5 gives 86 and 84.5 gives 84.
                            // Otherwise every pay type gets 100.
                            if (m_Dr["ISPUBLICEXPENSE1"].ToString().Trim() == "是")
                                objCons[0].Value = Convert.ToInt16(dtbResult.Rows[i]["CHARGEPERCENT_DEC"]);
                            else
                                objCons[0].Value = 100;
                            objCons[1].Value = newItemID;
                            objCons[2].Value = dtbResult.Rows[i]["PAYTYPEID_CHR"].ToString();
                            objCons[3].Value = p_strHjalririaID;
                            lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objCons);
                        }
                        catch (Exception objEx)
                        {
                            string strErrInfo = objEx.Message;
                            jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                            bool temp = log1.LogError(objEx);
                            if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                            ContextUtil.SetAbort();
                            return -1;
                        }
                    }
                }
                // The pay-type table is disposed after the loop, even when it held no rows.
                if (dtbResult != null)
                {
                    dtbResult.Dispose();
                    dtbResult = null;
                }
            }
            #endregion[如果有价格插入价格调节单和付费项目表]
            #region 判断是否为多规格药品 [是：产生药品规格转换表对应的主单位和小单位记录]
            //1)判断是否为多细分规格药品
            bool intIsMulti = false;
            // MULTIUNITFLAG_INT goes through Convert.ToInt16, and only 1 counts as multi-unit. A
            // DBNull or non-numeric cell throws here, outside any try block.
            intIsMulti = Convert.ToInt16(m_Dr["MULTIUNITFLAG_INT"]) == 1 ? true : false;

            //2)判断系统参数是否需要启用多规格转换
            bool boolIsUseMulti = false;
            // Setting 5035 turns on multi-unit conversion for the hjalriria. A missing row leaves
            // it off.
            strSql = "select a.setstatus_int from t_sys_setting a where a.setid_chr = '5035' and a.hjalririaid_chr = ?";
            objCons = null;
            objHRPSvc.CreateDatabaseParameter(1, out objCons);
            objCons[0].Value = p_strHjalririaID;
            // The return value of this lookup is not kept. Only whether a row came back, and that
            // row's first value, decide the flag.
            objHRPSvc.lngGetDataTableWithParameters(strSql, out dtbResult, objCons);
            if (dtbResult != null && dtbResult.Rows.Count > 0)
            {
                // The first row wins. Its value must convert to Int16, and only 1 enables the
                // conversion.
                boolIsUseMulti = Convert.ToInt16(dtbResult.Rows[0][0]) == 1 ? true : false;
            }

            if (dtbResult != null)
            {
                dtbResult.Dispose();
                dtbResult = null;
            }

            // Unit rows are written only when the medicine is flagged multi-unit, the hjalriria
            // setting is on and a charge item was created.
            if (intIsMulti && boolIsUseMulti && !string.IsNullOrEmpty(newItemID))
            {
                // The placeholders bind item ID, unit, package quantity, current-use flag and
                // hjalriria ID in that order. status_int is fixed at 1 in the statement itself.
                strSql = @"insert into t_bse_itemmultiunit_drug a
  (a.itemid_chr, a.unit_vchr, a.package_dec, a.curruseflag_int, status_int, hjalririaid_chr)
values
  (?,?,?, ?, 1, ?)";
                lngRecordCount = -1;
                System.Data.IDataParameter[] objParm = null;

                try
                {
                    // The first unit row uses OPUNIT_CHR with PACKQTY_DEC as its package quantity
                    // and is marked as the current unit. Worked example: with OPUNIT_CHR box,
                    // PACKQTY_DEC 10 and IPUNIT_CHR tablet, the rows are (box, 10, 1) and (tablet,
                    // 1, 0).
                    objHRPSvc.CreateDatabaseParameter(5, out objParm);
                    objParm[0].Value = newItemID;
                    objParm[1].Value = m_Dr["OPUNIT_CHR"].ToString();
                    objParm[2].Value = m_Dr["PACKQTY_DEC"].ToString();
                    objParm[3].Value = 1;
                    objParm[4].Value = p_strHjalririaID;

                    lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParm);
                }
                catch (Exception ex)
                {
                    string strErrInfo = ex.Message;
                    jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                    bool temp = log1.LogError(ex);
                    if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                    ContextUtil.SetAbort();
                    return -1;
                }

                // The second row is written only when the two unit strings differ exactly. When
                // they are equal, the item has just the one row marked as current.
                if (m_Dr["OPUNIT_CHR"].ToString() != m_Dr["IPUNIT_CHR"].ToString())
                {
                    try
                    {
                        objParm = null;
                        objHRPSvc.CreateDatabaseParameter(5, out objParm);
                        objParm[0].Value = newItemID;
                        objParm[1].Value = m_Dr["IPUNIT_CHR"].ToString();
                        objParm[2].Value = 1;
                        objParm[3].Value = 0;
                        objParm[4].Value = p_strHjalririaID;

                        lngRes = objHRPSvc.lngExecuteParameterSQL(strSql, out lngRecordCount, objParm);
                    }
                    catch (Exception ex)
                    {
                        string strErrInfo = ex.Message;
                        jalmeDor.Pub.Utility.clsLogText log1 = new jalmeDor.Pub.Utility.clsLogText();
                        bool temp = log1.LogError(ex);
                        if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                        ContextUtil.SetAbort();
                        return -1;
                    }
                }
            }
            #endregion
            
            // Every alias is stamped with newItemID, which is empty when no charge item was
            // created. The list is iterated directly, so it must not be null.
            foreach (clsAlias_VO objTemp in p_objAliasVoList)
            {
                objTemp.m_strItemid = newItemID;
            }
            // A result below 1 from the alias save aborts the whole call. Otherwise its value
            // becomes the method's return value. Aliases hang off the charge item, so they are
            // saved only when one was created.
            if (!string.IsNullOrEmpty(newItemID)) lngRes = m_lngSaveItemAlias(1, p_objAliasVoList, p_strHjalririaID);
            // When no charge item was created, lngRes still holds the result of the last database
            // call that assigned it above, and that value decides between abort and return.
            if (lngRes < 1)
            {
                if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                ContextUtil.SetAbort();
                return -1;
            }
            else
            {
                // On success the service and any leftover table are disposed. The returned value
                // is the alias save's result, or that earlier call result when no charge item
                // exists.
                if (objHRPSvc != null) { objHRPSvc.Dispose(); objHRPSvc = null; }
                if (dtbResult != null) { dtbResult.Dispose(); dtbResult = null; }
                return lngRes;
            }
        }

        #endregion // 新增药品组合
        #endregion // 药品
    }
}
