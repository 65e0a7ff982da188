using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Med.ValueObject;

namespace jalmeDor.Med.Store.Rpt.Custom.Svc
{
    /// <summary>
    /// 药库账务明细(t_ms_account_detail)上的查询: type_int 1 入库, 2 出库, 3 调价, 4 盘点盈亏, 5 报废; deptid_chr 为入库的供应商或出库的领用科室;
    /// 数量 amount_int 为包装单位, 金额为数量乘进价(callprice_int)或零售价(retailprice_int)
    /// </summary>
    internal static class clsStoreLedgerSql
    {
        /// <summary>明细的列: 药库、单号、类型、对方(供应商或科室)与其名称、药品、批号、有效期、数量、进价、零售价、进价金额、零售金额、时间</summary>
        internal const string c_strSelect = @"select a.seriesid_int, a.storageid_chr, a.chittyid_vchr, a.type_int, a.typecode_chr, t.typename_vchr, a.deptid_chr,
       nvl(v.vendorname_vchr, d.deptname_vchr) as deptname_vchr, a.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr,
       m.medicinetypeid_chr, nvl(a.opunit_chr, m.opunit_chr) as opunit_chr, a.lotno_vchr, a.validperiod_dat, nvl(a.amount_int, 0) as amount,
       a.callprice_int, a.retailprice_int, nvl(a.amount_int, 0) * nvl(a.callprice_int, 0) as callsum, nvl(a.amount_int, 0) * nvl(a.retailprice_int, 0) as retailsum,
       a.operatedate_dat, a.accountid_chr
  from t_ms_account_detail a
  join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_vendor v on v.vendorid_chr = a.deptid_chr and v.hjalririaid_chr = a.hjalririaid_chr
  left join t_bse_deptdesc d on d.deptid_chr = a.deptid_chr and d.hjalririaid_chr = a.hjalririaid_chr
  left join t_aid_impexptype t on t.typecode_vchr = a.typecode_chr and t.hjalririaid_chr = a.hjalririaid_chr
 where a.hjalririaid_chr = ?";

        /// <summary>
        /// 流水明细; 各条件为 null 或空时不限: 库房、类型(type_int)、对方、药品类型、药品、时间 [p_dtmBegin, p_dtmEnd]
        /// </summary>
        internal static long s_lngDetail(string p_strStorageID, int p_intType, string p_strDeptID, string p_strMedicineTypeID, string p_strMedicineID,
            DateTime? p_dtmBegin, DateTime? p_dtmEnd, string p_strExtra, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strSql = c_strSelect + s_strFilter(p_strStorageID, p_intType, p_strDeptID, p_strMedicineTypeID, p_strMedicineID, p_dtmBegin, p_dtmEnd, lstValue) + (p_strExtra ?? string.Empty);
            return clsParameterSqlTool.s_lngQuery(strSql + "\r\n order by a.operatedate_dat, a.chittyid_vchr, m.assistcode_chr", out p_dtbResult, lstValue.ToArray());
        }

        internal static string s_strFilter(string p_strStorageID, int p_intType, string p_strDeptID, string p_strMedicineTypeID, string p_strMedicineID,
            DateTime? p_dtmBegin, DateTime? p_dtmEnd, List<object> p_lstValue)
        {
            string strFilter = string.Empty;
            Action<string, object> mthAdd = (p_strCondition, p_objValue) => { strFilter += "\r\n   and " + p_strCondition; p_lstValue.Add(p_objValue); };
            if (!string.IsNullOrEmpty(p_strStorageID)) mthAdd("a.storageid_chr = ?", p_strStorageID);
            if (p_intType > 0) mthAdd("a.type_int = ?", p_intType);
            if (!string.IsNullOrEmpty(p_strDeptID)) mthAdd("a.deptid_chr = ?", p_strDeptID);
            if (!string.IsNullOrEmpty(p_strMedicineTypeID)) mthAdd("m.medicinetypeid_chr = ?", p_strMedicineTypeID);
            if (!string.IsNullOrEmpty(p_strMedicineID)) mthAdd("a.medicineid_chr = ?", p_strMedicineID);
            if (p_dtmBegin.HasValue) mthAdd("a.operatedate_dat >= ?", p_dtmBegin.Value);
            if (p_dtmEnd.HasValue) mthAdd("a.operatedate_dat <= ?", p_dtmEnd.Value);
            return strFilter;
        }

        /// <summary>
        /// 汇总: p_strGroup 为分组的列(取自明细的列), 给出数量 amount、进价金额 callsum、零售金额 retailsum 与差价 diffsum
        /// </summary>
        internal static long s_lngSum(string p_strGroup, string p_strStorageID, int p_intType, string p_strDeptID, string p_strMedicineTypeID, string p_strMedicineID,
            DateTime? p_dtmBegin, DateTime? p_dtmEnd, string p_strExtra, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strInner = c_strSelect + s_strFilter(p_strStorageID, p_intType, p_strDeptID, p_strMedicineTypeID, p_strMedicineID, p_dtmBegin, p_dtmEnd, lstValue) + (p_strExtra ?? string.Empty);
            return clsParameterSqlTool.s_lngQuery("select " + p_strGroup + @", sum(x.amount) as amount, sum(x.callsum) as callsum, sum(x.retailsum) as retailsum,
       sum(x.retailsum) - sum(x.callsum) as diffsum
  from (" + strInner + @") x
 group by " + p_strGroup + @"
 order by " + p_strGroup, out p_dtbResult, lstValue.ToArray());
        }

        internal const string c_strMedicineGroup = "x.medicineid_chr, x.assistcode_chr, x.medicinename_vchr, x.medspec_vchr, x.opunit_chr";
        internal const string c_strDeptGroup = "x.deptid_chr, x.deptname_vchr";
    }

    /// <summary>
    /// 药库结账期与月结(267 clsDcl_MedicineMonthAccount)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAccountPeriod_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药库的结账期: 账务明细上的结账号 accountid_chr 及其最早、最晚时间(starttime_dat, endtime_dat)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAccountPeriod(out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select accountid_chr, min(operatedate_dat) as starttime_dat, max(operatedate_dat) as endtime_dat
  from t_ms_account_detail
 where hjalririaid_chr = ? and accountid_chr is not null
 group by accountid_chr
 order by accountid_chr", out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 一个结账期内药库每种药品类型的零售金额: 期初 beginretailfigure_int(此期以前的结存), 入库 instorageretailfigure_int, 出库 outstorageretailfigure_int,
        /// 调价 adjustretailfigure_int, 盘点 checkretailfigure_int, 报废 repealretailfigure_int, 期末 endretailfigure_int
        /// </summary>
        [AutoComplete]
        public long m_lngQueryAccountMonth(string p_strAccountId, string p_strStoreId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select x.medicinetypeid_chr, t.medicinetypename_vchr,
       sum(case when x.accountid_chr < ? or x.accountid_chr is null then x.signedsum else 0 end) as beginretailfigure_int,
       sum(case when x.accountid_chr = ? and x.type_int = 1 then x.retailsum else 0 end) as instorageretailfigure_int,
       sum(case when x.accountid_chr = ? and x.type_int = 2 then x.retailsum else 0 end) as outstorageretailfigure_int,
       sum(case when x.accountid_chr = ? and x.type_int = 3 then x.retailsum else 0 end) as adjustretailfigure_int,
       sum(case when x.accountid_chr = ? and x.type_int = 4 then x.retailsum else 0 end) as checkretailfigure_int,
       sum(case when x.accountid_chr = ? and x.type_int = 5 then x.retailsum else 0 end) as repealretailfigure_int,
       sum(case when x.accountid_chr <= ? then x.signedsum else 0 end) as endretailfigure_int
  from (select m.medicinetypeid_chr, a.accountid_chr, a.type_int, nvl(a.amount_int, 0) * nvl(a.retailprice_int, 0) as retailsum,
               (case when a.type_int in (2, 5) then -1 else 1 end) * nvl(a.amount_int, 0) * nvl(a.retailprice_int, 0) as signedsum
          from t_ms_account_detail a
          join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = a.hjalririaid_chr
         where a.hjalririaid_chr = ? and a.storageid_chr = ? and (a.accountid_chr is null or a.accountid_chr <= ?)) x
  left join t_aid_medicinetype t on t.medicinetypeid_chr = x.medicinetypeid_chr and t.hjalririaid_chr = ?
 group by x.medicinetypeid_chr, t.medicinetypename_vchr
 order by x.medicinetypeid_chr", out p_dtResult, p_strAccountId, p_strAccountId, p_strAccountId, p_strAccountId, p_strAccountId, p_strAccountId, p_strAccountId,
                p_strHjalririaID, p_strStoreId, p_strAccountId, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 药库全年报表(267 clsDcl_AllYearReport)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAllYearReport_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 一年中每月一行(month_chr): 入库数量与进价、零售金额(inamount, incallsum, inretailsum), 出库的(outamount, outcallsum, outretailsum); p_strMedicineID 为空时全部药品
        /// </summary>
        [AutoComplete]
        public long m_lngGetMSAllYearReport(IPrincipal p_objPrincipal, string p_strStorageID, string p_strYear, string p_strMedicineID, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            DateTime dtmBegin = new DateTime(int.Parse(p_strYear), 1, 1);
            List<object> lstValue = new List<object> { p_strHjalririaID };
            string strInner = clsStoreLedgerSql.c_strSelect + clsStoreLedgerSql.s_strFilter(p_strStorageID, 0, null, null, p_strMedicineID, dtmBegin, dtmBegin.AddYears(1).AddSeconds(-1), lstValue);
            return clsParameterSqlTool.s_lngQuery(@"select to_char(x.operatedate_dat, 'yyyy-mm') as month_chr,
       sum(case when x.type_int = 1 then x.amount else 0 end) as inamount, sum(case when x.type_int = 1 then x.callsum else 0 end) as incallsum,
       sum(case when x.type_int = 1 then x.retailsum else 0 end) as inretailsum,
       sum(case when x.type_int = 2 then x.amount else 0 end) as outamount, sum(case when x.type_int = 2 then x.callsum else 0 end) as outcallsum,
       sum(case when x.type_int = 2 then x.retailsum else 0 end) as outretailsum
  from (" + strInner + @") x
 group by to_char(x.operatedate_dat, 'yyyy-mm')
 order by 1", out p_dtbResult, lstValue.ToArray());
        }
    }

    /// <summary>
    /// 药品出库金额统计(267 clsDcl_AmountOutStorage): 每个领用科室每种药品的出库
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAmountOutStorageSVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAmountOutStorage(string p_strStorageid, string p_strAskdept, string p_strMedicineTypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", " + clsStoreLedgerSql.c_strMedicineGroup, p_strStorageid, 2, p_strAskdept, p_strMedicineTypeid, null,
                dtmBegin, dtmEnd, null, out p_dtbVendor, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 药库的自定义报表(267 clsDcl_CustomReport): 入库监控、抗菌药物(有抗菌药物分级 mgrdcode_vchr 的药品)出库、变动率与科室领用
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCustomReport_Supported_SVC : clsMiddleTierBase
    {
        private const string c_strAntibiotics = " and m.mgrdcode_vchr is not null";

        /// <summary>入库监控: 这个月每个供应商每种药品的入库</summary>
        [AutoComplete]
        public long m_lngGetInStorageMonitorReport(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmMonth, out DataTable p_dtbReport, string p_strHjalririaID)
        {
            DateTime dtmBegin = new DateTime(p_dtmMonth.Year, p_dtmMonth.Month, 1);
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", " + clsStoreLedgerSql.c_strMedicineGroup, p_strStorageID, 1, null, null, null,
                dtmBegin, dtmBegin.AddMonths(1).AddSeconds(-1), null, out p_dtbReport, p_strHjalririaID);
        }

        /// <summary>抗菌药物: 这个月每种抗菌药物的出库</summary>
        [AutoComplete]
        public long m_lngGetAntibioticsReport(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmMonth, out DataTable p_dtbReport, string p_strHjalririaID)
        {
            DateTime dtmBegin = new DateTime(p_dtmMonth.Year, p_dtmMonth.Month, 1);
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strMedicineGroup, p_strStorageID, 2, null, null, null,
                dtmBegin, dtmBegin.AddMonths(1).AddSeconds(-1), c_strAntibiotics, out p_dtbReport, p_strHjalririaID);
        }

        /// <summary>抗菌药物出库零售金额的前 p_intTopSeveral 名(带名次 sortno)</summary>
        [AutoComplete]
        public long m_lngGetAntibioTopSeveralReport(IPrincipal p_objPrincipal, string p_strStorageID, DateTime p_dtmMonth, int p_intTopSeveral, out DataTable p_dtbReport, string p_strHjalririaID)
        {
            long lngRes = m_lngGetAntibioticsReport(p_objPrincipal, p_strStorageID, p_dtmMonth, out p_dtbReport, p_strHjalririaID);
            if (lngRes > 0) p_dtbReport = m_dtbTop(p_dtbReport, p_intTopSeveral);
            return lngRes;
        }

        /// <summary>按零售金额从大到小取前 p_intTop 行, 加名次 sortno</summary>
        private static DataTable m_dtbTop(DataTable p_dtbSource, int p_intTop)
        {
            DataView dv = p_dtbSource.DefaultView;
            dv.Sort = "retailsum desc";
            DataTable dtbTop = p_dtbSource.Clone();
            dtbTop.Columns.Add("sortno", typeof(int));
            foreach (DataRowView drv in dv)
            {
                if (p_intTop > 0 && dtbTop.Rows.Count >= p_intTop) break;
                DataRow dr = dtbTop.Rows.Add(drv.Row.ItemArray);
                dr["sortno"] = dtbTop.Rows.Count;
            }
            return dtbTop;
        }

        /// <summary>
        /// 变动率: 起止月份内每种药品首月与末月的出库零售金额(firstsum, lastsum)与变动率 variablerate((末-首)/首); p_strAntibioticsFlag "1" 只抗菌药物;
        /// 按末月金额取前 p_intTopSeveral 名
        /// </summary>
        [AutoComplete]
        public long m_lngGetVariableRateReport(IPrincipal p_objPrincipal, string p_strStorageID, string p_strMedicineTypeID, string p_strMedicineID, string p_strAntibioticsFlag,
            DateTime p_dtmStartMonth, DateTime p_dtmEndMonth, int p_intTopSeveral, out DataTable p_dtbReport, string p_strHjalririaID)
        {
            DateTime dtmFirst = new DateTime(p_dtmStartMonth.Year, p_dtmStartMonth.Month, 1);
            DateTime dtmLast = new DateTime(p_dtmEndMonth.Year, p_dtmEndMonth.Month, 1);
            List<object> lstValue = new List<object> { dtmFirst.AddMonths(1), dtmLast, p_strHjalririaID };
            string strInner = clsStoreLedgerSql.c_strSelect + clsStoreLedgerSql.s_strFilter(p_strStorageID, 2, null, p_strMedicineTypeID, p_strMedicineID, dtmFirst, dtmLast.AddMonths(1).AddSeconds(-1), lstValue)
                + (p_strAntibioticsFlag == "1" ? c_strAntibiotics : string.Empty);
            long lngRes = clsParameterSqlTool.s_lngQuery("select " + clsStoreLedgerSql.c_strMedicineGroup + @",
       sum(case when x.operatedate_dat < ? then x.retailsum else 0 end) as firstsum, sum(case when x.operatedate_dat >= ? then x.retailsum else 0 end) as retailsum
  from (" + strInner + @") x
 group by " + clsStoreLedgerSql.c_strMedicineGroup, out p_dtbReport, lstValue.ToArray());
            if (lngRes > 0)
            {
                p_dtbReport.Columns["retailsum"].ColumnName = "lastsum";
                p_dtbReport.Columns.Add("variablerate", typeof(double));
                p_dtbReport.Columns.Add("retailsum", typeof(double));
                foreach (DataRow dr in p_dtbReport.Rows)
                {
                    double dblFirst = Convert.ToDouble(dr["firstsum"]);
                    dr["retailsum"] = dr["lastsum"];
                    dr["variablerate"] = dblFirst == 0 ? (object)DBNull.Value : (Convert.ToDouble(dr["lastsum"]) - dblFirst) / dblFirst;
                }
                p_dtbReport = m_dtbTop(p_dtbReport, p_intTopSeveral);
            }
            return lngRes;
        }

        /// <summary>科室领用: 起止月份内每个领用科室每月(month_chr)的出库金额</summary>
        [AutoComplete]
        public long m_lngGetApplyReport(IPrincipal p_objPrincipal, DateTime p_dtmStartMonth, DateTime p_dtmEndMonth, out DataTable p_dtbReport, string p_strHjalririaID)
        {
            DateTime dtmFirst = new DateTime(p_dtmStartMonth.Year, p_dtmStartMonth.Month, 1);
            DateTime dtmLast = new DateTime(p_dtmEndMonth.Year, p_dtmEndMonth.Month, 1).AddMonths(1).AddSeconds(-1);
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", to_char(x.operatedate_dat, 'yyyy-mm')", null, 2, null, null, null,
                dtmFirst, dtmLast, null, out p_dtbReport, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 药品盘存(267 clsDcl_DrugInventory): 药库每种药品的现存(t_ms_storage_detail)与时段内的入库、出库
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDrugInventorySVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDrugInventory(string p_strstoragerid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr,
       nvl(s.realgross, 0) as realgross, nvl(s.retailsum, 0) as stockretailsum,
       nvl(l.inamount, 0) as inamount, nvl(l.outamount, 0) as outamount
  from t_bse_medicine m
  left join (select medicineid_chr, sum(nvl(realgross_int, 0)) as realgross, sum(nvl(realgross_int, 0) * nvl(retailprice_int, 0)) as retailsum
               from t_ms_storage_detail where storageid_chr = ? and hjalririaid_chr = ? and nvl(status, 1) = 1 group by medicineid_chr) s on s.medicineid_chr = m.medicineid_chr
  left join (select medicineid_chr, sum(case when type_int = 1 then nvl(amount_int, 0) else 0 end) as inamount,
                    sum(case when type_int = 2 then nvl(amount_int, 0) else 0 end) as outamount
               from t_ms_account_detail where storageid_chr = ? and hjalririaid_chr = ? and operatedate_dat between ? and ? group by medicineid_chr) l on l.medicineid_chr = m.medicineid_chr
 where m.hjalririaid_chr = ? and (s.medicineid_chr is not null or l.medicineid_chr is not null)
 order by m.assistcode_chr", out p_dtbResult, p_strstoragerid, p_strHjalririaID, p_strstoragerid, p_strHjalririaID, dtmBegin, dtmEnd, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 药品数量矩阵(267 clsDcl_DrugsAmountMatrix): 每个供应商每种药品的入库数量与金额
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsDrugsAmountMatrixSVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetDrugsAmountMatrix(string p_strStorageid, string p_strvendorid, string p_strMedicineTypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", " + clsStoreLedgerSql.c_strMedicineGroup, p_strStorageid, 1, p_strvendorid, p_strMedicineTypeid, null,
                dtmBegin, dtmEnd, null, out p_dtbVendor, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 入库验收(267 clsDcl_InStorageAcceptance): 时段内药库的入库明细(单号、供应商、药品、批号、有效期、数量、价格)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInStorageAcceptance_Supported_SVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetAcceptanceDate(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageid, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngDetail(p_strStorageid, 1, null, null, null, p_dtmBegin, p_dtmEnd, null, out p_dtbData, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 供应商入库(267 clsDcl_InStorageVendor, clsDcl_InStorageIdRecord, clsDcl_MedicineInStoreRecord, clsDcl_MedicineStatis)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInStorageVendorSVC : clsMiddleTierBase
    {
        /// <summary>每个供应商每种药品的入库; 各条件为空时不限</summary>
        [AutoComplete]
        public long m_lngGetInStorageVendor(string p_strstorageid, string p_strmedicinetypeid, string p_strvendorid, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", " + clsStoreLedgerSql.c_strMedicineGroup, p_strstorageid, 1, p_strvendorid, p_strmedicinetypeid, null,
                p_dtmBeginDate, p_dtmEndDate, null, out p_dtbValue, p_strHjalririaID);
        }

        /// <summary>一个供应商在时段内的入库单: 单号 chittyid_vchr、药库、入库时间与金额</summary>
        [AutoComplete]
        public long m_lngQueryInstorageIdByVendor(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strVendor, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngSum("x.chittyid_vchr, x.storageid_chr, x.deptid_chr, x.deptname_vchr, x.operatedate_dat", null, 1, p_strVendor, null, null,
                p_dtmBegin, p_dtmEnd, null, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药品入库记录: 自 p_dtmDate 起药库的入库明细; p_strMedicineId 为空时按药品类型 intMedicineType(0 为全部)
        /// </summary>
        [AutoComplete]
        public long m_lngMedicineInstoreRecord(DateTime p_dtmDate, string p_strStoreId, string p_strMedicineId, int intMedicineType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngDetail(p_strStoreId, 1, null, string.IsNullOrEmpty(p_strMedicineId) && intMedicineType > 0 ? intMedicineType.ToString() : null,
                p_strMedicineId, p_dtmDate.Date, null, null, out p_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药品出入统计: 每种药品类型(medicinetypename_vchr)的进价金额 callsum、零售金额 retailsum 与差价 callretailsum;
        /// p_strType 为 type_int(1 入库, 2 出库...), 空为全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineAccountOutInData(DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStoreId, string p_strType, out DataTable p_dtResult, string p_strHjalririaID)
        {
            long lngRes = clsStoreLedgerSql.s_lngSum("x.medicinetypeid_chr", p_strStoreId, string.IsNullOrEmpty(p_strType) ? 0 : int.Parse(p_strType), null, null, null,
                p_dtmBegin, p_dtmEnd, null, out p_dtResult, p_strHjalririaID);
            if (lngRes > 0)
            {
                DataTable dtbType;
                clsParameterSqlTool.s_lngQuery("select medicinetypeid_chr, medicinetypename_vchr from t_aid_medicinetype where hjalririaid_chr = ?", out dtbType, p_strHjalririaID);
                p_dtResult.Columns["diffsum"].ColumnName = "callretailsum";
                p_dtResult.Columns.Add("medicinetypename_vchr", typeof(string));
                foreach (DataRow dr in p_dtResult.Rows)
                {
                    DataRow[] drType = dtbType.Select("medicinetypeid_chr = '" + dr["medicinetypeid_chr"].ToString().Replace("'", "''") + "'");
                    dr["medicinetypename_vchr"] = drType.Length > 0 ? drType[0]["medicinetypename_vchr"] : dr["medicinetypeid_chr"];
                }
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 台账查询(267 clsDcl_LedgerInquiry): 一种药品在药库的流水; p_strInOutType "1" 入库, "2" 出库, 其他全部
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLedgerInquirySVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetLedgerInquiry(string p_strstorageid, string p_strmedicineid, string p_strInOutType, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngDetail(p_strstorageid, p_strInOutType == "1" ? 1 : (p_strInOutType == "2" ? 2 : 0), null, null, p_strmedicineid,
                p_dtmBeginDate, p_dtmEndDate, null, out p_dtbResult, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 出库明细(267 clsDcl_OutStorageDetail)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsOutStorageDetailSVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetOutStorageDetail(string p_strstorageid, string p_strmedicinetypeid, string p_strDeptID, DateTime p_dtmBeginDate, DateTime p_dtmEndDate, out DataTable p_dtbValue, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngDetail(p_strstorageid, 2, p_strDeptID, p_strmedicinetypeid, null, p_dtmBeginDate, p_dtmEndDate, null, out p_dtbValue, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 出库的科室与药品矩阵(267 clsDcl_PrescriptionsStorageMatrix): 每个领用科室每种药品的出库数量、金额与差价;
    /// p_intTransfution 1 只输液(剂型为注射剂 03 的), 其他不限; p_blnForDrugStore 不改变查询
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPrescriptionsStorageMatrixSVC : clsMiddleTierBase
    {
        internal static long s_lngOutMatrix(string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, int p_intTransfution,
            out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", " + clsStoreLedgerSql.c_strMedicineGroup, p_strstoragerid, 2, p_strAskdeptid, p_strmedicinetypeid, null,
                dtmBegin, dtmEnd, p_intTransfution == 1 ? " and m.medicinepreptype_chr = '03'" : null, out p_dtbVendor, p_strHjalririaID);
        }

        [AutoComplete]
        public long m_lngGetPrescriptionsStorageMatrix(bool p_blnForDrugStore, string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd,
            int p_intTransfution, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            return s_lngOutMatrix(p_strAskdeptid, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, p_intTransfution, out p_dtbVendor, p_strHjalririaID);
        }

        /// <summary>同一矩阵, 只列有差价(零售与进价不同)的行</summary>
        [AutoComplete]
        public long m_lngGetOutStorageDifferenceMatrix(bool p_blnForDrugStore, string p_strAskdeptid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd,
            int p_intTransfution, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            long lngRes = s_lngOutMatrix(p_strAskdeptid, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, p_intTransfution, out p_dtbVendor, p_strHjalririaID);
            clsStorageDifferenceMatrixSVC.s_mthKeepDifferences(p_dtbVendor);
            return lngRes;
        }
    }

    /// <summary>
    /// 差价矩阵(267 clsDcl_StorageDifferenceMatrix): 入库(每个供应商每种药品)与出库(每个领用科室每种药品)中零售与进价之差不为零的
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsStorageDifferenceMatrixSVC : clsMiddleTierBase
    {
        internal static void s_mthKeepDifferences(DataTable p_dtb)
        {
            if (p_dtb == null) return;
            for (int i = p_dtb.Rows.Count - 1; i >= 0; i--)
            {
                if (p_dtb.Rows[i]["diffsum"] == DBNull.Value || Convert.ToDouble(p_dtb.Rows[i]["diffsum"]) == 0) p_dtb.Rows.RemoveAt(i);
            }
            p_dtb.AcceptChanges();
        }

        [AutoComplete]
        public long m_lngGetStorageDifferenceMatrix(string p_strvendorid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            long lngRes = clsStoreLedgerSql.s_lngSum(clsStoreLedgerSql.c_strDeptGroup + ", " + clsStoreLedgerSql.c_strMedicineGroup, p_strstoragerid, 1, p_strvendorid, p_strmedicinetypeid, null,
                dtmBegin, dtmEnd, null, out p_dtbVendor, p_strHjalririaID);
            s_mthKeepDifferences(p_dtbVendor);
            return lngRes;
        }

        [AutoComplete]
        public long m_lngGetOutStorageDifferenceMatrix(string p_strvendorid, string p_strstoragerid, string p_strmedicinetypeid, DateTime dtmBegin, DateTime dtmEnd, out DataTable p_dtbVendor, string p_strHjalririaID)
        {
            long lngRes = clsPrescriptionsStorageMatrixSVC.s_lngOutMatrix(p_strvendorid, p_strstoragerid, p_strmedicinetypeid, dtmBegin, dtmEnd, 0, out p_dtbVendor, p_strHjalririaID);
            s_mthKeepDifferences(p_dtbVendor);
            return lngRes;
        }
    }

    /// <summary>
    /// 药品明细账(267 clsDcl_MedicineAccountDetail)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsQueryMedicineDetail_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 一种药品在药库时段内的入库、出库、报损(5 报废)、报溢(4 盘点盈亏为正)与退货(出库给供应商)的数量、进价与零售金额;
        /// p_strInTypeCode / p_strOutTypeCode 非空时入库、出库只算这一出入库类型(typecode_chr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedicineAccountDetail(IPrincipal p_objPrincipal, DateTime p_dtmBegin, DateTime p_dtmEnd, string p_strStorageID, string p_strMedicine, string p_strInTypeCode,
            string p_strOutTypeCode, out clsMS_MedicineAccountDetailVO clsAccountVO, string p_strHjalririaID)
        {
            clsAccountVO = new clsMS_MedicineAccountDetailVO();
            DataTable dtbLines;
            long lngRes = clsStoreLedgerSql.s_lngDetail(p_strStorageID, 0, null, null, p_strMedicine, p_dtmBegin, p_dtmEnd, null, out dtbLines, p_strHjalririaID);
            foreach (DataRow dr in dtbLines.Rows)
            {
                int intType = Convert.ToInt32(dr["type_int"]);
                string strCode = dr["typecode_chr"].ToString();
                double dblAmount = Convert.ToDouble(dr["amount"]), dblCall = Convert.ToDouble(dr["callsum"]), dblRetail = Convert.ToDouble(dr["retailsum"]);
                clsAccountVO.m_strAssistCode = dr["assistcode_chr"].ToString();
                clsAccountVO.m_strMedicinename = dr["medicinename_vchr"].ToString();
                clsAccountVO.m_strUnit = dr["opunit_chr"].ToString();
                if (intType == 1 && (string.IsNullOrEmpty(p_strInTypeCode) || p_strInTypeCode == strCode))
                {
                    clsAccountVO.m_dblInAmount += dblAmount; clsAccountVO.m_dblInCall += dblCall; clsAccountVO.m_dblInRetail += dblRetail;
                }
                else if (intType == 2 && dr["deptid_chr"] != DBNull.Value && m_blnIsVendor(dr["deptid_chr"].ToString(), p_strHjalririaID))
                {
                    clsAccountVO.m_dblRejectAmount += dblAmount; clsAccountVO.m_dblRejectCall += dblCall; clsAccountVO.m_dblRejectRetail += dblRetail;
                }
                else if (intType == 2 && (string.IsNullOrEmpty(p_strOutTypeCode) || p_strOutTypeCode == strCode))
                {
                    clsAccountVO.m_dblOutAmount += dblAmount; clsAccountVO.m_dblOutCall += dblCall; clsAccountVO.m_dblOutRetail += dblRetail;
                }
                else if (intType == 5 || (intType == 4 && dblAmount < 0))
                {
                    clsAccountVO.m_dblOutStorageAmount += Math.Abs(dblAmount); clsAccountVO.m_dblOutStorageCall += Math.Abs(dblCall); clsAccountVO.m_dblOutStorageRetail += Math.Abs(dblRetail);
                }
                else if (intType == 4)
                {
                    clsAccountVO.m_dblInStorageAmount += dblAmount; clsAccountVO.m_dblInStorageCall += dblCall; clsAccountVO.m_dblInStorageRetail += dblRetail;
                }
            }
            return lngRes;
        }

        private static bool m_blnIsVendor(string p_strID, string p_strHjalririaID)
        {
            DataTable dtb;
            return clsParameterSqlTool.s_lngQuery("select 1 from t_bse_vendor where vendorid_chr = ? and hjalririaid_chr = ?", out dtb, p_strID, p_strHjalririaID) > 0 && dtb.Rows.Count > 0;
        }

        /// <summary>
        /// 药库有库存记录的药品, 除去血液制品(药品分类名含"血液")与中药(药品类型 2 中成药、3 中草药)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBaseMedicineSpecial(IPrincipal p_objPrincipal, string p_strStorageID, out DataTable p_dtbMedicine, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select distinct m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr
  from t_ms_storage_detail d
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
  left join t_bse_medicinesort s on s.msortcode_vchr = cast(m.basicmedicine_int as varchar(10)) and s.hjalririaid_chr = m.hjalririaid_chr
 where d.storageid_chr = ? and d.hjalririaid_chr = ? and nvl(m.medicinetypeid_chr, '1') not in ('2', '3') and nvl(s.msortname_vchr, ' ') not like '%血液%'
 order by m.assistcode_chr", out p_dtbMedicine, p_strStorageID, p_strHjalririaID);
        }
    }

    /// <summary>
    /// 退货报表(267 clsDcl_RejectRpt): 药库出库给供应商(deptid_chr 为 t_bse_vendor 的)的明细
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsRejectStorageReport_Supported_SVC : clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetRejectData(string p_strStorageID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable p_dtbData, string p_strHjalririaID)
        {
            return clsStoreLedgerSql.s_lngDetail(p_strStorageID, 2, null, null, null, p_dtmBegin, p_dtmEnd, " and v.vendorid_chr is not null", out p_dtbData, p_strHjalririaID);
        }
    }
}
