/*
 * A report host form: a left condition panel, a top toolbar with preview, print, export and close
 * buttons, and a content area whose report is shown either by a DataWindow control or by a
 * WebBrowser. The m_blnDispalyByWebBrowser flag picks the path; Load swaps which viewer is
 * visible, and m_setWebPage stores its DataTable in webBrowser.Tag, where export later reads it.
 * Print and export first hand off to any subscriber of Print_Click or Export_Click, then to the
 * web path, and only then to the DataWindow, which needs both LibraryList and DataWindowObject
 * set. Callers fill ExcelData, ExcelTitle and objWebInfo before the user exports or before
 * m_setWebPage runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Sybase.DataWindow;
using jalmeDor.Base.Global.Info;

namespace jalmeDor.Base.Rpt.Gui
{
    /// <summary>
    /// 报表（DW)显示基窗体类
    /// </summary>
    public partial class frmDataWindowReportBase : jalmeDor.Base.Gui.frmMDI_Child_Base
    {
        #region Desgin窗体无法实现的事件

        /// <summary>
        /// 打印Click传递事件处理
        /// </summary>
        public event EventHandler Print_Click;


        /// <summary>
        /// 导出Click传递事件处理
        /// </summary>
        public event EventHandler Export_Click;


        /// <summary>
        /// 数据报表双击传递出去
        /// </summary>
        public event EventHandler DataWindowControl_DoubleClick;


        #endregion

        #region Desgin窗体无法实现的属性
        /// <summary>
        /// 获取或设置条件区域ConditionPanel的大小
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
                // pnlCondition is docked Left, so docking fixes its height and only the width of
                // the new size takes effect; pnlCondition_Paint draws from the panel's current
                // width and height.
                pnlCondition.Size = value;
            }
        }

        /// <summary>
        /// 获取或设置条件区域ConditionPanel的DockStyle
        /// </summary>
        [DisplayName("ConditionPanelDock"), Description("获取或设置条件区域ConditionPanel的DockStyle")]
        public DockStyle ConditionPanelDock
        {
            get
            {
                return pnlCondition.Dock;
            }
            set
            {
                // Changing the dock moves the condition panel to another edge, but
                // pnlCondition_Paint still draws its separators at the right edge and under the
                // title.
                pnlCondition.Dock = value;
            }
        }

        /// <summary>
        /// 获取或设置条件区域FooterPanel的大小
        /// </summary>
        [DisplayName("FooterPanelSize"), Description("获取或设置条件区域FooterPanel的大小")]
        public Size FooterPanelSize
        {
            get
            {
                // pnlFooter starts with a height of 0, so the footer stays hidden until a size
                // with a height is set here; it is docked Bottom, so only the height matters.
                return pnlFooter.Size;
            }
            set
            {
                pnlFooter.Size = value;
            }
        }


        /// <summary>
        /// 获取或设置报表类型
        /// </summary>
        [DisplayName("DataWindowReportType"), Description("获取或设置报表类型")]
        public jalmeDor.Base.Rpt.Gui.enmDataWindowReportType DataWindowReportType
        {
            // Read only by tlsbExport_Click's switch, where PtDw and any unlisted value share the
            // export branch.
            get { return m_enmDataWindowReportType; }
            set { m_enmDataWindowReportType = value; }
        }

        /// <summary>
        /// 获取或设置报表控件的LibraryList
        /// </summary>
        [DisplayName("LibraryList"), Description("获取或设置报表控件的LibraryList")]
        public string LibraryList
        {
            get
            {
                return dwcViewer.LibraryList;
            }
            set
            {
                // Print and export both compare this and DataWindowObject with string.Empty before
                // touching the DataWindow.
                dwcViewer.LibraryList = value;
            }
        }

        /// <summary>
        /// 获取或设置报表控件的DataWindowObject
        /// </summary>
        [DisplayName("DataWindowObject"), Description("获取或设置报表控件的DataWindowObject")]
        public string DataWindowObject
        {
            get
            {
                return dwcViewer.DataWindowObject;
            }
            set
            {
                dwcViewer.DataWindowObject = value;
            }
        }


        /// <summary>
        /// 获取或设置报表控件DataWindowControl，if PblName或DataWindowObject为空 then null
        /// </summary>
        [DisplayName("DataWindowControl"), Description("获取或设置报表控件DataWindowControl，if PblName或DataWindowObject为空 then null")]
        public DataWindowControl DataWindowControl
        {
            // Returns the hosted control itself, so callers can load data into the same control
            // the toolbar prints and exports.
            get { return dwcViewer; }
        }

        /// <summary>
        /// 获取Dock属性，设置Dock属性无效，永远为Fill
        /// </summary>
        [DisplayName("Dock"), Description("获取Dock属性，设置Dock属性无效，永远为Fill")]
        public override DockStyle Dock
        {
            get
            {
                return base.Dock;
            }
            // The value is discarded, so the form keeps whatever base.Dock returns.
            set
            {
            }
        }

        /// <summary>
        /// 设置查询按钮是否可见
        /// </summary>
        [DisplayName("QueryButtonVisible"), Description("设置查询按钮是否可见")]
        public bool QueryButtonVisible
        {
            // Write-only, like the other button switches below; the form never reads them back.
            set
            {
                btnQuery.Visible = value;
            }
        }

        /// <summary>
        /// 设置预览按钮是否允许使用
        /// </summary>
        [DisplayName("PreviewButtonEnabled"), Description("设置预览按钮是否允许使用")]
        public bool PreviewButtonEnabled
        {
            set
            {
                tlsbPreview.Enabled = value;
            }
        }

        /// <summary>
        /// 设置预览按钮是否可见
        /// </summary>
        [DisplayName("PreviewButtonVisible"), Description("设置预览按钮是否可见")]
        public bool PreviewButtonVisible
        {
            set
            {
                tlsbPreview.Visible = value;
            }
        }

        /// <summary>
        /// 设置打印按钮是否允许使用
        /// </summary>
        [DisplayName("PrintButtonEnabled"), Description("设置打印按钮是否允许使用")]
        public bool PrintButtonEnabled
        {
            set
            {
                tlsbPrint.Enabled = value;
            }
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
            }
        }

        /// <summary>
        /// 设置导出按钮是否允许使用
        /// </summary>
        [DisplayName("ExportButtonEnabled"), Description("设置导出按钮是否允许使用")]
        public bool ExportButtonEnabled
        {
            set
            {
                tlsbExport.Enabled = value;
            }
        }

        /// <summary>
        /// 设置导出按钮是否可见
        /// </summary>
        [DisplayName("ExportButtonVisible"), Description("设置导出按钮是否可见")]
        public bool ExportButtonVisible
        {
            set
            {
                // Hiding export also hides label1, the thin sunken separator between Export and
                // Close.
                tlsbExport.Visible = value;
                label1.Visible = value;
                // Close is moved to Export's spot (212, 6 in the designer layout) on every set,
                // whatever the value.
                tlsbClose.Location = tlsbExport.Location;
            }
        }

        /// <summary>
        /// 获取或设置一个布尔值，是否选择打印机
        /// </summary>
        [DisplayName("IsChoosePrinter"), Description("获取或设置一个布尔值，是否选择打印机")]
        public bool IsChoosePrinter
        {
            // Read only in tlsbPrint_Click to decide whether printing goes through
            // clsRptPublic.s_strChoosePrintDialog.
            set { this.m_blnIsChoosePrinter = value; }
        }

        /// <summary>
        /// 是否用网页显示
        /// </summary>
        [DisplayName("BlpalyByWebBrowser"), Description("是否用网页显示")]
        public bool BlpalyByWebBrowser
        {
            // Must be set before Load for the viewer swap there to happen; m_setWebPage and the
            // preview, print and export handlers also check it.
            get { return this.m_blnDispalyByWebBrowser; }
            set { this.m_blnDispalyByWebBrowser = value; }
        }

        /// <summary>
        /// Consulted only on the web export path, where it chooses CSV text over an Excel export.
        /// </summary>
        [DisplayName("BlpalyByCsv"), Description("CSV")]
        public bool BlpalyByCsv
        {
            get { return m_blnDispalyByCsv; }
            set { m_blnDispalyByCsv = value; }
        }

        #endregion

        #region Desgin窗体无法实现的变量
        /// <summary>
        /// Passed as extra title lines to both Excel export calls in tlsbExport_Click.
        /// </summary>
        public string[] ExcelTitleAddInfoArr;
        /// <summary>
        /// When not null, this table is exported instead of the DataWindow's own contents.
        /// </summary>
        public System.Data.DataTable ExcelData;
        /// <summary>
        /// Title used only with ExcelData; the web path uses the form's Text instead.
        /// </summary>
        public string ExcelTitle = "";
        private string m_strPblName = string.Empty;

        /// <summary>
        /// 数据窗体报表类型
        /// </summary>
        private jalmeDor.Base.Rpt.Gui.enmDataWindowReportType m_enmDataWindowReportType;


        private bool m_blnIsChoosePrinter = false;
        private bool m_blnDispalyByWebBrowser = false;

        private bool m_blnDispalyByCsv = false;

        /// <summary>
        /// 网页打印Obj
        /// </summary>
        public jalmeDor.Pub.Utility.PageProperty objWebInfo;

        #endregion



        public frmDataWindowReportBase()
        {
            InitializeComponent();
            // Created here so callers can fill Title, QueryDate and PrintDate before m_setWebPage
            // copies them.
            objWebInfo = new jalmeDor.Pub.Utility.PageProperty();
        }

        private void pnlCondition_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rHeader;
            Color[] BackColors = new Color[] 
            { 
                Color.FromArgb(255, 255, 255), 
                Color.FromArgb(255, 255, 255) 
            };
            float[] Steps = new float[] { 0.0f, 1.0f };
            // The fill starts below the title at Top + Bottom: with the label at Top 13 and height
            // 19, Bottom is 32, so y is 45, and on the 240 x 703 panel the rectangle is 236 wide
            // and 658 high.
            rHeader = new Rectangle(0, lblConditionTitle.Top + lblConditionTitle.Bottom, pnlCondition.Width - 4, pnlCondition.Height - (lblConditionTitle.Top + lblConditionTitle.Bottom));
            // Both colour stops are white, so the gradient fill paints a solid white block.
            jalmeDor.Pub.Utility.clsColorHandler.m_mthFillGradual(e.Graphics, rHeader, BackColors, Steps, 0.0f);

            e.Graphics.DrawLine(Pens.DarkGray, 0, 0, pnlCondition.Width - 4, 0);
            Pen p = new Pen(Color.FromArgb(205, 205, 205), 1);
            // A light grey rule two pixels above the fill's top edge (y = 43 with the designer
            // layout) marks off the title row.
            e.Graphics.DrawLine(p, 0, (lblConditionTitle.Top + lblConditionTitle.Bottom) - 2, pnlCondition.Width - 4 + 1, (lblConditionTitle.Top + lblConditionTitle.Bottom) - 2);
            // A vertical rule at x = Width - 3 (237 for a 240-wide panel) runs the full height as
            // the panel's right border.
            e.Graphics.DrawLine(p, pnlCondition.Width - 4 + 1, 0, pnlCondition.Width - 4 + 1, pnlCondition.Height);

        }

        #region 按钮事件


        /// <summary>
        /// 预览
        /// </summary>
        private void tlsbPreview_Click(object sender, EventArgs e)
        {
            if (this.m_blnDispalyByWebBrowser)
            {
                // Web mode uses the browser's own print preview and skips the DataWindow entirely.
                webBrowser.ShowPrintPreviewDialog();
                return;
            }
            if (!String.IsNullOrEmpty(dwcViewer.DataWindowObject))
            {
                // The Preview flag is toggled, so a second click returns the DataWindow from print
                // preview to the normal view.
                dwcViewer.PrintProperties.Preview = !dwcViewer.PrintProperties.Preview;
            }
        }

        /// <summary>
        /// 打印
        /// </summary>
        private void tlsbPrint_Click(object sender, EventArgs e)
        {
            if (this.Print_Click != null)
            {
                // A subscriber replaces built-in printing completely; neither the web nor the
                // DataWindow path runs.
                this.Print_Click(sender, e);
                return;
            }
            if (this.m_blnDispalyByWebBrowser)
            {
                webBrowser.Print();
                return;
            }
            if (dwcViewer.LibraryList != string.Empty && dwcViewer.DataWindowObject != string.Empty)
            {
                try
                {
                    // When IsChoosePrinter was set, printing goes through the shared helper in
                    // clsRptPublic; otherwise the control prints directly.
                    if (this.m_blnIsChoosePrinter)
                    {
                        clsRptPublic.s_strChoosePrintDialog(dwcViewer, false);
                    }
                    else
                    {
                        dwcViewer.Print(false);
                    }
                }
                catch (Exception exSys)
                {
                    // Errors from printing are shown to the user and not rethrown.
                    MessageBox.Show(exSys.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void tlsbExport_Click(object sender, EventArgs e)
        {
            if (this.Export_Click != null)
            {
                // As with printing, a subscriber takes over export entirely.
                this.Export_Click(sender, e);
                return;
            }
            if (this.m_blnDispalyByWebBrowser)
            {
                try
                {
                    // The table comes from m_setWebPage; if it was never called, or the table has
                    // no rows, the click does nothing and shows no message.
                    System.Data.DataTable dtResult = this.webBrowser.Tag as System.Data.DataTable;
                    if (dtResult != null && dtResult.Rows.Count > 0)
                    {
                        if (m_blnDispalyByCsv)
                        {
                            // In CSV mode the CSV text is shown in a message box; no file is
                            // written here.
                            MessageBox.Show(clsExcelExporter.DataTableToCSV(dtResult), "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            // The web export uses the form's caption as the sheet title.
                            clsExcelExporter.m_mthExportDataTableToExcel("", this.Text, this.ExcelTitleAddInfoArr, dtResult, true);
                        }
                    }
                }
                catch (Exception exSys)
                {
                    MessageBox.Show(exSys.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                return;
            }

            if (dwcViewer.LibraryList != string.Empty && dwcViewer.DataWindowObject != string.Empty)
            {
                try
                {
                    // Only PtDw and unlisted values export anything; RptDw and MultiDw fall
                    // through empty branches.
                    switch (m_enmDataWindowReportType)
                    {
                        case enmDataWindowReportType.PtDw:
                        default:
                            if (this.ExcelData != null)
                            {
                                // Excel导出，应该以表格上的标题为准。
                                clsExcelExporter.m_mthExportDataTableToExcel("", this.ExcelTitle, this.ExcelTitleAddInfoArr, this.ExcelData, true);
                            }
                            else
                            {
                                // Without ExcelData, the DataWindow control itself is handed to
                                // the exporter.
                                clsExcelExporter.m_mthExportPtDwToExcel(dwcViewer);
                            }
                            break;
                        case enmDataWindowReportType.RptDw:

                            break;
                        case enmDataWindowReportType.MultiDw:

                            break;
                    }
                }
                catch (Exception exSys)
                {
                    MessageBox.Show(exSys.Message, "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        private void tlsbClose_Click(object sender, EventArgs e)
        {
            // FindForm on a form returns that form, so this closes the report window itself.
            Form f = this.FindForm();
            if (f != null)
            {
                f.Close();
            }
        }

        #endregion

        /// <summary>
        /// 转换换行$$符为Label识别的" "换行符,在sql字段里以$$显示换行
        /// </summary>
        /// <param name="str">要换行的字串</param>
        /// <param name="len">每行字符个数</param>
        /// <param name="newstr">转换后的字串</param>
        public void m_mthConvertNewLineStrLbl(string str, int len, ref string newstr)
        {

            // Appends chunks of len characters to newstr, joined by the DataWindow escape "~r~n";
            // e.g. "ABCDEFG" with len 3 and newstr "" gives "ABC~r~nDEF~r~nG". newstr is appended
            // to, never reset, so start it empty. len must be positive: with 0 the remaining
            // string never shrinks. Recursion depth grows with str.Length / len.
            if (str.Length <= len)
                newstr = newstr + str;
            else
            {
                newstr = newstr + str.Substring(0, len) + "~r~n";
                m_mthConvertNewLineStrLbl(str.Substring(len), len, ref newstr);
            }
        }

        /// <summary>
        /// 转换换行$$符为datawindow Column识别的" "换行符,在sql字段里以$$显示换行
        /// </summary>
        /// <param name="str">要换行的字串</param>
        /// <param name="len">每行字符个数</param>
        /// <param name="newstr">转换后的字串</param>
        private void m_mthConvertNewLineStrCol(string str, int len, ref string newstr)
        {
            // Same chunking as m_mthConvertNewLineStrLbl but joined by a space: "ABCDEFG" with len
            // 3 becomes "ABC DEF G".
            if (str.Length <= len)
                newstr = newstr + str;
            else
            {
                newstr = newstr + str.Substring(0, len) + " ";
                m_mthConvertNewLineStrCol(str.Substring(len), len, ref newstr);
            }
        }

        /// <summary>
        /// DataWindow双击事件
        /// </summary>
        private void dwcViewer_DoubleClick(object sender, EventArgs e)
        {
            // Forwards the DataWindow's double-click only when someone has subscribed; otherwise
            // it is ignored.
            if (this.DataWindowControl_DoubleClick != null)
            {
                this.DataWindowControl_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// load事件
        /// </summary>
        private void frmDataWindowReportBase_Load(object sender, EventArgs e)
        {
            // Both viewers are docked Fill inside panel2, so beside swapping visibility
            // BringToFront puts the browser on top of the DataWindow.
            if (this.m_blnDispalyByWebBrowser)
            {
                dwcViewer.Visible = false;
                webBrowser.Visible = true;
                webBrowser.BringToFront();
            }

        }
        /// <summary>
        /// 网页显示
        /// </summary>
        /// <param name="dtResult">数据源</param>
        public void m_setWebPage(System.Data.DataTable dtResult)
        {
            // Does nothing unless web mode is on; the table is kept in Tag so tlsbExport_Click can
            // export it later.
            if (this.m_blnDispalyByWebBrowser)
            {
                webBrowser.Tag = dtResult;
                this.dwcViewer.Visible = false;
                this.webBrowser.Visible = true;
                // Title and dates are copied from objWebInfo at call time, so later changes to
                // objWebInfo do not affect a page already shown.
                jalmeDor.Pub.Utility.clsWebPrint webpage = new jalmeDor.Pub.Utility.clsWebPrint();
                webpage.PageJson.Title = this.objWebInfo.Title;
                webpage.PageJson.QueryDate = this.objWebInfo.QueryDate;
                webpage.PageJson.PrintDate = this.objWebInfo.PrintDate;
                // The web address is a system parameter looked up for the current hjalriria ID.
                webpage.WebUri = clsGlobalParameterSettingTool.s_strGetSysParameterValue("9124", clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                // clsWebPrint renders dtResult into the browser through the WebPrint.aspx page,
                // based at the address read above.
                webpage.WebPrintEntrance(this.webBrowser, "WebPrint.aspx", dtResult);
            }
        }


        #region 美化代码

        /// <summary>
        /// The designer wires only tlsbPreview's MouseEnter and MouseLeave, which turn it red on
        /// hover and back to white on leave.
        /// </summary>
        private void tlsbPreview_MouseEnter(object sender, EventArgs e)
        {
            tlsbPreview.BackColor = System.Drawing.Color.Red;
        }

        private void tlsbExport_MouseEnter(object sender, EventArgs e)
        {
            tlsbExport.BackColor = System.Drawing.Color.Red;
        }

        private void tlsbClose_MouseEnter(object sender, EventArgs e)
        {
            tlsbClose.BackColor = System.Drawing.Color.Red;
        }

        private void tlsbPreview_MouseLeave(object sender, EventArgs e)
        {
            tlsbPreview.BackColor = System.Drawing.Color.White;
        }

        private void tlsbPrint_MouseEnter(object sender, EventArgs e)
        {
            tlsbPrint.BackColor = System.Drawing.Color.White;
        }

        private void tlsbPrint_MouseLeave(object sender, EventArgs e)
        {
            tlsbPrint.BackColor = System.Drawing.Color.White;
        }

        private void tlsbExport_MouseLeave(object sender, EventArgs e)
        {
            tlsbExport.BackColor = System.Drawing.Color.White;
        }

        private void tlsbClose_MouseLeave(object sender, EventArgs e)
        {
            tlsbClose.BackColor = System.Drawing.Color.White;
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            int lblfirstw = panel1.Left;
            int lblfirsth = panel1.Top + panel1.Bottom;
            int lblftemp = panel1.Width;
            int lblflong = panel1.Height;
            Pen p = new Pen(Color.FromArgb(255, 0, 0), 1);
            // panel1 docks at the top with Top 0, so Bottom equals its height 45 and the grey rule
            // is drawn at y = 42, across the toolbar's width.
            e.Graphics.DrawLine(Pens.DarkGray, 0, panel1.Bottom - 3, panel1.Right, panel1.Bottom - 3);
        }

        #endregion





    }
}
