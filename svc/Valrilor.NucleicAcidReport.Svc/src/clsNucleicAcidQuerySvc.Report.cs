using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Valrilor.NucleicAcidReport.Svc
{
    /// <summary>
    /// 核酸检测报告：本院审核的核酸检验报告与其上报状态，新冠医嘱字典、检验申请单元的检验项目
    /// </summary>
    public partial class clsNucleicAcidQuerySvc
    {
        /// <summary>
        /// 审核时间在 [开始, 结束]（yyyy-mm-dd hh24:mi:ss）之间的核酸检验报告，带标本的病人与上报状态（upload_int，没有上报为 0）
        /// </summary>
        [AutoComplete]
        public long m_lngGetNucleicAcidReportData(string p_datBegin, string p_datEnd, string p_strHjalririaID, out DataTable p_dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select a.application_id_chr, a.check_content_vchr, r.report_dat, r.confirm_dat, r.summary_vchr, s.barcode_vchr, s.patientid_chr,
                                                           s.patientcardid_chr, s.patient_name_vchr, s.sex_chr, s.age_chr, s.sampling_date_dat, nvl(u.upload_int, 0) as upload_int, u.upload_dat
                                                      from t_opr_lis_application a
                                                      join t_opr_lis_app_report r on r.application_id_chr = a.application_id_chr and r.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_opr_lis_app_sample_relation m on m.application_id_chr = a.application_id_chr and m.hjalririaid_chr = a.hjalririaid_chr
                                                      left join t_opr_lis_sample s on s.sample_id_chr = m.sample_id_chr and s.hjalririaid_chr = m.hjalririaid_chr
                                                      left join t_nucleicacid_reportupload u on u.application_id_chr = a.application_id_chr and u.hjalririaid_chr = a.hjalririaid_chr
                                                     where a.hjalririaid_chr = ? and a.check_content_vchr like '%核酸%'
                                                       and r.confirm_dat >= to_date(?, 'yyyy-mm-dd hh24:mi:ss') and r.confirm_dat <= to_date(?, 'yyyy-mm-dd hh24:mi:ss')
                                                     order by r.confirm_dat",
                out p_dtResult, p_strHjalririaID, p_datBegin, p_datEnd);
        }

        /// <summary>
        /// 医嘱字典的一项（新冠核酸检测的医嘱）及其检验申请单元
        /// </summary>
        [AutoComplete]
        public long QueryXinGuanOrderDicById(string orderId, string hjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select o.orderdicid_chr, o.name_chr, o.usercode_chr, o.itemid_chr, o.lisapplyunitid_chr, o.sampleid_vchr, o.execdept_chr, o.status_int
                                                      from t_bse_bih_orderdic o where o.orderdicid_chr = ? and o.hjalririaid_chr = ?",
                out dtResult, orderId, hjalririaID);
        }

        /// <summary>
        /// 检验申请单元的检验项目（按打印顺序）
        /// </summary>
        [AutoComplete]
        public long QueryLisCheckItemByUnitId(string unitId, string hjalririaID, out DataTable dtResult)
        {
            return clsParameterSqlTool.s_lngQuery(@"select b.check_item_id_chr, b.check_item_name_vchr from t_aid_lis_apply_unit_detail a, t_bse_lis_check_item b
                                                     where a.check_item_id_chr = b.check_item_id_chr and a.hjalririaid_chr = b.hjalririaid_chr
                                                       and a.apply_unit_id_chr = ? and a.hjalririaid_chr = ?
                                                     order by a.print_seq_int",
                out dtResult, unitId, hjalririaID);
        }
    }
}
