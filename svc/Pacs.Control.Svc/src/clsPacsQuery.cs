using System.Data;
using System.EnterpriseServices;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;

namespace jalmeDor.Pacs.Control.Svc
{
    /// <summary>
    /// 病人已审核的影像报告(315 ctlPacsReportList 按列序读: 0 姓名, 3 影像号, 6 检查部位, 7 图像所见, 8 诊断意见, 9 检查日期, 10 报告医师,
    /// 11 审核医师, 12 技师, 13 检查类别, 15 报告号)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPacsQuery : clsMiddleTierBase
    {
        /// <summary>
        /// p_intType: 1 按病人ID, 2 按住院号, 3 按门诊号(诊疗卡号), 4 按报告号, 其余按病人ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetReport(string p_strParam, int p_intType, out DataTable p_dtValue, string p_strHjalririaID)
        {
            string strCondition = p_intType == 2 ? "ip.inhjalririano = ?" : p_intType == 3 ? "b.patient_no_chr = ?" : p_intType == 4 ? "ip.reportid = ?" : "ip.patientid = ?";
            return clsParameterSqlTool.s_lngQuery(@"select ip.patientname, ip.patientid, ip.patientsex, ip.order_no_chr, ip.patientage, ip.requestofficename, ip.examinename,
       ip.examinedesc, ip.examineprompt, ip.examinedate, ip.reportdoctorname, ip.aduitdoctorname, ip.oprdoctorname_chr, c.category_name_vchr, ip.clinicexamine,
       ip.reportid
  from imagereport ip
  left join t_opr_pacs_booking_order b on b.order_id_chr = ip.order_id_chr and b.hjalririaid_chr = ip.hjalririaid_chr
  left join t_bse_pacs_check_category c on c.category_id_chr = b.category_id_chr and c.hjalririaid_chr = b.hjalririaid_chr
 where " + strCondition + @" and ip.hjalririaid_chr = ? and ip.status = 2
 order by ip.examinedate desc", out p_dtValue, p_strParam, p_strHjalririaID);
        }
    }
}
