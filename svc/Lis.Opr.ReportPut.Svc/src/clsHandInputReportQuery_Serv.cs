using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Lis.Opr.ReportPut.Svc
{
    /// <summary>
    /// 手工录入报告的查询(253 frmHandInputReport): 检验结果 t_opr_lis_check_result, 申请项目顺序 t_opr_lis_app_check_item,
    /// 检验项目字典 t_bse_lis_check_item
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsHandInputReportQuery_Serv : clsMiddleTierBase
    {
        /// <summary>
        /// 取一张申请单的当前检验结果(status_int = 1); 申请单号为空时返回空表(界面用其列结构)。
        /// p_strOringinDate 与 p_blnRealResult 不参与查询
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckResultTable(string p_strAppID, string p_strOringinDate, bool p_blnRealResult, string p_strHjalririaID, out DataTable p_dtbResultList)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.application_id_chr, r.apply_unit_id_chr, r.check_item_id_chr, r.check_item_name_vchr,
       r.check_item_english_name_vchr, r.result_vchr, r.result2_vchr, r.raw_result_vchr, r.unit_vchr as item_unit_chr,
       r.refrange_vchr, r.min_val_dec, r.max_val_dec, r.abnormal_flag_chr, r.resulttype_chr, r.deviceid_chr,
       r.device_check_item_name_vchr, r.is_graph_result_num, r.graph_format_name_vchr, r.idx_int, r.test_methods_vchr,
       e.unit_print_seq_int, e.item_print_seq_int,
       d.check_category_id_chr, d.is_age_related_chr, d.is_sex_related_chr, d.is_sample_related_chr, d.is_time_related_chr,
       d.min_val_dec as def_min_val_dec, d.max_val_dec as def_max_val_dec, d.ref_value_range_vchr as def_refrange_vchr,
       d.alarm_up_val_vchr, d.alarm_low_val_vchr, d.is_calculated_chr, d.formula_vchr
  from t_opr_lis_check_result r
  left join t_opr_lis_app_check_item e on e.application_id_chr = r.application_id_chr
                                      and e.apply_unit_id_chr = r.apply_unit_id_chr
                                      and e.check_item_id_chr = r.check_item_id_chr
                                      and e.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_lis_check_item d on d.check_item_id_chr = r.check_item_id_chr and d.hjalririaid_chr = r.hjalririaid_chr
 where r.application_id_chr = ?
   and r.status_int = 1
   and r.hjalririaid_chr = ?", out p_dtbResultList, p_strAppID, p_strHjalririaID);
        }
    }
}
