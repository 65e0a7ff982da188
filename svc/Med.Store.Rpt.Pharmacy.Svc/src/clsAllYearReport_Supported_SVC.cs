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
    /// 药房的不足发放请领: 统计期内的发出量(台账发出减退回)与现有库存(t_ds_storage_detail)相比, 不足的按包装数请领
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsAllYearReport_Supported_SVC : clsMiddleTierBase
    {
        /// <summary>
        /// 不足发放药品请领报表(268 clsDcl_NotEnoughAskReport): 药房(所属科室 p_strDeptID)每种药品一行(其在用库存批次合并):
        /// seriesid_int(一个库存批次), medicineid_chr, assistcode_chr, medicinename_vchr, medspec_vchr, opunit_chr, packqty_dec,
        /// 发出量 sendamount 与库存 realgross(住院单位), 不足 lackamount, 请领包装数 askamount(p_blnTotal 向上取整, 否则向下).
        /// p_strMedicineID 非空时只算这种药品; p_blnIsHjalriria、p_blnCombine 不改变计算(数量都折成住院单位, 批次总是合并)
        /// </summary>
        [AutoComplete]
        public long m_lngGetNotEnoughReport(IPrincipal p_objPrincipal, string p_strDeptID, bool p_blnIsHjalriria, bool p_blnCombine, DateTime p_dtmStart, DateTime p_dtmEnd,
            string p_strMedicineID, bool p_blnTotal, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            List<object> lstValue = new List<object>();
            string strLedger = clsStoreStatisticsSql.s_strLedger(p_strDeptID, p_dtmStart, p_dtmEnd, 0, 0, lstValue, p_strHjalririaID);
            lstValue.AddRange(new object[] { p_strDeptID, p_strHjalririaID, p_strHjalririaID });
            string strFilter = string.Empty;
            if (!string.IsNullOrEmpty(p_strMedicineID))
            {
                strFilter = " and m.medicineid_chr = ?";
                lstValue.Add(p_strMedicineID);
            }
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select min(s.seriesid_int) as seriesid_int, m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr,
       m.opunit_chr, m.packqty_dec, max(o.sendamount) as sendamount, nvl(sum(s.iprealgross_int), 0) as realgross
  from (select l.medicineid_chr, sum((case when l.type_int = 1 then -1 else 1 end) * nvl(l.ipamount_int, 0)) as sendamount
          from (" + strLedger + @") l
         group by l.medicineid_chr) o
  left join t_ds_storage_detail s on s.medicineid_chr = o.medicineid_chr and s.drugstoreid_chr = ? and s.hjalririaid_chr = ? and nvl(s.status, 1) = 1
  join t_bse_medicine m on m.medicineid_chr = o.medicineid_chr and m.hjalririaid_chr = ?
 where 1 = 1" + strFilter + @"
 group by m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr, m.packqty_dec
having max(o.sendamount) > nvl(sum(s.iprealgross_int), 0)
 order by m.assistcode_chr", out p_dtbResult, lstValue.ToArray());
            if (lngRes > 0)
            {
                p_dtbResult.Columns.Add("lackamount", typeof(double));
                p_dtbResult.Columns.Add("askamount", typeof(double));
                foreach (DataRow dr in p_dtbResult.Rows)
                {
                    double dblLack = Convert.ToDouble(dr["sendamount"]) - Convert.ToDouble(dr["realgross"]);
                    double dblPack = dr["packqty_dec"] == DBNull.Value || Convert.ToDouble(dr["packqty_dec"]) <= 0 ? 1 : Convert.ToDouble(dr["packqty_dec"]);
                    dr["lackamount"] = dblLack;
                    dr["askamount"] = p_blnTotal ? Math.Ceiling(dblLack / dblPack) : Math.Floor(dblLack / dblPack);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 生成请领单用的库存批次(seriesid_int 在 lstSeriesid 中): 药品、规格、单位、包装量、批号、有效期、库存与零售价;
        /// p_blnIsHjalriria(住院药房)时以住院单位, 否则以门诊单位
        /// </summary>
        [AutoComplete]
        public long m_lngGetAskDataForGenerate(List<string> lstSeriesid, bool p_blnIsHjalriria, out DataTable dtGenerate, string p_strHjalririaID)
        {
            if (lstSeriesid == null || lstSeriesid.Count == 0)
            {
                dtGenerate = new DataTable();
                return 1;
            }
            string strUnit = p_blnIsHjalriria ? "ip" : "op";
            List<object> lstValue = new List<object> { p_strHjalririaID };
            foreach (string strSeries in lstSeriesid) lstValue.Add(Convert.ToDecimal(strSeries));
            return clsParameterSqlTool.s_lngQuery(@"select d.seriesid_int, d.drugstoreid_chr, d.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.packqty_dec,
       d.lotno_vchr, d.validperiod_dat, d." + strUnit + "unit_chr as unit_chr, nvl(d." + strUnit + "realgross_int, 0) as realgross, d." + strUnit + @"retailprice_int as retailprice
  from t_ds_storage_detail d
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where d.hjalririaid_chr = ? and d.seriesid_int in (" + string.Join(", ", lstSeriesid.ConvertAll(x => "?")) + @")
 order by m.assistcode_chr", out dtGenerate, lstValue.ToArray());
        }
    }
}
