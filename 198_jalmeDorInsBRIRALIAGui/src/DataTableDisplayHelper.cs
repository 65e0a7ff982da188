using System.Collections.Specialized;
using System.Data;

namespace jalmeDor.Ins.BRIRALIA.Gui
{
    /// <summary>
    /// DataTable转Html工具: 181 (Ins.ZENVIVAN.Gui) 的同名类, 其源文件链接编入本程序集, 这里转调
    /// </summary>
    internal static class DataTableDisplayHelper
    {
        public static string ConvertToHtmlforOneMasterDetail(NameValueCollection dicSource, int columnCount, DataSet dsTable)
        {
            return jalmeDor.Ins.ZENVIVAN.Gui.DataTableDisplayHelper.ConvertToHtmlforOneMasterDetail(dicSource, columnCount, dsTable);
        }
    }
}
