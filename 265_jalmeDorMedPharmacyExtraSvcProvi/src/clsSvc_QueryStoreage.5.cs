/*
 * Reads pharmacy data through clsHRPTableService using positional '?' parameters. It looks up
 * medicine and charge item details for a list of medicine IDs, checks the storage serial rows
 * behind each detail line of a put-medicine group, and lists outpatient and ward records that
 * still hold a given charge item at a drug store. The medicine lookup splits the ID list into
 * batches of 50 and merges each batch's rows into one table, with m_objGetMedParam building each
 * batch's parameter array. The storage check attaches one clsPutMedStorageDetailVo per serial to
 * each detail line and stops at the first line that fails. The holding query runs up to three
 * union queries and merges their rows, but only when two system settings allow it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.EnterpriseServices;

using jalmeDor;
using jalmeDor.Base.HRPService;

using jalmeDor.Pub.Utility;

using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Pharmacy.Extra.SvcProvider
{
        /// <summary>
        /// 药房-药库-新增
        /// </summary>
    
   public partial class clsSvc_QueryStoreage
   {
       #region 药品基本信息
       /// <summary>
       /// 获取药品信息
       /// </summary>
       /// <param name="p_glsMedID"></param>
       /// <param name="dtResult"></param>
       /// <returns></returns>
        private long m_lngGetNewMedInfo(List<string> p_glsMedID, out DataTable dtResult, string p_strHjalririaID)
        {
            // lngRes stays -1 when p_glsMedID is empty, since no query runs. Otherwise it holds
            // only the result of the last batch sent, not a combined result of all batches.
            long lngRes = -1;
            dtResult = null;
            string m_strSql = string.Empty;
            // Batch size for the IN list. For 120 IDs, queries cover IDs 0–49 (flushed at i = 50),
            // then 50–99 (flushed at i = 100), then the remaining 20 after the loop, three calls
            // in all.
            int intTotal = 50;
            DataTable dt_Temp = null;
            try
            {
                StringBuilder m_strInSql = new StringBuilder(25 * intTotal);
                List<string> lstID = new List<string>();
                String strID = "";
                clsHRPTableService objHRPSvc = new clsHRPTableService(); ;
                dtResult = new DataTable();//最后要返回的数据为所有的数据集合，因此先初始化个数据集
                // A null list throws here. The catch logs it and the method returns -1, with
                // dtResult as the empty table created above.
                for (int i = 0; i < p_glsMedID.Count; i++)
                {
                    // The test runs before the current ID is added, so each flushed batch holds
                    // exactly 50 IDs and the 51st ID starts the next batch.
                    if (i > 0 && i % intTotal == 0)
                    {
                        // The builder holds only "?," markers, so strID is a list of placeholders
                        // and never the IDs themselves; the ID values travel separately in lstID.
                        strID = m_strInSql.ToString().TrimEnd(',');
                        m_strSql = @"select  a.medicineid_chr, a.medicinename_vchr, a.opunit_chr, a.ipunit_chr,
                                           a.unitprice_mny, b.itemid_chr, b.itemname_vchr, a.medicinecode_vchr,
                                           a.ipunitprice_mny
                                      from t_bse_medicine a, t_bse_chargeitem b
                                     where a.medicineid_chr = b.itemsrcid_vchr 
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                       and a.medicineid_chr in (" + strID.Trim() + ")";
                        // The parameter order, two hjalriria IDs then the IDs in list order, must
                        // match the SQL, where both hjalririaid placeholders come before the IN
                        // list.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dt_Temp, m_objGetMedParam(objHRPSvc, p_strHjalririaID, lstID));
                        // Merge appends the batch's rows to dtResult; on the first merge the empty
                        // table also takes on the result's columns.
                        dtResult.Merge(dt_Temp);
                        m_strInSql = null;
                        // The builder and lstID are reset together so the placeholders and the
                        // values of the next batch stay equal in number.
                        m_strInSql = new StringBuilder(25 * intTotal);
                        lstID.Clear();
                    }
                    m_strInSql.Append("?,");
                    lstID.Add(p_glsMedID[i].Trim());
                }
                // Sends the final batch. The test is false only for an empty list, because a full
                // batch is flushed only when another ID follows and that ID is then appended.
                if (m_strInSql.Length > 0)
                {
                    strID = m_strInSql.ToString().TrimEnd(',');
                    m_strSql = @"select  a.medicineid_chr, a.medicinename_vchr, a.opunit_chr, a.ipunit_chr,
                                       a.unitprice_mny, b.itemid_chr, b.itemname_vchr, a.medicinecode_vchr,
                                       a.ipunitprice_mny
                                  from t_bse_medicine a, t_bse_chargeitem b
                                 where a.medicineid_chr = b.itemsrcid_vchr 
                                           and a.hjalririaid_chr = ?
                                           and b.hjalririaid_chr = ?
                                   and a.medicineid_chr in (" + strID.Trim() + ")";
                    lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dt_Temp, m_objGetMedParam(objHRPSvc, p_strHjalririaID, lstID));
                    dtResult.Merge(dt_Temp);
                }
                objHRPSvc.Dispose(); objHRPSvc = null;
                m_strInSql = null;
                // Clearing the parameter only drops this method's reference; the caller's list is
                // untouched.
                p_glsMedID = null;
            }
            catch (Exception e)
            {
                // The error is logged and lngRes keeps what it held: -1 if no batch finished,
                // otherwise the last finished batch's result.
                string a = e.Message;
                clsLogText objLogger = new clsLogText();
                bool b=objLogger.LogError(e);
            }
            return lngRes;
        }

        /// <summary>
        /// 生成药品查询参数：院区ID两个，其后为药品ID
        /// </summary>
        private IDataParameter[] m_objGetMedParam(clsHRPTableService p_objHRPSvc, string p_strHjalririaID, List<string> p_lstID)
        {
            IDataParameter[] objParam = null;
            // Two slots are reserved ahead of the IDs, for example 3 IDs give 5 parameters:
            // indices 0 and 1 for the hjalriria, 2 to 4 for the IDs.
            p_objHRPSvc.CreateDatabaseParameter(p_lstID.Count + 2, ref objParam);
            // Both leading slots take the same hjalriria ID, one for the medicine table filter and
            // one for the charge item table filter.
            objParam[0].Value = p_strHjalririaID;
            objParam[1].Value = p_strHjalririaID;
            for (int j = 0; j < p_lstID.Count; j++)
            {
                objParam[j + 2].Value = p_lstID[j];
            }
            return objParam;
        }
       #endregion
       #region 药品库存检验
        /// <summary>
        ///药品库存检验 
        /// </summary>
        /// <param name="m_objPutMedGroupVo"></param>
        /// <param name="p_strHjalririaID"></param>
        /// <returns></returns>
        public bool m_blnJudgeHasEnoughStorage(ref clsPutMedicineGroupVo m_objPutMedGroupVo, string p_strHjalririaID)
        {
            // A false result stops at the first failing detail line and sets that line's
            // m_byteFlag to 0 and m_strMsg. Lines already checked keep the storage rows added to
            // them. Exceptions are logged and the method then returns false.
            long lngRes = 0;
            DataTable dt = null;
            string strSerialID = string.Empty;
            string strSql = string.Empty;
            string[] strSerial = null;
            string[] strIPAmount = null;
            DataRow[] drArr = null;
            clsPutMedStorageDetailVo objStorageDetailVo = null;
            clsHRPTableService objHrpSvc = new clsHRPTableService();
            try
            {
                foreach (clsPutMedicineDetailVo objPutMedDetailVo in m_objPutMedGroupVo.objPutMedicineDetailList)
                {
                    // Serial numbers and IP amounts are '*'-separated strings paired by position:
                    // serials "101*102" with amounts "20*5" mean 20 from serial 101 and 5 from
                    // serial 102.
                    strSerial = objPutMedDetailVo.m_strSeriesid_vchr.Split('*');
                    strIPAmount = objPutMedDetailVo.m_strIPRealGross_vchr.Split('*');
                    // A count mismatch fails the line before any query runs, so no storage rows
                    // are added to it.
                    if (strIPAmount.Length != strSerial.Length)
                    {
                        objPutMedDetailVo.m_strMsg = "数据有误,库存序列号个数与扣减数据的个数不等！";
                        objPutMedDetailVo.m_byteFlag = 0;
                        return false;
                    }
                    // One placeholder per serial, for example three serials give "?,?,?".
                    strSerialID = string.Join(",", Array.ConvertAll(strSerial, s => "?"));

                    // Only storage rows with canprovide_int = 1 for this hjalriria come back, so a
                    // serial whose row exists with another canprovide_int value counts as missing
                    // below.
                    strSql = @"select a.seriesid_int, a.iprealgross_int, a.oprealgross_int
                                 from t_ds_storage_detail a
                                where a.canprovide_int = 1 
                                      and a.seriesid_int in (" + strSerialID + @") and a.hjalririaid_chr = ? 
                               order by a.seriesid_int";
                    IDataParameter[] objParam = null;
                    // Serial values fill the first slots and the hjalriria ID the last, matching
                    // the SQL, where the IN list precedes hjalririaid_chr.
                    objHrpSvc.CreateDatabaseParameter(strSerial.Length + 1, ref objParam);
                    for (int j = 0; j < strSerial.Length; j++)
                    {
                        objParam[j].Value = strSerial[j];
                    }
                    objParam[strSerial.Length].Value = p_strHjalririaID;
                    lngRes = objHrpSvc.lngGetDataTableWithParameters(strSql, ref dt, objParam);

                    // The outcome depends only on rows being found. Each serial must have a row,
                    // but the requested IP amount is not compared with iprealgross_int here; both
                    // figures are kept side by side on the storage detail.
                    if (lngRes > 0 && dt != null && dt.Rows.Count > 0)
                    {
                        for (int i = 0; i < strSerial.Length; i++)
                        {
                            // The serial text becomes part of a DataTable filter expression
                            // matched against seriesid_int. Only drArr[0] is used, so if several
                            // rows match, the first one counts.
                            drArr = dt.Select("seriesid_int=" + strSerial[i]);
                            if (drArr.Length == 0)
                            {
                                objPutMedDetailVo.m_byteFlag = 0;
                                objPutMedDetailVo.m_strMsg = "没有任何库存";
                                // Each early return disposes the service itself, because the
                                // Dispose after the loop is not reached from inside it.
                                objHrpSvc.Dispose(); objHrpSvc = null;
                                return false;
                            }
                            objStorageDetailVo = new clsPutMedStorageDetailVo();
                            objStorageDetailVo.m_strDeptid = objPutMedDetailVo.m_strDeptid;
                            // The serial and the IP amount are taken at the same index i, so their
                            // pairing relies on both '*' lists being in the same order.
                            objStorageDetailVo.m_lngStorageSerial = Convert.ToInt64(strSerial[i]);
                            objStorageDetailVo.m_dblIPAmount = Convert.ToDouble(strIPAmount[i]);
                            // The OP amount is the IP amount divided by the package size, rounded
                            // to 4 places. IP 25 with package 10 gives 2.5, and IP 1 with package
                            // 3 gives 0.3333. This is double division, so a package of 0 yields
                            // Infinity or NaN rather than an exception.
                            objStorageDetailVo.m_dblOPAmount = Math.Round(objStorageDetailVo.m_dblIPAmount / objPutMedDetailVo.m_dblPackage, 4);
                            // The current IP amount comes from the matched row's iprealgross_int.
                            // The OP current amount is recomputed from it and the package size,
                            // rather than read from the selected oprealgross_int.
                            objStorageDetailVo.m_dblIPCurrentAmount = Convert.ToDouble(drArr[0]["iprealgross_int"]);
                            objStorageDetailVo.m_dblOPCurrentAmount = Math.Round(objStorageDetailVo.m_dblIPCurrentAmount / objPutMedDetailVo.m_dblPackage, 4);
                            objStorageDetailVo.m_strPutMedicineDetailid = objPutMedDetailVo.m_strPutMedDetailid;

                            // Rows are appended to the line's existing list and nothing clears it
                            // first, so running the check twice on the same group adds them again.
                            objPutMedDetailVo.m_objStorageDetailVo.Add(objStorageDetailVo);

                        }
                    }
                    else
                    {
                        // Reached when lngRes is not positive or no rows came back; the flag is
                        // cleared before the message is chosen.
                        objPutMedDetailVo.m_byteFlag = 0;
                        // No rows gives the no-stock message even if lngRes also signals failure.
                        // The data-error message appears only when rows came back but lngRes is
                        // not positive.
                        if (dt == null || dt.Rows.Count == 0)
                        {
                            objPutMedDetailVo.m_strMsg = "没有任何库存";
                            objHrpSvc.Dispose(); objHrpSvc = null;
                            return false;
                        }
                        else
                        {
                            objPutMedDetailVo.m_strMsg = "获取药品库存数据错误。";
                            objHrpSvc.Dispose(); objHrpSvc = null;
                            return false;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                string a = e.Message;
                clsLogText objLogger = new clsLogText();
                bool b = objLogger.LogError(e);
                if (objHrpSvc != null)
                {
                    objHrpSvc.Dispose(); objHrpSvc = null;
                }
                return false;
            }
            // An empty objPutMedicineDetailList reaches this point directly and returns true.
            objHrpSvc.Dispose(); objHrpSvc = null;
            return true;
        }

        /// <summary>
        /// 获取定价科未处理处方或者病区领药单已确认未摆药信息
        /// </summary>
        /// <param name="p_strItemID">收费项目ID</param>
        /// <param name="p_strDrugDeptID">药剂科室</param>
        /// <param name="p_strHjalririaID">当前操作者院区ID</param>
        /// <param name="dtResult">待发药信息记录集</param>
        /// <returns>>0表示成功否则表示失败</returns>
        public long m_lngGetLotpriceOccupyInventoryByDrugdeptidItemid(string p_strItemID, string p_strDrugDeptID, string p_strHjalririaID, out DataTable dtResult)
        {
            // Comes back as 1 with dtResult null when the settings turn the lookup off. Otherwise
            // it is set by the ward query call, the last one to assign it, or -1 after a logged
            // exception.
            long lngRes = 0;
            dtResult = null;
            DataTable dt_Result = null;
            DataTable dt_In = null;
            DataTable dt_InDetail = null;
            clsHRPTableService objHRPSvc = new clsHRPTableService();
            try
            {
                try
                {
                    // The lookup runs only when setting 0078 equals "0" and setting 0080 equals
                    // "1". Any other value of either setting skips all three queries.
                    bool blnIsAutoTakeMedicine = "0" == objHRPSvc.m_strGetSysSettingValue("0078", p_strHjalririaID);
                    bool blnIsAutoTakeMedicineInWard = "1" == objHRPSvc.m_strGetSysSettingValue("0080", p_strHjalririaID);
                    double douOutpatientReceiptValidity = 0;
                    // When parameter 0112 does not parse, TryParse leaves the validity at 0. The
                    // error is logged and the queries below still run with 0 days.
                    if (!double.TryParse(objHRPSvc.m_strGetSysParaValue("0112", p_strHjalririaID), out douOutpatientReceiptValidity))
                    {
                        clsLogText objLog = new clsLogText();
                        objLog.LogError("未维护处方有效天数，0112参数");
                        lngRes = -1;
                    }
                    if (blnIsAutoTakeMedicine && blnIsAutoTakeMedicineInWard)
                    {
                        #region 门诊，住院活动数据

                        #region 门诊
                        // Selects outpatient recipes that were sent (rs.pstatus_int 0 or 1) with
                        // opr.pstauts_int = 2, recorded within the last
                        // douOutpatientReceiptValidity days, whose detail line bills this item at
                        // this drug store. totime is the record date plus the same number of days.
                        // The three branches cover the pwm, cm and oth detail tables, and the cm
                        // quantity is min_qty_dec times times_int. The (+) outer joins keep a row
                        // when the doctor, patient, card, store or department is missing, and
                        // Oracle's || treats those nulls as empty text.
                        String m_strSql = @"select distinct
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
   and rs.hjalririaid_chr = ?
   and rse.hjalririaid_chr = ?
   and opr.hjalririaid_chr = ?
   and pwm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 2
   and rs.pstatus_int in (0, 1)
   and pwm.itemid_chr = ?
   and opr.recorddate_dat > sysdate-?
   and pwm.execdeptid_chr = ?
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
   and rs.hjalririaid_chr = ?
   and rse.hjalririaid_chr = ?
   and opr.hjalririaid_chr = ?
   and cm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 2
   and rs.pstatus_int in (0, 1)
   and cm.itemid_chr = ?
   and opr.recorddate_dat > sysdate-?
   and cm.execdeptid_chr = ?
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
   and rs.hjalririaid_chr = ?
   and rse.hjalririaid_chr = ?
   and opr.hjalririaid_chr = ?
   and oth.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 2
   and rs.pstatus_int in (0, 1)
   and oth.itemid_chr = ?
   and opr.recorddate_dat > sysdate-?
   and oth.execdeptid_chr = ?";
                        IDataParameter[] Param = null;
                        // The 45 placeholders are three union branches of 15 each, bound strictly
                        // by position: the totime days, five hjalriria IDs for the inline views,
                        // six hjalriria IDs for the tables, then item ID, look-back days and drug
                        // store ID.
                        objHRPSvc.CreateDatabaseParameter(45, ref Param);
                        int i = 0;
                        // Slot 0 is the first branch's totime offset in days. The value is a
                        // double, so fractional days pass through to the date arithmetic.
                        Param[i++].Value = douOutpatientReceiptValidity;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;

                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strItemID;
                        Param[i++].Value = douOutpatientReceiptValidity;
                        Param[i++].Value = p_strDrugDeptID;
                        // This value opens the second branch as its totime days; it is not part of
                        // the first branch, despite the grouping of these lines.
                        Param[i++].Value = douOutpatientReceiptValidity;

                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strItemID;
                        Param[i++].Value = douOutpatientReceiptValidity;
                        Param[i++].Value = p_strDrugDeptID;
                        // Likewise, this value is the third branch's totime days.
                        Param[i++].Value = douOutpatientReceiptValidity;

                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strItemID;
                        Param[i++].Value = douOutpatientReceiptValidity;
                        Param[i++].Value = p_strDrugDeptID;

                        // dt_In receives every outpatient row still awaiting collection. UNION
                        // also removes rows that are identical across the three branches.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dt_In, Param);

                        // Parameter 0058 is used as a number of minutes: the SQL turns it into
                        // days as 1/24/60 times the value, so 30 becomes 30/1440, about 0.0208
                        // days.
                        decimal dec = clsCommon.ConvertObjToDecimal(objHRPSvc.m_strGetSysParaValue("0058", p_strHjalririaID)) ;
                        // Selects unpaid outpatient recipes (opr.pstauts_int = 4) whose detail
                        // lines, read from the t_tmp_ tables, bill this item at this store within
                        // the last dec minutes; totime is the record date plus the same minutes.
                        // Unlike the first query there is no recipe-send join and only four table
                        // hjalriria filters per branch. In every branch of all three queries,
                        // packqty_dec is reported as 1 when the charge item's value is null or 0,
                        // so that column is never 0 or null.
                        m_strSql = @"select distinct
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
   and opr.hjalririaid_chr = ?
   and pwm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 4
   and pwm.itemid_chr = ?
   and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
   and pwm.execdeptid_chr = ?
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
   and opr.hjalririaid_chr = ?
   and cm.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 4
   and cm.itemid_chr = ?
   and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
   and cm.execdeptid_chr = ?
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
   and opr.hjalririaid_chr = ?
   and oth.hjalririaid_chr = ?
   and ci.hjalririaid_chr = ?
   and med.hjalririaid_chr = ?
   and opr.pstauts_int = 4
   and oth.itemid_chr = ?
   and opr.recorddate_dat > sysdate - (1 / 24 / 60 * ?)
   and oth.execdeptid_chr = ?";
                        // The 39 placeholders are three branches of 13 each: the totime minutes,
                        // five hjalriria IDs for the inline views, four for the tables, then item
                        // ID, look-back minutes and drug store ID.
                        objHRPSvc.CreateDatabaseParameter(39, ref Param);
                        i = 0;
                        Param[i++].Value = dec;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;

                        Param[i++].Value = p_strItemID;
                        Param[i++].Value = dec;
                        Param[i++].Value = p_strDrugDeptID;
                        // This value opens the second branch as its totime minutes, not the end of
                        // the first branch.
                        Param[i++].Value = dec;

                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strItemID;
                        Param[i++].Value = dec;
                        Param[i++].Value = p_strDrugDeptID;
                        // Likewise, this value is the third branch's totime minutes.
                        Param[i++].Value = dec;

                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strHjalririaID;
                        Param[i++].Value = p_strItemID;
                        Param[i++].Value = dec;
                        Param[i++].Value = p_strDrugDeptID;
                        
                        // dt_InDetail receives the unpaid rows. This call's result replaces lngRes
                        // from the collection query.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dt_InDetail,Param);

                        #endregion
                        #region 住院
                        //病区领药--还未摆药--
                        m_strSql = @"select distinct
'住院-未摆药' as octype,
sto.medstorename_vchr,
--a.orderid_chr as orderno,
a.ORDEREXECID_CHR orderno,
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
   and a.chargeitemid_chr = ?
   and a.hjalririaid_chr = ?
   and a.medstoreid_chr = ?
";
                        // The ward query has 8 placeholders: totime days, three hjalriria IDs for
                        // the inline views, look-back days, charge item, hjalriria, and store ID.
                        objHRPSvc.CreateDatabaseParameter(8, ref Param);

                        // The ward query takes putmed detail rows with isput_int = 0 and
                        // status_int = 1 whose nurserexecorder_dat falls within the window. Both
                        // the totime offset (slot 0) and the look-back window (slot 4) are a fixed
                        // 2 days, not read from a setting. The charge item's hjalriria is joined
                        // to the detail row's own value, which is why the detail table has one
                        // hjalriria placeholder and the charge item table none.
                        Param[0].Value = 2;
                        Param[1].Value = p_strHjalririaID;
                        Param[2].Value = p_strHjalririaID;
                        Param[3].Value = p_strHjalririaID;
                        Param[4].Value = 2;
                        Param[5].Value = p_strItemID;
                        Param[6].Value = p_strHjalririaID;
                        Param[7].Value = p_strDrugDeptID;

                        // dt_Result receives the ward rows.
                        lngRes = objHRPSvc.lngGetDataTableWithParameters(m_strSql, ref dt_Result, Param);

                        // dtResult starts as the collection table, and the other two tables are
                        // merged in only when they have rows. All three queries return the same
                        // ten column names, so Merge lines the rows up by column. If dt_In were
                        // still null while another table had rows, Merge would throw and the catch
                        // would set -1.
                        dtResult = dt_In;
                        if (dt_InDetail != null && dt_InDetail.Rows.Count > 0)
                            dtResult.Merge(dt_InDetail);
                        if (dt_Result != null && dt_Result.Rows.Count > 0)
                            dtResult.Merge(dt_Result);
                        #endregion
                        #endregion
                    }
                    else
                    {
                        // With the lookup switched off, the result is 1 and dtResult stays null,
                        // so a caller cannot count on receiving a table.
                        lngRes = 1;
                    }
                }
                catch (Exception e)
                {
                    // The exception is logged and -1 returned. dtResult may already point at dt_In
                    // if the failure came during the merges.
                    string a = e.Message;
                    clsLogText objLogger = new clsLogText();
                    bool b = objLogger.LogError(e);
                    lngRes = -1;
                }
            }
            finally
            {
                // The finally disposes the service on every path, including after the inner catch
                // has handled an exception.
                if (objHRPSvc != null)
                {
                    objHRPSvc.Dispose(); objHRPSvc = null;
                }

            }
            return lngRes;
        }

       #endregion

    }
}
