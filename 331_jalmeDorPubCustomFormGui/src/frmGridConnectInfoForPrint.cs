/*
 * Loads stored records of one table-style custom form, lets the user pick some of them in a
 * check-box tree, splices their contents into the form's tab pages and prints the result sheet by
 * sheet. The constructor builds one tab page per configured form page through m_mthInit. Load then
 * fetches any missing record contents on a background task and fills the tree. The splice button
 * clears the tabs, rebuilds each grid from its page XML in m_mthClear and reads the chosen
 * contents in. Printing runs through a preview dialog whose PrintDocument calls PrintPage once per
 * sheet, with GridName, m_GridsNeedTurnPage, m_intIndex, PageIndex and objPrint carrying the
 * position between calls until EndPrint resets them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using jalmeDor.Base.Control;
using jalmeDor.Base.Global.Info;
using jalmeDor.Base.ObjectGenerator;
using jalmeDor.Base.Gui;
using jalmeDor.Base.ValueObject;
using jalmeDor.Pub.Utility;
using jalmeDor.Pub.Template;
using System.Xml;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells;
using SourceGrid;
using System.Drawing.Printing;
using System.Drawing;
using System.Threading.Tasks;
using jalmeDor.Pub.PrintPreview;

namespace jalmeDor.Pub.CustomForm.Gui
{
    public partial class frmGridConnectInfoForPrint : frmMDI_Child_Base
    {
        #region 属性
        /// <summary>
        /// 窗体配置文件工具类
        /// </summary>
        clsConfigXmlTool m_objConfigXmlTool = null;
        /// <summary>
        /// 存储调用窗体时传入的参数对象
        /// </summary>
        clsCustom_SubmitValue m_objSubmitValues = null;
        /// <summary>
        /// 记录值集合
        /// </summary>
        List<clsCustom_Data> Records = new List<clsCustom_Data>();
        #endregion

        #region 外部直接引用属性和控制文件

        /// <summary>
        /// Used by the preview dialog in m_lngSubPrint; its PrintPage and EndPrint handlers hold
        /// all of the pagination logic.
        /// </summary>
        public PrintDocument m_pdcPrintDocument = null;
        #endregion
        #region 构造函数
        /// <param name="count">存储调用窗体时传入的参数对象</param>
        public frmGridConnectInfoForPrint(List<clsCustom_Data> Datas,clsCustom_SubmitValue count)
        {
            // Must exist before m_mthInit runs, because m_mthInit can set ChangePrint, whose
            // setter writes DefaultPageSettings.Landscape on this document.
            m_pdcPrintDocument = new PrintDocument();
            m_pdcPrintDocument.EndPrint += new PrintEventHandler(m_pdcPrintDocument_EndPrint);
            m_pdcPrintDocument.PrintPage += new PrintPageEventHandler(m_pdcPrintDocument_PrintPage);
            // The controls must exist before m_mthInit adds tab pages to m_tabContainer.
            InitializeComponent();
            Records = Datas;
            m_mthInit(count);
        }

        /// <summary>
        /// 打印结束发生
        /// </summary>
        public void m_pdcPrintDocument_EndPrint(object sender, PrintEventArgs e)
        {
            // Resets all pagination state so the next run, such as printing after a preview,
            // starts again at tab 0 and page number 1. objPrint is replaced so no layout state
            // from the previous run carries over.
            GridName = string.Empty;
            m_GridsNeedTurnPage = false;
            m_intIndex = 0;
            PageIndex = 1;
            objPrint = new clsGUIPrintTool();
            return;
        }
        /// <summary>
        /// 指定的打印页
        /// </summary>
        public void m_pdcPrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            #region 页码
            // Footer band 50 units tall that starts 80 units above the bottom edge. For page
            // bounds 827 x 1169 it spans y = 1089 to 1139, and the page number text is centred in
            // it.
            Rectangle rect = new Rectangle(0, e.PageBounds.Height - 80, e.PageBounds.Width, 50);
            StringFormat format = new StringFormat();
            format.Alignment = StringAlignment.Center;
            format.LineAlignment = StringAlignment.Center;
            e.Graphics.DrawString("第 " + PageIndex.ToString() + " 页", new Font("宋体", 11), Brushes.Black, rect, format);
            // Incremented for every sheet, whichever branch below runs.
            PageIndex += 1;
            #endregion
            // Grid continuation mode, reached only after every tab page has been printed once and
            // one grid reported that its rows did not fit. Each further sheet repeats the retained
            // controls and lets that grid draw its next portion. HasMorePages is not set in this
            // branch, so any further sheet is left to the Draw calls that receive e.
            if (GridName != string.Empty && GridName != null && GridName != "" && m_GridsNeedTurnPage)
            {
                // One flag is shared by all Draw calls for a tab page and passed by reference, so
                // each draw sees what the earlier ones set.
                bool flag = false;
                foreach (TabPage tp in m_tabContainer.TabPages)
                {
                    try
                    {
                        string strjson = string.Empty;
                        // Looks the grid up by control name on every tab page. On a page without
                        // it, myGrid is null, and the resulting exception is caught below, which
                        // skips that page.
                        ctlSourceGrid myGrid = (ctlSourceGrid)tp.Controls[GridName];
                        foreach (Control ctl in tp.Controls)
                        {
                            if (ctl is ctlLabel)
                            {
                                ctlLabel lb = ctl as ctlLabel;
                                if (lb.是否分页需要保留打印)
                                {
                                    lb.Draw(e, ref flag);
                                    // A retained control lying entirely below the grid's bottom
                                    // edge marks the grid to also print its footer controls. For
                                    // example, grid Top 100 and Height 300 with a label at Top 420
                                    // sets the mark.
                                    if (ctl.Top > myGrid.Top + myGrid.Height)
                                    {
                                        myGrid.needToPrintFootOtherControl = true;
                                    }
                                }
                            }
                            else if (ctl is ctlRichTextBox)
                            {
                                ctlRichTextBox rtb = ctl as ctlRichTextBox;
                                if (rtb.是否分页需要保留打印)
                                {
                                    rtb.Draw(e, ref flag);
                                    if (ctl.Top > myGrid.Top + myGrid.Height)
                                    {
                                        myGrid.needToPrintFootOtherControl = true;
                                    }
                                }
                            }
                            else if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS rtb = ctl as ctlRichTextBox_DS;
                                if (rtb.是否分页需要保留打印)
                                {
                                    rtb.Draw(e, ref flag);
                                    if (ctl.Top > myGrid.Top + myGrid.Height)
                                    {
                                        myGrid.needToPrintFootOtherControl = true;
                                    }
                                }
                            }
                        }
                        ((infPublicFuntion)myGrid).Draw(e, ref flag, ref strjson);
                    }
                    catch { }
                }
            }
            else
            {
                #region 保留打印
                // Normal mode. First redraws the controls marked to be kept on every sheet from
                // each tab page already printed, indices 0 to m_intIndex − 1, so their headers
                // carry over to later sheets.
                for (int i = 0; i < m_intIndex; i++)
                {
                    try
                    {
                        foreach (Control ctl in m_tabContainer.TabPages[i].Controls)
                        {
                            // Here flag starts false for each control, unlike the grid branch,
                            // where one flag spans a whole tab page.
                            bool flag = false;
                            if (ctl is ctlLabel)
                            {
                                ctlLabel lb = ctl as ctlLabel;
                                if (lb.是否分页需要保留打印)
                                {
                                    lb.Draw(e, ref flag);
                                }
                            }
                            else if (ctl is ctlRichTextBox)
                            {
                                ctlRichTextBox rtb = ctl as ctlRichTextBox;
                                if (rtb.是否分页需要保留打印)
                                {
                                    rtb.Draw(e, ref flag);
                                }
                            }
                            else if (ctl is ctlRichTextBox_DS)
                            {
                                ctlRichTextBox_DS rtb = ctl as ctlRichTextBox_DS;
                                if (rtb.是否分页需要保留打印)
                                {
                                    rtb.Draw(e, ref flag);
                                }
                            }
                        }
                    }
                    catch
                    { }
                }
                #endregion
                // Example with three tabs that each fit. Sheet 1 prints tab 0 and sets the index
                // to 1. Sheet 2 repeats tab 0's retained controls, prints tab 1 and sets the index
                // to 2. Sheet 3 prints tab 2, the index reaches 3, and printing ends with the
                // index reset to 0.
                while (m_intIndex < m_tabContainer.TabCount)
                {
                    // objPrint reports through the ref arguments whether the tab overflows the
                    // sheet and, when a grid overflows, that grid's name.
                    objPrint.m_mthPrintPage(m_tabContainer.TabPages[m_intIndex], e, false, ref m_blnIsNeedTurnPage, ref GridName);
                    if (m_blnIsNeedTurnPage)
                    {
                        // Overflow not caused by a grid: another sheet is requested without
                        // advancing m_intIndex, so the next call continues the same tab page.
                        if (GridName == string.Empty || GridName == null || GridName == "")
                        {
                            e.HasMorePages = true;
                            return;
                        }
                    }
                    // Reached when the tab fit or when a grid overflowed. In the grid case, the
                    // rest of the grid is deferred to continuation mode after the last tab.
                    m_intIndex += 1;
                    m_blnIsNeedTurnPage = false;
                    // At most one new tab page starts on each sheet.
                    if (m_intIndex != m_tabContainer.TabCount)
                    {
                        e.HasMorePages = true;
                        return;
                    }
                    else
                    {
                        // After the last tab, a pending grid overflow switches to continuation
                        // mode for the following sheets instead of ending the job.
                        if (GridName == string.Empty || GridName == null || GridName == "")
                        {
                        }
                        else
                        {
                            m_GridsNeedTurnPage = true;
                            e.HasMorePages = true;
                            return;
                        }
                        break;
                    }
                }
                e.HasMorePages = false;
                // Reset so a reprint from the same document starts at the first tab.
                m_intIndex = 0;
            }
        }

        /// <summary>
        /// Lowest control bottom (Top + Height) of each tab page, in tab order, rebuilt in
        /// m_mthInit.
        /// </summary>
        List<int> PageControlBottom = new List<int>();

        private void frmGridConnectInfoForPrint_Load(object sender, EventArgs e)
        {
            // Replaces the tool created in m_mthInit; btnLoad_Click and m_mthClear use this
            // instance.
            m_objConfigXmlTool = new clsConfigXmlTool();
            //取数据
            Task task = new Task(() => {
                System.Threading.Tasks.Parallel.For(0, Records.Count, (i) => {
                    clsCustom_Data record = Records[i];
                    this.BeginInvoke(new Action(() => {
                        lblSatus.Text = "加载：" + record.m_dtmCreateDate.ToString("yyyy-MM-dd HH:mm:ss") + " 的记录中";
                    }));
                    // Only records without content are fetched. The service writes the result
                    // straight into record.m_strContent through the out parameter.
                    if (String.IsNullOrEmpty(record.m_strContent))
                    {
                        Inf_clsCustomFormServ _clsinclsCustomFormServ = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                        try
                        {
                            _clsinclsCustomFormServ.m_lngGetAllRecordContent(
                                      record.m_intRecord_ID.ToString(),
                                      record.m_intForm_ID.ToString(),
                                      out record.m_strContent, Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                        }
                        catch (Exception Ex)
                        {
                            // A failed fetch shows a message, logs the error and returns from this
                            // iteration only. The other records still load, and this record keeps
                            // its empty content.
                            MessageBox.Show("获取记录失败！请重试！");
                            clsLogText objLogText = new clsLogText();
                            objLogText.LogError("连接中间件clsCustomFormServ)操作异常，" + Ex.Message);
                            return;
                        }
                        finally
                        {
                            _clsinclsCustomFormServ = null;
                        }
                    }
                });
                // Runs once Parallel.For has finished. The splice and print buttons, hidden in the
                // designer, appear only now, so neither can be used before loading ends.
                this.BeginInvoke(new Action(() =>
                   {
                       lblSatus.Text = "加载记录结束";
                       btnLoad.Visible = true;
                       btnPrint.Visible = true;
                       foreach (var record in Records)
                       {
                           // Each node carries its record in Tag, which btnLoad_Click reads back.
                           // Nodes are added in the order of Records.
                           TreeNode node1 = new TreeNode();
                           node1.Text = record.m_dtmCreateDate.ToString();
                           node1.Tag = record;
                           tvRecord.Nodes.Add(node1);
                       }
                   }));
            });
            task.Start();
            
        }
        /// <summary>
        /// 拼接记录
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            // Collects the checked records in tree order, which is the order in which their
            // contents are spliced.
            List<clsCustom_Data> checks = new List<clsCustom_Data>();
            foreach (TreeNode node in tvRecord.Nodes)
            {
                if (node.Checked)
                    checks.Add(node.Tag as clsCustom_Data);
            }
            if (checks.Count == 0)
            {
                MessageBox.Show("请勾选左边记录");
                return;
            }
            List<string> records = new List<string>();
            foreach (var item in checks)
            {
                records.Add(item.m_strContent);
            }
            // Clears the tabs and rebuilds their grids first, so contents from an earlier splice
            // do not remain.
            m_mthClear();
            m_objConfigXmlTool.m_mthReadRecoedFromXML(records, this.m_tabContainer);

        }

        protected long m_lngSubPrint()
        {
            bool flag = false;
            // The preview is offered only if the document's printer name matches an installed
            // printer, compared trimmed and case-insensitively. A null name is compared as empty.
            string str = m_pdcPrintDocument.PrinterSettings.PrinterName;
            System.Drawing.Printing.PrinterSettings.StringCollection pInstalledPrinters = PrinterSettings.InstalledPrinters;
            foreach (string pstr in pInstalledPrinters)
            {
                if (pstr.ToLower().Trim() == (str ?? string.Empty).ToLower().Trim())
                {
                    flag = true;
                    break;
                }
            }
            if (flag)
            {
                // The preview dialog drives the PrintPage and EndPrint handlers through this
                // document.
                frmPrintPreviewDialog pp = new frmPrintPreviewDialog();
                pp.Document = m_pdcPrintDocument;
                pp.ShowDialog();
            }
            else
            {
                MessageBox.Show("请设置默认打印机！");
            }
            // Returns 1 whether or not the preview was shown.
            return 1;
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            m_lngSubPrint();
        }

        private void m_mthClear()
        {
            // For every tab page, clears the record content, then replaces each grid with a
            // freshly configured one.
            foreach (TabPage tp in m_tabContainer.TabPages)
            {
                m_objConfigXmlTool.m_mthClearRecordContent(tp);
                //重置网格
                foreach (Control ctl in new System.Collections.ArrayList(tp.Controls))
                {
                    if (ctl is ctlSourceGrid)
                    {
                        ctlSourceGrid grid = ctl as ctlSourceGrid;
                        // The name is kept to find the grid's element in the page XML after the
                        // grid is removed.
                        string OldCtlName = ctl.Name;
                        tp.Controls.Remove(grid);
                        // Disposal is posted with BeginInvoke, so it runs after this handler
                        // returns. It disposes each cell's rich-text editor control and editor,
                        // clears every cell, then disposes the grid.
                        this.BeginInvoke(new Action(() => {
                            for (int i = 0; i < grid.RowsCount; i++)
                            {
                                for (int j = 0; j < grid.ColumnsCount; j++)
                                {
                                    if (grid[i, j] != null)
                                    {
                                        if (grid[i, j].Editor != null)
                                        {
                                            if (grid[i, j].Editor != null)
                                                if (grid[i, j].Editor is SourceGrid.Cells.Editors.RichTextBox && (grid[i, j].Editor as SourceGrid.Cells.Editors.RichTextBox).mControl != null)
                                                    if (!(grid[i, j].Editor as SourceGrid.Cells.Editors.RichTextBox).mControl.IsDisposed)
                                                        (grid[i, j].Editor as SourceGrid.Cells.Editors.RichTextBox).Control.Dispose();

                                            if (grid[i, j].Editor != null)
                                            {
                                                grid[i, j].Editor.Dispose();
                                                grid[i, j].Editor = null;
                                            }
                                        }

                                        grid[i, j] = null;
                                    }
                                }
                            }
                            grid.Dispose();
                            grid = null;
                            GC.Collect();
                        }));
                        // The replacement grid is configured from every page's XML. Each element
                        // with a TYPE attribute whose NAME equals the old grid's name is passed to
                        // ConfigMe, so a name shared by several pages configures the grid more
                        // than once.
                        ctlSourceGrid myGrid = new ctlSourceGrid();
                        foreach (clsCustom_PagesValue item in m_objSubmitValues.m_objPagesArr)
                        {
                            string XMLConfigurations = item.m_strConfiguration;
                            // Parses the stored configuration as an XML fragment with gb2312
                            // encoding. XmlResolver is null, so no external resources are
                            // resolved.
                            XmlParserContext context = new XmlParserContext(null, null, null, XmlSpace.None, Encoding.GetEncoding("gb2312"));
                            XmlTextReader _reader = new XmlTextReader(XMLConfigurations, XmlNodeType.Element, context);
                            _reader.XmlResolver = null;
                            _reader.WhitespaceHandling = WhitespaceHandling.None;
                            while (_reader.Read())
                            {
                                switch (_reader.NodeType)
                                {
                                    case XmlNodeType.Element:
                                        if (_reader.GetAttribute("TYPE") != null && _reader.GetAttribute("NAME").ToString().Trim() == OldCtlName)
                                        {
                                            myGrid.ConfigMe(_reader);
                                            myGrid.Xml = XMLConfigurations;
                                            // Stores the column and row counts right after
                                            // configuration, before any record content is read in.
                                            myGrid.FirstLoadColumnCount = myGrid.ColumnsCount;
                                            myGrid.FirstLoadRowCount = myGrid.RowsCount;
                                        }
                                        break;
                                }
                            }
                        }
                        // The new grid is added even when no element matched.
                        tp.Controls.Add(myGrid);
                    }
                }
            }
        }

        /// <summary>
        /// Name of the grid that overflowed its sheet. When non-empty and m_GridsNeedTurnPage is
        /// set, PrintPage uses continuation mode.
        /// </summary>
        private string GridName = string.Empty;

        private bool m_GridsNeedTurnPage = false;
        ///// <summary>
        ///// 记录移动次数
        ///// </summary>
        private int m_intIndex = 0;

        /// <summary>
        /// One-based number printed in each sheet's footer.
        /// </summary>
        private int PageIndex = 1;

        /// <summary>
        /// Layout tool passed each tab page; it is kept across PrintPage calls and replaced at
        /// EndPrint.
        /// </summary>
        private clsGUIPrintTool objPrint = new clsGUIPrintTool();

        /// <summary>
        /// Set by objPrint for the current tab, and cleared after the tab is finished.
        /// </summary>
        private bool m_blnIsNeedTurnPage = false;

        bool changePrint = false;
        /// <summary>
        /// true selects landscape. The document's orientation, the tab container size (1169 x 827
        /// versus 827 x 1169) and the panel width (1239 versus 859) follow it, and every grid takes
        /// the same PrintMode and recomputes its size.
        /// </summary>
        public bool ChangePrint
        {
            get { return changePrint; }
            set
            {
                /*打印字体设置*/
                m_pdcPrintDocument.DefaultPageSettings.Landscape = value;
                if (value)
                {
                    m_tabContainer.Size = new System.Drawing.Size(1169, 827);
                    this.m_pnlContainer.Width = 1239;
                }
                else
                {
                    // In portrait, the sizes are reset only when the panel is not already 859
                    // wide.
                    if (this.m_pnlContainer.Width != 859)
                    {
                        this.m_pnlContainer.Width = 859;
                        m_tabContainer.Size = new System.Drawing.Size(827, 1169);
                    }
                }

                foreach (TabPage tp in m_tabContainer.TabPages)
                {
                    foreach (Control ctl in tp.Controls)
                    {
                        if (ctl is ctlSourceGrid)
                        {
                            (ctl as ctlSourceGrid).PrintMode = value;
                            (ctl as ctlSourceGrid).Width = (ctl as ctlSourceGrid).getWidth();
                            (ctl as ctlSourceGrid).Height = (ctl as ctlSourceGrid).getHeight();
                        }
                    }
                }

                // The backing field is set last, after the layout change.
                changePrint = value;
            }
        }
        /// <summary>
        /// 初始表单内容体界面
        /// </summary>
        private void m_mthInit(clsCustom_SubmitValue p_objFormFormat)
        {
            // Hidden while pages and controls are built, and shown again at the end, even when the
            // data is missing.
            m_tabContainer.Visible = false;
            m_objConfigXmlTool = new clsConfigXmlTool();

            //1、存储传入的界面格式对象
            m_objSubmitValues = p_objFormFormat;
            this.Text = m_objSubmitValues.m_strFormName;
            // Page configurations that were not passed in are fetched from the service into
            // m_objSubmitValues.m_objPagesArr.
            if (m_objSubmitValues.m_objPagesArr == null)
            {
                Inf_clsCustomFormServ myservice = jalmeDor.Base.ObjectGenerator.clsServiceProxyFactory.Create<Inf_clsCustomFormServ>();
                long lngRes = myservice.m_lngGetSubmitPageAndConfig(m_objSubmitValues.m_intFormID, out m_objSubmitValues.m_objPagesArr, jalmeDor.Base.Global.Info.clsGlobalValueTool.m_OblGlobalHjalriria.m_strHJALRIRIAID_CHR);
                myservice = null;
            }

            if (m_objSubmitValues.m_objPagesArr == null)
            {
                MessageBox.Show("数据已丢失！");
                m_tabContainer.Visible = true;
            }
            else
            {
                for (int i = 0; i < m_objSubmitValues.m_objPagesArr.Length; i++)
                {
                    // The tab title uses the page's m_intPages value; for example, 2 gives "第2页".
                    TabPage tp = new TabPage("第" + m_objSubmitValues.m_objPagesArr[i].m_intPages.ToString().Trim() + "页");
                    tp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    tp.BackColor = Color.White;
                    tp.AutoScroll = true;
                    this.m_tabContainer.TabPages.Add(tp);

                    #region 解析配置文件,创建并放置界面上的控件
                    m_objConfigXmlTool.m_mthConfigXmlToGUI(m_objSubmitValues.m_objPagesArr[i].m_strConfiguration, tp, true);
                    // Rebuilt over all tab pages each time a page is added, so after the loop it
                    // holds one entry per tab page. Earlier pages are processed again on each
                    // pass.
                    PageControlBottom = new List<int>();
                    foreach (TabPage p in this.m_tabContainer.TabPages)
                    {
                        int MaxBottom = 0;
                        foreach (Control SC in p.Controls)
                        {
                            // Check boxes, checked lists and radio lists are brought to the front
                            // so overlapping controls do not cover them.
                            if (SC is ctlCheckBox || SC is jalmeDor.Base.Control.ctlCheckedListBox || SC is ctlRadioList)
                            {
                                SC.BringToFront();
                            }
                            if (SC is ctlSourceGrid)
                            {
                                // The form's orientation follows grid PrintMode; with several
                                // grids, the last one visited decides it.
                                this.ChangePrint = ((ctlSourceGrid)SC).PrintMode;
                            }
                            // For example, controls at Top 10 Height 20 and Top 50 Height 30 give
                            // MaxBottom 80. Every control is cast to infPublicFuntion to store its
                            // starting height and top.
                            if (SC.Top + SC.Height > MaxBottom)
                                MaxBottom = SC.Top + SC.Height;
                            ((infPublicFuntion)SC).DefaultHeight = SC.Height;
                            ((infPublicFuntion)SC).DefaultTop = SC.Top;
                        }
                        PageControlBottom.Add(MaxBottom);
                    }
                    #endregion
                }
                m_tabContainer.Visible = true;
            }
        }

        #endregion

        private void cbkall_CheckedChanged(object sender, EventArgs e)
        {
            // Sets every node to the state of the select-all box, so unchecking the box unchecks
            // all nodes.
            foreach (TreeNode node in tvRecord.Nodes)
            {
                node.Checked = cbkall.Checked;
            }
        }

    }
}
