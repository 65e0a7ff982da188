/*
 * Turns a DataTable into an HTML page and shows, prints or exports it. For a WinForms WebBrowser
 * the page is built locally, as either one table with striped rows or a split layout with a
 * separate header table over a 550-pixel scrolling body. For a WPF WebBrowser the data and the
 * PageJson settings are sent as an encoded form POST to WebUri plus a page name. The other methods
 * print or preview what the WinForms browser shows, export a table through the NPOI exporter, and
 * serialize PageProperty to XML by reflection.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Net;
using System.Collections.Specialized;
using System.Data;
using System.Reflection;

namespace jalmeDor.Pub.Utility
{
    public class clsWebPrint
    {
        #region "自定义属性"
        /// <summary>
        /// WebService站点
        /// </summary>
        public string WebUri
        {
            set
            {
                this.p_strWebUri = value;
            }
            get
            {
                return this.p_strWebUri;
            }
        }
        /// <summary>
        /// Joined directly to page names with no separator, so it must end with the path separator
        /// the server expects.
        /// </summary>
        private string p_strWebUri = string.Empty;
        /// <summary>
        /// Created by the constructor; its public properties are what PagePropertyToXML writes and
        /// what the WPF entry posts as PageProperty.
        /// </summary>
        public PageProperty PageJson = null;
        #endregion
        #region "成员变量"

        //打印头字符串
        string strHead = "<html><head><title></title>\r\n<style type='text/css'> \r\nbody\r\n{\r\nborder-style: solid; \r\nborder-width: 1px;\r\nborder-color:#747474;\r\n}\r\n.table \r\n{ \r\nwidth: 100%; \r\npadding: 0; \r\nmargin: 0; \r\nborder-top: 1px solid #C1DAD7; \r\nborder-left: 1px solid #C1DAD7;\r\n} \r\nth { \r\nfont:  14px '微软雅黑', Verdana, Arial, Helvetica, sans-serif; \r\ncolor: #000000; \r\nletter-spacing: 2px; \r\ntext-transform: uppercase; \r\ntext-align: left; \r\nbackground: #CAE8EA no-repeat; \r\nborder-right: 1px solid #C1DAD7; \r\nborder-bottom: 1px solid #C1DAD7;\r\n} \r\ntd {  \r\nfont: 12px '微软雅黑', Verdana, Arial, Helvetica, sans-serif; \r\nbackground: #fff; \r\nfont-size:14px; \r\npadding: 6px 6px 6px 12px; \r\ncolor: #000000; border-right: 1px solid #C1DAD7; \r\nborder-bottom: 1px solid #C1DAD7;\r\n}\r\n/*---------for IE 5.x bug*/ \r\nhtml>body td{ font-size:14px;} \r\ntr.select th,tr.select td \r\n{ \r\nbackground-color:#f5fafe; \r\ncolor: #000000; \r\n} \r\n</style><script> \r\nfunction stop(){ \r\nreturn false; \r\n} \r\ndocument.oncontextmenu=stop; \r\n</script></head><body> ";
        /// <summary>
        /// Used only by the split layout. It adds a header-table style, a getCellWidth helper that
        /// reads a cell's width by id, and a scroll handler that pins the first element with the
        /// tag name tablehead while the page is scrolled.
        /// </summary>
        string strHeadSplit = "<html><head><title></title>\r\n<style type='text/css'> \r\nbody\r\n{\r\nborder-style: solid; \r\nborder-width: 1px;\r\nborder-color:#747474;\r\n}\r\n.table \r\n{ \r\npadding: 0; \r\nmargin: 0; \r\nborder-top: 1px solid #C1DAD7; \r\nborder-left: 1px solid #C1DAD7;\r\n} \r\n.tablehead \r\n{ \r\nwidth: 100%; \r\npadding: 0; \r\nmargin: 0; \r\nborder-top: 1px solid #C1DAD7; \r\nborder-left: 1px solid #C1DAD7;\r\n}\r\nth { \r\nfont:  14px '微软雅黑', Verdana, Arial, Helvetica, sans-serif; \r\ncolor: #000000; \r\nletter-spacing: 2px; \r\ntext-transform: uppercase; \r\ntext-align: left; \r\npadding: 6px 6px 6px 12px; \r\nbackground: #CAE8EA no-repeat; \r\nborder-right: 1px solid #C1DAD7; \r\nborder-bottom: 1px solid #C1DAD7;\r\n}\r\ntd {  \r\nfont: 12px '微软雅黑', Verdana, Arial, Helvetica, sans-serif; \r\nbackground: #fff; \r\nfont-size:14px; \r\npadding: 6px 6px 6px 12px; \r\ncolor: #000000; border-right: 1px solid #C1DAD7; \r\nborder-bottom: 1px solid #C1DAD7;\r\n}\r\ntable .tbody {\r\ndisplay: inline-block;\r\noverflow: auto;\r\n}\r\ntable .thead{\r\ndisplay: inline-block;\r\ndisplay: table;\r\n}\r\ntable .thead {\r\nwidth: calc( 100% - 1em )\r\n}\r\n\r\n/*---------for IE 5.x bug*/ \r\nhtml>body td{ font-size:14px;} \r\ntr.select th,tr.select td \r\n{ \r\nbackground-color:#f5fafe; \r\ncolor: #000000; \r\n} \r\n</style><script> \r\nfunction stop(){ \r\nreturn false; \r\n} \r\ndocument.oncontextmenu=stop; \r\n\r\nfunction getCellWidth(id) {\r\n    var cell = document.getElementById(id);\r\n    return cell ? cell.offsetWidth : 0;\r\n}\r\n\r\nwindow.onscroll = function() {\r\n            var header = document.getElementsByTagName('tablehead')[0];\r\n            var offset = document.documentElement.scrollTop || document.body.scrollTop;\r\n            if (header) {\r\n                if (offset > 0) {\r\n                    header.style.position = 'fixed';\r\n                    header.style.top = offset + 'px';\r\n                } else {\r\n                    header.style.position = 'static';\r\n                    header.style.top = '0';\r\n                }\r\n            }\r\n};\r\n</script></head><body> ";

        //打印尾字符串
        string strFoot = "</body></html> ";

        #endregion
        #region "构造方法"
        public clsWebPrint()
        {
            // PageJson starts with all properties null, which PagePropertyToXML writes as empty
            // CDATA sections.
            this.PageJson = new PageProperty();
        }
        #endregion
        #region "公共方法"
        /// <summary>
        /// 根据DataTable数据，将表格相关Html加载到WebBrowser
        /// </summary>
        /// <param name="WebBrowser">WebBrowser控件传值</param>
        /// <param name="PageName">合当前页面有关的WebService接口名称</param>
        /// <param name="RequireDataTable">DataTable数据类型</param>
        public void WebPrintEntrance(WebBrowser WebBrowser, string PageName, DataTable RequireDataTable)
        {
            //调用方法：strConvertTableHtml(DataTable)
            WebBrowser.DocumentText = strConvertTableHtml(RequireDataTable);
        }
        /// <summary>
        /// 根据DataTable数据，将表格相关Html加载到WebBrowser
        /// </summary>
        /// <param name="WebBrowser">WebBrowser控件传值</param>
        /// <param name="PageName">合当前页面有关的WebService接口名称</param>
        /// <param name="RequireDataTable">DataTable数据类型</param>
        public void WebPrintEntranceFormat(WebBrowser WebBrowser, string PageName, DataTable RequireDataTable)
        {
            //调用方法：strConvertTableHtmlFormat(DataTable)
            WebBrowser.DocumentText = strConvertTableHtmlFormat(RequireDataTable);
        }
        /// <summary>
        /// 根据DataTable数据，将表格相关Html加载到WebBrowser
        /// </summary>
        /// <param name="WebBrowser">WebBrowser控件传值</param>
        /// <param name="PageName">合当前页面有关的WebService接口名称</param>
        /// <param name="RequireDataTable">DataTable数据类型</param>
        public void WebPrintEntrance(System.Windows.Controls.WebBrowser WebBrowser, string PageName, DataTable RequireDataTable)
        {
            // A null table throws here; an empty one takes the second branch instead of
            // navigating.
            if (RequireDataTable.Rows.Count > 0)
            {
                //根据Table数据列生成XML
                string XmlString = clsXmlConverter.DataTalbeToJson(RequireDataTable);
                // Page settings go as the XML from PagePropertyToXML, while the rows go through
                // the clsXmlConverter call above.
                string PageJsonString = PagePropertyToXML(this.PageJson);

                WebClient webClient = new WebClient();
                NameValueCollection nameValueCollection = new NameValueCollection();
                string name = null;
                string postDataString = null;
                // Both values are URL encoded before they go into the body.
                string postString = "data=" + WebUtility.UrlEncode(XmlString) + "&PageProperty=" + WebUtility.UrlEncode(PageJsonString);
                // This header string is passed to Navigate as-is; the form encoding it declares
                // matches the name=value body built above.
                string headerString = "Content-Type: application/x-www-form-urlencoded\r\n";

                ASCIIEncoding encoding = new ASCIIEncoding();

                //把要发送的数据转换成Unicode编码类型的字节
                byte[] postBytes = Encoding.UTF8.GetBytes(postString);
                byte[] headerBytes = Encoding.UTF8.GetBytes(headerString);
                // The target address is written to the log before each navigation.
                clsLogText clsLog = new clsLogText();
                clsLog.LogError("访问网址：" + this.p_strWebUri + PageName);
                // Passing post data to Navigate makes the browser send a POST to WebUri plus
                // PageName; the null target name loads the response into this browser.
                WebBrowser.Navigate(this.p_strWebUri + PageName, name, postBytes, headerString);
            }
            else
            {
                WebClient webClient = new WebClient();
                NameValueCollection nameValueCollection = new NameValueCollection();
                nameValueCollection.Add("name", "没有数据！");
                nameValueCollection.Add("data", "");
                // With no rows the browser is not touched. Instead, a synchronous POST of name and
                // an empty data field goes to Default.aspx under WebUri, and the decoded reply is
                // kept only in a local.
                Byte[] byteResult = webClient.UploadValues(this.p_strWebUri + "Default.aspx", "POST", nameValueCollection);
                string result = System.Text.Encoding.UTF8.GetString(byteResult);

            }
        }
        /// <summary>
        /// 将类转化为XML String
        /// </summary>
        /// <param name="p_Page">类变量</param>
        /// <returns></returns>
        public string PagePropertyToXML(PageProperty p_Page)
        {
            string xml = string.Empty;

            // Only public instance properties are written, in the order GetProperties yields them,
            // which is not promised to match declaration order.
            Type tp = p_Page.GetType();
            StringBuilder strXmlData = new StringBuilder();
            strXmlData.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            strXmlData.AppendLine("<item>");
            foreach (PropertyInfo p in tp.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                // Each value is wrapped in CDATA, and a null value concatenates as empty. Title
                // set to Report gives a Title element whose CDATA holds Report; an unset Producer
                // gives a Producer element with an empty CDATA section.
                strXmlData.AppendLine("        <" + p.Name + "><![CDATA[" + p.GetValue(p_Page, null) + "]]></" + p.Name + ">");
            }
            strXmlData.AppendLine("</item>");

            xml = strXmlData.ToString();
            return xml;
        }
        /// <summary>
        /// 直接打印WebBrowser中内容
        /// </summary>
        /// <param name="WebBrowser">WebBrowser控件传值</param>
        public void PagePrint(WebBrowser WebBrowser)
        {
            PrintDialog PrintDialog = new PrintDialog();
            int Width = PrintDialog.PrinterSettings.DefaultPageSettings.PaperSize.Width;
            int Height = PrintDialog.PrinterSettings.DefaultPageSettings.PaperSize.Height;


            // The document must already be loaded, since the head element is read at index 0.
            HtmlElement head = WebBrowser.Document.GetElementsByTagName("head")[0];
            HtmlElement scriptEl = WebBrowser.Document.CreateElement("script");

            clsLogText log = new clsLogText();
            log.LogError(WebBrowser.DocumentText.ToString());
            // Logs the document text before and after invoking the page script cutTable, which has
            // to be defined by the loaded page.
            WebBrowser.Document.InvokeScript("cutTable");
            log.LogError(WebBrowser.DocumentText.ToString());

            // Print sends the current document to the printer with the current page settings,
            // without a dialog.
            WebBrowser.Print();
        }

        /// <summary>
        /// 直接预览WebBrowser中内容
        /// </summary>
        /// <param name="WebBrowser"></param>
        public void PagePrintPreview(WebBrowser WebBrowser)
        {
            WebBrowser.ShowPrintPreviewDialog();
        }

        /// <summary>
        /// 导出DataTable数据
        /// </summary>
        /// <param name="WebBrowser">要导出数据的WebBrowser控件</param>
        /// <param name="p_dtbTable">传入的DataTable数据</param>
        /// <param name="p_strTitleAddInfoArr">添加标题</param>
        /// <param name="p_blnIsExportColumnName">添加绝对行数</param>
        public void PageExport(WebBrowser WebBrowser, DataTable p_dtbTable, string[] p_strTitleAddInfoArr, Boolean p_blnIsExportColumnName)
        {
            // Null, column-less or row-less tables return silently, with no message.
            if (p_dtbTable == null || p_dtbTable.Columns.Count == 0 || p_dtbTable.Rows.Count == 0)
                return;
            bool blnExportSuccess = false;
            try
            {
                DataSet dsExprot = new DataSet();

                // Columns are added by name only, so each copied column takes the default string
                // type, and the original types and constraints are left behind.
                DataTable dtbExport = new DataTable();
                foreach (DataColumn dc in p_dtbTable.Columns)
                {
                    dtbExport.Columns.Add(dc.ColumnName);
                }
                foreach (DataRow dr in p_dtbTable.Rows)
                {
                    // Values are copied by position through ItemArray, so the copy keeps the
                    // source column order.
                    dtbExport.Rows.Add(dr.ItemArray);
                }
                dsExprot.Tables.Add(dtbExport);
                clsExcelExporterNPOI objExcelExporter = new clsExcelExporterNPOI(dsExprot);
                blnExportSuccess = objExcelExporter.m_mthExport();
            }
            catch (Exception ex)
            {
                // Any exception from the copy or the export is shown to the user, and no success
                // message follows because the flag stays false.
                clsMessageBox.Show("导出失败。\r\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Success is announced only when the exporter returns true; a false result without an
            // exception shows nothing.
            if (blnExportSuccess)
            {
                clsMessageBox.Show("导出成功。");
            }
        }
        #endregion
        #region "私有方法"
        /// <summary>
        /// 将Table数据转换为相关html，单独用来生成显示
        /// </summary>
        /// <param name="dt">传入的DataTabler数据</param>
        /// <returns></returns>
        private string strConvertTableHtml(DataTable dt)
        {
            string strBody = "";
            if (dt.Rows.Count > 0)
            {
                string strTrBase = "<tr>{0}</tr>";
                string strTd = string.Empty;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Column names are HTML-encoded so names containing < or & don't break the
                    // markup.
                    strTd += "<th nowrap>" + WebUtility.HtmlEncode(dt.Columns[i].ColumnName) + "</th> ";
                }
                strTrBase = string.Format(strTrBase, strTd);
                string strTable = string.Empty;
                string strTr = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strTr = string.Empty;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Null and DBNull values both give an empty string here, so they become a
                        // non-breaking space rather than an empty cell; other values are
                        // HTML-encoded.
                        strTr += "<td nowrap>" + (string.IsNullOrEmpty(dt.Rows[i][j].ToString()) ? "&nbsp" : WebUtility.HtmlEncode(dt.Rows[i][j].ToString())) + "</td> ";
                    }
                    // Rows alternate by index: rows 0, 2 and 4 are plain, while rows 1, 3 and 5
                    // get class select, which the stylesheet shades.
                    if (i % 2 == 0)
                    {
                        strTable = strTable + "<tr>" + strTr + "</tr>";
                    }
                    else
                    {
                        strTable = strTable + "<tr class='select'>" + strTr + "</tr>";
                    }
                }
                // The full document is the head styles, then a scrolling div holding one table
                // with the header row first, then the footer.
                strBody = strHead + "<div style=\"overflow-x:scroll width: 100%;\"> <table class='table' cellspacing='0'>" + strTrBase + strTable + "</table></div>" + strFoot;
            }
            else
            {
                // With no rows, a bare centred no-data table is returned, without the head styles
                // or the context-menu script.
                strBody = "<table style='font-family:微软雅黑, Verdana, Arial, Helvetica, sans-serif; font-size:24px;' width='100%' height='100%' cellpadding='0' cellspacing='0'><tr><td valign='middle' align='center'>没有数据！</td></tr></table>";
            }
            return strBody;
        }

        /// <summary>
        /// 将Table数据转换为相关html，单独用来生成显示
        /// </summary>
        /// <param name="dt">传入的DataTabler数据</param>
        /// <returns></returns>
        private string strConvertTableHtmlFormat(DataTable dt)
        {
            string strBody = "";
            if (dt.Rows.Count > 0)
            {
                string strTbaleHead = "<thead><tr>{0}</tr></thead>";
                string strTd = string.Empty;
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    strTd += "<th nowrap>" + WebUtility.HtmlEncode(dt.Columns[i].ColumnName) + "</th> ";
                }
                strTbaleHead = string.Format(strTbaleHead, strTd);
                // The header row sits in its own table, apart from the body table, so it stays in
                // view while the body scrolls below it.
                string strTableHeadTable = "<table class='table' cellspacing='0'>" + strTbaleHead + "</table>";
                string strTbaleBody = string.Empty;
                string strTr = string.Empty;
                int cells = 1;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    strTr = string.Empty;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Cell ids count across the whole table row by row: with 3 columns, row 0
                        // gets cell-1 to cell-3 and row 1 gets cell-4 to cell-6.
                        var cellId = string.Format("cell-{0}", cells);
                        // Each body cell is fixed at 75px wide.
                        strTr += "<td style =width:75px; id='" + cellId + "' nowrap >" + (string.IsNullOrEmpty(dt.Rows[i][j].ToString()) ? "&nbsp;" : WebUtility.HtmlEncode(dt.Rows[i][j].ToString())) + "</td> ";
                        cells++;
                    }
                    if (i % 2 == 0)
                    {
                        strTbaleBody = strTbaleBody + "<tr>" + strTr + "</tr>";
                    }
                    else
                    {
                        strTbaleBody = strTbaleBody + "<tr class='select'>" + strTr + "</tr>";
                    }
                }
                string strBodyTable = "<table class='table' cellspacing='0'><tbody>" + strTbaleBody + "</tbody></table>";
                // The body table scrolls vertically inside a 550-pixel box, and both tables scroll
                // horizontally together inside the outer div.
                strBody = strHeadSplit + "<div style=\"overflow-x:scroll; width: 100%;\">" + strTableHeadTable + "<div style=\"overflow-y:scroll; height: 550px;\">" + strBodyTable + "</div></div>" + strFoot;

            }
            else
            {
                strBody = "<table style='font-family:微软雅黑, Verdana, Arial, Helvetica, sans-serif; font-size:24px;' width='100%' height='100%' cellpadding='0' cellspacing='0'><tr><td valign='middle' align='center'>没有数据！</td></tr></table>";
            }
            return strBody;
        }
        #endregion

    }

    /// <summary>
    /// Page settings sent with the WPF print request. Every public property here becomes one
    /// element in PagePropertyToXML's output, so adding a property adds an element.
    /// </summary>
    public class PageProperty
    {
        public string Title { set; get; }
        public string QueryDate { set; get; }
        public string PrintDate { set; get; }
        public string Producer { set; get; }
        public PageProperty()
        {

        }
    }
}
