using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Svc
{
    /// <summary>
    /// 药房出入统计: 药房台账(门诊 t_ds_recipeaccount_detail, 住院 t_ds_putmedaccount_detail)的入账(type_int 1, 退药)与出账(2, 发药)
    /// </summary>
    internal static class clsStoreStatisticsSql
    {
        /// <summary>
        /// 药房(t_bse_medstore 或其所属科室)在 [p_dtmBegin, p_dtmEnd] 的台账行: ledgertype(1 门诊, 2 住院), type_int, medicineid_chr, 包装与住院单位的数量和价格, operatedate_dat,
        /// 开方科室或病区 deptid_chr, 单号 billid(处方号或摆药单号);
        /// p_intLedger 1 只门诊, 2 只住院, 其他两者; p_intType 非 0 时只取这一类型
        /// </summary>
        internal static string s_strLedger(string p_strStoreID, DateTime p_dtmBegin, DateTime p_dtmEnd, int p_intLedger, int p_intType, List<object> p_lstValue, string p_strHjalririaID)
        {
            List<string> lstPart = new List<string>();
            for (int i = 1; i <= 2; i++)
            {
                if (p_intLedger == 3 - i) continue;
                lstPart.Add("select " + i + @" as ledgertype, a.type_int, a.medicineid_chr, a.opamount_int, a.opretailprice_int, a.ipamount_int, a.ipretailprice_int, a.operatedate_dat,
         a.deptid_chr, a." + (i == 1 ? "outpatrecipeid_chr" : "putmeddetailid_chr") + @" as billid
    from " + (i == 1 ? "t_ds_recipeaccount_detail" : "t_ds_putmedaccount_detail") + @" a
   where a.hjalririaid_chr = ? and a.operatedate_dat between ? and ?" + (p_intType == 0 ? " and a.type_int in (1, 2)" : " and a.type_int = " + p_intType) + @"
     and a.drugstoreid_int = nvl((select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = ?), ?)");
                p_lstValue.AddRange(new object[] { p_strHjalririaID, p_dtmBegin, p_dtmEnd, p_strStoreID, p_strHjalririaID, p_strStoreID });
            }
            return string.Join("\r\n  union all\r\n  ", lstPart);
        }

        /// <summary>
        /// 按剂型(t_aid_medicinepreptype)汇总: medicinepreptype_chr, medicinepreptypename_vchr, 品种数 medicinecount, 零售金额 retailmoney
        /// </summary>
        internal static long s_lngByPrepType(string p_strStoreID, DateTime p_dtmBegin, DateTime p_dtmEnd, int p_intLedger, int p_intType, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strLedger = s_strLedger(p_strStoreID, p_dtmBegin, p_dtmEnd, p_intLedger, p_intType, lstValue, p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(@"select m.medicinepreptype_chr, p.medicinepreptypename_vchr, count(distinct v.medicineid_chr) as medicinecount,
       sum(nvl(v.ipamount_int, 0) * nvl(v.ipretailprice_int, 0)) as retailmoney
  from (" + strLedger + @") v
  join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
  left join t_aid_medicinepreptype p on p.medicinepreptype_chr = m.medicinepreptype_chr and p.hjalririaid_chr = ?
 group by m.medicinepreptype_chr, p.medicinepreptypename_vchr
 order by m.medicinepreptype_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 异常药品: 药房(所属科室)的在用库存中数量为负或已过有效期的批次; p_blnIsHjalriria(住院药房)时以住院单位计, 否则以门诊单位
        /// </summary>
        internal static long s_lngException(string p_strDrugstoreid, bool p_blnIsHjalriria, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strUnit = p_blnIsHjalriria ? "ip" : "op";
            return clsParameterSqlTool.s_lngQuery(@"select d.seriesid_int, d.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, d.lotno_vchr, d.validperiod_dat,
       d." + strUnit + "unit_chr as unit_chr, nvl(d." + strUnit + "realgross_int, 0) as realgross, d." + strUnit + @"retailprice_int as retailprice,
       case when nvl(d." + strUnit + @"realgross_int, 0) < 0 then '负库存' else '已过期' end as exceptiontype
  from t_ds_storage_detail d
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and nvl(d.status, 1) = 1
   and d.drugstoreid_chr = nvl((select s.deptid_chr from t_bse_medstore s where s.medstoreid_chr = ? and s.hjalririaid_chr = ?), ?)
   and (nvl(d." + strUnit + @"realgross_int, 0) < 0 or (nvl(d." + strUnit + @"realgross_int, 0) > 0 and d.validperiod_dat < ?))
 order by m.assistcode_chr, d.validperiod_dat", out p_dtbResult, p_strHjalririaID, p_strDrugstoreid, p_strHjalririaID, p_strDrugstoreid, DateTime.Now.Date);
        }
    }

    /// <summary>
    /// 手术室(药房)药品消耗与出库统计
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsConsumptionStatisticsSurgery_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药房在这段时间里每种药品的消耗(发出减退回): medicineid_chr, 药名, 规格, ipunit_chr, amount, retailmoney
        /// </summary>
        [AutoComplete]
        public long m_lngGetConsumptionStatisticsSurgery(string p_strDrougsid, DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strLedger = clsStoreStatisticsSql.s_strLedger(p_strDrougsid, p_dtmStartDate, p_dtmEndDate, 0, 0, lstValue, p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            return clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr,
       sum((case when v.type_int = 1 then -1 else 1 end) * nvl(v.ipamount_int, 0)) as amount,
       sum((case when v.type_int = 1 then -1 else 1 end) * nvl(v.ipamount_int, 0) * nvl(v.ipretailprice_int, 0)) as retailmoney
  from (" + strLedger + @") v
  join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
 group by m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr
 order by m.assistcode_chr", out p_dtbResult, lstValue.ToArray());
        }

        /// <summary>
        /// 药品出入库明细(268 clsDcl_DrugDetailQuery): 台账每行一条, typestate 为 发药 或 退药, 带包装单位的数量价格(opamount_int, opretailprice_int,
        /// opunit_chr, packqty_dec)与最小单位(ipunit_chr); strQueryType 为 发药 或 退药 时只取这一种; p_lngResult 为行数
        /// </summary>
        [AutoComplete]
        public long m_lngDrugDetailQuery(string strStorageId, DateTime dtBeginTimes, DateTime dtEndTimes, string strQueryType, out DataTable dtResult, out long p_lngResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strLedger = clsStoreStatisticsSql.s_strLedger(strStorageId, dtBeginTimes, dtEndTimes, 0, strQueryType == "发药" ? 2 : (strQueryType == "退药" ? 1 : 0), lstValue, p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select v.operatedate_dat, case when v.type_int = 1 then '退药' else '发药' end as typestate,
       m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr, m.ipunit_chr, m.packqty_dec, m.opchargeflg_int,
       nvl(v.opamount_int, 0) as opamount_int, v.opretailprice_int, nvl(v.ipamount_int, 0) as ipamount_int, v.ipretailprice_int
  from (" + strLedger + @") v
  join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
 order by v.operatedate_dat, m.assistcode_chr", out dtResult, lstValue.ToArray());
            p_lngResult = dtResult == null ? 0 : dtResult.Rows.Count;
            return lngRes;
        }

        /// <summary>异常药品(负库存或过期)</summary>
        [AutoComplete]
        public long m_lngGetExceptionMedicineReport(string p_strDrugstoreid, bool p_blnIsHjalriria, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsStoreStatisticsSql.s_lngException(p_strDrugstoreid, p_blnIsHjalriria, out p_dtbResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药房出库按剂型统计; p_strOutStoreType "1" 只门诊发药, "2" 只住院摆药, 其他两者
        /// </summary>
        [AutoComplete]
        public long m_lngOutStorageStatistics_DrugStore(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStore, string p_strOutStoreType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            int intLedger = p_strOutStoreType == "1" ? 1 : (p_strOutStoreType == "2" ? 2 : 0);
            return clsStoreStatisticsSql.s_lngByPrepType(p_strDrugStore, p_dtBegin, p_dtEnd, intLedger, 2, out p_dtResult, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 药品出入库分类统计(按剂型)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInOutStorageStatistics_SVC : clsMiddleTierBase
    {
        /// <summary>入: 药房台账的入账(退药)按剂型汇总</summary>
        [AutoComplete]
        public long m_lngGetStatisticsDate(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strDrugstoreid, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsStoreStatisticsSql.s_lngByPrepType(p_strDrugstoreid, p_dtmBegin, p_dtmEnd, 0, 1, out p_dtbData, p_strHjalririaID);
        }

        /// <summary>出: 药房台账的出账(发药)按剂型汇总</summary>
        [AutoComplete]
        public long m_lngGetStatisticsOutDate(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strDrugstoreid, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsStoreStatisticsSql.s_lngByPrepType(p_strDrugstoreid, p_dtmBegin, p_dtmEnd, 0, 2, out p_dtbData, p_strHjalririaID);
        }

        /// <summary>异常药品(负库存或过期)</summary>
        [AutoComplete]
        public long m_lngGetExceptionMedicineReport(string p_strDrugstoreid, bool p_blnIsHjalriria, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsStoreStatisticsSql.s_lngException(p_strDrugstoreid, p_blnIsHjalriria, out p_dtbResult, p_strHjalririaID);
        }
    }
}
