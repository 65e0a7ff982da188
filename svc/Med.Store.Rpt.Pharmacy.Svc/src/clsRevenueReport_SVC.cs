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
    /// 药房收支报表: 药房台账(门诊 t_ds_recipeaccount_detail, 住院 t_ds_putmedaccount_detail)的发出(type_int 2, 收入)与退回(1, 支出)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPharmacyRevenueExpenditureReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 药房列表: medstoreid_chr, medstorename_vchr, deptid_chr, medstoretype_int
        /// </summary>
        [AutoComplete]
        public long m_lnGetPharmacyList(out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select medstoreid_chr, medstorename_vchr, deptid_chr, medstoretype_int
  from t_bse_medstore
 where hjalririaid_chr = ? and medstorename_vchr is not null
 order by medstoreid_chr", out m_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 药品类型列表(t_aid_medicinetype): medicinetypeid_chr, medicinetypename_vchr; 门诊与住院用同一套类型
        /// </summary>
        [AutoComplete]
        public long m_lnGetMedTypeList(int m_intOpdOrIpd, out DataTable m_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select medicinetypeid_chr, medicinetypename_vchr from t_aid_medicinetype where hjalririaid_chr = ? order by medicinetypeid_chr",
                out m_dtResult, p_strHjalririaID);
        }

        /// <summary>
        /// 每个药房每种药品类型一行: medstoreid_chr, medstorename_vchr, medicinetypeid_chr, medicinetypename_vchr,
        /// 收入 revenue_mny(发出零售金额), 支出 expenditure_mny(退回零售金额), 净额 balance_mny.
        /// intOpdOrIpd 1 门诊台账, 2 住院台账, 其他两者; strPharmacyArr、strMedicinesArr(药品类型)为空时不限; 日期为 yyyy-MM-dd 等可解析的文字, 结束日含当天
        /// </summary>
        [AutoComplete]
        public long m_lnGetPharmacyRevenue(int intOpdOrIpd, string strHjalririaId, string[] strPharmacyArr, string[] strMedicinesArr, string strDateBegin, string strDateEnd,
            out DataTable m_dtResult, string p_strHjalririaID)
        {
            DateTime dtmBegin = DateTime.Parse(strDateBegin).Date;
            DateTime dtmEnd = DateTime.Parse(strDateEnd).Date.AddDays(1);
            List<object> lstValue = new List<object>();
            List<string> lstPart = new List<string>();
            foreach (string strLedger in new[] { "t_ds_recipeaccount_detail", "t_ds_putmedaccount_detail" })
            {
                if ((intOpdOrIpd == 1 && strLedger != "t_ds_recipeaccount_detail") || (intOpdOrIpd == 2 && strLedger != "t_ds_putmedaccount_detail")) continue;
                lstPart.Add("select drugstoreid_int, medicineid_chr, medicinetypeid_chr, type_int, nvl(ipamount_int, 0) * nvl(ipretailprice_int, 0) as summoney from " + strLedger
                    + " where hjalririaid_chr = ? and type_int in (1, 2) and operatedate_dat >= ? and operatedate_dat < ?");
                lstValue.AddRange(new object[] { strHjalririaId, dtmBegin, dtmEnd });
            }
            lstValue.Add(strHjalririaId);
            lstValue.Add(strHjalririaId);
            lstValue.Add(strHjalririaId);
            string strFilter = string.Empty;
            if (strPharmacyArr != null && strPharmacyArr.Length > 0)
            {
                strFilter += " and s.medstoreid_chr in (" + string.Join(", ", Array.ConvertAll(strPharmacyArr, p => "?")) + ")";
                lstValue.AddRange(strPharmacyArr);
            }
            if (strMedicinesArr != null && strMedicinesArr.Length > 0)
            {
                strFilter += " and nvl(m.medicinetypeid_chr, v.medicinetypeid_chr) in (" + string.Join(", ", Array.ConvertAll(strMedicinesArr, p => "?")) + ")";
                lstValue.AddRange(strMedicinesArr);
            }
            return clsParameterSqlTool.s_lngQuery(@"select s.medstoreid_chr, s.medstorename_vchr, t.medicinetypeid_chr, t.medicinetypename_vchr,
       sum(case when v.type_int = 2 then v.summoney else 0 end) as revenue_mny,
       sum(case when v.type_int = 1 then v.summoney else 0 end) as expenditure_mny,
       sum(case when v.type_int = 2 then v.summoney else -v.summoney end) as balance_mny
  from (" + string.Join("\r\n  union all\r\n  ", lstPart) + @") v
  join t_bse_medstore s on s.deptid_chr = v.drugstoreid_int and s.hjalririaid_chr = ?
  left join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
  left join t_aid_medicinetype t on t.medicinetypeid_chr = nvl(m.medicinetypeid_chr, v.medicinetypeid_chr) and t.hjalririaid_chr = ?
 where 1 = 1" + strFilter + @"
 group by s.medstoreid_chr, s.medstorename_vchr, t.medicinetypeid_chr, t.medicinetypename_vchr
 order by s.medstoreid_chr, t.medicinetypeid_chr", out m_dtResult, lstValue.ToArray());
        }
    }

    /// <summary>
    /// 药品加成统计: 发出的零售金额与批发金额(t_bse_medicine.tradeprice_mny 为包装单位的批发价, 按 packqty_dec 折成住院单位)之差
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsMedicineDrugsSurcharge_Supported_Svc : clsMiddleTierBase
    {
        private static long m_lngQuery(bool p_blnByDept, string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            List<string> lstPart = new List<string>();
            foreach (string strLedger in new[] { "t_ds_recipeaccount_detail", "t_ds_putmedaccount_detail" })
            {
                lstPart.Add("select drugstoreid_int, medicineid_chr, operatedate_dat, (case when type_int = 1 then -1 else 1 end) * nvl(ipamount_int, 0) as amount, nvl(ipretailprice_int, 0) as price from "
                    + strLedger + " where hjalririaid_chr = ? and type_int in (1, 2) and operatedate_dat between ? and ?"
                    + (string.IsNullOrEmpty(p_strDeptID) ? string.Empty : " and drugstoreid_int = ?"));
                lstValue.AddRange(new object[] { p_strHjalririaID, p_dtmBegin, p_dtmEnd });
                if (!string.IsNullOrEmpty(p_strDeptID)) lstValue.Add(p_strDeptID);
            }
            lstValue.Add(p_strHjalririaID);
            lstValue.Add(p_strHjalririaID);
            string strGroup = (p_blnByDept ? "v.drugstoreid_int, d.deptname_vchr, " : string.Empty) + "to_char(v.operatedate_dat, 'yyyy-mm')";
            return clsParameterSqlTool.s_lngQuery("select " + strGroup.Replace("to_char(v.operatedate_dat, 'yyyy-mm')", "to_char(v.operatedate_dat, 'yyyy-mm') as month_chr") + @",
       sum(v.amount * v.price) as retailmoney, sum(v.amount * nvl(m.tradeprice_mny, 0) / nvl(nullif(m.packqty_dec, 0), 1)) as trademoney,
       sum(v.amount * v.price) - sum(v.amount * nvl(m.tradeprice_mny, 0) / nvl(nullif(m.packqty_dec, 0), 1)) as surchargemoney
  from (" + string.Join("\r\n  union all\r\n  ", lstPart) + @") v
  left join t_bse_medicine m on m.medicineid_chr = v.medicineid_chr and m.hjalririaid_chr = ?
  left join t_bse_deptdesc d on d.deptid_chr = v.drugstoreid_int and d.hjalririaid_chr = ?
 group by " + strGroup + @"
 order by " + strGroup, out dtbValue, lstValue.ToArray());
        }

        /// <summary>
        /// 一个科室(药房所属科室)每月的加成: month_chr, 零售金额 retailmoney, 批发金额 trademoney, 加成 surchargemoney
        /// </summary>
        [AutoComplete]
        public long m_lngGetDrugsSurcharge(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue, string p_strHjalririaID)
        {
            return m_lngQuery(false, p_strDeptID, p_dtmBegin, p_dtmEnd, out dtbValue, p_strHjalririaID);
        }

        /// <summary>
        /// 每个药房科室每月的加成(drugstoreid_int, deptname_vchr 在前); p_strDeptID 为空时列出全部药房
        /// </summary>
        [AutoComplete]
        public long m_lngGetDrugsSurchargeAll(IPrincipal p_objPrincipal, string p_strDeptID, DateTime p_dtmBegin, DateTime p_dtmEnd, out DataTable dtbValue, string p_strHjalririaID)
        {
            return m_lngQuery(true, p_strDeptID, p_dtmBegin, p_dtmEnd, out dtbValue, p_strHjalririaID);
        }
    }
}
