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
