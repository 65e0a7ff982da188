/*
 * Renders a JSON object as HTML tables for display. Each top-level property goes through the
 * recursive private ToHtml, which appends rows to one shared StringBuilder. Nested objects become
 * a heading row followed by their own properties, flattened into the same two-column table. Arrays
 * of objects become an embedded table with one numbered row per element, and anything else becomes
 * a name/value row. ToHtml places the result into a settings template, while ToHtml360_Table
 * returns the bare table fragment; names and values are HTML-encoded before insertion.
 */
using jalmeDor.Ins.SDJNYB.Gui.Properties;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Net;
using System.Text;

namespace jalmeDor.Ins.SDJNYB.Gui
{
    class JsonToHtml
    {
        /// <summary>
        /// JSON 转 Html
        /// </summary>
        /// <param name="jsonStr"></param>
        /// <returns></returns>
        public static string ToHtml(string jsonStr)
        {
            // Invalid JSON or a root that is not an object makes JObject.Parse throw, and that
            // exception is not caught here.
            var html = Settings.Default.html_template;
            JObject obj = JObject.Parse(jsonStr);
            var textSbr = new StringBuilder();//文本框明细
            var tableSbr = new StringBuilder();//表格明细

            tableSbr.Append("<table>");
            tableSbr.Append("<thead><tr><th style='width:120px'>代码</th><th style='width:120px'>参数值</th></tr></thead>");
            tableSbr.Append("<tbody>");

            foreach (var jp in obj.Properties())
            {
                ToHtml(tableSbr, jp);
            }
            tableSbr.Append("</tbody>");
            tableSbr.Append("</table>");


            // The finished table replaces every #{table} placeholder in the template; a template
            // without the placeholder is returned unchanged.
            html = html.Replace("#{table}", tableSbr.ToString() + textSbr.ToString());


            return html;
        }

        /// <summary>
        /// Appends the rows for one property to sbr, calling itself for each property of a nested
        /// object. Any exception inside is rethrown as a plain Exception carrying only the inner
        /// message.
        /// </summary>
        private static void ToHtml(StringBuilder sbr, JProperty jp)
        {
            try
            {
                // A JSON null and an empty string both render as empty text, so they skip type
                // detection and fall to the plain row at the end. An empty object or array renders
                // as {} or [] and is still handled below.
                if (!string.IsNullOrEmpty(jp.Value.ToString()))
                {

                    // Converting to object yields JObject or JArray for containers and a plain
                    // .NET value otherwise, which lets the type-name checks below pick the branch.
                    var obj = jp.Value.ToObject<object>();

                    var itIsJObject = obj != null && obj.GetType().ToString().Equals("Newtonsoft.Json.Linq.JObject"); //是否是JSON对象

                    if (itIsJObject)
                    {

                        JObject o = null;
                        try
                        {
                            o = (JObject)obj;
                        }
                        catch (Exception)
                        {
                            throw new Exception("无法将 \"" + obj.ToString() + " \"转换为JSON对象！");
                        }
                        // colspan 3 lets the section heading span the whole row of the two-column
                        // outer table.
                        sbr.Append(string.Format("<tr><td colspan='3'><h4>{0}</h4></td></tr>", WebUtility.HtmlEncode(jp.Name)));

                        // Child properties are appended to the same table right after the heading,
                        // so nesting shows only through the headings, not through indentation.
                        foreach (var item in o.Properties())
                        {
                            ToHtml(sbr, item);
                        }
                    }
                    else
                    {
                        var itIsArray = obj != null && obj.GetType().ToString().Equals("Newtonsoft.Json.Linq.JArray");

                        if (itIsArray)//数组
                        {
                            var arrSbr = new StringBuilder();
                            var array = (JArray)obj;

                            if (array.Count > 0)
                            {
                                arrSbr.Append(string.Format("<h4>{0}</h4>", WebUtility.HtmlEncode(jp.Name)));
                                // The id is built from the property name alone, so two arrays with
                                // the same name at different depths get the same id.
                                string tableId = WebUtility.HtmlEncode("table_" + jp.Name);
                                arrSbr.Append(string.Format("<table  style='width:100%' id='{0}'>", tableId));

                                JObject o = null;
                                try
                                {
                                    // Column headers come from the first element only. An element
                                    // that is not a JSON object, such as a number in the array,
                                    // throws.
                                    o = (JObject)array[0];
                                }
                                catch (Exception)
                                {
                                    throw new Exception("无法将 \"" + array[0].ToString() + " \"转换为JSON对象！");
                                }
                                arrSbr.Append("<thead><tr>");
                                arrSbr.Append("<th nowrap='true' style='text-align:center'>序号</th>");
                                foreach (var item in o.Properties())
                                {
                                    var width = "";
                                    arrSbr.Append(string.Format("<th style='{0}'>{1}</th>", width, WebUtility.HtmlEncode(item.Name)));
                                }
                                arrSbr.Append("</tr></thead>");

                                arrSbr.Append("<tbody>");

                                // index is the 1-based row number shown in the first column. Rows
                                // with an even number get the shaded background; for example, with
                                // four elements, rows 2 and 4 are shaded.
                                var index = 1;
                                for (int j = 0; j < array.Count(); j++)
                                {
                                    JObject o1 = null;
                                    try
                                    {
                                        o1 = (JObject)array[j];
                                    }
                                    catch (Exception)
                                    {
                                        throw new Exception("无法将 \"" + array[j]?.ToString() + " \"转换为JSON对象！");
                                    }

                                    var itIsOdd = index % 2 == 0;

                                    if (itIsOdd)
                                    {
                                        arrSbr.Append("<tr  style='background-color:#f4f7f6'>");
                                    }
                                    else
                                    {
                                        arrSbr.Append("<tr >");
                                    }

                                    arrSbr.Append(string.Format("<td style='text-align:center'>{0}</td>", index)); //序号

                                    // Cells follow each element's own property order rather than
                                    // the header's, and each cell's title attribute repeats the
                                    // property name.
                                    foreach (var item in o1.Properties())
                                    {
                                        arrSbr.Append(string.Format("<td title='{0}'>{1}</td>", WebUtility.HtmlEncode(item.Name), WebUtility.HtmlEncode(item.Value.ToString())));
                                    }

                                    arrSbr.Append("</tr>");
                                    index = index + 1;

                                }

                                arrSbr.Append("</tbody>");
                                arrSbr.Append("</table>");
                            }
                            else
                            {
                                // An empty array produces only a heading marked [空] and no table.
                                arrSbr.Append(string.Format("<h4>{0} [空]</h4>", WebUtility.HtmlEncode(jp.Name)));
                            }

                            // The array block is wrapped in one cell with a large colspan so it
                            // spans the full width of the outer table.
                            sbr.Append(string.Format("<tr><td colspan='30'>{0}</td></tr>", arrSbr.ToString()));
                        }
                        else
                        {
                            #region 普通属性
                            string keyName = null;//中文描述
                            var unit = "";//单位
                            var style = "";//样式
                            var tdStyle = "";

                            // Here the row holds the encoded property name and its encoded value.
                            // style and tdStyle are empty strings, so only padding is applied.
                            if (keyName == null)//未找到对应的文字描述
                            {
                                unit = jp.Name;
                                sbr.Append(string.Format("<tr ><td style='padding-left:5px;{3}'>{0}</td><td style='padding-left:5px;padding-right:5px;'><span style='{2}'>{1}</span></td></tr>"
                                    , WebUtility.HtmlEncode(jp.Name), WebUtility.HtmlEncode(jp.Value.ToString()), style, tdStyle));
                            }
                            else//文字描述
                            {
                                sbr.Append(string.Format("<tr ><td    style='padding-left:5px;{4}'>{0}</td><td style='padding-left:5px;padding-right:5px;{4}'><span style='{2}'>{1}</span><span style='padding-left:5px;color:#888888' >{3}</span></td></tr>"
                                    , WebUtility.HtmlEncode(jp.Name), WebUtility.HtmlEncode(jp.Value.ToString()), style, WebUtility.HtmlEncode(unit), tdStyle));
                            }
                            #endregion
                        }
                    }
                }
                else//空属性
                {
                    #region 普通属性
                    // Same two-cell row as a scalar, with an empty value cell.
                    sbr.Append(string.Format("<tr ><td style='padding-left:5px;{3}'>{0}</td><td style='padding-left:5px;padding-right:5px;'><span style='{2}'>{1}</span></td></tr>", WebUtility.HtmlEncode(jp.Name), WebUtility.HtmlEncode(jp.Value.ToString()), "", ""));
                    #endregion
                }


            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }


        }



        /// <summary>
        /// Builds the same two-column table as ToHtml but returns the bare fragment, without
        /// loading or filling the settings template.
        /// </summary>
        public static string ToHtml360_Table(string jsonStr)
        {
            JObject obj = JObject.Parse(jsonStr);
            var tableSbr = new StringBuilder();//表格明细
            tableSbr.Append("<table>");
            tableSbr.Append("<thead><tr><th style='width:120px'>代码</th><th style='width:120px'>参数值</th></tr></thead>");
            tableSbr.Append("<tbody>");

            foreach (var jp in obj.Properties())
            {
                ToHtml(tableSbr,  jp);
            }
            tableSbr.Append("</tbody>");
            tableSbr.Append("</table>");

            return tableSbr.ToString();
        }


    }
}
