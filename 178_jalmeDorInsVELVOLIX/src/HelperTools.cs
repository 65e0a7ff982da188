using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace jalmeDor.Ins.VELVOLIX
{
    /// <summary>
    /// 东莞医保辅助函数：数值/日期转换、代码转文字、结算信息 HTML、发票模板填充
    /// </summary>
    public static class HelperTools
    {
        /// <summary>
        /// 文本转金额，空或非数值为 0
        /// </summary>
        public static decimal toNDecimal(string p_strValue)
        {
            decimal decValue;
            if (p_strValue != null && decimal.TryParse(p_strValue.Trim(), out decValue))
            {
                return decValue;
            }
            return 0m;
        }

        /// <summary>
        /// 医保返回的日期文本（yyyyMMdd / yyyyMMddHHmmss 或可解析的日期）按 p_strFormat 输出；不能解析时原样返回
        /// </summary>
        public static string toNDate(string p_strValue, string p_strFormat)
        {
            if (string.IsNullOrEmpty(p_strValue))
            {
                return string.Empty;
            }
            DateTime dtm;
            string str = p_strValue.Trim();
            if (DateTime.TryParseExact(str, new string[] { "yyyyMMddHHmmss", "yyyyMMdd", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtm)
                || DateTime.TryParse(str, out dtm))
            {
                return dtm.ToString(p_strFormat);
            }
            return p_strValue;
        }

        private static readonly Dictionary<string, Dictionary<string, string>> s_dicCode = new Dictionary<string, Dictionary<string, string>>();

        static HelperTools()
        {
            s_mthAdd("XB", "1", "男", "2", "女", "9", "未说明");
            s_mthAdd("CBZT", "1", "参保缴费", "2", "暂停缴费", "3", "终止参保");
            s_mthAdd("XSBZ", "0", "不享受", "1", "享受");
            s_mthAdd("SFBZ", "0", "否", "1", "是");
        }

        private static void s_mthAdd(string p_strTable, params string[] p_strPairs)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();
            for (int i = 0; i + 1 < p_strPairs.Length; i += 2)
            {
                dic[p_strPairs[i]] = p_strPairs[i + 1];
            }
            s_dicCode[p_strTable] = dic;
        }

        /// <summary>
        /// 代码转文字：p_strTable 为代码表名；表中没有的代码原样返回
        /// </summary>
        public static string toConvertDic(string p_strCode, string p_strTable)
        {
            Dictionary<string, string> dic;
            string strText;
            if (p_strCode != null && p_strTable != null && s_dicCode.TryGetValue(p_strTable, out dic) && dic.TryGetValue(p_strCode.Trim(), out strText))
            {
                return strText;
            }
            return p_strCode;
        }

        /// <summary>
        /// 结算信息 HTML：p_dicHead 为汇总项，p_dicDetail（可空）为明细项，各一个两列表格
        /// </summary>
        public static string Html(Dictionary<string, string> p_dicHead, Dictionary<string, string> p_dicDetail)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"/></head><body style=\"font-size:12px\">");
            foreach (Dictionary<string, string> dic in new Dictionary<string, string>[] { p_dicHead, p_dicDetail })
            {
                if (dic == null || dic.Count == 0)
                {
                    continue;
                }
                sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\" style=\"border-collapse:collapse;margin-bottom:6px\">");
                foreach (KeyValuePair<string, string> kv in dic)
                {
                    sb.Append("<tr><td>").Append(System.Net.WebUtility.HtmlEncode(kv.Key)).Append("</td><td align=\"right\">")
                      .Append(System.Net.WebUtility.HtmlEncode(kv.Value ?? string.Empty)).Append("</td></tr>");
                }
                sb.Append("</table>");
            }
            sb.Append("</body></html>");
            return sb.ToString();
        }

        /// <summary>
        /// 发票信息模板填充：模板中的 {键} 换成 p_dicMap 的值（键两端空格不计）
        /// </summary>
        public static string toInvoiceInfoConvert(string p_strTemplate, Dictionary<string, string> p_dicMap)
        {
            if (string.IsNullOrEmpty(p_strTemplate) || p_dicMap == null)
            {
                return p_strTemplate ?? string.Empty;
            }
            StringBuilder sb = new StringBuilder(p_strTemplate);
            foreach (KeyValuePair<string, string> kv in p_dicMap)
            {
                sb.Replace("{" + kv.Key.Trim() + "}", kv.Value ?? string.Empty);
            }
            return sb.ToString();
        }

        /// <summary>
        /// 金额转人民币大写
        /// </summary>
        public static string ConvertToRmb(string p_strMoney)
        {
            return jalmeDor.Pub.Utility.clsCommon.CurrencyToString(toNDecimal(p_strMoney));
        }

        /// <summary>
        /// 费用明细行着色：已上传（第 23 列“已上传”）灰色，数量为负（退费）红色
        /// </summary>
        public static void m_mthSetRowColor(DataGridView p_dgvItem)
        {
            foreach (DataGridViewRow row in p_dgvItem.Rows)
            {
                if (row.Cells.Count > 22 && Convert.ToString(row.Cells[22].Value) == "已上传")
                {
                    row.DefaultCellStyle.ForeColor = Color.Gray;
                }
                if (row.Cells.Count > 9 && toNDecimal(Convert.ToString(row.Cells[9].Value)) < 0)
                {
                    row.DefaultCellStyle.ForeColor = Color.Red;
                }
            }
        }
    }

    /// <summary>
    /// 预结算信息弹出框：显示 HelperTools.Html 生成的结算明细
    /// </summary>
    public class PreChargeInfo : UserControl
    {
        private WebBrowser m_webInfo = new WebBrowser();

        public PreChargeInfo(string p_strHtml)
        {
            this.Size = new Size(360, 300);
            m_webInfo.Dock = DockStyle.Fill;
            m_webInfo.ScriptErrorsSuppressed = true;
            m_webInfo.DocumentText = p_strHtml ?? string.Empty;
            this.Controls.Add(m_webInfo);
        }
    }
}
