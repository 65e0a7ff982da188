using System.Data;
using System.EnterpriseServices;

namespace jalmeDor.Valrilor.WebInvoking.Svc
{
    /// <summary>
    /// 就诊人上传的外院检查报告图片(t_web_otherhjalririaimage)：外院、报告类型与日期、图片
    /// </summary>
    public partial class clsValrilorWebInvoking_Query
    {
        /// <summary>
        /// 就诊人在本院上传过报告的外院，带报告份数
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportImageHjalririaList(string patientid_chr, string hjalririaid_chr, out DataTable dtResult)
        {
            return m_lngQuery(@"select i.otherhjalririaid_chr as hjalririaid_chr, o.hjalriria_name_chr, count(distinct i.reportid_vchr) as reportcount
                                  from t_web_otherhjalririaimage i left join t_web_otherhjalriria o on o.hjalririaid_chr = i.otherhjalririaid_chr
                                 where i.patientid_chr = ? and i.hjalririaid_chr = ? and i.status_int = 1
                                 group by i.otherhjalririaid_chr, o.hjalriria_name_chr order by i.otherhjalririaid_chr",
                out dtResult, patientid_chr, hjalririaid_chr);
        }

        /// <summary>
        /// 就诊人某外院报告的类型与日期
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportImageReportTypeAndReportDate(string patientid, string hjalririaid_chr, string otherhjalririaid_chr, out DataTable dtResult)
        {
            return m_lngQuery(@"select distinct i.reporttype_int, i.reporttype_int as reporttype, to_char(i.reportdate_dat, 'yyyy-mm-dd') as reportdate_dat
                                  from t_web_otherhjalririaimage i
                                 where i.patientid_chr = ? and i.hjalririaid_chr = ? and i.otherhjalririaid_chr = ? and i.status_int = 1
                                 order by 3 desc, 1",
                out dtResult, patientid, hjalririaid_chr, otherhjalririaid_chr);
        }

        /// <summary>
        /// 某类型、某日期的报告图片
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportImage(string patientid, string hjalririaid_chr, string otherhjalririaid_chr, string reporttype_int, string reportDate, out DataTable dtResult)
        {
            return m_lngQuery(@"select i.reportid_vchr, i.reporttype_int, i.reportdate_dat, i.fileserverrelativepath_vchr, i.filename_vchr
                                  from t_web_otherhjalririaimage i
                                 where i.patientid_chr = ? and i.hjalririaid_chr = ? and i.otherhjalririaid_chr = ? and i.reporttype_int = ?
                                   and trunc(i.reportdate_dat) = to_date(?, 'yyyy-mm-dd') and i.status_int = 1
                                 order by i.reportid_vchr",
                out dtResult, patientid, hjalririaid_chr, otherhjalririaid_chr, reporttype_int, reportDate);
        }

        /// <summary>
        /// 按名称找已登记的外院
        /// </summary>
        [AutoComplete]
        public long m_lngGetHjalririaIDByName(string p_hjalririaName, out DataTable dtResult)
        {
            return m_lngQuery("select o.hjalririaid_chr, o.hjalriria_name_chr from t_web_otherhjalriria o where o.hjalriria_name_chr = ?", out dtResult, p_hjalririaName);
        }
    }
}
