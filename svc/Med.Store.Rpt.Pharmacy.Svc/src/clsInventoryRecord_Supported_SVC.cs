using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Med.Store.Rpt.Pharmacy.Svc
{
    /// <summary>
    /// 药房报表取药品(268 clsDcl_MeidicineMonthComparison_DS): 药品基本信息与药房库存, 即药库药房公用查询的同名方法
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsInventoryRecord_Supported_SVC : jalmeDor.Med.Store.StorageCheck.Svc.clsMS_Public_Supported_SVC
    {
    }

    /// <summary>
    /// 药房缺药报表
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsLackMedicineReportSVC : clsMiddleTierBase
    {
        /// <summary>
        /// 药房(药房ID)在用库存已不大于 0 的药品: medicineid_chr, assistcode_chr, medicinename_vchr, medspec_vchr, opunit_chr, productorid_chr, amount
        /// </summary>
        [AutoComplete]
        public long m_lngGetLackMedicineReport(string p_strmedstoreid, out DataTable p_dtbResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr, m.productorid_chr,
       sum(nvl(d.oprealgross_int, 0)) as amount
  from t_ds_storage_detail d
  join t_bse_medstore s on s.deptid_chr = d.drugstoreid_chr and s.hjalririaid_chr = d.hjalririaid_chr
  join t_bse_medicine m on m.medicineid_chr = d.medicineid_chr and m.hjalririaid_chr = d.hjalririaid_chr
 where s.medstoreid_chr = ? and d.hjalririaid_chr = ? and nvl(d.status, 1) = 1
 group by m.medicineid_chr, m.assistcode_chr, m.medicinename_vchr, m.medspec_vchr, m.opunit_chr, m.productorid_chr
having sum(nvl(d.oprealgross_int, 0)) <= 0
 order by m.assistcode_chr", out p_dtbResult, p_strmedstoreid, p_strHjalririaID);
        }
    }
}
