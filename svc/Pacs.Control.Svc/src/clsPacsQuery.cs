using System.Collections.Generic;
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
        private const string c_strReport = @"select ip.patientname, ip.patientid, ip.patientsex, ip.order_no_chr, ip.patientage, ip.requestofficename, ip.examinename,
       ip.examinedesc, ip.examineprompt, ip.examinedate, ip.reportdoctorname, ip.aduitdoctorname, ip.oprdoctorname_chr, c.category_name_vchr, ip.clinicexamine,
       ip.reportid
  from imagereport ip
  left join t_opr_pacs_booking_order b on b.order_id_chr = ip.order_id_chr and b.hjalririaid_chr = ip.hjalririaid_chr
  left join t_bse_pacs_check_category c on c.category_id_chr = b.category_id_chr and c.hjalririaid_chr = b.hjalririaid_chr";

        /// <summary>
        /// p_intType: 1 按病人ID, 2 按住院号, 3 按门诊号(诊疗卡号), 4 按报告号, 其余按病人ID
        /// </summary>
        [AutoComplete]
        public long m_lngGetReport(string p_strParam, int p_intType, out DataTable p_dtValue, string p_strHjalririaID)
        {
            string strCondition = p_intType == 2 ? "ip.inhjalririano = ?" : p_intType == 3 ? "b.patient_no_chr = ?" : p_intType == 4 ? "ip.reportid = ?" : "ip.patientid = ?";
            return clsParameterSqlTool.s_lngQuery(c_strReport + @" where " + strCondition + @" and ip.hjalririaid_chr = ? and ip.status = 2
 order by ip.examinedate desc", out p_dtValue, p_strParam, p_strHjalririaID);
        }

        /// <summary>
        /// 图片(picdata, byte[])按序
        /// </summary>
        internal static long s_lngImages(string p_strSql, out List<object> p_lstImage, params object[] p_objValues)
        {
            p_lstImage = new List<object>();
            DataTable dtbImage;
            long lngRes = clsParameterSqlTool.s_lngQuery(p_strSql, out dtbImage, p_objValues);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbImage.Rows)
                {
                    p_lstImage.Add(dr["picdata"] as byte[]);
                }
            }
            return lngRes;
        }

        /// <summary>
        /// 住院登记(p_strRegisterID, t_opr_bih_register)的病人已审核的影像报告, 列同 m_lngGetReport
        /// </summary>
        [AutoComplete]
        public long m_mthCheckList(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dt)
        {
            return clsParameterSqlTool.s_lngQuery(c_strReport + @" where nvl(ip.patientid, b.patient_id_chr) in (select g.patientid_chr from t_opr_bih_register g where g.registerid_chr = ?)
   and ip.hjalririaid_chr = ? and ip.status = 2
 order by ip.examinedate desc", out p_dt, p_strRegisterID, p_strHjalririaID);
        }

        /// <summary>
        /// 影像号(order_no_chr)的已审核报告的图片(byte[], 按序)
        /// </summary>
        [AutoComplete]
        public long m_lngNewGetaReportImage(string p_strReportID, out List<object> p_lstImage, string p_strHjalririaID)
        {
            return s_lngImages(@"select p.picdata from imagereport ip
  join imagereport_picture p on p.reportid = ip.reportid and p.hjalririaid_chr = ip.hjalririaid_chr
 where ip.order_no_chr = ? and ip.hjalririaid_chr = ? and ip.status = 2
 order by p.indexno", out p_lstImage, p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 报告号的图片(byte[], 按序)
        /// </summary>
        [AutoComplete]
        public long m_lngGetaReportImage(string p_strReportID, string p_strHjalririaID, out List<object> p_lstImage)
        {
            return s_lngImages("select picdata from imagereport_picture where reportid = ? and hjalririaid_chr = ? order by indexno", out p_lstImage, p_strReportID, p_strHjalririaID);
        }

        /// <summary>
        /// 住院登记的病人最近一次已审核的影像报告(0 检查日期, 1 图像所见, 2 诊断意见, 3 检查部位, 4 检查类别, 5 报告号)及其图片
        /// </summary>
        [AutoComplete]
        public long m_mthGetResult(string p_strRegisterID, out DataTable p_dtResult, out List<object> p_lstImage, string p_strHjalririaID)
        {
            p_lstImage = new List<object>();
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ip.examinedate, ip.examinedesc, ip.examineprompt, ip.examinename, c.category_name_vchr, ip.reportid
  from imagereport ip
  left join t_opr_pacs_booking_order b on b.order_id_chr = ip.order_id_chr and b.hjalririaid_chr = ip.hjalririaid_chr
  left join t_bse_pacs_check_category c on c.category_id_chr = b.category_id_chr and c.hjalririaid_chr = b.hjalririaid_chr
 where nvl(ip.patientid, b.patient_id_chr) in (select g.patientid_chr from t_opr_bih_register g where g.registerid_chr = ?)
   and ip.hjalririaid_chr = ? and ip.status = 2
 order by ip.examinedate desc", out p_dtResult, p_strRegisterID, p_strHjalririaID);
            if (lngRes > 0 && p_dtResult.Rows.Count > 0)
            {
                lngRes = m_lngGetaReportImage(p_dtResult.Rows[0]["reportid"].ToString(), p_strHjalririaID, out p_lstImage);
            }
            return lngRes;
        }
    }

    /// <summary>
    /// 同一查询的另一种调用形式(系统设置 3032 为 0 时 315 用它): 医院参数在后, 报告图片不带医院(取全部医院的)
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsPacsQuery_talrara : clsPacsQuery
    {
        [AutoComplete]
        public long m_mthCheckList(string p_strRegisterID, out DataTable p_dt, string p_strHjalririaID)
        {
            return m_mthCheckList(p_strRegisterID, p_strHjalririaID, out p_dt);
        }

        [AutoComplete]
        public long m_lngNewGetaReportImage(string p_strReportID, out List<object> p_lstImage)
        {
            return s_lngImages(@"select p.picdata from imagereport ip
  join imagereport_picture p on p.reportid = ip.reportid and p.hjalririaid_chr = ip.hjalririaid_chr
 where ip.order_no_chr = ? and ip.status = 2
 order by p.indexno", out p_lstImage, p_strReportID);
        }
    }
}
