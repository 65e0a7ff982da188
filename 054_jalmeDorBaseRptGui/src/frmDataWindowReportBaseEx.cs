/*
 * A report window that shows query results either in a DataWindow control or in two stacked web
 * browsers, chosen by the web-display flag, which defaults to true. In web mode, callers pass
 * DataTables to m_setWebPage1 (top browser) and m_setWebPage2 (lower browser); each table is kept
 * in that browser's Tag so that Print, Preview and Export can act on it later. The toolbar
 * handlers follow a fixed order: a subscribed Print_Click or Export_Click event replaces the
 * built-in behaviour, then web mode, then the DataWindow path. That last path only runs when both
 * LibraryList and DataWindowObject are non-empty.
 */
using jalmeDor.Base.Gui;
using jalmeDor.Base.Global.Info;
using jalmeDor.Pub.Utility;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Sybase.DataWindow;

namespace jalmeDor.Base.Rpt.Gui
{
    public partial class frmDataWindowReportBaseEx : frmMDI_Child_Base
    {
        #region 事件定义
        /// <summary>
        /// Export data for the DataWindow path: when ExcelData is non-null it is exported with
        /// ExcelTitle and the extra title lines, instead of reading the DataWindow.
        /// ExcelTitleAddInfoArr is also passed by the web-mode export.
        /// </summary>
        public string ExcelTitle="";
        public string[] ExcelTitleAddInfoArr;
        public DataTable ExcelData;
        /// <summary>
        /// When at least one handler is attached, the Print button only raises this event and skips
        /// all built-in printing.
        /// </summary>
        public event EventHandler Print_Click;

        /// <summary>
        /// When subscribed, the Export button only raises this event and skips both the web-mode
        /// and DataWindow exports.
        /// </summary>
        public event EventHandler Export_Click;

        /// <summary>
        /// Raised on a double-click on the DataWindow control; nothing else happens on a
        /// double-click.
        /// </summary>
        public event EventHandler DataWindowControl_DoubleClick;
        
        #endregion 事件定义

        #region 变量定义

        /// <summary>
        /// 报表类型
        /// </summary>
        private enmDataWindowReportType m_enmDataWindowReportType;

        /// <summary>
        /// 加载的报表名
        /// </summary>
        private string m_strPblName = string.Empty;

        /// <summary>
        /// 是否选择打印机
        /// </summary>
        private bool m_blnIsChoosePrinter = true;

        /// <summary>
        /// 是否用网页显示
        /// </summary>
        private bool m_blnDispalyByWebBrowser = true;

        /// <summary>
        /// Only consulted in web mode: true shows the CSV text of each table, false exports it to
        /// Excel.
        /// </summary>
        private bool m_blnDispalyByCsv = true;

        /// <summary>
        /// Title and query/print dates copied into every web page built by m_setWebPage1 and
        /// m_setWebPage2; set it before calling them.
        /// </summary>
        public PageProperty objWebInfo;

        #endregion

        #region 属性定义

        /// <summary>
        /// Reads and writes the designer's condition panel directly, so the new size takes effect
        /// at once.
        /// </summary>
        [DisplayName("ConditionPanelSize"), Description("获取或设置条件区域ConditionPanel的大小")]
        public Size ConditionPanelSize
        {
            get
            {
                return pnlCondition.Size;
            }
            set
            {
                pnlCondition.Size = value;
            }
        }

        [DisplayName("ConditionPanelDock"), Description("获取或设置条件区域ConditionPanel的DockStyle")]
        public DockStyle ConditionPanelDock
        {
            get
            {
                return pnlCondition.Dock;
            }
            set
            {
                pnlCondition.Dock = value;
            }
        }

        [DisplayName("FooterPanelSize"), Description("获取或设置条件区域FooterPanel的大小")]
        public Size FooterPanelSize
        {
            get
            {
                return pnlFooter.Size;
            }
            set
            {
                pnlFooter.Size = value;
            }
        }

        /// <summary>
        /// 获取一个值，当前控件以什么的类型报表   (partdw,RptDw,Multidw)
        /// </summary>
        [DisplayName("DataWindowReportType"), Description("获取或设置报表类型")]
        public enmDataWindowReportType DataWindowReportType
        {
            // Read only by the Export button's DataWindow path, where it picks the export method.
            get { return m_enmDataWindowReportType; }
            set { m_enmDataWindowReportType = value; }
        }

        /// <summary>
        /// 获取或设置报表控件的LibraryList
        /// </summary>
        [DisplayName("LibraryList"), Description("获取或设置报表控件的LibraryList")]
        public string LibraryList
        {
            // Passes straight through to the DataWindow control; Print and Export on the
            // DataWindow path do nothing while this is empty.
            get { return this.dwcViewer.LibraryList; }
            set { this.dwcViewer.LibraryList = value; }
        }

        /// <summary>
        /// 获取或设置报表控件的DataWindowObject
        /// </summary>
        [DisplayName("DataWindowObject"), Description("获取或设置报表控件的DataWindowObject")]
        public string DataWindowObject
        {
            get { return this.dwcViewer.DataWindowObject; }
            set { this.dwcViewer.DataWindowObject = value; }
        }

        /// <summary>
        /// 获取或设置报表控件DataWindowControl，if PblName或DataWindowObject为空 then null
        /// </summary>
        [DisplayName("DataWindowControl"), Description("获取或设置报表控件DataWindowControl，if PblName或DataWindowObject为空 then null")]
        public DataWindowControl DataWindowControl
        {
            // Always returns the control itself, never null, whatever LibraryList or
            // DataWindowObject hold.
            get { return this.dwcViewer; }
        }

        /// <summary>
        /// 获取Dock属性，设置Dock属性无效，永远为Fill
        /// </summary>
        [DisplayName("Dock"), Description("获取Dock属性，设置Dock属性无效，永远为Fill")]
        public override DockStyle Dock
        {
            get { return base.Dock; }
            // Assignments are discarded, so the form always keeps the Dock value held by the base
            // class.
            set { }
        }


        /// <summary>
        /// 设置查询按钮是否可见
        /// </summary>
        [DisplayName("QueryButtonVisible"), Description("设置查询按钮是否可见")]
        public bool QueryButtonVisible
        {
            set { btnQuery.Visible = value; }
        }

        /// <summary>
        /// 设置预览按钮是否允许使用
        /// </summary>
        [DisplayName("PreviewButtonEnabled"), Description("设置预览按钮是否允许使用")]
        public bool PreviewButtonEnabled
        {
            set { this.tlsbPreview.Enabled = value; }
        }

        /// <summary>
        /// 设置预览按钮是否可见
        /// </summary>
        [DisplayName("PreviewButtonVisible"), Description("设置预览按钮是否可见")]
        public bool PreviewButtonVisible
        {
            // The separator is hidden with the button so that no stray divider stays on the
            // toolbar; the same pairing is used for Print and Export.
            set
            {
                tlsbPreview.Visible = value;
                tlssPreview.Visible = value;
            }
        }

        /// <summary>
        /// 设置打印按钮是否允许使用
        /// </summary>
        [DisplayName("PrintButtonEnabled"), Description("设置打印按钮是否允许使用")]
        public bool PrintButtonEnabled
        {
            set { this.tlsbPrint.Enabled = value; }
        }

        /// <summary>
        /// 设置打印按钮是否可见
        /// </summary>
        [DisplayName("PrintButtonVisible"), Description("设置打印按钮是否可见")]
        public bool PrintButtonVisible
        {
            set
            {
                tlsbPrint.Visible = value;
                tlssPrint.Visible = value;
            }
        }

        /// <summary>
        /// 设置导出按钮是否允许使用
        /// </summary>
        [DisplayName("ExportButtonEnabled"), Description("设置导出按钮是否允许使用")]
        public bool ExportButtonEnabled
        {
            set { this.tlsbExport.Enabled = value; }
        }

        /// <summary>
        /// 设置导出按钮是否可见
        /// </summary>
        [DisplayName("ExportButtonVisible"), Description("设置导出按钮是否可见")]
        public bool ExportButtonVisible
        {
            set
            {
                tlsbExport.Visible = value;
                tlssExport.Visible = value;
            }
        }


        /// <summary>
        /// 获取或设置一个布尔值，是否选择打印机
        /// </summary>
        [DisplayName("IsChoosePrinter"), Description("获取或设置一个布尔值，是否选择打印机")]
        public bool IsChoosePrinter
        {
            // Write-only; true sends DataWindow printing through the printer-choice dialog, false
            // prints directly.
            set { this.m_blnIsChoosePrinter = value; }
        }

       


        /// <summary>
        /// 是否用网页显示
        /// </summary>
        [DisplayName("BlpalyByWebBrowser"), Description("是否用网页显示")]
        public bool BlpalyByWebBrowser
        {
            // Read during Load and by every toolbar handler, so set it before the form loads for
            // the controls to be switched correctly.
            get { return m_blnDispalyByWebBrowser; }
            set { m_blnDispalyByWebBrowser = value; }
        }
        
        /// <summary>
        /// csv文件
        /// </summary>
        [DisplayName("BlpalyByCsv"), Description("CSV")]
        public bool BlpalyByCsv
        {
            get { return m_blnDispalyByCsv; }
            set { m_blnDispalyByCsv = value; }
        }

        #endregion 属性定义

        #region 构造函数

        public frmDataWindowReportBaseEx()
        {
            InitializeComponent();
            // Created here so that callers can fill in Title and the dates before the web pages
            // are built.
            objWebInfo = new PageProperty();
        }

        #endregion 构造函数

        #region 事件处理

        /// <summary>
        /// 设置 QueryBox 底色
        /// </summary>
        private void pnlQueryBox_Paint(object sender, PaintEventArgs e)
        {
            // Draws a white frame inset by two pixels; for the 230x276 panel, the right edge is at
            // x=228 and the bottom edge at y=274.
            e.Graphics.DrawLine(Pens.White, 0, 0, this.pnlQueryBox.Width - 2, 0);
            e.Graphics.DrawLine(Pens.White, 0, 0, 0, this.pnlQueryBox.Height - 2);
            e.Graphics.DrawLine(Pens.White, this.pnlQueryBox.Width - 2, 0, this.pnlQueryBox.Width - 2, this.pnlQueryBox.Height - 2);
            e.Graphics.DrawLine(Pens.White, 0, this.pnlQueryBox.Height - 2, this.pnlQueryBox.Width - 2, this.pnlQueryBox.Height - 2);
        }

        /// <summary>
        /// 设置 Condition 底色
        /// </summary>
        private void pnlCondition_Paint(object sender, PaintEventArgs e)
        {
            Color[] arrColors ={ Color.FromArgb(136, 174, 233), Color.FromArgb(122, 149, 243) }; //定义渐进色颜色值   
            float[] arrColorPoints ={ 0f, 1.0f };

            int nleft = 0;
            // Top plus Bottom of the title label sets where the gradient begins; with the label at
            // y=9 and 19 high, this gives 9+28=37.
            int ntop = this.lblConditionTitle.Top + this.lblConditionTitle.Bottom;
            int nwidth = this.pnlCondition.Width - 4;
            // For the 240x724 panel this gives a 236x687 rectangle, starting 37 pixels down and
            // stopping 4 pixels short of the right edge.
            int nheight = this.pnlCondition.Height - ntop;

            Rectangle rect = new Rectangle(nleft, ntop, nwidth, nheight);

            clsColorHandler.m_mthFillGradual(e.Graphics, rect, arrColors, arrColorPoints
                , 0F);

            e.Graphics.DrawLine(Pens.DarkGray, 0, 0, nwidth - 1, 0);

            Pen pen = new Pen(Color.FromArgb(172, 168, 153), 1);
            // Draws a dividing line two pixels above the gradient, just below the title label.
            e.Graphics.DrawLine(pen, 0, ntop - 2, nwidth + 1, ntop - 2);
        }

        /// <summary>
        /// 预览
        /// </summary>
        private void tlsbPreview_Click(object sender, EventArgs e)
        {
            // In web mode, a preview dialog is shown for each browser in turn, the top one first,
            // and the DataWindow preview state is left unchanged.
            if (m_blnDispalyByWebBrowser)
            {
                this.webBrowser1.ShowPrintPreviewDialog();
                this.webBrowser.ShowPrintPreviewDialog();
                return;
            }
            // Toggles the DataWindow's Preview flag, so each click switches between preview and
            // normal view.
            dwcViewer.PrintProperties.Preview = !dwcViewer.PrintProperties.Preview;
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tlsbPrint_Click(object sender, EventArgs e)
        {
            if (this.Print_Click != null)
            {
                this.Print_Click(sender, e);
                return;
            }

            // Web mode prints both browsers, the top one first, and never reaches the DataWindow
            // checks below.
            if (m_blnDispalyByWebBrowser)
            {
                this.webBrowser1.Print();
                this.webBrowser.Print();
                return;
            }
            // Without both a library list and an object name there is nothing to print, so the
            // click does nothing.
            if (dwcViewer.LibraryList != string.Empty && dwcViewer.DataWindowObject !=   string.Empty)
            {
                try
                {
                    if (this.m_blnIsChoosePrinter)
                    {
                        // Shows a printer-choice dialog for the DataWindow; any error from it or
                        // from Print is shown in a message box and not thrown.
                        clsRptPublic.s_strChoosePrintDialog(this.dwcViewer, false);
                    }
                    else
                    {
                        this.dwcViewer.Print(false);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tlsbExport_Click(object sender, EventArgs e)
        {
            #region 窗体定义导出事件
            if (this.Export_Click != null)
            {
                this.Export_Click(sender, e);
                return;
            }
            #endregion

            #region 根据网页显示导出
            if (m_blnDispalyByWebBrowser)
            {
                try
                {
                    // The Tag holds the table stored by m_setWebPage1; when that was never called,
                    // or the table has no rows, this browser is skipped.
                    DataTable dtResult = webBrowser1.Tag as DataTable;
                    if (dtResult != null && dtResult.Rows.Count>0)
                    {
                        if (m_blnDispalyByCsv)
                        {
                            // In CSV mode the CSV text of the table is shown in a message box, not
                            // written to a file.
                            MessageBox.Show(clsExcelExporter.DataTableToCSV(dtResult), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   
                        }
                        else
                        {
                            clsExcelExporter.m_mthExportDataTableToExcel("", this.Text, this.ExcelTitleAddInfoArr, dtResult, true);   
                        }
                    }
                    
                    // Repeats the same steps for the lower browser's table from m_setWebPage2, so
                    // two non-empty tables produce two exports in turn.
                    dtResult = webBrowser.Tag as DataTable;
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        if (m_blnDispalyByCsv)
                        {
                            MessageBox.Show(clsExcelExporter.DataTableToCSV(dtResult), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            clsExcelExporter.m_mthExportDataTableToExcel("", this.Text, this.ExcelTitleAddInfoArr, dtResult, true);
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Web mode always returns here, so the DataWindow export below runs only when web
                // display is off.
                return;
            }
            #endregion

            #region 报表控件进行导出
            if (dwcViewer.LibraryList != string.Empty && dwcViewer.DataWindowObject != string.Empty)
            {
                try
                {
                    switch (m_enmDataWindowReportType)
                    {
                        // RptDw and MultiDw reports have no built-in export here, so the button
                        // does nothing for them.
                        case enmDataWindowReportType.RptDw:
                        case enmDataWindowReportType.MultiDw:
                            break;

                        case enmDataWindowReportType.PtDw:
                        // PtDw and any other value share this branch.
                        default:
                            #region 导出到excel
                            if (ExcelData != null)
                            {
                                clsExcelExporter.m_mthExportDataTableToExcel("", ExcelTitle, ExcelTitleAddInfoArr, ExcelData, true);
                            }
                            else
                            {
                                // With no ExcelData set, the export reads from the DataWindow
                                // control itself.
                                clsExcelExporter.m_mthExportPtDwToExcel(dwcViewer);
                            }
                            #endregion

                            break;
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            #endregion
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void tlsbClose_Click(object sender, EventArgs e)
        {
            // Closes the form returned by FindForm; when there is none, the click does nothing.
            Form frmParent = this.FindForm();
            if (frmParent != null)
            {
                frmParent.Close();
            }
        }

        /// <summary>
        /// 将一行字符串按指定长度分为多少一行
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="len">分割长度</param>
        /// <param name="newstr">分割后的字符串</param>
        public void m_mthConvertNewLineStrLbl(string str, int len, ref string newstr)
        {
            // Recursive split: each call appends one chunk of at most len characters and then the
            // "~r~n" sequence. For example, "abcdefg" with len 3 appends "abc~r~ndef~r~ng". Output
            // is added to whatever newstr already holds, and len must be positive, because with
            // zero the string never gets shorter and the recursion never ends.
            if (str.Length <= len)
            {
                newstr += str;
                return;
            }
            newstr += str.Substring(0, len) + "~r~n";
            m_mthConvertNewLineStrLbl(str.Substring(len), len, ref newstr);
        }

        /// <summary>
        /// 将一行字符串按指定长度分为多少一行
        /// </summary>
        /// <param name="str">原字符串</param>
        /// <param name="len">分割长度</param>
        /// <param name="newstr">分割后的字符串</param>
        private void m_mthConvertNewLineStrCol(string str, int len, ref string newstr)
        {
            // Same split as m_mthConvertNewLineStrLbl but joins chunks with a single space, so
            // "abcdefg" with len 3 appends "abc def g".
            if (str.Length <= len)
            {
                newstr += str;
                return;
            }
            newstr += str.Substring(0, len) + " ";
            m_mthConvertNewLineStrCol(str.Substring(len), len, ref newstr);
        }

        private void pnlQueryBox_SizeChanged(object sender, EventArgs e)
        {
        }

        private void pnlQueryBox_LocationChanged(object sender, EventArgs e)
        {
        }

        private void m_mthQueryButtonReLocate()
        {
            btnQuery.Left = pnlQueryBox.Width - btnQuery.Width - 10;
            btnQuery.Top = pnlQueryBox.Height - btnQuery.Height - 10;
        }

        /// <summary>
        /// 报表控件DoubleClick事件
        /// </summary>       
        private void dwcViewer_DoubleClick(object sender, EventArgs e)
        {
            // Only forwards the double-click when someone has subscribed.
            if (this.DataWindowControl_DoubleClick != null)
            {
                this.DataWindowControl_DoubleClick(sender, e);
            }
        }

        private void frmDataWindowReportBase_Load(object sender, EventArgs e)
        {
            // The DataWindow is docked to fill the client area and would overlap the browsers, so
            // web mode hides it and brings the lower browser to the front.
            if (m_blnDispalyByWebBrowser)
            {
                dwcViewer.Visible = false;
                webBrowser.Visible = true;
                webBrowser.BringToFront();
            }
        }

        public void m_setWebPage1(DataTable dtResult)
        {
            if (m_blnDispalyByWebBrowser)
            {
                // Kept in Tag so the Export button can find this table later.
                this.webBrowser1.Tag = dtResult;
                dwcViewer.Visible = false;
                webBrowser1.Visible = true;

                clsWebPrint objPrint = new clsWebPrint();
                // The page address comes from a system parameter looked up by "9124" together with
                // the current m_strHJALRIRIAID_CHR value.
                objPrint.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                // Copies the title and dates from objWebInfo, so changes made to objWebInfo after
                // this call do not reach this page.
                objPrint.PageJson.Title = objWebInfo.Title;
                objPrint.PageJson.QueryDate = objWebInfo.QueryDate;
                objPrint.PageJson.PrintDate = objWebInfo.PrintDate;
                // Loads the page into the top browser with the table; nothing is done at all when
                // web display is off.
                objPrint.WebPrintEntrance(webBrowser1, "WebPrint.aspx",dtResult);
            }
        }


        /// <summary>
        /// Same as m_setWebPage1 but for the lower browser, whose table the Export button handles
        /// second.
        /// </summary>
        public void m_setWebPage2(DataTable dtResult)
        {
            if (m_blnDispalyByWebBrowser)
            {
                this.webBrowser.Tag = dtResult;
                dwcViewer.Visible = false;
                webBrowser.Visible = true;

                clsWebPrint objPrint = new clsWebPrint();
                objPrint.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);

                objPrint.PageJson.Title = objWebInfo.Title;
                objPrint.PageJson.QueryDate = objWebInfo.QueryDate;
                objPrint.PageJson.PrintDate = objWebInfo.PrintDate;
                objPrint.WebPrintEntrance(webBrowser, "WebPrint.aspx", dtResult);
            }
        }


        private void tsbToolBar_SizeChanged(object sender, EventArgs e)
        {
            // Both browsers follow the toolbar width, minus 23 pixels; a 770-pixel toolbar gives
            // 747.
            webBrowser.Width=webBrowser1.Width= tsbToolBar.Width - 23;
            // The lower browser takes the remaining height. For example, a form Height of 763 with
            // a 39-pixel toolbar and a 181-pixel top browser gives 763-39-181-39=504.
            webBrowser.Height = this.Height - tsbToolBar.Height - webBrowser1.Height-39;
        }

        #endregion 事件处理
    }
}
