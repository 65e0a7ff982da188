using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Svc
{
    /// <summary>
    /// 药房账务期间的查询: 药品使用对比统计(268 frmMeidicineMonthComparison_DS) 的各药品发出量与金额.
    /// 发出取药房台账(type_int 2 出账, 1 退药入账冲减), 以住院单位计: 摆药(住院) t_ds_putmedaccount_detail, 发药(门诊) t_ds_recipeaccount_detail.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAccountPeriod_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 摆药: p_dtResult1 为药房(所属科室 p_strDrugStoreId)在 [p_dtBegin, p_dtEnd] 内各药品的发出, p_dtResult2 为前一个月同一时段的;
        /// p_strMedicine 为空时全部, p_blnIsCode 时按助记码开头, 否则按药品ID
        /// </summary>
        [AutoComplete]
        public long m_lngQueryPutMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine,
                                                out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID)
        {
            return m_lngQueryOut("t_ds_putmedaccount_detail", p_dtBegin, p_dtEnd, p_strDrugStoreId, p_blnIsCode, p_strMedicine, out p_dtResult1, out p_dtResult2, p_strHjalririaID);
        }

        /// <summary>
        /// 发药: 同摆药, 取门诊发药台账
        /// </summary>
        [AutoComplete]
        public long m_lngQuerySendMedicineDetail(DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine,
                                                 out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID)
        {
            return m_lngQueryOut("t_ds_recipeaccount_detail", p_dtBegin, p_dtEnd, p_strDrugStoreId, p_blnIsCode, p_strMedicine, out p_dtResult1, out p_dtResult2, p_strHjalririaID);
        }

        /// <summary>台账两表在一个药房(所属科室)的行, 带 ledgertype(1 门诊发药, 2 住院摆药)</summary>
        private const string c_strLedgers = @"select 1 as ledgertype, accountid_chr, medicineid_chr, type_int, ipamount_int, ipretailprice_int, operatedate_dat
    from t_ds_recipeaccount_detail where drugstoreid_int = ? and hjalririaid_chr = ?
  union all
  select 2, accountid_chr, medicineid_chr, type_int, ipamount_int, ipretailprice_int, operatedate_dat
    from t_ds_putmedaccount_detail where drugstoreid_int = ? and hjalririaid_chr = ?";

        /// <summary>
        /// 药房(所属科室 m_strDrugStoreid)的结账期: 台账行上记的结账号 accountid_chr, 起止为该期台账的最早与最晚时间(starttime_dat, endtime_dat)
        /// </summary>
        [AutoComplete]
        public long m_lngGetAccountPeriod_DS(System.Security.Principal.IPrincipal p_objPrincipal, string m_strDrugStoreid, out DataTable p_dtbAccountData, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select v.accountid_chr, min(v.operatedate_dat) as starttime_dat, max(v.operatedate_dat) as endtime_dat
  from (" + c_strLedgers + @") v
 where v.accountid_chr is not null
 group by v.accountid_chr
 order by v.accountid_chr", out p_dtbAccountData, m_strDrugStoreid, p_strHjalririaID, m_strDrugStoreid, p_strHjalririaID);
        }

        /// <summary>
        /// 一个结账期内药房每种药品的出入: 门诊发药 opsendamount, 住院摆药 ipputamount, 退药 returnamount(住院单位), 发出净额 outmoney(零售)
        /// </summary>
        [AutoComplete]
        public long m_lngMedicineAccountStatistics(string p_strDrugStoreId, string p_strAccountId, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr,
       sum(case when v.ledgertype = 1 and v.type_int = 2 then nvl(v.ipamount_int, 0) else 0 end) as opsendamount,
       sum(case when v.ledgertype = 2 and v.type_int = 2 then nvl(v.ipamount_int, 0) else 0 end) as ipputamount,
       sum(case when v.type_int = 1 then nvl(v.ipamount_int, 0) else 0 end) as returnamount,
       sum((case when v.type_int = 1 then -1 else 1 end) * nvl(v.ipamount_int, 0) * nvl(v.ipretailprice_int, 0)) as outmoney
  from (" + c_strLedgers + @") v
  join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
 where v.accountid_chr = ? and v.type_int in (1, 2)
 group by m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr
 order by m.assistcode_chr", out p_dtResult, p_strDrugStoreId, p_strHjalririaID, p_strDrugStoreId, p_strHjalririaID, p_strHjalririaID, p_strAccountId);
        }

        private static long m_lngQueryOut(string p_strLedger, DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine,
                                          out DataTable p_dtResult1, out DataTable p_dtResult2, string p_strHjalririaID)
        {
            p_dtResult2 = null;
            long lngRes = m_lngQueryPeriod(p_strLedger, p_dtBegin, p_dtEnd, p_strDrugStoreId, p_blnIsCode, p_strMedicine, out p_dtResult1, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = m_lngQueryPeriod(p_strLedger, p_dtBegin.AddMonths(-1), p_dtEnd.AddMonths(-1), p_strDrugStoreId, p_blnIsCode, p_strMedicine, out p_dtResult2, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 各药品一行: medicineid_chr, medicinename_vchr, medspec_vchr, unit_chr, medicinepreptypename_vchr, retailprice_int, amount_int, retailmoney
        /// </summary>
        private static long m_lngQueryPeriod(string p_strLedger, DateTime p_dtBegin, DateTime p_dtEnd, string p_strDrugStoreId, bool p_blnIsCode, string p_strMedicine,
                                             out DataTable p_dtResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object> { p_strHjalririaID, p_strHjalririaID, p_strHjalririaID, p_strDrugStoreId, p_dtBegin, p_dtEnd };
            string strFilter = string.Empty;
            if (!string.IsNullOrEmpty(p_strMedicine))
            {
                strFilter = p_blnIsCode ? "\r\n   and m.assistcode_chr like ? || '%'" : "\r\n   and m.medicineid_chr = ?";
                lstValue.Add(p_strMedicine);
            }
            return clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr as unit_chr, p.medicinepreptypename_vchr,
       max(a.ipretailprice_int) as retailprice_int,
       sum(case when a.type_int = 1 then -nvl(a.ipamount_int, 0) else nvl(a.ipamount_int, 0) end) as amount_int,
       sum(case when a.type_int = 1 then -nvl(a.ipamount_int, 0) else nvl(a.ipamount_int, 0) end * nvl(a.ipretailprice_int, 0)) as retailmoney
  from " + p_strLedger + @" a
  join t_bse_medicine m on m.medicineid_chr = a.medicineid_chr and m.hjalririaid_chr = ?
  left join t_aid_medicinepreptype p on p.medicinepreptype_chr = m.medicinepreptype_chr and p.hjalririaid_chr = ?
 where a.hjalririaid_chr = ? and a.drugstoreid_int = ? and a.type_int in (1, 2) and a.operatedate_dat between ? and ?" + strFilter + @"
 group by m.medicineid_chr, m.medicinename_vchr, m.medspec_vchr, m.ipunit_chr, p.medicinepreptypename_vchr
 order by m.medicineid_chr", out p_dtResult, lstValue.ToArray());
        }
    }
}
