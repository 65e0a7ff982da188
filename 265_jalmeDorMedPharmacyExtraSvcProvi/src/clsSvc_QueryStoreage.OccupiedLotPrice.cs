/*
 * Gathers, for one medicine in one drug store, the outpatient prescription lines and inpatient
 * order lines whose quantity is still held against stock. It also provides two lookups:
 * stock-detail rows for a medicine lot, and the type code of a store. The occupied-stock method
 * runs its queries only when two outpatient dispensing settings both match. It then runs three
 * queries, for outpatient not collected, outpatient not paid and inpatient not dispensed, and
 * merges their rows into one table through shared column aliases. Every method creates its own
 * clsHRPTableService, binds positional ? parameters in text order and reads a DataTable through
 * lngGetDataTableWithParameters; nothing is kept in fields between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{


    public partial class clsSvc_QueryStoreage
    {
        //第二次获取已占用库存价格接口
        /// <summary>
        /// 根据药库、药品ID获取已占用库存价格
        /// </summary>
        /// <param name="p_strDrugStoreID">药库ID</param>
        /// <param name="p_strMedicineid">药品ID</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <param name="dtResult"> 返回datatable类型</param>
        /// <returns></returns>
        public long m_lngGetLotpriceOccupyInventoryByDsidMedid(string p_strDrugStoreID, string p_strMedicineid,
                                                               string p_strHjalririaID,
                                                               out DataTable dtResult)
        {
            // Return code. It is 1 when the settings do not call for the queries and -1 after a
            // caught exception. Otherwise it is whatever the last query call returned, because
            // each later step assigns it again.
            long l_lngRes = 0;
            // Stays null unless both dispensing settings match, so a caller must check for null
            // before reading rows.
            dtResult = null;
            // One table per query: dttmp1 for outpatient not collected, dttmp2 for outpatient not
            // paid, dttmp3 for inpatient not dispensed.
            DataTable dttmp1 = null, dttmp2 = null, dttmp3 = null;
            // Created before the try so the finally block can dispose it after success, after the
            // settings mismatch and after an exception.
            clsHRPTableService l_objHRPTableServices = new clsHRPTableService();
            try
            {
                ///处方领药关系
                bool l_blnByPhysicalStore = "0" == l_objHRPTableServices.m_strGetSysSettingValue("0078", p_strHjalririaID); //门诊按物理药房发药。
                // Both flags use exact string comparisons. Any value from 0078 other than "0", or
                // from 0080 other than "1", including null, makes that flag false, and then all
                // three queries are skipped.
                bool l_blnByExecDept = "1" == l_objHRPTableServices.m_strGetSysSettingValue("0080", p_strHjalririaID);   //门诊按执行科室发药
                // Day count for the not-collected query. In Oracle, a date plus a number adds
                // days, so 3 makes totime three days after recordtime, and sysdate-3 limits the
                // list to prescriptions from the last three days.
                double l_doubleOutDays = 0;
                // When 0112 does not parse, TryParse leaves the day count at 0. The query then
                // sets totime equal to recordtime, and its filter opr.recorddate_dat > sysdate-0
                // admits only rows dated after the current time.
                if (!double.TryParse(l_objHRPTableServices.m_strGetSysParaValue("0112", p_strHjalririaID), out l_doubleOutDays))
                {
                    // The parse failure is logged and l_lngRes is set to -1, but execution
                    // continues into the branch below, where later steps assign l_lngRes again.
                    clsLogText l_objLog = new clsLogText();
                    bool l_blnIsSuccess = l_objLog.LogError("未维护处方有效天数，0112参数");
                    l_lngRes = -1;
                }
                // Both conditions must hold: 0078 returned "0" and 0080 returned "1". Both
                // operands are plain locals that are already computed, so the single & gives the
                // same result as &&.
                if (l_blnByPhysicalStore & l_blnByExecDept)
                {
                    //1.门诊未摆药  超过有效期 未领的药品，在这里剔除
                    string l_strSQL = @"select distinct
'门诊-未领药' as octype,
sto.medstorename_vchr,
opr.OUTPATRECIPEID_CHR as orderno,
emp.lastname_vchr as opname,
patc.patientcardid_chr ||' '|| pat.lastname_vchr ||'('||dep.deptname_vchr ||')'  as otherinfo,
opr.recorddate_dat recordtime,
opr.recorddate_dat + ? totime,
pwm.tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec

  from t_opr_recipesend            rs,
       t_opr_recipesendentry       rse,
       t_opr_outpatientrecipe      opr,
       t_opr_outpatientpwmrecipede pwm,
       t_bse_chargeitem            ci,
       t_bse_medicine              med,
       t_bse_medstore              ds,
       (select empid_chr,lastname_vchr from t_bse_employee temp where temp.hjalririaid_chr = ?) emp,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select patientid_chr,patientcardid_chr from t_bse_patientcard temp where temp.hjalririaid_chr = ? and status_int=1) patc,
       (select deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto,
       (select deptid_chr,deptname_vchr from t_bse_deptdesc temp where temp.hjalririaid_chr = ?) dep
 where rs.sid_int = rse.sid_int
   and rse.outpatrecipeid_chr = opr.outpatrecipeid_chr
   and opr.outpatrecipeid_chr = pwm.outpatrecipeid_chr
   and pwm.itemid_chr = ci.itemid_chr
   and ci.itemsrcid_vchr = med.medicineid_chr
   and opr.diagdr_chr = emp.empid_chr(+)
   and opr.patientid_chr = pat.patientid_chr(+)
   and opr.patientid_chr = patc.patientid_chr(+)
   and pwm.execdeptid_chr = sto.deptid_chr(+)
   and opr.diagdept_chr = dep.deptid_chr(+)
   and pwm.execdeptid_chr = ds.deptid_chr and ds.hjalririaid_chr= pwm.hjalririaid_chr
   and rs.hjalririaid_chr = ?
   and rse.hjalririaid_chr = ?
   and opr.hjalririaid_chr = ?
   and pwm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 2
   and rs.pstatus_int in (0, 1)
   and ci.itemsrcid_vchr = ?
   and opr.recorddate_dat > sysdate-?
   and ds.medstoreid_chr = ?
union
select distinct
'门诊-未领药' as octype,
sto.medstorename_vchr,
opr.OUTPATRECIPEID_CHR as orderno,
emp.lastname_vchr as opname,
patc.patientcardid_chr ||' '|| pat.lastname_vchr ||'('||dep.deptname_vchr ||')'  as otherinfo,
opr.recorddate_dat recordtime,
opr.recorddate_dat + ? totime,
cm.min_qty_dec*cm.times_int tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec
  from t_opr_recipesend            rs,
       t_opr_recipesendentry       rse,
       t_opr_outpatientrecipe      opr,
       t_opr_outpatientcmrecipede  cm,
       t_bse_chargeitem            ci,
       t_bse_medicine              med,
       t_bse_medstore              ds,
       (select empid_chr,lastname_vchr from t_bse_employee temp where temp.hjalririaid_chr = ?) emp,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select patientid_chr,patientcardid_chr from t_bse_patientcard temp where temp.hjalririaid_chr = ? and status_int=1) patc,
       (select deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto,
       (select deptid_chr,deptname_vchr from t_bse_deptdesc temp where temp.hjalririaid_chr = ?) dep
 where rs.sid_int = rse.sid_int
   and rse.outpatrecipeid_chr = opr.outpatrecipeid_chr
   and opr.outpatrecipeid_chr = cm.outpatrecipeid_chr
   and cm.itemid_chr = ci.itemid_chr
   and ci.itemsrcid_vchr = med.medicineid_chr
   and opr.diagdr_chr = emp.empid_chr(+)
   and opr.patientid_chr = pat.patientid_chr(+)
   and opr.patientid_chr = patc.patientid_chr(+)
   and cm.execdeptid_chr = sto.deptid_chr(+)
   and opr.diagdept_chr = dep.deptid_chr(+)
   and cm.execdeptid_chr = ds.deptid_chr and ds.hjalririaid_chr= cm.hjalririaid_chr
   and rs.hjalririaid_chr = ?
   and rse.hjalririaid_chr = ?
   and opr.hjalririaid_chr = ?
   and cm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 2
   and rs.pstatus_int in (0, 1)
   and ci.itemsrcid_vchr = ?
   and opr.recorddate_dat > sysdate-?
   and ds.medstoreid_chr = ?
union
select distinct
'门诊-未领药' as octype,
sto.medstorename_vchr,
opr.OUTPATRECIPEID_CHR as orderno,
emp.lastname_vchr as opname,
patc.patientcardid_chr ||' '|| pat.lastname_vchr ||'('||dep.deptname_vchr ||')'  as otherinfo,
opr.recorddate_dat recordtime,
opr.recorddate_dat + ? totime,
oth.qty_dec tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec
  from t_opr_recipesend            rs,
       t_opr_recipesendentry       rse,
       t_opr_outpatientrecipe      opr,
       t_opr_outpatientothrecipede oth,
       t_bse_chargeitem            ci,
       t_bse_medicine              med,
       t_bse_medstore              ds,
       (select empid_chr,lastname_vchr from t_bse_employee temp where temp.hjalririaid_chr = ?) emp,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select patientid_chr,patientcardid_chr from t_bse_patientcard temp where temp.hjalririaid_chr = ? and status_int=1) patc,
       (select deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto,
       (select deptid_chr,deptname_vchr from t_bse_deptdesc temp where temp.hjalririaid_chr = ?) dep
 where rs.sid_int = rse.sid_int
   and rse.outpatrecipeid_chr = opr.outpatrecipeid_chr
   and opr.outpatrecipeid_chr = oth.outpatrecipeid_chr
   and oth.itemid_chr = ci.itemid_chr
   and ci.itemsrcid_vchr = med.medicineid_chr
   and opr.diagdr_chr = emp.empid_chr(+)
   and opr.patientid_chr = pat.patientid_chr(+)
   and opr.patientid_chr = patc.patientid_chr(+)
   and oth.execdeptid_chr = sto.deptid_chr(+)
   and opr.diagdept_chr = dep.deptid_chr(+)
   and oth.execdeptid_chr = ds.deptid_chr and ds.hjalririaid_chr= oth.hjalririaid_chr
   and rs.hjalririaid_chr = ?
   and rse.hjalririaid_chr = ?
   and opr.hjalririaid_chr = ?
   and oth.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 2
   and rs.pstatus_int in (0, 1)
   and ci.itemsrcid_vchr = ?
   and opr.recorddate_dat > sysdate-?
   and ds.medstoreid_chr = ?";

                    // The query above joins the send records, the prescription header and one
                    // detail table per branch (pwm, cm, oth). It keeps headers with pstauts_int 2
                    // whose send status is 0 or 1, for the given medicine and store. The (+) outer
                    // joins keep a row when the doctor, patient, card, store name or department is
                    // missing; those columns come back null. packqty_dec becomes 1 when the item's
                    // value is null or 0. UNION, unlike UNION ALL, drops rows that are identical
                    // across branches.
                    IDataParameter[] l_objParameters = null;
                    // The ? marks are positional, so the assignments below must keep the order of
                    // the marks in the SQL text. Adding or removing one in any branch shifts every
                    // later value. Each of the three branches takes 15 values: the day count for
                    // totime; five hjalriria IDs for the emp, pat, patc, sto and dep subqueries;
                    // six table hjalriria IDs (rs, rse, opr, the detail table, ci, med); the
                    // medicine ID; the day count for the window; and the store ID.
                    l_objHRPTableServices.CreateDatabaseParameter(45, out l_objParameters);
                    // Running index into the array. Each ++ moves to the next ? mark, so after the
                    // last assignment it equals 45.
                    int l_intRows = 0;
                    // Fills the first mark of branch one, opr.recorddate_dat + ?, which gives
                    // totime.
                    l_objParameters[l_intRows++].Value = l_doubleOutDays;//未领药-处方开出
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;//处方药品
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strMedicineid;
                    // Second use of the day count in branch one: the window filter
                    // opr.recorddate_dat > sysdate-?.
                    l_objParameters[l_intRows++].Value = l_doubleOutDays;//未领药-处方开出
                    // The store ID closes branch one, matched against ds.medstoreid_chr.
                    l_objParameters[l_intRows++].Value = p_strDrugStoreID;
                    // Branch two, on the cm detail table, starts here with its own totime day
                    // count. Its quantity column is min_qty_dec times times_int.
                    l_objParameters[l_intRows++].Value = l_doubleOutDays;//未领药-处方开出
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;//草药处方
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strMedicineid;
                    l_objParameters[l_intRows++].Value = l_doubleOutDays;//未领药-处方开出
                    l_objParameters[l_intRows++].Value = p_strDrugStoreID;
                    // Branch three, on the oth detail table, starts here. Its quantity column is
                    // oth.qty_dec.
                    l_objParameters[l_intRows++].Value = l_doubleOutDays;//未领药-处方开出
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;//成药处方
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strMedicineid;
                    l_objParameters[l_intRows++].Value = l_doubleOutDays;//未领药-处方开出
                    l_objParameters[l_intRows++].Value = p_strDrugStoreID;


                    // Runs the first query into dttmp1. Its return code sits in l_lngRes until the
                    // next query replaces it.
                    l_lngRes = l_objHRPTableServices.lngGetDataTableWithParameters(l_strSQL, ref dttmp1, l_objParameters);

                    //门诊未缴费

                    decimal l_decOutDaysForNoJF = clsCommon.ConvertObjToDecimal(l_objHRPTableServices.m_strGetSysParaValue("0058", p_strHjalririaID));
                    // This query has the same three-branch shape, for headers with pstauts_int 4,
                    // read from the t_tmp_ detail tables with no send records joined. Setting 0058
                    // is used as minutes: 1/24/60 * ? turns it into a fraction of a day. For
                    // example, 30 gives 30/1440, about 0.0208 days, so totime is recordtime plus
                    // 30 minutes and only prescriptions from the last 30 minutes are listed.
                    l_strSQL = @"select distinct
'门诊-未缴费' as octype,
sto.medstorename_vchr,
opr.OUTPATRECIPEID_CHR as orderno,
emp.lastname_vchr as opname,
patc.patientcardid_chr ||' '|| pat.lastname_vchr ||'('||dep.deptname_vchr ||')'  as otherinfo,
opr.recorddate_dat recordtime,
opr.recorddate_dat + (1 / 24 / 60 * ?) totime,
pwm.tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec
  from t_opr_outpatientrecipe      opr,
       t_tmp_outpatientpwmrecipede pwm,
       t_bse_chargeitem            ci,
       t_bse_medicine              med,
       t_bse_medstore              ds,
       (select empid_chr,lastname_vchr from t_bse_employee temp where temp.hjalririaid_chr = ?) emp,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select patientid_chr,patientcardid_chr from t_bse_patientcard temp where temp.hjalririaid_chr = ? and status_int=1) patc,
       (select deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto,
       (select deptid_chr,deptname_vchr from t_bse_deptdesc temp where temp.hjalririaid_chr = ?) dep
 where opr.outpatrecipeid_chr = pwm.outpatrecipeid_chr
   and pwm.itemid_chr = ci.itemid_chr
   and ci.itemsrcid_vchr = med.medicineid_chr
   and opr.diagdr_chr = emp.empid_chr(+)
   and opr.patientid_chr = pat.patientid_chr(+)
   and opr.patientid_chr = patc.patientid_chr(+)
   and pwm.execdeptid_chr = sto.deptid_chr(+)
   and opr.diagdept_chr = dep.deptid_chr(+)
   and pwm.execdeptid_chr = ds.deptid_chr and ds.hjalririaid_chr= pwm.hjalririaid_chr
   and opr.hjalririaid_chr = ?
   and pwm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 4
   and ci.itemsrcid_vchr = ?
   and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
   and ds.medstoreid_chr = ?
union
select distinct
'门诊-未缴费' as octype,
sto.medstorename_vchr,
opr.OUTPATRECIPEID_CHR as orderno,
emp.lastname_vchr as opname,
patc.patientcardid_chr ||' '|| pat.lastname_vchr ||'('||dep.deptname_vchr ||')'  as otherinfo,
opr.recorddate_dat recordtime,
opr.recorddate_dat + (1 / 24 / 60 * ?) totime,
cm.min_qty_dec*cm.times_int tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec
  from t_opr_outpatientrecipe      opr,
       t_tmp_outpatientcmrecipede cm,
       t_bse_chargeitem            ci,
       t_bse_medicine              med,
       t_bse_medstore              ds,
       (select empid_chr,lastname_vchr from t_bse_employee temp where temp.hjalririaid_chr = ?) emp,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select patientid_chr,patientcardid_chr from t_bse_patientcard temp where temp.hjalririaid_chr = ? and status_int=1) patc,
       (select deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto,
       (select deptid_chr,deptname_vchr from t_bse_deptdesc temp where temp.hjalririaid_chr = ?) dep
 where opr.outpatrecipeid_chr = cm.outpatrecipeid_chr
   and cm.itemid_chr = ci.itemid_chr
   and ci.itemsrcid_vchr = med.medicineid_chr
   and opr.diagdr_chr = emp.empid_chr(+)
   and opr.patientid_chr = pat.patientid_chr(+)
   and opr.patientid_chr = patc.patientid_chr(+)
   and cm.execdeptid_chr = sto.deptid_chr(+)
   and opr.diagdept_chr = dep.deptid_chr(+)
   and cm.execdeptid_chr = ds.deptid_chr and ds.hjalririaid_chr= cm.hjalririaid_chr
   and opr.hjalririaid_chr = ?
   and cm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 4
   and ci.itemsrcid_vchr = ?
   and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
   and ds.medstoreid_chr = ?
union
select distinct
'门诊-未缴费' as octype,
sto.medstorename_vchr,
opr.OUTPATRECIPEID_CHR as orderno,
emp.lastname_vchr as opname,
patc.patientcardid_chr ||' '|| pat.lastname_vchr ||'('||dep.deptname_vchr ||')'  as otherinfo,
opr.recorddate_dat recordtime,
opr.recorddate_dat + (1 / 24 / 60 * ?) totime,
oth.qty_dec tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec
  from t_opr_outpatientrecipe      opr,
       t_tmp_outpatientothrecipede oth,
       t_bse_chargeitem            ci,
       t_bse_medicine              med,
       t_bse_medstore              ds,
       (select empid_chr,lastname_vchr from t_bse_employee temp where temp.hjalririaid_chr = ?) emp,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select patientid_chr,patientcardid_chr from t_bse_patientcard temp where temp.hjalririaid_chr = ? and status_int=1) patc,
       (select deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto,
       (select deptid_chr,deptname_vchr from t_bse_deptdesc temp where temp.hjalririaid_chr = ?) dep
 where opr.outpatrecipeid_chr = oth.outpatrecipeid_chr
   and oth.itemid_chr = ci.itemid_chr
   and ci.itemsrcid_vchr = med.medicineid_chr
   and opr.diagdr_chr = emp.empid_chr(+)
   and opr.patientid_chr = pat.patientid_chr(+)
   and opr.patientid_chr = patc.patientid_chr(+)
   and oth.execdeptid_chr = sto.deptid_chr(+)
   and opr.diagdept_chr = dep.deptid_chr(+)
   and oth.execdeptid_chr = ds.deptid_chr and ds.hjalririaid_chr= oth.hjalririaid_chr
   and opr.hjalririaid_chr = ?
   and oth.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 4
   and ci.itemsrcid_vchr = ?
   and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
   and ds.medstoreid_chr = ?";


                    // These 39 values are bound by position, so their order must follow the ?
                    // marks in the text. There are three blocks of 13, one per union branch. Each
                    // block holds: the minutes for totime; the hjalriria IDs of the emp, pat, patc,
                    // sto and dep subqueries; the hjalriria IDs of opr, the detail table, ci and
                    // med; the medicine ID; the minutes for the window; and the store ID.
                    l_objHRPTableServices.CreateDatabaseParameter(39, out l_objParameters);
                    // The index restarts at 0 because l_objParameters now holds a new 39-element
                    // array.
                    l_intRows = 0;

                    // Minutes value for totime in branch one. The same decimal also fills the
                    // window filter of every branch.
                    l_objParameters[l_intRows++].Value = l_decOutDaysForNoJF;//未缴费-处方开出
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;//处方药品
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strMedicineid;
                    // Window filter for branch one. A 0058 value that converts to 0 gives a
                    // zero-length window and totime equal to recordtime.
                    l_objParameters[l_intRows++].Value = l_decOutDaysForNoJF;//未缴费-处方开出
                    l_objParameters[l_intRows++].Value = p_strDrugStoreID;
                    // Start of the second block of 13, for the cm branch.
                    l_objParameters[l_intRows++].Value = l_decOutDaysForNoJF;//未缴费-处方开出
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;//草药处方
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strMedicineid;
                    l_objParameters[l_intRows++].Value = l_decOutDaysForNoJF;//未缴费-处方开出
                    l_objParameters[l_intRows++].Value = p_strDrugStoreID;
                    // Start of the third block of 13, for the oth branch.
                    l_objParameters[l_intRows++].Value = l_decOutDaysForNoJF;//未缴费-处方开出
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;//成药处方
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strHjalririaID;
                    l_objParameters[l_intRows++].Value = p_strMedicineid;
                    l_objParameters[l_intRows++].Value = l_decOutDaysForNoJF;//未缴费-处方开出
                    l_objParameters[l_intRows++].Value = p_strDrugStoreID;

                    // dttmp2 receives the not-paid rows, and l_lngRes now holds this call's return
                    // code.
                    l_lngRes = l_objHRPTableServices.lngGetDataTableWithParameters(l_strSQL, ref dttmp2, l_objParameters);

                    //住院-未摆药
                    //未回退
                    //未出院

                    l_strSQL = @"select distinct
'住院-未摆药' as octype,
sto.medstorename_vchr,
a.orderid_chr as orderno,
ord.poster_chr as opname,
patr.INPATIENTID_CHR ||' '|| pat.lastname_vchr||'('||ord.CREATEAREANAME_VCHR ||')' as otherinfo,
a.nurserexecorder_dat recordtime,
a.nurserexecorder_dat + ?  as totime,
a.get_dec+0.0 as tolqty_dec
,ci.opchargeflg_int, 
(case when nvl(ci.packqty_dec, 0) = 0 then 1 else ci.packqty_dec end) packqty_dec

  from t_bih_opr_putmeddetail      a,
       t_opr_bih_order             ord,
       t_bse_medicine              med,
       t_bse_chargeitem            ci,
       (select patientid_chr,lastname_vchr from t_bse_patient temp where temp.hjalririaid_chr = ?) pat,
       (select PATIENTID_CHR,INPATIENTID_CHR from t_opr_bih_register temp where temp.hjalririaid_chr = ? and status_int=1) patr,
       (select MEDSTOREID_CHR,deptid_chr,medstorename_vchr from t_bse_medstore temp where temp.hjalririaid_chr = ?) sto
 where a.orderid_chr = ord.orderid_chr  
   and a.chargeitemid_chr = ci.itemid_chr and ci.hjalririaid_chr=a.hjalririaid_chr
   and a.medid_chr = med.medicineid_chr
   and a.PAIENTID_CHR = pat.patientid_chr(+)
   and a.PAIENTID_CHR = patr.PATIENTID_CHR(+)
   and a.medstoreid_chr = sto.deptid_chr(+)
   and a.isput_int = 0
   and a.status_int = 1
   and a.nurserexecorder_dat between sysdate - ? and sysdate
   and ci.itemsrcid_vchr = ?
   and a.hjalririaid_chr = ?
   and sto.medstoreid_chr = ?
";
                    // The inpatient query reads no setting. Both of its day values are a fixed 2,
                    // so totime is two days after nurserexecorder_dat. Only orders executed
                    // between now minus 2 days and now are listed. Binding order: totime; the pat,
                    // patr and sto hjalriria IDs; the window days; the medicine ID;
                    // a.hjalririaid_chr; the store ID. The filter on sto.medstoreid_chr carries no
                    // (+), so a row whose store has no t_bse_medstore match is dropped despite the
                    // outer join on sto.
                    l_objHRPTableServices.CreateDatabaseParameter(8, out l_objParameters);
                    // Slots are set by fixed index rather than a running counter, so their
                    // positions must match the mark order listed above. The int 2 fills the totime
                    // offset, giving two days.
                    l_objParameters[0].Value = 2;//未摆药-医嘱执行
                    l_objParameters[1].Value = p_strHjalririaID;
                    l_objParameters[2].Value = p_strHjalririaID;
                    l_objParameters[3].Value = p_strHjalririaID;
                    // Window size in days for the between filter, also a fixed 2.
                    l_objParameters[4].Value = 2;
                    l_objParameters[5].Value = p_strMedicineid;
                    l_objParameters[6].Value = p_strHjalririaID;
                    l_objParameters[7].Value = p_strDrugStoreID;

                    // Lists put-medicine detail rows with isput_int 0 and status_int 1 for the
                    // medicine, joined to the order for its poster and area name. patr keeps only
                    // registrations with status_int 1. The column aliases match the outpatient
                    // queries, which the merge below depends on. The return code replaces the
                    // previous one in l_lngRes.
                    l_lngRes = l_objHRPTableServices.lngGetDataTableWithParameters(l_strSQL, ref dttmp3, l_objParameters);



                    // dtResult refers to the same DataTable object as dttmp1, so the merges below
                    // add rows into that table. Merge matches columns by name, and all three
                    // queries return octype, medstorename_vchr, orderno, opname, otherinfo,
                    // recordtime, totime, tolqty_dec, opchargeflg_int and packqty_dec.
                    dtResult = dttmp1;
                    // Merge is called on dtResult, so this step needs the first query to have
                    // produced a table. If dtResult is null here, the call throws and the catch
                    // returns -1.
                    if (dttmp2 != null)
                        dtResult.Merge(dttmp2);
                    // Inpatient rows are added last, so in the merged table they follow the
                    // outpatient rows.
                    if (dttmp3 != null)
                        dtResult.Merge(dttmp3);
                }
                else
                {
                    // Settings do not call for these queries: 1 is returned and dtResult stays
                    // null.
                    l_lngRes = 1;
                }
            }
            catch (Exception exc)
            {
                // Any exception in the settings reads, the queries or the merges ends here.
                // dtResult keeps whatever it referenced at that moment, which may be dttmp1 with
                // only some rows merged.
                string strErr = exc.Message;
                clsLogText l_log = new clsLogText();
                bool l_blnRes = l_log.LogError(exc);
                // -1 signals failure to the caller, replacing any code set earlier.
                l_lngRes = -1;
            }
            finally
            {
                // Runs on every exit from the try block, so the service is disposed whether the
                // queries succeeded, were skipped or failed.
                if (l_objHRPTableServices != null)
                {
                    l_objHRPTableServices.Dispose();
                    l_objHRPTableServices = null;
                }
            }
            return l_lngRes;
        }



        /// <summary>
        /// 根据药品id和批次号，取药品价格获取零售价等值
        /// </summary>
        /// <param name="p_strLotno">药品批次</param>
        /// <param name="p_strMedicineId">药品ID</param>
        /// <param name="p_dtbValue">药品价格</param>
        /// <param name="p_strHjalririaID">医院ID</param>
        /// <returns></returns>
        public long m_lngGetCallAndRetailPricesByLotnoFromMS(string p_strLotno, string p_strMedicineId,
                                                                          out DataTable p_dtbValue, string p_strHjalririaID)
        {
            // Set first so the out parameter is assigned even when an exception is caught.
            p_dtbValue = null;
            // Stays 0 if an exception occurs before the query call returns, because the catch does
            // not change it.
            Int64 l_lngRes = 0;
            try
            {
                // Returns stock-detail rows with status other than 0 for the medicine, lot and
                // hospital. A lot received more than once gives several rows; the descending order
                // puts the latest instoragedate_dat in row 0.
                string l_strBuf = @"select t.instoragedate_dat,
       t.validperiod_dat,
       t.lotno_vchr,
       t.callprice_int,
       t.retailprice_int,
       t.realgross_int
  from t_ms_storage_detail t
 where t.status<>0
   and t.medicineid_chr = ?
   and t.lotno_vchr = ?
   and t.hjalririaid_chr = ?
 order by instoragedate_dat desc";

                // Service local to this try block, separate from any other method's instance.
                clsHRPTableService clsHRPTableService = new clsHRPTableService();
                IDataParameter[] objParameters = null;
                // Three positional values in the order of the ? marks: medicine ID, lot number,
                // hospital ID.
                clsHRPTableService.CreateDatabaseParameter(3, out objParameters);
                objParameters[0].Value = p_strMedicineId;
                objParameters[1].Value = p_strLotno;
                objParameters[2].Value = p_strHjalririaID;
                // Fills p_dtbValue and supplies the method's return code.
                l_lngRes = clsHRPTableService.lngGetDataTableWithParameters(l_strBuf, ref p_dtbValue, objParameters);
                // Released right after the read; the reference is cleared because it is not used
                // again.
                clsHRPTableService.Dispose();
                clsHRPTableService = null;
            }
            catch (Exception exc)
            {
                // Logs the exception. The return code and p_dtbValue keep whatever was set before
                // the throw.
                clsLogText l_log = new clsLogText();
                bool l_blnRes = l_log.LogError(exc);
            }
            // The caller gets the query's return code, or 0 when the query call did not complete.
            return l_lngRes;
        }


        /// <summary>
        /// 判断指定药库是否为药房；
        /// 但在 精简版本程序时，可以 混合 药房和药库使用（即认为 设置为药房的药库与药房 一致;并使用此用户ID作为 药房sql中的药房ID )
        /// </summary>
        /// <param name="p_strDrugStoreID">药库药房ID编码</param>
        /// <returns>药库药房类型，未查到时返回1</returns>
        public int m_intGetDrugStoreType(string p_strDrugStoreID, string p_strHjalririaID, int useDsidDeptid)
        {
            // Declared outside the try so the finally block can dispose it on every path.
            clsHRPTableService l_objSvc = null;
            try
            {
                l_objSvc = new clsHRPTableService();
                string l_strSql = string.Empty;
                // useDsidDeptid selects the key column. A value of 1 matches p_strDrugStoreID
                // against medstoreid_chr; any other value, such as 0 or 2, matches it against
                // deptid_chr.
                if (useDsidDeptid == 1)
                    l_strSql = @"select t.medstoretype_int from t_bse_medstore t where t.hjalririaid_chr=? and t.medstoreid_chr=?";
                else
                    l_strSql = @"select t.medstoretype_int from t_bse_medstore t where t.hjalririaid_chr=? and t.deptid_chr=?";
                // Two positional values: the hospital ID, then the store or department ID.
                IDataParameter[] l_ipara;
                l_objSvc.CreateDatabaseParameter(2, out l_ipara);
                l_ipara[0].Value = p_strHjalririaID;
                l_ipara[1].Value = p_strDrugStoreID;
                DataTable dtbMedStoreType = null;
                // Only the table contents decide the result; m_lngRes is not read afterwards.
                long m_lngRes = l_objSvc.lngGetDataTableWithParameters(l_strSql, ref dtbMedStoreType, l_ipara);
                if (dtbMedStoreType != null && dtbMedStoreType.Rows.Count > 0)
                {
                    // Takes the first row if several stores match. A DBNull medstoretype_int makes
                    // Convert.ToInt32 throw InvalidCastException, which the catch turns into the
                    // default 1.
                    return Convert.ToInt32(dtbMedStoreType.Rows[0]["medstoretype_int"]);
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and swallowed, and control falls through to the default
                // return.
                string strErr = exc.Message;
                clsLogText l_log = new clsLogText();
                bool l_blnRes = l_log.LogError(exc);
            }
            finally
            {
                // A return from inside the try still passes through here, so the service is also
                // disposed after a type is found.
                if (l_objSvc != null)
                {
                    l_objSvc.Dispose();
                    l_objSvc = null;
                }
            }
            // Default when no row matches, the table is null, or an exception was caught; the
            // three cases cannot be told apart from the return value.
            return 1;
        }
    }

}
