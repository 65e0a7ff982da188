// 194 的 UtilHelper: 公共部分即 188 (及其基类 205) 的 UtilHelper; 183 已有的 SplitDataTable 交给 183,
// 行转列与按列取表交给 188 的 clsCtl_MedicalRecordUpload, 此处只补 194 另用到的成员.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using Newtonsoft.Json;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    public class UtilHelper : jalmeDor.Ins.GZYBProjectApi.Gui.UtilHelper
    {
        /// <summary>
        /// 文本转金额/数量; 空或不是数字时为 0.
        /// </summary>
        public static decimal ToDecimal(object p_objValue)
        {
            return ConvertToDecimal(p_objValue);
        }

        public static decimal ConvertToDecimal(object p_objValue)
        {
            decimal decValue;
            return p_objValue != null && decimal.TryParse(p_objValue.ToString().Trim(), out decValue) ? decValue : 0m;
        }

        /// <summary>
        /// 日期时间文本按 p_strFormat 重排; 不是日期时间时原样返回.
        /// </summary>
        public static string ToFormatDatetime(string p_strValue, string p_strFormat)
        {
            DateTime dtm;
            return DateTime.TryParse(p_strValue, out dtm) ? dtm.ToString(p_strFormat, CultureInfo.InvariantCulture) : p_strValue;
        }

        /// <summary>
        /// 本地医保登记状态的名称: 1 入院登记, 2 出院登记, 3 医保结算 (住院管理按 Tag "1" 撤销入院登记, "2" 撤销出院)
        /// </summary>
        public static string GetRegStatus(string pstatus)
        {
            switch (pstatus)
            {
                case "1": return "入院登记";
                case "2": return "出院登记";
                case "3": return "医保结算";
                default: return string.Empty;
            }
        }

        public static DataTable[] SplitDataTable(DataTable originalTab, int rowsNum)
        {
            return jalmeDor.Ins.RENNERO.Gui.UtilHelper.SplitDataTable(originalTab, rowsNum);
        }

        /// <summary>
        /// 行转列: 按 groupby 列分组, needTrans 列的值作新列名, data 列的值作内容.
        /// </summary>
        public static DataTable transRowToCol(DataTable DataTableSource, string groupbyDataMeber, string needTransDataMenber, string data, string defaultvalue)
        {
            return new jalmeDor.Ins.GZYBProjectApi.Gui.clsCtl_MedicalRecordUpload().transRowToCol(DataTableSource, groupbyDataMeber, needTransDataMenber, data, defaultvalue);
        }

        /// <summary>
        /// 取 dtSource 中 columns 所列的列 (去重); 源表没有的列加为空列.
        /// </summary>
        public static DataTable GetDataTable(string[] columns, DataTable dtSource)
        {
            List<string> lstExist = new List<string>();
            foreach (string col in columns)
            {
                if (dtSource.Columns.Contains(col)) lstExist.Add(col);
            }
            DataTable dtResult = lstExist.Count > 0 ? dtSource.DefaultView.ToTable(true, lstExist.ToArray()) : new DataTable();
            foreach (string col in columns)
            {
                if (!dtResult.Columns.Contains(col)) dtResult.Columns.Add(col);
            }
            return dtResult;
        }
    }

    /// <summary>
    /// 194 各处按扩展方法调用的小工具.
    /// </summary>
    public static class clsSDJNYBExtensions
    {
        /// <summary>空串时取默认值.</summary>
        public static string EmptyStringDefault(this string p_strValue, string p_strDefault)
        {
            return string.IsNullOrEmpty(p_strValue) ? p_strDefault : p_strValue;
        }

        public static bool IsNullOrEmpty(this string p_strValue)
        {
            return string.IsNullOrEmpty(p_strValue);
        }

        /// <summary>表为 null 或没有行.</summary>
        public static bool IsNullOrEmpty(this DataTable p_dtValue)
        {
            return p_dtValue == null || p_dtValue.Rows.Count == 0;
        }

        public static decimal ToDecimal(this string p_strValue)
        {
            return UtilHelper.ToDecimal(p_strValue);
        }

        public static T DeserializeObject<T>(this string p_strJson)
        {
            return JsonConvert.DeserializeObject<T>(p_strJson);
        }

        /// <summary>列表转表: 每个公共属性一列 (文本), 每项一行.</summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> p_lstItems)
        {
            DataTable dt = new DataTable(typeof(T).Name);
            System.Reflection.PropertyInfo[] props = typeof(T).GetProperties();
            foreach (System.Reflection.PropertyInfo prop in props)
            {
                dt.Columns.Add(prop.Name);
            }
            if (p_lstItems != null)
            {
                foreach (T item in p_lstItems)
                {
                    DataRow dr = dt.NewRow();
                    foreach (System.Reflection.PropertyInfo prop in props)
                    {
                        object objValue = prop.GetValue(item, null);
                        dr[prop.Name] = objValue == null ? (object)System.DBNull.Value : objValue.ToString();
                    }
                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }

        /// <summary>按名称取医保字典项 (188 的 YBDictManage 按编码取); 没有时为空项.</summary>
        public static YBDictItemInfo getItemFromName(this YBDictManage p_objDict, string p_strType, string p_strName)
        {
            foreach (YBDictItemInfo info in p_objDict[p_strType])
            {
                if (info.Name == p_strName) return info;
            }
            return new YBDictItemInfo();
        }

        /// <summary>在界面线程上同步执行 (等待工作中回到界面).</summary>
        public static void SendSync(this SynchronizationContext p_objContext, SendOrPostCallback p_objCallback, object p_objState = null)
        {
            p_objContext.Send(p_objCallback, p_objState);
        }
    }

    /// <summary>
    /// 济南医保模块的公共设置: PDF 打印与省直医保的支付类型.
    /// </summary>
    public static class App
    {
        public static PDFPrinter Printer = new PDFPrinter();

        /// <summary>省直医保的支付类型 ID.</summary>
        public static string[] ShengFenvelioPayTypeArr = new string[] { "0408" };
    }
}
