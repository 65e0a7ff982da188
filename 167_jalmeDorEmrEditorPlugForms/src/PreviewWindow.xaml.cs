/*
 * Shows a read-only, paginated preview of a FlowDocument and prints it either whole or from a
 * point the user marks on a page. The constructor serializes the document to XAML once, and
 * showDoc rebuilds the displayed copy from that string, optionally with decorated runs removed,
 * then converts it to a fixed document for the viewer. Mark rectangles are added as children of
 * the viewer's FixedPage visuals and tracked in two page-keyed dictionaries, so they show both on
 * screen and in printed output. Toolbar toggle buttons set mode flags that the mouse handlers
 * read, and printOffset derives the first page to print from the top marks.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Shapes;
using jalmeDor.EmrEditor.Core;
using jalmeDor.EmrEditor.Elements;
using System.Printing;

namespace jalmeDor.EmrEditor.Plug.Forms
{
    /// <summary>
    /// PreviewWindow.xaml 的交互逻辑
    /// </summary>
    public partial class PreviewWindow : Window
    {
        /// <summary>
        /// Holds the copy currently shown; showDoc replaces it with a freshly parsed instance each
        /// time the preview is rebuilt.
        /// </summary>
        private FlowDocument document;
        /// <summary>
        /// Passed with footerHeight to XamlHelper.ConvertToXpsDocument on every rebuild.
        /// </summary>
        private double headerHeight;
        private double footerHeight;
        /// <summary>
        /// XAML snapshot of the document taken in the constructor with Source nodes stripped; later
        /// changes to the caller's document are not seen by the preview.
        /// </summary>
        private String strXaml;
        /// <summary>
        /// Cached result of the clean pass, built on first use and then reused because strXaml
        /// never changes after construction.
        /// </summary>
        private String strXamlClean;
        private CommandBase printCommand;
        public FlowDocument Document
        {
            get { return document; }
            set { this.document = value; }
        }

        /// <summary>
        /// Delegates all setup to the three-argument constructor.
        /// </summary>
        public PreviewWindow(FlowDocument doc, CommandBase printCommand, double headerHeight, double footerHeight)
            : this(doc, headerHeight, footerHeight)
        {
        }

        /// <summary>
        /// Mode flags: position mode and rectangle mode are set by the toolbar toggles, while
        /// blnSettingPrintRect is true only during a drag between mouse down and mouse up.
        /// </summary>
        bool blnStartSetPrintPosition = false;
        bool blnStartSetPrintRect = false;
        bool blnSettingPrintRect = false;
        /// <summary>
        /// Top and bottom mark rectangles per page; keys are FixedPage visuals of the current
        /// viewer document, so both maps are cleared whenever showDoc rebuilds the pages.
        /// </summary>
        Dictionary<FixedPage, Rectangle> dicMarksTop = new Dictionary<FixedPage, Rectangle>();
        Dictionary<FixedPage, Rectangle> dicMarksBottom = new Dictionary<FixedPage, Rectangle>();
        public PreviewWindow(FlowDocument doc, double headerHeight, double footerHeight)
        {
            InitializeComponent();
            viewer.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(viewer_PreviewMouseLeftButtonDown);
            viewer.PreviewMouseLeftButtonUp += new MouseButtonEventHandler(viewer_PreviewMouseLeftButtonUp);
            viewer.PreviewMouseMove += new MouseEventHandler(viewer_PreviewMouseMove);
            this.headerHeight = headerHeight;
            this.footerHeight = footerHeight;
            document = doc;
            // The string must be captured before showDoc runs, because showDoc parses its display
            // copy from it.
            strXaml = this.removeSoueceNode(XamlWriter.Save(document));

            // These settings apply to the caller's document; showDoc then replaces the field with
            // a parsed copy and applies them again.
            document.IsEnabled = false;
            document.ColumnWidth = PageSize.A4.Width;
            viewer.FontSize = 14;
            showDoc();
        }

        /// <summary>
        /// Handles a click in print-start mode, or hides every mark when the mode is off. For each
        /// page it reuses or creates a full-width top rectangle, sizes it to the click's Y on the
        /// clicked page, covers earlier pages completely and collapses later ones.
        /// </summary>
        private void m_mthSetPrintStartPositonMark()
        {
            // With the flag off, zeroing the heights hides the marks without removing them, so the
            // same rectangles are reused next time.
            if (!blnStartSetPrintPosition)
            {
                if (dicMarksTop != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksTop)
                    {
                        kv.Value.Height = 0;
                    }
                }
                if (dicMarksBottom != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksBottom)
                    {
                        kv.Value.Height = 0;
                    }
                }
            }
            else if (Mouse.DirectlyOver != null)
            {
                UIElement element = Mouse.DirectlyOver as UIElement;
                FixedPage ctrlPage = null;
                if (element is FixedPage)
                {
                    ctrlPage = element as FixedPage;
                }
                else
                {
                    // The element under the mouse is usually content inside the page, so the
                    // search walks up the visual tree to the enclosing FixedPage.
                    ctrlPage = tryFindParent(element, "FixedPage") as FixedPage;
                }
                if (ctrlPage != null)
                {
                    Brush brshGreen = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
                    // Starts at the page count so every page before the clicked one satisfies i <
                    // marksPageCount, and is reset to the clicked index once that page is reached.
                    // Example with three pages and a click on the second at Y 300: page 1 gets
                    // full height, page 2 gets 300, page 3 gets 0.
                    int marksPageCount = viewer.Document.DocumentPaginator.PageCount;
                    for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
                    {
                        FixedPage page = viewer.Document.DocumentPaginator.GetPage(i).Visual as FixedPage;
                        Rectangle rctSetPrintRect = null;
                        if (dicMarksTop.ContainsKey(page))
                            rctSetPrintRect = dicMarksTop[page];
                        else
                        {
                            rctSetPrintRect = new Rectangle();
                            rctSetPrintRect.Width = page.ActualWidth;
                            rctSetPrintRect.Fill = brshGreen;
                            // Adding the rectangle to the page's children puts it in the same
                            // visual that is printed, which is what lets it blank the top of the
                            // start page.
                            page.Children.Add(rctSetPrintRect);
                            dicMarksTop[page] = rctSetPrintRect;
                        }
                        if (page == ctrlPage)
                        {
                            Point ptPosition = Mouse.GetPosition(page);
                            rctSetPrintRect.Height = ptPosition.Y;
                            marksPageCount = i;
                        }
                        else
                        {
                            if (i < marksPageCount)
                                rctSetPrintRect.Height = page.ActualHeight;
                            else
                                rctSetPrintRect.Height = 0;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns pages 1..PageCount, or, when marks exist, starts at the first page whose top
        /// mark is not full height. With the marks from the example above, page 1 is skipped and
        /// page 2 gives the range 2 to 3.
        /// </summary>
        PageRange m_objGetPrintRange()
        {
            PageRange pageRange = new PageRange(1, viewer.Document.DocumentPaginator.PageCount);
            // With no marks at all, the whole document is printed.
            if (dicMarksTop == null || dicMarksTop.Count == 0) return pageRange;
            int i = 0;
            // Entries are added in page order by the mark loops and cleared when the document is
            // rebuilt. The 1-based counter relies on enumeration following that order.
            foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksTop)
            {
                i++;
                if (kv.Key.ActualHeight == kv.Value.Height)
                {
                    
                }
                else
                {
                    // Turning the start page's mark white makes it cover the already-used upper
                    // part of the sheet in the printed output; printOffset restores the
                    // translucent fill afterwards.
                    kv.Value.Fill = Brushes.White;
                    pageRange.PageFrom = i;
                    break;
                }
            }
            return pageRange;
        }
        /// <summary>
        /// Returns the nearest visual ancestor whose runtime type name equals typeName, ignoring
        /// case. The search starts at the parent, not at refer itself, and returns null once it
        /// reaches the root.
        /// </summary>
        DependencyObject tryFindParent(DependencyObject refer, string typeName)
        {
            DependencyObject parent = VisualTreeHelper.GetParent(refer);
            if (parent != null && string.Compare(parent.GetType().Name, typeName, true) == 0)
            {
                return parent;
            }
            else
            {
                if (parent == null) return null;
                else
                    return this.tryFindParent(parent, typeName);
            }
        }
        /// <summary>
        /// Prints from the marked start page. With a default queue it prints at once without
        /// asking; otherwise it opens the dialog with the computed range preselected as user pages.
        /// </summary>
        void printOffset()
        {
            PrintDialog pdialog = new PrintDialog();
            LocalPrintServer localPrintServer = new LocalPrintServer();
            PrintQueue defaultPrintQueue = LocalPrintServer.GetDefaultPrintQueue();
            if (defaultPrintQueue != null)
            {
                pdialog.PrintQueue = defaultPrintQueue;
                // m_objGetPrintRange must run before printing because it both chooses PageFrom and
                // whitens the start page's mark.
                pdialog.PageRange = m_objGetPrintRange();
                PageRangeDocumentPaginator rangePaginator = new PageRangeDocumentPaginator(viewer.Document.DocumentPaginator, pdialog.PageRange);
                pdialog.PrintDocument(rangePaginator, "jalmeDor");
            }
            else
            {
                pdialog.UserPageRangeEnabled = true;
                pdialog.PageRange = m_objGetPrintRange();
                pdialog.PageRangeSelection = PageRangeSelection.UserPages;
                bool? result = pdialog.ShowDialog();
                if (result == true)
                {
                    PageRangeDocumentPaginator paginator = new PageRangeDocumentPaginator(viewer.Document.DocumentPaginator, pdialog.PageRange);
                    pdialog.PrintDocument(paginator, "jalmeDor");
                }
            }

            // Restores the translucent fill on all top marks, undoing the white fill set during
            // range calculation.
            Brush brshGreen = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
            foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksTop)
            {
                kv.Value.Fill = brshGreen;
            }
        }
        /// <summary>
        /// Drag anchor in the coordinates of m_objCurrentPage, the page where the drag started.
        /// </summary>
        Point m_ptStartSettingPrint = new Point();
        FixedPage m_objCurrentPage;
        /// <summary>
        /// Starts a rectangle drag on mouse down, or hides all marks when rectangle mode is off. It
        /// captures the mouse so move and up events keep arriving while the pointer leaves the
        /// viewer, and it makes sure every page has both top and bottom rectangles.
        /// </summary>
        private void m_mthSetPrintRectMark()
        {
            if (!blnStartSetPrintRect)
            {
                if (dicMarksTop != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksTop)
                    {
                        kv.Value.Height = 0;
                    }
                }
                if (dicMarksBottom != null)
                {
                    foreach (KeyValuePair<FixedPage, Rectangle> kv in dicMarksBottom)
                    {
                        kv.Value.Height = 0;
                    }
                }
            }
            else if (Mouse.DirectlyOver != null)
            {
                UIElement element = Mouse.DirectlyOver as UIElement;
                FixedPage ctrlPage = null;
                if (element is FixedPage)
                {
                    ctrlPage = element as FixedPage;
                }
                else
                {
                    ctrlPage = tryFindParent(element, "FixedPage") as FixedPage;
                }
                if (ctrlPage != null)
                {
                    this.m_objCurrentPage = ctrlPage;
                    viewer.CaptureMouse();
                    m_ptStartSettingPrint = Mouse.GetPosition(ctrlPage);
                    // From here viewer_PreviewMouseMove resizes the marks on the anchor page until
                    // the button is released.
                    blnSettingPrintRect = true;

                    Brush brshGreen = new SolidColorBrush(Color.FromArgb(45, 25, 176, 237));
                    int marksPageCount = viewer.Document.DocumentPaginator.PageCount;
                    for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
                    {
                        FixedPage page = viewer.Document.DocumentPaginator.GetPage(i).Visual as FixedPage;
                        Rectangle rctSetPrintRectBottom = null;
                        if (dicMarksBottom.ContainsKey(page))
                            rctSetPrintRectBottom = dicMarksBottom[page];
                        else
                        {
                            rctSetPrintRectBottom = new Rectangle();
                            rctSetPrintRectBottom.Width = page.ActualWidth;
                            rctSetPrintRectBottom.Fill = brshGreen;
                            page.Children.Add(rctSetPrintRectBottom);
                            dicMarksBottom[page] = rctSetPrintRectBottom;
                        }
                        if (!dicMarksTop.ContainsKey(page))
                        {
                            Rectangle rctSetPrintRectTop = new Rectangle();
                            rctSetPrintRectTop.Width = page.ActualWidth;
                            rctSetPrintRectTop.Fill = brshGreen;
                            page.Children.Add(rctSetPrintRectTop);
                            dicMarksTop[page] = rctSetPrintRectTop;
                        }
                            
                        if (page == ctrlPage)
                        {
                            Point ptPosition = Mouse.GetPosition(page);
                            marksPageCount = i;
                            // Only the top mark is set on the anchor page; its bottom mark is
                            // positioned by the first mouse move.
                            dicMarksTop[page].Height = ptPosition.Y;
                        }
                        else
                        {
                            // Every other page is covered fully by its bottom rectangle, with the
                            // margin reset so it starts at the page's top edge.
                            rctSetPrintRectBottom.Margin = new Thickness(0);
                            rctSetPrintRectBottom.Height = page.ActualHeight;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns a new FlowDocument parsed from XAML. In clean mode it first removes Runs whose
        /// TextDecorations contain a TextDecoration with a PenOffset attribute, and caches the
        /// result.
        /// </summary>
        private FlowDocument clean(bool p_blnIsCleanPrint)
        {
            if (p_blnIsCleanPrint)
            {
                if (string.IsNullOrEmpty(strXamlClean))
                {
                    // Group 1 and group 3 are optional Paragraph open and close tags around one or
                    // more such Runs. When both are captured, the paragraph held only those runs
                    // and the whole match is dropped; otherwise only the captured tags are kept.
                    Regex preg = new Regex(@"(<[^>]*Paragraph[^>]*>)?(<[^>]*Run[^>]*><[^>]*Run\.TextDecorations><[^>]*:TextDecoration[^>]*PenOffset[^>]*>(?:(?!<[^>]*\/Run>).)+?<\/[^>]*Run>)+(<\/[^>]*Paragraph[^>]*>)?");
                    strXamlClean = preg.Replace(strXaml, new MatchEvaluator((m) =>
                    {
                        if ((!string.IsNullOrEmpty(m.Groups[1].Value)) && (!string.IsNullOrEmpty(m.Groups[3].Value)))
                        {
                            return string.Empty;
                        }
                        else
                            return string.Format("{0}{1}", m.Groups[1].Value, m.Groups[3].Value);
                    }));


                    preg = new Regex(@"<[^>]*Run[^>]*><[^>]*Run\.TextDecorations><[^>]*:TextDecoration[^>]*PenOffset[^>]*>(?:(?!<[^>]*\/Run>).)+?<\/[^>]*Run>");//Clear all Ineradicable character.
                    strXamlClean = preg.Replace(strXamlClean, string.Empty);

                    // Strips the Source nodes again from the cleaned text before it is parsed.
                    strXamlClean = this.removeSoueceNode(strXamlClean);
                }
                return XamlReader.Parse(strXamlClean) as FlowDocument;
            }
            else
            {
                return XamlReader.Parse(strXaml) as FlowDocument;
            }

        }
        /// <summary>
        /// Removes each EquationEditor.Source and ctlImageEx.Source property element together with
        /// its content, matching lazily up to the nearest closing tag. Null or empty input is
        /// returned unchanged.
        /// </summary>
        private string removeSoueceNode(string strXaml)
        {
            if (!string.IsNullOrEmpty(strXaml))
            {
                Regex preg = new Regex(@"(<[^>]*EquationEditor\.Source[^>]*>(?:(?!<\/[^>]*EquationEditor\.Source[^>]*>).)+?<\/[^>]*EquationEditor\.Source>)|(<[^>]*ctlImageEx\.Source[^>]*>(?:(?!<\/[^>]*ctlImageEx\.Source[^>]*>).)+?<\/[^>]*ctlImageEx\.Source>)");
                return preg.Replace(strXaml, string.Empty);
            }
            return strXaml;
        }
        /// <summary>
        /// Rebuilds the preview from strXaml according to the clean checkbox. The mark dictionaries
        /// are cleared because the new fixed pages are different visuals, so any old keys would
        /// never match again.
        /// </summary>
        private void showDoc()
        {
            document = this.clean(ckbIsClean.IsChecked.Value);
            document.IsEnabled = false;
            document.ColumnWidth = PageSize.A4.Width;
            dicMarksTop.Clear();
            dicMarksBottom.Clear();
            viewer.Document = XamlHelper.ConvertToXpsDocument(document, headerHeight, footerHeight).GetFixedDocumentSequence();
            m_mthInitPageCount();
        }
        /// <summary>
        /// Refills the toolbar's page combobox with the numbers 1..PageCount and selects the first;
        /// it returns without change if the toolbar or combobox is not found in the templates.
        /// </summary>
        void m_mthInitPageCount()
        {
            ContentControl tb = viewer.Template.FindName("PART_Toolbar", viewer) as ContentControl;
            if (tb == null) return;
            ComboBox pagesCombobox = tb.Template.FindName("PagesCombobox", tb) as ComboBox;
            if (pagesCombobox == null) return;
            pagesCombobox.Items.Clear();
            for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
            {
                pagesCombobox.Items.Add(i + 1);
            }
            pagesCombobox.SelectedIndex = 0;
        }
        /// <summary>
        /// Wires the template's navigation and mode controls; it is run from Window_Loaded, after
        /// the viewer's template parts can be found.
        /// </summary>
        void m_mthInitGotoPageHandle()
        {
            ContentControl tb = viewer.Template.FindName("PART_Toolbar", viewer) as ContentControl;
            if (tb == null) return;

            Button btnPrevButton = tb.Template.FindName("PrevButton", tb) as Button;
            Button btnNextButton = tb.Template.FindName("NextButton", tb) as Button;

            ComboBox pagesCombobox = tb.Template.FindName("PagesCombobox", tb) as ComboBox;

            System.Windows.Controls.Primitives.ToggleButton btnPrintStartPositionButton = tb.Template.FindName("PrintStartPositionButton", tb) as System.Windows.Controls.Primitives.ToggleButton;
            System.Windows.Controls.Primitives.ToggleButton btnPrintRectButton = tb.Template.FindName("PrintRectButton", tb) as System.Windows.Controls.Primitives.ToggleButton;


            if (pagesCombobox == null) return;
            for (int i = 0; i < viewer.Document.DocumentPaginator.PageCount; i++)
            {
                pagesCombobox.Items.Add(i + 1);
            }
            pagesCombobox.SelectedIndex = 0;

            if (btnPrevButton != null)
            {
                btnPrevButton.Click -= (o, e) =>
                {
                };
                btnPrevButton.Click += (o, e) =>
                {
                    if (pagesCombobox.SelectedIndex > 0)
                        pagesCombobox.SelectedIndex--;
                };
            }
            if (btnNextButton != null)
            {
                btnNextButton.Click -= (o, e) =>
                {
                };
                btnNextButton.Click += (o, e) =>
                {
                    if (pagesCombobox.SelectedIndex < pagesCombobox.Items.Count - 1)
                        pagesCombobox.SelectedIndex++;
                };
            }
            if (pagesCombobox != null)
            {
                pagesCombobox.SelectionChanged -= (o, e) =>
                {
                };
                pagesCombobox.SelectionChanged += (o, e) =>
                {
                    // GoToPage is 1-based while SelectedIndex is 0-based, so index 0 shows page 1.
                    viewer.GoToPage(pagesCombobox.SelectedIndex + 1);
                    btnNextButton.IsEnabled = (pagesCombobox.SelectedIndex < pagesCombobox.Items.Count - 1);
                    btnPrevButton.IsEnabled = (pagesCombobox.SelectedIndex > 0);
                };
            }

            if (btnPrintStartPositionButton != null)
            {
                btnPrintStartPositionButton.Checked += (o, e) =>
                {
                    blnStartSetPrintPosition = true;
                    // The two modes exclude each other; unchecking the other button runs its
                    // Unchecked handler, which clears that mode's marks.
                    if (btnPrintRectButton != null) btnPrintRectButton.IsChecked = false;
                };
                btnPrintStartPositionButton.Unchecked += (o, e) =>
                {
                    // The flag is cleared before the call so the mark method takes its branch that
                    // hides every mark.
                    blnStartSetPrintPosition = false;
                    this.m_mthSetPrintStartPositonMark();
                };
            }

            if (btnPrintRectButton != null)
            {
                btnPrintRectButton.Checked += (o, e) =>
                {
                    blnStartSetPrintRect = true;
                    if (btnPrintStartPositionButton != null) btnPrintStartPositionButton.IsChecked = false;
                };
                btnPrintRectButton.Unchecked += (o, e) =>
                {
                    blnStartSetPrintRect = false;
                    this.m_mthSetPrintRectMark();
                };
            }
        }

        /// <summary>
        /// The Preview event reaches this handler before the viewer handles the press; position
        /// mode is checked first when both flags are set.
        /// </summary>
        void viewer_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (blnStartSetPrintPosition)
                this.m_mthSetPrintStartPositonMark();
            else if (blnStartSetPrintRect)
                this.m_mthSetPrintRectMark();
        }
        /// <summary>
        /// Ends any drag and releases the capture taken in m_mthSetPrintRectMark.
        /// </summary>
        private void viewer_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            blnSettingPrintRect = false;
            this.viewer.ReleaseMouseCapture();
            this.viewer.IsEnabled = true;
        }
        /// <summary>
        /// Normalizes anchor and pointer so topPoint holds the smaller Y and bottomPoint the
        /// larger, then leaves only that band uncovered. Example on a 1100-high page, anchor Y 200
        /// dragged to 500: top mark 200 high, bottom mark starts at 500 and is 600 high.
        /// </summary>
        private void viewer_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (blnSettingPrintRect && this.m_objCurrentPage != null)
            {
                Point p = Mouse.GetPosition(this.m_objCurrentPage);

                Point topPoint = m_ptStartSettingPrint;
                Point bottomPoint = p;
                if (p.X < m_ptStartSettingPrint.X)
                {
                    topPoint.X = p.X;
                    bottomPoint.X = m_ptStartSettingPrint.X;
                }
                if (p.Y < m_ptStartSettingPrint.Y)
                {
                    topPoint.Y = p.Y;
                    bottomPoint.Y = m_ptStartSettingPrint.Y;
                }

                // Guards against a NaN or negative Y when the pointer is above the page; the mark
                // keeps its last height in that case.
                if (!Double.IsNaN(topPoint.Y) && topPoint.Y >= 0)
                    dicMarksTop[this.m_objCurrentPage].Height = topPoint.Y;

                if (bottomPoint.Y >= 0)
                    dicMarksBottom[this.m_objCurrentPage].Margin = new Thickness(0, bottomPoint.Y, 0, 0);

                // Skips a negative height when the pointer is below the page's bottom edge.
                if (this.m_objCurrentPage.ActualHeight - bottomPoint.Y >= 0)
                    dicMarksBottom[this.m_objCurrentPage].Height = this.m_objCurrentPage.ActualHeight - bottomPoint.Y;
            }
        }
        /// <summary>
        /// Prints the whole displayed document with no range or offset, using the default queue
        /// without a dialog when one exists.
        /// </summary>
        private void printButton_Click(object sender, RoutedEventArgs e)
        {
            LocalPrintServer localPrintServer = new LocalPrintServer();
            PrintQueue defaultPrintQueue = LocalPrintServer.GetDefaultPrintQueue();
            PrintDialog pdialog = new PrintDialog();
            if (defaultPrintQueue != null)
            {
                pdialog.PrintQueue = defaultPrintQueue;
                pdialog.PrintDocument(this.viewer.Document.DocumentPaginator, "jalmeDor Emr");
            }
            else
            {
                bool? result = pdialog.ShowDialog();
                if (result == true)
                {
                    pdialog.PrintDocument(this.viewer.Document.DocumentPaginator, "jalmeDor Emr");
                }
            }
        }

        private void printOffsetButton_Click(object sender, RoutedEventArgs e)
        {

            printOffset();
        }
        /// <summary>
        /// Public entry for full printing; the click handler does not use its arguments, so nulls
        /// are passed.
        /// </summary>
        public void m_mthPrint()
        {
            this.printButton_Click(null, null);
        }

        private void TitleBar_Move(object sender, MouseEventArgs e)
        {
            // DragMove requires the left mouse button to be down, so it is only called while the
            // button is pressed.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void btnsinglepage_Click(object sender, RoutedEventArgs e)
        {
            viewer.FitToMaxPagesAcross(1);
        }

        private void btndbpage_Click(object sender, RoutedEventArgs e)
        {
            viewer.FitToMaxPagesAcross(2);
        }

        private void CloseButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Skips the rebuild until both the window and the viewer are loaded; the constructor's
        /// showDoc already covers the initial checkbox state.
        /// </summary>
        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (this.IsLoaded && this.viewer.IsLoaded)
                this.showDoc();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            m_mthInitGotoPageHandle();
        }
    }
}
