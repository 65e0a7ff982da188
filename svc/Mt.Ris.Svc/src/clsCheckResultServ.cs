using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Security;
using System.Text;
using jalmeDor.Base.Global.Data;
using jalmeDor.Base.HRPService;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Svc
{
    /// <summary>
    /// 检查报告服务(279 frmCheckResult): 病人已审核的影像报告(imagereport), 内容为 Item/image 元素的 XML
    /// (各 Item 的 name 为标题: 检查部位、图像所见、诊断意见; image 为报告号与图片序号), 图片取 imagereport_picture
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCheckResultServ : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        /// <summary>
        /// 诊疗卡号 p_strRegisterID(检查预约的门诊号)或住院号 p_strInPatientID 的病人的已审核报告, 新的在前
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckContent(string p_strRegisterID, string p_strInPatientID, string p_strHjalririaID, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            return m_lngGetReports(p_strRegisterID, p_strInPatientID, p_strHjalririaID, out p_objCheckContentArr);
        }

        /// <summary>
        /// 同上, 不限医院
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckContent(string p_strRegisterID, string p_strInPatientID, enmHjalriria p_enmHjalriria, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            return m_lngGetReports(p_strRegisterID, p_strInPatientID, null, out p_objCheckContentArr);
        }

        /// <summary>
        /// 图片: p_strImgID 为 "报告号|序号"
        /// </summary>
        [AutoComplete]
        public long m_lngGetCheckImg(string p_strImgID, out byte[] p_bytImg)
        {
            p_bytImg = null;
            string[] strKey = (p_strImgID ?? string.Empty).Split('|');
            if (strKey.Length != 2)
            {
                return -1;
            }
            DataTable dtbImage;
            long lngRes = clsParameterSqlTool.s_lngQuery("select picdata from imagereport_picture where reportid = ? and indexno = ?", out dtbImage, strKey[0], Convert.ToDecimal(strKey[1]));
            if (lngRes > 0 && dtbImage.Rows.Count > 0)
            {
                p_bytImg = dtbImage.Rows[0]["picdata"] as byte[];
            }
            return lngRes;
        }

        private static long m_lngGetReports(string p_strRegisterID, string p_strInPatientID, string p_strHjalririaID, out clsEMR_CheckInterfaceVO[] p_objCheckContentArr)
        {
            p_objCheckContentArr = new clsEMR_CheckInterfaceVO[0];
            List<object> lstValue = new List<object> { p_strRegisterID, p_strInPatientID };
            string strHjalriria = string.Empty;
            if (p_strHjalririaID != null)
            {
                strHjalriria = " and ip.hjalririaid_chr = ?";
                lstValue.Add(p_strHjalririaID);
            }
            DataTable dtbReport;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select ip.reportid, ip.examinename, ip.examinedate, ip.order_no_chr, ip.examinedesc, ip.examineprompt
  from imagereport ip
  left join t_opr_pacs_booking_order b on b.order_id_chr = ip.order_id_chr and b.hjalririaid_chr = ip.hjalririaid_chr
 where (b.patient_no_chr = ? or ip.inhjalririano = ?) and ip.status = 2" + strHjalriria + @"
 order by ip.examinedate desc", out dtbReport, lstValue.ToArray());
            if (lngRes <= 0)
            {
                return lngRes;
            }
            DataTable dtbImage;
            lngRes = clsParameterSqlTool.s_lngQuery(@"select p.reportid, p.indexno
  from imagereport_picture p
  join imagereport ip on ip.reportid = p.reportid and ip.hjalririaid_chr = p.hjalririaid_chr
  left join t_opr_pacs_booking_order b on b.order_id_chr = ip.order_id_chr and b.hjalririaid_chr = ip.hjalririaid_chr
 where (b.patient_no_chr = ? or ip.inhjalririano = ?) and ip.status = 2" + strHjalriria + @"
 order by p.reportid, p.indexno", out dtbImage, lstValue.ToArray());
            List<clsEMR_CheckInterfaceVO> lstReport = new List<clsEMR_CheckInterfaceVO>();
            foreach (DataRow dr in dtbReport.Rows)
            {
                StringBuilder sbContent = new StringBuilder();
                foreach (string[] strItem in new[] { new[] { "检查部位", "examinename" }, new[] { "图像所见", "examinedesc" }, new[] { "诊断意见", "examineprompt" } })
                {
                    sbContent.Append("<Item name=\"").Append(strItem[0]).Append("\">").Append(SecurityElement.Escape(dr[strItem[1]].ToString())).Append("</Item>");
                }
                foreach (DataRow drImage in dtbImage.Select("reportid = '" + dr["reportid"].ToString().Replace("'", "''") + "'"))
                {
                    sbContent.Append("<image>").Append(drImage["reportid"]).Append('|').Append(Convert.ToInt32(drImage["indexno"])).Append("</image>");
                }
                lstReport.Add(new clsEMR_CheckInterfaceVO
                {
                    m_strRegisterID = p_strRegisterID,
                    m_strCheckNo = dr["reportid"].ToString(),
                    m_strApplyNo = dr["order_no_chr"].ToString(),
                    m_strCheckName = dr["examinename"].ToString(),
                    m_dtmCheckDate = dr["examinedate"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["examinedate"]),
                    m_strCheckContent = sbContent.ToString()
                });
            }
            p_objCheckContentArr = lstReport.ToArray();
            return lngRes;
        }
    }
}
