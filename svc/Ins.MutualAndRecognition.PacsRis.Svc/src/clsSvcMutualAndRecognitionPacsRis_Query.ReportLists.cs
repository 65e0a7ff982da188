using System;
using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;

namespace jalmeDor.Ins.MutualAndRecognition.PacsRis.Svc
{
    /// <summary>
    /// 检查报告上传(互认)的查询: 区间内审核的 PACS 报告(检查单与影像报告)与超声(RIS)报告
    /// </summary>
    public partial class clsSvcMutualAndRecognitionPacsRis_Query
    {
        /// <summary>
        /// 检查日期在区间内、已出报告的 PACS 检查单
        /// </summary>
        [AutoComplete]
        public long m_lngGetPacsReports(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select topbo.order_id_chr, topbo.patient_id_chr, topbo.patient_name_vchr, topbo.sex_chr, topbo.age_chr, topbo.dept_name_vchr,
                                                           topbo.doctor_name_vchr, topbo.part_vchr, topbo.check_date_dat, ip.reportid, ip.examinename, ip.examinedesc, ip.examineprompt,
                                                           ip.reportdate, ip.reportdoctorname, ip.aduitdoctorname, ip.aduitdate, ip.status
                                                      from t_opr_pacs_booking_order topbo
                                                      join imagereport ip on ip.reportid = topbo.reportid and ip.hjalririaid_chr = topbo.hjalririaid_chr
                                                     where topbo.check_date_dat between ? and ? and topbo.hjalririaid_chr = ?
                                                     order by topbo.check_date_dat", out p_dtResult, p_dtmStartDate, p_dtmEndDate, p_strHjalririaID);
        }

        /// <summary>
        /// 检查日期在区间内的超声报告(t_ris_us_report)
        /// </summary>
        [AutoComplete]
        public long m_lngGetRisReports(DateTime p_dtmStartDate, DateTime p_dtmEndDate, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery(@"select reportid_chr, applyid_chr, patientid_chr, patientname_chr, gender_chr, age_chr, checkdate_dat, checkpart_chr,
                                                           applydepartment_chr, applydoctor_chr, ultrasoundfindings_chr, ultrasoundprompts_chr, reportdoctor_chr, reportdate_dat, status_int
                                                      from t_ris_us_report
                                                     where checkdate_dat between ? and ? and hjalririaid_chr = ?
                                                     order by checkdate_dat", out p_dtResult, p_dtmStartDate, p_dtmEndDate, p_strHjalririaID);
        }

        /// <summary>
        /// 一份超声报告
        /// </summary>
        [AutoComplete]
        public long m_lngGetARisReport(string p_strReportID, out DataTable p_dtResult, string p_strHjalririaID)
        {
            return clsParameterSqlTool.s_lngQuery("select * from t_ris_us_report where reportid_chr = ? and hjalririaid_chr = ?", out p_dtResult, p_strReportID, p_strHjalririaID);
        }
    }
}
