// 结算信息转 HTML (frmYBChargeDetail 的浏览框): 版式即 181 的 DataTableDisplayHelper (本项目一并编译其源文件),
// 此处只加带标题的明细页.
using System.Collections.Specialized;
using System.Data;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    internal static class DataTableDisplayHelper
    {
        public static string ConvertToHtmlforOneMasterDetail(NameValueCollection dicSource, int columnCount, DataSet dsTable = null)
        {
            return jalmeDor.Ins.ZENVIVAN.Gui.DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(dicSource, columnCount, dsTable);
        }

        /// <summary>
        /// 标题 + 键值表 (每行 columnCount 对) + 可选的备注行与明细表.
        /// </summary>
        public static string ConvertToHtmlforDetail(string p_strTitle, NameValueCollection dicSource, string p_strRemark, DataSet dsTable, int columnCount)
        {
            string strHtml = ConvertToHtmlforOneMasterDetail(dicSource, columnCount, dsTable);
            string strTitle = "<h3 style=\"text-align:center\">" + System.Net.WebUtility.HtmlEncode(p_strTitle ?? string.Empty) + "</h3>";
            if (!string.IsNullOrEmpty(p_strRemark))
            {
                strTitle += "<p>" + System.Net.WebUtility.HtmlEncode(p_strRemark) + "</p>";
            }
            int intBody = strHtml.IndexOf("<body", System.StringComparison.OrdinalIgnoreCase);
            if (intBody >= 0)
            {
                int intBodyEnd = strHtml.IndexOf('>', intBody);
                return strHtml.Insert(intBodyEnd + 1, strTitle);
            }
            return strTitle + strHtml;
        }
    }
}
