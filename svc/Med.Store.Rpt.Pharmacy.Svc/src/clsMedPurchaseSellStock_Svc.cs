using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security.Principal;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Svc
{
    /// <summary>
    /// 药房药品进销存报表(268 frmMedPurchaseSellStock): 药房各药品的期初、收入(退药入账)、发出(发药出账)、期末数量与零售金额.
    /// 期末以外的数量由当前库存(t_ds_storage_detail)倒推药房台账(门诊 t_ds_recipeaccount_detail, 住院 t_ds_putmedaccount_detail;
    /// type_int 1 入账, 2 出账)得出.
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMedPurchaseSellStock_Svc : clsMiddleTierBase
    {
        /// <summary>
        /// 药房(medstoreid_chr, medstorename_vchr, deptid_chr, medstoretype_int 1 门诊 2 住院)与药品分类(medicinetypeid_chr, medicinetypename_vchr)
        /// </summary>
        [AutoComplete]
        public long m_lngGetBasicInfo(IPrincipal p_objPrincipal, out DataTable p_dtbMedstore, out DataTable p_dtbMedBasicProperties, string p_strHjalririaID)
        {
            p_dtbMedBasicProperties = null;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select medstoreid_chr, medstorename_vchr, deptid_chr, nvl(medstoretype_int, 1) as medstoretype_int
  from t_bse_medstore
 where hjalririaid_chr = ?
 order by medstoreid_chr", out p_dtbMedstore, p_strHjalririaID);
            if (lngRes > 0)
            {
                lngRes = clsParameterSqlTool.s_lngQuery(@"select medicinetypeid_chr, medicinetypename_vchr
  from t_aid_medicinetype
 where hjalririaid_chr = ?
 order by medicinetypeid_chr", out p_dtbMedBasicProperties, p_strHjalririaID);
            }
            return lngRes;
        }

        /// <summary>
        /// 进销存: 药房(所属科室 p_strDrugDeptID)在 [p_dtBegin, p_dtEnd] 日内各药品的期初、收入、发出、期末; p_intDrugType 2 用住院单位与价格, 其余用门诊的;
        /// p_strBasicType 为以 '*' 相连的药品分类, 空为全部
        /// </summary>
        [AutoComplete]
        public long m_lngGetMedPurchaseSellStock(IPrincipal p_objPrincipal, string p_strDrugDeptID, int p_intDrugType, string p_strBasicType,
                                                 DateTime p_dtBegin, DateTime p_dtEnd, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            string strUnit = p_intDrugType == 2 ? "ip" : "op";
            List<object> lstValue = new List<object> { p_strDrugDeptID, p_strHjalririaID, p_strDrugDeptID, p_strHjalririaID,
                p_dtBegin.Date, p_dtEnd.Date.AddDays(1), p_strDrugDeptID, p_strHjalririaID, p_strHjalririaID };
            string strTypeFilter = string.Empty;
            foreach (string strType in (p_strBasicType ?? string.Empty).Split(new char[] { '*' }, StringSplitOptions.RemoveEmptyEntries))
            {
                strTypeFilter += (strTypeFilter.Length == 0 ? "\r\n   and m.medicinetypeid_chr in (?" : ", ?");
                lstValue.Add(strType.Trim());
            }
            if (strTypeFilter.Length > 0)
            {
                strTypeFilter += ")";
            }
            string strSql = @"with mv0 as (
  select medicineid_chr, type_int, {0}amount_int as amount, operatedate_dat
    from t_ds_recipeaccount_detail where drugstoreid_int = ? and hjalririaid_chr = ?
  union all
  select medicineid_chr, type_int, {0}amount_int as amount, operatedate_dat
    from t_ds_putmedaccount_detail where drugstoreid_int = ? and hjalririaid_chr = ?),
mv as (
  select medicineid_chr, type_int, nvl(amount, 0) as amount,
         case when type_int = 1 then nvl(amount, 0) else -nvl(amount, 0) end as delta,
         case when operatedate_dat < ? then 0 when operatedate_dat < ? then 1 else 2 end as period_int
    from mv0),
st as (
  select medicineid_chr, sum(nvl({0}realgross_int, 0)) as gross, max({0}retailprice_int) as price
    from t_ds_storage_detail
   where drugstoreid_chr = ? and hjalririaid_chr = ? and nvl(status, 1) = 1
   group by medicineid_chr),
r as (
  select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.{0}unit_chr as unit_chr,
         nvl(max(st.price), max(m.unitprice_mny)) as retailprice,
         nvl(max(st.gross), 0) - sum(case when mv.period_int >= 1 then mv.delta else 0 end) as beginamount,
         sum(case when mv.period_int = 1 and mv.type_int = 1 then mv.amount else 0 end) as inamount,
         sum(case when mv.period_int = 1 and mv.type_int = 2 then mv.amount else 0 end) as outamount,
         nvl(max(st.gross), 0) - sum(case when mv.period_int = 2 then mv.delta else 0 end) as endamount
    from t_bse_medicine m
    left join st on st.medicineid_chr = m.medicineid_chr
    left join mv on mv.medicineid_chr = m.medicineid_chr
   where m.hjalririaid_chr = ?
     and (st.medicineid_chr is not null or mv.medicineid_chr is not null){1}
   group by m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.{0}unit_chr)
select medicineid_chr, assistcode_chr, medicinename_vchr, medspec_vchr, unit_chr, retailprice,
       beginamount, beginamount * retailprice as beginsum, inamount, inamount * retailprice as insum,
       outamount, outamount * retailprice as outsum, endamount, endamount * retailprice as endsum
  from r
 order by assistcode_chr, medicineid_chr";
            return clsParameterSqlTool.s_lngQuery(string.Format(strSql, strUnit, strTypeFilter), out p_dtbResult, lstValue.ToArray());
        }
    }
}
