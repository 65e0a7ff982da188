/*
 * Runs as a separate process that receives a flow-document XAML string over a named pipe, lays it
 * out in an offscreen editor, and then either shows a preview window or sends the pages to a
 * printer. Main reads the command line, strips image and equation source nodes, and loads the XAML
 * into an Editor hosted in a small topmost WinForms window. DealFlowDocument then builds a print
 * copy of the document, clears its editing colours and pulls out the front and back cover
 * sections. It hands each cover section to GetCoverOrBackPage, which lays it out on its own and
 * returns its page visuals. Main lays out the body, puts cover pages in front and back pages
 * behind, and then previews, prints directly when the paper size matches, or asks through a print
 * dialog. Each layout pass swaps documents in and out of the same RichTextBoxEx and restores the
 * previous document afterwards.
 */
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Controls;
using jalmeDor.EmrEditor.Elements;
using jalmeDor.EmrEditor.Plug.Preview;
using jalmeDor.Pub.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Printing;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Xps.Packaging;

namespace jalmeDor.EmrEditor.Plug.PrintPreview
{
    /// <summary>
    /// Holds the entry point and the static helpers it uses to turn the piped XAML into printable
    /// pages.
    /// </summary>
    class Program
    {
        /// <summary>
        /// WPF documents and controls must be created on a single-threaded apartment thread, which
        /// this attribute gives the entry thread.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            //从管道获取参数
            App app = new App();

            // Four arguments lead to printing and a fifth argument, of any value, switches to the
            // preview window. Fewer than four only show the usage message.
            if (args != null && args.Length >= 4)
            {
                app.m_strPipeName = args[0];
                // TryParse leaves the height at 0 when the text is not a number.
                double.TryParse(args[1], out app.m_dblHeaderHeight);
                double.TryParse(args[2], out app.m_dblFooterHeight);
                string padding = args[3];
                // The padding argument must hold at least four comma-separated numbers in left,
                // top, right, bottom order. For example, 10,20,10,30 gives 10 left, 20 top, 10
                // right and 30 bottom. Parsing uses the current culture's number format.
                app.m_thickness = new Thickness(Double.Parse(padding.Split(',')[0]), Double.Parse(padding.Split(',')[1]), Double.Parse(padding.Split(',')[2]), Double.Parse(padding.Split(',')[3]));
                 app.m_blnSilent =true;

                // The XAML is read only after the pipe name has been stored on the App instance
                // above.
                string strXaml = app.m_strLoadDocmentStringFromPipe();

                FixedDocumentSequence fds = null;
                try
                {
                    // Image and equation source nodes are removed before parsing, so the parsed
                    // document and the editor both load the stripped text.
                    strXaml = removeSoueceNode(strXaml);
                    FlowDocument doc = XamlReader.Parse(strXaml) as FlowDocument;
                    List<PrintCase> lstPrintSetting = new List<PrintCase>();
                    // The editor serves as the layout engine: its RichTextBoxEx paginates the
                    // document and exposes the page visuals, margins, and header and footer data
                    // used below.
                    Editor temp = new Editor();
                    temp.Document.PagePadding = app.m_thickness;
                    temp.m_mthLoad(strXaml, EditorStatus.Print, null, EditorSaveMode.XML, new string[0]);
                    // Elements are initialised on the parsed document before that same document
                    // replaces the editor's own one and fresh() lays it out with the piped
                    // padding.
                    temp.m_mthInitElement(doc);
                    (temp.Document.Parent as RichTextBoxEx).Document = doc;
                    (temp.Document.Parent as RichTextBoxEx).Document.PagePadding = app.m_thickness;
                    (temp.Document.Parent as RichTextBoxEx).fresh();


                    // The editor is placed in a WinForms window that is shown while the layout
                    // passes below run. The window is 300 by 30, topmost, has no taskbar entry,
                    // and shows a status label.
                    System.Windows.Forms.Integration.ElementHost host = new System.Windows.Forms.Integration.ElementHost();
                    System.Windows.Forms.Form frm = new System.Windows.Forms.Form();
                    host.Child = temp;
                    host.Dock = System.Windows.Forms.DockStyle.Fill;
                    frm.Controls.Add(host);
                    frm.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                    System.Windows.Forms.Label miaoshu = new System.Windows.Forms.Label();
                    miaoshu.Text = "准备数据中";
                    frm.Controls.Add(miaoshu);
                    frm.Size = new System.Drawing.Size(300, 30); 
                    miaoshu.Dock = System.Windows.Forms.DockStyle.Fill;
                    miaoshu.BackColor = System.Drawing.Color.White;
                    frm.Text = "准备数据中";
                    frm.ShowIcon = false;
                    frm.ShowInTaskbar = false;
                    frm.ControlBox = false;
                    frm.TopMost = true;
                    frm.Show();

                    temp.Document.PagePadding = app.m_thickness;
                    FlowDocument copydoc = null;
                    string xaml = string.Empty;
                    Thickness oldpadding = new Thickness(0);
                    List<List<System.Windows.Media.ContainerVisual>> Covers = new List<List<System.Windows.Media.ContainerVisual>>();
                    List<List<System.Windows.Media.ContainerVisual>> Backs = new List<List<System.Windows.Media.ContainerVisual>>();
                    List<FlowDocumentExt> UsedDoc = new List<FlowDocumentExt>();
                    // DealFlowDocument receives an empty xaml string, so it serialises the
                    // editor's current document itself. It returns the cleaned print copy, the
                    // padding that copy had in the serialised XAML, and the laid-out cover and
                    // back pages.
                    DealFlowDocument(temp, out copydoc, ref xaml,out oldpadding,out Covers, out Backs,out UsedDoc);

                    if (args.Length == 5)
                    {
                        frm.Hide();
                        PreviewWindow p = new PreviewWindow();
                        p.Document = copydoc;
                        p.StrXaml = xaml;

                        RichTextBoxEx rtbp = temp.Document.Parent as RichTextBoxEx;

                        FlowDocument oldDocument = rtbp.Document;

                        // The print copy is swapped into the editor and laid out with its
                        // serialised padding. This replaces the editor padding that
                        // DealFlowDocument had assigned to it.
                        rtbp.Document = copydoc;
                        rtbp.Document.PagePadding = oldpadding;
                        rtbp.fresh();

                        // PageInfo gathers everything the editor computed for this layout: page
                        // size and count, per-page visuals, header and footer data, margins, page
                        // offsets and glyph drawings.
                        PageInfo pi = new PageInfo();
                        pi.Padding = copydoc.PagePadding;
                        pi.PageCount = rtbp.PageCount;
                        pi.PageSize = new Size(copydoc.PageWidth, copydoc.PageHeight);
                        pi.PageVisuals = rtbp.PageVisuals;
                        pi.headers = rtbp.headers;
                        pi.footers = rtbp.footers;
                        if (rtbp.HeadVisual != null)
                            pi.HeadVisualDescendantBounds = rtbp.HeadVisual.DescendantBounds;
                        if (rtbp.FootVisual != null)
                            pi.FootVisualDescendantBounds = rtbp.FootVisual.DescendantBounds;
                        pi.MarginTop = rtbp.MarginTop;
                        pi.MarginBot = rtbp.MarginBot;
                        pi.PageYs = rtbp.PageYs;
                        pi.PageByRowInfos = rtbp.PageByRowInfos;
                        pi.AllGlyphRunDrawing = rtbp.AllGlyphRunDrawing;


                        // The preview window receives this PageInfo before the print visuals are
                        // set and before the cover and back pages are added.
                        p.PageInfoNotClean = pi;

                        rtbp.SetPrintVisual(pi);

                        // Each entry in Covers is one page's list of visuals. Walking them
                        // backwards while inserting at index 0 keeps their order: covers A and B
                        // put B at 0, then A at 0, leaving A, B before the body pages.
                        pi.PageCount += Covers.Count;
                        for (int x = Covers.Count - 1; x >= 0;x--)
                        {
                            pi.PageVisuals.Insert(0, Covers[x]);
                        }
                        // Back pages are appended after the body in their own order. Both counts
                        // are added so that PageCount matches the list.
                        pi.PageCount += Backs.Count;
                        for (int x = 0; x < Backs.Count; x++)
                        {
                            pi.PageVisuals.Add(Backs[x]);
                        }


                        // The editor gets its original document back, with the serialised padding
                        // applied to it.
                        rtbp.Document = oldDocument;
                        rtbp.Document.PagePadding = oldpadding;

                        p.Topmost = true;
                        p.ShowDialog();
                    }
                    else
                    {
                        // This branch repeats the preview branch's layout steps but converts the
                        // pages for printing instead of opening a window.
                        RichTextBoxEx rtbp = temp.Document.Parent as RichTextBoxEx;

                        FlowDocument oldDocument = rtbp.Document;

                        rtbp.Document = copydoc;
                        rtbp.Document.PagePadding = oldpadding;
                        rtbp.fresh();

                        PageInfo pi = new PageInfo();
                        pi.Padding = copydoc.PagePadding;
                        pi.PageCount = rtbp.PageCount;
                        pi.PageSize = new Size(copydoc.PageWidth, copydoc.PageHeight);
                        pi.PageVisuals = rtbp.PageVisuals;
                        pi.headers = rtbp.headers;
                        pi.footers = rtbp.footers;
                        if (rtbp.HeadVisual != null)
                            pi.HeadVisualDescendantBounds = rtbp.HeadVisual.DescendantBounds;
                        if (rtbp.FootVisual != null)
                            pi.FootVisualDescendantBounds = rtbp.FootVisual.DescendantBounds;
                        pi.MarginTop = rtbp.MarginTop;
                        pi.MarginBot = rtbp.MarginBot;
                        pi.PageYs = rtbp.PageYs;
                        pi.PageByRowInfos = rtbp.PageByRowInfos;
                        pi.AllGlyphRunDrawing = rtbp.AllGlyphRunDrawing;

                        rtbp.SetPrintVisual(pi);

                        pi.PageCount += Covers.Count;
                        for (int x = Covers.Count - 1; x >= 0; x--)
                        {
                            pi.PageVisuals.Insert(0, Covers[x]);
                        }
                        pi.PageCount += Backs.Count;
                        for (int x = 0; x < Backs.Count; x++)
                        {
                            pi.PageVisuals.Add(Backs[x]);
                        }

                        rtbp.Document = oldDocument;
                        rtbp.Document.PagePadding = oldpadding;


                        // The combined pages are converted to an XPS document, whose fixed
                        // document sequence supplies the paginator for printing.
                        XpsDocumentExt xpsDoc = XamlHelper.ConvertToXpsDocument(pi);
                        fds = xpsDoc.GetFixedDocumentSequence();

                        if (fds != null)
                        {
                            bool setQueue = false;
                            bool horizontal = false;
                            PageMediaSize pUse = null;
                            PrintQueue pqUse = null;

                            try
                            {
                                // Any failure creating the print server or reading the default
                                // queue shows a message and ends Main without printing.
                                LocalPrintServer server = new LocalPrintServer();
                                pqUse = LocalPrintServer.GetDefaultPrintQueue();
                            }
                            catch (Exception)
                            {
                                MessageBox.Show("读取打印机信息失败！");
                                return;
                            }

                            PrintDialog pd = new PrintDialog();
                            if (pqUse != null)
                            {
                                // The paper size comes from the document parsed from the piped
                                // XAML, not from the print copy.
                                Size sz = new Size(doc.PageWidth, doc.PageHeight);
                                ReadOnlyCollection<PageMediaSize> coll = pqUse.GetPrintCapabilities().PageMediaSizeCapability;

                                foreach (PageMediaSize p in coll)
                                {
                                    // A media size matches when both sides are within 2 units.
                                    // Document 794 by 1123 against media 794 by 1123 matches here
                                    // as portrait. The swapped test runs only when the heights
                                    // differ: document 1123 wide by 794 high fails the height
                                    // test, then matches swapped and sets horizontal. The first
                                    // match wins, and a media size with no width or height never
                                    // matches.
                                    if (sz.Height <= p.Height + 2 && sz.Height >= p.Height - 2)
                                    {
                                        if (sz.Width <= p.Width + 2 && sz.Width >= p.Width - 2)
                                        {
                                            pUse = p;
                                            setQueue = true;
                                            break;
                                        }
                                    }
                                    else if (sz.Width <= p.Height + 2 && sz.Width >= p.Height - 2
                                            && sz.Height <= p.Width + 2 && sz.Height >= p.Width - 2)
                                    {
                                        horizontal = true;
                                        pUse = p;
                                        setQueue = true;
                                        break;
                                    }
                                }
                            }

                            // With a matching paper size, the job goes straight to the default
                            // queue with that size and orientation, and no dialog is shown.
                            if (setQueue)
                            {
                           pd.PrintQueue = pqUse;
                           pd.PrintTicket.PageMediaSize = pUse;
                                if (horizontal)
                                    pd.PrintTicket.PageOrientation = PageOrientation.Landscape;
                                 try
                                 {
                                    PrintDialogWithPageRange printDialogWithPageRange = new PrintDialogWithPageRange();
                                    // Errors while printing are written to the log rather than
                                    // shown, and app.m_thickness is passed along with the
                                    // paginator.
                                    printDialogWithPageRange.PrintDocument(pd, fds.DocumentPaginator, "电子病历4.0", app.m_thickness);
                                 }
                                 catch (Exception ex)
                                 {
                                    clsLogText log = new clsLogText();
                                    bool w = log.LogError(ex);
                                 }
                            }
                            else
                            {
                                // Without a matching size, the user picks a printer and settings,
                                // and nothing prints unless the dialog returns true.
                                bool? b = pd.ShowDialog();

                                if (b == true)
                                {
                                    try
                                    {
                                        PrintDialogWithPageRange printDialogWithPageRange = new PrintDialogWithPageRange();
                                        printDialogWithPageRange.PrintDocument(pd, fds.DocumentPaginator, "电子病历4.0", app.m_thickness);
                                    }
                                    catch (Exception ex)
                                    {
                                        clsLogText log = new clsLogText();
                                        bool w = log.LogError(ex);
                                    }

                                }
                            }
                        }


                    }


                }
                catch (Exception ex)
                {
                    // Any exception from parsing, layout or conversion lands here and is shown
                    // with its message.
                    MessageBox.Show(ex.Message, "加载打印文档出错");
                }
            }
            else
            {
                // Shown when fewer than four arguments arrive. The text lists the expected
                // arguments with an example command line.
                MessageBox.Show(@"参数不足
  args[0] pipe name                   命名管道名
  args[1] header height               页眉高度
  args[2] footer height               页脚高度
  args[3] page padding (l,t,r,b)      页边距,左,上,右,下

 如：jalmeDor.EmrEditor.Plug.PrintPreview.exe pipename 20.1 25.5 10,10,10,10", "参数不足");
            }
        }

        /// <summary>
        /// Deletes each element whose opening tag contains EquationEditor.Source or
        /// ctlImageEx.Source, together with its content and closing tag. For example,
        /// &lt;ctlImageEx.Source&gt;abc&lt;/ctlImageEx.Source&gt; becomes empty. Null or empty
        /// input is returned unchanged.
        /// </summary>
        static string removeSoueceNode(string strXaml)
        {
            if (!string.IsNullOrEmpty(strXaml))
            {
                // The lazy, tempered content stops at the first matching closing tag and needs at
                // least one character. Without RegexOptions.Singleline, '.' does not cross line
                // breaks. So content spanning lines, an empty element or a self-closing tag is
                // left in place.
                Regex r = new Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                return r.Replace(strXaml, string.Empty);
            }
            return strXaml;
        }
        /// <summary>
        /// Empty document shared by every GetCoverOrBackPage call. It is laid out in the editor
        /// between the body document and each cover document.
        /// </summary>
        static FlowDocumentExt NullDoc = new FlowDocumentExt();


        /// <summary>
        /// Builds the print copy of the editor's document. The XAML is reparsed into a separate
        /// FlowDocument and given the editor's page metrics. Editing colours are cleared, and cover
        /// sections are removed and laid out into their own pages. The padding found in the XAML is
        /// captured before the editor padding overwrites it.
        /// </summary>
        static void DealFlowDocument(BaseEditor temp,
            out FlowDocument doc,
            ref string strXaml, 
            out Thickness pagePadding
            , out List<List<System.Windows.Media.ContainerVisual>> Covers
            , out List<List<System.Windows.Media.ContainerVisual>> Backs, out List<FlowDocumentExt> UsedDoc)
        {
            // UsedDoc collects the separate documents built for the front and back covers, in that
            // order.
            UsedDoc = new List<FlowDocumentExt>();
            if (string.IsNullOrEmpty(strXaml))
                strXaml = XamlWriter.Save(temp.Document);
            strXaml = removeSoueceNode(strXaml);
            // Reparsing yields new objects independent of the editor's document, so the changes
            // below do not touch the editor's own tree.
            doc = XamlReader.Parse(strXaml) as FlowDocument;
            pagePadding = doc.PagePadding;

            List<Run> lstRun = TreeHelper.FindChildren<Run>(doc).ToList();
            foreach (Run r in lstRun)
            {
                // Entity text left in runs is turned back into characters. &amp; is replaced
                // first, so a run holding &amp;lt; becomes &lt; and then <.
                if (r.Text.Contains("&amp;"))
                {
                    r.Text = r.Text.Replace("&amp;", "&");
                }
                if (r.Text.Contains("&lt;"))
                {
                    r.Text = r.Text.Replace("&lt;", "<");
                }
                if (r.Text.Contains("&gt;"))
                {
                    r.Text = r.Text.Replace("&gt;", ">");
                }
            }


            // The copy takes page size, column width, line height and padding from the editor's
            // document.
            doc.PageWidth = temp.Document.PageWidth;
            doc.PageHeight = temp.Document.PageHeight;
            doc.ColumnWidth = temp.Document.ColumnWidth;
            doc.LineHeight = temp.Document.LineHeight;
            doc.PagePadding = temp.Document.PagePadding;

            List<SectionExt> lstSE = TreeHelper.FindChildren<SectionExt>(doc).ToList();
            SectionExt coverSection = null;
            SectionExt BackSection = null;
            PageHeader newHeader = null;
            PageFooter newFooter = null;

            // Only the first PageHeader and the first PageFooter found are passed on to the cover
            // layouts.
            List<PageHeader> headers = TreeHelper.FindChildren<PageHeader>(doc).ToList();
            if (headers != null && headers.Count > 0)
                newHeader = headers[0];

            List<PageFooter> footers = TreeHelper.FindChildren<PageFooter>(doc).ToList();
            if (footers != null && footers.Count > 0)
                newFooter = footers[0];

            if (lstSE != null)
            {
                foreach (SectionExt se in lstSE)
                {
                    // A front or back cover section is removed from the body. When several
                    // sections carry the same type, the last one found is used. WPF lets a block
                    // have only one parent, so removing it here lets the cover document add it
                    // later.
                    if (se.m_stypSectionType == SectionExtType.FrontCover)
                    {
                        coverSection = se;
                        doc.Blocks.Remove(se);
                    }
                    if (se.m_stypSectionType == SectionExtType.BackCover)
                    {
                        BackSection = se;
                        doc.Blocks.Remove(se);
                    }
                    // Every section, covers included, loses its background and gets a white
                    // border.
                    se.BorderBrush = System.Windows.Media.Brushes.White;
                    se.Background = null;
                }
            }

            //去掉删除块
            List<ParagraphExt> lstPE = TreeHelper.FindChildren<ParagraphExt>(doc).ToList();
            if (lstPE != null)
            {
                foreach (ParagraphExt pe in lstPE)
                {
                    if (pe.Background is SolidColorBrush)
                    {
                        System.Windows.Media.Color c = (pe.Background as SolidColorBrush).Color;
                        // Paragraph backgrounds of RGB 242,242,242, or with zero alpha, take the
                        // document background. Every paragraph's text colour and border then
                        // follow the document's foreground and background.
                        if ((c.R == 242 && c.G == 242 && c.B == 242) || c.A == 0)
                        {
                            pe.Background = doc.Background;
                        }
                    }
                    pe.Foreground = doc.Foreground;
                    pe.BorderBrush = doc.Background;
                }
            }

            List<Paragraph> lstP = TreeHelper.FindChildren<Paragraph>(doc).ToList();
            if (lstP != null)
            {
                foreach (Paragraph p in lstP)
                {
                    if (p.Background is SolidColorBrush)
                    {
                        System.Windows.Media.Color c = (p.Background as SolidColorBrush).Color;
                        if ((c.R == 242 && c.G == 242 && c.B == 242)||c.A == 0)
                        {
                            p.Background = doc.Background;
                        }
                    }
                    p.Foreground = doc.Foreground;
                    p.BorderBrush = doc.Background;
                }
            }

            Int32 isPrintRenderColor = 0;
            // RenderColor has zero alpha, so a brush made from it draws nothing. The alpha checks
            // below keep such text transparent while resetting other text to the document
            // foreground.
            System.Windows.Media.Color RenderColor = System.Windows.Media.Color.FromArgb(0, 0, 140, 255);
            if (isPrintRenderColor == 1)
                RenderColor = System.Windows.Media.Color.FromArgb(255, 0, 140, 255);

            List<TextBlockExt> lstTBE = TreeHelper.FindChildren<TextBlockExt>(doc).ToList();
            if (lstTBE != null)
            {
                RichTextBoxPagination rtp = temp.TextBox as RichTextBoxPagination;
                // Text-block recolouring runs only when the editor's text box is a
                // RichTextBoxPagination with rendering turned on.
                if (rtp != null)
                    if (rtp.IsOpenRender)
                    {
                        foreach (TextBlockExt tbe in lstTBE)
                        {
                            // A block whose trimmed text equals its trimmed block name gets the
                            // RenderColor brush, and so does its child if it has one.
                            if (tbe.m_strBlockName != null && tbe.Text.Trim() == tbe.m_strBlockName.Trim())
                            {
                                if (tbe.Child != null)
                                {
                                    tbe.Foreground = new SolidColorBrush(RenderColor);
                                    tbe.Child.Foreground = new SolidColorBrush(RenderColor);
                                }
                                else
                                    tbe.Foreground = new SolidColorBrush(RenderColor);
                            }
                            // Without a child, a zero-alpha foreground stays and any other colour
                            // becomes the document foreground. With a child, the child's alpha
                            // decides: non-zero resets both block and child, while zero leaves
                            // both as they are.
                            if (tbe.Child == null)
                            {
                                if ((SolidColorBrush)tbe.Foreground != null)
                                {
                                    if ((tbe.Foreground as SolidColorBrush).Color.A != 0)
                                        tbe.Foreground = doc.Foreground;
                                }
                                else
                                    tbe.Foreground = doc.Foreground;
                            }
                            else
                            {
                                if ((tbe.Child.Foreground as SolidColorBrush).Color.A != 0)
                                {
                                    if ((SolidColorBrush)tbe.Foreground != null)
                                        tbe.Foreground = doc.Foreground;
                                    tbe.Child.Foreground = doc.Foreground;
                                }
                            }
                        }
                    }
            }
            // Signature blocks follow the same rule without the IsOpenRender check. A block whose
            // text equals its name turns transparent, and the others take the document foreground.
            List<EmrSignBlock> lstSign = TreeHelper.FindChildren<EmrSignBlock>(doc).ToList();
            if (lstSign != null)
            {
                foreach (EmrSignBlock tbe in lstSign)
                {
                    if (tbe.m_strBlockName != null && tbe.Text.Trim() == tbe.m_strBlockName.Trim())
                        tbe.Foreground = new SolidColorBrush(RenderColor);

                    if ((SolidColorBrush)tbe.Foreground != null)
                        if ((tbe.Foreground as SolidColorBrush).Color.A != 0)
                            tbe.Foreground = doc.Foreground;
                }
            }

            // Both lists start empty, so a document without cover sections yields no extra pages.
            Covers = new List<List<System.Windows.Media.ContainerVisual>>();
            Backs = new List<List<System.Windows.Media.ContainerVisual>>();


            if (coverSection != null)
            {
                FlowDocumentExt f = null;
                Covers = GetCoverOrBackPage(coverSection, temp.TextBox, newFooter,newHeader,out f);
                UsedDoc.Add(f);
            }
            if (BackSection != null)
            {
                FlowDocumentExt f = null;
                Backs = GetCoverOrBackPage(BackSection, temp.TextBox, newFooter, newHeader,out f);
                UsedDoc.Add(f);
            }



        }
        /// <summary>
        /// Lays out one cover or back section as its own document in the editor and returns its
        /// pages, each as a list of visuals. In the first pass, header and footer copies surround
        /// the section so the editor measures their margins. They are then removed, and the section
        /// is laid out again with those margins as padding. The editor's original document and
        /// padding are restored, and the new document comes back through doc.
        /// </summary>
        static List<System.Collections.Generic.List<System.Windows.Media.ContainerVisual>> GetCoverOrBackPage(
            SectionExt CoverOrBackSection,
            System.Windows.Controls.RichTextBox editor,
            PageFooter footer, PageHeader header,
            out FlowDocumentExt doc)
        {
            List<System.Collections.Generic.List<System.Windows.Media.ContainerVisual>> result = new List<System.Collections.Generic.List<System.Windows.Media.ContainerVisual>>();
            RichTextBoxEx rtp = editor as RichTextBoxEx;
            FlowDocument oldDocument = rtp.Document;

            doc = new FlowDocumentExt();
            Thickness oldPagePadding = oldDocument.PagePadding;

            doc.PageWidth = oldDocument.PageWidth;
            doc.PageHeight = oldDocument.PageHeight;
            // A column width equal to the page width keeps the section in a single column.
            doc.ColumnWidth = doc.PageWidth;
            doc.PagePadding = oldPagePadding;

            PageHeader newHeader = null;
            PageFooter newFooter = null;

            if (header != null)
            {
                // Deep copies leave the original header and footer in the body document.
                newHeader = TreeHelper.DeepCopy(header) as PageHeader;
                doc.Blocks.Add(newHeader);
            }
            doc.Blocks.Add(CoverOrBackSection);
            if (footer != null)
            {
                newFooter = TreeHelper.DeepCopy(footer) as PageFooter;
                doc.Blocks.Add(newFooter);
            }
            //去掉渲染颜色
            Int32 isPrintRenderColor = 0;

            System.Windows.Media.Color RenderColor = System.Windows.Media.Color.FromArgb(0, 0, 140, 255);
            if (isPrintRenderColor == 1)
                RenderColor = System.Windows.Media.Color.FromArgb(255, 0, 140, 255);

            // The colour rules from DealFlowDocument apply here, with no IsOpenRender condition.
            List<TextBlockExt> lstTBE = TreeHelper.FindChildren<TextBlockExt>(doc).ToList();
            if (lstTBE != null)
            {
                foreach (TextBlockExt tbe in lstTBE)
                {


                    if (tbe.m_strBlockName != null && tbe.Text.Trim() == tbe.m_strBlockName.Trim())
                    {
                        if (tbe.Child != null)
                        {
                            tbe.Foreground = new SolidColorBrush(RenderColor);
                            tbe.Child.Foreground = new SolidColorBrush(RenderColor);
                        }
                        else
                            tbe.Foreground = new SolidColorBrush(RenderColor);
                    }
                    if (tbe.Child == null)
                    {
                        if ((SolidColorBrush)tbe.Foreground != null)
                        {
                            if ((tbe.Foreground as SolidColorBrush).Color.A != 0)
                                tbe.Foreground = doc.Foreground;
                        }
                        else
                            tbe.Foreground = doc.Foreground;
                    }
                    else
                    {
                        if ((tbe.Child.Foreground as SolidColorBrush).Color.A != 0)
                        {
                            if ((SolidColorBrush)tbe.Foreground != null)
                                tbe.Foreground = doc.Foreground;
                            tbe.Child.Foreground = doc.Foreground;
                        }
                    }
                }
            }
            List<EmrSignBlock> lstSign = TreeHelper.FindChildren<EmrSignBlock>(doc).ToList();
            if (lstSign != null)
            {
                foreach (EmrSignBlock tbe in lstSign)
                {
                    if (tbe.m_strBlockName != null && tbe.Text.Trim() == tbe.m_strBlockName.Trim())
                        tbe.Foreground = new SolidColorBrush(RenderColor);

                    if ((SolidColorBrush)tbe.Foreground != null)
                        if ((tbe.Foreground as SolidColorBrush).Color.A != 0)
                            tbe.Foreground = doc.Foreground;
                }
            }

            List<SectionExt> lstSE = TreeHelper.FindChildren<SectionExt>(doc).ToList();
            if (lstSE != null)
            {
                foreach (SectionExt se in lstSE)
                {
                    se.BorderBrush = System.Windows.Media.Brushes.White;
                }
            }

            

            //去掉删除块
            List<ParagraphExt> lstPE = TreeHelper.FindChildren<ParagraphExt>(doc).ToList();
            if (lstPE != null)
            {
                foreach (ParagraphExt pe in lstPE)
                {
                    if (pe.Background is SolidColorBrush)
                    {
                        System.Windows.Media.Color c = (pe.Background as SolidColorBrush).Color;
                        // Only RGB 242,242,242 backgrounds are replaced here, so transparent
                        // paragraph backgrounds stay as they are.
                        if (c.R == 242 && c.G == 242 && c.B == 242)
                        {
                            pe.Background = doc.Background;
                        }
                    }
                    pe.Foreground = doc.Foreground;
                    pe.BorderBrush = doc.Background;
                }
            }

            //去掉删除块
            List<Paragraph> lstP = TreeHelper.FindChildren<Paragraph>(doc).ToList();
            if (lstP != null)
            {
                foreach (Paragraph p in lstP)
                {
                    if (p.Background is SolidColorBrush)
                    {
                        System.Windows.Media.Color c = (p.Background as SolidColorBrush).Color;
                        if (c.R == 242 && c.G == 242 && c.B == 242)
                        {
                            p.Background = doc.Background;
                        }
                    }
                    p.Foreground = doc.Foreground;
                    p.BorderBrush = doc.Background;
                }
            }



            // The shared empty document is laid out first, then the cover document is laid out
            // with the body's padding.
            rtp.Document = NullDoc;
            rtp.fresh();

            rtp.Document = doc;
            rtp.Document.PagePadding = oldPagePadding;
            rtp.fresh();
            // The left and right padding stay the same, while top and bottom take the margins the
            // editor measured with the header and footer in place.
            Thickness pagePadding = new Thickness(doc.PagePadding.Left, rtp.MarginTop - 0, doc.PagePadding.Right, rtp.MarginBot - 0);
            doc.PagePadding = pagePadding;


            // The header and footer copies are removed, and the section is laid out again with the
            // measured padding as CachePadding. The editor's previous CachePadding is put back
            // right after.
            Thickness ct = rtp.CachePadding;
            doc.Blocks.Remove(newHeader);
            doc.Blocks.Remove(newFooter);
            rtp.CachePadding = pagePadding;
            rtp.fresh();
            rtp.CachePadding = ct;

            // Page data comes from this last layout pass, and SetPrintVisual runs on it before the
            // editor gets its original document back.
            PageInfo Covers = new PageInfo();
            Covers.Padding = doc.PagePadding;
            Covers.PageCount = rtp.PageCount;
            Covers.PageSize = new Size(doc.PageWidth, doc.PageHeight);
            Covers.PageVisuals = rtp.PageVisuals;
            Covers.headers = rtp.headers;
            Covers.footers = rtp.footers;
            if (rtp.HeadVisual != null)
                Covers.HeadVisualDescendantBounds = rtp.HeadVisual.DescendantBounds;
            if (rtp.FootVisual != null)
                Covers.FootVisualDescendantBounds = rtp.FootVisual.DescendantBounds;
            Covers.MarginTop = rtp.MarginTop;
            Covers.MarginBot = rtp.MarginBot;
            Covers.PageYs = rtp.PageYs;
            Covers.PageByRowInfos = rtp.PageByRowInfos;
            Covers.AllGlyphRunDrawing = rtp.AllGlyphRunDrawing;

            rtp.SetPrintVisual(Covers);

            rtp.Document = oldDocument;
            rtp.Document.PagePadding = oldPagePadding;
            // Each entry is one cover page's list of visuals.
            foreach (List<System.Windows.Media.ContainerVisual> pvs in Covers.PageVisuals)
            {
                result.Add(pvs);
            }
            return result;
        }


        /// <summary>
        /// Deletes every MarkAdd element with its content. (\w|\W) matches any character, including
        /// line breaks, and the lazy *? stops at the first closing MarkAdd tag. So
        /// &lt;MarkAdd&gt;x&lt;/MarkAdd&gt;y&lt;MarkAdd&gt;z&lt;/MarkAdd&gt; loses both elements
        /// and keeps y. Null or empty input is returned unchanged.
        /// </summary>
        static string DeleteMark(string strXaml)
        {
            if (!string.IsNullOrEmpty(strXaml))
            {
                Regex m = new Regex(@"<MarkAdd([^>])*>(\w|\W)*?</MarkAdd([^>])*>");
                return m.Replace(strXaml, string.Empty);
            }
            return strXaml;
        }

    }
}
