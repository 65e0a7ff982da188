using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.EnterpriseServices;
using System.IO;
using jalmeDor.Base.HRPService;
using jalmeDor.Base.MiddleTier;
using jalmeDor.Pe.ValueObject;

namespace jalmeDor.Pe.Opr.Svc
{
    /// <summary>
    /// 微信体检报告(355 PEReportController 经 363 clsCtl_PEReport): 按手机号找体检人的体检记录, 体检号的项目结果(按组合, 带小结)、
    /// 影像/超声报告、疾病与建议, 体检号条码, 报告图片
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsWxPeReportSvc : clsMiddleTierBase
    {
        /// <summary>
        /// 手机号(病人的联系电话)的体检记录: regno_chr, lastname_vchr, age, sex_chr, phone_number_chr(医院电话), regdate_dat, entname_vchr, 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientReprotRecordByPhone(string p_strPhoneNumber, string p_strHjalririaId, out DataTable p_lisRegno)
        {
            return clsParameterSqlTool.s_lngQuery(@"select r.regno_chr, p.lastname_vchr, r.patage_vchr as age, p.sex_chr, h.phone_number_chr, r.regdate_dat, n.entname_vchr
  from t_pe_register r
  join t_bse_patient p on p.patientid_chr = r.patientid_chr and p.hjalririaid_chr = r.hjalririaid_chr
  left join t_bse_hjalririainfo h on h.hjalririaid_chr = r.hjalririaid_chr
  left join t_pe_enterprise n on n.entcode_chr = r.entcode_chr and n.hjalririaid_chr = r.hjalririaid_chr
 where p.homephone_vchr = ? and r.hjalririaid_chr = ? and r.regstatus_int <> -1
 order by r.regdate_dat desc", out p_lisRegno, p_strPhoneNumber, p_strHjalririaId);
        }

        /// <summary>
        /// 体检号的结果, 按报告页所读的字段: 项目结果(CheckDate 项目名, Result, RefRelult 参考范围, strPERecord 提示; 组合 GroupCode,
        /// Checker 组合名, ReceiveFlag 结果医生, AbnormalFlag 组合小结); 同一病人登记后的已提交超声报告(m_intdatetype 0)与已审核影像报告(1);
        /// 疾病与建议(deaname_vchr, deasuggestion_vchr); 病历表单(formxaml 等)此处无, 为空表
        /// </summary>
        [AutoComplete]
        public long m_lngGetResultByRegNo(string p_strRegNo, string p_strHjalririaId, out List<clsPEItemResult_VO> ItemVos, out DataTable p_lstApplyId, out DataTable dtDiseace,
            out DataTable p_dtCaseInfo)
        {
            ItemVos = new List<clsPEItemResult_VO>();
            p_lstApplyId = null;
            dtDiseace = null;
            p_dtCaseInfo = new DataTable();
            foreach (string strColumn in new[] { "formxaml", "deptname_vchr", "doctorname", "groupname_vchr" })
            {
                p_dtCaseInfo.Columns.Add(strColumn);
            }
            DataTable dtbResult;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select e.groupcode_chr, e.itemid_chr, i.itemname_vchr, e.result_vchr, e.reflower_vchr, e.refupper_vchr, e.hint_vchr,
       e.resultdate_dat, g.groupname_vchr, m.lastname_vchr as doctorname, s.itemrecord_chr
  from t_pe_record d
  join t_pe_record_entry e on e.recordid_int = d.recordid_int and e.hjalririaid_chr = d.hjalririaid_chr
  join t_pe_item i on i.itemid_chr = e.itemid_chr and i.hjalririaid_chr = e.hjalririaid_chr
  left join t_pe_itemgroup g on g.groupcode_chr = e.groupcode_chr and g.hjalririaid_chr = e.hjalririaid_chr
  left join t_bse_employee m on m.empid_chr = e.resultdoctid_chr
  left join t_pe_summary s on s.regno_chr = d.regno_chr and s.itemcode_vchr = e.groupcode_chr and s.hjalririaid_chr = d.hjalririaid_chr
 where d.regno_chr = ? and d.hjalririaid_chr = ? and nvl(e.result_vchr, ' ') <> ' '
 order by e.groupcode_chr, e.diporder_int, i.itemcode_vchr", out dtbResult, p_strRegNo, p_strHjalririaId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            foreach (DataRow dr in dtbResult.Rows)
            {
                string strLower = dr["reflower_vchr"].ToString().Trim(), strUpper = dr["refupper_vchr"].ToString().Trim();
                ItemVos.Add(new clsPEItemResult_VO
                {
                    m_strRegNo = p_strRegNo, GroupCode = dr["groupcode_chr"].ToString().Trim(), ItemID = dr["itemid_chr"].ToString().Trim(),
                    CheckDate = dr["itemname_vchr"].ToString().Trim(), Result = dr["result_vchr"].ToString().Trim(),
                    RefLower = strLower, RefUpper = strUpper, RefRelult = strLower == "" && strUpper == "" ? "" : strLower + "-" + strUpper,
                    Hint = dr["hint_vchr"].ToString().Trim(), strPERecord = dr["hint_vchr"].ToString().Trim(),
                    ResultDate = dr["resultdate_dat"].ToString(), Checker = dr["groupname_vchr"].ToString().Trim(),
                    ReceiveFlag = dr["doctorname"].ToString().Trim(), AbnormalFlag = dr["itemrecord_chr"].ToString().Trim()
                });
            }
            lngRes = s_lngGetImagingReports(p_strRegNo, p_strHjalririaId, out p_lstApplyId);
            if (lngRes <= 0)
            {
                return lngRes;
            }
            return new jalmeDor.Pe.Rpt.Svc.clsResultInput().m_lngGetDeaSuggestion(p_strRegNo, out dtDiseace, p_strHjalririaId);
        }

        /// <summary>
        /// 体检人登记后本人已提交的超声报告(m_intdatetype 0)与已审核的影像报告(1): reportid, m_strexaminedesc(所见), m_stroprdoctorname(医生),
        /// chargedetail_vchr(检查部位), strcheckcontent(提示/诊断)
        /// </summary>
        internal static long s_lngGetImagingReports(string p_strRegNo, string p_strHjalririaId, out DataTable p_dtbReports)
        {
            return clsParameterSqlTool.s_lngQuery(@"select 0 as m_intdatetype, u.reportid_chr as reportid, u.ultrasoundfindings_chr as m_strexaminedesc,
       u.reportdoctor_chr as m_stroprdoctorname, u.checkpart_chr as chargedetail_vchr, u.ultrasoundprompts_chr as strcheckcontent
  from t_pe_register r
  join t_ris_us_report u on u.patientid_chr = r.patientid_chr and u.hjalririaid_chr = r.hjalririaid_chr and u.status_int >= 1 and u.checkdate_dat >= trunc(r.regdate_dat)
 where r.regno_chr = ? and r.hjalririaid_chr = ?
union all
select 1, i.reportid, i.examinedesc, i.aduitdoctorname, k.category_name_vchr || ' ' || b.part_vchr, i.examineprompt
  from t_pe_register r
  join t_opr_pacs_booking_order b on b.patient_id_chr = r.patientid_chr and b.hjalririaid_chr = r.hjalririaid_chr and b.check_date_dat >= trunc(r.regdate_dat)
  join imagereport i on i.order_id_chr = b.order_id_chr and i.hjalririaid_chr = b.hjalririaid_chr and i.status = 2
  left join t_bse_pacs_check_category k on k.category_id_chr = b.category_id_chr and k.hjalririaid_chr = b.hjalririaid_chr
 where r.regno_chr = ? and r.hjalririaid_chr = ?", out p_dtbReports, p_strRegNo, p_strHjalririaId, p_strRegNo, p_strHjalririaId);
        }

        /// <summary>
        /// 体检号的总检病历: 病历编辑器以体检号(registerid_chr)写下的最近一份病历的表单号(caseid_chr), 没有时为空
        /// </summary>
        [AutoComplete]
        public long m_lngGetPatientCaseId(string p_strRegNo, string p_strHjalririaId, out string p_strCaseId)
        {
            p_strCaseId = string.Empty;
            DataTable dtbCase;
            long lngRes = clsParameterSqlTool.s_lngQuery("select caseid_chr from t_emr_case where registerid_chr = ? and hjalririaid_chr = ? and status_int = 1 order by createdate_dat desc, caseseqid_chr desc",
                out dtbCase, p_strRegNo, p_strHjalririaId);
            if (lngRes > 0 && dtbCase.Rows.Count > 0)
            {
                p_strCaseId = dtbCase.Rows[0]["caseid_chr"].ToString();
            }
            return lngRes;
        }

        /// <summary>
        /// 体检号的条码图(Pub.Barcode 画到文件后读入)
        /// </summary>
        [AutoComplete]
        public long m_lngGetPeNoBarcodeImage(string str_peNo, out Image barcodeImages)
        {
            string strFile = "";
            new jalmeDor.Pub.Barcode.clsBarcodeBmp().GetBarcode(str_peNo, 450, 40, ref strFile);
            barcodeImages = null;
            if (string.IsNullOrEmpty(strFile) || !File.Exists(strFile))
            {
                return -1;
            }
            using (Image objFile = Image.FromFile(strFile))
            {
                barcodeImages = new Bitmap(objFile);
            }
            return 1;
        }

        /// <summary>
        /// 报告的图片: 影像(YX)取影像报告的图片(imagereport_picture), 超声(BC)取报告的病理图像(ar_image)
        /// </summary>
        [AutoComplete]
        public long m_lngGetReportImage(string type, string reportid, string p_strHjalririaid, out List<Image> ImageCollection)
        {
            ImageCollection = new List<Image>();
            DataTable dtbImage;
            long lngRes = clsParameterSqlTool.s_lngQuery(type == "YX"
                ? "select picdata as img from imagereport_picture where reportid = ? and hjalririaid_chr = ? order by indexno"
                : "select imagecontent as img from ar_image where recordid = ? and hjalririaid_chr = ? order by imageid", out dtbImage, reportid, p_strHjalririaid);
            if (lngRes > 0)
            {
                foreach (DataRow dr in dtbImage.Rows)
                {
                    if (dr["img"] is byte[])
                    {
                        ImageCollection.Add(Image.FromStream(new MemoryStream((byte[])dr["img"])));
                    }
                }
            }
            return lngRes;
        }
    }
}
