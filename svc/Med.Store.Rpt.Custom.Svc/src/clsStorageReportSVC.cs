using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Custom.Svc
{
    /// <summary>
    /// 库存明细的列: 药品、批号、有效期、单位、数量、零售价与零售金额
    /// </summary>
    internal static class clsStockDetailSql
    {
        /// <summary>
        /// 药库(t_ms_storage_detail)或药房(t_ds_storage_detail, 门诊单位)的在用库存明细, 库房条件为第一个参数, 医院为第二个
        /// </summary>
        internal static string s_strSelect(bool p_blnDrugStore)
        {
            return string.Format(@"select d.seriesid_int, d.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.medicinetypeid_chr,
       m.productorid_chr, d.lotno_vchr, d.validperiod_dat, {0} as unit_chr, {1} as amount, {2} as retailprice, {1} * {2} as retailsum
  from {3} d
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.{4} = ? and d.hjalririaid_chr = ? and nvl(d.status, 1) = 1",
                p_blnDrugStore ? "d.opunit_chr" : "d.opunit_vchr", p_blnDrugStore ? "nvl(d.oprealgross_int, 0)" : "nvl(d.realgross_int, 0)",
                p_blnDrugStore ? "nvl(d.opretailprice_int, 0)" : "nvl(d.retailprice_int, 0)",
                p_blnDrugStore ? "t_ds_storage_detail" : "t_ms_storage_detail", p_blnDrugStore ? "drugstoreid_chr" : "storageid_chr");
        }

        /// <summary>
        /// 在 [p_dtmBegin, p_dtmEnd] 日内到期的库存, 可限一种药品类型(空为全部)
        /// </summary>
        internal static long s_lngGetExpired(bool p_blnDrugStore, string p_strStorageID, string p_strMedicineTypeID, DateTime p_dtmBegin, DateTime p_dtmEnd,
            out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strStorageID, p_strHjalririaID, p_dtmBegin.Date, p_dtmEnd.Date.AddDays(1) };
            string strSql = s_strSelect(p_blnDrugStore) + "\r\n   and d.validperiod_dat >= ? and d.validperiod_dat < ?";
            if (!string.IsNullOrEmpty(p_strMedicineTypeID))
            {
                strSql += " and m.medicinetypeid_chr = ?";
                lstValue.Add(p_strMedicineTypeID);
            }
            return clsParameterSqlTool.s_lngQuery(strSql + "\r\n order by d.validperiod_dat, m.assistcode_chr", out p_dtbResult, lstValue.ToArray());
        }
    }

    /// <summary>
    /// 药库库存表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsStorageInventorySVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药库的库存明细; p_intLimit 1 时只列有库存的
        /// </summary>
        [AutoComplete]
        public long m_lngGetMSStorageInventory(string p_strstoragerid, int p_intLimit, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(clsStockDetailSql.s_strSelect(false) + (p_intLimit == 1 ? " and nvl(d.realgross_int, 0) > 0" : string.Empty)
                + "\r\n order by m.assistcode_chr, d.validperiod_dat", out p_dtbResult, p_strstoragerid, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 失效药品报表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsExpiredDrugsReportSVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药库在这段日期内失效的库存
        /// </summary>
        [AutoComplete]
        public long m_lngGetExpiredDrugsReport(string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return clsStockDetailSql.s_lngGetExpired(false, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, out p_dtbVendor, p_strHjalririaID);
        }

        /// <summary>
        /// 药房(所属科室)在这段日期内失效的库存
        /// </summary>
        [AutoComplete]
        public long m_lngGetDSExpiredDrugsReport(string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return clsStockDetailSql.s_lngGetExpired(true, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, out p_dtbVendor, p_strHjalririaID);
        }
    }
}
