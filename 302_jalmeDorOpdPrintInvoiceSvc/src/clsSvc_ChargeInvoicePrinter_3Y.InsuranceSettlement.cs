using System;
using System.Data;
using System.EnterpriseServices;
using System.IO;
using System.Net;
using jalmeDor.Base.HRPService;
using jalmeDor.Pub.Utility;

namespace jalmeDor.Opd.Print.Invoice.Svc
{
    // 集约医疗医保 (301 clsChargeInvoicePrinter_DALBERIA / clsRegisterInvoicePrint_DALBERIA) 的结算与应急记账记录。
    // 这些记录在医保系统那里 (本程序经 Ins.JYYLYB.Gui.dll 向它结算，那个接口不在任何部分中)：地址取自 t_sys_config 的 JYYLYB / URL 项 (本机)，
    // 请求以 GET 发到 地址/charge?invoiceno=..&type=.. 或 地址/register?registerid=..，带 hjalririaid；
    // 返回 DataSet XML，表 settle 为结算记录、表 emergency 为应急记账记录 (列为打印所读的列)。
    // 没有配置、连不上或返回错误时记日志并返回 -1，两张表为空，打印便走普通发票格式。
    public partial class clsSvc_ChargeInvoicePrinter_3Y
    {
        private static readonly string[] s_arrSettleCols = { "jslsh", "register", "ybdictname_chr", "setlday", "yblx", "cardinfo", "feepay", "zfyf", "cdyf", "feetotal" };
        private static readonly string[] s_arrEmergencyCols = { "register", "oprdate", "cardinfo", "tczj", "zfa", "zfd" };

        private static DataTable s_dtbNew(string p_strName, string[] p_arrCols)
        {
            DataTable dtb = new DataTable(p_strName);
            foreach (string strCol in p_arrCols)
                dtb.Columns.Add(strCol);
            return dtb;
        }

        private static long s_lngCallJYYLYB(string p_strInterface, string p_strQuery, string p_strHjalririaID, out DataTable p_dtbResult, out DataTable p_dtYJJZ)
        {
            p_dtbResult = s_dtbNew("settle", s_arrSettleCols);
            p_dtYJJZ = s_dtbNew("emergency", s_arrEmergencyCols);
            DataTable dtbConfig;
            long lngRes = clsParameterSqlTool.s_lngQuery(@"select value_vchr from t_sys_config
 where type_vchr = 'JYYLYB' and code_vchr = 'URL' and hjalririaid_chr = ? and nvl(status_int, 1) = 1", out dtbConfig, p_strHjalririaID);
            if (lngRes <= 0 || dtbConfig.Rows.Count == 0 || dtbConfig.Rows[0]["value_vchr"].ToString().Trim().Length == 0)
            {
                new clsLogText().LogError("集约医疗医保: 未配置地址(t_sys_config JYYLYB URL)");
                return -1;
            }
            string strUrl = dtbConfig.Rows[0]["value_vchr"].ToString().Trim().TrimEnd('/') + "/" + p_strInterface + "?" + p_strQuery + "&hjalririaid=" + Uri.EscapeDataString(p_strHjalririaID ?? "");
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(strUrl);
                request.Timeout = 10000;
                DataSet ds = new DataSet();
                ds.Tables.Add(p_dtbResult);
                ds.Tables.Add(p_dtYJJZ);
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream stream = response.GetResponseStream())
                {
                    ds.ReadXml(stream, XmlReadMode.IgnoreSchema);
                }
                ds.Tables.Clear();
                return 1;
            }
            catch (Exception ex)
            {
                new clsLogText().LogError("集约医疗医保(" + strUrl + ")调用失败: " + ex.Message);
                p_dtbResult = s_dtbNew("settle", s_arrSettleCols);
                p_dtYJJZ = s_dtbNew("emergency", s_arrEmergencyCols);
                return -1;
            }
        }

        /// <summary>
        /// 集约医疗医保发票查询 (type 1: p_strInvoiceno 为收费号，0: 发票号)：向医保系统查这张票的结算与应急记账记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetJYYLYBCharge(string p_strInvoiceno, string p_strHjalririaID, int type, out DataTable p_dtbResult, out DataTable p_dtYJJZ)
        {
            return s_lngCallJYYLYB("charge", "invoiceno=" + Uri.EscapeDataString(p_strInvoiceno ?? "") + "&type=" + type, p_strHjalririaID, out p_dtbResult, out p_dtYJJZ);
        }

        /// <summary>
        /// 集约医疗挂号医保发票查询：向医保系统查这次挂号的结算与应急记账记录
        /// </summary>
        [AutoComplete]
        public long m_lngGetJYYLYBRegister(string p_strRegisterID, string p_strHjalririaID, out DataTable p_dtbResult, out DataTable p_dtYJJZ)
        {
            return s_lngCallJYYLYB("register", "registerid=" + Uri.EscapeDataString(p_strRegisterID ?? ""), p_strHjalririaID, out p_dtbResult, out p_dtYJJZ);
        }
    }
}
