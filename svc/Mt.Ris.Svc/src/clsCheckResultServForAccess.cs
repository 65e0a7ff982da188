using System;
using System.Collections.Generic;
using System.Data;
using System.EnterpriseServices;
using System.Globalization;
using System.Net;
using System.Xml;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;
using jalmeDor.Ris.ValueObject;

namespace jalmeDor.Mt.Ris.Svc
{
    /// <summary>
    /// 病理报告(279 frmCheckResult 的病理列表): 病理系统(外部系统, 不重建)按病人导出的 XML, 放在系统配置
    /// t_sys_config PATHOLOGY.XMLURL 给出的地址(目录或网址, 指向本机)下, 文件名为 诊疗卡号.xml:
    /// &lt;Reports&gt;&lt;Report CheckNo="" ApplyNo="" CheckName="" CheckDate="yyyy-MM-dd HH:mm:ss"&gt;&lt;Item name="标题"&gt;内容&lt;/Item&gt;...&lt;/Report&gt;&lt;/Reports&gt;
    /// 每个 Report 为一份报告, 其 Item 元素即报告内容。地址下没有导出时记日志并返回 -1
    /// </summary>
    [Transaction(TransactionOption.Supported)]
    [ObjectPooling(true)]
    public class clsCheckResultServForAccess : jalmeDor.Base.MiddleTier.clsMiddleTierBase
    {
        [AutoComplete]
        public long m_lngGetCheckContentFromAccessXML(string p_strRegisterID, out clsEMR_CheckInterfaceVO[] p_objPathologyContentArr)
        {
            p_objPathologyContentArr = new clsEMR_CheckInterfaceVO[0];
            DataTable dtbConfig;
            long lngRes = clsParameterSqlTool.s_lngQuery("select value_vchr from t_sys_config where type_vchr = 'PATHOLOGY' and code_vchr = 'XMLURL' and status_int = 1",
                out dtbConfig);
            if (lngRes <= 0 || dtbConfig.Rows.Count == 0 || string.IsNullOrEmpty(p_strRegisterID))
            {
                return -1;
            }
            string strAddress = dtbConfig.Rows[0][0].ToString().Trim();
            try
            {
                XmlDocument objDoc = new XmlDocument();
                using (WebClient objClient = new WebClient())
                {
                    objClient.Encoding = System.Text.Encoding.UTF8;
                    objDoc.LoadXml(objClient.DownloadString(new Uri(new Uri(strAddress.TrimEnd('/', '\\') + "/"), Uri.EscapeDataString(p_strRegisterID.Trim()) + ".xml")));
                }
                List<clsEMR_CheckInterfaceVO> lstReport = new List<clsEMR_CheckInterfaceVO>();
                foreach (XmlElement objReport in objDoc.SelectNodes("/Reports/Report"))
                {
                    DateTime dtmCheck;
                    DateTime.TryParse(objReport.GetAttribute("CheckDate"), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtmCheck);
                    lstReport.Add(new clsEMR_CheckInterfaceVO
                    {
                        m_strRegisterID = p_strRegisterID,
                        m_strCheckNo = objReport.GetAttribute("CheckNo"),
                        m_strApplyNo = objReport.GetAttribute("ApplyNo"),
                        m_strCheckName = objReport.GetAttribute("CheckName"),
                        m_dtmCheckDate = dtmCheck,
                        m_strCheckContent = objReport.InnerXml
                    });
                }
                p_objPathologyContentArr = lstReport.ToArray();
                return 1;
            }
            catch (Exception objEx)
            {
                new clsLogText().LogError("病理报告导出(" + strAddress + ")读取失败: " + objEx.Message);
                return -1;
            }
        }
    }
}
